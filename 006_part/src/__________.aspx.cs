/*
 * Loading the page deletes 系统选项 rows matching a name prefix plus the department code, then closes
 * the modal.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LormeMex.WebBase;

public partial class LormeMexWeb_www_modules_重置部门核查情况缓冲 : ModuleBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The trailing % matches every row whose name begins with that prefix and department code.
        LormeMexPageBase.Client.ExecuteSql("delete 系统选项 where 名称 like '生成部门核查情况_'+ {$$部门代码} + '%'");
        ModalCancel();
    }
}
