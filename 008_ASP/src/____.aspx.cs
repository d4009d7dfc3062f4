using selnotix_Web.selnotix_Security;
using LormeMex.Web.wzb.webBase;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
public partial class LormeMexWeb_www_modules_teldarel_汇总表_主栏设置 : lormeMexWeb.www.modules.teldarel.汇总表_主栏设置
{
    //.FIELDS_DECLARE //不要删除或修改本行
    //.FUNC_DECLARE //不要删除或修改本行

}
