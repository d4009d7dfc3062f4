using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;

public partial class LormeMexWeb_www_modules_信息发布 : LormeMex.WebBase.BillBase
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (BillOperateType == LormeMex.Public.BillOperateType.显示单据)
        {
            // Encoding comes first so the added <br> and &nbsp; stay markup; this keeps typed line
            // breaks and repeated spaces visible.
            td信息.InnerHtml = HttpUtility.HtmlEncode(P.OftenFunction.ByteArrayToString(MainRow["发布内容"] as byte[])).Replace("\n", "<br>").Replace(" ", "&nbsp;");
            发布内容.Visible = false;
        }
    }
}
