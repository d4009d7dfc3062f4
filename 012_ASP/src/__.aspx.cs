/*
 * Shows one row of n_task, picked by 流水号 from the first key value, and offers the follow-up action
 * that fits its 类型 and 状态. OnLoadDataSet fills the inherited Data with that row. Page_Load copies
 * its columns into the labels and hides every action link. It then shows at most one link when 状态
 * is "完成", or writes the decoded 结果 text into tdErrorMessage when it is "出现错误". Each click handler
 * reads the compressed 结果 column again for the same 流水号 and decompresses it. The handler then
 * streams it as a download, puts a DataSet in Session before a script redirect, or redirects to an
 * address built from 任务名称.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.IO;
using LormeMex.WebBase;
using P;


/// <summary>
/// Code-behind base for the task page. Its protected control fields stay null until a subclass
/// builds the control tree and assigns them. IRequiresSessionState gives the click handlers access
/// to Session.
/// </summary>
public class LormeMexWeb_www_modules_任务 : BillBase, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Each control field is assigned by the page subclass when it builds the matching control.
    /// Page_Load and the handlers use the fields directly, so a renamed field needs the matching
    /// assignment there too.
    /// </summary>
    protected HtmlTableCell tdTitle;
    protected Label lbl开始时间;
    protected Label lbl结束时间;
    protected Label lbl状态;
    protected Label lbl发起人;
    protected Label lbl类型;
    protected HtmlTableCell tdErrorMessage;
    protected HyperLink btnDownZip;
    protected HyperLink btnSaveFile;
    protected LinkButton btnShowTotal;
    protected LinkButton btnDownMDB;
    protected LinkButton btnDownExcel;
    protected LinkButton btnDownCSV;
    protected LinkButton btnOpenBatchCheckResult;
    protected LinkButton btnDownExhangeExportData;
    protected LinkButton btnImportLog;
    protected LinkButton LinkButton1;
    protected LinkButton Linkbutton4;
    protected HtmlForm form1;

    /// <summary>
    /// Typed view of the request's profile. The cast throws at run time if Context.Profile is not a
    /// DefaultProfile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }
    /// <summary>
    /// Typed view of the application object as the site's global_asax class. The cast throws if the
    /// running application is of another type.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    /// <summary>
    /// Selects the seven display columns of the n_task row whose 流水号 equals the first key value
    /// after SignStr. Page_Load later reads the result as Tables[0].Rows[0].
    /// </summary>
    protected override void OnLoadDataSet()
    {
        Data = GetDataSet("select \r\n          流水号,\r\n          任务名称,\r\n          开始时间,\r\n          结束时间,\r\n          状态,\r\n          类型,\r\n          发起人\r\n        from\r\n          n_task\r\n        where\r\n          流水号=" + SignStr(KeyValues[0].ToString()));
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Reads row 0 directly, so Data must already hold the row that OnLoadDataSet selects. An
        // empty result throws here, before any link is hidden.
        tdTitle.InnerText = Data.Tables[0].Rows[0]["任务名称"].ToString();
        lbl发起人.Text = Data.Tables[0].Rows[0]["发起人"].ToString();
        lbl结束时间.Text = Data.Tables[0].Rows[0]["结束时间"].ToString();
        lbl开始时间.Text = Data.Tables[0].Rows[0]["开始时间"].ToString();
        lbl类型.Text = Data.Tables[0].Rows[0]["类型"].ToString();
        lbl状态.Text = Data.Tables[0].Rows[0]["状态"].ToString();
        // All nine action links start hidden, so only the one picked below is rendered. A status
        // other than the two handled leaves every link hidden.
        btnShowTotal.Visible = false;
        btnDownCSV.Visible = false;
        btnDownExcel.Visible = false;
        btnDownMDB.Visible = false;
        btnOpenBatchCheckResult.Visible = false;
        btnDownExhangeExportData.Visible = false;
        btnImportLog.Visible = false;
        btnDownZip.Visible = false;
        btnSaveFile.Visible = false;
        // Compares the label that was just filled from 状态, so it sees the same string as the
        // column.
        if (lbl状态.Text == "完成")
        {
            // Each listed 类型 turns on one link. For 数据交换导出, btnDownExhangeExportData is shown, and
            // its click handler exports the 结果 bytes as Export.zip.
            switch (Data.Tables[0].Rows[0]["类型"].ToString())
            {
                case "获取MDB文件":
                    btnDownMDB.Visible = true;
                    break;
                case "获取Excel文件":
                    btnDownExcel.Visible = true;
                    break;
                case "获取CSV文件":
                    btnDownCSV.Visible = true;
                    break;
                case "获取ZIP文件":
                    btnDownZip.Visible = true;
                    // The link points at a static file named after the task key: 流水号 42 gives
                    // /DataFile/42.zip. Here MainRow, not Data, supplies the key.
                    btnDownZip.NavigateUrl = "/DataFile/" + MainRow["流水号"].ToString() + ".zip";
                    break;
                case "数据成批审核":
                    btnOpenBatchCheckResult.Visible = true;
                    break;
                case "数据交换导出":
                    btnDownExhangeExportData.Visible = true;
                    break;
                case "日志导入":
                    btnImportLog.Visible = true;
                    break;
                case "汇总数据":
                    btnShowTotal.Visible = true;
                    break;
                case "获取数据文件":
                     btnSaveFile.Visible = true;
                    // For this type the decompressed 结果 is read as text, and that whole text
                    // becomes the link's address instead of being offered as a download.
                    MemoryStream ms = new MemoryStream(OftenFunction.DeCompressBytes(GetSqlFun("select 结果 from n_task where 流水号=" + SignStr(KeyValues[0].ToString())) as byte[]));
                    StreamReader DataSR = new StreamReader(ms);
                    btnSaveFile.NavigateUrl = DataSR.ReadToEnd();
                    break;
                default:
                    // Other types show 结果 as text only when the column yields a byte array. A null
                    // or non-byte value leaves tdErrorMessage with its initial content.
                    byte[] data = GetSqlFun("select 结果 from n_task where 流水号=" + SignStr(KeyValues[0].ToString())) as byte[];
                    if (data != null)
                    {
                        MemoryStream ms2 = new MemoryStream(OftenFunction.DeCompressBytes(data));
                        StreamReader DataSR2 = new StreamReader(ms2);
                        // The text is HTML-encoded first, and the line breaks and spaces are
                        // swapped afterwards, so the inserted <br> and &nbsp; are not themselves
                        // escaped.
                        tdErrorMessage.InnerHtml = HttpUtility.HtmlEncode(DataSR2.ReadToEnd()).Replace("\r\n", "<br>").Replace(" ", "&nbsp;");
                    }
                    break;
            }
        }
        else if (lbl状态.Text == "出现错误")
        {
            // On error status, 结果 holds the message text. It is decoded and formatted the same way
            // as in the default branch above.
            MemoryStream ms = new MemoryStream(OftenFunction.DeCompressBytes(GetSqlFun("select 结果 from n_task where 流水号=" + SignStr(KeyValues[0].ToString())) as byte[]));
            StreamReader DataSR = new StreamReader(ms);
            tdErrorMessage.InnerHtml = HttpUtility.HtmlEncode(DataSR.ReadToEnd()).Replace("\r\n", "<br>").Replace(" ", "&nbsp;");
        }
    }

    /// <summary>
    /// Streams the decompressed 结果 as an attachment named AFileName, URL-encoded as UTF-8.
    /// Response.End then stops the request, so no page markup follows the file bytes.
    /// </summary>
    private void Export(string AFileName)
    {
        Response.ContentType = "application/octet-stream";
        Response.AppendHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(AFileName, System.Text.Encoding.UTF8) + ";charset=GB2312"); Response.BinaryWrite(OftenFunction.DeCompressBytes(Client.GetSqlFun("select 结果 from n_task where 流水号=" + SignStr(KeyValues[0].ToString())) as byte[]));
        Response.End();
    }
    /// <summary>
    /// The MDB, Excel and CSV handlers differ only in the download name. Each sends the same 结果
    /// bytes.
    /// </summary>
    protected void btnDownMDB_Click(object sender, EventArgs e)
    {
        Export("Export.mdb");
    }
    protected void btnDownExcel_Click(object sender, EventArgs e)
    {
        Export("Export.xls");
    }
    protected void btnDownCSV_Click(object sender, EventArgs e)
    {
        Export("Export.csv");
    }
    protected void btnOpenBatchCheckResult_Click(object sender, EventArgs e)
    {
        // This local DataSet shadows the inherited Data, so the page's own task row is left
        // untouched.
        DataSet Data = new DataSet();
        MemoryStream ms = new MemoryStream(OftenFunction.DeCompressBytes(GetSqlFun("select 结果 from n_task where 流水号=" + SignStr(KeyValues[0].ToString())) as byte[]));
        Data.ReadXml(ms);
        // The decompressed 结果 is read as XML and passed on through Session under
        // BatchCheckResultBrowse rather than in the URL.
        Session["BatchCheckResultBrowse"] = Data;
        // Emits a script that sends the browser to BatchCheckResultBrowse.aspx. The absolute
        // address joins the current request's scheme and authority with the 任务 module path.
        ClientScript.RegisterClientScriptBlock(typeof(string), "queryparam_01", "window.location.href='" + Request.Url.Scheme + "://" + Request.Url.Authority + LormeMex.Public.ClientBase.Current.GetWebModulePath("任务") + "/BatchCheckResultBrowse.aspx';", true);
    }
    /// <summary>
    /// Wired to btnDownExhangeExportData. Downloads the same 结果 bytes under the name Export.zip.
    /// </summary>
    protected void btnDownData_Click(object sender, EventArgs e)
    {
        Export("Export.zip");
    }
    protected void btnImportLog_Click(object sender, EventArgs e)
    {
        // The 结果 bytes are decompressed once here. The resulting stream then goes to
        // DeCompressDataSet to produce the DataSet stored below.
        MemoryStream ms = new MemoryStream(OftenFunction.DeCompressBytes(GetSqlFun("select 结果 from n_task where 流水号=" + SignStr(KeyValues[0].ToString())) as byte[]));
        DataSet data = OftenFunction.DeCompressDataSet(ms);
        // The DataSet travels to ImportLogBrowse.aspx through this Session key, followed by a
        // script redirect built like the batch-check one.
        Session["Task.ImportLogBrowse"] = data;
        ClientScript.RegisterClientScriptBlock(typeof(string), "importlog_01", "window.location.href='" + Request.Url.Scheme + "://" + Request.Url.Authority + LormeMex.Public.ClientBase.Current.GetWebModulePath("任务") + "/ImportLogBrowse.aspx';", true);
    }
    /// <summary>
    /// Empty override, so this page adds nothing in place of the base implementation.
    /// </summary>
    protected override void CreateWaitDiv() { }
    protected void btnShowTotal_Click(object sender, EventArgs e)
    {
        // Drops the first five characters and the last one of 任务名称: a 12-character name keeps the
        // six characters from index 5 to 10. A name shorter than six characters makes Substring
        // throw.
        string s = MainRow["任务名称"].ToString().Substring(5, MainRow["任务名称"].ToString().Length - 6);
        // The remainder is split on '.': s1 is the text before the first dot and s2 the text after
        // it up to any second dot. Without a dot, index 1 throws.
        string s1 = s.Split('.')[0], s2 = s.Split('.')[1];
        string url = GlobalFunction.GetElementURL(s1, s2);
        // Redirect ends the current response after sending the new location.
        Response.Redirect(url);
    }
}
