using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using LormeMex.WebBase;

using Header;

namespace LormeMex.WebBase.WebControls
{
	/// <summary>
	/// None is the default value of this enum, leaving input case unchanged.
	/// </summary>
	public enum TextFormat {None, UpperCase, LowerCase}
}
