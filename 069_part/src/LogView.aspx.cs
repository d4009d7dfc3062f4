/*
 * Shows one stored log entry as a field-by-field comparison of old and new values. On first load
 * it takes the row picked by the RowIndex query value from a DataSet held in session and decodes
 * that row's "内容" bytes into a DataSet. Each column of the first decoded row becomes one row
 * holding the column name, its Original value and its Current value. The built table is saved in
 * session under "LogView.Data" before binding, because the row-bound handler reads it back by row
 * index to mark changed fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using LormeMex.Public;

public partial class LormeMexWeb_www_modules__common_任务_LogView : System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int intRowIndex = int.Parse(Request.QueryString["RowIndex"]);
            // There are no checks here, so missing session data, a bad RowIndex or a non-numeric
            // query value throws.
            DataSet p_ds = LogOperate.DecodeLogPack((Session["Task.ImportLogBrowse"] as DataSet).Tables[0].Rows[intRowIndex]["内容"] as byte[],"1" );
            DataTable dtNew= new DataTable();
            dtNew.Columns.Add("指标名称",typeof(string));
            dtNew.Columns.Add("旧值" ,typeof(string));
            dtNew.Columns.Add("新值" ,typeof(string));
            // ISNULL makes a null and an empty string compare equal; for example, old null and new
            // "" gives true.
            dtNew.Columns.Add("相等" ,typeof(bool),"ISNULL(旧值,'')=ISNULL(新值,'')");
            // If there are no rows, an empty table is stored and bound.
            if (p_ds.Tables[0].Rows.Count>0 )
            {
                DataRow drNew;
                foreach (DataColumn dcTemp in p_ds.Tables[0].Columns)
                {
                    drNew = dtNew.NewRow();
                    drNew["指标名称"] = dcTemp.ColumnName ;
                    // If the row has no Original version, 旧值 stays null.
                    if (p_ds.Tables[0].Rows[0].HasVersion (DataRowVersion.Original) )
                        if (dcTemp.DataType ==typeof(decimal) && p_ds.Tables[0].Rows[0][dcTemp,DataRowVersion.Original ]!=DBNull.Value )
                            drNew["旧值"] = ((decimal)p_ds.Tables[0].Rows[0][dcTemp, DataRowVersion.Original ]).ToString();
                        else
                            drNew["旧值"] = p_ds.Tables[0].Rows[0][dcTemp,DataRowVersion.Original].ToString ();
                    // If the row has no Current version, 新值 is set to an empty string.
                    if (p_ds.Tables[0].Rows[0].HasVersion (DataRowVersion.Current))
                        if (dcTemp.DataType == typeof(decimal) && p_ds.Tables[0].Rows[0][dcTemp, DataRowVersion.Current] != DBNull.Value)
                            drNew["新值"] = ((decimal)p_ds.Tables[0].Rows[0][dcTemp, DataRowVersion.Current]).ToString();
                        else
                            drNew["新值"] = p_ds.Tables[0].Rows[0][dcTemp,DataRowVersion.Current].ToString ();
                    else
                        drNew["新值"] = string.Empty ;
                    dtNew.Rows.Add(drNew);
                }
            }
            Session["LogView.Data"] = dtNew;
           dbgDetail.DataSource = dtNew;
            dbgDetail.DataBind();
        }
    }
    protected void dbgDetail_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have a RowIndex of -1, so they are skipped.
        if (e.Row.RowIndex >= 0)
        {
            // This assumes grid rows follow the table's row order one to one.
            if (!(bool)(Session["LogView.Data"] as DataTable).Rows[e.Row.RowIndex]["相等"])
            {
                e.Row.ForeColor = System.Drawing.Color.Red;
            }
        }
    }
}
