/*
 * Shows the result of a batch check kept in session as a DataSet with a Param table and a
 * CheckResult table, and lets the user sort it, open details for a row, close it, or export it.
 * Grid sorting keeps the column and direction in session, and GetData rebuilds a sorted view from
 * them on each use. A row command opens a detail window with the row's filter passed through a
 * session key. The export first gathers one row per failing check into ExportConfig, and then
 * hands CallBack to a background task that writes the matching records into a zip text file.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Text;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Web.Profile;
using LormeMex.Public;
using LormeMex.WebBase;
using P;

public partial class LormeMexWeb_www_modules__common_任务_BatchCheckResultBrowse : LormeMexPageBase
{
    private string ExportFileName;
    /// <summary>
    /// Filled by btnExport_Click before the async task starts, and read by CallBack through the
    /// delegate bound to this page instance.
    /// </summary>
    private DataTable ExportConfig;

    /// <summary>
    /// 批量审核的结果
    /// 结构为：Param和CheckResult
    /// </summary>
    private DataSet BatchCheckResult
    {
        get { return Session["BatchCheckResultBrowse"] as DataSet; }
    }

    private DataView GetData()
    {
        // The row filter is empty, so all current rows are shown. Any SortType other than "Asc"
        // sorts descending: Sort "TableName" with "Desc" gives "TableName DESC".
        return new DataView(BatchCheckResult.Tables["CheckResult"], "", Session["任务审核.Sort"].ToString() + (Session["任务审核.SortType"].ToString() == "Asc" ? "" : " DESC"), DataViewRowState.CurrentRows);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on postbacks too. It looks up the label of the task whose code is in the first
        // Param row and appends the "的结果" suffix.
        this.Title = Client.GetSqlFun("select DisplayLabel from n_BatchCheckTask where Code = " + StringFunction.SignStr(BatchCheckResult.Tables["Param"].Rows[0]["BatchCheckTaskCode"].ToString())) + "的结果";
        tdTitle.InnerText = this.Title;
        if (!IsPostBack)
        {
            // Clearing Sort first means the Sort call below counts as a new column in
            // dbgList_Sorting, which stores TableName/Asc and binds the grid.
            Session["任务审核.Sort"] = string.Empty;
            Session["任务审核.SortType"] = "Asc";
            dbgList.Sort("TableName", SortDirection.Ascending);
        }
    }
    protected void dbgList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Clicking the current sort column again flips its direction, while a different column
        // always starts ascending.
        if (OftenFunction.SafeToString(Session["任务审核.Sort"]) == e.SortExpression)
        {
            if (Session["任务审核.SortType"].ToString() == "Asc")
            {
                Session["任务审核.SortType"] = "Desc";
            }
            else
            {
                Session["任务审核.SortType"] = "Asc";
            }
        }
        else
        {
            Session["任务审核.Sort"] = e.SortExpression;
            Session["任务审核.SortType"] = "Asc";
        }
        // Binding from GetData keeps the grid's row order the same as the view that
        // dbgList_RowCommand indexes into.
        dbgList.DataSource = GetData();
        dbgList.DataBind();
    }

    protected void dbgList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "查看明细")
        {
            DataView dv = GetData();
            string ElementName, Term;
            // CommandArgument is the row index set in dbgList_RowCreated. Indexing the freshly
            // sorted view finds the displayed row as long as the sort state has not changed since
            // binding.
            ElementName = dv[int.Parse(e.CommandArgument.ToString())]["ElementName"].ToString();
            
            Term = dv[int.Parse(e.CommandArgument.ToString())]["Term"].ToString();

            RecordBrowserParam Param = new RecordBrowserParam();
            /// 增加查询参数条件
            Param.参数.Add参数Row(dv[int.Parse(e.CommandArgument.ToString())]["Message"].ToString(), Term);
            
            // Each click gets a new GUID key, so detail windows opened one after another keep
            // separate parameters in session.
            string KeyName = Guid.NewGuid().ToString();

            Session[KeyName] = Param;
            ClientScript.RegisterClientScriptBlock(typeof(String), "001", "<script>window.open(" + StringFunction.SignStr(GlobalFunction.GetElementURL(ElementName, KeyName)) + "); </" + "script>");
        }
    }

    protected void dbgList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Expects the sixth column to hold a LinkButton as its first control.
            LinkButton lb = (LinkButton)e.Row.Cells[5].Controls[0];
            lb.CommandArgument = e.Row.RowIndex.ToString();
        }
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // After this, any request to this page finds no result in session.
        Session["BatchCheckResultBrowse"] = null; 
        ModalOk();
    }
    protected void btnExport_Click(object sender, EventArgs e)
    {
        ExportConfig = new DataTable();
        ExportConfig.Columns.Add("错误信息", typeof(string));
        ExportConfig.Columns.Add("SQL", typeof(string));
        ExportConfig.Columns.Add("信息模板", typeof(string));
        ExportConfig.Columns.Add("涉及指标", typeof(string));
        DataRow newrow;
        /// 筛选出导出的格式
        foreach (DataRow dr in BatchCheckResult.Tables["CheckResult"].Rows)
        {
            // Only checks with at least one error are exported.
            if (OftenFunction.SafeToInt(dr["ErrorCount"]) > 0)
            {
                newrow = ExportConfig.NewRow();
                newrow["错误信息"] = dr["Message"];
                // Wraps the element's query as a subquery named _CheckResult and filters it with
                // the check's Term, so the export reads back the offending records.
                newrow["SQL"] = Client.ConvertSQL("select * from (" + Client.GetElementSQL(dr["ElementName"].ToString()) + ") _CheckResult where " + dr["Term"].ToString());
                newrow["信息模板"] = OftenFunction.SafeToString(Client.GetSqlFunCache("select DisplayLabel from n_TableCheckSetting where Name = " + StringFunction.SignStr(dr["TableName"].ToString())));
                newrow["涉及指标"] = OftenFunction.SafeToString(Client.GetSqlFunCache("select Columns from n_check where ID = " + StringFunction.SignStr(dr["ID"].ToString())));
                ExportConfig.Rows.Add(newrow);
            }
        }

        // The page responds right away, and CallBack runs later in the background with the
        // parameters supplied by the task.
        Client.AsyncCallTask(string.Format("导出({0})", tdTitle.InnerText), "获取ZIP文件"
            , new LormeMex.Public.AsyncTaskCallBackDelegate(CallBack), true);
        ShowInfoMessage("导出请求已经递交，服务器正在后台处理，完成后将以短消息的形式提示用户");
    }

    private byte[] CallBack(LormeMex.Public.AsyncTask.AsyncCallTask ATask)
    {
        /// 生成zip
        P.Data.DbHelp db = ATask.CallParam["DbHelp"] as P.Data.DbHelp; /// 异步任务公用的数据库操作体
        string fileName;
        // 1000 * 10000 = 10,000,000 seconds, the same value that is copied to each command below.
        db.CommandTimeout = 1000 * 10000; /// 循环执行，设置时间长一点

        string strTaskFlow = ATask.CallParam["流水号"].ToString();

        fileName = Client.GetDataFileName(strTaskFlow + ".zip");

        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
        FileStream fwriter = new FileStream(fileName, FileMode.Create, FileAccess.Write);
        ZipOutputStream ZipStream = new ZipOutputStream(fwriter);
        // Entry text is written in GB2312.
        StreamWriter sw = new StreamWriter(ZipStream, System.Text.Encoding.GetEncoding("gb2312"));
        ZipEntry z1entry = new ZipEntry("审核信息.txt");
        z1entry.DateTime = DateTime.Now;
        ZipStream.PutNextEntry(z1entry);
        try
        {
            DbCommand cmd;
            DbDataReader dr;
            string str;
            foreach (DataRow row in ExportConfig.Rows)
            {
                cmd = db.DbProviderFactory.CreateCommand();
                cmd.CommandText = row["SQL"].ToString();
                cmd.CommandTimeout = db.CommandTimeout;
                cmd.Connection = db.DbConnection as DbConnection;
                cmd.Transaction = db.DbTransaction as DbTransaction;
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    str = OftenFunction.SafeToString(row["信息模板"]);
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        // Fills {$column} placeholders from the current record. For example, the
                        // template "表{$Code}" with Code = A1 becomes "表A1".
                        str = str.Replace("{$" + dr.GetName(i) + "}", OftenFunction.SafeToString(dr[i]));
                    }
                    if (OftenFunction.SafeToString(row["涉及指标"]) != string.Empty)
                    {
                        // Each listed column is appended as ",name:value". Names the reader lacks
                        // throw and are skipped by the empty catch.
                        foreach (string s in row["涉及指标"].ToString().Split(','))
                        {
                            try
                            {
                                str = str + "," + s + ":" + OftenFunction.SafeToString(dr[s]);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // A finished line looks like "表A1,Amount:5[message]".
                    str = str + "[" + row["错误信息"].ToString() + "]";
                    sw.WriteLine(str);
                }
                dr.Close();
            }
            // Commits only after every query has been read.
            db.DbTransaction.Commit();
        }
        catch (System.Exception ex)
        {
            try
            {
                db.DbTransaction.Rollback();
            }
            catch
            {
            }
            // Rollback errors are swallowed so that the original exception is the one that
            // propagates.
            throw ex;
        }
        finally
        {
            // Runs on both success and failure, closing the writer and connection and finishing
            // the zip before the file stream is closed.
            sw.Close();
            db.DbConnection.Close();
            ZipStream.Finish();
            fwriter.Close();
        }

        // The result is the zip file at fileName, not the returned bytes.
        return null;
    }
}
