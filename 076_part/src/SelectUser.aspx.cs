/*
 * Lets a user move people between a chosen list and a candidate list, starting from a
 * comma-separated name list in Session and handing the final choice back through Session. The
 * first request queries every user with their department, splits them into two tables of one
 * DataSet and keeps that DataSet in Session, and each postback takes it back from there. A row
 * command on either grid moves one row to the other table and rebinds both grids. OK stores the
 * chosen names as a comma-separated string, Cancel stores an empty string, and both then close the
 * window through a client script.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using LormeMex.Public;

    public partial class LormeMexWeb_www_modules__common_短消息_选择用户 : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the tables 选中用户 and 待选用户; every row move between them works on this DataSet.
        /// </summary>
        private DataSet Data;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //显示所有用户
                string sql = "select n_user.Name as 名称,n_dept.Code as 部门代码,n_dept.Name as 部门名称" +
                            " from n_user,n_dept where n_user.DeptCode = n_dept.Code order by n_user.DeptCode,n_user.Name";

               
                DataSet p = ClientBase.Current.GetDataSet(sql);
                // Keying the query result on 名称 lets Rows.Find look up each listed name, so names
                // must be unique among the returned users or setting the key fails.
                p.Tables[0].PrimaryKey = new DataColumn[] {p.Tables[0].Columns["名称"]};
                Data = new DataSet();
                DataTable tmp;

                //构建DataSet                   
                tmp = Data.Tables.Add("选中用户");
                tmp.Columns.Add("名称", typeof(string));
                tmp.Columns.Add("部门代码", typeof(string));
                tmp.Columns.Add("部门名称", typeof(string));
                // Only 选中用户 gets a key, used both to find listed names and to test which users are
                // already chosen.
                tmp.PrimaryKey = new DataColumn[] { tmp.Columns[0] };

                tmp = Data.Tables.Add("待选用户");
                tmp.Columns.Add("名称", typeof(string));
                tmp.Columns.Add("部门代码", typeof(string));
                tmp.Columns.Add("部门名称", typeof(string));

                //读取选中用户
                DataRow row;

                // The caller must store the name list under 选择用户.参数 before this page loads, or
                // ToString fails on null.
                string 列表 = Session["选择用户.参数"].ToString();

                // Names absent from the query result are dropped; for "A,X" with no user X, only A
                // is added.
                foreach (string one in 列表.Split(','))
                {
                    row = p.Tables[0].Rows.Find(one);
                    if (row != null)
                        Data.Tables["选中用户"].Rows.Add(new object[] {one,row["部门代码"],row["部门名称"]});
                }

                // Every queried user not already chosen becomes a candidate, so each user starts
                // in exactly one table.
                foreach (DataRow row1 in p.Tables[0].Rows)
                {
                    if (Data.Tables["选中用户"].Rows.Find(row1["名称"]) == null)
                    {
                        Data.Tables["待选用户"].Rows.Add(new object[] { row1["名称"], row1["部门代码"], row1["部门名称"] });
                    }
                }

                // Both views sort by 部门代码 then 名称, and the row commands rebuild that sort so grid
                // row indexes match view positions.
                dbg选中用户.DataSource = new DataView(Data.Tables["选中用户"], "", "部门代码,名称", DataViewRowState.CurrentRows);
                dbg待选用户.DataSource = new DataView(Data.Tables["待选用户"], "", "部门代码,名称", DataViewRowState.CurrentRows);

                dbg选中用户.DataBind();
                dbg待选用户.DataBind();

                Session["选择用户.数据"] = Data;

            }
            else
            {
                Data = Session["选择用户.数据"] as DataSet;

            }

        }

        protected void dbg待选用户_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            DataView view = new DataView(Data.Tables["待选用户"], "", "部门代码,名称", DataViewRowState.CurrentRows);
            // CommandArgument holds the grid row index set in dbg待选用户_RowDataBound; index 2 picks
            // the third displayed candidate.
            DataRow row = view[int.Parse(e.CommandArgument.ToString())].Row;
            Data.Tables["选中用户"].Rows.Add(row.ItemArray);
            row.Delete();
            // AcceptChanges drops the deleted row from the table instead of leaving it marked
            // Deleted.
            Data.AcceptChanges();
            dbg选中用户.DataSource = new DataView(Data.Tables["选中用户"], "", "部门代码,名称", DataViewRowState.CurrentRows);
            dbg待选用户.DataSource = new DataView(Data.Tables["待选用户"], "", "部门代码,名称", DataViewRowState.CurrentRows);
    
            dbg选中用户.DataBind();
            dbg待选用户.DataBind();
        }

        protected void dbg待选用户_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The link button must be the first control of the first cell; its CommandArgument
                // carries the row index to the RowCommand handler.
                LinkButton b = (LinkButton)e.Row.Cells[0].Controls[0];
                b.CommandArgument = e.Row.RowIndex.ToString();
            }
        }

        protected void dbg选中用户_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            DataView view = new DataView(Data.Tables["选中用户"], "", "部门代码,名称", DataViewRowState.CurrentRows);
            DataRow row = view[int.Parse(e.CommandArgument.ToString())].Row;
            Data.Tables["待选用户"].Rows.Add(row.ItemArray);
            row.Delete();
            Data.AcceptChanges();
            dbg选中用户.DataSource = new DataView(Data.Tables["选中用户"], "", "部门代码,名称", DataViewRowState.CurrentRows);
            dbg待选用户.DataSource = new DataView(Data.Tables["待选用户"], "", "部门代码,名称", DataViewRowState.CurrentRows);
       
            dbg选中用户.DataBind();
            dbg待选用户.DataBind();
        }

        protected void dbg选中用户_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // In this grid the link button is the first control of the fourth cell.
                LinkButton b = (LinkButton)e.Row.Cells[3].Controls[0];
                b.CommandArgument = e.Row.RowIndex.ToString();
            }
        }


        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Session["选择用户.结果"] = "";
            RegisterClientScriptBlock("SelectUser",
                "<script language=javascript>\r\n" +
                "        window.returnValue = false;\r\n" +
                 "        window.close();\r\n" +
                "       </script>");
        }
        protected void btnOk_Click(object sender, EventArgs e)
        {
            //组成用户名称列表
            string 名称 = string.Empty;

            foreach (DataRow row in Data.Tables["选中用户"].Rows)
            {
                // Names are joined in table row order, not screen order; chosen rows A then B give
                // "A,B," before the last comma is cut.
                名称 = 名称 + row["名称"].ToString() + ",";
            }

            // With nothing chosen the string stays empty and Substring is skipped, since a length
            // of -1 would fail.
            if (名称 != string.Empty)
                名称 = 名称.Substring(0, 名称.Length - 1);
            
            Session["选择用户.结果"] = 名称;
            
            RegisterClientScriptBlock("SelectUser", 
                "<script language=javascript>\r\n" +
                "        window.returnValue = true;\r\n" + 
                 "        window.close();\r\n" +
                "       </script>");

        }
    }
