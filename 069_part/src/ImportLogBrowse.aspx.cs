using System;
using System.Data;

/// <summary>
/// Lists the entries a 日志导入 task could not replay: the 出错日志 table (单据, 主键值, 内容, 描述) that
/// 任务 puts in Session["Task.ImportLogBrowse"]. Each row links to LogView.aspx?RowIndex=n, which
/// shows the change of row n of the same table.
/// </summary>
public partial class LormeMexWeb_www_modules__common_任务_ImportLogBrowse : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        dbgList.DataSource = (Session["Task.ImportLogBrowse"] as DataSet).Tables[0];
        dbgList.DataBind();
    }
}
