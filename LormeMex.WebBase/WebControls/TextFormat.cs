using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using LormeMex.WebBase;


namespace LormeMex.WebBase.WebControls
{
	/// <summary>
	/// None is the default value of this enum, leaving input case unchanged. const marks a
	/// code kept as it is stored: shown without the control's Format and returned as typed.
	/// </summary>
	public enum TextFormat {None, UpperCase, LowerCase, @const}
}
