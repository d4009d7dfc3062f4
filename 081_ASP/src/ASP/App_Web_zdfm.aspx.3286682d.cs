/*
 * Builds the server-side control tree for a form page with header fields (a 普查区代码 text box that
 * posts back, a name label, three small numeric boxes and three full-width name boxes), a
 * four-column detail grid and two command links. The constructor reads the page's string resource
 * and wraps its two file dependencies once, keeping them in static fields that every later
 * instance reuses. FrameworkInitialize then points the page at that cached resource, builds the
 * tree through __BuildControlTree, which builds the head and then the form, and registers the
 * dependencies. The form builder adds static HTML and controls in document order, and most
 * builders also store their control in a field of the base class so page logic can reach it. The
 * __ASP factory at the end creates new page instances.
 */
namespace ASP {
    
    
    /// <summary>
    /// modules_teldarel_js_zdfm_zdfm_aspx 的 ASP.NET 应用程序核心。
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_teldarel_js_zdfm_zdfm_aspx : global::LormeMexWeb_www_modules_装订封面, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances of the page. Once an instance has set it, later constructors
        /// skip re-reading the string resource and rebuilding the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource read by the first instance. FrameworkInitialize passes it to
        /// SetStringResourcePointer, and the offsets given to CreateResourceBasedLiteralControl in
        /// the form builder index into it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the page's markup and code file paths, built once and added to each
        /// instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// modules_teldarel_js_zdfm_zdfm_aspx 的规范化构造函数。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public modules_teldarel_js_zdfm_zdfm_aspx() {
            string[] dependencies;
            // Set on every instance before the one-time check, so the path is always present, even
            // on the instance that does the first-time setup.
            this.AppRelativeVirtualPath = "~/modules/teldarel_js/zdfm/zdfm.aspx";
            // First-time setup only. The statics below are filled once and then read by
            // FrameworkInitialize on every instance.
            if ((global::ASP.modules_teldarel_js_zdfm_zdfm_aspx.@__initialized == false)) {
                // Must be filled before any instance runs FrameworkInitialize, because
                // SetStringResourcePointer and the resource-based literals in the form builder
                // read from it.
                global::ASP.modules_teldarel_js_zdfm_zdfm_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/modules/teldarel_js/zdfm/zdfm.aspx";
                dependencies[1] = "~/modules/teldarel_js/zdfm/zdfm.aspx.cs";
                // Stores the wrapped list, not the raw string array. AddWrappedFileDependencies in
                // FrameworkInitialize takes this wrapped form.
                global::ASP.modules_teldarel_js_zdfm_zdfm_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set last. If reading the resource or wrapping the dependencies
                // throws, it stays false and the next instance tries the setup again.
                global::ASP.modules_teldarel_js_zdfm_zdfm_aspx.@__initialized = true;
            }
            // Runs on every construction, outside the one-time branch, so each request handled by
            // a new instance applies this timeout.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds the &lt;title&gt; element. Its only child is the literal text 装订封面.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Adding the text as a parsed child makes it render between the title tags, not as an
            // attribute.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("装订封面"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet link. The page lives at ~/modules/teldarel_js/zdfm/, so the three
        /// "../" steps climb to ~/ and the href resolves to ~/css/main.css.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            // Relative to the page's own URL. Moving the page to a folder of a different depth
            // breaks this path unless the number of "../" steps changes too.
            @__ctrl.Href = "../../../css/main.css";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds &lt;head&gt; by adding its children in render order: the title first, then the
        /// stylesheet link, then an empty inline style block as raw text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // Passing "head" as the tag name makes it render as a <head> element.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Emitted as a literal, so the style block is written verbatim and the server never
            // parses it.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <style type=\"text/css\">\r\n   \r\n  </style>\r\n\r\n \r\n\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 普查区代码 input. It is the only header box with AutoPostBack on, so changing its
        /// text posts the form back and raises TextChanged into edt普查区代码_TextChanged on the base
        /// class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt普查区代码() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            // Assigned to the base-class field before any property is set, so the field is never
            // left pointing at an unconfigured control once this method returns.
            this.edt普查区代码 = @__ctrl;
            // The skin is applied before the explicit settings below, so ID, CssClass, Width and
            // the other properties set here win over skin values.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt普查区代码";
            @__ctrl.FieldName = "普查区代码";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.AutoPostBack = true;
            // The handler runs in the page's event phase after a postback caused by this box,
            // because AutoPostBack is set just above.
            @__ctrl.TextChanged += new global::System.EventHandler(this.edt普查区代码_TextChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label beside the area code box, colored RGB (0, 0, 153). No text is set here,
        /// so whatever it shows comes from page code assigning lbl普查区名称.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllbl普查区名称() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lbl普查区名称 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl普查区名称";
            @__ctrl.ForeColor = global::System.Drawing.Color.FromArgb(((int)(0)), ((int)(0)), ((int)(153)));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 法人单位数 input, 50×16 pixels with the input_2d_int class. BillTextBox3 and
        /// BillTextBox5 follow the same shape and differ only in ID and FieldName.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox2() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox2";
            @__ctrl.FieldName = "法人单位数";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(16, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(50, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 产业单位数 input, the same size and class as BillTextBox2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox3() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox3";
            @__ctrl.FieldName = "产业单位数";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(16, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(50, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 个体户数量 input, the same size and class as BillTextBox2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox5() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox5";
            @__ctrl.FieldName = "个体户数量";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(16, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(50, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 普查责任人 header input. Unlike the numeric boxes it takes 100 percent of its
        /// cell's width and uses the plain input_2d class. BillTextBox7 and BillTextBox8 match it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox6() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox6";
            @__ctrl.FieldName = "普查责任人";
            @__ctrl.CssClass = "input_2d";
            // A percentage width, so the box stretches to its table cell. The surrounding literals
            // give these cells width="33%".
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 普查指导员 header input, laid out like BillTextBox6.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox7() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox7";
            @__ctrl.FieldName = "普查指导员";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 审表人 header input, laid out like BillTextBox6.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox8() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox8";
            @__ctrl.FieldName = "审表人";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              (无记录)\r\n            "));
        }
        
        /// <summary>
        /// Footer background, RGB (204, 204, 153), applied to the grid's FooterStyle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(((int)(204)), ((int)(204)), ((int)(153)));
        }
        
        /// <summary>
        /// Fixes the first column's cells at 200 pixels wide.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(200, global::System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// First grid column, read-only. It shows the 普查区 column of each data row under the header
        /// 普查区(居村级). The header text is display only; binding uses DataField.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.BoundField @__BuildControl__control8() {
            global::System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "普查区";
            @__ctrl.HeaderText = "普查区(居村级)";
            this.@__BuildControl__control9(@__ctrl.ItemStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Text box placed in each row of the 普查责任人 column. The template builder calls the
        /// enclosing build method once per row, so each row gets its own instance with this same
        /// ID. IDs stay unique because each row is its own naming container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControl__control12() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            // Ties the box to this page so the DataBinding handler's Eval call resolves against
            // the page's current data item.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt普查责任人";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control12);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the row's box when the grid binds data. Eval reads the 普查责任人 field of the current
        /// row's data item and converts it with the current culture. A null value converts to an
        /// empty string.
        /// </summary>
        public void @__DataBinding__control12(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(sender));
            global::System.Web.UI.IDataItemContainer Container = ((global::System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            // Outside a data-binding pass there is no current data item. The box then keeps
            // whatever Text it already holds, such as a value posted back.
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Text = System.Convert.ToString(this.Eval("普查责任人"), global::System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Template content for the 普查责任人 column: a whitespace literal, the text box, then another
        /// whitespace literal, matching the markup's layout.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                  "));
            global::System.Web.UI.WebControls.TextBox @__ctrl1 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
        }
        
        /// <summary>
        /// Read side of the two-way template. It finds the row's edt普查责任人 box inside the given
        /// container and returns its text under the key 普查责任人. If the box is not found, it returns
        /// an empty dictionary rather than null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control11(global::System.Web.UI.Control @__container) {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(@__container.FindControl("edt普查责任人")));
            System.Collections.Specialized.OrderedDictionary @__dict = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                // The key matches the name passed to Eval, so a value read out under this key goes
                // back to the same data field it was loaded from.
                @__dict["普查责任人"] = @__ctrl.Text;
            }
            return @__dict;
        }
        
        /// <summary>
        /// Second grid column. The builder pairs the build method (control11) with the extract
        /// method (ExtractValues control11), so the grid can both create the row boxes and read
        /// their values back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control10() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control11), new System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control11));
            @__ctrl.HeaderText = "普查责任人";
            return @__ctrl;
        }
        
        /// <summary>
        /// Row text box for the 普查指导员 column. It is built and bound the same way as edt普查责任人, but
        /// under its own ID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControl__control15() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt普查指导员";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control15);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the row's box from the 普查指导员 field when a data item is current, and otherwise
        /// leaves the existing text.
        /// </summary>
        public void @__DataBinding__control15(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(sender));
            global::System.Web.UI.IDataItemContainer Container = ((global::System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Text = System.Convert.ToString(this.Eval("普查指导员"), global::System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Template content for the 普查指导员 column, with the text box between two whitespace
        /// literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control14(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                  "));
            global::System.Web.UI.WebControls.TextBox @__ctrl1 = this.@__BuildControl__control15();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
        }
        
        /// <summary>
        /// Returns the edt普查指导员 box's text under the key 普查指导员, or an empty dictionary when that
        /// box is absent from the container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control14(global::System.Web.UI.Control @__container) {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(@__container.FindControl("edt普查指导员")));
            System.Collections.Specialized.OrderedDictionary @__dict = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                @__dict["普查指导员"] = @__ctrl.Text;
            }
            return @__dict;
        }
        
        /// <summary>
        /// Third grid column. Its header reads 普查指导人, while the bound and extracted field name is
        /// 普查指导员. Only the key is used for data.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control13() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control14), new System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control14));
            @__ctrl.HeaderText = "普查指导人";
            return @__ctrl;
        }
        
        /// <summary>
        /// Row text box for the 普查员 column. It is the only grid box with a MaxLength, 100
        /// characters, which limits what the browser lets a user type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControl__control18() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt普查员";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.MaxLength = 100;
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control18);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the row's box from the 普查员 field during data binding, when the page has a current
        /// data item.
        /// </summary>
        public void @__DataBinding__control18(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(sender));
            global::System.Web.UI.IDataItemContainer Container = ((global::System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Text = System.Convert.ToString(this.Eval("普查员"), global::System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Template content for the 普查员 column.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control17(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                  "));
            global::System.Web.UI.WebControls.TextBox @__ctrl1 = this.@__BuildControl__control18();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
        }
        
        /// <summary>
        /// Returns the edt普查员 box's text under the key 普查员, or an empty dictionary if the box
        /// cannot be found in the container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control17(global::System.Web.UI.Control @__container) {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(@__container.FindControl("edt普查员")));
            System.Collections.Specialized.OrderedDictionary @__dict = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                @__dict["普查员"] = @__ctrl.Text;
            }
            return @__dict;
        }
        
        /// <summary>
        /// Centers the 普查员 column's cells. The other template columns keep the default alignment.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control19(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Fourth and last grid column, with its item style set after the template and header.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control16() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control17), new System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control17));
            @__ctrl.HeaderText = "普查员";
            this.@__BuildControl__control19(@__ctrl.ItemStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the grid's column collection. The order of the Add calls is the left-to-right
        /// order of the columns: 普查区, 普查责任人, 普查指导员, 普查员. With AutoGenerateColumns off, these four
        /// are the only columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(global::System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            global::System.Web.UI.WebControls.BoundField @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.WebControls.TemplateField @__ctrl2 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.WebControls.TemplateField @__ctrl3 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl3);
            global::System.Web.UI.WebControls.TemplateField @__ctrl4 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Background for normal data rows, RGB (247, 247, 222).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control20(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(((int)(247)), ((int)(247)), ((int)(222)));
        }
        
        /// <summary>
        /// Selected row: RGB (206, 93, 90) background with bold white text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control21(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(((int)(206)), ((int)(93)), ((int)(90)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Pager row: the same background as normal rows, black text, aligned right.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control22(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(((int)(247)), ((int)(247)), ((int)(222)));
            @__ctrl.ForeColor = global::System.Drawing.Color.Black;
            @__ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Right;
        }
        
        /// <summary>
        /// Header row: RGB (107, 105, 107) background with bold white text. Header cells are
        /// allowed to wrap.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control23(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(((int)(107)), ((int)(105)), ((int)(107)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
            @__ctrl.Wrap = true;
        }
        
        /// <summary>
        /// Every other data row is white. Combined with the row style, this gives a two-tone
        /// stripe.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control24(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Builds the detail grid: it installs the empty-data template, sets appearance, builds the
        /// columns and applies the row, pager, header and footer styles.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.GridView @__BuildControldbgDetail() {
            global::System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.GridView();
            // Stored in the base-class field first, so the base class can bind data to it by name.
            this.dbgDetail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            // Used only when the bound data has no rows. It wraps the control5 method, so the
            // (无记录) text is built fresh each time it is shown.
            @__ctrl.EmptyDataTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control5));
            @__ctrl.ID = "dbgDetail";
            // Keeps the grid from adding a column for every field of the data source. Only the
            // columns built in control7 appear.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.BackColor = global::System.Drawing.Color.White;
            @__ctrl.BorderColor = global::System.Drawing.Color.FromArgb(((int)(222)), ((int)(223)), ((int)(222)));
            @__ctrl.BorderStyle = global::System.Web.UI.WebControls.BorderStyle.None;
            @__ctrl.BorderWidth = new global::System.Web.UI.WebControls.Unit(1, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CellPadding = 2;
            @__ctrl.ForeColor = global::System.Drawing.Color.Black;
            @__ctrl.GridLines = global::System.Web.UI.WebControls.GridLines.Vertical;
            global::System.Web.UI.WebControls.FontInfo @__fontInfo = @__ctrl.Font;
            // A one-element font list. The grid's text uses 宋体 at the 9-point size set below,
            // unless a style overrides the font.
            string[] fonts = new string[1];
            fonts[0] = "宋体";
            @__fontInfo.Names = fonts;
            @__ctrl.Font.Size = new global::System.Web.UI.WebControls.FontUnit(new global::System.Web.UI.WebControls.Unit(9, global::System.Web.UI.WebControls.UnitType.Point));
            this.@__BuildControl__control6(@__ctrl.FooterStyle);
            // Columns are added after the empty template and the appearance settings. The style
            // calls that follow only set formatting and do not depend on the columns.
            this.@__BuildControl__control7(@__ctrl.Columns);
            this.@__BuildControl__control20(@__ctrl.RowStyle);
            this.@__BuildControl__control21(@__ctrl.SelectedRowStyle);
            this.@__BuildControl__control22(@__ctrl.PagerStyle);
            this.@__BuildControl__control23(@__ctrl.HeaderStyle);
            this.@__BuildControl__control24(@__ctrl.AlternatingRowStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// 确 定 link. No Click or Command handler is attached here. The CommandName BillRootOk is
        /// what tells it apart from the cancel link when its command is handled.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlLinkButton1() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.LinkButton1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LinkButton1";
            // The class is the literal string "1", so only a stylesheet rule for that class name
            // affects it.
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootOk";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("确 定"));
            return @__ctrl;
        }
        
        /// <summary>
        /// 取 消 link, built like LinkButton1 but with the CommandName BillRootCancel.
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
        /// Builds the form body in document order, alternating static HTML with each control's
        /// builder. Static HTML comes either as inline literals or as slices of the shared string
        /// resource.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Emits the resource text from offset 0, 468 characters long. The next slice starts at
            // 468 with length 345, ending at 813, so the slices are contiguous and must stay in
            // step with the resource.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 468, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl1 = this.@__BuildControledt普查区代码();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td width=\"100%\">\r\n              "));
            global::System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllbl普查区名称();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(468, 345, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl3 = this.@__BuildControlBillTextBox2();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td nowrap>\r\n                      产业单位数:\r\n                    </td>\r\n                    <td>\r\n                      "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl4 = this.@__BuildControlBillTextBox3();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td nowrap=\"nowrap\">\r\n                      个体户数量:\r\n                    </td>\r\n                    <td>\r\n                      "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl5 = this.@__BuildControlBillTextBox5();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(813, 460, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl6 = this.@__BuildControlBillTextBox6();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td nowrap>\r\n              普查指导员:\r\n            </td>\r\n            <td width=\"33%\">\r\n              "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl7 = this.@__BuildControlBillTextBox7();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td nowrap>\r\n              审表人:\r\n            </td>\r\n            <td width=\"33%\">\r\n              "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl8 = this.@__BuildControlBillTextBox8();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n          </tr>\r\n        </table>\r\n      </td>\r\n    </tr>\r\n    <tr><td>普查区普查员明细</td></tr>\r\n    <tr><td>\r\n          "));
            // The grid is added after the literal that opens its table cell, so it renders inside
            // the 普查区普查员明细 section.
            global::System.Web.UI.WebControls.GridView @__ctrl9 = this.@__BuildControldbgDetail();
            @__parser.AddParsedSubObject(@__ctrl9);
            // Last resource slice, from 1273 for 267 characters, reaching offset 1540. It sits
            // between the grid and the 确 定 link.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1273, 267, true));
            global::System.Web.UI.WebControls.LinkButton @__ctrl10 = this.@__BuildControlLinkButton1();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td width=\"10\">\r\n            </td>\r\n            <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n              "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl11 = this.@__BuildControlLinkbutton4();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n          </tr>\r\n        </table>\r\n      </td>\r\n    </tr>\r\n  </table>\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root builder for the page. It writes the doctype and opening &lt;html&gt;, then
        /// &lt;head&gt;, the &lt;body&gt; opening, the form, and the closing tags, in that order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.modules_teldarel_js_zdfm_zdfm_aspx @__ctrl) {
            // Runs before any control is created, so culture settings are in place while the
            // builders set up controls.
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body nowrap=\"nowrap\">\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Sets up the page in an order that matters. The resource pointer must come before the
        /// tree build, because the form builder reads resource slices, and the dependencies are
        /// registered once the tree exists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Hands the cached resource from the constructor to this instance. If the
            // constructor's first-time branch did not run, this field is still null here.
            this.SetStringResourcePointer(global::ASP.modules_teldarel_js_zdfm_zdfm_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.modules_teldarel_js_zdfm_zdfm_aspx.@__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked
            // when the page reads them.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant rather than computing one, so every instance of this page
        /// reports the same value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -226762952;
        }
        
        /// <summary>
        /// Request entry point for the IHttpHandler role. It passes the context straight to the
        /// base page, which runs the page lifecycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP {
    using System;
    
    
    /// <summary>
    /// Creates page instances without reflection. The private constructor stops anyone from
    /// instantiating the factory itself.
    /// </summary>
    internal class FastObjectFactory_app_web_zdfm_aspx_3286682d {
        
        private FastObjectFactory_app_web_zdfm_aspx_3286682d() {
        }
        
        /// <summary>
        /// Returns a new page object on every call. Nothing is cached or reused, so each request
        /// gets its own control tree.
        /// </summary>
        private static object Create_ASP_modules_teldarel_js_zdfm_zdfm_aspx() {
            return new global::ASP.modules_teldarel_js_zdfm_zdfm_aspx();
        }
    }
}
