//------------------------------------------------------------------------------
// <自动生成>
//     此代码由工具生成。
//
//     对此文件的更改可能会导致不正确的行为，并且如果
//     重新生成代码，这些更改将会丢失。
// </自动生成>
//------------------------------------------------------------------------------

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.CodeDom.Compiler;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI.WebControls.WebParts;

using LormeMex.Public;
using LormeMex.WebBase;
using P;

namespace __ASP {
    using System;

    /// <summary>
    /// Holds a static creator for the task page class. The private constructor stops instances of
    /// this holder itself from being made.
    /// </summary>
    internal class FastObjectFactory_app_web_任务_aspx_1ccfd555  {

        private FastObjectFactory_app_web_任务_aspx_1ccfd555() {
        }

        /// <summary>
        ///创建页 ASP.modules_teldarel_js_任务_任务_aspx 的实例。
        ///</summary>
        private static object Create_ASP_modules_teldarel_js_任务_任务_aspx() {
            // Returns a new page instance through the page class's public parameterless
            // constructor.
            return new ASP.modules_teldarel_js_任务_任务_aspx();
        }
    }
}

namespace ASP {
	#line 1 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
	
    /// <summary>
    /// Concrete task page. It inherits the control fields and handlers of the code-behind class and
    /// builds the control tree those fields point into. As an IHttpHandler, it serves each request
    /// through ProcessRequest.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_teldarel_js_任务_任务_aspx : global::LormeMexWeb_www_modules_任务, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances. It stays false until the first constructed instance has loaded
        /// the string resource and the file dependencies.
        /// </summary>
        private static bool initialized;
        
        /// <summary>
        /// Markup text shared by every instance. FrameworkInitialize hands it to
        /// SetStringResourcePointer so CreateResourceBasedLiteralControl can cut a slice from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the two dependency paths, built once and added to each instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Every construction sets the app-relative path and Server.ScriptTimeout, which is
        /// 30000000 seconds. Only an instance that finds initialized false also fills the shared
        /// statics.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public modules_teldarel_js_任务_任务_aspx() {
            // Used only inside the first-time block, to hold the two dependency paths before they
            // are wrapped.
            string[] dependencies;
                #line 1 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            ((System.Web.UI.TemplateControl)(this)).AppRelativeVirtualPath = "~/modules/teldarel_js/任务/任务.aspx";
            // The flag is set last, after both statics hold values. Later instances skip straight
            // to the timeout setting.
            if ((global::ASP.modules_teldarel_js_任务_任务_aspx.initialized == false)) {
                // Loads the markup text block that the resource-based literal in the form is later
                // cut from.
                global::ASP.modules_teldarel_js_任务_任务_aspx.@__stringResource = ((System.Web.UI.TemplateControl)(this)).ReadStringResource();
                // The markup file and its code-behind file are the two dependencies. Their order
                // here is their order in the wrapped list.
                dependencies = new string[2];
                dependencies[0] = "~/modules/teldarel_js/任务/任务.aspx";
                dependencies[1] = "~/modules/teldarel_js/任务/任务.aspx.cs";
                // Wraps the path array into the form that AddWrappedFileDependencies accepts in
                // FrameworkInitialize.
                global::ASP.modules_teldarel_js_任务_任务_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.modules_teldarel_js_任务_任务_aspx.initialized = true;
            }
            #line 26 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            ((System.Web.UI.Page)(this)).Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds the head's title element. Its only content is the literal 任务, so the browser
        /// title is fixed and not set by Page_Load.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            #line 3 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            // A new title element is created on each call. The head builder calls this once per
            // page instance.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 3 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("任务"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet link. HtmlLink only offers Href as a typed property, so type and
        /// rel are set as plain attributes through IAttributeAccessor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            #line 4 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            // Href, type and rel are all set on this new element before it is returned to the head
            // builder.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
            #line default
            #line hidden
            
