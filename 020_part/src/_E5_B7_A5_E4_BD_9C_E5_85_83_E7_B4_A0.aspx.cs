/*
 * Edits one work element record (the n_element row) on a bill page, with pickers for its module
 * and, for new elements, its role. A module may have a parameter settings page. The element's
 * parameters are held as a DataSet in session while a modal dialog edits that page. On save the
 * DataSet is written as XML into the Params column, and role links in n_RoleElement are inserted
 * or renamed. A second session key acts as a clipboard for copying Params between elements.
 */
using System;
using System.Web.SessionState;
using System.IO;
using System.Data;
using P;

using LormeMex.WebBase;

public partial class LormeMexWeb_www_modules_工作元素 : BillBase, System.Web.SessionState.IRequiresSessionState
{
    new protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            // Runs the module-change handler on first load to clear any staged parameters and set
            // up the extra-properties button; it ignores sender and e, so nulls are fine.
            bdd模块_SelectedIndexChanged(null, null);
            // The role picker shows only when creating, matching OnAfterSave, which inserts a role
            // link only for new elements.
            ddl角色.Visible = BillOperateType == LormeMex.Public.BillOperateType.New;
            ddl角色.DataSource = Client.GetDataTable("select Name from n_role order by Name");
            ddl角色.DataTextField = "Name";
            ddl角色.DataValueField = "Name";
            ddl角色.DataBind();
        }

        // The paste button appears only once something has been copied into the session clipboard.
        this.btnPaster.Visible = this.Session["Element.Clipbord.Data"] != null;
        
    }
    protected override void OnBeforeBindBillData(EventArgs e)
    {
        base.OnBeforeBindBillData(e);
        this.bdd模块.DataSource = Client.GetDataTable("select Name from n_Module order by Name");
        this.bdd模块.DataBind();
    }
    protected void bdd模块_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.GetBillData();
        // Staged parameters belong to the previous module, so a module change discards them.
        this.Session["Element_Define.ParamDataSet"] = null;
        // For module "M" this is GetWebModulePath("M") + "/M_ParamSetting.aspx"; the button is
        // shown only if that page exists on the server.
        string fileName = Client.GetWebModulePath(this.bdd模块.SelectedValue.ToString()) + "/" + this.bdd模块.SelectedValue.ToString() + "_ParamSetting.aspx";
        string httpFullFileName = Server.MapPath(fileName);
        if (System.IO.File.Exists(httpFullFileName))
        {
            this.btnEditAddition.Text = "编辑[" + this.bdd模块.SelectedValue.ToString() + "]的附加属性";
            this.btnEditAddition.Visible = true;
        }
        else
        {
            this.btnEditAddition.Visible = false;
        }

    }
    protected void btnEditAddition_Click(object sender, EventArgs e)
    {
        // The DataSet is built only on the first click; later clicks reuse the session copy,
        // keeping edits made in the dialog.
        if (this.Session["Element_Define.ParamDataSet"] == null)
        {
            DataSet ds = Client.GetModuleParamStruct(this.MainRow["ModuleName"].ToString());
             
            if (base.Data.Tables["n_element"].Rows[0]["Params"] != System.DBNull.Value)
            {
                MemoryStream ms = new MemoryStream(base.Data.Tables["n_element"].Rows[0]["Params"] as byte[] );

                try
                {
                    // IgnoreSchema loads only the stored data that fits the module's current
                    // structure; on a read error the message is shown and the partly filled
                    // DataSet is still staged.
                    ds.ReadXml(ms, XmlReadMode.IgnoreSchema);
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                }
            }
            this.Session["Element_Define.ParamDataSet"] = ds;
        }

        string fileName = System.Web.HttpUtility.UrlPathEncode(Client.GetWebModulePath(this.bdd模块.SelectedValue.ToString()) + "/" + this.bdd模块.SelectedValue.ToString() + "_ParamSetting.aspx");
        // The random query value makes each dialog URL differ, so the browser fetches the page
        // afresh.
        ClientScript.RegisterStartupScript(this.GetType(), "001", "window.showModalDialog('" + fileName + "?a=" + new Random().Next() + "','','resizable:yes;dialogHeight:600px;dialogWidth:800px;')", true);
    }

    /// <summary>
    /// These carry the new and original names from OnSaveQuery to OnAfterSave within the same save
    /// request.
    /// </summary>
    string strPreName, strName;
    protected override void OnSaveQuery(System.ComponentModel.CancelEventArgs e)
    {
        base.OnSaveQuery(e);
        strName = this.MainRow["Name"].ToString();

        if (BillOperateType == LormeMex.Public.BillOperateType.Modify)
        {
            strPreName = this.MainRow["Name", DataRowVersion.Original].ToString();
        }



        if (this.Session["Element_Define.ParamDataSet"] != null)
        {
            MemoryStream ms = new MemoryStream();
            (this.Session["Element_Define.ParamDataSet"] as DataSet).WriteXml(ms, XmlWriteMode.WriteSchema);
            // WriteSchema stores the structure along with the values; clearing the session copy
            // stops later saves from writing it again.
            Data.Tables["n_element"].Rows[0]["Params"] = ms.ToArray();
            this.Session["Element_Define.ParamDataSet"] = null;
        }

        
    }

    protected override void OnAfterSave()
    {
        base.OnAfterSave();
        if (BillOperateType == LormeMex.Public.BillOperateType.New)
        {
            Client.ExecuteSql("insert into n_RoleElement(RoleName,ElementName)Values(" + StringFunction.SignStr(this.ddl角色.SelectedValue) + "," + StringFunction.SignStr(strName) +")");
        }

        if (BillOperateType == LormeMex.Public.BillOperateType.Modify)
        {
            // On a rename, the existing role links are moved to the new name.
            if (strPreName != strName)
            {
                Client.ExecuteSql("update n_roleelement set ElementName=" + StringFunction.SignStr(this.strName) + " where ElementName=" + StringFunction.SignStr(this.strPreName));
            }
        }
    }

    protected void btnCopy_Click(object sender, EventArgs e)
    {
        if (this.Session["Element_Define.ParamDataSet"] == null)
        {
            // The clipboard holds the stored Params bytes when nothing is staged, otherwise the
            // staged DataSet with any unsaved dialog edits.
            this.Session["Element.Clipbord.Data"] = this.MainRow["Params"];
        }
        else
        {
            this.Session["Element.Clipbord.Data"] = this.Session["Element_Define.ParamDataSet"];
        }
        
    }
    protected void btnPaster_Click(object sender, EventArgs e)
    {
        // A copied DataSet goes into Params as OnSaveQuery writes a staged one.
        object data = this.Session["Element.Clipbord.Data"];
        if (data is DataSet)
        {
            MemoryStream ms = new MemoryStream();
            (data as DataSet).WriteXml(ms, XmlWriteMode.WriteSchema);
            data = ms.ToArray();
        }
        // Only the row is changed here; the value is persisted when the bill is saved.
        this.MainRow["Params"] = data;
        
    }
}
