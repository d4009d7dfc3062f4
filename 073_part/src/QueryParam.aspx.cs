/*
 * Edits a per-user list of query conditions for the element named in the ElementName query value.
 * Each row holds brackets, a column, an operator, a value and a logic word. On first load the list
 * comes from user config, or a one-row default is built; it is then bound to the repeater and put
 * in session. Each postback reloads it from session and rebuilds it from the repeater's controls
 * before any click handler runs. The add and delete handlers change the table and rebind it, and
 * OK drops incomplete rows and writes the list back to user config.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using LormeMex.WebBase;
using P;

namespace 汇总表
{
    public partial class QueryParam : LormeMexPageBase
    {
        protected LinkButton btnAddTerm;
        protected LinkButton btnDeleteTerm;
        protected Repeater dtlTerm;
        protected LinkButton btnOk;
        protected LinkButton btnCancel;
        protected HtmlForm Form1;

        /// <summary>
        /// Kept between requests only through the session key, and rebuilt from the controls on
        /// every postback.
        /// </summary>
        private DataTable TermList;

        /// <summary>
        /// The session key is fixed, so every QueryParam page in one session reads and writes the
        /// same table.
        /// </summary>
        private void SaveData()
        {
            Session["汇总表.QueryParam.Data"] = TermList;
        }

        private void LoadData()
        {
            TermList = Session["汇总表.QueryParam.Data"] as DataTable;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!IsPostBack)
            {
                // The config key joins a fixed prefix with the ElementName query value, so each
                // element keeps its own list.
                TermList = Client.GetCurrentUserConfig("汇总表.自定义条件." + Request.QueryString["ElementName"]) as DataTable;
                if (TermList == null)
                {
                    TermList = new DataTable();
                    TermList.Columns.Add("左括号", typeof(string));
                    TermList.Columns.Add("指标", typeof(string));
                    TermList.Columns.Add("运算符", typeof(string));
                    TermList.Columns.Add("值", typeof(string));
                    TermList.Columns.Add("右括号", typeof(string));
                    TermList.Columns.Add("逻辑", typeof(string));
                    // The default row has empty fields and "并且" as its logic word, the same values
                    // btnAddTerm_Click uses.
                    TermList.Rows.Add(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "并且");
                }

                dtlTerm.DataSource = TermList;
                dtlTerm.DataBind();

                SaveData();
            }
            else
            {
                LoadData();

                // Passing false keeps incomplete rows, so rows still being filled in survive add
                // and delete postbacks.
                GetTermControlData(false);
            }
        }

        protected override void OnUnload(EventArgs e)
        {
            base.OnUnload(e);

            // Saving at unload stores the table as the handlers left it, so the next postback's
            // LoadData sees added or deleted rows.
            SaveData();
        }

        private void GetTermControlData(bool bDeleteEmptyRow)
        {
            ArrayList emptyRowList = new ArrayList();

            // Clear empties the rows but keeps the columns, and the rows are rebuilt in repeater
            // order so row index matches item index.
            TermList.Clear();
            foreach (RepeaterItem item in dtlTerm.Items)
            {
                DropDownList cmbLeftBracket = item.FindControl("cmbLeftBracket") as DropDownList;
                DropDownList cmbRightBracket = item.FindControl("cmbRightBracket") as DropDownList;
                DropDownList cmbColumnName = item.FindControl("cmbColumnName") as DropDownList;
                DropDownList cmbOperator = item.FindControl("cmbOperator") as DropDownList;
                TextBox edtValue = item.FindControl("edtValue") as TextBox;
                DropDownList cmbLogic = item.FindControl("cmbLogic") as DropDownList;
                DataRow row = TermList.NewRow();
                row["左括号"] = cmbLeftBracket.SelectedValue;
                row["右括号"] = cmbRightBracket.SelectedValue;
                row["指标"] = cmbColumnName.SelectedValue;
                row["运算符"] = cmbOperator.SelectedValue;
                row["值"] = edtValue.Text;
                row["逻辑"] = cmbLogic.SelectedValue;
                TermList.Rows.Add(row);
                // A row is incomplete when its column or operator is unset, or when a column is
                // set, the value is empty and the operator is "包含". For example, column chosen,
                // operator "包含" and an empty value drops the row on OK, while any other operator
                // with an empty value keeps it.
                if (cmbColumnName.SelectedValue == string.Empty || cmbOperator.SelectedValue == string.Empty ||
                    (cmbColumnName.SelectedValue != string.Empty && edtValue.Text == string.Empty && (cmbOperator.SelectedValue == "包含" || cmbOperator.SelectedValue == string.Empty)))
                    emptyRowList.Add(row);
            }
            // The rebuilt rows are in Added state, so Delete removes them from the table outright.
            if (bDeleteEmptyRow)
            {
                foreach (DataRow row in emptyRowList)
                {
                    row.Delete();
                }
            }
        }

        public void btnOk_Click(object sender, EventArgs e)
        {
            GetTermControlData(true);
            // Commits the table's row states before it is written to user config.
            TermList.AcceptChanges();

            Client.SetCurrentUserConfig("汇总表.自定义条件." + Request.QueryString["ElementName"], TermList);

            ModalOk();
        }

        public void btnCancel_Click(object sender, EventArgs e)
        {
            ModalCancel();
        }

        protected void btnDeleteTerm_Click(object sender, EventArgs e)
        {
            // Only the last row is removed; on an empty table nothing happens and the rebind shows
            // no items.
            if (TermList.Rows.Count > 0)
                TermList.Rows[TermList.Rows.Count - 1].Delete();

            dtlTerm.DataSource = TermList;
            dtlTerm.DataBind();
        }

        protected void dtlTerm_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            HtmlInputButton btn = e.Item.FindControl("btnList") as HtmlInputButton;
            // The row's list button calls a client function with the value textbox's client id,
            // which is passed through StringFunction.SignStr.
            btn.Attributes["onclick"] = "btnList_onclick(" +
                StringFunction.SignStr(e.Item.FindControl("edtValue").ClientID) +
                ");";
        }

        protected void btnAddTerm_Click(object sender, EventArgs e)
        {
            DataRow row = TermList.NewRow();
            row["左括号"] = string.Empty;
            row["指标"] = string.Empty;
            row["运算符"] = string.Empty;
            row["值"] = string.Empty;
            row["右括号"] = string.Empty;
            row["逻辑"] = "并且";
            TermList.Rows.Add(row);

            dtlTerm.DataSource = TermList;
            dtlTerm.DataBind();
        }

        public DataTable ColumnList
        {
            get
            {
                DataTable tableRet = new DataTable();
                tableRet.Columns.Add("名称", typeof(string));

                // The element's parameters give a data source serial number, which selects the
                // source row whose "取数SQL" bytes hold the query text.
                DataSet ds = Client.GetElementParam(Request.QueryString["ElementName"]);
                DataTable tableConfig = Client.GetDataTable(
                    "select * from 汇总数据源 where 流水号 = " + StringFunction.SignStr(ds.Tables["参数"].Rows[0]["数据源流水号"].ToString()));
                string sqlText = StringFunction.BytesToString(tableConfig.Rows[0]["取数SQL"] as Byte[]);

                // "where 1=2" returns no rows but still yields the query's column schema, so only
                // the column names are read.
                DataTable table = Client.GetDataTable("select * from (" + sqlText + ") Columns where 1=2");

                // The leading empty entry gives an unset column choice, which GetTermControlData
                // treats as incomplete.
                tableRet.Rows.Add(string.Empty);
                foreach (DataColumn column in table.Columns)
                {
                    tableRet.Rows.Add(column.ColumnName);
                }

                return tableRet;
            }
        }
    }
}
