/*
 * AnchorDesigner draws a design-time box showing "PopupWinAnchor" and the control's ID. The two
 * editor classes only pass Control or PopupWin to ControlsEditor's constructor.
 */
using System.Web.UI;

namespace P.Web.UI {
    public class AnchorDesigner : System.Web.UI.Design.ControlDesigner {
        public override string GetDesignTimeHtml() {
            return "<div style=\"padding:2px; background-color: ButtonFace;color:ButtonText; border-style:outset; border-width:1px; font: 75% 'Microsoft Sans Serif';\"><b>PopupWinAnchor</b> - " + ((Control)Component).ID + "</div>";
        }
    }

    public class AllControlsEditor : ControlsEditor {
        public AllControlsEditor() : base(typeof(Control)) { }
    }

    public class PopupControlsEditor : ControlsEditor {
        public PopupControlsEditor() : base(typeof(PopupWin)) { }
    }
}
