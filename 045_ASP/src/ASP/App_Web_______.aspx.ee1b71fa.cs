/*
 * Builds the server-side object for one .aspx page: a head holding a title and a stylesheet link,
 * and a form holding three blue labels and two link buttons set between blocks of literal HTML.
 * The first constructor call loads the string resource and the file dependency list into static
 * fields, and later instances reuse them. For each request, FrameworkInitialize points the page at
 * that resource, builds the control tree from the top down through the __BuildControl methods,
 * registers the dependencies and then turns on request input validation. The factory class in the
 * __ASP namespace only creates new page instances.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// The labels, buttons and form fields, and both click handlers, are not declared here, so they
    /// come from the base class LormeMexWeb_www_modules_生成核查数据. This class adds tree building and
    /// setup, and it also implements IHttpHandler so it can serve requests itself.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_teldarel_js_生成核查数据_生成核查数据_aspx : global::LormeMexWeb_www_modules_生成核查数据, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the two static fields below are filled. Only the constructor reads it,
        /// to skip reloading them.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the string resource loaded by the first constructor. FrameworkInitialize hands it
        /// to SetStringResourcePointer so that CreateResourceBasedLiteralControl can cut the large
        /// HTML blocks out of it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Holds the wrapped paths of the .aspx file and its .aspx.cs file. All instances share it,
        /// and FrameworkInitialize adds it on every request.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the app-relative path on every instance but fills the static fields only the first
        /// time. ScriptTimeout is counted in seconds, so 30000000 allows about 347 days per
        /// request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public modules_teldarel_js_生成核查数据_生成核查数据_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/modules/teldarel_js/生成核查数据/生成核查数据.aspx";
            if ((ASP.modules_teldarel_js_生成核查数据_生成核查数据_aspx.@__initialized == false)) {
                ASP.modules_teldarel_js_生成核查数据_生成核查数据_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/modules/teldarel_js/生成核查数据/生成核查数据.aspx";
                dependencies[1] = "~/modules/teldarel_js/生成核查数据/生成核查数据.aspx.cs";
                ASP.modules_teldarel_js_生成核查数据_生成核查数据_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.modules_teldarel_js_生成核查数据_生成核查数据_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the title element, whose only child is a literal text node.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            System.Web.UI.IParserAccessor @__parser1;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__parser1 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser1.AddParsedSubObject(new System.Web.UI.LiteralControl("生成核查数据库"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the stylesheet link. Its href is relative to the page at
        /// ~/modules/teldarel_js/生成核查数据/, so ../../../ climbs those three folders and reaches
        /// css/main.css at the application root.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            System.Web.UI.IAttributeAccessor @__attrParser;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../../../css/main.css";
            @__attrParser = ((System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__attrParser.SetAttribute("type", "text/css");
            @__attrParser.SetAttribute("rel", "stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the title first and the link second. AddParsedSubObject order is the order in
        /// which the children render.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2;
            System.Web.UI.IParserAccessor @__parser;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Assigns the inherited field before setting any property, so the base class works with
        /// the same object that goes into the tree. The skin is applied first, so the explicit ID,
        /// blue color and starting text "100" override anything the skin sets.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl统计局代码() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl统计局代码 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl统计局代码";
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            @__ctrl.Text = "100";
            return @__ctrl;
        }
        
        /// <summary>
        /// Follows the same pattern as lbl统计局代码: field assigned first, skin applied before the ID,
        /// color and text are set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl单位() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl单位 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl单位";
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            @__ctrl.Text = "100";
            return @__ctrl;
        }
        
        /// <summary>
        /// Follows the same pattern again, for the third label.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl个体户() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl个体户 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl个体户";
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            @__ctrl.Text = "100";
            return @__ctrl;
        }
        
        /// <summary>
        /// Clicks go to btnOk_Click. The CommandName "BillRootOk" is carried only in the Command
        /// event's arguments, so the Click handler does not receive it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnOk() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            System.Web.UI.IParserAccessor @__parser;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btnOk = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOk";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootOk";
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("执 行"));
            @__ctrl.Click += new System.EventHandler(this.btnOk_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Works like btnOk, but with CommandName "BillRootCancel" and the handler
        /// Linkbutton4_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlLinkbutton4() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            System.Web.UI.IParserAccessor @__parser;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.Linkbutton4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Linkbutton4";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootCancel";
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取 消"));
            @__ctrl.Click += new System.EventHandler(this.Linkbutton4_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends children in markup order: a resource slice, then the three labels with literals
        /// between them, a second resource slice, and the two buttons with literal table cells
        /// around them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            System.Web.UI.IParserAccessor @__parser;
            System.Web.UI.WebControls.Label @__ctrl1;
            System.Web.UI.WebControls.Label @__ctrl2;
            System.Web.UI.WebControls.Label @__ctrl3;
            System.Web.UI.WebControls.LinkButton @__ctrl4;
            System.Web.UI.WebControls.LinkButton @__ctrl5;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Takes the first block of HTML from the string resource, starting at offset 0 with
            // length 1051.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1051, false));
            @__ctrl1 = this.@__BuildControllbl统计局代码();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n            部门单位数据："));
            @__ctrl2 = this.@__BuildControllbl单位();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n            部门个体户数据："));
            @__ctrl3 = this.@__BuildControllbl个体户();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Starts at offset 1051, right where the first slice ends, so the two slices cover the
            // first 1358 positions of the resource with no gap.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1051, 307, true));
            @__ctrl4 = this.@__BuildControlbtnOk();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td width=\"10\">\r\n              </td>\r\n              <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                "));
            @__ctrl5 = this.@__BuildControlLinkbutton4();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n \r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Calls InitializeCulture before any control is built. It then appends the doctype and
        /// html literal, the head, the body literal, the form and the closing literal, in that
        /// order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.modules_teldarel_js_生成核查数据_生成核查数据_aspx @__ctrl) {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            System.Web.UI.IParserAccessor @__parser;
            this.InitializeCulture();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// The resource pointer must be set before __BuildControlTree, because the form's
        /// resource-based literals read from it. ValidateInput comes last, so later reads of the
        /// request's form, query string and cookie values are checked.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(ASP.modules_teldarel_js_生成核查数据_生成核查数据_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.modules_teldarel_js_生成核查数据_生成核查数据_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -36717667;
        }
        
        /// <summary>
        /// Passes the request straight to the base page handling.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP {
    /// <summary>
    /// The private constructor keeps anyone from creating instances of this class. Its one static
    /// method builds a new page object on each call and caches nothing.
    /// </summary>
    internal class FastObjectFactory_app_web_生成核查数据_aspx_ee1b71fa
    {
        
        private FastObjectFactory_app_web_生成核查数据_aspx_ee1b71fa() {
        }
        
        private static object Create_ASP_modules_teldarel_js_生成核查数据_生成核查数据_aspx() {
            return new ASP.modules_teldarel_js_生成核查数据_生成核查数据_aspx();
        }
    }
}
