/*
 * Edits named query condition sets that the page keeps in session, each a table in one DataSet
 * stored under the PageID query value plus "TermList". The drop-down lists the table names, and
 * the repeater shows the rows of the chosen table: brackets, indicator, operator, value and logic.
 * Row edits are written back to that table before OK builds the final condition string from
 * SiteVariables and closes the window. Every session key starts with the same PageID, so the
 * methods share state only through those entries, and most of them assume the term list is already
 * in session and a term is selected.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.IO;
using tabOperatorClasses;
namespace 记录列表
{
  public partial class QueryParam : System.Web.UI.Page
  {
    protected HtmlForm Form1;
    protected HtmlTableCell tdElementName;
    protected DropDownList ddlTermList;
    protected LinkButton btnAddNewTerm;
    protected LinkButton btnDeleteCurrentTerm;
    protected LinkButton btnRename;
    protected LinkButton btnCopy;
    protected LinkButton btnPaster;
    protected LinkButton btnCopyAll;
    protected LinkButton btnPasteAll;
    /// <summary>
    /// Hidden field holding the name of the term currently shown, which is read to restore the
    /// selection after a reload.
    /// </summary>
    protected HtmlInputHidden edtTermName;
    protected LinkButton btnExpressColumn;
    protected LinkButton btnAddTerm;
    protected LinkButton btnDeleteTerm;
    protected TextBox edt行号;
    protected LinkButton btnInsertTerm;
    protected Repeater dtlTerm;
    protected HtmlInputHidden edtSelectedValues;
    protected ListBox lsbAllColumn;
    protected ListBox lsbSelectedColumn;
    protected LinkButton btnOk;
    protected LinkButton btnCancel;

    /// <summary>
    /// All set-up happens only on the first request: the column list is copied from the domain
    /// list, term names and columns are loaded, the term named in edtTermName is selected, and its
    /// rows are bound.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
      if (!IsPostBack)
      {
        Page.Server.ClearError();
        lsbAllColumn.Items.Clear();
        lsbSelectedColumn.Items.Clear();
        lsbAllColumn.EnableViewState = false;
        lsbSelectedColumn.EnableViewState = false;
        // With no PageID in the query, the null string simply concatenates, so keys become bare
        // names such as "ColumnList".
        string pageid = ((QueryParam)this.Page).Request.QueryString["PageID"];
        Session[pageid + "ColumnList"] = Session[pageid + "DomainColumnList"];
        this.LoadTermListFromSession();
        LoadAllColumnListFromSession();
        string tname = edtTermName.Value;
        // IndexOf gives -1 when no drop-down item matches the stored name.
        int index = ddlTermList.Items.IndexOf(new ListItem(tname));
        ddlTermList.SelectedIndex = index;
        RefreshTerm();
      }
    }

    /// <summary>
    /// For data rows only (headers and footers are skipped), the row's list button is wired to the
    /// client function with that row's value box, e.g. index 2 gives "openDataList(
    /// row_2_edtValue,2)".
    /// </summary>
    protected void dtlTerm_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
      if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
      {
        HtmlInputButton btnList = (HtmlInputButton)e.Item.FindControl("btnList");
        if (btnList != null)
        {
          btnList.Attributes.Add("onclick", "openDataList( row_" + e.Item.ItemIndex + "_edtValue," + e.Item.ItemIndex + ")");
        }
      }
    }

    private void ClearTermList()
    {
      Session[((QueryParam)this.Page).Request.QueryString["PageID"] + "TermList"] = null;
    }

    #region 条件本身

    private void LoadTermListFromSession()
    {
      string pageid = ((QueryParam)this.Page).Request.QueryString["PageID"];

      DataSet ds = ((DataSet)Session[pageid + "TermList"]);

      ddlTermList.Items.Clear();
      foreach (DataTable dt in ds.Tables)
      {
        string tabname = dt.TableName;
        ddlTermList.Items.Add(new ListItem(tabname));
      }
    }
    /// <summary>
    /// Points the repeater at the cached table of the selected name without binding it, and returns
    /// a deep copy of the whole copy cache.
    /// </summary>
    private DataSet CopyCurrentTerm()
    {
      DataSet ds1 = (DataSet)Session[((QueryParam)this.Page).Request.QueryString["PageID"] + "CopyCacheds"];

      String tableName = ddlTermList.SelectedItem.Text;
      dtlTerm.DataSource = ds1.Tables[tableName];

      return ds1.Copy();
    }
    /// <summary>
    /// Renames a copy of the first cached table to the selected term and swaps it in, e.g. cache
    /// "A" with "B" selected leaves one table "B" holding A's rows; the session cache itself is
    /// changed.
    /// </summary>
    private DataSet PasterToCurrentTerm()
    {
      string pageid = ((QueryParam)this.Page).Request.QueryString["PageID"];
      String tableName = ddlTermList.SelectedItem.Text;
      DataSet ds1 = (DataSet)Session[pageid + "CopyCacheds"];
      DataTable dt = ds1.Tables[0].Copy();
      dt.TableName = tableName;
      ds1.Tables.RemoveAt(0);
      ds1.Tables.Add(dt);
      return ds1;
    }

    /// <summary>
    /// The selected table is copied before being added, because a DataTable can belong to only one
    /// DataSet; this keeps the cache detached from the live term list.
    /// </summary>
    private void CopyToCacheds()
    {
      string pageid = ((QueryParam)this.Page).Request.QueryString["PageID"];

      DataSet dsTemp = new DataSet();
      DataSet ds = (DataSet)Session[pageid + "TermList"];
      DataSet dsCopyCacheds = ds.Copy();
      dsTemp.Tables.Add(dsCopyCacheds.Tables[ddlTermList.SelectedItem.Text].Copy());

      Session[pageid + "CopyCacheds"] = dsTemp;
    }

    #endregion

    #region 指标列

    /// <summary>
    /// Fills the available list with the 名称 of rows whose 是用户定义 is non-null and true and whose 名称
    /// is neither "系统" nor "ID", then removes entries already chosen.
    /// </summary>
    private void LoadAllColumnListFromSession()
    {
      string pageid = ((QueryParam)this.Page).Request.QueryString["PageID"];

      tabColumnList TableColumnList = (tabColumnList)Session[pageid + "ColumnList"];
      lsbAllColumn.Items.Clear();
      DataTable dt = TableColumnList.GetListColumnTable();

      string dataTextField = "名称";

      //条件：名称<>系统&&名称<>ID&&是用户定义
      DataView cd = new DataView(dt);
      // Sorting is by 列名, so the list order follows that column rather than the displayed 名称.
      cd.Sort = "列名";
      foreach (DataRowView drv in cd)
      {
        // The IsDBNull test comes first so Convert.ToBoolean is never given DBNull, which would
        // throw.
        Boolean b_out = (!Convert.IsDBNull(drv["是用户定义"])) && System.Convert.ToBoolean(drv["是用户定义"]) && (Convert.ToString(drv["名称"]) != "系统") && (Convert.ToString(drv["名称"]) != "ID");
        if (b_out)
        {
          lsbAllColumn.Items.Add(new ListItem(drv[dataTextField].ToString()));
        }
      }
      lsbAllColumn.DataBind();

      LoadCurTermIntoList();
    }

    /// <summary>
    /// Binds the selected term's 指标 values into the chosen list, then walks the available list
    /// backwards so removals do not shift items not yet visited.
    /// </summary>
    private void LoadCurTermIntoList()
    {
      string pageid = ((QueryParam)this.Page).Request.QueryString["PageID"];
      DataSet ds = (DataSet)Session[pageid + "TermList"];
      lsbSelectedColumn.DataSource = ds.Tables[ddlTermList.SelectedItem.Text];
      lsbSelectedColumn.DataTextField = "指标";
      lsbSelectedColumn.DataValueField = "指标";
      lsbSelectedColumn.DataBind();
      // Example: available [A,B,C] and chosen [B]: i=2 keeps C, i=1 removes B, i=0 keeps A,
      // leaving [A,C].
      for (int i = lsbAllColumn.Items.Count - 1; i >= 0; i--)
      {
        if (lsbAllColumn.Items[i].Text == this.edtElementName.Text)
        {
          lsbAllColumn.Items.RemoveAt(i);
          // After RemoveAt, index i holds a different item, so the inner comparison must be
          // skipped.
          continue;
        }

        for (int j = lsbSelectedColumn.Items.Count - 1; j >= 0; j--)
        {
          if (lsbAllColumn.Items[i].Text == lsbSelectedColumn.Items[j].Text)
          {
            lsbAllColumn.Items.Remove(lsbAllColumn.Items[i]);
            break;
          }
        }

      }
    }

    /// <summary>
    /// Moves the selected chosen column back to the available list; it acts only when the request
    /// is not a postback and an item is selected.
    /// </summary>
    protected void btnToLeft_onclick()
    {
      if (!IsPostBack)
      {
        if (lsbSelectedColumn.SelectedIndex >= 0)
        {
          lsbAllColumn.Items.Add(lsbSelectedColumn.SelectedItem);
          lsbSelectedColumn.Items.Remove(lsbSelectedColumn.SelectedItem);
        }
      }
    }

    protected void btnToRight_onclick()
    {
      if (!IsPostBack)
      {
        if (lsbAllColumn.SelectedIndex >= 0)
        {
          lsbSelectedColumn.Items.Add(lsbAllColumn.SelectedItem);
          lsbAllColumn.Items.Remove(lsbAllColumn.SelectedItem);
        }
      }
    }
    #endregion
    #region 明细列

    /// <summary>
    /// Writes the repeater's control values into the selected table and stores the set back in
    /// session, then calls chushidayin.
    /// </summary>
    private void StoreCurTermToSession()
    {
      string pageid = ((QueryParam)this.Page).Request.QueryString["PageID"];

      DataSet ds = (DataSet)Session[pageid + "TermList"];
      // A copy is taken before removal so the rows survive and the table can be re-added under the
      // same name without a duplicate-name clash.
      DataTable dt = (DataTable)((DataTable)ds.Tables[ddlTermList.SelectedItem.Text]).Copy();
      ds.Tables.Remove(ddlTermList.SelectedItem.Text);

      for (int i = 0; i < dtlTerm.Items.Count; i++)
      {
        DropDownList l_cmbLeftBracket_More = (DropDownList)(dtlTerm.Items[i].FindControl("cmbLeftBracket"));

        DropDownList l_cmbColumnName = (DropDownList)(dtlTerm.Items[i].FindControl("cmbColumnName"));
        DropDownList l_cmbOperator = (DropDownList)(dtlTerm.Items[i].FindControl("cmbOperator"));
        TextBox l_edtValue = (TextBox)(dtlTerm.Items[i].FindControl("edtValue"));
        DropDownList l_edtRightBracket = (DropDownList)(dtlTerm.Items[i].FindControl("cmbRightBracket"));
        DropDownList l_edtLogic = (DropDownList)(dtlTerm.Items[i].FindControl("cmbLogic"));

        DataRow dr;
        // Existing rows are overwritten by index and missing ones appended, e.g. 2 rows and 3
        // repeater items overwrite rows 0 and 1 and add a third; rows beyond the repeater count
        // stay unchanged.
        if (i <= dt.Rows.Count - 1)
          dr = dt.Rows[i];
        else
        {
          dr = dt.NewRow();
          dt.Rows.Add(dr);
        }
        dr["左括号"] = l_cmbLeftBracket_More.SelectedValue;
        dr["指标"] = l_cmbColumnName.SelectedValue;
        dr["运算符"] = l_cmbOperator.SelectedValue;
        dr["值"] = l_edtValue.Text;
        dr["右括号"] = l_edtRightBracket.SelectedValue;
        dr["逻辑"] = l_edtLogic.SelectedValue;
        // A value typed as "&lt" is stored as "<", because the HTML round trip turns "<" into
        // "&lt;" and that text then fails when written into the VARCHAR condition attribute.
        if (l_edtValue.Text == "&lt")   // 如果是“<”,则赋值为“&lt”，由于HTML编辑后退出再回来，后台会自动转换为“&lt;” 将此值赋值给T.OA表中的条件VARCHAR类型的属性后会报错
          dr["值"] = "<";
        else
          dr["值"] = l_edtValue.Text;

        if (l_edtValue.Text == "&lt")  // 如果是“<”,则赋值为“&lt”，由于HTML编辑后退出再回来，后台会自动转换为“&lt;” 将此值赋值给T.OA表中的条件VARCHAR类型的属性后会报错
          dr["值"] = "<";
        else
          dr["值"] = l_edtValue.Text;
      }
      // The table is re-added at the end, so this term moves to the last position in the drop-down
      // the next time the list is loaded.
      ds.Tables.Add(dt);
      Session[pageid + "TermList"] = ds;
      this.chushidayin();
    }
    #endregion


    /// <summary>
    /// The condition strings are read only after PreCompile and the store have run; both non-empty
    /// gives e.g. "A" and "B" → "A|||||B", otherwise an empty condition is saved.
    /// </summary>
    protected void btnOk_Click(object sender, System.EventArgs e)
    {
      this.PreCompile();
      this.StoreCurTermToSession();

      string condition = ((SiteVariables)this.Page.Session["SiteVariables"]).TermString;
      string logTerm = ((SiteVariables)this.Page.Session["SiteVariables"]).LogTermString;
      string pageid = ((QueryParam)this.Page).Request.QueryString["PageID"];

      if (condition != "" && logTerm != "")
      {
        string fullCondition = condition + "|||||" + logTerm;
        Session[pageid + "RecordViewCondition"] = fullCondition;
        this.chushiaaaa03 = fullCondition;
      }
      else
      {
        Session[pageid + "RecordViewCondition"] = "";
        this.chushiaaaa03 = "";
      }
      // The term list is cleared once the condition is saved, so a later load needs it set again.
      Session[pageid + "TermList"] = null;
      Page.Response.Write("<script type='text/javascript'>window.close(); </script>");
    }

    #region 功能按钮

    protected void btnCancel_Click(object sender, System.EventArgs e)
    {
      string params_1 = "'',window.close();";
      // The comma in the script sets returnValue to '' and then calls window.close() in the same
      // statement.
      Page.RegisterStartupScript("Returnvalue", "<script language=javascript>window.returnValue=" + params_1 + "</script>");
    }

    /// <summary>
    /// Finds the row whose delete button raised the event by comparing control references.
    /// </summary>
    protected void btnDeleteTerm_Click(Object sender, EventArgs e)
    {
      // The loop visits every item, so a button in any row can be matched.
      for (int i = 0; i < dtlTerm.Items.Count; i++)
      {
        LinkButton btnButton = (LinkButton)(dtlTerm.Items[i].FindControl("btnDeleteTerm"));
        if (btnButton == (LinkButton)sender)
        {
          DataSet ds = (DataSet)((QueryParamBase)this.Page).Session[((QueryParam)this.Page).Request.QueryString["PageID"] + "TermList"];
          DataTable tableName = ds.Tables[ddlTermList.SelectedItem.Text];
          // Each later row's values are shifted up one place, then the chosen data row is removed,
          // so the row count drops by exactly one.
          for (int j = i; j < dtlTerm.Items.Count - 1; j++)
          {
            DropDownList LeftBracket = (DropDownList)(dtlTerm.Items[j].FindControl("cmbLeftBracket"));
            DropDownList ColumnName = (DropDownList)(dtlTerm.Items[j].FindControl("cmbColumnName"));
            DropDownList Operator = (DropDownList)(dtlTerm.Items[j].FindControl("cmbOperator"));
            TextBox Value = (TextBox)(dtlTerm.Items[j].FindControl("edtValue"));
            DropDownList RightBracket = (DropDownList)(dtlTerm.Items[j].FindControl("cmbRightBracket"));
            DropDownList Logic = (DropDownList)(dtlTerm.Items[j].FindControl("cmbLogic"));

            // Example: 4 rows and i=1 gives controls 1 and 2 the values of rows 2 and 3; then row
            // 1 is removed, leaving 3.
            DataRow row = tableName.Rows[j + 1];

            Value.Text = row["值"].ToString();
            Operator.SelectedValue = row["运算符"].ToString();
            LeftBracket.SelectedValue = row["左括号"].ToString();
            ColumnName.SelectedValue = row["指标"].ToString();
            RightBracket.SelectedValue = row["右括号"].ToString();
            Logic.SelectedValue = row["逻辑"].ToString();
          }
          tableName.Rows.RemoveAt(i);
          if (tableName.DataSet != ds)
            ds.Tables.Add(tableName);
          Session[((QueryParam)this.Page).Request.QueryString["PageID"] + "TermList"] = ds;
          // Rebinding rebuilds the repeater from the shortened table.
          this.RefreshTerm();
        }
      }
    }
    /// <summary>
    /// Page objects are created per request, so this flag starts false on each request and is set
    /// only after a row is added.
    /// </summary>
    bool firstLoad = false;

    /// <summary>
    /// The new empty row is always appended at the end of the selected term, whichever row's add
    /// button was pressed.
    /// </summary>
    protected void btnAddTerm_Click(Object sender, EventArgs e)
    {
      for (int i = 0; i < dtlTerm.Items.Count; i++)
      {
        LinkButton btnButton = (LinkButton)(dtlTerm.Items[i].FindControl("btnAddTerm"));
        if (btnButton == (LinkButton)sender)
        {
          DataSet ds = (DataSet)((QueryParamBase)this.Page).Session[((QueryParam)this.Page).Request.QueryString["PageID"] + "TermList"];

          DataTable tableName = ds.Tables[ddlTermList.SelectedItem.Text];
          DataRow newRow = tableName.NewRow();
          tableName.Rows.Add(newRow);
          // The table is added to the set only if it does not already belong to it, before the session is updated.
          if (tableName.DataSet != ds)
            ds.Tables.Add(tableName);
          Session[((QueryParam)this.Page).Request.QueryString["PageID"] + "TermList"] = ds;
          this.RefreshTerm();
          this.firstLoad = ((QueryParam)this.Page).IsPostBack;
        }
      }


    }

    #endregion

    #region 重绘方法
    /// <summary>
    /// Binds the repeater to the selected table; any exception other than NotSupportedException
    /// propagates to the caller.
    /// </summary>
    private void RefreshTerm()
    {
      string pageid = ((QueryParam)this.Page).Request.QueryString["PageID"];

      DataSet ds = (DataSet)Session[pageid + "TermList"];
      dtlTerm.DataSource = ds.Tables[ddlTermList.SelectedItem.Text];
      try
      {
        dtlTerm.DataBind();
      }
      catch (System.NotSupportedException e)
      { } //不支持增加空行
    }

    #endregion

    #region XML处理
    /// <summary>
    /// Loads the selected term's definition through MetadataProvider, falling back to a generated
    /// default, and replaces the session term list with the parsed XML.
    /// </summary>
    private void LoadElementFromXml()
    {
      string pageid = ((QueryParam)this.Page).Request.QueryString["PageID"];
      tabMetadataProvider l_tabMetadataProvider = ((QueryParam)this.Page).MetadataProvider;
      String xml = "";

      edtTermName.Value = ddlTermList.SelectedItem.Text;
      tabDeclareObject l_tabDeclareObject = l_tabMetadataProvider.GetDefine(0, ".\\OA\\条件集\\", edtTermName.Value, 102);
      xml = l_tabDeclareObject.XmlDeclare;


      if (xml == null)
      {
        // Example: term "T1" and element "E" give
        // <NewDataSet><T1><E></E></T1><T1>条件测试</T1></NewDataSet>.
        xml = "<?xml version='1.0' encoding='GB2312' standalone='yes'?>"
          + "<NewDataSet>"
          + "<" + edtTermName.Value + ">"
          + "<" + edtElementName.Text + ">"
          + "</" + edtElementName.Text + ">"
          + "</" + edtTermName.Value + ">"
          + "<" + edtTermName.Value + ">条件测试</" + edtTermName.Value + ">"
          + "</NewDataSet>";
      }
      // An empty definition leaves the session and controls untouched.
      if (xml != "")
      {
        DataSet ds = new DataSet();

        StringReader stream = new StringReader(xml);
        XmlReaderSettings settings = new XmlReaderSettings();
        // DTD processing is prohibited and no resolver is set, so the reader neither processes a
        // DTD nor fetches external resources.
        settings.ProhibitDtd = true;
        settings.XmlResolver = null;
        ds.ReadXml(XmlReader.Create(stream, settings));

        Session[pageid + "TermList"] = ds;


        edtTermName.Value = ddlTermList.SelectedItem.Text;

        this.LoadTermListFromSession();
        // Reselects the term by name after the reload; the loop stops at the first match.
        for (int i = 0; i < ddlTermList.Items.Count; i++)
        {
          if (ddlTermList.Items[i].Text == this.edtTermName.Value)
          {
            ddlTermList.SelectedIndex = i;
            break;
          }
        }
        RefreshTerm();
      }
    }

    #endregion

    #region 后台加载前台的数，并为前台功能栏添加功能
    /// <summary>
    /// Records the newly chosen term name and rebinds the repeater to that term's rows.
    /// </summary>
    protected void ddlTermList_SelectedIndexChanged(object sender, EventArgs e)
    {

      edtTermName.Value = ddlTermList.SelectedItem.Text;
      RefreshTerm();
    }

    #endregion
  }
}
