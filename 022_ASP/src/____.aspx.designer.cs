public partial class LormeMexWeb_www_modules_数据交换 {
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdElementName;
    protected global::System.Web.UI.WebControls.LinkButton btnSelectExportAll;
    protected global::System.Web.UI.WebControls.LinkButton btnClearExportAll;
    protected global::System.Web.UI.WebControls.GridView dbgExport;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trExport;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile upFile;
    protected global::System.Web.UI.WebControls.LinkButton btnUpload;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdOtherSystem;
    protected global::System.Web.UI.WebControls.GridView dbgImport;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trImport;
    protected global::System.Web.UI.WebControls.LinkButton btnOk;
    protected global::System.Web.UI.WebControls.LinkButton Linkbutton4;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
