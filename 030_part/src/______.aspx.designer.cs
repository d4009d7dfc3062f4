public partial class LormeMexWeb_www_modules_日志同步服务 {
    protected global::System.Web.UI.WebControls.TextBox edtTime;
    protected global::System.Web.UI.WebControls.Label lbl状态;
    protected global::System.Web.UI.WebControls.Label lbl开始时间;
    protected global::System.Web.UI.WebControls.Label lbl结束时间;
}
