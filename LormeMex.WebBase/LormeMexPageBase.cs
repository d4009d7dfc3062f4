using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using LormeMex.Public;
using P;

namespace LormeMex.WebBase
{
  /// <summary>
  /// 页面基类
  /// </summary>
  public class LormeMexPageBase : System.Web.UI.Page, IRequiresSessionState
  {
    /// <summary>
    /// 工作元素参数
    /// </summary>
    private DataSet FParams;

    /// <summary>
    /// 模块名
    /// </summary>
    private string FModuleName;

    /// <summary>
    /// 要显示的信息
    /// </summary>
    private System.Text.StringBuilder FMessages = new System.Text.StringBuilder();

    /// <summary>
    /// 构造函数
    /// </summary>
    public LormeMexPageBase()
    {
    }

    /// <summary>
    /// 当前会话的客户端
    /// </summary>
    public static ClientBase Client
    {
      get
      {
        // The session's own client. Outside a request (background tasks) it is the one made
        // current last.
        HttpContext context = HttpContext.Current;
        if (context != null && context.Session != null && context.Session[GlobalFunction.ClientSessionKey] != null)
          return context.Session[GlobalFunction.ClientSessionKey] as ClientBase;
        return ClientBase.Current;
      }
    }

    /// <summary>
    /// 调用参数
    /// </summary>
    public object[] TagParam
    {
      get
      {
        // GlobalFunction.GetElementURL keeps the parameters in the session under the key the
        // query carries; without that key the page was called without parameters.
        string key = Request.QueryString[GlobalFunction.TagParamQueryKey];
        if (key == null)
          return null;
        return Session[key] as object[];
      }
    }

    /// <summary>
    /// 工作元素名
    /// </summary>
    public string ElementName
    {
      get
      {
        return Request.QueryString[GlobalFunction.ElementQueryKey];
      }
    }

    /// <summary>
    /// 模块名
    /// </summary>
    public string ModuleName
    {
      get
      {
        if (FModuleName == null)
          FModuleName = OftenFunction.SafeToString(Client.GetSqlFun("select ModuleName from n_element where Name=" + StringFunction.SignStr(ElementName)));
        return FModuleName;
      }
    }

    /// <summary>
    /// 工作元素参数
    /// </summary>
    public DataSet Params
    {
      get
      {
        if (FParams == null)
          FParams = Client.GetElementParam(ElementName);
        return FParams;
      }
    }

    /// <summary>
    /// Profile
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
      get
      {
        return (System.Web.Profile.DefaultProfile)Context.Profile;
      }
    }

    /// <summary>
    /// ApplicationInstance
    /// </summary>
    protected HttpApplication ApplicationInstance
    {
      get
      {
        return Context.ApplicationInstance;
      }
    }

    /// <summary>
    /// 加引号
    /// </summary>
    /// <param name="AValue">字符串</param>
    /// <returns>加引号后的字符串</returns>
    public string SignStr(string AValue)
    {
      return StringFunction.SignStr(AValue);
    }

    /// <summary>
    /// CreateHtmlTextWriter
    /// </summary>
    /// <param name="tw">TextWriter</param>
    /// <returns>HtmlTextWriter</returns>
    protected override HtmlTextWriter CreateHtmlTextWriter(System.IO.TextWriter tw)
    {
      // Mono's writer puts its indentation inside a multi-line text box that stands in a table
      // (a grid or form view row), and the browser posts those tabs back as the box's text. With
      // an empty tab string nothing is indented.
      return new HtmlTextWriter(tw, String.Empty);
    }

    /// <summary>
    /// 显示错误信息
    /// </summary>
    /// <param name="AMessage">信息</param>
    public void ShowErrorMessage(string AMessage)
    {
      ShowErrorMessage(AMessage, String.Empty);
    }

    /// <summary>
    /// 显示错误信息，点击信息显示详细内容
    /// </summary>
    /// <param name="AMessage">信息</param>
    /// <param name="ADetail">详细内容</param>
    public void ShowErrorMessage(string AMessage, string ADetail)
    {
      ShowMessage("red", AMessage, ADetail);
    }

