/*
 * A label bound to one bill field. It shows the field's value as text, formatted with Format and
 * TextFormat through the conversions BillTextBox shares, and reads that text back the same way. It
 * reports read-only by default and marks errors with the shared background colour.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LormeMex.Public;

namespace LormeMex.WebBase.WebControls
{
  /// <summary>
  /// 单据标签
  /// </summary>
  [
  DefaultProperty("Text"),
  ToolboxData("<{0}:BillLabel runat=server></{0}:BillLabel>")
  ]
  public class BillLabel : System.Web.UI.WebControls.Label, IBillControl
  {
    private string FFieldName;
    private string FFormat = String.Empty;
    private TextFormat FTextFormat = TextFormat.None;
    /// <summary>
    /// Unlike the other bill controls, ReadOnly is kept apart from Enabled, so setting it does not
    /// grey the label.
    /// </summary>
    private bool FReadOnly = true;

    /// <summary>
    /// 字段名
    /// </summary>
    public string FieldName
    {
      get { return FFieldName; }
      set { FFieldName = value; }
    }

    /// <summary>
    /// 显示格式
    /// </summary>
    public string Format
    {
      get { return FFormat; }
      set { FFormat = value; }
    }

    /// <summary>
    /// 文本格式
    /// </summary>
    public TextFormat TextFormat
    {
      get { return FTextFormat; }
      set { FTextFormat = value; }
    }

    /// <summary>
    /// 字段值
    /// </summary>
    public object FieldValue
    {
      // An empty label gives DBNull; UpperCase or LowerCase changes the case of the text read
      // back.
      get { return BillTextBox.TextToValue(Text, TextFormat); }
      set { Text = BillTextBox.ValueToText(value, Format, TextFormat); }
    }

    /// <summary>
    /// 只读，标签只显示，缺省为只读
    /// </summary>
    public bool ReadOnly
    {
      get { return FReadOnly; }
      set { FReadOnly = value; }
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
