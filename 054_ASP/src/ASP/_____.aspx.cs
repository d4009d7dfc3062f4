/*
 * Builds the server control tree for the 部门单位表 page. The tree holds a header block of
 * registration-authority fields, a record count with detail and Excel-export links, upload
 * instructions with template links and a file input, a hidden error grid, and signature fields
 * with confirm and cancel buttons. The constructor loads a string resource and a file-dependency
 * list once per type into static fields. FrameworkInitialize then points the page at that resource
 * before __BuildControlTree nests the head and form controls in render order. Each builder creates
 * one control, stores it in the inherited field of the same name, sets it up and returns it for
 * its parent to add.
 */
#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.SessionState;
    using System.Drawing;
    using System.Web;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using LormeMex.WebBase;
    using LormeMex.WebBase.WebControls;
    
    
    /// <summary>
    /// Derives from the code-behind page, which supplies the control fields and Click handlers used
    /// below, and restates IHttpHandler so the runtime can call ProcessRequest on it directly.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_teldarel_js_部门单位表_部门单位表_aspx : global::LormeMexWeb_www_modules_部门单位表, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true once the shared resource and dependency fields have been filled, so later
        /// instances skip that work.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Static block of markup text shared by every instance; CreateResourceBasedLiteralControl
        /// slices literal HTML out of it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped dependency list built once in the constructor and attached to each instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public modules_teldarel_js_部门单位表_部门单位表_aspx() {
            string[] dependencies;
            // The app-relative path is set on each instance; the relative URLs used further down
            // (../../../css, ..\..\..\image) assume this folder depth.
            this.AppRelativeVirtualPath = "~/modules/teldarel_js/部门单位表/部门单位表.aspx";
            // Guard for the one-time setup. Once it is true, the resource and dependency fields
            // are reused as they are.
            if ((global::ASP.modules_teldarel_js_部门单位表_部门单位表_aspx.@__initialized == false)) {
                // Must be filled before FrameworkInitialize runs, since that method hands this
                // object to SetStringResourcePointer and the form builder then reads slices from
                // it.
                global::ASP.modules_teldarel_js_部门单位表_部门单位表_aspx.@__stringResource = this.ReadStringResource();
                // The page depends on exactly two files: its markup and its code-behind source.
                dependencies = new string[2];
                dependencies[0] = "~/modules/teldarel_js/部门单位表/部门单位表.aspx";
                dependencies[1] = "~/modules/teldarel_js/部门单位表/部门单位表.aspx.cs";
                global::ASP.modules_teldarel_js_部门单位表_部门单位表_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.modules_teldarel_js_部门单位表_部门单位表_aspx.@__initialized = true;
            }
            // Server.ScriptTimeout is in seconds, so 30000000 allows about 347 days. This is set
            // per instance, outside the guard, so it applies to every request.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the &lt;title&gt; element with fixed text; __BuildControl__control2 calls it and
        /// places it inside the head.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("部门单位表"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the stylesheet &lt;link&gt;. Type and rel go through IAttributeAccessor, so they
        /// are rendered as plain attributes.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // Resolved from the page folder ~/modules/teldarel_js/部门单位表/: going up three levels
            // gives ~/css/main.css.
            @__ctrl.Href = "../../../css/main.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server-side &lt;head&gt; with the title first and the stylesheet link second;
        /// that is the order in which they render.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the title cell. It is assigned to this.tdTitle before any settings, so the
        /// inherited field points at the same control the form adds.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdTitle() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdTitle = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "myTitle");
            @__ctrl.ID = "tdTitle";
            @__ctrl.BgColor = "#ededed";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The text keeps its surrounding line breaks and spaces as literal content of the
            // cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          需要部门提供的法人单位产业活动单位情况一览表\r\n        "));
            return @__ctrl;
        }
        
        private LormeMex.WebBase.WebControls.BillTextBox @__BuildControl登记机关代码() {
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new LormeMex.WebBase.WebControls.BillTextBox();
            this.登记机关代码 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "登记机关代码";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "登记机关代码";
            @__ctrl.TextFormat = LormeMex.WebBase.WebControls.TextFormat.@const;
            return @__ctrl;
        }
        
        /// <summary>
        /// Unlike 登记机关代码, the ID (BillTextBox1) and the FieldName (登记机关级别代码) differ here. It is
        /// also the one box styled input_2d_int instead of input_2d. The form follows it with a
        /// legend for codes 1 to 4.
        /// </summary>
        private LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox1() {
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox1";
            @__ctrl.CssClass = "input_2d_int";
            @__ctrl.FieldName = "登记机关级别代码";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern as BillTextBox1, bound by FieldName to 登记机关行政区划代码.
        /// </summary>
        private LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox2() {
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox2";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "登记机关行政区划代码";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern, with FieldName 统计时间. It is the last box inside the header's inner table.
        /// </summary>
        private LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox3() {
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox3";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "统计时间";
            return @__ctrl;
        }
        
        /// <summary>
        /// The record-count label follows the literal text 明细记录: in the form and sits just before
        /// the detail and export links.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllbl记录数() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl记录数 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl记录数";
            @__ctrl.ForeColor = System.Drawing.Color.MediumBlue;
            // The label starts out with the text "100" and is drawn in MediumBlue.
            @__ctrl.Text = "100";
            return @__ctrl;
        }
        
        /// <summary>
        /// Link that posts back and raises btnDetail_Click. That handler is inherited, so its name
        /// must match a method on the base page.
        /// </summary>
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnDetail() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btnDetail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnDetail";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("点击查看明细记录"));
            // Wiring the handler here means every page instance gets it when the control tree is
            // built, before any events fire.
            @__ctrl.Click += new System.EventHandler(this.btnDetail_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Posts back to btnExportExcel_Click, using the same wiring pattern as btnDetail.
        /// </summary>
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnExportExcel() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btnExportExcel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnExportExcel";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("导出Excel文件"));
            @__ctrl.Click += new System.EventHandler(this.btnExportExcel_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain hyperlink with no postback. The browser requests the URL directly.
        /// </summary>
        private System.Web.UI.WebControls.HyperLink @__BuildControlHyperLink1() {
            System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HyperLink();
            this.HyperLink1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "HyperLink1";
            // Relative URL, so with the page in ~/modules/teldarel_js/部门单位表/ it points at
            // Empty.xls in that same folder.
            @__ctrl.NavigateUrl = "Empty.xls";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("格式文件"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Uses the same label text (格式文件) as HyperLink1 but is a postback button. Getting the
        /// Access template therefore goes through btnAccessEmpty_Click on the server, not through a
        /// static link.
        /// </summary>
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnAccessEmpty() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btnAccessEmpty = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAccessEmpty";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("格式文件"));
            @__ctrl.Click += new System.EventHandler(this.btnAccessEmpty_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// File input used by the upload step. It gets no skin, unlike the WebControls in this
        /// page.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputFile @__BuildControlupFile() {
            System.Web.UI.HtmlControls.HtmlInputFile @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputFile();
            this.upFile = @__ctrl;
            @__ctrl.ID = "upFile";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "file");
            return @__ctrl;
        }
        
        /// <summary>
        /// Posts back to btnUpFile_Click. The form text just before it says to choose a CSV, Excel
        /// or Access file in the upFile box first.
        /// </summary>
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnUpFile() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btnUpFile = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnUpFile";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("上传文件"));
            @__ctrl.Click += new System.EventHandler(this.btnUpFile_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// This method and the five after it each fill in a TableItemStyle that dbgError passes in.
        /// They set values on an existing style object and do not create a new one.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(204)), ((int)(204)), ((int)(153)));
        }
        
        /// <summary>
        /// Background 247,247,222 (RGB, full alpha). __BuildControl__control8 reuses the same
        /// background for the pager.
        /// </summary>
        private void @__BuildControl__control6(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(247)), ((int)(247)), ((int)(222)));
        }
        
        /// <summary>
        /// Selected-row style: bold white text on a 206,93,90 background.
        /// </summary>
        private void @__BuildControl__control7(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(206)), ((int)(93)), ((int)(90)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Pager style: same background as ordinary rows, with black text aligned to the right.
        /// </summary>
        private void @__BuildControl__control8(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(247)), ((int)(247)), ((int)(222)));
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
        }
        
        /// <summary>
        /// Header style: bold white text on a 107,105,107 background.
        /// </summary>
        private void @__BuildControl__control9(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(107)), ((int)(105)), ((int)(107)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Alternating rows are white. With RowStyle at 247,247,222, the rows alternate between
        /// those two backgrounds.
        /// </summary>
        private void @__BuildControl__control10(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Builds the error grid. Its caption says it lists units whose 组织机构代码 was invalid and was
        /// replaced with an empty value. No columns or data source are set here.
        /// </summary>
        private System.Web.UI.WebControls.GridView @__BuildControldbgError() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.dbgError = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dbgError";
            @__ctrl.BackColor = System.Drawing.Color.White;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "word-break: keep-all;");
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(222)), ((int)(223)), ((int)(222)));
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Caption = "组织机构代码不合法自动被替换成空值的单位";
            @__ctrl.CellPadding = 4;
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Vertical;
            // Each sub-style is filled in place on the grid's own style objects: footer, row,
            // selected row, pager, header, then alternating row.
            this.@__BuildControl__control5(@__ctrl.FooterStyle);
            this.@__BuildControl__control6(@__ctrl.RowStyle);
            this.@__BuildControl__control7(@__ctrl.SelectedRowStyle);
            this.@__BuildControl__control8(@__ctrl.PagerStyle);
            this.@__BuildControl__control9(@__ctrl.HeaderStyle);
            this.@__BuildControl__control10(@__ctrl.AlternatingRowStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Wraps the error grid in a table cell so that hiding the cell hides the grid with it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdError() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdError = @__ctrl;
            @__ctrl.ID = "tdError";
            // Hidden at build time, so neither the cell nor dbgError is rendered unless Visible is
            // set to true later in the request.
            @__ctrl.Visible = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            // The grid sits between two whitespace literals inside the cell, so the markup keeps
            // its indentation.
            System.Web.UI.WebControls.GridView @__ctrl1 = this.@__BuildControldbgError();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            return @__ctrl;
        }
        
        /// <summary>
        /// This box and BillTextBox5 and 6 make up the footer row, bound to 单位负责人, 填表人 and 报出日期.
        /// </summary>
        private LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox4() {
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox4";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "单位负责人";
            return @__ctrl;
        }
        
        private LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox5() {
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox5";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "填表人";
            return @__ctrl;
        }
        
        private LormeMex.WebBase.WebControls.BillTextBox @__BuildControlBillTextBox6() {
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl;
            @__ctrl = new LormeMex.WebBase.WebControls.BillTextBox();
            this.BillTextBox6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BillTextBox6";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.FieldName = "报出日期";
            return @__ctrl;
        }
        
        /// <summary>
        /// Confirm button. No Click handler is attached. Its CommandName BillRootOk travels with
        /// the Command event that LinkButton raises and bubbles to its parent controls.
        /// </summary>
        private System.Web.UI.WebControls.LinkButton @__BuildControlLinkButton4() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.LinkButton4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LinkButton4";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootOk";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确 定"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel button. Like LinkButton4 it has no handler here and relies on its bubbled Command
        /// event, with CommandName BillRootCancel.
        /// </summary>
        private System.Web.UI.WebControls.LinkButton @__BuildControlLinkbutton5() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.Linkbutton5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Linkbutton5";
            @__ctrl.CssClass = "1";
            @__ctrl.CommandName = "BillRootCancel";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取 消"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole &lt;form&gt;. Static HTML literals and server controls are alternated
        /// in exact render order, so moving a call moves that control in the output.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table cellpadding=\"10\" cellspacing=\"0\" border=\"1\" style=\"border-collapse:collapse\" width=100% height=100% bordercolor=\"darkgray\" frame=\"hsides\">\r\n      <tr>\r\n        "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControltdTitle();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Literal markup is read from the shared string resource as (offset, length). This
            // slice covers characters 0 to 496; the next starts at 497.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 497, false));
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl2 = this.@__BuildControl登记机关代码();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Starts where the previous slice ended: 0+497 = 497. It ends at 497+363 = 860, the
            // next offset used.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(497, 363, false));
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl3 = this.@__BuildControlBillTextBox1();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the BillTextBox1 cell and adds a legend mapping codes 1 to 4 to central,
            // provincial, prefecture and county levels.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td>\r\n                &nbsp;1-中央级; 2-省级; 3-地(市)级; 4-县(市)级</td>\r\n            </tr>\r\n            <tr>\r\n              <td nowrap=\"noWrap\">\r\n                登记机关行政区划代码：</td>\r\n              <td>\r\n                "));
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl4 = this.@__BuildControlBillTextBox2();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td>\r\n                &nbsp;</td>\r\n            </tr>\r\n            <tr>\r\n              <td nowrap=\"noWrap\">\r\n                统计时间：</td>\r\n              <td>\r\n                "));
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl5 = this.@__BuildControlBillTextBox3();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td>\r\n                </td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n      <tr bgcolor=\"buttonface\">\r\n        <td>\r\n          明细记录:"));
            System.Web.UI.WebControls.Label @__ctrl6 = this.@__BuildControllbl记录数();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            System.Web.UI.WebControls.LinkButton @__ctrl7 = this.@__BuildControlbtnDetail();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            System.Web.UI.WebControls.LinkButton @__ctrl8 = this.@__BuildControlbtnExportExcel();
            @__parser.AddParsedSubObject(@__ctrl8);
            // Continues the resource run: 860+612 = 1472. The text leads up to the HyperLink1
            // template link.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(860, 612, false));
            System.Web.UI.WebControls.HyperLink @__ctrl9 = this.@__BuildControlHyperLink1();
            @__parser.AddParsedSubObject(@__ctrl9);
            // Instruction text after the Excel template link. Excel turns all-digit strings into
            // numbers and drops leading zeros, and each column must hold a single data type.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("来获取空的格式文件，然后在对应的列中填入数据。注意：一、Excel中对完全由数字组成的字符串会认别成数值，并会省略前缀0，需要正确设置单元格格式。\r\n              二、Excel中每列中的数据类型一定要一致，否则会忽略后面不同的。比较常见问题：一列中有些单元格有“以文本方式存贮的数字”提示，有些没有，这时一定要将该列复制到记事本中，删除该列再粘贴回来，使该列全部有该提示或全部没有。</li>\r\n            <li>Access格式请先点击"));
            System.Web.UI.WebControls.LinkButton @__ctrl10 = this.@__BuildControlbtnAccessEmpty();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("来获取空的格式文件，然后在“部门单位表”表中插入记录。\r\n            </li>\r\n          </ul>\r\n            </li>\r\n            <li>在下面框中"));
            System.Web.UI.HtmlControls.HtmlInputFile @__ctrl11 = this.@__BuildControlupFile();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("选中CSV文件、Excel文件、Access文件并点击"));
            System.Web.UI.WebControls.LinkButton @__ctrl12 = this.@__BuildControlbtnUpFile();
            @__parser.AddParsedSubObject(@__ctrl12);
            // Slice from 1472 with length 715, ending at 2187. It covers the markup between the
            // upload button and the error cell.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1472, 715, false));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl13 = this.@__BuildControltdError();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</tr>\r\n      <tr>\r\n        <td bgcolor=\"buttonface\">\r\n          <table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" >\r\n            <tr>\r\n              <td>\r\n                单位负责人:</td>\r\n              <td>\r\n                "));
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl14 = this.@__BuildControlBillTextBox4();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td>\r\n                填表人:</td>\r\n              <td>\r\n                "));
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl15 = this.@__BuildControlBillTextBox5();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td>\r\n                报出日期:</td>\r\n              <td>\r\n                "));
            LormeMex.WebBase.WebControls.BillTextBox @__ctrl16 = this.@__BuildControlBillTextBox6();
            @__parser.AddParsedSubObject(@__ctrl16);
            // The last slice, starting at 1472+715 = 2187 with length 403. It is the only call
            // whose third argument is true.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2187, 403, true));
            System.Web.UI.WebControls.LinkButton @__ctrl17 = this.@__BuildControlLinkButton4();
            @__parser.AddParsedSubObject(@__ctrl17);
            // The button image path goes three folders up, the same depth as the stylesheet link.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td width=\"10\">\r\n              </td>\r\n              <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                "));
            System.Web.UI.WebControls.LinkButton @__ctrl18 = this.@__BuildControlLinkbutton5();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Top-level builder, called from FrameworkInitialize. It adds the doctype and &lt;html&gt;
        /// literal, the head, the opening &lt;body&gt;, the form, and the closing tags, in that
        /// order.
        /// </summary>
        private void @__BuildControlTree(global::ASP.modules_teldarel_js_部门单位表_部门单位表_aspx @__ctrl) {
            // Culture is set before any child control is built, so controls created below see the
            // request's culture.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body bgcolor=\"whitesmoke\" bottommargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" topmargin=\"0\" scroll=\"no\" >\r\n  "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// ASP.NET calls this early in the page's life, before events run. Each step relies on the
        /// one before it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Must come before __BuildControlTree, because the form builder reads literal slices
            // from this resource by offset.
            this.SetStringResourcePointer(global::ASP.modules_teldarel_js_部门单位表_部门单位表_aspx.@__stringResource, 0);
            // The page passes itself in as the root, so the head, form and literals become its
            // direct children.
            this.@__BuildControlTree(this);
            // Attaches the dependency list built once in the constructor.
            this.AddWrappedFileDependencies(global::ASP.modules_teldarel_js_部门单位表_部门单位表_aspx.@__fileDependencies);
            // Turns on request validation, so later reads of the form, query string and cookies
            // are checked for dangerous input.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value, so every instance of this page class reports the same hash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -705526919;
        }
        
        /// <summary>
        /// IHttpHandler entry point. It hands the context straight to the base Page implementation,
        /// which runs the full page life cycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

namespace __ASP {
    /// <summary>
    /// Holds a single static factory method. The private constructor keeps it from being
    /// instantiated.
    /// </summary>
    internal class FastObjectFactory_app_web_部门单位表_aspx_1ba1b5d4 {
        
        private FastObjectFactory_app_web_部门单位表_aspx_1ba1b5d4() {
        }
        
        /// <summary>
        /// Creates the page through its parameterless constructor. The first call also runs the
        /// one-time static setup.
        /// </summary>
        private static object Create_ASP_modules_teldarel_js_部门单位表_部门单位表_aspx() {
            return new global::ASP.modules_teldarel_js_部门单位表_部门单位表_aspx();
        }
    }
}
#pragma warning restore 1591
