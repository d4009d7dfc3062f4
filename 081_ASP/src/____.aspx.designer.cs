public partial class LormeMexWeb_www_modules_装订封面 {
    protected global::LormeMex.WebBase.WebControls.BillTextBox edt普查区代码;
    protected global::System.Web.UI.WebControls.Label lbl普查区名称;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox2;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox3;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox5;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox6;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox7;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox8;
    protected global::System.Web.UI.WebControls.GridView dbgDetail;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    protected global::System.Web.UI.WebControls.LinkButton Linkbutton4;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
