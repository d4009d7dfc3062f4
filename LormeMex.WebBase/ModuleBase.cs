using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LormeMex.Public;
using P;

namespace LormeMex.WebBase
{
  /// <summary>
  /// 模块基类
  /// </summary>
  public class ModuleBase : LormeMexPageBase, ICallbackEventHandler
  {
    /// <summary>
    /// 客户端调用的返回值
    /// </summary>
    private string FCallbackResult;

    /// <summary>
    /// 构造函数
    /// </summary>
    public ModuleBase()
    {
    }

    /// <summary>
    /// 页面中的全部控件
    /// </summary>
    public IEnumerable Components
    {
      get
      {
        // Every control of the page, nested ones included, parents before their children.
        List<Control> list = new List<Control>();
        AddComponents(this, list);
        return list;
      }
    }

    private static void AddComponents(Control AControl, List<Control> AList)
    {
      foreach (Control c in AControl.Controls)
      {
        AList.Add(c);
        if (c.HasControls())
          AddComponents(c, AList);
      }
    }

    /// <summary>
    /// 工作元素显示名
    /// </summary>
    public string ElementDisplayLabel
    {
      get
      {
        return OftenFunction.SafeToString(Client.GetSqlFun("select DisplayLabel from n_element where Name=" + StringFunction.SignStr(ElementName)));
      }
    }

    /// <summary>
    /// OnLoad
    /// </summary>
    /// <param name="e">EventArgs</param>
    protected override void OnLoad(EventArgs e)
    {
      // 取消 (CommandName BillRootCancel) goes back, on module and bill pages alike, unless its page
      // handles the click itself. Wired on every request, as the click comes with a postback.
      foreach (Control i in Components)
        if (i is LinkButton && ((LinkButton)i).CommandName == "BillRootCancel" && !HasClickHandler((LinkButton)i))
          ((LinkButton)i).Click += new EventHandler(speBillRootCancel_Click);
      base.OnLoad(e);
    }

    /// <summary>
    /// 按钮是否已有Click事件处理
    /// </summary>
    private static bool HasClickHandler(LinkButton AButton)
    {
      // The handlers stand in the control's event list under LinkButton's own key, ClickEvent on
      // Mono and EventClick on .NET Framework.
      FieldInfo key = typeof(LinkButton).GetField("ClickEvent", BindingFlags.NonPublic | BindingFlags.Static)
                      ?? typeof(LinkButton).GetField("EventClick", BindingFlags.NonPublic | BindingFlags.Static);
      EventHandlerList events = (EventHandlerList)typeof(Control).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AButton, null);
      return events[key.GetValue(null)] != null;
    }

    private void speBillRootCancel_Click(object sender, EventArgs e)
    {
      GoBack();
    }

    /// <summary>
    /// OnPreRender
    /// </summary>
    /// <param name="e">EventArgs</param>
    protected override void OnPreRender(EventArgs e)
    {
      base.OnPreRender(e);
      // callToServer(argument, context, resultFunction) sends the argument to OnClientCall and
      // hands its answer to resultFunction(result, context).
      ClientScript.RegisterClientScriptBlock(typeof(ModuleBase),
                            "callToServer",
                            "function callToServer(arg, context, resultFunction)\n{\n  "
                            + ClientScript.GetCallbackEventReference(this, "arg", "resultFunction", "context", true)
                            + ";\n}\n",
                            true);
      // Opened to pick a record (GlobalFunction.GetSelectElementRecordURL): a double click on a
      // row of the record grid asks OnClientCall for that row's key values (the argument is the
      // row number, the header row being 0) and returns them to the opener.
      if (Request.QueryString[GlobalFunction.SelectQueryKey] == "1")
        ClientScript.RegisterStartupScript(typeof(ModuleBase),
                            "SelectRecord",
                            @"
            document.ondblclick = function(e)
            {
              var o = e ? e.target : event.srcElement;
              while (o != null && o.tagName != 'TR')
                o = o.parentNode;
              if (o != null && o.rowIndex > 0)
                callToServer(String(o.rowIndex), '', function(result, context)
                {
                  window.returnValue = result;
                  window.close();
                });
            };",
                            true);
      CreateWaitDiv();
    }

