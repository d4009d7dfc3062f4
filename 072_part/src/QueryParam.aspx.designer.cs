using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace 记录列表
{
    public partial class QueryParam
    {
        protected HtmlTableCell tdElementName;
        protected DropDownList ddlTermList;
        protected LinkButton btnAddNewTerm;
        protected LinkButton btnDeleteCurrentTerm;
        protected LinkButton btnRename;
        protected LinkButton btnCopy;
        protected LinkButton btnPaster;
        protected LinkButton btnCopyAll;
        protected LinkButton btnPasteAll;
        protected HtmlInputHidden edtTermName;
        protected LinkButton btnExpressColumn;
        protected LinkButton btnAddTerm;
        protected LinkButton btnDeleteTerm;
        protected TextBox edt行号;
        protected LinkButton btnInsertTerm;
        protected Repeater dtlTerm;
        protected HtmlInputHidden edtSelectedValues;
        protected ListBox lsbAllColumn;
        protected ListBox lsbSelectedColumn;
        protected LinkButton btnOk;
        protected LinkButton btnCancel;
        protected HtmlForm Form1;
    }
}
