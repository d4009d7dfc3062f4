// Client proxy of the NovaWebService services (002's 测试的服务 and the module services built like it:
// [WebService(Namespace = "http://tempuri.org/")] with a [WebMethod] Do()), as a web reference
// would generate it. 011 (代理服务) and 074 (记录列表's PreWebService) call a module's .asmx through it.
using System.ComponentModel;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Nova服务
{
  [WebServiceBinding(Name = "测试的服务Soap", Namespace = "http://tempuri.org/")]
  public class 测试的服务 : SoapHttpClientProtocol
  {
    private SendOrPostCallback DoOperationCompleted;

    public event DoCompletedEventHandler DoCompleted;

    [SoapDocumentMethod("http://tempuri.org/Do", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public void Do()
    {
      this.Invoke("Do", new object[0]);
    }

    public void DoAsync(object userState)
    {
      if (this.DoOperationCompleted == null)
        this.DoOperationCompleted = new SendOrPostCallback(this.OnDoOperationCompleted);
      this.InvokeAsync("Do", new object[0], this.DoOperationCompleted, userState);
    }

    private void OnDoOperationCompleted(object arg)
    {
      if (this.DoCompleted != null)
      {
        InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
        this.DoCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
  }

  public delegate void DoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
