/*
 * Builds the server control tree for a data exchange page under ~/modules/teldarel_js/数据交换/. The
 * page has a head with a title and a stylesheet, and a form with three parts: an export row
 * holding a grid of selectable tables, an import row holding a file upload and a second grid, and
 * a bar of action buttons. The constructor fills shared static state once. FrameworkInitialize
 * then points the page at that string resource, builds the tree through the __BuildControl methods
 * and registers the file dependencies, in that order. Each builder creates one control, stores it
 * in a field when page code needs it, wires any click, command or data-binding handler and returns
 * it to its parent builder. Grid columns use bindable templates: DataBinding handlers copy fields
 * of the current data item into controls, and ExtractValues methods read them back into ordered
 * dictionaries.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// modules_teldarel_js_数据交换_数据交换_aspx 的类。
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_teldarel_js_数据交换_数据交换_aspx : global::LormeMexWeb_www_modules_数据交换, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set after the first constructor run so that later instances reuse the string resource
        /// and the dependency list instead of loading them again. Because it is static, one flag
        /// serves every request in the application domain.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the string resource that CreateResourceBasedLiteralControl reads from.
        /// FrameworkInitialize hands it to SetStringResourcePointer before any control is built.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the two paths listed in the constructor. FrameworkInitialize adds it to
        /// each instance, so an edit to the .aspx file or its .aspx.cs file marks the page out of
        /// date.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs once per page instance, which means once per request. The virtual path is set every
        /// time, while the static resource and dependency state are filled only on the first run.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public modules_teldarel_js_数据交换_数据交换_aspx() {
            string[] dependencies;
            // AppRelativeVirtualPath is per instance, so it is assigned outside the once-only
            // block below.
            this.AppRelativeVirtualPath = "~/modules/teldarel_js/数据交换/数据交换.aspx";
            if ((global::ASP.modules_teldarel_js_数据交换_数据交换_aspx.@__initialized == false)) {
                // This has to happen before any instance builds its tree, because the
                // 263-character literal in __BuildControlform1 is read from this resource.
                global::ASP.modules_teldarel_js_数据交换_数据交换_aspx.@__stringResource = this.ReadStringResource();
                // Two dependencies are listed: the markup file and its code-behind file.
                // GetWrappedFileDependencies turns this array into the object that
                // AddWrappedFileDependencies later takes.
                dependencies = new string[2];
                dependencies[0] = "~/modules/teldarel_js/数据交换/数据交换.aspx";
                dependencies[1] = "~/modules/teldarel_js/数据交换/数据交换.aspx.cs";
                global::ASP.modules_teldarel_js_数据交换_数据交换_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set last, so an exception in either call above leaves it false and
                // the next instance tries the loading again.
                global::ASP.modules_teldarel_js_数据交换_数据交换_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 lets a request run about 347 days (30000000
            // / 86400 ≈ 347.2). ASP.NET enforces this limit only when debug is off in
            // configuration. The value is set on each instance, not only in the once-only block.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Builds the title element. Its only child is a fixed literal, so the browser title reads
        /// 数据交换 unless other code assigns Page.Title.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("数据交换"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet link. The type and rel attributes go through IAttributeAccessor
        /// because HtmlLink exposes Href as its typed property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            // The path climbs three folders from ~/modules/teldarel_js/数据交换/, giving ~/css/main.css.
            @__ctrl.Href = "../../../css/main.css";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head as a server control, with the title added first and the stylesheet
        /// second, so they render in that order inside head.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // A server-side head lets the page reach it as Page.Header, which themes and
            // Page.Title depend on.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the heading cell of the outer table and keeps it in tdElementName, so other
        /// members can change its text or attributes once the tree exists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdElementName() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdElementName = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "myTitle");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 40px");
            @__ctrl.ID = "tdElementName";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The leading line break and spaces in this literal are collapsed by HTML, so the cell
            // shows only 数据交换.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          数据交换"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a link button that posts the form back and raises Click, handled by
        /// btnSelectExportAll_Click. The literal child becomes the link text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlbtnSelectExportAll() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.btnSelectExportAll = @__ctrl;
            // ApplyStyleSheetSkin runs before ID and the other properties are set, so any value
            // assigned afterwards overrides what a stylesheet theme skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSelectExportAll";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("选择全部"));
            @__ctrl.Click += new global::System.EventHandler(this.btnSelectExportAll_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same shape as btnSelectExportAll, with its Click routed to btnClearExportAll_Click and
        /// the link text 清除全部.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlbtnClearExportAll() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.btnClearExportAll = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnClearExportAll";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("清除全部"));
            @__ctrl.Click += new global::System.EventHandler(this.btnClearExportAll_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the check box for the edit template of the export grid's 选择 column. A new box is
        /// made each time the template is instantiated, so each edited row gets its own instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControl__control10() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            // TemplateControl points at this page, so expressions and relative paths inside the
            // template resolve against it.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CheckBox1";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control10);
            return @__ctrl;
        }

        /// <summary>
        /// Runs when the check box data-binds and copies the row's 选择 value into Checked. Eval
        /// reads the field from the data item on top of the page's binding context, which the grid
        /// pushes for each row it binds.
        /// </summary>
        public void @__DataBinding__control10(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(sender));
            global::System.Web.UI.IDataItemContainer Container;
            object BindingContainer;
            BindingContainer = @__ctrl.BindingContainer;
            Container = ((global::System.Web.UI.IDataItemContainer)(BindingContainer));
            // When the current data item is null the assignment is skipped, and Checked keeps
            // whatever value it already had.
            if ((this.Page.GetDataItem() != null)) {
                // The unboxing cast needs a bool, so a DBNull or any other type in 选择 makes it
                // throw InvalidCastException. For example, a data item whose 选择 is true renders a
                // checked box.
                @__ctrl.Checked = ((bool)(this.Eval("选择")));
            }
        }
        
        /// <summary>
        /// Build method of the edit template. It adds the check box, surrounded by whitespace
        /// literals, to the container it receives, which for a GridView is the cell of the row
        /// being created.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                  "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl1 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
        }
        
        /// <summary>
        /// The grid calls this when it collects values from a row in edit mode. It returns 选择
        /// mapped to the check box state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control9(System.Web.UI.Control @__container) {
            System.Collections.Specialized.OrderedDictionary __extValues;
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            // FindControl searches within the container's naming scope, so CheckBox1 in the import
            // grid does not clash with this one. The cast assumes that any control found under
            // this ID is a CheckBox.
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(@__container.FindControl("CheckBox1")));
            __extValues = new System.Collections.Specialized.OrderedDictionary();
            // When no CheckBox1 is found, the dictionary comes back empty rather than holding a
            // null entry under 选择.
            if ((@__ctrl != null)) {
                __extValues["选择"] = @__ctrl.Checked;
            }
            return __extValues;
        }
        
        /// <summary>
        /// Item-template counterpart of CheckBox1 for rows not in edit mode. It has the ID chk选择
        /// and binds the same 选择 field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControl__control12() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chk选择";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control12);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same rules as the CheckBox1 binding: a null data item leaves Checked unchanged, and a 选择
        /// value that is not a bool makes the cast throw.
        /// </summary>
        public void @__DataBinding__control12(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(sender));
            global::System.Web.UI.IDataItemContainer Container;
            object BindingContainer;
            BindingContainer = @__ctrl.BindingContainer;
            Container = ((global::System.Web.UI.IDataItemContainer)(BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Checked = ((bool)(this.Eval("选择")));
            }
        }
        
        /// <summary>
        /// Build method of the item template, which places chk选择 between whitespace literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                  "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl1 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
        }
        
        /// <summary>
        /// Reads chk选择 back under the same 选择 key, so both templates of this column yield
        /// dictionaries of the same shape.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control11(System.Web.UI.Control @__container) {
            System.Collections.Specialized.OrderedDictionary __extValues;
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(@__container.FindControl("chk选择")));
            __extValues = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                __extValues["选择"] = @__ctrl.Checked;
            }
            return __extValues;
        }
        
        /// <summary>
        /// Builds the export grid's 选择 column. The grid uses EditItemTemplate for the row at its
        /// EditIndex and ItemTemplate for every other row. Each CompiledBindableTemplateBuilder
        /// pairs a build method with the extract method that reads that template's values back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control8() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.EditItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control9), new global::System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control9));
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control11), new global::System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control11));
            // The header shows the same text as the bound field name, but the header itself plays
            // no part in binding.
            @__ctrl.HeaderText = "选择";
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only column that shows the 名称 field of each data item as text. BoundField looks the
        /// field up by name, so binding throws if the data source has no 名称 field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.BoundField @__BuildControl__control13() {
            global::System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "名称";
            @__ctrl.HeaderText = "名称";
            return @__ctrl;
        }
        
        /// <summary>
        /// Column bound to 导出方式 in the same way, with header text equal to the field name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.BoundField @__BuildControl__control14() {
            global::System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "导出方式";
            @__ctrl.HeaderText = "导出方式";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the export grid's columns in display order: 选择 at index 0, 名称 at 1 and 导出方式 at 2.
        /// Reordering these Add calls moves each column's index both in Columns and in every row's
        /// Cells.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            global::System.Web.UI.WebControls.TemplateField @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.WebControls.BoundField @__ctrl2 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.WebControls.BoundField @__ctrl3 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the export grid and keeps it in dbgExport. Rows appear only after a data source
        /// is set and DataBind is called on it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.GridView @__BuildControldbgExport() {
            global::System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.GridView();
            this.dbgExport = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dbgExport";
            // With AutoGenerateColumns off, only the three declared columns render. Otherwise the
            // grid would append a column for each field of the data source after them.
            @__ctrl.AutoGenerateColumns = false;
            this.@__BuildControl__control7(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the single cell of trExport. It holds a nested table: the first row has the
        /// 导出数据表一览 caption and the select-all and clear-all buttons, and the second row has
        /// dbgExport.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.BgColor = "#ffffff";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Static markup is split into literals around the server controls. Tags opened in this
            // literal are closed in the literals added after the buttons and the grid, so the Add
            // calls must keep this order for the HTML to nest correctly.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        <table cellpadding=0 cellspacing=0 border=0>\r\n        <tr>\r\n        <td>导出数据表一览\r\n          "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl1 = this.@__BuildControlbtnSelectExportAll();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl2 = this.@__BuildControlbtnClearExportAll();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </td></tr>\r\n        <tr><td>\r\n          "));
            global::System.Web.UI.WebControls.GridView @__ctrl3 = this.@__BuildControldbgExport();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </td></tr></table>\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the row's cell collection with the one cell built above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the export row and keeps it in trExport, so the row and everything inside it can
        /// be reached through one field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrExport() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.trExport = @__ctrl;
            @__ctrl.ID = "trExport";
            this.@__BuildControl__control5(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the file input and keeps it in upFile. HtmlInputFile sets the enclosing form's
        /// encoding to multipart/form-data at pre-render when no enctype is set, and the upload
        /// needs that encoding to send file content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputFile @__BuildControlupFile() {
            global::System.Web.UI.HtmlControls.HtmlInputFile @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputFile();
            this.upFile = @__ctrl;
            @__ctrl.ID = "upFile";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "file");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the upload button. A click posts the form, together with the chosen file, and
        /// raises btnUpload_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlbtnUpload() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.btnUpload = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnUpload";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("上传文件"));
            @__ctrl.Click += new global::System.EventHandler(this.btnUpload_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a cell with no children and keeps it in tdOtherSystem. It renders as an empty td
        /// unless other code adds content or attributes through the field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdOtherSystem() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdOtherSystem = @__ctrl;
            @__ctrl.ID = "tdOtherSystem";
            return @__ctrl;
        }
        
        /// <summary>
        /// Edit-template check box for the import grid's 选择 column, built the same way as the
        /// export grid's CheckBox1. Reusing the ID works because each grid row is its own naming
        /// container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControl__control20() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CheckBox1";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control20);
            return @__ctrl;
        }

        /// <summary>
        /// Copies 选择 into Checked for the import row being edited. The rules for a null item and
        /// for a value that is not a bool match the export grid's binding.
        /// </summary>
        public void @__DataBinding__control20(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(sender));
            global::System.Web.UI.IDataItemContainer Container;
            object BindingContainer;
            BindingContainer = @__ctrl.BindingContainer;
            Container = ((global::System.Web.UI.IDataItemContainer)(BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Checked = ((bool)(this.Eval("选择")));
            }
        }
        
        /// <summary>
        /// Build method that places CheckBox1 in the import grid's edit template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control19(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                   "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl1 = this.@__BuildControl__control20();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                 "));
        }
        
        /// <summary>
        /// Reads the import grid's CheckBox1 back under 选择, giving an empty dictionary when the box
        /// is not found.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control19(System.Web.UI.Control @__container) {
            System.Collections.Specialized.OrderedDictionary __extValues;
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(@__container.FindControl("CheckBox1")));
            __extValues = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                __extValues["选择"] = @__ctrl.Checked;
            }
            return __extValues;
        }
        
        /// <summary>
        /// Item-template check box chk选择 for import rows not in edit mode.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControl__control22() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chk选择";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control22);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same binding of 选择 into Checked, skipped when the data item is null.
        /// </summary>
        public void @__DataBinding__control22(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(sender));
            global::System.Web.UI.IDataItemContainer Container;
            object BindingContainer;
            BindingContainer = @__ctrl.BindingContainer;
            Container = ((global::System.Web.UI.IDataItemContainer)(BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Checked = ((bool)(this.Eval("选择")));
            }
        }
        
        /// <summary>
        /// Build method of the item template for the import grid's 选择 column.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control21(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                   "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl1 = this.@__BuildControl__control22();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                 "));
        }
        
        /// <summary>
        /// Reads chk选择 back under 选择, so this column's two templates return the same key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control21(System.Web.UI.Control @__container) {
            System.Collections.Specialized.OrderedDictionary __extValues;
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(@__container.FindControl("chk选择")));
            __extValues = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                __extValues["选择"] = @__ctrl.Checked;
            }
            return __extValues;
        }
        
        /// <summary>
        /// Builds the import grid's 选择 column with the same pairing of edit and item templates as
        /// the export grid's.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control18() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.EditItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control19), new global::System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control19));
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control21), new global::System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control21));
            @__ctrl.HeaderText = "选择";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the text box shown in the 外部表名 column for the row in edit mode.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControl__control25() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TextBox1";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control25);
            return @__ctrl;
        }

        /// <summary>
        /// Copies 外部表名 into the text box when the edited row binds.
        /// </summary>
        public void @__DataBinding__control25(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(sender));
            global::System.Web.UI.IDataItemContainer Container;
            object BindingContainer;
            BindingContainer = @__ctrl.BindingContainer;
            Container = ((global::System.Web.UI.IDataItemContainer)(BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                // Convert.ToString turns null or DBNull into an empty string, so a missing value
                // shows as an empty box. Non-string values are formatted with the current culture.
                @__ctrl.Text = global::System.Convert.ToString(this.Eval("外部表名"), global::System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Build method that places TextBox1 in the edit template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control24(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                   "));
            global::System.Web.UI.WebControls.TextBox @__ctrl1 = this.@__BuildControl__control25();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                 "));
        }
        
        /// <summary>
        /// Reads the text box back under the 外部表名 key. If TextBox1 is not found, the dictionary
        /// stays empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control24(System.Web.UI.Control @__container) {
            System.Collections.Specialized.OrderedDictionary __extValues;
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(@__container.FindControl("TextBox1")));
            __extValues = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                __extValues["外部表名"] = @__ctrl.Text;
            }
            return __extValues;
        }
        
        /// <summary>
        /// Builds the link shown in the 外部表名 column for rows not in edit mode. Because the link
        /// sits inside a grid row, its Command event bubbles up to the grid and raises
        /// dbgImport_RowCommand carrying the CommandName BrowseData.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControl__control27() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LinkButton1";
            @__ctrl.CommandName = "BrowseData";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control27);
            return @__ctrl;
        }

        /// <summary>
        /// Sets both CommandArgument and Text from 外部表名. For a row whose 外部表名 is T1, the link reads
        /// T1, and a click reaches dbgImport_RowCommand with CommandName BrowseData and
        /// CommandArgument T1.
        /// </summary>
        public void @__DataBinding__control27(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.LinkButton)(sender));
            global::System.Web.UI.IDataItemContainer Container;
            object BindingContainer;
            BindingContainer = @__ctrl.BindingContainer;
            Container = ((global::System.Web.UI.IDataItemContainer)(BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.CommandArgument = global::System.Convert.ToString(this.Eval("外部表名"), global::System.Globalization.CultureInfo.CurrentCulture);
            }
            // Each assignment checks the data item separately, and a null item leaves both
            // properties as they were.
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Text = global::System.Convert.ToString(this.Eval("外部表名"), global::System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control26(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                   "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl1 = this.@__BuildControl__control27();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                 "));
        }
        
        /// <summary>
        /// Reads the link back into a dictionary under 外部表名.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control26(System.Web.UI.Control @__container) {
            System.Collections.Specialized.OrderedDictionary __extValues;
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.LinkButton)(@__container.FindControl("LinkButton1")));
            __extValues = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                __extValues["外部表名"] = @__ctrl.CommandArgument;
            }
            // Both steps write the same key. The Text assignment runs second and replaces the
            // CommandArgument value, so the dictionary ends up holding the link text.
            if ((@__ctrl != null)) {
                __extValues["外部表名"] = @__ctrl.Text;
            }
            return __extValues;
        }
        
        /// <summary>
        /// Builds the 外部表名 column, which shows a text box for the row in edit mode and a command
        /// link for every other row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control23() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.EditItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control24), new global::System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control24));
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control26), new global::System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control26));
            @__ctrl.HeaderText = "外部表名";
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only column bound to 内部表名. Binding throws if the data source lacks that field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.BoundField @__BuildControl__control28() {
            global::System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "内部表名";
            @__ctrl.HeaderText = "内部表名";
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only column bound to 外部记录数. No DataFormatString is set, so values render with their
        /// default string form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.BoundField @__BuildControl__control29() {
            global::System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "外部记录数";
            @__ctrl.HeaderText = "外部记录数";
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only column bound to 导入方式.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.BoundField @__BuildControl__control30() {
            global::System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "导入方式";
            @__ctrl.HeaderText = "导入方式";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds CheckBox2, the editable box for the 刷新表结构 column of the row in edit mode.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControl__control33() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CheckBox2";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control33);
            return @__ctrl;
        }

        /// <summary>
        /// Copies 刷新表结构 into Checked. As with the 选择 boxes, the field must hold a bool or the cast
        /// throws.
        /// </summary>
        public void @__DataBinding__control33(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(sender));
            global::System.Web.UI.IDataItemContainer Container;
            object BindingContainer;
            BindingContainer = @__ctrl.BindingContainer;
            Container = ((global::System.Web.UI.IDataItemContainer)(BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Checked = ((bool)(this.Eval("刷新表结构")));
            }
        }
        
        /// <summary>
        /// Build method that places CheckBox2 in the edit template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control32(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                   "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl1 = this.@__BuildControl__control33();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                 "));
        }
        
        /// <summary>
        /// Reads CheckBox2's state back under the 刷新表结构 key, leaving the dictionary empty when the
        /// box is missing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control32(System.Web.UI.Control @__container) {
            System.Collections.Specialized.OrderedDictionary __extValues;
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(@__container.FindControl("CheckBox2")));
            __extValues = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                __extValues["刷新表结构"] = @__ctrl.Checked;
            }
            return __extValues;
        }
        
        /// <summary>
        /// Builds chk刷新表结构 for rows not in edit mode.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControl__control35() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chk刷新表结构";
            // The box is disabled, so normal rows only display the stored value. Only CheckBox2 in
            // the edit template accepts input.
            @__ctrl.Enabled = false;
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control35);
            return @__ctrl;
        }

        /// <summary>
        /// Same binding of 刷新表结构 into Checked, skipped when the data item is null.
        /// </summary>
        public void @__DataBinding__control35(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(sender));
            global::System.Web.UI.IDataItemContainer Container;
            object BindingContainer;
            BindingContainer = @__ctrl.BindingContainer;
            Container = ((global::System.Web.UI.IDataItemContainer)(BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Checked = ((bool)(this.Eval("刷新表结构")));
            }
        }
        
        /// <summary>
        /// Build method of the item template for the 刷新表结构 column.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control34(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                   "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl1 = this.@__BuildControl__control35();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                 "));
        }
        
        /// <summary>
        /// Reads chk刷新表结构 back under 刷新表结构. Being disabled does not stop its Checked value from
        /// being read here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control34(System.Web.UI.Control @__container) {
            System.Collections.Specialized.OrderedDictionary __extValues;
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(@__container.FindControl("chk刷新表结构")));
            __extValues = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                __extValues["刷新表结构"] = @__ctrl.Checked;
            }
            return __extValues;
        }
        
        /// <summary>
        /// Builds the 刷新表结构 column from its editable and read-only templates.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control31() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.EditItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control32), new global::System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control32));
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control34), new global::System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control34));
            @__ctrl.HeaderText = "刷新表结构";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds six import-grid columns in display order: 选择 at index 0, 外部表名 at 1, 内部表名 at 2,
        /// 外部记录数 at 3, 导入方式 at 4 and 刷新表结构 at 5. Reordering these calls moves each column's index
        /// both in Columns and in every row's Cells.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control17(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            global::System.Web.UI.WebControls.TemplateField @__ctrl1 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.WebControls.TemplateField @__ctrl2 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.WebControls.BoundField @__ctrl3 = this.@__BuildControl__control28();
            @__ctrl.Add(@__ctrl3);
            global::System.Web.UI.WebControls.BoundField @__ctrl4 = this.@__BuildControl__control29();
            @__ctrl.Add(@__ctrl4);
            global::System.Web.UI.WebControls.BoundField @__ctrl5 = this.@__BuildControl__control30();
            @__ctrl.Add(@__ctrl5);
            global::System.Web.UI.WebControls.TemplateField @__ctrl6 = this.@__BuildControl__control31();
            @__ctrl.Add(@__ctrl6);
        }
        
        /// <summary>
        /// Builds the import grid and keeps it in dbgImport. As with the export grid, only the
        /// explicitly added columns render.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.GridView @__BuildControldbgImport() {
            global::System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.GridView();
            this.dbgImport = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dbgImport";
            @__ctrl.AutoGenerateColumns = false;
            this.@__BuildControl__control17(@__ctrl.Columns);
            // RowCommand receives the commands bubbled from controls inside rows, such as
            // BrowseData from LinkButton1 with the table name as its argument.
            @__ctrl.RowCommand += new global::System.Web.UI.WebControls.GridViewCommandEventHandler(this.dbgImport_RowCommand);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the cell of trImport. It holds the 导入的数据: caption with the file input and the
        /// upload button, then tdOtherSystem, then dbgImport.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control16() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.BgColor = "#ffffff";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n           <table cellpadding=0 cellspacing=0 border=0>\r\n           <tr><td>导入的数据:"));
            global::System.Web.UI.HtmlControls.HtmlInputFile @__ctrl1 = this.@__BuildControlupFile();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n             "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl2 = this.@__BuildControlbtnUpload();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td></tr>\r\n           <tr>"));
            // tdOtherSystem sits between a literal <tr> and </tr>, so it renders as the only cell
            // of its own row.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.@__BuildControltdOtherSystem();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</tr>\r\n           <tr><td>"));
            global::System.Web.UI.WebControls.GridView @__ctrl4 = this.@__BuildControldbgImport();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n           </td></tr>\r\n           </table>\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the import row's cell collection with its single cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control15(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the import row and keeps it in trImport, so the whole import section can be
        /// reached through one field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrImport() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.trImport = @__ctrl;
            @__ctrl.ID = "trImport";
            this.@__BuildControl__control15(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 执 行 button and keeps it in btnOk. Its Click runs btnOk_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlbtnOk() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.btnOk = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOk";
            @__ctrl.CssClass = "1";
            // The button starts disabled. A disabled LinkButton renders without a postback link,
            // so it cannot be clicked until Enabled is set to true before rendering.
            @__ctrl.Enabled = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("执 行"));
            @__ctrl.Click += new global::System.EventHandler(this.btnOk_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 取 消 button and keeps it in Linkbutton4. A click delivers the CommandName
        /// BillRootCancel in the Command event arguments, and this builder attaches no handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlLinkbutton4() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.Linkbutton4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Linkbutton4";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootCancel";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("取 消"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form holding the visible page: an outer bordered table with the heading cell,
        /// the export row and the import row, followed by the action area with btnOk and
        /// Linkbutton4.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n       <table cellpadding=\"0\" cellspacing=\"0\" border=\"1\" bgcolor=\"whitesmoke\" style=\"border-collapse: collapse\">\r\n      <tr>\r\n        "));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControltdElementName();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </tr>\r\n      "));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2 = this.@__BuildControltrExport();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n         "));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3 = this.@__BuildControltrImport();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Takes 263 characters starting at offset 0 of the string resource instead of an
            // inline literal, and the true argument marks that text as ASCII only. This read is
            // why FrameworkInitialize sets the resource pointer before building the tree.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 263, true));
            global::System.Web.UI.WebControls.LinkButton @__ctrl4 = this.@__BuildControlbtnOk();
            @__parser.AddParsedSubObject(@__ctrl4);
            // The backslash path in the background attribute is written into the markup as is.
            // With the literals around it, this text closes the btnOk cell and opens the cell for
            // the cancel button.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              <td width=\"10\">\r\n              </td>\r\n              <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl5 = this.@__BuildControlLinkbutton4();
            @__parser.AddParsedSubObject(@__ctrl5);
            // Closes the button table, the action cell and row, and the outer table, so it must
            // come after the last button.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole page in render order: the doctype and opening html literal, the server
        /// head, the opening body literal, the form, and then the closing tags.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(modules_teldarel_js_数据交换_数据交换_aspx @__ctrl) {
            // InitializeCulture runs before any control is created, so any culture it sets already
            // applies while the tree is built.
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body bottommargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" topmargin=\"0\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Runs before the request's life-cycle events, setting up everything the page needs before
        /// controls load.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Must come before __BuildControlTree, because the resource-based literal in the form
            // reads through this pointer.
            this.SetStringResourcePointer(global::ASP.modules_teldarel_js_数据交换_数据交换_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Registers the .aspx and .aspx.cs dependencies gathered in the constructor, for this
            // instance.
            this.AddWrappedFileDependencies(global::ASP.modules_teldarel_js_数据交换_数据交换_aspx.@__fileDependencies);
            // Turns on request validation for this page. Form, query string and cookie values are
            // checked when first read, and text that looks like markup raises
            // HttpRequestValidationException.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value that ASP.NET folds into view state validation. It must match
        /// between the request that saved view state and the one that posts it back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1476606316;
        }
        
        /// <summary>
        /// IHttpHandler entry point, which passes the context straight to the base Page to run the
        /// full page life cycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
