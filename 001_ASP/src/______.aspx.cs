/*
 * Counts and renumbers the 核查单位 and 核查个体户 rows in the caller's area. Page_Load shows both counts,
 * and btnOk_Click rewrites 顺序码 in both tables, then shows a success message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;

using LormeMex.WebBase;

/// <summary>
/// Code-behind base for the page class; its protected fields are filled by the derived page's
/// control builders before Page_Load runs.
/// </summary>
public class LormeMexWeb_www_modules_生成清查底册 : ModuleBase, System.Web.SessionState.IRequiresSessionState
{
  protected System.Web.UI.WebControls.Label lbl单位;
  protected System.Web.UI.WebControls.Label lbl个体户;
  protected System.Web.UI.WebControls.LinkButton btnOk;
  protected System.Web.UI.WebControls.LinkButton Linkbutton4;
  protected System.Web.UI.HtmlControls.HtmlForm form1;

  /// <summary>
  /// Casts Context.Profile; the cast throws if the profile is not a DefaultProfile.
  /// </summary>
  protected System.Web.Profile.DefaultProfile Profile
  {
    get
    {
      return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
    }
  }

  protected global::ASP.global_asax ApplicationInstance
  {
    get
    {
      return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
    }
  }

  /// <summary>
  /// Runs on every load, postbacks included, so the counts reflect the latest data. Both queries
  /// build a LIKE pattern from {$$部门类别} by keeping a prefix of {$$部门代码}: for '市' and code 320102,
  /// Left(...,4) gives '3201%'; '国家' matches all rows, and any other category uses the code with no
  /// wildcard.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {
    // 单位
    lbl单位.Text = Client.GetSqlFun(@"
      select count(*) from 核查单位 where 
        行政区划代码 like 
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)").ToString();

    // 个体户
    lbl个体户.Text = Client.GetSqlFun(@"
      select count(*) from 核查个体户 where 
        行政区划代码 like 
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)").ToString();

  }
  /// <summary>
  /// Two UPDATE statements run in one ExecuteSql call. Each ranks the filtered rows within groups
  /// that share the first six characters of 行政区划代码, ordered by code, extracted road name, door
  /// number and 单位名称, then writes that rank to 顺序码 by 流水号. Rows with equal sort keys get the same
  /// rank and leave a gap, as in 1, 1, 3; rows outside the filter keep their old 顺序码.
  /// </summary>
  protected void btnOk_Click(object sender, EventArgs e)
  {
    // 核查单位排序码, 核查个体户排序码
    Client.ExecuteSql(@"
      update 核查单位 set
        顺序码 = a.顺序码
      from
      (select
        流水号,
        rank()over(PARTITION BY left(行政区划代码,6) order by 行政区划代码,dbo.f_提取路名(详细地址),dbo.f_提取门牌号(详细地址),单位名称) as 顺序码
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
      ) a 
      where 
        核查单位.流水号 = a.流水号
      update 核查个体户 set
        顺序码 = a.顺序码
      from
      (select
        流水号,
        rank()over(PARTITION BY left(行政区划代码,6) order by 行政区划代码,dbo.f_提取路名(详细地址),dbo.f_提取门牌号(详细地址),单位名称) as 顺序码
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
      ) a 
      where 
        核查个体户.流水号 = a.流水号
    ");
    
    // Reached only if ExecuteSql returns without throwing.
    GotoMessage("成功完成清查底册生成");
  }
}
