using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LormeMex.Public;

namespace LormeMex.WebBase.WebControls
{
  /// <summary>
  /// 单据文本框
  /// </summary>
  [
  DefaultProperty("Text"),
  ToolboxData("<{0}:BillTextBox runat=server></{0}:BillTextBox>")
  ]
  public class BillTextBox : System.Web.UI.WebControls.TextBox, IBillControl
  {
    /// <summary>
    /// 错误显示的背景色
    /// </summary>
    internal const string ErrorUIColor = "#FFC0C0";

    private string FFieldName;
    private string FFormat = String.Empty;
    private TextFormat FTextFormat = TextFormat.None;

    /// <summary>
    /// 字段名
    /// </summary>
    public string FieldName
    {
      get { return FFieldName; }
      set { FFieldName = value; }
    }

    /// <summary>
    /// 显示格式，如 "0"、"yyyy'-'MM'-'dd"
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
      get
      {
        // A bill keeps long texts (a message's 内容, a rule's Term) in binary columns: there the
        // text goes back as its bytes.
        object value = TextToValue(Text, TextFormat);
        BillBase bill = Page as BillBase;
        DataColumn column = bill == null || bill.Data == null ? null : bill.MainTable.Columns[FieldName];
        if (value is string && column != null && column.DataType == typeof(byte[]))
          return P.OftenFunction.StringToByteArray((string)value);
        // A key text column holds no null: left empty (a new record's key not yet typed), it is
        // the empty text.
        if (value == DBNull.Value && column != null && !column.AllowDBNull && column.DataType == typeof(string))
          return String.Empty;
        return value;
      }
      set { Text = ValueToText(value, Format, TextFormat); }
    }

    /// <summary>
    /// 错误显示
    /// </summary>
    public bool ErrorUI
    {
      get { return GetErrorUI(this); }
      set { SetErrorUI(this, value); }
    }

    /// <summary>
    /// 控件是否显示为错误（各单据控件共用）
    /// </summary>
    internal static bool GetErrorUI(WebControl AControl)
    {
      return AControl.Style[HtmlTextWriterStyle.BackgroundColor] == ErrorUIColor;
    }

    /// <summary>
    /// 设置控件的错误显示（各单据控件共用）
    /// </summary>
    internal static void SetErrorUI(WebControl AControl, bool AValue)
    {
      if (AValue)
        AControl.Style[HtmlTextWriterStyle.BackgroundColor] = ErrorUIColor;
      else
        AControl.Style.Remove(HtmlTextWriterStyle.BackgroundColor);
    }

    /// <summary>
    /// 字段值转换为显示文本
    /// </summary>
    internal static string ValueToText(object AValue, string AFormat, TextFormat ATextFormat)
    {
      if (AValue == null || AValue == DBNull.Value)
        return String.Empty;
      if (AValue is byte[])
        return P.OftenFunction.ByteArrayToString((byte[])AValue);
      // A const text is shown as it is stored; otherwise a format, where given, is applied to
      // values that take one (numbers, dates): 12.0 with "0" shows "12".
      if (ATextFormat != TextFormat.@const && AFormat != null && AFormat != String.Empty && AValue is IFormattable)
        return ((IFormattable)AValue).ToString(AFormat, null);
      return AValue.ToString();
    }

    /// <summary>
    /// 显示文本转换为字段值
    /// </summary>
    internal static object TextToValue(string AText, TextFormat ATextFormat)
    {
      // An empty text is no value. Any other text goes back as text; the row's column converts
      // it to its own type ("2023-01-05" into a date column).
      if (AText == null || AText == String.Empty)
        return DBNull.Value;
      switch (ATextFormat)
      {
        case TextFormat.UpperCase:
          return AText.ToUpper();
        case TextFormat.LowerCase:
          return AText.ToLower();
        default:
          return AText;
      }
    }
  }
}
