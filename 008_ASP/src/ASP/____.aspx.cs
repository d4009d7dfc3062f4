/*
 * Lets the user enable or disable each 主栏 row and each of its detail rows for one element, keeping
 * the choices as a per-user config under "汇总表.主栏设置." plus the ElementName query value. The first
 * request loads the element parameters and the saved config, caches both DataSets in Session and
 * binds the outer DataList. Postbacks restore both DataSets from Session so the handlers can read
 * them. Each outer item builds its own inner GridView of detail rows as it binds. OK saves the
 * checkbox state, Clear stores null and rebinds with defaults, and OK and Cancel both remove the
 * Session entries before closing the dialog.
 */
namespace ASP {
    
    
    /// <summary>
    /// IRequiresSessionState gives the page session access, which it needs because both DataSets
    /// are kept in Session between postbacks.
    /// </summary>
    public class LormeMexWeb_www_modules_teldarel_汇总表_主栏设置 : LormeMex.WebBase.LormeMexPageBase, System.Web.SessionState.IRequiresSessionState {
        protected global::System.Web.UI.WebControls.LinkButton btnClear;
        
        protected global::System.Web.UI.WebControls.DataList dbgMain;
        
        protected global::System.Web.UI.WebControls.LinkButton btnOk;
        
        protected global::System.Web.UI.WebControls.LinkButton btnCancel;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Read again from the query string on every request, so the config key built from it is
        /// the same in every handler.
        /// </summary>
        private string ElementName;
        
        /// <summary>
        /// Element parameters; the code reads its "主栏" and "主栏明细启用设置" tables.
        /// </summary>
        private System.Data.DataSet Params;
        
        /// <summary>
        /// Saved user choices: "主栏" keyed by 序号 and "主栏明细" keyed by 主栏序号 plus 明细编号.
        /// </summary>
        private System.Data.DataSet UserConfig;

        protected new global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        protected void Page_Load(object sender, System.EventArgs e) {
            ElementName = Request.QueryString["ElementName"];
            if (!IsPostBack) {
                // Both entries are stored before ToBindData runs, because binding reads Params and
                // UserConfig and their per-item ItemDataBound calls read them too.
                this.Session["汇总表.主栏设置.Data"] = LormeMex.WebBase.LormeMexPageBase.Client.GetElementParam(ElementName);
                this.Session["汇总表.主栏设置.Config"] = GetUserConfig();
                UserConfig = this.Session["汇总表.主栏设置.Config"] as System.Data.DataSet;
                Params = this.Session["汇总表.主栏设置.Data"] as System.Data.DataSet;
                ToBindData();
            }
            else {
                // Instance fields do not survive between requests, so every postback reassigns
                // them from Session before any click handler runs.
                UserConfig = this.Session["汇总表.主栏设置.Config"] as System.Data.DataSet;
                Params = this.Session["汇总表.主栏设置.Data"] as System.Data.DataSet;
            }
        }
        
        /// <summary>
        /// Returns the stored config, or an empty DataSet with both tables when nothing is stored.
        /// The primary keys matter: Rows.Find in ToBindData needs them, and Rows.Add in btnOk_Click
        /// rejects duplicate keys because of them.
        /// </summary>
        private System.Data.DataSet GetUserConfig() {
            System.Data.DataSet ds = LormeMex.WebBase.LormeMexPageBase.Client.GetCurrentUserConfig("汇总表.主栏设置." + ElementName) as System.Data.DataSet;
            if (ds == null) {
                ds = new System.Data.DataSet();
                System.Data.DataTable dt = new System.Data.DataTable("主栏");
                dt.Columns.Add("序号", typeof(string));
                dt.Columns.Add("启用", typeof(bool));
                dt.PrimaryKey = new System.Data.DataColumn[] {
                        dt.Columns["序号"]};
                ds.Tables.Add(dt);
                dt = new System.Data.DataTable("主栏明细");
                dt.Columns.Add("主栏序号", typeof(string));
                dt.Columns.Add("明细编号", typeof(string));
                dt.Columns.Add("启用", typeof(bool));
                dt.PrimaryKey = new System.Data.DataColumn[] {
                        dt.Columns["主栏序号"],
                        dt.Columns["明细编号"]};
                ds.Tables.Add(dt);
            }
            return ds;
        }
        
        /// <summary>
        /// Builds one 序号/名称/启用 row for each Params 主栏 row. 启用 is true unless the saved config has a
        /// row with the same 序号. For example, a saved row with 启用 false shows unchecked, and a 序号
        /// with no saved row shows checked.
        /// </summary>
        private void ToBindData() {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("序号", typeof(string));
            dt.Columns.Add("名称", typeof(string));
            dt.Columns.Add("启用", typeof(bool));
            foreach (System.Data.DataRow dr in Params.Tables["主栏"].Rows) {
                bool bl启用 = true;
                if (UserConfig.Tables["主栏"].Rows.Find(dr["序号"].ToString()) != null) {
                    bl启用 = (bool)(UserConfig.Tables["主栏"].Rows.Find(dr["序号"].ToString())["启用"]);
                }
                // 名称 comes from a single-value query on 汇总指标 using the row's 汇总指标流水号.
                dt.Rows.Add(dr["序号"], LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(("select 名称 from 汇总指标 where 流水号=" + P.StringFunction.SignStr(dr["汇总指标流水号"].ToString()))), bl启用);
            }
            // The sort is on the string column 序号, so "10" comes before "2".
            dbgMain.DataSource = new System.Data.DataView(dt, "", "序号", System.Data.DataViewRowState.CurrentRows);
            dbgMain.DataBind();
        }
        
