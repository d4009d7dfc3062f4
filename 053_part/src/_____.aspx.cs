/*
 * Code-behind for a bill page whose detail table Data.Tables["部门个体户明细"] is filled, exported and
 * shown from here, with the header values taken from MainRow. An upload first deletes every
 * existing detail row, then adds one row per line of a .csv/.txt file, per row of [Sheet1$] in an
 * .xls file, or per row of table [部门个体户] in an .mdb file, and stops at the first bad row. Export
 * copies the Empty.xls template beside the page, appends the detail rows through Jet OLE DB and
 * streams the file back. Another button streams an empty .mdb template. Saving in Add or Copy mode
 * upper-cases 登记机关代码.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using LormeMex.WebBase;
using LormeMex.Public;	
using P;
using System.IO;
using System.Data.OleDb;
using System.ComponentModel;
using System.Collections.Generic;

	public class LormeMexWeb_www_modules_部门个体户	: BillBase, System.Web.SessionState.IRequiresSessionState
	{
		protected System.Web.UI.HtmlControls.HtmlTableCell tdTitle;
		protected LormeMex.WebBase.WebControls.BillTextBox 登记机关代码;
		protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox2;
		protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox3;
		/// <summary>
		/// Shows the detail row count; Page_Load sets it on every request and a successful upload
		/// sets it again.
		/// </summary>
		protected System.Web.UI.WebControls.Label lbl记录数;
		protected System.Web.UI.WebControls.LinkButton btnDetail;
		protected System.Web.UI.WebControls.LinkButton btnExportExcel;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.LinkButton btnAccessEmpty;
		protected System.Web.UI.HtmlControls.HtmlInputFile upFile;
		protected System.Web.UI.WebControls.LinkButton btnUpFile;
		protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox4;
		protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox5;
		protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox6;
		protected System.Web.UI.WebControls.LinkButton LinkButton4;
		protected System.Web.UI.WebControls.LinkButton Linkbutton5;
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		/// <summary>
		/// Hides the base Profile with a typed view, casting Context.Profile on each access.
		/// </summary>
		protected new  DefaultProfile Profile
		{
			get
			{
				return (DefaultProfile)this.Context.Profile;
			} 
		} 
		/// <summary>
		/// Hides the base ApplicationInstance with the typed global application class.
		/// </summary>
		protected new  ASP.global_asax ApplicationInstance 
		{ 
			get
			{
				return (ASP.global_asax)this.Context.ApplicationInstance;
			} 
		} 
 

		protected void Page_Load(object sender, EventArgs e)
		{
			// Runs before the postback check, so the count is refreshed on postbacks too.
			lbl记录数.Text = Data.Tables["部门个体户明细"].Rows.Count.ToString();
			if (!IsPostBack)
			{
				// 编辑、浏览状态不能上传
				if (this.BillOperateType==BillOperateType.Edit||this.BillOperateType==BillOperateType.View)
				{
					upFile.Visible=false;
					btnUpFile.Enabled=false;
					return;
				}
				else
				{
					upFile.Visible=true;
					btnUpFile.Enabled=true;
				}
			}
		}

		protected void btnExportExcel_Click(object sender, System.EventArgs e)
		{
			// GetTempFileName creates an empty file, so the copy below must pass overwrite=true or
			// it would throw.
			string strTempFileName=Path.GetTempFileName();
			string TemplateFilePath=Path.Combine(Path.GetDirectoryName(this.Request.PhysicalPath),"Empty.xls");
			DataSet ds=new DataSet();
			// 复制模板文件
			File.Copy(TemplateFilePath,strTempFileName,true);
			OleDbConnection cn=new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+strTempFileName+";Extended Properties=\"Excel 8.0;\"");
			try
			{
				cn.Open();
				// With Jet's Excel driver the first row of Sheet1 supplies the column names, so
				// the template's header row must match the six names written below.
				OleDbCommand cmd=new OleDbCommand("SELECT * FROM [Sheet1$]", cn);
				OleDbDataAdapter da=new OleDbDataAdapter(cmd);
				da.Fill(ds);
				// The builder derives the INSERT used by Update from the SELECT; brackets quote
				// the non-ASCII column names.
				OleDbCommandBuilder cb=new OleDbCommandBuilder(da);
				cb.QuotePrefix="[";
				cb.QuoteSuffix="]";
				// 填充数据
                foreach (DataRow dr in Data.Tables["部门个体户明细"].Select())
				{
					DataRow newRow=ds.Tables[0].NewRow();
                    newRow["登记注册号"] = dr["登记注册号"];
                    newRow["单位名称"] = dr["单位名称"];
                    newRow["详细地址"] = dr["详细地址"];
                    newRow["联系人"] = dr["联系人"];
                    newRow["联系电话"] = dr["联系电话"];
                    newRow["备注"] = dr["备注"];

					ds.Tables[0].Rows.Add(newRow);
				}
				// Update inserts every added row into Sheet1; the connection is closed afterwards
				// so the file can be reopened for reading.
				da.Update(ds);
				cn.Close();
				using (FileStream sr=new FileStream(strTempFileName,FileMode.Open,FileAccess.Read))  
				{  
					// Reads the whole workbook into memory so the temp file can be deleted before
					// the bytes are sent.
					byte[] arrTemp=new byte[sr.Length];  
					sr.Read(arrTemp,0,(int)sr.Length);  
					sr.Close(); 
					File.Delete(strTempFileName);
					Response.ContentType="application/octet-stream";   
					Response.AppendHeader("Content-Disposition","attachment;filename=Export.xls;charset=utf8" );   
					Response.BinaryWrite(arrTemp);  
					Response.End();  
				}
			}
			catch (Exception)
			{
				cn.Close();
				throw;
			}
		}

		protected override void OnSaveQuery(CancelEventArgs e)
		{
			// The base handler runs first; the upper-casing below is applied whatever it set on e.
			// Example: "ab12" becomes "AB12".
			base.OnSaveQuery (e);
			// 新增、复制时登记机关代码转为大写
			if (this.BillOperateType==BillOperateType.Add||this.BillOperateType==BillOperateType.Copy)
			{
				this.MainRow["登记机关代码"]=this.MainRow["登记机关代码"].ToString().ToUpper ();
			}
		}
		#region 上传文件
		protected void btnUpFile_Click(object sender, System.EventArgs e)
		{
			// Runs before the detail table is cleared and refilled.
			GetBillData();
			string ErrorText=string.Empty;
			// 先清除现有数据
			foreach (DataRow dr in Data.Tables["部门个体户明细"].Select())
			{
				dr.Delete();
			}
			// The extension is lower-cased, so "DATA.XLS" takes the .xls branch; a name without an
			// extension gives "" and falls to default.
			switch (System.IO.Path.GetExtension(upFile.Value).ToLower())
			{
				case ".csv":
                case ".txt":
					// CSV格式文件
					using (StreamReader wr=new StreamReader(upFile.PostedFile.InputStream,System.Text.Encoding.GetEncoding("gb2312")))
					{
						int RowNo=0;
						while (wr.Peek()>=0)
						{
							RowNo++;
							string strRow=wr.ReadLine();
							// Fields are read by position: 0 登记注册号, 1 单位名称, 2 详细地址, 3 行政区划代码, 4
							// 联系人, 5 联系电话, 6 备注. A line with fewer than seven fields throws
							// ArgumentOutOfRangeException, which the catch reports with the raw
							// line.
							List<string> sl=P.StringFunction.DeCommaText(strRow);
							try
							{
                                if (sl[1] == string.Empty)
								{
									ErrorText+=string.Format("第{0}行数据错误，单位名称不能为空",RowNo);
									// break ends the whole read at the first bad line; rows added
									// before it stay in the table.
									break;								
								}									
								// 添加数据
								DataRow drNew=Data.Tables["部门个体户明细"].NewRow();
								drNew["主表流水号"]=MainRow["流水号"];
								// Format "N" gives 32 hex digits without hyphens.
								drNew["流水号"]=System.Guid.NewGuid().ToString("N");
								drNew["登记注册号"]=sl[0];
								drNew["单位名称"]=sl[1];
                                drNew["详细地址"] = sl[2];
                                // An empty region code falls back to the header's 登记机关行政区划代码. For
                                // example, fields "R1,Shop,Addr,,Li,123,x" take the header's code.
                                if (sl[3] == string.Empty)
                                {
                                    drNew["行政区划代码"] = MainRow["登记机关行政区划代码"];
                                }
                                else
                                {
                                    drNew["行政区划代码"] = sl[3];
                                }
                                drNew["联系人"] = sl[4];
                                drNew["联系电话"] = sl[5];
                                drNew["备注"] = sl[6];
								

								Data.Tables["部门个体户明细"].Rows.Add(drNew);
							}
							catch (Exception e1)
							{
								ErrorText+=string.Format("第{0}行数据错误：\n{1}\n详细信息：\n{2}\n",RowNo,strRow,e1.Message);
								break;
							}
						}
					}
					break;
				case ".xls":
					string strTempFileName=Path.GetTempFileName();
					// The upload is saved to disk because Jet opens workbooks by file path.
					upFile.PostedFile.SaveAs(strTempFileName);
					OleDbConnection cn=new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+strTempFileName+";Extended Properties=\"Excel 8.0;\"");
					try
					{
						DataSet ds=new DataSet();
						cn.Open();
						OleDbCommand cmd=new OleDbCommand("SELECT * FROM [Sheet1$]", cn);
						OleDbDataAdapter da=new OleDbDataAdapter(cmd);
						da.Fill(ds);
						int RowNo=0;
						// RowNo counts data rows after the header row, so row 1 is the first data
						// row.
						foreach (DataRow dr in ds.Tables[0].Rows)
						{
							RowNo++;
							try
							{
								// SafeToString is used so a DBNull cell can be compared with
								// string.Empty.
								if (OftenFunction.SafeToString(dr["单位名称"])==string.Empty)
								{
									ErrorText+=string.Format("第{0}行数据错误，单位名称不能为空\n",RowNo);
									break;								
								}
								// 添加数据
								DataRow drNew=Data.Tables["部门个体户明细"].NewRow();
								drNew["主表流水号"]=MainRow["流水号"];
								drNew["流水号"]=System.Guid.NewGuid().ToString("N");
                                drNew["登记注册号"] = dr["登记注册号"];
                                drNew["单位名称"] = dr["单位名称"];
                                drNew["详细地址"] = dr["详细地址"];
                                if (OftenFunction.SafeToString(dr["行政区划代码"]) == string.Empty)
                                {
                                    drNew["行政区划代码"] = MainRow["登记机关行政区划代码"];
                                }
                                else
                                {
                                    drNew["行政区划代码"] = dr["行政区划代码"];
                                }
                                drNew["联系人"] = dr["联系人"];
                                drNew["联系电话"] = dr["联系电话"];
                                drNew["备注"] = dr["备注"];

                                Data.Tables["部门个体户明细"].Rows.Add(drNew);
							}
							catch (Exception e1)
							{
								ErrorText+=string.Format("第{0}行数据错误：\n详细信息：\n{1}\n",RowNo,e1.Message);
								break;
							}

						}
						// Closed on success here and on failure in the catch, which rethrows so
						// the page error handling sees the failure.
						cn.Close();
					}
					catch (Exception)
					{
						cn.Close();
						throw;
					}
					break;
				case ".mdb":
					string strTempFileNameMdb=Path.GetTempFileName();
					upFile.PostedFile.SaveAs(strTempFileNameMdb);
					// No Extended Properties are passed, so Jet opens the file as an Access
					// database.
					OleDbConnection cnMdb=new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+strTempFileNameMdb);
					try
					{
						DataSet dsMdb=new DataSet();
						cnMdb.Open();
						// The uploaded database must contain a table named [部门个体户] with the same
						// column names as the sheet import.
						OleDbCommand cmdMdb=new OleDbCommand("SELECT * FROM [部门个体户]", cnMdb);
						OleDbDataAdapter daMdb=new OleDbDataAdapter(cmdMdb);
						daMdb.Fill(dsMdb);
						int RowNo=0;
						foreach (DataRow dr in dsMdb.Tables[0].Rows)
						{
							RowNo++;
							try
							{
								if (OftenFunction.SafeToString(dr["单位名称"])==string.Empty)
								{
									ErrorText+=string.Format("第{0}行数据错误，单位名称不能为空\n",RowNo);
									break;								
								}
								// 添加数据
								DataRow drNew=Data.Tables["部门个体户明细"].NewRow();
								drNew["主表流水号"]=MainRow["流水号"];
								drNew["流水号"]=System.Guid.NewGuid().ToString("N");
                                drNew["登记注册号"] = dr["登记注册号"];
                                drNew["单位名称"] = dr["单位名称"];
                                drNew["详细地址"] = dr["详细地址"];
                                if (OftenFunction.SafeToString(dr["行政区划代码"]) == string.Empty)
                                {
                                    drNew["行政区划代码"] = MainRow["登记机关行政区划代码"];
                                }
                                else
                                {
                                    drNew["行政区划代码"] = dr["行政区划代码"];
                                }
                                drNew["联系人"] = dr["联系人"];
                                drNew["联系电话"] = dr["联系电话"];
                                drNew["备注"] = dr["备注"];

                                Data.Tables["部门个体户明细"].Rows.Add(drNew);
							}
							catch (Exception e1)
							{
                                ErrorText += string.Format("第{0}行数据错误：\n详细信息：\n{1}\n", RowNo, e1.Message);
								break;
							}

						}
						cnMdb.Close();
					}
					catch (Exception)
					{
						cnMdb.Close();
						throw;
					}
					break;
				default:
					ErrorText+="不正确的文件扩展名，只支持.csv .xls .mdb\n";
					break;
			}

			// Any error text suppresses the success message and leaves the count label unchanged,
			// although rows imported before the failure remain.
			if (ErrorText!=string.Empty)
			{
                ShowErrorMessage(ErrorText);
				return;
			}
            ShowInfoMessage("成功导入");
			// 更新列表
			lbl记录数.Text=Data.Tables["部门个体户明细"].Rows.Count.ToString();
		}
		#endregion

		protected void btnDetail_Click(object sender, System.EventArgs e)
		{
			// The session holds a reference to the live detail table, so the detail page sees this
			// page's current rows.
			Session["部门个体户.明细"]=Data.Tables["部门个体户明细"];
			// Type and key "0001" register the script only once per response; it opens Detail.aspx
			// in a new window on load.
			ClientScript.RegisterClientScriptBlock(typeof(string),"0001","window.open('Detail.aspx')",true);
		}

		/// <summary>
		/// The empty body replaces the base implementation, so the base class's version of this
		/// step does not run for this page.
		/// </summary>
		protected override void CreateWaitDiv()
		{
		
		}

		protected void btnAccessEmpty_Click(object sender, System.EventArgs e)
		{
            this.Response.ContentType = "application/octet-stream";
            this.Response.AppendHeader("Content-Disposition", "attachment;filename=empty.mdb;charset=GB2312");
            // The template is read from the mapped module folder returned for "部门个体户", not from
            // the page's own folder as in the export.
            FileStream fs = new FileStream(System.Web.HttpContext.Current.Server.MapPath(LormeMexPageBase.Client.GetWebModulePath("部门个体户")) + "\\Empty.mdb", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            byte[] fm = new byte[fs.Length];
            fs.Read(fm, 0, (int)fs.Length);
            fs.Close();
            this.Response.BinaryWrite(fm);
            // End stops page processing so nothing else is appended to the file bytes.
            this.Response.End ();
		}
	}
