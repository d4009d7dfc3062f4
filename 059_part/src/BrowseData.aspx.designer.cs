public partial class LormeMexWeb_www_Common_BrowseData {
    protected global::System.Web.UI.WebControls.GridView dbgData;
}
