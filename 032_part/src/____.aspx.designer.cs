public partial class LormeMexWeb_www_modules_更改密码 {
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdUserName;
    protected global::System.Web.UI.WebControls.TextBox edtOldPassword;
    protected global::System.Web.UI.WebControls.TextBox edtNewPassword;
    protected global::System.Web.UI.WebControls.TextBox edtRePassword;
}
