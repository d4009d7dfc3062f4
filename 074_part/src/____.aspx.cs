/*
 * Shows a configurable record list as a paged GridView with searching, sorting, saved conditions,
 * a category tree, column totals and per-row links, plus batch replace, delete-all, print and
 * export actions. Nearly every query is built by the PageInfo property. PageInfo rebuilds a
 * PageDataInfo on every read from the element's Params tables, the selected saved condition, the
 * filter box, the selection restriction, the session category filter and the ViewState sort and
 * page index. OnLoad must set FKeyFields first. It then applies paging buttons and, on the first
 * request or a query postback, recounts records through RefreshRecordCount before RefreshData
 * binds the grid. The print, export, replace and delete actions copy PageInfo with paging switched
 * off. Several of them hand SQL and settings to other pages through Session keys.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.Public;
using LormeMex.WebBase;
using P;
using P.Data;
using System.Net;
using Nova服务;

/// <summary>
/// 用 GridView 分页展示记录集，可以查询、排序、按部分指标展示、添加过滤条件、
/// 按类别树筛选、对数值列合计，并可成批替换、删除、打印预览和导出（Excel、CSV、MDB）。
/// 
/// 定义要素之间的联系（Process）：
///     不需要主键的 Process 显示在菜单中，需要主键的 Process 作为每行的链接显示。
///     被调用的要素如果是 RecordView 格式，参数是通过 session 传入的一个
///     RecordBrowserParam 对象，Caption 和 Term 中的 {$XXX} 部分被替换成当前行 XXX 指标的值；
///     否则参数是当前行的主键值（或 KeyFields 指定的指标值）。
///     VisibleCondition 决定此链接是否可用。
/// </summary>
public class LormeMexWeb_www_modules__common_记录列表_记录列表 : LormeMex.WebBase.ModuleBase
{
  protected HtmlTableCell thElementName;
  protected DropDownList ddlColumnName;
  protected DropDownList cmbOperator;
  protected TextBox edtFilter;
  protected DropDownList ddl限定选中;
  protected LinkButton btnSearch;
  protected DropDownList ddlTermList;
  protected LinkButton btnQueryParam;
  protected GridView dbgData;
  protected TreeView trvCategory;
  protected HtmlTableCell tdCategory;
  protected Menu meuProcess;
  protected Label lblRecordCount;
  protected Label lblPageCount;
  protected Label lbl选中;
  protected LinkButton btnPageSize;
  protected LinkButton btnUpPage;
  protected LinkButton btnDownPage;
  protected TextBox edtPageIndex;
  protected LinkButton btnJumpPage;
  protected Menu menMain;
  protected HiddenField hd选择;
  protected HiddenField hdLeftWidth;
  protected HtmlInputHidden hidPageSize;
  protected Label lbl耗时;

  protected System.Web.UI.HtmlControls.HtmlForm Form1;

  /// <summary>
  /// Captured when the page object is constructed, so the time OnPreRender shows runs from the
  /// start of this request's page lifetime to rendering.
  /// </summary>
  private long PreTick = DateTime.Now.Ticks;
  /// <summary>
  /// Filled by BindGridData. GetKeyValues, ProcessString, dbgData_RowDataBound and the print and
  /// export builders all read Data.Tables[0], so they rely on BindGridData having run earlier in
  /// the same request.
  /// </summary>
  private DataSet FData;
  /// <summary>
  /// Set in OnLoad by splitting SelectParam.KeyFields on commas, or set to an empty array when that
  /// value is empty. A Length of 0 therefore means the list has no key, and the checkboxes, replace
  /// and delete are disabled.
  /// </summary>
  private string[] FKeyFields;
  /// <summary>
  /// Rebuilt from the comma-separated hd选择 value just before each DataBind, so it reflects the
  /// checked rows while the grid binds.
  /// </summary>
  private List<string> 选择的行 = new List<string>();

  /// <summary>
  /// Per-request cache of the element's term configuration. The properties below load it lazily,
  /// and RefreshTermList reloads it.
  /// </summary>
  private LormeMex.Public.RecordBrowseTermConfig FElementTermConfig;

  /// <summary>
  /// 当前选中的条件的全部条件明细
  /// </summary>
  public LormeMex.Public.RecordBrowseTermConfig.条件明细Row[] 当前条件明细
  {
    get
    {
      // An empty SelectedValue is the "(无)" row that RefreshTermList always puts first, meaning no
      // saved condition is chosen. Callers then fall back to the element's own 取数指标 settings.
      if (ddlTermList.SelectedValue == string.Empty)
        return new LormeMex.Public.RecordBrowseTermConfig.条件明细Row[0];
      else
      {
        // The configuration is fetched from the client at most once per request, unless
        // RefreshTermList replaces it.
        if (FElementTermConfig == null)
          FElementTermConfig = LormeMexPageBase.Client.GetRecordBrowseElementConfig(this.ElementName);
        // Looks up the saved condition by the name selected in ddlTermList and returns its detail
        // rows in their stored order.
        return FElementTermConfig.条件.FindBy名称(ddlTermList.SelectedValue).Get条件明细Rows();
      }
    }
  }

  /// <summary>
  /// 当前选中的条件的全部取数指标
  /// </summary>
  public LormeMex.Public.RecordBrowseTermConfig.取数指标Row[] 当前取数指标
  {
    get
    {
      // Uses the same empty-selection rule and lazy load as 当前条件明细. Here the selected condition's
      // 取数指标 rows decide the visible columns, their order and their sort.
      if (ddlTermList.SelectedValue == string.Empty)
        return new LormeMex.Public.RecordBrowseTermConfig.取数指标Row[0];
      else
      {
        if (FElementTermConfig == null)
          FElementTermConfig = LormeMexPageBase.Client.GetRecordBrowseElementConfig(this.ElementName);
        return FElementTermConfig.条件.FindBy名称(ddlTermList.SelectedValue).Get取数指标Rows();
      }
    }
  }

  /// <summary>
  /// 计算列
  /// </summary>
  public LormeMex.Public.RecordBrowseTermConfig.计算列DataTable 计算列
  {
    get
    {
      // 计算列 belongs to the element as a whole, not to the selected condition, so it applies
      // whichever term is chosen.
      if (FElementTermConfig == null)
        FElementTermConfig = LormeMexPageBase.Client.GetRecordBrowseElementConfig(this.ElementName);
      return FElementTermConfig.计算列;
    }
  }

  /// <summary>
  /// 要显示的数据
  /// </summary>
  public DataSet Data
  {
    get { return FData; }
    set { FData = value; }
  }

  public string[] KeyFields
  {
    get { return FKeyFields; }
  }

  /// <summary>
  /// Returns the key values of row AIndex of the current page, in KeyFields order. AIndex matches
  /// GridView RowIndex because the grid is bound directly to Data.Tables[0].
  /// </summary>
  public object[] GetKeyValues(int AIndex)
  {
    object[] lValues = new object[KeyFields.Length];
    int i = 0;

    // With no rows on the page, an array of nulls of the key count is returned instead of indexing
    // a missing row.
    if (Data.Tables[0].Rows.Count == 0)
    {
      for (i = 0; i < lValues.Length; i++)
        lValues[i] = null;
    }
    else
    {
      i = 0;
      DataRow lRow = Data.Tables[0].Rows[AIndex];
      foreach (string f in KeyFields)
        lValues[i++] = lRow[f];
    }

    return lValues;
  }

  private int PageCount
  {
    // Rounds up so a partial last page counts. For example, 45 records at 20 per page gives
    // Ceiling(2.25) = 3 pages.
    get { return (int)Math.Ceiling((double)RecordCount / (double)PageInfo.PageSize); }
  }

  private int CurrentPageIndex
  {
    get
    {
      // The zero-based page index is kept in ViewState so it survives postbacks; a missing entry
      // means the first page.
      if (ViewState["CurrentPageIndex"] == null)
        return 0;
      else
        return (int)ViewState["CurrentPageIndex"];
    }
    set { ViewState["CurrentPageIndex"] = value; }
  }

  private int RecordCount
  {
    get
    {
      // Stored in ViewState by RefreshRecordCount and read by PageCount, so the page count stays
      // valid on postbacks that do not recount.
      if (ViewState["RecordCount"] == null)
        return 0;
      else
        return (int)ViewState["RecordCount"];
    }
    set { ViewState["RecordCount"] = value; }
  }

  private RecordBrowserParam RecordBrowserParam
  {
    get
    {
      // TagParam[0] is a Session key. dbgData_RowDataBound in this class shows the other side: it
      // stores a RecordBrowserParam under a new GUID and passes that GUID in the target's URL.
      if( (TagParam != null) && (TagParam.Length > 0) )
        return Session[TagParam[0].ToString()] as RecordBrowserParam;
      else
        return null;
    }
  }

  private PageDataInfo PageInfo
  {
    get
    {
      // A new object is built on every read from controls, ViewState, Session and configuration.
      // Changing a returned PageDataInfo never affects the next read, and each access repeats all
      // of this work.
      PageDataInfo lPageInfo = new PageDataInfo();
      lPageInfo.AllowPage = (bool)Params.Tables["SelectParam"].Rows[0]["AllowPage"];
      lPageInfo.KeyFields = FKeyFields;

      // A calling list's 条件 comes first in AddonsTerm. The category filter and the selection
      // restriction are then added with " and".
      if (RecordBrowserParam != null)
        lPageInfo.AddonsTerm = RecordBrowserParam.参数[0]["条件"].ToString();

      // Session["记录列表.FAddWhere"] is the category filter written by
      // trvCategory_SelectedNodeChanged and cleared on the first load.
      if (OftenFunction.SafeToString(Session["记录列表.FAddWhere"]) != string.Empty)
      {
        if (OftenFunction.SafeToString(lPageInfo.AddonsTerm) != string.Empty)
          lPageInfo.AddonsTerm = lPageInfo.AddonsTerm + " and " + Session["记录列表.FAddWhere"].ToString();
        else
          lPageInfo.AddonsTerm = Session["记录列表.FAddWhere"].ToString();
      }

      // ddl限定选中 index 0 means no restriction. Index 1 keeps only the checked rows, and any higher
      // index excludes them.
      if (ddl限定选中.SelectedIndex >= 1)
      {
        string lKeyFieldNames = string.Empty;
        string lKeyFieldValues = string.Empty;
        // The key names are joined with "+" to mirror the checkbox values, which
        // dbgData_RowDataBound builds by concatenating a row's key values with no separator.
        foreach (string f in KeyFields)
        {
          if (lKeyFieldNames == string.Empty)
            lKeyFieldNames = f;
          else
            lKeyFieldNames = lKeyFieldNames + "+" + f;
        }
        // Each checked value goes through StringFunction.SignStr, and the values are joined with
        // ",\n". With keys A and B and index 1, the result has the form "A+B in (<x>,\n<y>)".
        string[] lKeyValues = hd选择.Value.Split(',');
        foreach (string s in lKeyValues)
        {
          if (lKeyFieldValues == string.Empty)
            lKeyFieldValues = StringFunction.SignStr(s);
          else
            lKeyFieldValues = lKeyFieldValues + ",\n" + StringFunction.SignStr(s);
        }
        if (!string.IsNullOrEmpty(lPageInfo.AddonsTerm))
          lPageInfo.AddonsTerm = lPageInfo.AddonsTerm + " and\n";
        if (ddl限定选中.SelectedIndex == 1)
          lPageInfo.AddonsTerm = 
            lPageInfo.AddonsTerm + lKeyFieldNames + " in (" + lKeyFieldValues + ")";
        else
          lPageInfo.AddonsTerm =
            lPageInfo.AddonsTerm + lKeyFieldNames + " not in (" + lKeyFieldValues + ")";
      }

      // 取SQL
      // 处理手写的SQL
      lPageInfo.SQL = Params.Tables["SelectParam"].Rows[0]["SQL"].ToString();

      lPageInfo.PageSize = LormeMexPageBase.Client.PageSize;
      // Calculated columns wrap the base SQL. An entry with 表达式 "a*b" and 名称 "c" gives "select
      // *,\na*b as c\nfrom\n(<SQL>\n) ExpressColumn".
      if (this.计算列.Count > 0) 
      {
        string SelectFieldString = string.Empty;
        foreach( RecordBrowseTermConfig.计算列Row lRow in this.计算列)
        {
          SelectFieldString = SelectFieldString + lRow.表达式 + " as " + lRow.名称 + ",\n";
        }
        // Drops the trailing ",\n" left by the loop above.
        SelectFieldString = StringFunction.Left(SelectFieldString, SelectFieldString.Length - 2);
        lPageInfo.SQL = "select *,\n" + SelectFieldString + "\nfrom\n(" + lPageInfo.SQL + "\n) ExpressColumn";
      }

      lPageInfo.PageNumber = CurrentPageIndex;

      // 处理用户在form上设定的条件
      ArrayList FByUserTerms = new ArrayList();

      // Converts each detail row of the saved condition into a TermDefine. A 运算符 text not listed
      // in the switch leaves Operator at the TermDefine default.
      foreach (LormeMex.Public.RecordBrowseTermConfig.条件明细Row lRow in this.当前条件明细)
      {
        TermDefine term = new TermDefine();
        term.ColumnName = lRow.指标;
        term.LeftBracket = lRow.左括号;
        // Only "并且" gives And; any other 逻辑 text, including an empty one, gives Or.
        term.Logic = (lRow.逻辑 == "并且" ? TermDefine.LogicType.And : TermDefine.LogicType.Or);
        switch (lRow.运算符)
        {
          case "等于":
            term.Operator = TermDefine.OperatorType.EQUAL;
            break;
          case "不等于":
            term.Operator = TermDefine.OperatorType.NOT_EQUAL;
            break;
          case "大于":
            term.Operator = TermDefine.OperatorType.GREAT;
            break;
          case "大于等于":
            term.Operator = TermDefine.OperatorType.GREAT_EQUAL;
            break;
          case "小于":
            term.Operator = TermDefine.OperatorType.LESS;
            break;
          case "小于等于":
            term.Operator = TermDefine.OperatorType.LESS_EQUAL;
            break;
          case "前缀":
            term.Operator = TermDefine.OperatorType.PreFix;
            break;
          case "非前缀":
            term.Operator = TermDefine.OperatorType.NotPreFix;
            break;
          case "后缀":
            term.Operator = TermDefine.OperatorType.PostFix;
            break;
          case "非后缀":
            term.Operator = TermDefine.OperatorType.NotPostFix;
            break;
          case "包含":
            term.Operator = TermDefine.OperatorType.Include;
            break;
          case "全包含":
            term.Operator = TermDefine.OperatorType.IncludeAll;
            break;
          case "不包含":
            term.Operator = TermDefine.OperatorType.NoInclude;
            break;
          case "在列表":
            term.Operator = TermDefine.OperatorType.InList;
            break;
          case "不在列表":
            term.Operator = TermDefine.OperatorType.InMotList;
            break;
          case "为空":
            term.Operator = TermDefine.OperatorType.IsNull;
            break;
          case "不为空":
            term.Operator = TermDefine.OperatorType.IsNotNull;
            break;
        }
        term.Value = lRow.值;
        term.RightBracket = lRow.右括号;
        FByUserTerms.Add(term);
      }

      // The filter box adds a term only when an operator is chosen. The term is always joined with
      // And and uses the raw edtFilter text as its value.
      if (cmbOperator.SelectedValue.ToString() != string.Empty)
      {
        TermDefine term = new TermDefine();
        term.ColumnName = ddlColumnName.SelectedValue.ToString();
        term.LeftBracket = string.Empty;
        term.Logic = TermDefine.LogicType.And;
        switch (cmbOperator.SelectedValue.ToString())
        {
          case "等于":
            term.Operator = TermDefine.OperatorType.EQUAL;
            break;
          case "不等于":
            term.Operator = TermDefine.OperatorType.NOT_EQUAL;
            break;
          case "大于":
            term.Operator = TermDefine.OperatorType.GREAT;
            break;
          case "大于等于":
            term.Operator = TermDefine.OperatorType.GREAT_EQUAL;
            break;
          case "小于":
            term.Operator = TermDefine.OperatorType.LESS;
            break;
          case "小于等于":
            term.Operator = TermDefine.OperatorType.LESS_EQUAL;
            break;
          case "前缀":
            term.Operator = TermDefine.OperatorType.PreFix;
            break;
          case "非前缀":
            term.Operator = TermDefine.OperatorType.NotPreFix;
            break;
          case "后缀":
            term.Operator = TermDefine.OperatorType.PostFix;
            break;
          case "非后缀":
            term.Operator = TermDefine.OperatorType.NotPostFix;
            break;
          case "包含":
            term.Operator = TermDefine.OperatorType.Include;
            break;
          case "全包含":
            term.Operator = TermDefine.OperatorType.IncludeAll;
            break;
          case "不包含":
            term.Operator = TermDefine.OperatorType.NoInclude;
            break;
          case "在列表":
            term.Operator = TermDefine.OperatorType.InList;
            break;
          case "不在列表":
            term.Operator = TermDefine.OperatorType.InMotList;
            break;
          case "为空":
            term.Operator = TermDefine.OperatorType.IsNull;
            break;
          case "不为空":
            term.Operator = TermDefine.OperatorType.IsNotNull;
            break;
        }
        term.Value = edtFilter.Text;
        term.RightBracket = string.Empty;
        // Bracketing the saved terms keeps their Or logic apart from the box term. Saved T1 or T2
        // plus box term X becomes (T1 or T2) and X.
        if (FByUserTerms.Count > 0)
        {
          ((TermDefine)FByUserTerms[0]).LeftBracket += "(";
          ((TermDefine)FByUserTerms[FByUserTerms.Count - 1]).RightBracket += ")";
        }
        FByUserTerms.Add(term);
      }
      lPageInfo.Terms = FByUserTerms.ToArray(typeof(TermDefine)) as TermDefine[];

      // 取可视字段信息
      lPageInfo.VisibleFields = string.Empty;
      ArrayList FSortFields = new ArrayList();

      // The selected condition's 取数指标 rows win. Otherwise the element's own 取数指标 table supplies
      // the visible field list and the default sorts.
      if (当前取数指标.Length > 0)
      {
        foreach (LormeMex.Public.RecordBrowseTermConfig.取数指标Row lRow in this.当前取数指标)
        {
          lPageInfo.VisibleFields = lPageInfo.VisibleFields + lRow.名称 + ",";
          // "没有" means the field is not sorted, "升序" sorts ascending, and any other value sorts
          // descending. Sorts are kept in row order.
          if (lRow.排序方式 != "没有")
          {
            PageDataInfo.SortFieldDef sortfield = new PageDataInfo.SortFieldDef();
            sortfield.FieldName = lRow.名称;
            if (lRow.排序方式 == "升序")
              sortfield.SortType = PageDataInfo.SortType.Asc;
            else
              sortfield.SortType = PageDataInfo.SortType.Desc;
            FSortFields.Add(sortfield);
          }
        }
      }
      else
      {
        foreach (DataRow lRow in Params.Tables["取数指标"].Rows)
        {
          lPageInfo.VisibleFields = lPageInfo.VisibleFields + lRow["名称"].ToString() + ",";
          if (lRow["排序方式"].ToString() != "没有")
          {
            PageDataInfo.SortFieldDef sortfield = new PageDataInfo.SortFieldDef();
            sortfield.FieldName = lRow["名称"].ToString();
            if (lRow["排序方式"].ToString() == "升序")
              sortfield.SortType = PageDataInfo.SortType.Asc;
            else
              sortfield.SortType = PageDataInfo.SortType.Desc;
            FSortFields.Add(sortfield);
          }
        }
      }

      // Removes the trailing comma; an empty list stays empty.
      if (lPageInfo.VisibleFields != string.Empty)
        lPageInfo.VisibleFields = lPageInfo.VisibleFields.Substring(0, lPageInfo.VisibleFields.Length - 1);

      // A header click replaces every configured sort with one field. "Price desc" is split into
      // field "Price" by dropping the last 5 characters, " desc", and gets Desc; a value without
      // the suffix gets Asc.
      if (ViewState["SortField"] != null)
      {
        FSortFields.Clear();
        PageDataInfo.SortFieldDef sortfield = new PageDataInfo.SortFieldDef();
        if (ViewState["SortField"].ToString().EndsWith(" desc"))
        {
          sortfield.FieldName = ViewState["SortField"].ToString().Substring(0, ViewState["SortField"].ToString().Length - 5);
          sortfield.SortType = PageDataInfo.SortType.Desc;
        }
        else
        {
          sortfield.FieldName = ViewState["SortField"].ToString();
          sortfield.SortType = PageDataInfo.SortType.Asc;
        }
        FSortFields.Add(sortfield);
      }

      lPageInfo.SortFields = FSortFields.ToArray(typeof(PageDataInfo.SortFieldDef)) as PageDataInfo.SortFieldDef[];

      return lPageInfo;
    }
  }
  /// <summary>
  /// 数据加入 dbgData 显示
  /// </summary>
  private void BindGridData()
  {
    try
    {
      // The pre-service URL is built from the request's scheme, host and port, the project folder
      // and the PreWebService name, which is used twice. A name X gives
      // "<scheme>://<host>:<port>/modules/<folder>/X/X.asmx".
      if (OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["PreWebService"]) != string.Empty)
      {
        Nova服务.测试的服务 servicePre = new Nova服务.测试的服务();
        servicePre.Url = string.Format(
          "{0}/modules/{1}/{2}/{2}.asmx", 
          Context.Request.Url.Scheme + "://" + Context.Request.Url.Host + ":" + Context.Request.Url.Port.ToString(), // PC 名
          LormeMexPageBase.Client.CurrentProjectFolderName,                                              // 项目目录
          Params.Tables["SelectParam"].Rows[0]["PreWebService"].ToString());                                  // 要素名
        // One CookieContainer is kept per session, so successive pre-service calls from this user
        // share cookies.
        if (Session["WebService.CookieContainer"] == null)
          Session["WebService.CookieContainer"] = new System.Net.CookieContainer();
        servicePre.CookieContainer = Session["WebService.CookieContainer"] as CookieContainer;
        servicePre.Do();
      }
      // PreSQL runs against the configured database before every page fetch, just as
      // RefreshRecordCount runs it before counting.
      if (OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["PreSQL"]) != string.Empty)
        LormeMexPageBase.Client.ExecuteSql(OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["DatabaseName"]), Params.Tables["SelectParam"].Rows[0]["PreSQL"].ToString());
      Data = LormeMexPageBase.Client.GetPageData(OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["DatabaseName"]), PageInfo);
    }
    catch (Exception e)
    {
      // 如果是条件导致的异常，忽略掉条件再查询一次
      PageDataInfo lPageInfo = PageInfo;
      // The retry keeps AddonsTerm, so the caller, category and selection filters still apply.
      // Only the saved and box terms, the column list and the sorts are dropped.
      lPageInfo.Terms = null;
      lPageInfo.VisibleFields = null;
      lPageInfo.SortFields = null;

      // Resetting SQL to the raw SelectParam text also drops the 计算列 wrapper that PageInfo added.
      lPageInfo.SQL = Params.Tables["SelectParam"].Rows[0]["SQL"].ToString();
      Data = LormeMexPageBase.Client.GetPageData(OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["DatabaseName"]), lPageInfo);
      ShowErrorMessage("条件定义有错误，该条件已经被忽略(点击查看详细错误信息)", e.Message);
    }

    // 先删除原来的列
    for (int i = 0; i < dbgData.Columns.Count; )
    {
      // Only generated BoundField columns are removed; the index advances only when nothing was
      // removed. The fixed columns, which are the row number at cell 0, the links at cell 1 and
      // the checkbox at cell 2, are kept.
      if (dbgData.Columns[i].GetType() == typeof(BoundField))
        dbgData.Columns.RemoveAt(i);
      else
        i = i + 1;
    }

    // 可视字段序列
    List<DataRow> VisibleList = new List<DataRow>();
    // 如果定义了可视字段列表要遵从由表达式决定的顺序
    if (当前取数指标.Length == 0)
    {
      // 如果没有做出展示列的设置则展示所有的列
      foreach (DataRow lRow in Params.Tables["取数指标"].Rows)
        VisibleList.Add(lRow);
    }
    else
    {
      // 如果做出展示列的设置要按照设定展示列
      VisibleList.AddRange(当前取数指标);
    }
    // 加入列定义
    if (VisibleList.Count == 0)
    {
      // With no field settings at all, every returned column except _rownumber is shown. Int,
      // decimal, float and double columns are right-aligned.
      foreach (DataColumn lColumn in Data.Tables[0].Columns)
      {
        if (lColumn.ColumnName != "_rownumber")
        {
          BoundField lColumnDefine = new BoundField();
          lColumnDefine.DataField = lColumn.ColumnName;
          lColumnDefine.HeaderText = lColumn.ColumnName;
          lColumnDefine.SortExpression = lColumn.ColumnName;
          lColumnDefine.ItemStyle.Wrap = false;
          if ((lColumn.DataType == typeof(int))
               || (lColumn.DataType == typeof(decimal))
               || (lColumn.DataType == typeof(float))
               || (lColumn.DataType == typeof(double))
             )
            lColumnDefine.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
          dbgData.Columns.Add(lColumnDefine);
        }
      }
    }
    else
    {
      // 如果进行了显示字段设置，则遵从设置
      foreach (DataRow lRow in VisibleList)
      {
        // A configured field is shown only when its 显示 flag is true and the fetched table actually
        // has that column, so names missing from the result are skipped.
        if ((bool)lRow["显示"] && Data.Tables[0].Columns.IndexOf(lRow["名称"].ToString()) > -1)
        {
          BoundField lColumnDefine = new BoundField();
          lColumnDefine.DataField = lRow["名称"].ToString();
          lColumnDefine.HeaderText = lRow["名称"].ToString();
          lColumnDefine.SortExpression = lRow["名称"].ToString();
          lColumnDefine.ItemStyle.Wrap = false;
          if ((Data.Tables[0].Columns[lRow["名称"].ToString()].DataType == typeof(int))
               || (Data.Tables[0].Columns[lRow["名称"].ToString()].DataType == typeof(decimal))
               || (Data.Tables[0].Columns[lRow["名称"].ToString()].DataType == typeof(float))
               || (Data.Tables[0].Columns[lRow["名称"].ToString()].DataType == typeof(double))
             )
            lColumnDefine.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
          dbgData.Columns.Add(lColumnDefine);
        }
      }
    }

    // 数据加入Grid
    dbgData.DataSource = Data.Tables[0];
    // The client cache is switched on only for the duration of binding and switched off again at
    // the end of this method.
    LormeMexPageBase.Client.Cache = true; // 控件初始化时要使用打开过的缓冲
    选择的行.Clear();
    if (hd选择.Value != string.Empty)
      选择的行.AddRange(hd选择.Value.Split(','));
    dbgData.DataBind();
    // The footer, header styling and totals are set up only when the page has rows.
    if (Data.Tables[0].Rows.Count > 0)
    {
      foreach (TableCell lCell in dbgData.FooterRow.Cells)
      {
        lCell.CssClass = "GridFood";
        lCell.HorizontalAlign = HorizontalAlign.Right;
      }
      dbgData.FooterRow.Cells[0].Text = "合计";
      dbgData.FooterRow.Cells[0].HorizontalAlign = HorizontalAlign.Center;
      foreach (TableCell lCell in dbgData.HeaderRow.Cells)
        lCell.CssClass = "GridFood FixTop";
      // Cell 2 is the checkbox column, which gets its own class in place of the one set by the
      // loop above.
      dbgData.HeaderRow.Cells[2].CssClass = "FixTop td选择";
      // 对数值列做统计
      string SelectFieldString = string.Empty;
      // Generated BoundFields start at column 3, after the three fixed columns.
      for (int i = 3; i < dbgData.Columns.Count; i++)
      {
        DataColumn lColumn = Data.Tables[0].Columns[(dbgData.Columns[i] as BoundField).DataField];
        if (lColumn.ColumnName != "_rownumber")
        {
          if ((lColumn.DataType == typeof(int))
           || (lColumn.DataType == typeof(decimal))
           || (lColumn.DataType == typeof(long))
           || (lColumn.DataType == typeof(float))
           || (lColumn.DataType == typeof(double))
         )
          {
            // With System.Data.SqlClient, nulls are summed as 0 through isnull; other providers
            // get a plain sum.
            if (LormeMexPageBase.Client.GetProjectConfig().Database[0].DbProvider == "System.Data.SqlClient")
              SelectFieldString = SelectFieldString + "sum(isnull(" + lColumn.ColumnName + ",0)) as " + lColumn.ColumnName + ",\n";
            else
              SelectFieldString = SelectFieldString + "sum(" + lColumn.ColumnName + ") as " + lColumn.ColumnName + ",\n";
          }
        }
      }
      if (SelectFieldString != string.Empty)
      {
        SelectFieldString = StringFunction.Left(SelectFieldString, SelectFieldString.Length - 2);
        // Totals are computed over the whole filtered result, not just the current page, because
        // paging and sorting are switched off. With 45 matching records, the footer sums all 45
        // rows even when only 20 are shown.
        PageDataInfo lPageInfo = PageInfo;
        lPageInfo.AllowPage = false;
        lPageInfo.SortFields = null;
        DataTable lSumData = LormeMexPageBase.Client.GetDataTable(OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["DatabaseName"]),
            "select\n" + SelectFieldString + " from ( " + LormeMexPageBase.Client.GetPageSql(lPageInfo) + " ) sumdata");
        foreach (DataColumn lColumn in lSumData.Columns)
        {
          // Each total is placed in the footer cell whose BoundField has the same DataField as the
          // sum's alias.
          for (int i = 3; i < dbgData.Columns.Count; i++)
            if ((dbgData.Columns[i] as BoundField).DataField == lColumn.ColumnName)
              dbgData.FooterRow.Cells[i].Text = OftenFunction.SafeToString(lSumData.Rows[0][lColumn]);
        }
      }
    }
    LormeMexPageBase.Client.Cache = false;
  }

  /// <summary>
  /// 显示菜单和数据，并刷新记录数、页码
  /// </summary>
  private void RefreshData()
  {
    // 显示菜单
    meuProcess.Items.Clear();
    // Processes are listed in OrderNo order. Those that need a key value become per-row links in
    // dbgData_RowDataBound, and the rest become menu items here.
    foreach (DataRow lRow in Params.Tables["Process"].Select("", "OrderNo"))
    {
      if (!OftenFunction.SafeToBool(lRow["NeedKeyValue"]))
      {
        MenuItem mi = new MenuItem(lRow["DisplayLabel"].ToString(), lRow["ElementName"].ToString());
        // Processes that do not need the detail data open directly in a new window. The others
        // have no NavigateUrl, so clicking them posts back to meuProcess_MenuItemClick, which
        // passes the current SQL.
        if (!OftenFunction.SafeToBool(lRow["NeedDetailData"]))
        {
          mi.NavigateUrl = GlobalFunction.GetElementURL(lRow["ElementName"].ToString());
          mi.Target = "_blank";
        }
        meuProcess.Items.Add(mi);
      }
    }

    // 显示数据
    BindGridData();

    // 校正一些显示
    int i = ddlColumnName.SelectedIndex;
    // The column list is rebuilt from the fetched data but keeps the previous selected position,
    // not the previous value.
    ddlColumnName.Items.Clear();
    foreach (DataColumn col in Data.Tables[0].Columns)
    {
      if (col.ColumnName != "_rownumber")
        ddlColumnName.Items.Add(new ListItem(col.ColumnName, col.ColumnName));
    }
    ddlColumnName.SelectedIndex = i;
    // 刷新记录数、页码、PageSize
    if (PageInfo.AllowPage)
    {
      // With paging, the counts come from RecordCount and PageCount. Without paging, the count is
      // the number of rows actually fetched and there is one page.
      lblRecordCount.Text = "记录总数:" + RecordCount.ToString();
      lblPageCount.Text = "共" + PageCount.ToString() + "页";
      btnPageSize.Text = "每页" + PageInfo.PageSize.ToString() + "条记录";
      // hidPageSize is seeded only when empty, so a value the user entered is kept until
      // btnPageSize_Click applies it.
      if (hidPageSize.Value == string.Empty)
        hidPageSize.Value = PageInfo.PageSize.ToString();
    }
    else
    {
      lblRecordCount.Text = "记录总数:" + Data.Tables[0].Rows.Count;
      lblPageCount.Text = "共1页";
    }
  }

  /// <summary>
  /// 计算出总记录数目
  /// </summary>
  private void RefreshRecordCount(PageDataInfo APageInfo)
  {
    // 如果指定了预先的SQL要执行一下
    if (OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["PreSQL"]) != string.Empty)
      LormeMexPageBase.Client.ExecuteSql(OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["DatabaseName"]), OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["PreSQL"]));
    // Counts records with the same PageDataInfo shape used for fetching, so the pager matches the
    // filters and terms in use.
    RecordCount = LormeMexPageBase.Client.GetPageRecordCount(OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["DatabaseName"]), APageInfo);
  }

  protected override void OnLoad(EventArgs e)
  {
    base.OnLoad(e);

    dbgData.Attributes["bordercolor"] = "Silver";

    // Replace, delete-all, print preview and print design are removed when 参数 has no row or its
    // flag is false.
    if ((Params.Tables["参数"].Rows.Count == 0) || (!OftenFunction.SafeToBool(Params.Tables["参数"].Rows[0]["允许替换"])))
      if (menMain.FindItem("成批替换") != null)
        menMain.Items.Remove(menMain.FindItem("成批替换"));

    if ((Params.Tables["参数"].Rows.Count == 0) || (!OftenFunction.SafeToBool(Params.Tables["参数"].Rows[0]["允许全部删除"])))
      if (menMain.FindItem("删除全部记录") != null)
        menMain.Items.Remove(menMain.FindItem("删除全部记录"));

    if ((Params.Tables["参数"].Rows.Count == 0) || (!OftenFunction.SafeToBool(Params.Tables["参数"].Rows[0]["允许打印预览"])))
      if (menMain.FindItem("打印预览") != null)
        menMain.Items.Remove(menMain.FindItem("打印预览"));

    if ((Params.Tables["参数"].Rows.Count == 0) || (!OftenFunction.SafeToBool(Params.Tables["参数"].Rows[0]["允许打印设计"])))
      if (menMain.FindItem("打印格式设计") != null)
        menMain.Items.Remove(menMain.FindItem("打印格式设计"));

    // Unlike the items above, the export item is removed only when a 参数 row exists and 允许数据导出 is
    // false; with no 参数 row it stays.
    if ((Params.Tables["参数"].Rows.Count > 0) && (!OftenFunction.SafeToBool(Params.Tables["参数"].Rows[0]["允许数据导出"])))
      if (menMain.FindItem("导出数据") != null)
        menMain.Items.Remove(menMain.FindItem("导出数据"));

    // Mono's menu keeps the position an item was added at and posts it back: after the removals,
    // the items are added again so those positions name the items shown.
    MenuItem[] lMainItems = new MenuItem[menMain.Items.Count];
    menMain.Items.CopyTo(lMainItems, 0);
    menMain.Items.Clear();
    foreach (MenuItem lItem in lMainItems)
      menMain.Items.Add(lItem);

    // 初始化 KeyFields ，但是不能用系统关键字做变量名称
    if (Params.Tables["SelectParam"].Rows[0]["KeyFields"].ToString() == string.Empty)
      FKeyFields = new string[0];
    else
      FKeyFields = Params.Tables["SelectParam"].Rows[0]["KeyFields"].ToString().Split(',');
    
    // 根据页面按钮进行相应计算
    switch (Request.Form["__EVENTTARGET"])     // 哪个对象做了Submit
    {
      case "btnJumpPage":
        // 跳页
        int lJumpPageIndex;
        if (int.TryParse(edtPageIndex.Text, out lJumpPageIndex))
          CurrentPageIndex = Math.Max(0, Math.Min(PageCount - 1, lJumpPageIndex - 1));
        break;
      case "btnDownPage":
        // Page Down
        CurrentPageIndex = Math.Min(PageCount - 1, CurrentPageIndex + 1);
        break;
      case "btnUpPage":
        // Page Up
        CurrentPageIndex = Math.Max(0, CurrentPageIndex - 1);
        break;
    }
    // The box always shows the one-based page number of the current index.
    edtPageIndex.Text = (CurrentPageIndex + 1).ToString();

    if (!IsPostBack)
    {
      // 避免和指定的条件混淆
      Session["记录列表.FAddWhere"] = null;

      RefreshTermList();
      try
      {
        // 计算记录总数
        RefreshRecordCount(PageInfo);
      }
      catch (Exception lException)
      {
        // 如果设定的条件有错误，重新不加任何条件再执行一次查询
        PageDataInfo lPageInfo = PageInfo;
        lPageInfo.Terms = null;
        lPageInfo.VisibleFields = null;
        lPageInfo.SortFields = null;
        lPageInfo.SQL = Params.Tables["SelectParam"].Rows[0]["SQL"].ToString();
        RefreshRecordCount(lPageInfo);
        ShowErrorMessage("条件定义有错误，该条件已经被忽略(点击查看详细错误信息)", lException.Message);
      }

      // A caller-supplied 标题 overrides the element's display label, and the page title follows
      // whichever is used.
      if ((RecordBrowserParam != null) && (OftenFunction.SafeToString(RecordBrowserParam.参数[0]["标题"]) != string.Empty))
        thElementName.InnerText = RecordBrowserParam.参数[0]["标题"].ToString();
      else
        thElementName.InnerText = base.ElementDisplayLabel;

      Page.Title = thElementName.InnerText;

      // 如果指定了层次选择
      if ((Params.Tables["CategoryTree"].Rows.Count > 0)
        && (OftenFunction.SafeToBool(Params.Tables["CategoryTree"].Rows[0]["Allow"]))
        )
      {
        // 初始化 Category
        tdCategory.Visible = true;
        // 显示目录
        DataTable lCategory =
            LormeMexPageBase.Client.GetDataTable(Params.Tables["CategoryTree"].Rows[0]["SQL"].ToString());
        // The category table is stored in Session under a new GUID, and that key is kept in
        // ViewState, so trvCategory_TreeNodePopulate can expand nodes later without running the
        // tree SQL again.
        ViewState["CategoryTree.Data"] = System.Guid.NewGuid().ToString();
        Session[ViewState["CategoryTree.Data"].ToString()] = lCategory;
        List<string> returnName = new List<string>();
        List<string> returnValue = new List<string>();
        string NAME, VALUE;
        // Column 0 holds backslash-separated node values. Column 1, when present, holds the
        // display paths; otherwise column 0 is used for both.
        if (lCategory.Columns.Count >= 2)
        {
          NAME = lCategory.Columns[0].ColumnName;
          VALUE = lCategory.Columns[1].ColumnName;
        }
        else
        {
          NAME = lCategory.Columns[0].ColumnName;
          VALUE = lCategory.Columns[0].ColumnName;
        }
        // Roots are the first path segments, de-duplicated in row order. A row ("A\\B", "甲\\乙")
        // adds root value "A" with text "甲"; a later "A\\C" adds nothing.
        foreach (DataRow row in lCategory.Rows)
        {
          string valuePath = OftenFunction.SafeToString(row[NAME]);
          if (valuePath.IndexOf('\\') != -1)
            valuePath = StringFunction.Left(valuePath, valuePath.IndexOf('\\'));
          if (returnValue.IndexOf(valuePath) == -1)
          {
            returnValue.Add(valuePath);
            valuePath = OftenFunction.SafeToString(row[VALUE]);
            if (valuePath.IndexOf('\\') != -1)
              valuePath = StringFunction.Left(valuePath, valuePath.IndexOf('\\'));
            returnName.Add(valuePath);
          }
        }
        trvCategory.Nodes.Clear();
        for (int i = 0; i < returnValue.Count; i++)
        {
          // 创建一个新节点。
          TreeNode NewNode = new TreeNode();
          // 初始化存储的显示列名字文本。
          NewNode.Text = StringFunction.ClearText(returnName[i]);
          // 初始化存储的实际列值文本。
          NewNode.Value = returnValue[i];
          // 可扩充。
          NewNode.PopulateOnDemand = true;
          // 添加树形节点。
          trvCategory.Nodes.Add(NewNode);
        }
        // Sets the client-side HasCategory flag. It is registered again on postbacks below because
        // startup scripts are emitted only for the current response.
        Page.ClientScript.RegisterStartupScript(typeof(string), "_CreateSeparator_", "HasCategory = true;", true);
      }
      else
      {
        tdCategory.Visible = false;
      }
    }

    {
      // Only these postbacks rebuild the condition list and recount. Paging, sorting and menu
      // postbacks reuse the stored RecordCount.
      if ((Request.Form["__EVENTTARGET"] == "btnQueryParam")
         || (Request.Form["__EVENTTARGET"] == "btnRefresh")
         || (Request.Form["__EVENTTARGET"] == "btnSearch")
         || (Request.Form["__EVENTTARGET"] == "ddlTermList")
        )
      {
        string lTermName = ddlTermList.SelectedValue;
        // A condition name left in Session["记录列表.QueryParam.选中的条件名称"] takes precedence over the
        // dropdown and is cleared once read.
        if (OftenFunction.SafeToString(Session["记录列表.QueryParam.选中的条件名称"]) != string.Empty)
        {
          lTermName = Session["记录列表.QueryParam.选中的条件名称"].ToString();
          Session["记录列表.QueryParam.选中的条件名称"] = null;
        }
        // Rebinding clears the dropdown, so the chosen name is restored when it still exists;
        // otherwise index 0, "(无)", is selected.
        RefreshTermList();
        if (FElementTermConfig.条件.FindBy名称(lTermName) == null)
          ddlTermList.SelectedIndex = 0;
        else
          ddlTermList.SelectedValue = lTermName;
        RefreshRecordCount(PageInfo);
        // When a recount shrinks the result below the current page, the list returns to the first
        // page.
        if (CurrentPageIndex >= PageCount)
        {
          // 如果计数出错
          CurrentPageIndex = 0;
          edtPageIndex.Text = "1";
        }
      }

      // RefreshData runs on every request, so the grid is rebuilt each time. Event handlers that
      // change data call it again later.
      RefreshData();

      // The query dialog receives the element and the selected condition, URL-encoded. Returning
      // false from the click cancels the postback, so the list is reloaded only when the dialog
      // returns true.
      btnQueryParam.OnClientClick = @"

                          var aval = window.showModalDialog('QueryParam.aspx?temp='+Math.random() + '&E={$0}&C={$1}',
                                                            '' ,
                                                            'dialogHeight:550px;dialogWidth:680px;center: yes;resizable:yes;scroll:yes;'
                                                           );
                          if( aval == true )
                          { 
                            return true;
                          }
                          else
                          {
                            return false;
                          }".Replace("{$0}", Server.UrlEncode(ElementName))
       .Replace("{$1}", Server.UrlEncode(ddlTermList.SelectedValue));
      if ((Params.Tables["CategoryTree"].Rows.Count > 0)
        && (OftenFunction.SafeToBool(Params.Tables["CategoryTree"].Rows[0]["Allow"])))
      {
        Page.ClientScript.RegisterStartupScript(typeof(string), "_CreateSeparator_", "HasCategory = true;", true);
      }
    }
  }

  private void RefreshTermList()
  {
    // Reloads the configuration so newly saved conditions appear. Names are listed sorted by 名称,
    // after a leading empty "(无)" entry.
    FElementTermConfig = LormeMexPageBase.Client.GetRecordBrowseElementConfig(this.ElementName);
    ddlTermList.Items.Clear();
    DataTable lTable = new DataTable();
    lTable.Columns.Add("Name", typeof(string));
    lTable.Columns.Add("DisplayLabel", typeof(string));
    lTable.Rows.Add(new object[] { string.Empty, "(无)" });
    DataRow lNewRow;
    foreach (DataRow lRow in FElementTermConfig.条件.Select("", "名称"))
    {
      lNewRow = lTable.NewRow();
      lNewRow["Name"] = lRow["名称"];
      lNewRow["DisplayLabel"] = lRow["名称"];
      lTable.Rows.Add(lNewRow);
    }

    ddlTermList.DataSource = lTable;
    ddlTermList.DataTextField = "DisplayLabel";
    ddlTermList.DataValueField = "Name";
    ddlTermList.DataBind();
  }

  protected override void OnPreRender(EventArgs e)
  {
    // Ticks are 100 ns, so dividing by 10,000,000 gives seconds. For example, 12,345,678 ticks
    // shows "1.23秒".
    lbl耗时.Text = "耗时:" + (((decimal)(DateTime.Now.Ticks - PreTick)) / 10000000).ToString("0.00") + "秒";
    base.OnPreRender(e);
  }

  public void PageIndexChangeEvent(object sender, EventArgs e)
  {

  }

  /// <summary>
  /// 替换固定字段
  /// </summary>
  private string ProcessString(string AStr, int AIndex)
  {
    // Replaces every "{$Column}" with that column's value in row AIndex. "No.{$编号}" with 编号 = 7
    // becomes "No.7"; placeholders naming no column are left as they are.
    DataRow lRow = Data.Tables[0].Rows[AIndex];
    foreach (DataColumn Col in Data.Tables[0].Columns)
    {
      AStr = AStr.Replace("{$" + Col.ColumnName + "}", lRow[Col].ToString());
    }
    return AStr;
  }

  /// <summary>
  /// 打印格式设计
  /// </summary>
  public void PrintDesign()
  {
    // The local PageInfo hides the property. Each this.PageInfo read on the right-hand side
    // rebuilds the full query description.
    PageDataInfo PageInfo = new PageDataInfo();
    PageInfo.AllowPage = this.PageInfo.AllowPage;
    PageInfo.KeyFields = this.PageInfo.KeyFields;
    PageInfo.PageNumber = this.PageInfo.PageNumber;
    PageInfo.Terms = this.PageInfo.Terms;
    PageInfo.AddonsTerm = this.PageInfo.AddonsTerm;
    PageInfo.PageSize = this.PageInfo.PageSize;
    PageInfo.SortFields = this.PageInfo.SortFields;
    PageInfo.SQL = this.PageInfo.SQL;                
  
    // Unlike GetExportDefine, the print field list ignores the 显示 flag, so hidden configured
    // fields are included.
    PageInfo.VisibleFields = string.Empty;

    // 可视字段序列
    List<DataRow> VisibleList = new List<DataRow>();
    // 如果定义了可视字段列表要遵从由表达式决定的顺序
    if (当前取数指标.Length == 0)
    {
      // 如果没有做出展示列的设置则展示所有的列
      foreach (DataRow lRow in Params.Tables["取数指标"].Rows)
        VisibleList.Add(lRow);
    }
    else
    {
      // 如果做出展示列的设置要按照设定展示列
      VisibleList.AddRange(当前取数指标);
    }
    // 加入列定义
    if (VisibleList.Count == 0)
    {
      foreach (DataColumn lColumn in Data.Tables[0].Columns)
      {
        if (lColumn.ColumnName != "_rownumber")
          PageInfo.VisibleFields = PageInfo.VisibleFields + lColumn.ColumnName + ",";
      }
    }
    else
    {
      // 如果进行了显示字段设置，则遵从设置
      foreach (DataRow lRow in VisibleList)
      {
        if (Data.Tables[0].Columns.IndexOf(lRow["名称"].ToString()) > -1)
        {
          PageInfo.VisibleFields = PageInfo.VisibleFields + lRow["名称"].ToString() + ",";
        }
      }
    }
    if (PageInfo.VisibleFields != string.Empty)
      PageInfo.VisibleFields = PageInfo.VisibleFields.Substring(0, PageInfo.VisibleFields.Length - 1);

    // PrintDesign.aspx is opened in a new window and receives the paged SQL, the keys, the element
    // name and Params through these Session keys.
    Session["记录列表.打印格式设计.PageInfo.PageSql"] = LormeMexPageBase.Client.GetPageSql(PageInfo);
    Session["记录列表.打印格式设计.PageInfo.KeyFields"] = PageInfo.KeyFields;
    Session["记录列表.打印格式设计.ElementName"] = this.ElementName;
    Session["记录列表.打印格式设计.Params"] = Params;
    Page.ClientScript.RegisterClientScriptBlock(typeof(string), "printdesign_01",
        "window.open('PrintDesign.aspx','_blank');", true);
  }

  /// <summary>
  /// 打印预览
  /// </summary>
  public void PrintPreview()
  {
    // Preview turns paging off so every matching record is printed, with the current terms and
    // sort.
    PageDataInfo PageInfo = new PageDataInfo();
    PageInfo.AllowPage = false;
    PageInfo.KeyFields = this.PageInfo.KeyFields;
    PageInfo.PageNumber = this.PageInfo.PageNumber;
    PageInfo.Terms = this.PageInfo.Terms;
    PageInfo.AddonsTerm = this.PageInfo.AddonsTerm;
    PageInfo.PageSize = this.PageInfo.PageSize;
    PageInfo.SortFields = this.PageInfo.SortFields;
    PageInfo.SQL = this.PageInfo.SQL;

    PageInfo.VisibleFields = string.Empty;

    // 可视字段序列
    List<DataRow> VisibleList = new List<DataRow>();
    // 如果定义了可视字段列表要遵从由表达式决定的顺序
    if (当前取数指标.Length == 0)
    {
      // 如果没有做出展示列的设置则展示所有的列
      foreach (DataRow lRow in Params.Tables["取数指标"].Rows)
        VisibleList.Add(lRow);
    }
    else
    {
      // 如果做出展示列的设置要按照设定展示列
      VisibleList.AddRange(当前取数指标);
    }
    // 加入列定义
    if (VisibleList.Count == 0)
    {
      foreach (DataColumn lColumn in Data.Tables[0].Columns)
      {
        if (lColumn.ColumnName != "_rownumber")
          PageInfo.VisibleFields = PageInfo.VisibleFields + lColumn.ColumnName + ",";
      }
    }
    else
    {
      // 如果进行了显示字段设置，则遵从设置
      foreach (DataRow lRow in VisibleList)
      {
        if (Data.Tables[0].Columns.IndexOf(lRow["名称"].ToString()) > -1)
        {
          PageInfo.VisibleFields = PageInfo.VisibleFields + lRow["名称"].ToString() + ",";
        }
      }
    }
    if (PageInfo.VisibleFields != string.Empty)
      PageInfo.VisibleFields = PageInfo.VisibleFields.Substring(0, PageInfo.VisibleFields.Length - 1);

    // The preview is requested as an MDB build carrying the stored print format. Only a status
    // message is shown here.
    GetTableDefine lTableDefine = new GetTableDefine();
    lTableDefine.TableName = ElementName;
    lTableDefine.SQL = ClientBase.Current.GetPageSql(PageInfo);
    lTableDefine.KeyFields = PageInfo.KeyFields;

    byte[] lTableFormat = null;
    // The format is the 内容 of the first 打印格式 row, or null when none is stored.
    if (Params.Tables["打印格式"].Rows.Count > 0)
      lTableFormat = Params.Tables["打印格式"].Rows[0]["内容"] as byte[];
    
    ClientBase.Current.GetDataSetAsMDB(
      ElementName + "的打印预览",
      new GetTableDefine[] { lTableDefine },
      lTableFormat);
    ShowInfoMessage("你的打印预览要求已经提交，完成后系统将以短消息的方式提示");
  }

  /// <summary>
  /// 导出Excel
  /// </summary>
  public void ExportExcel()
  {
    // The export uses the filtered, sorted, unpaged definition from GetExportDefine; the page only
    // shows a status message.
    GetTableDefine lTableDefine = GetExportDefine();

    ClientBase.Current.GetDataSetAsExcel(ElementName + "导出Excel文件",
      lTableDefine);
    ShowInfoMessage("你的 导出Excel文件 要求已经提交，完成后系统将以短消息的方式提示");                  
  }

  /// <summary>
  /// 刷新
  /// </summary>
  public void btnSearchClick(object sender, EventArgs e)
  {
    // The count is refreshed before binding so the pager reflects any data changes.
    RefreshRecordCount(PageInfo);
    RefreshData();
  }

  #region Web 窗体设计器生成的代码
  /// <summary>
  /// 设计器支持所需的方法 - 不要使用代码编辑器修改
  /// 此方法的内容。
  /// </summary>
  private void InitializeComponent()
  {
  }
  #endregion

  protected void meuProcess_MenuItemClick(object sender, MenuEventArgs e)
  {
    // e.Item.Value :  要打开的要素名
    RecordBrowserCallParam lParam = new RecordBrowserCallParam();
    // SQL1 keeps the current sort and SQL2 has none; both are unpaged. They are passed with the
    // menu text and the checked key values.
    PageDataInfo PageInfo = this.PageInfo;
    PageInfo.AllowPage = false;
    string SQL1 = LormeMexPageBase.Client.GetPageSql(PageInfo);
    PageInfo.SortFields = null;
    string SQL2 = LormeMexPageBase.Client.GetPageSql(PageInfo);
    lParam.参数.Add参数Row(e.Item.Text, SQL1, SQL2, hd选择.Value);
    // The parameter object is stored under a fresh GUID in Session, and that GUID is passed in the
    // target URL.
    string ParamName = Guid.NewGuid().ToString();
    Session[ParamName] = lParam;
    Page.ClientScript.RegisterClientScriptBlock(typeof(string), "menProcess.Open",
    "window.open('" + GlobalFunction.GetElementURL(e.Item.Value, ParamName) + "');", true);
  }

  /// <summary>
  /// 导出MDB
  /// </summary>
  protected void ExportMDB()
  {
    GetTableDefine lTableDefine = GetExportDefine();

    ClientBase.Current.GetDataSetAsMDB(ElementName + "导出MDB文件",
        new GetTableDefine[] { lTableDefine },
        null);
    ShowInfoMessage("你的 导出MDB文件 要求已经提交，完成后系统将以短消息的方式提示");
  }

  private GetTableDefine GetExportDefine()
  {
    // Builds the unpaged query used by the Excel, CSV and MDB exports. It reuses the current
    // terms, filters and sort.
    PageDataInfo PageInfo = new PageDataInfo();
    PageInfo.AllowPage = false;
    PageInfo.KeyFields = this.PageInfo.KeyFields;
    PageInfo.Terms = this.PageInfo.Terms;
    PageInfo.AddonsTerm = this.PageInfo.AddonsTerm;
    PageInfo.PageNumber = this.PageInfo.PageNumber;
    PageInfo.PageSize = this.PageInfo.PageSize;
    PageInfo.SortFields = this.PageInfo.SortFields;
    PageInfo.SQL = this.PageInfo.SQL;

    PageInfo.VisibleFields = string.Empty;

    // 可视字段序列
    List<DataRow> VisibleList = new List<DataRow>();
    // 如果定义了可视字段列表要遵从由表达式决定的顺序
    if (当前取数指标.Length == 0)
    {
      // 如果没有做出展示列的设置则展示所有的列
      foreach (DataRow lRow in Params.Tables["取数指标"].Rows)
        VisibleList.Add(lRow);
    }
    else
    {
      // 如果做出展示列的设置要按照设定展示列
      VisibleList.AddRange(当前取数指标);
    }
    // 加入列定义
    if (VisibleList.Count == 0)
    {
      foreach (DataColumn lColumn in Data.Tables[0].Columns)
      {
        if (lColumn.ColumnName != "_rownumber")
          PageInfo.VisibleFields = PageInfo.VisibleFields + lColumn.ColumnName + ",";
      }
    }
    else
    {
      // 如果进行了显示字段设置，则遵从设置
      foreach (DataRow lRow in VisibleList)
      {
        // Exports include only configured fields whose 显示 is true and that exist in the fetched
        // data, the same rule the grid uses.
        if ((bool)lRow["显示"] && (Data.Tables[0].Columns.IndexOf(lRow["名称"].ToString()) > -1))
        {
          PageInfo.VisibleFields = PageInfo.VisibleFields + lRow["名称"].ToString() + ",";
        }
      }
    }
    if (PageInfo.VisibleFields != string.Empty)
      PageInfo.VisibleFields = PageInfo.VisibleFields.Substring(0, PageInfo.VisibleFields.Length - 1);

    GetTableDefine lTableDefine = new GetTableDefine();
    lTableDefine.TableName = ElementName;
    lTableDefine.DatabaseName = 
        OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["DatabaseName"]);
    // The configured database name is passed both to GetPageSql and on the returned definition.
    lTableDefine.SQL = ClientBase.Current.GetPageSql(lTableDefine.DatabaseName, PageInfo);
    lTableDefine.KeyFields = PageInfo.KeyFields;
    return lTableDefine;

  }

  /// <summary>
  /// 导出CSV
  /// </summary>
  private void ExportCSV(bool AHasHeader)
  {
    // AHasHeader decides whether the CSV gets a header row, as menMain_MenuItemClick chooses
    // between the two CSV items.
    GetTableDefine lTableDefine = GetExportDefine();

    ClientBase.Current.GetDataSetAsCSV(ElementName + "导出CSV文件",
      lTableDefine, AHasHeader);
    ShowInfoMessage("你的 导出CSV文件 要求已经提交，完成后系统将以短消息的方式提示");
  }

  /// <summary>
  /// 成批替换
  /// </summary>
  protected void Replace()
  {
    // Replace works on every record matched by the current filters, unpaged and unsorted.
    PageDataInfo PageInfo = new PageDataInfo();
    PageInfo.AllowPage = false;
    PageInfo.KeyFields = this.PageInfo.KeyFields;
    PageInfo.Terms = this.PageInfo.Terms;
    PageInfo.AddonsTerm = this.PageInfo.AddonsTerm;
    PageInfo.PageNumber = this.PageInfo.PageNumber;
    PageInfo.PageSize = this.PageInfo.PageSize;
    PageInfo.SortFields = null;
    PageInfo.SQL = this.PageInfo.SQL;

    PageInfo.VisibleFields = string.Empty;

    // Without key fields, updated rows could not be identified, so the action stops with a
    // message.
    if (PageInfo.KeyFields == null || PageInfo.KeyFields.Length == 0)
    {
      ShowInfoMessage("没有定义关键字段，不能执行此操作");
      return;
    }
    // The key fields are named Key0, Key1, ... in their order, so that Replace.aspx matches each
    // key column of the table apart.
    string lKeyFieldNames = string.Empty;
    // Keys A and B give "A as Key0,B as Key1" before the trailing comma is removed.
    for (int i = 0; i < PageInfo.KeyFields.Length; i++)
      lKeyFieldNames = lKeyFieldNames + PageInfo.KeyFields[i] + " as Key" + i + ",";
    lKeyFieldNames = lKeyFieldNames.Substring(0, lKeyFieldNames.Length - 1);
    string SelectKeysSQL =
      "select " + lKeyFieldNames + " from(" +
      LormeMexPageBase.Client.GetPageSql(OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["DatabaseName"]), PageInfo) +
      ") ReplaceKey";

    // Replace.aspx receives its key query, target table, database and the replaceable fields
    // through these Session keys.
    Session["记录列表.Replace.SelectKeysSQL"] = SelectKeysSQL;
    Session["记录列表.Replace.UpdateTableName"] = Params.Tables["SelectParam"].Rows[0]["UpdateTableName"];
    Session["记录列表.Replace.DatabaseName"] =
        OftenFunction.SafeToString(Params.Tables["SelectParam"].Rows[0]["DatabaseName"]);
    Session["记录列表.Replace.允许替换指标"] = Params.Tables["允许替换指标"];
    // A true result from the dialog posts back as btnSearch, which OnLoad treats as a query
    // postback, so the list is recounted and reloaded.
    Page.ClientScript.RegisterStartupScript(
      typeof(string),
      "Replace_01",
      @"var aval = window.showModalDialog('" +
         Request.Url.Scheme + "://" +
         Request.Url.Authority +
         ClientBase.Current.GetWebModulePath("RecordView") + @"/Replace.aspx?temp='+Math.random(),
                                          '' ,
                                          'dialogHeight:550px;dialogWidth:680px;center: yes;resizable:yes;scroll:yes;'
                                         );
       if( aval == true )
       { 
         __doPostBack('btnSearch','');
       }
       ", true);
  }

  protected void ddlTermList_SelectedIndexChanged(object sender, EventArgs e)
  {

  }

  /// <summary>
  /// 删除当前条件下的全部记录
  /// </summary>
  protected void DeleteAll()
  {
    // A key is required to tie deleted table rows to listed rows.
    if (KeyFields == null || KeyFields.Length == 0)
    {
      ShowInfoMessage("没有定义关键字段，不能执行此操作");
      return;
    }
    DataTable lKeyFieldTable =
      LormeMexPageBase.Client.GetTableColumns(Params.Tables["SelectParam"].Rows[0]["UpdateTableName"].ToString());
    // Key columns of UpdateTableName are matched by position with the list's KeyFields.
    DataRow[] lKeyColumns = lKeyFieldTable.Select("IsKey=true");

    PageDataInfo PageInfo = new PageDataInfo();
    PageInfo.AllowPage = false;
    PageInfo.KeyFields = this.PageInfo.KeyFields;
    PageInfo.Terms = this.PageInfo.Terms;
    PageInfo.AddonsTerm = this.PageInfo.AddonsTerm;
    PageInfo.PageNumber = this.PageInfo.PageNumber;
    PageInfo.PageSize = this.PageInfo.PageSize;
    PageInfo.SortFields = null;
    PageInfo.SQL = this.PageInfo.SQL;
    PageInfo.VisibleFields = string.Empty;
    // Each key column of the table is matched with the list's key field in the same place, so a
    // composite key deletes exactly the listed rows.
    string lKeyTerms = string.Empty;
    for (int i = 0; i < PageInfo.KeyFields.Length; i++)
      lKeyTerms = lKeyTerms + " and " + Params.Tables["SelectParam"].Rows[0]["UpdateTableName"].ToString() + "." +
        lKeyColumns[i]["ColumnName"] + " = DeleteKey." + PageInfo.KeyFields[i];

    // Substring(4) drops the leading " and" of the first term. Key A on table T with key column id
    // gives "delete from T where exists (select * from ( <SQL>) DeleteKey where T.id =
    // DeleteKey.A)".
    string SQL =
      "delete from " + Params.Tables["SelectParam"].Rows[0]["UpdateTableName"].ToString() + 
      " where exists (select * from ( " + LormeMexPageBase.Client.GetPageSql(PageInfo) + ") DeleteKey where" +
      lKeyTerms.Substring(4) + ")";
    LormeMexPageBase.Client.ExecuteSql(SQL);
    // Recounts and rebinds after the delete, so the pager and grid show what remains.
    RefreshRecordCount(this.PageInfo);
    RefreshData();
    ShowInfoMessage("成功删除记录");
  }

  protected void btnPageSize_Click(object sender, EventArgs e)
  {
    // Page sizes above 500 are rejected before anything is applied.
    if (int.Parse(hidPageSize.Value) > 500)
    {
      ShowInfoMessage("每页显示记录不能超过500");
      return;
    }

    // The new size is stored on the client, so later PageInfo reads pick it up through
    // LormeMexPageBase.Client.PageSize.
    LormeMexPageBase.Client.PageSize = int.Parse(hidPageSize.Value);
    RefreshRecordCount(PageInfo);
    RefreshData();
  }

  protected void menMain_MenuItemClick(object sender, MenuEventArgs e)
  {
    // Actions are chosen by the item's display Text, so these strings must match the menu's text
    // exactly.
    switch (e.Item.Text)
    {
      case "刷新":
        RefreshRecordCount(PageInfo);
        RefreshData();
        break;
      case "删除全部记录":
        DeleteAll();
        break;
      case "成批替换":
        Replace();
        break;
      case "打印预览":
        PrintPreview();
        break;
      case "打印格式设计":
        PrintDesign();
        break;
      case "导出Excel文件":
        ExportExcel();
        break;
      case "导出CSV文件":
        ExportCSV(true);
        break;
      case "导出CSV文件(无标题)":
        ExportCSV(false);
        break;
      case "导出MDB文件":
        ExportMDB();
        break;
    }
  }

  protected void dbgData_RowDataBound(object sender, GridViewRowEventArgs e)
  {
    // Handles data rows only. Cell 0 gets the overall row number: page index 2, page size 20 and
    // RowIndex 4 give 2*20+4+1 = 45.
    if (e.Row.RowType == DataControlRowType.DataRow)
    {
      // 每行有checkbox
      string keyValue = string.Empty;
      // The checkbox value is the row's key values joined with no separator, the same form
      // PageInfo matches against the "+"-joined key names.
      if (KeyFields.Length > 0)
      {
        foreach (object o in GetKeyValues(e.Row.RowIndex))
          keyValue = keyValue + OftenFunction.SafeToString(o);
        HtmlInputCheckBox chk = e.Row.Cells[2].FindControl("chk选择") as HtmlInputCheckBox;
        chk.Value = keyValue;
        chk.Attributes["onclick"] = "Check_onclick(" + chk.ClientID + "," + chk.ClientID + ".value);";
      }
      else
      {
        HtmlInputCheckBox chk = e.Row.Cells[2].FindControl("chk选择") as HtmlInputCheckBox;
        chk.Disabled = true;
      }

      // 按照页码排序号
      e.Row.Cells[0].Text = (CurrentPageIndex * PageInfo.PageSize + e.Row.RowIndex + 1).ToString();

      // <br>替换换行符
      foreach( TableCell lTableCell in e.Row.Cells) 
      {
        // Only cells without child controls are changed; the template cells holding links or the
        // checkbox are left alone.
        if( lTableCell.Controls.Count == 0 )
        {
          lTableCell.Text = lTableCell.Text.Replace("\r\n", "\n").Replace("\n", "<br>");
          // Matches of the HTML-encoded filter text are wrapped in a red span, so the highlight
          // also works on encoded cell text.
          if( edtFilter.Text != string.Empty )                          
            lTableCell.Text = lTableCell.Text.Replace("\r\n", "\n").Replace(Server.HtmlEncode(edtFilter.Text), "<span style='color:red'>"+Server.HtmlEncode(edtFilter.Text)+"</span>");
          // A tooltip is added only to the BoundField column named in 参数.悬停提示指标. Its text is
          // 悬停提示内容 with this row's {$Column} placeholders filled.
          if (dbgData.Columns[e.Row.Cells.GetCellIndex(lTableCell)] is BoundField)    
          {
            // 悬挂提示
            if ((Params.Tables["参数"].Rows.Count > 0) &&
                OftenFunction.SafeToString(Params.Tables["参数"].Rows[0]["悬停提示指标"]) ==
                (dbgData.Columns[e.Row.Cells.GetCellIndex(lTableCell)] as BoundField).DataField)
            {
              string lContent =
                  ProcessString(OftenFunction.SafeToString(Params.Tables["参数"].Rows[0]["悬停提示内容"]), e.Row.RowIndex).
                  Replace("\r\n", "\n").Replace("\n", "<br>");
              if (edtFilter.Text != string.Empty)
                lContent = lContent.Replace("\r\n", "\n").Replace(edtFilter.Text, "<span style='color:red'>" + edtFilter.Text + "</span>");
              lTableCell.ToolTip = lContent;
                
            }
          }
        }
      }
      // 加入Process的链接按钮到相应行
      foreach (DataRow lRow in Params.Tables["Process"].Select("", "OrderNo"))
      {
        // Processes that need a key value become links on every row, in OrderNo order.
        if (OftenFunction.SafeToBool(lRow["NeedKeyValue"]))
        {
          bool Visible = false;
          if (OftenFunction.SafeToString(lRow["VisibleCondition"]) == string.Empty)
          {
            Visible = true;
          }
          else
          {
            // VisibleCondition is evaluated with DataTable.Select on a one-row copy of this row,
            // so the condition sees only that row. At least one match enables the link.
            DataTable DataForVisible = Data.Tables[0].Clone();
            DataForVisible.Rows.Add(Data.Tables[0].Rows[e.Row.RowIndex].ItemArray);
            Visible = DataForVisible.Select(LormeMexPageBase.Client.ConvertSQL(lRow["VisibleCondition"].ToString())).Length > 0;
          }

          string NavigateURL;
          // Targets whose module is RecordView get a RecordBrowserParam in Session. Its Caption
          // and Term have this row's values filled, and the session key goes in the URL.
          if (LormeMexPageBase.Client.GetSqlFun("Select ModuleName from n_element where Name=" + StringFunction.SignStr(lRow["ElementName"].ToString())).ToString() == "RecordView")
          {
            RecordBrowserParam lFilter = new RecordBrowserParam();
            lFilter.参数.Add参数Row(ProcessString(lRow["Caption"].ToString(), e.Row.RowIndex), ProcessString(lRow["Term"].ToString(), e.Row.RowIndex));
            string lParam = System.Guid.NewGuid().ToString();
            Session[lParam] = lFilter;
            NavigateURL = GlobalFunction.GetElementURL(lRow["ElementName"].ToString(), lParam);
          }
          else
          {
            // A process's own KeyFields, split on commas, picks which of this row's columns are
            // passed. Without them, the list's key values are passed.
            if (OftenFunction.SafeToString(lRow["KeyFields"]) != "")
            {
              List<object> keys = new List<object>();
              DataRow lRow1 = Data.Tables[0].Rows[e.Row.RowIndex];
              foreach (string s in lRow["KeyFields"].ToString().Split(','))
              {
                keys.Add(lRow1[s]);
              }
              NavigateURL = GlobalFunction.GetElementURL(lRow["ElementName"].ToString(), keys.ToArray());
            }
            else
            {
              NavigateURL = GlobalFunction.GetElementURL(lRow["ElementName"].ToString(), GetKeyValues(e.Row.RowIndex));
            }
          }
          // " | " is inserted only when the cell already holds a link, so separators appear
          // between links and never at the ends.
          if (e.Row.Cells[1].Controls.Count > 0)
          {
            Literal lLiteral = new Literal();
            lLiteral.Text = " | ";
            e.Row.Cells[1].Controls.Add(lLiteral);
          }
          HyperLink lHyperLink = new HyperLink();
          lHyperLink.Text = lRow["DisplayLabel"].ToString();
          lHyperLink.Target = "_blank";
          lHyperLink.ForeColor = Color.Navy;
          // A link whose condition fails is still rendered, only disabled.
          lHyperLink.Enabled = Visible;
          lHyperLink.NavigateUrl = NavigateURL;
          lHyperLink.EnableViewState = false;
          e.Row.Cells[1].Controls.Add(lHyperLink);
        }
      }
    }
  }

  protected void dbgData_Sorting(object sender, GridViewSortEventArgs e)
  {
    // A second click on the same column adds " desc", and a third click compares "X desc" with
    // "X", fails and returns to ascending. The count is not refreshed because sorting does not
    // change it.
    if ((ViewState["SortField"] != null)
      && (ViewState["SortField"].ToString() == e.SortExpression)
      )
      ViewState["SortField"] = e.SortExpression + " desc";
    else
      ViewState["SortField"] = e.SortExpression;
    BindGridData();
  }

  protected void trvCategory_SelectedNodeChanged(object sender, EventArgs e)
  {
    // The selected node's ValuePath is kept in Session and becomes the category filter that
    // PageInfo adds to AddonsTerm.
    string ValuePath = trvCategory.SelectedNode.ValuePath;
    Session["记录列表.选中类别"] = ValuePath;
    // An empty path selects records whose FilterField is empty or null. Any other path selects
    // values starting with it; node "A" gives FilterField like SignStr("A%").
    if (ValuePath == string.Empty)
    {
      // 选中了全部节点
      Session["记录列表.FAddWhere"] = 
        string.Format("({0} = '' or {0} is null)", Params.Tables["CategoryTree"].Rows[0]["FilterField"]);
    }
    else
    {
      // 选中了某个节点
      Session["记录列表.FAddWhere"] = Params.Tables["CategoryTree"].Rows[0]["FilterField"].ToString()
          + " like " + StringFunction.SignStr(ValuePath + "%");
    }
    RefreshRecordCount(PageInfo);
    RefreshData();
  }

  protected override string OnClientCall(string eventArgument)
  {
    string lKeyValues = string.Empty;
    // eventArgument is a 1-based row number on the current page. Keys 3 and "x" return "3,x".
    foreach (object o in GetKeyValues(int.Parse(eventArgument) - 1))
      lKeyValues = lKeyValues + OftenFunction.SafeToString(o) + ",";
    lKeyValues = StringFunction.Left(lKeyValues, lKeyValues.Length - 1);
    return lKeyValues;
  }

  protected void trvCategory_TreeNodePopulate(object sender, TreeNodeEventArgs e)
  {
    // Uses the category table cached in Session by the first load. The ViewState key must
    // therefore still be present.
    DataTable lCategory = Session[ViewState["CategoryTree.Data"].ToString()] as DataTable;
    List<string> returnName = new List<string>();
    List<string> returnValue = new List<string>();
    string NAME, VALUE;
    if (lCategory.Columns.Count >= 2)
    {
      NAME = lCategory.Columns[0].ColumnName;
      VALUE = lCategory.Columns[1].ColumnName;
    }
    else
    {
      NAME = lCategory.Columns[0].ColumnName;
      VALUE = lCategory.Columns[0].ColumnName;
    }
    // The children of a node at depth d have their segment at position d+1, counting from 0.
    int level = e.Node.Depth + 1;
    // Only rows under this node are read, ordered by NAME. For node "A", the filter is NAME like
    // "A\%".
    DataView lView = new DataView(lCategory,
      NAME + " like " + StringFunction.SignStr(e.Node.ValuePath + "\\%"),
      NAME, DataViewRowState.CurrentRows);
    foreach (DataRowView lRow in lView)
    {
      string NameStr = OftenFunction.SafeToString(lRow[NAME]);
      string ValueStr = OftenFunction.SafeToString(lRow[VALUE]);
      int i = 0;
      // Skips the first level segments. With level 1, "A\B\C" becomes "B\C", and the cut below
      // leaves "B"; ValueStr is trimmed the same way for the display text.
      for (int j = 0; j < NameStr.Length; j++)
      {
        if (i == level)
        {
          if (j > 0)
            NameStr = StringFunction.Right(NameStr, NameStr.Length - j);
          break;
        }
        if (NameStr[j] == '\\')
          i++;
      }
      i = 0;
      for (int j = 0; j < ValueStr.Length; j++)
      {
        if (i == level)
        {
          if (j > 0)
            ValueStr = StringFunction.Right(ValueStr, ValueStr.Length - j);
          break;
        }
        if (ValueStr[j] == '\\')
          i++;
      }
      if (NameStr.IndexOf('\\') > -1)
        NameStr = StringFunction.Left(NameStr, NameStr.IndexOf('\\'));
      // Rows sharing a child segment are merged, and the first row's display text is used.
      if (returnValue.IndexOf(NameStr) == -1)
      {
        returnValue.Add(NameStr);
        if (ValueStr.IndexOf('\\') > -1)
          ValueStr = StringFunction.Left(ValueStr, ValueStr.IndexOf('\\'));
        returnName.Add(ValueStr);
      }
    }
    for (int i = 0; i < returnValue.Count; i++)
    {
      // 创建一个新节点。
      TreeNode NewNode = new TreeNode();
      // 初始化存储的显示列名字文本。
      NewNode.Text = StringFunction.ClearText(returnName[i]);
      // 初始化存储的实际列值文本。
      NewNode.Value = returnValue[i];
      // 可扩充。
      NewNode.PopulateOnDemand = true;
      // 添加树形节点。
      e.Node.ChildNodes.Add(NewNode);
    }
  }

  /// <summary>
  /// An ITemplate that fills a cell with one hyperlink per entry in Commands. The key is the link's
  /// ID and the value is its text.
  /// </summary>
  public class DataGridTemplate : ITemplate
  {
    private ListDictionary Commands;
    private ListItemType templateType;

    public DataGridTemplate(ListItemType AType, ListDictionary ACommands)
    {
      templateType = AType;
      Commands = ACommands;
    }

    void ITemplate.InstantiateIn(Control container)
    {
      Literal ldata = new Literal();


      switch (templateType)
      {
        case ListItemType.Header:
          // 不定义头
          break;
        case ListItemType.Item:
        case ListItemType.EditItem:
          int i = 0;
          (container as TableCell).Wrap = false;
          // Links are added in the ListDictionary's insertion order, each opening in a new window.
          foreach (string CommandName in Commands.Keys)
          {
            HyperLink lHyperLink = new HyperLink();
            lHyperLink.Text = Commands[CommandName].ToString();
            lHyperLink.ID = CommandName;
            lHyperLink.Target = "_blank";
            lHyperLink.ForeColor = Color.Navy;
            container.Controls.Add(lHyperLink as Control);
            // The separator goes after every link except the last, so N commands give N-1
            // separators.
            if (i != Commands.Count - 1)
            {
              Literal lLiteral = new Literal();
              lLiteral.Text = " | ";
              container.Controls.Add(lLiteral);
            }
            i++;
          }
          break;
        case ListItemType.Footer:
          // Footer cells get a fixed literal; header cells are left empty.
          ldata.Text = "<I>test</I>";
          container.Controls.Add(ldata);
          break;
      }
    }
  }
}
