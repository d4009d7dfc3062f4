/*
 * Serves a page for managing one element's print format. OnLoad reads the element name, page SQL,
 * key fields and a parameter DataSet from session, then shows the element name and the last change
 * time from row 0 of the "打印格式" table. The download handler passes a table definition and the
 * stored format bytes to ClientBase.Current.GetDataSetAsMDBUseOLE and streams the returned bytes
 * as an .mdb attachment. The import and clear handlers replace or remove that row, serialize the
 * whole DataSet as XML into the Params column of the matching n_element row, and then close the
 * browser window by script. FrameworkInitialize builds the markup and wires each button's Click to
 * its handler before any handler runs.
 */
namespace ASP {
    using System;
    using System.Text;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Web.UI.WebControls;
    using LormeMex.Public;
    
    
    /// <summary>
    /// Implements IRequiresSessionState, so session is readable here; every handler depends on the
    /// four session entries that OnLoad loads into fields.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScope()]
    public class modules_teldarel_js_recordview_printdesign_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        #line hidden
        
        /// <summary>
        /// Title cell; OnLoad overwrites its text on every request with the element name in
        /// brackets.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell tdElementName;
        
        /// <summary>
        /// Starts with a non-breaking space, which OnLoad always replaces with either the stored
        /// time or a no-format message.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell tdLastChangeTime;
        
        protected System.Web.UI.WebControls.LinkButton btnDownMDB;
        
        protected System.Web.UI.WebControls.LinkButton btnClear;
        
        /// <summary>
        /// File input read only by OnbtnImportClick; an empty Value means no file was chosen.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputFile upFile;
        
        protected System.Web.UI.WebControls.LinkButton btnImport;
        
        protected System.Web.UI.WebControls.LinkButton btnCancel;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Static, so the string resource and file dependencies below are loaded by the first
        /// instance and then shared by every later instance of this page.
        /// </summary>
        private static bool __initialized;

        private static object __stringResource;

        private static object __fileDependencies;

        /// <summary>
        /// Parameter DataSet taken from session; the handlers treat row 0 of its "打印格式" table as
        /// the current format and only ever read, remove or add that one row.
        /// </summary>
        private System.Data.DataSet Params;
        
        private string ElementName;
        
        /// <summary>
        /// Passed unchanged as the SQL of the table definition used by the download.
        /// </summary>
        private string PageInfoSQL;

        /// <summary>
        /// Read with "as", so it becomes null if the session entry holds something other than a
        /// string array.
        /// </summary>
        private string[] KeyFields;

        /// <summary>
        /// Load runs before postback click events, so each handler below finds these fields already
        /// filled. A missing name or SQL entry makes ToString throw, and a missing Params makes the
        /// row count check throw.
        /// </summary>
        protected override void OnLoad(System.EventArgs e) {
            base.OnLoad(e);	
            ElementName = Session["记录列表.打印格式设计.ElementName"].ToString();
            PageInfoSQL = Session["记录列表.打印格式设计.PageInfo.PageSql"].ToString();
            KeyFields = Session["记录列表.打印格式设计.PageInfo.KeyFields"] as string[];
            Params =  Session["记录列表.打印格式设计.Params"] as DataSet;

            tdElementName.InnerText = "[" + ElementName + "] 打印格式设计";

            // Example: with an empty "打印格式" table, the cell shows the no-format message instead of
            // a time.
            if(Params.Tables["打印格式"].Rows.Count>0)
            {
                tdLastChangeTime.InnerText = Params.Tables["打印格式"].Rows[0]["最后修改时间"].ToString();
            }
            else
            {
                tdLastChangeTime.InnerText = "没有定义格式";
            }
        }

