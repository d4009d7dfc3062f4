using System;
using System.Web;
using LormeMex.WebBase;

/// <summary>
/// 外部链接: takes the user to the URL its editor (外部链接_ParamSetting) saved in the element's
/// parameters (table 参数, column URL).
/// </summary>
public partial class LormeMexWeb_www_modules_外部链接 : ModuleBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A Chinese path is sent encoded, as browsers send it (Mono's Redirect sends the address as it is).
        Response.Redirect(HttpUtility.UrlPathEncode(Params.Tables["参数"].Rows[0]["URL"].ToString()));
    }
}