            #line 4 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The page lives at ~/modules/teldarel_js/任务/, so three levels up reaches the site root,
            // where css/main.css is resolved. Moving the page to another depth breaks this path.
            @__ctrl.Href = "../../../css/main.css";
            
            #line default
            #line hidden
            
            #line 4 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            #line default
            #line hidden
            
            #line 4 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head element. The title is added first and the stylesheet link second, which
        /// is their order in the rendered head.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            #line 2 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            // The argument is the tag name, so the control renders as a head element.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            
            #line default
            #line hidden
            
            #line 2 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The title builder runs before the parser accessor is taken, but it is added as a
            // child only after that, below.
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            
            #line default
            #line hidden
            
            #line 2 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 2 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 4 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The link is built and added after the title, so the link follows the title in the
            // rendered head.
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();
            
            #line default
            #line hidden
            
            #line 4 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the title cell and stores it in tdTitle for the code-behind. It starts with the
        /// literal 任务, which Page_Load replaces through InnerText with 任务名称.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdTitle() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 105 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line default
            #line hidden
            // This assignment makes tdTitle non-null in the code-behind. It happens before any
            // attribute is set, so the field and the child added to the form are the same object.
            this.tdTitle = @__ctrl;
            
            #line 105 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "myTitle");
            
            #line default
            #line hidden
            
            #line 105 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The ID matches the field name. Attribute, ID and background are set before the
            // literal child is added.
            @__ctrl.ID = "tdTitle";
            
            #line default
            #line hidden
            
            #line 105 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.BgColor = "whitesmoke";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 107 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The initial text includes a line break and indentation. Setting InnerText in
            // Page_Load replaces this child entirely.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          任务"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the start-time label. The text Label is only a placeholder that Page_Load
        /// overwrites with the 开始时间 column.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl开始时间() {
            System.Web.UI.WebControls.Label @__ctrl;
            #line 153 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            #line default
            #line hidden
            // Stores the label in lbl开始时间 before any property is set, so the field holds the
            // control that is later added to the form.
            this.lbl开始时间 = @__ctrl;
            
            #line 153 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The page's stylesheet skin is applied before ID, Text and colour are set. The
            // explicit values below therefore win over any skin values for the same properties.
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 153 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "lbl开始时间";
            
            #line default
            #line hidden
            
            #line 153 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.Text = "Label";
            
            #line default
            #line hidden
            
            #line 153 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.EnableTheming = true;
            
            #line default
            #line hidden
            
            #line 153 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The foreground colour is RGB (0, 0, 192). The same colour is used for all five
            // detail labels.
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the end-time label the same way as the start-time one. Page_Load replaces its
        /// placeholder text with the 结束时间 column.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl结束时间() {
            System.Web.UI.WebControls.Label @__ctrl;
            #line 156 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            #line default
            #line hidden
            // Gives the code-behind's lbl结束时间 its control, which the form adds in the row after
            // the start time.
            this.lbl结束时间 = @__ctrl;
            
            #line 156 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // As with the other labels, the skin comes before the explicit properties, so the
            // colour set below takes precedence.
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 156 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "lbl结束时间";
            
            #line default
            #line hidden
            
            #line 156 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.Text = "Label";
            
            #line default
            #line hidden
            
            #line 156 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.EnableTheming = true;
            
            #line default
            #line hidden
            
            #line 156 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the status label. Page_Load fills it from 状态 and then compares its Text with "完成"
        /// and "出现错误" to decide what the page shows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl状态() {
            System.Web.UI.WebControls.Label @__ctrl;
            #line 159 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            #line default
            #line hidden
            // Page_Load depends on this field being the rendered status label, because it reads
            // back the Text it has just set.
            this.lbl状态 = @__ctrl;
            
            #line 159 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 159 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "lbl状态";
            
            #line default
            #line hidden
            
