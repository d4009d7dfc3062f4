public partial class LormeMexWeb_www_modules__common_记录列表_ExpressColumn {
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdTitle;
    protected global::System.Web.UI.HtmlControls.HtmlTable tabDetail;
    protected global::System.Web.UI.WebControls.TextBox edtName;
    protected global::System.Web.UI.WebControls.TextBox edtExpress;
    protected global::System.Web.UI.WebControls.DropDownList ddlColumns;
    protected global::System.Web.UI.WebControls.GridView dbgLeft;
}
