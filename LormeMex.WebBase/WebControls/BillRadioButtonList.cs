/*
 * A radio button list bound to one bill field. Its value is the selected item's value, read and
 * set through the list helpers it shares with BillDropDownList. ReadOnly disables the list, and
 * errors show with the shared background colour.
 */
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
  /// 单据单选列表
  /// </summary>
  [
  DefaultProperty("SelectedValue"),
  ToolboxData("<{0}:BillRadioButtonList runat=server></{0}:BillRadioButtonList>")
  ]
  public class BillRadioButtonList : System.Web.UI.WebControls.RadioButtonList, IBillControl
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
      // With no item selected the value is DBNull. Setting a value that is not among the items
      // leaves none selected, so the items must be bound first.
      get { return BillDropDownList.GetFieldValue(this); }
      set { BillDropDownList.SetFieldValue(this, value); }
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
