/*
 * Renders a centered message page whose text comes from session state. The control tree is built
 * in code rather than from markup. It has an extra row, hidden by default, that announces the
 * window will close and then closes it.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;

namespace LormeMex.RunWeb.LormeMexWeb.www.Common
{
	public class MessageBox : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
	{
		protected HtmlForm Form1;
		protected HtmlTableCell TD1;
		protected HtmlTableRow trAutoClose;
		protected HtmlTableCell TD2;

		protected override void FrameworkInitialize()
		{
			base.FrameworkInitialize();
			// Building the tree here, after the base call and before the load phase, ensures TD1,
			// TD2 and trAutoClose are non-null when OnLoad fills them.
			BuildControlTree();
		}

		private void BuildControlTree()
		{
			Form1 = new HtmlForm();
			Form1.ID = "Form1";
			Form1.Controls.Add(new LiteralControl("\r\n    <table cellspacing=\"0\" cellpadding=\"0\" width=\"100%\" border=\"0\" height=\"100%\">\r\n      <tr>\r\n        <td align=\"center\">\r\n          <table cellpadding=\"0\" cellspacing=\"0\" border=\"0\">\r\n            <tr>\r\n              "));

			TD1 = new HtmlTableCell("td");
			TD1.Attributes["class"] = "myTitle";
			TD1.ID = "TD1";
			TD1.Controls.Add(new LiteralControl("\r\n                有一个错误"));
			Form1.Controls.Add(TD1);

			Form1.Controls.Add(new LiteralControl("\r\n            </tr>\r\n            "));

			TD2 = new HtmlTableCell("td");
			TD2.ID = "TD2";
			TD2.Align = "center";
			TD2.Attributes["style"] = "color: gray;";

			trAutoClose = new HtmlTableRow();
			trAutoClose.ID = "trAutoClose";
			// An invisible row is left out of the rendered HTML entirely, so TD2 shows nothing
			// unless OnLoad turns the row on.
			trAutoClose.Visible = false;
			trAutoClose.Cells.Add(TD2);
			Form1.Controls.Add(trAutoClose);

			Form1.Controls.Add(new LiteralControl("\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n  "));

			Controls.Add(new LiteralControl("<html>\r\n<body>\r\n"));
			Controls.Add(Form1);
			Controls.Add(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
		}

		// The message its callers hand over in the session (BillBase, 更改密码, ModuleBase.GotoMessage)
		// takes the title cell; with MessageBox.AutoClose, which holds for that message only, the row
		// below says so and the window closes.
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			if (Session["MessageBox.Message"] != null)
				TD1.InnerHtml = Session["MessageBox.Message"].ToString();
			object autoClose = Session["MessageBox.AutoClose"];
			// The flag is removed before it is checked, so it affects only this load; the message
			// key stays, so a reload shows the same text without closing.
			Session.Remove("MessageBox.AutoClose");
			// Only a boxed bool true turns auto-close on; null, false or a string such as "true"
			// leave it off.
			if (autoClose is bool && (bool)autoClose)
			{
				trAutoClose.Visible = true;
				TD2.InnerText = "本窗口将在3秒后自动关闭";
				// The final true wraps the code in script tags; 3000 ms matches the 3-second
				// notice above.
				ClientScript.RegisterStartupScript(typeof(MessageBox), "AutoClose", "window.setTimeout('window.close()', 3000);", true);
			}
		}
	}
}
