using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase.WebControls;

public partial class LormeMexWeb_www_modules_汇总指标
{
    protected BillLabel BillLabel1;
    protected LinkButton btnCopy;
    protected LinkButton btnPaster;
    protected BillTextBox edt名称;
    protected BillTextBox BillTextBox2;
    protected BillTextBox BillTextBox3;
    protected BillTextBox BillTextBox1;
    protected BillCheckBox BillCheckBox1;
    protected BillCheckBox BillCheckBox2;
    protected LinkButton btnAddDetail;
    protected GridView dbgDetail;
    protected FormView fvDetailOne;
    protected LinkButton LinkButton1;
    protected LinkButton Linkbutton4;
    protected HtmlForm form1;
}
