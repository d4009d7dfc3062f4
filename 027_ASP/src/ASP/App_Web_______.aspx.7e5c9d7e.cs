/*
 * Builds the server-control tree of a data-import page. It contains a head with a title and
 * stylesheet, then a form holding a heading cell, a table-name label, a parameter GridView, a file
 * upload with a LinkButton, a second GridView with per-row checkboxes and order boxes, two count
 * labels, a clear button, an overwrite checkbox and a grid that starts hidden. The constructor
 * fills three static fields on first use, and FrameworkInitialize consumes them while
 * __BuildControlTree calls each builder top-down and appends its result in markup order. Template
 * columns pair a build delegate with an extract delegate: DataBinding handlers copy row values in
 * through Eval, and extract methods read them back out keyed by field name.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Globalization;
    
    
    /// <summary>
    ///文本数据导入
    ///</summary>
    #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx.cs"
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    #line default
    #line hidden
    public class modules_teldarel_js_文本数据导入_文本数据导入_aspx : global::LormeMexWeb_www_modules_文本数据导入 , System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag shared by every instance in the application domain. It stays false until a
        /// constructor has finished filling __stringResource and __fileDependencies, after which
        /// later constructors skip that work and reuse the stored objects.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the page's packed literal text from ReadStringResource. FrameworkInitialize hands
        /// it to SetStringResourcePointer, and __BuildControlform1 later cuts a 485-character block
        /// from it, so it must be set before any instance builds its tree.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// Wrapped form of the two virtual paths listed in the constructor. Every instance passes
        /// this same object to AddWrappedFileDependencies, so all instances register the same
        /// dependency set.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Runs for each new page instance. It sets the instance's own app-relative path every
        /// time, does the one-time static setup only while __initialized is false, and finally sets
        /// the script timeout on every instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public modules_teldarel_js_文本数据导入_文本数据导入_aspx() {
            string[] dependencies;
            // Set on each instance because AppRelativeVirtualPath is instance state; the same
            // string is repeated below as the first file dependency, so renaming the page means
            // changing both.
            this.AppRelativeVirtualPath = "~/modules/teldarel_js/文本数据导入/文本数据导入.aspx";
            // Check-then-set on the static flag. The flag is written last, so if
            // ReadStringResource or GetWrappedFileDependencies throws, __initialized stays false
            // and the next construction tries the whole setup again.
            if ((ASP.modules_teldarel_js_文本数据导入_文本数据导入_aspx.__initialized == false)) {
                // Reads the resource once and keeps it in a static field, so instances do not
                // reread it on every request.
                ASP.modules_teldarel_js_文本数据导入_文本数据导入_aspx.__stringResource = this.ReadStringResource();
                // The array has exactly two slots, one for the markup file and one for its code
                // file; adding a dependency means growing this size as well as adding an
                // assignment.
                dependencies = new string[2];
                dependencies[0] = "~/modules/teldarel_js/文本数据导入/文本数据导入.aspx";
                #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx.cs"
                // The second dependency is the code file next to the markup, so both files are
                // listed as dependencies of the page.
                dependencies[1] = "~/modules/teldarel_js/文本数据导入/文本数据导入.aspx.cs";
                #line default
                #line hidden
                // The wrapped object, not the raw string array, is what gets stored;
                // FrameworkInitialize passes it unchanged to AddWrappedFileDependencies.
                ASP.modules_teldarel_js_文本数据导入_文本数据导入_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Setting the flag only after both static fields are assigned means a later
                // constructor never sees the flag true with either field still unset, as long as
                // construction is not interleaved across threads.
                ASP.modules_teldarel_js_文本数据导入_文本数据导入_aspx.__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 seconds is about 347 days
            // (30000000 / 86400 ≈ 347.2). It sits outside the one-time block, so every instance
            // sets it again.
            this.Server.ScriptTimeout = 30000000;
        }
        
        #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the head's title element whose only child is the literal text 文本数据导入.
        /// __BuildControl__control2 calls it and adds the result to the head ahead of the
        /// stylesheet link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            // A fresh HtmlTitle per call; nothing is stored in a page member, so the title is
            // reachable only through the head's Controls or Page.Title.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            
            #line default
            #line hidden
            
            #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Children are added through IParserAccessor.AddParsedSubObject, the same entry point
            // the page parser uses, so the literal becomes a child control of the title instead of
            // a property value.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The title text is a LiteralControl child, so it renders verbatim between the title
            // tags.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("文本数据导入"));
            
            #line default
            #line hidden
            
            #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 13 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the stylesheet link element. The href is relative to the page URL: from
        /// ~/modules/teldarel_js/文本数据导入/ three ../ steps climb back to ~/, giving ~/css/main.css
        /// when the application sits at the site root.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
            #line default
            #line hidden
            
            #line 13 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Href is a property of HtmlLink, while type and rel below are plain attributes
            // written through IAttributeAccessor; all three end up as attributes of the rendered
            // link tag.
            @__ctrl.Href = "../../../css/main.css";
            
            #line default
            #line hidden
            
            #line 13 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            #line default
            #line hidden
            
            #line 13 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            
            #line default
            #line hidden
            
            #line 13 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds the head element and appends, in this order, the title from
        /// __BuildControl__control3 and the link from __BuildControl__control4. The order of the
        /// AddParsedSubObject calls is the order in which they render inside the head.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The tag name passed to the constructor makes the control render as a head element.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            
            #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            
            #line default
            #line hidden
            
            #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // All children of the head go through this accessor, the same way every other builder
            // here adds children.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The title is built first so it renders before the stylesheet link.
            __ctrl1 = this.__BuildControl__control3();
            
            #line default
            #line hidden
            
            #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Adding the title under the head gives it its place in the tree; it is not stored
            // anywhere else.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 13 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.HtmlControls.HtmlLink __ctrl2;
            
            #line default
            #line hidden
            
            #line 13 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The link is built after the title is already attached, keeping the markup order
            // title then link.
            __ctrl2 = this.__BuildControl__control4();
            
            #line default
            #line hidden
            
            #line 13 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Second and last child of the head; anything else placed in the head later is added
            // after these two.
            @__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The head is returned unattached; __BuildControlTree adds it to the page between the
            // doctype literal and the body literal.
            return @__ctrl;
        }
        
        #line 24 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the heading table cell. It stores the cell in the page's tdElementName member
        /// before setting anything else, gives it class myTitle and ID tdElementName, and adds the
        /// heading text as a literal child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdElementName() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Passing "td" makes the HtmlTableCell render as a data cell rather than a header
            // cell.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 24 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The member and the tree share one object, so the ID and attribute set after this
            // assignment are still visible through tdElementName.
            this.tdElementName = @__ctrl;
            
            #line default
            #line hidden
            
            #line 24 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "myTitle");
            
            #line default
            #line hidden
            
            #line 24 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The ID lets the cell be found with FindControl and gives it a stable client id
            // inside the form.
            @__ctrl.ID = "tdElementName";
            
            #line default
            #line hidden
            
            #line 24 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The literal child is added after the ID and class are set, though the order does not
            // change the rendered result here.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 24 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The literal keeps the newline and indentation from the markup; browsers collapse
            // that whitespace, so only the heading text shows.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        文本数据导入\r\n      "));
            
            #line default
            #line hidden
            
            #line 24 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 27 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the label that sits after the 表名: caption. Its Text starts as the placeholder
        /// Label, so any real table name has to be written through the lbl表名 member later in the
        /// request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllbl表名() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            #line 27 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Stored in lbl表名 first so page code can set its Text during the request.
            this.lbl表名 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 27 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // ApplyStyleSheetSkin applies any stylesheet-theme skin for Label before the explicit
            // settings below, so the ForeColor and Text set here override the skin values.
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 27 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The ID ties the label to its member and to view state; renaming it affects any
            // FindControl lookups by that name.
            @__ctrl.ID = "lbl表名";
            
            #line default
            #line hidden
            
            #line 27 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // FromArgb with three ints sets alpha to 255, so this is red 0, green 0, blue 192,
            // fully opaque, a dark blue.
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            
            #line default
            #line hidden
            
            #line 27 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Placeholder text; it renders as Label unless code replaces it before rendering.
            @__ctrl.Text = "Label";
            
            #line default
            #line hidden
            
            #line 27 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates TextBox2, the box in the edit template of the 名称 column of dbg用户录入指标.
        /// TemplateControl points back at this page, the box is skinned and named, and its
        /// DataBinding event is routed to __DataBinding__control8.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control8() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Tying the box to this page means it is treated as part of this page's templates even
            // though it is created inside a grid row.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Skin applied before the ID and event wiring, the same order every builder here
            // follows.
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // TextBox2 is the name __ExtractValues__control7 searches for; changing one without
            // the other leaves the extract returning an empty dictionary.
            @__ctrl.ID = "TextBox2";
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The handler fires each time this box is data-bound, which happens once for each row
            // whose edit template is instantiated.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control8);
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control8(object sender, System.EventArgs e) {
            // sender is the TextBox whose DataBinding event fired; the cast gives typed access to
            // Text.
            System.Web.UI.WebControls.TextBox ctrl = ((System.Web.UI.WebControls.TextBox)(sender));

            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Casts the binding container to IDataItemContainer, the interface a grid row exposes
            // for its data item.
            System.Web.UI.IDataItemContainer container = ((System.Web.UI.IDataItemContainer)(ctrl.BindingContainer));

            #line default
            #line hidden
            // The field is read only when the page reports a current data item; otherwise Text
            // keeps whatever it already held.
            if ((this.Page.GetDataItem() != null)) {
                #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
                // Convert.ToString with CurrentCulture formats the field for the request's
                // culture, and a null value gives an empty string. For example, a boxed 12.5 under
                // a culture that uses a comma decimal separator becomes 12,5.
                ctrl.Text = System.Convert.ToString(this.Eval("名称"), System.Globalization.CultureInfo.CurrentCulture);

                #line default
                #line hidden
            }
        }
        
        #line 54 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds one instance of the 名称 edit template inside the container it is handed: a
        /// whitespace literal, the TextBox from __BuildControl__control8, and a trailing whitespace
        /// literal. It runs through the BuildTemplateMethod delegate set up in
        /// __BuildControl__control6, once per instantiation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control7(System.Web.UI.Control @__ctrl) {
            
            #line 54 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The container is a grid cell or row supplied by the template machinery; children are
            // added to it, not to the page.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 54 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Leading whitespace from the markup, kept so the rendered cell matches the markup
            // layout.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.TextBox __ctrl1;
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // A new TextBox is built on every template instantiation, so each row gets its own
            // TextBox2 inside its own naming container.
            __ctrl1 = this.__BuildControl__control8();
            
            #line default
            #line hidden
            
            #line 54 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Adding the box under the container makes it findable by __ExtractValues__control7
            // with container.FindControl.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Trailing whitespace literal, mirroring the leading one.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
        }
        
        #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Reads edited values back for two-way binding. It looks up TextBox2 inside the given
        /// container and stores its Text under the key 名称; if the box is missing, the dictionary
        /// comes back empty, with no 名称 key rather than a null entry.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control7(System.Web.UI.Control container) {
            // OrderedDictionary keeps insertion order; with one key, order matters only if more
            // keys are ever added.
            System.Collections.Specialized.OrderedDictionary extValues = new System.Collections.Specialized.OrderedDictionary();
            // A direct cast: a missing control gives null and is skipped, but a control named
            // TextBox2 of another type would throw InvalidCastException.
            System.Web.UI.WebControls.TextBox __ctrl = ((System.Web.UI.WebControls.TextBox)(container.FindControl("TextBox2")));
            if ((__ctrl != null)) {
                // The key must match the bound field name so the grid can pass it on as the 名称
                // value.
                extValues["名称"] = __ctrl.Text;
            }
            // Always returns a dictionary, never null, even when nothing was found.
            return extValues;
        }
        
        #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates lbl名称, the label in the normal item template of the 名称 column. It is wired like
        /// the edit TextBox, with __DataBinding__control10 as its DataBinding handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControl__control10() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Same page link as the edit-template box, so both templates of the column belong to
            // this page.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Skin first, then the ID and the event, the same order as the other template
            // controls.
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // lbl名称 is the name __ExtractValues__control9 searches for.
            @__ctrl.ID = "lbl名称";
            
            #line default
            #line hidden
            
            #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Each row built from the item template binds its own label through this handler.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control10);
            
            #line default
            #line hidden
            
            #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Shows the current row's 名称 value in the label, formatted with the current culture, and
        /// leaves the label unchanged when there is no current data item.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control10(object sender, System.EventArgs e) {
            // The sender is the label created in __BuildControl__control10, the only control this
            // handler is attached to.
            System.Web.UI.WebControls.Label ctrl = ((System.Web.UI.WebControls.Label)(sender));

            #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Container cast repeated from the other handlers; the text below comes from Eval, not
            // from this variable.
            System.Web.UI.IDataItemContainer container = ((System.Web.UI.IDataItemContainer)(ctrl.BindingContainer));

            #line default
            #line hidden
            // The same guard as the edit handler: no current data item, no update.
            if ((this.Page.GetDataItem() != null)) {
                #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
                // Text of the label is the culture-formatted 名称 value; a null field shows as an
                // empty label.
                ctrl.Text = System.Convert.ToString(this.Eval("名称"), System.Globalization.CultureInfo.CurrentCulture);

                #line default
                #line hidden
            }
        }
        
        #line 57 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds the 名称 item template: a whitespace literal, the label, then a literal starting
        /// with a full-width colon, so each row reads as the name followed by ：.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control9(System.Web.UI.Control @__ctrl) {
            
            #line 57 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Children are added to the template container passed in, once per row.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 57 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Leading whitespace before the label.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            
            #line default
            #line hidden
            
            #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.Label __ctrl1;
            
            #line default
            #line hidden
            
            #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // A fresh label per row keeps row values separate.
            __ctrl1 = this.__BuildControl__control10();
            
            #line default
            #line hidden
            
            #line 57 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Attaches the label before the colon literal, so the colon renders after the name.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The full-width colon is part of the literal, so it shows even when the name is
            // empty.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("：\r\n            "));
            
            #line default
            #line hidden
        }
        
        #line 58 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Extract side of the item template. It returns the label's Text under 名称, or an empty
        /// dictionary when lbl名称 is not in the container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control9(System.Web.UI.Control container) {
            // A new dictionary per call; callers can change it without touching other rows.
            System.Collections.Specialized.OrderedDictionary extValues = new System.Collections.Specialized.OrderedDictionary();
            // Looks only inside the container passed in, so rows do not see each other's labels.
            System.Web.UI.WebControls.Label __ctrl = ((System.Web.UI.WebControls.Label)(container.FindControl("lbl名称")));
            if ((__ctrl != null)) {
                // Same key as the edit-template extract, so both templates report the value under
                // one name.
                extValues["名称"] = __ctrl.Text;
            }
            return extValues;
        }
        
        #line 59 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Turns off wrapping in the item cells of the 名称 column of dbg用户录入指标;
        /// __BuildControl__control6 passes that field's ItemStyle to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 59 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // With Wrap false the cells render with no-wrap, so long names stay on one line and
            // widen the column instead.
            @__ctrl.Wrap = false;
            
            #line default
            #line hidden
        }
        
        #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds the first column of dbg用户录入指标, a TemplateField. Its edit template pairs
        /// __BuildControl__control7 with __ExtractValues__control7, its item template pairs
        /// __BuildControl__control9 with __ExtractValues__control9, and its header text is 名称,
        /// which does not render because that grid sets ShowHeader false.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control6() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Declared as ITemplate so the bindable builder can be assigned directly to the
            // template property.
            System.Web.UI.ITemplate __ctrl1;
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // CompiledBindableTemplateBuilder pairs a build delegate with an extract delegate. The
            // grid calls the first to instantiate the template and the second to collect two-way
            // bound values from it.
            __ctrl1 = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control7), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control7));
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Used only for rows in edit mode; the other rows use ItemTemplate.
            @__ctrl.EditItemTemplate = __ctrl1;
            
            #line default
            #line hidden
            
            #line 57 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.ITemplate __ctrl2;
            
            #line default
            #line hidden
            
            #line 57 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The item template gets its own build and extract pair, so edit and display rows
            // produce different controls under one key.
            __ctrl2 = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control9), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control9));
            
            #line default
            #line hidden
            
            #line 57 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Every row not in edit mode shows lbl名称 from this template.
            @__ctrl.ItemTemplate = __ctrl2;
            
            #line default
            #line hidden
            
            #line 59 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Kept for the column even though the header row is hidden in this grid.
            @__ctrl.HeaderText = "名称";
            
            #line default
            #line hidden
            
            #line 59 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // ItemStyle is an existing object, so __BuildControl__control11 edits it in place and
            // nothing needs to be returned.
            this.__BuildControl__control11(@__ctrl.ItemStyle);
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates TextBox1 for the edit template of the 值 column of dbg用户录入指标, bound through
        /// __DataBinding__control14. __BuildControl__control27 reuses the ID TextBox1 in
        /// dbgColumns, but each extract's FindControl searches only the container passed to it, so
        /// the two do not collide.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control14() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Links the box to this page, the same as every other template control here.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Must match the name searched in __ExtractValues__control13.
            @__ctrl.ID = "TextBox1";
            
            #line default
            #line hidden
            
            #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The handler runs once for each row whose edit template holds this box.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control14);
            
            #line default
            #line hidden
            
            #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Writes the row's 值 into TextBox1 as culture-formatted text when a data item is present,
        /// and leaves it unchanged otherwise.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control14(object sender, System.EventArgs e) {
            // The cast is on the box created in __BuildControl__control14, the only control this
            // handler is attached to.
            System.Web.UI.WebControls.TextBox ctrl = ((System.Web.UI.WebControls.TextBox)(sender));

            #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IDataItemContainer container = ((System.Web.UI.IDataItemContainer)(ctrl.BindingContainer));

            #line default
            #line hidden
            // No data item means no update.
            if ((this.Page.GetDataItem() != null)) {
                #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
                // Null becomes an empty string; numbers and dates follow CurrentCulture
                // formatting, so the text can differ between cultures for the same stored value.
                ctrl.Text = System.Convert.ToString(this.Eval("值"), System.Globalization.CultureInfo.CurrentCulture);

                #line default
                #line hidden
            }
        }
        
        #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Edit-template builder for the 值 column: whitespace, TextBox1, whitespace, added to the
        /// container it is given.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control13(System.Web.UI.Control @__ctrl) {
            
            #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Leading whitespace keeps the markup layout inside the cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            
            #line default
            #line hidden
            
            #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.TextBox __ctrl1;
            
            #line default
            #line hidden
            
            #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // A fresh box per instantiation, so each edited row has its own TextBox1.
            __ctrl1 = this.__BuildControl__control14();
            
            #line default
            #line hidden
            
            #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Attached under the container so __ExtractValues__control13 can find it by ID.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
        }
        
        #line 72 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Collects TextBox1's Text under the key 值 for two-way binding; with no such box in the
        /// container, the dictionary is empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control13(System.Web.UI.Control container) {
            System.Collections.Specialized.OrderedDictionary extValues = new System.Collections.Specialized.OrderedDictionary();
            // The search is scoped to this container, which keeps it apart from the TextBox1 in
            // dbgColumns.
            System.Web.UI.WebControls.TextBox __ctrl = ((System.Web.UI.WebControls.TextBox)(container.FindControl("TextBox1")));
            if ((__ctrl != null)) {
                // The value is stored as the raw string typed in; nothing here converts or trims
                // it.
                extValues["值"] = __ctrl.Text;
            }
            return extValues;
        }
        
        #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds edt值, the TextBox in the normal item template of the 值 column. Because it sits in
        /// the item template, every row shows an editable box without needing edit mode. It is 150
        /// pixels wide, uses class input_2d and binds through __DataBinding__control16.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control16() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Page link set before skinning, matching the other template controls.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // edt值 is the name __ExtractValues__control15 looks for.
            @__ctrl.ID = "edt值";
            
            #line default
            #line hidden
            
            #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // CssClass renders as the class attribute, so the input_2d rule from the stylesheet
            // applies.
            @__ctrl.CssClass = "input_2d";
            
            #line default
            #line hidden
            
            #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Unit.Pixel fixes the width at 150 pixels regardless of font size.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(150);
            
            #line default
            #line hidden
            
            #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // This handler also sets MaxLength, so each row's limit comes from binding.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control16);
            
            #line default
            #line hidden
            
            #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Sets edt值's text from the row's 值 field, then sets its MaxLength from a lookup in
        /// StructTable keyed by the row's 名称 value. The two steps use different fields of the same
        /// data item.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control16(object sender, System.EventArgs e) {
            // The sender is always the edt值 box built in __BuildControl__control16.
            System.Web.UI.WebControls.TextBox ctrl = ((System.Web.UI.WebControls.TextBox)(sender));

            #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The container cast matches the other handlers; the values below come through Eval.
            System.Web.UI.IDataItemContainer container = ((System.Web.UI.IDataItemContainer)(ctrl.BindingContainer));

            #line default
            #line hidden
            // Only the text assignment depends on the data item check.
            if ((this.Page.GetDataItem() != null)) {
                #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
                // Culture-formatted text of 值, empty when the value is null.
                ctrl.Text = System.Convert.ToString(this.Eval("值"), System.Globalization.CultureInfo.CurrentCulture);

                #line default
                #line hidden
            }
            #line 78 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // This step sits outside the if, so it runs even when no data item is reported. The
            // lookup needs a StructTable row matching the row's 名称, and that row's ColumnSize must
            // unbox as int. For example, a ColumnSize of 50 gives MaxLength 50, so the browser
            // stops input after 50 characters.
            ctrl.MaxLength = ((int)(this.StructTable.Rows.Find(this.Eval("名称"))["ColumnSize"]));
        }
        
        #line 74 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Item-template builder for the 值 column, placing edt值 between two whitespace literals in
        /// the container it is given.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control15(System.Web.UI.Control @__ctrl) {
            
            #line 74 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 74 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Leading whitespace literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            
            #line default
            #line hidden
            
            #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.TextBox __ctrl1;
            
            #line default
            #line hidden
            
            #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // One edt值 per row, each with its own MaxLength set during binding.
            __ctrl1 = this.__BuildControl__control16();
            
            #line default
            #line hidden
            
            #line 74 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Added under the row container so __ExtractValues__control15 can locate it.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 76 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
        }
        
        #line 75 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Returns edt值's Text under 值. This is how a value typed into an ordinary row is read
        /// back; a missing box yields an empty dictionary.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control15(System.Web.UI.Control container) {
            System.Collections.Specialized.OrderedDictionary extValues = new System.Collections.Specialized.OrderedDictionary();
            // Same direct-cast rule: null is skipped, a non-TextBox named edt值 throws.
            System.Web.UI.WebControls.TextBox __ctrl = ((System.Web.UI.WebControls.TextBox)(container.FindControl("edt值")));
            if ((__ctrl != null)) {
                // Uses the 值 key shared with the edit-template extract, so both templates give
                // dictionaries of the same shape.
                extValues["值"] = __ctrl.Text;
            }
            return extValues;
        }
        
        #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds the second column of dbg用户录入指标. It is a TemplateField whose edit template is
        /// __BuildControl__control13 with __ExtractValues__control13 (TextBox1), whose item
        /// template is __BuildControl__control15 with __ExtractValues__control15 (edt值), and whose
        /// header text is 值.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control12() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            
            #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.ITemplate __ctrl1;
            
            #line default
            #line hidden
            
            #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The edit pair returns a 值 entry taken from TextBox1.
            __ctrl1 = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control13));
            
            #line default
            #line hidden
            
            #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Used only for the row in edit mode.
            @__ctrl.EditItemTemplate = __ctrl1;
            
            #line default
            #line hidden
            
            #line 74 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.ITemplate __ctrl2;
            
            #line default
            #line hidden
            
            #line 74 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The item pair returns a 值 entry taken from edt值.
            __ctrl2 = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control15), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control15));
            
            #line default
            #line hidden
            
            #line 74 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Every ordinary row shows edt值, so values can be typed into all rows at once.
            @__ctrl.ItemTemplate = __ctrl2;
            
            #line default
            #line hidden
            
            #line 78 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Header text is set but hidden, since dbg用户录入指标 does not show its header row.
            @__ctrl.HeaderText = "值";
            
            #line default
            #line hidden
            
            #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 81 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Third column of dbg用户录入指标: a BoundField showing each row's 注释 value. It needs no build
        /// or extract methods because BoundField renders the value itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control17() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            
            #line 81 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // DataField must name a field present in the bound data, or binding of this column
            // fails.
            @__ctrl.DataField = "注释";
            
            #line default
            #line hidden
            
            #line 81 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Hidden like the other headers of this grid.
            @__ctrl.HeaderText = "注释";
            
            #line default
            #line hidden
            
            #line 81 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Fills the Columns collection of dbg用户录入指标 with three fields in display order: the 名称
        /// template, the 值 template and the 注释 bound field. Reordering these Add calls reorders the
        /// columns on screen.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control5(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.TemplateField __ctrl1;
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The 名称 template column is added first, so it renders leftmost.
            __ctrl1 = this.__BuildControl__control6();
            
            #line default
            #line hidden
            
            #line 55 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Appended directly to the grid's own collection that was passed in.
            @__ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
            
            #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.TemplateField __ctrl2;
            
            #line default
            #line hidden
            
            #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The 值 column comes second, between the name and the remark.
            __ctrl2 = this.__BuildControl__control12();
            
            #line default
            #line hidden
            
            #line 71 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Appended after 名称, giving 值 the middle position.
            @__ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
            
            #line 81 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.BoundField __ctrl3;
            
            #line default
            #line hidden
            
            #line 81 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The bound 注释 column is added last and renders rightmost.
            __ctrl3 = this.__BuildControl__control17();
            
            #line default
            #line hidden
            
            #line 81 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Three fields in total; AutoGenerateColumns false keeps it that way.
            @__ctrl.Add(__ctrl3);
            
            #line default
            #line hidden
        }
        
        #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds the parameter grid dbg用户录入指标. AutoGenerateColumns false means only the three
        /// fields from __BuildControl__control5 appear, whatever columns the bound data has. The
        /// header row is hidden, and a left-aligned caption is shown above the rows instead.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView __BuildControldbg用户录入指标() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Stored in the page member right away so page code can bind it and read its rows.
            this.dbg用户录入指标 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Skin applied before the explicit settings, so those settings win over the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // ID used for client ids of the rows and their template controls.
            @__ctrl.ID = "dbg用户录入指标";
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Set before columns are added so no columns are generated from the data alongside the
            // three declared ones.
            @__ctrl.AutoGenerateColumns = false;
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The caption renders as the table caption element, so it shows even with the header
            // row off.
            @__ctrl.Caption = "请录入下列的参数:";
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Left-aligns the caption relative to the table.
            @__ctrl.CaptionAlign = System.Web.UI.WebControls.TableCaptionAlign.Left;
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // No cell borders are drawn inside this grid.
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Hides the header row, which is why the HeaderText values of this grid's columns
            // never show.
            @__ctrl.ShowHeader = false;
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The grid's Columns collection is handed to __BuildControl__control5, which adds to
            // it directly.
            this.__BuildControl__control5(@__ctrl.Columns);
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 90 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the FileUpload control, stores it in up文件, and gives it a width of 370 pixels
        /// and class input_2d. No event is wired here, so an uploaded file is read through the up文件
        /// member during some postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.FileUpload __BuildControlup文件() {
            System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.FileUpload();
            
            #line 90 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The member is how page code reaches the posted file.
            this.up文件 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 90 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 90 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // ID used as the form field name base for the posted file.
            @__ctrl.ID = "up文件";
            
            #line default
            #line hidden
            
            #line 90 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Width fixed at 370 pixels.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(370);
            
            #line default
            #line hidden
            
            #line 90 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Same input_2d class as the other input boxes on the page.
            @__ctrl.CssClass = "input_2d";
            
            #line default
            #line hidden
            
            #line 90 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the LinkButton btnImport with text 导入数据 and routes its Click to btnImport_Click.
        /// Its click posts the whole form back, so the file chosen in up文件 and the values typed
        /// into the grids arrive in the same request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtnImport() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Stored in btnImport so page code can change the button, for example its visibility.
            this.btnImport = @__ctrl;
            
            #line default
            #line hidden
            
            #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The ID is part of the postback target, which is how the click is matched back to
            // this button.
            @__ctrl.ID = "btnImport";
            
            #line default
            #line hidden
            
            #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The link text is a literal child, so it renders as the anchor's content.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("导入数据"));
            
            #line default
            #line hidden
            
            #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Wired during tree building, before postback events are raised, so a click reaches
            // btnImport_Click on the posting request.
            @__ctrl.Click += new System.EventHandler(this.btnImport_Click);
            
            #line default
            #line hidden
            
            #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the LinkButton with text 重排顺序 and routes its Click to btn重排顺序_Click; it sits in
        /// the row of links above dbgColumns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtn重排顺序() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Stored in the btn重排顺序 member for page code to reach.
            this.btn重排顺序 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ID = "btn重排顺序";
            
            #line default
            #line hidden
            
            #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("重排顺序"));
            
            #line default
            #line hidden
            
            #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The handler is attached here, so nothing else is needed for the click to reach it.
            @__ctrl.Click += new System.EventHandler(this.btn重排顺序_Click);
            
            #line default
            #line hidden
            
            #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the LinkButton 全选, wired to btn全选_Click. It sits beside 全不选 above dbgColumns,
        /// whose first column holds the per-row 启用 checkboxes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtn全选() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Stored in btn全选 like the other buttons.
            this.btn全选 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ID = "btn全选";
            
            #line default
            #line hidden
            
            #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("全选"));
            
            #line default
            #line hidden
            
            #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Click goes to btn全选_Click on postback.
            @__ctrl.Click += new System.EventHandler(this.btn全选_Click);
            
            #line default
            #line hidden
            
            #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 102 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the LinkButton 全不选, wired to btn全不选_Click, the counterpart of btn全选.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtn全不选() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line 102 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Stored in btn全不选 for page code to reach.
            this.btn全不选 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 102 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 102 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ID = "btn全不选";
            
            #line default
            #line hidden
            
            #line 102 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 102 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("全不选"));
            
            #line default
            #line hidden
            
            #line 102 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Click goes to btn全不选_Click on postback.
            @__ctrl.Click += new System.EventHandler(this.btn全不选_Click);
            
            #line default
            #line hidden
            
            #line 102 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Footer style for dbgColumns: a background of red 204, green 204, blue 153.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Applied by __BuildControldbgColumns to FooterStyle; it shows only if the grid
            // renders a footer row.
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(153)))));
            
            #line default
            #line hidden
        }
        
        #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates CheckBox1 in the edit template of the 启用 column of dbgColumns, bound through
        /// __DataBinding__control22 and read back by __ExtractValues__control21.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControl__control22() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            
            #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Page link set first, as for the other template controls.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Must match the name __ExtractValues__control21 searches for.
            @__ctrl.ID = "CheckBox1";
            
            #line default
            #line hidden
            
            #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Binding sets Checked once for each row whose edit template is instantiated.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control22);
            
            #line default
            #line hidden
            
            #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Sets CheckBox1's Checked from the row's 启用 field when a data item is present.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control22(object sender, System.EventArgs e) {
            // The sender is the checkbox built in __BuildControl__control22, the only control this
            // handler is attached to.
            System.Web.UI.WebControls.CheckBox ctrl = ((System.Web.UI.WebControls.CheckBox)(sender));

            #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IDataItemContainer container = ((System.Web.UI.IDataItemContainer)(ctrl.BindingContainer));

            #line default
            #line hidden
            // Checked is left alone when there is no data item.
            if ((this.Page.GetDataItem() != null)) {
                #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
                // The (bool) cast unboxes directly, so 启用 must hold a boxed bool: a DBNull value
                // or the text True throws InvalidCastException, and a null reference throws
                // NullReferenceException.
                ctrl.Checked = ((bool)(this.Eval("启用")));

                #line default
                #line hidden
            }
        }
        
        #line 154 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Edit-template builder for the 启用 column: whitespace, CheckBox1, whitespace, added to the
        /// container it is given.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control21(System.Web.UI.Control @__ctrl) {
            
            #line 154 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 154 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Leading whitespace literal inside the cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            
            #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.CheckBox __ctrl1;
            
            #line default
            #line hidden
            
            #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // One checkbox per edited row.
            __ctrl1 = this.__BuildControl__control22();
            
            #line default
            #line hidden
            
            #line 154 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Placed in the container so the extract method finds it by ID.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 156 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                      "));
            
            #line default
            #line hidden
        }
        
        #line 155 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Stores CheckBox1's Checked as a boxed bool under 启用, the same field the binding handler
        /// read; if the checkbox is absent, the dictionary is empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control21(System.Web.UI.Control container) {
            System.Collections.Specialized.OrderedDictionary extValues = new System.Collections.Specialized.OrderedDictionary();
            // The search is scoped to the row container passed in.
            System.Web.UI.WebControls.CheckBox __ctrl = ((System.Web.UI.WebControls.CheckBox)(container.FindControl("CheckBox1")));
            if ((__ctrl != null)) {
                // The value is a bool, not text, unlike the TextBox extracts.
                extValues["启用"] = __ctrl.Checked;
            }
            return extValues;
        }
        
        #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates chk启用, the checkbox shown in every ordinary row of the 启用 column of dbgColumns,
        /// bound through __DataBinding__control24.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControl__control24() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            
            #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Page link set before skinning.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // chk启用 is the ID __ExtractValues__control23 looks for.
            @__ctrl.ID = "chk启用";
            
            #line default
            #line hidden
            
            #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The binding handler also sets Enabled, so both state and lock come from binding.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control24);
            
            #line default
            #line hidden
            
            #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Sets chk启用 from the row's 启用 value when there is a data item, then always sets Enabled
        /// from the 禁止调整格式 value of the page's 参数 parameters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control24(object sender, System.EventArgs e) {
            // The sender is the chk启用 box built in __BuildControl__control24.
            System.Web.UI.WebControls.CheckBox ctrl = ((System.Web.UI.WebControls.CheckBox)(sender));

            #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IDataItemContainer container = ((System.Web.UI.IDataItemContainer)(ctrl.BindingContainer));

            #line default
            #line hidden
            // Only Checked depends on the data item; Enabled below does not.
            if ((this.Page.GetDataItem() != null)) {
                #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
                // Same unboxing rule as __DataBinding__control22: the field must be a boxed bool.
                ctrl.Checked = ((bool)(this.Eval("启用")));

                #line default
                #line hidden
            }
            #line 161 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Reads row 0 of the 参数 table of Params, so that table needs at least one row. The
            // value passes through P.OftenFunction.SafeToBool and is negated, so a true result
            // disables the checkbox in every row and a false result leaves it enabled.
            ctrl.Enabled = (! P.OftenFunction.SafeToBool(this.Params.Tables["参数"].Rows[0]["禁止调整格式"]));
        }
        
        #line 157 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Item-template builder for the 启用 column, wrapping chk启用 in whitespace literals inside
        /// the container it is given.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control23(System.Web.UI.Control @__ctrl) {
            
            #line 157 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 157 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Leading whitespace literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            
            #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.CheckBox __ctrl1;
            
            #line default
            #line hidden
            
            #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // A new chk启用 per row.
            __ctrl1 = this.__BuildControl__control24();
            
            #line default
            #line hidden
            
            #line 157 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Added under the row container so the extract method can find it.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 162 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                      "));
            
            #line default
            #line hidden
        }
        
        #line 158 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Returns chk启用's Checked under 启用, or an empty dictionary when chk启用 is not in the
        /// container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control23(System.Web.UI.Control container) {
            System.Collections.Specialized.OrderedDictionary extValues = new System.Collections.Specialized.OrderedDictionary();
            // A control named chk启用 that is not a CheckBox would make this cast throw.
            System.Web.UI.WebControls.CheckBox __ctrl = ((System.Web.UI.WebControls.CheckBox)(container.FindControl("chk启用")));
            if ((__ctrl != null)) {
                // Boxed bool under the same key as the edit-template extract.
                extValues["启用"] = __ctrl.Checked;
            }
            return extValues;
        }
        
        #line 153 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds the first column of dbgColumns, headed 启用. Its edit template comes from
        /// __BuildControl__control21 with CheckBox1, and its item template from
        /// __BuildControl__control23 with chk启用.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control20() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            
            #line 153 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.ITemplate __ctrl1;
            
            #line default
            #line hidden
            
            #line 153 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Edit pair: CheckBox1 in, 启用 out.
            __ctrl1 = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control21), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control21));
            
            #line default
            #line hidden
            
            #line 153 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Used only for a row in edit mode.
            @__ctrl.EditItemTemplate = __ctrl1;
            
            #line default
            #line hidden
            
            #line 154 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.ITemplate __ctrl2;
            
            #line default
            #line hidden
            
            #line 154 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Item pair: chk启用 in, 启用 out.
            __ctrl2 = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control23), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control23));
            
            #line default
            #line hidden
            
            #line 154 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Every ordinary row gets a chk启用.
            @__ctrl.ItemTemplate = __ctrl2;
            
            #line default
            #line hidden
            
            #line 162 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Header text shows here because dbgColumns keeps its header row.
            @__ctrl.HeaderText = "启用";
            
            #line default
            #line hidden
            
            #line 153 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates TextBox1 for the edit template of the 序号 column of dbgColumns, bound through
        /// __DataBinding__control27. It shares the ID TextBox1 with the box from
        /// __BuildControl__control14, which lives in the other grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control27() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Page link set first.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Searched for by __ExtractValues__control26 within each row container.
            @__ctrl.ID = "TextBox1";
            
            #line default
            #line hidden
            
            #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Binding fills the box once per edited row.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control27);
            
            #line default
            #line hidden
            
            #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Puts the row's 序号 into TextBox1 as text when a data item is present. An int like 1200
        /// stays 1200 under any culture, since Convert.ToString of an int adds no group separators.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control27(object sender, System.EventArgs e) {
            // The sender is the box built in __BuildControl__control27.
            System.Web.UI.WebControls.TextBox ctrl = ((System.Web.UI.WebControls.TextBox)(sender));

            #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IDataItemContainer container = ((System.Web.UI.IDataItemContainer)(ctrl.BindingContainer));

            #line default
            #line hidden
            // No data item, no change to Text.
            if ((this.Page.GetDataItem() != null)) {
                #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
                // Null becomes an empty string.
                ctrl.Text = System.Convert.ToString(this.Eval("序号"), System.Globalization.CultureInfo.CurrentCulture);

                #line default
                #line hidden
            }
        }
        
        #line 168 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Edit-template builder for the 序号 column: whitespace, TextBox1, whitespace.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control26(System.Web.UI.Control @__ctrl) {
            
            #line 168 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 168 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Leading whitespace literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            
            #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.TextBox __ctrl1;
            
            #line default
            #line hidden
            
            #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // One TextBox1 per edited row.
            __ctrl1 = this.__BuildControl__control27();
            
            #line default
            #line hidden
            
            #line 168 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Placed in the container for the extract lookup.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 170 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                      "));
            
            #line default
            #line hidden
        }
        
        #line 169 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Returns TextBox1's Text under 序号 as a string; nothing here parses it as a number, so any
        /// typed text passes on unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control26(System.Web.UI.Control container) {
            System.Collections.Specialized.OrderedDictionary extValues = new System.Collections.Specialized.OrderedDictionary();
            // Scoped to the container passed in, so it does not reach the TextBox1 of dbg用户录入指标.
            System.Web.UI.WebControls.TextBox __ctrl = ((System.Web.UI.WebControls.TextBox)(container.FindControl("TextBox1")));
            if ((__ctrl != null)) {
                // String value, even though the field may be numeric in the data.
                extValues["序号"] = __ctrl.Text;
            }
            return extValues;
        }
        
        #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates edt序号, a 40-pixel TextBox in the item template of the 序号 column, so each row of
        /// dbgColumns carries an editable order number. It binds through __DataBinding__control29.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control29() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Page link set first.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // edt序号 is the ID __ExtractValues__control28 searches for.
            @__ctrl.ID = "edt序号";
            
            #line default
            #line hidden
            
            #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Shares the input_2d class with the other input boxes.
            @__ctrl.CssClass = "input_2d";
            
            #line default
            #line hidden
            
            #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // 40 pixels is narrow, sized for short numbers.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(40);
            
            #line default
            #line hidden
            
            #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The handler sets both text and Enabled.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control29);
            
            #line default
            #line hidden
            
            #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Writes the row's 序号 into edt序号 when a data item exists, then enables or disables the box
        /// with the same 禁止调整格式 rule used for chk启用, so both per-row inputs are enabled or disabled
        /// together.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control29(object sender, System.EventArgs e) {
            // The sender is the edt序号 box from __BuildControl__control29.
            System.Web.UI.WebControls.TextBox ctrl = ((System.Web.UI.WebControls.TextBox)(sender));

            #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IDataItemContainer container = ((System.Web.UI.IDataItemContainer)(ctrl.BindingContainer));

            #line default
            #line hidden
            // Text is set only with a data item present.
            if ((this.Page.GetDataItem() != null)) {
                #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
                // Culture-formatted 序号, empty when null.
                ctrl.Text = System.Convert.ToString(this.Eval("序号"), System.Globalization.CultureInfo.CurrentCulture);

                #line default
                #line hidden
            }
            #line 175 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Same expression as in __DataBinding__control24: row 0 of 参数 must exist, and a true
            // result from SafeToBool disables the order box in every row.
            ctrl.Enabled = (! P.OftenFunction.SafeToBool(this.Params.Tables["参数"].Rows[0]["禁止调整格式"]));
        }
        
        #line 171 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Item-template builder for the 序号 column, wrapping edt序号 in whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control28(System.Web.UI.Control @__ctrl) {
            
            #line 171 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 171 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Leading whitespace literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            
            #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.TextBox __ctrl1;
            
            #line default
            #line hidden
            
            #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // One edt序号 per row.
            __ctrl1 = this.__BuildControl__control29();
            
            #line default
            #line hidden
            
            #line 171 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Placed in the row container for the extract lookup.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 176 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                      "));
            
            #line default
            #line hidden
        }
        
        #line 172 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Returns edt序号's Text under 序号, the same key the edit-template extract uses, or an empty
        /// dictionary when the box is absent.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control28(System.Web.UI.Control container) {
            System.Collections.Specialized.OrderedDictionary extValues = new System.Collections.Specialized.OrderedDictionary();
            // A direct cast, as in the other extracts.
            System.Web.UI.WebControls.TextBox __ctrl = ((System.Web.UI.WebControls.TextBox)(container.FindControl("edt序号")));
            if ((__ctrl != null)) {
                // The raw text is stored; nothing here checks that it is a number.
                extValues["序号"] = __ctrl.Text;
            }
            return extValues;
        }
        
        #line 167 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds the second column of dbgColumns, headed 序号. It pairs __BuildControl__control26
        /// with __ExtractValues__control26 for editing and __BuildControl__control28 with
        /// __ExtractValues__control28 for ordinary rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control25() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            
            #line 167 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.ITemplate __ctrl1;
            
            #line default
            #line hidden
            
            #line 167 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Edit pair: TextBox1 in, 序号 out.
            __ctrl1 = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control26), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control26));
            
            #line default
            #line hidden
            
            #line 167 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.EditItemTemplate = __ctrl1;
            
            #line default
            #line hidden
            
            #line 168 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.ITemplate __ctrl2;
            
            #line default
            #line hidden
            
            #line 168 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Item pair: edt序号 in, 序号 out.
            __ctrl2 = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control28), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control28));
            
            #line default
            #line hidden
            
            #line 168 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ItemTemplate = __ctrl2;
            
            #line default
            #line hidden
            
            #line 176 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Visible because dbgColumns shows its header row.
            @__ctrl.HeaderText = "序号";
            
            #line default
            #line hidden
            
            #line 167 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 177 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Disables wrapping in the item cells of the 名称 column of dbgColumns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control31(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 177 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Wrap false keeps each name on one line.
            @__ctrl.Wrap = false;
            
            #line default
            #line hidden
        }
        
        #line 178 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// BoundField showing each row's 名称 value, with wrapping turned off by
        /// __BuildControl__control31.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control30() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            
            #line 178 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Must match a field in the data bound to dbgColumns.
            @__ctrl.DataField = "名称";
            
            #line default
            #line hidden
            
            #line 178 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.HeaderText = "名称";
            
            #line default
            #line hidden
            
            #line 178 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The existing ItemStyle object is edited in place.
            this.__BuildControl__control31(@__ctrl.ItemStyle);
            
            #line default
            #line hidden
            
            #line 178 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 179 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// No-wrap item style for the 类型 column of dbgColumns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control33(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 179 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.Wrap = false;
            
            #line default
            #line hidden
        }
        
        #line 180 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// BoundField showing each row's 类型 value, kept on one line by __BuildControl__control33.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control32() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            
            #line 180 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The field name doubles as the header text below.
            @__ctrl.DataField = "类型";
            
            #line default
            #line hidden
            
            #line 180 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.HeaderText = "类型";
            
            #line default
            #line hidden
            
            #line 180 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Style applied in place to this field's ItemStyle.
            this.__BuildControl__control33(@__ctrl.ItemStyle);
            
            #line default
            #line hidden
            
            #line 180 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 181 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// No-wrap item style for the 大小 column of dbgColumns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control35(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 181 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.Wrap = false;
            
            #line default
            #line hidden
        }
        
        #line 182 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// BoundField showing each row's 大小 value, kept on one line by __BuildControl__control35.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control34() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            
            #line 182 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Displayed with the BoundField's default formatting, since no DataFormatString is
            // set.
            @__ctrl.DataField = "大小";
            
            #line default
            #line hidden
            
            #line 182 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.HeaderText = "大小";
            
            #line default
            #line hidden
            
            #line 182 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Style applied in place.
            this.__BuildControl__control35(@__ctrl.ItemStyle);
            
            #line default
            #line hidden
            
            #line 182 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 183 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// BoundField showing 注释. Unlike the other three bound columns it keeps default wrapping,
        /// so long text can break across lines.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control36() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            
            #line 183 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The same field as the third column of dbg用户录入指标, here in the column grid.
            @__ctrl.DataField = "注释";
            
            #line default
            #line hidden
            
            #line 183 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.HeaderText = "注释";
            
            #line default
            #line hidden
            
            #line 183 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 151 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Adds the six columns of dbgColumns in display order: 启用, 序号, 名称, 类型, 大小, 注释. Only the
        /// first two are template columns with inputs; the other four display values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control19(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            
            #line 153 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.TemplateField __ctrl1;
            
            #line default
            #line hidden
            
            #line 153 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // 启用 is added first and renders leftmost.
            __ctrl1 = this.__BuildControl__control20();
            
            #line default
            #line hidden
            
            #line 153 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
            
            #line 167 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.TemplateField __ctrl2;
            
            #line default
            #line hidden
            
            #line 167 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // 序号 comes second.
            __ctrl2 = this.__BuildControl__control25();
            
            #line default
            #line hidden
            
            #line 167 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
            
            #line 178 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.BoundField __ctrl3;
            
            #line default
            #line hidden
            
            #line 178 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // 名称 starts the four bound columns.
            __ctrl3 = this.__BuildControl__control30();
            
            #line default
            #line hidden
            
            #line 178 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.Add(__ctrl3);
            
            #line default
            #line hidden
            
            #line 180 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.BoundField __ctrl4;
            
            #line default
            #line hidden
            
            #line 180 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // 类型 follows 名称.
            __ctrl4 = this.__BuildControl__control32();
            
            #line default
            #line hidden
            
            #line 180 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.Add(__ctrl4);
            
            #line default
            #line hidden
            
            #line 182 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.BoundField __ctrl5;
            
            #line default
            #line hidden
            
            #line 182 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // 大小 follows 类型.
            __ctrl5 = this.__BuildControl__control34();
            
            #line default
            #line hidden
            
            #line 182 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.Add(__ctrl5);
            
            #line default
            #line hidden
            
            #line 183 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.BoundField __ctrl6;
            
            #line default
            #line hidden
            
            #line 183 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // 注释 is added last and renders rightmost.
            __ctrl6 = this.__BuildControl__control36();
            
            #line default
            #line hidden
            
            #line 183 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.Add(__ctrl6);
            
            #line default
            #line hidden
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Row style for dbgColumns: a background of red 247, green 247, blue 222.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control37(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Combined with the white alternating-row style, rows alternate between this color and
            // white.
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(222)))));
            
            #line default
            #line hidden
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Selected-row style for dbgColumns: a background of red 206, green 93, blue 90 with bold
        /// white text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control38(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Bold applies only to the selected row.
            @__ctrl.Font.Bold = true;
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Pager style for dbgColumns: background 247, 247, 222 with black right-aligned text; it
        /// applies only when the grid renders a pager row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control39(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(222)))));
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Right alignment places the page links at the right edge of the pager row.
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
            
            #line default
            #line hidden
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Header style for dbgColumns: background 107, 105, 107 with bold white text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control40(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.Font.Bold = true;
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // White text on the dark grey header.
            @__ctrl.ForeColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Alternating-row style for dbgColumns: a white background, so every second row is white.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control41(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BackColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
        }
        
        #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds the column grid dbgColumns. AutoGenerateColumns false limits it to the six fields
        /// from __BuildControl__control19. Grid-level colours, border, padding and vertical grid
        /// lines are set first, then the columns, then the footer, row, selected, pager, header and
        /// alternating styles.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView __BuildControldbgColumns() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Stored in dbgColumns so page code can bind it and read each row's chk启用 and edt序号.
            this.dbgColumns = @__ctrl;
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Skin first, explicit settings after.
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ID = "dbgColumns";
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Set before columns are added, so only declared fields appear.
            @__ctrl.AutoGenerateColumns = false;
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // White grid background under the row styles.
            @__ctrl.BackColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Border colour red 222, green 223, blue 222.
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(223)))), ((int)(((byte)(222)))));
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Pixel(1);
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // CellPadding 4 puts 4 pixels of space inside every cell.
            @__ctrl.CellPadding = 4;
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Default text color; the header and selected-row styles override it with white.
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Only vertical lines are drawn between columns.
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Vertical;
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Each style call touches a different style property, so their order among themselves
            // does not change the result.
            this.__BuildControl__control18(@__ctrl.FooterStyle);
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Columns are filled by __BuildControl__control19 directly in the grid's collection.
            this.__BuildControl__control19(@__ctrl.Columns);
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Row background for ordinary rows.
            this.__BuildControl__control37(@__ctrl.RowStyle);
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Applies to the row at SelectedIndex, if one is set.
            this.__BuildControl__control38(@__ctrl.SelectedRowStyle);
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Pager colors, used only when paging renders a pager row.
            this.__BuildControl__control39(@__ctrl.PagerStyle);
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Dark header, visible since ShowHeader is left on.
            this.__BuildControl__control40(@__ctrl.HeaderStyle);
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // White alternating rows.
            this.__BuildControl__control41(@__ctrl.AlternatingRowStyle);
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 202 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the label that follows the 表中总记录数: caption. It has blue text and shows the
        /// placeholder Label until code sets it through lbl总记录数.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllbl总记录数() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            #line 202 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Page code writes the count through this member.
            this.lbl总记录数 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 202 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 202 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ID = "lbl总记录数";
            
            #line default
            #line hidden
            
            #line 202 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Blue text sets the figure apart from its caption.
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            
            #line default
            #line hidden
            
            #line 202 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Placeholder text if nothing is assigned.
            @__ctrl.Text = "Label";
            
            #line default
            #line hidden
            
            #line 202 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 203 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the label after the 可管理的记录: caption, with the same styling and placeholder as
        /// lbl总记录数.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllbl可管理记录() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            #line 203 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Written through the lbl可管理记录 member.
            this.lbl可管理记录 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 203 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 203 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ID = "lbl可管理记录";
            
            #line default
            #line hidden
            
            #line 203 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            
            #line default
            #line hidden
            
            #line 203 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Placeholder until replaced.
            @__ctrl.Text = "Label";
            
            #line default
            #line hidden
            
            #line 203 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the LinkButton 清空数据, wired to btnClear_Click and guarded by a browser confirm
        /// dialog.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtnClear() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Stored in btnClear for page code to reach.
            this.btnClear = @__ctrl;
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ID = "btnClear";
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // OnClientClick runs before the postback script. Choosing Cancel makes confirm return
            // false, which stops the postback, so btnClear_Click runs only after the user agrees
            // in the browser.
            @__ctrl.OnClientClick = "return window.confirm(\'你确定要清空?\')";
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The link text is a literal child.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("清空数据"));
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Reached only when the confirm dialog above returns true.
            @__ctrl.Click += new System.EventHandler(this.btnClear_Click);
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 205 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Creates the checkbox labelled 覆盖导入. It has no AutoPostBack and no event, so its state
        /// travels only with a postback started by another control on the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchk覆盖导入() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            
            #line 205 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Page code reads its Checked value through this member.
            this.chk覆盖导入 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 205 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 205 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ID = "chk覆盖导入";
            
            #line default
            #line hidden
            
            #line 205 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Text renders as the checkbox's label.
            @__ctrl.Text = "覆盖导入";
            
            #line default
            #line hidden
            
            #line 205 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Footer style for dbg重复的记录, the same red 204, green 204, blue 153 as the footer of
        /// dbgColumns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control42(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(153)))));
            
            #line default
            #line hidden
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Row style for dbg重复的记录, the same 247, 247, 222 background as dbgColumns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control43(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(222)))));
            
            #line default
            #line hidden
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Selected-row style for dbg重复的记录: background 206, 93, 90 with bold white text, matching
        /// dbgColumns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control44(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.Font.Bold = true;
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Pager style for dbg重复的记录: background 247, 247, 222, black right-aligned text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control45(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(222)))));
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
            
            #line default
            #line hidden
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Header style for dbg重复的记录: background 107, 105, 107 with bold white text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control46(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.Font.Bold = true;
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Alternating-row style for dbg重复的记录: white background.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control47(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BackColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
        }
        
        #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds the grid captioned 重复的记录 with the same look as dbgColumns. AutoGenerateColumns is
        /// left at its default of true and no columns are declared, so its columns come from
        /// whatever data is bound. It starts invisible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView __BuildControldbg重复的记录() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Page code binds it and switches Visible through this member.
            this.dbg重复的记录 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ID = "dbg重复的记录";
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Same white background and border settings as dbgColumns.
            @__ctrl.BackColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(223)))), ((int)(((byte)(222)))));
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Pixel(1);
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The caption renders only when the grid itself is visible.
            @__ctrl.Caption = "重复的记录";
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.CellPadding = 4;
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Vertical grid lines only, as in dbgColumns.
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Vertical;
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // While Visible is false the grid renders no markup at all, not even its caption,
            // until code sets it to true.
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The six style helpers below mirror those of dbgColumns, applied in the same order.
            this.__BuildControl__control42(@__ctrl.FooterStyle);
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            this.__BuildControl__control43(@__ctrl.RowStyle);
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            this.__BuildControl__control44(@__ctrl.SelectedRowStyle);
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            this.__BuildControl__control45(@__ctrl.PagerStyle);
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            this.__BuildControl__control46(@__ctrl.HeaderStyle);
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            this.__BuildControl__control47(@__ctrl.AlternatingRowStyle);
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            return @__ctrl;
        }
        
        #line 10 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Builds the server form and everything inside it in document order, interleaving literal
        /// HTML with the controls made by the other builders. The sequence of AddParsedSubObject
        /// calls is the render order, so moving a call moves that control on the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            
            #line 10 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Stored in form1 so page code can reach the form.
            this.form1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 10 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // ID used for the rendered form element.
            @__ctrl.ID = "form1";
            
            #line default
            #line hidden
            
            #line 10 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 10 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Literal strings carry raw table markup rendered verbatim, so tags opened in one
            // literal are closed in a later one and must stay balanced across them.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <table cellpadding=\"0\" cellspacing=\"0\" border=\"1\" style=\"border-collapse: collapse;\"" +
                        "\r\n    width=\"100%\" height=\"100%\" bordercolor=\"lightgrey\">\r\n    <tr>\r\n      "));
            
            #line default
            #line hidden
            
            #line 23 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1;
            
            #line default
            #line hidden
            
            #line 23 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The heading cell is the first control inside the outer table.
            __ctrl1 = this.__BuildControltdElementName();
            
            #line default
            #line hidden
            
            #line 23 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Added right after the opening table-row markup.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 24 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </tr>\r\n    <tr>\r\n      <td>\r\n        <table border=\"0\" cellpadding=\"0\" c" +
                        "ellspacing=\"0\" width=\"100%\" height=\"100%\">\r\n          <tr>\r\n            <td n" +
                        "owrap=\"noWrap\">\r\n              表名:\r\n            </td>\r\n            <td width" +
                        "=\"100%\">\r\n              "));
            
            #line default
            #line hidden
            
            #line 27 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.Label __ctrl2;
            
            #line default
            #line hidden
            
            #line 27 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The table-name label follows the 表名: caption literal.
            __ctrl2 = this.__BuildControllbl表名();
            
            #line default
            #line hidden
            
            #line 27 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 27 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n          </tr>\r\n        </table>\r\n      </td>\r\n    </" +
                        "tr>\r\n    <tr><td>\r\n      "));
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.GridView __ctrl3;
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The parameter grid sits in its own table row.
            __ctrl3 = this.__BuildControldbg用户录入指标();
            
            #line default
            #line hidden
            
            #line 53 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl3);
            
            #line default
            #line hidden
            
            #line 86 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td></tr>\r\n    \r\n    <tr>\r\n      <td>\r\n        文本文件："));
            
            #line default
            #line hidden
            
            #line 90 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.FileUpload __ctrl4;
            
            #line default
            #line hidden
            
            #line 90 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The file upload follows the 文本文件： caption.
            __ctrl4 = this.__BuildControlup文件();
            
            #line default
            #line hidden
            
            #line 90 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl4);
            
            #line default
            #line hidden
            
            #line 90 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            
            #line default
            #line hidden
            
            #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.LinkButton __ctrl5;
            
            #line default
            #line hidden
            
            #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The import button comes right after the file box.
            __ctrl5 = this.__BuildControlbtnImport();
            
            #line default
            #line hidden
            
            #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl5);
            
            #line default
            #line hidden
            
            #line 91 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Emits 485 characters of literal markup taken from offset 0 of the string resource
            // set in FrameworkInitialize, instead of an inline string. It depends on
            // SetStringResourcePointer having run first.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 485, false));
            
            #line default
            #line hidden
            
            #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.LinkButton __ctrl6;
            
            #line default
            #line hidden
            
            #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The reorder button follows the resource block.
            __ctrl6 = this.__BuildControlbtn重排顺序();
            
            #line default
            #line hidden
            
            #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl6);
            
            #line default
            #line hidden
            
            #line 98 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                ,"));
            
            #line default
            #line hidden
            
            #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.LinkButton __ctrl7;
            
            #line default
            #line hidden
            
            #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // 全选 follows the comma literal after 重排顺序.
            __ctrl7 = this.__BuildControlbtn全选();
            
            #line default
            #line hidden
            
            #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl7);
            
            #line default
            #line hidden
            
            #line 100 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            
            #line 102 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.LinkButton __ctrl8;
            
            #line default
            #line hidden
            
            #line 102 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // 全不选 closes the row of links.
            __ctrl8 = this.__BuildControlbtn全不选();
            
            #line default
            #line hidden
            
            #line 102 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl8);
            
            #line default
            #line hidden
            
            #line 103 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              </td>\r\n            </tr>\r\n            <tr>\r\n              <td>\r\n        " +
                        "        "));
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.GridView __ctrl9;
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The column grid sits below the links in its own cell.
            __ctrl9 = this.__BuildControldbgColumns();
            
            #line default
            #line hidden
            
            #line 150 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl9);
            
            #line default
            #line hidden
            
            #line 185 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              </td>\r\n            </tr>\r\n            <tr>\r\n              <td>\r\n    " +
                        "            表中总记录数:"));
            
            #line default
            #line hidden
            
            #line 202 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.Label __ctrl10;
            
            #line default
            #line hidden
            
            #line 202 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Total-count label after its caption.
            __ctrl10 = this.__BuildControllbl总记录数();
            
            #line default
            #line hidden
            
            #line 202 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl10);
            
            #line default
            #line hidden
            
            #line 202 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                可管理的记录:"));
            
            #line default
            #line hidden
            
            #line 203 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.Label __ctrl11;
            
            #line default
            #line hidden
            
            #line 203 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Manageable-count label after its caption and a line break.
            __ctrl11 = this.__BuildControllbl可管理记录();
            
            #line default
            #line hidden
            
            #line 203 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl11);
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.LinkButton __ctrl12;
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The clear button follows the count labels.
            __ctrl12 = this.__BuildControlbtnClear();
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl12);
            
            #line default
            #line hidden
            
            #line 204 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                "));
            
            #line default
            #line hidden
            
            #line 205 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.CheckBox __ctrl13;
            
            #line default
            #line hidden
            
            #line 205 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The overwrite checkbox is followed by an explanatory literal.
            __ctrl13 = this.__BuildControlchk覆盖导入();
            
            #line default
            #line hidden
            
            #line 205 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl13);
            
            #line default
            #line hidden
            
            #line 205 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                (如果选中该选项，则覆盖导入，如果不选中，则碰到重复主键值的记录，系统进" +
                        "行提示而不导入)\r\n              </td>\r\n            </tr>\r\n            <tr>\r\n  " +
                        "            <td>\r\n                "));
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.WebControls.GridView __ctrl14;
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The duplicate-records grid is the last control in the form, placed after the
            // overwrite option.
            __ctrl14 = this.__BuildControldbg重复的记录();
            
            #line default
            #line hidden
            
            #line 213 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl14);
            
            #line default
            #line hidden
            
            #line 215 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              </td>\r\n            </tr>\r\n          </table>\r\n        </div>\r\n  " +
                        "    </td>\r\n    </tr>\r\n  </table>\r\n  "));
            
            #line default
            #line hidden
            // Returned unattached; __BuildControlTree adds it to the page between the body
            // literals.
            return @__ctrl;
        }
        
        #line 10 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Top of the tree. It calls InitializeCulture first, then adds the doctype and html
        /// opening literal, the head from __BuildControl__control2, the body opening literal, the
        /// form from __BuildControlform1, and the closing literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(ASP.modules_teldarel_js_文本数据导入_文本数据导入_aspx @__ctrl) {
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // InitializeCulture runs before any control is built, so any culture it sets is
            // already in place when the data-binding handlers later format with CurrentCulture.
            this.InitializeCulture();
            
            #line default
            #line hidden
            
            #line 10 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Children are added to the page itself, which is passed in as the control.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Doctype and html opening tag rendered verbatim before the head.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html xmlns=" +
                        "\"http://www.w3.org/1999/xhtml\">\r\n"));
            
            #line default
            #line hidden
            
            #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            
            #line default
            #line hidden
            
            #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The head comes first among the page's server controls.
            __ctrl1 = this.__BuildControl__control2();
            
            #line default
            #line hidden
            
            #line 12 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 15 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body bottommargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" scroll=\"no\" topmargin=\"0" +
                        "\" bgcolor=\"#edebea\">\r\n  "));
            
            #line default
            #line hidden
            
            #line 10 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            
            #line default
            #line hidden
            
            #line 10 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // The form holds every interactive control on the page.
            __ctrl2 = this.__BuildControlform1();
            
            #line default
            #line hidden
            
            #line 15 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            @__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 220 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
            // Closing body and html tags, added last so they render after the form.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
            
            #line default
            #line hidden
        }
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Runs the setup steps in a fixed order: base initialization, pointing the page at the
        /// shared string resource, building the tree, registering file dependencies, and turning on
        /// request validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization comes first so the page is ready before its children are added.
            base.FrameworkInitialize();
            // Must come before __BuildControlTree, because __BuildControlform1 reads its
            // 485-character block from this resource.
            this.SetStringResourcePointer(ASP.modules_teldarel_js_文本数据导入_文本数据导入_aspx.__stringResource, 0);
            // Builds the whole tree on this instance, filling every control member as a side
            // effect.
            this.__BuildControlTree(this);
            // Uses the wrapped paths prepared once in the constructor.
            this.AddWrappedFileDependencies(ASP.modules_teldarel_js_文本数据导入_文本数据导入_aspx.__fileDependencies);
            // ValidateInput marks the request so that later reads of form fields, query string and
            // cookies are checked for markup-like input.
            this.Request.ValidateInput();
        }
        
        #line default
        #line hidden
        
        #line 1 "F:\新建文件夹\文本数据导入\文本数据导入.aspx"
        /// <summary>
        /// Returns one fixed value for every instance of this page type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // A constant, so every instance reports the same type hash.
            return 383203346;
        }
        
        /// <summary>
        /// Implements IHttpHandler by passing the context straight to the base page, which runs the
        /// page lifecycle, including FrameworkInitialize above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // No extra work is done before or after the base call.
            base.ProcessRequest(context);
        }
    }
}
