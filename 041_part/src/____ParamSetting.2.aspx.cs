/*
 * Handles the parameter page's button clicks: each add button passes its own grid to the shared
 * Add分组 helper, and cancel calls CloseDialog with mode.Cancel.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Novacode.Public;
using Novacode;
using System.Data.SqlClient;
using P.StatReport.Data;

public partial class LormeMexWeb_www_modules__common_汇总表_汇总表_ParamSetting : LormeMexWeb.www_modules__common_汇总表_汇总表_编辑Page
{
    #region 事件方法

    protected void btnAdd主栏_Click(object sender, EventArgs e)
    {
        Add分组(dbg主栏);
    }

    protected void btnAdd宾栏_Click(object sender, EventArgs e)
    {
        // Same helper as the 主栏 button; only the grid passed differs.
        Add分组(dbg宾栏);
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        CloseDialog(mode.Cancel);
    }

    #endregion
}
