/*
 * Builds a grouped summary table from stored definitions, runs it in the background, and lets each
 * user list, show, export and delete the saved results. btnTotal_Click fills the shared fields
 * ConfigData, TermList, strSQL and strPreSQL. GetSql must run after TermList is filled. CallBack
 * later reads those same fields on this page instance to run the query, compress the DataSet and
 * write it to n_userconfig under "TR." + ElementName + "." + a name. Page_Load and RefreshData
 * list those names in ddl汇总结果, and LoadData decompresses the chosen one into rep报表 and dbgTerm.
 * GetSql emits one SELECT per 主栏 detail row, with one aggregate column per 宾栏 detail row, joined
 * by UNION ALL.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;
using System.Data.SqlClient;
using P;
using P.Data;
using System.IO;
using LormeMex.Public;
using P.StatReport.Web;

/// <summary>
/// Implements IRequiresSessionState so that Session can be read and written, as btnCopy_Click does.
/// </summary>
public class LormeMexWeb_www_modules_汇总表 : ModuleBase, IRequiresSessionState
{
    protected Label lbl报表名称;
    protected LinkButton btnCopy;
    protected LinkButton btn主栏设置;
    protected LinkButton btnDefineTerm;
    protected Label lbl左上标注;
    protected Label lbl右上标注;
    /// <summary>
    /// SetXMLDefine gives this control its layout on every request. Its FixColumn decides in GetSql
    /// whether a 代码 column is emitted, and btnExportFZ_Click copies it into the export.
    /// </summary>
    protected Report rep报表;
    protected GridView dbgTerm;
    protected DropDownList ddl汇总结果;
    protected LinkButton btnRefresh;
    protected LinkButton btnTotal;
    protected LinkButton btnClearCurrent;
    protected LinkButton btnClearAll;
    protected LinkButton btnExportExcel;
    protected LinkButton btnExportFZ;
    /// <summary>
    /// Its Value is the name the user gives a new result; btnTotal_Click puts it after ElementName
    /// and a dot.
    /// </summary>
    protected HiddenField NewTotalName;
    protected HtmlForm form1;

    /// <summary>
    /// Context.Profile cast with as, so this is null when the profile is of another type.
    /// </summary>
    protected DefaultProfile Profile
    {
        get
        {

            return Context.Profile as DefaultProfile;
        }
    }
    /// <summary>
    /// Cast with as, so this is null when the application instance is of another type.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get
        {

            return Context.ApplicationInstance as ASP.global_asax;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The random temp value makes each dialog URL distinct, and returning false stops the
            // postback so that only the modal dialog opens.
            btnDefineTerm.OnClientClick = @"
        window.showModalDialog('QueryParam.aspx?temp='+Math.random()+'&ElementName=" + Server.UrlEncode(ElementName) + @"',
                                '' ,
                                'dialogHeight:550px;dialogWidth:680px;center: yes;resizable:yes;scroll:yes;'
                               );
        return false;
                          ";
            btn主栏设置.OnClientClick = @"
        window.showModalDialog('主栏设置.aspx?temp='+Math.random()+'&ElementName=" + Server.UrlEncode(ElementName) + @"',
                                '' ,
                                'dialogHeight:550px;dialogWidth:680px;center: yes;resizable:yes;scroll:yes;'
                               );
        return false;
                          ";

            // Lists this user's saved results, whose ConfigName is "TR." + ElementName + "." + a
            // name; the descending order puts the greatest name first.
            string UserName = LormeMexPageBase.Client.GetGlobalValue("UserName").ToString();
            DataTable ReportList =
                LormeMexPageBase.Client.GetDataTable(
                    string.Format(
                        "select ConfigName from n_userconfig where UserName = {0} and ConfigName like {1} order by ConfigName desc",
                        UserName.SignStr(), ("TR." + ElementName + ".%").SignStr()));
            ddl汇总结果.Items.Clear();
            foreach (DataRow row in ReportList.Rows)
            {
                // The length given to Right is the ConfigName length less ElementName and the four
                // characters of "TR." and the following dot. For example, "TR.Sales.Jan" with
                // ElementName "Sales" gives 12 - 5 - 4 = 3, the length of "Jan".
                ddl汇总结果.Items.Add(new ListItem(row["ConfigName"].ToString().Right(row["ConfigName"].ToString().Length - ElementName.Length - 4), row["ConfigName"].ToString()));
            }

            if (Params.Tables["参数"].Rows.Count > 0)
            {
                                DataTable dt数据源 = LormeMexPageBase.Client.GetDataTable("select * from 汇总数据源 where 流水号 = " + Params.Tables["参数"].Rows[0]["数据源流水号"].ToString().SignStr());
                lbl报表名称.Text = LormeMexPageBase.Client.ConvertSQL(Params.Tables["参数"].Rows[0]["报表名称"].ToString(), true);
                lbl右上标注.Text = LormeMexPageBase.Client.ConvertSQL(Params.Tables["参数"].Rows[0]["右上标注"].ToString(), true);
                lbl左上标注.Text = LormeMexPageBase.Client.ConvertSQL(Params.Tables["参数"].Rows[0]["左上标注"].ToString(), true);
                // When TagParam holds a name, the matching full ConfigName is preselected.
                if (((Object[])TagParam) != null && ((Object[])TagParam).Length > 0)
                {
                    ddl汇总结果.SelectedValue = "TR." + ElementName + "." + ((Object[])TagParam)[0].ToString();
                }
            }
        }


        // Runs on postbacks too, so the layout is set before LoadData binds data on every request.
        rep报表.SetXMLDefine(Params.Tables["参数"].Rows[0]["表式"].ToString());
        LoadData();
    }

    /// <summary>
    /// Shows the result chosen in ddl汇总结果. Its Content bytes are decompressed into a DataSet; table
    /// 0 feeds rep报表, and an optional table 1 (the condition rows CallBack appended) feeds dbgTerm.
    /// With nothing selected, both controls are bound to null and so show nothing.
    /// </summary>
    private void LoadData()
    {
        if (ddl汇总结果.SelectedIndex >= 0)
        { 
            byte[] bytes = LormeMexPageBase.Client.GetSqlFun("select Content from n_userconfig where UserName = " + LormeMexPageBase.Client.GetGlobalValue("UserName").ToString().SignStr() + " and ConfigName = " + ddl汇总结果.SelectedValue.SignStr()) as byte[];
            MemoryStream ms = new MemoryStream(bytes);
            DataSet ds = OftenFunction.DeCompressDataSet(ms);
            rep报表.DataSource = ds.Tables[0];
            rep报表.DataBind();

            if (ds.Tables.Count > 1)
            {
                dbgTerm.DataSource = ds.Tables[1];
                dbgTerm.DataBind();
            }
        }
        else
        {
            rep报表.DataSource = null;
            rep报表.DataBind();
            dbgTerm.DataSource = null;
            dbgTerm.DataBind();
        }
    }

    /// <summary>
    /// Fills {$name} placeholders in an expression. When setting rows exist, each row's {$数据字段}
    /// becomes its 实际字段. Otherwise each listed name replaces its own placeholder, so "{$Amt}*2"
    /// with ["Amt"] gives "Amt*2". Placeholders that match nothing stay as written.
    /// </summary>
    private string ReplaceColumn(string AExpress, string[] 数据字段, DataRow[] 指标设置)
    {
        if (指标设置.Length > 0)
        {
            foreach (DataRow row in 指标设置)
            {
                AExpress = AExpress.Replace("{$" + row["数据字段"].ToString() + "}", row["实际字段"].ToString());
            }
        }
        else
        {
            foreach (string item in 数据字段)
            {
                AExpress = AExpress.Replace("{$" + item + "}", item);
            }
        }
        return AExpress;
    }

    /// <summary>
    /// Wraps an identifier in square brackets, doubling any "]" inside, so "a]b" becomes "[a]]b]".
    /// </summary>
    public string QuotedObject(string AName)
    {
        return "[" + AName.Replace("]", "]]") + "]";
    }

    /// <summary>
    /// Keeps only the occurrences of ABracket and drops every other character, so " ((x" with '('
    /// returns "(("; a null value gives an empty string.
    /// </summary>
    private static string Brackets(object AValue, char ABracket)
    {
        string value = AValue == null ? string.Empty : AValue.ToString();
        StringBuilder sb = new StringBuilder();
        foreach (char c in value)
        {
            if (c == ABracket) sb.Append(c);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Writes a condition value as SQL text. String and DateTime columns go through SignStr. Other
    /// columns pass the trimmed text unchanged when it parses as an invariant-culture decimal, so "
    /// 12.5 " becomes 12.5; anything else goes through SignStr.
    /// </summary>
    private static string TermValue(object AValue, Type colType)
    {
        string value = AValue == null ? string.Empty : AValue.ToString();
        if (colType == typeof(string) || colType == typeof(DateTime))
            return value.SignStr();
        decimal number;
        if (decimal.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            return value.Trim();
        return value.SignStr();
    }

    /// <summary>
    /// Returns the full summary SQL. The data source query is read as bytes from 汇总数据源, wrapped
    /// with 附加条件 when that is set, and wrapped again with the conditions from TermList, which must
    /// not be null here. The final text is the inner source of every union branch.
    /// </summary>
    private string GetSql()
    {
        string Result;

                DataTable dt数据源 = LormeMexPageBase.Client.GetDataTable("select * from 汇总数据源 where 流水号 = " + Params.Tables["参数"].Rows[0]["数据源流水号"].ToString().SignStr());
        Result = StringFunction.BytesToString(dt数据源.Rows[0]["取数SQL"] as byte[]);

        if (Params.Tables["参数"].Rows[0]["附加条件"].SafeToString() != string.Empty)
        {
            Result = "select * from ( " + Result + ") fj_term where " + Params.Tables["参数"].Rows[0]["附加条件"].ToString();
        }

        // Column types of the wrapped query, looked up for each condition's 指标. A 指标 that is not
        // among them makes the [0] index throw.
        DataTable ColumnList = LormeMexPageBase.Client.GetColumnStruct(Result);

        int i = 0;
        string strTerm = string.Empty;
        foreach (DataRow dr查询条件 in TermList.Rows)
        {
            string strItem = string.Empty;
            Type colType = Type.GetType(ColumnList.Select("ColumnName=" + dr查询条件["指标"].ToString().SignStr())[0]["DataType"].ToString());
            // The cleaned brackets are written back into the TermList rows, which CallBack later
            // saves with the result.
            dr查询条件["左括号"] = Brackets(dr查询条件["左括号"], '(');
            dr查询条件["右括号"] = Brackets(dr查询条件["右括号"], ')');
            // Each operator yields one predicate wrapped in the row's brackets. For the LIKE
            // forms, 前缀 appends %, 后缀 prepends it, 包含 and 不包含 use both, and 全包含 uses the value as
            // given. An operator not listed leaves strItem empty.
            switch (dr查询条件["运算符"].ToString())
            {//等于、不等于、大于、大于等于、小于、小于等于、在列表、不在列表、为空、不为空、包含、全包含、不包含、前缀、非前缀、后缀、非后缀。
                case "等于":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " = " + TermValue(dr查询条件["值"], colType) + dr查询条件["右括号"].ToString();
                    break;

                case "不等于":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " <> " + TermValue(dr查询条件["值"], colType) + dr查询条件["右括号"].ToString();
                    break;

                case "大于":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " > " + TermValue(dr查询条件["值"], colType) + dr查询条件["右括号"].ToString();
                    break;

                case "大于等于":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " >= " + TermValue(dr查询条件["值"], colType) + dr查询条件["右括号"].ToString();
                    break;

                case "小于":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " < " + TermValue(dr查询条件["值"], colType) + dr查询条件["右括号"].ToString();
                    break;

                case "小于等于":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " <= " + TermValue(dr查询条件["值"], colType) + dr查询条件["右括号"].ToString();
                    break;
                case "前缀":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " LIKE " + (dr查询条件["值"].ToString() + "%").SignStr() + dr查询条件["右括号"].ToString();
                    break;
                case "非前缀":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " NOT LIKE " + (dr查询条件["值"].ToString() + "%").SignStr() + dr查询条件["右括号"].ToString();
                    break;
                case "后缀":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " LIKE " + ("%" + dr查询条件["值"].ToString()).SignStr() + dr查询条件["右括号"].ToString();
                    break;
                case "非后缀":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " NOT LIKE " + ("%" + dr查询条件["值"].ToString()).SignStr() + dr查询条件["右括号"].ToString();
                    break;
                case "包含":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " LIKE " + ("%" + dr查询条件["值"].ToString() + "%").SignStr() + dr查询条件["右括号"].ToString();
                    break;
                case "全包含":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " LIKE " + (dr查询条件["值"].ToString()).SignStr() + dr查询条件["右括号"].ToString();                   
                    break;
                case "不包含":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " NOT LIKE " + ("%" + dr查询条件["值"].ToString() + "%").SignStr() + dr查询条件["右括号"].ToString();
                    break;
                case "在列表":
                    // The value is split on commas and each piece goes through TermValue, then the
                    // trailing comma is cut. For example, "1,2" on a numeric column gives "in (
                    // 1,2)".
                    string[] InList = dr查询条件["值"].ToString().Split(',');
                    string strValue = string.Empty;
                    foreach (string item in InList)
                    {
                        strValue = strValue + TermValue(item, colType) + ",";
                    }
                    strValue = strValue.Substring(0, strValue.Length - 1);
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " in ( " + strValue + ")" + dr查询条件["右括号"].ToString();
                    break;
                case "不在列表":
                    string[] NotInList = dr查询条件["值"].ToString().Split(',');
                    string strValue2 = string.Empty;
                    foreach (string item in NotInList)
                    {
                        strValue2 = strValue2 + TermValue(item, colType) + ",";
                    }
                    strValue2 = strValue2.Substring(0, strValue2.Length - 1);
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " not in ( " + strValue2 + ")" + dr查询条件["右括号"].ToString();
                    break;
                case "为空":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " IS NULL" + dr查询条件["右括号"].ToString();
                    break;
                case "不为空":
                    strItem = dr查询条件["左括号"].ToString() + QuotedObject(dr查询条件["指标"].ToString()) + " IS NOT NULL" + dr查询条件["右括号"].ToString();
                    break;
                default:
                    break;
            }
            // Every row but the last is followed by AND when its 逻辑 is 并且, and by OR otherwise.
            // Grouping comes only from the rows' brackets, since the predicates are chained in
            // order.
            if (i < TermList.Rows.Count - 1)
            {
                strTerm = strTerm + strItem + ((dr查询条件["逻辑"].ToString() == "并且") ? " AND\r\n" : " OR\r\n");
            }
            else
                strTerm = strTerm + strItem;
            i++;
        }

        // With no conditions, the query is used unchanged.
        if (strTerm != string.Empty)
        {
            Result = "select\n*\nfrom\n(" + Result + ") TR_Term\nwhere\n" + strTerm;
        }


        //生成总表SQL
        DataTable ColList = new DataTable();
        // ColList gets one row per 主栏 detail line, and each becomes one SELECT branch; NameList
        // below gets one row per 宾栏 detail line, and each becomes one aggregate column.
        ColList.Columns.Add("序号", typeof(string));
        ColList.Columns.Add("编号", typeof(string));
        ColList.Columns.Add("级别", typeof(int));
        ColList.Columns.Add("起始级别", typeof(int));
        ColList.Columns.Add("代码表达式", typeof(string));
        ColList.Columns.Add("名称表达式", typeof(string));
        ColList.Columns.Add("条件表达式", typeof(string));
        ColList.Columns.Add("分组表达式", typeof(string));
        ColList.Columns.Add("取数表达式", typeof(string));
        ColList.Columns.Add("统计种类", typeof(string));

        DataTable NameList = new DataTable();
        NameList.Columns.Add("序号", typeof(string));
        NameList.Columns.Add("名称", typeof(string));
        NameList.Columns.Add("条件表达式", typeof(string));
        NameList.Columns.Add("取数表达式", typeof(string));
        NameList.Columns.Add("统计种类", typeof(string));

      
        // 主栏 entries are read in 序号 order, and the ColList order built here is the order the level
        // pass below walks. A missing 汇总指标 row makes Rows[0] throw.
        foreach (DataRowView dr主栏配置 in new DataView(Params.Tables["主栏"], "", "序号", DataViewRowState.CurrentRows))
        {
            // 读出统计指标，汇总指标明细。
            DataRow drM主栏统计指标 = LormeMexPageBase.Client.GetDataTable("select * from 汇总指标 where 流水号=" + dr主栏配置["汇总指标流水号"].ToString().SignStr()).Rows[0];
            DataTable dtM主栏明细 = LormeMexPageBase.Client.GetDataTable("select * from 汇总指标明细 where 主表流水号=" + dr主栏配置["汇总指标流水号"].ToString().SignStr() + " order by 编号");
            // Per-entry field mappings reach ReplaceColumn through the Params relation 主栏_主栏指标设置.
            DataRow[] M主栏指标设置 = dr主栏配置.Row.GetChildRows("主栏_主栏指标设置");

            //提取要替换的列
            string[] NeedReplaceList = new string[0];
            if (drM主栏统计指标["数据字段"].SafeToString() != string.Empty)
            {
                NeedReplaceList = drM主栏统计指标["数据字段"].SafeToString().Split(',');
            }

            // 复制明细记录
            foreach (DataRow dr汇总指标 in dtM主栏明细.Rows)
            {
                DataRow row = ColList.NewRow();
                row["序号"] = dr主栏配置["序号"].ToString();
                row["起始级别"] = dr主栏配置["起始级别"];
                row["编号"] = dr汇总指标["编号"].ToString();
                row["级别"] = dr汇总指标["级别"];
                row["代码表达式"] = ReplaceColumn(OftenFunction.ByteArrayToString(dr汇总指标["代码表达式"] as byte[]), NeedReplaceList, M主栏指标设置);
                row["名称表达式"] = ReplaceColumn(OftenFunction.ByteArrayToString(dr汇总指标["名称表达式"] as byte[]), NeedReplaceList, M主栏指标设置);
                row["条件表达式"] = ReplaceColumn(OftenFunction.ByteArrayToString(dr汇总指标["条件表达式"] as byte[]), NeedReplaceList, M主栏指标设置);
                row["分组表达式"] = ReplaceColumn(OftenFunction.ByteArrayToString(dr汇总指标["分组表达式"] as byte[]), NeedReplaceList, M主栏指标设置);
                row["取数表达式"] = ReplaceColumn(OftenFunction.ByteArrayToString(dr汇总指标["取数表达式"] as byte[]), NeedReplaceList, M主栏指标设置);
                row["统计种类"] = dr汇总指标["统计种类"];
                ColList.Rows.Add(row);
            }
        }

        // A saved user setting with 主栏 rows takes precedence; otherwise 主栏明细启用设置 from Params is
        // used. A disabled 主栏 row first marks all its 主栏明细 rows disabled. Then each disabled
        // detail removes the ColList row with the same 序号 and 编号, but only when exactly one row
        // matches.
        DataSet dsUserConfig = LormeMexPageBase.Client.GetCurrentUserConfig("汇总表.主栏设置." + ElementName) as DataSet;
        if (dsUserConfig != null && dsUserConfig.Tables["主栏"].Rows.Count > 0)
        {
            foreach (DataRow dr_MainCache_Config in dsUserConfig.Tables["主栏"].Rows)
            {
                if (!OftenFunction.SafeToBool(dr_MainCache_Config["启用"]))
                {
                    DataRow[] dr_Config_Detail = dsUserConfig.Tables["主栏明细"].Select("主栏序号=" + dr_MainCache_Config["序号"].ToString().SignStr());
                    for (int j = 0; j < dr_Config_Detail.Length; j++)
                    {
                        DataRow dr = dr_Config_Detail[j];
                        dr["启用"] = false;
                    }
                }
            }

            foreach (DataRow dr_MainCache_Detail_Config in dsUserConfig.Tables["主栏明细"].Rows)
            {
                if (!OftenFunction.SafeToBool(dr_MainCache_Detail_Config["启用"]))
                {
                    DataRow[] dr_Main_Config = ColList.Select("序号=" + dr_MainCache_Detail_Config["主栏序号"].ToString().SignStr() + " and 编号=" + dr_MainCache_Detail_Config["明细编号"].ToString().SignStr());
                    if (dr_Main_Config.Length == 1)
                    {
                        ColList.Rows.Remove(dr_Main_Config[0]);
                    }
                }
            }
        }
        else if (Params.Tables["主栏明细启用设置"].Rows.Count > 0)
        {
            foreach (DataRow dr_MainCache_Detail_Config in Params.Tables["主栏明细启用设置"].Rows)
            {
                if (!OftenFunction.SafeToBool(dr_MainCache_Detail_Config["启用"]))
                {
                    DataRow[] dr_Main_Config = ColList.Select("序号=" + dr_MainCache_Detail_Config["主栏序号"].ToString().SignStr() + " and 编号=" + dr_MainCache_Detail_Config["明细编号"].ToString().SignStr());
                    if (dr_Main_Config.Length == 1)
                    {
                        ColList.Rows.Remove(dr_Main_Config[0]);
                    }
                }
            }
        }
        ColList.AcceptChanges();

        //生成宾栏标志项
        foreach (DataRowView dr宾栏配置 in new DataView(Params.Tables["宾栏"], "", "序号", DataViewRowState.CurrentRows))
        {
            // 读出统计指标，汇总指标明细。
            DataRow drB宾栏统计指标 = LormeMexPageBase.Client.GetDataTable("select * from 汇总指标 where 流水号=" + dr宾栏配置["汇总指标流水号"].ToString().SignStr()).Rows[0];
            DataTable dtB宾栏明细 = LormeMexPageBase.Client.GetDataTable("select * from 汇总指标明细 where 主表流水号=" + dr宾栏配置["汇总指标流水号"].ToString().SignStr() + " order by 编号");
            DataRow[] B宾栏指标设置 = dr宾栏配置.Row.GetChildRows("宾栏_宾栏指标设置");

            //提取要替换的列
            string[] NeedReplaceList = new string[0];
            if (drB宾栏统计指标["数据字段"].SafeToString() != string.Empty)
            {
                NeedReplaceList = drB宾栏统计指标["数据字段"].SafeToString().Split(',');
            }

            foreach (DataRow dr汇总指标 in dtB宾栏明细.Rows)
            {
                DataRow row = NameList.NewRow();
                // The key joins the 宾栏 序号 and the detail 编号, so "1" and "01" give column [C101];
                // the outer select names the column by the same key.
                row["序号"] = dr宾栏配置["序号"].ToString() + dr汇总指标["编号"].ToString();
                row["名称"] = dr汇总指标["名称"].ToString();
                row["条件表达式"] = ReplaceColumn(OftenFunction.ByteArrayToString(dr汇总指标["条件表达式"] as byte[]), NeedReplaceList, B宾栏指标设置);
                row["取数表达式"] = ReplaceColumn(OftenFunction.ByteArrayToString(dr汇总指标["取数表达式"] as byte[]), NeedReplaceList, B宾栏指标设置);
                row["统计种类"] = dr汇总指标["统计种类"];
                NameList.Rows.Add(row);
            }
        }

        //生成表
        string strTemp = string.Empty;
        string strOldHead = string.Empty;
        int OldLevel = -1;
        string CurrExpress = string.Empty;
        int CurrOriseLevel = 0;
        // Walks ColList in order and resets at each new 主栏 序号. When a row's 级别 differs from the
        // last, a level of OldLevel + 1 or deeper is renumbered to OldLevel + 1 in every ColList
        // row with that level, rows of other 主栏 groups included; a shallower level is kept. Trace
        // for levels 1,1,3: the first row sets all 1s to 0, the second now matches 0 and changes
        // nothing, and the third sets all 3s to 1.
        foreach (DataRow dr in ColList.Rows)
        {
            string strSelect = string.Empty;
            if (strOldHead != dr["序号"].ToString())
            {
                strOldHead = dr["序号"].ToString();
                OldLevel = -1;
                CurrExpress = string.Empty;
            }

            if (dr["级别"].SafeToInt() != OldLevel)//如果当前行与上次合并的不是一个，则需要调整层次
            {
                if (dr["级别"].SafeToInt() >= OldLevel + 1)
                {
                    int OldLevel1 = dr["级别"].SafeToInt();
                    CurrOriseLevel = OldLevel + 1;
                    foreach (DataRow dr_Temp in ColList.Rows)
                    {
                        if (dr_Temp["级别"].SafeToInt() == OldLevel1)
                        {
                            dr_Temp["级别"] = CurrOriseLevel;
                        }
                    }
                }
                else
                {
                    CurrOriseLevel = dr["级别"].SafeToInt();
                }
                OldLevel = CurrOriseLevel;

                // CurrExpress joins, with " + ", the code expressions of the rows where the level
                // changed since the group began. For levels 1,1,3 with expressions A,B,C, S_序号 is
                // A, A, then A + C.
                if (CurrExpress == string.Empty)
                {
                    CurrExpress = dr["代码表达式"].ToString();
                }
                else
                {
                    CurrExpress = CurrExpress + " + " + dr["代码表达式"].ToString();
                }
            }

            strSelect = strSelect + dr["序号"].ToString().SignStr() + " as S_主栏顺序号,\r\n";
            strSelect = strSelect + CurrExpress + " as S_序号,\r\n";
            strSelect = strSelect + dr["代码表达式"].ToString() + " as S_代码,\r\n";
            // Indents the name with one full-width space per level plus 起始级别, so level 1 with 起始级别
            // 2 gives three.
            strSelect = strSelect + "'" + new string('　', CurrOriseLevel + dr["起始级别"].SafeToInt()) + "' + " + dr["名称表达式"].ToString() + " as S_名称,\r\n";
            foreach (DataRow drName in NameList.Rows)
            {
                string CurrValueExpress = string.Empty;
                string ValueList = string.Empty;
                // A 宾栏 row's 取数表达式 and 统计种类 override the 主栏 row's values when they are non-empty.
                if (drName["取数表达式"].SafeToString() != string.Empty)
                {
                    CurrValueExpress = drName["取数表达式"].SafeToString();
                }
                else
                {
                    CurrValueExpress = dr["取数表达式"].SafeToString();
                }

                string CurrStatValue = dr["统计种类"].SafeToString();
                if (drName["统计种类"].SafeToString() != string.Empty)//在表达式中定义了统计方式，则以此为准
                {
                    CurrStatValue = drName["统计种类"].SafeToString();
                }

                // SUM, or an empty kind, defaults the expression to 1 so that it counts rows, and
                // uses ELSE 0 under a condition. COUNT uses ELSE NULL, so rows that fail the
                // condition are not counted. COUNT DISTINCT and AVG throw when there is no
                // expression. Any other kind adds no column text.
                switch (CurrStatValue)//统计种类 SUM COUNT COUNT DISTINCT AVG
                {

                    case "":
                    case "SUM":
                        if (CurrValueExpress == string.Empty) CurrValueExpress = "1";
                        if (drName["条件表达式"].SafeToString() == string.Empty)
                        {
                            ValueList = "SUM(" + CurrValueExpress + ") as [C" + drName["序号"].ToString() + "],\r\n";
                        }
                        else
                        {
                            ValueList = "SUM((CASE WHEN " + drName["条件表达式"].SafeToString() + " THEN " + CurrValueExpress + " ELSE 0 end)) as [C" + drName["序号"].ToString() + "],\r\n";
                        }
                        break;
                    case "COUNT":
                        if (CurrValueExpress == string.Empty) CurrValueExpress = "1";
                        if (drName["条件表达式"].SafeToString() == string.Empty)
                        {
                            ValueList = "COUNT(" + CurrValueExpress + ") as [C" + drName["序号"].ToString() + "],\r\n";
                        }
                        else
                        {
                            ValueList = "COUNT((CASE WHEN " + drName["条件表达式"].SafeToString() + " THEN " + CurrValueExpress + " ELSE NULL end)) as [C" + drName["序号"].ToString() + "],\r\n";
                        }
                        break;
                    case "COUNT DISTINCT":
                        if (CurrValueExpress == string.Empty) throw (new Exception("COUNT DISTINCT操作必须指定取数表达式"));
                        if (drName["条件表达式"].SafeToString() == string.Empty)
                        {
                            ValueList = "COUNT( DISTINCT " + CurrValueExpress + ") as [C" + drName["序号"].ToString() + "],\r\n";
                        }
                        else
                        {
                            ValueList = "COUNT(DISTINCT (CASE WHEN " + drName["条件表达式"].SafeToString() + " THEN " + CurrValueExpress + " ELSE NULL end)) as [C" + drName["序号"].ToString() + "],\r\n";
                        }
                        break;
                    case "AVG":
                        if (CurrValueExpress == string.Empty) throw (new Exception("AVG操作必须指定取数表达式"));
                        if (drName["条件表达式"].SafeToString() == string.Empty)
                        {
                            ValueList = "AVG(" + CurrValueExpress + ") as [C" + drName["序号"].ToString() + "],\r\n";
                        }
                        else
                        {
                            ValueList = "AVG((CASE WHEN " + drName["条件表达式"].SafeToString() + " THEN " + CurrValueExpress + " ELSE NULL end)) as [C" + drName["序号"].ToString() + "],\r\n";
                        }
                        break;
                }
                strSelect = strSelect + ValueList;
            }
            // Each ColList row gives one branch that reads the filtered query aliased T + 序号, with
            // where and group by added when set. Left drops the three-character ",\r\n" after the
            // last column.
            strTemp = strTemp + ("select\r\n" + strSelect.Left(strSelect.Length - 3) + "\r\nfrom\r\n(\r\n" + Result + "\r\n) T" + dr["序号"].ToString() + (dr["条件表达式"].SafeToString() != string.Empty ? "\r\nwhere\r\n" + dr["条件表达式"].SafeToString() : string.Empty) + (dr["分组表达式"].SafeToString() != string.Empty ? "\r\ngroup by\r\n" + dr["分组表达式"].SafeToString() : string.Empty)) + "\r\nUNION ALL\r\n";
        }
        // Removes the trailing "\r\nUNION ALL\r\n", which is 13 characters.
        strTemp = strTemp.Left(strTemp.Length - 13);


        string strSelect1 = string.Empty;
        strSelect1 += "S_名称 as 项目,\r\n";
        // The 代码 column is selected only when the report fixes more than one column.
        if (rep报表.FixColumn > 1)
        {
            strSelect1 += "S_代码 as 代码,\r\n";
        }

        foreach (DataRow drName in NameList.Rows)
        {
            strSelect1 += "[C" + drName["序号"] + "],\r\n";
        }
        strSelect1 = strSelect1.Left(strSelect1.Length - 3);
        // Rows come out in 主栏 order, then by S_序号, then by code.
        strTemp = "select\r\n" + strSelect1 + "\r\nfrom\r\n(\r\n" + strTemp + "\r\n) HZ_LLX\r\norder by\r\nS_主栏顺序号,\r\nS_序号,\r\nS_代码";

        return strTemp;
    }

    /// <summary>
    /// Sends the bound table as HTML under an .xls file name, and Response.End stops the rest of
    /// the page. Nothing is sent when no result is selected.
    /// </summary>
    protected void btnExportExcel_Click(object sender, EventArgs e)
    {
        if (ddl汇总结果.SelectedIndex >= 0)
        {
            HttpResponse resp = Response;
            resp.AppendHeader("Content-Disposition", "attachment;filename=total.xls");
            Response.ContentType = "application/octet-stream";
            Response.ContentEncoding = Encoding.UTF8;
            Response.Write(rep报表.DataSource.DataTableToHtmlTable());
            resp.End();
        }
    }

    /// <summary>
    /// This empty override means the base class's CreateWaitDiv does nothing for this page.
    /// </summary>
    protected override void CreateWaitDiv()
    {
    }

    /// <summary>
    /// Starts a summary named "TR." + ElementName + "." + NewTotalName.Value. Any existing row with
    /// that name is loaded with a primary key on UserName and ConfigName, deleted and replaced by a
    /// new row, so UpdateTable in CallBack overwrites a result of the same name. TermList must be
    /// set before GetSql, and all fields must be set before AsyncCallTask, because CallBack reads
    /// them.
    /// </summary>
    protected void btnTotal_Click(object sender, EventArgs e)
    {
        string ConfigName = ElementName + "." + NewTotalName.Value;
        string UserName = LormeMexPageBase.Client.GetGlobalValue("UserName").ToString();

        ConfigData =
            LormeMexPageBase.Client.GetDataTable(
                string.Format("select * from n_userconfig where UserName = {0} and ConfigName = {1}",
                              UserName.SignStr(), ("TR." + ConfigName).SignStr()));
        ConfigData.TableName = "n_userconfig";
        ConfigData.PrimaryKey = new DataColumn[]{ConfigData.Columns["UserName"], ConfigData.Columns["ConfigName"]};

        TermList =
            LormeMexPageBase.Client.GetCurrentUserConfig("汇总表.自定义条件." + ElementName) as DataTable;
        // With no saved conditions, an empty table with the condition columns is used, so GetSql
        // adds no filter.
        if (TermList == null)
        {
            TermList = new DataTable();
            TermList.Columns.Add("左括号", typeof(string));
            TermList.Columns.Add("指标", typeof(string));
            TermList.Columns.Add("运算符", typeof(string));
            TermList.Columns.Add("值", typeof(string));
            TermList.Columns.Add("右括号", typeof(string));
            TermList.Columns.Add("逻辑", typeof(string));
        }
        TermList.TableName = "TermList";
        if (ConfigData.Rows.Count > 0)
        {
            ConfigData.Rows[0].Delete();
        }
        DataRow dr = ConfigData.NewRow();

        dr["UserName"] = UserName;
        dr["ConfigName"] = "TR." + ConfigName;
        ConfigData.Rows.Add(dr);
        strSQL = GetSql();
        strPreSQL =  Params.Tables["参数"].Rows[0]["预处理SQL"].ToString();

        // The task runs CallBack later; the message only says that the request was sent.
        LormeMexPageBase.Client.AsyncCallTask(string.Format("汇总数据({0})", ConfigName), "汇总数据", new AsyncTaskCallBackDelegate(CallBack), true);
        ShowInfoMessage("汇总请求已经发送到服务器进行异步处理，完成后系统将以短信息的方式提示");
    }

    /// <summary>
    /// State handed from btnTotal_Click to CallBack on the same page instance.
    /// </summary>
    string strPreSQL;
    string strSQL;
    DataTable ConfigData;
    DataTable TermList;
    /// <summary>
    /// Runs in the async task with its DbHelp. 预处理SQL runs first, then the summary query. TermList
    /// is appended as the second table for LoadData, and the DataSet is compressed into the new
    /// row's Content, saved and committed. Any failure rolls back and rethrows, and the connection
    /// is closed in every case. Returns null.
    /// </summary>
    private byte[] CallBack(LormeMex.Public.AsyncTask.AsyncCallTask ATask)
    {
        DbHelp MyHelper = ATask.CallParam["DbHelp"] as DbHelp;
        try
        {
            MyHelper.ExecuteSql(strPreSQL);
            DataSet ds = MyHelper.GetDataSet(strSQL);
            if (TermList != null)
                ds.Tables.Add(TermList);

            MemoryStream MyStream = new MemoryStream();
            OftenFunction.CompressDataSet(ds, MyStream);
            ConfigData.Rows[0]["Content"] = MyStream.ToArray();

            MyHelper.UpdateTable(ConfigData);
            MyHelper.DbTransaction.Commit();
        }
        catch
        {
            MyHelper.DbTransaction.Rollback();
            throw;
        }
        finally
        {
            MyHelper.DbConnection.Close();
        }

        return null;
    }
    /// <summary>
    /// A new selection reloads the report from that saved result.
    /// </summary>
    protected void ddl汇总结果_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadData();
    }
    
    /// <summary>
    /// Copies the title, fixed-column count, data and header labels into a second report object,
    /// then rebuilds it. The export is sent as an .fbd attachment in gb2312.
    /// </summary>
    protected void btnExportFZ_Click(object sender, EventArgs e)
    {
        P.StatReport.Founder.Report Founder = new P.StatReport.Founder.Report();
        Founder.Title.CopyFrom(rep报表.Title);
        Founder.FixColumn = rep报表.FixColumn;
        Founder.DataSource = rep报表.DataSource;
        Founder.Name = lbl报表名称.Text;
        Founder.TopLeftString = lbl左上标注.Text;
        Founder.TopRightString = lbl右上标注.Text;
        Founder.ReBuild();
        HttpResponse resp = Response;
        resp.AppendHeader("Content-Disposition", "attachment;filename=total.fbd");
        Response.ContentType = "application/octet-stream";
        Response.ContentEncoding = Encoding.GetEncoding("gb2312");
        Response.Write(Founder.Export());
        resp.End();
    }
    protected void btnRefresh_Click(object sender, EventArgs e)
    {
        RefreshData();
    }

    /// <summary>
    /// Reloads the saved-result list as Page_Load does and keeps the earlier selection when its
    /// value still exists. Otherwise LoadData uses the list's default selection.
    /// </summary>
    private void RefreshData()
    {
        string UserName = LormeMexPageBase.Client.GetGlobalValue("UserName").ToString();
        DataTable ReportList =
            LormeMexPageBase.Client.GetDataTable(
                string.Format(
                    "select ConfigName from n_userconfig where UserName = {0} and ConfigName like {1} order by ConfigName desc",
                    UserName.SignStr(), ("TR." + ElementName + ".%").SignStr()));
        string Temp_Current = ddl汇总结果.SelectedValue;
        ddl汇总结果.Items.Clear();
        foreach (DataRow row in ReportList.Rows)
        {
            ddl汇总结果.Items.Add(new ListItem(row["ConfigName"].ToString().Right(row["ConfigName"].ToString().Length - ElementName.Length - 4), row["ConfigName"].ToString()));
        }
        if (ddl汇总结果.Items.FindByValue(Temp_Current) != null)
        {
            ddl汇总结果.SelectedValue = Temp_Current;
        }
        LoadData();
    }

    /// <summary>
    /// Deletes this user's selected result, then refreshes the list and report.
    /// </summary>
    protected void btnClearCurrent_Click(object sender, EventArgs e)
    {
        string UserName = LormeMexPageBase.Client.GetGlobalValue("UserName").ToString();
        LormeMexPageBase.Client.ExecuteSql(
                string.Format(
                    "delete from n_userconfig where UserName = {0} and ConfigName = {1}",
                    UserName.SignStr(), ddl汇总结果.SelectedValue.SignStr()));      
        RefreshData();
    }
    /// <summary>
    /// Deletes all of this user's saved results for this element, using the same LIKE pattern that
    /// lists them.
    /// </summary>
    protected void btnClearAll_Click(object sender, EventArgs e)
    {
        string UserName = LormeMexPageBase.Client.GetGlobalValue("UserName").ToString();
        LormeMexPageBase.Client.ExecuteSql(
            string.Format(
                "delete from n_userconfig where UserName = {0} and ConfigName like {1}",
                UserName.SignStr(), ("TR." + ElementName + ".%").SignStr()));
        RefreshData();
    }
    /// <summary>
    /// Reads this element's stored Params bytes and puts the same array under two session keys so
    /// that it can be pasted later.
    /// </summary>
    protected void btnCopy_Click(object sender, EventArgs e)
    {
        byte[] data = LormeMexPageBase.Client.GetSqlFun("select Params from n_element where Name=" + ElementName.SignStr()) as byte[];
        Session["附加汇总表.复制.Data"] = data;
        Session["Element.Clipbord.Data"] = data;
        ShowInfoMessage("成功复制了该汇总表的定义信息到缓存中，可以在汇总表的定义中粘贴");
    }
}
