/*
 * Lets a user overwrite chosen columns on every record picked by a key query kept in Session, then
 * closes the dialog and reports the outcome through window.returnValue. Page_Load runs on every
 * request, postbacks included. On each run it rebuilds the list of replaceable columns, the key
 * columns and the TimeStamp-flagged columns, which btnOk_Click then reads. Repeater rows line up
 * by index with the rows of ColumnList. Saving builds a single UPDATE that sets each filled-in
 * column, gives every TimeStamp column a NewID(), and limits the change to rows whose keys appear
 * in SelectKeysSQL.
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
using System.Collections.Generic;
using P;

public partial class LormeMexWeb_www_modules__common_记录列表_Replace : LormeMexPageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        DataTable tableColumns = Client.GetTableColumns(DatabaseName, UpdateTableName);
        DataSet structDataSet = Client.GetModuleStructDataSet(UpdateTableName);
        this.FColumnList = new DataSet();
        DataTable indicatorList = new DataTable("指标列表");
        indicatorList.Columns.Add("名称", typeof(System.String));
        FColumnList.Tables.Add(indicatorList);
        // A non-key column is offered only if 允许替换指标 lists it and it is not flagged TimeStamp "1",
        // since those columns are set automatically on save.
        foreach (DataRow row in tableColumns.Select("IsKey=false"))
        {
            if (允许替换指标.Select("名称=" + row["ColumnName"].ToString().SignStr()).Length > 0)
            {
                if (structDataSet.Tables.Count>0 && structDataSet.Tables[0].Columns[row["ColumnName"].ToString()].ExtendedProperties.ContainsKey("TimeStamp") && structDataSet.Tables[0].Columns[row["ColumnName"].ToString()].ExtendedProperties["TimeStamp"].ToString() == "1")
                {
                    continue;
                }

                indicatorList.Rows.Add(new object[] { row["ColumnName"] });
            }
        }
        foreach (DataRow row in tableColumns.Select("IsKey=true"))
        {
            // The position in this list decides which KeyN column of SelectKeysSQL the key is
            // compared with. So SelectKeysSQL must return its keys in the same order as
            // tableColumns.
            this.KeyFields.Add(row["ColumnName"].ToString());
        }
        // Every TimeStamp column is collected here, whether or not 允许替换指标 lists it.
        if (structDataSet.Tables.Count > 0)
        {
            foreach (DataColumn column in structDataSet.Tables[0].Columns)
            {
                if (column.ExtendedProperties.ContainsKey("TimeStamp") && column.ExtendedProperties["TimeStamp"].ToString() == "1")
                {
                    this.TimeStampFields.Add(column.ColumnName);
                }
            }
        }
        // On postback the repeater keeps its state from the previous render and is not rebound.
        // The lists above are rebuilt each time because they are plain fields.
        if (!IsPostBack)
        {
            // Wrapping SelectKeysSQL as a derived table lets it be counted whatever columns it
            // selects.
            tdInfo.InnerText = "共有" + Client.GetSqlFun(DatabaseName, "select count(*) from (" + SelectKeysSQL + ") RecordCountByReplace").ToString() + "条记录将替换";
            repList.DataSource = indicatorList;
            repList.DataBind();

        }
        
    }
    private string UpdateTableName
    {
        get
        {
            return Session["记录列表.Replace.UpdateTableName"].ToString();
        }
    }

    private DataTable 允许替换指标
    {
        get
        {
            return Session["记录列表.Replace.允许替换指标"] as DataTable;
        }
    }

    private List<string> KeyFields = new List<string>();

    private List<string> TimeStampFields = new List<string>();
    
    private string SelectKeysSQL
    {
        get
        {
            return Session["记录列表.Replace.SelectKeysSQL"].ToString();
        }
    }

    private string DatabaseName
    {
        get
        {
            return Session["记录列表.Replace.DatabaseName"].ToString();
        }
    }

    private DataSet FColumnList;
    public DataSet ColumnList
    {
        get
        {
            // This is null until Page_Load has run.
            return (DataSet)this.FColumnList;
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // A false returnValue tells the opener that nothing was changed.
        RegisterClientScriptBlock("replace_01", "<script>window.close();window.returnValue=false;</script>");
    }

    protected void btnOk_Click(object sender, EventArgs e)
    {
        // Each key column is matched with the chosen rows' key in the same place (Key0, Key1, ...),
        // so a composite key changes exactly the chosen rows.
        string KeyFieldsStr = string.Empty;
        string UpdateFiledStr = string.Empty;
        for (int i = 0; i < KeyFields.Count; i++)
        {
            KeyFieldsStr += " and " + UpdateTableName + "." + KeyFields[i] + " = ReplaceKeys.Key" + i;
        }
        // This strips the leading " and ". For keys A and B, " and T.A = ReplaceKeys.Key0 and T.B
        // = ReplaceKeys.Key1" becomes "T.A = ReplaceKeys.Key0 and T.B = ReplaceKeys.Key1". At
        // least one key column is required, because Substring(5) on an empty string throws.
        KeyFieldsStr = KeyFieldsStr.Substring(5);
        TextBox edtValue;
        CheckBox chkNull;
        CheckBox chkExpress;
        foreach (RepeaterItem item in repList.Items)
        {
            edtValue = item.FindControl("edtValue") as TextBox;
            chkNull = item.FindControl("chkNull") as CheckBox;
            chkExpress = item.FindControl("chkExpress") as CheckBox;

            // The null checkbox wins over any typed value.
            if (chkNull.Checked == true)
            {
                UpdateFiledStr += ColumnList.Tables[0].Rows[item.ItemIndex]["名称"].ToString() + "=null,";
                continue;
            }
            // An empty box leaves the column unchanged.
            if (edtValue.Text == string.Empty)
                continue;
            if (chkExpress.Checked == true)
            {
                // With chkExpress checked, the typed text goes into the SQL unchanged as an
                // expression. Otherwise it passes through SignStr first.
                UpdateFiledStr += ColumnList.Tables[0].Rows[item.ItemIndex]["名称"].ToString() + "=" + edtValue.Text + ",";
            }
            else
            {
                UpdateFiledStr += ColumnList.Tables[0].Rows[item.ItemIndex]["名称"].ToString() + "=" + edtValue.Text.SignStr() + ",";
            }
        }
        // These are added even when no column was edited, so the UPDATE still runs if any
        // TimeStamp column exists.
        foreach (string KeyField in TimeStampFields)
        {
            UpdateFiledStr += KeyField + "=NewID(),";
        }
        if(UpdateFiledStr !=string.Empty)
        {
            // This drops the trailing comma, so "A=null,B=NewID()," becomes "A=null,B=NewID()".
            UpdateFiledStr=UpdateFiledStr.Substring(0,UpdateFiledStr.Length-1);
            Client.ExecuteSql(DatabaseName, "update " + UpdateTableName + " set " + UpdateFiledStr + " where exists (select * from (" + SelectKeysSQL + ") ReplaceKeys where " + KeyFieldsStr + ")");
        }
        // This returns true even when no UPDATE was issued.
        RegisterClientScriptBlock("replace_02", "<script>window.close();window.returnValue=true;</script>");
    }
}
