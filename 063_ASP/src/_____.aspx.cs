/*
 * Backs a web form for one 单位清查表 record. On the first request it sets captions, visibility and the
 * child-unit link. When data is bound it fills region and industry names, and before saving it
 * checks codes and permissions. Page_Load loads two settings tables into private fields on the
 * first request only, and the caption helpers read them there. Client callbacks arrive in
 * OnClientCall as "command:value" strings, and the reply prefixes from 检查代码 match the commands
 * RaisePostBackEvent accepts through the 特殊处理 button to copy fields from 法人单位表 or 产业活动单位表. Session
 * entries carry the auto-save flag and the last 填表人 values between consecutive inserts.
 */
using System;
using System.ComponentModel;
using System.Web.UI.WebControls;

/// <summary>
/// Overrides hooks of BillBase (OnBindBillData, OnSaveQuery, OnGetBillData, OnAfterSave and others)
/// and uses inherited members such as MainRow, Data, Client, BillOperateType and FForceSave, whose
/// behaviour comes from the base class.
/// </summary>
public class 单位清查表 : LormeMex.WebBase.BillBase
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    /// <summary>
    /// Postbacks from this button are dispatched in RaisePostBackEvent by the command written
    /// before the first ':' of the event argument.
    /// </summary>
    protected System.Web.UI.WebControls.Button 特殊处理;
    protected LormeMex.WebBase.WebControls.BillLabel BillLabel1;
    protected LormeMex.WebBase.WebControls.BillTextBox edt单位代码;
    protected System.Web.UI.HtmlControls.HtmlInputButton btnCheckCode;
    protected System.Web.UI.WebControls.HyperLink btn产业列表;
    protected LormeMex.WebBase.WebControls.BillDropDownList ddl专业标识;
    protected LormeMex.WebBase.WebControls.BillTextBox edt单位名称;
    protected LormeMex.WebBase.WebControls.BillTextBox edt法定代表人;
    protected LormeMex.WebBase.WebControls.BillTextBox edt法人性别;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox11;
    protected System.Web.UI.WebControls.HyperLink hy选取行政区划代码;
    protected LormeMex.WebBase.WebControls.BillTextBox edt行政区划代码;
    protected System.Web.UI.WebControls.Label lbl省;
    protected System.Web.UI.WebControls.Label lbl市;
    protected System.Web.UI.WebControls.Label lbl县;
    protected System.Web.UI.WebControls.Label lbl乡镇;
    protected System.Web.UI.WebControls.Label lbl街道;
    protected System.Web.UI.WebControls.Label lbl居村;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox12;
    protected LormeMex.WebBase.WebControls.BillTextBox edt单位类型;
    protected LormeMex.WebBase.WebControls.BillTextBox edt产业单位数;
    protected LormeMex.WebBase.WebControls.BillTextBox edt归属法人代码;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox7;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox8;
    protected LormeMex.WebBase.WebControls.BillTextBox edt归属法人行政区划代码;
    protected System.Web.UI.WebControls.Label lbl归属法人行政区划名称;
    protected LormeMex.WebBase.WebControls.BillTextBox edt主要业务活动1;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox15;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox16;
    protected System.Web.UI.WebControls.HyperLink hy选取行业代码;
    protected LormeMex.WebBase.WebControls.BillTextBox edt行业代码;
    protected System.Web.UI.WebControls.Label lbl行业名称;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox18;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox19;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox22;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox27;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox23;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox28;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox24;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox29;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox25;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox30;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox26;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox31;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox43;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox60;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox3;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox57;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox61;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox63;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox10;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox13;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox21;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox65;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox1;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox33;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox2;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox54;
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox55;
    protected LormeMex.WebBase.WebControls.BillTextBox edt填表日期;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell tr附加信息1;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td地县附加1;
    
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox17;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td地县附加2;
    
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox20;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td地县附加3;
    
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox32;
    
    /// <summary>
    /// Shown only when inserting. Its checked state is written to Session["单位清查表.自动保存"] at the end
    /// of every Page_Load and read back from there on the first load.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox chk自动保存;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td附加标记1;
    
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox4;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td附加标记2;
    
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox6;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td附加标记3;
    
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox42;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td附加标记4;
    
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox5;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td附加标记5;
    
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox9;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td附加标记6;
    
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox53;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox1;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox2;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox3;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox4;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox5;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox6;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox7;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox8;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox9;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox10;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox11;
    protected LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox12;
    
    protected System.Web.UI.HtmlControls.HtmlTableRow tr附加信息2;
    
    protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox14;
    
    protected System.Web.UI.HtmlControls.HtmlTableRow tr地县附加;
    protected System.Web.UI.WebControls.LinkButton LinkButton2;
    protected System.Web.UI.WebControls.LinkButton LinkButton3;
    protected System.Web.UI.WebControls.LinkButton btnOk;
    protected System.Web.UI.WebControls.LinkButton Linkbutton4;
    protected System.Web.UI.WebControls.LinkButton LinkButton5;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Rows of 系统选项 whose 名称 starts with 附加字段设置.单位清查表., keyed by 名称 so Rows.Find works. It is
    /// assigned only when IsPostBack is false, so it is null on postbacks and Get附加_字段 may only run
    /// during the first load.
    /// </summary>
    private System.Data.DataTable 附加字段设置;
    /// <summary>
    /// Rows of 系统选项 whose 名称 starts with 地县附加字段设置., keyed by 名称 and loaded at the same point as the
    /// field above. Get地县附加_字段 reads it.
    /// </summary>
    private System.Data.DataTable 地县附加字段设置;
        
    /// <summary>
    /// Checks a 9-character legal-entity code against its check digit. An empty code passes, so a
    /// blank field is never rejected here. Any other length fails. Characters from 'A' upward count
    /// as letter values ('A'=10, 'B'=11, …). Below 'A', any character other than a digit makes the
    /// code fail.
    /// </summary>
    private bool VerifyFRM(string ACode)
    {
        bool result = true;
        if(ACode == string.Empty)return true;
        if (ACode.Length != 9)
        {
            return false;
        }
        else
        {
            // Rejects any character below 'A' that is not 0–9, so each Convert.ToInt32 call
            // further down only ever sees a digit. Characters from 'A' upward, lowercase included,
            // pass this loop.
            foreach (char ch in ACode) if (ch < 65 && (ch < 48 || ch > 57)) return false;
            string c = ACode;
            int firstNum;
            // The check character maps to the value it must equal: 'X' gives 10, '0' gives 11 and
            // digits 1–9 give themselves. Any other letter gives its letter value, so 'A' also
            // gives 10 and 'B' gives 11, while 'C' and above exceed 11 and can never match.
            if (c[8] == 88) //88表示的是大写X
            {
                firstNum = 10;
            }
            else if (c[8] == 48)
            {
                firstNum = 11;
            }
            else if (c[8] >= 65)
            {
                firstNum = c[8] - 65 + 10;
            }
            else
            {
                firstNum = System.Convert.ToInt32(System.Convert.ToString(c[8])); //如果不是数字会强转
            }

            // Positions 0 to 7 become values the same way as the check character, except that '0'
            // stays 0 here and 'X' falls to the letter formula, giving 33.
            int a;
            if (c[0] >= 65)
            {
                a = c[0] - 65 + 10;  //  A --> 65
            }
            else
            {
                a = System.Convert.ToInt32(System.Convert.ToString(c[0])); //如果不是数字会强转
            }
            int b;
            if (c[1] >= 65)
            {
                b = c[1] - 65 + 10;
            }
            else
            {
                b = System.Convert.ToInt32(System.Convert.ToString(c[1]));
            }
            int c1;
            if (c[2] >= 65)
            {
                c1 = c[2] - 65 + 10;
            }
            else
            {
                c1 = System.Convert.ToInt32(System.Convert.ToString(c[2]));
            }
            int d;
            if (c[3] >= 65)
            {
                d = c[3] - 65 + 10;
            }
            else
            {
                d = System.Convert.ToInt32(System.Convert.ToString(c[3]));
            }
            int e;
            if (c[4] >= 65)
            {
                e = c[4] - 65 + 10;
            }
            else
            {
                e = System.Convert.ToInt32(System.Convert.ToString(c[4]));
            }
            int f;
            if (c[5] >= 65)
            {
                f = c[5] - 65 + 10;
            }
            else
            {
                f = System.Convert.ToInt32(System.Convert.ToString(c[5]));
            }
            int g;
            if (c[6] >= 65)
            {
                g = c[6] - 65 + 10;
            }
            else
            {
                g = System.Convert.ToInt32(System.Convert.ToString(c[6]));
            }
            int h;
            if (c[7] >= 65)
            {
                h = c[7] - 65 + 10;
            }
            else
            {
                h = System.Convert.ToInt32(System.Convert.ToString(c[7]));
            }
            // Weights 3,7,9,10,5,8,4,2 apply to positions 0–7, and num is 11 minus the sum mod 11,
            // so it lies in 1–11. For 123456788 the sum is 1*3+2*7+3*9+4*10+5*5+6*8+7*4+8*2 = 201,
            // and 201 mod 11 = 3, so num is 8. The check character '8' also gives 8, so the code
            // is accepted. A remainder of 1 needs 'X' and a remainder of 0 needs '0'.
            int num = 11 - (((a * 3) + (b * 7) + (c1 * 9) + (d * 10) +
                             (e * 5) + (f * 8) + (g * 4) + (h * 2)) % 11); //加权因子相乘
            if (firstNum != num) //判断校验位
            {
                result = false;
            }
            else
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Looks up the caption for an extra field under the key 附加字段设置.单位清查表.{AName}. When no row
    /// exists it returns AName itself, so 附加选项3 shows the text "附加选项3" until a setting is stored.
    /// It needs 附加字段设置 loaded by Page_Load.
    /// </summary>
    private string Get附加_字段(string AName)
    {
        System.Data.DataRow row = 附加字段设置.Rows.Find(string.Format("附加字段设置.单位清查表.{0}", AName));
        if (row!=null)
        {
            return row["值"].ToString();
        }
        else
        {
            return AName;
        }
    }
    /// <summary>
    /// Finds the regional caption for AName by trying keys of the form
    /// 地县附加字段设置.{code}.单位清查表.{AName}, first with the user's own 部门代码 and then with codes built from
    /// Left of 部门代码 (9, 6, 4 or 2 characters) followed by 3, 6, 8 or 10 zeros. It stops at the
    /// first row found and returns AName when none matches.
    /// </summary>
    private string Get地县附加_字段(string AName)
    {
        System.Data.DataRow row = null;
       
        // 部门类别 decides which keys are tried. 省 tries only its own code, 市 adds the 2-character
        // key, 县 the 4 and 2 keys, and 镇街 the 6, 4 and 2 keys. Every other value, 国家 included,
        // takes default, which tries 9, 6, 4 and 2.
        switch (Client.GetGlobalValue("部门类别").ToString())
        {
            case "省":
                //省级的查询只能是本身地区设置的地县附加字段
                row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}.单位清查表.{1}", Client.GetGlobalValue("部门代码").ToString(),AName));
                break;
            case "市":
                //市级查询需要先从市级开始查询，查不到市级的话，从所属省的代码到省级的字段
                row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}.单位清查表.{1}", Client.GetGlobalValue("部门代码").ToString(),AName));
                // A hit at the city's own key ends the search; otherwise the key with 2 characters
                // plus ten zeros is tried.
                if (row != null)
                break;
                row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}0000000000.单位清查表.{1}", P.StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(),2), AName));
                break;
            case "县":
                //县级查询需要先从县级开始查询，查不到县级的话，从所属省的代码到市级的字段,再查不到的话，继续查找所属省的代码到省级的字段
                row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}.单位清查表.{1}", Client.GetGlobalValue("部门代码").ToString(), AName));
                // Each further fallback runs only while row is still null, so a match found at a
                // nearer level is never replaced by one from a wider level.
                if (row == null)
                {
                    row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}00000000.单位清查表.{1}", P.StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 4), AName));
                }
                if (row != null)
                    break;
                row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}0000000000.单位清查表.{1}", P.StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 2), AName));
                break;
            case "镇街":
                //镇街级查询需要先从镇街级开始查询，查不到镇街级的话，从所属省的代码到县级的字段,再查不到的话，查询所属省的代码到市级的字段,再查不到的话，继续查找所属省的代码到省级的字段
                row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}.单位清查表.{1}", Client.GetGlobalValue("部门代码").ToString(), AName));
                if (row == null)
                {
                    row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}000000.单位清查表.{1}", P.StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 6), AName));
                }
                if (row == null)
                {
                    row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}00000000.单位清查表.{1}", P.StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 4), AName));
                }
                if (row != null)
                    break;
                row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}0000000000.单位清查表.{1}", P.StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 2), AName));
                break;
            default:
                //居村级查询需要先从居村级开始查询，查不到居村级的话，从所属省的代码到镇街级的字段
                row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}.单位清查表.{1}", Client.GetGlobalValue("部门代码").ToString(), AName));
                if (row == null)
                {
                    row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}000.单位清查表.{1}", P.StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 9), AName));
                }
                if (row == null)
                {
                    row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}000000.单位清查表.{1}", P.StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 6), AName));
                }
                if (row == null)
                {
                    row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}00000000.单位清查表.{1}", P.StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 4), AName));
                }
                if (row != null)
                    break;
                row = 地县附加字段设置.Rows.Find(string.Format("地县附加字段设置.{0}0000000000.单位清查表.{1}", P.StringFunction.Left(Client.GetGlobalValue("部门代码").ToString(), 2), AName));
                break;
        }
        // As in Get附加_字段, the caption falls back to AName itself when no level defines it.
        if (row != null)
        {
            return row["值"].ToString();
        }
        else
        {
            return AName;
        }
    }
    /// <summary>
    /// Runs on every request and wires the two picker links. On the first request only, it also
    /// prepares captions, visibility and the child-unit link. The last line stores the auto-save
    /// choice in Session whether or not this is a postback.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Client-side handler that opens the region picker. When a value comes back, it writes the
        // value into edt行政区划代码 and sends '获取行政区划名称:' plus the code through callToServer.
        // OnClientCall splits that on ':' and answers with six comma-separated names.
        hy选取行政区划代码.Attributes["onclick"] = @"
    var Result = " + LormeMex.WebBase.GlobalFunction.GetSelectElementRecordURL("行政区划代码维护", null, 800, 600) + @";
    if( Result != null )
    {
      $get('edt行政区划代码').value = Result;
      callToServer('获取行政区划名称:' +$get('edt行政区划代码').value,'获取行政区划名称',获取行政区划ResultFunction);
      $get('edt行政区划代码').focus();
      $get('edt行政区划代码').select();
    }
    ";
        // Same pattern for the industry picker; the '获取行业名称:' request is answered with one name
        // from 行业代码表.
        hy选取行业代码.Attributes["onclick"] = @"
    var Result = " + LormeMex.WebBase.GlobalFunction.GetSelectElementRecordURL("行业代码查询", null, 800, 600) + @";
    if( Result != null )
    {
      $get('edt行业代码').value = Result;
      callToServer('获取行业名称:' +$get('edt行业代码').value,'获取行业名称',获取行业ResultFunction);
      $get('edt行业代码').focus();
      $get('edt行业代码').select();
    }
    ";

        if (!IsPostBack)
        {
            // Rows tr附加信息1 and tr附加信息2 stay visible only for users whose 部门类别 is 省; every other
            // level gets them hidden.
            if(GetGlobalValue("部门类别").ToString() != "省")
            {
                tr附加信息1.Visible = false;
                tr附加信息2.Visible = false;
            }
            // The settings tables are loaded here and given 名称 as primary key, which Rows.Find in
            // both caption helpers requires, so every caption call must come after these lines.
            附加字段设置 = Client.GetDataTable("select 名称,值 from 系统选项 where 名称 like '附加字段设置.单位清查表.%'");
            附加字段设置.TableName = "系统选项";
            附加字段设置.PrimaryKey = new System.Data.DataColumn[] { 附加字段设置.Columns["名称"] };
            地县附加字段设置 = Client.GetDataTable("select 名称,值 from 系统选项 where 名称 like '地县附加字段设置.%'");
            地县附加字段设置.TableName = "系统选项";
            地县附加字段设置.PrimaryKey = new System.Data.DataColumn[] { 地县附加字段设置.Columns["名称"] };
            // Auto-save is offered only when inserting. It defaults to checked and is then
            // overridden by any flag an earlier request left in Session, so the user's last choice
            // carries over.
            chk自动保存.Visible = BillOperateType == LormeMex.Public.BillOperateType.Insert;
            chk自动保存.Checked = true;
            if (Session["单位清查表.自动保存"] != null)
            {
                chk自动保存.Checked = (bool)Session["单位清查表.自动保存"];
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
            // Like the twelve 附加选项 check-box texts set just above, each caption comes from the
            // settings and gets ':' appended; with no setting the cell shows the field name, for
            // example "附加标记1:". FindControlByFieldName(...) as CheckBox yields null when the
            // control is not a CheckBox, and setting Text on null throws.
            td附加标记1.InnerText = Get附加_字段("附加标记1") + ":";
            td附加标记2.InnerText = Get附加_字段("附加标记2") + ":";
            td附加标记3.InnerText = Get附加_字段("附加标记3") + ":";
            td附加标记4.InnerText = Get附加_字段("附加标记4") + ":";
            td附加标记5.InnerText = Get附加_字段("附加标记5") + ":";
            td附加标记6.InnerText = Get附加_字段("附加标记6") + ":";
            // These three captions use the regional fallback of Get地县附加_字段 instead of the global
            // 附加字段设置 keys.
            td地县附加1.InnerText = Get地县附加_字段("地县附加1") + ":";
            td地县附加2.InnerText = Get地县附加_字段("地县附加2") + ":";
            td地县附加3.InnerText = Get地县附加_字段("地县附加3") + ":";

            // The child-unit link starts hidden. It is shown only for an existing record whose
            // 单位代码 other rows of 单位清查表 name as their 归属法人单位代码.
            btn产业列表.Visible = false;
            if (BillOperateType == LormeMex.Public.BillOperateType.Insert)
            {
                btnCheckCode.Visible = true;
            }
            else
            {
                btnCheckCode.Visible = false;
                // Counts the rows whose 归属法人单位代码 equals this record's 单位代码. Single quotes in the
                // code are doubled so the value stays inside the SQL string literal.
                if ((int)Client.GetSqlFun($"select count(*) from 单位清查表 where 归属法人单位代码='{MainRow["单位代码"].ToString().Replace("'", "''")}'") > 0)
                {
                    btn产业列表.Visible = true;
                    // The browse title and filter travel through Session under a fresh Guid, and
                    // only the Guid goes into the link's URL. Each first load that reaches here
                    // adds a new Session entry.
                    LormeMex.Public.RecordBrowserParam prm = new LormeMex.Public.RecordBrowserParam();
                    prm.参数.Add参数Row(MainRow["单位名称"].ToString() + "的产业活动单位表", "归属法人单位代码=" + P.StringFunction.SignStr(Data.Tables[0].Rows[0]["单位代码"].ToString()));
                    string ID = Guid.NewGuid().ToString();
                    Session[ID] = prm;
                    // Update and Delete link to the maintenance list and View links to the query
                    // list; any other mode hides the link again.
                    switch (BillOperateType)
                    {
                        case LormeMex.Public.BillOperateType.Update:
                        case LormeMex.Public.BillOperateType.Delete:
                            this.btn产业列表.NavigateUrl = LormeMex.WebBase.GlobalFunction.GetElementURL("单位清查数据维护", new object[] { ID });
                            break;
                        case LormeMex.Public.BillOperateType.View:
                            this.btn产业列表.NavigateUrl = LormeMex.WebBase.GlobalFunction.GetElementURL("单位清查数据查询", new object[] { ID });
                            break;
                        default:
                            btn产业列表.Visible = false;
                            break;
                    }
                }

            }
            edt单位代码.Focus();
        }
        // Runs after the first-load block. On the first request it writes back the value just read
        // (or true), and on postbacks it stores the posted checked state.
        Session["单位清查表.自动保存"] = chk自动保存.Checked;
    }

    /// <summary>
    /// Calls the base binding first so Data and MainRow hold the record, then fills the six region
    /// labels and the two name labels with one query each.
    /// </summary>
    protected override void OnBindBillData(EventArgs e)
    {
        base.OnBindBillData(e);

        // Region names come from prefixes of 行政区划代码 padded with zeros. With code 123456101234 the
        // province key is 120000000000, the city key 123400000000, the county key 123456000000 and
        // the 9-character key 123456101000. Its seventh character 1 matches '[12]', so it fills
        // lbl乡镇, while a 0, 4 or 5 there would fill lbl街道 instead. The full code names the 居村
        // level.
        lbl省.Text = P.OftenFunction.SafeToString(Client.GetSqlFun($@"
      select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(Data.Tables[0].Rows[0]["行政区划代码"].ToString())},2) + '0000000000'"));
        lbl市.Text = P.OftenFunction.SafeToString(Client.GetSqlFun($@"
      select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(Data.Tables[0].Rows[0]["行政区划代码"].ToString())},4) + '00000000'"));
        lbl县.Text = P.OftenFunction.SafeToString(Client.GetSqlFun($@"
      select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(Data.Tables[0].Rows[0]["行政区划代码"].ToString())},6) + '000000'"));
        lbl乡镇.Text = P.OftenFunction.SafeToString(Client.GetSqlFun($@"
      select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(Data.Tables[0].Rows[0]["行政区划代码"].ToString())},9) + '000' and 代码 like '______[12]_____'"));
        lbl街道.Text = P.OftenFunction.SafeToString(Client.GetSqlFun($@"
      select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(Data.Tables[0].Rows[0]["行政区划代码"].ToString())},9) + '000' and 代码 like '______[045]_____'"));
        lbl居村.Text = P.OftenFunction.SafeToString(Client.GetSqlFun($@"
      select 名称 from 行政区划代码表 where 代码={P.StringFunction.SignStr(Data.Tables[0].Rows[0]["行政区划代码"].ToString())}"));

        // A blank name is replaced by &nbsp;, which the Label writes out as HTML, so the cell
        // shows a space rather than nothing.
        if (lbl省.Text.Trim() == string.Empty)
        {
            lbl省.Text = "&nbsp;";
        }
        if (lbl市.Text.Trim() == string.Empty)
        {
            lbl市.Text = "&nbsp;";
        }
        if (lbl县.Text.Trim() == string.Empty)
        {
            lbl县.Text = "&nbsp;";
        }
        if (lbl街道.Text.Trim() == string.Empty)
        {
            lbl街道.Text = "&nbsp;";
        }
        if (lbl乡镇.Text.Trim() == string.Empty)
        {
            lbl乡镇.Text = "&nbsp;";
        }
        if (lbl居村.Text.Trim() == string.Empty)
        {
            lbl居村.Text = "&nbsp;";
        }

        lbl行业名称.Text = P.OftenFunction.SafeToString(Client.GetSqlFun($@"
      select 名称 from 行业代码表 where 代码='{MainRow["行业代码"].ToString().Replace("'", "''")}'"));
        // Joins the five region-level names of 归属法人行政区划代码 in one SELECT with +. Unlike the
        // 获取归属法人行政区划名称 callback, the parts are not wrapped in isnull. Like the callback, the
        // 9-character level has no '[12]' or '[045]' filter here.
        lbl归属法人行政区划名称.Text = P.OftenFunction.SafeToString(Client.GetSqlFun($@"
      select 
        (select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(MainRow["归属法人行政区划代码"].ToString())},2) + '0000000000') +
        (select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(MainRow["归属法人行政区划代码"].ToString())},4) + '00000000') +
        (select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(MainRow["归属法人行政区划代码"].ToString())},6) + '000000') +
        (select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(MainRow["归属法人行政区划代码"].ToString())},9) + '000') +
        (select 名称 from 行政区划代码表 where 代码={P.StringFunction.SignStr(MainRow["归属法人行政区划代码"].ToString())}) "));
    }

    /// <summary>
    /// 判断权限范围之内
    /// </summary>
    private bool CheckValid统计局代码(string ACode)
    {
        //统计局代码以本身部门代码开始，
        if (ACode == null || ACode == string.Empty)
            return false;
        // The code must share the user's 部门代码 prefix for the level: 2 characters for 省, 4 for 市, 6
        // for 县, 9 for 镇街, and the whole code for any other category, while 国家 accepts any
        // non-empty code. Substring throws ArgumentOutOfRangeException when either code is shorter
        // than the prefix. For example, a 市 user whose 部门代码 starts with 1234 passes 123456101234
        // and fails 129900000000.
        switch (Client.GetGlobalValue("部门类别").ToString())
        {
            case "国家":
                break;
            case "省":
                if (ACode.Substring(0, 2) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 2))
                {
                    return false;
                }
                break;
            case "市":
                if (ACode.Substring(0, 4) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 4))
                {
                    return false;
                }
                break;
            case "县":
                if (ACode.Substring(0, 6) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 6))
                {
                    return false;
                }
                break;
            case "镇街":
                if (ACode.Substring(0, 9) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 9))
                {
                    return false;
                }
                break;
            default:
                if (ACode != Client.GetGlobalValue("部门代码").ToString())
                {
                    return false;
                }
                break;
        }
        return true;
    }

    protected void btn产业附表_Click(object sender, System.EventArgs e)
    {
        GetBillData();
        // Registers a script that opens 产业附表.aspx in a modal dialog. The URL carries a random temp
        // value so each request differs, the DataSetID kept in ViewState as ID, and B=E when
        // inserting or updating, B=B otherwise.
        ClientScript.RegisterClientScriptBlock(typeof(string), "001", @"
        window.showModalDialog('" + Server.UrlEncode("产业附表") + @".aspx?temp='+Math.random() +'&ID=" + this.ViewState["DataSetID"].ToString() + "&B=" + ((BillOperateType == LormeMex.Public.BillOperateType.Insert || BillOperateType == LormeMex.Public.BillOperateType.Update) ? "E" : "B") + @"',
                                          '' ,
                                          'dialogHeight:550px;dialogWidth:780px;center: yes;resizable:yes;scroll:yes;'
                                         );
        ", true);
    }
    /// <summary>
    /// After an insert, the browser is sent to the element URL built without parameters; every
    /// other mode keeps the base behaviour.
    /// </summary>
    protected override void OnAfterSaveGoBack(EventArgs e)
    {
        if (BillOperateType == LormeMex.Public.BillOperateType.Insert)
        {
            ClientScript.RegisterClientScriptBlock(typeof(string), "reNew",
               "window.location.href='" + LormeMex.WebBase.GlobalFunction.GetElementURL(ElementName) + "';"//这种写法，如果有默认参数的话，默认参数失效.
               , true);
        }
        else
        {
            base.OnAfterSaveGoBack(e);
        }
    }

    /// <summary>
    /// After an insert, 填表人, its phone number and 填表日期 are kept in Session, and OnFillDefaultValue
    /// copies them into the next new record of the same session.
    /// </summary>
    protected override void OnAfterSave()
    {
        base.OnAfterSave();
        if (BillOperateType == LormeMex.Public.BillOperateType.Insert)
        {
            Session["单位清查表.上次值.填表人"] = MainRow["填表人"];
            Session["单位清查表.上次值.填表人联系电话"] = MainRow["填表人联系电话"];
            Session["单位清查表.上次值.填表日期"] = MainRow["填表日期"];
        }
    }

    /// <summary>
    /// Runs after the base defaults, so stored session values override them. Each field is copied
    /// only when its session entry exists, and none exists before the first insert of the session.
    /// </summary>
    protected override void OnFillDefaultValue(EventArgs e)
    {
        base.OnFillDefaultValue(e);
        if (BillOperateType == LormeMex.Public.BillOperateType.Insert)
        {
            if (Session["单位清查表.上次值.填表人"] != null)
                MainRow["填表人"] = Session["单位清查表.上次值.填表人"];
            if (Session["单位清查表.上次值.填表人联系电话"] != null)
                MainRow["填表人联系电话"] = Session["单位清查表.上次值.填表人联系电话"];
            if (Session["单位清查表.上次值.填表日期"] != null)
                MainRow["填表日期"] = Session["单位清查表.上次值.填表日期"];
        }
    }

    /// <summary>
    /// Collects every failed rule into strMsg and shows them together at the end; setting e.Cancel
    /// stops the save. The checks run in order: duplicate on insert, code check digits, region code
    /// existence, then the 统计局代码 prefix.
    /// </summary>
    protected override void OnSaveQuery(CancelEventArgs e)
    {
        base.OnSaveQuery(e);
        string strMsg = string.Empty;
        if (BillOperateType == LormeMex.Public.BillOperateType.Insert)
        {
            // On insert, a row with the same 单位代码 and the same first two characters of 行政区划代码
            // counts as a duplicate, so a code may exist once per two-character region prefix.
            if ((int)Client.GetSqlFun(string.Format("select count(*) from 单位清查表 where left(行政区划代码,2) = left('{0}',2) and 单位代码='{1}'", P.OftenFunction.SafeToString(MainRow["行政区划代码"]).Replace("'", "''"), P.OftenFunction.SafeToString(MainRow["单位代码"]).Replace("'", "''"))) > 0)
            {
                strMsg += "单位代码:" + MainRow["单位代码"].ToString() + " 的单位已经存在\n";
                e.Cancel = true;
            }
        }
        // FForceSave or a delete skips the check-digit rules. For 单位类型 1 or 2, the unit's own code
        // must pass VerifyFRM. For any other type, the code must pass VerifyCYM and 归属法人单位代码 must
        // pass VerifyFRM. Empty codes pass both verifiers.
        if (!FForceSave && BillOperateType != LormeMex.Public.BillOperateType.Delete)
        {
            if (P.OftenFunction.SafeToString(MainRow["单位类型"]) == "1" || P.OftenFunction.SafeToString(MainRow["单位类型"]) == "2")
            {
                if (!VerifyFRM(P.OftenFunction.SafeToString(MainRow["单位代码"])))
                {
                    strMsg += "单位代码:" + MainRow["单位代码"].ToString() + " 不符合法人代码的校验规则\n";
                    e.Cancel = true;
                }
            }
            else
            {
                if (!VerifyCYM(P.OftenFunction.SafeToString(MainRow["单位代码"])))
                {
                    strMsg += "单位代码:" + MainRow["单位代码"].ToString() + " 不符合产业活动单位代码的校验规则\n";
                    e.Cancel = true;
                }
                if (!VerifyFRM(P.OftenFunction.SafeToString(MainRow["归属法人单位代码"])))
                {
                    strMsg += "归属法人单位代码:" + MainRow["归属法人单位代码"].ToString() + " 不符合单位代码的校验规则\n";
                    e.Cancel = true;
                }
            }
        }


        // The region code must exist in 行政区划代码表; FForceSave and delete skip this check as well.
        if (!FForceSave && BillOperateType != LormeMex.Public.BillOperateType.Delete &&
         (int)Client.GetSqlFun("select count(*) from 行政区划代码表 where 代码 = " + P.StringFunction.SignStr(P.OftenFunction.SafeToString(MainRow["行政区划代码"]))) == 0
         )
        {
            strMsg += "行政区划代码" + MainRow["行政区划代码"].ToString() + "无效\n";
            e.Cancel = true;
        }

        // This block runs for every operation type, FForceSave included, and adds to strMsg
        // without setting e.Cancel.
        if (Data.Tables[0].Rows[0]["统计局代码"].ToString().Length >= 6)
        {
            // Uses the same prefix lengths as CheckValid统计局代码, with messages naming the required
            // prefix. For 镇街, the 统计局代码 side goes through Left rather than Substring.
            switch (Client.GetGlobalValue("部门类别").ToString())
            {
                case "省":
                    if (Data.Tables[0].Rows[0]["统计局代码"].ToString().Substring(0, 2) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 2))
                    {
                        strMsg += "统计局代码必须以" + Client.GetGlobalValue("部门代码").ToString().Substring(0, 2) + "开头<br>";
                    }
                    break;
                case "市":
                    if (Data.Tables[0].Rows[0]["统计局代码"].ToString().Substring(0, 4) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 4))
                    {
                        strMsg += "统计局代码必须以" + Client.GetGlobalValue("部门代码").ToString().Substring(0, 4) + "开头<br>";
                    }
                    break;
                case "县":
                    if (Data.Tables[0].Rows[0]["统计局代码"].ToString().Substring(0, 6) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 6))
                    {
                        strMsg += "统计局代码必须以" + Client.GetGlobalValue("部门代码").ToString().Substring(0, 6) + "开头<br>";
                    }
                    break;
                case "镇街":
                    if (P.StringFunction.Left(Data.Tables[0].Rows[0]["统计局代码"].ToString(), 9) != Client.GetGlobalValue("部门代码").ToString().Substring(0, 9))
                    {
                        strMsg += "统计局代码必须以" + Client.GetGlobalValue("部门代码").ToString().Substring(0, 9) + "开头<br>";
                    }
                    break;
                default:
                    if (Data.Tables[0].Rows[0]["统计局代码"].ToString() != Client.GetGlobalValue("部门代码").ToString())
                    {
                        strMsg += "统计局代码必须是" + Client.GetGlobalValue("部门代码").ToString() + "<br>";
                    }
                    break;
            }
        }
        else
        {
            // The length check comes first, because the Substring calls below need at least 6
            // characters.
            strMsg += "统计局代码必须 >= 6位";
        }
        // ShowErrorMessage is called once with all messages, joined by \n or <br> as each check
        // wrote them.
        if (strMsg != string.Empty)
        {
            this.ShowErrorMessage(strMsg);
        }
    }

    protected override void OnGetBillData(EventArgs e)
    {
        base.OnGetBillData(e);

        // Upper-cases 单位代码 after the base call, so a typed 12345678x becomes 12345678X and the
        // verifiers see 'X' (10) instead of 'x' (value 65). 归属法人单位代码 is left as typed.
        MainRow["单位代码"] = P.OftenFunction.SafeToString(MainRow["单位代码"]).ToUpper();  //单位代码强制转成大写字母
    }

    /// <summary>
    /// Same check-digit rule as VerifyFRM with one extra case: a 9-character code ending in 'B' is
    /// accepted without looking at its other characters. An empty code passes and any other length
    /// fails.
    /// </summary>
    private bool VerifyCYM(string ACode)
    {
        bool result = true;
        if (ACode == string.Empty) return true;
        if (ACode.Length != 9)
        {
            return false;
        }
        else
        {
            // The 'B' case comes before the character loop, so a code ending in B is accepted even
            // with characters that loop would reject.
            if (ACode.EndsWith("B"))
            {
                result = true;
            }
            else
            {
                foreach (char ch in ACode) if (ch < 65 && (ch < 48 || ch > 57)) return false;
                string c = ACode;
                int firstNum;
                if (c[8] == 88) //88表示的是大写X
                {
                    firstNum = 10;
                }
                else if (c[8] == 48)
                {
                    firstNum = 11;
                }
                else if (c[8] >= 65)
                {
                    firstNum = c[8] - 65 + 10;
                }
                else
                {
                    firstNum = System.Convert.ToInt32(System.Convert.ToString(c[8])); //如果不是数字会强转
                }

                int a;
                if (c[0] >= 65)
                {
                    a = c[0] - 65 + 10;  //  A --> 65
                }
                else
                {
                    a = System.Convert.ToInt32(System.Convert.ToString(c[0])); //如果不是数字会强转
                }
                int b;
                if (c[1] >= 65)
                {
                    b = c[1] - 65 + 10;
                }
                else
                {
                    b = System.Convert.ToInt32(System.Convert.ToString(c[1]));
                }
                int c1;
                if (c[2] >= 65)
                {
                    c1 = c[2] - 65 + 10;
                }
                else
                {
                    c1 = System.Convert.ToInt32(System.Convert.ToString(c[2]));
                }
                int d;
                if (c[3] >= 65)
                {
                    d = c[3] - 65 + 10;
                }
                else
                {
                    d = System.Convert.ToInt32(System.Convert.ToString(c[3]));
                }
                int e;
                if (c[4] >= 65)
                {
                    e = c[4] - 65 + 10;
                }
                else
                {
                    e = System.Convert.ToInt32(System.Convert.ToString(c[4]));
                }
                int f;
                if (c[5] >= 65)
                {
                    f = c[5] - 65 + 10;
                }
                else
                {
                    f = System.Convert.ToInt32(System.Convert.ToString(c[5]));
                }
                int g;
                if (c[6] >= 65)
                {
                    g = c[6] - 65 + 10;
                }
                else
                {
                    g = System.Convert.ToInt32(System.Convert.ToString(c[6]));
                }
                int h;
                if (c[7] >= 65)
                {
                    h = c[7] - 65 + 10;
                }
                else
                {
                    h = System.Convert.ToInt32(System.Convert.ToString(c[7]));
                }
                // Weights and the 1–11 range of num match VerifyFRM, so 123456788 passes here too.
                int num = 11 - (((a * 3) + (b * 7) + (c1 * 9) + (d * 10) +
                                 (e * 5) + (f * 8) + (g * 4) + (h * 2)) % 11); //加权因子相乘
                if (firstNum != num) //判断校验位
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
        }
        return result;
    }

    protected override void CreateWaitDiv()
    {
        // Only forwards to the base implementation.
        base.CreateWaitDiv();
    }
    protected override string OnClientCall(string eventArgument)
    {
        // Callbacks arrive as command:value. Splitting on ':' cuts a value that itself contains
        // ':', and a request without ':' makes pArray[1] throw for every listed command. An
        // unknown command returns the empty string.
        string[] pArray = eventArgument.Split(':');
        string strMsg = string.Empty;

        switch (pArray[0])
        {
            case "CheckCode":
                {
                    // CheckCode with an empty value returns null. Otherwise it returns the reply
                    // of 检查代码, such as "可以修改" or "从法人中调取:123456788".
                    if (P.OftenFunction.SafeToString(pArray[1]) != string.Empty)
                    {
                        strMsg = 检查代码(pArray[1], strMsg);
                    }
                    else
                    {
                        strMsg = null;
                    }
                }
                break;
            case "获取行政区划名称":
                // Returns six names separated by commas, in the order province, city, county, 乡镇,
                // 街道, 居村, built with the same keys as the labels in OnBindBillData.
                strMsg = P.OftenFunction.SafeToString(Client.GetSqlFun($@"select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(pArray[1])},2) + '0000000000'")) + "," +
                         P.OftenFunction.SafeToString(Client.GetSqlFun($@"select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(pArray[1])},4) + '00000000'")) + "," +
                         P.OftenFunction.SafeToString(Client.GetSqlFun($@"select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(pArray[1])},6) + '000000'")) + "," +
                         P.OftenFunction.SafeToString(Client.GetSqlFun($@"select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(pArray[1])},9) + '000' and 代码 like '______[12]_____'")) + "," +
                         P.OftenFunction.SafeToString(Client.GetSqlFun($@"select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(pArray[1])},9) + '000' and 代码 like '______[045]_____'")) + "," +
                         P.OftenFunction.SafeToString(Client.GetSqlFun($@"select 名称 from 行政区划代码表 where 代码={P.StringFunction.SignStr(pArray[1])}"));
                break;
            case "获取行业名称":
                strMsg = P.OftenFunction.SafeToString(Client.GetSqlFun("select 名称 from 行业代码表 where 代码=" + P.StringFunction.SignStr(pArray[1])));
                break;
            case "获取归属法人行政区划名称":
                // Each part is wrapped in isnull(…,''), so a level missing from 行政区划代码表
                // contributes an empty string to the joined name.
                strMsg = P.OftenFunction.SafeToString(Client.GetSqlFun($@"
          select 
            isnull((select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(pArray[1])},2) + '0000000000'),'') +
            isnull((select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(pArray[1])},4) + '00000000'),'') +
            isnull((select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(pArray[1])},6) + '000000'),'') +
            isnull((select 名称 from 行政区划代码表 where 代码=left({P.StringFunction.SignStr(pArray[1])},9) + '000'),'') +
            isnull((select 名称 from 行政区划代码表 where 代码={P.StringFunction.SignStr(pArray[1])}),'') "));
                break;
        }
        return strMsg;
    }

    private string 检查代码(string ACode, string Result)
    {
        // Classifies a code for the CheckCode callback. A match in 单位清查表 gives 可以修改, or 无权修改 plus
        // the stored region code, depending on CheckValid统计局代码. Otherwise a match in 法人单位表, then
        // in 产业活动单位表, gives a 从…中调取: reply carrying the code. With no match anywhere, the reply
        // stays 可以新增.
        Result = "可以新增";
        System.Data.DataTable dt = Client.GetDataTable($"select * from 单位清查表 where 单位代码 = '{ACode.Replace("'", "''")}'");
        if (dt != null && dt.Rows.Count > 0)
        {
            // The permission test checks the found row's 行政区划代码 against the user's 部门代码 prefix.
            if (CheckValid统计局代码(dt.Rows[0]["行政区划代码"].ToString()))
            {
                Result = "可以修改";
            }
            else
            {
                Result = "无权修改:" + P.OftenFunction.SafeToString(dt.Rows[0]["行政区划代码"]);
            }
        }
        else
        {
            // Only the first matching row of each table is read, and the first table that matches
            // decides the reply.
            dt = Client.GetDataTable($"select * from 法人单位表 where F01法人单位代码='{ACode.Replace("'", "''")}' ");
            //转化从法人库中调取：
            if (dt.Rows.Count > 0)
            {
                Result = "从法人中调取:" + dt.Rows[0]["F01法人单位代码"].ToString();
            }
            else
            {
                dt = Client.GetDataTable($"select * from 产业活动单位表 where C01产业活动单位代码='{ACode.Replace("'", "''")}'");
                if (dt.Rows.Count > 0)
                {
                    Result = "从产业中调取:" + dt.Rows[0]["C01产业活动单位代码"].ToString();
                }
            }
        }
        return Result;
    }

    protected override void RaisePostBackEvent(System.Web.UI.IPostBackEventHandler sourceControl, string eventArgument)
    {
        // The base handles normal postbacks first; the extra handling below runs only for the 特殊处理
        // button.
        base.RaisePostBackEvent(sourceControl, eventArgument);
        if (sourceControl == (特殊处理))
        {

            string[] pArray = eventArgument.Split(':');
            switch (pArray[0])
            {
                // The first two commands match the reply prefixes of 检查代码 and copy fields into
                // MainRow. 转到修改单位 looks up the 流水号 for the code and opens the 修改单位清查表 element with
                // it.
                case "从法人中调取":
                    从法人中调取(pArray[1]);
                    break;
                case "从产业中调取":
                    从产业中调取(pArray[1]);
                    break;
                case "转到修改单位":
                    LormeMex.WebBase.GlobalFunction.ExecuteElement("修改单位清查表",  new object[]{ Client.GetSqlFun("select 流水号 from 单位清查表 where 单位代码="+ P.StringFunction.SignStr(pArray[1])) });
                    break;
                default:
                    break;
            }
            // Focus and rebinding run after every command, unknown ones included.
            edt法定代表人.Focus();
            BindBillData();//将数据重新绑定一下
        }
    }

    private void 从产业中调取(string p)
    {
        // Copies the code, address and three main activities of the first matching 产业活动单位表 row
        // into MainRow; with no row, nothing changes.
        System.Data.DataTable dt = Client.GetDataTable("select * from 产业活动单位表 where C01产业活动单位代码 = " + P.StringFunction.SignStr(p));
        if (dt.Rows.Count > 0)
        {
            string[] FieldArray;
            // FieldArray holds pairs: the target column in MainRow, then the source column. With i
            // stepping by 2, i=0 copies C01产业活动单位代码 into 单位代码, i=2 copies C042详细地址 into 详细地址, and
            // so on through all five pairs.
            FieldArray = new string[] { "单位代码", "C01产业活动单位代码",
                                        "详细地址", "C042详细地址",
                                        "主要业务活动1", "C061主要业务活动1",
                                        "主要业务活动2",  "C062主要业务活动2",
                                       "主要业务活动3", "C063主要业务活动3" };
            for (int i = 0; i < FieldArray.Length; i += 2)
            {
                MainRow[FieldArray[i]] = dt.Rows[0][FieldArray[i + 1]];
            }
        }
    }

    private void 从法人中调取(string p)
    {
        // Same pair copy as 从产业中调取, reading the F-prefixed columns of the first matching 法人单位表 row
        // instead.
        System.Data.DataTable dt = Client.GetDataTable("select * from 法人单位表 where F01法人单位代码 = " + P.StringFunction.SignStr(p));
        if (dt.Rows.Count > 0)
        {
            string[] FieldArray;
            FieldArray = new string[] { "单位代码", "F01法人单位代码",
                                        "详细地址", "F042详细地址",
                                        "主要业务活动1", "F061主要业务活动1",
                                        "主要业务活动2",  "F062主要业务活动2",
                                        "主要业务活动3", "F063主要业务活动3" };
            for (int i = 0; i < FieldArray.Length; i += 2)
            {
                MainRow[FieldArray[i]] = dt.Rows[0][FieldArray[i + 1]];
            }
        }
    }
}