        /// <summary>
        /// Builds a one-table definition from the session fields, adds the current format bytes,
        /// and sends the resulting .mdb file to the browser.
        /// </summary>
        public void btnDownMDBOnClick(Object sender, EventArgs e)
        {  
            //1.先获取当前对象的表结构、数据、扩展参数
            LormeMex.Public.GetTableDefine table = new GetTableDefine ();
            table.TableName=ElementName;
            table.SQL=PageInfoSQL;
            table.KeyFields=KeyFields;
            
            //2.获取当前的格式定义，并转换成OleDB对象的参数，直接给出结果。
            byte[] PrintSetting = null;
            // With no format row, PrintSetting stays null and is passed to GetDataSetAsMDBUseOLE
            // as null.
            if(Params.Tables["打印格式"].Rows.Count>0)
            {
              // Read with "as", so a value that is not a byte array (such as DBNull) also yields
              // null.
              PrintSetting = Params.Tables["打印格式"].Rows[0]["内容"] as byte[];
            }

            byte[] resault = ClientBase.Current.GetDataSetAsMDBUseOLE(new GetTableDefine[]{table},PrintSetting);

            // Clearing the buffer drops any page markup written so far, so the response holds only
            // the file bytes.
            Response.Clear();
            Response.ContentType = "application/octet-stream";
            // The name is UTF-8 URL-encoded so that non-ASCII element names survive in the header;
            // for example, ElementName "Orders" gives the file name Orders.mdb.
            Response.AppendHeader("Content-Disposition", "attachment;filename="+ HttpUtility.UrlEncode(ElementName + ".mdb",System.Text.Encoding.UTF8)+";charset=GB2312");
            Response.BinaryWrite(resault);        
            // Ends the response at this point, so the page's HTML is never rendered after the
            // binary data.
            Response.End();
        }

        /// <summary>
        /// Not public, but the builder wires it to btnImport.Click through a delegate, so its
        /// access level does not matter.
        /// </summary>
        void OnbtnImportClick(Object sender, EventArgs e)
        {
            // When no file was chosen, nothing is saved and the window stays open.
            if(upFile.Value!=string.Empty)
            {
                //1.先定义一个上传文件内容的字节。
                byte[] upFileBytes = new byte[upFile.PostedFile.InputStream.Length];
                upFile.PostedFile.InputStream.Read(upFileBytes ,0,upFileBytes.Length);

                //2.定义当前的格式。
                if(Params.Tables["打印格式"].Rows.Count>0)
                {
                   // Removing row 0 before the add means a table that held one row ends up holding
                   // only the new row.
                   Params.Tables["打印格式"].Rows.RemoveAt(0);
                }

                DataRow row = Params.Tables["打印格式"].NewRow();
                // The new row records the server's local time as its last change time.
                row["最后修改时间"]=DateTime.Now;
                row["内容"]=upFileBytes;
                
                Params.Tables["打印格式"].Rows.Add(row);
                // Commits the removal and the add, so the DataSet carries no pending row states
                // when it is serialized and kept in session.
                Params.AcceptChanges();

                //3.将修改数据，更新到指定的n_element表中去。
                MemoryStream stream = new MemoryStream();
                // WriteXml with only a stream writes the current data without an inline schema.
                Params.WriteXml(stream);
                
                // Rows[0] below assumes a row with this name exists; if the query returns none,
                // the indexer throws and nothing is updated.
                DataSet modiDs = ClientBase.Current.GetDataSet("select * from n_element where Name=" + P.StringFunction.SignStr(ElementName));
                // The fetched table is renamed to n_element before it is handed to UpdateDataSet.
                modiDs.Tables[0].TableName = "n_element";
                // ToArray returns every byte written to the stream, whatever the stream's current
                // position.
                modiDs.Tables[0].Rows[0]["Params"] = stream.ToArray();
                ClientBase.Current.UpdateDataSet(modiDs);

                // Runs only after UpdateDataSet returns without throwing, so the window closes
                // only once the save has gone through.
                RegisterClientScriptBlock("printdesign_01", "<script>window.close();</script>");
            }
        }

        /// <summary>
        /// Uses the same save path as import but adds no row. It rewrites Params even when the
        /// table was already empty.
        /// </summary>
        public void btnClearOnClick(Object sender, EventArgs e)
        {
            //1.将当前的格式定义清空，并更新当前的对象。
            if(Params.Tables["打印格式"].Rows.Count>0)
            {
                Params.Tables["打印格式"].Rows.RemoveAt(0);
            }
            MemoryStream stream = new MemoryStream();
            Params.WriteXml(stream);
                
            DataSet modiDs= ClientBase.Current.GetDataSet("select * from n_element where Name=" + P.StringFunction.SignStr(ElementName));
            modiDs.Tables[0].TableName = "n_element";
            modiDs.Tables[0].Rows[0]["Params"] = stream.ToArray();
            ClientBase.Current.UpdateDataSet(modiDs);

            RegisterClientScriptBlock("printdesign_01", "<script>window.close();</script>");
        }

