/*
 * Code-behind for a short-message bill page built on BillBase. Page_Load shows the select-user
 * button only when appending or editing, and on first load fills labels from the first data row,
 * marks an unread message as read when viewed, and builds a row of links from the process table.
 * The select-user button puts the current recipients in session and emits script that opens a
 * modal dialog; when the dialog returns true the page reloads, and OnBeforeBindBillData copies any
 * value stored under the result key into the recipient field.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LormeMex.WebBase;
using LormeMex.Public;
using P;


    public partial class LormeMexWeb_www_modules_短消息 : LormeMex.WebBase.BillBase
    {
       protected override void OnBeforeBindBillData(EventArgs e)
        {
            base.OnBeforeBindBillData(e);
            // The result is copied once and then cleared, so later binds do not overwrite the
            // recipient again with the same stale selection.
            if (this.Session["选择用户.结果"]!=null)
            {
                this.MainRow["接收人"] = this.Session["选择用户.结果"];
                this.Session["选择用户.结果"] = null;
            }
          }

       protected void Page_Load(object sender, System.EventArgs e)
       {
           if (this.BillOperateType == BillOperateType.Append || this.BillOperateType == BillOperateType.Edit)
           {
               this.btn选择用户.Visible = true;
           }
           else
           {
               this.btn选择用户.Visible = false;
           }
           if (!IsPostBack)
           {
               this.lbl发送人.Text = this.Data.Tables[0].Rows[0][LormeMex.Public.SystemField.发送人.ToString()].ToString();
               this.lbl发送时间.Text = this.Data.Tables[0].Rows[0][LormeMex.Public.SystemField.发送时间.ToString()].ToString();
               this.lbl状态.Text = this.Data.Tables[0].Rows[0][LormeMex.Public.SystemField.状态.ToString()].ToString();
               // The status label has already been filled from the loaded row, so on this first
               // view it still shows the old status; only the database row changes.
               if (this.Data.Tables[0].Rows[0][LormeMex.Public.SystemField.状态.ToString()].ToString() == "未读" && this.BillOperateType == BillOperateType.View)//阅读一次设置为已读
               {
                   // The key is the first element of KeyValues, cast to an object array and passed
                   // through StringFunction.SignStr before it is joined into the SQL text.
                   LormeMex.WebBase.LormeMexPageBase.Client.ExecuteSql("update n_message set 状态='已读' where 流水号=" + StringFunction.SignStr(((object[])this.KeyValues)[0].ToString()));
               }
               
               if ( this.BillOperateType == BillOperateType.View || this.BillOperateType == BillOperateType.Delete)
               {
                   // View and Delete give the content box a different CSS class. Append and Edit
                   // keep its class and set it visible.
                   this.mem内容.CssClass = "input_2d_nb";
               }
               else
               {
                   this.mem内容.Visible = true;
               }

               // i counts the links added so far. It is used to capture the first link and to put
               // a separator before every link but the first, so three rows A, B, C render as "A |
               // B | C".
               int i = 0;
               HyperLink firstHyperLink=null;
               //处理工作元素
               foreach (System.Data.DataRow dr in this.Data.Tables[TableName.n_MessageProcess].Rows)
               {
                   
                   HyperLink hyperLink = new HyperLink();
                   if (i == 0)
                   {
                       firstHyperLink = hyperLink;
                   }
                   hyperLink.Text = StringFunction.ClearText( dr[LormeMex.Public.FieldName.n_MessageProcess.处理名称].ToString());
                   hyperLink.Target = "_blank";
                   // With stored parameters, the bytes are deserialized with BinaryFormatter into
                   // an object array and passed to GetElementURL. Without them, the overload that
                   // takes no arguments is used.
                   if (dr[LormeMex.Public.FieldName.n_MessageProcess.参数] != DBNull.Value)
                   {
                       System.IO.MemoryStream ms = new System.IO.MemoryStream(dr[LormeMex.Public.FieldName.n_MessageProcess.参数] as byte[]);
                       System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();


                       hyperLink.NavigateUrl = LormeMex.WebBase.GlobalFunction.GetElementURL(
                                 dr[LormeMex.Public.FieldName.n_MessageProcess.执行工作元素].ToString(), 
                                 bf.Deserialize(ms) as object[]);
                   }
                   else
                   {
                       hyperLink.NavigateUrl = LormeMex.WebBase.GlobalFunction.GetElementURL(dr[LormeMex.Public.FieldName.n_MessageProcess.执行工作元素].ToString());
                   }
                    
                   if (i > 0)
                   {
                       Literal element = new Literal();
                       element.Text = " | ";
                       this.tdProcess.Controls.Add(element);
                   }
                   i++;
                   this.tdProcess.Controls.Add(hyperLink);
               }
               
               //如果查看样式
               if (this.BillOperateType == BillOperateType.View)
               {
                   // The page jumps straight to the process link only when the viewed message has
                   // no content (null or a zero-length byte array) and there is exactly one
                   // process row. In that case the loop ran once, so firstHyperLink is set.
                   if (this.MainRow[LormeMex.Public.FieldName.n_Message.内容] == DBNull.Value || (this.MainRow[LormeMex.Public.FieldName.n_Message.内容] as byte[]).Length == 0)
                   {
                       if (this.Data.Tables[TableName.n_MessageProcess].Rows.Count == 1)
                       {
                           this.Response.Redirect(firstHyperLink.NavigateUrl);
                       }
                   }
               }
           }
       }

        protected void btn选择用户_Click(object sender, EventArgs e)
       {
            // The current recipients go to the dialog as its parameter, and the old result is
            // cleared so that an earlier selection cannot be applied.
            this.Session["选择用户.参数"] = this.MainRow["接收人"];
            this.Session["选择用户.结果"] = null;
            // The dialog URL is built from the request's scheme and authority plus the module
            // path. The random temp value makes each request URL different. Reloading through
            // location.href is a fresh request rather than a postback.
            ClientScript.RegisterClientScriptBlock(typeof(string),"SelectUser" ,
                                          "var aval = window.showModalDialog('"+ 
                                          this.Request.Url.Scheme + 
                                          "://" + 
                                          this.Request.Url.Authority + 
                                          ClientBase.Current.GetWebModulePath("短消息") + 
                                          "/SelectUser.aspx?temp='+Math.random(),\r\n"+
                                          "                                          '' ,\r\n"+
                                          "                                          'dialogHeight:550px;dialogWidth:680px;center: yes;resizable:yes;scroll:yes;'\r\n"+
                                          "                                         );\r\n"+
                                          "       if( aval == true )\r\n"+
                                          "       { \r\n" +
                                          "         window.location.href = window.location.href;\r\n" +
                                          "       }"
                , true);

         }
        }
