/*
 * Binds dbgData on every page load to the dataset that ClientBase.Current returns for the SQL text
 * kept in session.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LormeMex.Public;

public partial class LormeMexWeb_www_modules__common_查询分析器_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing "DataBrowse.Sql" session entry gives null, so ToString throws.
        dbgData.DataSource = ClientBase.Current.GetDataSet(Session["DataBrowse.Sql"].ToString());
        dbgData.DataBind();
    }
}
