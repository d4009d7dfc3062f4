namespace ASP {
    
    
    /// <summary>
    /// modules_teldarel_js_核查单位_核查单位_aspx 页面类。
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_teldarel_js_核查单位_核查单位_aspx : global::LormeMexWeb_www_modules_核查单位, global::System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        /// <summary>
        /// 构造函数。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public modules_teldarel_js_核查单位_核查单位_aspx() {
            this.AppRelativeVirtualPath = "~/modules/teldarel_js/核查单位/核查单位.aspx";
            if ((global::ASP.modules_teldarel_js_核查单位_核查单位_aspx.__initialized == false)) {
                global::ASP.modules_teldarel_js_核查单位_核查单位_aspx.__stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string[2];
                dependencies[0] = "~/modules/teldarel_js/核查单位/核查单位.aspx";
                dependencies[1] = "~/modules/teldarel_js/核查单位/核查单位.aspx.cs";
                global::ASP.modules_teldarel_js_核查单位_核查单位_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.modules_teldarel_js_核查单位_核查单位_aspx.__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// BuildControl__control3 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            
            #line 1 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line 1 "modules/teldarel_js/核查单位/核查单位.aspx.cs"
            
            #line 9 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 9 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("部门对比结果"));
            
            #line 9 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control4 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            
            #line 1 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line 1 "modules/teldarel_js/核查单位/核查单位.aspx.cs"
            @__ctrl.Href = "../../../css/main.css";
            
            #line 9 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            #line 9 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            
            #line 9 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control2 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            
            #line 1 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line 1 "modules/teldarel_js/核查单位/核查单位.aspx.cs"
            global::System.Web.UI.HtmlControls.HtmlTitle __control3 = this.__BuildControl__control3();
            
            #line 1 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 1 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control3);
            
            #line 3 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.HtmlControls.HtmlLink __control4 = this.__BuildControl__control4();
            
            #line 3 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control4);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControltdTitle 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdTitle() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdTitle = @__ctrl;
            
            #line 25 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "myTitle");
            
            #line 25 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "tdTitle";
            
            #line 25 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.BgColor = "#ededed";
            
            #line 13 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 13 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          核查单位表"));
            
            #line 13 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox1 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox1() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox1 = @__ctrl;
            
            #line 35 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 35 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox1";
            
            #line 35 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 35 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "流水号";
            
            #line 35 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 36 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox2 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox2() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox2 = @__ctrl;
            
            #line 41 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 41 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox2";
            
            #line 41 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 41 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "组织机构代码";
            
            #line 41 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            
            #line 42 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox11 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox11() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox11 = @__ctrl;
            
            #line 48 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 48 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox11";
            
            #line 48 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 48 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "临时码";
            
            #line 48 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            
            #line 49 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox3 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox3() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox3 = @__ctrl;
            
            #line 55 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 55 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox3";
            
            #line 55 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 55 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "单位名称";
            
            #line 55 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 56 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlbtn法人 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlbtn法人() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.btn法人 = @__ctrl;
            
            #line 63 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 63 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "btn法人";
            
            #line 63 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 63 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("法定代表人："));
            
            #line 63 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox4 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox4() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox4 = @__ctrl;
            
            #line 68 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 68 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox4";
            
            #line 68 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 68 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "法定代表人";
            
            #line 68 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 69 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox5 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox5() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox5 = @__ctrl;
            
            #line 76 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 76 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox5";
            
            #line 76 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 76 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "详细地址";
            
            #line 76 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 77 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox6 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox6() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox6 = @__ctrl;
            
            #line 82 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 82 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox6";
            
            #line 82 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 82 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "行政区划代码";
            
            #line 82 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 83 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox7 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox7() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox7 = @__ctrl;
            
            #line 88 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 88 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox7";
            
            #line 88 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 88 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "联系电话";
            
            #line 88 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 89 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox14 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox14() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox14 = @__ctrl;
            
            #line 94 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 94 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox14";
            
            #line 94 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 94 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "邮政编码";
            
            #line 94 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            
            #line 95 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox8 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox8() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox8 = @__ctrl;
            
            #line 100 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 100 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox8";
            
            #line 100 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 100 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "行业代码";
            
            #line 100 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 101 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox26 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox26() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox26 = @__ctrl;
            
            #line 106 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 106 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox26";
            
            #line 106 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 106 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "单位标识";
            
            #line 106 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 107 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox12 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox12() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox12 = @__ctrl;
            
            #line 114 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 114 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox12";
            
            #line 114 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 114 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "备注";
            
            #line 114 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 115 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox29 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox29() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox29 = @__ctrl;
            
            #line 120 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 120 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox29";
            
            #line 120 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 120 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "建筑物编码";
            
            #line 120 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 121 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlbtn顺序码 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlbtn顺序码() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.btn顺序码 = @__ctrl;
            
            #line 125 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 125 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "btn顺序码";
            
            #line 125 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Target = "_blank";
            
            #line 125 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 125 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("顺序码："));
            
            #line 125 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox30 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox30() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox30 = @__ctrl;
            
            #line 131 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 131 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox30";
            
            #line 131 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 131 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "顺序码";
            
            #line 131 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 131 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 132 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlbtn合并顺序码 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlbtn合并顺序码() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.btn合并顺序码 = @__ctrl;
            
            #line 136 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 136 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "btn合并顺序码";
            
            #line 136 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Target = "_blank";
            
            #line 136 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 136 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("合并顺序码："));
            
            #line 136 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox27 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox27() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox27 = @__ctrl;
            
            #line 142 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 142 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox27";
            
            #line 142 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 142 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "合并顺序码";
            
            #line 142 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 143 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlHyperLink1 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlHyperLink1() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.HyperLink1 = @__ctrl;
            
            #line 155 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 155 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "HyperLink1";
            
            #line 155 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 155 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("统计"));
            
            #line 155 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt机关级别_统计 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt机关级别_统计() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt机关级别_统计 = @__ctrl;
            
            #line 158 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 158 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt机关级别_统计";
            
            #line 158 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 158 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "机关级别_统计");
            
            #line 158 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 158 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 159 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlHyperLink2 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlHyperLink2() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.HyperLink2 = @__ctrl;
            
            #line 177 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 177 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "HyperLink2";
            
            #line 177 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 177 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("工商"));
            
            #line 177 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt机关级别_工商 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt机关级别_工商() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt机关级别_工商 = @__ctrl;
            
            #line 180 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 180 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt机关级别_工商";
            
            #line 180 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 180 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "机关级别_工商");
            
            #line 180 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 180 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 181 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt登记证号_工商 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt登记证号_工商() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt登记证号_工商 = @__ctrl;
            
            #line 184 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 184 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt登记证号_工商";
            
            #line 184 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 184 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "登记注册号_工商");
            
            #line 184 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 184 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 185 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlHyperLink3 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlHyperLink3() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.HyperLink3 = @__ctrl;
            
            #line 199 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 199 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "HyperLink3";
            
            #line 199 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 199 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("民政"));
            
            #line 199 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt机关级别_民政 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt机关级别_民政() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt机关级别_民政 = @__ctrl;
            
            #line 202 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 202 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt机关级别_民政";
            
            #line 202 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 202 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "机关级别_民政");
            
            #line 202 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 202 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 203 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt登记证号_民政 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt登记证号_民政() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt登记证号_民政 = @__ctrl;
            
            #line 206 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 206 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt登记证号_民政";
            
            #line 206 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 206 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "登记注册号_民政");
            
            #line 206 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 206 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 207 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlHyperLink4 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlHyperLink4() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.HyperLink4 = @__ctrl;
            
            #line 221 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 221 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "HyperLink4";
            
            #line 221 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 221 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("编制"));
            
            #line 221 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt机关级别_编制 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt机关级别_编制() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt机关级别_编制 = @__ctrl;
            
            #line 224 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 224 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt机关级别_编制";
            
            #line 224 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 224 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "机关级别_编制");
            
            #line 224 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 224 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 225 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt登记证号_编制 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt登记证号_编制() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt登记证号_编制 = @__ctrl;
            
            #line 228 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 228 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt登记证号_编制";
            
            #line 228 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 228 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "登记注册号_编制");
            
            #line 228 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 228 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 229 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlHyperLink5 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlHyperLink5() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.HyperLink5 = @__ctrl;
            
            #line 243 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 243 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "HyperLink5";
            
            #line 243 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 243 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("国税"));
            
            #line 243 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt机关级别_国税 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt机关级别_国税() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt机关级别_国税 = @__ctrl;
            
            #line 246 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 246 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt机关级别_国税";
            
            #line 246 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 246 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "机关级别_国税");
            
            #line 246 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 246 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 247 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt登记证号_国税 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt登记证号_国税() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt登记证号_国税 = @__ctrl;
            
            #line 250 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 250 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt登记证号_国税";
            
            #line 250 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 250 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "登记注册号_国税");
            
            #line 250 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 250 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 251 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlHyperLink6 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlHyperLink6() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.HyperLink6 = @__ctrl;
            
            #line 265 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 265 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "HyperLink6";
            
            #line 265 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 265 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("地税"));
            
            #line 265 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt机关级别_地税 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt机关级别_地税() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt机关级别_地税 = @__ctrl;
            
            #line 268 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 268 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt机关级别_地税";
            
            #line 268 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 268 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "机关级别_地税");
            
            #line 268 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 268 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 269 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt登记证号_地税 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt登记证号_地税() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt登记证号_地税 = @__ctrl;
            
            #line 272 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 272 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt登记证号_地税";
            
            #line 272 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 272 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "登记注册号_地税");
            
            #line 272 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 272 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 273 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlHyperLink7 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlHyperLink7() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.HyperLink7 = @__ctrl;
            
            #line 287 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 287 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "HyperLink7";
            
            #line 287 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 287 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("质监"));
            
            #line 287 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt机关级别_质监 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt机关级别_质监() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt机关级别_质监 = @__ctrl;
            
            #line 290 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 290 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt机关级别_质监";
            
            #line 290 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 290 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "机关级别_质监");
            
            #line 290 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 290 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 291 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlHyperLink8 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlHyperLink8() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.HyperLink8 = @__ctrl;
            
            #line 309 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 309 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "HyperLink8";
            
            #line 309 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 309 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("其他"));
            
            #line 309 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt机关级别_其他 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt机关级别_其他() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt机关级别_其他 = @__ctrl;
            
            #line 312 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 312 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt机关级别_其他";
            
            #line 312 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 312 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "机关级别_其他");
            
            #line 312 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 312 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 313 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControledt登记证号_其他 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControledt登记证号_其他() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.edt登记证号_其他 = @__ctrl;
            
            #line 316 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 316 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "edt登记证号_其他";
            
            #line 316 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d_nb";
            
            #line 316 "modules/teldarel_js/核查单位/核查单位.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("FieldName", "登记注册号_其他");
            
            #line 316 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            
            #line 316 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ReadOnly = true;
            
            #line 317 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlBillTextBox24 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::LormeMex.WebBase.WebControls.BillTextBox __BuildControlBillTextBox24() {
            global::LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new global::LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox24 = @__ctrl;
            
            #line 324 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 324 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "BillTextBox24";
            
            #line 324 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "input_2d";
            
            #line 324 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.FieldName = "核查情况";
            
            #line 324 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            
            #line 326 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control5 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control5(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 427 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(153)))));
            
            #line 427 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
        }
        
        /// <summary>
        /// BuildControl__control6 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control6(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 433 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(222)))));
            
            #line 433 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
        }
        
        /// <summary>
        /// BuildControl__control7 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control7(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 439 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            
            #line 440 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Font.Bold = true;
            
            #line 440 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.White;
            
            #line 440 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
        }
        
        /// <summary>
        /// BuildControl__control8 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control8(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 446 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(222)))));
            
            #line 447 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            
            #line 448 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
            
            #line 448 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
        }
        
        /// <summary>
        /// BuildControl__control9 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control9(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 454 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            
            #line 455 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Font.Bold = true;
            
            #line 455 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.White;
            
            #line 455 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
        }
        
        /// <summary>
        /// BuildControl__control10 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control10(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            #line 461 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.BackColor = System.Drawing.Color.White;
            
            #line 461 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
        }
        
        /// <summary>
        /// BuildControldbgDetail 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.GridView __BuildControldbgDetail() {
            global::System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.GridView();
            this.dbgDetail = @__ctrl;
            
            #line 423 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 423 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "dbgDetail";
            
            #line 423 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.BackColor = System.Drawing.Color.White;
            
            #line 423 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(223)))), ((int)(((byte)(222)))));
            
            #line 424 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            
            #line 425 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Pixel(1);
            
            #line 425 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.Caption = "数据来源";
            
            #line 426 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CaptionAlign = System.Web.UI.WebControls.TableCaptionAlign.Left;
            
            #line 426 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CellPadding = 4;
            
            #line 428 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            
            #line 429 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Vertical;
            
            #line 437 "modules/teldarel_js/核查单位/核查单位.aspx"
            this.__BuildControl__control5(@__ctrl.FooterStyle);
            
            #line 432 "modules/teldarel_js/核查单位/核查单位.aspx"
            this.__BuildControl__control6(@__ctrl.RowStyle);
            
            #line 445 "modules/teldarel_js/核查单位/核查单位.aspx"
            this.__BuildControl__control7(@__ctrl.SelectedRowStyle);
            
            #line 452 "modules/teldarel_js/核查单位/核查单位.aspx"
            this.__BuildControl__control8(@__ctrl.PagerStyle);
            
            #line 460 "modules/teldarel_js/核查单位/核查单位.aspx"
            this.__BuildControl__control9(@__ctrl.HeaderStyle);
            
            #line 464 "modules/teldarel_js/核查单位/核查单位.aspx"
            this.__BuildControl__control10(@__ctrl.AlternatingRowStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlLinkButton1 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControlLinkButton1() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.LinkButton1 = @__ctrl;
            
            #line 490 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 490 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "LinkButton1";
            
            #line 490 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "1";
            
            #line 490 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CommandName = "BillRootOk";
            
            #line 490 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 490 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("确 定"));
            
            #line 490 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlLinkbutton4 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControlLinkbutton4() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.Linkbutton4 = @__ctrl;
            
            #line 496 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 496 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "Linkbutton4";
            
            #line 496 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CssClass = "1";
            
            #line 496 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.CommandName = "BillRootCancel";
            
            #line 496 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 496 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("取 消"));
            
            #line 496 "modules/teldarel_js/核查单位/核查单位.aspx"
            
            #line default
        #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlform1 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            
            #line 19 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__ctrl.ID = "form1";
            
            #line 19 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 20 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <table cellpadding=\"0\" cellspacing=\"0\" border=\"1\" style=\"border-collapse: collapse\" bordercolor=\"darkgray\">\r\n      <tr>\r\n        "));
            
            #line 23 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.HtmlControls.HtmlTableCell __control1 = this.__BuildControltdTitle();
            
            #line 23 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control1);
            
            #line 24 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 412, false));
            
            #line 35 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control19 = this.__BuildControlBillTextBox1();
            
            #line 35 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control19);
            
            #line 36 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              <td nowrap=\"noWrap\" bgcolor=\"whitesmoke\">\r\n                组织机构代码：</td>\r\n              <td width=\"100\">\r\n                "));
            
            #line 41 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control20 = this.__BuildControlBillTextBox2();
            
            #line 41 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control20);
            
            #line 42 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              <td nowrap bgcolor=\"whitesmoke\">\r\n                临时码：</td>\r\n              <td>\r\n                "));
            
            #line 48 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control21 = this.__BuildControlBillTextBox11();
            
            #line 48 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control21);
            
            #line 49 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              <tr>\r\n                <td nowrap bgcolor=\"whitesmoke\">\r\n                  单位名称：</td>\r\n                <td colspan=\"5\">\r\n                  "));
            
            #line 55 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control22 = this.__BuildControlBillTextBox3();
            
            #line 55 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control22);
            
            #line 56 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                <td nowrap bgcolor=\"whitesmoke\">\r\n                  "));
            
            #line 63 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.HyperLink __control23 = this.__BuildControlbtn法人();
            
            #line 63 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control23);
            
            #line 64 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                <td>\r\n                  "));
            
            #line 68 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control24 = this.__BuildControlBillTextBox4();
            
            #line 68 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control24);
            
            #line 69 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              </tr>\r\n            <tr>\r\n              <td nowrap bgcolor=\"whitesmoke\">\r\n                详细地址：</td>\r\n              <td colspan=\"5\">\r\n                "));
            
            #line 76 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control25 = this.__BuildControlBillTextBox5();
            
            #line 76 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control25);
            
            #line 77 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              <td nowrap bgcolor=\"whitesmoke\">\r\n                行政区划代码：</td>\r\n              <td>\r\n                "));
            
            #line 82 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control26 = this.__BuildControlBillTextBox6();
            
            #line 82 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control26);
            
            #line 83 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n            <tr>\r\n              <td nowrap bgcolor=\"whitesmoke\">\r\n                联系电话：</td>\r\n              <td width=\"100%\">\r\n                "));
            
            #line 88 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control27 = this.__BuildControlBillTextBox7();
            
            #line 88 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control27);
            
            #line 89 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              <td nowrap=\"nowrap\" bgcolor=\"whitesmoke\">\r\n                邮政编码：</td>\r\n              <td>\r\n                "));
            
            #line 94 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control28 = this.__BuildControlBillTextBox14();
            
            #line 94 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control28);
            
            #line 95 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              <td bgcolor=\"whitesmoke\">\r\n                行业代码：</td>\r\n              <td>\r\n                "));
            
            #line 100 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control29 = this.__BuildControlBillTextBox8();
            
            #line 100 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control29);
            
            #line 101 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              <td nowrap bgcolor=\"whitesmoke\">\r\n                单位标识：</td>\r\n              <td>\r\n                "));
            
            #line 106 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control30 = this.__BuildControlBillTextBox26();
            
            #line 106 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control30);
            
            #line 107 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n            <tr>\r\n              <td nowrap=\"nowrap\" bgcolor=\"whitesmoke\">\r\n                备注：</td>\r\n              <td>\r\n                "));
            
            #line 114 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control31 = this.__BuildControlBillTextBox12();
            
            #line 114 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control31);
            
            #line 115 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              <td nowrap=\"nowrap\">\r\n                    建筑物编码：</td>\r\n              <td>\r\n                "));
            
            #line 120 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control32 = this.__BuildControlBillTextBox29();
            
            #line 120 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control32);
            
            #line 121 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                  <td>\r\n                    "));
            
            #line 125 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.HyperLink __control33 = this.__BuildControlbtn顺序码();
            
            #line 125 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control33);
            
            #line 126 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                  <td>\r\n                    "));
            
            #line 131 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control34 = this.__BuildControlBillTextBox30();
            
            #line 131 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control34);
            
            #line 132 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                  <td>\r\n                    "));
            
            #line 136 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.HyperLink __control35 = this.__BuildControlbtn合并顺序码();
            
            #line 136 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control35);
            
            #line 137 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                  <td>"));
            
            #line 142 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control36 = this.__BuildControlBillTextBox27();
            
            #line 142 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control36);
            
            #line 144 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(412, 706, false));
            
            #line 155 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.HyperLink __control37 = this.__BuildControlHyperLink1();
            
            #line 155 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control37);
            
            #line 156 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 158 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control38 = this.__BuildControledt机关级别_统计();
            
            #line 158 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control38);
            
            #line 160 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                    </td>\r\n                  </tr>\r\n                  <tr>\r\n                    <td align=\"center\">\r\n                      "));
            
            #line 177 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.HyperLink __control39 = this.__BuildControlHyperLink2();
            
            #line 177 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control39);
            
            #line 178 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 180 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control40 = this.__BuildControledt机关级别_工商();
            
            #line 180 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control40);
            
            #line 182 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 184 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control41 = this.__BuildControledt登记证号_工商();
            
            #line 184 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control41);
            
            #line 186 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                  </tr>\r\n                  <tr>\r\n                    <td align=\"center\">\r\n                      "));
            
            #line 199 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.HyperLink __control42 = this.__BuildControlHyperLink3();
            
            #line 199 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control42);
            
            #line 200 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 202 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control43 = this.__BuildControledt机关级别_民政();
            
            #line 202 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control43);
            
            #line 204 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 206 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control44 = this.__BuildControledt登记证号_民政();
            
            #line 206 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control44);
            
            #line 208 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                  </tr>\r\n                  <tr>\r\n                    <td align=\"center\">\r\n                      "));
            
            #line 221 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.HyperLink __control45 = this.__BuildControlHyperLink4();
            
            #line 221 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control45);
            
            #line 222 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 224 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control46 = this.__BuildControledt机关级别_编制();
            
            #line 224 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control46);
            
            #line 226 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 228 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control47 = this.__BuildControledt登记证号_编制();
            
            #line 228 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control47);
            
            #line 230 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                  </tr>\r\n                  <tr>\r\n                    <td align=\"center\">\r\n                      "));
            
            #line 243 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.HyperLink __control48 = this.__BuildControlHyperLink5();
            
            #line 243 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control48);
            
            #line 244 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 246 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control49 = this.__BuildControledt机关级别_国税();
            
            #line 246 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control49);
            
            #line 248 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 250 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control50 = this.__BuildControledt登记证号_国税();
            
            #line 250 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control50);
            
            #line 252 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                  </tr>\r\n                  <tr>\r\n                    <td align=\"center\">\r\n                      "));
            
            #line 265 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.HyperLink __control51 = this.__BuildControlHyperLink6();
            
            #line 265 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control51);
            
            #line 266 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 268 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control52 = this.__BuildControledt机关级别_地税();
            
            #line 268 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control52);
            
            #line 270 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 272 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control53 = this.__BuildControledt登记证号_地税();
            
            #line 272 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control53);
            
            #line 274 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                  </tr>\r\n                  <tr>\r\n                    <td align=\"center\">\r\n                      "));
            
            #line 287 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.HyperLink __control54 = this.__BuildControlHyperLink7();
            
            #line 287 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control54);
            
            #line 288 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 290 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control55 = this.__BuildControledt机关级别_质监();
            
            #line 290 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control55);
            
            #line 292 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                    </td>\r\n                  </tr>\r\n                  <tr>\r\n                    <td align=\"center\">\r\n                      "));
            
            #line 309 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.HyperLink __control56 = this.__BuildControlHyperLink8();
            
            #line 309 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control56);
            
            #line 310 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 312 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control57 = this.__BuildControledt机关级别_其他();
            
            #line 312 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control57);
            
            #line 314 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                      "));
            
            #line 316 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.TextBox __control58 = this.__BuildControledt登记证号_其他();
            
            #line 316 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control58);
            
            #line 318 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1118, 420, false));
            
            #line 324 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::LormeMex.WebBase.WebControls.BillTextBox __control59 = this.__BuildControlBillTextBox24();
            
            #line 324 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control59);
            
            #line 328 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1538, 515, false));
            
            #line 423 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.GridView __control14 = this.__BuildControldbgDetail();
            
            #line 423 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control14);
            
            #line 467 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2053, 321, true));
            
            #line 490 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.LinkButton __control64 = this.__BuildControlLinkButton1();
            
            #line 490 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control64);
            
            #line 491 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              <td width=\"10\">\r\n              </td>\r\n              <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                "));
            
            #line 496 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.WebControls.LinkButton __control66 = this.__BuildControlLinkbutton4();
            
            #line 496 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control66);
            
            #line 497 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlTree 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.modules_teldarel_js_核查单位_核查单位_aspx @__ctrl) {
            this.InitializeCulture();
            
            #line 1 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 2 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            
            #line 5 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.HtmlControls.HtmlHead __control2 = this.__BuildControl__control2();
            
            #line 5 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control2);
            
            #line 14 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body>\r\n  "));
            
            #line 19 "modules/teldarel_js/核查单位/核查单位.aspx"
            global::System.Web.UI.HtmlControls.HtmlForm __control3 = this.__BuildControlform1();
            
            #line 19 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(__control3);
            
            #line 21 "modules/teldarel_js/核查单位/核查单位.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
            
            #line default
        #line hidden
        }
        
        /// <summary>
        /// 框架生成的虚方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            base.SetStringResourcePointer(global::ASP.modules_teldarel_js_核查单位_核查单位_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.modules_teldarel_js_核查单位_核查单位_aspx.__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// 框架生成的虚方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1500877124;
        }
        
        /// <summary>
        /// 框架生成的虚方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
