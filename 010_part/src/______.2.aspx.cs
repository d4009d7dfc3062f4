using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class 产业附表录入 : LormeMexWeb_www_modules_产业附表录入
{ 
}
