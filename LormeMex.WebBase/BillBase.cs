/*
 * Backs a web page that edits one record, held in a DataSet whose first table's first row is the
 * main row, plus child tables shown in list controls. OnInit loads the set for a new or existing
 * key, applies fill values and defaults, and adds a floating indicator for stored check failures.
 * On postbacks OnPreLoad then swaps in the set kept in Session under a GUID stored in ViewState,
 * and OnUnload writes it back unless GoBack was called. OnLoad labels and wires the root buttons
 * for the current operate type and binds data on the first request. Save copies control values
 * into the main row, runs the mandatory checks, and calls OnSaving inside a database transaction.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Principal;
using LormeMex.Public;
using System.Web.UI;
using P;
using P.Data;

namespace LormeMex.WebBase
{
  /// <summary>
  /// 单据基类
  /// </summary>
  public class BillBase : ModuleBase
  {
    /// <summary>
    /// 数据集
    /// </summary>
    private DataSet FData;

    /// <summary>
    /// 强制保存
    /// </summary>
    protected bool FForceSave = false;

    /// <summary>
    /// 是否回退
    /// </summary>
    private bool FGoBack = false;

    /// <summary>
    /// 填充参数
    /// </summary>
    private FillParam dsFill = new LormeMex.Public.FillParam();

    /// <summary>
    /// 构造函数
    /// </summary>
    public BillBase()
    {
    }

    /// <summary>
    /// 通过字段名找到控件
    /// </summary>
    /// <param name="AName">字段名</param>
    /// <returns>找到的控件</returns>
    public IBillControl FindControlByFieldName(string AName)
    {
      // Looks only at the Components collection, not the whole control tree, and returns the first
      // IBillControl whose FieldName equals the name exactly.
      foreach (Control i in Components)
      {
        if (i is IBillControl)
        {
          if (((IBillControl)i).FieldName == AName)
          {
            return (IBillControl)i;
          }
        }
      }
      // OnCheck and OnSaveQuery call this for each name listed in a condition's Columns; their
      // catch blocks turn this exception into a condition definition error line.
      throw new Exception("找不到字段:" + AName + " 对应的控件");
    }

    /// <summary>
    /// 清除控件的错误显示
    /// </summary>
    public void ClearErrorUI()
    {
      // Runs before each check pass, so highlights left by an earlier pass do not mix with the new
      // results.
      foreach (Control i in Components)
      {
        if (i is IBillControl)
        {
          (i as IBillControl).ErrorUI = false;
        }
      }
    }

    /// <summary>
    /// 得到主键值
    /// </summary>
    /// <returns></returns>
    public object[] KeyValues
    {
      get
      {
        // Key values come from TagParam. OnLoadDataSet passes them to GetBillRecord, OnLoad puts
        // the first one in the title, and the log filter joins them with commas.
        return this.TagParam;
      }
    }

    /// <summary>
    /// 单据操作类型
    /// </summary>
    public BillOperateType BillOperateType
    {
      get
      {
        // Evaluated on every access. The Value text must be the exact name of a BillOperateType
        // member, or Enum.Parse throws. With no Param table or no BillOperateStyle row, the page
        // acts as an edit.
        if (Params.Tables.IndexOf("Param") > -1 && Params.Tables["Param"].Select("Name='BillOperateStyle'").Length > 0)
          return (BillOperateType)Enum.Parse(typeof(BillOperateType), Params.Tables["Param"].Select("Name='BillOperateStyle'")[0]["Value"].ToString());
        else
          return BillOperateType.bEdit;
      }
    }

    /// <summary>
    /// 单据数据
    /// </summary>
    public DataSet Data
    {
      get
      {
        // Loaded in OnInit, replaced from Session in OnPreLoad on postbacks, and stored back in
        // OnUnload.
        return FData;
      }
      set
      {
        FData = value;
      }
    }

    /// <summary>
    /// 单据主表
    /// </summary>
    public DataTable MainTable
    {
      get
      {
        // Table 0 is treated as the main table everywhere in this class.
        return Data.Tables[0];
      }
    }

    /// <summary>
    /// 单据主行
    /// </summary>
    public DataRow MainRow
    {
      get
      {
        // Throws if the main table has no rows. In edit mode OnLoadDataSet redirects away before
        // that can happen.
        return MainTable.Rows[0];
      }
    }

    /// <summary>
    /// OnPreLoad
    /// </summary>
    /// <param name="e">EventArgs</param>
    protected override void OnPreLoad(EventArgs e)
    {
      // OnInit has already loaded a fresh set by now. On a postback that set is replaced by the
      // Session copy saved by the previous OnUnload, so edits carry across requests. If that
      // Session entry is gone, FData becomes null.
      base.OnPreLoad(e);
      if (this.ViewState["DataSetID"] != null)
        FData = Session[this.ViewState["DataSetID"].ToString()] as DataSet;
      else { this.ViewState["DataSetID"] = Guid.NewGuid().ToString(); }
    }

    /// <summary>
    /// OnLoad
    /// </summary>
    /// <param name="e">EventArgs</param>
    protected override void OnLoad(EventArgs e)
    {
      // For example, ElementName "Order" with KeyValues {42} gives the title "Order - 42". Only
      // the first key value is shown.
      if (KeyValues != null && KeyValues.Length > 0)
        Title = ElementName + " - " + KeyValues[0].ToString();
      else
        Title = ElementName;
      // Handlers are attached on every request, postbacks included, because ASP.NET raises Click
      // only if the handler is wired again before events are processed.
      foreach (Control i in Components)
      {
        if (i is LinkButton)
        {
          if (((LinkButton)i).CommandName == "BillRootOk")
          {

            // Only the button text depends on the operate type. speBillRootButton_Click decides
            // separately whether to save or go back.
            switch (BillOperateType)
            {

              case BillOperateType.bDel:
                ((LinkButton)i).Text = "删 除";
                break;
              case BillOperateType.bLock:
                ((LinkButton)i).Text = "后 退";
                break;
              case BillOperateType.bNew:
                ((LinkButton)i).Text = "保 存";
                break;
              default:
                ((LinkButton)i).Text = "保 存";
                break;
            }
            ((LinkButton)i).Click += new EventHandler(speBillRootButton_Click);

          }
          if (((LinkButton)i).CommandName == "BillRootCheck")
            ((LinkButton)i).Click += new EventHandler(speBillRootButton_Click);
          if (((LinkButton)i).CommandName == "BillRootLog")
          {
            ((LinkButton)i).Click += new EventHandler(speBillRootButton_Click);

            // A new bill has no stored key yet, so there is no log to show.
            if (BillOperateType == BillOperateType.bNew)
              ((LinkButton)i).Enabled = false;
            else
            {

              // Joins the key values with commas and drops the last comma, e.g. {"A", 7} becomes
              // "A,7".
              string s = String.Empty;
              foreach (object o in KeyValues)
              {
                s += o.ToString() + ",";
              }
              s = s.Substring(0, s.Length - 1);


              // The filter matches log rows by module name and joined key. It is parked in Session
              // under a fresh GUID, and that key goes into the log viewer URL, so the link opens
              // in a new window instead of posting back.
              RecordBrowserParam bp = new RecordBrowserParam();
              bp.参数.Add参数Row(ModuleName + "的日志",
                                 "单据="
                                 + SignStr(ModuleName)
                                  + " and 主键值 = "
                                  + SignStr(s)
                                  );

              String key = Guid.NewGuid().ToString();
              Session[key] = bp;
              ((LinkButton)i).Enabled = true;
              ((LinkButton)i).Attributes["href"] = GlobalFunction.GetElementURL("日志查看", key);
              ((LinkButton)i).Attributes["target"] = "_blank";
            }
          }
          // Force save is offered only for new and edit bills. For lock and delete the button
          // stays disabled and gets no handler.
          if (((LinkButton)i).CommandName == "BillRootForceSave")
          {
            //强制保存按钮Click触发事件
            if (BillOperateType == BillOperateType.bNew || BillOperateType == BillOperateType.bEdit)
            {
              ((LinkButton)i).Enabled = true;
              ((LinkButton)i).Click += new EventHandler(speBillRootButton_Click);
            }
            else
              ((LinkButton)i).Enabled = false;
          }
        }
      }
      // On postbacks controls keep their posted values. Binding again would overwrite user input
      // before GetBillData reads it.
      if (!IsPostBack)
      {
        BindBillData();
      }
      // Called after binding, so Load handlers attached through the base class see bound values.
      base.OnLoad(e);
    }

    /// <summary>
    /// Click handler of the floating indicator. It builds a 参数 table with the concatenated primary
    /// key and module name, and a 条件 table with the IDs of the stored failed conditions for this
    /// record. The set is parked in Session and its key is passed to the 填写审核备注 popup.
    /// </summary>
    private void ADiv_Click(object sender, EventArgs e)
    {
      string key = Guid.NewGuid().ToString("N");
      DataSet ds = new DataSet();
      DataTable dt = ds.Tables.Add("参数");
      dt.Columns.Add("主键值", typeof(string));
      dt.Columns.Add("单据", typeof(string));
      dt.Rows.Add(GetPrimaryValues(),
                  ModuleName);
      dt = ds.Tables.Add("条件");
      dt.Columns.Add("条件ID", typeof(string));
      // Uses the same joins and filters as CreateFloatCheckResult, but selects only the condition
      // IDs.
      DataTable dt1 = LormeMexPageBase.Client.GetDataTable(@"
          select 
            n_check.ID as 条件ID
          from 
            n_check,
            n_TableCheckSetting ,
            审核结果_主键列表
          where 
            n_check.TableName = n_TableCheckSetting.Name and 
            (n_check.DeptCode is null or {$$部门代码} like n_check.DeptCode + '%') and
            n_check.ID = 审核结果_主键列表.条件ID and
            n_TableCheckSetting.TableName=" + Data.Tables[0].TableName.SignStr() + @" and 
            审核结果_主键列表.主键值 = " + GetPrimaryValues().SignStr() + @"
          order by
            n_check.DisplayLabel"
          );
      foreach (DataRow item in dt1.Rows)
      {
        dt.Rows.Add(item["条件ID"]);
      }
      Session[key] = ds;
      PopupElement("填写审核备注", key);
    }

    /// <summary>
    /// 在填充默认值之后过程调用
    /// </summary>
    /// <param name="e">EventArgs</param>
    protected virtual void OnFillDefaultValue(EventArgs e)
    {
      // Applies only to new bills. TagParam values are copied by position, so TagParam[0] goes to
      // PrimaryKey[0], and so on. TagParam needs at least as many entries as the key has columns.
      if(BillOperateType== BillOperateType.bNew && TagParam!=null && TagParam.Length>0)
        for (int i = 0; i < Data.Tables[0].PrimaryKey.Length; i++)
        {
          DataColumn dc = Data.Tables[0].PrimaryKey[i];
          MainRow[dc] = TagParam[i];
        }
    }

    /// <summary>
    /// 主键值
    /// </summary>
    /// <returns></returns>
    protected string GetPrimaryValues()
    {
      // Joins the key values with no separator, e.g. values "X" and "12" give "X12". This is the
      // form matched against 审核结果_主键列表.主键值, unlike the comma-joined form used in log filters.
      string result = String.Empty;
      foreach (var item in Data.Tables[0].PrimaryKey)
      {
        result += Data.Tables[0].Rows[0][item].SafeToString();
      }
      return result;
    }

    /// <summary>
    /// 转换填充值
    /// </summary>
    /// <param name="AValue">值</param>
    /// <returns>转换后的值</returns>
    protected virtual object ConvertFillValue(string AValue)
    {
      // Turns a fill value into a cell value. The text goes through the client's ConvertSQL, then
      // the date, time and GUID placeholders become quoted strings. The result is evaluated with
      // DataTable.Compute. If evaluation throws, the converted text itself is returned, e.g. "1+2"
      // yields 3 while unparsable text comes back unchanged.
      object result;
      System.Data.DataSet ds = new System.Data.DataSet();
      string str = LormeMexPageBase.Client.ConvertSQL(AValue);
      // The table has no rows. It exists only to give Compute an expression context.
      DataColumn dc = new DataColumn("column1", typeof(string));
      ds.Tables.Add().Columns.Add(dc);
      str = str.Replace("{$$系统日期}", StringFunction.SignStr(System.DateTime.Today.ToString()));
      str = str.Replace("{$$系统时间}", StringFunction.SignStr(System.DateTime.Now.ToString()));
      // The GUID is written as 32 uppercase hex digits with no hyphens.
      str = str.Replace("{$$GUID}", StringFunction.SignStr(Guid.NewGuid().ToString("N").ToUpper()));
      try
      {
        result = ds.Tables[0].Compute(str, "");
      }
      catch (Exception)
      {
        result = str;
      }
      return result;
    }

    /// <summary>
    /// 单据按钮触发事件
    /// </summary> 
    private void speBillRootButton_Click(object sender, EventArgs e)
    {
      // For any type other than lock, the bill is saved and the page navigates only when Save
      // returns true. A locked bill just goes back.
      if (((LinkButton)sender).CommandName == "BillRootOk")
      {
        if (BillOperateType != BillOperateType.bLock)
        {
          if (Save())
            OnAfterSaveGoBack(new EventArgs());
        }
        else
          GoBack();//后退
      }

      if (((LinkButton)sender).CommandName == "BillRootCheck")
        OnCheck(sender, e);

      // Builds the same log filter as OnLoad, but opens the viewer through a registered script
      // instead of the link's href.
      if (((LinkButton)sender).CommandName == "BillRootLog")
      {
        string s = String.Empty;
        foreach (object o in KeyValues)
        {
          s += o.ToString() + ",";
        }
        s = s.Substring(0, s.Length - 1);

        RecordBrowserParam bp = new RecordBrowserParam();
        bp.参数.Add参数Row(ModuleName + "的日志",
                           "单据="
                           + SignStr(ModuleName)
                            + " and 主键值 = "
                            + SignStr(s)
                            );

        String key = Guid.NewGuid().ToString();
        Session[key] = bp;
        ClientScript.RegisterClientScriptBlock(typeof(string),
                              "pop_log",
                              "<script>window.open(' "
                              + GlobalFunction.GetElementURL("日志查看", key)
                              + "' );</script>"
                              );
      }

      // FForceSave makes OnSaveQuery skip the mandatory checks for this one save. It is cleared
      // afterwards so later saves are checked again.
      if (((LinkButton)sender).CommandName == "BillRootForceSave")
      {
        //强制保存按钮Click触发事件
        FForceSave = true;
        if (BillOperateType != BillOperateType.bLock)
        {
          if (Save())
            OnAfterSaveGoBack(new EventArgs());
        }
        else
          GoBack();//后退
        FForceSave = false;
      }
    }

    /// <summary>
    /// 保存完成之后,调用GoBack前调用
    /// </summary>
    /// <param name="e">no use</param>
    protected virtual void OnAfterSaveGoBack(EventArgs e)
    {
      // A one-shot return URL in Session wins over GoBack. It is cleared before redirecting so it
      // is used only once.
      if (Session["GoBackUrl"] != null)
      {
        string url = Session["GoBackUrl"].ToString();
        Session["GoBackUrl"] = null;
        Response.Redirect(url);
      }
      else
        GoBack();
    }

    /// <summary>
    /// 加载单据数据集
    /// </summary>
    protected virtual void OnLoadDataSet()
    {
      //数据集
      if (BillOperateType == BillOperateType.bNew)
        FData = LormeMexPageBase.Client.GetBillNewRecord(this.ModuleName);
      else
      {
        // An existing bill is fetched by its key values. If no row comes back, a message is placed
        // in Session and the user is redirected to the message box page.
        FData = LormeMexPageBase.Client.GetBillRecord(this.ModuleName, KeyValues);
        if (FData.Tables[0].Rows.Count == 0)
        {
          string s = String.Empty;
          foreach (object o in KeyValues)
          {
            s += o.ToString() + ",";
          }
          s = s.Substring(0, s.Length - 1);
          Session["MessageBox.Message"] = "没有找到主键为:" + s + "的记录";
          Response.Redirect("/Common/messagebox.aspx");
        }
      }
    }

    /// <summary>
    /// OnInit
    /// </summary>
    /// <param name="e">EventArgs</param>
    protected override void OnInit(System.EventArgs e)
    {
      // Order matters here: data is loaded first, then fill values are applied, then defaults, and
      // finally the check indicator is built, which reads the loaded key.
      base.OnInit(e);
      OnLoadDataSet();
      // The FillData parameter holds XML that is read into the typed FillParam set, ignoring any
      // inline schema. Its rows drive both the values set here and the read-only or hidden flags
      // applied in BindBillDataToControl.
      if (Params.Tables["Param"].Select("Name='FillData'").Length > 0)
      {
        dsFill.ReadXml(new StringReader(Params.Tables["Param"].Select("Name='FillData'")[0]["Value"].ToString()),
                       XmlReadMode.IgnoreSchema
                       );
      }

      // Each fill row naming an existing main-table column sets that column on the main row,
      // unless its Value is the {$无} marker. Rows for unknown columns are skipped silently.
      foreach (DataRow dr in dsFill.Tables[0].Rows)
      {
        if (Data.Tables[0].Columns.IndexOf(dr["ColumnName"].ToString()) > -1)
          if (dr["Value"].ToString() != "{$无}")
            Data.Tables[0].Rows[0][dr["ColumnName"].ToString()] = ConvertFillValue(dr["Value"].ToString());
      }
      // Defaults run after the fill values, so an override of OnFillDefaultValue can replace them.
      if (BillOperateType == BillOperateType.bNew || BillOperateType == BillOperateType.bEdit)
        OnFillDefaultValue(new EventArgs());//填充默认值
      CreateFloatCheckResult();
    }

    /// <summary>
    /// 创建浮动容器，显示当前错误信息
    /// </summary>
    private void CreateFloatCheckResult()
    {
      // A new bill has no key stored yet, so there are no recorded check results to show.
      if (BillOperateType != BillOperateType.bNew)
      {
        DataTable dt = LormeMexPageBase.Client.GetDataTable(@"
          select 
            n_check.DisplayLabel as 错误信息,
            审核结果_主键列表.有备注,
            审核结果_主键列表.审核备注
          from 
            n_check,
            n_TableCheckSetting ,
            审核结果_主键列表
          where 
            n_check.TableName = n_TableCheckSetting.Name and 
            (n_check.DeptCode is null or {$$部门代码} like n_check.DeptCode + '%') and
            n_check.ID = 审核结果_主键列表.条件ID and
            n_TableCheckSetting.TableName=" + Data.Tables[0].TableName.SignStr() + @" and 
            审核结果_主键列表.主键值 = " + GetPrimaryValues().SignStr() + @"
          order by
            n_check.DisplayLabel"
                                                          );
        // The indicator is created only when at least one failed condition is recorded for this
        // record.
        if (dt.Rows.Count > 0)
        {
          // Created in OnInit on every request, so its Click event still reaches ADiv_Click on
          // postback even with view state off. The title lists the failures as numbered lines.
          LinkButton lb = new LinkButton();
          lb.EnableViewState = false;
          lb.ID = "AdLayer";
          lb.Attributes["title"] = "不符合条件:";
          lb.Click += new EventHandler(ADiv_Click);
          int ix = 0;
          foreach (DataRow dr in dt.Rows)
          {
            lb.Attributes["title"] += "\n" + (++ix).ToString() + "." + dr["错误信息"];
            // When 有备注 is "1", the HTML-encoded remark is appended in a red span. The tooltip
            // script renders this markup.
            if (dr["有备注"].SafeToString() == "1")
              lb.Attributes["title"] += "[ <span style='color:red'>" + HttpUtility.HtmlEncode(dr["审核备注"].SafeToString()) + "</span> ]";
          }
          lb.Attributes["style"] = "display:none;visibility :hidden;width:32px;height:32px; position: absolute;filter:progid:DXImageTransform.Microsoft.AlphaImageLoader(src=../../../image/error.png), 0); ";
          // Writes a hidden tooltip element and a document-wide mouseover handler. The handler
          // moves an element's alt or title into a pop property, turns newlines into <br />, and
          // shows the result as HTML near the mouse.
          const string md =
            @"
            document.write(""<style type='text/css'>#Tag {display:block;font:12px Tahoma,Verdana;background-color:#FFC;border:1px #000 solid;padding:3px;position:absolute;z-index:1000;visibility:hidden}</style>"");
            document.write(""<tt id='Tag' style='filter:blendtrans(duration=.2) revealTrans(duration=.1,transition=12) alpha(opacity=100,enabled=1);-moz-opacity:0.9'></tt>"");
            var sPop = null;
            function ShowTag(e)
            {
              if(e)
              {
                o=e.target;
                MouseX=e.pageX;
                MouseY=e.pageY
              } 
              else
              {
                o=event.srcElement;
                MouseX=event.x;
                MouseY=event.y
              }
              if(o.alt)
              {
                o.pop=o.alt;
                o.alt="""";
              } 
              if(o.title)
              {
                o.pop=o.title;
                o.title="""";
              } 
              if(o.pop)
              {
                o.pop=o.pop.replace(/\n/g,""<br />"");
              }
              if(o.pop!=sPop)
              {
                sPop=o.pop;
                if(sPop)
                {
                  obj=(document.all)? Tag : document.getElementById(""Tag"");
                  obj.innerHTML=o.pop;
                  iebody=document.body;
                  objWidth=obj.offsetWidth;
                  objHeight=obj.offsetHeight;
                  popLeftAdjust=(MouseX+12+objWidth>iebody.clientWidth)?0/*(-objWidth-24)*/:0;
                  popTopAdjust=(MouseY+12+objHeight>iebody.clientHeight)?0/*(-objHeight-24)*/:0;
                  obj.style.left=MouseX+12+iebody.scrollLeft+popLeftAdjust;
                  obj.style.top=MouseY+12+iebody.scrollTop+popTopAdjust;
                  if(obj.filters && obj.filters.length!=0)
                  {
                    obj.filters[1].apply();obj.style.visibility=""visible"";
                    obj.filters[1].play()
                  } 
                  else 
                    obj.style.visibility=""visible"";
                }
                else
                {
                  if(obj.filters && obj.filters.length!=0)
                  {
                    obj.filters[0].apply();obj.style.visibility=""hidden"";
                    obj.filters[0].play()
                  } 
                  else 
                    obj.style.visibility=""hidden"";
                }
              }
            }
            document.onmouseover=ShowTag;";
          // Makes the indicator visible. MoveLayer keeps resetting its position through setTimeout
          // so it stays in view while scrolling. It relies on document.all and other Internet
          // Explorer style properties.
          ClientScript.RegisterStartupScript(typeof(string),
                              "float_initi",
                              @"
            function initAd() {
            document.all.AdLayer.style.posTop = 0;
            //设置onLoad事件激发以后，广告层相对于固定后的y方向位置
            MoveLayer('AdLayer');//调用函数MoveLayer()
            document.all.AdLayer.style.visibility = 'visible';//设置层为可见
            document.all.AdLayer.style.display='inline';
            }
            function MoveLayer(layerName) {
            var x = 0;//浮动广告层固定于浏览器的x方向位置
            var y = document.body.scrollTop + (document.body.clientHeight-document.all.AdLayer.offsetWidth)/2;//浮动广告层固定于浏览器的y方向位置
            eval('document.all.' + layerName + '.style.posTop = y');
            eval('document.all.' + layerName + '.style.posright = x');//移动广告层
            setTimeout(""MoveLayer('AdLayer');"", 0);//设置20毫秒后再调用函数MoveLayer()
            }
            initAd();
          " + md,
                              true);
          // Added to the page's server form so the link can post back.
          this.Form.Controls.Add(lb);
        }
      }
    }

    /// <summary>
    /// 检查保存查询表达式
    /// </summary>
    /// <returns>是否可以打开</returns>
    private bool SaveQuery()
    {
      // Returns true unless OnSaveQuery set Cancel.
      var e = new CancelEventArgs(false);
      OnSaveQuery(e);
      return !e.Cancel;
    }

    /// <summary>
    /// 保存
    /// </summary>
    /// <returns>是否保存成功</returns>
    public bool Save()
    {
      // Control values must reach the main row first, so both the checks and OnSaving see the
      // user's current input.
      GetBillData();
      if (SaveQuery())
      {
        try
        {
          // A delete marks every main-table row deleted. SaveData then receives these row states.
          if (BillOperateType == BillOperateType.bDel)
          {
            foreach (DataRow r in Data.Tables[0].Rows)
            {
              r.Delete();
            }
          }

          LormeMex.Public.ClientBase.Current.SetGlobalValue("工作元素", ElementName);
          // OnSaving runs inside the helper's transaction. It commits on success, rolls back and
          // rethrows on failure, and always closes the connection.
          DbHelp ph = LormeMexPageBase.Client.ReadyDbHelp();
          try
          {
            OnSaving(ph);
            ph.DbTransaction.Commit();
          }
          catch
          {
            ph.DbTransaction.Rollback();
            throw;
          }
          finally
          {
            ph.DbConnection.Close();
          }
          // AcceptChanges runs only after a commit. A failed save keeps the row states, so the
          // same data can be saved again.
          Data.AcceptChanges();
          OnAfterSave();
          return true;
        }
        catch (Exception e)
        {
          // Any failure, including a rethrown rollback, is shown to the user and makes Save return
          // false, so the callers do not navigate away.
          ShowErrorMessage(e.Message, e.Message + "<br>" + e.StackTrace);
          return false;
        }
      }
      else
        return false;
    }

    /// <summary>
    /// 保存时调用
    /// </summary>
    /// <param name="AHelp"></param>
    protected virtual void OnSaving(DbHelp AHelp)
    {
      LormeMexPageBase.Client.SaveData(AHelp,  ElementName, BillOperateType, Data);
    }

    /// <summary>
    /// 检查快捷事件，是否满足条件
    /// </summary>
    /// <param name="sender">触发者</param>
    /// <param name="e">no use</param>
    protected void OnCheck(object sender, EventArgs e)
    {
      // Unlike OnSaveQuery, this runs every save-time condition (SaveCheck = '1') of any category.
      // It only reports matches and never blocks anything.
      int errcount = 0;
      GetBillData();
      String errlist = String.Empty;
      ClearErrorUI();
      foreach (DataTable dt in Data.Tables)
      {
        DataSet ds = LormeMexPageBase.Client.GetDataSet(
@"
          select 
            n_check.*,
            n_TableCheckSetting.Term as addterm 
          from 
            n_check,
            n_TableCheckSetting 
          where 
            n_check.TableName = n_TableCheckSetting.Name and 
            (n_check.DeptCode is null or {$$部门代码} like n_check.DeptCode + '%') and
            n_TableCheckSetting.TableName=" + dt.TableName.SignStr() + @" and 
            n_check.SaveCheck = '1'
          order by
            n_check.DisplayLabel"
        );
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
          object err;
          System.IO.StreamReader sr;
          byte[] b = null;
          // The condition text is Term if present, otherwise SaveTerm, decoded from bytes with the
          // StreamReader's default encoding.
          if (dr["Term"] != DBNull.Value)
            b = dr["Term"] as byte[];
          else
            b = dr["SaveTerm"] as byte[];
          System.IO.MemoryStream ms = new System.IO.MemoryStream(b);
          sr = new System.IO.StreamReader(ms);
          err = sr.ReadToEnd();
          sr.Close();
          if (dr["addterm"] != DBNull.Value)
            err = "(" + err + ") and (" + OftenFunction.ByteArrayToString(dr["addterm"] as byte[]) + ")";
          try
          {
            // A condition describes rows that fail it. It counts as one error no matter how many
            // rows of dt match, and it flags each control listed in Columns.
            if (dt.Select(LormeMexPageBase.Client.ConvertSQL(err.ToString())).Length > 0)
            {
              errcount++;
              errlist += dr["DisplayLabel"].ToString() + "<br>";
              if (dr["Columns"] != DBNull.Value)
              {
                string[] fiel = dr["Columns"].ToString().Split(',');
                foreach (string fn in fiel)
                {
                  FindControlByFieldName(fn).ErrorUI = true;
                }
              }
            }
          }
          catch (Exception ex)
          {
            // A bad expression is listed but not counted, so the count shown can be lower than the
            // number of lines in the details.
            errlist += 
                      "条件定义错误:" +
                      dr["DisplayLabel"].ToString() +
                      " 错误信息:" +
                      ex.Message +
                      "<BR>";
          }
        }
      }
      if (errlist != String.Empty)
      {
        ShowInfoMessage
          (
                "共有" + String.Format("{0}", errcount) + "条错误，点击查看详细",
                errlist
          );
      }
      else
      {
        ShowInfoMessage("符合条件");
      }
    }

    /// <summary>
    /// 检查是否满足保存条件
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnSaveQuery(CancelEventArgs e)
    {
      // Skipped for force saves and deletes. Only conditions in the 必改 category are checked here,
      // and any hit blocks the save.
      if (!FForceSave && BillOperateType != BillOperateType.bDel)
      {
        int errcount = 0;
        String errlist = String.Empty;
        ClearErrorUI();
        foreach (DataTable dt in Data.Tables)
        {
          DataSet ds = LormeMexPageBase.Client.GetDataSet(
            @"
            select 
              n_check.*,
              n_TableCheckSetting.Term as addterm 
            from 
              n_check,
              n_TableCheckSetting 
            where 
              n_check.TableName = n_TableCheckSetting.Name and 
              (n_check.DeptCode is null or {$$部门代码} like n_check.DeptCode + '%') and
              n_TableCheckSetting.TableName=" + dt.TableName.SignStr() + @" and 
              n_check.SaveCheck = '1' and
              n_check.Category='必改'
            order by
              n_check.DisplayLabel");
          foreach (DataRow dr in ds.Tables[0].Rows)
          {
            object err;
            System.IO.StreamReader sr;
            byte[] b = null;
            if (dr["Term"] != DBNull.Value)
              b = dr["Term"] as byte[];
            else
              b = dr["SaveTerm"] as byte[];
            // A condition with neither Term nor SaveTerm throws. SaveQuery runs outside Save's try
            // block, so this exception leaves Save.
            if (b == null)
              throw new Exception(dr["DisplayLabel"].ToString() + " 条件定义错误");
            System.IO.MemoryStream ms = new System.IO.MemoryStream(b);
            sr = new System.IO.StreamReader(ms);
            err = sr.ReadToEnd();
            sr.Close();
            if (dr["addterm"] != DBNull.Value)
              err = "(" + err + ") and (" + OftenFunction.ByteArrayToString(dr["addterm"] as byte[]) + ")";
            try
            {
              if (dt.Select(LormeMexPageBase.Client.ConvertSQL(err.ToString())).Length > 0)
              {
                errcount++;
                errlist += "<li>" + dr["DisplayLabel"].ToString() + "</li>";
                if (dr["Columns"] != DBNull.Value)
                {
                  string[] fiel = dr["Columns"].ToString().Split(',');
                  foreach (string fn in fiel)
                  {
                    FindControlByFieldName(fn).ErrorUI = true;
                  }
                }
              }
            }
            catch (Exception ex)
            {
              // Definition errors are listed but not counted. Even so, a non-empty list still
              // cancels the save.
              errlist +=
                        "<li>条件定义错误:" +
                        dr["DisplayLabel"].ToString() +
                        " 错误信息:" +
                        ex.Message +
                        "</li>";
            }
          }
        }
        if (errlist != String.Empty)
        {
          ShowErrorMessage(
                  "共有" + String.Format("{0}", errcount) + "条错误，点击查看详细",
                  "<ol>" + errlist + "</ol>"
          );
          // Set whenever anything was listed, including when every entry is a definition error.
          e.Cancel = true;
        }
      }
    }

    /// <summary>
    /// 回退
    /// </summary>
    protected override void GoBack()
    {
       // Must be set before the base call, so that OnUnload drops the Session copy instead of
       // saving it again.
       FGoBack = true;
      base.GoBack();
    }

    /// <summary>
    /// 保存后调用
    /// </summary>
    protected virtual void OnAfterSave()
    {
    }

    /// <summary>
    /// 绑定数据项源
    /// </summary>
    private void BindBillDataSource(Control AControl)
    {
      // Walks the whole control tree recursively. Each IBillDataList with a ChildTableName gets
      // the shared DataSet as its source and that table as its DataMember.
      if (AControl.GetType().GetInterface("IBillDataList") != null)
      {
        if (((IBillDataList)AControl).ChildTableName != null
          && ((IBillDataList)AControl).ChildTableName != String.Empty)
        {
          ((IBillDataList)AControl).DataSource = FData;
          ((IBillDataList)AControl).DataMember = ((IBillDataList)AControl).ChildTableName;
        }
      }
      if (AControl.HasControls())
        foreach (Control c in AControl.Controls)
        {
          BindBillDataSource(c);
        }
    }

    /// <summary>
    /// 绑定单据数据
    /// </summary>
    protected void BindBillData()
    {
      // Data sources are attached before DataBind so list controls bind to the current set. Field
      // values are assigned after DataBind, and OnBindBillData runs last.
      OnBeforeBindBillData(new EventArgs());//在绑定数据之前激发事件
      BindBillDataSource(this);
      this.DataBind();
      BindBillDataToControl();
      OnBindBillData(new EventArgs());
    }

    /// <summary>
    /// 在绑定数据之前激发事件，可用来控制数据是否可修改之类
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnBeforeBindBillData(EventArgs e)
    {
    }

    /// <summary>
    /// 当绑定数据完成之后激发事件
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnBindBillData(EventArgs e)
    { }

    /// <summary>
    /// 获取单据数据
    /// 将控制数据传到内存
    /// </summary>
    protected void GetBillData()
    {
      // Copies values recursively from the whole control tree, then gives derived pages a hook to
      // adjust the row.
      GetBillDataFromControl(this);
      OnGetBillData(new EventArgs());
    }

    protected virtual void OnGetBillData(EventArgs e)
    {
    }

    /// <summary>
    /// 将数据绑定到控件
    /// </summary>
    private void BindBillDataToControl()
    {
      // Only controls in Components are bound, while GetBillDataFromControl reads the whole tree.
      // A FieldName with no matching column throws.
      foreach (Control c in this.Components)
      {
        if (c is IBillControl)
        {
          if (((IBillControl)c).FieldName != null
            && ((IBillControl)c).FieldName != String.Empty)
          {
            if (Data.Tables[0].Columns.IndexOf(((IBillControl)c).FieldName) == -1)
            {
              throw new Exception(@"找不到字段:" + ((IBillControl)c).FieldName);
            }
            ((IBillControl)c).FieldValue =
              FData.Tables[0].Rows[0][((IBillControl)c).FieldName];
            if (c.GetType() == typeof(LormeMex.WebBase.WebControls.BillTextBox)
              || c.GetType().IsSubclassOf(typeof(LormeMex.WebBase.WebControls.BillTextBox))
              )
              if (
                  Data.Tables[0].Columns[((IBillControl)c).FieldName].DataType == typeof(string))
              {
                // A MaxLength of -1 means no limit is set on the column, so the text box keeps its
                // own setting.
                if (Data.Tables[0].Columns[((IBillControl)c).FieldName].MaxLength>-1)
                  (c as LormeMex.WebBase.WebControls.BillTextBox).MaxLength =
                    Data.Tables[0].Columns[((IBillControl)c).FieldName].MaxLength;
                if (Data.Tables[0].Columns[((IBillControl)c).FieldName].ReadOnly)
                  (c as LormeMex.WebBase.WebControls.BillTextBox).ReadOnly = true;
              }
          }
          // Locked and deleted bills are shown read-only, so GetBillDataFromControl will not read
          // these fields back.
          if (this.BillOperateType == BillOperateType.bLock || this.BillOperateType == BillOperateType.bDel)
          {
            ((IBillControl)c).ReadOnly = true;
          }
          // The first fill row with the same column name wins. 仅能查看 makes the control read-only
          // and 不可见 hides it.
          foreach (FillParam.ParamFillRow dr in dsFill.ParamFill)
          {
            if ((c as IBillControl).FieldName == dr.ColumnName)
            {
              if (dr.OperateType == "仅能查看")
              {
                (c as LormeMex.Public.IBillControl).ReadOnly = true;
              }
              else if (dr.OperateType == "不可见")
              {
                (c as LormeMex.Public.IBillControl).Visible = false;
              }
              break;
            }
          }
        }
        // The cast expects every IBillDataList found here to also implement IBillControl.
        if (c.GetType().GetInterface("IBillDataList") != null)
        {
          if (this.BillOperateType == BillOperateType.bLock || this.BillOperateType == BillOperateType.bDel)
          {
            ((LormeMex.Public.IBillControl)c).ReadOnly = true;
          }
        }
      }
    }

    /// <summary>
    /// 从控件读取数据
    /// </summary>
    protected void GetBillDataFromControl(Control AControl)
    {
      // Copies a value only when the control has a field name and both the column and the control
      // are writable. This keeps read-only and locked fields from overwriting the row.
      if (AControl.GetType().GetInterface("IBillControl") != null)
      {
        //只取可用和可写字段
        if (((IBillControl)AControl).FieldName != null
          && ((IBillControl)AControl).FieldName != String.Empty
          && !FData.Tables[0].Columns[((IBillControl)AControl).FieldName].ReadOnly
          && !((IBillControl)AControl).ReadOnly
        )
        {
          // 读取单据数据
          FData.Tables[0].Rows[0][((IBillControl)AControl).FieldName] =
            ((IBillControl)AControl).FieldValue;
        }
      }
      if (AControl.HasControls())
        foreach (Control c in AControl.Controls)
        {
          GetBillDataFromControl(c);
        }
    }

    /// <summary>
    /// OnUnload
    /// </summary>
    /// <param name="e">EventArgs</param>
    protected override void OnUnload(System.EventArgs e)
    {
      // After GoBack, the Session entry is removed. Otherwise FData is stored under the ViewState
      // key for OnPreLoad on the next postback.
      base.OnUnload(e);
      if (this.FGoBack)
      {
        if (this.ViewState["DataSetID"] != null)
          Session.Remove(this.ViewState["DataSetID"].ToString());
      }
      else
      {
        if (this.ViewState["DataSetID"] != null)
          Session[this.ViewState["DataSetID"].ToString()] = FData;
      }
    }
  }
}
