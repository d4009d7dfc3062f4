/*
 * Drives a condition-editing page for one list element, named by the query string "E": it loads
 * that element's named conditions, their rule rows and their chosen output columns, then lets the
 * user edit, copy and save them. The working config (ElementTermConfig) and the column list are
 * kept in Session between requests, and the current condition name is kept in ViewState. On first
 * load LoadParams builds everything from the server. On each postback OnLoad restores the session
 * copies, reads back what the user typed and rebinds before any button handler runs. Handlers
 * change the config, call SaveData and rebind, and btnOk_Click finally prunes empty entries and
 * writes the config back to the server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;

using LormeMex.WebBase;
using LormeMex.Public;

namespace 记录列表
{
    public partial class QueryParam :LormeMexPageBase, IRequiresSessionState
    {
        #region 变量

        /// <summary>
        /// Working copy of the element's condition config; filled by LoadParams and restored from
        /// Session on every postback.
        /// </summary>
        LormeMex.Public.RecordBrowseTermConfig ElementTermConfig;

        //以本数据集为显示依据，以免保存工作元素时的时间差问题
        public DataSet ColumnList;
        string ElementName;

        #endregion

        #region 初始化

        /// <summary>
        /// Stores both working objects under page-specific Session keys; every handler that changes
        /// the config calls this before rebinding, so the next postback restores the latest state.
        /// </summary>
        private void SaveData()
        {
            this.Session["记录列表.QueryParam.ElementConfig"] = ElementTermConfig;
            this.Session["记录列表.QueryParam.ColumnList"] = ColumnList;
        }

        #endregion

        #region Properties
        

        private LormeMex.Public.RecordBrowseTermConfig.条件明细Row[] 当前条件明细
        {
            // Rule rows that belong to the condition whose name is held in ViewState.
            get { return ElementTermConfig.条件.FindBy名称(当前条件名称).Get条件明细Rows(); }
        }

        private LormeMex.Public.RecordBrowseTermConfig.取数指标Row[] 当前取数指标
        {
            get { return ElementTermConfig.条件.FindBy名称(当前条件名称).Get取数指标Rows(); }
        }

        private string 当前条件名称
        {
            get { return ViewState["当前条件名称"].ToString(); }
            set { ViewState["当前条件名称"] = value; }
        }

        #endregion

        #region 数据绑定

        /// <summary>
        /// Binds the rule repeater for the current condition; if it has no rule rows, one blank row
        /// (empty column, operator 包含, logic 并且) is added first, so the page always shows at least
        /// one row.
        /// </summary>
        private void BindTermToControl()
        {
            // Starts at the current row count, so the loop body runs once when there are no rows
            // and not at all otherwise.
            for (int i = 当前条件明细.Length; i < 1; i++)
            {
                RecordBrowseTermConfig.条件明细Row NewTerm = ElementTermConfig.条件明细.New条件明细Row();
                NewTerm.指标 = string.Empty;
                NewTerm.值 = string.Empty;
                NewTerm.左括号 = string.Empty;
                NewTerm.右括号 = string.Empty;
                NewTerm.条件名称 = 当前条件名称;
                NewTerm.运算符 = "包含";
                NewTerm.逻辑 = "并且";
                ElementTermConfig.条件明细.Add条件明细Row(NewTerm);
            }

            dtlTerm.DataSource = 当前条件明细;
          
            try
            {
                dtlTerm.DataBind();
            }
            catch (Exception Ex)
            {
                ShowErrorMessage(Ex.Message);
            }
        }
 
        /// <summary>
        /// Fills the two column list boxes and the hidden field edtSelectedValues; the client edits
        /// that field, and GetColumnControlData reads it back.
        /// </summary>
        private void BindColumnToControl()
        {
            DataSet StructCache = Session["记录列表.QueryParam.StructCache"] as DataSet;

            DataView ColumnView;
            // A condition with its own column rows shows those; otherwise the element's default
            // columns stored by LoadParams are shown.
            if (当前取数指标.Length > 0)
                ColumnView = new DataView(ElementTermConfig.取数指标,
                                        "条件名称=" + P.StringFunction.SignStr(当前条件名称),
                                        "",
                                        DataViewRowState.CurrentRows);
            else
                ColumnView = new DataView((Session["记录列表.QueryParam.缺省取数指标"] as DataSet).Tables[0],
                                        "",
                                        "",
                                        DataViewRowState.CurrentRows);


            lsbAllColumn.Items.Clear();
            
            // Offers each column of the schema-only result that is not already selected.
            foreach (DataColumn tmpColumn in StructCache.Tables[0].Columns)
            {
                bool HaveValue = false;
                foreach (DataRowView tmpRow in ColumnView)
                {
                    if (tmpRow.Row["名称"].ToString() == tmpColumn.ColumnName)
                    {
                        HaveValue = true;
                        break;
                    }
                }

                if (!HaveValue)
                    lsbAllColumn.Items.Add(tmpColumn.ColumnName);
            }

            lsbSelectedColumn.Items.Clear();
            edtSelectedValues.Value = string.Empty;
            foreach (DataRowView tmpRow in ColumnView)
            {
                DataRow Row = tmpRow.Row;
                
                // Selected columns that no longer exist in the query result are skipped and so
                // drop out of the hidden field.
                if (StructCache.Tables[0].Columns.IndexOf(Row["名称"].ToString()) >= 0)
                {
                    string ShowValue = EncodeValue(Row["名称"].ToString(),
                                                    (bool)Row["显示"] ? "√" : "×",
                                                    Row["排序方式"].ToString() == "没有" ? "　" :
                                                    Row["排序方式"].ToString() == "升序" ? "↑" : "↓");

                    lsbSelectedColumn.Items.Add(ShowValue);
                    // Builds a comma-joined list, so GetColumnControlData can split it on ','; a
                    // column name containing a comma would therefore be split apart.
                    if (edtSelectedValues.Value == string.Empty)
                        edtSelectedValues.Value = ShowValue;
                    else
                        edtSelectedValues.Value += "," + ShowValue;
                }
            }

        }

        /// <summary>
        /// Rebinds the condition drop-down, sorted by name; the name is both text and value, so
        /// selection works by name.
        /// </summary>
        private void RefreshTermList()
        {
            DataView TermView = new DataView(ElementTermConfig.条件,
                                            "",
                                            "名称",
                                            DataViewRowState.CurrentRows);
            ddlTermList.DataSource = TermView;
            ddlTermList.DataTextField = "名称";
            ddlTermList.DataValueField = "名称";
            ddlTermList.DataBind();

        }

        /// <summary>
        /// Rebuilds all page state from the server: the element's query, default columns and
        /// condition config. It runs on first load, after the computed-column dialog and after a
        /// full paste.
        /// </summary>
        private void LoadParams()
        {
            ElementName = Request.QueryString["E"];
            string CurrentTerm = Request.QueryString["C"];


            DataSet ElementParam = Client.GetElementParam(ElementName);

            //联接对象
            string DatabaseName = (P.OftenFunction.SafeToString(ElementParam.Tables["SelectParam"].Rows[0]["DatabaseName"]));

            //取数语句
            string QueryString = (ElementParam.Tables["SelectParam"].Rows[0]["SQL"].ToString());
            // Keeps the unwrapped query so the fallback below can run without the computed
            // columns.
            string DebugQueryString = QueryString;

            //缺省取数指标件
            DataSet AllColumnDefine = new DataSet();
            // A copy of the default column table is kept in Session; BindColumnToControl and
            // btnOk_Click read it later.
            AllColumnDefine.Tables.Add(ElementParam.Tables["取数指标"].Copy());
            Session["记录列表.QueryParam.缺省取数指标"] = AllColumnDefine;

            //条件定义
            ElementTermConfig = Client.GetRecordBrowseElementConfig(ElementName);


            //创建外壳将计算列加入其中
            if (ElementTermConfig.计算列.Count > 0)
            {
                // For 计算列 rows (a+b, 合计) and (c, d) this builds "a+b as 合计,\nc as d,\n"; Left then
                // drops the trailing ",\n".
                string Express = string.Empty;
                foreach (RecordBrowseTermConfig.计算列Row tmpRow in ElementTermConfig.计算列)
                {
                    Express += tmpRow.表达式 + " as " + tmpRow.名称 + ",\n";
                }

                //取消掉末尾字符
                Express = P.StringFunction.Left(Express, Express.Length - 2);

                // Wraps the query so that the computed columns appear beside the original ones, as
                // "select *,\n<exprs>\nfrom\n(<query>\n) ExpressColumn".
                QueryString =   "select *,\n"
                               + Express + "\n"
                               + "from\n("
                               + QueryString + "\n"
                               + ") ExpressColumn";
               
            }

            // Guarantees at least one condition, so ElementTermConfig.条件[0] below exists.
            if (ElementTermConfig.条件.Count == 0)
            {
                ElementTermConfig.条件.Add条件Row("新条件");
                ElementTermConfig.AcceptChanges();
            }

            RefreshTermList();

            // The query string "C" chooses the starting condition; without it the first condition
            // is used.
            if (string.IsNullOrEmpty(CurrentTerm)) //没有条件参数
                当前条件名称 = ElementTermConfig.条件[0].名称;
            else
                当前条件名称 = CurrentTerm;
            
            //执行查询，获得字段列表
            DataSet ColumnField;
            try
            {
              // The where 1=2 filter returns no rows, only the column schema, which is all the
              // page needs.
              ColumnField = ClientBase.Current.GetDataSet(P.OftenFunction.SafeToString(DatabaseName), "select * from (" + QueryString + ") QueryParam where 1=2");
            }
            catch (Exception Ex)
            {
                this.ShowErrorMessage(Ex.Message);
                // If the wrapped query fails, the error is shown and the schema is read from the
                // original query, so the computed columns are then missing from the lists.
                ColumnField = ClientBase.Current.GetDataSet(P.OftenFunction.SafeToString(DatabaseName), "select * from (" + DebugQueryString + ") QueryParam where 1=2");
            }

            //加工成符合要求的字段列表
            ColumnList = new DataSet();

            // Single-column table "指标列表" of selectable column names, exposed as ColumnList.
            DataTable ElementColumn = new DataTable("指标列表");
            ElementColumn.Columns.Add("名称", typeof(string));
            ColumnList.Tables.Add(ElementColumn);

            DataRowCollection Rows = ElementColumn.Rows;
            // First row has a null 名称, placed ahead of the query's column names.
            Rows.Add(new object[1]);
            foreach (DataColumn tmpColumn in ColumnField.Tables[0].Columns)
            {
                DataRowCollection TempRows = ElementColumn.Rows;
                TempRows.Add(new object[] { tmpColumn.ColumnName });
            }

            //对比执行显示
            Session["记录列表.QueryParam.StructCache"] = ColumnField;
            // State is saved before binding, so a postback can restore it even if binding shows an
            // error.
            this.SaveData();

            this.BindTermToControl();
            this.BindColumnToControl();

        }

        #endregion

        #region 重载

        /// <summary>
        /// Runs before the control event handlers, so the handlers always see the config with the
        /// user's latest edits already applied.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ElementName = Request.QueryString["E"];
            
            tdElementName.InnerText = ElementName + " 的检索参数设置";

            //按是否存储剪贴板设置copy按钮状态
            btnPaster.Enabled = (Session["条件定义.复制.数据"] != null);
            btnPasteAll.Enabled = (Session["工作元素.模板复制.数据"] != null);

            if (!IsPostBack)
            {
                //数据初始化
                btnExpressColumn.OnClientClick = @"

                          var aval = window.showModalDialog('ExpressColumn.aspx?temp='+Math.random() + '&E={$0}',
                                                            '' ,
                                                            'dialogHeight:500px;dialogWidth:600px;center: yes;resizable:yes;scroll:no;'
                                                           );
                          if( aval == true )
                          { 
                            return true;
                          }
                          else
                          {
                            return false;
                          }".Replace("{$0}", Server.UrlEncode(ElementName));

                LoadParams();
            }
            else
            {
                // Postback path: restore from Session, read the repeater rows without deleting
                // empty ones, rebuild the current column rows from the hidden field, save, and
                // rebind.
                ElementTermConfig = Session["记录列表.QueryParam.ElementConfig"] as LormeMex.Public.RecordBrowseTermConfig;
                ColumnList = Session["记录列表.QueryParam.ColumnList"] as DataSet;

                GetTermControlData(false);
                GetColumnControlData();
                SaveData();
                BindTermToControl();
                BindColumnToControl();
            }
        }

        #endregion
        #region 内部函数定义


        private void InitializeComponent()
        {

        }
        /// <summary>
        /// Copies each repeater row's controls into the rule row with the same index; this relies
        /// on the repeater having been bound to 当前条件明细 in the same order on the previous request.
        /// </summary>
        private void GetTermControlData(bool bDeleteEmptyRow)
        {
            System.Collections.ArrayList EmptyRows = new System.Collections.ArrayList();
            //逐行取出
            foreach (RepeaterItem Item in dtlTerm.Items)
            {
                DropDownList cmbLeftBracket = Item.FindControl("cmbLeftBracket") as DropDownList;
                DropDownList cmbRightBracket = Item.FindControl("cmbRightBracket") as DropDownList;
                DropDownList cmbColumnName = Item.FindControl("cmbColumnName") as DropDownList;

                DropDownList cmbOperator = Item.FindControl("cmbOperator") as DropDownList;
                TextBox edtValue = Item.FindControl("edtValue") as TextBox;
                DropDownList cmbLogic = Item.FindControl("cmbLogic") as DropDownList;

                RecordBrowseTermConfig.条件明细Row Row = 当前条件明细[Item.ItemIndex];

                Row.左括号 = cmbLeftBracket.SelectedValue;
                Row.右括号 = cmbRightBracket.SelectedValue;

                Row.指标 = cmbColumnName.SelectedValue;

                Row.运算符 = cmbOperator.SelectedValue;
                Row.值 = edtValue.Text;

                Row.逻辑 = cmbLogic.SelectedValue;

                //check empty
                if (cmbColumnName.SelectedValue == string.Empty ||
                        (cmbColumnName.SelectedValue != string.Empty && edtValue.Text == string.Empty && (cmbOperator.SelectedValue == "包含" || cmbOperator.SelectedValue == string.Empty)))
                {
                    EmptyRows.Add(Row);
                }
            }

            //删除空行
            if (bDeleteEmptyRow)
            {
                foreach (DataRow Row in EmptyRows)
                {
                    Row.Delete();
                }
            }
        }

        /// <summary>
        /// Replaces the current condition's column rows with those encoded in edtSelectedValues.
        /// Rows.Remove drops them outright instead of marking them deleted. An empty field leaves
        /// the condition with no column rows, and the page then shows the defaults.
        /// </summary>
        private void GetColumnControlData()
        {
            //删除已有的列
            foreach (DataRow Row in ElementTermConfig.条件.FindBy名称(当前条件名称).Get取数指标Rows())
            {
                ElementTermConfig.取数指标.Rows.Remove(Row);
            }

            //存储取数指标
            if (edtSelectedValues.Value != string.Empty)
            {
                foreach (string str in edtSelectedValues.Value.Split(new char[] { ',' }))
                {
                    RecordBrowseTermConfig.取数指标Row Row = ElementTermConfig.取数指标.New取数指标Row();
                    Row.条件名称 = 当前条件名称;
                    Row.名称 = DecodeName(str);
                    Row.显示 = (DecodeVisible(str) == "√" ? 1 : 0) == 1;
                    Row.排序方式 = DecodeOrderBy(str) == "　" ? "没有" : DecodeOrderBy(str) == "↑" ? "升序" : "降序";
                    ElementTermConfig.取数指标.Add取数指标Row(Row);
                }
            }
        }

        #endregion

        #region 按钮事件
        /// <summary>
        /// Saves: reads the page with empty rows deleted, deletes empty rules in every condition,
        /// deletes conditions that have no rules and whose columns are none or equal to the
        /// defaults, then writes to the server and closes the dialog.
        /// </summary>
        public void btnOk_Click(object sender, System.EventArgs e)
        {
            GetTermControlData(true);
            GetColumnControlData();

            ArrayList EmptyRows = new ArrayList();
            //清除空条件
            foreach (DataRow Row in ((DataTable)ElementTermConfig.条件明细).Select("", "", DataViewRowState.CurrentRows))
            {
                RecordBrowseTermConfig.条件明细Row tmpRow = (RecordBrowseTermConfig.条件明细Row)Row;
                
                if (tmpRow.指标 == string.Empty || 
                    (tmpRow.指标 != string.Empty && tmpRow.值 == string.Empty && (tmpRow.运算符 == "包含" || tmpRow.运算符 == string.Empty)))
                    {EmptyRows.Add(tmpRow);}
                 
            }
            foreach (DataRow Row in EmptyRows)
            {
                Row.Delete();
            }
            EmptyRows.Clear();

            //清除无条件无列的情况
            foreach (RecordBrowseTermConfig.条件Row tmpRow in ElementTermConfig.条件)
            {
                bool Equal = true;

                // Copies the default column rows into an array so they can be compared with the
                // condition's rows position by position.
                DataRow[] Row1 = new DataRow[(Session["记录列表.QueryParam.缺省取数指标"] as DataSet).Tables[0].Rows.Count];

                for (int i = 0; i < (Session["记录列表.QueryParam.缺省取数指标"] as DataSet).Tables[0].Rows.Count; i++)
                {
                    Row1[i] = (Session["记录列表.QueryParam.缺省取数指标"] as DataSet).Tables[0].Rows[i];
                }

                DataRow[] Row2 = tmpRow.Get取数指标Rows();

                if (Row1.Length == Row2.Length)
                {
                    for (int i = 0; i < Row1.Length; i++)
                    {
                        foreach (DataColumn tmpColumn in Row1[i].Table.Columns)
                        {
                            // Each column of the default table is compared by Equals, in order;
                            // any difference marks the condition as customized.
                            if (!Row1[i][tmpColumn.ColumnName].Equals(Row2[i][tmpColumn.ColumnName]))
                            {
                                Equal = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    Equal = false;
                }

                // A condition is kept if it has any rules, or if its column list differs from the
                // defaults.
                if (Equal || tmpRow.Get取数指标Rows().Length == 0)
                {
                    if (tmpRow.Get条件明细Rows().Length == 0)
                    {
                        EmptyRows.Add(tmpRow);
                    }
                }

            }
            foreach (DataRow Row in EmptyRows)
            {
                Row.Delete();
            }

            // Commits the deletions, so the rows marked deleted leave the tables before saving.
            ElementTermConfig.AcceptChanges();

            if (ElementTermConfig.条件.Count > 0)
            {
                Session["记录列表.QueryParam.选中的条件名称"] = 当前条件名称;
            }
            
            // Writes the pruned config back to the server for this element.
            ClientBase.Current.SetRecordBrowseElementConfig(ElementName, ElementTermConfig);

            // Closes the window and returns true to the modal opener.
            ClientScript.RegisterClientScriptBlock(typeof(string), "printdesign_01", "window.close();window.returnValue=true;", true);
        }

        #endregion

        private string DecodeName(string AValue)
        {
            return AValue.Substring(4);
        }

        private string DecodeVisible(string AValue)
        {
            return AValue.Substring(0, 1);
        }

        private string DecodeOrderBy(string AValue)
        {
            return AValue.Substring(2, 1);
        }

        /// <summary>
        /// Layout: visible mark, full-width space, sort mark, full-width space, then the name from
        /// index 4; the Decode methods depend on these fixed positions.
        /// </summary>
        private string EncodeValue(string AName, string AVisible, string AOrderBy)
        {
            return AVisible + "　" + AOrderBy + "　" + AName;
        }

        #region 按钮处理
        #region  检索条件--规则处理--按钮事件
        /// <summary>
        /// Appends a blank rule to the current condition; OnLoad has already read back the user's
        /// edits, so they are kept.
        /// </summary>
        protected void btnAddTerm_Click(object sender, EventArgs e)
        {
            RecordBrowseTermConfig.条件明细Row NewRow = ElementTermConfig.条件明细.New条件明细Row();
            NewRow.条件名称 = 当前条件名称;
            NewRow.指标 = string.Empty;
            NewRow.运算符 = "包含";
            NewRow.逻辑 = "并且";
            NewRow.左括号 = "";
            NewRow.右括号 = "";
            NewRow.值 = string.Empty;
            ElementTermConfig.条件明细.Add条件明细Row(NewRow);
            ElementTermConfig.AcceptChanges();

            //获得当前值
            SaveData();

            //刷新
            BindTermToControl();
        }

        protected void btnDeleteTerm_Click(object sender, EventArgs e)
        {
            // Deletes the last rule; OnLoad's rebind has already ensured at least one rule exists,
            // so the index is valid.
            当前条件明细[当前条件明细.Length - 1].Delete();
            ElementTermConfig.AcceptChanges();

            //获得当前值
            SaveData();

            //刷新
            BindTermToControl();
        }
        #endregion

        #region 检索规则
        protected void btnAddNewTerm_Click(object sender, EventArgs e)
        {
            // Duplicate names are ignored, since conditions are looked up by name.
            if (ElementTermConfig.条件.FindBy名称(this.edtTermName.Value) != null)
                return;

            ElementTermConfig.条件.Add条件Row(this.edtTermName.Value);
            ElementTermConfig.AcceptChanges();

            //刷新
            RefreshTermList();

            // Switches to the new condition, so the lists show its blank rule and the default
            // columns.
            当前条件名称 = this.edtTermName.Value;

            SaveData();

            //刷新
            BindTermToControl();
            BindColumnToControl();
        }

        protected void btnDeleteCurrentTerm_Click(object sender, EventArgs e)
        {
            // After deleting, the first remaining condition becomes current; a new "新条件" is added
            // if none remain.
            ElementTermConfig.条件.FindBy名称(当前条件名称).Delete();
            ElementTermConfig.AcceptChanges();

            //防止全部删掉
            if (ElementTermConfig.条件.Count == 0)
            {
                ElementTermConfig.条件.Add条件Row("新条件");
            }

            //刷新
            RefreshTermList();

            当前条件名称 = ElementTermConfig.条件[0].名称;

            SaveData();

            //刷新
            BindTermToControl();
            BindColumnToControl();
        }

        protected void btnRename_Click(object sender, EventArgs e)
        {
            // Renames only when the new name is not already taken.
            if (ElementTermConfig.条件.FindBy名称(this.edtTermName.Value) == null)
            {
                ElementTermConfig.条件.FindBy名称(当前条件名称).名称 = this.edtTermName.Value;
                ElementTermConfig.AcceptChanges();

                //刷新
                RefreshTermList();

                当前条件名称 = this.edtTermName.Value;

                SaveData();

                //刷新
                BindTermToControl();
                BindColumnToControl();
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Runs after the handlers, so the drop-down and hidden name field reflect any change a
        /// handler made to the current condition.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ddlTermList.SelectedValue = 当前条件名称;
            edtTermName.Value = 当前条件名称;
        }
        /// <summary>
        /// OnLoad has already saved the old condition's edits under the old name before the name is
        /// switched here.
        /// </summary>
        protected void ddlTermList_SelectedIndexChanged(object sender, EventArgs e)
        {
            当前条件名称 = ddlTermList.SelectedValue;

            SaveData();
            BindTermToControl();
            BindColumnToControl();
        }


        #endregion

        #region 动态处理
        protected void dtlTerm_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            HtmlInputButton btnList = e.Item.FindControl("btnList") as HtmlInputButton;
            // Each row's list button calls the client function btnList_onclick with the client ID
            // of that row's value box.
            btnList.Attributes["onclick"] = "btnList_onclick(" + P.StringFunction.SignStr(e.Item.FindControl("edtValue").ClientID) + ");";
        }
        #endregion
        #endregion

        #region 主界面事件

        /// <summary>
        /// Rebuilds everything so that the computed columns just defined in the dialog appear in
        /// the lists.
        /// </summary>
        protected void btnExpressColumn_Click(object sender, EventArgs e)
        {
            LoadParams();
        }


        /// <summary>
        /// Inserts a blank rule at the 1-based row number in edt行号 by appending a row and shifting
        /// values down. For rules A,B,C and row 2: append → A,B,C,_; shift → A,B,B,C; clear row 2 →
        /// A,_,B,C.
        /// </summary>
        protected void btnInsertTerm_Click(object sender, EventArgs e)
        {
            GetTermControlData(false);

            RecordBrowseTermConfig.条件明细Row NewRow = ElementTermConfig.条件明细.New条件明细Row();
            NewRow.条件名称 = 当前条件名称;
            NewRow.指标 = string.Empty;
            NewRow.运算符 = "包含";
            NewRow.逻辑 = "并且";
            NewRow.左括号 = "";
            NewRow.右括号 = "";
            NewRow.值 = string.Empty;
            ElementTermConfig.条件明细.Add条件明细Row(NewRow);

            //向下平移一行
            for (int i = 当前条件明细.Length - 2; i >= int.Parse(edt行号.Text) -1; i--)
            {
                当前条件明细[i + 1].指标 = 当前条件明细[i].指标;
                当前条件明细[i + 1].运算符 = 当前条件明细[i].运算符;
                当前条件明细[i + 1].逻辑 = 当前条件明细[i].逻辑;
                当前条件明细[i + 1].左括号 = 当前条件明细[i].左括号;
                当前条件明细[i + 1].右括号 = 当前条件明细[i].右括号;
                当前条件明细[i + 1].值 = 当前条件明细[i].值;
            }

            //清空编辑行
            当前条件明细[int.Parse(edt行号.Text) - 1].指标 = string.Empty;
            当前条件明细[int.Parse(edt行号.Text) - 1].运算符 = "包含";
            当前条件明细[int.Parse(edt行号.Text) - 1].逻辑 = "并且";
            当前条件明细[int.Parse(edt行号.Text) - 1].左括号 = "";
            当前条件明细[int.Parse(edt行号.Text) - 1].右括号 = "";
            当前条件明细[int.Parse(edt行号.Text) - 1].值 = string.Empty;

            ElementTermConfig.AcceptChanges();

            //获得当前值
            SaveData();

            //刷新
            BindTermToControl();
        }

        /// <summary>
        /// Copies the current condition's rules and columns into a standalone DataSet in Session;
        /// the rows are copied by ItemArray, so later edits do not affect the clipboard.
        /// </summary>
        protected void btnCopy_Click(object sender, EventArgs e)
        {
            GetTermControlData(false);
            GetColumnControlData();

            DataSet CopyData = new DataSet();
            DataTable ConditionSource = new RecordBrowseTermConfig.条件明细DataTable();
            ConditionSource.TableName = "条件明细";

            DataTable ColumnSource = new RecordBrowseTermConfig.取数指标DataTable();
            ColumnSource.TableName = "取数指标";

            CopyData.Tables.Add(ConditionSource);
            CopyData.Tables.Add(ColumnSource);
            
            foreach (RecordBrowseTermConfig.条件明细Row tmpRow in 当前条件明细)
            {
                ConditionSource.Rows.Add(tmpRow.ItemArray);
            }

            foreach (RecordBrowseTermConfig.取数指标Row tmpRow in 当前取数指标)
            {
                ColumnSource.Rows.Add(tmpRow.ItemArray);
            }

            Session["条件定义.复制.数据"] = CopyData;
            
        }

        #endregion

        protected void btnPaster_Click(object sender, EventArgs e)
        {
            // Pasting replaces the current condition's rules and columns; the old ones are deleted
            // and committed first.
            foreach (RecordBrowseTermConfig.条件明细Row tmpRow in 当前条件明细)
            {
                tmpRow.Delete();
            }


            foreach (RecordBrowseTermConfig.取数指标Row tmpRow in 当前取数指标)
            {
                tmpRow.Delete();
            }
            ElementTermConfig.AcceptChanges();


            DataSet CopyData = Session["条件定义.复制.数据"] as DataSet;

            // Each pasted rule is re-attached to the current condition, whatever condition it was
            // copied from.
            foreach (DataRow Row in CopyData.Tables["条件明细"].Rows)
            {
                //将数据粘贴到对应名字的条件中
                ElementTermConfig.条件明细.Add条件明细Row(ElementTermConfig.条件.FindBy名称(当前条件名称),
                    P.OftenFunction.SafeToString(Row["左括号"]),
                    P.OftenFunction.SafeToString(Row["指标"]),
                    P.OftenFunction.SafeToString(Row["运算符"]),
                    P.OftenFunction.SafeToString(Row["值"]),
                    P.OftenFunction.SafeToString(Row["右括号"]),
                    P.OftenFunction.SafeToString(Row["逻辑"]));
            }

            foreach (DataRow Row in CopyData.Tables["取数指标"].Rows)
            {
                ElementTermConfig.取数指标.Add取数指标Row(ElementTermConfig.条件.FindBy名称(当前条件名称),
                     P.OftenFunction.SafeToString(Row["名称"]),
                    P.OftenFunction.SafeToBool(Row["显示"]),
                    P.OftenFunction.SafeToString(Row["排序方式"]));

            }

            ElementTermConfig.AcceptChanges();

            //刷新
            SaveData();
            BindTermToControl();
            BindColumnToControl();
        }
        /// <summary>
        /// Stores the whole element config, as fetched from the server, for pasting into another
        /// element.
        /// </summary>
        protected void btnCopyAll_Click(object sender, EventArgs e)
        {
            Session["工作元素.模板复制.数据"] = Client.GetRecordBrowseElementConfig(ElementName);
        }
        protected void btnPasteAll_Click(object sender, EventArgs e)
        {
            // Overwrites this element's config on the server with the copied one, then reloads the
            // page from it.
            Client.SetRecordBrowseElementConfig(ElementName, Session["工作元素.模板复制.数据"] as LormeMex.Public.RecordBrowseTermConfig);

            //刷新
            LoadParams();
        }
    }
}