        /// <summary>
        /// Closes the window without touching the session DataSet or the database.
        /// </summary>
        public void OnbtnCancelClick(Object sender, EventArgs e)
        {
           RegisterClientScriptBlock("printdesign_01", "<script>window.close();</script>");
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public modules_teldarel_js_recordview_printdesign_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/modules/teldarel_js/RecordView/printdesign.aspx";
            // Only the first construction loads the string resource and file dependencies; later
            // instances reuse the static copies.
            if ((global::ASP.modules_teldarel_js_recordview_printdesign_aspx.__initialized == false)) {
                global::ASP.modules_teldarel_js_recordview_printdesign_aspx.__stringResource = this.ReadStringResource();
                dependencies = new string[1];
                dependencies[0] = "~/modules/teldarel_js/RecordView/printdesign.aspx";
                global::ASP.modules_teldarel_js_recordview_printdesign_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.modules_teldarel_js_recordview_printdesign_aspx.__initialized = true;
            }
            // Set on every instance, so each request to this page, including the download and
            // import postbacks, runs under this timeout in seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false stops Page_Load-style methods from being wired automatically, which is
        /// why load logic lives in the OnLoad override.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Each builder creates one named control, stores it in its field, sets its attributes and
        /// returns it; __BuildControlForm1 places the returned controls in page order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdElementName() {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdElementName = __ctrl1;
            ((System.Web.UI.IAttributeAccessor)(__ctrl1)).SetAttribute("class", "myTitle");
            __ctrl1.ID = "tdElementName";
            __ctrl1.VAlign = "middle";
            __ctrl1.BgColor = "whitesmoke";
            return __ctrl1;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdLastChangeTime() {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdLastChangeTime = __ctrl1;
            __ctrl1.ID = "tdLastChangeTime";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl1));
            // This placeholder content is replaced when OnLoad sets InnerText.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            return __ctrl1;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtnDownMDB() {
            System.Web.UI.WebControls.LinkButton __ctrl1 = new System.Web.UI.WebControls.LinkButton();
            this.btnDownMDB = __ctrl1;
            __ctrl1.ApplyStyleSheetSkin(this);
            __ctrl1.ID = "btnDownMDB";
            __ctrl1.CssClass = "1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl1));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("下载"));
            // This wiring is the only link between the button and its handler, because automatic
            // event wiring is off.
            __ctrl1.Click += new System.EventHandler(this.btnDownMDBOnClick);
            return __ctrl1;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtnClear() {
            System.Web.UI.WebControls.LinkButton __ctrl1 = new System.Web.UI.WebControls.LinkButton();
            this.btnClear = __ctrl1;
            __ctrl1.ApplyStyleSheetSkin(this);
            __ctrl1.ID = "btnClear";
            __ctrl1.CssClass = "1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl1));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("清空格式"));
            // Click on this button raises btnClearOnClick.
            __ctrl1.Click += new System.EventHandler(this.btnClearOnClick);
            return __ctrl1;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputFile __BuildControlupFile() {
            System.Web.UI.HtmlControls.HtmlInputFile __ctrl1 = new System.Web.UI.HtmlControls.HtmlInputFile();
            this.upFile = __ctrl1;
            ((System.Web.UI.IAttributeAccessor)(__ctrl1)).SetAttribute("class", "a9");
            __ctrl1.ID = "upFile";
            ((System.Web.UI.IAttributeAccessor)(__ctrl1)).SetAttribute("type", "file");
            __ctrl1.Name = "upFile";
            ((System.Web.UI.IAttributeAccessor)(__ctrl1)).SetAttribute("style", "width: 258px");
            return __ctrl1;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtnImport() {
            System.Web.UI.WebControls.LinkButton __ctrl1 = new System.Web.UI.WebControls.LinkButton();
            this.btnImport = __ctrl1;
            __ctrl1.ApplyStyleSheetSkin(this);
            __ctrl1.ID = "btnImport";
            __ctrl1.CssClass = "1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl1));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确 定"));
            // The button labelled for confirmation triggers the import handler.
            __ctrl1.Click += new System.EventHandler(this.OnbtnImportClick);
            return __ctrl1;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtnCancel() {
            System.Web.UI.WebControls.LinkButton __ctrl1 = new System.Web.UI.WebControls.LinkButton();
            this.btnCancel = __ctrl1;
            __ctrl1.ApplyStyleSheetSkin(this);
            __ctrl1.ID = "btnCancel";
            __ctrl1.CssClass = "1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl1));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取 消"));
            // Click on this button raises OnbtnCancelClick.
            __ctrl1.Click += new System.EventHandler(this.OnbtnCancelClick);
            return __ctrl1;
        }
        
        /// <summary>
        /// Children are added in the order they appear in the output HTML, so literal markup and
        /// controls must stay interleaved in this order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl1 = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl1;
            __ctrl1.ID = "Form1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl1));
            // Static markup is read as a slice of the string resource set in FrameworkInitialize,
            // rather than from a literal string.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 393, true));
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2 = this.__BuildControltdElementName();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(393, 363, false));
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl3 = this.__BuildControltdLastChangeTime();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </tr>\r\n                    <tr height=\"50\">\r\n                      <td nowr" +
                        "ap=\"noWrap\">下载格式文件：</td>\r\n                      <td>\r\n                        "));
            System.Web.UI.WebControls.LinkButton __ctrl4 = this.__BuildControlbtnDownMDB();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.LinkButton __ctrl5 = this.__BuildControlbtnClear();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    </tr>\r\n                    <tr height=\"50\">\r\n      " +
                        "                <td nowrap=\"noWrap\">上传修改文件：</td>\r\n                      <td>"));
            System.Web.UI.HtmlControls.HtmlInputFile __ctrl6 = this.__BuildControlupFile();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(756, 423, true));
            System.Web.UI.WebControls.LinkButton __ctrl7 = this.__BuildControlbtnImport();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n                      <td width=\"10\"></td>\r\n                      <TD a" +
                        "lign=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">"));
            System.Web.UI.WebControls.LinkButton __ctrl8 = this.__BuildControlbtnCancel();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n                    </TR>\r\n                  </TABLE>\r\n               " +
                        " </td>\r\n              </tr>\r\n            </TABLE>\r\n          </td>\r\n        </t" +
                        "r>\r\n      </table>\r\n    "));
            return __ctrl1;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.modules_teldarel_js_recordview_printdesign_aspx __ctrl) {
            // Culture is initialized before any control is built.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<HTML>\r\n " +
                        " <HEAD>\r\n    <title>打印格式设计</title>\r\n    "));
            // The head and body markup that comes before the form also comes from the shared
            // string resource.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1179, 407, true));
            System.Web.UI.HtmlControls.HtmlForm __ctrl1 = this.__BuildControlForm1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </BODY>\r\n</HTML>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Must come before __BuildControlTree, because the resource-based literals read from
            // this pointer.
            this.SetStringResourcePointer(global::ASP.modules_teldarel_js_recordview_printdesign_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.modules_teldarel_js_recordview_printdesign_aspx.__fileDependencies);
            // Turns on request validation, so submitted form values are checked when they are
            // first read.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed value, the same for every instance of this page.
            return 93411284;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Delegates request processing to Page unchanged.
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP {
    using System;
    using System.Text;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Holds a single static method that creates a new page instance; the private constructor keeps
    /// the class itself from being instantiated elsewhere.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScope()]
    internal class FastObjectFactory_app_web_printdesign_aspx_3e754c5c {
        
        private FastObjectFactory_app_web_printdesign_aspx_3e754c5c() {
        }
        
        /// <summary>
        /// Returns a new page through its parameterless constructor, which performs the one-time
        /// static setup.
        /// </summary>
        private static object Create_ASP_modules_teldarel_js_recordview_printdesign_aspx() {
            return new global::ASP.modules_teldarel_js_recordview_printdesign_aspx();
        }
    }
}
