public partial class LormeMexWeb_www_modules_欢迎 {
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdTitle;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
