using System;
using System.Data;
using System.IO;

/// <summary>
/// The detail rows of a department register, opened by 明细 of 部门单位表 and 部门个体户 beside their
/// pages: they put the detail table in Session["&lt;module&gt;.明细"], the module being this page's folder.
/// </summary>
public partial class LormeMexWeb_www_modules__common_部门登记_Detail : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.GridView dbgDetail;

    protected void Page_Load(object sender, EventArgs e)
    {
        dbgDetail.DataSource = Session[Path.GetFileName(Path.GetDirectoryName(Request.Path)) + ".明细"] as DataTable;
        dbgDetail.DataBind();
    }
}
