using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using LormeMex.Public;
using P;

namespace LormeMex.WebBase
{
  /// <summary>
  /// 全局函数
  /// </summary>
  public static class GlobalFunction
  {
    /// <summary>
    /// 会话中保存客户端的键
    /// </summary>
    public const string ClientSessionKey = "Client";

    /// <summary>
    /// 工作元素名的查询键
    /// </summary>
    public const string ElementQueryKey = "E";

    /// <summary>
    /// 调用参数的查询键，值为保存参数数组的会话键
    /// </summary>
    public const string TagParamQueryKey = "T";

    /// <summary>
    /// 选择记录方式的查询键
    /// </summary>
    public const string SelectQueryKey = "S";

    /// <summary>
    /// 创建客户端
    /// </summary>
    public static void CreateClient()
    {
      // One WebClient per session: it is made on the session's first request and kept in the
      // session, so later calls (every page load of the menu, the login page ...) keep the
      // logged-in state. Its ConfigInfo and StateData live in the session too (WebClient).
      HttpSessionState session = HttpContext.Current.Session;
      WebClient client = session[ClientSessionKey] as WebClient;
      if (client == null)
      {
        ConfigInfo info = new ConfigInfo();
        info.ClientType = ClientType.Web;
        info.WebModuleBasePath = "/modules";
        info.WebBasePath = "/";
        client = new WebClient(info, ClientState.GetEmptyState().StateData);
        session[ClientSessionKey] = client;
      }
      ClientBase.Current = client;
    }

    /// <summary>
    /// 检查客户端，会话还没有客户端时创建
    /// </summary>
    public static void CheckClient()
    {
      CreateClient();
    }

    /// <summary>
    /// 得到工作元素的URL
    /// </summary>
    /// <param name="AElementName">工作元素名</param>
    /// <param name="AKeys">调用参数(TagParam)</param>
    /// <returns>模块页面的URL</returns>
    public static string GetElementURL(string AElementName, params object[] AKeys)
    {
      ClientBase client = LormeMexPageBase.Client;
      string moduleName = client.GetSqlFun("select ModuleName from n_element where Name=" + StringFunction.SignStr(AElementName)).ToString();
      // The element's module page, with the element named in the query. Call parameters are
      // kept in the session under a fresh key that the query carries; the page base reads them
      // back as TagParam. The Chinese path is sent encoded, as browsers send it.
      string url = HttpUtility.UrlPathEncode(client.GetWebModuleFileName(moduleName)) + "?" + ElementQueryKey + "=" + HttpUtility.UrlEncode(AElementName);
      if (AKeys != null && AKeys.Length > 0)
      {
        string key = Guid.NewGuid().ToString("N");
        HttpContext.Current.Session[key] = AKeys;
        url += "&" + TagParamQueryKey + "=" + key;
      }
      return url;
    }

    /// <summary>
    /// 执行工作元素，转到它的模块页面
    /// </summary>
    /// <param name="AElementName">工作元素名</param>
    /// <param name="AArgs">调用参数(TagParam)</param>
    public static void ExecuteElement(string AElementName, params object[] AArgs)
    {
      HttpContext.Current.Response.Redirect(GetElementURL(AElementName, AArgs));
    }

    /// <summary>
    /// 得到选择记录的脚本表达式，它以模式对话框打开工作元素，值为选中记录的主键值
    /// </summary>
    /// <param name="AElementName">工作元素名</param>
    /// <param name="AParam">调用参数</param>
    /// <param name="AWidth">对话框宽度</param>
    /// <param name="AHeight">对话框高度</param>
    /// <returns>脚本表达式</returns>
    public static string GetSelectElementRecordURL(string AElementName, object AParam, int AWidth, int AHeight)
    {
      string url;
      if (AParam == null)
        url = GetElementURL(AElementName);
      else
        url = GetElementURL(AElementName, AParam);
      // The page opened in select mode returns the picked row's key values as the dialog's
      // returnValue (ModuleBase); closing it without a pick gives undefined.
      return "window.showModalDialog('" + url + "&" + SelectQueryKey + "=1&temp='+Math.random(),"
             + "'',"
             + "'dialogWidth:" + AWidth.ToString() + "px;dialogHeight:" + AHeight.ToString() + "px;center:yes;resizable:yes;scroll:yes;')";
    }
  }
}
