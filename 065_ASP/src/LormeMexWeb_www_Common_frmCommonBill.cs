/*
 * Edits a bill held in the DataSet Data from BillBase. Table 0 supplies the header record from its
 * first row, and each later table is a child table related to it. OnInit builds the UI from that
 * data before view state loads: one name/value row in tblData per non-binary column of table 0,
 * and one GridView per child table inside tdDetail, wired to the row handlers. Page_Load sets the
 * title and binds the visible GridViews in Components on the first request. On postbacks the edit,
 * cancel, delete, update, new and add handlers change Data and rebind the grid whose ID names the
 * table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using LormeMex.WebBase;
using LormeMex.WebBase.WebControls;

/// <summary>
/// IRequiresSessionState gives the page read/write session access.
/// </summary>
public class LormeMexWeb_www_Common_frmCommonBill : LormeMex.WebBase.BillBase, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlTableCell tdTitle;
    protected HtmlTable tblData;
    protected HtmlTableCell tdDetail;
    protected LinkButton Linkbutton2;
    protected LinkButton LinkButton1;
    protected LinkButton Linkbutton4;
    protected GridView GridView1;
    protected HtmlForm form1;

    /// <summary>
    /// 设置本页面中的控件和业务数据绑定
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Replaces tdTitle's placeholder literal with ElementName on every request.
        tdTitle.InnerText = ElementName;
        if (!IsPostBack)
        {
            // Binding happens only on the first request; on postbacks each row handler rebinds its
            // own grid. Hidden grids such as GridView1 are skipped. The table is looked up by
            // control.ID, so a grid's ID must equal its table's name, as OnInit sets it.
            foreach (Control control in Components)
            {
                if ((control is GridView) && (control as GridView).Visible)
                {
                    (control as GridView).DataSource = Data.Tables[control.ID];
                    (control as GridView).DataBind();
                }
            }
        }
    }

    /// <summary>
    /// 通过名称来寻找控件
    /// </summary>
    public LormeMex.Public.IBillControl FindBillControl(string AFieldName)
    {
        // Returns the first IBillControl in Components whose FieldName equals AFieldName by
        // case-sensitive ordinal comparison, or null if none matches. OnInit sets each
        // BillTextBox's FieldName to its column name.
        foreach (Control control in Components)
        {
            if (control is LormeMex.Public.IBillControl &&
                (control as LormeMex.Public.IBillControl).FieldName == AFieldName)
                return (control as LormeMex.Public.IBillControl);
        }
        return null;
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Starts at 1 because table 0 is the header. For each child table, the child columns of
        // its first parent relation default to the matching parent-column values of header row 0.
        // A row from NewRow is therefore already linked to the header. Example: with parent column
        // ID, child column BillID and header ID 7, a new row has BillID 7.
        for (int i = 1; i < Data.Tables.Count; i++)
        {
            DataTable table = Data.Tables[i];
            for (int j = 0; j < table.ParentRelations[0].ChildColumns.Length; j++)
            {
                table.ParentRelations[0].ChildColumns[j].DefaultValue =
                    Data.Tables[0].Rows[0][table.ParentRelations[0].ParentColumns[j]];
            }
            // Key columns still at DBNull get a type default: an empty string for strings, 0 for
            // the listed numeric types, or today's date for DateTime. Other types keep DBNull. A
            // second new row added before the first is edited gets the same key, which is the
            // duplicate-key case the add handlers catch.
            foreach (DataColumn column in table.PrimaryKey)
            {
                if (column.DefaultValue == null || column.DefaultValue == DBNull.Value)
                {
                    if (column.DataType == typeof(string))
                        column.DefaultValue = "";
                    if (column.DataType == typeof(Int32) || column.DataType == typeof(Int16) ||
                        column.DataType == typeof(Int64) || column.DataType == typeof(Decimal) ||
                        column.DataType == typeof(Double))
                        column.DefaultValue = 0;
                    if (column.DataType == typeof(DateTime))
                        column.DefaultValue = DateTime.Today;
                }
            }
        }
        //基础表格
        foreach (DataColumn dc in Data.Tables[0].Columns)
        {
            // byte[] columns get no row, since they have no text form to show or edit.
            if (dc.DataType != typeof(byte[]))
            {
                HtmlTableRow tr = new HtmlTableRow();
                tr.BgColor = "white";

                HtmlTableCell td1 = new HtmlTableCell();
                td1.InnerText = dc.ColumnName + "：";
                td1.BgColor = "WhiteSmoke";
                tr.Cells.Add(td1);

                td1 = new HtmlTableCell();
                // Cancel and View show read-only text. The value is HTML-encoded first, then line
                // breaks become <br> and spaces become &nbsp;, so "a b\r\nc" renders as
                // a&nbsp;b<br>c. Encoding must come first, or the inserted tags would be escaped.
                if (BillOperateType == LormeMex.Public.BillOperateType.Cancel ||
                    BillOperateType == LormeMex.Public.BillOperateType.View)
                {
                    td1.BgColor = "White";
                    td1.InnerHtml = HttpUtility.HtmlEncode(Data.Tables[0].Rows[0][dc].ToString()).
                        Replace("\r\n", "\n").Replace("\n", "<br>").Replace(" ", "&nbsp;");
                }
                else
                {
                    // Other operation types get an editable BillTextBox keyed to the column name.
                    // The DateTime format quotes its separators, so the output always uses '-', '
                    // ' and ':' whatever the culture's separators are.
                    BillTextBox txt = new BillTextBox();
                    txt.FieldName = dc.ColumnName;
                    txt.CssClass = "input_2d_nb";
                    txt.Width = Unit.Percentage(100);
                    if (dc.DataType == typeof(DateTime))
                        txt.Format = "yyyy'-'MM'-'dd' 'HH':'mm':'ss"; 
                    td1.Controls.Add(txt);
                }
                tr.Cells.Add(td1);
                tblData.Rows.Add(tr);
            }
        }

        //子表GridView
        for (int i = 1; i < Data.Tables.Count; i++)
        {
            // The grid ID and the table name are the same string; Page_Load and every row handler
            // rely on this to find a grid's table.
            GridView dg = new GridView();
            dg.ID = Data.Tables[i].TableName;
            dg.Caption = Data.Tables[i].TableName + " 的记录";

            // This command column sits at index 0, before any data columns; RowUpdating relies on
            // that offset.
            CommandField field = new CommandField();
            field.ShowDeleteButton = true;
            field.ShowEditButton = true;
            field.ShowInsertButton = true;
            field.ShowCancelButton = true;
            dg.Columns.Add(field);

            // Shares GridView1's template so an empty child table still shows the add button. The
            // button's click handler finds this grid by walking up from the button.
            dg.EmptyDataTemplate = GridView1.EmptyDataTemplate;
            dg.RowUpdating += new GridViewUpdateEventHandler(ADataGrid_RowUpdating);
            dg.RowDeleting += new GridViewDeleteEventHandler(ADataGrid_RowDeleting);
            dg.RowEditing += new GridViewEditEventHandler(ADataGrid_RowEditing);
            dg.RowCancelingEdit += new GridViewCancelEditEventHandler(ADataGrid_RowCancelingEdit);
            dg.RowCommand += new GridViewCommandEventHandler(ADataGrid_RowCommand);
            tdDetail.Controls.Add(dg);
        }
    }

    /// <summary>
    /// On the "New" command, adds a row carrying the OnInit defaults and edits the last row of the
    /// DefaultView. If Rows.Add throws, for example on a duplicate key, the message is shown and
    /// the grid only rebinds.
    /// </summary>
    private void ADataGrid_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "New")
        {
            GridView grid = sender as GridView;
            try
            {
                Data.Tables[grid.ID].Rows.Add(Data.Tables[grid.ID].NewRow());
                grid.EditIndex = Data.Tables[grid.ID].DefaultView.Count - 1;
            }
            catch (Exception ex)
            {
                ShowErrorMessage("主键重复", ex.Message);
            }
            grid.DataSource = Data.Tables[grid.ID].DefaultView; ;
            grid.DataBind();
        }
    }

    private void ADataGrid_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridView grid = sender as GridView;
        // -1 leaves edit mode; the rebind is what renders the grid without editors.
        grid.EditIndex = -1;
        grid.DataSource = Data.Tables[grid.ID].DefaultView;
        grid.DataBind();
    }

    private void ADataGrid_RowEditing(object sender, GridViewEditEventArgs e)
    {
        GridView grid = sender as GridView;
        // Rebinding after setting EditIndex renders the chosen row with editors. Without it, the
        // change appears only on the next bind.
        grid.EditIndex = e.NewEditIndex;
        grid.DataSource = Data.Tables[grid.ID].DefaultView;
        grid.DataBind();
    }

    private void ADataGrid_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        GridView grid = sender as GridView;
        // e.RowIndex indexes the DefaultView, which matches the grid rows because the grid is
        // bound to that same view.
        Data.Tables[grid.ID].DefaultView[e.RowIndex].Delete();
        grid.DataSource = Data.Tables[grid.ID].DefaultView;
        grid.DataBind();
    }

    private void ADataGrid_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        GridView grid = sender as GridView;
        int cell = 1;
        for (int i = 0; i < Data.Tables[(sender as GridView).ID].Columns.Count; i++)
        {
            // cell starts at 1 to skip the command column at index 0, and columns of a type the
            // grid does not bind (binary ones) get no grid cell, so the other cells must follow
            // table column order. Check boxes give their state; every text is written as a string
            // and left to the column type to convert, so bad input throws here.
            if (!grid.IsBindableType(Data.Tables[grid.ID].Columns[i].DataType))
                continue;
            Control editor = grid.Rows[e.RowIndex].Cells[cell++].Controls[0];
            Data.Tables[grid.ID].DefaultView[e.RowIndex][i] = editor is CheckBox ?
             (object)(editor as CheckBox).Checked : (editor as TextBox).Text;
        }
        // After the values are written back, leaves edit mode and rebinds so the grid shows the
        // stored values.
        grid.EditIndex = -1;
        grid.DataSource = Data.Tables[grid.ID].DefaultView;
        grid.DataBind();
    }

    /// <summary>
    /// Raised by the add button in a grid's empty-data template. Walks Parent links up from the
    /// button to the first GridView, the grid whose table is empty, then adds a row and edits it as
    /// the "New" command does.
    /// </summary>
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        Control ctl = sender as Control;
        while (!(ctl is GridView))
            ctl = ctl.Parent;
        GridView grid = ctl as GridView;
        try
        {
            Data.Tables[grid.ID].Rows.Add(Data.Tables[grid.ID].NewRow());
            grid.EditIndex = Data.Tables[grid.ID].DefaultView.Count - 1;
        }
        catch (Exception ex)
        {
            ShowErrorMessage("主键重复", ex.Message);
        }
        grid.DataSource = Data.Tables[grid.ID].DefaultView;
        grid.DataBind();
    }
}
