/*
 * Builds the server-side control tree for a page that edits a report header layout: layout text
 * boxes, a structure text area, a tree view, property fields for the selected node and a report
 * preview, each wired to click or selection handlers. Markup between controls comes either from
 * literal strings or from slices of a string resource that the constructor reads once into a
 * static field. FrameworkInitialize hands that resource to the framework before
 * InitializeComponent adds the head and then the form. The control fields and handlers belong to
 * the base class, so names used here must match it.
 */
using P;
using System;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

using System.Drawing;
using P.StatReport.Data;
using P.StatReport.Web;
using Title = P.StatReport.Data.Title;

namespace ASP
{
    /// <summary>
    /// Each request gets a new instance, so the control tree is rebuilt on every request before the
    /// base class's handlers run.
    /// </summary>
    public class common_statreportdefine_aspx : global::LormeMexWeb_www_Common_StatReportDefine
    {
        /// <summary>
        /// Shared by all instances of this page and null until the first instance is constructed;
        /// every later instance reuses the same object.
        /// </summary>
        private static object stringResource;

        public common_statreportdefine_aspx()
        {
            // Only the first construction reads the resource; later constructions skip the read.
            if (stringResource == null)
            {
                stringResource = this.ReadStringResource();
            }
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // Must run before InitializeComponent, because each CreateResourceBasedLiteralControl
            // call reads its markup from the resource registered here.
            this.SetStringResourcePointer(stringResource, 0);
            this.InitializeComponent();
        }

        #region Designer Generated Code
        // !!! 请勿手工修改下面的代码 !!!
        // 该区域的代码是根据需要从设计器中自动生成!!

        /// <summary>
        /// 此呼叫是 ASP.NET Web 窗体设计器所必需的。
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            IParserAccessor page = this;
            page.AddParsedSubObject(new LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            page.AddParsedSubObject(this.CreateHead());
            page.AddParsedSubObject(new LiteralControl("\r\n<body bottommargin=\"0\" leftmargin=\"0\" rightmargin=\"0\"  topmargin=\"0\" bgcolor=\"whitesmoke\">\r\n  "));
            page.AddParsedSubObject(this.CreateForm());
            page.AddParsedSubObject(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        /// <summary>
        /// Assembles the head in render order: title, base tag, stylesheet link, then the first
        /// slice of the resource.
        /// </summary>
        private HtmlHead CreateHead()
        {
            HtmlTitle title = new HtmlTitle();
            ((IParserAccessor)title).AddParsedSubObject(new LiteralControl("表头定义"));

            HtmlLink link = new HtmlLink();
            link.Href = "../css/main.css";
            link.Attributes["type"] = "text/css";
            link.Attributes["rel"] = "stylesheet";

            HtmlHead head = new HtmlHead("head");
            IParserAccessor headParser = head;
            headParser.AddParsedSubObject(title);
            // Makes links and form posts without an explicit target open in the current window or
            // frame.
            headParser.AddParsedSubObject(new LiteralControl("\r\n  <base target=_self></base>\r\n  "));
            headParser.AddParsedSubObject(link);
            // Takes the resource text from offset 0 for 390 characters; true marks that slice as
            // ASCII-only.
            headParser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 390, true));
            return head;
        }

