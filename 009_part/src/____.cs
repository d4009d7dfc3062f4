/*
 * Edits the list of industry-activity units attached to a unit record held in session under the
 * query-string ID. On first load, Page_Load copies the 单位清查表产业附表 table and numbers its rows in
 * 单位名称 order. It pads the copy with blank rows up to the 产业活动单位数 count and binds it to the grid.
 * btnOk_Click empties the session table, rebuilds it from grid rows that have a code, stores it
 * back and closes with ModalOk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

public partial class LormeMexWeb_www_modules_teldarel_单位清查表_产业附表 : LormeMex.WebBase.LormeMexPageBase,System.Web.SessionState.IRequiresSessionState
{
    protected HtmlTableCell tdTitle;
    protected GridView dbgDetail;
    protected LinkButton btnOk;
    protected LinkButton Linkbutton4;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["B"] == "B")
            {
                btnOk.Enabled = false;
            }

            // The same session key is read again by btnOk_Click, which writes the edited table
            // back under it.
            DataSet dsUnitInfo = Session[Request.QueryString["ID"]] as DataSet;
            tdTitle.InnerText = P.OftenFunction.SafeToString(dsUnitInfo.Tables["单位清查表"].Rows[0]["单位名称"]) + "产业活动单位一览表";

            DataTable table = dsUnitInfo.Tables["单位清查表产业附表"].Copy();
            // Padding rows start with empty values, so the copy must carry no key constraint.
            table.PrimaryKey = null;
            table.Columns.Remove(table.Columns["主表流水号"]);
            // The stored table keeps 序号 as part of its key (产业附表录入 writes it), so it is only
            // added when missing; either way it is renumbered below.
            if (!table.Columns.Contains("序号"))
            table.Columns.Add("序号", typeof(Int32));
            // Padding rows leave 单位代码 empty, and a column that was part of a primary key keeps
            // disallowing nulls after the key is cleared.
            table.Columns["单位代码"].AllowDBNull = true;
            // Numbering follows name order: rows named B then A get 序号 2 and 1.
            DataView dataview = new DataView(table, "", "单位名称", DataViewRowState.CurrentRows);
            Int32 ordinal = 1;
            foreach(DataRowView view in dataview)
            {
                view["序号"] = ordinal++;
            }

            Int32 number = P.OftenFunction.SafeToInt(dsUnitInfo.Tables["单位清查表"].Rows[0]["产业活动单位数"]);
            // With 2 stored rows and a count of 5, rows 3 to 5 are added blank. A count at or
            // below the stored rows adds none.
            for (Int32 i = dataview.Count; i < number; i++)
            {
                DataRow row = table.NewRow();
                row["序号"] = ordinal++;
                table.Rows.Add(row);
            }

            dbgDetail.DataSource = new DataView(table, "", "序号", DataViewRowState.CurrentRows);
            dbgDetail.DataBind();
        }
    }

    protected void btnOk_Click(object sender, EventArgs e)
    {
        DataSet dsUnitInfo = Session[Request.QueryString["ID"]] as DataSet;

        // Deleted rows drop out of the default view, so the loop ends once the view is empty.
        while (dsUnitInfo.Tables["单位清查表产业附表"].DefaultView.Count > 0)
        {
            dsUnitInfo.Tables["单位清查表产业附表"].DefaultView[0].Delete();
        }

        try
        {
            foreach (GridViewRow row in dbgDetail.Rows)
            {
                // Rows whose code box is empty are skipped. This drops the blank padding rows.
                if ((row.Cells[1].Controls[1] as TextBox).Text != string.Empty)
                {
                    DataRow subRow = dsUnitInfo.Tables["单位清查表产业附表"].NewRow();

                    subRow["主表流水号"] = dsUnitInfo.Tables["单位清查表"].Rows[0]["流水号"];
                    subRow["序号"] = row.Cells[0].Text;
                    subRow["单位代码"] = (row.Cells[1].Controls[1] as TextBox).Text;
                    subRow["单位名称"] = (row.Cells[2].Controls[1] as TextBox).Text;
                    subRow["行政区划代码"] = (row.Cells[3].Controls[1] as TextBox).Text;
                    subRow["详细地址"] = (row.Cells[4].Controls[1] as TextBox).Text;

                    dsUnitInfo.Tables["单位清查表产业附表"].Rows.Add(subRow);
                }
            }
        }
        catch (Exception ex)
        {
            ShowErrorMessage("有重复的代码,点击查看详细的错误信息", ex.Message);
            // Returning here skips ModalOk, so the dialog stays open after the error.
            return;
        }

        Session[Request.QueryString["ID"]] = dsUnitInfo;
        ModalOk();
    }

    protected void Linkbutton4_Click(object sender, EventArgs e)
    {
        ModalCancel();
    }
}
