public partial class LormeMexWeb_www_modules_数据成批审核 {
    protected global::System.Web.UI.WebControls.GridView dbgList;
}
