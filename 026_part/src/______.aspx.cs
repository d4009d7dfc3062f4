/*
 * Rebuilds the list of unmapped road names for the current department when the OK button is
 * clicked. One SQL batch clears the entries in 路名标准对照 that have no 标准路名. It then refills them from
 * the addresses in 核查单位 and 核查个体户, and a success message is shown afterwards. Entries that already
 * have a 标准路名 are left untouched.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;

public partial class LormeMexWeb_www_modules_整理地址信息 : ModuleBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void btnOk_Click(object sender, EventArgs e)
    {
        // Deleting the blank rows first lets each run add back every road name that is still
        // unmapped. The grouping and the not in check stop duplicates. The region scope follows
        // 部门类别: for example, 市 keeps the first four characters of 部门代码 plus %, which matches every
        // region code with that prefix. Any other category matches the code itself.
        LormeMexPageBase.Client.ExecuteSql(@"
      --删除没填写路名的记录
      delete 路名标准对照 where 作用区域 = {$$部门代码} and ISNULL(标准路名,'') = ''
      insert into 路名标准对照
      (
        作用区域,
        路名,
        标准路名
      )
      select 
        {$$部门代码},
        路名,
        null
      from
      (
        select
          路名
        from
        (
          select
            dbo.f_提取路名(详细地址) as 路名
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
          union all
          select
            dbo.f_提取路名(详细地址) as 路名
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
        ) aa
        group by
          路名
      ) bb
      where
        ISNULL(bb.路名,'') <> '' and
        bb.路名 not in (select 路名 from 路名标准对照 where 作用区域 = {$$部门代码})
 
    ");
        // This is reached only after ExecuteSql returns without throwing.
        GotoMessage("成功完成地址整理");

    }

}
