/*
 * Edits the bill's detail rows, or, when the element is "执行审核任务", starts a batch check on the
 * server and shows a message instead. The detail rows live in Data.Tables[1] and are edited inline
 * in dbgDetail. Each grid handler changes that table or the grid's edit index, then rebinds the
 * grid to the table. The Term column holds bytes that are turned into text for the edit box and
 * label, and back into bytes on update.
 */
using System;
using System.Data;
using LormeMex.WebBase;
using LormeMex.WebBase.WebControls;
using P;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class LormeMexWeb_www_modules_审核任务 : BillBase
{
    protected BillTextBox BillTextBox1;
    protected BillTextBox BillTextBox2;
    protected GridView dbgDetail;
    protected LinkButton LinkButton1;
    protected LinkButton Linkbutton4;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // In this mode the grid is never bound: the first entry of KeyValues goes to BatchCheck,
        // and the message names the main row's DisplayLabel.
        if (this.ElementName == "执行审核任务")
        {
            LormeMex.WebBase.LormeMexPageBase.Client.BatchCheck(((object[])this.KeyValues)[0].ToString());
            this.GotoMessage(string.Format("审核任务[{0}]已经发送到服务器后台运行", this.MainRow["DisplayLabel"]), true);
        }
        else
        {
            // Binding only on first load leaves postbacks to the handlers below, each of which
            // rebinds after changing the table.
            if (this.IsPostBack) return;
            this.dbgDetail.DataSource = this.Data.Tables[1];
            this.dbgDetail.DataBind();
        }
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        this.AddRow();
    }
    protected void dbgDetail_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The grid index is mapped through DefaultView, so it matches the rows the grid was bound
        // to rather than raw table positions.
        this.Data.Tables[1].DefaultView[e.RowIndex].Row.Delete();
        this.dbgDetail.DataSource = this.Data.Tables[1];
        this.dbgDetail.DataBind();
    }
    protected void dbgDetail_RowEditing(object sender, GridViewEditEventArgs e)
    {
        this.dbgDetail.EditIndex = e.NewEditIndex;
        this.dbgDetail.DataSource = this.Data.Tables[1];
        this.dbgDetail.DataBind();
    }

    protected void dbgDetail_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        DataRow row = this.Data.Tables[1].DefaultView[e.RowIndex].Row;
        // Values are read from the editing row's template controls; Term is converted from the
        // edit box text into bytes.
        row["CheckTableName"] = ((DropDownList)this.dbgDetail.Rows[e.RowIndex].FindControl("dbl审核的表")).SelectedValue;
        row["CheckCategory"] = ((DropDownList)this.dbgDetail.Rows[e.RowIndex].FindControl("dbl审核类别")).SelectedValue;
        row["Term"] = OftenFunction.StringToByteArray(((TextBox)this.dbgDetail.Rows[e.RowIndex].FindControl("edt附加条件")).Text);
        // An edit index of -1 takes the grid out of edit mode before rebinding.
        this.dbgDetail.EditIndex = -1;
        this.dbgDetail.DataSource = this.Data.Tables[1];
        this.dbgDetail.DataBind();
    }

    protected void dbgDetail_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "New")
        {
            this.AddRow();
        }
    }

    private void AddRow()
    {
        DataTable TableCheckSettings = LormeMexPageBase.Client.GetDataTable("select Name from n_TableCheckSetting order by Name");
        string maxcode = string.Empty;
        // Only current rows are scanned, so rows already marked deleted do not count toward the
        // highest code.
        foreach (DataRow row in this.Data.Tables[1].Select("", "", DataViewRowState.CurrentRows))
        {
            // Codes are compared as strings, so "010" ranks above "009", but "10" would rank below
            // "9".
            if (row["Code"].ToString().CompareTo(maxcode) > 0)
                maxcode = row["Code"].ToString();
        }
        // With no current rows the next code is derived from "000".
        if (maxcode == string.Empty) maxcode = "000";
        DataRow newrow = this.Data.Tables[1].NewRow();
        newrow["ParentCode"] = this.MainRow[0];
        newrow["Code"] = P.StringFunction.IncString(maxcode);
        // When n_TableCheckSetting has rows, the new row defaults to the first name in name order.
        if (TableCheckSettings.Rows.Count > 0)
            newrow["CheckTableName"] = TableCheckSettings.Rows[0][0].ToString();
        this.Data.Tables[1].Rows.Add(newrow);
        // The last row of the view is put into edit mode so that the row just added opens for
        // editing.
        this.dbgDetail.EditIndex = this.Data.Tables[1].DefaultView.Count - 1;
        this.dbgDetail.DataSource = this.Data.Tables[1];
        this.dbgDetail.DataBind();
    }
    protected void dbgDetail_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        this.dbgDetail.EditIndex = -1;
        this.dbgDetail.DataSource = this.Data.Tables[1];
        this.dbgDetail.DataBind();
    }
    protected void dbgDetail_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have index -1 and are skipped.
        if (e.Row.RowIndex > -1)
        {
            DataTable TableCheckSettings = LormeMexPageBase.Client.GetDataTable("select Name from n_TableCheckSetting order by Name");
            if ((e.Row.RowState & (DataControlRowState.Edit | DataControlRowState.Insert)) != 0)
            {
                bool istrue = false;
                foreach (DataRow row in TableCheckSettings.Rows)
                {
                    if (row[0].ToString() == ((DataRowView)e.Row.DataItem)["CheckTableName"].ToString())
                    {
                        istrue = true;
                    }
                    ((DropDownList)e.Row.FindControl("dbl审核的表")).Items.Add(row[0].ToString());
                }
                // If the row's current CheckTableName is not in the list, it is inserted first so
                // that setting SelectedValue below still finds a match.
                if (!istrue)
                {
                    ((DropDownList)e.Row.FindControl("dbl审核的表")).Items.Insert(0, ((DataRowView)e.Row.DataItem)["CheckTableName"].ToString());
                }
                ((DropDownList)e.Row.FindControl("dbl审核的表")).SelectedValue = ((DataRowView)e.Row.DataItem)["CheckTableName"].ToString();
                ((TextBox)e.Row.FindControl("edt附加条件")).Text = OftenFunction.ByteArrayToString(((DataRowView)e.Row.DataItem)["Term"] as byte[]);
            }
            else
            {
                // Rows with a null Term keep an empty label; otherwise the text is HTML-encoded,
                // then each CRLF becomes <br> so line breaks still show.
                if (((DataRowView)e.Row.DataItem)["Term"] != DBNull.Value)
                {
                    ((Label)e.Row.FindControl("lbl附加条件")).Text = HttpUtility.HtmlEncode(OftenFunction.ByteArrayToString(((DataRowView)e.Row.DataItem)["Term"] as byte[])).Replace("\r\n", "<br>");
                }
            }
        }
    }
}
