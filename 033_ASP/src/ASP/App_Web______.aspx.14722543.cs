/*
 * Builds the control tree for the query page at ~/modules/teldarel_js/查询分析器/查询分析器.aspx on top of
 * LormeMexWeb_www_modules_查询分析器, which supplies the control fields and click handlers wired here.
 * The constructor loads a string resource and a file-dependency list once into static fields.
 * FrameworkInitialize then points the page at that resource and calls __BuildControlTree. The tree
 * is built top-down: a head with a title and a stylesheet link, then a form with three link
 * buttons, a multi-line SQL text box and a styled GridView, with literal markup between them.
 * Children are added in document order, and that order is the order in which they render.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// 查询分析器 页面类型。
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_teldarel_js_查询分析器_查询分析器_aspx : global::LormeMexWeb_www_modules_查询分析器, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has loaded the string resource and the dependency list.
        /// Later instances skip that work and reuse the two static values below.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the object from ReadStringResource. FrameworkInitialize hands it to
        /// SetStringResourcePointer so the resource-based literal in form1 can take its markup from
        /// it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the two dependency paths. AddWrappedFileDependencies attaches it to each
        /// instance, so changes to either the .aspx file or its .cs file are tracked for the page.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// modules_teldarel_js_查询分析器_查询分析器_aspx 构造函数。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public modules_teldarel_js_查询分析器_查询分析器_aspx() {
            // Filled only on the first construction, inside the one-time branch below.
            string[] dependencies;
            ((global::System.Web.UI.TemplateControl)(this)).AppRelativeVirtualPath = "~/modules/teldarel_js/查询分析器/查询分析器.aspx";
            // Only the first construction enters here; later constructions find the flag set and
            // go straight to the timeout setting.
            if ((global::ASP.modules_teldarel_js_查询分析器_查询分析器_aspx.@__initialized == false)) {
                // This must be in place before any instance's FrameworkInitialize passes it to
                // SetStringResourcePointer. Construction comes first, so the order holds.
                global::ASP.modules_teldarel_js_查询分析器_查询分析器_aspx.@__stringResource = this.ReadStringResource();
                // Two entries: the markup file, and its code file, whose path is the markup path
                // plus ".cs".
                dependencies = new string[2];
                dependencies[0] = "~/modules/teldarel_js/查询分析器/查询分析器.aspx";
                dependencies[1] = "~/modules/teldarel_js/查询分析器/查询分析器.aspx.cs";
                global::ASP.modules_teldarel_js_查询分析器_查询分析器_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set after both statics are assigned, so later instances find them ready.
                global::ASP.modules_teldarel_js_查询分析器_查询分析器_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds and applies to the current request. It runs on every
            // construction, outside the one-time branch, so each request running a slow SQL
            // statement gets the long limit.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// FrameworkInitialize 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first; the resource pointer and control building below rely
            // on it.
            base.FrameworkInitialize();
            // Points the page at the shared resource from offset 0. This must come before
            // __BuildControlTree, because form1 calls CreateResourceBasedLiteralControl, which
            // reads a slice of this resource.
            base.SetStringResourcePointer(global::ASP.modules_teldarel_js_查询分析器_查询分析器_aspx.@__stringResource, 0);
            // Creates every child control and assigns the protected fields (btnExecuteResult,
            // edtSQL, dbgData and the others) that the click handlers read.
            this.__BuildControlTree(this);
            // Attaches the shared dependency list to this instance; it runs after the tree is
            // built but is independent of it.
            this.AddWrappedFileDependencies(global::ASP.modules_teldarel_js_查询分析器_查询分析器_aspx.@__fileDependencies);
            // Enables request validation. Posted values, including the SQL typed into edtSQL, are
            // checked when they are read. Input that looks like markup raises
            // HttpRequestValidationException instead of reaching the handlers.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// GetTypeHashCode 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Fixed value for this page type; it is the same for every instance.
            return 1863995480;
        }
        
        /// <summary>
        /// ProcessRequest 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // The whole page life cycle runs in the base class; nothing is added here.
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// __BuildControl__control3 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            // Title element whose only child is the page's display text.
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            #line 4 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            #line 4 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // This literal becomes the title text when the head renders.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("查询分析器"));
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control4 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            // Stylesheet link for the head; it has no ID and no field, so nothing else refers to
            // it.
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            #line 5 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            #line default
            #line hidden
            #line 5 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The browser resolves this relative href against the page URL. From
            // /modules/teldarel_js/查询分析器/, going up three levels reaches the application root, so
            // the file loaded is css/main.css at the root.
            @__ctrl.Href = "../../../css/main.css";
            #line default
            #line hidden
            // The type and rel values are set through IAttributeAccessor and render as plain
            // attributes on the link tag.
            global::System.Web.UI.IAttributeAccessor @__attrParser = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            #line 5 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Without this type and the rel below, the browser would not apply the linked file as
            // a stylesheet.
            @__attrParser.SetAttribute("type", "text/css");
            #line default
            #line hidden
            #line 5 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__attrParser.SetAttribute("rel", "stylesheet");
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control2 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            // Head built with the tag name "head". It receives the title and then the link as
            // children, in that order.
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            #line 4 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl3;
            #line 4 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The title is built first, so it renders before the stylesheet link.
            __ctrl3 = this.__BuildControl__control3();
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            #line 4 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Adding through IParserAccessor places the title inside the head's own control
            // collection.
            @__parser.AddParsedSubObject(__ctrl3);
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl4;
            #line 5 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The link is built after the title has been added, which keeps markup order.
            __ctrl4 = this.__BuildControl__control4();
            #line default
            #line hidden
            #line 5 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The same parser accessor adds the link as the head's second child.
            @__parser.AddParsedSubObject(__ctrl4);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// btnExecuteResult 控件的 Button。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControlbtnExecuteResult() {
            // Link button that posts the form back. Its Click runs btnExecuteResult_Click, which
            // fills the grid.
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 20 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            #line default
            #line hidden
            // The field is assigned before any property is set, so the handlers see the same
            // instance the page renders.
            this.btnExecuteResult = @__ctrl;
            #line 20 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Applies the stylesheet theme skin, if any, before ID and other values are set, so
            // explicit settings here take precedence over the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 20 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ID = "btnExecuteResult";
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            #line 20 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The literal child is the visible link text.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("执行并返回结果"));
            #line default
            #line hidden
            #line 20 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Wires the button to the handler in the base class; without it the postback would
            // raise no visible action.
            @__ctrl.Click += new global::System.EventHandler(this.btnExecuteResult_Click);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// btnExecuteNew 控件的 Button。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControlbtnExecuteNew() {
            // Second button. Its handler stores the result in session and opens a new window.
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 22 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            #line default
            #line hidden
            // Assigned to the field read by the base class, as with the other buttons.
            this.btnExecuteNew = @__ctrl;
            #line 22 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 22 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ID = "btnExecuteNew";
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            #line 22 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("新窗口打开"));
            #line default
            #line hidden
            #line 22 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Click runs btnExecuteNew_Click.
            @__ctrl.Click += new global::System.EventHandler(this.btnExecuteNew_Click);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// btnExecuteNoResult 控件的 Button。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControlbtnExecuteNoResult() {
            // Third button. Its handler runs the SQL without reading any rows back.
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 24 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            #line default
            #line hidden
            // Field assignment, so the base class can reach this control.
            this.btnExecuteNoResult = @__ctrl;
            #line 24 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 24 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ID = "btnExecuteNoResult";
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            #line 24 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("执行不返回结果"));
            #line default
            #line hidden
            #line 24 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Click runs btnExecuteNoResult_Click.
            @__ctrl.Click += new global::System.EventHandler(this.btnExecuteNoResult_Click);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// edtSQL 控件的 Text。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledtSQL() {
            // SQL input box. Each handler reads its Text as the statement to run.
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            #line 29 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            #line default
            #line hidden
            // edtSQL is read by all three click handlers.
            this.edtSQL = @__ctrl;
            #line 29 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 29 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ID = "edtSQL";
            #line default
            #line hidden
            #line 29 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Height and width of 100% make the box fill its table cell.
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(100D, global::System.Web.UI.WebControls.UnitType.Percentage);
            #line default
            #line hidden
            #line 29 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // MultiLine renders a textarea, so statements can span several lines.
            @__ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.MultiLine;
            #line default
            #line hidden
            #line 29 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, global::System.Web.UI.WebControls.UnitType.Percentage);
            #line default
            #line hidden
            #line 29 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Wrap false keeps long SQL lines from wrapping inside the box.
            @__ctrl.Wrap = false;
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control5 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control5(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            #line 37 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Footer style of dbgData: gray background (equal red, green and blue parts) with
            // black text.
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(204)), ((int)(204)), ((int)(204)));
            #line default
            #line hidden
            #line 37 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            #line default
            #line hidden
        }
        
        /// <summary>
        /// __BuildControl__control6 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control6(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            #line 35 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Style for ordinary data rows: a very light gray background with black text.
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(238)), ((int)(238)), ((int)(238)));
            #line default
            #line hidden
            #line 35 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            #line default
            #line hidden
        }
        
        /// <summary>
        /// __BuildControl__control7 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control7(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            #line 33 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Selected-row style: bold white text on a colored background.
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(0)), ((int)(138)), ((int)(140)));
            #line default
            #line hidden
            #line 33 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.Font.Bold = true;
            #line default
            #line hidden
            #line 33 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.White;
            #line default
            #line hidden
        }
        
        /// <summary>
        /// __BuildControl__control8 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control8(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            #line 38 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Pager style: centered, black text on a mid gray background.
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(153)), ((int)(153)), ((int)(153)));
            #line default
            #line hidden
            #line 38 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            #line default
            #line hidden
            #line 38 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            #line default
            #line hidden
        }
        
        /// <summary>
        /// __BuildControl__control9 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control9(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            #line 34 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Header style: bold white text on DimGray, so column names stand out from the rows.
            @__ctrl.BackColor = System.Drawing.Color.DimGray;
            #line default
            #line hidden
            #line 34 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.Font.Bold = true;
            #line default
            #line hidden
            #line 34 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.White;
            #line default
            #line hidden
        }
        
        /// <summary>
        /// __BuildControl__control10 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control10(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            #line 36 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Alternating rows set only a background. GridView merges this style with RowStyle, so
            // the black text comes from there.
            @__ctrl.BackColor = System.Drawing.Color.Gainsboro;
            #line default
            #line hidden
        }
        
        /// <summary>
        /// dbgData 控件的 GridView。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.GridView __BuildControldbgData() {
            // Result grid. btnExecuteResult_Click binds it to the first table returned by the
            // query.
            global::System.Web.UI.WebControls.GridView @__ctrl;
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl = new global::System.Web.UI.WebControls.GridView();
            #line default
            #line hidden
            // dbgData is the field the execute-and-show handler binds to.
            this.dbgData = @__ctrl;
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ID = "dbgData";
            #line default
            #line hidden
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Four pixels of padding in each cell.
            @__ctrl.CellPadding = 4;
            #line default
            #line hidden
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.CssClass = "a9";
            #line default
            #line hidden
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Only vertical lines between columns; rows are separated by the row and
            // alternating-row backgrounds.
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Vertical;
            #line default
            #line hidden
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.BackColor = System.Drawing.Color.White;
            #line default
            #line hidden
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(153)), ((int)(153)), ((int)(153)));
            #line default
            #line hidden
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            #line default
            #line hidden
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // A 1-pixel border width is set, but the style above is None.
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1D, global::System.Web.UI.WebControls.UnitType.Pixel);
            #line default
            #line hidden
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // View state is off, so bound rows are not saved. After any postback that does not
            // rebind the grid, such as btnExecuteNoResult, the grid renders empty.
            @__ctrl.EnableViewState = false;
            #line default
            #line hidden
            global::System.Web.UI.WebControls.TableItemStyle __ctrl5;
            #line 37 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Each style helper is given the grid's existing style object and changes it in place.
            // Order does not matter because every helper touches a different style.
            __ctrl5 = @__ctrl.FooterStyle;
            #line default
            #line hidden
            #line 37 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Footer colors.
            this.__BuildControl__control5(__ctrl5);
            #line default
            #line hidden
            global::System.Web.UI.WebControls.TableItemStyle __ctrl6;
            #line 35 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            __ctrl6 = @__ctrl.RowStyle;
            #line default
            #line hidden
            #line 35 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Row colors, which the alternating style merges with.
            this.__BuildControl__control6(__ctrl6);
            #line default
            #line hidden
            global::System.Web.UI.WebControls.TableItemStyle __ctrl7;
            #line 33 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            __ctrl7 = @__ctrl.SelectedRowStyle;
            #line default
            #line hidden
            #line 33 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Selected-row colors.
            this.__BuildControl__control7(__ctrl7);
            #line default
            #line hidden
            global::System.Web.UI.WebControls.TableItemStyle __ctrl8;
            #line 38 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            __ctrl8 = @__ctrl.PagerStyle;
            #line default
            #line hidden
            #line 38 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Pager colors and alignment.
            this.__BuildControl__control8(__ctrl8);
            #line default
            #line hidden
            global::System.Web.UI.WebControls.TableItemStyle __ctrl9;
            #line 34 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            __ctrl9 = @__ctrl.HeaderStyle;
            #line default
            #line hidden
            #line 34 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Header colors and bold font.
            this.__BuildControl__control9(__ctrl9);
            #line default
            #line hidden
            global::System.Web.UI.WebControls.TableItemStyle __ctrl10;
            #line 36 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            __ctrl10 = @__ctrl.AlternatingRowStyle;
            #line default
            #line hidden
            #line 36 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Alternating-row background.
            this.__BuildControl__control10(__ctrl10);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// form1 控件。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            // Server form. Every control that posts back sits inside it, as a LinkButton postback
            // requires.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            #line 19 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            #line default
            #line hidden
            // The form1 field is assigned before any children are added.
            this.form1 = @__ctrl;
            #line 19 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__ctrl.ID = "form1";
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            #line 19 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The markup before the first button comes from the string resource: 296 characters
            // starting at offset 0, made available by SetStringResourcePointer in
            // FrameworkInitialize. The false argument marks the slice as not ASCII-only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 296, false));
            global::System.Web.UI.WebControls.LinkButton __ctrl1;
            #line 20 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The first button goes right after the resource markup.
            __ctrl1 = this.__BuildControlbtnExecuteResult();
            #line default
            #line hidden
            #line 20 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            #line default
            #line hidden
            #line 21 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Separator text shown between the first and second buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          |\r\n          "));
            global::System.Web.UI.WebControls.LinkButton __ctrl2;
            #line 22 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            __ctrl2 = this.__BuildControlbtnExecuteNew();
            #line default
            #line hidden
            #line 22 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__parser.AddParsedSubObject(__ctrl2);
            #line default
            #line hidden
            #line 23 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The same separator between the second and third buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          |\r\n          "));
            global::System.Web.UI.WebControls.LinkButton __ctrl3;
            #line 24 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            __ctrl3 = this.__BuildControlbtnExecuteNoResult();
            #line default
            #line hidden
            #line 24 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__parser.AddParsedSubObject(__ctrl3);
            #line default
            #line hidden
            #line 25 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Closes the button row and opens the row and cell that hold the text box.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr>\r\n        <tr>\r\n          <td>\r\n            "));
            global::System.Web.UI.WebControls.TextBox __ctrl4;
            #line 29 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The SQL box is placed after the buttons.
            __ctrl4 = this.__BuildControledtSQL();
            #line default
            #line hidden
            #line 29 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__parser.AddParsedSubObject(__ctrl4);
            #line default
            #line hidden
            #line 29 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Closes the text box row and opens a scrolling div at 100% width and height, so a
            // wide or long result scrolls inside the cell instead of stretching the page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n          <td>\r\n          <div style=\"overflow: auto; width: 100%; height: 100%;\">\r\n            "));
            global::System.Web.UI.WebControls.GridView __ctrl5;
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            __ctrl5 = this.__BuildControldbgData();
            #line default
            #line hidden
            #line 31 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The grid is the only control inside the scrolling div.
            @__parser.AddParsedSubObject(__ctrl5);
            #line default
            #line hidden
            #line 32 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // Closes the div, the cell, the row and the table opened in the resource markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n          </td>\r\n        </tr>\r\n      </table>\r\n    "));
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(modules_teldarel_js_查询分析器_查询分析器_aspx __ctrl) {
            // Runs before any control is created, so culture settings are in effect for everything
            // built below.
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // Document type and opening html tag, rendered first.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n\r\n<" +
                    "html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl2;
            #line 4 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The head is built and added before the body markup.
            __ctrl2 = this.__BuildControl__control2();
            #line default
            #line hidden
            #line 4 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__parser.AddParsedSubObject(__ctrl2);
            #line default
            #line hidden
            // Opens the body with zero margins and a whitesmoke background.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body bottommargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" topmargin=\"0\" bgcolo" +
                    "r=\"whitesmoke\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl3;
            #line 19 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            // The form, with all interactive controls, is the only server control in the body.
            __ctrl3 = this.__BuildControlform1();
            #line default
            #line hidden
            #line 19 "modules/teldarel_js/查询分析器/查询分析器.aspx"
            @__parser.AddParsedSubObject(__ctrl3);
            #line default
            #line hidden
            // Closes body and html; this is the last child, so it renders last.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
    }
}

#pragma warning restore 1591