        /// <summary>
        /// Creates every control first and then appends controls and markup in render order, so
        /// moving an AddParsedSubObject call moves that control in the HTML.
        /// </summary>
        private HtmlForm CreateForm()
        {
            this.edt固定列 = this.CreateTextBox("edt固定列", "input_2d_int", Unit.Pixel(50));
            this.edt表头高度 = this.CreateTextBox("edt表头高度", "input_2d_num", Unit.Pixel(50));
            this.edt包含头高度 = this.CreateTextBox("edt包含头高度", "input_2d_num", Unit.Pixel(50));
            this.edt行高 = this.CreateTextBox("edt行高", "input_2d", Unit.Pixel(200));
            this.edt缺省列宽 = this.CreateTextBox("edt缺省列宽", "input_2d_num", Unit.Pixel(50));
            // Starts at 19, while CreateReport sets the report's DefaultColumnWidth to 15; nothing
            // here links the two values.
            this.edt缺省列宽.Text = "19";

            this.btnBuildTree = this.CreateLinkButton("btnBuildTree", "生成节点树-->", new System.EventHandler(this.btnBuildTree_Click));

            this.edtStruct = new HtmlTextArea();
            this.edtStruct.ID = "edtStruct";
            this.edtStruct.Name = "content";
            // Scrolling the text area calls a client-side function named show_ln().
            this.edtStruct.Attributes["onscroll"] = "show_ln()";
            this.edtStruct.Attributes["wrap"] = "off";
            this.edtStruct.Attributes["style"] = "overflow: auto;\r\n                              height: 100%; width: 100%; padding-left: 5px; border-left: 0px";
            this.edtStruct.Cols = 20;

            this.edtInclude = new TextBox();
            // Applied before any property is set, so the explicit settings that follow take
            // precedence over the stylesheet theme's values.
            this.edtInclude.ApplyStyleSheetSkin(this);
            this.edtInclude.ID = "edtInclude";
            this.edtInclude.Height = Unit.Percentage(100);
            this.edtInclude.TextMode = TextBoxMode.MultiLine;
            this.edtInclude.Width = Unit.Percentage(100);
            this.edtInclude.Wrap = false;

            this.trvStruct = this.CreateStructTree();

            this.edt名称 = this.CreateTextBox("edt名称", "input_2d", Unit.Pixel(150));

            this.ddl对齐 = new DropDownList();
            this.ddl对齐.ApplyStyleSheetSkin(this);
            this.ddl对齐.ID = "ddl对齐";
            this.ddl对齐.Width = Unit.Percentage(100);
            // Each item is built from text only, so its value equals its text; the four items take
            // indexes 0 to 3, and choosing the third gives SelectedIndex 2.
            this.ddl对齐.Items.Add(new ListItem("未设置"));
            this.ddl对齐.Items.Add(new ListItem("左对齐"));
            this.ddl对齐.Items.Add(new ListItem("居中"));
            this.ddl对齐.Items.Add(new ListItem("右对齐"));

            this.edt宽度 = this.CreateTextBox("edt宽度", "input_2d", Unit.Percentage(100));
            this.edt字段 = this.CreateTextBox("edt字段", "input_2d", Unit.Percentage(100));
            // Browsers do not post disabled inputs, so this box's text is carried only by
            // server-side state across postbacks.
            this.edt字段.Enabled = false;
            this.edt格式 = this.CreateTextBox("edt格式", "input_2d", Unit.Percentage(100));

            this.chk可点击 = new CheckBox();
            this.chk可点击.ApplyStyleSheetSkin(this);
            this.chk可点击.ID = "chk可点击";
            this.chk可点击.Text = "可点击";

            this.btnBuildReport = this.CreateLinkButton("btnBuildReport", "预览表头", new System.EventHandler(this.btnBuildReport_Click));

            this.repReport = this.CreateReport();

            this.btnOk = this.CreateLinkButton("btnOk", "确 定", new System.EventHandler(this.btnOk_Click));
            this.btnOk.CssClass = "1";
            // CommandName travels with the click as a Command event as well as the Click handler
            // wired above.
            this.btnOk.CommandName = "BillRootOk";

            this.btnCancel = this.CreateLinkButton("btnCancel", "取 消", new System.EventHandler(this.btnCancel_Click));
            this.btnCancel.CssClass = "1";
            this.btnCancel.CommandName = "BillRootCancel";

            this.form1 = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1.ID = "form1";
            IParserAccessor form = this.form1;
            // Resource slices follow one another: 390 + 372 = 762, the offset of the next slice,
            // then 762 + 873 = 1635, and so on up to 3838 + 286 = 4124.
            form.AddParsedSubObject(this.CreateResourceBasedLiteralControl(390, 372, false));
            form.AddParsedSubObject(this.edt固定列);
            // Each literal closes the cell of the previous control and opens a labelled cell for
            // the next one, so each literal belongs to the control added after it.
            form.AddParsedSubObject(new LiteralControl("</td>\r\n              <td nowrap=\"noWrap\">\r\n                表头高度:</td>\r\n              <td>\r\n                "));
            form.AddParsedSubObject(this.edt表头高度);
            form.AddParsedSubObject(new LiteralControl("</td>\r\n              <td nowrap=\"noWrap\">\r\n                包含头高度:</td>\r\n              <td>\r\n                "));
            form.AddParsedSubObject(this.edt包含头高度);
            form.AddParsedSubObject(new LiteralControl("</td>\r\n              <td nowrap=\"noWrap\">\r\n                行高:</td>\r\n              <td>\r\n                "));
            form.AddParsedSubObject(this.edt行高);
            form.AddParsedSubObject(new LiteralControl("</td>\r\n              <td nowrap=\"noWrap\">\r\n                缺省列宽:</td>\r\n              <td>\r\n                "));
            form.AddParsedSubObject(this.edt缺省列宽);
            form.AddParsedSubObject(this.CreateResourceBasedLiteralControl(762, 873, false));
            form.AddParsedSubObject(this.btnBuildTree);
            form.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1635, 636, true));
            form.AddParsedSubObject(this.edtStruct);
            form.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2271, 515, false));
            form.AddParsedSubObject(this.edtInclude);
            form.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                  </tr>\r\n                </table>\r\n              </td>\r\n              <td width=\"100%\">\r\n                "));
            form.AddParsedSubObject(this.trvStruct);
            form.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2786, 616, false));
            form.AddParsedSubObject(this.edt名称);
            form.AddParsedSubObject(new LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n                          <td nowrap=\"nowrap\">\r\n                            对齐:</td>\r\n                          <td width=\"100%\">\r\n                            "));
            form.AddParsedSubObject(this.ddl对齐);
            form.AddParsedSubObject(new LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n                          <td nowrap=\"nowrap\">\r\n                            宽度:</td>\r\n                          <td width=\"100%\">\r\n                            "));
            form.AddParsedSubObject(this.edt宽度);
            form.AddParsedSubObject(new LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n                          <td nowrap=\"nowrap\">\r\n                            字段:</td>\r\n                          <td width=\"100%\">\r\n                            "));
            form.AddParsedSubObject(this.edt字段);
            form.AddParsedSubObject(new LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n                          <td nowrap=\"nowrap\">\r\n                            格式:</td>\r\n                          <td width=\"100%\">\r\n                            "));
            form.AddParsedSubObject(this.edt格式);
            form.AddParsedSubObject(new LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n                          <td colspan=\"2\" nowrap=\"nowrap\">\r\n                            "));
            form.AddParsedSubObject(this.chk可点击);
            form.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3402, 436, true));
            form.AddParsedSubObject(this.btnBuildReport);
            form.AddParsedSubObject(new LiteralControl("</td></tr>\r\n      <tr>\r\n        <td height=\"150\">\r\n          "));
            // The preview report sits in a 150-pixel-high cell and fills it, because CreateReport
            // sets its height to 100 percent.
            form.AddParsedSubObject(this.repReport);
            form.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3838, 286, true));
            form.AddParsedSubObject(this.btnOk);
            form.AddParsedSubObject(new LiteralControl("</td>\r\n              <td width=\"10\">\r\n              </td>\r\n              <td align=\"center\" width=\"55\" background=\"..\\image\\button.gif\">\r\n                "));
            form.AddParsedSubObject(this.btnCancel);
            form.AddParsedSubObject(new LiteralControl("</td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n  "));
            return this.form1;
        }

        /// <summary>
        /// Shared by all plain text boxes: it applies the skin, then sets ID, CSS class and width,
        /// so callers set any other property afterwards.
        /// </summary>
        private TextBox CreateTextBox(string id, string cssClass, Unit width)
        {
            TextBox box = new TextBox();
            box.ApplyStyleSheetSkin(this);
            box.ID = id;
            box.CssClass = cssClass;
            box.Width = width;
            return box;
        }

        /// <summary>
        /// The click handler is attached here, so a button created through this helper raises its
        /// Click event on postback without further wiring.
        /// </summary>
        private LinkButton CreateLinkButton(string id, string text, System.EventHandler click)
        {
            LinkButton button = new LinkButton();
            button.ApplyStyleSheetSkin(this);
            button.ID = id;
            ((IParserAccessor)button).AddParsedSubObject(new LiteralControl(text));
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Selected and hover nodes share the same red text, and selected nodes also get a light
        /// blue background.
        /// </summary>
        private TreeView CreateStructTree()
        {
            TreeView tree = new TreeView();
            tree.ApplyStyleSheetSkin(this);
            tree.ID = "trvStruct";
            tree.Height = Unit.Percentage(100);
            tree.ImageSet = TreeViewImageSet.Simple;
            tree.NodeIndent = 10;
            tree.Width = Unit.Percentage(100);
            tree.BackColor = Color.White;
            tree.BorderWidth = Unit.Pixel(0);

            tree.ParentNodeStyle.Font.Bold = false;

            tree.HoverNodeStyle.Font.Underline = true;
            tree.HoverNodeStyle.ForeColor = Color.FromArgb(221, 85, 85);

            tree.SelectedNodeStyle.Font.Underline = true;
            tree.SelectedNodeStyle.ForeColor = Color.FromArgb(221, 85, 85);
            tree.SelectedNodeStyle.HorizontalPadding = Unit.Pixel(0);
            tree.SelectedNodeStyle.VerticalPadding = Unit.Pixel(0);
            tree.SelectedNodeStyle.BackColor = Color.FromArgb(192, 192, 255);

            tree.NodeStyle.Font.Names = new string[] { "Verdana" };
            tree.NodeStyle.Font.Size = FontUnit.Point(8);
            tree.NodeStyle.ForeColor = Color.DimGray;
            tree.NodeStyle.HorizontalPadding = Unit.Pixel(0);
            tree.NodeStyle.NodeSpacing = Unit.Pixel(0);
            tree.NodeStyle.VerticalPadding = Unit.Pixel(0);
            tree.NodeStyle.CssClass = "1";

            // Fires on the postback that follows a click on a tree node.
            tree.SelectedNodeChanged += new System.EventHandler(this.trvStruct_SelectedNodeChanged);
            return tree;
        }

        /// <summary>
        /// The Report is configured through its WebControl base for ID, skin and size, then through
        /// TitleParam for the initial header values.
        /// </summary>
        private Report CreateReport()
        {
            Report report = new Report();
            WebControl reportControl = report;
            reportControl.ApplyStyleSheetSkin(this);
            reportControl.ID = "repReport";
            reportControl.Height = Unit.Percentage(100);
            reportControl.Width = Unit.Percentage(100);

            // Sets the header parameters on the object returned by TitleParam before the report is
            // returned.
            Title titleParam = report.TitleParam;
            titleParam.DefaultColumnWidth = 15f;
            // Height gets -1 here, while IncludeHeight, RowHeight and DefaultColumnWidth get
            // positive values.
            titleParam.Height = -1f;
            titleParam.IncludeHeight = 2f;
            titleParam.RowHeight = 6f;
            return report;
        }
        #endregion
    }
}
