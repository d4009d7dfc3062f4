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
  /// 单据下拉列表
  /// </summary>
  [
  DefaultProperty("SelectedValue"),
  ToolboxData("<{0}:BillDropDownList runat=server></{0}:BillDropDownList>")
  ]
  public class BillDropDownList : System.Web.UI.WebControls.DropDownList, IBillControl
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
    /// 字段值，为选中项的值
    /// </summary>
    public object FieldValue
    {
      get { return GetFieldValue(this); }
      set { SetFieldValue(this, value); }
    }

    /// <summary>
    /// 列表控件的字段值（下拉列表与单选列表共用）
    /// </summary>
    internal static object GetFieldValue(ListControl AList)
    {
      if (AList.SelectedValue == String.Empty)
        return DBNull.Value;
      return AList.SelectedValue;
    }

    /// <summary>
    /// 设置列表控件的字段值（下拉列表与单选列表共用）
    /// </summary>
    internal static void SetFieldValue(ListControl AList, object AValue)
    {
      // The items are bound before the value (BillBase binds the page first); a value that
      // is not among them selects nothing.
      AList.ClearSelection();
      ListItem item = AList.Items.FindByValue(OftenFunction.SafeToString(AValue));
      if (item != null)
        item.Selected = true;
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
