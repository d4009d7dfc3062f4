public partial class LormeMexWeb_www_modules_日志 {
    protected System.Web.UI.HtmlControls.HtmlTableCell tdTitle;
    protected System.Web.UI.WebControls.Label lbl流水号;
    protected System.Web.UI.WebControls.Label lbl用户名称;
    protected System.Web.UI.WebControls.Label lbl部门代码;
    protected System.Web.UI.WebControls.Label lbl部门名称;
    protected System.Web.UI.WebControls.Label lbl时间;
    protected System.Web.UI.WebControls.Label lbl工作元素;
    protected System.Web.UI.WebControls.Label lbl单据;
    protected System.Web.UI.WebControls.Label lblIP;
    protected System.Web.UI.WebControls.Label lbl备注;
    protected LormeMex.WebBase.WebControls.BillLabel Label1;
    protected System.Web.UI.WebControls.GridView dbgDetail;
    protected System.Web.UI.WebControls.LinkButton LinkButton1;
    protected System.Web.UI.WebControls.LinkButton Linkbutton4;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
