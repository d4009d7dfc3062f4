/*
 * Shows one stored log entry on the first load: header fields from MainRow go into labels, and the
 * packed 内容 bytes become a field-by-field comparison grid. Page_Load builds the comparison table
 * and keeps it in Detail before binding. dbgDetail_RowDataBound then reads the 相等 flag back from
 * Detail for each grid row and colours changed fields red.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Drawing;
using System.Web.UI.WebControls;
using LormeMex.Public;
using System.Web.UI;
using LormeMex.WebBase;
using LormeMex.WebBase.WebControls;

public partial class LormeMexWeb_www_modules_日志 : LormeMex.WebBase.BillBase, IRequiresSessionState
{
    /// <summary>
    /// Must hold the comparison table before DataBind runs in the same request, because
    /// RowDataBound looks rows up here by grid row index.
    /// </summary>
    DataSet Detail = new DataSet();
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Label renders Text unencoded, so every logged value is HTML-encoded first.
            this.lblIP.Text = HttpUtility.HtmlEncode(this.MainRow["IP"].ToString());
            this.lbl部门代码.Text = HttpUtility.HtmlEncode(this.MainRow["部门代码"].ToString());
            this.lbl部门名称.Text = HttpUtility.HtmlEncode(this.MainRow["部门名称"].ToString());
            this.lbl单据.Text = HttpUtility.HtmlEncode(this.MainRow["单据"].ToString());
            this.lbl工作元素.Text = HttpUtility.HtmlEncode(this.MainRow["工作元素"].ToString());
            this.lbl流水号.Text = HttpUtility.HtmlEncode(this.MainRow["流水号"].ToString());
            this.lbl时间.Text = HttpUtility.HtmlEncode(this.MainRow["时间"].ToString());
            this.lbl用户名称.Text = HttpUtility.HtmlEncode(this.MainRow["用户名称"].ToString());
            this.lbl备注.Text = HttpUtility.HtmlEncode(this.MainRow["备注"].ToString());

            //明细
            DataTable tb = this.Detail.Tables.Add();
            tb.Columns.Add("指标名称", typeof(string));
            tb.Columns.Add("旧值", typeof(string));
            tb.Columns.Add("新值", typeof(string));
            // Computed column: old null and new "" gives ''='' and is true; old "1" and new "2" is
            // false and the row is marked red.
            tb.Columns.Add("相等", typeof(bool), "ISNULL(旧值,'')=ISNULL(新值,'')");
            // Decodes the 内容 bytes according to the 格式版本 value into a DataSet whose first table
            // holds the logged record.
            DataSet ds = LogOperate.DecodeLogPack(this.MainRow["内容"] as byte[],P.OftenFunction.SafeToString(this.MainRow["格式版本"]));
            // Only the first row is compared; each column of it becomes one grid row.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    DataRow row = tb.NewRow();
                    row["指标名称"] = dc.ColumnName;
                    // With no Original version, 旧值 stays DBNull, which the ISNULL expression
                    // treats as ''.
                    if (ds.Tables[0].Rows[0].HasVersion(DataRowVersion.Original))
                    {
                        if (dc.DataType == typeof(decimal) && ds.Tables[0].Rows[0][dc, System.Data.DataRowVersion.Original] != System.DBNull.Value)
                        {
                            row["旧值"] = ((decimal)ds.Tables[0].Rows[0][dc, System.Data.DataRowVersion.Original]).ToString();
                        }
                        else
                        {
                            // DBNull.ToString() yields an empty string, so null old values display
                            // blank.
                            row["旧值"] = ds.Tables[0].Rows[0][dc, System.Data.DataRowVersion.Original].ToString();
                        }
                    }
                    if (ds.Tables[0].Rows[0].HasVersion(DataRowVersion.Current))
                    {
                        if (dc.DataType == typeof(decimal) && ds.Tables[0].Rows[0][dc, System.Data.DataRowVersion.Current] != System.DBNull.Value)
                        {
                            row["新值"] = ((decimal)ds.Tables[0].Rows[0][dc, System.Data.DataRowVersion.Current]).ToString();
                        }
                        else
                        {
                            row["新值"] = ds.Tables[0].Rows[0][dc, System.Data.DataRowVersion.Current].ToString();
                        }
                    }
                    else
                    {
                        // A missing Current version is shown as an empty new value.
                        row["新值"] = string.Empty;
                    }
                    tb.Rows.Add(row);
                }
            }

            this.dbgDetail.DataSource = tb;
            this.dbgDetail.DataBind();
        }
    }
    protected void dbgDetail_DataBound(object sender, EventArgs e)
    {
    }
    protected void dbgDetail_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header rows have a negative RowIndex and are skipped; data rows map one-to-one onto
        // Detail's rows in bind order.
        if (e.Row.RowIndex >= 0 && (bool)Detail.Tables[0].Rows[e.Row.RowIndex]["相等"] == false)
        {
            e.Row.ForeColor = Color.Red;
        }
    }
}
