/*
 * Edits a cell with a drop-down list instead of the column's text box. Edit lays the hidden combo
 * box over the cell, shows the cell's value and hides the text box. A committed selection sets
 * FChanged and tells the grid that editing started. Commit writes SelectedValue back only when
 * FChanged is set, and both Commit and ConcedeFocus hide the box again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace P.Windows.Forms
{
    /// <summary>
    /// DataGrid 的下拉列：编辑时在单元格上显示一个下拉框，列出 source 中 displayMember 的值，
    /// 选中后把对应的 valueMember 写回单元格。
    /// </summary>
    public class DataGridComboBoxColumn : DataGridTextBoxColumn
    {
        private ComboBox FComboBox = new ComboBox();
        private bool FChanged = false;

        public DataGridComboBoxColumn(ref DataTable source, string displayMember, string valueMember)
        {
            // DropDownList allows only items from source, so the value written back is always a
            // valueMember value taken from the list.
            FComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            FComboBox.DataSource = source;
            FComboBox.DisplayMember = displayMember;
            FComboBox.ValueMember = valueMember;
            FComboBox.Visible = false;
            FComboBox.SelectionChangeCommitted += new EventHandler(ComboBox_SelectionChangeCommitted);
        }

        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            FChanged = true;
            ColumnStartedEditing(FComboBox);
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
            // Read-only or hidden cells keep the base text box editor, and the combo box is not
            // shown.
            if (readOnly || !cellIsVisible)
                return;
            FChanged = false;
            FComboBox.Parent = TextBox.Parent;
            FComboBox.Bounds = bounds;
            FComboBox.SelectedValue = GetColumnValueAtRow(source, rowNum);
            TextBox.Visible = false;
            FComboBox.Visible = true;
            FComboBox.BringToFront();
            FComboBox.Focus();
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            // Without a committed selection nothing is written, so opening and then leaving the
            // editor keeps the cell's value.
            if (FChanged)
            {
                SetColumnValueAtRow(dataSource, rowNum, FComboBox.SelectedValue);
                FChanged = false;
            }
            FComboBox.Visible = false;
            return base.Commit(dataSource, rowNum);
        }

        protected override void ConcedeFocus()
        {
            FComboBox.Visible = false;
            base.ConcedeFocus();
        }
    }
}
