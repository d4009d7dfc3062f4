/*
 * Builds this page's control tree in code: FrameworkInitialize runs the base setup, then
 * BuildControlTree, then turns on request input validation. The tree is literal HTML around a head
 * with a title and stylesheet, and a form holding a GridView and two link buttons. The form and
 * its controls are stored in inherited members, so code in the base class can reach them.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using LormeMex;

namespace ASP
{
    //审核结果_功能
    public class modules_teldarel_js_审核结果_功能_审核结果_功能_aspx : global::LormeMexWeb_www_modules_审核结果_功能
    {
        /// <summary>
        /// Base setup must run before the controls are added; input validation is switched on only
        /// after the tree exists.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            BuildControlTree();
            Request.ValidateInput();
        }

        /// <summary>
        /// Controls render in the order they are added, so the head comes before the body and the
        /// form.
        /// </summary>
        private void BuildControlTree()
        {
            InitializeCulture();
            Controls.Add(new LiteralControl("\r\n\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
            Controls.Add(BuildHead());
            Controls.Add(new LiteralControl("\r\n<body>\r\n    "));
            Controls.Add(BuildForm());
            Controls.Add(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        private HtmlHead BuildHead()
        {
            HtmlHead head = new HtmlHead("head");

            HtmlTitle title = new HtmlTitle();
            title.Controls.Add(new LiteralControl("审核结果_功能"));
            head.Controls.Add(title);

            HtmlLink styleLink = new HtmlLink();
            styleLink.Href = "../../../css/main.css";
            styleLink.Attributes["type"] = "text/css";
            styleLink.Attributes["rel"] = "stylesheet";
            head.Controls.Add(styleLink);

            return head;
        }

        private HtmlForm BuildForm()
        {
            // Assigns the inherited field rather than a local, so the base class sees this exact
            // form.
            form1 = new HtmlForm();
            form1.ID = "form1";

            GridView1 = new GridView();
            GridView1.ID = "GridView1";
            form1.Controls.Add(GridView1);

            LinkButton1 = new LinkButton();
            LinkButton1.ID = "LinkButton1";
            LinkButton1.CssClass = "1";
            // The two buttons differ only in CommandName, BillRootOk here and BillRootCancel
            // below, so one Command handler can tell them apart.
            LinkButton1.CommandName = "BillRootOk";
            LinkButton1.Text = "确 定";
            form1.Controls.Add(LinkButton1);

            // Closes the cell holding the confirm button and opens the next cell, with a
            // button.gif background, for the cancel button.
            form1.Controls.Add(new LiteralControl("</td>\r\n              <td width=\"10\">\r\n              </td>\r\n              <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                "));

            Linkbutton4 = new LinkButton();
            Linkbutton4.ID = "Linkbutton4";
            Linkbutton4.CssClass = "1";
            Linkbutton4.CommandName = "BillRootCancel";
            Linkbutton4.Text = "取 消";
            form1.Controls.Add(Linkbutton4);

            // Closes the row and table markup that wraps both buttons.
            form1.Controls.Add(new LiteralControl("</td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n \r\n    "));

            return form1;
        }
    }
}
