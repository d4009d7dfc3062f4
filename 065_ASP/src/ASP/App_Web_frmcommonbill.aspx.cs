/*
 * Builds the server control tree for the bill page and serves requests for it, on top of the
 * LormeMexWeb_www_Common_frmCommonBill class it derives from. The constructor fills three static
 * fields once for the type, so later instances reuse the string resource and the dependency list.
 * FrameworkInitialize points the page at that shared resource and calls __BuildControlTree, which
 * nests the head, the form, the title cell, the data table, the detail cell, three link buttons
 * and a hidden GridView in markup order. It then attaches the file dependencies and turns on input
 * validation. Each __BuildControl method creates one control, sets its attributes, stores it in
 * the matching protected field when there is one, and adds its children.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ASP {
/// <summary>
/// The class implements IHttpHandler itself, so the runtime can hand a request straight to an
/// instance. All page behaviour (OnInit, Page_Load and the grid handlers) comes from the base
/// class; this class only supplies the control tree and the per-type setup.
/// </summary>
[global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
public class common_frmcommonbill_aspx : global::LormeMexWeb_www_Common_frmCommonBill, global::System.Web.IHttpHandler {

    /// <summary>
    /// Guards the one-time setup in the constructor. It is set last there, so an instance created
    /// before it flips just repeats the same assignments.
    /// </summary>
    private static bool @__initialized;

    /// <summary>
    /// Holds the page's string resource, read once by ReadStringResource. FrameworkInitialize hands
    /// it to SetStringResourcePointer so CreateResourceBasedLiteralControl can cut literal markup
    /// out of it by offset and length.
    /// </summary>
    private static object @__stringResource;

    /// <summary>
    /// Wrapped list of the page's two source files, the markup and its code-behind, added to every
    /// instance in FrameworkInitialize.
    /// </summary>
    private static object @__fileDependencies;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public common_frmcommonbill_aspx() {
        // Identifies the page by its app-relative path; the same path is the first entry of the
        // dependency list below.
        this.AppRelativeVirtualPath = "~/Common/frmCommonBill.aspx";
        if ((global::ASP.common_frmcommonbill_aspx.@__initialized == false)) {
            global::ASP.common_frmcommonbill_aspx.@__stringResource = this.ReadStringResource();
            // The array holds exactly two entries: the page's markup file and its code-behind
            // source.
            string[] __dependencies = new string[2];
            __dependencies[0] = "~/Common/frmCommonBill.aspx";
            __dependencies[1] = "~/Common/frmCommonBill.aspx.cs";
            global::ASP.common_frmcommonbill_aspx.@__fileDependencies = this.GetWrappedFileDependencies(__dependencies);
            // Set only after both statics are filled, so a true flag means both are ready.
            global::ASP.common_frmcommonbill_aspx.@__initialized = true;
        }
        // Set on every instance, outside the one-time block, because the timeout belongs to the
        // current request rather than to the type.
        this.Server.ScriptTimeout = 30000000;
    }

    /// <summary>
    /// Builds the title element with a single literal child. __BuildControl__control2 calls it
    /// first, so the title is the head's first child.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
        global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("无标题页"));
        return @__ctrl;
    }

    /// <summary>
    /// Builds the stylesheet link. ../css/main.css is relative to the page in ~/Common, so it
    /// resolves to ~/css/main.css. Type and rel go through IAttributeAccessor because HtmlLink
    /// exposes only Href as a typed property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
        global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
        global::System.Web.UI.IAttributeAccessor @__attrParser = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
        @__ctrl.Href = "../css/main.css";
        @__attrParser.SetAttribute("type", "text/css");
        @__attrParser.SetAttribute("rel", "stylesheet");
        return @__ctrl;
    }

    /// <summary>
    /// Builds the head with the title first and the stylesheet link second. The order of the
    /// AddParsedSubObject calls is the order in which they render.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
        global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
        global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control3();
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(__ctrl1);
        global::System.Web.UI.HtmlControls.HtmlLink __ctrl2 = this.__BuildControl__control4();
        @__parser.AddParsedSubObject(__ctrl2);
        return @__ctrl;
    }

    /// <summary>
    /// Builds the title cell and stores it in tdTitle. Page_Load sets InnerText on this cell on
    /// every request, which replaces the literal placeholder added here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdTitle() {
        global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
        global::System.Web.UI.IAttributeAccessor @__attrParser = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
        this.tdTitle = @__ctrl;
        @__attrParser.SetAttribute("class", "myTitle_s");
        @__ctrl.ID = "tdTitle";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                工作元素的名称"));
        return @__ctrl;
    }

    /// <summary>
    /// Builds the 150-wide header cell for the name column of tblData. OnInit appends one row per
    /// non-binary column of table 0 under it, and each row's first cell holds the column name.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control8() {
        global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
        @__ctrl.Align = "center";
        @__ctrl.Width = "150";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                      指标名称"));
        return @__ctrl;
    }

    /// <summary>
    /// Builds the 200-wide header cell for the value column. The cells OnInit adds beneath it hold
    /// either HTML-encoded text or a BillTextBox, depending on BillOperateType.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control9() {
        global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
        @__ctrl.Align = "center";
        @__ctrl.Width = "200";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                      值"));
        return @__ctrl;
    }

    /// <summary>
    /// Fills the header row with two cells in name, value order. This matches the order in which
    /// OnInit adds cells to each data row.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private void __BuildControl__control7(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
        global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control8();
        @__ctrl.Add(__ctrl1);
        global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl2 = this.__BuildControl__control9();
        @__ctrl.Add(__ctrl2);
    }

    /// <summary>
    /// Builds the single header row of tblData with a WhiteSmoke background, the same colour OnInit
    /// gives the name cells.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control6() {
        global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
        @__ctrl.BgColor = "WhiteSmoke";
        this.__BuildControl__control7(@__ctrl.Cells);
        return @__ctrl;
    }

    /// <summary>
    /// Adds the header row as the table's only row. The tree is built before Init, so the rows
    /// OnInit appends come after it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private void __BuildControl__control5(global::System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
        global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl1 = this.__BuildControl__control6();
        @__ctrl.Add(__ctrl1);
    }

    /// <summary>
    /// Builds the field table and stores it in tblData so OnInit can append rows. Cell spacing 1
    /// over a gainsboro background with white rows gives one-pixel lines between cells.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlTable __BuildControltblData() {
        global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
        this.tblData = @__ctrl;
        @__ctrl.ID = "tblData";
        @__ctrl.CellSpacing = 1;
        @__ctrl.CellPadding = 0;
        @__ctrl.Border = 0;
        @__ctrl.BgColor = "gainsboro";
        this.__BuildControl__control5(@__ctrl.Rows);
        return @__ctrl;
    }

    /// <summary>
    /// Builds the detail cell and stores it in tdDetail. It starts with whitespace only; OnInit
    /// adds one GridView per child table to it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdDetail() {
        global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
        this.tdDetail = @__ctrl;
        @__ctrl.BgColor = "#ffffff";
        @__ctrl.ID = "tdDetail";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              "));
        return @__ctrl;
    }

    /// <summary>
    /// Builds the log button. It sets a CommandName but attaches no handler here. The command name
    /// is all that tells it apart from the other two buttons, which share the same CssClass.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.WebControls.LinkButton __BuildControlLinkbutton2() {
        global::System.Web.UI.WebControls.LinkButton @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
        this.Linkbutton2 = @__ctrl;
        @__ctrl.ApplyStyleSheetSkin(this);
        @__ctrl.ID = "Linkbutton2";
        @__ctrl.CssClass = "1";
        @__ctrl.CommandName = "BillRootLog";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("日 志"));
        return @__ctrl;
    }

    /// <summary>
    /// Builds the confirm button with command name BillRootOk. ApplyStyleSheetSkin runs before ID
    /// and CssClass are set, so those explicit values override any skin values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.WebControls.LinkButton __BuildControlLinkButton1() {
        global::System.Web.UI.WebControls.LinkButton @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
        this.LinkButton1 = @__ctrl;
        @__ctrl.ApplyStyleSheetSkin(this);
        @__ctrl.ID = "LinkButton1";
        @__ctrl.CssClass = "1";
        @__ctrl.CommandName = "BillRootOk";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("确 定"));
        return @__ctrl;
    }

    /// <summary>
    /// Builds the cancel button with command name BillRootCancel, the third button in the row
    /// inside form1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.WebControls.LinkButton __BuildControlLinkbutton4() {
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
    /// Builds the add button inside the empty-data template. TemplateControl is set to the page
    /// because the button is created through a template. Its Click goes to btnAdd_Click, which
    /// walks up Parent links to find the grid that instantiated the template.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.WebControls.LinkButton __BuildControl__control11() {
        global::System.Web.UI.WebControls.LinkButton @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
        @__ctrl.TemplateControl = this;
        global::System.Web.UI.WebControls.WebControl @__parser = ((global::System.Web.UI.WebControls.WebControl)(@__ctrl));
        @__parser.ApplyStyleSheetSkin(this);
        @__ctrl.ID = "btnAdd";
        global::System.Web.UI.IParserAccessor @__parser1 = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser1.AddParsedSubObject(new global::System.Web.UI.LiteralControl("新增"));
        @__ctrl.Click += new global::System.EventHandler(this.btnAdd_Click);
        return @__ctrl;
    }

    /// <summary>
    /// Template body: a whitespace literal, the add button, then another whitespace literal. Each
    /// call builds a new button, so every grid that renders the template gets its own instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private void __BuildControl__control10(global::System.Web.UI.Control @__ctrl) {
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
        global::System.Web.UI.WebControls.LinkButton __ctrl1 = this.__BuildControl__control11();
        @__parser.AddParsedSubObject(__ctrl1);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                  "));
    }

    /// <summary>
    /// Builds GridView1 hidden, so Page_Load's binding loop skips it. It serves as the holder of
    /// the empty-data template that OnInit copies to every child-table grid.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.WebControls.GridView __BuildControlGridView1() {
        global::System.Web.UI.WebControls.GridView @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.GridView();
        this.GridView1 = @__ctrl;
        @__ctrl.ApplyStyleSheetSkin(this);
        // CompiledTemplateBuilder wraps __BuildControl__control10 so the template can be
        // instantiated once per grid. OnInit shares this same builder object with each child grid.
        @__ctrl.EmptyDataTemplate = new System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control10));
        @__ctrl.ID = "GridView1";
        @__ctrl.Visible = false;
        return @__ctrl;
    }

    /// <summary>
    /// Builds the form body in markup order: static literals interleaved with tdTitle, tblData,
    /// tdDetail, the three link buttons and GridView1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
        global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
        this.form1 = @__ctrl;
        @__ctrl.ID = "form1";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n     <table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" width=100% height=100%>\r\n      <tr bgcolor=\"WhiteSmoke\">\r\n              "));
        global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControltdTitle();
        @__parser.AddParsedSubObject(__ctrl1);
        // Literal markup between the title cell and tblData is taken from the string resource at
        // offset 0 with length 288. The next slice starts at 288, exactly where this one ends.
        @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 288, true));
        global::System.Web.UI.HtmlControls.HtmlTable __ctrl2 = this.__BuildControltblData();
        @__parser.AddParsedSubObject(__ctrl2);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              </td>\r\n            </tr>\r\n            <tr>\r\n              "));
        global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl3 = this.__BuildControltdDetail();
        @__parser.AddParsedSubObject(__ctrl3);
        // Second resource slice: offset 288 and length 507, so it covers positions 288 through 794
        // and precedes the log button.
        @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(288, 507, true));
        global::System.Web.UI.WebControls.LinkButton __ctrl4 = this.__BuildControlLinkbutton2();
        @__parser.AddParsedSubObject(__ctrl4);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td width=\"10\">\r\n                    </td>\r\n                    <td align=\"center\" width=\"55\" background=\"..\\image\\button.gif\">\r\n                      "));
        global::System.Web.UI.WebControls.LinkButton __ctrl5 = this.__BuildControlLinkButton1();
        @__parser.AddParsedSubObject(__ctrl5);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td width=\"10\">\r\n                    </td>\r\n                    <td align=\"center\" width=\"55\" background=\"..\\image\\button.gif\">\r\n                      "));
        global::System.Web.UI.WebControls.LinkButton __ctrl6 = this.__BuildControlLinkbutton4();
        @__parser.AddParsedSubObject(__ctrl6);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                  </tr>\r\n                </table>\r\n                "));
        global::System.Web.UI.WebControls.GridView __ctrl7 = this.__BuildControlGridView1();
        @__parser.AddParsedSubObject(__ctrl7);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              </td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n\r\n    "));
        return @__ctrl;
    }

    /// <summary>
    /// Builds the whole page. InitializeCulture runs first, so culture is set before any child
    /// control exists. Then come the doctype literal, the head, the body opening, the form and the
    /// closing tags.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private void __BuildControlTree(global::ASP.common_frmcommonbill_aspx @__ctrl) {
        this.InitializeCulture();
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
        global::System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control2();
        @__parser.AddParsedSubObject(__ctrl1);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body bottommargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" scroll=\"no\" topmargin=\"0\">\r\n    "));
        global::System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlform1();
        @__parser.AddParsedSubObject(__ctrl2);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
    }

    /// <summary>
    /// Runs before Init. The string resource pointer is set before the tree is built because the
    /// resource-based literals in __BuildControlform1 read from it. After the tree and
    /// dependencies, ValidateInput makes later reads of form, query string and cookies validated.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected override void FrameworkInitialize() {
        base.FrameworkInitialize();
        base.SetStringResourcePointer(global::ASP.common_frmcommonbill_aspx.@__stringResource, 0);
        this.__BuildControlTree(this);
        this.AddWrappedFileDependencies(global::ASP.common_frmcommonbill_aspx.@__fileDependencies);
        this.Request.ValidateInput();
    }

    /// <summary>
    /// Returns a constant rather than computing a hash, so every call yields the same value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetTypeHashCode() {
        return -1961161023;
    }

    /// <summary>
    /// Delegates to Page.ProcessRequest, which runs FrameworkInitialize and the page lifecycle for
    /// this request.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void ProcessRequest(global::System.Web.HttpContext context) {
        base.ProcessRequest(context);
    }
}
}
