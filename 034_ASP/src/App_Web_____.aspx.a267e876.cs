/*
 * Shows one 核查单位 row from the base bill class's MainRow, and on the first request gathers its
 * department detail records into an in-memory table bound to dbgDetail. Page_Load calls Add数据来源
 * once for each non-empty 数据来源_ column, first for the main row and then, outside AddNew mode, for
 * every row merged into it. It also fills the per-department text boxes and stores
 * RecordBrowserParam objects in Session under fresh GUID keys, so the hyperlinks can open filtered
 * lists. OnSaveQuery runs before a save and cancels it with a message when the 合并顺序码 target is
 * invalid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;
using LormeMex.WebBase.WebControls;
using System.Data;
using LormeMex.Public;
using System.ComponentModel;
using P;

public class LormeMexWeb_www_modules_核查单位 : LormeMex.WebBase.BillBase, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// The protected fields hold the page's server controls, which ASP.NET assigns by matching
    /// their ids in the page markup.
    /// </summary>
    protected HtmlTableCell tdTitle;
    protected BillTextBox BillTextBox1;
    protected BillTextBox BillTextBox2;
    protected BillTextBox BillTextBox11;
    protected BillTextBox BillTextBox3;
    protected HyperLink btn法人;
    protected BillTextBox BillTextBox4;
    protected BillTextBox BillTextBox5;
    protected BillTextBox BillTextBox6;
    protected BillTextBox BillTextBox7;
    protected BillTextBox BillTextBox14;
    protected BillTextBox BillTextBox8;
    protected BillTextBox BillTextBox26;
    protected BillTextBox BillTextBox12;
    protected BillTextBox BillTextBox29;
    protected HyperLink btn顺序码;
    protected BillTextBox BillTextBox30;
    protected HyperLink btn合并顺序码;
    protected BillTextBox BillTextBox27;
    protected HyperLink HyperLink1;
    protected TextBox edt机关级别_统计;
    protected HyperLink HyperLink2;
    protected TextBox edt机关级别_工商;
    protected TextBox edt登记证号_工商;
    protected HyperLink HyperLink3;
    protected TextBox edt机关级别_民政;
    protected TextBox edt登记证号_民政;
    protected HyperLink HyperLink4;
    protected TextBox edt机关级别_编制;
    protected TextBox edt登记证号_编制;
    protected HyperLink HyperLink5;
    protected TextBox edt机关级别_国税;
    protected TextBox edt登记证号_国税;
    protected HyperLink HyperLink6;
    protected TextBox edt机关级别_地税;
    protected TextBox edt登记证号_地税;
    protected HyperLink HyperLink7;
    protected TextBox edt机关级别_质监;
    protected HyperLink HyperLink8;
    protected TextBox edt机关级别_其他;
    protected TextBox edt登记证号_其他;
    protected BillTextBox BillTextBox24;
    protected GridView dbgDetail;
    protected LinkButton LinkButton1;
    protected LinkButton Linkbutton4;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first request. Postbacks do not rebuild the grid, the
        // text boxes or the links.
        if (!IsPostBack)
        {
            // The column order matters because Add数据来源 adds rows positionally with Rows.Add. A
            // column added, removed or moved here must be matched there.
            DataTable myDataTable = new DataTable();
            myDataTable.Columns.Add("核查顺序码", typeof(string));
            myDataTable.Columns.Add("登记机关代码", typeof(string));
            myDataTable.Columns.Add("登记机关级别", typeof(string));
            myDataTable.Columns.Add("部门登记证号", typeof(string));
            myDataTable.Columns.Add("组织机构代码", typeof(string));
            myDataTable.Columns.Add("单位名称", typeof(string));
            myDataTable.Columns.Add("法定代表人", typeof(string));
            myDataTable.Columns.Add("详细地址", typeof(string));
            myDataTable.Columns.Add("行政区划代码", typeof(string));
            myDataTable.Columns.Add("邮政编码", typeof(string));
            myDataTable.Columns.Add("联系电话", typeof(string));
            myDataTable.Columns.Add("行业代码", typeof(string));
            myDataTable.Columns.Add("单位类别代码", typeof(string));
            myDataTable.Columns.Add("备注", typeof(string));

            // UnitRow starts as MainRow but may be replaced by the first row of p_生成清查底册 further
            // down. The registration text boxes read whichever row it holds at that point.
            DataRow UnitRow = MainRow;

            // Each 数据来源_ column holds a 流水号 of a 部门单位表明细 row. A source whose value converts to an
            // empty string is skipped, so the grid shows at most one detail per source for the
            // main row.
            if (OftenFunction.SafeToString(UnitRow["数据来源_统计"]) != string.Empty)
            {
                Add数据来源(UnitRow["数据来源_统计"].ToString(), myDataTable, MainRow["顺序码"].ToString());
            }
            if (OftenFunction.SafeToString(UnitRow["数据来源_工商"]) != string.Empty)
            {
                Add数据来源(UnitRow["数据来源_工商"].ToString(), myDataTable, MainRow["顺序码"].ToString());
            }
            if (OftenFunction.SafeToString(UnitRow["数据来源_民政"]) != string.Empty)
            {
                Add数据来源(UnitRow["数据来源_民政"].ToString(), myDataTable, MainRow["顺序码"].ToString());
            }
            if (OftenFunction.SafeToString(UnitRow["数据来源_编制"]) != string.Empty)
            {
                Add数据来源(UnitRow["数据来源_编制"].ToString(), myDataTable, MainRow["顺序码"].ToString());
            }
            if (OftenFunction.SafeToString(UnitRow["数据来源_国税"]) != string.Empty)
            {
                Add数据来源(UnitRow["数据来源_国税"].ToString(), myDataTable, MainRow["顺序码"].ToString());
            }
            if (OftenFunction.SafeToString(UnitRow["数据来源_地税"]) != string.Empty)
            {
                Add数据来源(UnitRow["数据来源_地税"].ToString(), myDataTable, MainRow["顺序码"].ToString());
            }
            if (OftenFunction.SafeToString(UnitRow["数据来源_质监"]) != string.Empty)
            {
                Add数据来源(UnitRow["数据来源_质监"].ToString(), myDataTable, MainRow["顺序码"].ToString());
            }
            if (OftenFunction.SafeToString(UnitRow["数据来源_其他"]) != string.Empty)
            {
                Add数据来源(UnitRow["数据来源_其他"].ToString(), myDataTable, MainRow["顺序码"].ToString());
            }

            //合并单位
            if (BillOperateType != BillOperateType.AddNew)
            {
                //生成清查底册
                DataTable 数据来源Table = Client.GetDataTable("execute p_生成清查底册 null,null," + StringFunction.SignStr(this.KeyValues[0].ToString()));
                // If the procedure returns no rows, UnitRow stays MainRow and the text boxes show
                // the main row's own values.
                if (数据来源Table.Rows.Count > 0)
                {
                    UnitRow = 数据来源Table.Rows[0];
                }
                //合并单位
                if (this.MainRow["顺序码"] != DBNull.Value)
                {
                    // Merged units are the rows whose 合并顺序码 equals this row's 顺序码 and whose 行政区划代码
                    // shares the first six characters. For example, 顺序码 "15" with 行政区划代码
                    // "110101001" matches rows with 合并顺序码 "15" and a code beginning "110101".
                    DataTable dt = Client.GetDataTable("select * from 核查单位 where left(行政区划代码,6) = left(" + StringFunction.SignStr(this.MainRow["行政区划代码"].ToString()) + ",6) and 合并顺序码=" + StringFunction.SignStr(MainRow["顺序码"].ToString()));
                    foreach (DataRow theRow in dt.Rows)
                    {
                        if (OftenFunction.SafeToString(theRow["数据来源_统计"]) != string.Empty)
                        {
                            // Details from a merged unit are tagged with that unit's own 顺序码, not
                            // the main row's, so the grid shows which unit each record came from.
                            Add数据来源(theRow["数据来源_统计"].ToString(), myDataTable, theRow["顺序码"].ToString());
                        }
                        if (OftenFunction.SafeToString(theRow["数据来源_工商"]) != string.Empty)
                        {
                            Add数据来源(theRow["数据来源_工商"].ToString(), myDataTable, theRow["顺序码"].ToString());
                        }
                        if (OftenFunction.SafeToString(theRow["数据来源_民政"]) != string.Empty)
                        {
                            Add数据来源(theRow["数据来源_民政"].ToString(), myDataTable, theRow["顺序码"].ToString());
                        }
                        if (OftenFunction.SafeToString(theRow["数据来源_编制"]) != string.Empty)
                        {
                            Add数据来源(theRow["数据来源_编制"].ToString(), myDataTable, theRow["顺序码"].ToString());
                        }
                        if (OftenFunction.SafeToString(theRow["数据来源_国税"]) != string.Empty)
                        {
                            Add数据来源(theRow["数据来源_国税"].ToString(), myDataTable, theRow["顺序码"].ToString());
                        }
                        if (OftenFunction.SafeToString(theRow["数据来源_地税"]) != string.Empty)
                        {
                            Add数据来源(theRow["数据来源_地税"].ToString(), myDataTable, theRow["顺序码"].ToString());
                        }
                        if (OftenFunction.SafeToString(theRow["数据来源_质监"]) != string.Empty)
                        {
                            Add数据来源(theRow["数据来源_质监"].ToString(), myDataTable, theRow["顺序码"].ToString());
                        }
                        if (OftenFunction.SafeToString(theRow["数据来源_其他"]) != string.Empty)
                        {
                            Add数据来源(theRow["数据来源_其他"].ToString(), myDataTable, theRow["顺序码"].ToString());
                        }
                    }
                }
            }
            // These values come from UnitRow, so after a successful procedure call they reflect
            // the merged register rather than MainRow. 质监 has a level box but no
            // registration-number box.
            edt登记证号_编制.Text = OftenFunction.SafeToString(UnitRow["登记注册号_编制"]);
            edt登记证号_地税.Text = OftenFunction.SafeToString(UnitRow["登记注册号_地税"]);
            edt登记证号_工商.Text = OftenFunction.SafeToString(UnitRow["登记注册号_工商"]);
            edt登记证号_国税.Text = OftenFunction.SafeToString(UnitRow["登记注册号_国税"]);
            edt登记证号_民政.Text = OftenFunction.SafeToString(UnitRow["登记注册号_民政"]);
            edt登记证号_其他.Text = OftenFunction.SafeToString(UnitRow["登记注册号_其他"]);
            edt机关级别_编制.Text = OftenFunction.SafeToString(UnitRow["机关级别_编制"]);
            edt机关级别_地税.Text = OftenFunction.SafeToString(UnitRow["机关级别_地税"]);
            edt机关级别_工商.Text = OftenFunction.SafeToString(UnitRow["机关级别_工商"]);
            edt机关级别_民政.Text = OftenFunction.SafeToString(UnitRow["机关级别_民政"]);
            edt机关级别_国税.Text = OftenFunction.SafeToString(UnitRow["机关级别_国税"]);
            edt机关级别_质监.Text = OftenFunction.SafeToString(UnitRow["机关级别_质监"]);
            edt机关级别_统计.Text = OftenFunction.SafeToString(UnitRow["机关级别_统计"]);
            edt机关级别_其他.Text = OftenFunction.SafeToString(UnitRow["机关级别_其他"]);

            // The empty filter keeps every current row. Sorting by 登记机关代码 and then 登记机关级别
            // interleaves the main and merged details by authority instead of by unit.
            this.dbgDetail.DataSource = new DataView(myDataTable, string.Empty, "登记机关代码,登记机关级别", DataViewRowState.CurrentRows);
            this.dbgDetail.DataBind();

            //设定法定代表人链接
            if (OftenFunction.SafeToString(MainRow["法定代表人"]) != string.Empty)
            {
                // The filter is a display caption plus a condition that matches other units with
                // the same 法定代表人.
                RecordBrowserParam theBrowserParam = new RecordBrowserParam();
                theBrowserParam.参数.Add参数Row("法人等于[" + MainRow["法定代表人"].ToString() + "]的核查单位",
                "法定代表人 = " + StringFunction.SignStr(MainRow["法定代表人"].ToString()));
                // Only the GUID key travels in the URL, while the parameter object stays in
                // Session. Each first-time load adds a new Session entry.
                string LinkKey = Guid.NewGuid().ToString();
                Session[LinkKey] = theBrowserParam;
                btn法人.NavigateUrl = GlobalFunction.GetElementURL("核查单位维护", LinkKey);
            }
            //设定核查单位顺序码链接
            if (this.MainRow["顺序码"] != DBNull.Value)
            {
                // The link is set only when at least one unit is merged into this one, using the
                // same six-character region rule as the query above. Otherwise this code leaves
                // NavigateUrl unset.
                if ((int)Client.GetSqlFun("select count(*) from 核查单位 where 合并顺序码 = " + StringFunction.SignStr(MainRow["顺序码"].ToString()) + " and Left(行政区划代码,6)=left(" + StringFunction.SignStr(MainRow["行政区划代码"].ToString()) + ",6)") > 0)
                {
                    RecordBrowserParam theBrowserParam = new RecordBrowserParam();
                    theBrowserParam.参数.Add参数Row("合并到[" + MainRow["单位名称"].ToString() + "]的核查单位", "合并顺序码 = " + StringFunction.SignStr(MainRow["顺序码"].ToString()) + " and Left(行政区划代码,6)=left(" + StringFunction.SignStr(MainRow["行政区划代码"].ToString()) + ",6)");
                    string LinkKey = Guid.NewGuid().ToString();
                    Session[LinkKey] = theBrowserParam;
                    btn顺序码.NavigateUrl = GlobalFunction.GetElementURL("核查单位维护", LinkKey);
                }
            }
            //设定合并核查顺序码链接
            if (OftenFunction.SafeToString(MainRow["合并顺序码"]) != string.Empty)
            {
                // Looks up the 流水号 of the unit this row is merged into, within the same
                // six-character region prefix. If no row is found, the link is not set.
                string 流水号 = OftenFunction.SafeToString(Client.GetSqlFun("select 流水号 from 核查单位 where left(行政区划代码,6) = Left(" + StringFunction.SignStr(MainRow["行政区划代码"].ToString()) + ",6) and 顺序码=" + StringFunction.SignStr(MainRow["合并顺序码"].ToString())));
                if (流水号 != string.Empty)
                {
                    btn合并顺序码.NavigateUrl = GlobalFunction.GetElementURL("修改核查单位", 流水号);
                }
            }
        }
    }
    /// <summary>
    /// Reads the detail row whose 流水号 equals AID, joined to its master 部门单位表 row for the authority
    /// code and level. At most one row is appended to ATable, and nothing is appended when the
    /// lookup finds no match. Only the first result row is used.
    /// </summary>
    private void Add数据来源(string AID, DataTable ATable, string A顺序码)
    {
        DataTable theTable = Client.GetDataTable(String.Format(@"
          select 
            a.登记机关代码,
            a.登记机关级别代码 as 登记机关级别,
            b.* 
          from 
            部门单位表 a,
            部门单位表明细 b
          where
            a.流水号 = b.主表流水号 and
            b.流水号 = {0}", StringFunction.SignStr(AID)));

        if (theTable.Rows.Count > 0)
        {
            // Argument order follows the columns created in Page_Load. A顺序码 comes first and
            // records which unit the detail belongs to.
            ATable.Rows.Add(
                A顺序码,
                theTable.Rows[0]["登记机关代码"],
                theTable.Rows[0]["登记机关级别"],
                theTable.Rows[0]["部门登记证号"],
                theTable.Rows[0]["组织机构代码"],
                theTable.Rows[0]["单位名称"],
                theTable.Rows[0]["法定代表人"],
                theTable.Rows[0]["详细地址"],
                theTable.Rows[0]["行政区划代码"],
                theTable.Rows[0]["邮政编码"],
                theTable.Rows[0]["联系电话"],
                theTable.Rows[0]["行业代码"],
                theTable.Rows[0]["单位类别代码"],
                theTable.Rows[0]["备注"]);
        }
    }
    //核查单位维护时，如果并入单位为本身增加提示，以及不能并入本身。
    protected override void OnSaveQuery(CancelEventArgs e)
    {
        // The base check runs first and may already cancel the save. This override only ever sets
        // e.Cancel to true and never clears it.
        base.OnSaveQuery(e);
        // Only editing and adding are validated; other operation types pass through unchanged.
        if (BillOperateType == BillOperateType.Edit || BillOperateType == BillOperateType.AddNew)
        {
            string message = string.Empty;
            if (this.MainRow["合并顺序码"] != DBNull.Value)
            {
                // Both values are compared as integers, so a row naming its own 顺序码 as the merge
                // target is rejected.
                if (OftenFunction.SafeToInt(MainRow["顺序码"]) == OftenFunction.SafeToInt(MainRow["合并顺序码"]))
                {
                    message += "不能并入本身<br>";
                }
                // The target is searched with the same six-character 行政区划代码 prefix rule that
                // Page_Load uses for its links.
                DataTable tem = Client.GetDataTable(string.Format("select * from 核查单位 where Left(行政区划代码,6) = left({0},6) and 顺序码={1}", StringFunction.SignStr(MainRow["行政区划代码"].ToString()), StringFunction.SignStr(this.MainRow["合并顺序码"].ToString())));
                if (tem.Rows.Count == 0)
                {
                    message += "并入顺序码为:" + this.MainRow["合并顺序码"].ToString() + "的单位失败，找不到该单位<br>";
                }
                else if (tem.Rows[0]["合并顺序码"] != DBNull.Value)
                {
                    message += "并入顺序码为:" + this.MainRow["合并顺序码"].ToString() + "的单位失败，该单位已经并入顺序码为:" + tem.Rows[0]["合并顺序码"].ToString() + "的单位<br>";
                }
            }
            // Messages accumulate with <br> separators, so several problems can be reported in one
            // error display before the save is cancelled.
            if (message != string.Empty)
            {
                ShowErrorMessage(message);
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Typed accessor that casts the current HttpContext's application instance to the site's
    /// global application class.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// Typed accessor that casts the context profile to DefaultProfile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
}
