/*
 * Edits a summary-indicator bill made of a main record and detail rows in the "汇总指标明细" table,
 * keyed by 主表流水号 plus 编号. The grid dbgDetail lists the detail rows, and its selected data key
 * picks the single row that fvDetailOne shows for editing. btnUpdate_Click writes the form's
 * values back into that row. It runs before each step that moves the selection, adds a row or
 * saves, so typed edits are not lost. Expression columns are held as byte arrays: they are decoded
 * to text when the form binds and encoded again on write-back. Copy puts the bill's DataSet in
 * session under a fixed key, and paste rebuilds the current bill's main fields and detail rows
 * from it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;
using System.Web.SessionState;
using System.Web.Profile;
using System.ComponentModel;

public partial class LormeMexWeb_www_modules_汇总指标 : BillBase, IRequiresSessionState
{
    /// <summary>
    /// Typed view of the request's profile, cast to DefaultProfile.
    /// </summary>
    protected new DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)base.Context.Profile;
        }
    }
    
    /// <summary>
    /// Typed view of the application instance, cast to the generated global_asax class.
    /// </summary>
    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)(Context.ApplicationInstance);
        }
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Paste is enabled only once a copy has put data under this session key.
        if (Session["汇总指标.复制.Data"] != null)
        {
            btnPaster.Enabled = true;
        }
        else
        {
            btnPaster.Enabled = false;
        }
    }
    protected override void OnBeforeBindBillData(EventArgs e)
    {
        base.OnBeforeBindBillData(e);
        
        // Selects the first row when details exist and clears the selection otherwise: with 5
        // rows, Min(0, 4) = 0; with none, Min(0, -1) = -1.
        dbgDetail.SelectedIndex = Math.Min(0, this.Data.Tables["汇总指标明细"].DefaultView.Count - 1);
        BindDetail();
        BindOne();
    }

    void BindDetail()
    {
        // Sorted by 编号, so grid positions follow detail numbering.
        dbgDetail.DataSource = new DataView(this.Data.Tables["汇总指标明细"], "", "编号", DataViewRowState.CurrentRows);
        dbgDetail.DataKeyNames = new string[] { "主表流水号", "编号" };
        dbgDetail.DataBind();
    }
    /// <summary>
    /// Saves pending form edits before the selection is moved to the new row.
    /// </summary>
    protected void btnAddDetail_Click(object sender, EventArgs e)
    {
        btnUpdate_Click(null, null);

        string str编号 = string.Empty;
        DataView dataView = new DataView(this.Data.Tables["汇总指标明细"], "", "编号", DataViewRowState.CurrentRows);
        // An empty table starts numbering at "001"; otherwise the next number is derived from the
        // highest 编号 in sorted order.
        if (dataView.Count == 0)
            str编号 = "001";
        else
            str编号 = P.StringFunction.IncString(dataView[dataView.Count - 1]["编号"].ToString());

        DataRow newRow = this.Data.Tables["汇总指标明细"].NewRow();
        newRow["主表流水号"] = this.MainRow["流水号"];
        newRow["编号"] = str编号;
        this.Data.Tables["汇总指标明细"].Rows.Add(newRow);
        // Points the selection at the last position of the default view so the form shows a row
        // right after adding.
        dbgDetail.SelectedIndex = this.Data.Tables["汇总指标明细"].DefaultView.Count - 1;
        BindDetail();
        BindOne();
    }
    protected void dbgDetail_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindOne();
    }
    /// <summary>
    /// Shows the selected detail row in the form, or hides the form when no detail rows remain.
    /// </summary>
    void BindOne()
    {
        if (this.Data.Tables["汇总指标明细"].DefaultView.Count > 0)
        {
            this.fvDetailOne.Visible = true;
            // Filters to the row matching the selected key; doubling single quotes keeps a key
            // value containing an apostrophe from breaking the RowFilter expression.
            this.fvDetailOne.DataSource = new DataView(this.Data.Tables["汇总指标明细"],
                string.Format("主表流水号='{0}' and 编号='{1}'",
                    Convert.ToString(this.dbgDetail.SelectedDataKey.Values[0]).Replace("'", "''"),
                    Convert.ToString(this.dbgDetail.SelectedDataKey.Values[1]).Replace("'", "''")),
                "", DataViewRowState.CurrentRows);
            this.fvDetailOne.DataBind();
        }
        else
        {
            this.fvDetailOne.DataSource = this.Data.Tables["汇总指标明细"];
            this.fvDetailOne.DataBind();
            this.fvDetailOne.Visible = false;
        }
    }
    /// <summary>
    /// Pushes the form's current values into the detail row before the save goes ahead.
    /// </summary>
    protected override void OnSaveQuery(CancelEventArgs e)
    {
        base.OnSaveQuery(e);

        btnUpdate_Click(null, null);
    }
    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        // Does nothing when there are no detail rows, because the form is hidden and no key is
        // selected.
        if (this.Data.Tables["汇总指标明细"].DefaultView.Count > 0)
        {
            // Rows.Find with two values needs the table's primary key to be these two columns, in
            // this order.
            DataRow dr = this.Data.Tables["汇总指标明细"].Rows.Find( new object[]{ this.dbgDetail.SelectedDataKey.Values[0], this.dbgDetail.SelectedDataKey.Values[1]});
            // 编号 is part of the key and can be edited here, so the grid is rebound afterwards to
            // pick up the new key values.
            dr["编号"] = (this.fvDetailOne.FindControl("edt编号") as TextBox).Text;
            dr["名称"] = (this.fvDetailOne.FindControl("edt名称") as TextBox).Text;
            // The level is read with SafeToInt, as fvDetailOne_DataBound does.
            dr["级别"] = P.OftenFunction.SafeToInt((this.fvDetailOne.FindControl("edt级别") as TextBox).Text);
            // Text is stored as bytes; fvDetailOne_DataBound reverses this with BytesToString.
            dr["代码表达式"] = P.StringFunction.StringToBytes((this.fvDetailOne.FindControl("edt代码表达式") as TextBox).Text);
            dr["名称表达式"] = P.StringFunction.StringToBytes((this.fvDetailOne.FindControl("edt名称表达式") as TextBox).Text);
            dr["条件表达式"] = P.StringFunction.StringToBytes((this.fvDetailOne.FindControl("edt条件表达式") as TextBox).Text);
            dr["分组表达式"] = P.StringFunction.StringToBytes((this.fvDetailOne.FindControl("edt分组表达式") as TextBox).Text);
            dr["取数表达式"] = P.StringFunction.StringToBytes((this.fvDetailOne.FindControl("edt取数表达式") as TextBox).Text);
            dr["统计种类"] = (this.fvDetailOne.FindControl("ddl统计种类") as DropDownList).SelectedValue;

            BindDetail();
            BindOne();
        }
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // A row that was added and never saved is removed outright, while a loaded row is only
        // marked Deleted.
        this.Data.Tables["汇总指标明细"].Rows.Find(new object[]{ this.dbgDetail.SelectedDataKey.Values[0], this.dbgDetail.SelectedDataKey.Values[1]}).Delete();
        dbgDetail.DataSource = this.Data.Tables["汇总指标明细"];
        dbgDetail.DataKeyNames = new string[] { "主表流水号", "编号" };
        if (dbgDetail.Rows.Count == 0)
            dbgDetail.SelectedIndex = -1;
        else
            dbgDetail.SelectedIndex = Math.Min(dbgDetail.SelectedIndex, this.Data.Tables["汇总指标明细"].DefaultView.Count - 1);
        BindDetail();
        BindOne();
    }
    /// <summary>
    /// Fills the controls that are not bound declaratively, decoding byte-array expressions and
    /// converting the level with SafeToInt.
    /// </summary>
    protected void fvDetailOne_DataBound(object sender, EventArgs e)
    {
        if (this.Data.Tables["汇总指标明细"].DefaultView.Count > 0)
        {
            DataRow dr = this.Data.Tables["汇总指标明细"].Rows.Find( new object[]{ this.dbgDetail.SelectedDataKey.Values[0], this.dbgDetail.SelectedDataKey.Values[1]});
            (this.fvDetailOne.FindControl("edt级别") as TextBox).Text = P.OftenFunction.SafeToInt(dr["级别"]).ToString();
            (this.fvDetailOne.FindControl("edt代码表达式") as TextBox).Text = P.StringFunction.BytesToString(dr["代码表达式"] as byte[]);
            (this.fvDetailOne.FindControl("edt名称表达式") as TextBox).Text = P.StringFunction.BytesToString(dr["名称表达式"] as byte[]);
            (this.fvDetailOne.FindControl("edt条件表达式") as TextBox).Text = P.StringFunction.BytesToString(dr["条件表达式"] as byte[]);
            (this.fvDetailOne.FindControl("edt分组表达式") as TextBox).Text = P.StringFunction.BytesToString(dr["分组表达式"] as byte[]);
            (this.fvDetailOne.FindControl("edt取数表达式") as TextBox).Text = P.StringFunction.BytesToString(dr["取数表达式"] as byte[]);
            (this.fvDetailOne.FindControl("ddl统计种类") as DropDownList).SelectedValue = P.OftenFunction.SafeToString(dr["统计种类"]) == "" ? "SUM" : dr["统计种类"].ToString();
        }
    }
    protected void btnCopy_Click(object sender, EventArgs e)
    {
        // Collects the page's current values into Data before it is put into session.
        this.GetBillData();
        Session["汇总指标.复制.Data"] = this.Data;
    }
    protected void btnPaster_Click(object sender, EventArgs e)
    {
        DataSet ds = Session["汇总指标.复制.Data"] as DataSet;
        this.MainRow["名称"] = ds.Tables["汇总指标"].Rows[0]["名称"];
        this.MainRow["描述"] = ds.Tables["汇总指标"].Rows[0]["描述"];
        this.MainRow["数据字段"] = ds.Tables["汇总指标"].Rows[0]["数据字段"];
        this.MainRow["主栏可用"] = ds.Tables["汇总指标"].Rows[0]["主栏可用"];
        this.MainRow["宾栏可用"] = ds.Tables["汇总指标"].Rows[0]["宾栏可用"];
        // Runs backwards because deleting an Added row removes it from the collection and shifts
        // later indexes. Rows already marked Deleted are skipped, since deleting them again
        // throws.
        for (int i = this.Data.Tables["汇总指标明细"].Rows.Count - 1; i >= 0; i--)
        {
            if (this.Data.Tables["汇总指标明细"].Rows[i].RowState != DataRowState.Deleted)
                this.Data.Tables["汇总指标明细"].Rows[i].Delete();
        }
        foreach (DataRow dr in ds.Tables["汇总指标明细"].Rows)
        {
            DataRow newRow = this.Data.Tables["汇总指标明细"].NewRow();
            // Copied detail rows are re-parented to the current bill's 流水号, while the copied 编号
            // values are kept.
            newRow["主表流水号"] = this.MainRow["流水号"];
            newRow["编号"] = dr["编号"];
            newRow["名称"] = dr["名称"];
            newRow["级别"] = dr["级别"];
            newRow["代码表达式"] = dr["代码表达式"];
            newRow["名称表达式"] = dr["名称表达式"];
            newRow["条件表达式"] = dr["条件表达式"];
            newRow["分组表达式"] = dr["分组表达式"];
            newRow["取数表达式"] = dr["取数表达式"];
            newRow["统计种类"] = dr["统计种类"];
            this.Data.Tables["汇总指标明细"].Rows.Add(newRow);
        }
        this.BindBillData();
    }
    /// <summary>
    /// Runs while SelectedDataKey still names the row being left, so its edits are saved to the
    /// right row.
    /// </summary>
    protected void dbgDetail_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        btnUpdate_Click(null, null);
    }
}
