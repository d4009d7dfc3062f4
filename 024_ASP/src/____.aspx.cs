/*
 * Lets a user pick a database table and view, export, re-import or empty its rows. The table list
 * is filled once per session of the page on first load, and choosing an entry calls
 * OnTablesSelectedIndexChanged to refresh the record count, field count and column grid. Export
 * hands CallBack to a background task, which writes the selected table to a CSV file. Import
 * replaces all rows from an uploaded CSV in batches of 1000 through dbHelp, then commits.
 * Delete-all empties the table. The controls are built in code by BuildControlTree, and each
 * handler reads the table name from lstTables.SelectedValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using P.Data;
using LormeMex.Public.AsyncTask;
using P;
using System.Data.SqlClient;


namespace ASP
{
	public class modules_teldarel_js_数据管理_数据管理_aspx : LormeMex.WebBase.ModuleBase, IRequiresSessionState
	{
        protected ListBox lstTables;
        protected Label lblRecordCount;
        protected Label lblColumnCount;
        protected DataGrid dbgColumn;
        protected LinkButton btnExport;
        protected LinkButton btnImport;
        protected HtmlInputFile upFile;
        protected LinkButton btnDeleteAll;
        protected Button Button1;
        protected HtmlForm Form1;

        /// <summary>
        /// Set by OnTablesSelectedIndexChanged and OnbtnExportClick on this page instance; CallBack
        /// reads it, while the import and delete handlers use their own local copies.
        /// </summary>
        private string strTableName;

		/// <summary>
		/// Runs only on the first request; postbacks keep the list from view state.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
            if (!IsPostBack)
			{
                ArrayList al = new ArrayList();
                // When the params table "能管理的表" has no rows, every table of every module whose
                // MType is 'Bill' is offered; otherwise only the names in its "名称" column are
                // offered.
                if (Params.Tables["能管理的表"].Rows.Count == 0)
                {
                    DataTable dtModule = GetDataSet("Select Name from n_module where MType='Bill'").Tables[0];
                    foreach (DataRow dr in dtModule.Rows)
                    {
                        DataSet dsModule = Client.GetModuleStructDataSet(dr["Name"].ToString());
                        foreach (DataTable dt in dsModule.Tables)
                        {
                            al.Add(dt.TableName);
                        }
                    }
                }
                else
                {
                    foreach (DataRow dr in Params.Tables["能管理的表"].Rows)
                    {
                        al.Add(dr["名称"]);
                    }
                }

                // Sorts the names so the list is alphabetical whichever source filled it.
                al.Sort();

                lstTables.DataSource = al;
				lstTables.DataBind();
				lstTables.SelectedIndex=0;
                // Selects the first entry and fills the labels and grid for it, since no
                // SelectedIndexChanged event fires on the first load.
                OnTablesSelectedIndexChanged(this, new EventArgs());
            }
			// Adds a browser confirm prompt; returning false from onclick stops the postback, so
			// the delete handler only runs after the user accepts.
			btnDeleteAll.Attributes.Add("onclick","return confirm('你确定要删除记录吗?');");
        }
		/// <summary>
		/// Counts rows with a scalar query and reads column metadata for the chosen table. The grid
		/// binds to ColumnName, DataType, ColumnSize, NumericPrecision, NumericScale and IsKey, so
		/// GetTableColumns must return a table with those columns.
		/// </summary>
		private void OnTablesSelectedIndexChanged(object sender, EventArgs e)
		{
			strTableName = lstTables.SelectedValue.ToString();
			lblRecordCount.Text = GetSqlFun("Select Count(*) from " + strTableName).ToString();
            DataTable dtColumns = Client.GetTableColumns(strTableName);
			lblColumnCount.Text = dtColumns.Rows.Count.ToString();
			dbgColumn.DataSource = dtColumns;
			dbgColumn.DataBind();
		}

		private void OnbtnExportClick(object sender, EventArgs e)
		{
			// Stores the table name in the field before the task is started, because CallBack
			// reads strTableName, not the list.
			strTableName = lstTables.SelectedValue.ToString();
            Client.AsyncCallTask("导出[" + strTableName + "]的数据", "获取数据文件", new LormeMex.Public.AsyncTaskCallBackDelegate(CallBack), true);

            // Returns straight away; the message only says that the export is running.
            ShowInfoMessage("将在后台运行导出功能,完成后系统将发短信提示");            
		}
        /// <summary>
        /// Writes every row of strTableName to a new file under /DataFile/ with a Guid name, so
        /// exports never overwrite each other. Closes the task's connection, then returns the
        /// virtual path of the file as bytes.
        /// </summary>
        private byte[] CallBack(LormeMex.Public.AsyncTask.AsyncCallTask ATask)
        {
            DbHelp dbHelp =ATask.CallParam["DbHelp"] as DbHelp;
            DbDataReader dRead =dbHelp.ExecuteReader("select * from " + strTableName);
            string strFilePath = "/DataFile/" + Guid.NewGuid() + ".csv";
            TextWriter textWrite = new StreamWriter(Server.MapPath(strFilePath), false, System.Text.Encoding.Default);
            CSVFunction.Table2CSV(dRead, textWrite);
            textWrite.Close();
            dbHelp.DbConnection.Close();
            // The path string is written through a StreamWriter into a MemoryStream; ToArray still
            // works after the writer closes the stream.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            StreamWriter sw = new StreamWriter(ms);
            sw.Write(strFilePath);
            sw.Close();
            return ms.ToArray();
        }

		/// <summary>
		/// Replaces all rows of the selected table with the uploaded CSV. The first line must hold
		/// field names, and their count must equal the table's column count. Nothing happens when
		/// no file was chosen.
		/// </summary>
		private void OnbtnImportClick(object sender, EventArgs e)
		{
            string strTableName = lstTables.SelectedValue.ToString();
            if (upFile.Value != string.Empty)
            {
                DbHelp dbHelp = Client.ReadyDbHelp();
                //导入时不考虑数据类型兼容的情况
                DataTable dtTableStruct = dbHelp.GetDataTable("select * from " + strTableName + " where 1=2");
                List<DataColumn> keyColumns = new List<DataColumn>();
                DataTable dtColumnStruct = dbHelp.GetColumnStruct("select * from " + strTableName + " where 1=2");
                // Marks the key columns as the DataTable's primary key, so a CSV line that repeats
                // a key throws on Rows.Add and is handled by the catch.
                foreach (DataRow dr in dtColumnStruct.Rows)
                {
                    if ((bool)dr["IsKey"])
                    {
                        keyColumns.Add(dtTableStruct.Columns[dr["ColumnName"].ToString()]);
                    }
                }
                dtTableStruct.TableName = strTableName;
                dtTableStruct.PrimaryKey = keyColumns.ToArray();
                try
                {
                    // Existing rows are deleted first; the commit at the end of the try or the
                    // rollback in the catch then decides the outcome of this work on dbHelp's
                    // transaction.
                    dbHelp.ExecuteSql("delete from " + strTableName);
                    StreamReader sR = new StreamReader(upFile.PostedFile.InputStream, System.Text.Encoding.Default);
                    string sLine;
                    // An empty upload gives a null sLine, so Split throws and the catch shows the
                    // error.
                    sLine = sR.ReadLine();
                    string[] columnName = sLine.Split(',');
                    for (int i = 0; i < columnName.Length; i++)
                    {
                        columnName[i] = CSVFunction.UnQuotedString(columnName[i]);
                    }
                    // Only the count of header names is checked; names are matched to columns when
                    // values are assigned, so an unknown name throws there.
                    if (columnName.Length != dtTableStruct.Columns.Count)
                    {
                        throw new Exception("导入的文本与表结构不符合");
                    }

                    int i2 = 0;
                    dbHelp.UpdateTableStruct(dtTableStruct);
                    // Values are matched to header names by position. A line with more fields than
                    // the header throws, while a shorter one leaves the remaining columns at their
                    // defaults.
                    while ((sLine = sR.ReadLine()) != null)
                    {
                        string[] strValues = CSVFunction.SplitLine(sLine);
                        DataRow dr = dtTableStruct.NewRow();
                        for (int i = 0; i < strValues.Length; i++)
                        {
                            string str = CSVFunction.UnQuotedString(strValues[i]);
                            // An empty field after unquoting is stored as DBNull, so empty strings
                            // cannot be imported.
                            if (str == string.Empty)
                                dr[columnName[i]] = DBNull.Value;
                            else
                                dr[columnName[i]] = str;
                        }
                        dtTableStruct.Rows.Add(dr);
                        i2++;
                        // Flushes every 1000 rows and clears the DataTable so memory stays
                        // bounded. For 2500 lines, batches are written at 1000 and 2000, and the
                        // last 500 are written after the loop.
                        if (i2 % 1000 == 0)
                        {
                            //可以采用dbhelp的批量操作，但是大数据后内存溢出
                            //对于sqlserver采用批量方式
                            if (dbHelp.DbConnection is SqlConnection)
                            {
                                // SqlBulkCopy is given the open connection and dbHelp's
                                // transaction, so bulk rows join the same transaction as the
                                // delete.
                                using (SqlBulkCopy sqlBC = new SqlBulkCopy(dbHelp.DbConnection as SqlConnection, SqlBulkCopyOptions.Default, dbHelp.DbTransaction as SqlTransaction))
                                {
                                    sqlBC.BulkCopyTimeout = 500000000;
                                    sqlBC.DestinationTableName = dtTableStruct.TableName;
                                    sqlBC.WriteToServer(dtTableStruct);
                                    sqlBC.Close();
                                }
                            }
                            else//对于LormeMexOle,oledb批量一万多条时内存就溢出了
                            {
                                dbHelp.UpdateTable(dtTableStruct);
                            }
                            dtTableStruct.Clear();
                        }
                    }
                    // Writes the rows left over when the line count is not a multiple of 1000.
                    if (dtTableStruct.Rows.Count > 0)
                    {
                        if (dbHelp.DbConnection is SqlConnection)
                        {
                            using (SqlBulkCopy sqlBC = new SqlBulkCopy(dbHelp.DbConnection as SqlConnection, SqlBulkCopyOptions.Default, dbHelp.DbTransaction as SqlTransaction))
                            {
                                sqlBC.BulkCopyTimeout = 500000000;
                                sqlBC.DestinationTableName = dtTableStruct.TableName;
                                sqlBC.WriteToServer(dtTableStruct);
                                sqlBC.Close();
                            }
                        }
                        else
                        {
                            //采用dbhelp的批量操作
                            dbHelp.UpdateTable(dtTableStruct);
                        }
                    }
                    // The success message shows i2, the number of data lines read; it is set
                    // before Commit, so a failing commit is then reported by the catch as an
                    // error.
                    ShowInfoMessage("成功完成导入操作,导入了" + i2.ToString() + "条记录");
                    sR.Close();
                    dbHelp.DbTransaction.Commit();
                }
                catch (Exception er)
                {
                    ShowErrorMessage(er.Message);
                    dbHelp.DbTransaction.Rollback();
                }
                // Closes the connection on both paths and refreshes the counts so the page
                // reflects the import.
                dbHelp.DbConnection.Close();
                OnTablesSelectedIndexChanged(this, new EventArgs());
            }
		}

		/// <summary>
		/// Deletes every row of the selected table with one statement, then refreshes the counts
		/// and grid.
		/// </summary>
		private void OnbtnDeleteAllClick(object sender, System.EventArgs e)
		{
            string strTableName = lstTables.SelectedValue.ToString();

            Client.ExecuteSql("delete from " + strTableName);

            ShowInfoMessage("成功删除记录");
            OnTablesSelectedIndexChanged(this, new EventArgs());                        
		}

        /// <summary>
        /// Button1 is built with Visible set to false, so it is not rendered; its handler passes 6
        /// to DoExitWin.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            P.Win32.Core.DoExitWin(6);
        }

        /// <summary>
        /// Returning false turns off automatic wiring of Page_ methods; every handler is attached
        /// explicitly in BuildControlTree.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get { return false; }
        }

        /// <summary>
        /// Builds the controls before the page lifecycle uses them, then turns on request
        /// validation so later reads of form and query values are checked.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            BuildControlTree();
            Request.ValidateInput();
        }

        /// <summary>
        /// Adds the page markup and the form, then creates each control and adds it to Form1 in
        /// render order. The labels' "100" text is only a placeholder that the selection handler
        /// overwrites.
        /// </summary>
        private void BuildControlTree()
        {
            Controls.Add(new LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html>\r\n<head>\r\n  <title>数据管理</title>\r\n</head>\r\n<body>\r\n  "));

            Form1 = new HtmlForm();
            Form1.ID = "Form1";
            Form1.Method = "post";
            // multipart/form-data is needed so that upFile.PostedFile carries the uploaded CSV on
            // import.
            Form1.Enctype = "multipart/form-data";
            Controls.Add(Form1);

            Controls.Add(new LiteralControl("\r\n</body>\r\n</html>\r\n"));

            lstTables = new ListBox();
            lstTables.ID = "lstTables";
            // AutoPostBack makes each change of selection post back and raise
            // OnTablesSelectedIndexChanged.
            lstTables.AutoPostBack = true;
            lstTables.Width = Unit.Pixel(160);
            lstTables.Rows = 20;
            lstTables.SelectedIndexChanged += new EventHandler(OnTablesSelectedIndexChanged);

            lblRecordCount = new Label();
            lblRecordCount.ID = "lblRecordCount";
            lblRecordCount.CssClass = "a9ff6600";
            lblRecordCount.Text = "100";

            lblColumnCount = new Label();
            lblColumnCount.ID = "lblColumnCount";
            lblColumnCount.CssClass = "a9ff6600";
            lblColumnCount.Text = "100";

            dbgColumn = new DataGrid();
            dbgColumn.ID = "dbgColumn";
            dbgColumn.AutoGenerateColumns = false;
            dbgColumn.ForeColor = Color.Black;
            dbgColumn.GridLines = GridLines.Vertical;
            dbgColumn.CellPadding = 4;
            dbgColumn.BackColor = Color.White;
            dbgColumn.BorderWidth = Unit.Pixel(1);
            dbgColumn.BorderStyle = BorderStyle.None;
            dbgColumn.BorderColor = Color.FromArgb(222, 223, 222);
            dbgColumn.FooterStyle.BackColor = Color.FromArgb(204, 204, 153);
            dbgColumn.SelectedItemStyle.Font.Bold = true;
            dbgColumn.SelectedItemStyle.ForeColor = Color.White;
            dbgColumn.SelectedItemStyle.BackColor = Color.FromArgb(206, 93, 90);
            dbgColumn.AlternatingItemStyle.BackColor = Color.White;
            dbgColumn.ItemStyle.BackColor = Color.WhiteSmoke;
            dbgColumn.HeaderStyle.Font.Bold = true;
            dbgColumn.HeaderStyle.ForeColor = Color.DimGray;
            dbgColumn.HeaderStyle.BackColor = Color.Gainsboro;
            // The boolean pairs are readOnly and itemNoWrap; only the name and type columns keep
            // their cells on one line.
            dbgColumn.Columns.Add(CreateBoundColumn("ColumnName", "字段名称", true, true));
            dbgColumn.Columns.Add(CreateBoundColumn("DataType", "数据类型", true, true));
            dbgColumn.Columns.Add(CreateBoundColumn("ColumnSize", "大小", true, false));
            dbgColumn.Columns.Add(CreateBoundColumn("NumericPrecision", "精度", true, false));
            dbgColumn.Columns.Add(CreateBoundColumn("NumericScale", "小数位数", false, false));
            dbgColumn.Columns.Add(CreateBoundColumn("IsKey", "主键", false, false));
            dbgColumn.PagerStyle.HorizontalAlign = HorizontalAlign.Right;
            dbgColumn.PagerStyle.ForeColor = Color.Black;
            dbgColumn.PagerStyle.BackColor = Color.FromArgb(247, 247, 222);
            dbgColumn.PagerStyle.Mode = PagerMode.NumericPages;

            btnExport = new LinkButton();
            btnExport.ID = "btnExport";
            btnExport.Text = "导出数据";
            btnExport.Click += new EventHandler(OnbtnExportClick);

            btnImport = new LinkButton();
            btnImport.ID = "btnImport";
            btnImport.Text = "导入数据";
            btnImport.Click += new EventHandler(OnbtnImportClick);

            upFile = new HtmlInputFile();
            upFile.ID = "upFile";

            btnDeleteAll = new LinkButton();
            btnDeleteAll.ID = "btnDeleteAll";
            btnDeleteAll.Text = "清空数据";
            btnDeleteAll.Click += new EventHandler(OnbtnDeleteAllClick);

            Button1 = new Button();
            Button1.ID = "Button1";
            Button1.Visible = false;
            Button1.Text = "重启系统";
            Button1.Click += new EventHandler(Button1_Click);

            Form1.Controls.Add(new LiteralControl("\r\n    <table width=\"100%\" border=\"0\">\r\n      <tr>\r\n        <td>\r\n          <table cellspacing=\"0\" cellpadding=\"0\" width=\"100%\" border=\"0\">\r\n            <tr>\r\n              <td valign=\"top\" width=\"160\">"));
            Form1.Controls.Add(lstTables);
            Form1.Controls.Add(new LiteralControl("</td>\r\n              <td>\r\n                <table height=\"100%\" cellspacing=\"0\" cellpadding=\"0\" width=\"100%\" border=\"0\">\r\n                  <tr>\r\n                    <td>\r\n                      记录数:"));
            Form1.Controls.Add(lblRecordCount);
            Form1.Controls.Add(new LiteralControl("</td>\r\n                    <td>\r\n                      字段数:"));
            Form1.Controls.Add(lblColumnCount);
            Form1.Controls.Add(new LiteralControl("</td>\r\n                  </tr>\r\n                  <tr>\r\n                    <td colspan=\"2\">\r\n                      <div style=\"overflow: auto; width: 500px; height: 300px\">\r\n                        "));
            Form1.Controls.Add(dbgColumn);
            Form1.Controls.Add(new LiteralControl("</div>\r\n                    </td>\r\n                  </tr>\r\n                </table>\r\n              </td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n      <tr>\r\n        <td>\r\n          <table cellspacing=\"0\" cellpadding=\"4\" width=\"100%\" border=\"0\">\r\n            <tr>\r\n              <td align=\"center\" width=\"55\">\r\n                "));
            Form1.Controls.Add(btnExport);
            Form1.Controls.Add(new LiteralControl("</td>\r\n              <td>\r\n                以逗号分隔的文本格式导出数据，第一行含有字段名</td>\r\n            </tr>\r\n            <tr>\r\n              <td align=\"center\" width=\"55\">\r\n                "));
            Form1.Controls.Add(btnImport);
            Form1.Controls.Add(new LiteralControl("</td>\r\n              <td>\r\n                "));
            Form1.Controls.Add(upFile);
            Form1.Controls.Add(new LiteralControl("</td>\r\n            </tr>\r\n            <tr>\r\n              <td align=\"center\" width=\"55\">\r\n                "));
            Form1.Controls.Add(btnDeleteAll);
            Form1.Controls.Add(new LiteralControl("</td>\r\n              <td>\r\n                删除选定表中的所有记录</td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n    "));
            Form1.Controls.Add(Button1);
            Form1.Controls.Add(new LiteralControl("\r\n  "));
        }

        /// <summary>
        /// Builds a grid column bound to dataField. Header text never wraps, and item text stays on
        /// one line only when itemNoWrap is true.
        /// </summary>
        private static BoundColumn CreateBoundColumn(string dataField, string headerText, bool readOnly, bool itemNoWrap)
        {
            BoundColumn column = new BoundColumn();
            column.DataField = dataField;
            column.ReadOnly = readOnly;
            column.HeaderText = headerText;
            column.HeaderStyle.Wrap = false;
            if (itemNoWrap)
                column.ItemStyle.Wrap = false;
            return column;
        }
    }
}
