/*
 * On page load, deletes the 系统选项 row whose name is the fixed prefix, the department code and '_时间'
 * joined together, then dismisses the modal.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using LormeMex.WebBase;



public class LormeMexWeb_www_modules_重置清查底册缓冲 : ModuleBase, System.Web.SessionState.IRequiresSessionState
{
    protected LinkButton LinkButton1;
    protected LinkButton Linkbutton4;
    protected HtmlForm form1;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The concatenation happens inside the SQL text, so {$$部门代码} supplies the middle part of
        // the name.
        string sql = " delete 系统选项 where 名称= '生成清查底册_'+ {$$部门代码} + '_时间'";
        LormeMexPageBase.Client.ExecuteSql(sql);
        ModalCancel();
    }
}
