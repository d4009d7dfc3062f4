/*
 * Extends the standard Panel only by making its view state reachable from code outside the
 * control.
 */
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace LormeMex.WebBase.WebControls
{
	/// <summary>
	/// Имеет ViewState
	/// </summary>
	[
	DefaultProperty("Text"),
	ToolboxData("<{0}:PanelEx runat=server></{0}:PanelEx>")
	]
	public class PanelEx : System.Web.UI.WebControls.Panel
	{
		/// <summary>
		/// The new modifier hides the protected base member, and this getter returns that same
		/// StateBag.
		/// </summary>
		new public System.Web.UI.StateBag ViewState
		{
			get {return base.ViewState;}
		}
	}
}// LormeMex.WebBase.WebControls
