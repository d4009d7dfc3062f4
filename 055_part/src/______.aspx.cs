/*
 * Declares a page class derived from BillBase whose Page_Load handler is empty.
 */
using System;
using System.Data.SqlClient;
using LormeMex.WebBase;


public partial class LormeMexWeb_www_modules_门牌地址代码 : BillBase
{
    #region 异步工作区
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
