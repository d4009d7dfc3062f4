/*
 * Shows a DataTable kept in session state in a grid, and turns off text wrapping in the grid's
 * columns.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;
using System.Data;

public partial class LormeMexWeb_www_Common_BrowseData : System.Web.UI.Page,IRequiresSessionState
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // The as cast gives null if the session key is missing or holds something other than a
        // DataTable.
        dbgData.DataSource = Session["BrowseData.DataTable"] as DataTable;
        dbgData.DataBind();

        foreach (DataGridColumn dc in dbgData.Columns)
        {
            dc.ItemStyle.Wrap = false;
        }
    }
}
