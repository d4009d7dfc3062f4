/*
 * Lets the user pick a department code to work under. The page shows the current global 部门代码, and
 * on confirm the entered code is padded to twelve characters, checked to exist in n_dept and to
 * lie within the signed-in user's own department prefix, then stored with its category and name as
 * global values.
 */
using System;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using P;

public partial class LormeMexWeb_www_modules_设置数据处理地 : LormeMex.WebBase.ModuleBase
{
    protected System.Web.UI.WebControls.TextBox edt处理地;
    protected System.Web.UI.WebControls.LinkButton btnOk;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Fill only on first load so a postback keeps what the user typed.
        if (!IsPostBack)
        {
            edt处理地.Text = Client.GetGlobalValue("部门代码").ToString();
        }
    }

    /// <summary>
    /// Compares a leading prefix of ACode with the user's DeptCode, the prefix length chosen by the
    /// user's department Category; unlisted categories need an exact match, and a null or empty
    /// code fails.
    /// </summary>
    bool CheckValid统计局代码(string ACode)
    {
        bool Result = true;
        if (ACode == null || ACode == string.Empty)
        {
            return false;
        }
        string userCategory = Client.GetSqlFun("select Category from n_dept where Code=(select DeptCode from n_user where name={$$UserName})").ToString();
        string userDeptCode = Client.GetSqlFun("select DeptCode from n_user where name={$$UserName}").ToString();
        switch (userCategory)
        {
            // No prefix check for this category, so any code passes.
            case "国家":
                //可以操作所有的统计局
                break;
            case "省":
                // Example: user code 320000000000 and entered 320100000000 share the first two
                // characters 32, so the check passes.
                if (ACode.Substring(0, 2) != userDeptCode.Substring(0, 2))
                {
                    Result = false;
                }
                break;
            case "市":
                if (ACode.Substring(0, 4) != userDeptCode.Substring(0, 4))
                {
                    Result = false;
                }
                break;
            case "县":
                if (ACode.Substring(0, 6) != userDeptCode.Substring(0, 6))
                {
                    Result = false;
                }
                break;
            case "镇街":
                if (ACode.Substring(0, 9) != userDeptCode.Substring(0, 9))
                {
                    Result = false;
                }
                break;
            default:
                if (ACode != userDeptCode)
                {
                    Result = false;
                }
                break;
        }
        return Result;
    }
    protected void btnOk_Click(object sender, EventArgs e)
    {
        // Short entries are zero-filled, e.g. 3201 becomes 320100000000, so they compare against
        // twelve-character codes.
        string tmpCode = edt处理地.Text.PadRight(12, '0');
        // Existence is checked first; && skips the permission queries for codes not found in
        // n_dept.
        if ((int)GetSqlFun("select count(*) from n_dept where Code=" + StringFunction.SignStr(tmpCode)) > 0 && CheckValid统计局代码(tmpCode))
        {
            // Code, category and name are set together so the three globals describe the same
            // department.
            Client.SetGlobalValue("部门代码", tmpCode);
            Client.SetGlobalValue("部门类别", GetSqlFun("select Category from n_dept where Code=" + StringFunction.SignStr(tmpCode)).ToString());
            Client.SetGlobalValue("部门名称", GetSqlFun("select Name from n_dept where Code=" + StringFunction.SignStr(tmpCode)).ToString());
            GotoMessage("成功设置");
        }
        else
        {
            ShowErrorMessage("处理地代码必须是本级或者下级");
        }
    }
}
