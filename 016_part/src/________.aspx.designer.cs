public partial class LormeMexWeb_www_modules_地县附加字段设置 {
    protected global::System.Web.UI.WebControls.TextBox edt_x1;
    protected global::System.Web.UI.WebControls.TextBox edt_x2;
    protected global::System.Web.UI.WebControls.TextBox edt_x3;
    protected global::System.Web.UI.WebControls.TextBox edt_gtf_x1;
    protected global::System.Web.UI.WebControls.TextBox edt_gtf_x2;
    protected global::System.Web.UI.WebControls.TextBox edt_gtf_x3;
}
