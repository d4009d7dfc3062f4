// Client proxy of 080's webservice.asmx (class WebService, [WebService(Namespace = "http://tempuri.org/")]),
// as a web reference would generate it. 030 (日志同步服务) sends its logs to the remote site's ExchangeLog.
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace ImportLog
{
  [WebServiceBinding(Name = "WebServiceSoap", Namespace = "http://tempuri.org/")]
  public class WebService : SoapHttpClientProtocol
  {
    [SoapDocumentMethod("http://tempuri.org/ExchangeLog", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public DataSet ExchangeLog(string AProjectName, string AUserName, string APassword, DataSet ALogData, string AReturnLogSQL)
    {
      object[] results = this.Invoke("ExchangeLog", new object[] { AProjectName, AUserName, APassword, ALogData, AReturnLogSQL });
      return (DataSet)results[0];
    }
  }
}
