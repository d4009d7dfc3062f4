/*
 * Checks that bill controls carry a DataRow field both ways through IBillControl.FieldValue: the
 * row's typed value in, shown text or state out, and an edited value back into the column. Each
 * test fills a one-row table, assigns each column to the control at the same index, checks what
 * the controls show, changes them and writes every FieldValue back. The controls array must list
 * the controls in column order, since that index alone pairs a control with its field.
 */
using System;
using System.Data;
using LormeMex.Public;
using LormeMex.WebBase.WebControls;
using Xunit;

namespace LormeMex.Tests.WebBase
{
    public class BillControlTests
    {
        // As BillBase binds a bill: the row's value goes into FieldValue (shown with Format), and
        // FieldValue goes back into the row's typed column when the bill is saved.
        [Fact]
        public void BillTextBox_shows_the_field_with_its_Format_and_returns_it_into_the_row()
        {
            DataTable table = new DataTable("单位清查表");
            table.Columns.Add("开业日期", typeof(DateTime));
            table.Columns.Add("从业人员", typeof(decimal));
            table.Columns.Add("单位代码", typeof(string));
            // Traced through the formats below: 2023-01-05 shows as "2023-01-05" with the quoted
            // hyphens, and 12.0m shows as "12" with "0".
            DataRow row = table.Rows.Add(new DateTime(2023, 1, 5), 12.0m, "abc12");

            BillTextBox date = new BillTextBox();
            date.Format = "yyyy'-'MM'-'dd";
            BillTextBox number = new BillTextBox();
            number.Format = "0";
            BillTextBox code = new BillTextBox();
            // UpperCase is why "a1b2" typed below comes back into the row as "A1B2".
            code.TextFormat = TextFormat.UpperCase;

            IBillControl[] controls = { date, number, code };
            for (int i = 0; i < controls.Length; i++)
                controls[i].FieldValue = row[i];
            Assert.Equal("2023-01-05", date.Text);
            Assert.Equal("12", number.Text);

            number.Text = "15";
            code.Text = "a1b2";
            for (int i = 0; i < controls.Length; i++)
                row[i] = controls[i].FieldValue;
            Assert.Equal(new DateTime(2023, 1, 5), row[0]);
            // The column is decimal, so the text "15" has to arrive as the number 15m.
            Assert.Equal(15m, row[1]);
            Assert.Equal("A1B2", row[2]);

            // An emptied box clears the field, whatever the column's type.
            date.Text = string.Empty;
            row[0] = date.FieldValue;
            Assert.True(row.IsNull(0));
        }

        [Fact]
        public void Bill_check_box_and_list_return_the_bound_field_in_its_own_form()
        {
            DataTable table = new DataTable("n_user");
            table.Columns.Add("附加选项1", typeof(string));
            table.Columns.Add("Enable", typeof(bool));
            table.Columns.Add("Category", typeof(string));
            // The string "1" reads as checked; unchecking it writes "0" back into the string
            // column, while the bool column gets a bool.
            DataRow row = table.Rows.Add("1", false, "市");

            BillCheckBox flag = new BillCheckBox();
            BillCheckBox enable = new BillCheckBox();
            BillDropDownList category = new BillDropDownList();
            category.Items.Add("省");
            category.Items.Add("市");
            category.Items.Add("县");

            IBillControl[] controls = { flag, enable, category };
            for (int i = 0; i < controls.Length; i++)
                controls[i].FieldValue = row[i];
            Assert.True(flag.Checked);
            Assert.False(enable.Checked);
            Assert.Equal("市", category.SelectedValue);

            flag.Checked = false;
            enable.Checked = true;
            category.SelectedValue = "县";
            for (int i = 0; i < controls.Length; i++)
                row[i] = controls[i].FieldValue;
            Assert.Equal("0", row[0]);
            Assert.Equal(true, row[1]);
            Assert.Equal("县", row[2]);
        }
    }
}
