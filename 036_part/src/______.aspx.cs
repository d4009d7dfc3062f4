/*
 * Reconciles a table of checked units against existing units within the signed-in department's
 * region, first showing counts and then applying merges on request. On first load it reports how
 * many rows with 核查情况 '9' are still unmerged, and how many of them share an organization code or a
 * unit name with unmerged rows whose 核查情况 is empty or '0'. It also counts empty-status rows that
 * link to 单位清查表. The button runs one batch of three updates mirroring those counts, then shows a
 * completion message.
 */
using System;
using LormeMex.WebBase;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using P;

public partial class LormeMexWeb_www_modules_核查数据整理 : ModuleBase
{
  /// <summary>
  /// The four labels hold the counts computed on first load; each query's filter matches one update
  /// in btnOk_Click.
  /// </summary>
  protected Label lbl新增;
  protected Label lbl代码重;
  protected Label lbl名称重;
  protected Label lbl对上;
  /// <summary>
  /// Runs the merge batch in btnOk_Click.
  /// </summary>
  protected LinkButton btnOk;
  protected HtmlForm form1;

  /// <summary>
  /// Counts are filled only on the initial GET, so the labels keep their values across the button's
  /// postback.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {
    if(!IsPostBack)
    {
      // The department category is read as a global value and compared to '县'; any other category
      // triggers the error message.
      if(Client.GetGlobalValue("部门类别").ToString() != "县")
        ShowErrorMessage("仅县级统计机构才能正确执行该功能");

      // Every query scopes rows with the same CASE on the category: '国家' matches all, and '省',
      // '市', '县' and '镇街' keep the first 2, 4, 6 or 9 characters of the department code plus '%'.
      // Any other category matches the code exactly. For example, '县' with code 110105000 gives
      // the pattern '110105%'.
      lbl新增.Text = Client.GetSqlFun(@"
        select
          count(*)
        from
          核查单位
        where
          核查情况 = '9' and
          isnull(合并顺序码,'') = '' and
          行政区划代码 like 
            (case {$$部门类别} 
               when '国家' then '%'
               when '省' then Left({$$部门代码},2) + '%'
               when '市' then Left({$$部门代码},4) + '%'
               when '县' then Left({$$部门代码},6) + '%'
               when '镇街' then left({$$部门代码},9) + '%'
               else {$$部门代码}
            end)").ToString();
      // This is a join, not a distinct count: a '9' row whose code matches two empty or '0' rows
      // adds 2.
      lbl代码重.Text = Client.GetSqlFun(@"
        select
          count(*)
        from
        (
          select 
            组织机构代码
          from
            核查单位
          where
            核查情况 = '9' and
            isnull(合并顺序码,'') = '' and
            行政区划代码 like 
              (case {$$部门类别} 
                 when '国家' then '%'
                 when '省' then Left({$$部门代码},2) + '%'
                 when '市' then Left({$$部门代码},4) + '%'
                 when '县' then Left({$$部门代码},6) + '%'
                 when '镇街' then left({$$部门代码},9) + '%'
                 else {$$部门代码}
              end)
        ) a,
        (
          select 
            组织机构代码
          from
            核查单位
          where
            ISNULL(核查情况,'') in ('','0') and
            isnull(合并顺序码,'') = '' and
            行政区划代码 like 
              (case {$$部门类别} 
                 when '国家' then '%'
                 when '省' then Left({$$部门代码},2) + '%'
                 when '市' then Left({$$部门代码},4) + '%'
                 when '县' then Left({$$部门代码},6) + '%'
                 when '镇街' then left({$$部门代码},9) + '%'
                 else {$$部门代码}
              end)
        ) b
        where
          a.组织机构代码 = b.组织机构代码").ToString();
      // Same join as the code count but keyed on unit name, so a row matching by both code and
      // name is counted in both labels.
      lbl名称重.Text = Client.GetSqlFun(@"
        select
          count(*)
        from
        (
          select 
            单位名称
          from
            核查单位
          where
            核查情况 = '9' and
            isnull(合并顺序码,'') = '' and
            行政区划代码 like 
              (case {$$部门类别} 
                 when '国家' then '%'
                 when '省' then Left({$$部门代码},2) + '%'
                 when '市' then Left({$$部门代码},4) + '%'
                 when '县' then Left({$$部门代码},6) + '%'
                 when '镇街' then left({$$部门代码},9) + '%'
                 else {$$部门代码}
              end)
        ) a,
        (
          select 
            单位名称
          from
            核查单位
          where
            ISNULL(核查情况,'') in ('','0') and
            isnull(合并顺序码,'') = '' and
            行政区划代码 like 
              (case {$$部门类别} 
                 when '国家' then '%'
                 when '省' then Left({$$部门代码},2) + '%'
                 when '市' then Left({$$部门代码},4) + '%'
                 when '县' then Left({$$部门代码},6) + '%'
                 when '镇街' then left({$$部门代码},9) + '%'
                 else {$$部门代码}
              end)
        ) b
        where
          a.单位名称 = b.单位名称").ToString();
      // Pairs are linked by 顺序码 equal to 核查顺序码, and the first six region characters must agree.
      // The scope filter applies to the 单位清查表 side.
      lbl对上.Text = OftenFunction.SafeToString(
                     Client.GetSqlFun(@"
        select 
          count(*)
        from
          核查单位 a,
          单位清查表 b
        where
          a.顺序码 = b.核查顺序码 and
          isnull(a.核查情况,'') = '' and
          left(a.行政区划代码,6) = left(b.行政区划代码,6) and
          b.行政区划代码 like 
              (case {$$部门类别} 
                 when '国家' then '%'
                 when '省' then Left({$$部门代码},2) + '%'
                 when '市' then Left({$$部门代码},4) + '%'
                 when '县' then Left({$$部门代码},6) + '%'
                 when '镇街' then left({$$部门代码},9) + '%'
                 else {$$部门代码}
              end)
      "));
    }
    
  }

  /// <summary>
  /// The three statements run in order within one call. The name pass comes after the code pass, so
  /// its unmerged condition skips rows already merged by code.
  /// </summary>
  protected void btnOk_Click(object sender, EventArgs e)
  {
    // Each '9' row takes the 顺序码 of a matching empty or '0' row as 合并顺序码. If several rows match,
    // the statement does not fix which one supplies the value. The last update sets 核查情况 to '0'
    // for every linked row, without checking the current status.
    Client.ExecuteSql(@"
      update 核查单位 set
        合并顺序码 = a.顺序码
      from
      (
        select 
          组织机构代码,
          顺序码
        from
          核查单位
        where
          ISNULL(核查情况,'') in ('','0') and
          isnull(合并顺序码,'') = '' and
          行政区划代码 like 
            (case {$$部门类别} 
               when '国家' then '%'
               when '省' then Left({$$部门代码},2) + '%'
               when '市' then Left({$$部门代码},4) + '%'
               when '县' then Left({$$部门代码},6) + '%'
               when '镇街' then left({$$部门代码},9) + '%'
               else {$$部门代码}
            end)
      ) a
      where
        核查单位.组织机构代码 = a.组织机构代码 and  
        核查单位.核查情况 = '9' and
        isnull(核查单位.合并顺序码,'') = '' and
        核查单位.行政区划代码 like 
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)
      update 核查单位 set
        合并顺序码 = a.顺序码
      from
      (
        select 
          单位名称,
          顺序码
        from
          核查单位
        where
          ISNULL(核查情况,'') in ('','0') and
          isnull(合并顺序码,'') = '' and
          行政区划代码 like 
            (case {$$部门类别} 
               when '国家' then '%'
               when '省' then Left({$$部门代码},2) + '%'
               when '市' then Left({$$部门代码},4) + '%'
               when '县' then Left({$$部门代码},6) + '%'
               when '镇街' then left({$$部门代码},9) + '%'
               else {$$部门代码}
            end)
      ) a
      where
        核查单位.单位名称 = a.单位名称 and  
        核查单位.核查情况 = '9' and
        isnull(核查单位.合并顺序码,'') = '' and
        核查单位.行政区划代码 like 
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)
      update 核查单位 set
        核查情况='0'
      from
        单位清查表
      where
        核查单位.顺序码 = 单位清查表.核查顺序码 and
        left(核查单位.行政区划代码,6) = left(单位清查表.行政区划代码,6) and
        单位清查表.行政区划代码 like 
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)
    ");
    // Reached after ExecuteSql returns; the labels are not recomputed here.
    GotoMessage("成功完成整理");
  }

}
