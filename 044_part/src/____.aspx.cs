/*
 * Code-behind for a Web Forms page that declares its server controls as protected fields and adds
 * no logic beyond an empty load handler.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LormeMex.WebBase;
using LormeMex.WebBase.WebControls;

public class LormeMexWeb_www_modules_版本历史 : BillBase
{
    /// <summary>
    /// ASP.NET assigns these fields to the page's controls whose IDs match the field names.
    /// </summary>
    protected BillTextBox BillTextBox1;
    protected BillTextBox BillTextBox2;
    protected BillMemoBox BillMemoBox1;
    protected LinkButton LinkButton1;
    protected LinkButton Linkbutton4;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
