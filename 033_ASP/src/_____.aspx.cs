/// <summary>
/// Page base class for running SQL typed into edtSQL. Each of the three click handlers passes the
/// raw text to LormeMexPageBase.Client: one binds the first returned table to dbgData, one runs the
/// statement with no result, and one stores a table in session under "BrowseData.DataTable" and
/// opens ~/Common/BrowseData.aspx in a new window. Any exception's message is passed to
/// ShowErrorMessage instead of propagating.
/// </summary>
public class LormeMexWeb_www_modules_查询分析器 : LormeMex.WebBase.ModuleBase, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.WebControls.LinkButton btnExecuteResult;
    protected System.Web.UI.WebControls.LinkButton btnExecuteNew;
    protected System.Web.UI.WebControls.LinkButton btnExecuteNoResult;
    protected System.Web.UI.WebControls.TextBox edtSQL;
    protected System.Web.UI.WebControls.GridView dbgData;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// 执行查询并在当前页显示结果。
    /// </summary>
    protected void btnExecuteResult_Click(object sender, System.EventArgs e)
    {
        try
        {
            // Only the first result set is shown. If the data set has no tables, the index throws
            // and the catch reports the message.
            dbgData.DataSource = LormeMex.WebBase.LormeMexPageBase.Client.GetDataSet(edtSQL.Text).Tables[0];
            dbgData.DataBind();
        }
        catch (System.Exception ex)
        {
            base.ShowErrorMessage(ex.Message);
        }
    }

    /// <summary>
    /// 执行语句，不返回结果。
    /// </summary>
    protected void btnExecuteNoResult_Click(object sender, System.EventArgs e)
    {
        try
        {
            LormeMex.WebBase.LormeMexPageBase.Client.ExecuteSql(edtSQL.Text);
        }
        catch (System.Exception ex)
        {
            base.ShowErrorMessage(ex.Message);
        }
    }

    /// <summary>
    /// 执行查询并在新窗口中浏览结果。
    /// </summary>
    protected void btnExecuteNew_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Session["BrowseData.DataTable"] = LormeMex.WebBase.LormeMexPageBase.Client.GetDataTable(edtSQL.Text);
            // The script block is added with script tags under the key "001", so a second
            // registration with that key in the same request adds nothing.
            this.ClientScript.RegisterClientScriptBlock(typeof(string), "001", "window.open('" + this.ResolveUrl("~/Common/BrowseData.aspx") + "');", true);
        }
        catch (System.Exception ex)
        {
            base.ShowErrorMessage(ex.Message);
        }
    }
}
