/*
 * Builds the control tree of the 单位清查表 entry page at ~/modules/teldarel_js/dwqcb/dwqcb.aspx. The
 * page class inherits 单位清查表, and when the framework calls FrameworkInitialize, __BuildControlTree
 * adds Head1 and form1, and form1's builder calls the other builders in render order. Each builder
 * creates a control and stores it in the page field of the same name, so base class code works on
 * that instance. It then applies the stylesheet skin where the control supports it, sets ID, data
 * field name, size, style and client script, and returns the control for its parent to add. Static
 * markup between controls is either inline literal text or a slice of a string resource that the
 * first constructor loads into static fields shared by all requests. Client scripts find elements
 * by their server IDs, so the IDs and the order of children are part of how the page works.
 */
namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// The page class itself. It inherits 单位清查表, which holds the control fields assigned below and
    /// handlers such as btn产业附表_Click, since this class declares neither. It re-declares
    /// IHttpHandler so the runtime can hand it requests directly. Its state is split between static
    /// fields, filled once per application domain, and instance fields, filled per request while
    /// the tree is built.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_teldarel_js_dwqcb_dwqcb_aspx : global::单位清查表, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true once the first instance has loaded the string resource and the dependency
        /// list, so later constructors skip that work. Being static, it is shared by every request
        /// for this page in the application domain, and nothing here resets it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds what ReadStringResource returned. FrameworkInitialize passes it to
        /// SetStringResourcePointer, and each later CreateResourceBasedLiteralControl call copies a
        /// slice of it by offset and length, so it has to be filled before the first tree is built.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Wrapped form of the two virtual paths listed in the constructor; FrameworkInitialize
        /// registers it on each request through AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Runs once per request, because each request gets a new page instance. It records the
        /// page's own virtual path, fills the static resource and dependency fields on the first
        /// construction only, and raises the script timeout. No controls are created here; that
        /// waits for FrameworkInitialize.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public modules_teldarel_js_dwqcb_dwqcb_aspx() {
            string[] dependencies;
            // Set per instance, ahead of the static check, so every page object knows its path,
            // including those built after the statics were filled.
            this.AppRelativeVirtualPath = "~/modules/teldarel_js/dwqcb/dwqcb.aspx";
            if ((global::ASP.modules_teldarel_js_dwqcb_dwqcb_aspx.@__initialized == false)) {
                // Read once and reused. The resource holds the long static markup runs that the
                // form builder splices in by offset, so reading it again per request would only
                // repeat the same work.
                global::ASP.modules_teldarel_js_dwqcb_dwqcb_aspx.@__stringResource = this.ReadStringResource();
                // Exactly two dependencies: the markup file and its code file, both in the folder
                // named by AppRelativeVirtualPath.
                dependencies = new string[2];
                dependencies[0] = "~/modules/teldarel_js/dwqcb/dwqcb.aspx";
                dependencies[1] = "~/modules/teldarel_js/dwqcb/dwqcb.aspx.cs";
                // The wrapped list is kept in a static so FrameworkInitialize can add it to every
                // response without rebuilding it.
                global::ASP.modules_teldarel_js_dwqcb_dwqcb_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is raised only after both statics are assigned, so an instance on the
                // same thread that finds it true also finds both values in place.
                global::ASP.modules_teldarel_js_dwqcb_dwqcb_aspx.@__initialized = true;
            }
            // ScriptTimeout counts seconds, so 30000000 allows a request about 347 days
            // (30,000,000 / 86,400 ≈ 347.2). The timeout belongs to the current request's context
            // rather than to shared state, so it has to sit outside the one-time block to reach
            // every request.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds the title element, whose only child is a literal holding the page title text.
        /// Head1 adds it as its first child, so it renders before the stylesheet link.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Adding the text through IParserAccessor makes it a child LiteralControl, the same
            // path that markup text takes.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("单位清查表"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet link. The page sits at ~/modules/teldarel_js/dwqcb/, so ../../../
        /// climbs out of dwqcb, teldarel_js and modules, and the browser loads css/main.css from
        /// the application root. Moving the page to another folder depth changes where this link
        /// resolves.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../../../css/main.css";
            // type and rel go into Attributes because HtmlLink exposes only Href as a typed
            // property; both render verbatim on the link tag.
            @__ctrl.Attributes.Add("type", "text/css");
            @__ctrl.Attributes.Add("rel", "stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head as an HtmlHead, which the page reaches through Page.Header. Children are
        /// added in render order: the title, the stylesheet link, then the first slice of the
        /// string resource.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            // The field is assigned before any property is set, so base class code that reads
            // Head1 gets this exact instance. The same pattern repeats in every builder that
            // assigns a field.
            this.Head1 = @__ctrl;
            @__ctrl.ID = "Head1";
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Offset 0, length 3303: the first slice of the resource. The form's first slice
            // starts at 3303, so the two never overlap. The false flag marks the slice as not
            // limited to ASCII.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 3303, false));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden 特殊处理 button. With Visible false it renders no HTML and cannot be
        /// clicked, but it still exists on the server, keeps its view state, and code can show it
        /// by setting Visible to true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControl特殊处理() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.特殊处理 = @__ctrl;
            // The skin is applied first so that the ID and Visible values set next override
            // anything a stylesheet theme assigns. With the order reversed, the skin would
            // overwrite those explicit values.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "特殊处理";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillLabel1, a read-only label bound to data field 流水号. FieldName is the link
        /// between this control and the bill's data column, and Format is set to the empty string.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillLabel @__BuildControlBillLabel1() {
            global::LormeMex.WebBase.WebControls.BillLabel @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillLabel();
            this.BillLabel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillLabel1";
            @__ctrl.FieldName = "流水号";
            // Each channel is 224 of 255, a light gray. The byte-then-int casts only carry the
            // constant into FromArgb's int parameters.
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            @__ctrl.Format = "";
            @__ctrl.ReadOnly = true;
            // TextFormat gets the enum member numbered 0, while edt单位代码 gets 1. The member is
            // chosen by its number, so reordering that enum would silently change both controls.
            @__ctrl.TextFormat = ((global::LormeMex.WebBase.WebControls.TextFormat)(0));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt单位代码, bound to field 单位代码 and 109 pixels wide. Its two client handlers tie it
        /// to btnCheckCode: focus selects the whole value, and Enter triggers the same client
        /// action as that button.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt单位代码() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt单位代码 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt单位代码";
            @__ctrl.FieldName = "单位代码";
            // this.select() highlights the existing value on focus, so typing replaces it instead
            // of appending to it.
            @__ctrl.Attributes.Add("onfocus", "this.select()");
            @__ctrl.CssClass = "input_2d";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(109);
            // keyCode 13 is Enter. The $get null test keeps Enter harmless when no element with ID
            // btnCheckCode is on the page; when the button is present, btnCheckCodeOnClick runs
            // just as a click would. The page must define that client function.
            @__ctrl.Attributes.Add("onkeydown", "if( event.keyCode==13 && $get(\'btnCheckCode\') !=null) btnCheckCodeOnClick();");
            // Enum member 1, unlike BillLabel1's 0; as there, the member is chosen by its number.
            @__ctrl.TextFormat = ((global::LormeMex.WebBase.WebControls.TextFormat)(1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds btnCheckCode as a plain HTML input button. Its type is button, so a click never
        /// submits the form; its only action is the client call btnCheckCodeOnClick. edt单位代码's
        /// Enter handler looks up this ID, so renaming the button disables that shortcut.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnCheckCode() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnCheckCode = @__ctrl;
            @__ctrl.Attributes.Add("type", "button");
            @__ctrl.ID = "btnCheckCode";
            // tabindex -1 takes the button out of the Tab order, so Tab from edt单位代码 skips it,
            // while Enter in that box still reaches its action.
            @__ctrl.Attributes.Add("tabindex", "-1");
            @__ctrl.Attributes.Add("onclick", "btnCheckCodeOnClick();");
            // Value is the caption on the button face, and no server code is attached to the
            // button.
            @__ctrl.Value = "导入名录库数据";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the btn产业列表 hyperlink, with target _blank so it opens in a new window. No
        /// NavigateUrl is set here, and until one is assigned the anchor renders without an href.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HyperLink @__BuildControlbtn产业列表() {
            System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HyperLink();
            this.btn产业列表 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btn产业列表";
            @__ctrl.Target = "_blank";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The link caption is added as a child literal and renders inside the anchor.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("产业单位列表"));
            return @__ctrl;
        }
        
        /// <summary>
        /// First of the eleven 专业标识 options. Each option's Value is the code before the dot in its
        /// Text, here G1 from 'G1.规上工业企业'. It is the only item built with Selected true, so a fresh
        /// dropdown shows it until posted or bound data picks another.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control5() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "G1.规上工业企业";
            @__ctrl.Value = "G1";
            // A DropDownList allows one selected item; setting Selected on a second item as well
            // would make rendering throw.
            @__ctrl.Selected = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Second option, Value G2, again the code before the dot in its Text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control6() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "G2.规下工业企业";
            @__ctrl.Value = "G2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Third option, Value J1. The Value is what is posted and stored; the Text is only what
        /// the user sees.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control7() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "J1.资质内建筑企业";
            @__ctrl.Value = "J1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fourth option, Value J2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control8() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "J2.资质外建筑企业";
            @__ctrl.Value = "J2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fifth option, Value S1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control9() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "S1.限上批零住餐企业";
            @__ctrl.Value = "S1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Sixth option, Value S2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control10() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "S2.限下批零住餐企业";
            @__ctrl.Value = "S2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Seventh option, Value D1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control11() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "D1.房地产开发企业";
            @__ctrl.Value = "D1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Eighth option, Value D2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control12() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "D2.其他房地产企业";
            @__ctrl.Value = "D2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Ninth option. Its code is the single letter T, so its Value has one character while
        /// every other option has two, and code that compares or slices these values must allow
        /// both lengths.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control13() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "T.交通运输企业";
            @__ctrl.Value = "T";
            return @__ctrl;
        }
        
        /// <summary>
        /// Tenth option, Value F1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control14() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "F1.其他服务业企业";
            @__ctrl.Value = "F1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Eleventh and last option, Value F2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control15() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "F2.非企业单位";
            @__ctrl.Value = "F2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the dropdown's item collection in display order: G1, G2, J1, J2, S1, S2, D1, D2,
        /// T, F1, F2. Indexes follow this order, so SelectedIndex 0 is G1 and 10 is F2. Nothing
        /// sorts or deduplicates the items, and a duplicate Value would make a lookup by value find
        /// only the first match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.WebControls.ListItem @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl5);
            System.Web.UI.WebControls.ListItem @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl6);
            System.Web.UI.WebControls.ListItem @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl7);
            System.Web.UI.WebControls.ListItem @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl8);
            System.Web.UI.WebControls.ListItem @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl9);
            System.Web.UI.WebControls.ListItem @__ctrl10;
            @__ctrl10 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl10);
            System.Web.UI.WebControls.ListItem @__ctrl11;
            @__ctrl11 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl11);
            System.Web.UI.WebControls.ListItem @__ctrl12;
            @__ctrl12 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl12);
        }
        
        /// <summary>
        /// Builds ddl专业标识, bound to field 专业标识. Tab skips it (TabIndex -1), and its choices are the
        /// eleven items filled below unless other code edits Items.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillDropDownList @__BuildControlddl专业标识() {
            global::LormeMex.WebBase.WebControls.BillDropDownList @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillDropDownList();
            this.ddl专业标识 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddl专业标识";
            @__ctrl.FieldName = "专业标识";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.TabIndex = -1;
            // Items are added after the skin and the properties are applied. Event validation is
            // off for this page, so the framework does not reject a posted value outside these
            // eleven.
            this.@__BuildControl__control4(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt单位名称, bound to 单位名称. It stretches to 100% of its cell and, like edt单位代码,
        /// selects its text on focus.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt单位名称() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt单位名称 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt单位名称";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "单位名称";
            @__ctrl.Attributes.Add("onfocus", "this.select()");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt法定代表人, bound to 法定代表人, at the same fixed 109 pixels as the other short boxes
        /// in the upper rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt法定代表人() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt法定代表人 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt法定代表人";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "法定代表人";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(109);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt法人性别, bound to 法人性别. It uses the input_2d_int class, which the page gives to
        /// code and count boxes; plain text boxes use input_2d.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt法人性别() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt法人性别 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt法人性别";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "法人性别";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(109);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox11, bound to 详细地址 and stretched to its cell width. The form places it
        /// just before the 行政区划代码 row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox11() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox11 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox11";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "详细地址";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hy选取行政区划代码 link that labels edt行政区划代码. NavigateUrl '#' keeps a click on the
        /// same page, so anything the link opens has to come from client script. TabIndex -1 leaves
        /// the link out of the Tab order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HyperLink @__BuildControlhy选取行政区划代码() {
            System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HyperLink();
            this.hy选取行政区划代码 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "hy选取行政区划代码";
            @__ctrl.TabIndex = -1;
            @__ctrl.NavigateUrl = "#";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("行政区划代码:"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt行政区划代码, bound to 行政区划代码 and 109 pixels wide. Pressing Enter calls the client
        /// function edt行政区划代码_change, which the page must define.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt行政区划代码() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt行政区划代码 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt行政区划代码";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "行政区划代码";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(109);
            // Only Enter (keyCode 13) triggers the call, so typing a partial code does not fire it
            // on each keystroke.
            @__ctrl.Attributes.Add("onkeydown", "if( event.keyCode==13) edt行政区划代码_change();");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds lbl省, the first of six region labels shown after edt行政区划代码. It has no field
        /// binding, and its Text starts as the word Label, which renders unless server or client
        /// code replaces it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl省() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl省 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl省";
            @__ctrl.Text = "Label";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds lbl市, the second region label. It follows lbl省 after a 385-character resource
        /// slice and starts with the same placeholder text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl市() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl市 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl市";
            @__ctrl.Text = "Label";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds lbl县, the third region label, placed after the resource slice that starts at
        /// 8833.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl县() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl县 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl县";
            @__ctrl.Text = "Label";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds lbl乡镇, the fourth region label. Like the others it is a plain Label with no
        /// FieldName, so it can display values but nothing saves it as a bill field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl乡镇() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl乡镇 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl乡镇";
            @__ctrl.Text = "Label";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds lbl街道, the fifth region label, with the same placeholder text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl街道() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl街道 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl街道";
            @__ctrl.Text = "Label";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds lbl居村, the last of the six region labels. The slice after it, 670 characters from
        /// offset 10450, leads into the 联系电话 box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl居村() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl居村 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl居村";
            @__ctrl.Text = "Label";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox12, bound to 联系电话 and 109 pixels wide.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox12() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox12 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox12";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "联系电话";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(109);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt单位类型, bound to 单位类型. Leaving the box runs the client function edt单位类型onblur,
        /// so whatever that function does happens when focus moves away, not on each key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt单位类型() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt单位类型 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt单位类型";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "单位类型";
            @__ctrl.Attributes.Add("onblur", "edt单位类型onblur()");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(109);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt产业单位数. Its ID and its FieldName differ: the box is edt产业单位数, but it reads and
        /// writes field 产业活动单位数, so renaming one of the two changes a different link. It is only 31
        /// pixels wide and is skipped by Tab.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt产业单位数() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt产业单位数 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt产业单位数";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "产业活动单位数";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(31);
            @__ctrl.TabIndex = -1;
            // On blur, focus jumps to edt主要业务活动1 and its text is selected. The script finds that
            // box by its server ID, which works because none of the containers between it and the
            // page (the form, table cells and rows) renames child IDs. Moving either box into a
            // naming container would change its client ID and break the jump.
            @__ctrl.Attributes.Add("onblur", "$get(\'edt主要业务活动1\').focus();$get(\'edt主要业务活动1\').select();");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt归属法人代码, bound to 归属法人单位代码; here too the ID and FieldName differ.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt归属法人代码() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt归属法人代码 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt归属法人代码";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "归属法人单位代码";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(109);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox7, bound to 归属法人单位名称 and stretched to its cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox7() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox7";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "归属法人单位名称";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox8, bound to 归属法人单位地址 and stretched to its cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox8() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox8";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "归属法人单位地址";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt归属法人行政区划代码, bound to the field of the same name and 109 pixels wide.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt归属法人行政区划代码() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt归属法人行政区划代码 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt归属法人行政区划代码";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "归属法人行政区划代码";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(109);
            // Unlike edt行政区划代码's handler, this one has no keyCode test. 归属法人行政区划代码_change runs on
            // every key press, including Tab and the arrow keys, and keydown fires before the
            // key's character reaches the box, so the function sees the value as it was before
            // that key.
            @__ctrl.Attributes.Add("onkeydown", "归属法人行政区划代码_change()");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds lbl归属法人行政区划名称. The form places it in an orangered cell right after edt归属法人行政区划代码,
        /// and it starts with the placeholder text Label.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl归属法人行政区划名称() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl归属法人行政区划名称 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl归属法人行政区划名称";
            @__ctrl.Text = "Label";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt主要业务活动1, bound to 主要业务活动1. It is the focus target of edt产业单位数's blur script,
        /// so its ID must stay edt主要业务活动1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt主要业务活动1() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt主要业务活动1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt主要业务活动1";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "主要业务活动1";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox15, bound to 主要业务活动2. The 311-character slice from offset 14529
        /// separates it from the first activity box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox15() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox15 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox15";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "主要业务活动2";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox16, bound to 主要业务活动3, the last activity box before the 行业代码 row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox16() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox16 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox16";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "主要业务活动3";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds hy选取行业代码, the link that labels edt行业代码. Like hy选取行政区划代码 it points at '#' and is
        /// skipped by Tab, so any action it has is client side.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HyperLink @__BuildControlhy选取行业代码() {
            System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HyperLink();
            this.hy选取行业代码 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "hy选取行业代码";
            @__ctrl.TabIndex = -1;
            @__ctrl.NavigateUrl = "#";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("行业代码:"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt行业代码, bound to 行业代码 and 76 pixels wide. Enter sends the current code to the
        /// server through the client function callToServer and passes the reply to the client
        /// function 获取行业ResultFunction.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt行业代码() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt行业代码 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt行业代码";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "行业代码";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(76);
            // The request argument is the prefix '获取行业名称:' followed by the box value, so a typed
            // 1234 is sent as '获取行业名称:1234'. The second argument, '获取行业名称', travels as a separate
            // parameter. Changing the prefix changes the exact string the server side receives.
            @__ctrl.Attributes.Add("onkeydown", "if(event.keyCode==13) callToServer(\'获取行业名称:\' +$get(\'edt行业代码\').value,\'获取行业名称\',获取行业ResultFunction);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds lbl行业名称 in navy, the label in the 100% wide cell beside edt行业代码. It starts with
        /// the placeholder text Label.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbl行业名称() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl行业名称 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl行业名称";
            @__ctrl.ForeColor = System.Drawing.Color.Navy;
            @__ctrl.Text = "Label";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox18, bound to 机关级别_工商. It opens six pairs of boxes, for the suffixes
        /// 工商, 编制, 民政, 国税, 地税 and 其他. In each pair, a 机关级别 box with the input_2d_int class is
        /// followed by a 登记注册号 box with input_2d.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox18() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox18 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox18";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "机关级别_工商";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox19, bound to 登记注册号_工商, the second box of the 工商 pair. The form places
        /// it in the cell right after BillTextBox18.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox19() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox19 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox19";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "登记注册号_工商";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox22, bound to 机关级别_编制. It starts the second pair, after the resource
        /// slice at offset 16739.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox22() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox22 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox22";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "机关级别_编制";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox27, bound to 登记注册号_编制. Box numbers do not follow the pair order (22
        /// pairs with 27), so look boxes up by FieldName rather than by number.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox27() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox27 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox27";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "登记注册号_编制";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox23, bound to 机关级别_民政, the first box of the third pair.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox23() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox23 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox23";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "机关级别_民政";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox28, bound to 登记注册号_民政, closing the third pair.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox28() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox28 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox28";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "登记注册号_民政";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox24, bound to 机关级别_国税, the first box of the fourth pair.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox24() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox24 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox24";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "机关级别_国税";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox29, bound to 登记注册号_国税.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox29() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox29 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox29";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "登记注册号_国税";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox25, bound to 机关级别_地税, the first box of the fifth pair.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox25() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox25 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox25";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "机关级别_地税";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox30, bound to 登记注册号_地税.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox30() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox30 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox30";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "登记注册号_地税";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox26, bound to 机关级别_其他, the first box of the last pair.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox26() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox26 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox26";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "机关级别_其他";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox31, bound to 登记注册号_其他. An 890-character resource slice follows it,
        /// ahead of BillTextBox43.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox31() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox31 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox31";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "登记注册号_其他";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox43, bound to 机构类型. At 30 pixels it is the narrowest box on the form,
        /// one pixel narrower than edt产业单位数.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox43() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox43 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox43";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "机构类型";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(30);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox60, bound to 期末从业人员数. It has the 100-pixel width of the lower boxes
        /// and sets Format to '0', the same string given to the money boxes below; the string is
        /// handed to the control as it is.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox60() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox60 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox60";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "期末从业人员数";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            @__ctrl.Format = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox3, bound to 营业状态, a plain input_2d box with no Format.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox3() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox3";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "营业状态";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox57, bound to 执行会计制度类别, also a plain text box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox57() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox57 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox57";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "执行会计制度类别";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox61, bound to 营业收入. It is the first of six boxes that have both the
        /// input_2d_num class and Format '0': 营业收入, 主营业务收入, 营业利润, 财务支出, 工资福利支出 and 固定资产原价.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox61() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox61 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox61";
            @__ctrl.CssClass = "input_2d_num";
            @__ctrl.FieldName = "营业收入";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            @__ctrl.Format = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox63, bound to 主营业务收入, with the same numeric class and Format as 营业收入.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox63() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox63 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox63";
            @__ctrl.CssClass = "input_2d_num";
            @__ctrl.FieldName = "主营业务收入";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            @__ctrl.Format = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox10, bound to 营业利润, the third formatted money box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox10() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox10 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox10";
            @__ctrl.CssClass = "input_2d_num";
            @__ctrl.FieldName = "营业利润";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            @__ctrl.Format = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox13, bound to 财务支出, the fourth formatted money box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox13() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox13 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox13";
            @__ctrl.CssClass = "input_2d_num";
            @__ctrl.FieldName = "财务支出";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            @__ctrl.Format = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox21, bound to 工资福利支出, the fifth formatted money box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox21() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox21 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox21";
            @__ctrl.CssClass = "input_2d_num";
            @__ctrl.FieldName = "工资福利支出";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            @__ctrl.Format = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox65, bound to 固定资产原价, the last of the six formatted money boxes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox65() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox65 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox65";
            @__ctrl.CssClass = "input_2d_num";
            @__ctrl.FieldName = "固定资产原价";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            @__ctrl.Format = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox1, bound to 资质等级单位, a plain input_2d box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox1() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox1";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "资质等级单位";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox33, bound to 连锁总店 and styled input_2d_int.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox33() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox33 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox33";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "连锁总店";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox2, bound to 星级等级单位.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox2() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox2";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "星级等级单位";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox54, bound to 填表人, the first box of the signature row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox54() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox54 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox54";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "填表人";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox55, bound to 填表人联系电话; the inline caption in front of it reads 联系电话.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox55() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox55 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox55";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "填表人联系电话";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds edt填表日期, bound to 填表日期. No Format or script is set on it, so the expected date
        /// form appears here only in the caption text placed before it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControledt填表日期() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.edt填表日期 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edt填表日期";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "填表日期";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tr附加信息1. Despite the tr prefix it is a table cell (td), centered, holding the
        /// heading text 附加信息. The form places it in a tr opened by the literal before it, and code
        /// can hide the heading through this field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltr附加信息1() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tr附加信息1 = @__ctrl;
            @__ctrl.Align = "center";
            @__ctrl.ID = "tr附加信息1";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                      附加信息\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds td地县附加1, the no-wrap caption cell for BillTextBox17. As a server cell held in a
        /// field, its caption can be changed or hidden from code separately from the box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd地县附加1() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td地县附加1 = @__ctrl;
            @__ctrl.NoWrap = true;
            @__ctrl.ID = "td地县附加1";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            地县附加1:\r\n                          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox17, bound to 地县附加1: the numeric class, no Format.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox17() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox17 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox17";
            @__ctrl.CssClass = "input_2d_num";
            @__ctrl.FieldName = "地县附加1";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds td地县附加2, the caption cell for BillTextBox20.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd地县附加2() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td地县附加2 = @__ctrl;
            @__ctrl.NoWrap = true;
            @__ctrl.ID = "td地县附加2";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            地县附加2:\r\n                          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox20, bound to 地县附加2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox20() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox20 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox20";
            @__ctrl.CssClass = "input_2d_num";
            @__ctrl.FieldName = "地县附加2";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds td地县附加3, the caption cell for BillTextBox32.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd地县附加3() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td地县附加3 = @__ctrl;
            @__ctrl.NoWrap = true;
            @__ctrl.ID = "td地县附加3";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                           地县附加3:\r\n                          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox32, bound to 地县附加3, the box whose Enter key can trigger automatic
        /// saving.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox32() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox32 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox32";
            @__ctrl.CssClass = "input_2d_num";
            @__ctrl.FieldName = "地县附加3";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            // When Enter is pressed and chk自动保存 exists and is ticked, the script clicks btnOk,
            // which posts back with command BillRootOk, and then sets keyCode to 0 so the browser
            // drops the Enter. If the check box is unticked or missing, Enter behaves normally.
            // The script reaches both controls by their server IDs.
            @__ctrl.Attributes.Add("onkeydown", "if(event.keyCode==13 && $get(\'chk自动保存\') != null &&$get(\'chk自动保存\').checked== true){$get(\'btnOk\').click();event.keyCode=0;} ");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds chk自动保存, the 自动保存 check box that BillTextBox32's Enter script reads. Tab skips
        /// it, and its ID must stay chk自动保存 for that script to find it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchk自动保存() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chk自动保存 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chk自动保存";
            @__ctrl.TabIndex = -1;
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            @__ctrl.Text = "自动保存";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds td附加标记1, the right-aligned caption cell for BillTextBox4. The six 附加标记 captions
        /// all follow this pattern.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd附加标记1() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td附加标记1 = @__ctrl;
            @__ctrl.ID = "td附加标记1";
            @__ctrl.Align = "right";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            附加标记1:\r\n                          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox4, bound to 附加标记1 and stretched to its cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox4() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox4";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "附加标记1";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds td附加标记2, the caption for BillTextBox6.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd附加标记2() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td附加标记2 = @__ctrl;
            @__ctrl.ID = "td附加标记2";
            @__ctrl.Align = "right";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            附加标记2:\r\n                          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox6, bound to 附加标记2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox6() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox6";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "附加标记2";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds td附加标记3, the caption for BillTextBox42, the last pair in the first row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd附加标记3() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td附加标记3 = @__ctrl;
            @__ctrl.ID = "td附加标记3";
            @__ctrl.Align = "right";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            附加标记3:\r\n                          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox42, bound to 附加标记3.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox42() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox42 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox42";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "附加标记3";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds td附加标记4, the caption for BillTextBox5, opening the second row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd附加标记4() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td附加标记4 = @__ctrl;
            @__ctrl.ID = "td附加标记4";
            @__ctrl.Align = "right";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            附加标记4:\r\n                          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox5, bound to 附加标记4.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox5() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox5";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "附加标记4";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds td附加标记5, the caption for BillTextBox9.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd附加标记5() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td附加标记5 = @__ctrl;
            @__ctrl.ID = "td附加标记5";
            @__ctrl.Align = "right";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            附加标记5:\r\n                          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox9, bound to 附加标记5.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox9() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox9 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox9";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "附加标记5";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds td附加标记6, the caption for BillTextBox53.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd附加标记6() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td附加标记6 = @__ctrl;
            @__ctrl.ID = "td附加标记6";
            @__ctrl.Align = "right";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            附加标记6:\r\n                          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox53, bound to 附加标记6, the last text box of the nested table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox53() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox53 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox53";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "附加标记6";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox1, whose FieldName and caption are both 附加选项1. Twelve such boxes
        /// follow in numeric order, six per row, each with FieldName equal to Text; changing a
        /// caption without its FieldName, or the other way round, splits the two apart.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox1() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox1";
            @__ctrl.FieldName = "附加选项1";
            @__ctrl.Text = "附加选项1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox2, bound to 附加选项2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox2() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox2";
            @__ctrl.FieldName = "附加选项2";
            @__ctrl.Text = "附加选项2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox3, bound to 附加选项3.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox3() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox3";
            @__ctrl.FieldName = "附加选项3";
            @__ctrl.Text = "附加选项3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox4, bound to 附加选项4.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox4() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox4";
            @__ctrl.FieldName = "附加选项4";
            @__ctrl.Text = "附加选项4";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox5, bound to 附加选项5.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox5() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox5";
            @__ctrl.FieldName = "附加选项5";
            @__ctrl.Text = "附加选项5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox6, bound to 附加选项6, the last box of the first check box row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox6() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox6";
            @__ctrl.FieldName = "附加选项6";
            @__ctrl.Text = "附加选项6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox7, bound to 附加选项7, the first box of the second row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox7() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox7";
            @__ctrl.FieldName = "附加选项7";
            @__ctrl.Text = "附加选项7";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox8, bound to 附加选项8.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox8() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox8";
            @__ctrl.FieldName = "附加选项8";
            @__ctrl.Text = "附加选项8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox9, bound to 附加选项9.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox9() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox9 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox9";
            @__ctrl.FieldName = "附加选项9";
            @__ctrl.Text = "附加选项9";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox10, bound to 附加选项10.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox10() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox10 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox10";
            @__ctrl.FieldName = "附加选项10";
            @__ctrl.Text = "附加选项10";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox11, bound to 附加选项11.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox11() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox11 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox11";
            @__ctrl.FieldName = "附加选项11";
            @__ctrl.Text = "附加选项11";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillCheckBox12, bound to 附加选项12, the last control in the nested table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillCheckBox @__BuildControlBillCheckBox12() {
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillCheckBox();
            this.BillCheckBox12 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillCheckBox12";
            @__ctrl.FieldName = "附加选项12";
            @__ctrl.Text = "附加选项12";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the single cell of row tr附加信息2. The cell holds a nested table written partly as
        /// literal markup and partly as server controls: one row of three caption and box pairs
        /// (附加标记1 to 3), a second row (4 to 6), then two rows of six check boxes. The tags are
        /// split across literals, so the AddParsedSubObject calls must stay in this order or rows
        /// and cells render out of place.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the nested table and its first row. Caption cells such as td附加标记1 render as
            // complete td elements, while each text box sits in a td opened and closed by the
            // literals around it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                      <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\" height=\"100%\">\r\n                        <tr>\r\n                          "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControltd附加标记1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl3;
            @__ctrl3 = this.@__BuildControlBillTextBox4();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl4;
            @__ctrl4 = this.@__BuildControltd附加标记2();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl5;
            @__ctrl5 = this.@__BuildControlBillTextBox6();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl6;
            @__ctrl6 = this.@__BuildControltd附加标记3();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl7;
            @__ctrl7 = this.@__BuildControlBillTextBox42();
            @__parser.AddParsedSubObject(@__ctrl7);
            // Closes the first row after 附加标记3 and opens the second, for 附加标记4 to 6.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                        </tr>\r\n                        <tr>\r\n                          "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl8;
            @__ctrl8 = this.@__BuildControltd附加标记4();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl9;
            @__ctrl9 = this.@__BuildControlBillTextBox5();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl10;
            @__ctrl10 = this.@__BuildControltd附加标记5();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl11;
            @__ctrl11 = this.@__BuildControlBillTextBox9();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl12;
            @__ctrl12 = this.@__BuildControltd附加标记6();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl13;
            @__ctrl13 = this.@__BuildControlBillTextBox53();
            @__parser.AddParsedSubObject(@__ctrl13);
            // Closes the caption rows and opens the first of two check box rows: boxes 1 to 6
            // here, 7 to 12 after the next row break.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                        </tr>\r\n                        <tr>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl14;
            @__ctrl14 = this.@__BuildControlBillCheckBox1();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl15;
            @__ctrl15 = this.@__BuildControlBillCheckBox2();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl16;
            @__ctrl16 = this.@__BuildControlBillCheckBox3();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl17;
            @__ctrl17 = this.@__BuildControlBillCheckBox4();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl18;
            @__ctrl18 = this.@__BuildControlBillCheckBox5();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl19;
            @__ctrl19 = this.@__BuildControlBillCheckBox6();
            @__parser.AddParsedSubObject(@__ctrl19);
            // Row break between BillCheckBox6 and BillCheckBox7.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                        </tr>\r\n                        <tr>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl20;
            @__ctrl20 = this.@__BuildControlBillCheckBox7();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl21;
            @__ctrl21 = this.@__BuildControlBillCheckBox8();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl22;
            @__ctrl22 = this.@__BuildControlBillCheckBox9();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl23;
            @__ctrl23 = this.@__BuildControlBillCheckBox10();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl24;
            @__ctrl24 = this.@__BuildControlBillCheckBox11();
            @__parser.AddParsedSubObject(@__ctrl24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillCheckBox @__ctrl25;
            @__ctrl25 = this.@__BuildControlBillCheckBox12();
            @__parser.AddParsedSubObject(@__ctrl25);
            // Closes the second check box row and the nested table; the enclosing td closes when
            // the cell renders.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                        </tr>\r\n                      </table>\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the cell built above to the row's Cells collection. HtmlTableRow renders the cells
        /// in this collection, so the nested table appears only through this call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control18(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control19();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds row tr附加信息2, which holds the 附加标记 boxes and 附加选项 check boxes. The field lets code
        /// hide the whole group at once through the row's Visible. The row is not added to the form
        /// directly; control17's cell adds it among its own children.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltr附加信息2() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.tr附加信息2 = @__ctrl;
            @__ctrl.ID = "tr附加信息2";
            // Cells is filled after the ID is set, and the row renders as a tr with these cells
            // inside.
            this.@__BuildControl__control18(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds BillTextBox14, bound to 统计局代码. It sets no Width, so its width comes from the
        /// input_2d_int class or a skin, unlike the fixed or percentage widths of the other boxes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox14() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox14 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox14";
            @__ctrl.FieldName = "统计局代码";
            @__ctrl.CssClass = "input_2d_int";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the single cell of row tr地县附加, whose children go well beyond that row. After the
        /// 地县附加 boxes and chk自动保存, a literal closes the nested table, the cell and the row. Row
        /// tr附加信息2 and a 统计局代码 row follow, and a last literal closes an outer table and a div.
        /// Whether these closing tags match depends on markup that the form's resource slices open
        /// earlier, so the two must be edited together.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control17() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the nested table and the row for the three 地县附加 caption and box pairs.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                      <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\" height=\"100%\">\r\n                        <tr>\r\n                          "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControltd地县附加1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          <td >\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl3;
            @__ctrl3 = this.@__BuildControlBillTextBox17();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl4;
            @__ctrl4 = this.@__BuildControltd地县附加2();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl5;
            @__ctrl5 = this.@__BuildControlBillTextBox20();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl6;
            @__ctrl6 = this.@__BuildControltd地县附加3();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl7;
            @__ctrl7 = this.@__BuildControlBillTextBox32();
            @__parser.AddParsedSubObject(@__ctrl7);
            // Opens the wide last cell of the row, which holds chk自动保存 beside BillTextBox32.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          <td width=\"100%\">\r\n                            "));
            System.Web.UI.WebControls.CheckBox @__ctrl8;
            @__ctrl8 = this.@__BuildControlchk自动保存();
            @__parser.AddParsedSubObject(@__ctrl8);
            // Closes the nested table, this cell and its row from inside the cell's own content,
            // so what follows renders as rows of the enclosing table, not inside this td.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                        </tr>\r\n                  </table>\r\n                  </td>\r\n                  </tr>\r\n                  "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl9;
            @__ctrl9 = this.@__BuildControltr附加信息2();
            @__parser.AddParsedSubObject(@__ctrl9);
            // Opens a new row whose single cell holds an inner table with the 统计局代码 caption and
            // BillTextBox14.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  <tr><td><table border=0 cellpadding=0 cellspacing=0 width=100% height=100%><tr><td nowrap>统计局代码:</td>\r\n                  <td>"));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl10;
            @__ctrl10 = this.@__BuildControlBillTextBox14();
            @__parser.AddParsedSubObject(@__ctrl10);
            // Closes the 统计局代码 row, then an outer table and a div whose opening tags come earlier
            // in the form's markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                  <td width=100%></td></tr></table></td></tr>\r\n                </table>\r\n              </div>\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds control17's cell to tr地县附加's Cells; the row gets this one cell and no other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control16(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control17();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds row tr地县附加, whose field lets code show or hide the 地县附加 section. Its cell also
        /// carries tr附加信息2 and the 统计局代码 row, so setting this row's Visible to false stops those
        /// from rendering as well.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltr地县附加() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.tr地县附加 = @__ctrl;
            @__ctrl.ID = "tr地县附加";
            this.@__BuildControl__control16(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds LinkButton2, caption 日 志, CommandName BillRootLog. A click posts back and raises
        /// the button's Command event with that name. Nothing here subscribes to it; the command
        /// bubbles up through the button's parents to the page. This and the next four command
        /// buttons share the pattern with different names.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlLinkButton2() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.LinkButton2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LinkButton2";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootLog";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("日 志"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds LinkButton3, caption 审 核, CommandName BillRootCheck, posted back and bubbled the
        /// same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlLinkButton3() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.LinkButton3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LinkButton3";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootCheck";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("审 核"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds btnOk, caption 确 定, CommandName BillRootOk. Besides a direct click,
        /// BillTextBox32's Enter script clicks it by ID when chk自动保存 is ticked, so its ID must stay
        /// btnOk.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnOk() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btnOk = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOk";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootOk";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确 定"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Linkbutton4 (lower-case b in the ID), caption 取 消, CommandName BillRootCancel.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlLinkbutton4() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.Linkbutton4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Linkbutton4";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootCancel";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取 消"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds LinkButton5, caption 强制保存, CommandName BillRootForceSave, the last button in the
        /// command bar.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlLinkButton5() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.LinkButton5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LinkButton5";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootForceSave";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("强制保存"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds form1, the page's only server form, and every bill control inside it. Its
        /// children come in three kinds, interleaved in render order: controls returned by the
        /// builders above, inline literals, and slices of the string resource read by offset and
        /// length. The slices run back to back from 3303 to 28075, each starting where the one
        /// before ended, so new markup belongs in an inline literal rather than in a shifted
        /// offset.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace ahead of the hidden 特殊处理 button, which is the form's first control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControl特殊处理();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Slice 3303 with length 1719 ends at 5022, where the next slice, after BillLabel1,
            // begins.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3303, 1719, false));
            global::LormeMex.WebBase.WebControls.BillLabel @__ctrl3;
            @__ctrl3 = this.@__BuildControlBillLabel1();
            @__parser.AddParsedSubObject(@__ctrl3);
            // 5022 + 901 = 5923, the start of the slice that follows ddl专业标识.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5022, 901, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl4;
            @__ctrl4 = this.@__BuildControledt单位代码();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Closes the cell of edt单位代码 and opens an inner table whose first cell holds
            // btnCheckCode.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td width=\"100%\">\r\n                           <table border=0 cellpadding=0 cellspacing=0 width=100% height=100%>\r\n                           <tr><td>"));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl5;
            @__ctrl5 = this.@__BuildControlbtnCheckCode();
            @__parser.AddParsedSubObject(@__ctrl5);
            // Between btnCheckCode and the no-wrap cell that holds the 产业单位列表 link and, next to
            // it, the 产业附表 button.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                              <td nowrap>"));
            System.Web.UI.WebControls.HyperLink @__ctrl6;
            @__ctrl6 = this.@__BuildControlbtn产业列表();
            @__parser.AddParsedSubObject(@__ctrl6);
            // The 产业附表 button, whose Click the page's btn产业附表_Click handles (it opens the dialog over
            // the bill's establishment rows), stands beside the 产业单位列表 link.
            System.Web.UI.WebControls.LinkButton @__ctrl6a = new System.Web.UI.WebControls.LinkButton();
            // No page field holds this button and no skin is applied to it, unlike the controls
            // from the builders. Code that needs it must find it by this ID among the form's
            // children.
            @__ctrl6a.ID = "btn产业附表";
            @__ctrl6a.Text = "产业附表";
            // The only event handler wired in the page tree. A click posts back, and in the
            // postback event phase the button calls btn产业附表_Click. The tree is rebuilt on every
            // request, so this wiring repeats each time; without it the posted click would reach
            // no handler.
            @__ctrl6a.Click += new System.EventHandler(this.btn产业附表_Click);
            // Added right after btn产业列表, so both render in the same no-wrap cell before the next
            // literal closes it.
            @__parser.AddParsedSubObject(@__ctrl6a);
            // Closes that cell, adds a 100% wide spacer cell that pushes the next items to the
            // right, and opens the 专业标识 caption and the dropdown's cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                              <td width=100%></td>\r\n                              <td nowrap>专业标识:</td>\r\n                              <td>"));
            global::LormeMex.WebBase.WebControls.BillDropDownList @__ctrl7;
            @__ctrl7 = this.@__BuildControlddl专业标识();
            @__parser.AddParsedSubObject(@__ctrl7);
            // 5923 + 405 = 6328; this slice leads to edt单位名称.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5923, 405, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl8;
            @__ctrl8 = this.@__BuildControledt单位名称();
            @__parser.AddParsedSubObject(@__ctrl8);
            // 6328 + 286 = 6614, where the slice after edt法定代表人 starts.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6328, 286, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl9;
            @__ctrl9 = this.@__BuildControledt法定代表人();
            @__parser.AddParsedSubObject(@__ctrl9);
            // Slice 6614 with length 443 ends at 7057, just before edt法人性别.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6614, 443, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl10;
            @__ctrl10 = this.@__BuildControledt法人性别();
            @__parser.AddParsedSubObject(@__ctrl10);
            // 7057 + 710 = 7767, the start of the slice after edt行政区划代码.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(7057, 710, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl11;
            @__ctrl11 = this.@__BuildControlBillTextBox11();
            @__parser.AddParsedSubObject(@__ctrl11);
            // Ends the address row and opens the 行政区划代码 row with a right-aligned, 100-pixel label
            // cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                        </tr>\r\n                        <tr>\r\n                          <td nowrap width=\"100\" align=right>\r\n                            "));
            System.Web.UI.WebControls.HyperLink @__ctrl12;
            @__ctrl12 = this.@__BuildControlhy选取行政区划代码();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            \r\n                          </td>\r\n                          <td style=\"height: 20px\">\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl13;
            @__ctrl13 = this.@__BuildControledt行政区划代码();
            @__parser.AddParsedSubObject(@__ctrl13);
            // Slice 7767 to 8448 sits between edt行政区划代码 and the first region label, lbl省.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(7767, 681, false));
            System.Web.UI.WebControls.Label @__ctrl14;
            @__ctrl14 = this.@__BuildControllbl省();
            @__parser.AddParsedSubObject(@__ctrl14);
            // The slices between the six region labels run 8448 to 8833, 8833 to 9218, 9218 to
            // 9698, 9698 to 10072 and 10072 to 10450.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(8448, 385, false));
            System.Web.UI.WebControls.Label @__ctrl15;
            @__ctrl15 = this.@__BuildControllbl市();
            @__parser.AddParsedSubObject(@__ctrl15);
            // 8833 + 385 = 9218, the start of the slice after lbl县.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(8833, 385, false));
            System.Web.UI.WebControls.Label @__ctrl16;
            @__ctrl16 = this.@__BuildControllbl县();
            @__parser.AddParsedSubObject(@__ctrl16);
            // 9218 + 480 = 9698, the start of the slice after lbl乡镇.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(9218, 480, false));
            System.Web.UI.WebControls.Label @__ctrl17;
            @__ctrl17 = this.@__BuildControllbl乡镇();
            @__parser.AddParsedSubObject(@__ctrl17);
            // 9698 + 374 = 10072, the start of the slice after lbl街道.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(9698, 374, false));
            System.Web.UI.WebControls.Label @__ctrl18;
            @__ctrl18 = this.@__BuildControllbl街道();
            @__parser.AddParsedSubObject(@__ctrl18);
            // 10072 + 378 = 10450, where the slice after lbl居村 starts.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10072, 378, false));
            System.Web.UI.WebControls.Label @__ctrl19;
            @__ctrl19 = this.@__BuildControllbl居村();
            @__parser.AddParsedSubObject(@__ctrl19);
            // Slice 10450 with length 670 ends at 11120, where the slice after BillTextBox12
            // starts.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10450, 670, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl20;
            @__ctrl20 = this.@__BuildControlBillTextBox12();
            @__parser.AddParsedSubObject(@__ctrl20);
            // 11120 + 608 = 11728, the start of the slice after edt单位类型.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11120, 608, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl21;
            @__ctrl21 = this.@__BuildControledt单位类型();
            @__parser.AddParsedSubObject(@__ctrl21);
            // 11728 + 412 = 12140; this slice sits between edt单位类型 and edt产业单位数.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11728, 412, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl22;
            @__ctrl22 = this.@__BuildControledt产业单位数();
            @__parser.AddParsedSubObject(@__ctrl22);
            // 12140 + 826 = 12966, the start of the slice after edt归属法人代码.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12140, 826, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl23;
            @__ctrl23 = this.@__BuildControledt归属法人代码();
            @__parser.AddParsedSubObject(@__ctrl23);
            // 12966 + 390 = 13356, the start of the slice after BillTextBox7.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12966, 390, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl24;
            @__ctrl24 = this.@__BuildControlBillTextBox7();
            @__parser.AddParsedSubObject(@__ctrl24);
            // 13356 + 312 = 13668, the start of the slice after BillTextBox8.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(13356, 312, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl25;
            @__ctrl25 = this.@__BuildControlBillTextBox8();
            @__parser.AddParsedSubObject(@__ctrl25);
            // 13668 + 300 = 13968, the start of the slice after lbl归属法人行政区划名称.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(13668, 300, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl26;
            @__ctrl26 = this.@__BuildControledt归属法人行政区划代码();
            @__parser.AddParsedSubObject(@__ctrl26);
            // Ends the cell of edt归属法人行政区划代码 and opens the orangered cell for its name label.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td style=\"color: orangered;\">\r\n                            "));
            System.Web.UI.WebControls.Label @__ctrl27;
            @__ctrl27 = this.@__BuildControllbl归属法人行政区划名称();
            @__parser.AddParsedSubObject(@__ctrl27);
            // 13968 + 561 = 14529, where the slice between the first two activity boxes starts.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(13968, 561, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl28;
            @__ctrl28 = this.@__BuildControledt主要业务活动1();
            @__parser.AddParsedSubObject(@__ctrl28);
            // 14529 + 311 = 14840, the start of the slice between the second and third activity
            // boxes.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(14529, 311, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl29;
            @__ctrl29 = this.@__BuildControlBillTextBox15();
            @__parser.AddParsedSubObject(@__ctrl29);
            // 14840 + 311 = 15151, the start of the long slice after lbl行业名称.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(14840, 311, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl30;
            @__ctrl30 = this.@__BuildControlBillTextBox16();
            @__parser.AddParsedSubObject(@__ctrl30);
            // Closes the activity row and opens the 行业代码 row with a right-aligned caption cell for
            // hy选取行业代码.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                        </tr>\r\n                        <tr>\r\n                          <td align=\"right\" nowrap=\"nowrap\">\r\n                            "));
            System.Web.UI.WebControls.HyperLink @__ctrl31;
            @__ctrl31 = this.@__BuildControlhy选取行业代码();
            @__parser.AddParsedSubObject(@__ctrl31);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl32;
            @__ctrl32 = this.@__BuildControledt行业代码();
            @__parser.AddParsedSubObject(@__ctrl32);
            // Opens the 100% wide cell that holds lbl行业名称, so the name fills the rest of the row.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td width=\"100%\">\r\n                            "));
            System.Web.UI.WebControls.Label @__ctrl33;
            @__ctrl33 = this.@__BuildControllbl行业名称();
            @__parser.AddParsedSubObject(@__ctrl33);
            // The longest slice here, 1588 characters from 15151 to 16739, separates lbl行业名称 from
            // the first 机关级别 box.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(15151, 1588, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl34;
            @__ctrl34 = this.@__BuildControlBillTextBox18();
            @__parser.AddParsedSubObject(@__ctrl34);
            // Inline markup separates the two boxes of one pair; resource slices separate one pair
            // from the next.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl35;
            @__ctrl35 = this.@__BuildControlBillTextBox19();
            @__parser.AddParsedSubObject(@__ctrl35);
            // 16739 + 419 = 17158, the start of the slice between the 编制 and 民政 pairs.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(16739, 419, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl36;
            @__ctrl36 = this.@__BuildControlBillTextBox22();
            @__parser.AddParsedSubObject(@__ctrl36);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl37;
            @__ctrl37 = this.@__BuildControlBillTextBox27();
            @__parser.AddParsedSubObject(@__ctrl37);
            // 17158 + 412 = 17570, the start of the slice before the 国税 pair.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(17158, 412, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl38;
            @__ctrl38 = this.@__BuildControlBillTextBox23();
            @__parser.AddParsedSubObject(@__ctrl38);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl39;
            @__ctrl39 = this.@__BuildControlBillTextBox28();
            @__parser.AddParsedSubObject(@__ctrl39);
            // 17570 + 418 = 17988, the start of the slice before the 地税 pair.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(17570, 418, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl40;
            @__ctrl40 = this.@__BuildControlBillTextBox24();
            @__parser.AddParsedSubObject(@__ctrl40);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl41;
            @__ctrl41 = this.@__BuildControlBillTextBox29();
            @__parser.AddParsedSubObject(@__ctrl41);
            // 17988 + 418 = 18406, the start of the slice before the 其他 pair.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(17988, 418, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl42;
            @__ctrl42 = this.@__BuildControlBillTextBox25();
            @__parser.AddParsedSubObject(@__ctrl42);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl43;
            @__ctrl43 = this.@__BuildControlBillTextBox30();
            @__parser.AddParsedSubObject(@__ctrl43);
            // 18406 + 429 = 18835, the start of the slice after the last pair.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(18406, 429, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl44;
            @__ctrl44 = this.@__BuildControlBillTextBox26();
            @__parser.AddParsedSubObject(@__ctrl44);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl45;
            @__ctrl45 = this.@__BuildControlBillTextBox31();
            @__parser.AddParsedSubObject(@__ctrl45);
            // 18835 + 890 = 19725, the start of the slice after 机构类型.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(18835, 890, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl46;
            @__ctrl46 = this.@__BuildControlBillTextBox43();
            @__parser.AddParsedSubObject(@__ctrl46);
            // 19725 + 641 = 20366, the start of the slice after 期末从业人员数.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(19725, 641, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl47;
            @__ctrl47 = this.@__BuildControlBillTextBox60();
            @__parser.AddParsedSubObject(@__ctrl47);
            // 20366 + 946 = 21312, the start of the slice after 营业状态.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(20366, 946, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl48;
            @__ctrl48 = this.@__BuildControlBillTextBox3();
            @__parser.AddParsedSubObject(@__ctrl48);
            // 21312 + 608 = 21920, the start of the slice after 执行会计制度类别.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(21312, 608, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl49;
            @__ctrl49 = this.@__BuildControlBillTextBox57();
            @__parser.AddParsedSubObject(@__ctrl49);
            // 21920 + 924 = 22844, the start of the slice after 营业收入.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(21920, 924, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl50;
            @__ctrl50 = this.@__BuildControlBillTextBox61();
            @__parser.AddParsedSubObject(@__ctrl50);
            // 22844 + 410 = 23254, the start of the slice after 主营业务收入.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(22844, 410, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl51;
            @__ctrl51 = this.@__BuildControlBillTextBox63();
            @__parser.AddParsedSubObject(@__ctrl51);
            // 23254 + 338 = 23592, the start of the slice after 营业利润.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(23254, 338, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl52;
            @__ctrl52 = this.@__BuildControlBillTextBox10();
            @__parser.AddParsedSubObject(@__ctrl52);
            // 23592 + 779 = 24371, the start of the slice after 财务支出.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(23592, 779, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl53;
            @__ctrl53 = this.@__BuildControlBillTextBox13();
            @__parser.AddParsedSubObject(@__ctrl53);
            // 24371 + 370 = 24741, the start of the slice after 工资福利支出.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(24371, 370, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl54;
            @__ctrl54 = this.@__BuildControlBillTextBox21();
            @__parser.AddParsedSubObject(@__ctrl54);
            // 24741 + 410 = 25151, the start of the slice after 固定资产原价.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(24741, 410, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl55;
            @__ctrl55 = this.@__BuildControlBillTextBox65();
            @__parser.AddParsedSubObject(@__ctrl55);
            // 25151 + 947 = 26098, the start of the slice after 资质等级单位.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(25151, 947, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl56;
            @__ctrl56 = this.@__BuildControlBillTextBox1();
            @__parser.AddParsedSubObject(@__ctrl56);
            // 26098 + 477 = 26575, the start of the slice after 连锁总店.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(26098, 477, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl57;
            @__ctrl57 = this.@__BuildControlBillTextBox33();
            @__parser.AddParsedSubObject(@__ctrl57);
            // 26575 + 471 = 27046, the start of the slice after 星级等级单位.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(26575, 471, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl58;
            @__ctrl58 = this.@__BuildControlBillTextBox2();
            @__parser.AddParsedSubObject(@__ctrl58);
            // 27046 + 512 = 27558, where the final slice, after tr地县附加, begins.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(27046, 512, false));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl59;
            @__ctrl59 = this.@__BuildControlBillTextBox54();
            @__parser.AddParsedSubObject(@__ctrl59);
            // Inline caption for BillTextBox55, written as literal text rather than as a control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td nowrap=\"noWrap\">\r\n                            联系电话:\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl60;
            @__ctrl60 = this.@__BuildControlBillTextBox55();
            @__parser.AddParsedSubObject(@__ctrl60);
            // Inline caption for edt填表日期, containing a year-month-day example.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                          <td nowrap=\"noWrap\">\r\n                            填表日期(格式示例:2007-10-10):\r\n                          </td>\r\n                          <td>\r\n                            "));
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl61;
            @__ctrl61 = this.@__BuildControledt填表日期();
            @__parser.AddParsedSubObject(@__ctrl61);
            // Closes the lower table and its row, then opens a row for the tr附加信息1 cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                          </td>\r\n                      </table>\r\n                    </td>\r\n                  </tr>\r\n                  <tr>\r\n                    "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl62;
            @__ctrl62 = this.@__BuildControltr附加信息1();
            @__parser.AddParsedSubObject(@__ctrl62);
            // Closes that row; tr地县附加 follows as the next row of the same table.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </tr>\r\n                  "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl63;
            @__ctrl63 = this.@__BuildControltr地县附加();
            @__parser.AddParsedSubObject(@__ctrl63);
            // The final slice, 27558 + 517 = 28075, and the only one passed true as the ASCII-only
            // flag, marking this span of the resource as plain ASCII. It leads into the command
            // bar ahead of LinkButton2.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(27558, 517, true));
            System.Web.UI.WebControls.LinkButton @__ctrl64;
            @__ctrl64 = this.@__BuildControlLinkButton2();
            @__parser.AddParsedSubObject(@__ctrl64);
            // Each command button sits in a centered, 55-pixel cell with button.gif as its
            // background, separated by 10-pixel spacer cells.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </td>\r\n                  <td width=\"10\">\r\n                  <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                    "));
            System.Web.UI.WebControls.LinkButton @__ctrl65;
            @__ctrl65 = this.@__BuildControlLinkButton3();
            @__parser.AddParsedSubObject(@__ctrl65);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </td>\r\n                  <td width=\"10\">\r\n                  <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                    "));
            System.Web.UI.WebControls.LinkButton @__ctrl66;
            @__ctrl66 = this.@__BuildControlbtnOk();
            @__parser.AddParsedSubObject(@__ctrl66);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </td>\r\n                  <td width=\"10\">\r\n                  </td>\r\n                  <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                    "));
            System.Web.UI.WebControls.LinkButton @__ctrl67;
            @__ctrl67 = this.@__BuildControlLinkbutton4();
            @__parser.AddParsedSubObject(@__ctrl67);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </td>\r\n                  <td width=\"10\">\r\n                  <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                    "));
            System.Web.UI.WebControls.LinkButton @__ctrl68;
            @__ctrl68 = this.@__BuildControlLinkButton5();
            @__parser.AddParsedSubObject(@__ctrl68);
            // Closes the command bar row and the outer tables; the form tag itself closes when
            // form1 renders.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </td>\r\n                </tr>\r\n              </table>\r\n            </td>\r\n          </tr> \r\n        </table>\r\n      </td>\r\n    </tr>\r\n  </table>\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page's top-level children: the doctype and html opening tag, Head1, the body
        /// opening tag, form1, and the closing body and html tags. Before adding any of them, it
        /// turns off event validation and applies the culture.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.modules_teldarel_js_dwqcb_dwqcb_aspx @__ctrl) {
            // With event validation off, posted values and postback arguments are not checked
            // against what was rendered, so a client-side change to a value such as ddl专业标识's does
            // not make the framework throw.
            @__ctrl.EnableEventValidation = false;
            // The culture is set before the builders run, so anything they parse or format already
            // uses the request culture.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype and html tag are plain literal text; no server control stands for them.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.@__BuildControlHead1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The body attributes turn off scrolling and zero the margins. form1 is the only
            // server control placed in the body.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body bgcolor=\"ghostwhite\" scroll=\"no\" bottommargin=\"0\" leftmargin=\"0\" rightmargin=\"0\"\r\n  topmargin=\"0\">\r\n  "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            @__ctrl3 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// The hook the framework calls once per page instance, before the page life cycle starts.
        /// Order matters: the string resource is attached before the tree is built, because form1's
        /// slices read from it; the file dependencies are registered next, and input validation is
        /// switched on last.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Offset 0 of the pointer lines up with the offsets passed to every
            // CreateResourceBasedLiteralControl call, from 0 in Head1 to 27558 in the form.
            this.SetStringResourcePointer(global::ASP.modules_teldarel_js_dwqcb_dwqcb_aspx.@__stringResource, 0);
            // Passes the page itself as the root, so every builder's control ends up under this
            // page.
            this.@__BuildControlTree(this);
            // The two paths from the constructor become file dependencies of this response.
            this.AddWrappedFileDependencies(global::ASP.modules_teldarel_js_dwqcb_dwqcb_aspx.@__fileDependencies);
            // Turns on request validation. Form, QueryString and Cookies are checked when first
            // read, and a value that looks like markup or script makes that read throw
            // HttpRequestValidationException in whatever code reads it.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number that the framework uses as this page type's hash when handling
        /// view state. It is a literal, so edits to the control tree do not change it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1873082822;
        }
        
        /// <summary>
        /// Delegates to Page.ProcessRequest, which runs the whole life cycle: FrameworkInitialize,
        /// then init, load, postback events such as btn产业附表's click, and rendering.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
