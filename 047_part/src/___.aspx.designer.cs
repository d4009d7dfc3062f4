public partial class LormeMexWeb_www_modules_短消息 {
    protected global::System.Web.UI.WebControls.Label lbl发送人;
    protected global::System.Web.UI.WebControls.Label lbl发送时间;
    protected global::System.Web.UI.WebControls.Label lbl状态;
    protected global::LormeMex.WebBase.WebControls.BillMemoBox mem内容;
    protected global::System.Web.UI.WebControls.LinkButton btn选择用户;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdProcess;
}