            #line 159 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The placeholder Label matches neither status value Page_Load checks. Page_Load sets
            // Text from 状态 before comparing it, so this placeholder is never compared.
            @__ctrl.Text = "Label";
            
            #line default
            #line hidden
            
            #line 159 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.EnableTheming = true;
            
            #line default
            #line hidden
            
            #line 159 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the initiator label. Its placeholder text is its own name, lbl发起人, until
        /// Page_Load sets it from 发起人.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl发起人() {
            System.Web.UI.WebControls.Label @__ctrl;
            #line 162 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            #line default
            #line hidden
            // Assigned to the field before theming and properties, the same order used for every
            // label on this page.
            this.lbl发起人 = @__ctrl;
            
            #line 162 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 162 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "lbl发起人";
            
            #line default
            #line hidden
            
            #line 162 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Placeholder only; Page_Load overwrites it on every request.
            @__ctrl.Text = "lbl发起人";
            
            #line default
            #line hidden
            
            #line 162 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.EnableTheming = true;
            
            #line default
            #line hidden
            
            #line 162 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the type label. Page_Load sets it from 类型, the same column the switch in
        /// Page_Load uses to choose the action link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl类型() {
            System.Web.UI.WebControls.Label @__ctrl;
            #line 165 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            #line default
            #line hidden
            // Gives lbl类型 its control. Page_Load writes to it but does not read it back, since the
            // switch reads the column directly.
            this.lbl类型 = @__ctrl;
            
            #line 165 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 165 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "lbl类型";
            
            #line default
            #line hidden
            
            #line 165 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Placeholder only, replaced from 类型 in Page_Load.
            @__ctrl.Text = "lbl类型";
            
            #line default
            #line hidden
            
            #line 165 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.EnableTheming = true;
            
            #line default
            #line hidden
            
            #line 165 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the message cell. It starts with only whitespace, and Page_Load replaces its
        /// InnerHtml with formatted 结果 text for error status or unrecognised types.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdErrorMessage() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 178 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line default
            #line hidden
            // Stores the cell in tdErrorMessage. Setting InnerHtml there replaces the whitespace
            // child added below.
            this.tdErrorMessage = @__ctrl;
            
            #line 178 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "tdErrorMessage";
            
            #line default
            #line hidden
            
            #line 178 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // White background. The class attribute below is applied as given.
            @__ctrl.BgColor = "#ffffff";
            
            #line default
            #line hidden
            
            #line 178 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "a9ff6600");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 182 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The cell starts with whitespace only, so it renders empty unless Page_Load writes to
            // it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the ZIP link as a plain HyperLink with no click handler. It navigates to the
        /// NavigateUrl Page_Load sets from the task key under /DataFile/.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.HyperLink @__BuildControlbtnDownZip() {
            System.Web.UI.WebControls.HyperLink @__ctrl;
            #line 189 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.HyperLink();
            
            #line default
            #line hidden
            // Stored in btnDownZip so Page_Load can toggle Visible and set NavigateUrl.
            this.btnDownZip = @__ctrl;
            
            #line 189 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 189 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "btnDownZip";
            
            #line default
            #line hidden
            
            #line 189 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 189 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Fixed link text. No NavigateUrl is set here, so the link has no target until
            // Page_Load sets one.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保存为Zip文件"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the save-file link, also a HyperLink without a handler. Its target is the text
        /// that Page_Load decodes from 结果.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.HyperLink @__BuildControlbtnSaveFile() {
            System.Web.UI.WebControls.HyperLink @__ctrl;
            #line 191 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.HyperLink();
            
            #line default
            #line hidden
            // Stored in btnSaveFile, which Page_Load shows only for the 获取数据文件 type.
            this.btnSaveFile = @__ctrl;
            
            #line 191 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 191 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "btnSaveFile";
            
            #line default
            #line hidden
            
            #line 191 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 191 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保存文件"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the summary link. A click posts back and runs btnShowTotal_Click, which redirects
        /// to an address derived from 任务名称.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnShowTotal() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 193 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line default
            #line hidden
            this.btnShowTotal = @__ctrl;
            