    /// <summary>
    /// 创建提交时显示的等待层
    /// </summary>
    protected virtual void CreateWaitDiv()
    {
      // Shown when the form is submitted and left until the answer replaces the page. Pages
      // whose postbacks answer with a download keep no new page, so they override this empty.
      ClientScript.RegisterOnSubmitStatement(typeof(ModuleBase),
                            "WaitDiv",
                            @"
            var waitDiv = document.getElementById('WaitDiv');
            if (waitDiv == null)
            {
              waitDiv = document.createElement('div');
              waitDiv.id = 'WaitDiv';
              waitDiv.style.cssText = 'position:absolute;left:0px;top:0px;width:100%;height:100%;z-index:999;background-color:white;filter:alpha(opacity=70);opacity:0.7;text-align:center;padding-top:120px';
              waitDiv.innerHTML = '正在处理，请稍候……';
              document.body.appendChild(waitDiv);
            }
            waitDiv.style.display = 'block';");
    }

    /// <summary>
    /// 客户端调用
    /// </summary>
    /// <param name="eventArgument">客户端传来的参数</param>
    /// <returns>返回给客户端的值</returns>
    protected virtual string OnClientCall(string eventArgument)
    {
      return String.Empty;
    }

    void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
    {
      FCallbackResult = OnClientCall(eventArgument);
    }

    string ICallbackEventHandler.GetCallbackResult()
    {
      return FCallbackResult;
    }

    /// <summary>
    /// 回退
    /// </summary>
    protected virtual void GoBack()
    {
      // A page opened in its own window (a record list's row link, a process) closes; one
      // reached in the content frame goes back to what was there before.
      ClientScript.RegisterStartupScript(typeof(ModuleBase),
                            "GoBack",
                            "if (window.opener != null) window.close(); else history.back();",
                            true);
    }

    /// <summary>
    /// 以对话框打开工作元素
    /// </summary>
    /// <param name="AElementName">工作元素名</param>
    /// <param name="ASessionKey">保存参数的会话键，作为调用参数</param>
    public void PopupElement(string AElementName, string ASessionKey)
    {
      ClientScript.RegisterStartupScript(typeof(ModuleBase),
                            "PopupElement",
                            "window.showModalDialog('" + GlobalFunction.GetElementURL(AElementName, ASessionKey)
                            + "&temp='+Math.random(),'','dialogHeight:600px;dialogWidth:800px;center:yes;resizable:yes;scroll:yes;');",
                            true);
    }

    /// <summary>
    /// 转到信息页面
    /// </summary>
    /// <param name="AMessage">信息</param>
    public void GotoMessage(string AMessage)
    {
      GotoMessage(AMessage, false);
    }

    /// <summary>
    /// 转到信息页面
    /// </summary>
    /// <param name="AMessage">信息</param>
    /// <param name="AAutoClose">信息页面是否自动关闭窗口</param>
    public void GotoMessage(string AMessage, bool AAutoClose)
    {
      // The same hand-over as BillBase uses for a missing record: the message page reads the
      // session. Pages that start a background job from their own window pass true, so that
      // window closes by itself.
      Session["MessageBox.Message"] = AMessage;
      Session["MessageBox.AutoClose"] = AAutoClose;
      Response.Redirect((Request.ApplicationPath + "/Common/messagebox.aspx").Replace("//", "/"));
    }

    /// <summary>
    /// 取SQL函数值
    /// </summary>
    /// <param name="ASQL">SQL</param>
    /// <returns>第一行第一列的值</returns>
    public object GetSqlFun(string ASQL)
    {
      return Client.GetSqlFun(ASQL);
    }

    /// <summary>
    /// 取数据集
    /// </summary>
    /// <param name="ASQL">SQL</param>
    /// <returns>数据集</returns>
    public DataSet GetDataSet(string ASQL)
    {
      return Client.GetDataSet(ASQL);
    }

    /// <summary>
    /// 取全局变量
    /// </summary>
    /// <param name="AName">变量名</param>
    /// <returns>变量值</returns>
    public object GetGlobalValue(string AName)
    {
      return Client.GetGlobalValue(AName);
    }
  }
}
