/*
 * Shows how many rows in five tables fall within the current department's scope, and lets the user
 * delete those rows one table at a time. Each button handler runs a delete with the same filter as
 * the matching count, then calls RefreshData so the labels show what remains. Three tables are
 * scoped by a code prefix whose length depends on {$$部门类别}; the other two are scoped by the first
 * six characters of 部门代码.
 */
using System;
using LormeMex.WebBase;
using System.Data.SqlClient;
using System.Data.OracleClient;

public partial class LormeMexWeb_www_modules_清空业务数据 : ModuleBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Counts load only on the first request; after that, only a button handler reloads them.
        if (!IsPostBack)
        {
            RefreshData();
        }
    }


    private void RefreshData()
    {
        lbl当前行政区划代码.Text = Client.GetGlobalValue("部门代码").ToString();
        // Example: for the code 123456789012, '市' gives the pattern '1234%' and '镇街' gives
        // '123456789%'. '国家' gives '%', which matches every row. Any other category uses the whole
        // code with no wildcard, so only exact matches count.
        lbl单位清查表.Text = Client.GetSqlFun(@"
        select 
          count(*) 
        from 
         单位清查表 
        where 
          统计局代码 like
            (case {$$部门类别} 
               when '国家' then '%'
               when '省' then Left({$$部门代码},2) + '%'
               when '市' then Left({$$部门代码},4) + '%'
               when '县' then Left({$$部门代码},6) + '%'
               when '镇街' then left({$$部门代码},9) + '%'
               else {$$部门代码}
            end)").ToString();
        lbl个体户清查表.Text = Client.GetSqlFun(@"
        select 
          count(*) 
        from 
         个体户清查表 
        where 
          统计局代码 like
            (case {$$部门类别} 
               when '国家' then '%'
               when '省' then Left({$$部门代码},2) + '%'
               when '市' then Left({$$部门代码},4) + '%'
               when '县' then Left({$$部门代码},6) + '%'
               when '镇街' then left({$$部门代码},9) + '%'
               else {$$部门代码}
            end)").ToString();
        lbl装订封面.Text = Client.GetSqlFun(@"
        select 
          count(*) 
        from 
         装订封面 
        where 
          普查区代码 like
            (case {$$部门类别} 
               when '国家' then '%'
               when '省' then Left({$$部门代码},2) + '%'
               when '市' then Left({$$部门代码},4) + '%'
               when '县' then Left({$$部门代码},6) + '%'
               when '镇街' then left({$$部门代码},9) + '%'
               else {$$部门代码}
            end)").ToString();
        // This table is matched on the first six characters whatever the category, so '国家' and '省'
        // users still see only their own six-character prefix.
        lbl审批部门单位.Text = Client.GetSqlFun(@"
        select 
          count(*) 
        from 
         审批部门单位
        where 
          left(部门代码,6)= left({$$部门代码},6)").ToString();
        lbl管理部门单位.Text = Client.GetSqlFun(@"
        select 
          count(*) 
        from 
         管理部门单位
        where 
         left(部门代码,6)= left({$$部门代码},6)").ToString();
          
    }
    
    protected void btn单位清查表_Click(object sender, EventArgs e)
    {
        // The WHERE clause copies the count query for this table, so the label showed the rows
        // this statement targets.
        Client.ExecuteSql(@"
      delete
        单位清查表
      where 
        统计局代码 like
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)");
        // Reloads the counts so the labels reflect the deletion.
        RefreshData();
    }


    protected void btn个体户清查表_Click(object sender, EventArgs e)
    {
        Client.ExecuteSql(@"
      delete
        个体户清查表
      where 
        统计局代码 like
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)");
        RefreshData();
    }

    protected void btn审批部门单位_Click(object sender, EventArgs e)
    {
        // Uses the same six-character match as the count for this table, not the category prefix.
        Client.ExecuteSql(@"
      delete
        审批部门单位
      where 
        left(部门代码,6)= left({$$部门代码},6)");
        RefreshData();
    }
    protected void btn管理部门单位_Click(object sender, EventArgs e)
    {
        Client.ExecuteSql(@"
      delete
        管理部门单位
      where 
        left(部门代码,6)= left({$$部门代码},6)");
        RefreshData();
    }
    protected void btn装订封面_Click(object sender, EventArgs e)
    {
        // Deletes from 装订封面 and 装订封面明细 in one batch with the same filter. The page never counts
        // 装订封面明细, so its rows go without being shown.
        Client.ExecuteSql(@"
      delete
        装订封面
      where 
        普查区代码 like
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)
      delete
        装订封面明细
      where 
        普查区代码 like
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)");
        RefreshData();
    }
}
