/*
 * Edits the calculated columns of the record-list element named by the query-string value E. On
 * first load it runs the element's SQL to list the source columns in a drop-down, then loads the
 * element's config, stores it in Session under a key built from E, and binds its calculated-column
 * table to the grid. On postback the config comes back from Session. The add, update and delete
 * handlers change it in place and rebind the grid, and OK saves it through Client and closes the
 * window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;
using LormeMex.Public;

public partial class LormeMexWeb_www_modules__common_记录列表_ExpressColumn : LormeMex.WebBase.LormeMexPageBase
{
    /// <summary>
    /// Set by Page_Load on every request, either freshly loaded or read from Session, so the
    /// handlers depend on Page_Load running first.
    /// </summary>
    RecordBrowseTermConfig ConfigData = null;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string ElementName = Request.QueryString["E"];

            DataSet ElementParam = Client.GetElementParam(ElementName);
            String DatabaseName = P.OftenFunction.SafeToString(ElementParam.Tables["SelectParam"].Rows[0]["DatabaseName"]); ;

            string SQL = ElementParam.Tables["SelectParam"].Rows[0]["SQL"].ToString();
            // The where 1=2 filter returns no rows, so only the schema of the element's query is
            // fetched, giving its column names.
            DataTable dt = Client.GetDataTable(P.OftenFunction.SafeToString(DatabaseName), "select * from (" + SQL + ") QueryParam where 1=2");

            DataTable ColumnDataTable = new DataTable("指标列表");
            ColumnDataTable.Columns.Add("名称", typeof(string));
            foreach (DataColumn Column in dt.Columns)
            {
                ColumnDataTable.Rows.Add(Column.ColumnName);
            }
            ddlColumns.DataSource = ColumnDataTable;
            ddlColumns.DataTextField = "名称";
            ddlColumns.DataValueField = "名称";
            ddlColumns.DataBind();

            tdTitle.InnerText = ElementName + "的计算列定义";
            ConfigData = Client.GetRecordBrowseElementConfig(ElementName);
            Session["记录列表.ExpressColumn.Data." + ElementName] = ConfigData;

            dbgLeft.DataSource = ConfigData.计算列;
            if(ConfigData.计算列.Count>0)
                dbgLeft.SelectedIndex = 0 ;
            dbgLeft.DataBind();
            // Called directly to sync the detail panel with the selection; with no rows
            // SelectedIndex stays -1 and the panel is hidden.
            dbgLeft_SelectedIndexChanged(null, null);
        }
        else
        {
            ConfigData = Session["记录列表.ExpressColumn.Data." + Request.QueryString["E"]] as RecordBrowseTermConfig;
        }
        
    }
    protected void btnOk_Click(object sender, EventArgs e)
    {
        Client.SetRecordBrowseElementConfig(Request.QueryString["E"], ConfigData);
        this.ClientScript.RegisterClientScriptBlock(typeof(string), "btnOk", "window.close();window.returnValue=true;", true);
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        string nameBase = "新名称";
        string name = string.Empty;
        int loopVar = 1;
        // Finds the first unused name: with 新名称1 and 新名称2 taken, loopVar reaches 3 and 新名称3 is
        // added.
        while (true)
        {
            name = nameBase + loopVar.ToString();
            if (ConfigData.计算列.FindBy名称(name) == null)
                break;
            loopVar++;
        }
        ConfigData.计算列.Add计算列Row(name, string.Empty);
        dbgLeft.DataSource = ConfigData.计算列;
        dbgLeft.SelectedIndex = ConfigData.计算列.Count - 1;
        dbgLeft.DataBind();
        dbgLeft_SelectedIndexChanged(null, null);
    }
    protected void dbgLeft_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (dbgLeft.SelectedIndex >= 0)
        {
            tabDetail.Visible = true;
            edtExpress.Text = ConfigData.计算列[dbgLeft.SelectedIndex].表达式;
            edtName.Text = ConfigData.计算列[dbgLeft.SelectedIndex].名称;
        }
        else
        {
            tabDetail.Visible = false;
        }
    }
    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        object sameNameRow = ConfigData.计算列.FindBy名称(edtName.Text);
        // A name passes only if it is not a source column and is either unused or already belongs
        // to the selected row, so keeping a row's own name is allowed.
        if (ddlColumns.Items.FindByValue(edtName.Text) == null
            && (sameNameRow == null || sameNameRow == (object)ConfigData.计算列[dbgLeft.SelectedIndex]))
        {
            // Words are matched as substrings in any letter case, so an expression containing
            // "Selected" is refused too.
            if (this.edtExpress.Text.IndexOf("select", StringComparison.OrdinalIgnoreCase) >= 0
                || this.edtExpress.Text.IndexOf("update", StringComparison.OrdinalIgnoreCase) >= 0
                || this.edtExpress.Text.IndexOf("delete", StringComparison.OrdinalIgnoreCase) >= 0
                || this.edtExpress.Text.IndexOf("insert", StringComparison.OrdinalIgnoreCase) >= 0
                || this.edtExpress.Text.IndexOf("execute", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                this.ShowErrorMessage("表达式不能含有Select、Update、Delete、Insert、Execute等字样");
                return;
            }
            ConfigData.计算列[dbgLeft.SelectedIndex].名称 = edtName.Text;
            ConfigData.计算列[dbgLeft.SelectedIndex].表达式 = edtExpress.Text;
            dbgLeft.DataSource = ConfigData.计算列;
            dbgLeft.DataBind();
        }
        else
        {
            this.ShowErrorMessage("名称:[" + edtName.Text + "]的字段已经存在");
        }
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        ConfigData.计算列[dbgLeft.SelectedIndex].Delete();
        // AcceptChanges drops the deleted row from the table, so Count and row indexes shift at
        // once.
        ConfigData.AcceptChanges();
        // Keeps the selection in range: deleting index 2 of 3 rows moves it to 1, and deleting the
        // only row gives -1, which hides the details.
        dbgLeft.SelectedIndex = Math.Min(dbgLeft.SelectedIndex, ConfigData.计算列.Count - 1);
        dbgLeft.DataSource = ConfigData.计算列;
        dbgLeft.DataBind();
        dbgLeft_SelectedIndexChanged(null, null);
    }
}
