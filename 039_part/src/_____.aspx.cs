/*
 * An ASP.NET page that derives from BillBase and holds bill label, text, memo and link-button
 * controls for its markup. Its load handler does nothing, and it exposes the request's profile and
 * application instance cast to their generated types.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;
using LormeMex.WebBase.WebControls;

public class LormeMexWeb_www_modules_汇总数据源 : BillBase, IRequiresSessionState
{
    protected BillLabel BillLabel1;
    protected BillTextBox BillTextBox1;
    protected BillTextBox BillTextBox2;
    protected BillMemoBox BillMemoBox1;
    protected LinkButton LinkButton1;
    protected LinkButton Linkbutton4;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// The direct cast throws InvalidCastException if the context's profile is not a
    /// DefaultProfile.
    /// </summary>
    protected DefaultProfile Profile
    {
        get { return ((DefaultProfile)base.Context.Profile); }
    }

    /// <summary>
    /// This cast also throws if the running application object is not ASP.global_asax.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}
