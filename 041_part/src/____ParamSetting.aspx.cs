/*
 * Edits the settings of a summary report held in a DataSet, which has a parameter row, row-axis
 * (主栏) and column-axis (宾栏) entries, and child tables mapping data fields and enabling detail
 * items. Page_Load takes the working DataSet from session, and OnUnload writes it back, so the
 * edits last across postbacks until btnOk publishes it under the key the caller reads. Two
 * GridViews are bound to DataViews over the axis tables. Their edit, update and delete handlers
 * change the DataSet through those views and then rebind. The report layout XML is stored in the
 * 表式 column and shown in rep表式, and it can be edited in a modal dialog or copied and pasted
 * through session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using P;
using LormeMex.WebBase;

public class LormeMexWeb_www_modules__common_汇总表_汇总表_ParamSetting : LormeMexPageBase
{
    protected TextBox edt报表名称;
    protected TextBox edt左上标注;
    protected TextBox edt右上标注;
    protected TextBox edt预处理SQL;
    protected DropDownList ddl数据源;
    protected TextBox edt附加条件;
    protected LinkButton btnTitle;
    protected LinkButton btn复制表头;
    protected LinkButton btn粘帖;
    protected P.StatReport.Web.Report rep表式;
    protected LinkButton btnAdd主栏;
    protected LinkButton btnAdd宾栏;
    protected GridView dbg主栏;
    protected GridView dbg宾栏;
    protected LinkButton btnOk;
    protected LinkButton btnCancel;
    protected HtmlForm form1;

    /// <summary>
    /// Working DataSet shared by every handler; it is reloaded from session at the start of each
    /// request and saved back in OnUnload, so changes made by a handler survive to the next
    /// postback.
    /// </summary>
    private DataSet ParamData;
    /// <summary>
    /// Views sorted by 序号 that show only current rows, so deleted rows drop out; grid row indexes
    /// are used directly as indexes into these views, which holds because the grids are always
    /// bound to them.
    /// </summary>
    private DataView 主栏View;
    private DataView 宾栏View;
    
    protected void Page_Load(object sender, EventArgs e)
    {

        //***********装载参数数据**********************************************
        LoadParamDataSet();
        // On the first request the caller's DataSet replaces whatever the working session key
        // held, so editing starts from the caller's data.
        if (!IsPostBack)
        {
            ParamData = Session["Element_Define.ParamDataSet"] as DataSet;
        }
        // Built on every request, because the handlers below index into the views on postbacks
        // too.
        主栏View =new DataView(ParamData.Tables["主栏"],"","序号",DataViewRowState.CurrentRows);
        宾栏View = new DataView(ParamData.Tables["宾栏"],"" , "序号", DataViewRowState.CurrentRows);

        if (!IsPostBack)
        {
            // The paste button is shown only when a header has already been copied in this
            // session; its visibility is set only on first load.
            btn粘帖.Visible = P.OftenFunction.SafeToString(Session["汇总表.表头"]) != string.Empty;

            // Guarantees a parameter row, since the rest of the page reads and writes Rows[0]
            // without checking.
            if (ParamData.Tables["参数"].Rows.Count == 0)
            {
                ParamData.Tables["参数"].Rows.Add(ParamData.Tables["参数"].NewRow());
            }

            // The pre-processing SQL box is editable only when the user's element list has an
            // entry named 汇总数据源维护; btnOk checks the same condition before saving it.
            edt预处理SQL.Enabled = Client.GetCurrentUserElement().Tables[0].Select("name='汇总数据源维护'").Length>0;
            edt预处理SQL.Text =ParamData.Tables["参数"].Rows[0]["预处理SQL"].ToString();

            // The data source list must be bound before SelectedValue is set below.
            ddl数据源.DataSource = Client.GetDataTable("select 流水号,名称 from 汇总数据源 order by 编号");
            ddl数据源.DataTextField = "名称";
            ddl数据源.DataValueField = "流水号";
            ddl数据源.DataBind();
            
            edt报表名称.Text =ParamData.Tables["参数"].Rows[0]["报表名称"].ToString();
            edt左上标注.Text = ParamData.Tables["参数"].Rows[0]["左上标注"].ToString();
            edt右上标注.Text = ParamData.Tables["参数"].Rows[0]["右上标注"].ToString();
            edt附加条件.Text = ParamData.Tables["参数"].Rows[0]["附加条件"].ToString();
            ddl数据源.SelectedValue = ParamData.Tables["参数"].Rows[0]["数据源流水号"].ToString();
            
            
            dbg主栏.AutoGenerateColumns = false;
            dbg主栏.DataSource = 主栏View;
            dbg主栏.DataBind();

            dbg宾栏.AutoGenerateColumns = false;
            dbg宾栏.DataSource = 宾栏View;
            dbg宾栏.DataBind();
        }
        //检测一下是否有外部表式过来的东西
        if (Session["StatReportDefine.Params"] != null)
        {
            // A layout returned from the external layout dialog is taken once and then cleared, so
            // a later postback does not apply it again.
            ParamData.Tables["参数"].Rows[0]["表式"] = Session["StatReportDefine.Params"].ToString();
            Session["StatReportDefine.Params"] = null;
        }
        // The report control is loaded on every request, not only the first, so it also shows
        // layouts that arrive through the dialog or a paste.
        if (P.OftenFunction.SafeToString(ParamData.Tables["参数"].Rows[0]["表式"])!= string.Empty)
        {
            rep表式.SetXMLDefine( ParamData.Tables["参数"].Rows[0]["表式"].ToString());
        }
    }

    protected override void OnUnload(EventArgs e)
    {
        base.OnUnload(e);
        // Runs after every event handler, so this persists all edits made during the request.
        SaveParamDataSet();
    }
    
    /// <summary>
    /// Collects the detail names of the indicator of every column-axis row as the dialog's default
    /// columns, then opens the layout dialog; when it returns true, the postback lets Page_Load
    /// pick up the edited layout from session.
    /// </summary>
    protected void btnTitle_Click(object sender, EventArgs e)
    {
        string ss = string.Empty;
        foreach (DataRowView drv in 宾栏View)
        {
            DataTable dt = Client.GetDataTable("select 名称 from 汇总指标明细 where 主表流水号=" + P.StringFunction.SignStr(drv["汇总指标流水号"].ToString()));
            foreach (DataRow dr in dt.Rows)
            {
                ss += dr["名称"].ToString() + ";";
            }
        }
        if (ss != string.Empty)
        {
            // Drops the trailing separator, e.g. "A;B;" becomes "A;B".
            ss = ss.Substring(0, ss.Length - 1);
        }
        Session["StatReportDefine.DefaultColumns"] = ss;
        Session["StatReportDefine.Params"] = ParamData.Tables["参数"].Rows[0]["表式"].ToString();
        // The random query value makes each open request a different URL.
        Page.ClientScript.RegisterStartupScript(this.GetType(), "001", "if( window.showModalDialog('/Common/StatReportDefine.aspx?a=" + new Random().Next().ToString() + "','','resizable:yes;dialogHeight:600px;dialogWidth:800px;')==true) __doPostBack('','');", true);

    }
    
    private void LoadParamDataSet()
    {
        ParamData = Session["汇总表_ParamSetting.DataSet"] as DataSet;
    }

    private void SaveParamDataSet()
    {
    	Session["汇总表_ParamSetting.DataSet"] = this.ParamData;
    }

    #region 主栏部分
    /// <summary>
    /// The new row gets "001" when the view is empty, otherwise IncString of the last 序号 in sort
    /// order.
    /// </summary>
    protected void btnAdd主栏_Click(object sender, EventArgs e)
    {
        string sxh = "001";
        if (主栏View.Count > 0)
        {
            sxh = P.StringFunction.IncString(主栏View[主栏View.Count - 1]["序号"].ToString());
        }
        DataRowView drv=主栏View.AddNew();
        drv["序号"] = sxh;
        drv["起始级别"]=0;
        // EndEdit commits the new row to the table so that it stays after the rebind.
        drv.EndEdit();

        // Puts the new row into edit mode by taking the next grid index, which matches only when
        // the new 序号 sorts after every existing one.
        dbg主栏.EditIndex = dbg主栏.Rows.Count;
        dbg主栏.DataSource = 主栏View;
        dbg主栏.DataBind();
    }
    /// <summary>
    /// Fills each row-axis grid row: the indicator name and field mappings in display mode, the
    /// indicator list and editable mappings in edit mode, and in both modes the nested grid of
    /// enabled detail items.
    /// </summary>
    protected void dbg主栏_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // A row that is both alternate and in edit mode fails these equality tests and falls
            // through to the flag test below.
            if ((e.Row.RowState == DataControlRowState.Normal) || (e.Row.RowState == DataControlRowState.Alternate))
            {
                (e.Row.FindControl("lbl汇总指标") as Label).Text = P.OftenFunction.SafeToString(Client.GetSqlFun("select 名称 from 汇总指标 where 流水号 = " + P.StringFunction.SignStr((e.Row.DataItem as DataRowView)["汇总指标流水号"].ToString())));

                // Mappings are joined with HTML line breaks for the label, e.g. "a=x<br>b=y".
                string str字段对应 = string.Empty;
                foreach (DataRow dr in (e.Row.DataItem as DataRowView).Row.GetChildRows("主栏_主栏指标设置"))
                {
                    if (str字段对应 != string.Empty)
                    {
                        str字段对应 += "<br>";
                    }
                    str字段对应 = str字段对应 + dr["数据字段"].ToString() + "=" + dr["实际字段"].ToString();
                }
                (e.Row.FindControl("lbl字段对应") as Label).Text = str字段对应;
            }
            else if ((e.Row.RowState & DataControlRowState.Edit) > 0)
            {
                (e.Row.FindControl("ddl汇总指标") as DropDownList).Items.Add(new ListItem("(空)", ""));
                // Offers only indicators marked usable on the row axis and filtered by the
                // {$$部门代码} placeholder; the "(空)" item added first lets the indicator stay empty.
                foreach (DataRow dr in Client.GetDataTable("select 流水号,名称 from 汇总指标 where 主栏可用 = '1' and {$$部门代码} like isnull(类别,'') + '%' order by 类别 ").Rows)
                {
                    (e.Row.FindControl("ddl汇总指标") as DropDownList).Items.Add(new ListItem(dr["名称"].ToString(), dr["流水号"].ToString()));
                }

                (e.Row.FindControl("ddl汇总指标") as DropDownList).SelectedValue = (e.Row.DataItem as DataRowView)["汇总指标流水号"].ToString();

                // Here the mappings are joined with newlines, because RowUpdating splits the text
                // box on them.
                string str字段对应 = string.Empty;
                foreach (DataRow dr in (e.Row.DataItem as DataRowView).Row.GetChildRows("主栏_主栏指标设置"))
                {
                    if (str字段对应 != string.Empty)
                    {
                        str字段对应 += "\n";
                    }
                    str字段对应 = str字段对应 + dr["数据字段"].ToString() + "=" + dr["实际字段"].ToString();
                }
                (e.Row.FindControl("edt字段对应") as TextBox).Text = str字段对应;
            }

            // Loads the detail items of the row's indicator, keyed by 编号 so that saved settings
            // can be matched with Rows.Find.
            DataTable dt明细 = Client.GetDataTable("select 级别,编号,名称 from 汇总指标明细 where 主表流水号=" + P.StringFunction.SignStr((e.Row.DataItem as DataRowView)["汇总指标流水号"].ToString()));
            dt明细.PrimaryKey = new DataColumn[] { dt明细.Columns["编号"] };

            DataTable dt新 = new DataTable();
            dt新.Columns.Add("编号", typeof(string));
            dt新.Columns.Add("名称", typeof(string));
            dt新.Columns.Add("启用", typeof(bool));

            // With no saved settings every detail is listed as enabled. Otherwise only the saved
            // details that still exist are listed, in saved order and with their saved flags.
            if ((e.Row.DataItem as DataRowView).Row.GetChildRows("主栏_主栏明细启用设置").Length == 0)
            {
                foreach (DataRow dr in dt明细.Rows)
                {
                    // Indents the name with one full-width space per 级别, e.g. 级别 2 adds two.
                    dt新.Rows.Add(dr["编号"], new string('\u3000', P.OftenFunction.SafeToInt(dr["级别"])) + dr["名称"].ToString(), true);
                }
            }
            else
            {
                foreach (DataRow dr设置 in (e.Row.DataItem as DataRowView).Row.GetChildRows("主栏_主栏明细启用设置"))
                {
                    DataRow dr明细 = dt明细.Rows.Find(dr设置["明细编号"].ToString());
                    if (dr明细 != null)
                    {
                        dt新.Rows.Add(dr明细["编号"], new string('\u3000', P.OftenFunction.SafeToInt(dr明细["级别"])) + dr明细["名称"].ToString(), dr设置["启用"]);
                    }
                }
            }

            (e.Row.FindControl("dbg启用设置") as GridView).DataSource = dt新;
            (e.Row.FindControl("dbg启用设置") as GridView).DataBind();

        }
    }
    /// <summary>
    /// Same as the row-axis binding, but column-axis rows have no detail-enable grid.
    /// </summary>
    protected void dbg宾栏_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            if ((e.Row.RowState == DataControlRowState.Normal) || (e.Row.RowState == DataControlRowState.Alternate))
            {
                (e.Row.FindControl("lbl汇总指标") as Label).Text = P.OftenFunction.SafeToString(Client.GetSqlFun("select 名称 from 汇总指标 where 流水号 = " + P.StringFunction.SignStr((e.Row.DataItem as DataRowView)["汇总指标流水号"].ToString())));
                string str字段对应 = string.Empty;
                foreach (DataRow dr in (e.Row.DataItem as DataRowView).Row.GetChildRows("宾栏_宾栏指标设置"))
                {
                    if (str字段对应 != string.Empty)
                    {
                        str字段对应 += "<br>";
                    }
                    str字段对应 = str字段对应 + dr["数据字段"].ToString() + "=" + dr["实际字段"].ToString();
                }
                (e.Row.FindControl("lbl字段对应") as Label).Text = str字段对应;
            }
            else if ((e.Row.RowState & DataControlRowState.Edit) > 0)
            {
                (e.Row.FindControl("ddl汇总指标") as DropDownList).Items.Add(new ListItem("(空)", ""));
                foreach (DataRow dr in Client.GetDataTable("select 流水号,名称 from 汇总指标 where 宾栏可用 = '1' and {$$部门代码} like isnull(类别,'') + '%' order by 类别 ").Rows)
                {
                    (e.Row.FindControl("ddl汇总指标") as DropDownList).Items.Add(new ListItem(dr["名称"].ToString(), dr["流水号"].ToString()));
                }

                (e.Row.FindControl("ddl汇总指标") as DropDownList).SelectedValue = (e.Row.DataItem as DataRowView)["汇总指标流水号"].ToString();

                string str字段对应 = string.Empty;
                foreach (DataRow dr in (e.Row.DataItem as DataRowView).Row.GetChildRows("宾栏_宾栏指标设置"))
                {
                    if (str字段对应 != string.Empty)
                    {
                        str字段对应 += "\n";
                    }
                    str字段对应 = str字段对应 + dr["数据字段"].ToString() + "=" + dr["实际字段"].ToString();
                }
                (e.Row.FindControl("edt字段对应") as TextBox).Text = str字段对应;
            }

            
        }
    }
    
    /// <summary>
    /// The grid index is used as the view index, since the grid is bound to this view.
    /// </summary>
    protected void dbg主栏_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        主栏View.Delete(e.RowIndex);
        dbg主栏.DataSource = 主栏View;
        dbg主栏.DataBind();
    }
    protected void dbg主栏_RowEditing(object sender, GridViewEditEventArgs e)
    {
        dbg主栏.EditIndex = e.NewEditIndex;
        dbg主栏.DataSource = 主栏View;
        dbg主栏.DataBind();
    }
    /// <summary>
    /// Fires when the indicator changes in the row-axis edit row; it resets the mappings to
    /// identity pairs and re-enables every detail of the new indicator.
    /// </summary>
    protected void ddl汇总指标_SelectedIndexChanged(object sender, EventArgs e)
    {
        string str字段 = P.OftenFunction.SafeToString(Client.GetSqlFun("select 数据字段 from 汇总指标 where 流水号 = " + P.StringFunction.SignStr((sender as DropDownList).SelectedValue)));
        string str字段对应 = string.Empty;
        if (str字段 != string.Empty)
        {
            foreach (string s in str字段.Split(','))
            {
                if (str字段对应 != string.Empty)
                {
                    str字段对应 += "\n";
                }
                // Each field maps to itself, e.g. fields "a,b" give "a=a\nb=b".
                str字段对应 = str字段对应 + s + "=" + s;
            }
        }
        (dbg主栏.Rows[dbg主栏.EditIndex].FindControl("edt字段对应") as TextBox).Text = str字段对应;

        DataTable dt明细 = Client.GetDataTable("select 级别,编号,名称 from 汇总指标明细 where 主表流水号=" + P.StringFunction.SignStr((sender as DropDownList).SelectedValue));
        dt明细.PrimaryKey = new DataColumn[] { dt明细.Columns["编号"] };

        DataTable dt新 = new DataTable();
        dt新.Columns.Add("编号", typeof(string));
        dt新.Columns.Add("名称", typeof(string));
        dt新.Columns.Add("启用", typeof(bool));
        {
            foreach (DataRow dr in dt明细.Rows)
            {
                dt新.Rows.Add(dr["编号"], new string('\u3000', P.OftenFunction.SafeToInt(dr["级别"])) + dr["名称"].ToString(), true);
            }
        }

        (dbg主栏.Rows[dbg主栏.EditIndex].FindControl("dbg启用设置") as GridView).DataSource = dt新;
        (dbg主栏.Rows[dbg主栏.EditIndex].FindControl("dbg启用设置") as GridView).DataBind();
    }
    protected void dbg主栏_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        dbg主栏.EditIndex = -1;
        dbg主栏.DataSource = 主栏View;
        dbg主栏.DataBind();
    }
    /// <summary>
    /// Writes the edit row back: it sets the indicator, replaces every child mapping and enable
    /// row, and then updates 序号 and 起始级别.
    /// </summary>
    protected void dbg主栏_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        DataRowView drv = 主栏View[e.RowIndex];
        drv["汇总指标流水号"] = (dbg主栏.Rows[e.RowIndex].FindControl("ddl汇总指标") as DropDownList).SelectedValue;

        // Old child rows are deleted before 序号 is changed, because GetChildRows finds children by
        // the current key; the new child rows are then written with the new 序号.
        foreach (DataRow dr in drv.Row.GetChildRows("主栏_主栏指标设置"))
        {
            dr.Delete();
        }
        foreach (DataRow dr in drv.Row.GetChildRows("主栏_主栏明细启用设置"))
        {
            dr.Delete();
        }

        drv["序号"] = (dbg主栏.Rows[e.RowIndex].FindControl("edt序号") as TextBox).Text;
        drv["起始级别"] = P.OftenFunction.SafeToInt((dbg主栏.Rows[e.RowIndex].FindControl("edt起始级别") as TextBox).Text);

        string str字段对应 = (dbg主栏.Rows[e.RowIndex].FindControl("edt字段对应") as TextBox).Text;
        if (str字段对应 != string.Empty)
        {
            foreach (string str in (dbg主栏.Rows[e.RowIndex].FindControl("edt字段对应") as TextBox).Text.Replace("\r\n","\n").Split('\n'))
            {
                // The text is split at the first '=', e.g. "a=b" has IndexOf 1, so it gives Left 1
                // → "a" and Right 3-1-1=1 → "b".
                string left = P.StringFunction.Left(str, str.IndexOf("="));
                string right = P.StringFunction.Right(str, str.Length-str.IndexOf("=")-1);
                DataRow dr = ParamData.Tables["主栏指标设置"].NewRow();
                dr["序号"] = (dbg主栏.Rows[e.RowIndex].FindControl("edt序号") as TextBox).Text;
                dr["数据字段"] = left;
                dr["实际字段"] = right;
                ParamData.Tables["主栏指标设置"].Rows.Add(dr);
            }
        }

        // One enable row is stored for each detail in the nested grid, including unchecked ones,
        // so saved settings fully describe the list.
        foreach (GridViewRow gvwRow in (dbg主栏.Rows[e.RowIndex].FindControl("dbg启用设置") as GridView).Rows)
        {
            DataRow dr = ParamData.Tables["主栏明细启用设置"].NewRow();
            dr["主栏序号"] = (dbg主栏.Rows[e.RowIndex].FindControl("edt序号") as TextBox).Text;
            dr["明细编号"] = (gvwRow.FindControl("lbl编号") as Label).Text;
            dr["启用"]= (gvwRow.FindControl("chk启用") as CheckBox).Checked;
            ParamData.Tables["主栏明细启用设置"].Rows.Add(dr);
        }

        dbg主栏.EditIndex = -1;
        dbg主栏.DataSource = 主栏View;
        dbg主栏.DataBind();
       
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        this.ModalCancel();
    }
    /// <summary>
    /// Copies the header fields into the parameter row, publishes the DataSet to the caller's
    /// session key, commits any row still in edit, and closes the dialog.
    /// </summary>
    protected void btnOk_Click(object sender, EventArgs e)
    {
        DataRow dr = null;
        if (ParamData.Tables["参数"].Rows.Count == 0)
        {
            dr = ParamData.Tables["参数"].NewRow();
        }
        else
        {
            dr = ParamData.Tables["参数"].Rows[0];
        }
        dr["报表名称"] = edt报表名称.Text;
        dr["左上标注"] = edt左上标注.Text;
        dr["右上标注"] = edt右上标注.Text;
        // 预处理SQL is saved only with the same permission that enables its text box.
        if (Client.GetCurrentUserElement().Tables[0].Select("name='汇总数据源维护'").Length > 0)
        {
            dr["预处理SQL"] = edt预处理SQL.Text;
        }
        dr["附加条件"] =edt附加条件.Text;
        dr["数据源流水号"] = ddl数据源.SelectedValue;

        if (ParamData.Tables["参数"].Rows.Count == 0)
        {
            ParamData.Tables["参数"].Rows.Add(dr);
        }

        // This is the same DataSet instance, so the UpdateRow calls below, which raise the
        // RowUpdating handlers, still change what is published here.
        Session["Element_Define.ParamDataSet"] = ParamData;
        if (dbg宾栏.EditIndex != -1)
        {
            dbg宾栏.UpdateRow(dbg宾栏.EditIndex, true);
        }
        if (dbg主栏.EditIndex != -1)
        {
            dbg主栏.UpdateRow(dbg主栏.EditIndex, true);
        }

        this.ModalOk();
        // Clears the working copy so that the next first load starts from the caller's data.
        Session["汇总表_ParamSetting.DataSet"] = null;
    }
    #endregion


    #region 宾栏部分
    /// <summary>
    /// Works like the row-axis add, but with no 起始级别 default.
    /// </summary>
    protected void btnAdd宾栏_Click(object sender, EventArgs e)
    {
        string sxh = "001";
        if (宾栏View.Count > 0)
        {
            sxh = P.StringFunction.IncString(宾栏View[宾栏View.Count - 1]["序号"].ToString());
        }
        DataRowView drv = 宾栏View.AddNew();
        drv["序号"] = sxh;
        drv.EndEdit();

        dbg宾栏.EditIndex = dbg宾栏.Rows.Count;
        dbg宾栏.DataSource = 宾栏View;
        dbg宾栏.DataBind();
    }

    protected void dbg宾栏_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        dbg宾栏.EditIndex = -1;
        dbg宾栏.DataSource = 宾栏View;
        dbg宾栏.DataBind();
    }
    protected void dbg宾栏_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        宾栏View.Delete(e.RowIndex);
        dbg宾栏.DataSource = 宾栏View;
        dbg宾栏.DataBind();
    }
    protected void dbg宾栏_RowEditing(object sender, GridViewEditEventArgs e)
    {
        dbg宾栏.EditIndex = e.NewEditIndex;
        dbg宾栏.DataSource = 宾栏View;
        dbg宾栏.DataBind();
    }
    /// <summary>
    /// Like the row-axis update, it deletes the old mappings before changing 序号; there are no
    /// enable settings to rebuild.
    /// </summary>
    protected void dbg宾栏_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        DataRowView drv = 宾栏View[e.RowIndex];
        drv["汇总指标流水号"] = (dbg宾栏.Rows[e.RowIndex].FindControl("ddl汇总指标") as DropDownList).SelectedValue;

        foreach (DataRow dr in drv.Row.GetChildRows("宾栏_宾栏指标设置"))
        {
            dr.Delete();
        }

        drv["序号"] = (dbg宾栏.Rows[e.RowIndex].FindControl("edt序号") as TextBox).Text;
        
        string str字段对应 = (dbg宾栏.Rows[e.RowIndex].FindControl("edt字段对应") as TextBox).Text;
        if (str字段对应 != string.Empty)
        {
            foreach (string str in (dbg宾栏.Rows[e.RowIndex].FindControl("edt字段对应") as TextBox).Text.Replace("\r\n", "\n").Split('\n'))
            {
                string left = P.StringFunction.Left(str, str.IndexOf("="));
                string right = P.StringFunction.Right(str, str.Length - str.IndexOf("=") - 1);
                DataRow dr = ParamData.Tables["宾栏指标设置"].NewRow();
                dr["序号"] = (dbg宾栏.Rows[e.RowIndex].FindControl("edt序号") as TextBox).Text;
                dr["数据字段"] = left;
                dr["实际字段"] = right;
                ParamData.Tables["宾栏指标设置"].Rows.Add(dr);
            }
        }

        dbg宾栏.EditIndex = -1;
        dbg宾栏.DataSource =宾栏View;
        dbg宾栏.DataBind();

    }
    /// <summary>
    /// Fires when the indicator changes in the column-axis edit row; it only rebuilds the identity
    /// field mappings.
    /// </summary>
    protected void ddl汇总指标_SelectedIndexChanged1(object sender, EventArgs e)
    {
        string str字段 = P.OftenFunction.SafeToString(Client.GetSqlFun("select 数据字段 from 汇总指标 where 流水号 = " + P.StringFunction.SignStr((sender as DropDownList).SelectedValue)));
        string str字段对应 = string.Empty;
        if (str字段 != string.Empty)
        {
            foreach (string s in str字段.Split(','))
            {
                if (str字段对应 != string.Empty)
                {
                    str字段对应 += "\n";
                }
                str字段对应 = str字段对应 + s + "=" + s;
            }
        }
        (dbg宾栏.Rows[dbg宾栏.EditIndex].FindControl("edt字段对应") as TextBox).Text = str字段对应;
    }
    #endregion

    /// <summary>
    /// Puts the current layout XML into the session clipboard that is shared with other report
    /// settings.
    /// </summary>
    protected void btn复制表头_Click(object sender, EventArgs e)
    {
        Session["汇总表.表头"] = ParamData.Tables["参数"].Rows[0]["表式"].ToString();
    }
    /// <summary>
    /// Applies the copied layout to the parameter row and redraws the report control straight away,
    /// since Page_Load has already run in this request.
    /// </summary>
    protected void btn粘帖_Click(object sender, EventArgs e)
    {
        if (P.OftenFunction.SafeToString(Session["汇总表.表头"])!=string.Empty)
        {
            ParamData.Tables["参数"].Rows[0]["表式"] =Session["汇总表.表头"].ToString();
            if (P.OftenFunction.SafeToString(ParamData.Tables["参数"].Rows[0]["表式"]) != string.Empty)
            {
                rep表式.SetXMLDefine(ParamData.Tables["参数"].Rows[0]["表式"].ToString());
            }
        }
        
    }
}
