/*
 * Code-behind for a bill-entry page that edits one row of 个体户清查表, hooked into the BillBase load,
 * bind, save and callback lifecycle. On first load it reads caption settings from 系统选项 into two
 * keyed tables and applies them to the extra check boxes and label cells, with a region-level
 * fallback for the 地县 captions. 行政区划代码 is split across two text boxes before binding and joined
 * again when data is read back. Saving is checked against 行政区划代码表 and the user's department code.
 * After a successful new-record save, fields are kept in Session so the next new bill starts
 * prefilled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LormeMex.Public;
using LormeMex.WebBase;
using LormeMex.WebBase.WebControls;
using P;

/// <summary>
/// Implements IRequiresSessionState so Session is available for the auto-save flag and for the
/// values carried from one new bill to the next.
/// </summary>
public class LormeMexWeb_www_modules_个体户清查表 : LormeMex.WebBase.BillBase, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// RaisePostBackEvent compares the posting control to this button to recognise the 转到修改
    /// command.
    /// </summary>
    protected Button 特殊处理;
    protected global::LormeMex.WebBase.WebControls.BillLabel BillLabel1;
    protected global::System.Web.UI.WebControls.TextBox edt行政区划代码1;
    protected global::System.Web.UI.WebControls.TextBox edt行政区划代码2;
    protected global::LormeMex.WebBase.WebControls.BillTextBox edt清查顺序号;
    protected global::LormeMex.WebBase.WebControls.BillDropDownList ddl专业标识;
    protected global::System.Web.UI.WebControls.Label lbl行政区划名称;
    protected global::LormeMex.WebBase.WebControls.BillTextBox edt个体户名称;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox3;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox6;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox4;
    protected global::LormeMex.WebBase.WebControls.BillTextBox edt行业大类;
    protected global::System.Web.UI.WebControls.Label lbl行业大类名称;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox57;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox58;
    protected global::LormeMex.WebBase.WebControls.BillTextBox edt是否市场;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox9;
    protected global::LormeMex.WebBase.WebControls.BillTextBox edt工商执照;
    protected global::LormeMex.WebBase.WebControls.BillTextBox edt税务证书;
    protected global::LormeMex.WebBase.WebControls.BillTextBox edt从业人员;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox15;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox16;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox17;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox18;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox19;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox20;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox54;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox55;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox56;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr附加信息1;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td地县附加1;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox1;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td地县附加2;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox2;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td地县附加3;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox32;
    /// <summary>
    /// Shown only for new bills; its checked state is written to Session on every request and
    /// restored from there on first load.
    /// </summary>
    protected global::System.Web.UI.WebControls.CheckBox chk自动保存;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr地县附加;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td附加标记1;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox23;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td附加标记2;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox24;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td附加标记3;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox42;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td附加标记4;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox25;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td附加标记5;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox26;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td附加标记6;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox53;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox1;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox2;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox3;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox4;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox5;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox6;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox7;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox8;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox9;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox10;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox11;
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox12;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr附加信息2;
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox14;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
    protected global::System.Web.UI.WebControls.LinkButton btnOk;
    protected global::System.Web.UI.WebControls.LinkButton Linkbutton4;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton5;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Keyed on 名称 in Page_Load so Rows.Find works; filled only on the first (non-postback) load,
    /// the same branch that calls Get附加_字段.
    /// </summary>
    private DataTable 附加字段设置;
    /// <summary>
    /// Holds every 地县附加字段设置.* row, keyed on 名称, for the region fallback lookups in Get地县附加_字段.
    /// </summary>
    private DataTable 地县附加字段设置;

    #region Get附加_字段
    /// <summary>
    /// Returns the configured caption for an extra field, or the field name itself when 系统选项 has no
    /// row for it, so an unconfigured box still shows a label.
    /// </summary>
    private string Get附加_字段(string AName)
    {
        DataRow dr = 附加字段设置.Rows.Find("附加字段设置.个体户清查表." + AName);
        if (dr != null)
        {
            return dr["值"].ToString();
        }
        return AName;
    }
    #endregion

    #region Get地县附加_字段
    /// <summary>
    /// Looks up a caption by department code, trying the exact code first and then shorter prefixes
    /// padded with zeros to twelve characters; the first row found wins. For 县 with code
    /// 123456000000 the keys tried are 123456000000, 123400000000, then 120000000000.
    /// </summary>
    private string Get地县附加_字段(string AName)
    {
        DataRow dr = null;

        switch (Client.GetGlobalValue("部门类别").ToString())
        {
            // A 省 department tries only its own code, with no fallback.
            case "省":
                dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + Client.GetGlobalValue("部门代码").ToString() + ".个体户清查表." + AName);
                break;
            case "市":
                dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + Client.GetGlobalValue("部门代码").ToString() + ".个体户清查表." + AName);
                if (dr == null)
                    dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 2) + "0000000000.个体户清查表." + AName);
                break;
            case "县":
                dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + Client.GetGlobalValue("部门代码").ToString() + ".个体户清查表." + AName);
                if (dr == null)
                    dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 4) + "00000000.个体户清查表." + AName);
                if (dr == null)
                    dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 2) + "0000000000.个体户清查表." + AName);
                break;
            case "镇街":
                dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + Client.GetGlobalValue("部门代码").ToString() + ".个体户清查表." + AName);
                if (dr == null)
                    dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 6) + "000000.个体户清查表." + AName);
                if (dr == null)
                    dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 4) + "00000000.个体户清查表." + AName);
                if (dr == null)
                    dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 2) + "0000000000.个体户清查表." + AName);
                break;
            // Any other 部门类别 falls back through 9-, 6-, 4- and 2-character prefixes, e.g.
            // 123456789012 tries 123456789000, then 123456000000, and so on.
            default:
                dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + Client.GetGlobalValue("部门代码").ToString() + ".个体户清查表." + AName);
                if (dr == null)
                    dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 9) + "000.个体户清查表." + AName);
                if (dr == null)
                    dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 6) + "000000.个体户清查表." + AName);
                if (dr == null)
                    dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 4) + "00000000.个体户清查表." + AName);
                if (dr == null)
                    dr = 地县附加字段设置.Rows.Find("地县附加字段设置." + StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 2) + "0000000000.个体户清查表." + AName);
                break;
        }
        // When no level has a setting, the field name is returned, matching Get附加_字段.
        if (dr != null)
        {
            return dr["值"].ToString();
        }
        return AName;
    }
    #endregion

    #region Page_Load
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Caption setup and the settings tables are needed only on the first request; on postbacks
        // the controls keep their text through view state.
        if (!IsPostBack)
        {
            // The extra-option rows are shown only to 省 users.
            if (GetGlobalValue("部门类别").ToString() != "省")
            {
                tr附加信息1.Visible = false;
                tr附加信息2.Visible = false;
            }
            edt行政区划代码2.Focus();

            // The LIKE prefix limits the rows to this bill's settings; the primary key must be set
            // before Get附加_字段 calls Rows.Find.
            附加字段设置 = Client.GetDataTable("select 名称,值 from 系统选项 where 名称 like '附加字段设置.个体户清查表.%'");
            附加字段设置.TableName = "系统选项";
            附加字段设置.PrimaryKey = new DataColumn[] { 附加字段设置.Columns["名称"] };

            地县附加字段设置 = Client.GetDataTable("select 名称,值 from 系统选项 where 名称 like '地县附加字段设置.%'");
            地县附加字段设置.TableName = "系统选项";
            地县附加字段设置.PrimaryKey = new DataColumn[] { 地县附加字段设置.Columns["名称"] };

            // The auto-save box defaults to checked unless an earlier request stored a choice in
            // Session.
            chk自动保存.Visible = BillOperateType == BillOperateType.NEW;
            chk自动保存.Checked = true;
            if (Session["个体户清查表.自动保存"] != null)
            {
                chk自动保存.Checked = (bool)Session["个体户清查表.自动保存"];
            }
            (FindControlByFieldName("附加选项1") as CheckBox).Text = Get附加_字段("附加选项1");
            (FindControlByFieldName("附加选项2") as CheckBox).Text = Get附加_字段("附加选项2");
            (FindControlByFieldName("附加选项3") as CheckBox).Text = Get附加_字段("附加选项3");
            (FindControlByFieldName("附加选项4") as CheckBox).Text = Get附加_字段("附加选项4");
            (FindControlByFieldName("附加选项5") as CheckBox).Text = Get附加_字段("附加选项5");
            (FindControlByFieldName("附加选项6") as CheckBox).Text = Get附加_字段("附加选项6");
            (FindControlByFieldName("附加选项7") as CheckBox).Text = Get附加_字段("附加选项7");
            (FindControlByFieldName("附加选项8") as CheckBox).Text = Get附加_字段("附加选项8");
            (FindControlByFieldName("附加选项9") as CheckBox).Text = Get附加_字段("附加选项9");
            (FindControlByFieldName("附加选项10") as CheckBox).Text = Get附加_字段("附加选项10");
            (FindControlByFieldName("附加选项11") as CheckBox).Text = Get附加_字段("附加选项11");
            (FindControlByFieldName("附加选项12") as CheckBox).Text = Get附加_字段("附加选项12");

            // Each label cell gets a trailing colon after its caption.
            td附加标记1.InnerText = Get附加_字段("附加标记1") + ":";
            td附加标记2.InnerText = Get附加_字段("附加标记2") + ":";
            td附加标记3.InnerText = Get附加_字段("附加标记3") + ":";
            td附加标记4.InnerText = Get附加_字段("附加标记4") + ":";
            td附加标记5.InnerText = Get附加_字段("附加标记5") + ":";
            td附加标记6.InnerText = Get附加_字段("附加标记6") + ":";

            td地县附加1.InnerText = Get地县附加_字段("地县附加1") + ":";
            td地县附加2.InnerText = Get地县附加_字段("地县附加2") + ":";
            td地县附加3.InnerText = Get地县附加_字段("地县附加3") + ":";
        }

        // Runs on every request and builds the full region name by joining the names found for the
        // 2-, 4-, 6- and 9-character prefixes and for the whole code, using the bill's first row.
        lbl行政区划名称.Text = OftenFunction.SafeToString(Client.GetSqlFun(
          string.Format(@"
      select 
        (select 名称 from 行政区划代码表 where 代码=left({0},2) + '0000000000') +
        (select 名称 from 行政区划代码表 where 代码=left({0},4) + '00000000') +
        (select 名称 from 行政区划代码表 where 代码=left({0},6) + '000000') +
        (select 名称 from 行政区划代码表 where 代码=left({0},9) + '000') +
        (select 名称 from 行政区划代码表 where 代码={0}) ", StringFunction.SignStr(Data.Tables[0].Rows[0]["行政区划代码"].ToString()))));
        // Stores the current check box state so the choice carries over to later pages in the
        // session.
        Session["个体户清查表.自动保存"] = chk自动保存.Checked; 

    }
    #endregion

    #region OnSaveQuery
    /// <summary>
    /// Sets e.Cancel to stop the save; the base check runs first so its cancellation is kept.
    /// </summary>
    protected override void OnSaveQuery(System.ComponentModel.CancelEventArgs e)
    {
        base.OnSaveQuery(e);
        // The region code check is skipped when FForceSave is set or the bill is being deleted.
        if (!FForceSave && BillOperateType != BillOperateType.DELETE)
        {

            // The code must match a row in 行政区划代码表 exactly; a count of zero cancels the save.
            if ((int)Client.GetSqlFun("select count(*) from 行政区划代码表 where 代码 = " + StringFunction.SignStr(OftenFunction.SafeToString(MainRow["行政区划代码"]))) == 0)
            {
                ShowErrorMessage("行政区划代码" + MainRow["行政区划代码"].ToString() + "无效");
                e.Cancel = true;
            }
        }
        // Only a new bill that has passed so far stores its values; OnFillDefaultValue reads them
        // back for the next new bill.
        if (!e.Cancel && BillOperateType == BillOperateType.NEW)
        {
            Session["个体户清查表.新增.行政区划代码"] = MainRow["行政区划代码"];
            Session["个体户清查表.新增.清查顺序号"] = MainRow["清查顺序号"];
            Session["个体户清查表.新增.市场名称"] = MainRow["市场名称"];
            Session["个体户清查表.新增.填表人"] = MainRow["填表人"];
            Session["个体户清查表.新增.市场内经营"] = MainRow["市场内经营"];
            Session["个体户清查表.新增.工商执照"] = MainRow["工商执照"];
            Session["个体户清查表.新增.税务证书"] = MainRow["税务证书"];
            Session["个体户清查表.新增.填表人联系电话"] = MainRow["填表人联系电话"];
            Session["个体户清查表.新增.填表日期"] = MainRow["填表日期"];
            Session["个体户清查表.新增.详细地址"] = MainRow["详细地址"];
        }
        // Messages are added up with <br> between them and shown together; this check runs
        // whatever FForceSave and the operation type are.
        string errors = string.Empty;
        // A 统计局代码 shorter than six characters is rejected outright, which also keeps the Substring
        // calls below within range.
        if (Data.Tables[0].Rows[0]["统计局代码"].ToString().Length >= 6)
        {
            switch (Client.GetGlobalValue("部门类别").ToString())
            {
                case "省":
                    if (Data.Tables[0].Rows[0]["统计局代码"].ToString().Substring(0, 2) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 2))
                        errors += "统计局代码必须以" + Client.GetGlobalValue("部门代码").ToString().Substring(0, 2) + "开头<br>";
                    break;
                // A 市 user with department code 123400000000 needs a code starting 1234; 125000000
                // fails because its first four characters are 1250.
                case "市":
                    if (Data.Tables[0].Rows[0]["统计局代码"].ToString().Substring(0, 4) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 4))
                        errors += "统计局代码必须以" + Client.GetGlobalValue("部门代码").ToString().Substring(0, 4) + "开头<br>";
                    break;
                case "县":
                    if (Data.Tables[0].Rows[0]["统计局代码"].ToString().Substring(0, 6) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 6))
                        errors += "统计局代码必须以" + Client.GetGlobalValue("部门代码").ToString().Substring(0, 6) + "开头<br>";
                    break;
                // Left is used here, so a 6–8 character code is compared as it is against the
                // 9-character prefix and fails instead of throwing.
                case "镇街":
                    if (StringFunction.Left(Data.Tables[0].Rows[0]["统计局代码"].ToString(), 9) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 9))
                        errors += "统计局代码必须以" + Client.GetGlobalValue("部门代码").ToString().Substring(0, 9) + "开头<br>";
                    break;
                // Any other 部门类别 requires the code to equal the department code exactly.
                default:
                    if (Data.Tables[0].Rows[0]["统计局代码"].ToString() != Client.GetGlobalValue("部门代码").ToString())
                        errors += "统计局代码必须是" + Client.GetGlobalValue("部门代码").ToString() + "<br>";
                    break;
            }

        }
        else
        {
            errors += "统计局代码必须 >= 6位";
        }
        if (errors != string.Empty)
        {
            e.Cancel = true;
            ShowErrorMessage(errors);
        }
    }
    #endregion

    #region RaisePostBackEvent
    /// <summary>
    /// The event argument has the form command:value, with the value after the first colon.
    /// </summary>
    protected override void RaisePostBackEvent(IPostBackEventHandler sourceControl, string eventArgument)
    {
        base.RaisePostBackEvent(sourceControl, eventArgument);
        string[] strs;
        strs = eventArgument.Split(':');

        // Only the 特殊处理 button with the 转到修改 command is handled; strs[1] is 行政区划代码 and 清查顺序号
        // joined, and the matching 流水号 opens the 修改个体户清查表 element.
        if ((sourceControl == 特殊处理) && (strs[0] == "转到修改"))
        {
            GlobalFunction.ExecuteElement("修改个体户清查表",
              Client.GetSqlFun("select 流水号 from 个体户清查表 where 行政区划代码 + 清查顺序号 = " + StringFunction.SignStr(strs[1])));
        }
    }
    #endregion

    #region OnClientCall
    /// <summary>
    /// Client callbacks use the same command:value form; an unknown command returns an empty
    /// string.
    /// </summary>
    protected override string OnClientCall(string eventArgument)
    {
        string[] strs = eventArgument.Split(':');
        string result = string.Empty;
        switch (strs[0])
        {
            // Same five-level name join as Page_Load, but for a code sent by the client before the
            // bill is saved.
            case "获取行政区划名称":
                result = OftenFunction.SafeToString(Client.GetSqlFun(string.Format(@"
      select 
        (select 名称 from 行政区划代码表 where 代码=left({0},2) + '0000000000') +
        (select 名称 from 行政区划代码表 where 代码=left({0},4) + '00000000') +
        (select 名称 from 行政区划代码表 where 代码=left({0},6) + '000000') +
        (select 名称 from 行政区划代码表 where 代码=left({0},9) + '000') +
        (select 名称 from 行政区划代码表 where 代码={0}) ", StringFunction.SignStr(strs[1]))));
                break;
            // Returns the name of the industry code sent by the client.
            case "获取行业大类名称":
                result = OftenFunction.SafeToString(Client.GetSqlFun(@"
        select 名称 from 行业代码表 where 代码 = " + StringFunction.SignStr(strs[1])));
                break;
            // For new bills only, returns 转到修改, the command RaisePostBackEvent acts on, when a
            // record with the same combined 行政区划代码 and 清查顺序号 already exists; otherwise it returns
            // empty.
            case "验证顺序号":
                if ((BillOperateType == BillOperateType.NEW) && ((int)Client.GetSqlFun(
                  "select count(*) from 个体户清查表 where 行政区划代码 + 清查顺序号 = " + StringFunction.SignStr(strs[1])) > 0))
                {
                    result = "转到修改";
                }
                break;
        }
        return result;
    }
    #endregion

    #region OnFillDefaultValue
    /// <summary>
    /// The base defaults are filled first, then overwritten with values carried from the last new
    /// save.
    /// </summary>
    protected override void OnFillDefaultValue(System.EventArgs e)
    {
        base.OnFillDefaultValue(e);
        // Runs only when OnSaveQuery has stored values earlier in this session.
        if ((BillOperateType == BillOperateType.NEW) && (Session["个体户清查表.新增.行政区划代码"] != null))
        {
            MainRow["行政区划代码"] = Session["个体户清查表.新增.行政区划代码"];
            // The new 清查顺序号 is derived from the last saved one through StringFunction.IncString,
            // not copied.
            MainRow["清查顺序号"] = StringFunction.IncString(Session["个体户清查表.新增.清查顺序号"].ToString());
            MainRow["市场名称"] = Session["个体户清查表.新增.市场名称"];
            MainRow["填表人"] = Session["个体户清查表.新增.填表人"];
            MainRow["填表人联系电话"] = Session["个体户清查表.新增.填表人联系电话"];
            MainRow["填表日期"] = Session["个体户清查表.新增.填表日期"];
            MainRow["市场内经营"] = Session["个体户清查表.新增.市场内经营"];
            MainRow["工商执照"] = Session["个体户清查表.新增.工商执照"];
            MainRow["税务证书"] = Session["个体户清查表.新增.税务证书"];
            MainRow["详细地址"] = Session["个体户清查表.新增.详细地址"];
        }

    }
    #endregion

    #region OnAfterSaveGoBack
    /// <summary>
    /// After saving a new bill, the browser is sent back to this element's URL so another blank
    /// bill opens, prefilled by OnFillDefaultValue; the return skips the base navigation.
    /// </summary>
    protected override void OnAfterSaveGoBack(EventArgs e)
    {
        if(this.BillOperateType == BillOperateType.NEW )
        {
            this.ClientScript.RegisterClientScriptBlock(typeof(string), "reNew", 
              "window.location.href='" + GlobalFunction.GetElementURL(ElementName) + "';", true);
            return;
        }
        base.OnAfterSaveGoBack(e);
    }
    #endregion

    #region OnBeforeBindBillData
    /// <summary>
    /// Splits the stored code before base binding: the left nine characters go to the first box and
    /// the last three to the second.
    /// </summary>
    protected override void OnBeforeBindBillData(System.EventArgs e)
    {
        edt行政区划代码1.Text = StringFunction.Left(OftenFunction.SafeToString(MainRow["行政区划代码"]), 9);
        edt行政区划代码2.Text = StringFunction.Right(OftenFunction.SafeToString(MainRow["行政区划代码"]), 3);
        base.OnBeforeBindBillData(e);
    }
    #endregion

    #region OnGetBillData
    /// <summary>
    /// Joins the two boxes back into 行政区划代码 after the base has read the control values, so the
    /// joined code is what gets saved.
    /// </summary>
    protected override void OnGetBillData(System.EventArgs e)
    {
        base.OnGetBillData(e);
        MainRow["行政区划代码"] = edt行政区划代码1.Text + edt行政区划代码2.Text;
    }
    #endregion

}
