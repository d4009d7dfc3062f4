/*
 * A bill page for table check settings that hands a stored expression to another page through
 * session state. Before bill data binds, ddlTableName is filled with every Name in
 * n_TableCheckSetting. On load under the element "单条审核", and on btnExecute clicks, it looks up the
 * ElementName configured for the row's TableName and reads the expression text from BatchTerm, or
 * from Term when BatchTerm is null. It then stores it with DisplayLabel in a RecordBrowserParam
 * under a new GUID session key and builds that element's URL from the key.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LormeMex.Public;
using LormeMex.WebBase;
using LormeMex.WebBase.WebControls;

public class LormeMexWeb_www_modules_审核条件 : LormeMex.WebBase.BillBase, IRequiresSessionState
{
    protected BillDropDownList ddlTableName;
    protected BillDropDownList bdd类别;
    protected BillTextBox BillTextBox3;
    protected BillCheckBox BillCheckBox1;
    protected BillCheckBox BillCheckBox2;
    protected BillTextBox BillTextBox2;
    protected BillTextBox BillTextBox1;
    protected BillMemoBox BillMemoBox1;
    protected BillMemoBox BillMemoBox2;
    protected BillMemoBox BillMemoBox3;
    protected LinkButton btnExecute;
    protected LinkButton LinkButton2;
    protected LinkButton Linkbutton4;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only this element name sends the user straight on; any other element shows the page
        // normally.
        if (this.ElementName == "单条审核")
        {
        	string elementurl = LormeMexPageBase.Client.GetSqlFun( "select n_TableCheckSetting.ElementName " +
"from n_TableCheckSetting where n_TableCheckSetting.Name ="+this.SignStr(this.MainRow["TableName"].ToString())).ToString();
            string exp;
            MemoryStream ms;
            // BatchTerm takes precedence, and Term is read only when BatchTerm is DB null.
            if (MainRow["BatchTerm"] != DBNull.Value)
            {
                ms = new MemoryStream(MainRow["BatchTerm"] as byte[]);
            }
            else
            {
                ms = new MemoryStream(MainRow["Term"] as byte[]);
            }
            // StreamReader decodes the bytes as UTF-8 unless a byte order mark names another
            // encoding.
            StreamReader sr = new StreamReader(ms);
            exp = sr.ReadToEnd();
            sr.Close();
            RecordBrowserParam rb = new RecordBrowserParam();
            rb.参数.Add参数Row(this.MainRow["DisplayLabel"].ToString(), exp);
            // A new GUID key on each call keeps separate parameter sets from overwriting each
            // other in session.
            string tempid = System.Guid.NewGuid().ToString();
            Session[tempid] = rb;
            string url = GlobalFunction.GetElementURL(elementurl, tempid);     
            Response.Redirect(url);
        }
    }

    protected override void OnBeforeBindBillData(EventArgs e)
    {
        base.OnBeforeBindBillData(e);
        DataTable dt = LormeMexPageBase.Client.GetDataTable("select Name from n_TableCheckSetting order by Name");
        ddlTableName.DataSource = dt;
        ddlTableName.DataTextField = "Name";
        // Text and value are both Name, so the selected value is the key matched in the
        // ElementName lookup.
        ddlTableName.DataValueField = "Name";
        ddlTableName.DataBind();
    }
    protected void btnExecute_Click(object sender, EventArgs e)
    {
        // Unlike Page_Load, this reads MainRow only after GetBillData.
        this.GetBillData();
        string elementurl = LormeMexPageBase.Client.GetSqlFun( "select n_TableCheckSetting.ElementName " +
"from n_TableCheckSetting where n_TableCheckSetting.Name ="+this.SignStr(this.MainRow["TableName"].ToString())).ToString();
        string exp;
        MemoryStream ms;
        if (MainRow["BatchTerm"] != DBNull.Value)
        {
            ms = new MemoryStream(MainRow["BatchTerm"] as byte[]);
        }
        else
        {
            ms = new MemoryStream(MainRow["Term"] as byte[]);
        }
        StreamReader sr = new StreamReader(ms);
        exp = sr.ReadToEnd();
        sr.Close();
        RecordBrowserParam rb = new RecordBrowserParam();
        rb.参数.Add参数Row(this.MainRow["DisplayLabel"].ToString(), exp);
        string tempid = System.Guid.NewGuid().ToString();
        Session[tempid] = rb;
        string url = GlobalFunction.GetElementURL(elementurl, tempid);
        // Opens the target in a new window, so this page stays loaded.
        this.ClientScript.RegisterClientScriptBlock(typeof(string), "001", "window.open('" + url + "');", true);
    }
}
