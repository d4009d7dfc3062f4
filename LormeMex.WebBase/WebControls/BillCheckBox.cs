using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LormeMex.Public;
using P;

namespace LormeMex.WebBase.WebControls
{
  /// <summary>
  /// 单据复选框
  /// </summary>
  [
  DefaultProperty("Text"),
  ToolboxData("<{0}:BillCheckBox runat=server></{0}:BillCheckBox>")
  ]
  public class BillCheckBox : System.Web.UI.WebControls.CheckBox, IBillControl
  {
    private string FFieldName;

    /// <summary>
    /// 字段名
    /// </summary>
    public string FieldName
    {
      get { return FFieldName; }
      set { FFieldName = value; }
    }

    /// <summary>
    /// 字段值
    /// </summary>
    public object FieldValue
    {
      get
      {
        // A field bound as a boolean gets a boolean back; flag fields stored as text or numbers
        // get "1" or "0".
        if (ViewState["BillCheckBox.Boolean"] != null && (bool)ViewState["BillCheckBox.Boolean"])
          return Checked;
        return Checked ? "1" : "0";
      }
      set
      {
        ViewState["BillCheckBox.Boolean"] = value is bool;
        if (value is bool)
          Checked = (bool)value;
        else
          Checked = OftenFunction.SafeToString(value) == "1";
      }
    }

    /// <summary>
    /// 只读
    /// </summary>
    public bool ReadOnly
    {
      get { return !Enabled; }
      set { Enabled = !value; }
    }

    /// <summary>
    /// 错误显示
    /// </summary>
    public bool ErrorUI
    {
      get { return BillTextBox.GetErrorUI(this); }
      set { BillTextBox.SetErrorUI(this, value); }
    }
  }
}
