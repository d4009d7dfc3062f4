/*
 * Edits a summary-table element record. On first load it either runs the element named by the
 * record or fills the category box. Saving restores the category prefix and module name, and
 * serializes any parameter DataSet held in session into the element's Params bytes. The define
 * button prepares that session DataSet and opens a settings dialog, while copy and paste move
 * Params bytes between records through another session slot.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using LormeMex.WebBase;

public partial class LormeMexWeb_www_modules_附加汇总表 : BillBase, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // For this element name the page only runs the named element and skips the form setup
            // below.
            if (this.ElementName == "打开附加汇总表")
            {
                GlobalFunction.ExecuteElement(this.MainRow["Name"].ToString());
                return;
            }
            if (this.MainRow["Category"].ToString().StartsWith(@"(附加汇总表)\"))
            {
                // The prefix is 8 characters long, so "(附加汇总表)\月报" shows as "月报".
                edt类别.Text = this.MainRow["Category"].ToString().Substring(8);
            }
            // Clearing this on first load keeps a parameter set left over from an earlier page
            // from being saved into this record.
            Session["Element_Define.ParamDataSet"] = null;
        }
        // This runs on every request, so paste is enabled only after some record has been copied
        // in this session.
        btnPaster.Enabled = (Session["附加汇总表.复制.Data"] != null);
    }

    protected override void OnSaveQuery(System.ComponentModel.CancelEventArgs e)
    {
        base.OnSaveQuery(e);
        if (this.BillOperateType == LormeMex.Public.BillOperateType.Add || this.BillOperateType == LormeMex.Public.BillOperateType.Edit)
        {
            MainRow["Category"] = @"(附加汇总表)\" + edt类别.Text;
            MainRow["ModuleName"] = "汇总表";
        }
        if (Session["Element_Define.ParamDataSet"] != null)
        {
            MemoryStream mem = new MemoryStream();
            (Session["Element_Define.ParamDataSet"] as DataSet).WriteXml(mem, XmlWriteMode.WriteSchema);
            Data.Tables["n_element"].Rows[0]["Params"] = mem.ToArray();
            // After serialization the slot is cleared, so a later save does not write the same set
            // again.
            Session["Element_Define.ParamDataSet"] = null;
        }
    }
    protected void btnDefine_Click(object sender, EventArgs e)
    {
        // An existing session DataSet is reused, so repeated clicks do not reload it from the
        // record.
        if (Session["Element_Define.ParamDataSet"] == null)
        {
            DataSet ds = Client.GetModuleParamStruct("汇总表");
            if (Data.Tables["n_element"].Rows[0]["Params"] != DBNull.Value)
            {
                MemoryStream ms = new MemoryStream(Data.Tables["n_element"].Rows[0]["Params"] as byte[]);
                try
                {
                    // Stored values are read into the module's table structure; on failure the
                    // error is shown and the partly filled set is still kept.
                    ds.ReadXml(ms, XmlReadMode.IgnoreSchema);
                }
                catch (Exception ex)
                {
                    this.ShowErrorMessage(ex.Message);
                }
            }

            Session["Element_Define.ParamDataSet"] = ds;
        }

        string remoteUrl = LormeMexPageBase.Client.GetWebModulePath("汇总表") + "/汇总表_ParamSetting.aspx";
        // The random a= value gives each opening a different URL.
        Page.ClientScript.RegisterStartupScript(this.GetType(), "001", 
            "window.showModalDialog('" + remoteUrl + "?a=" + new Random().Next().ToString() + "','','resizable:yes;dialogHeight:600px;dialogWidth:800px;')", true);
    }
    protected void btnCopy_Click(object sender, EventArgs e)
    {
        Session["附加汇总表.复制.Data"] = this.MainRow["Params"];
    }
    protected void btnPaster_Click(object sender, EventArgs e)
    {
        MainRow["Params"] = Session["附加汇总表.复制.Data"];
        if (Session["Element_Define.ParamDataSet"] != null)
        {
            // Clearing this keeps OnSaveQuery from overwriting the pasted Params with an older
            // parameter set.
            Session["Element_Define.ParamDataSet"] = null;
        }
    }
}
