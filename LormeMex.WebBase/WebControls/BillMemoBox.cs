/*
 * A bill text box rendered as a multi-line text area; field binding, formatting and error display
 * come from BillTextBox.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LormeMex.WebBase.WebControls
{
  /// <summary>
  /// 单据多行文本框
  /// </summary>
  [
  DefaultProperty("Text"),
  ToolboxData("<{0}:BillMemoBox runat=server></{0}:BillMemoBox>")
  ]
  public class BillMemoBox : BillTextBox
  {
    /// <summary>
    /// 构造函数
    /// </summary>
    public BillMemoBox()
    {
      TextMode = TextBoxMode.MultiLine;
    }
  }
}
