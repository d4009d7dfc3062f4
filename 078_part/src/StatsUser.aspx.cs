/*
 * Code-behind for a page that edits one user record. On load, it wires a link that opens a picker
 * for the office code and shows that office's name from n_dept. Before saving, it refuses a user
 * name already taken and an office code outside the current user's own area. It then rebuilds the
 * user's role rows from the chosen category and the office code. OnClientCall gives the page
 * script an office name for a typed code.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;

using LormeMex.Public;
using LormeMex.WebBase;
using LormeMex.WebBase.WebControls;

using System.Data;
using P;

public partial class LormeMexWeb_www_modules_统计人员 : BillBase
{
  protected override void OnInit(EventArgs e)
  {
    base.OnInit(e);
  }

  protected void Page_Load(object sender, EventArgs e)
  {
    // The picked code is written into the code box, and the page script then fetches its name; if
    // the picker returns null, the box is left unchanged.
    hy统计机构列表.Attributes["onclick"] = @"
      var Result = " + GlobalFunction.GetSelectElementRecordURL("统计机构维护", null, 800, 600) + @";
      if( Result != null )
      {
        edt统计机构代码.value=Result;
        获取统计机构名称();
      }";
      // Setting the URL to "#" stops the link from navigating, so only the script runs.
      hy统计机构列表.NavigateUrl = "#";

      lbl统计机构名称.Text = OftenFunction.SafeToString( Client.GetSqlFun("select name from n_dept where code=" + StringFunction.SignStr( MainRow["DeptCode"].ToString())));
  }

  /// <summary>
  /// Area levels match by code prefix: 2, 4, 6 or 9 characters. Any other level needs an exact
  /// match. For example, with level "市", base "1234..." and code "123456", the first four
  /// characters match and the result is true. A null or empty code is always rejected.
  /// </summary>
  private static bool CheckValid统计局代码(string 部门类别,string 部门代码, string ACode)
  {
    bool Result = true;
    if (ACode == null || ACode == string.Empty)
      return false;
    switch (部门类别)
    {
      case "省":
        if (ACode.Length < 2 || ACode.Substring(0, 2) != 部门代码.Substring(0, 2)) Result = false;
        break;
      case "市":
        if (ACode.Length < 4 || ACode.Substring(0, 4) != 部门代码.Substring(0, 4)) Result = false;
        break;
      case "县":
        if (ACode.Length < 6 || ACode.Substring(0, 6) != 部门代码.Substring(0, 6)) Result = false;
        break;
      case "镇街":
        if (ACode.Length < 9 || ACode.Substring(0, 9) != 部门代码.Substring(0, 9)) Result = false;
        break;
      default:
        if (ACode != 部门代码) Result = false;
        break;
    }
    return Result;
  }

  protected override void OnSaveQuery(CancelEventArgs e)
  {
    base.OnSaveQuery(e);
    // && binds tighter than ||. On update, keeping the original name counts zero, so only a rename
    // to a taken name fails.
    if (BillOperateType == BillOperateType.Insert 
      && (int)(GetSqlFun("Select count(*) from n_user where Name=" + SignStr( MainRow["Name"].ToString()))) > 0 
      || BillOperateType == BillOperateType.Update 
      && (int)(GetSqlFun(String.Format("Select count(*) from n_user where Name={0} and Name <> {1}",SignStr(MainRow["Name"].ToString()),SignStr(MainRow["Name",DataRowVersion.Original].ToString()) ))) > 0
      )
    {
      ShowErrorMessage("用户名:" + MainRow["Name"].ToString() + "已经存在");
      e.Cancel = true;
    }

    // This check runs even after a duplicate-name failure, so both messages can show. The role
    // rebuild below also runs when e.Cancel is set.
    if (!CheckValid统计局代码(Client.GetGlobalValue("部门类别").ToString(),Client.GetGlobalValue("部门代码").ToString(), MainRow["DeptCode"].ToString()))
    {
      ShowErrorMessage("所属统计机构填写不正确，只能填写本级或下级机构代码");
      e.Cancel = true;
    }

    if (BillOperateType == BillOperateType.Insert || BillOperateType == BillOperateType.Update )
    {
      // Existing role rows are marked deleted and then rebuilt from the current category and
      // office code, so a changed category or office does not keep its old roles. The rows are
      // walked as a list: deleting a row added by an earlier, refused save removes it.
      foreach (DataRow dr in Data.Tables["n_userrole"].Select())
      {
        dr.Delete();
      }
      // Each row is {user name, role}, in that column order.
      Data.Tables["n_userrole"].Rows.Add(new object[] { Data.Tables["n_user"].Rows[0]["Name"], "公共" });
      Data.Tables["n_userrole"].Rows.Add(new object[] { Data.Tables["n_user"].Rows[0]["Name"], ddlCategory.SelectedItem.Text });
      string s = ddlCategory.SelectedValue;

      if (StringFunction.In(s, new string[] { "G1", "G2", "J1", "J2", "S1", "S2", "D1", "D2", "F1", "F2", "T" } ) ) 
      {
        Data.Tables["n_userrole"].Rows.Add(new object[] { Data.Tables["n_user"].Rows[0]["Name"], "专业公共" });
      }

      // Longer zero suffixes are tested first, because a code ending in ten zeros also ends in
      // eight, six and three. A code with fewer than three trailing zeros gets no level role.
      if (Data.Tables[0].Rows[0]["DeptCode"].ToString().EndsWith("0000000000") )
      {
        Data.Tables["n_userrole"].Rows.Add(new object[] { Data.Tables["n_user"].Rows[0]["Name"], ddlCategory.SelectedItem.Text + "-省级" }); 
        return;
      }
      if (Data.Tables[0].Rows[0]["DeptCode"].ToString().EndsWith("00000000") )
      {
        Data.Tables["n_userrole"].Rows.Add(new object[] { Data.Tables["n_user"].Rows[0]["Name"], ddlCategory.SelectedItem.Text + "-市级" });
        return;
      }         
      if (Data.Tables[0].Rows[0]["DeptCode"].ToString().EndsWith("000000"))
      {
        Data.Tables["n_userrole"].Rows.Add(new object[] { Data.Tables["n_user"].Rows[0]["Name"], ddlCategory.SelectedItem.Text + "-县级" });
        return;
      }             
      if (Data.Tables[0].Rows[0]["DeptCode"].ToString().EndsWith("000"))
      {
        Data.Tables["n_userrole"].Rows.Add(new object[] { Data.Tables["n_user"].Rows[0]["Name"], ddlCategory.SelectedItem.Text + "-镇级" });
      }
    }

  }

  protected override string OnClientCall(string eventArgument)
  {
    object o = Client.GetSqlFun("select name from n_dept where code=" + StringFunction.SignStr(eventArgument) );
    if (o == null)
      return "(无效的代码)";

    return o.ToString();
  }
}
