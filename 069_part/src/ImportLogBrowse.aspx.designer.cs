public partial class LormeMexWeb_www_modules__common_任务_ImportLogBrowse {
    protected global::System.Web.UI.WebControls.GridView dbgList;
}
