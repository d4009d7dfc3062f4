public partial class LormeMexWeb_www_modules_文本数据导入 {
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdElementName;
    protected global::System.Web.UI.WebControls.Label lbl表名;
    protected global::System.Web.UI.WebControls.GridView dbg用户录入指标;
    protected global::System.Web.UI.WebControls.FileUpload up文件;
    protected global::System.Web.UI.WebControls.LinkButton btnImport;
    protected global::System.Web.UI.WebControls.LinkButton btn重排顺序;
    protected global::System.Web.UI.WebControls.LinkButton btn全选;
    protected global::System.Web.UI.WebControls.LinkButton btn全不选;
    protected global::System.Web.UI.WebControls.GridView dbgColumns;
    protected global::System.Web.UI.WebControls.Label lbl总记录数;
    protected global::System.Web.UI.WebControls.Label lbl可管理记录;
    protected global::System.Web.UI.WebControls.LinkButton btnClear;
    protected global::System.Web.UI.WebControls.CheckBox chk覆盖导入;
    protected global::System.Web.UI.WebControls.GridView dbg重复的记录;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
