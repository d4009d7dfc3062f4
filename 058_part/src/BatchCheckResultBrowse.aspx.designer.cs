public partial class LormeMexWeb_www_modules__common_任务_BatchCheckResultBrowse {
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdTitle;
    protected global::System.Web.UI.WebControls.GridView dbgList;
}
