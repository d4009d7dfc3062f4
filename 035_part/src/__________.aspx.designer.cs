public partial class LormeMexWeb_www_modules_核查数据区划自动划定 {
    protected global::System.Web.UI.WebControls.Label lbl单位;
    protected global::System.Web.UI.WebControls.Label lbl个体户;
}