    /// <summary>
    /// 显示提示信息
    /// </summary>
    /// <param name="AMessage">信息</param>
    public void ShowInfoMessage(string AMessage)
    {
      ShowInfoMessage(AMessage, String.Empty);
    }

    /// <summary>
    /// 显示提示信息，点击信息显示详细内容
    /// </summary>
    /// <param name="AMessage">信息</param>
    /// <param name="ADetail">详细内容</param>
    public void ShowInfoMessage(string AMessage, string ADetail)
    {
      ShowMessage("navy", AMessage, ADetail);
    }

    /// <summary>
    /// 显示信息
    /// </summary>
    private void ShowMessage(string AColor, string AMessage, string ADetail)
    {
      // Message and detail are HTML (callers pass <br>, <ol> ...). The box sits over the top of
      // the page, as pages may fill the window without scrolling; the detail stays hidden until
      // the message is clicked.
      string style = "position:absolute;left:0px;top:0px;z-index:1000;padding:4px;background-color:#FFFFE0;border:1px solid silver;color:" + AColor + ";";
      string html;
      if (ADetail != null && ADetail != String.Empty)
        html = "<div class='PageMessage' style='" + style + "cursor:pointer' title='点击查看详细'"
               + " onclick=\"var d=this.lastChild;d.style.display=(d.style.display=='none')?'block':'none';\">"
               + "<b>" + AMessage + "</b>"
               + "<div class='PageMessageDetail' style='display:none'>" + ADetail + "</div>"
               + "</div>";
      else
        html = "<div class='PageMessage' style='" + style + "'><b>" + AMessage + "</b></div>";
      FMessages.Append(html);
    }

    /// <summary>
    /// Render
    /// </summary>
    /// <param name="writer">HtmlTextWriter</param>
    protected override void Render(HtmlTextWriter writer)
    {
      // The messages join the page only now, after its view state is saved, so they never
      // shift the positions of the controls' saved state.
      if (FMessages.Length > 0)
      {
        LiteralControl lc = new LiteralControl(FMessages.ToString());
        if (Form != null)
          Form.Controls.Add(lc);
        else
          Controls.Add(lc);
      }
      EndScriptBlocks("clientScriptBlocks");
      EndScriptBlocks("startupScriptBlocks");
      base.Render(writer);
    }

    /// <summary>
    /// Mono writes the blocks a page registers with script tags into one script element with
    /// nothing between them, so a block that ends without ';' runs into the next one
    /// ("...,300000)function callToServer") and the browser drops the whole element. Each such
    /// block of Mono's list AListName ends its own line and statement before the page is written.
    /// </summary>
    private void EndScriptBlocks(string AListName)
    {
      const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
      System.Reflection.FieldInfo list = typeof(ClientScriptManager).GetField(AListName, flags);
      if (list == null)
        return;
      for (object entry = list.GetValue(ClientScript); entry != null; entry = entry.GetType().GetField("Next", flags).GetValue(entry))
      {
        System.Reflection.FieldInfo script = entry.GetType().GetField("Script", flags);
        // Format AddScriptTag: the block has no script tags of its own.
        if (Convert.ToInt32(entry.GetType().GetField("Format", flags).GetValue(entry)) == 1)
          script.SetValue(entry, script.GetValue(entry) + "\n;\n");
      }
    }

    /// <summary>
    /// 模式对话框确定返回
    /// </summary>
    public void ModalOk()
    {
      ClientScript.RegisterStartupScript(typeof(LormeMexPageBase), "ModalResult", "window.returnValue=true;window.close();", true);
    }

    /// <summary>
    /// 模式对话框取消返回
    /// </summary>
    public void ModalCancel()
    {
      ClientScript.RegisterStartupScript(typeof(LormeMexPageBase), "ModalResult", "window.returnValue=false;window.close();", true);
    }
  }
}
