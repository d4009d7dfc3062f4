/*
 * Drives the edit page for one 单位清查表 record on top of BillBase. On the first request it labels the
 * extra option and marker fields from 系统选项 rows and chooses which buttons show for the current
 * operation type. After each bind it looks up and displays the region names at six levels and the
 * industry name. Before a save it checks the unit code for duplicates and check digits and checks
 * that the region code exists. Client callbacks arrive in OnClientCall for code, name, region and
 * industry lookups. Postbacks from 特殊处理 copy a legal-entity or activity-unit row into MainRow and
 * rebind.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase.WebControls;
using System.Xml.Schema;
using P;
using LormeMex.WebBase;
using System.Web.Profile;


public partial class LormeMexWeb_www_modules_单位清查表 : LormeMex.WebBase.BillBase
{
    /// <summary>
    /// Holds the 名称/值 rows whose 名称 starts with '附加字段设置.', keyed by 名称. It is filled only in the
    /// !IsPostBack branch of Page_Load, and each request gets a new page instance, so it is null on
    /// postbacks and Get附加_字段 may only be called inside that branch.
    /// </summary>
    private DataTable 附加字段设置;

    #region 检查 FRM
    /// <summary>
    /// 法人代码校验
    /// </summary>
    /// <param name="ACode"></param>
    /// <returns></returns>
    private bool VerifyFRM(string ACode)
    {
        // An empty code counts as valid here, so a blank 单位代码 passes this check on save.
        bool Result = true;
        if (ACode == string.Empty)
            return true;
        if (ACode.Length != 9)
            return false;

        int a;
        // 'X' is tested before the general letter rule, so it yields 10 and not the 33 that the
        // letter formula would give.
        if (ACode[8] == 'X')
        {
            a = 10;
        }
        else if (ACode[8] == '0')
        {
            // A check character of '0' stands for 11, which is what K takes when the weighted sum
            // is an exact multiple of 11.
            a = 11;
        }
        else if (ACode[8] >= 'A')
        {
            // Uppercase letters map as A→10, B→11 … Z→35. Any character below 'A' that is not a
            // digit makes Convert.ToInt32 throw a FormatException instead of returning false.
            a = (int)ACode[8] - 65 + 10;
        }
        else
            a = Convert.ToInt32(Convert.ToString(ACode[8]));
        int b;
        if (ACode[0] >= 'A')
        {
            b = (int)ACode[0] - 65 + 10;
        }
        else
            b = Convert.ToInt32(Convert.ToString(ACode[0]));
        int c;
        if (ACode[1] >= 'A')
        {
            c = (int)ACode[1] - 65 + 10;
        }
        else
            c = Convert.ToInt32(Convert.ToString(ACode[1]));
        int d;
        if (ACode[2] >= 'A')
        {
            d = (int)ACode[2] - 65 + 10;
        }
        else
            d = Convert.ToInt32(Convert.ToString(ACode[2]));
        int e;
        if (ACode[3] >= 'A')
        {
            e = (int)ACode[3] - 65 + 10;
        }
        else
            e = Convert.ToInt32(Convert.ToString(ACode[3]));
        int f;
        if (ACode[4] >= 'A')
        {
            f = (int)ACode[4] - 65 + 10;
        }
        else
            f = Convert.ToInt32(Convert.ToString(ACode[4]));
        int g;
        if (ACode[5] >= 'A')
        {
            g = (int)ACode[5] - 65 + 10;
        }
        else
            g = Convert.ToInt32(Convert.ToString(ACode[5]));
        int h;
        if (ACode[6] >= 'A')
        {
            h = (int)ACode[6] - 65 + 10;
        }
        else
            h = Convert.ToInt32(Convert.ToString(ACode[6]));
        int i;
        if (ACode[7] >= 'A')
        {
            i = (int)ACode[7] - 65 + 10;
        }
        else
            i = Convert.ToInt32(Convert.ToString(ACode[7]));
        // K ranges from 1 to 11. For "12345678?" the sum is 1·3+2·7+3·9+4·10+5·5+6·8+7·4+8·2 =
        // 201, and 201 % 11 = 3, so K = 8 and "123456788" passes. A remainder of 1 gives K = 10,
        // which only 'X' matches.
        int K = 11 - (b * 3 + c * 7 + d * 9 + e * 10 + f * 5 + g * 8 + h * 4 + i * 2) % 11;
        if (a != K)
            Result = false;
        else
            Result = true;
        return Result;
    }
    #endregion

    #region 获得附加 字段
    /// <summary>
    /// Returns the configured 值 for key "附加字段设置." + AName. When no such row exists, it returns
    /// AName itself, so an unconfigured field shows its own name as its caption. Rows.Find depends
    /// on the primary key set in Page_Load.
    /// </summary>
    private string Get附加_字段(string AName)
    {
        DataRow Row = 附加字段设置.Rows.Find("附加字段设置." + AName);
        if (Row != null)
            return Row["值"].ToString();
        else
            return AName;
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs in the browser: it opens the region picker and, if a value comes back, writes it
        // into edt行政区划代码. It then sends "获取行政区划名称:<code>" to the server, which OnClientCall
        // answers with the comma-joined region names.
        hy挑选行政区划.Attributes["onclick"] = @"
        var Result= " + GlobalFunction.GetSelectElementRecordURL("行政区划代码维护", null, 800, 600) +
         @";
        if( Result != null )
        {
          $get('edt行政区划代码').value = Result;
          callToServer('获取行政区划名称:' +$get('edt行政区划代码').value,'获取行政区划名称',获取行政区划ResultFunction);
          $get('edt行政区划代码').focus();
          $get('edt行政区划代码').select();
        }";
        // Same pattern for the industry picker. The callback text "获取行业名称:<code>" reaches the
        // 获取行业名称 case of OnClientCall.
        hy挑选行业代码.Attributes["onclick"] = @"
        var Result= " + GlobalFunction.GetSelectElementRecordURL("行业代码查询", null, 800, 600) +
         @";
        if( Result != null )
        {
          $get('edt行业代码').value = Result;
          callToServer('获取行业名称:' +$get('edt行业代码').value,'获取行业名称',获取行业ResultFunction);
          $get('edt行业代码').focus();
          $get('edt行业代码').select();
        }";

        // Labels and button visibility are set only on the first request. On postbacks they rely
        // on view state, and 附加字段设置 is not loaded.
        if (!IsPostBack)
        {
            //得到附加 字段
            附加字段设置 = LormeMex.WebBase.LormeMexPageBase.Client.GetDataTable("select 名称,值 from 系统选项 where 名称 like '附加字段设置.%'");
            附加字段设置.TableName = "系统选项";
            // Rows.Find in Get附加_字段 needs this primary key; without it Find throws instead of
            // returning null.
            附加字段设置.PrimaryKey = new DataColumn[] { 附加字段设置.Columns["名称"] };
            (FindControlByFieldName("附加选项1") as CheckBox).Text = Get附加_字段("附加选项1");
            (FindControlByFieldName("附加选项2") as CheckBox).Text = Get附加_字段("附加选项2");
            (FindControlByFieldName("附加选项3") as CheckBox).Text = Get附加_字段("附加选项3");
            (FindControlByFieldName("附加选项4") as CheckBox).Text = Get附加_字段("附加选项4");
            (FindControlByFieldName("附加选项5") as CheckBox).Text = Get附加_字段("附加选项5");
            (FindControlByFieldName("附加选项6") as CheckBox).Text = Get附加_字段("附加选项6");

            // Marker captions get a trailing colon. An unconfigured marker shows, for example,
            // "附加标记1:".
            td附加标记1.InnerText = Get附加_字段("附加标记1") + ":";
            td附加标记2.InnerText = Get附加_字段("附加标记2") + ":";
            td附加标记3.InnerText = Get附加_字段("附加标记3") + ":";
            td附加标记4.InnerText = Get附加_字段("附加标记4") + ":";
            td附加标记5.InnerText = Get附加_字段("附加标记5") + ":";
            td附加标记6.InnerText = Get附加_字段("附加标记6") + ":";


            // A new record cannot have dependent activity units yet, so the unit list is hidden
            // and the code-check button is offered instead.
            if (this.BillOperateType == LormeMex.Public.BillOperateType.boInsert)
            {
                btn产业列表.Visible = false;
                btnCheckCode.Visible = true;
            }
            else
            {
                btnCheckCode.Visible = false;
                //检查是否是法人
                if (((int)LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(string.Format("select count(*) from 单位清查表 where 归属法人单位代码='{0}'", Convert.ToString(MainRow["单位代码"]).Replace("'", "''")))) > 0)
                {
                    // Reached only when at least one record names this unit's code as its
                    // 归属法人单位代码, meaning this unit is a legal entity with activity units under it.
                    btn产业列表.Visible = true;
                    // The browser parameters, a caption plus a filter on 归属法人单位代码, go into Session
                    // under a fresh GUID. Only that id travels in the URL, and the target element
                    // reads the parameters back by it.
                    LormeMex.Public.RecordBrowserParam p = new LormeMex.Public.RecordBrowserParam();
                    p.参数.Add参数Row(MainRow["单位名称"].ToString() + "的产业活动单位表", "归属法人单位代码=" + P.StringFunction.SignStr(Data.Tables[0].Rows[0]["单位代码"].ToString()));
                    string id = Guid.NewGuid().ToString();
                    Session[id] = p;
                    // View mode links to the read-only query element; edit and query modes link to
                    // the maintenance element. Any other operation type hides the button again.
                    switch (this.BillOperateType)
                    {
                        case LormeMex.Public.BillOperateType.boView:
                            btn产业列表.NavigateUrl = GlobalFunction.GetElementURL("单位清查数据查询", id);
                            break;
                        case LormeMex.Public.BillOperateType.boEdit:
                        case LormeMex.Public.BillOperateType.boQuery:
                            btn产业列表.NavigateUrl = GlobalFunction.GetElementURL("单位清查数据维护", id);
                            break;
                        default:
                            btn产业列表.Visible = false;
                            break;
                    }
                }
            }
            this.edt单位代码.Focus();
        }
    }
    #region 在数据绑定完后,提取行政代码中的详细信息

    /// <summary>
    /// The base binding runs first so the region and industry labels below reflect the freshly
    /// bound row.
    /// </summary>
    protected override void OnBindBillData(EventArgs e)
    {
        base.OnBindBillData(e);

        // Each level is found by keeping a prefix of the 12-character region code and padding it
        // with zeros. For "123456104001" the province key is "120000000000", the city key
        // "123400000000" and the county key "123456000000".
        this.lbl省.Text = OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
         string.Format(
@"
      select 名称 from 行政区划代码表 where 代码=left({0},2) + '0000000000'"
        , (StringFunction.SignStr(this.Data.Tables[0].Rows[0]["行政区划代码"].ToString())))
           ));

        this.lbl市.Text = OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
         string.Format(
@"
      select 名称 from 行政区划代码表 where 代码=left({0},4) + '00000000'"
        , (StringFunction.SignStr(this.Data.Tables[0].Rows[0]["行政区划代码"].ToString())))
           ));

        this.lbl县.Text = OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
         string.Format(
@"
      select 名称 from 行政区划代码表 where 代码=left({0},6) + '000000'"
       , (StringFunction.SignStr(this.Data.Tables[0].Rows[0]["行政区划代码"].ToString()))
                       )));

        // Township and street share the 9-character prefix, e.g. "123456104000". They are told
        // apart by the 7th character: 1 or 2 means township, 0, 4 or 5 means street. So for a
        // given code at most one of lbl乡镇 and lbl街道 gets a name.
        this.lbl乡镇.Text = OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
         string.Format(
@"
      select 名称 from 行政区划代码表 where 代码=left({0},9) + '000' and 代码 like '______[12]_____'"
       , (StringFunction.SignStr(this.Data.Tables[0].Rows[0]["行政区划代码"].ToString()))
                       )));
        this.lbl街道.Text = OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
         string.Format(
@"
      select 名称 from 行政区划代码表 where 代码=left({0},9) + '000' and 代码 like '______[045]_____'"
       , (StringFunction.SignStr(this.Data.Tables[0].Rows[0]["行政区划代码"].ToString()))
                       )));

        // The village level is the full code matched exactly.
        this.lbl居村.Text = OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
       string.Format(
@"
      select 名称 from 行政区划代码表 where 代码={0}"
       , (StringFunction.SignStr(this.Data.Tables[0].Rows[0]["行政区划代码"].ToString()))
                       )));

        // Levels with no matching row are set to a non-breaking space so that an empty label still
        // renders visible content.
        if (this.lbl省.Text.Trim() == string.Empty) this.lbl省.Text = "&nbsp;";
        if (this.lbl市.Text.Trim() == string.Empty) this.lbl市.Text = "&nbsp;";
        if (this.lbl县.Text.Trim() == string.Empty) this.lbl县.Text = "&nbsp;";
        if (this.lbl街道.Text.Trim() == string.Empty) this.lbl街道.Text = "&nbsp;";
        if (this.lbl乡镇.Text.Trim() == string.Empty) this.lbl乡镇.Text = "&nbsp;";
        if (this.lbl居村.Text.Trim() == string.Empty) this.lbl居村.Text = "&nbsp;";

        // Single quotes in the code are doubled because the value is placed inside a quoted SQL
        // literal.
        this.lbl行业名称.Text = OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
       string.Format(
@"
      select 名称 from 行业代码表 where 代码='{0}'"
       , Convert.ToString(MainRow["行业代码"]).Replace("'", "''")
       )));
    }
    #endregion

    /// <summary>
    /// Tells whether the current user's department may change a record in region ACode. The
    /// department category decides how many leading characters must equal the department code: 省 2,
    /// 市 4, 县 6, 镇街 9, 国家 none, any other category the whole string. For example, under 市 with
    /// department code "123400000000", ACode "123499000000" passes and "120099000000" fails. Null
    /// or empty ACode is always refused. A code shorter than the compared length makes Substring
    /// throw.
    /// </summary>
    private bool CheckValid统计局代码(string ACode)
    {
        bool Result = true;
        if (ACode == null || ACode == string.Empty)
        {
            return false;
        }
        switch (LormeMex.WebBase.LormeMexPageBase.Client.GetGlobalValue("部门类别").ToString())
        {
            case "国家":
                break;
            case "省":
                if (ACode.Substring(0, 2) != LormeMex.WebBase.LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 2))
                    Result = false;
                break;
            case "市":
                if (ACode.Substring(0, 4) != LormeMex.WebBase.LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 4))
                    Result = false;
                break;
            case "县":
                if (ACode.Substring(0, 6) != LormeMex.WebBase.LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 6))
                    Result = false;
                break;
            case "镇街":
                if (ACode.Substring(0, 9) != LormeMex.WebBase.LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().Substring(0, 9))
                    Result = false;
                break;
            default:
                if (ACode != LormeMex.WebBase.LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString())
                    Result = false;
                break;
        }
        return Result;
    }
    /// <summary>
    /// GetBillData runs before the script is registered. The script opens 产业附表.aspx modally,
    /// passing the DataSetID from view state and mode E for insert or edit, B otherwise. The random
    /// temp parameter keeps the browser from reusing a cached copy of the dialog URL.
    /// </summary>
    protected void btn产业附表_Click(object sender, EventArgs e)
    {
        GetBillData();
        Page.ClientScript.RegisterClientScriptBlock(typeof(string), "001",
         @"
        window.showModalDialog('产业附表.aspx?temp='+Math.random() +'&ID="
     + ViewState["DataSetID"].ToString()
     + "&B="
     + (((this.BillOperateType == LormeMex.Public.BillOperateType.boInsert) || (this.BillOperateType == LormeMex.Public.BillOperateType.boEdit)) ? "E" : "B")
     + @"',
                                          '' ,
                                          'dialogHeight:550px;dialogWidth:780px;center: yes;resizable:yes;scroll:yes;'
                                         );
        ", true);
    }
    #region 保存后
    /// <summary>
    /// After saving a new record, the browser is sent to this page's own element URL, so the next
    /// entry starts from a new load of the page.
    /// </summary>
    protected override void OnAfterSaveGoBack(EventArgs e)
    {
        base.OnAfterSaveGoBack(e);
        if (this.BillOperateType == LormeMex.Public.BillOperateType.boInsert)
        {
            Page.ClientScript.RegisterClientScriptBlock(typeof(string), "reNew", "window.location.href='" + LormeMex.WebBase.GlobalFunction.GetElementURL(this.ElementName) + "';", true);
        }
    }
    #endregion
    protected override void GoBack()
    {
        base.GoBack();

    }
    #region 保存之前的检查
    /// <summary>
    /// Every failed check appends a line to S and sets e.Cancel. All the messages are shown
    /// together in one ShowErrorMessage call at the end, so the user sees every problem at once.
    /// </summary>
    protected override void OnSaveQuery(CancelEventArgs e)
    {
        base.OnSaveQuery(e);
        string S = string.Empty;
        // The duplicate check is limited to records whose region code shares the first two
        // characters. The same 单位代码 under a different two-character prefix is not treated as a
        // duplicate.
        if (this.BillOperateType == LormeMex.Public.BillOperateType.boInsert)
        {
            //检查是否存在这个单位号
            if (((int)LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(string.Format("select count(*) from 单位清查表 where left(行政区划代码,2) = left('{0}',2) and 单位代码='{1}'", OftenFunction.SafeToString(MainRow["行政区划代码"]).Replace("'", "''"), OftenFunction.SafeToString(MainRow["单位代码"]).Replace("'", "''"))) > 0))
            {
                S += "单位代码:" + MainRow["单位代码"].ToString() + " 的单位已经存在\n";
                e.Cancel = true;
            }
        }
        if (this.BillOperateType != LormeMex.Public.BillOperateType.boQuery)
        {
            String a单位类型;
            a单位类型 = OftenFunction.SafeToString(MainRow["单位类型"]);
            // Types "1" and "2" use the legal-entity check. Every other value, including an empty
            // type, falls to the activity-unit check, which also accepts codes ending in 'B'.
            if ((a单位类型 == "1" || a单位类型 == "2"))
            {
                if (!VerifyFRM(OftenFunction.SafeToString(MainRow["单位代码"])))
                {
                    S += "单位代码:" + MainRow["单位代码"].ToString() + " 不符合法人代码的校验规则\n";
                    e.Cancel = true;
                }
            }
            else
            {
                if (!VerifyCYM(OftenFunction.SafeToString(MainRow["单位代码"])))
                {
                    S += "单位代码:" + MainRow["单位代码"].ToString() + " 不符合产业活动单位代码的校验规则\n";
                    e.Cancel = true;
                }
            }
        }
        // The region code must exist in 行政区划代码表, except in query mode or when FForceSave is set.
        if (
            (!FForceSave) && (((this.BillOperateType != LormeMex.Public.BillOperateType.boQuery)
                && ((int)LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
       "select count(*) from 行政区划代码表 where 代码 = " + StringFunction.SignStr(OftenFunction.SafeToString(MainRow["行政区划代码"]))))
            == 0))
            )
        {
            S += "行政区划代码" + MainRow["行政区划代码"].ToString() + "无效\n";
            e.Cancel = true;
        }
        if (S != string.Empty)
        {
            ShowErrorMessage(S);
        }

    }
    #endregion
    #region 检查 CYM
    /// <summary>
    /// 产业活动单位代码的校验
    /// </summary>
    /// <param name="ACode"></param>
    /// <returns></returns>
    private bool VerifyCYM(string ACode)
    {
        bool Result = true;
        if (ACode == string.Empty)
            return true;

        if (ACode.Length != 9)
            return false;
        // Codes ending in 'B' are accepted without any check-digit calculation. They still had to
        // be exactly 9 characters long.
        if (ACode.EndsWith("B"))
        {
            Result = true;
        }
        else
        {
            int x;
            if (ACode[8] == 'X')
            {
                x = 10;
            }
            else if (ACode[8] == '0')
            {
                x = 11;
            }
            else if (ACode[8] >= 'A')
            {
                x = (int)ACode[8] - 65 + 10;
            }
            else
                x = Convert.ToInt32(Convert.ToString(ACode[8]));
            int a1;
            if (ACode[0] >= 'A')
            {
                a1 = (int)ACode[0] - 65 + 10;
            }
            else
                a1 = Convert.ToInt32(Convert.ToString(ACode[0]));
            int a2;
            if (ACode[1] >= 'A')
            {
                a2 = (int)ACode[1] - 65 + 10;
            }
            else
                a2 = Convert.ToInt32(Convert.ToString(ACode[1]));
            int a3;
            if (ACode[2] >= 'A')
            {
                a3 = (int)ACode[2] - 65 + 10;
            }
            else
                a3 = Convert.ToInt32(Convert.ToString(ACode[2]));
            int a4;
            if (ACode[3] >= 'A')
            {
                a4 = (int)ACode[3] - 65 + 10;
            }
            else
                a4 = Convert.ToInt32(Convert.ToString(ACode[3]));
            int a5;
            if (ACode[4] >= 'A')
            {
                a5 = (int)ACode[4] - 65 + 10;
            }
            else
                a5 = Convert.ToInt32(Convert.ToString(ACode[4]));
            int a6;
            if (ACode[5] >= 'A')
            {
                a6 = (int)ACode[5] - 65 + 10;
            }
            else
                a6 = Convert.ToInt32(Convert.ToString(ACode[5]));
            int a7;
            if (ACode[6] >= 'A')
            {
                a7 = (int)ACode[6] - 65 + 10;
            }
            else
                a7 = Convert.ToInt32(Convert.ToString(ACode[6]));
            int a8;
            if (ACode[7] >= 'A')
            {
                a8 = (int)ACode[7] - 65 + 10;
            }
            else
                a8 = Convert.ToInt32(Convert.ToString(ACode[7]));
            // Same weights and modulus as VerifyFRM. The extra parentheses do not change the
            // result, because % already binds tighter than -.
            int Y = 11 - ((a1 * 3 + a2 * 7 + a3 * 9 + a4 * 10 + a5 * 5 + a6 * 8 + a7 * 4 + a8 * 2) % 11);
            if (x != Y)
                Result = false;
            else
                Result = true;
        }
        return Result;
    }
    #endregion

    protected override void CreateWaitDiv()
    {
        base.CreateWaitDiv();
    }
    /// <summary>
    /// The argument is "&lt;command&gt;:&lt;value&gt;". Only strings[1] is read, so anything after
    /// a second colon is ignored, and an argument with no colon makes strings[1] throw
    /// IndexOutOfRangeException. An unrecognised command returns string.Empty; an empty value for
    /// CheckCode or CheckName returns null.
    /// </summary>
    protected override string OnClientCall(string eventArgument)
    {
        string ACallID = eventArgument;
        string[] strings = ACallID.Split(':');
        string a = string.Empty;
        switch (strings[0])
        {
            case "CheckCode":
                if (OftenFunction.SafeToString(strings[1]) == string.Empty)
                {
                    a = null;
                    break;
                }
                a = 检查代码(strings[1], a);
                break;
            case "CheckName":
                if (OftenFunction.SafeToString(strings[1]) == string.Empty)
                {
                    a = null;
                    break;
                }
                a = 检查名称(strings[1], a);
                break;
            // Returns six names joined by commas in the order province, city, county, township,
            // street, village. A level with no match leaves an empty slot, e.g. "p,c,k,t,,v", so
            // positions stay fixed for the caller.
            case "获取行政区划名称":
                a =
                  OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
                 string.Format(
         @"select 名称 from 行政区划代码表 where 代码=left({0},2) + '0000000000'"
                , (StringFunction.SignStr(strings[1]))
                   )))
                   + ","
                    + OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
                 string.Format(
         @"select 名称 from 行政区划代码表 where 代码=left({0},4) + '00000000'"
                , (StringFunction.SignStr(strings[1]))
                   )))
                      + ","
                    + OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
                 string.Format(
         @"select 名称 from 行政区划代码表 where 代码=left({0},6) + '000000'"
                , (StringFunction.SignStr(strings[1]))
                   )))
                      + ","
                     + OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
                 string.Format(
         @"select 名称 from 行政区划代码表 where 代码=left({0},9) + '000' and 代码 like '______[12]_____'"
                , (StringFunction.SignStr(strings[1]))
                          )))
                      + ","
                     + OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
                 string.Format(
                                 @"select 名称 from 行政区划代码表 where 代码=left({0},9) + '000' and 代码 like '______[045]_____'"
                                        , (StringFunction.SignStr(strings[1]))
                          )))
                      + ","
                     + OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
                 string.Format(@"select 名称 from 行政区划代码表 where 代码={0}"
                        , (StringFunction.SignStr(strings[1]))
                          )))
                   ;
                break;
            case "获取行业名称":
                // A code with no matching industry yields an empty string.
                a = OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun("select 名称 from 行业代码表 where 代码 = " + StringFunction.SignStr(strings[1])));
                break;
            default:

                break;
        }

        return a;
    }

    /// <summary>
    /// The incoming Result value is overwritten at once, so callers' values are ignored. The lookup
    /// order is 单位清查表, then 法人单位表, then 产业活动单位表, and only the first row of each is used. The
    /// prefixes 从法人中调取 and 从产业中调取 are the same commands that RaisePostBackEvent accepts from 特殊处理.
    /// </summary>
    private string 检查代码(string ACode, string Result)
    {
        Result = "可以新增";
        DataTable Row = LormeMex.WebBase.LormeMexPageBase.Client.GetDataTable(string.Format("select * from 单位清查表 where 单位代码 = '{0}'", ACode.Replace("'", "''")));
        if (Row != null && Row.Rows.Count > 0)
        {
            // An existing record is editable only if CheckValid统计局代码 accepts its region. Otherwise
            // the region code is appended after "无权修改:".
            if (CheckValid统计局代码(Row.Rows[0]["行政区划代码"].ToString()))
            {
                Result = "可以修改";
            }
            else
                Result = "无权修改:" + OftenFunction.SafeToString(Row.Rows[0]["行政区划代码"]);
        }
        else
        {
            //法人里有没有？
            DataTable Row1 = LormeMex.WebBase.LormeMexPageBase.Client.GetDataTable(string.Format("select * from 法人单位表 where F01法人单位代码='{0}' ", ACode.Replace("'", "''")));
            if (Row1.Rows.Count > 0)
            {
                Result = "从法人中调取:" + Row1.Rows[0]["F01法人单位代码"].ToString();
            }
            else
            {
                //产业里有没有
                Row1 = LormeMex.WebBase.LormeMexPageBase.Client.GetDataTable(string.Format("select * from 产业活动单位表 where C01产业活动单位代码='{0}'", ACode.Replace("'", "''")));
                if (Row1.Rows.Count > 0)
                {
                    Result = "从产业中调取:" + Row1.Rows[0]["C01产业活动单位代码"].ToString();
                }
            }
        }
        return Result;
    }

    /// <summary>
    /// Looks up by exact unit name in the legal-entity table first, then the activity-unit table.
    /// Unlike 检查代码, it never consults 单位清查表, so it can only return 可以新增 or one of the two 调取
    /// results carrying the matching code.
    /// </summary>
    private string 检查名称(string ACode, string Result)
    {
        Result = "可以新增";
        DataTable Row1 = LormeMex.WebBase.LormeMexPageBase.Client.GetDataTable(string.Format("select * from 法人单位表 where F02法人单位名称='{0}' ", ACode.Replace("'", "''")));
        if (Row1.Rows.Count > 0)
        {
            Result = "从法人中调取:" + Row1.Rows[0]["F01法人单位代码"].ToString();
        }
        else
        {
            //产业里有没有
            Row1 = LormeMex.WebBase.LormeMexPageBase.Client.GetDataTable(string.Format("select * from 产业活动单位表 where C02产业活动单位名称='{0}'", ACode.Replace("'", "''")));
            if (Row1.Rows.Count > 0)
            {
                Result = "从产业中调取:" + Row1.Rows[0]["C01产业活动单位代码"].ToString();
            }
        }
        return Result;
    }

    /// <summary>
    /// The base handling always runs first. The extra work happens only for postbacks raised by
    /// 特殊处理. Focus is set and BindBillData runs even for an unknown command, so the form is rebound
    /// from MainRow after any such postback.
    /// </summary>
    protected override void RaisePostBackEvent(IPostBackEventHandler sourceControl, string eventArgument)
    {
        base.RaisePostBackEvent(sourceControl, eventArgument);
        if (sourceControl == this.特殊处理)
        {
            string CallArg = eventArgument;
            string[] strings = CallArg.Split(':');
            switch (strings[0])
            {
                case "从法人中调取":
                    从法人中调取(strings[1]);
                    break;
                case "从产业中调取":
                    从产业中调取(strings[1]);
                    break;
                default:
                    break;
            }
            edt法定代表人.Focus();
            // Rebinding pushes the values just copied into MainRow back into the page controls.
            BindBillData();
        }
    }

    private void 从产业中调取(string p)
    {
        DataTable dt = LormeMex.WebBase.LormeMexPageBase.Client.GetDataTable("select * from 产业活动单位表 where C01产业活动单位代码 = " + StringFunction.SignStr(p));
        if (dt.Rows.Count > 0)
        {
            // Entries come in pairs: even index is the MainRow column, the following odd index is
            // the source column. Adding or removing a mapping must keep both entries together, or
            // every later pair shifts.
            string[] a = new string[]{
          "单位代码","C01产业活动单位代码",
          "单位名称","C02产业活动单位名称",
          "法定代表人","C03法定代表人",
          "归属法人单位代码","C251归属法人单位代码",
          "归属法人单位名称","C253归属法人单位名称",
          "归属法人单位地址","C254归属法人单位详细地址",
          "归属法人行政区划代码","C252归属法人单位行政区划代码",
          "行政区划代码","C041行政区划代码",
          "详细地址","C042详细地址",
          "联系电话","C052电话号码",
          "主要业务活动1","C061主要业务活动1",
          "主要业务活动2","C062主要业务活动2",
          "主要业务活动3","C063主要业务活动3",
          "行业代码","C064行业代码",
          "机关级别_工商","C071机关级别_工商部门",
          "机关级别_编制","C072机关级别_编制部门",
          "机关级别_民政","C073机关级别_民政部门",
          "机关级别_其他","C074机关级别_其他",
          "登记注册号_工商","C075登记注册号_工商部门",
          "登记注册号_编制","C076登记注册号_编制部门",
          "登记注册号_民政","C077登记注册号_民政部门",
          "登记注册号_其他","C078登记注册号_其他",
          "机构类型","C14机构类型",
          };
            // Only the first matching row is copied. When the code is not found, MainRow is left
            // unchanged.
            for (int i = 0; i < a.Length; i += 2)
            {
                MainRow[a[i]] = dt.Rows[0][a[i + 1]];
            }
        }
    }

    private void 从法人中调取(string p)
    {
        DataTable dt = LormeMex.WebBase.LormeMexPageBase.Client.GetDataTable("select * from 法人单位表 where F01法人单位代码 = " + StringFunction.SignStr(p));
        if (dt.Rows.Count > 0)
        {
            // Uses the same pair layout as in 从产业中调取. 单位类型 and 资质等级单位 are not simple copies and
            // are set after the loop.
            string[] a = new string[]{
          "单位代码","F01法人单位代码",
          "单位名称","F02法人单位名称",
          "法定代表人","F03法定代表人",
          "产业活动单位数","F160产业活动单位数_总计",
          "行政区划代码","F041行政区划代码",
          "详细地址","F042详细地址",
          "联系电话","F052电话号码",
          "主要业务活动1","F061主要业务活动1",
          "主要业务活动2","F062主要业务活动2",
          "主要业务活动3","F063主要业务活动3",
          "行业代码","F064行业代码",
          "机关级别_工商","F071机关级别_工商部门",
          "机关级别_编制","F072机关级别_编制部门",
          "机关级别_民政","F073机关级别_民政部门",
          "机关级别_其他","F074机关级别_其他",
          "登记注册号_工商","F075登记注册号_工商部门",
          "登记注册号_编制","F076登记注册号_编制部门",
          "登记注册号_民政","F077登记注册号_民政部门",
          "登记注册号_其他","F078登记注册号_其他",
          "机构类型","F14机构类型",
          "执行会计制度类别","F13执行会计制度类型",
          };
            for (int i = 0; i < a.Length; i += 2)
            {
                MainRow[a[i]] = dt.Rows[0][a[i + 1]];
            }
            //单位类型单独处理
            MainRow["单位类型"] = P.OftenFunction.SafeToInt(dt.Rows[0]["F160产业活动单位数_总计"]) <= 1 ? "1" : "2";
            //带备案　单位处理
            MainRow["资质等级单位"] = P.OftenFunction.SafeToString(dt.Rows[0]["F211建筑业资质等级"]) != "9999" ? "1" : "0";
        }
    }
}
