/*
 * Edits one record of a department-unit register, whose detail rows sit in the "部门单位表明细" table of
 * the base class's Data set, and moves those rows in and out of files. btnUpFile_Click replaces
 * every detail row with rows read from an uploaded CSV/TXT, Excel or Access file, checking each
 * row for a required, unique key before adding it. After a clean import it checks each 组织机构代码 with
 * VerifyFRM and lists the failures in a grid. btnExportExcel_Click fills a copy of an Excel
 * template with the current rows, and btnAccessEmpty_Click serves an empty Access file.
 * OnSaveQuery and OnGetBillData keep 登记机关代码 in upper case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;
using LormeMex.Public;
using LormeMex.WebBase.WebControls;
using P;
using System.Data.OleDb;


/// <summary>
/// Page for a single bill; it implements IRequiresSessionState because btnDetail_Click writes to
/// Session.
/// </summary>
public class LormeMexWeb_www_modules_部门单位表 : LormeMex.WebBase.BillBase, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlTableCell tdTitle;
    protected LormeMex.WebBase.WebControls.BillTextBox 登记机关代码;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox1;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox2;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox3;
	protected Label lbl记录数;
	protected LinkButton btnDetail;
	protected LinkButton btnExportExcel;
	protected HyperLink HyperLink1;
	protected LinkButton btnAccessEmpty;
    protected System.Web.UI.HtmlControls.HtmlInputFile upFile;
    protected System.Web.UI.WebControls.LinkButton btnUpFile;
    /// <summary>
    /// Grid that shows, after an import, the rows whose 组织机构代码 failed the check; tdError is the
    /// cell that hides or shows it.
    /// </summary>
    protected System.Web.UI.WebControls.GridView dbgError;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdError;
    protected BillTextBox BillTextBox4;
    protected BillTextBox BillTextBox5;
    protected BillTextBox BillTextBox6;
    protected LinkButton LinkButton4;
    protected LinkButton Linkbutton5;
    protected HtmlForm form1;

    #region 属性
    /// <summary>
    /// Typed accessor that casts the context's profile; it throws an InvalidCastException if the
    /// profile is of another type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)(this.Context.Profile);
        }
    }

    /// <summary>
    /// Typed accessor that casts the running application object to the generated global_asax class.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)(this.Context.ApplicationInstance);
        }
    }

    #endregion

    #region 表单事件
    /// <summary>
    /// The record count is refreshed on every request, postbacks included, but the upload controls
    /// are only set on the first load.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Rows.Count also counts rows marked Deleted, whereas the import handler later counts with
        // Select(), which skips them.
        this.lbl记录数.Text = this.Data.Tables["部门单位表明细"].Rows.Count.ToString();
        if (!this.IsPostBack)
		{
			// In detail and report modes the page is read-only, so the upload field is hidden and
			// its button disabled; every other mode shows both.
			if ((this.BillOperateType == BillOperateType.scDetail || this.BillOperateType == BillOperateType.scReport))
			{
				this.upFile.Visible = false;
			    this.btnUpFile.Enabled = false;
			    return;
			}
			this.upFile.Visible = true;
            this.btnUpFile.Enabled = true;
		}
	}

    /// <summary>
    /// Returns true for an empty code, and also for any 9-character code ending in "B" without
    /// checking digits. Any other code must be 9 characters and pass a weighted mod-11 check on its
    /// first eight characters.
    /// </summary>
    private bool VerifyFRM(string ACode)
    {
        bool result = true;
        if (ACode == string.Empty) return true;
        if (ACode.Length != 9) return false;
        if (ACode.EndsWith("B")) result = true;
        else
        {
            // Rejects any character below 'A' that is not a digit; anything from 'A' upward passes
            // this filter.
            foreach (char ch in ACode) if (ch < 'A' && (ch < '0' || ch > '9')) return false;
            string sValue = ACode;
            int iLast;
            // The ninth character is read as the check value: 'X' means 10, '0' means 11, a letter
            // means 10 and up, and any other digit means its own value.
            if (sValue[8] == 'X') iLast = 10;
            else if (sValue[8] == '0') iLast = 11;
            else if (sValue[8] >= 'A') iLast = sValue[8] - 'A' + 10;
            else iLast = Convert.ToInt32(Convert.ToString(sValue[8]));

            int iFirst;
            // Letters from 'A' upward map to 10 and higher; any other character is a digit here.
            if (sValue[0] >= 'A') iFirst = sValue[0] - 'A' + 10;
            else iFirst = Convert.ToInt32(Convert.ToString(sValue[0]));
            int iSecond;
            if (sValue[1] >= 'A') iSecond = sValue[1] - 'A' + 10;
            else iSecond = Convert.ToInt32(Convert.ToString(sValue[1]));
            int iThird;
            if (sValue[2] >= 'A') iThird = sValue[2] - 'A' + 10;
            else iThird = Convert.ToInt32(Convert.ToString(sValue[2]));
            int iFour;
            if (sValue[3] >= 'A') iFour = sValue[3] - 'A' + 10;
            else iFour = Convert.ToInt32(Convert.ToString(sValue[3]));
            int iFive;
            if (sValue[4] >= 'A') iFive = sValue[4] - 'A' + 10;
            else iFive = Convert.ToInt32(Convert.ToString(sValue[4]));
            int iSix;
            if (sValue[5] >= 'A') iSix = sValue[5] - 'A' + 10;
            else iSix = Convert.ToInt32(Convert.ToString(sValue[5]));
            int iSeven;
            if (sValue[6] >= 'A') iSeven = sValue[6] - 'A' + 10;
            else iSeven = Convert.ToInt32(Convert.ToString(sValue[6]));
            int iBase;
            if (sValue[7] >= 'A') iBase = sValue[7] - 'A' + 10;
            else iBase = Convert.ToInt32(Convert.ToString(sValue[7]));

            // Weights 3,7,9,10,5,8,4,2 apply to the first eight values. For "123456788" the sum is
            // 3+14+27+40+25+48+28+16 = 201, 201 % 11 = 3, and iCheck = 8, which matches the last
            // '8'. iCheck always falls between 1 and 11.
            int iCheck =
                11 - (iFirst * 3 + iSecond * 7 + iThird * 9 + iFour * 10 + iFive * 5 + iSix * 8 + iSeven * 4 + iBase * 2) % 11;

            if (iLast != iCheck) result = false;
            else result = true;
        }

        return result;
    }

    /// <summary>
    /// Builds an .xls download by appending every current detail row to a temporary copy of
    /// Empty.xls, which must sit in the same folder as the page.
    /// </summary>
    protected void btnExportExcel_Click(object sender, EventArgs e)
    {
        // GetTempFileName creates a unique empty file, and File.Copy with overwrite true then
        // replaces it with the template.
        string sPath = Path.GetTempFileName();

        string sFullName = Path.Combine(Path.GetDirectoryName(
            this.Request.PhysicalPath), "Empty.xls");
        DataSet DS = new DataSet();
        File.Copy(sFullName, sPath, true);
        OleDbConnection cn = new OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath +
            ";Extended Properties=\"Excel 8.0;\"");
        try
        {
            cn.Open();
            OleDbCommand cm = new OleDbCommand("SELECT * FROM [Sheet1$]", cn);
            OleDbDataAdapter d = new OleDbDataAdapter(cm);
            // Fill loads the template's existing Sheet1 rows, which gives the adapter the column
            // schema that the new rows need.
            d.Fill(DS);
            // The command builder supplies the INSERT command that Update uses. Brackets quote the
            // Chinese column names for Jet.
            OleDbCommandBuilder cb = new OleDbCommandBuilder(d);
            cb.QuotePrefix = "[";
            cb.QuoteSuffix = "]";

            // Select() with no filter returns only current rows, so rows marked Deleted are not
            // exported. The sheet needs a header for each of the eleven columns copied below.
            foreach (DataRow dr in Data.Tables["部门单位表明细"].Select())
            {
                DataRow R = DS.Tables[0].NewRow();
                R["部门登记证号"] = dr["部门登记证号"];
                R["组织机构代码"] = dr["组织机构代码"];
                R["单位名称"] = dr["单位名称"];
                R["法定代表人"] = dr["法定代表人"];
                R["详细地址"] = dr["详细地址"];
                R["行政区划代码"] = dr["行政区划代码"];
                R["邮政编码"] = dr["邮政编码"];
                R["联系电话"] = dr["联系电话"];
                R["行业代码"] = dr["行业代码"];
                R["单位类别代码"] = dr["单位类别代码"];
                R["备注"] = dr["备注"];
                DS.Tables[0].Rows.Add(R);
            }
            // Update inserts only the rows added above, because the rows loaded by Fill are in the
            // Unchanged state.
            d.Update(DS);
            cn.Close();
            // The whole workbook is read into memory after the connection is closed, so Jet has
            // released the file before it is read and deleted.
            FileStream f = new FileStream(sPath, FileMode.Open, FileAccess.Read);
            byte[] buffer = new byte[f.Length];
            f.Read(buffer, 0, (int)f.Length);
            f.Close();
            File.Delete(sPath);
            this.Response.ContentType = "application/octet-stream";
            this.Response.AppendHeader("Content-Disposition",
                "attachment;filename=Export.xls;charset=utf8");
            this.Response.BinaryWrite(buffer);
            // Response.End stops the request after the file is sent, so nothing more of the page
            // is rendered.
            this.Response.End();
        }
        catch (System.Exception)
        {
            // Closes the Jet connection on any failure and rethrows the original exception.
            cn.Close();
            throw;
        }
    }
    #endregion

    #region 自定义事件
    /// <summary>
    /// Runs the base checks first, then, only when adding or editing, requires 登记机关代码 to be one of
    /// the eight listed codes.
    /// </summary>
    protected override void OnSaveQuery(System.ComponentModel.CancelEventArgs e)
    {
        base.OnSaveQuery(e);
        if (BillOperateType == BillOperateType.scNew || BillOperateType == BillOperateType.scEdit)
        {
            object oValue = MainRow["登记机关代码"];
            if (StringFunction.NotIn(oValue, new object[] { "T", "G", "B", "M", "Z", "S1", "S2", "Q" }))
            {
                ShowErrorMessage("登记机关代码必须填写 T、G、B、M、Z、S1、S2、Q");
                // Setting Cancel tells the caller to abandon the save; the error text is shown
                // through the base class.
                e.Cancel = true;
            }
            // Upper-casing happens after the check and whether or not the save was cancelled.
            MainRow["登记机关代码"] = MainRow["登记机关代码"].ToString().ToUpper();  
        }
    }

	/// <summary>
	/// After the base class has loaded the bill, a non-empty 登记机关代码 is forced to upper case; a null
	/// or empty value is left as it is.
	/// </summary>
	protected override void OnGetBillData(System.EventArgs e)
	{
		base.OnGetBillData(e);
        if (OftenFunction.SafeToString(MainRow["登记机关代码"]) != string.Empty)
        {
            MainRow["登记机关代码"] = MainRow["登记机关代码"].ToString().ToUpper();
        }
	}

    /// <summary>
    /// Import handler. It replaces all detail rows with rows from the uploaded file and stops at
    /// the first bad row, so only the rows before that row stay in the table.
    /// </summary>
    protected void btnUpFile_Click(object sender, EventArgs e)
    {
        // Reads the current form values into the bill data first, so MainRow's 登记机关代码 and
        // 登记机关行政区划代码 reflect what is on screen.
        GetBillData();

        //首先去除已有的数据
        string sMessage = string.Empty;
        // Rows are only marked Deleted here; Select() returns a snapshot, so deleting inside the
        // loop is allowed.
        foreach (DataRow drRow in Data.Tables["部门单位表明细"].Select())
        {
            drRow.Delete();
        }

        // Both views show only CurrentRows, so the deleted rows are hidden. Find therefore spots
        // duplicates only among rows added during this import; A is sorted for lookups on 部门登记证号
        // and A1 on 单位名称.
        DataView A = new DataView(Data.Tables["部门单位表明细"], "", "部门登记证号", DataViewRowState.CurrentRows);
        DataView A1 = new DataView(Data.Tables["部门单位表明细"], "", "单位名称", DataViewRowState.CurrentRows);

        // The file type is chosen only by the extension of the client-side file name, compared in
        // lower case; .txt is read the same way as .csv.
        switch (Path.GetExtension(this.upFile.Value).ToLower())
        {
            case ".csv":
            case ".txt":

                // Text files are decoded as GB2312 and split by StringFunction.DeCommaText;
                // columns are matched by position, index 0 to 10.
                StreamReader srFile = new StreamReader(this.upFile.PostedFile.InputStream, Encoding.GetEncoding("gb2312"));

                try
                {
                    int iLine = 0;
                    while (srFile.Peek() >= 0)
                    {
                        iLine++;
                        string sLine = srFile.ReadLine();
                        List<string> slItems = StringFunction.DeCommaText(sLine);
                        try
                        {
                            // For 登记机关代码 G, B or M the key is 部门登记证号 (column 0); for any other
                            // code the key is 单位名称 (column 2). In both cases it must be non-empty
                            // and not already imported.
                            if (this.MainRow["登记机关代码"].ToString() == "G" || this.MainRow["登记机关代码"].ToString() == "B" || this.MainRow["登记机关代码"].ToString() == "M")
                            {
                                if (slItems[0] == string.Empty)
                                {
                                    sMessage += string.Format("第{0}行数据错误，部门登记证号不能为空，单位名称为：{1}\n", iLine, slItems[2]);
                                    // break leaves the whole read loop, not just this line, so the
                                    // import stops at the first error.
                                    break;
                                }
                                if(A.Find(slItems[0])>-1)
                                {
                                    sMessage += string.Format("第{0}行数据错误，部门登记证号重复，单位名称为：{1}\n", iLine, slItems[2]);
                                    break;
                                }
                            }
                            else 
                            {
                                if (slItems[2] == string.Empty)
                                {
                                    sMessage += string.Format("第{0}行数据错误，单位名称不能为空\n", iLine);
                                    break;
                                }
                                if (A1.Find(slItems[2]) > -1)
                                {
                                    sMessage += string.Format("第{0}行数据错误，单位名称重复，单位名称为：{1}\n", iLine, slItems[2]);
                                    break;
                                }
                            }
                            DataRow DR = Data.Tables["部门单位表明细"].NewRow();
                            DR["主表流水号"] = this.MainRow["流水号"];
                            // Each imported row gets a new 32-hex-digit GUID as its own 流水号 and is
                            // linked to the bill through 主表流水号.
                            DR["流水号"] = System.Guid.NewGuid().ToString("N");
                            DR["部门登记证号"] = slItems[0];
                            DR["组织机构代码"] = slItems[1];
                            DR["单位名称"] = slItems[2];
                            DR["法定代表人"] = slItems[3];
                            DR["详细地址"] = slItems[4];
                            // An empty region code falls back to the main record's 登记机关行政区划代码.
                            if (slItems[5] == string.Empty)
                            {
                                DR["行政区划代码"] = this.MainRow["登记机关行政区划代码"];
                            }
                            else
                            {
                                DR["行政区划代码"] = slItems[5];
                            }
                            DR["邮政编码"] = slItems[6];
                            DR["联系电话"] = slItems[7];
                            DR["行业代码"] = slItems[8];
                            DR["单位类别代码"] = slItems[9];
                            DR["备注"] = slItems[10];
                            Data.Tables["部门单位表明细"].Rows.Add(DR);
                        }
                        catch (System.Exception Ex)
                        {
                            // A line with fewer than eleven fields raises an index error here; the
                            // message then includes the raw line text.
                            sMessage += string.Format("第{0}行数据错误：\n{1}\n详细信息：\n{2}\n", iLine, sLine, Ex.Message);
                            break;
                        }
                    }
                }
                finally
                {
                    if (srFile != null) srFile.Dispose();
                }
            
                break;

            case ".xls":
                // Jet needs a file on disk, so the upload is saved to a temporary file first; the
                // first sheet must be named Sheet1.
                string sPath = Path.GetTempFileName();
                upFile.PostedFile.SaveAs(sPath);
                OleDbConnection cn = new OleDbConnection(
                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath +
                    ";Extended Properties=\"Excel 8.0;\"");
                try
                {
                    DataSet DS = new DataSet();
                    cn.Open();
                    OleDbCommand cm = new OleDbCommand("SELECT * FROM [Sheet1$]", cn);
                    OleDbDataAdapter d = new OleDbDataAdapter(cm);
                    d.Fill(DS);
                    int iLine = 0;
                    // Excel columns are matched by header name, not position, so the sheet needs
                    // headers that match the detail columns.
                    foreach (DataRow tempDR in DS.Tables[0].Rows)
                    {
                        iLine++;

                        try
                        {
                            if (this.MainRow["登记机关代码"].ToString() == "G" || this.MainRow["登记机关代码"].ToString() == "B" || this.MainRow["登记机关代码"].ToString() == "M")
                            {
                                // SafeToString is used because Excel cells can come back as
                                // DBNull; the key rules match the text branch.
                                if (OftenFunction.SafeToString(tempDR["部门登记证号"]) == string.Empty)
                                {
                                    sMessage += string.Format("第{0}行数据错误，部门登记证号不能为空，单位名称为：{1}\n", iLine, tempDR["单位名称"]);
                                    break;
                                }
                                if (A.Find(tempDR["部门登记证号"]) > -1)
                                {
                                    sMessage += string.Format("第{0}行数据错误，部门登记证号重复，单位名称为：{1}\n", iLine, tempDR["单位名称"]);
                                    break;
                                }
                            }
                            else
                            {
                                if (OftenFunction.SafeToString(tempDR["单位名称"]) == string.Empty)
                                {
                                    sMessage += string.Format("第{0}行数据错误，单位名称不能为空\n", iLine);
                                    break;
                                }
                                if (A1.Find(tempDR["单位名称"]) > -1)
                                {
                                    sMessage += string.Format("第{0}行数据错误，单位名称重复，单位名称为：{1}\n", iLine, tempDR["单位名称"]);
                                    break;
                                }
                            }
                            DataRow DR = Data.Tables["部门单位表明细"].NewRow();
                            DR["主表流水号"] = this.MainRow["流水号"];
                            DR["流水号"] = System.Guid.NewGuid().ToString("N");
                            DR["部门登记证号"] = tempDR["部门登记证号"];
                            DR["组织机构代码"] = tempDR["组织机构代码"];
                            DR["单位名称"] = tempDR["单位名称"];
                            DR["法定代表人"] = tempDR["法定代表人"];
                            DR["详细地址"] = tempDR["详细地址"];
                            if (OftenFunction.SafeToString(tempDR["行政区划代码"]) == string.Empty)
                            {
                                DR["行政区划代码"] = this.MainRow["登记机关行政区划代码"];
                            }
                            else
                            {
                                DR["行政区划代码"] = tempDR["行政区划代码"];
                            }
                            DR["邮政编码"] = tempDR["邮政编码"];
                            DR["联系电话"] = tempDR["联系电话"];
                            DR["行业代码"] = tempDR["行业代码"];
                            DR["单位类别代码"] = tempDR["单位类别代码"];
                            DR["备注"] = tempDR["备注"];
                            Data.Tables["部门单位表明细"].Rows.Add(DR);
                        }
                        catch (System.Exception Ex)
                        {
                            sMessage += string.Format("第{0}行数据错误：\n详细信息：\n{1}\n", iLine, Ex.Message);
                            break;
                        }
                    }
                    cn.Close();
                }
                catch (System.Exception)
                {
                    // Closes the connection if opening or reading the workbook fails, then
                    // rethrows; errors inside a single row are caught by the inner handler
                    // instead.
                    cn.Close();
                    throw;
                }
            
                break;

            case ".mdb":
                // Access uploads are read from a table named 部门单位表 inside the saved .mdb file,
                // with the same key rules and field mapping as the Excel branch.
                string sPath2 = Path.GetTempFileName();
                upFile.PostedFile.SaveAs(sPath2);
                OleDbConnection cn2 = new OleDbConnection(
                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath2);
                try
                {
                    DataSet DS2 = new DataSet();
                    cn2.Open();
                    OleDbCommand cm2 = new OleDbCommand("SELECT * FROM [部门单位表]", cn2);
                    OleDbDataAdapter d2 = new OleDbDataAdapter(cm2);
                    d2.Fill(DS2);
                    int iLine = 0;
                    foreach (DataRow tempDR in DS2.Tables[0].Rows)
                    {
                        iLine++;
                        try
                        {
                            if (this.MainRow["登记机关代码"].ToString() == "G" || this.MainRow["登记机关代码"].ToString() == "B" || this.MainRow["登记机关代码"].ToString() == "M")
                            {
                                if (OftenFunction.SafeToString(tempDR["部门登记证号"]) == string.Empty)
                                {
                                    sMessage += string.Format("第{0}行数据错误，部门登记证号不能为空，单位名称为：{1}\n", iLine, tempDR["单位名称"]);
                                    break;
                                }
                                if (A.Find(tempDR["部门登记证号"]) > -1)
                                {
                                    sMessage += string.Format("第{0}行数据错误，部门登记证号重复，单位名称为：{1}\n", iLine, tempDR["单位名称"]);
                                    break;
                                }
                            }
                            else
                            {
                                if (OftenFunction.SafeToString(tempDR["单位名称"]) == string.Empty)
                                {
                                    sMessage += string.Format("第{0}行数据错误，单位名称不能为空\n", iLine);
                                    break;
                                }
                                if (A1.Find(tempDR["单位名称"]) > -1)
                                {
                                    sMessage += string.Format("第{0}行数据错误，单位名称重复，单位名称为：{1}\n", iLine, tempDR["单位名称"]);
                                    break;
                                }
                            }
                            DataRow DR = Data.Tables["部门单位表明细"].NewRow();
                            DR["主表流水号"] = this.MainRow["流水号"];
                            DR["流水号"] = System.Guid.NewGuid().ToString("N");
                            DR["部门登记证号"] = tempDR["部门登记证号"];
                            DR["组织机构代码"] = tempDR["组织机构代码"];
                            DR["单位名称"] = tempDR["单位名称"];
                            DR["法定代表人"] = tempDR["法定代表人"];
                            DR["详细地址"] = tempDR["详细地址"];
                            if (OftenFunction.SafeToString(tempDR["行政区划代码"]) == string.Empty)
                            {
                                DR["行政区划代码"] = this.MainRow["登记机关行政区划代码"];
                            }
                            else
                            {
                                DR["行政区划代码"] = tempDR["行政区划代码"];
                            }
                            DR["邮政编码"] = tempDR["邮政编码"];
                            DR["联系电话"] = tempDR["联系电话"];
                            DR["行业代码"] = tempDR["行业代码"];
                            DR["单位类别代码"] = tempDR["单位类别代码"];
                            DR["备注"] = tempDR["备注"];
                            Data.Tables["部门单位表明细"].Rows.Add(DR);
                        }
                        catch (System.Exception Ex)
                        {
                            sMessage += string.Format("第{0}行数据错误：\n详细信息：\n{1}\n", iLine, Ex.Message);
                            break;
                        }
                    }
                    cn2.Close();
                }
                catch (System.Exception)
                {
                    cn2.Close();
                    throw;
                }
                break;

            default:
                // Any other extension adds an error and imports nothing, although the existing
                // rows have already been marked Deleted above.
                sMessage += "不正确的文件扩展名，只支持.csv .xls .mdb\n";
                
                break;
        }


        // Any row error shows the collected message and skips the code check and the count refresh
        // below.
        if (sMessage != string.Empty)
        {
            ShowErrorMessage(sMessage);
            return;
        }
        else
        {
            // Clone copies only the table's schema, so dtError starts empty with the same columns.
            DataTable dtError = Data.Tables["部门单位表明细"].Clone();
            foreach (DataRow drRow in Data.Tables["部门单位表明细"].Select())
            {
                if (OftenFunction.SafeToString(drRow["组织机构代码"]) != string.Empty)
                {
                    // A row that fails VerifyFRM is copied to the error table, and its 组织机构代码 is
                    // then cleared in the detail table; the row itself is kept.
                    if (!VerifyFRM(drRow["组织机构代码"].ToString()))
                    {
                        dtError.Rows.Add(drRow.ItemArray);
                        drRow["组织机构代码"] = DBNull.Value;
                    }
                }
            }
            if (dtError.Rows.Count > 0)
            {
                // The key is cleared before the two columns are removed, because a column that
                // belongs to a table's primary key cannot be removed.
                dtError.PrimaryKey=null;
                dtError.Columns.Remove(dtError.Columns["主表流水号"]);
                dtError.Columns.Remove(dtError.Columns["流水号"]);
                this.tdError.Visible = true;
                this.dbgError.DataSource = dtError;
                this.dbgError.DataBind();
            }
            else
            {
                this.tdError.Visible = false;
            }

            // The success message is shown even when some codes were cleared; it reports how many.
            ShowInfoMessage(string.Format("成功导入,有{0}条记录的组织机构代码不合法", dtError.Rows.Count));
            // Select() counts only current rows, leaving out the rows deleted at the start of the
            // import.
            this.lbl记录数.Text = Data.Tables["部门单位表明细"].Select().Length.ToString();
        }
	}


	/// <summary>
	/// Hands the detail table to Detail.aspx through Session and opens that page in a new browser
	/// window with a startup script.
	/// </summary>
	protected void btnDetail_Click(object sender, EventArgs e)
	{
        Session["部门单位表.明细"] = Data.Tables["部门单位表明细"];
		// The fixed key "0001" registers the script once per type and key, so a second
		// registration in the same request would be ignored.
		ClientScript.RegisterClientScriptBlock(typeof(string),"0001",
			"window.open('Detail.aspx')",true);
	}
    #endregion
    /// <summary>
    /// Overrides the base method with an empty body, so this page adds nothing in its place.
    /// </summary>
    protected override void CreateWaitDiv() { }
	/// <summary>
	/// Sends the Empty.mdb file from this module's folder as a download named empty.mdb.
	/// </summary>
	protected void btnAccessEmpty_Click(object sender, EventArgs e)
	{
		Response.ContentType = "application/octet-stream";
		Response.AppendHeader("Content-Disposition", "attachment;filename=empty.mdb;charset=GB2312");
        // The module folder comes from Client.GetWebModulePath mapped to a physical path; the file
        // is read whole into memory before it is written out.
        FileStream f = new FileStream(HttpContext.Current.Server.MapPath(Client.GetWebModulePath("部门单位表")) + "\\Empty.mdb",
                FileMode.Open, FileAccess.Read);
		byte[] buffer = new byte[f.Length];
		f.Read(buffer, 0, Convert.ToInt32(f.Length));
		f.Close();
		Response.BinaryWrite(buffer);
		Response.End();
	}
}
