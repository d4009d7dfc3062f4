using System;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using LormeMex.Public;

namespace LormeMex.WebBase
{
  /// <summary>
  /// Web服务基类
  /// </summary>
  public class NovaWebService : System.Web.Services.WebService
  {
    /// <summary>
    /// 构造函数
    /// </summary>
    public NovaWebService()
    {
    }

    /// <summary>
    /// 当前会话的客户端
    /// </summary>
    public ClientBase Client
    {
      get
      {
        // Needs the session (WebMethod EnableSession); made on the first use in a session. An
        // asynchronous call's completion runs outside the request, where the session's WebClient
        // cannot reach its state: it gets a client over the same state.
        if (HttpContext.Current == null)
          return new WinClient(Session["ConfigInfo"] as ConfigInfo, Session["StateData"] as System.Data.DataSet);
        GlobalFunction.CheckClient();
        return LormeMexPageBase.Client;
      }
    }

    private HttpSessionState session;

    /// <summary>
    /// 当前会话；异步调用的完成事件在请求之外运行，仍使用请求中取得的会话
    /// </summary>
    public new HttpSessionState Session
    {
      get
      {
        if (HttpContext.Current != null)
          session = base.Session;
        return session;
      }
    }

    /// <summary>
    /// 执行服务
    /// </summary>
    public virtual void Do()
    {
    }
  }
}
