/*
 * Event data holding one element name, which is given at construction and kept in a single field.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace LormeMex.WebBase
{
	#region PopupElementCloseEventArgs
	public class PopupElementCloseEventArgs : EventArgs
	{
		private string FElementName;
		public PopupElementCloseEventArgs(string AElementName)
		{
			FElementName = AElementName;
		}

		public string ElementName
		{
			// Writable, so any holder of these args can replace the name after construction.
			set {FElementName = value;}
			get {return FElementName;}
		}
	}
	#endregion
}// LormeMex.WebBase
