public partial class LormeMexWeb_www_modules_审核结果_功能 {
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    protected global::System.Web.UI.WebControls.LinkButton Linkbutton4;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
