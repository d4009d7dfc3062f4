/*
 * Runs a data-exchange module page that either exports chosen tables to disk or another project,
 * or imports tables from an uploaded compressed file. The first request builds the session-held
 * grid tables and export structure, and grid checkbox states are copied back into those tables
 * when the OK button posts. Export trims a copy of the stored relational structure to the checked
 * top-level tables and their direct children and hands it to the export client. Import sends the
 * checked tables with their options and verify rules to Client.ImportData, then refreshes changed
 * Bill module structures and rewrites system files under the site root.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using P;
using LormeMex.WebBase;
using LormeMex.Public;
using System.IO;

public partial class LormeMexWeb_www_modules_数据交换 : LormeMex.WebBase.ModuleBase
{
    /// <summary>
    /// Relational structure read from the Option row's ExportStruct XML on the first request; it is
    /// null until Page_Load has run once in the session.
    /// </summary>
    private DataSet FExortStruct
    {
        get
        {
            return Session["数据交换.ExportStruct"] as DataSet;
        }
    }

    /// <summary>
    /// For ExportDisk this returns the page's own Client; for OtherSystem it builds a new WinClient
    /// on every read, from a cloned state whose ProjectName is SourceProjectName and the four
    /// module paths of the current config; any other exchange type gives null.
    /// </summary>
    private ClientBase FExportClient
    {
        get
        {
            ClientBase R = null;
            switch (Params.Tables["Option"].Rows[0]["ExchangeType"].ToString())
            {
                case "ExportDisk" :
                    R = Client;
                    break;
                case "OtherSystem":
                    // Hiding the import row is a side effect of reading this property.
                    trImport.Visible = false;
                    ConfigInfo configInfo = new ConfigInfo();
                    // The state is cloned so that setting ProjectName does not change the page's
                    // own Client.
                    ClientState LState = Client.State.Clone() as ClientState;
                    LState.SetGlobalValue("ProjectName", Params.Tables["Option"].Rows[0]["SourceProjectName"]);
                    configInfo.WinModuleBasePath = Client.ConfigInfo.WinModuleBasePath;
                    configInfo.WebModuleBasePath = Client.ConfigInfo.WebModuleBasePath;
                    configInfo.WebModuleTempletPath = Client.ConfigInfo.WebModuleTempletPath;
                    configInfo.WinModuleTempletPath = Client.ConfigInfo.WinModuleTempletPath;
                    R = new WinClient(configInfo, LState.StateData);
                    break;
            }
            return R;
        }
    }

    /// <summary>
    /// Grid rows for export with the columns 选择, 名称 and 导出方式, built in Page_Load and kept in
    /// session across postbacks.
    /// </summary>
    private DataTable ExportTableList
    {
        get
        {
            return Session["数据交换.ExportTableList"] as DataTable;
        }
    }

    /// <summary>
    /// Grid rows for import, one per top-level table in the uploaded data, rebuilt by
    /// RefreshImport.
    /// </summary>
    private DataTable ImportTableList
    {
        get
        {
            return Session["数据交换.ImportTableList"] as DataTable;
        }
    }

    /// <summary>
    /// Appends one row per configured export table that is either absent from the structure or has
    /// no parent relation, so child tables are not listed and follow their parent's choice. Every
    /// row starts checked, and the ExportType code is turned into display text; an unknown code
    /// leaves that column empty.
    /// </summary>
    private void RefreshExport()
    {
        foreach (DataRow row in Params.Tables["ExportTableList"].Rows)
        {
            // With Order as parent of OrderItem in the structure, only Order is listed; a table
            // missing from the structure is still listed.
            if (!FExortStruct.Tables.Contains(row["TableName"].ToString()) || FExortStruct.Tables[row["TableName"].ToString()].ParentRelations.Count == 0)
            {
                DataRow newRow = ExportTableList.NewRow();
                newRow["名称"] = row["TableName"];
                newRow["选择"] = true;
                switch (row["ExportType"].ToString())
                {
                    case "AllData":
                        newRow["导出方式"] = "全部数据导出";
                        break;
                    case "SpecifyRows":
                        newRow["导出方式"] = "选择记录导出";
                        break;
                    case "EmptyData":
                        newRow["导出方式"] = "空记录导出";
                        break;
                }
                ExportTableList.Rows.Add(newRow);
            }
        }
        dbgExport.DataSource = ExportTableList.DefaultView;
        dbgExport.DataBind();
    }

 
    /// <summary>
    /// Session tables are created only on the first request, so postbacks keep the checkbox state
    /// copied in by btnOk_Click.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            DataTable exportTable = new DataTable();
            exportTable.Columns.Add("选择", typeof(bool));
            exportTable.Columns.Add("名称", typeof(string));
            exportTable.Columns.Add("导出方式", typeof(string));
            Session["数据交换.ExportTableList"] = exportTable;

            DataTable importtable = new DataTable();
            importtable.Columns.Add("选择", typeof(bool));
            importtable.Columns.Add("外部表名", typeof(string));
            importtable.Columns.Add("内部表名", typeof(string));
            importtable.Columns.Add("外部记录数", typeof(int));
            importtable.Columns.Add("导入方式", typeof(string));
            importtable.Columns.Add("刷新表结构", typeof(bool));
            Session["数据交换.ImportTableList"] = importtable;
            DataSet exportStruct = new DataSet();
            // An empty ExportStruct leaves an empty DataSet with no tables or relations.
            if (Params.Tables["Option"].Rows[0]["ExportStruct"].ToString() != string.Empty)
            {
                exportStruct.ReadXml(new StringReader(Params.Tables["Option"].Rows[0]["ExportStruct"].ToString()));
            }
            Session["数据交换.ExportStruct"] = exportStruct;
            tdElementName.InnerText = ElementName;
            // ImportDisk does not enable btnOk here; btnUpload_Click enables it once a file is
            // loaded.
            switch (Params.Tables["Option"].Rows[0]["ExchangeType"].ToString())
            {
                case "ExportDisk":
                    trImport.Visible = false;
                    btnOk.Enabled = true;
                    RefreshExport();
                    break;
                case "ImportDisk":
                    trExport.Visible = false;
                    break;
                case "OtherSystem":
                    trImport.Visible = false;
                    btnOk.Enabled = true;
                    RefreshExport();
                    break;
            }
        }
    }

    /// <summary>
    /// Marks every export row checked and rebinds; btnClearExportAll_Click does the same with
    /// false.
    /// </summary>
    protected void btnSelectExportAll_Click(object sender, EventArgs e)
    {
        foreach (DataRow row in ExportTableList.Rows)
        {
            row["选择"] = true;
        }
        dbgExport.DataSource = ExportTableList;
        dbgExport.DataBind();
    }
    protected void btnClearExportAll_Click(object sender, EventArgs e)
    {
        foreach (DataRow row in ExportTableList.Rows)
        {
            row["选择"] = false;
        }
        dbgExport.DataSource = ExportTableList;
        dbgExport.DataBind();
    }

    /// <summary>
    /// Builds the export option rows and a trimmed copy of the structure from the checkbox state,
    /// then submits both to the export client.
    /// </summary>
    private void ExportData()
    {
        DataSet exportOption = FExportClient.GetExportOptionStruct();

        // Works on a copy so that removing tables below does not change the session structure used
        // by later postbacks.
        DataSet exportStruct=FExortStruct.Copy();
        foreach (DataRow row in ExportTableList.Rows)
        {

            // A checked table adds an option row for itself and one per direct child relation,
            // each copied from the matching Params row found by table name.
            if ((bool)row["选择"])
            {
                DataRow tableRow = Params.Tables["ExportTableList"].Rows.Find(row["名称"]);
                DataRow newRow = exportOption.Tables["ExportTableList"].NewRow();
                newRow["TableName"] = tableRow["TableName"];
                newRow["ExportType"] = tableRow["ExportType"];
                newRow["ExportDataSQL"] = tableRow["ExportDataSQL"];
                exportOption.Tables["ExportTableList"].Rows.Add(newRow);
                // Without this check, a listed table absent from the structure would fail the
                // child-relation lookup; it is exported alone.
                if (exportStruct.Tables.Contains(tableRow["TableName"].ToString()))
                foreach (DataRelation relation in exportStruct.Tables[tableRow["TableName"].ToString()].ChildRelations)
                {
                    tableRow = Params.Tables["ExportTableList"].Rows.Find(relation.ChildTable.TableName);
                    newRow = exportOption.Tables["ExportTableList"].NewRow();
                    newRow["TableName"] = tableRow["TableName"];
                    newRow["ExportType"] = tableRow["ExportType"];
                    newRow["ExportDataSQL"] = tableRow["ExportDataSQL"];
                    exportOption.Tables["ExportTableList"].Rows.Add(newRow);
                } 
            }
            else
            {
                // An unchecked table is dropped from the structure copy along with its direct
                // child tables; tables missing from the structure need nothing removed.
                if (!exportStruct.Tables.Contains(row["名称"].ToString()))
                {
                    continue;
                }
                // Items are gathered first because a collection cannot change while it is being
                // enumerated.
                ArrayList tableList = new ArrayList();
                ArrayList relationList= new ArrayList();
                ArrayList constraintList = new ArrayList();
                foreach (DataRelation relation in exportStruct.Tables[row["名称"].ToString()].ChildRelations)
                {
                    tableList.Add(relation.ChildTable);
                    relationList.Add(relation);
                    foreach (Constraint constraint in relation.ChildTable.Constraints)
                    {
                        if (constraint is ForeignKeyConstraint)
                        {
                            constraintList.Add(constraint);
                        }
                    }
                }
                // Foreign keys go first, then relations, then tables, since a DataTable still
                // bound to a relation or constraint cannot be removed from its DataSet.
                foreach (Constraint constraint in constraintList)
                {
                    constraint.Table.Constraints.Remove(constraint);
                }
                foreach (DataRelation relation in relationList)
                {
                    relation.ParentTable.DataSet.Relations.Remove(relation);
                }
                foreach (DataTable table in tableList)
                {
                    table.DataSet.Tables.Remove(table);
                }
                exportStruct.Tables.Remove(exportStruct.Tables[row["名称"].ToString()]);
            }
        }
        // For OtherSystem this reads FExportClient again, so the call is made on a newly built
        // WinClient.
        FExportClient.BatchExchangeExport(ElementName, exportStruct, exportOption);
    }
 
    /// <summary>
    /// Copies each grid checkbox into the session row with the same index, which relies on the grid
    /// being bound to the unsorted table in row order.
    /// </summary>
    protected void btnOk_Click(object sender, EventArgs e)
    {
        foreach (GridViewRow row in dbgExport.Rows)
        {
            ExportTableList.Rows[row.RowIndex]["选择"] = (row.FindControl("chk选择") as CheckBox).Checked; ;
        }
        foreach (GridViewRow row in dbgImport.Rows)
        {
            ImportTableList.Rows[row.RowIndex]["选择"] = (row.FindControl("chk选择") as CheckBox).Checked;
            ImportTableList.Rows[row.RowIndex]["刷新表结构"] = (row.FindControl("chk刷新表结构") as CheckBox).Checked;
        }
        // Export only submits the task; import runs at once and reports how many system files were
        // rewritten.
        switch (Params.Tables["Option"].Rows[0]["ExchangeType"].ToString())
        {
            case "ExportDisk":
            case "OtherSystem":
                ExportData();
                ShowInfoMessage(ElementName+"任务已经提交，完成后系统将以短消息的方式提示");
                break;
            case "ImportDisk":
                DataSet importData = Session["数据交换.ImportData"] as DataSet;
                if (ImportData(importData))
                {
                    if (系统模块被更新数量 == 0)
                    {
                        ShowInfoMessage("成功完成导入操作");
                    }
                    else
                    {
                        ShowInfoMessage("成功完成导入操作,共有" + string.Format("{0}个系统模块被更新", 系统模块被更新数量));
                    }
                }
                else
                {
                    ShowErrorMessage("导入操作被取消");
                }
                // The uploaded data is cleared whatever the result, so a second import needs a new
                // upload.
                Session["数据交换.ImportData"] = null;
                break;
        }

    }

    /// <summary>
    /// Returns a copy of the uploaded data with a ConflictVerify column set to false on every row.
    /// </summary>
    private DataSet PrepareImportData(DataSet AData)
    {
        DataSet result = AData.Copy();
        foreach (DataTable table in result.Tables)
        {
            table.Columns.Add("ConflictVerify", typeof(bool));
            foreach (DataRow row in table.Rows)
            {
                row["ConflictVerify"] = false;
            }
        }
        // AcceptChanges leaves the filled rows Unchanged rather than Modified after the
        // assignments above.
        result.AcceptChanges();
        return result;
    }

    /// <summary>
    /// Count of system files written by ImportData; a page instance exists per request, so it
    /// starts at zero on each postback.
    /// </summary>
    private int 系统模块被更新数量;
    /// <summary>
    /// Returns true only when Client.ImportData reports no rows in ConflictResult; unchecked tables
    /// and their direct children are removed from the prepared copy before import.
    /// </summary>
    private bool ImportData(DataSet AData)
    {
        bool R = false;
        DataSet LOption = Client.GetImportOptionStruct();
        DataSet LData = PrepareImportData(AData);
        foreach (DataRow row in ImportTableList.Rows)
        {
            if ((bool)row["选择"])
            {
                DataRow tableRow = Params.Tables["ImportTableList"].Rows.Find(row["外部表名"]);
                DataRow newRow = LOption.Tables["ImportTableList"].NewRow();
                newRow["TableName"] = tableRow["TableName"];
                newRow["DestTableName"] = tableRow["DestTableName"];
                newRow["ImportType"] = tableRow["ImportType"];
                // The top-level table takes 刷新表结构 from the grid, while its child tables at 318
                // take RefreshTableStruct from Params.
                newRow["RefreshTableStruct"] = row["刷新表结构"];
                newRow["BeforeSQL"] = tableRow["BeforeSQL"];
                newRow["AfterSQL"] = tableRow["AfterSQL"];
                LOption.Tables["ImportTableList"].Rows.Add(newRow);
                // Verify rules are copied only for the top-level table, through the Params
                // relation ImportTableList_ImportVerify.
                foreach(DataRow verifyRow in tableRow.GetChildRows("ImportTableList_ImportVerify"))
                {
                    DataRow newVerifyRow = LOption.Tables["ImportVerify"].NewRow();
                    newVerifyRow["TableName"] = verifyRow["TableName"];
                    newVerifyRow["Name"] = verifyRow["Name"];
                    newVerifyRow["SourceKeySQL"] = verifyRow["SourceKeySQL"];
                    newVerifyRow["DestConflictSQL"] = verifyRow["DestConflictSQL"];
                    LOption.Tables["ImportVerify"].Rows.Add(newVerifyRow);
                }
                // A checked table must exist in the uploaded data; RefreshImport lists only such
                // tables.
                foreach (DataRelation relation in LData.Tables[tableRow["TableName"].ToString()].ChildRelations)
                {
                    tableRow = Params.Tables["ImportTableList"].Rows.Find(relation.ChildTable.TableName);
                    newRow = LOption.Tables["ImportTableList"].NewRow();
                    newRow["TableName"] = tableRow["TableName"];
                    newRow["DestTableName"] = tableRow["DestTableName"];
                    newRow["ImportType"] = tableRow["ImportType"];
                    newRow["RefreshTableStruct"] = tableRow["RefreshTableStruct"];
                    newRow["BeforeSQL"] = tableRow["BeforeSQL"];
                    newRow["AfterSQL"] = tableRow["AfterSQL"];
                    LOption.Tables["ImportTableList"].Rows.Add(newRow);
                }
            }
            else
            {
                // Same removal order as in ExportData, applied to the prepared import copy.
                ArrayList tableList = new ArrayList();
                ArrayList relationList = new ArrayList();
                ArrayList constraintList = new ArrayList();
                foreach (DataRelation relation in LData.Tables[row["外部表名"].ToString()].ChildRelations)
                {
                    tableList.Add(relation.ChildTable);
                    relationList.Add(relation);
                    foreach (Constraint constraint in relation.ChildTable.Constraints)
                    {
                        if (constraint is ForeignKeyConstraint)
                        {
                            constraintList.Add(constraint);
                        }
                    }
                }
                foreach (Constraint constraint in constraintList)
                {
                    constraint.Table.Constraints.Remove(constraint);
                }
                foreach (DataRelation relation in relationList)
                {
                    relation.ParentTable.DataSet.Relations.Remove(relation);
                }
                foreach (DataTable table in tableList)
                {
                    table.DataSet.Tables.Remove(table);
                }
                LData.Tables.Remove(LData.Tables[row["外部表名"].ToString()]);
            }
        }
        DataSet errorData = new DataSet();
        List<string> LModuleNames = new List<string>();
        //判断更新模块
        if (LData.Tables.IndexOf("模块") >= 0)
        {
            // Local module names and StructChangeTime, used to find Bill modules whose imported
            // structure is newer.
            DataSet x = Client.GetDataSet("select Name,StructChangeTime from n_module");
            foreach (DataRow row in LData.Tables["模块"].Rows)
            {
                if (row["MType"].ToString() == "Bill")
                {
                    DataRow[] xrows = x.Tables[0].Select("Name="+row["Name"].ToString().SignStr());
                    // A module missing locally keeps DateTime.MinValue, so any imported time later
                    // than that marks it for update.
                    DateTime StructChangeTime = DateTime.MinValue;
                    if (xrows.Length > 0)
                    {
                        StructChangeTime = xrows[0]["StructChangeTime"].SafeToDateTime();
                    }
                    if (row["StructChangeTime"].SafeToDateTime() > StructChangeTime)
                    {
                        LModuleNames.Add(row["Name"].ToString());
                    }
                }
            }
        }
        // errorData is filled by the client and must contain a ConflictResult table for the check
        // below.
        Client.ImportData(LData, LOption, ref errorData);
        if (errorData.Tables["ConflictResult"].Rows.Count > 0)
        {
            ShowErrorMessage("有冲突发生，冲突解决本版本还不支持");
        }
        else
        {
            R = true;
        }
        // Module structures are refreshed only after an import without conflicts.
        if (R)
        {
            foreach (string moduleName in LModuleNames)
            {
                Client.UpdateDataSetStruct(Client.GetModuleStructDataSet(moduleName));
            }
        }
        //检查更新系统模块
        if (LData.Tables.IndexOf("系统模块") >= 0)
        {
            foreach (DataRow row in LData.Tables["系统模块"].Rows)
            {
                // System files are written whether or not the import had conflicts.
                string LRootPath = HttpContext.Current.Server.MapPath("~");
                // GetFullPath resolves any relative segments in FullFileName before the root
                // check, so the check sees the final target path.
                string LFileName = Path.GetFullPath(Path.Combine(LRootPath, row["FullFileName"].ToString()));
                if (!IsInsideFolder(LRootPath, LFileName))
                {
                    continue;
                }
                // A file is rewritten when it is missing or its write time is earlier than the
                // imported LastWriteTime, both passed through ClearMillisecond before comparing.
                if (!File.Exists(LFileName) || File.GetLastWriteTime(LFileName).ClearMillisecond() < ((DateTime)row["LastWriteTime"]).ClearMillisecond())
                {
                    if (!Directory.Exists(Path.GetDirectoryName(LFileName)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(LFileName));
                    }
                    // The bytes come from n_sysfile by FullFileName and are passed through
                    // DeCompressBytes before writing.
                    File.WriteAllBytes(LFileName, (Client.GetSqlFun("select Content from n_sysfile where FullFileName=" + row["FullFileName"].ToString().SignStr()) as byte[]).DeCompressBytes());
                    系统模块被更新数量++;
                }
            }
        }
        return R;
    }

    /// <summary>
    /// Appends one separator to the trimmed base so that a sibling folder sharing the prefix does
    /// not match; with base C:\site, C:\site\bin\a.dll is inside but C:\siteX\a.dll is not,
    /// compared ignoring case.
    /// </summary>
    private static bool IsInsideFolder(string ABaseFolder, string AFullPath)
    {
        string LRoot = Path.GetFullPath(ABaseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        return AFullPath.StartsWith(LRoot, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Clears and refills the import grid from Params, listing only tables present in the uploaded
    /// data that have no parent relation, so child tables follow their parent.
    /// </summary>
    private void RefreshImport(DataSet AImportData)
    {
        ImportTableList.Clear();
        foreach (DataRow row in Params.Tables["ImportTableList"].Rows)
        {
            if (AImportData.Tables.Contains(row["TableName"].ToString()) && AImportData.Tables[row["TableName"].ToString()].ParentRelations.Count==0)
            {
                DataRow newRow = ImportTableList.NewRow();
                newRow["外部表名"] = row["TableName"];
                newRow["内部表名"] = row["DestTableName"];
                // Shows how many rows of that table the uploaded file holds.
                newRow["外部记录数"] = AImportData.Tables[row["TableName"].ToString()].Rows.Count;
                newRow["刷新表结构"] = row["RefreshTableStruct"].SafeToBool();
                newRow["选择"] = true;
                // The ImportType code becomes display text; an unknown code leaves 导入方式 empty.
                switch (row["ImportType"].ToString())
                {
                    case "ClearData":
                        newRow["导入方式"] = "导入前清空数据";
                        break;
                    case "RefreshData":
                        newRow["导入方式"] = "相同主键覆盖";
                        break;
                    case "AppendData":
                        newRow["导入方式"] = "相同主键忽略";
                        break;
                }
                ImportTableList.Rows.Add(newRow);
            }
        }
        dbgImport.DataSource = ImportTableList.DefaultView;
        dbgImport.DataBind();
    }

    /// <summary>
    /// Stores the uploaded file in a temp file, reads it back as a compressed DataSet, keeps it in
    /// session and fills the import grid.
    /// </summary>
    protected void btnUpload_Click(object sender, EventArgs e)
    {
        if (upFile.Value == String.Empty)
        {
            ShowInfoMessage("请选择文件");
            return;
        }
        string LTempFileName = System.IO.Path.GetTempFileName();
        upFile.PostedFile.SaveAs(LTempFileName);
 
        FileStream stream=new FileStream(LTempFileName,FileMode.Open);
        DataSet data = stream.DeCompressDataSet();
        // The stream is closed before File.Delete, since an open FileStream would block deleting
        // the temp file.
        stream.Close();
        Session["数据交换.ImportData"] = data;
        File.Delete(LTempFileName);
        RefreshImport(data);
        btnOk.Enabled = true;
    }
    /// <summary>
    /// The command argument is a table name in the uploaded data; that table is placed in session
    /// for the browse page.
    /// </summary>
    protected void dbgImport_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "BrowseData")
        {
            DataSet importData = Session["数据交换.ImportData"] as DataSet;
            if (importData == null)
            {
                return;
            }
            Session["BrowseData.DataTable"] = importData.Tables[e.CommandArgument.ToString()];
            // A script block opens the browse page in a new window once the response loads; the
            // fixed key means it is registered at most once per response.
            ClientScript.RegisterClientScriptBlock(typeof(string), "001", "window.open('/Common/BrowseData.aspx');", true);
        }
    }
}
