/*
 * Builds the whole control tree of a summary-report page in code. The tree has an HTML head and
 * one form, and the form holds name labels, a report control, a grid of conditions, a list of
 * earlier results and action buttons, with fixed markup pieces placed between them.
 * FrameworkInitialize drives it: it points the page at a string resource that is read once into a
 * static field, then calls BuildControlTree, which adds BuildHead and BuildForm in turn. Each
 * Build method creates one control, stores it in an inherited member and attaches any event
 * handler. The resource pointer has to be set before the tree is built, because three markup
 * sections are copied out of that resource by offset.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ASP
{
  /// <summary>
  /// Derives from the page class that owns the control members and event handlers used below, and
  /// implements IHttpHandler so the runtime can hand requests to it.
  /// </summary>
  public class modules_teldarel_js_汇总表_汇总表_aspx : global::LormeMexWeb_www_modules_汇总表, IHttpHandler
  {
    /// <summary>
    /// Guards stringResource so that only the first instance constructed reads the resource. Both
    /// fields are static and shared by every request in the application domain.
    /// </summary>
    private static bool initialized;
    private static object stringResource;

    public modules_teldarel_js_汇总表_汇总表_aspx()
    {
      // Sets the page's application-relative path, which the framework uses when resolving
      // relative paths for this instance.
      this.AppRelativeVirtualPath = "~/modules/teldarel_js/汇总表/汇总表.aspx";
      if (!initialized)
      {
        stringResource = this.ReadStringResource();
        initialized = true;
      }
      // ScriptTimeout is in seconds, so 30000000 lets a request run for about 347 days (30000000 /
      // 86400) before the server stops it. It is set again for every new instance.
      this.Server.ScriptTimeout = 30000000;
    }

    #region "页头"

    private HtmlTitle BuildTitle()
    {
      // The title text is added as a parsed child literal, so it renders between the title tags
      // just as written markup would.
      HtmlTitle title = new HtmlTitle();
      IParserAccessor accessor = title;
      accessor.AddParsedSubObject(new LiteralControl("汇总表"));
      return title;
    }

    private HtmlLink BuildStyleLink()
    {
      HtmlLink link = new HtmlLink();
      // The page lives in ~/modules/teldarel_js/汇总表/, so going up three levels reaches the
      // application root and the stylesheet resolves to ~/css/main.css.
      link.Href = "../../../css/main.css";
      ((IAttributeAccessor)link).SetAttribute("type", "text/css");
      ((IAttributeAccessor)link).SetAttribute("rel", "stylesheet");
      return link;
    }

    private HtmlHead BuildHead()
    {
      HtmlHead head = new HtmlHead("head");
      IParserAccessor accessor = head;
      accessor.AddParsedSubObject(BuildTitle());
      accessor.AddParsedSubObject(BuildStyleLink());
      // Appends the first resource section, at offset 0 and 1451 characters long, after the title
      // and the stylesheet link.
      accessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1451, true));
      return head;
    }

    #endregion

    #region "控件"

    /// <summary>
    /// Every control builder here follows one pattern: create the control, assign it to the
    /// inherited member so handlers can reach it, apply the skin, then set its ID and properties.
    /// </summary>
    private Label BuildReportNameLabel()
    {
      Label label = new Label();
      lbl报表名称 = label;
      // The skin is applied before ID and Text are set, so the values set below override those
      // from the page's style sheet theme.
      label.ApplyStyleSheetSkin(this);
      label.ID = "lbl报表名称";
      // Placeholder text, shown literally unless it is replaced after the tree is built.
      label.Text = "Label";
      return label;
    }

    private LinkButton BuildCopyButton()
    {
      LinkButton button = new LinkButton();
      btnCopy = button;
      button.ApplyStyleSheetSkin(this);
      button.ID = "btnCopy";
      IParserAccessor accessor = button;
      accessor.AddParsedSubObject(new LiteralControl("复制"));
      // Wiring the handler here, during tree construction, lets the framework raise it when a
      // postback names this button.
      button.Click += new EventHandler(btnCopy_Click);
      return button;
    }

    private LinkButton BuildRowGroupButton()
    {
      LinkButton button = new LinkButton();
      btn主栏设置 = button;
      button.ApplyStyleSheetSkin(this);
      button.ID = "btn主栏设置";
      IParserAccessor accessor = button;
      accessor.AddParsedSubObject(new LiteralControl("主栏分组设置"));
      return button;
    }

    private LinkButton BuildDefineTermButton()
    {
      LinkButton button = new LinkButton();
      btnDefineTerm = button;
      button.ApplyStyleSheetSkin(this);
      button.ID = "btnDefineTerm";
      IParserAccessor accessor = button;
      accessor.AddParsedSubObject(new LiteralControl("定义附加条件"));
      return button;
    }

    private Label BuildTopLeftLabel()
    {
      Label label = new Label();
      lbl左上标注 = label;
      label.ApplyStyleSheetSkin(this);
      label.ID = "lbl左上标注";
      label.Text = "Label";
      return label;
    }

    private Label BuildTopRightLabel()
    {
      Label label = new Label();
      lbl右上标注 = label;
      label.ApplyStyleSheetSkin(this);
      label.ID = "lbl右上标注";
      label.Text = "Label";
      return label;
    }

    /// <summary>
    /// Both report columns get the same settings and differ only in ColumnIndex. The alignment is
    /// the enum's default, its zero value.
    /// </summary>
    private P.StatReport.Data.Column BuildReportColumn(int columnIndex)
    {
      P.StatReport.Data.Column column = new P.StatReport.Data.Column();
      column.Align = default(P.StatReport.Data.HorizontalAlign);
      column.AllowClick = false;
      column.ColumnIndex = columnIndex;
      column.DisplayFormat = "";
      column.Width = 15f;
      return column;
    }

    private void BuildReportColumns(P.StatReport.Data.ColumnCollection columns)
    {
      // Indexes 0 and 1 give the report two columns, each 15 wide.
      columns.Add(BuildReportColumn(0));
      columns.Add(BuildReportColumn(1));
    }

    private P.StatReport.Data.Node BuildTitleNode(string name, string text)
    {
      P.StatReport.Data.Node node = new P.StatReport.Data.Node();
      node.Name = name;
      node.Text = text;
      return node;
    }

    private void BuildTitleNodes(P.StatReport.Data.NodeCollection nodes)
    {
      // Adds two title nodes in this order. Each node pairs a Name with the short Text it
      // displays.
      nodes.Add(BuildTitleNode("新节点1", "a"));
      nodes.Add(BuildTitleNode("新节点2", "b"));
    }

    private void BuildTitleParam(P.StatReport.Data.Title title)
    {
      title.DefaultColumnWidth = 15f;
      title.Height = -1f;
      title.IncludeHeight = 2f;
      title.RowHeight = 6f;
    }

    private P.StatReport.Web.Report BuildReport()
    {
      P.StatReport.Web.Report report = new P.StatReport.Web.Report();
      rep报表 = report;
      ((Control)report).ApplyStyleSheetSkin(this);
      ((Control)report).ID = "rep报表";
      ((WebControl)report).Height = new Unit(100d, UnitType.Percentage);
      ((WebControl)report).Width = new Unit(100d, UnitType.Percentage);
      // Unit.Empty leaves the row height unset on the control.
      report.RowHeight = Unit.Empty;
      BuildReportColumns(report.Columns);
      BuildTitleNodes(report.TitleNodes);
      BuildTitleParam(report.TitleParam);
      report.AlternatingItemStyle.BackColor = Color.WhiteSmoke;
      return report;
    }

    private BoundField BuildTermField(string field)
    {
      BoundField boundField = new BoundField();
      // The header repeats the field name, so any data bound to the grid must expose a field by
      // each of these names or binding fails.
      boundField.DataField = field;
      boundField.HeaderText = field;
      return boundField;
    }

    private void BuildTermColumns(DataControlFieldCollection columns)
    {
      columns.Add(BuildTermField("左括号"));
      columns.Add(BuildTermField("指标"));
      columns.Add(BuildTermField("运算符"));
      columns.Add(BuildTermField("值"));
      columns.Add(BuildTermField("右括号"));
      columns.Add(BuildTermField("逻辑"));
    }

    private GridView BuildTermGrid()
    {
      GridView grid = new GridView();
      dbgTerm = grid;
      grid.ApplyStyleSheetSkin(this);
      grid.ID = "dbgTerm";
      // With auto-generation off, the grid shows only the six bound fields added below, whatever
      // other columns the data has.
      grid.AutoGenerateColumns = false;
      grid.BackColor = Color.White;
      grid.BorderColor = Color.FromArgb(222, 223, 222);
      grid.BorderStyle = BorderStyle.None;
      grid.BorderWidth = new Unit(1d, UnitType.Pixel);
      grid.CellPadding = 4;
      grid.ForeColor = Color.Black;
      grid.GridLines = GridLines.Vertical;

      grid.FooterStyle.BackColor = Color.FromArgb(204, 204, 153);

      BuildTermColumns(grid.Columns);

      grid.RowStyle.BackColor = Color.FromArgb(247, 247, 222);

      grid.SelectedRowStyle.BackColor = Color.FromArgb(206, 93, 90);
      grid.SelectedRowStyle.Font.Bold = true;
      grid.SelectedRowStyle.ForeColor = Color.White;

      grid.PagerStyle.BackColor = Color.FromArgb(247, 247, 222);
      grid.PagerStyle.ForeColor = Color.Black;
      grid.PagerStyle.HorizontalAlign = HorizontalAlign.Right;

      grid.HeaderStyle.BackColor = Color.FromArgb(107, 105, 107);
      grid.HeaderStyle.Font.Bold = true;
      grid.HeaderStyle.ForeColor = Color.White;

      grid.AlternatingRowStyle.BackColor = Color.White;
      return grid;
    }

    private DropDownList BuildResultList()
    {
      DropDownList list = new DropDownList();
      ddl汇总结果 = list;
      list.ApplyStyleSheetSkin(this);
      list.ID = "ddl汇总结果";
      // AutoPostBack makes each change of selection post back at once and raise
      // ddl汇总结果_SelectedIndexChanged.
      list.AutoPostBack = true;
      list.SelectedIndexChanged += new EventHandler(ddl汇总结果_SelectedIndexChanged);
      return list;
    }

    private LinkButton BuildRefreshButton()
    {
      LinkButton button = new LinkButton();
      btnRefresh = button;
      button.ApplyStyleSheetSkin(this);
      button.ID = "btnRefresh";
      IParserAccessor accessor = button;
      accessor.AddParsedSubObject(new LiteralControl("刷新"));
      button.Click += new EventHandler(btnRefresh_Click);
      return button;
    }

    private LinkButton BuildTotalButton()
    {
      LinkButton button = new LinkButton();
      btnTotal = button;
      button.ApplyStyleSheetSkin(this);
      button.ID = "btnTotal";
      // The client script asks for a name, offering the current local date and time as the
      // default, and writes the answer into the NewTotalName hidden field. It returns true so the
      // postback and btnTotal_Click run. If the user cancels the prompt, it returns false and no
      // postback happens.
      button.OnClientClick = "\r\n          var AText;\r\n          var AResult;\r\n          AText = new Date();\r\n          AResult = window.prompt('请输入名称:',AText.toLocaleString());\r\n          if( AResult != null )\r\n          {\r\n            NewTotalName.value=AResult;\r\n            return true;\r\n          }\r\n          else\r\n          {\r\n            return false;\r\n          }\r\n          ";
      IParserAccessor accessor = button;
      accessor.AddParsedSubObject(new LiteralControl("汇总新的结果"));
      button.Click += new EventHandler(btnTotal_Click);
      return button;
    }

    private LinkButton BuildClearCurrentButton()
    {
      LinkButton button = new LinkButton();
      btnClearCurrent = button;
      button.ApplyStyleSheetSkin(this);
      button.ID = "btnClearCurrent";
      // confirm returns false when the user declines, which cancels the postback, so
      // btnClearCurrent_Click runs only after the user agrees.
      button.OnClientClick = "return confirm(\"你确定要清空当前的结果?\");";
      IParserAccessor accessor = button;
      accessor.AddParsedSubObject(new LiteralControl("清空当前结果"));
      button.Click += new EventHandler(btnClearCurrent_Click);
      return button;
    }

    private LinkButton BuildClearAllButton()
    {
      LinkButton button = new LinkButton();
      btnClearAll = button;
      button.ApplyStyleSheetSkin(this);
      button.ID = "btnClearAll";
      // Uses the same confirmation pattern to guard the clear-all action.
      button.OnClientClick = "return confirm(\"你确定要清空所有的汇总结果?\");";
      IParserAccessor accessor = button;
      accessor.AddParsedSubObject(new LiteralControl("清空所有结果"));
      button.Click += new EventHandler(btnClearAll_Click);
      return button;
    }

    private LinkButton BuildExportExcelButton()
    {
      LinkButton button = new LinkButton();
      btnExportExcel = button;
      button.ApplyStyleSheetSkin(this);
      button.ID = "btnExportExcel";
      IParserAccessor accessor = button;
      accessor.AddParsedSubObject(new LiteralControl("导出Excel"));
      // Export is handled on the server by btnExportExcel_Click after a normal postback.
      button.Click += new EventHandler(btnExportExcel_Click);
      return button;
    }

    private LinkButton BuildExportFZButton()
    {
      LinkButton button = new LinkButton();
      btnExportFZ = button;
      button.ApplyStyleSheetSkin(this);
      button.ID = "btnExportFZ";
      IParserAccessor accessor = button;
      accessor.AddParsedSubObject(new LiteralControl("导出方正小样"));
      button.Click += new EventHandler(btnExportFZ_Click);
      return button;
    }

    private HiddenField BuildNewTotalName()
    {
      HiddenField field = new HiddenField();
      NewTotalName = field;
      // The client script of btnTotal finds this field through its element id, so this ID has to
      // stay NewTotalName for the entered name to reach the server.
      field.ID = "NewTotalName";
      return field;
    }

    #endregion

    #region "表单"

    private HtmlForm BuildForm()
    {
      HtmlForm form = new HtmlForm();
      form1 = form;
      form.ID = "form1";
      IParserAccessor accessor = form;
      // The literal pieces in this method open and close table, row and div tags across several
      // calls. The order of the calls is the render order, so moving a control or literal would
      // break the nesting.
      accessor.AddParsedSubObject(new LiteralControl("\r\n    <table cellpadding=\"0\" cellspacing=\"0\" border=\"1\" style=\"border-collapse: collapse;\"\r\n      bgcolor=\"whitesmoke\" width=\"100%\" bordercolordark=\"#ffffff\" height=\"100%\">\r\n      <tr>\r\n        <td class=\"myTitle\">\r\n          "));
      accessor.AddParsedSubObject(BuildReportNameLabel());
      // Resource sections follow each other: 0 + 1451 = 1451 starts this one, and 1451 + 1432 =
      // 2883 starts the one added after btnDefineTerm.
      accessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1451, 1432, false));
      accessor.AddParsedSubObject(BuildCopyButton());
      accessor.AddParsedSubObject(new LiteralControl("\r\n                      "));
      accessor.AddParsedSubObject(BuildRowGroupButton());
      accessor.AddParsedSubObject(new LiteralControl("\r\n                      "));
      accessor.AddParsedSubObject(BuildDefineTermButton());
      accessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2883, 583, true));
      accessor.AddParsedSubObject(BuildTopLeftLabel());
      accessor.AddParsedSubObject(new LiteralControl("</td>\r\n                            <td align=\"right\" width=\"50%\">\r\n                              "));
      accessor.AddParsedSubObject(BuildTopRightLabel());
      accessor.AddParsedSubObject(new LiteralControl("</td>\r\n                            \r\n                          </tr>\r\n                        </table>\r\n                      </td>\r\n                    </tr>\r\n                    <tr>\r\n                      <td height=\"100%\">\r\n                        "));
      accessor.AddParsedSubObject(BuildReport());
      accessor.AddParsedSubObject(new LiteralControl("\r\n                      </td>\r\n                    </tr>\r\n                  </table>\r\n                </div>\r\n                <div id=\"divTerm\">\r\n                  "));
      accessor.AddParsedSubObject(BuildTermGrid());
      // The text before the result list says that earlier results are sorted by name.
      accessor.AddParsedSubObject(new LiteralControl("\r\n                </div>\r\n                \r\n              </td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n      <tr>\r\n        <td>\r\n          先前汇总的结果(按名称排序):"));
      accessor.AddParsedSubObject(BuildResultList());
      accessor.AddParsedSubObject(new LiteralControl("\r\n          "));
      accessor.AddParsedSubObject(BuildRefreshButton());
      accessor.AddParsedSubObject(new LiteralControl("\r\n          "));
      accessor.AddParsedSubObject(BuildTotalButton());
      accessor.AddParsedSubObject(new LiteralControl("\r\n          "));
      accessor.AddParsedSubObject(BuildClearCurrentButton());
      accessor.AddParsedSubObject(new LiteralControl("\r\n          "));
      accessor.AddParsedSubObject(BuildClearAllButton());
      accessor.AddParsedSubObject(new LiteralControl("\r\n          "));
      accessor.AddParsedSubObject(BuildExportExcelButton());
      accessor.AddParsedSubObject(new LiteralControl("\r\n          "));
      accessor.AddParsedSubObject(BuildExportFZButton());
      accessor.AddParsedSubObject(new LiteralControl("\r\n          "));
      accessor.AddParsedSubObject(BuildNewTotalName());
      accessor.AddParsedSubObject(new LiteralControl("\r\n        </td>\r\n      </tr>\r\n    </table>\r\n  "));
      return form;
    }

    private void BuildControlTree(modules_teldarel_js_汇总表_汇总表_aspx page)
    {
      // InitializeCulture runs before any control is created, so culture-dependent settings apply
      // to the whole tree.
      this.InitializeCulture();
      IParserAccessor accessor = page;
      // The doctype and the opening html tag go out first, ahead of the head and body.
      accessor.AddParsedSubObject(new LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
      accessor.AddParsedSubObject(BuildHead());
      accessor.AddParsedSubObject(new LiteralControl("\r\n<body bottommargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" scroll=\"no\" topmargin=\"0\">\r\n  "));
      accessor.AddParsedSubObject(BuildForm());
      accessor.AddParsedSubObject(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
    }

    #endregion

    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      // The pointer is set before BuildControlTree because CreateResourceBasedLiteralControl reads
      // its sections from this resource.
      this.SetStringResourcePointer(stringResource, 0);
      BuildControlTree(this);
      // Turns on request validation, so when form, query string or cookie values are read later
      // they are checked for markup-like input.
      this.Request.ValidateInput();
    }

    public override int GetTypeHashCode()
    {
      // Returns a fixed number rather than computing one, so the value is the same for every
      // instance and request.
      return 935780652;
    }

    public override void ProcessRequest(HttpContext context)
    {
      // Adds no behaviour; the whole request lifecycle comes from the base page.
      base.ProcessRequest(context);
    }
  }
}
