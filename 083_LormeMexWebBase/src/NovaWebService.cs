using System;
using System.Web;
using System.Web.Services;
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
        // Needs the session (WebMethod EnableSession); made on the first use in a session.
        GlobalFunction.CheckClient();
        return LormeMexPageBase.Client;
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