            #line 193 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 193 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "btnShowTotal";
            
            #line default
            #line hidden
            
            #line 193 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 193 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("打开汇总报表"));
            
            #line default
            #line hidden
            
            #line 193 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Attaching the handler while the tree is built means the postback from this
            // LinkButton reaches btnShowTotal_Click without any other wiring.
            @__ctrl.Click += new System.EventHandler(this.btnShowTotal_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the MDB download link. Its click runs btnDownMDB_Click, which streams 结果 as
        /// Export.mdb.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnDownMDB() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 194 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line default
            #line hidden
            this.btnDownMDB = @__ctrl;
            
            #line 194 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 194 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "btnDownMDB";
            
            #line default
            #line hidden
            
            #line 194 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 194 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保存为MDB文件"));
            
            #line default
            #line hidden
            
            #line 194 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Connects the postback to btnDownMDB_Click. Page_Load shows the link only for the
            // 获取MDB文件 type.
            @__ctrl.Click += new System.EventHandler(this.btnDownMDB_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Excel download link, handled by btnDownExcel_Click with the name Export.xls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnDownExcel() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 196 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line default
            #line hidden
            this.btnDownExcel = @__ctrl;
            
            #line 196 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 196 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "btnDownExcel";
            
            #line default
            #line hidden
            
            #line 196 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 196 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保存为Excel文件"));
            
            #line default
            #line hidden
            
            #line 196 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Connects the postback to btnDownExcel_Click. Page_Load shows the link only for the
            // 获取Excel文件 type.
            @__ctrl.Click += new System.EventHandler(this.btnDownExcel_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the CSV download link, handled by btnDownCSV_Click with the name Export.csv.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnDownCSV() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 198 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line default
            #line hidden
            this.btnDownCSV = @__ctrl;
            
            #line 198 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 198 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "btnDownCSV";
            
            #line default
            #line hidden
            
            #line 198 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 198 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保存为CSV文件"));
            
            #line default
            #line hidden
            
            #line 198 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Connects the postback to btnDownCSV_Click. Page_Load shows the link only for the
            // 获取CSV文件 type.
            @__ctrl.Click += new System.EventHandler(this.btnDownCSV_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the batch-check link. Its click parses 结果 as XML into Session and redirects to
        /// the browse page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnOpenBatchCheckResult() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 200 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line default
            #line hidden
            this.btnOpenBatchCheckResult = @__ctrl;
            
            #line 200 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 200 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "btnOpenBatchCheckResult";
            
            #line default
            #line hidden
            
            #line 200 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 200 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("打开审核结果"));
            
            #line default
            #line hidden
            
            #line 200 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Connects the postback to btnOpenBatchCheckResult_Click, which only becomes visible
            // for 数据成批审核.
            @__ctrl.Click += new System.EventHandler(this.btnOpenBatchCheckResult_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the exchange-export link. Its handler is btnDownData_Click, not a handler named
        /// after the link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnDownExhangeExportData() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 201 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line default
            #line hidden
            this.btnDownExhangeExportData = @__ctrl;
            
            #line 201 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 201 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "btnDownExhangeExportData";
            
            #line default
            #line hidden
            
            #line 201 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 201 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("下载导出数据"));
            
            #line default
            #line hidden
            
            #line 201 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // btnDownData_Click exports 结果 as Export.zip. Page_Load shows this link only for
            // 数据交换导出.
            @__ctrl.Click += new System.EventHandler(this.btnDownData_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the import-log link. Its click turns 结果 into a DataSet in Session and redirects
        /// to the import-log browse page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnImportLog() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 202 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line default
            #line hidden
            this.btnImportLog = @__ctrl;
            
            #line 202 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 202 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "btnImportLog";
            
            #line default
            #line hidden
            
            #line 202 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 202 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("打开导入描述"));
            
            #line default
            #line hidden
            
            #line 202 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Connects the postback to btnImportLog_Click. Page_Load shows the link only for 日志导入.
            @__ctrl.Click += new System.EventHandler(this.btnImportLog_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the OK link with CommandName BillRootOk and no Click handler. A LinkButton raises
        /// its Command event with that name and bubbles it up through its parent controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlLinkButton1() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 212 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line default
            #line hidden
            this.LinkButton1 = @__ctrl;
            
            #line 212 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 212 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "LinkButton1";
            
            #line default
            #line hidden
            
            #line 212 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The CSS class is the literal string 1, used as it stands.
            @__ctrl.CssClass = "1";
            
            #line default
            #line hidden
            
            #line 212 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Any handler for this button has to recognise the command name BillRootOk, because no
            // Click handler is attached.
            @__ctrl.CommandName = "BillRootOk";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 212 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确 定"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the cancel link with CommandName BillRootCancel. Like the OK link, it has no
        /// Click handler and relies on the bubbled Command event.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlLinkbutton4() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 215 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line default
            #line hidden
            this.Linkbutton4 = @__ctrl;
            
            #line 215 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 215 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "Linkbutton4";
            
            #line default
            #line hidden
            
            #line 215 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.CssClass = "1";
            
            #line default
            #line hidden
            
            #line 215 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Changing this name changes what command reaches the parent controls when the link is
            // clicked.
            @__ctrl.CommandName = "BillRootCancel";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 215 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取 消"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form. Its content alternates between literal HTML and built controls, and the
        /// order of AddParsedSubObject calls is the rendering order, so moving a call moves that
        /// control within the tables.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            #line 18 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            
            #line default
            #line hidden
            // Stored in form1 before its children are added. Every control built below ends up
            // inside this form.
            this.form1 = @__ctrl;
            
            #line 18 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__ctrl.ID = "form1";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 20 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Opens the outer bordered table and its first row, which the title cell fills.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table cellpadding=\"0\" cellspacing=\"0\" border=\"1\" style=\"border-collapse: collapse;\" bordercolor=\"gainsboro\">\r\n      <tr>\r\n        "));
            
            #line default
            #line hidden
            
            #line 103 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The title cell is built here and added right after, so it sits alone in the first
            // row.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControltdTitle();
            
            #line default
            #line hidden
            
            #line 109 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 109 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Closes the title row and opens a nested table. Its first row holds the 开始时间 caption
            // and the cell the start-time label goes into.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </tr>\r\n      <tr>\r\n        <td>\r\n        <table cellpadding=8 cellspacing=0 border=1 width=\"100%\" style=\"border-collapse: collapse\" bordercolor=\"gainsboro\" frame=\"void\" height=\"100%\">" +
                        "\r\n        <tr><td nowrap=\"noWrap\">开始时间：</td><td width=\"100%\">"));
            
            #line default
            #line hidden
            
            #line 150 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The start-time label goes into the value cell the preceding literal left open.
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllbl开始时间();
            
            #line default
            #line hidden
            
            #line 153 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 153 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Closes the start-time row and opens the 结束时间 row, leaving its value cell open for
            // the next label.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr>\r\n        <tr><td nowrap=\"noWrap\">结束时间：</td><td width=\"100%\">"));
            
            #line default
            #line hidden
            
            #line 154 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The end-time label fills that open cell.
            System.Web.UI.WebControls.Label @__ctrl3 = this.@__BuildControllbl结束时间();
            
            #line default
            #line hidden
            
            #line 156 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            
            #line 156 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Opens the status row in the same pattern, caption first and then the open value
            // cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr>\r\n        <tr><td nowrap=\"noWrap\">状态：</td><td width=\"100%\">"));
            
            #line default
            #line hidden
            
            #line 157 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The status label that Page_Load reads back is placed here.
            System.Web.UI.WebControls.Label @__ctrl4 = this.@__BuildControllbl状态();
            
            #line default
            #line hidden
            
            #line 159 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line default
            #line hidden
            
            #line 159 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Opens the initiator row.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr>\r\n        <tr><td nowrap=\"noWrap\">发起人：</td><td width=\"100%\">"));
            
            #line default
            #line hidden
            
            #line 160 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The initiator label fills the initiator row's value cell.
            System.Web.UI.WebControls.Label @__ctrl5 = this.@__BuildControllbl发起人();
            
            #line default
            #line hidden
            
            #line 162 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line default
            #line hidden
            
            #line 162 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Opens the type row, the last row of the nested table.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr>\r\n        <tr><td nowrap=\"noWrap\">类型：</td><td width=\"100%\">"));
            
            #line default
            #line hidden
            
            #line 163 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The type label fills that last value cell.
            System.Web.UI.WebControls.Label @__ctrl6 = this.@__BuildControllbl类型();
            
            #line default
            #line hidden
            
            #line 165 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line default
            #line hidden
            
            #line 165 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Closes the nested detail table and moves to the next outer row, where the message
            // cell goes.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr>\r\n        </table>\r\n       \r\n      </tr>\r\n      <tr>\r\n        "));
            
            #line default
            #line hidden
            
            #line 175 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The message cell is placed alone in its own outer row.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl7 = this.@__BuildControltdErrorMessage();
            
            #line default
            #line hidden
            
            #line 178 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl7);
            
            #line default
            #line hidden
            
            #line 178 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Opens the outer row and the tdButton cell that holds all the action links.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </tr>\r\n      <tr>\r\n        <td id=\"tdButton\" bgcolor=\"#ffffff\">\r\n      " +
                        "    "));
            
            #line default
            #line hidden
            
            #line 187 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The action links follow in a fixed order: ZIP, save file, summary, MDB, Excel, CSV,
            // batch check, exchange export and import log. Page_Load normally leaves at most one
            // visible.
            System.Web.UI.WebControls.HyperLink @__ctrl8 = this.@__BuildControlbtnDownZip();
            
            #line default
            #line hidden
            
            #line 189 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl8);
            
            #line default
            #line hidden
            
            #line 189 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            
            #line 190 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Save-file link, second in the row.
            System.Web.UI.WebControls.HyperLink @__ctrl9 = this.@__BuildControlbtnSaveFile();
            
            #line default
            #line hidden
            
            #line 191 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl9);
            
            #line default
            #line hidden
            
            #line 191 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            
            #line 192 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Summary link.
            System.Web.UI.WebControls.LinkButton @__ctrl10 = this.@__BuildControlbtnShowTotal();
            
            #line default
            #line hidden
            
            #line 193 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl10);
            
            #line default
            #line hidden
            
            #line 193 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            
            #line 194 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // MDB link.
            System.Web.UI.WebControls.LinkButton @__ctrl11 = this.@__BuildControlbtnDownMDB();
            
            #line default
            #line hidden
            
            #line 194 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl11);
            
            #line default
            #line hidden
            
            #line 194 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            
            #line 195 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Excel link.
            System.Web.UI.WebControls.LinkButton @__ctrl12 = this.@__BuildControlbtnDownExcel();
            
            #line default
            #line hidden
            
            #line 196 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl12);
            
            #line default
            #line hidden
            
            #line 196 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            
            #line 197 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // CSV link.
            System.Web.UI.WebControls.LinkButton @__ctrl13 = this.@__BuildControlbtnDownCSV();
            
            #line default
            #line hidden
            
            #line 198 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl13);
            
            #line default
            #line hidden
            
            #line 198 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            
            #line 199 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Batch-check link.
            System.Web.UI.WebControls.LinkButton @__ctrl14 = this.@__BuildControlbtnOpenBatchCheckResult();
            
            #line default
            #line hidden
            
            #line 200 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl14);
            
            #line default
            #line hidden
            
            #line 200 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            
            #line 201 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Exchange-export link.
            System.Web.UI.WebControls.LinkButton @__ctrl15 = this.@__BuildControlbtnDownExhangeExportData();
            
            #line default
            #line hidden
            
            #line 201 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl15);
            
            #line default
            #line hidden
            
            #line 201 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            
            #line 202 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Import-log link, the last of the action links.
            System.Web.UI.WebControls.LinkButton @__ctrl16 = this.@__BuildControlbtnImportLog();
            
            #line default
            #line hidden
            
            #line 202 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl16);
            
            #line default
            #line hidden
            
            #line 202 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The markup between the import-log link and the OK button is a slice of the shared
            // string resource, taken at offset 0 with length 323. It depends on
            // SetStringResourcePointer having run first in FrameworkInitialize.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 323, true));
            
            #line default
            #line hidden
            
            #line 210 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The OK button goes into the cell that the resource slice leaves open.
            System.Web.UI.WebControls.LinkButton @__ctrl17 = this.@__BuildControlLinkButton1();
            
            #line default
            #line hidden
            
            #line 212 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl17);
            
            #line default
            #line hidden
            
            #line 212 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Closes the OK cell, adds a spacer cell and opens the cancel cell. The cancel cell's
            // background image is found three directories up, like the stylesheet.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td width=\"10\">\r\n              </td>\r\n              <td alig" +
                        "n=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                "));
            
            #line default
            #line hidden
            
            #line 216 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The cancel button fills the cell just opened.
            System.Web.UI.WebControls.LinkButton @__ctrl18 = this.@__BuildControlLinkbutton4();
            
            #line default
            #line hidden
            
            #line 215 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl18);
            
            #line default
            #line hidden
            
            #line 215 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Closes the button row and both tables. After this the form has no more children.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>" +
                        "\r\n    </table>\r\n    "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole page, added to the page itself in this order: doctype and html opening
        /// text, the head, the body opening, the form, then the closing tags.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControlTree(modules_teldarel_js_任务_任务_aspx @__ctrl) {
            // InitializeCulture runs before any control is created, so culture settings are in
            // place while the tree is built.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 218 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The doctype and html opening are literal text, so they render exactly as written.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n" +
                        "\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
            
            #line default
            #line hidden
            
            #line 1 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The head is built with its title and stylesheet and is added before the body.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            
            #line default
            #line hidden
            
            #line 221 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 221 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            
            #line default
            #line hidden
            
            #line 17 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // The form and all its nested controls are built in one call, so every control field
            // is assigned once this returns.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            
            #line default
            #line hidden
            
            #line 222 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 222 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            // Closes body and html after the form.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Order matters here. The string resource pointer must be set before the tree is built,
        /// because the form reads a slice of it. File dependencies are added and request input
        /// validation is enabled afterwards.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Points this instance at the markup text that the first constructed instance loaded.
            base.SetStringResourcePointer(((object)(global::ASP.modules_teldarel_js_任务_任务_aspx.@__stringResource)), 0);
            // Builds the controls and assigns the code-behind fields, so Page_Load and the
            // handlers have their controls in place.
            this.@__BuildControlTree(this);
            // Attaches the shared dependency list to this instance.
            this.AddWrappedFileDependencies(global::ASP.modules_teldarel_js_任务_任务_aspx.@__fileDependencies);
            #line 1 "Y:\\WebSite3\\LormeMexWeb\\www\\modules\\任务.aspx"
            ((System.Web.UI.Page)(this)).Request.ValidateInput();
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Returns a fixed constant for this page type. No instance data contributes to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override int GetTypeHashCode() {
            return -655812055;
        }
        
        /// <summary>
        /// Delegates to Page.ProcessRequest. That runs the page lifecycle, which calls
        /// FrameworkInitialize, the code-behind's Page_Load and any click handler the postback
        /// selects.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
