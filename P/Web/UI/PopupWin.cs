using System.Web.UI.WebControls;

namespace P.Web.UI {
    /// <summary>
    /// 弹出窗口控件；PopupControlsEditor 按这个类型列出页面上的弹出窗口。
    /// </summary>
    public class PopupWin : WebControl {
    }
}
