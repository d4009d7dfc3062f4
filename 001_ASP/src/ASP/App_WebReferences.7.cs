/*
 * Builds the control tree for the 生成清查底册 page on top of LormeMexWeb_www_modules_生成清查底册, whose
 * Page_Load and btnOk_Click supply the behavior. FrameworkInitialize first points the page at a
 * shared string resource, then __BuildControlTree assembles the markup top-down: the head with
 * title and stylesheet, then the form with two count labels and two link buttons set between
 * literal HTML fragments. Each control builder stores its control in the matching protected field
 * of the base class, so the base code can read and write lbl单位, lbl个体户 and the buttons. The string
 * resource and file dependency list are static and are loaded by the first instance constructed.
 */
using LormeMex.WebBase;

namespace ASP {
    /// <summary>
    /// Page class served for the .aspx path; it adds only markup and wiring, while all queries and
    /// updates live in the base class.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_teldarel_js_生成清查底册_生成清查底册_aspx : global::LormeMexWeb_www_modules_生成清查底册, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has filled the two static fields below, so later
        /// instances skip reading the resource and building the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's string resource; FrameworkInitialize hands it to
        /// SetStringResourcePointer so resource-based literals can be cut from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the .aspx and .aspx.cs paths, added to every instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path before the one-time static setup, then raises ScriptTimeout to
        /// 30000000 seconds so the long-running update in btnOk_Click is not cut off by the request
        /// time limit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public modules_teldarel_js_生成清查底册_生成清查底册_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/modules/teldarel_js/生成清查底册/生成清查底册.aspx";
            if ((global::ASP.modules_teldarel_js_生成清查底册_生成清查底册_aspx.@__initialized == false)) {
                global::ASP.modules_teldarel_js_生成清查底册_生成清查底册_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/modules/teldarel_js/生成清查底册/生成清查底册.aspx";
                dependencies[1] = "~/modules/teldarel_js/生成清查底册/生成清查底册.aspx.cs";
                global::ASP.modules_teldarel_js_生成清查底册_生成清查底册_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.modules_teldarel_js_生成清查底册_生成清查底册_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Title element whose only child is the literal page title text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("生成清查底册"));
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Stylesheet link; the href climbs three folders from the page's directory to reach
        /// css/main.css.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
            @__ctrl.Href = "../../../css/main.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Head element; the title is added before the link, and this order is the order they
        /// appear in the output.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(@__ctrl1);
            
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the unit-count label; the field is assigned first so Page_Load can reach it, and
        /// its "Label" text is overwritten by Page_Load on each request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl单位() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl单位 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl单位";
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            @__ctrl.Text = "Label";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern as lbl单位, for the 个体户 count shown after the 核查个体户数 caption.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl个体户() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl个体户 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl个体户";
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            @__ctrl.Text = "Label";
            return @__ctrl;
        }
        
        /// <summary>
        /// Execute button; CommandName BillRootOk travels with the postback alongside the Click
        /// event.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private  System.Web.UI.WebControls.LinkButton @__BuildControlbtnOk() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btnOk = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOk";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootOk";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("执 行"));
            
            // The only event handler this class wires (ModuleBase answers 取消). Pressing the button
            // posts back and runs btnOk_Click after Page_Load.
            @__ctrl.Click += new System.EventHandler(this.btnOk_Click);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel button with CommandName BillRootCancel; unlike btnOk, no Click handler is
        /// attached in this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private  System.Web.UI.WebControls.LinkButton @__BuildControlLinkbutton4() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.Linkbutton4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Linkbutton4";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootCancel";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取 消"));
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Form body, built in output order. The two resource-based literals are consecutive slices
        /// of the string resource, the first covering offsets 0 to 697 and the second 306
        /// characters from offset 698, with the labels and buttons placed between them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 698, false));
            
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllbl单位();
            @__parser.AddParsedSubObject(@__ctrl1);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n            核查个体户数："));
            
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllbl个体户();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(698, 306, true));
            
            System.Web.UI.WebControls.LinkButton @__ctrl3;
            @__ctrl3 = this.@__BuildControlbtnOk();
            @__parser.AddParsedSubObject(@__ctrl3);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td width=\"10\">\r\n              </td>\r\n              <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                "));
            
            System.Web.UI.WebControls.LinkButton @__ctrl4;
            @__ctrl4 = this.@__BuildControlLinkbutton4();
            @__parser.AddParsedSubObject(@__ctrl4);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n \r\n    "));
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the tree: InitializeCulture runs before any control is built, then the doctype
        /// and html literal, head, body opening, form and closing tags are added in document order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.modules_teldarel_js_生成清查底册_生成清查底册_aspx @__ctrl) {
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
            
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Order matters here: the string resource pointer must be set before the tree is built,
        /// because form1 creates literals that read from it; the dependencies and input validation
        /// follow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.modules_teldarel_js_生成清查底册_生成清查底册_aspx.@__stringResource, 0);
            @__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.modules_teldarel_js_生成清查底册_生成清查底册_aspx.@__fileDependencies);
            // Turns on request validation for this page's input collections.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant that identifies this page type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 878723841;
        }
        
        /// <summary>
        /// Adds nothing; the request runs through the base page pipeline.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP {
    using System;
    using System.Web.UI;
    using System.Web;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Resources;
    
    
    /// <summary>
    /// Holds a private static Create method that returns a new instance of the page class; the
    /// private constructor keeps the factory itself from being instantiated.
    /// </summary>
    internal class FastObjectFactory_app_web_生成清查底册_aspx_94b87e20 {
        
        private FastObjectFactory_app_web_生成清查底册_aspx_94b87e20() {
        }
        
        private static object Create_ASP_modules_teldarel_js_生成清查底册_生成清查底册_aspx() {
            return new global::ASP.modules_teldarel_js_生成清查底册_生成清查底册_aspx();
        }
    }
}
