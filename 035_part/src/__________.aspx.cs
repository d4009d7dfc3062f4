/*
 * Counts the check units and check sole traders in the current department's scope, and on
 * confirmation reassigns their administrative division codes by house-number address ranges. The
 * counts fill two labels on first load. The button reads each address-range row for the department
 * and updates both tables inside one helper transaction. Counts and updates limit rows by the same
 * prefix match on 行政区划代码.
 */
using System;
using System.Data;

using LormeMex.WebBase;
using P;
using P.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


public partial class LormeMexWeb_www_modules_核查数据区划自动划定 : ModuleBase, System.Web.SessionState.IRequiresSessionState
{
   protected void Page_Load(object sender, EventArgs e)
   {
     // The counts are computed only on the first request, not on postbacks such as the button
     // click.
     if (!IsPostBack)
     {
        // The CASE builds the LIKE pattern from the category: '国家' matches everything, and '省',
        // '市', '县' and '镇街' keep the first 2, 4, 6 or 9 characters of the code plus '%'. For
        // example, '市' with code '440305' gives '4403%'. Any other category matches the code
        // exactly.
        lbl单位.Text = Client.GetSqlFun(@"
        select
          count(*)
        from
          核查单位
        where
          行政区划代码 like 
            (case {$$部门类别} 
               when '国家' then '%'
               when '省' then Left({$$部门代码},2) + '%'
               when '市' then Left({$$部门代码},4) + '%'
               when '县' then Left({$$部门代码},6) + '%'
               when '镇街' then left({$$部门代码},9) + '%'
               else {$$部门代码}
            end)
      ").ToString();
        lbl个体户.Text = Client.GetSqlFun(@"
        select
          count(*)
        from
          核查个体户
        where
          行政区划代码 like 
            (case {$$部门类别} 
               when '国家' then '%'
               when '省' then Left({$$部门代码},2) + '%'
               when '市' then Left({$$部门代码},4) + '%'
               when '县' then Left({$$部门代码},6) + '%'
               when '镇街' then left({$$部门代码},9) + '%'
               else {$$部门代码}
            end)
      ").ToString();
     }

   }

   protected void btnOk_Click(object sender, System.EventArgs e)
   {
     //操作核查数据
     DataTable tData = Client.GetDataTable(@"
      select
        *
      from
        门牌地址代码
      where
        作用区域 = {$$部门代码}
    ");
     DbHelp oDbHelp = Client.ReadyDbHelp();
     try
     {
       foreach (DataRow r in tData.Rows)
       {
         // A record takes this row's code only if all of these hold: the road name extracted from
         // its 详细地址 maps through 路名标准对照 to this row's road, its house number lies inclusively
         // between the start and end numbers, f_提取门牌奇偶 equals 单双号, and the record is in scope. For
         // example, a range of 1 to 99 admits 37 but not 101.
         oDbHelp.ExecuteSql(@"
          update 核查单位 set
            行政区划代码 = {$$行政区划代码}
          from
            路名标准对照
          where
            路名标准对照.作用区域 = {$$部门代码} and
            路名标准对照.路名 = dbo.f_提取路名(核查单位.详细地址) and
            路名标准对照.标准路名 = {$$路名} and
            dbo.f_提取门牌号(核查单位.详细地址) >= {$$起始门牌} and
            dbo.f_提取门牌号(核查单位.详细地址) <= {$$结束门牌} and
            dbo.f_提取门牌奇偶(核查单位.详细地址) = {$$单双号} and
            核查单位.行政区划代码 like 
              (case {$$部门类别} 
                 when '国家' then '%'
                 when '省' then Left({$$部门代码},2) + '%'
                 when '市' then Left({$$部门代码},4) + '%'
                 when '县' then Left({$$部门代码},6) + '%'
                 when '镇街' then left({$$部门代码},9) + '%'
                 else {$$部门代码}
              end)
          update 核查个体户 set
            行政区划代码 = {$$行政区划代码}
          from
            路名标准对照
          where
            路名标准对照.作用区域 = {$$部门代码} and
            路名标准对照.路名 = dbo.f_提取路名(核查个体户.详细地址) and
            路名标准对照.标准路名 = {$$路名} and
            dbo.f_提取门牌号(核查个体户.详细地址) >= {$$起始门牌} and
            dbo.f_提取门牌号(核查个体户.详细地址) <= {$$结束门牌} and
            dbo.f_提取门牌奇偶(核查个体户.详细地址) = {$$单双号} and

            核查个体户.行政区划代码 like 
              (case {$$部门类别} 
                 when '国家' then '%'
                 when '省' then Left({$$部门代码},2) + '%'
                 when '市' then Left({$$部门代码},4) + '%'
                 when '县' then Left({$$部门代码},6) + '%'
                 when '镇街' then left({$$部门代码},9) + '%'
                 else {$$部门代码}
              end)
        "
            .Replace("{$$行政区划代码}", P.StringFunction.SignStr(r["行政区划代码"].ToString()))
            .Replace("{$$路名}", P.StringFunction.SignStr(r["路名"].ToString()))
            .Replace("{$$起始门牌}", P.OftenFunction.SafeToInt(r["起始门牌"]).ToString())
            .Replace("{$$结束门牌}", P.OftenFunction.SafeToInt(r["结束门牌"]).ToString())
            .Replace("{$$单双号}", P.OftenFunction.SafeToInt(r["单双号"]).ToString())
            );
       

       }
       // Commit runs once after the loop, so the updates for all rows are finalized together.
       oDbHelp.DbTransaction.Commit();
     }
     catch
     {
       // Any failure rolls back the transaction and rethrows, so the success message is not shown.
       oDbHelp.DbTransaction.Rollback();
       throw;
     }
     finally
     {
       // The connection is closed whether or not the commit succeeded.
       oDbHelp.DbConnection.Close();
     }

     GotoMessage("成功完成划定");
   }

}
