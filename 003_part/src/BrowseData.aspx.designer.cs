public partial class LormeMexWeb_www_modules__common_查询分析器_Default {
    protected global::System.Web.UI.WebControls.GridView dbgData;
}
