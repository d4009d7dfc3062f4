/*
 * Imports lines from an uploaded text file into the database table named in the "参数" table, after
 * a first load that builds two grids from that table's column structure and the "指标设置" rows. One
 * grid holds the editable values of "参数指标" rows. The other lists every remaining column with an
 * enable flag and an order number (序号). Key column names are cached in session so postbacks reuse
 * them. The import handler maps each line's fields onto the enabled columns in 序号 order, adds
 * automatic and user-entered values, and loads the rows into a uniquely named staging table. It
 * then either replaces matching target rows or lists the duplicates and stops. The column-grid
 * buttons rebuild that grid from its posted state through GetColumns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using LormeMex.WebBase;
using LormeMex.Public;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using P.Data;
using P;
using ASP;

public partial class LormeMexWeb_www_modules_文本数据导入 : ModuleBase
{
    /// <summary>
    /// Filled from the IsKey flags on first load and restored from session on postback; it supplies
    /// both the staging table's key and the SQL join condition used to detect duplicates.
    /// </summary>
    private List<string> PrimaryKeys=new List<string>();
    /// <summary>
    /// Keyed on ColumnName so Rows.Find can fetch a column's ColumnSize by name during the length
    /// check in btnImport_Click.
    /// </summary>
    protected DataTable StructTable;
    protected global_asax ApplicationInstance
    {
        get
        {
            return (global_asax)this.Context.ApplicationInstance;
        }
    }
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }
    #region Page_Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, because the import handler needs StructTable
        // even though the grids are only built on first load.
        StructTable = Client.GetColumnStruct("select * from " + Params.Tables["参数"].Rows[0]["表名"].ToString());
        StructTable.PrimaryKey = new DataColumn[] { StructTable.Columns["ColumnName"] };

        if (!Page.IsPostBack)
        {
            //定义表格的名称
            tdElementName.InnerText = ElementName;
            //参数
            lbl表名.Text = Params.Tables["参数"].Rows[0]["表名"].ToString();

            // Both views are sorted by 名称 so that Find can look up a column name; a column found
            // in either view is left out of the column grid.
            DataView dv自动赋值 = new DataView(Params.Tables["指标设置"], "类别='自动赋值'", "名称", DataViewRowState.CurrentRows);
            DataView dv参数指标 = new DataView(Params.Tables["指标设置"], "类别='参数指标'", "名称", DataViewRowState.CurrentRows);

            //自动赋值表
            DataTable dt自动赋值 = new DataTable();
            dt自动赋值.Columns.Add("名称", typeof(string));
            dt自动赋值.Columns.Add("值", typeof(string));
            dt自动赋值.Columns.Add("注释", typeof(string));

            //把dataview的值放到自动赋值表
            foreach (DataRowView drv in dv参数指标)
            {
                // Only "参数指标" rows reach the editable grid, with their 值 passed through
                // Client.ComputeExpress first; "自动赋值" rows stay hidden and are applied per row at
                // import time.
                dt自动赋值.Rows.Add(new object[] 
                { 
                    drv["名称"],
                    Client.ComputeExpress(drv["值"].SafeToString()),
                    drv["注释"] 
                });
            }
            //绑定dbg用户录入指标
            dbg用户录入指标.DataSource = dt自动赋值;
            dbg用户录入指标.DataBind();


            //填充管理字段表：自动赋值指标不显示出来
            DataTable dt管理字段表 = new DataTable();
            dt管理字段表.Columns.Add("启用", typeof(bool));
            dt管理字段表.Columns.Add("序号", typeof(string));
            dt管理字段表.Columns.Add("名称", typeof(string));
            dt管理字段表.Columns.Add("类型", typeof(string));
            dt管理字段表.Columns.Add("大小", typeof(Int32));
            dt管理字段表.Columns.Add("注释", typeof(string));
            //找出主键
            PrimaryKeys.Clear();
            // Numbers advance through StringFunction.IncString only when a column gets a grid row,
            // so excluded columns leave no gaps in the sequence.
            string s新序号 = "001";
            for (int i = 0; i < StructTable.Rows.Count; i++)
            {
                // Key detection covers every column, including those excluded from the grid, so an
                // auto-assigned key still takes part in duplicate matching.
                if (StructTable.Rows[i]["IsKey"].SafeToBool()) 
                {
                    PrimaryKeys.Add( StructTable.Rows[i]["ColumnName"].ToString());
                }

                //如果在自动赋值或参数指标表中找不到该字段
                if (dv自动赋值.Find(StructTable.Rows[i]["ColumnName"]) == -1
                    &&
                    dv参数指标.Find(StructTable.Rows[i]["ColumnName"]) == -1
                    )
                {
                    DataRow dr = dt管理字段表.NewRow();
                    dr["序号"] = s新序号;
                    dr["启用"] = true;                    
                    s新序号 = StringFunction.IncString(s新序号);

                    dr["名称"] = StructTable.Rows[i]["ColumnName"];
                    // Maps the type name: String gives 字符串, DateTime gives 日期, and Int32, Double,
                    // Decimal or Single give 数值; any other type, such as System.Int64, is shown by
                    // its full name.
                    if (StructTable.Rows[i]["DataType"].ToString() == typeof(System.String).ToString())
                    {
                        dr["类型"] = "字符串";
                    }
                    else if (StructTable.Rows[i]["DataType"].ToString() == typeof(System.DateTime).ToString())
                    {
                        dr["类型"] = "日期";
                    }
                    else if (StructTable.Rows[i]["DataType"].ToString() == typeof(System.Int32).ToString()
                || StructTable.Rows[i]["DataType"].ToString() == typeof(System.Double).ToString()
                || StructTable.Rows[i]["DataType"].ToString() == typeof(System.Decimal).ToString()
                || StructTable.Rows[i]["DataType"].ToString() == typeof(System.Single).ToString())
                    {
                        dr["类型"] = "数值";
                    }
                    else
                    {
                        dr["类型"] = StructTable.Rows[i]["DataType"].ToString();
                    }
                    dr["大小"] = StructTable.Rows[i]["ColumnSize"];
                    // Relies on "指标设置" having a primary key on 名称 and a row for each listed
                    // column, since the comment is read from the found row directly.
                    dr["注释"] = Params.Tables["指标设置"].Rows.Find(dr["名称"])["注释"];
                    dt管理字段表.Rows.Add(dr);
                }
            }
            //绑定dbgColumns
            dbgColumns.DataSource = dt管理字段表;
            dbgColumns.DataBind();

            //绑定data
            RefreshData();

            Session["文本数据导入.PrimaryKeys"] = PrimaryKeys;

        }
        else
        {
            // If the session value is missing, the list is rebuilt from StructTable exactly as on
            // first load and stored again.
            PrimaryKeys = Session["文本数据导入.PrimaryKeys"] as List<string> ;
            if (PrimaryKeys == null)
            {
                PrimaryKeys = new List<string>();
                foreach (DataRow drKey in StructTable.Rows)
                {
                    if (drKey["IsKey"].SafeToBool())
                    {
                        PrimaryKeys.Add(drKey["ColumnName"].ToString());
                    }
                }
                Session["文本数据导入.PrimaryKeys"] = PrimaryKeys;
            }
        }
    }

    
    

    #endregion
    #region RefreshData
    private void RefreshData()
    {


            // The 数据范围 parameter is a SQL condition appended after "where"; when it is empty, the
            // manageable count simply equals the total.
            lbl总记录数.Text = Client.GetSqlFun("select count(*) from " + lbl表名.Text).SafeToString();
            //按照设定显示记录数
            if (Params.Tables["参数"].Rows[0]["数据范围"].SafeToString() != string.Empty)
            {
                lbl可管理记录.Text = Client.GetSqlFun("select count(*) from " + lbl表名.Text + " where " + Params.Tables["参数"].Rows[0]["数据范围"].ToString()).SafeToString();
            }
            else //没有设定全部,显示所有的
            {
                lbl可管理记录.Text = lbl总记录数.Text;
            }
    }
    #endregion
    #region btnClear_Click
    protected void btnClear_Click(object sender, EventArgs e)
    {
        //按照设定是全部或局部清空
        if (Params.Tables["参数"].Rows[0]["数据范围"].SafeToString() != string.Empty)
        {
            // Uses the same 数据范围 condition as RefreshData, so the rows deleted are the ones
            // counted as 可管理记录.
            Client.ExecuteSql("delete from " + lbl表名.Text + " where " + Params.Tables["参数"].Rows[0]["数据范围"].ToString());
        }
        else //没有设定范围,清空所有的
        {
            Client.ExecuteSql("delete from " + lbl表名.Text);
        }
        RefreshData();
    }
    #endregion
    #region btnImport_Click
    /// <summary>
    /// Builds the whole import in memory first; the database is touched only after every non-empty
    /// line has been parsed and validated.
    /// </summary>
    protected void btnImport_Click(object sender, EventArgs e)
    {
        
        //自动赋值
        DataView dv自动赋值 = new DataView(Params.Tables["指标设置"], "类别='自动赋值'", "名称", DataViewRowState.CurrentRows);
        //指标设置
        DataView dv指标设置 = new DataView(Params.Tables["指标设置"], "类别='参数指标'", "名称", DataViewRowState.CurrentRows);
        //选择的 管理字段设置
        DataView dv用户设置 = new DataView(GetColumns(), "启用=1", "序号", DataViewRowState.CurrentRows);

        //得到空的字段表
        DataTable dtTemp = Client.GetDataTable("select * from " + lbl表名.Text + " where 1=2");

        
        // "where 1=2" returns no rows but gives dtTemp the target table's schema; the staging name
        // is "T" plus a 32-digit hex GUID, so each import gets its own table.
        string tableName = "T" + Guid.NewGuid().ToString("N");
        dtTemp.TableName = tableName;
        List<DataColumn> PKs = new List<DataColumn>();
        foreach(string s in PrimaryKeys)
        {
			 // Setting the key on dtTemp means two file lines with the same key raise an error in
			 // Rows.Add, which is caught and reported with the second line's number.
			 PKs.Add(dtTemp.Columns[s]);
		}
        dtTemp.PrimaryKey =PKs.ToArray();
        
        //读入文件
        using (StreamReader sr = new StreamReader(up文件.PostedFile.InputStream, Encoding.GetEncoding("gb2312")))
        {
			
		    try
	        {
		    
	        	int InLine=0;
            	while (sr.Peek() >= 0)
	            {
                	InLine++;
		            //读入一行，如果不为空，转为数组，校验
	                string s = sr.ReadLine();
        	        // Blank lines are skipped but still counted in InLine, so reported line
        	        // numbers match the file.
        	        if (s != string.Empty)
	                {
        	            //按照定界符转换为数组
	                    List<string> sList = StringFunction.DeCommaText(s);
	                    try
	                    {
							DataRow dr = dtTemp.NewRow();
							// Field j goes to the j-th enabled column in 序号 order; if a line
							// splits into three fields and two columns are enabled, the third
							// field is ignored. With fewer fields than enabled columns, sList[j]
							// throws and the line is reported.
							int j = 0;
        	                foreach (DataRowView drv in dv用户设置)
	                        {
	                            if (sList[j] == string.Empty)
	                            {
	                                dr[drv["名称"].ToString()] = DBNull.Value;
	                            }
	                            else
	                            {
	                                dr[drv["名称"].ToString()] = sList[j];
	                            }
	                                j++;
	                            //如果该列的类型是字符串，查看每一行的长度
	                             if (dtTemp.Columns[drv["名称"].ToString()].DataType == typeof(System.String)
	                                  && StringFunction.LenB(dr[drv["名称"].ToString()])  > (int)StructTable.Rows.Find(drv["名称"].ToString())["ColumnSize"]
	                                )
	                            {
            	                    // The byte length from StringFunction.LenB is compared with
            	                    // the column's ColumnSize; one over-long value aborts the
            	                    // whole import.
            	                    throw new Exception("字段:["+drv["名称"].ToString()+"]的内容:"+dr[drv["名称"].ToString()].ToString()+" 超长");
	                            }
	                                
	                                
	                        }
                            //装入自动数据
                            foreach (DataRowView drv in dv自动赋值)
                            {
                                // Auto values overwrite any file value for the same column; after
                                // Client.ConvertSQL, the date, time and GUID placeholders are
                                // replaced, and each row gets its own GUID.
                                dr[drv["名称"].ToString()] = 
                                    Client.ConvertSQL (drv["值"].ToString (),true)
                                    .Replace("{$$系统日期}", DateTime.Today.ToString())
                                    .Replace("{$$系统时间}", DateTime.Now.ToString())
                                    .Replace("{$$GUID}", Guid.NewGuid().ToString("N").ToUpper());
                            }
                            
                            
                            //装入用户录入的指标
                            foreach (GridViewRow gvThis in dbg用户录入指标.Rows)
                            {
                                // User-entered values are applied last, so they override both file
                                // fields and auto values of the same name, and every row gets the
                                // same text.
                                dr[((Label)gvThis.FindControl("lbl名称")).Text] = ((TextBox)gvThis.FindControl("edt值")).Text;
                                
                            }
	                        dtTemp.Rows.Add(dr);
                            
                            
                        }
                        catch (Exception ex)
                        {
                            // Returning here happens before the staging table is created, so a bad
                            // line leaves the database unchanged.
                            ShowErrorMessage(string.Format("第{0}行数据错误：\n{1}\n详细信息：\n{2}", InLine, s, ex.Message));
                            return;
                        }
                    }
                }
		    }
		    finally
		    {
			    if(sr!=null)
	            {
	            	sr.Dispose();
	            }
            }
            //创建临时表，并把数据拷贝入临时表
            Client.UpdateDataTableStruct(dtTemp);
            //覆盖导入时先删除重复的记录再导入，否则检查是否有重复的记录
            {
                //把SQL连接转为SQLCONN
                DbHelp help = Client.ReadyDbHelp();
				        

                                    // On SQL Server the rows go in through SqlBulkCopy inside
                                    // help's transaction, committing even when dtTemp is empty and
                                    // rolling back and rethrowing on failure; other connections
                                    // use Client.UpdateDataTable.
                                    if(help.DbConnection is System.Data.SqlClient.SqlConnection){
                                 
                //bulk copy
                        SqlBulkCopy sbc = new SqlBulkCopy(
                            help.DbConnection as SqlConnection,
                            SqlBulkCopyOptions.Default, 
                        
                            help.DbTransaction as SqlTransaction);
                        try
                        {
                            if (dtTemp.Rows.Count > 0)
                            {
                                sbc.DestinationTableName = tableName;
                                sbc.WriteToServer(dtTemp);
                            }
                            help.DbTransaction.Commit();
                        }
                        catch
                        {
                            help.DbTransaction.Rollback();
                            throw;
                        }
                         
					                    }
					                   else
					                   {
					                   	Client.UpdateDataTable(dtTemp);
					                   }
                help.DbConnection.Close();
                string s局部 = string.Empty;
                foreach (string s in PrimaryKeys)
                {
                	// With keys ID and 年, target X and staging Tabc, this yields " and
                	// Tabc.ID=X.ID and Tabc.年=X.年", and the leading " and " is cut off below.
                	s局部=s局部+" and "+tableName+"."+s+"="+lbl表名.Text+"."+s;
                }
                //去除最前面的 and，没有主键时不匹配任何记录
                s局部 = s局部.Length > 0 ? s局部.Substring(5) : "1=0";
                if (chk覆盖导入.Checked)
                {
                    // Overwrite mode deletes every target row whose key matches a staging row,
                    // inserts all staging rows and drops the staging table in one batch.
                    Client.ExecuteSql("delete from "+lbl表名.Text +" where exists (select 1 from "+tableName+" where "+s局部+")"
            + "\r\n                         Go\r\n                         insert into "+lbl表名.Text +"\r\n                         select * from " +tableName
            + "\r\n                         go\r\n                         drop table "+tableName);
                //隐藏重复记录表格
                dbg重复的记录.Visible = false;
                GotoMessage ( "成功完成导入操作,共有"+dtTemp.Rows.Count.ToString()+"条记录被导入");
                }
                else
                {
                DataTable dtRf;
                //检查是否有重复的记录
                dtRf = Client.GetDataTable(
                    "select * from " + lbl表名.Text 
                    + " where exists (select 1 from " + tableName
                    +" where "+s局部+")"
                    );
                // Any match stops the import: the matching target rows are shown and nothing is
                // inserted.
                if (dtRf.Rows.Count > 0)
                {
                    //有重复的记录
                     dbg重复的记录.DataSource = dtRf;
                     dbg重复的记录.DataBind();
                     dbg重复的记录.Visible = true;
                     ShowInfoMessage
                        (
                        "发现"+ dtRf.Rows.Count.ToString () +" 条记录重复,共有:"+dtTemp.Rows.Count .ToString ()+"条记录"
                        );
                    return;
                }
                else
                {
                    // With no key collisions, all staging rows are appended and the staging table
                    // is dropped.
                    Client.ExecuteSql("insert into "+lbl表名.Text +" select * from " +tableName
            + "\r\ngo\r\ndrop table "+tableName);
                    //成功插入
                    GotoMessage ( "成功完成导入操作,共有"+dtTemp.Rows.Count.ToString()+"条记录被导入");
                    
                }
                }
            }
        }
    }
    #endregion
    #region btn重排顺序_Click
    protected void btn重排顺序_Click(object sender, EventArgs e)
    {
        
            //得到表格值，调整序号后，重绑
        DataTable dt = GetColumns();
            string s新序号 = "001";
            // Enabled rows sort first, then by the current 序号 text; enabled 003 and 001 with
            // disabled 002 become 001, 002 and 003 in that order.
            foreach (DataRow dr in dt.Select("", "启用 desc,序号"))
            {
                dr["序号"] = s新序号;
                s新序号 = StringFunction.IncString(s新序号);
            }
            dbgColumns.DataSource = new DataView(dt,"","启用 desc,序号",DataViewRowState.CurrentRows);
            dbgColumns.DataBind();
    }
    #endregion

    #region GetColumns
    /// <summary>
    /// Rebuilds the column table from the posted grid, since the grid's source is not kept between
    /// requests; the import filters it with "启用=1" and orders it by 序号.
    /// </summary>
    private DataTable GetColumns()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("启用", typeof(bool));
        dt.Columns.Add("序号", typeof(string));
        dt.Columns.Add("名称", typeof(string));
        dt.Columns.Add("类型", typeof(string));
        dt.Columns.Add("大小", typeof(Int32));
        dt.Columns.Add("注释", typeof(string));
        // Keying on 名称 makes Rows.Add throw if the grid ever holds the same column name twice.
        dt.PrimaryKey = new DataColumn[] { dt.Columns["名称"] };
        foreach (GridViewRow gvRow in dbgColumns.Rows)
        {
            bool b启用 = ((CheckBox)gvRow.FindControl("chk启用")).Checked;
            string s序号 = ((TextBox)gvRow.FindControl("edt序号")).Text;
            // Cells 2 to 5 are bound columns holding name, type, size and comment; the comment is
            // HTML-decoded to undo the encoding of bound cell text.
            string s名称 = gvRow.Cells[2].Text;
            string s类型 = gvRow.Cells[3].Text;
            // The size cell must hold an integer, or int.Parse throws.
            Int32 iLen = int.Parse(gvRow.Cells[4].Text);
            string s注释 = Server.HtmlDecode(gvRow.Cells[5].Text);
            dt.Rows.Add(new object[] { b启用, s序号, s名称, s类型, iLen, s注释 });
        }
        return dt;
    }
    #endregion
    #region btn全不选_Click
    protected void btn全不选_Click(object sender, EventArgs e)
    {
        // Clears every enable flag but keeps the order numbers, so a later select-all restores the
        // same order.
        DataTable dt = GetColumns();
        foreach(DataRow dr in dt.Rows)
        {
            dr["启用"]=false;
        }
            dbgColumns.DataSource = dt;
            dbgColumns.DataBind();
    }
    #endregion
    #region btn全选_Click
    protected void btn全选_Click(object sender, EventArgs e)
    {
        
        // Sets every enable flag; order numbers stay as posted until the reorder button renumbers
        // them.
        DataTable dt = GetColumns();
        foreach(DataRow dr in dt.Rows)
        {
            dr["启用"]=true;
        }
            dbgColumns.DataSource = dt;
            dbgColumns.DataBind();
    }
    #endregion
}
