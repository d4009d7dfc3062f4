/*
 * Bulk-updates a configured database table from an uploaded comma-separated text file. Page_Load
 * lists the indicator rows from Params so the user can enable them. btnUpdateData_Click reads the
 * file into a DataTable keyed on the link fields, sends it to the server under a random table
 * name, and checks its keys against the target table. When every uploaded key matches, one update
 * statement per row runs at once; otherwise the unmatched rows are shown in dbgError and the
 * statements for matched rows wait in session until btnUpdateValid_Click runs them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;
using System.Collections.Generic;
using LormeMex.Public;
using LormeMex.WebBase;
using P;
public partial class LormeMexWeb_www_modules_成批更新 : ModuleBase
{
    protected HtmlTableCell tdElementName;
    /// <summary>
    /// btnUpdateData_Click reads each row's column name from cell 1, its category from cell 2 and
    /// the "chk启用" check box from cell 0, so the grid's column layout must keep that order.
    /// </summary>
    protected GridView dbg更新指标;
    /// <summary>
    /// TD1 to TD4 are shown only when some uploaded rows match no target record, and are hidden
    /// otherwise.
    /// </summary>
    protected HtmlTableCell TD1;
    protected Label lblTotal;
    protected Label lblInvalid;
    protected HtmlTableCell TD3;
    protected Label lblValid;
    protected LinkButton btnUpdateValid;
    protected HtmlTableCell TD4;
    protected GridView dbgError;
    protected HtmlTableCell TD2;
    protected FileUpload upFile;
    protected LinkButton btnUpdataData;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        this.tdElementName.InnerText = this.ElementName;
        // Built only on first load; on postbacks the grid keeps its bound rows, which
        // btnUpdateData_Click reads back.
        if (!IsPostBack)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("启用", typeof(bool));
            dt.Columns.Add("显示", typeof(bool));
            dt.Columns.Add("指标", typeof(string));
            dt.Columns.Add("类别", typeof(string));
            // Fixed-value fields are left out because their value comes from the 值 column, not
            // from the file.
            foreach (DataRowView dr in new DataView(
                Params.Tables["指标列表"],
                "类别<>'定值字段'",
                "序号",
                DataViewRowState.CurrentRows))
            {
                // Every row starts enabled; link fields start with 显示 set to false.
                dt.Rows.Add(new object[] { true, (dr["类别"].ToString() == "链接字段" ? false : true), dr["说明"], dr["类别"] });
            }
            this.dbg更新指标.DataSource = dt;
            this.dbg更新指标.DataBind();
        }
    }
    protected void btnUpdateData_Click(object sender, EventArgs e)
    {
        string sFile = Path.GetTempFileName();
        DataTable dt = new DataTable();
        // The "T" prefix plus a hyphen-free GUID gives a unique table name that the later SQL
        // reads from and drops.
        string sTableName = "T" + Guid.NewGuid().ToString("N");
        dt.TableName = sTableName;
        List<DataColumn> fs = new List<DataColumn>();
        foreach (GridViewRow dr in this.dbg更新指标.Rows)
        {
            // Link fields always become columns and together form the primary key. Other fields
            // become columns only when their check box is ticked.
            if (dr.Cells[2].Text == "链接字段")
            {
                dt.Columns.Add(dr.Cells[1].Text, typeof(string));
                fs.Add(dt.Columns[dr.Cells[1].Text]);
            }
            else
            {
                if ((dr.Cells[0].FindControl("chk启用") as CheckBox).Checked)
                {
                    dt.Columns.Add(dr.Cells[1].Text, typeof(string));
                }
            }
        }
        dt.PrimaryKey = fs.ToArray();
        this.upFile.PostedFile.SaveAs(sFile);
        try
        {
            StreamReader sr = new StreamReader(sFile, Encoding.GetEncoding("gb2312"));
            try
            {
                int iLine = 0;
                while (sr.Peek() >= 0)
                {
                    iLine++;
                    string s = sr.ReadLine();
                    List<string> l = StringFunction.DeCommaText(s);
                    try
                    {
                        // Values fill the columns by position in the order built above. Extra
                        // values or a repeated key throw here and are rethrown with the 1-based
                        // line number and the raw line text.
                        dt.Rows.Add(l.ToArray());
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(
                            string.Format("第{0}行数据错误：\n{1}\n详细信息：\n{2}",
                            iLine, s, ex.Message)
                            );
                    }

                }
            }
            finally
            {
                sr.Close();
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            // The queries below read and drop sTableName, so these two calls must send the
            // uploaded table to the server first.
            LormeMexPageBase.Client.UpdateDataSetStruct(ds);
            LormeMexPageBase.Client.UpdateDataTable(dt);
            string sUpdate = string.Empty;
            string sWhere1 = string.Empty;
            string sWhere2 = string.Empty;
            string sWhere3 = string.Empty;
            string sWhere4 = string.Empty;
            string sWhere5 = string.Empty;
            // Example with link fields 名称 A, B and 说明 X, Y: sWhere3 becomes "X+Y", sWhere5
            // "b.X+b.Y", sWhere4 "a.A=b.X and a.B=b.Y and " and sWhere1 "A={$X} and B={$Y} and ".
            foreach (DataRow dr in this.Params.Tables["指标列表"].Rows)
            {
                switch (dr["类别"].ToString())
                {
                    case "链接字段":
                        sWhere2 += dr["名称"].ToString() + "+";
                        sWhere3 += dr["说明"].ToString() + "+";
                        sWhere4 = sWhere4 + "a." + dr["名称"].ToString() + "=b." + dr["说明"].ToString() + " and ";
                        sWhere5 += "b." + dr["说明"].ToString() + "+";
                        sWhere1 = sWhere1 + dr["名称"].ToString() + "={$" + dr["说明"].ToString() + "} and ";
                        break;
                    case "更新字段":
                        // An update field is set only if it was enabled and so exists as an
                        // uploaded column. Fixed fields are written with their 值 text as it
                        // stands.
                        if (dt.Columns.IndexOf(dr["说明"].ToString()) > -1)
                        {
                            sUpdate = sUpdate + dr["名称"].ToString() + "= {$" + dr["说明"].ToString() + "},";
                        }
                        break;
                    case "定值字段":
                        sUpdate = sUpdate + dr["名称"].ToString() + "= " + dr["值"].ToString() + ",";
                        break;
                    default:
                        break;
                }

            }
            // Cuts the trailing comma or plus, or the final "and " (four characters, which leaves
            // a space). If there is no link field or no set clause, the length goes negative and
            // Substring throws.
            sUpdate = sUpdate.Substring(0, sUpdate.Length - 1);
            sWhere5 = sWhere5.Substring(0, sWhere5.Length - 1);
            sWhere2 = sWhere2.Substring(0, sWhere2.Length - 1);
            sWhere3 = sWhere3.Substring(0, sWhere3.Length - 1);
            sWhere1 = sWhere1.Substring(0, sWhere1.Length - 4);
            sWhere4 = sWhere4.Substring(0, sWhere4.Length - 4);
            // dt1 holds the uploaded rows whose +-joined key matches no row of the target table.
            // The target table is narrowed by the optional 条件 filter.
            DataTable dt1 = LormeMexPageBase.Client.GetDataTable(
                @"
	      select
          * 
        from " + sTableName + @"
        where " + sWhere3 + @" not in 
            (select " + sWhere5 + @"
             from 
               (select 
                  * 
                from " + Params.Tables["参数"].Rows[0]["表名"].ToString() +
                (P.OftenFunction.SafeToString(Params.Tables["参数"].Rows[0]["条件"]) == string.Empty ? string.Empty : " where " + Params.Tables["参数"].Rows[0]["条件"]) + @"
                ) a, " + sTableName + @" b 
             where " + sWhere4 + @"
             )");
            // Any unmatched row stops the immediate update. The matched rows go into dt2, and the
            // user sees the counts and the unmatched list.
            if (dt1.Rows.Count > 0)
            {
                DataTable dt2 = LormeMexPageBase.Client.GetDataTable(
                    @"
	        select
            * 
          from " + sTableName + @"
          where " + sWhere3 + @" in 
              (select " + sWhere5 + @"
               from 
                 (select 
                    * 
                  from " + Params.Tables["参数"].Rows[0]["表名"].ToString() +
                    (P.OftenFunction.SafeToString(Params.Tables["参数"].Rows[0]["条件"]) == string.Empty ? string.Empty : " where " + Params.Tables["参数"].Rows[0]["条件"]) + @"
                  ) a, " + sTableName + @" b 
               where " + sWhere4 + @"
               )");
                this.dbgError.DataSource = dt1;
                this.dbgError.DataBind();
                this.TD1.Visible = true;
                this.TD2.Visible = true;
                this.TD3.Visible = true;
                this.TD4.Visible = true;
                // The temporary table is dropped once dt1 and dt2 have been loaded.
                LormeMexPageBase.Client.ExecuteSql("drop table " + sTableName);
                this.lblTotal.Text = dt.Rows.Count.ToString();
                this.lblValid.Text = dt2.Rows.Count.ToString();
                this.lblInvalid.Text = dt1.Rows.Count.ToString();
                string sSQL = string.Empty;
                foreach (DataRow dr in dt2.Rows)
                {
                    // Each matched row gets its own statement. Every {$column} placeholder is
                    // replaced with that row's value passed through StringFunction.SignStr. The
                    // statements are joined with "\ngo\n".
                    string s = "update " + Params.Tables["参数"].Rows[0]["表名"].ToString() + " set " + sUpdate + " where " + sWhere1;
                    foreach (DataColumn dc in dt2.Columns)
                    {
                        s = s.Replace("{$" + dc.ColumnName + "}", StringFunction.SignStr(dr[dc.ColumnName].ToString()));
                    }
                    sSQL = sSQL + s + "\ngo\n";
                }
                // Saved for btnUpdateValid_Click, which runs it on a later postback.
                Session["成批更新.Valid.SQL"] = sSQL;
            }
            else
            {
                this.TD1.Visible = false;
                this.TD2.Visible = false;
                this.TD3.Visible = false;
                this.TD4.Visible = false;
                string sSQL = string.Empty;
                // All rows matched, so every uploaded row is updated directly, and then the
                // temporary table is dropped.
                foreach (DataRow dr in dt.Rows)
                {
                    string s = "update " + Params.Tables["参数"].Rows[0]["表名"].ToString() + " set " + sUpdate + " where " + sWhere1;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        s = s.Replace("{$" + dc.ColumnName + "}", StringFunction.SignStr(dr[dc.ColumnName].ToString()));
                    }
                    sSQL = sSQL + s + "\ngo\n";
                }
                LormeMexPageBase.Client.ExecuteSql(sSQL);
                LormeMexPageBase.Client.ExecuteSql("drop table " + sTableName);
                GotoMessage("成功完成更新操作");
            }
        }
        finally
        {
            // Removes the temporary file whether reading and the SQL steps succeed or throw.
            File.Delete(sFile);
        }

    }
    protected void dbgError_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have RowIndex -1, so only data rows get a 1-based record number.
        if (e.Row.RowIndex >= 0)
        {
            (e.Row.Cells[0].FindControl("lblRecNo") as Label).Text = ((e.Row.RowIndex + 1).ToString());
        }
    }
    protected void btnUpdateValid_Click(object sender, EventArgs e)
    {
        // Relies on btnUpdateData_Click having stored the SQL in this session. Once it is cleared
        // below, a repeat click finds null and ToString throws.
        LormeMexPageBase.Client.ExecuteSql(this.Session["成批更新.Valid.SQL"].ToString());
        this.Session["成批更新.Valid.SQL"] = null;
        GotoMessage("成功完成更新操作");
    }
}
