/*
 * A modal page edits the list of manageable table names held in a session DataSet. On first load
 * it shows those names one per line. On OK it checks every entered name against the tables of all
 * Bill modules before rewriting the list. Cancel closes the dialog without changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using LormeMex.WebBase;


public class LormeMexWeb_www_modules__common_数据管理_数据管理_ParamSetting : LormeMexPageBase, IRequiresSessionState
{
  protected TextBox edtTables;
  protected LinkButton btnOk;
  protected LinkButton btnCancel;
  protected HtmlForm form1;

  protected void Page_Load(object sender, EventArgs e)
  {
    if (!IsPostBack)
      {
      DataSet d = Session["Element_Define.ParamDataSet"] as DataSet;
      string tables = string.Empty;
      // Rows are joined with "\n", so rows A and B become "A\nB", one name per text box line.
      foreach (DataRow row in d.Tables["能管理的表"].Rows)
        {
        if (tables == string.Empty)
          tables = row["名称"].ToString();
        else
          tables = tables + "\n" + row["名称"].ToString();
        }
      edtTables.Text = tables;
      }
  }

  protected void btnCancel_Click(object sender, EventArgs e)
  {
    ModalCancel();
  }
  protected void btnOk_Click(object sender, EventArgs e)
  {
    DataTable modules = Client.GetDataSet("Select Name from n_module where MType='Bill'").Tables[0];
    List<string> alltables = new List<string>();
    foreach (DataRow row in modules.Rows)
      {
      // Each module's structure DataSet contributes all its table names, and a name shared by
      // several modules is kept more than once.
      DataSet d = Client.GetModuleStructDataSet(row["Name"].ToString());
      foreach (DataTable t in d.Tables)
        alltables.Add(t.TableName);
      }
    alltables.Sort();

    {
    DataSet d = Session["Element_Define.ParamDataSet"] as DataSet;
    {
      string errortables = string.Empty;
      // The table is cleared and rewritten only after every name passes validation, because the
      // session holds the same DataSet object.
      string[] names = edtTables.Text.Replace("\r\n", "\n").Split('\n');
      foreach (string s in names)
        {
        // Matching is exact and case-sensitive, and each unknown name is collected so all of them
        // are reported at once.
        if (alltables.IndexOf(s) < 0)
          errortables = errortables + s + "<br>";
        }
      if (errortables != string.Empty)
        {
        ShowErrorMessage("有错误的表名:\n" + errortables);
        return;
        }
      d.Tables["能管理的表"].Clear();
      foreach (string s in names)
        d.Tables["能管理的表"].Rows.Add(s);
      Session["Element_Define.ParamDataSet"] = d;
      ModalOk();
      }
    }
  }
}
