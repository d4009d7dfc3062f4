/*
 * Edits the labels of five groups of extra fields, kept as rows of wf_define_var with var_role 3
 * and bit 2 of var_flag set. On the first load it reads those rows as "id|label" strings, splits
 * each label on "^&^" and spreads the parts over the matching text boxes. On OK it rebuilds each
 * label from the boxes, using numbered defaults for any group that has a blank box, writes every
 * listed row back and closes the window. Both paths need the UserPub session entry, and
 * Page_Unload disposes that object after each request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using LormeMex.WebUI;
using LormeMex.Wfm.Public;
using LormeMex.Wfm.Services;
using Count = System.UInt16;


public partial class LormeMexWeb_www_modules_附加字段设置 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling the boxes only on the first request keeps the OK postback from overwriting the
        // user's edits with stored values before btnOk_Click reads them.
        if (!IsPostBack)
        {            
            // Without a UserPub session the page shows a login-expired alert, closes itself and
            // loads no data.
            if (Session["UserPub"] == null)
            {
                Page.ClientScript.RegisterStartupScript(GetType(), "webbwrnd", "<script language='javascript'>alert(\"登录已过期或尚未登录。\");window.close();</script>");
                return;
            }
            else
             {
               
            wfEngine engine = new wfEngine();
            string[] R2 = null;
            R2 = engine.GetRds("select var_id,var_label from wf_define_var where (var_role=3) and (var_flag & 2=2) ");
            if (R2 != null)
            {
                // A result of just one row is left unread, so the boxes keep their markup text;
                // the save handler uses the same test.
                if (R2.Length > 1)
                {
                    // Counts from 1 to the row count and reads index i - 1, so each row is visited
                    // once.
                    for (Count i = 1; i <= (ushort)R2.Length; i++)
                    {
                        // R3[0] is the row id and R3[1] the whole stored label.
                        string[] R3 = R2[i - 1].Split('|');
                        // A list row holds its labels joined by "^&^" in box order, as saving
                        // writes them; each box gets its own label.
                        string[] R4 = R3[1].Split(new string[] { "^&^" }, StringSplitOptions.None);
                        
                        // Row 9075 holds the twelve option labels, row 9074 the first one.
                        if (R3[0] == "9075")
                          {
                            // The stored label must split into at least twelve parts here, and six
                            // for the mark groups, or the index throws and the load fails.
                            edt_x1.Text = R4[0];
                            edt_x2.Text = R4[1];
                            edt_x3.Text = R4[2];
                            edt_x4.Text = R4[3];
                            edt_x5.Text = R4[4];
                            edt_x6.Text = R4[5];
                            edt_x7.Text = R4[6];
                            edt_x8.Text = R4[7];
                            edt_x9.Text = R4[8];
                            edt_x10.Text = R4[9];
                            edt_x11.Text = R4[10];
                            edt_x12.Text = R4[11];
                          }
                        // Whichever of rows 9075 and 9074 comes later in the result decides
                        // edt_x1; saving writes edt_x1 into both, so they normally agree.
                        if (R3[0] == "9074")
                          {
                            edt_x1.Text = R3[1];
                          }
                        if (R3[0] == "9081")
                          {
                            edt_b1.Text = R4[0];
                            edt_b2.Text = R4[1];
                            edt_b3.Text = R4[2];
                            edt_b4.Text = R4[3];
                            edt_b5.Text = R4[4];
                            edt_b6.Text = R4[5];
              
                          }
                        if (R3[0] == "9082")
                          {
                            edt_gtf_x1.Text = R4[0];
                            edt_gtf_x2.Text = R4[1];
                            edt_gtf_x3.Text = R4[2];
                            edt_gtf_x4.Text = R4[3];
                            edt_gtf_x5.Text = R4[4];
                            edt_gtf_x6.Text = R4[5];
                            edt_gtf_x7.Text = R4[6];
                            edt_gtf_x8.Text = R4[7];
                            edt_gtf_x9.Text = R4[8];
                            edt_gtf_x10.Text = R4[9];
                            edt_gtf_x11.Text = R4[10];
                            edt_gtf_x12.Text = R4[11];
                          }
                        if (R3[0] == "10731")
                          {
                            edt_gtf_b1.Text = R4[0];
                            edt_gtf_b2.Text = R4[1];
                            edt_gtf_b3.Text = R4[2];
                            edt_gtf_b4.Text = R4[3];
                            edt_gtf_b5.Text = R4[4];
                            edt_gtf_b6.Text = R4[5];
                          }
                    }
                }
            }
            }
        }
    }

    protected void btnOk_Click(object sender, EventArgs e)
    {
        if (Session["UserPub"] != null)
        {
            // A single blank box resets all twelve to numbered defaults, not just the blank one;
            // for example, clearing only box 5 also turns a custom box 1 back into its default
            // text.
            if ((edt_x1.Text == "") ||(edt_x2.Text == "")||(edt_x3.Text == "")||(edt_x4.Text == "")||(edt_x5.Text == "")||(edt_x6.Text == "")||(edt_x7.Text == "")||(edt_x8.Text == "")||(edt_x9.Text == "")||(edt_x10.Text == "")||(edt_x11.Text == "")||(edt_x12.Text == ""))
            {
                edt_x1.Text = "附加选项1";
                edt_x2.Text = "附加选项2";
                edt_x3.Text = "附加选项3";
                edt_x4.Text = "附加选项4";
                edt_x5.Text = "附加选项5";
                edt_x6.Text = "附加选项6";
                edt_x7.Text = "附加选项7";
                edt_x8.Text = "附加选项8";
                edt_x9.Text = "附加选项9";
                edt_x10.Text = "附加选项10";
                edt_x11.Text = "附加选项11";
                edt_x12.Text = "附加选项12";
            }
            // The six marks follow the same all-or-nothing reset.
            if ((edt_b1.Text == "") || (edt_b2.Text == "") || (edt_b3.Text == "") || (edt_b4.Text == "") || (edt_b5.Text == "") || (edt_b6.Text == ""))
            {
                edt_b1.Text = "附加标记1";
                edt_b2.Text = "附加标记2";
                edt_b3.Text = "附加标记3";
                edt_b4.Text = "附加标记4";
                edt_b5.Text = "附加标记5";
                edt_b6.Text = "附加标记6";
            }
            // The second option group resets as a whole, like the first.
            if ((edt_gtf_x1.Text == "") || (edt_gtf_x2.Text == "") || (edt_gtf_x3.Text == "") || (edt_gtf_x4.Text == "") || (edt_gtf_x5.Text == "") || (edt_gtf_x6.Text == "") || (edt_gtf_x7.Text == "") || (edt_gtf_x8.Text == "") || (edt_gtf_x9.Text == "") || (edt_gtf_x10.Text == "") || (edt_gtf_x11.Text == "") || (edt_gtf_x12.Text == ""))
            {
                edt_gtf_x1.Text = "附加选项1";
                edt_gtf_x2.Text = "附加选项2";
                edt_gtf_x3.Text = "附加选项3";
                edt_gtf_x4.Text = "附加选项4";
                edt_gtf_x5.Text = "附加选项5";
                edt_gtf_x6.Text = "附加选项6";
                edt_gtf_x7.Text = "附加选项7";
                edt_gtf_x8.Text = "附加选项8";
                edt_gtf_x9.Text = "附加选项9";
                edt_gtf_x10.Text = "附加选项10";
                edt_gtf_x11.Text = "附加选项11";
                edt_gtf_x12.Text = "附加选项12";
            }
            if ((edt_gtf_b1.Text == "") || (edt_gtf_b2.Text == "") || (edt_gtf_b3.Text == "") || (edt_gtf_b4.Text == "") || (edt_gtf_b5.Text == "") || (edt_gtf_b6.Text == ""))
            {
                edt_gtf_b1.Text = "附加标记1";
                edt_gtf_b2.Text = "附加标记2";
                edt_gtf_b3.Text = "附加标记3";
                edt_gtf_b4.Text = "附加标记4";
                edt_gtf_b5.Text = "附加标记5";
                edt_gtf_b6.Text = "附加标记6";
            }
            wfEngine engine = new wfEngine();
            string[] R2 = null;
            // Re-reads the same row list so that each update below targets an id that is still
            // listed.
            R2 = engine.GetRds("select var_id,var_label from wf_define_var where (var_role=3) and (var_flag & 2=2) ");
            if (R2 != null)
            {
                if (R2.Length > 1)
                {
                    for (Count i = 1; i <= (ushort)R2.Length; i++)
                    {
                        string[] R3 = R2[i - 1].Split('|');
                        if (R3[0] == "9075")//字段选项名称                
                          {
                            // Joins in box order with "^&^", the format Page_Load splits; a box
                            // whose text itself contains "^&^" would shift the later boxes on the
                            // next load.
                            R3[1] = edt_x1.Text + "^&^" +edt_x2.Text + "^&^" +edt_x3.Text + "^&^" +edt_x4.Text + "^&^" +edt_x5.Text + "^&^" +edt_x6.Text + "^&^" +edt_x7.Text + "^&^" +edt_x8.Text + "^&^" +edt_x9.Text + "^&^" +edt_x10.Text + "^&^" +edt_x11.Text + "^&^" +edt_x12.Text;
                          }
                        if (R3[0] == "9074")//附加选项字段令牌              
                          {
                            // Row 9074 receives the first option label, after any default reset
                            // above.
                            R3[1] = edt_x1.Text;
                          }
                        if (R3[0] == "9081")//附加标记1
                          {
                            R3[1] = edt_b1.Text + "^&^"+edt_b2.Text + "^&^"+edt_b3.Text + "^&^"+edt_b4.Text + "^&^"+edt_b5.Text + "^&^"+edt_b6.Text;
                          }
                        if (R3[0] == "9082")//公告附加选项字段名称
                          {
                            R3[1] = edt_gtf_x1.Text + "^&^" +edt_gtf_x2.Text + "^&^" +edt_gtf_x3.Text + "^&^" +edt_gtf_x4.Text + "^&^" +edt_gtf_x5.Text + "^&^" +edt_gtf_x6.Text + "^&^" +edt_gtf_x7.Text + "^&^" +edt_gtf_x8.Text + "^&^" +edt_gtf_x9.Text + "^&^" +edt_gtf_x10.Text + "^&^" +edt_gtf_x11.Text + "^&^" +edt_gtf_x12.Text;
                          }
                        if (R3[0] == "10731")//公告附加标记字段名称
                          {
                            R3[1] =  edt_gtf_b1.Text + "^&^"+edt_gtf_b2.Text + "^&^"+edt_gtf_b3.Text + "^&^"+edt_gtf_b4.Text + "^&^"+edt_gtf_b5.Text + "^&^"+edt_gtf_b6.Text;
                          }

                        // Runs for every listed row, so rows with other ids are written back with
                        // their own label unchanged; single quotes are doubled so the text stays
                        // inside the SQL string literal.
                        engine.PutRds("update wf_define_var set var_label = '" + R3[1].Replace("'", "''") + "' where var_id= '" + R3[0].Replace("'", "''") + "'");
                    }
                }
            }
        }
        // Runs even without a session, so the window closes whether or not anything was saved.
        page_init();
    }
    private void page_init()
    {
        // The script runs when the response reaches the browser and closes the window.
        Page.ClientScript.RegisterStartupScript(GetType(), "CloseWin", "<script language=javascript>Javascript:window.close();</script>");
    }

    private void Page_Unload(object sender, EventArgs e)
    {
        // The session's PublicCom is disposed at the end of every request while it stays in the
        // session for later requests.
        PublicCom userPub = Session["UserPub"] as PublicCom;
        if (userPub != null)
        {
            userPub.Dispose();
        }
    }

}
