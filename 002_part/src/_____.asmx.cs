/*
 * Exposes an ASMX web method that runs the inherited Do, then delays its response.
 */
using System.Web;
using System.Web.Services;


[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class 测试的服务 : LormeMex.WebBase.NovaWebService
{
    [WebMethod]
    public override void Do()
    {
        base.Do();
        // Blocks the request thread for 3000 ms, so each call returns no sooner than three
        // seconds.
        System.Threading.Thread.Sleep(3000);
    }
}
