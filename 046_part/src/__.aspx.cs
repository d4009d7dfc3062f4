/*
 * Runs a login page that signs a user in by one of three routes: parameters passed in TagParam, a
 * remember-me cookie, or the posted form's button. After a successful sign-in it redirects to the
 * main page or to a given element. Page_Load tries the parameter login and the cookie check only
 * on the first request. btnOk_OnClick handles the posted form and may write the cookie that a
 * later Page_Load reads. The cookie name includes the current project name, so each project keeps
 * its own auto-login cookie.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using P;
using LormeMex.WebBase;
using System.Data.OleDb;
using System.Text;
using System.Security.Cryptography;



namespace 登录
{
    public class 登录 : ModuleBase, IRequiresSessionState
    {
        protected System.Web.UI.HtmlControls.HtmlTableCell tdProjectName;

       protected System.Web.UI.WebControls.TextBox edtUserName;
       protected System.Web.UI.WebControls.TextBox edtPassword;
       protected System.Web.UI.WebControls.CheckBox chk记住密码;
       protected System.Web.UI.WebControls.LinkButton btnOk;
       protected System.Web.UI.HtmlControls.HtmlForm Form1;

       protected new System.Web.Profile.DefaultProfile Profile
       {
           get
           {
               return (System.Web.Profile.DefaultProfile)base.Context.Profile;
           }
       }
       protected new ASP.global_asax ApplicationInstance
       {
           get
           {
               return (ASP.global_asax)base.Context.ApplicationInstance;
           }
       }

       private void Page_Load(object sender, System.EventArgs e)
      {
          // The P3P compact policy header lets Internet Explorer accept this page's cookies when
          // the page is shown inside a frame from another site.
          this.Response.AddHeader("P3P", "CP=CAO PSA OUR");
          this.tdProjectName.InnerHtml = Client.CurrentProjectDisplayLabel;
          if (!IsPostBack)
          {
              // TagParam is read as an object array of user name, password and an optional target
              // element. With fewer than two entries this login is skipped. An exception from
              // Client.Login lands in the catch and shows the error message.
              if ((object[])this.TagParam!=null && ((object[])this.TagParam).Length>= 2)
              {
                  try
                  {
                      Client.Login(((object[])this.TagParam)[0].ToString(), ((object[])this.TagParam)[1].ToString());
                      this.ShowInfoMessage("oK");
                      Client.SetGlobalValue("登录用户名", ((object[])this.TagParam)[0].ToString() );
                      // A non-empty third entry redirects to that element's URL; otherwise the
                      // user goes to the main index page.
                      if ((((object[])this.TagParam).Length) > 2 && ((object[])this.TagParam)[2].ToString() != "") {
                          this.Response.Redirect(GlobalFunction.GetElementURL( ((object[])this.TagParam)[2].ToString() ) );
                      }
                      else
                          {  this.Response.Redirect( "~/Main/index.htm" ); }
                  }
                  catch (Exception)
                  {
                      this.ShowErrorMessage("您输入的用户名或密码有误，请检查后重试。");
                  }
              }

              // This check runs on first load even when no parameters were given. The cookie's
              // Password value is the hex SHA-256 of the UTF-8 password, so it matches only when
              // the n_user password for that name hashes to the same text as the one typed at
              // login.
              if ((Request.Cookies["LormeMex."+Client.CurrentProjectName+".AutoLogin"] != null))
                {
                    string password = OftenFunction.SafeToString(Client.GetSqlFun("select password from n_user where name=" + StringFunction.SignStr(Request.Cookies["LormeMex." + Client.CurrentProjectName + ".AutoLogin"]["UserName"])));
                        if (Request.Cookies["LormeMex." + Client.CurrentProjectName + ".AutoLogin"]["Password"] == StringFunction.BytesToHexString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(password))))
                        {
                            Client.SetGlobalValue("Password", password);
                            // This call passes no password; the password read from n_user was
                            // stored as the Password global value just before.
                            Client.Login(Request.Cookies["LormeMex." + Client.CurrentProjectName + ".AutoLogin"]["UserName"]);
                            this.Response.Redirect("~/Main/index.htm");
                        }
                }
          }
      }

      /// <summary>
      /// Answers a client callback with the row count of n_user, returned as text.
      /// </summary>
      protected override string OnClientCall(string eventArgument)
      {  
              return Client.GetSqlFun("select count(*) from n_user").ToString();  
      }

       protected override void OnInit(System.EventArgs e)
      {
          // Handlers are attached before base.OnInit so that Load and Click are wired before the
          // page raises them.
          InitializeComponent();
          base.OnInit(e);
      }


       private void InitializeComponent()
       {	
          this.btnOk.Click+=new EventHandler(this.btnOk_OnClick);    
          this.Load += new System.EventHandler(this.Page_Load);
       }

       public void btnOk_OnClick(object Sender, System.EventArgs e )
       {
           // An empty user name does nothing: there is no message and no login attempt.
           if (this.edtUserName.Text != "")
           {
               try
               {
               Client.Login(this.edtUserName.Text, this.edtPassword.Text);
               // The cookie is written only after Client.Login returns without throwing. It lasts
               // seven days and stores the name plus a hex SHA-256 digest, the same form that
               // Page_Load compares.
               if (chk记住密码.Checked)
               {
                   this.Response.Cookies["LormeMex." + Client.CurrentProjectName + ".AutoLogin"].Expires = System.DateTime.Now.AddDays(7);
                   this.Response.Cookies["LormeMex." + Client.CurrentProjectName + ".AutoLogin"].Values["UserName"] = this.edtUserName.Text;
                   this.Response.Cookies["LormeMex." + Client.CurrentProjectName + ".AutoLogin"].Values["Password"] = StringFunction.BytesToHexString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(this.edtPassword.Text)));
               }
               Client.SetGlobalValue("登录用户名", this.edtUserName.Text);
               this.Response.Redirect("~/Main/index.htm");
               }
               catch (Exception )
               {
                   this.ShowErrorMessage("您输入的用户名或密码有误，请检查后重试。");
               }

           }
        }

       public 登录()
       {
       }
    }
}