        /// <summary>
        /// Detail rows come from the first source that has rows for this 序号: saved 主栏明细 rows, then
        /// Params 主栏明细启用设置 rows, then all detail rows with 启用 true. Each name gets one full-width
        /// space per 级别, so 级别 2 shows two spaces before 名称.
        /// </summary>
        protected void dbgMain_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e) {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("编号", typeof(string));
            dt.Columns.Add("名称", typeof(string));
            dt.Columns.Add("启用", typeof(bool));
            string strItemOrder = (e.Item.DataItem as System.Data.DataRowView)["序号"].ToString();
            // Find on Params 主栏 only works if that table has a primary key on 序号. dtAll is keyed
            // by 编号 so details can be found by 明细编号.
            System.Data.DataTable dtAll = LormeMex.WebBase.LormeMexPageBase.Client.GetDataTable("select 编号,级别,名称 from 汇总指标明细 where 主表流水号=" + P.StringFunction.SignStr(Params.Tables["主栏"].Rows.Find(strItemOrder)["汇总指标流水号"].ToString()) + " order by 编号");
            dtAll.PrimaryKey = new System.Data.DataColumn[] {
                    dtAll.Columns["编号"]};
            System.Data.DataRow[] drs = UserConfig.Tables["主栏明细"].Select(("主栏序号=" + P.StringFunction.SignStr(strItemOrder)));
            if (drs.Length > 0) {
                foreach (System.Data.DataRow drc in drs) {
                    System.Data.DataRow dr = dtAll.Rows.Find(drc["明细编号"].ToString());
                    // Saved detail numbers that are no longer in dtAll are skipped, so they drop
                    // out of the grid.
                    if (dr == null) continue;
                    string name = (new string('　', P.OftenFunction.SafeToInt(dr["级别"])) + dr["名称"].ToString());
                    dt.Rows.Add(drc["明细编号"], name, drc["启用"]);
                }
            }
            else if (Params.Tables["主栏明细启用设置"].Select(("主栏序号=" + P.StringFunction.SignStr(strItemOrder))).Length > 0) {
                foreach (System.Data.DataRow drp in Params.Tables["主栏明细启用设置"].Select(("主栏序号=" + P.StringFunction.SignStr(strItemOrder)))) {
                    System.Data.DataRow dr = dtAll.Rows.Find(drp["明细编号"].ToString());
                    string name = (new string('　', P.OftenFunction.SafeToInt(dr["级别"])) + dr["名称"].ToString());
                    dt.Rows.Add(drp["明细编号"], name, drp["启用"]);
                }
            }
            else {
                foreach (System.Data.DataRow dr in dtAll.Rows) {
                    string name = (new string('　', P.OftenFunction.SafeToInt(dr["级别"])) + dr["名称"].ToString());
                    dt.Rows.Add(dr["编号"], name, true);
                }
            }
            (e.Item.FindControl("dbgSetting") as System.Web.UI.WebControls.GridView).DataSource = dt;
            (e.Item.FindControl("dbgSetting") as System.Web.UI.WebControls.GridView).DataBind();
        }
        
        protected void btnCancel_Click(object sender, System.EventArgs e) {
            this.Session["汇总表.主栏设置.Data"] = null;
            this.Session["汇总表.主栏设置.Config"] = null;
            this.ModalCancel();
        }
        
        /// <summary>
        /// Starts from GetUserConfig instead of the Session copy and clears both tables. Everything
        /// is then rebuilt from the controls, so only rows on the page are saved.
        /// </summary>
        protected void btnOk_Click(object sender, System.EventArgs e) {
            System.Data.DataSet ds = GetUserConfig();
            ds.Tables["主栏明细"].Clear();
            ds.Tables["主栏"].Clear();
            foreach (System.Web.UI.WebControls.DataListItem di in dbgMain.Items) {
                // The outer checkbox's Text serves as the 序号. A repeated 序号 would break the 主栏
                // primary key and throw.
                ds.Tables["主栏"].Rows.Add((di.FindControl("chk启用") as System.Web.UI.WebControls.CheckBox).Text, (di.FindControl("chk启用") as System.Web.UI.WebControls.CheckBox).Checked);
                foreach (System.Web.UI.WebControls.GridViewRow gr in (di.FindControl("dbgSetting") as System.Web.UI.WebControls.GridView).Rows) {
                    ds.Tables["主栏明细"].Rows.Add((di.FindControl("chk启用") as System.Web.UI.WebControls.CheckBox).Text, (gr.FindControl("lbl编号") as System.Web.UI.WebControls.Label).Text, (gr.FindControl("chk启用") as System.Web.UI.WebControls.CheckBox).Checked);
                }
            }
            // Marks the rebuilt rows as unchanged before the DataSet is handed to
            // SetCurrentUserConfig.
            ds.AcceptChanges();
            LormeMex.WebBase.LormeMexPageBase.Client.SetCurrentUserConfig("汇总表.主栏设置." + ElementName, ds);
            this.Session["汇总表.主栏设置.Data"] = null;
            this.Session["汇总表.主栏设置.Config"] = null;
            this.ModalOk();
        }
        
        protected void btnClear_Click(object sender, System.EventArgs e) {
            // Storing null makes GetUserConfig build empty default tables, so the rebind falls
            // back to the Params settings or to enabling everything. The Data entry in Session
            // stays as it is.
            LormeMex.WebBase.LormeMexPageBase.Client.SetCurrentUserConfig("汇总表.主栏设置." + ElementName, null);
            this.Session["汇总表.主栏设置.Config"] = GetUserConfig();
            UserConfig = this.Session["汇总表.主栏设置.Config"] as System.Data.DataSet;
            ToBindData();
        }
    }
}
