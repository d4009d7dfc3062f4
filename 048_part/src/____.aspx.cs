/*
 * Validates and classifies a statistics-agency record before it is saved, using the current
 * department's category and code read from client global values. OnSaveQuery runs the base check,
 * then requires the first row's Code to be 12 characters and to share the prefix that the
 * department's level permits; otherwise it cancels the save and shows the collected message. For
 * appends and updates it then sets the row's Category from the trailing zeros of the code.
 * CheckValid代码 applies the same prefix rule to any code string and returns a flag instead of a
 * message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.Public;
using LormeMex.WebBase;

public partial class LormeMexWeb_www_modules_统计机构 : BillBase
{
  protected void Page_Load(object sender, EventArgs e)
  {

  }

  /// <summary>
  /// Returns false when ACode lacks the prefix the department's category permits: 2 characters for
  /// 省, 4 for 市, 6 for 县, 9 for 镇街, none for 国家. Substring throws if ACode or the department code
  /// is shorter than that prefix.
  /// </summary>
  private bool CheckValid代码(string ACode)
  {
    bool b = true;
    switch (LormeMexPageBase.Client.GetGlobalValue("部门类别").ToString())
    {
      case "国家":
        break;
      case "省":
        if (ACode.Substring(0,2) != LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0,2))
          b = false;
        break;
      case "市":
        if (ACode.Substring(0,4) != LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0,4))
          b = false;
        break;
      case "县":
        if (ACode.Substring(0,6) != LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0,6))
          b = false;
        break;
      case "镇街":
        if (ACode.Substring(0,9) != LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0,9))
          b = false;
        break;
      // Any category outside the listed ones requires the whole code to equal the department code.
      default:
       if (ACode != LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString())
          b = false;
        break;
    }
    return b;

  }

  protected override void OnSaveQuery(System.ComponentModel.CancelEventArgs e)
  {
    base.OnSaveQuery(e);

    string msgStr = string.Empty;

    // The length check comes first, so the Substring calls below never run past a short code.
    if (Data.Tables[0].Rows[0]["Code"].ToString().Length == 12)
    {
      switch (LormeMexPageBase.Client.GetGlobalValue("部门类别").ToString())
      {
        case "国家":
          break;
        case "省":
          if (Data.Tables[0].Rows[0]["Code"].ToString().Substring(0, 2) != LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 2))
            msgStr += "统计局代码必须以" + LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 2) + "开头<br>";
          break;
        case "市":
          if (Data.Tables[0].Rows[0]["Code"].ToString().Substring(0, 4) != LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 4))
            msgStr += "统计局代码必须以" + LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 4) + "开头<br>";
          break;
        case "县":
          if (Data.Tables[0].Rows[0]["Code"].ToString().Substring(0, 6) != LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 6))
            msgStr += "统计局代码必须以" + LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 6) + "开头<br>";
          break;
        case "镇街":
          if (Data.Tables[0].Rows[0]["Code"].ToString().Substring(0, 9) != LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 9))
            msgStr += "统计局代码必须以" + LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 9) + "开头<br>";
          break;
        // As in CheckValid代码, an unlisted category needs an exact match rather than a prefix.
        default:
          if (Data.Tables[0].Rows[0]["Code"].ToString() != LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString())
            msgStr += "统计局代码必须是" + LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString() + "<br>";
          break;
      }

    }
    else
    {
      msgStr += "代码必须 = 12位";
    } 

    // Any collected message sets e.Cancel, which stops the save, and shows all messages at once.
    if (msgStr != string.Empty)
    {
      e.Cancel = true;
      ShowErrorMessage(msgStr);
      return;
    }

    // Reaching here means Code is 12 characters, so Substring(9) and the shorter offsets are in
    // range.
    if (this.BillOperateType == LormeMex.Public.BillOperateType.Append || this.BillOperateType == LormeMex.Public.BillOperateType.Update)
    {
      // Levels are tested from the widest down, so the first all-zero tail decides: 110000000000
      // gives 省, 110100000000 gives 市, 110101000000 gives 县, 110101001000 gives 镇街, and any other
      // code gives 居村.
      if (Data.Tables[0].Rows[0]["Code"].ToString().Substring(2) == "0000000000")
      {
        Data.Tables[0].Rows[0]["Category"] = "省";
      }
      else if (Data.Tables[0].Rows[0]["Code"].ToString().Substring(4) == "00000000")
        Data.Tables[0].Rows[0]["Category"] = "市";
      else if (Data.Tables[0].Rows[0]["Code"].ToString().Substring(6) == "000000")
        Data.Tables[0].Rows[0]["Category"] = "县";
      else if (Data.Tables[0].Rows[0]["Code"].ToString().Substring(9) == "000")
        Data.Tables[0].Rows[0]["Category"] = "镇街";
      else
        Data.Tables[0].Rows[0]["Category"] = "居村";
    }

  }
}
