public partial class LormeMexWeb_www_modules_生成核查数据 {
    protected global::System.Web.UI.WebControls.Label lbl统计局代码;
    protected global::System.Web.UI.WebControls.Label lbl单位;
    protected global::System.Web.UI.WebControls.Label lbl个体户;
    protected global::System.Web.UI.WebControls.LinkButton btnOk;
    protected global::System.Web.UI.WebControls.LinkButton Linkbutton4;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
