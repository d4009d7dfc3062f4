public partial class LormeMexWeb_www_modules_日志导入 {
    protected global::System.Web.UI.HtmlControls.HtmlInputFile upFile;
    protected global::System.Web.UI.WebControls.LinkButton btnOk;
    protected global::System.Web.UI.WebControls.Label lbl数量;
}
