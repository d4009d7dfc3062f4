/*
 * Each task subclasses AsyncTaskBase and overrides AsyncExecute to produce the byte array the task
 * returns. The export task carries a DataSet in Data, and its Excel subclass renders the first
 * table as an HTML table through a DataGrid. The callback task passes itself to a caller-supplied
 * delegate and returns that delegate's bytes. Data or CallBackDelegate must be assigned before the
 * task executes.
 */
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using P.Data;

namespace LormeMex.Public.AsyncTask
{
    /// <summary>数据导出异步任务
    /// </summary>
    public class AsyncExportTask : AsyncTaskBase
    {
        /// <summary>
        /// Must be set before execution; the Excel subclass reads only Tables[0].
        /// </summary>
        public DataSet Data;

        /// <summary>
        /// 建立一个新的异步任务
        /// </summary>
        public AsyncExportTask()
            : base()
        { 
        }

        protected override byte[] AsyncExecute()
        {
            return base.AsyncExecute();
        }
    }

    public class AsyncExportExcelTask : AsyncExportTask
    {
        public AsyncExportExcelTask()
            : base()
        { 
        }
        protected override byte[] AsyncExecute()
        {
            byte[] Result=null;
            DataGrid dgGrid = new DataGrid();
            // Binding the table's default view keeps any sort or filter already set on it.
            dgGrid.DataSource = this.Data.Tables[0].DefaultView;
            dgGrid.AllowPaging = false;
            dgGrid.HeaderStyle.ForeColor = System.Drawing.Color.White;
            dgGrid.HeaderStyle.BackColor = System.Drawing.Color.FromName("#aaaadd");
            dgGrid.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
            dgGrid.HeaderStyle.Font.Bold = true;
            dgGrid.DataBind();
            MemoryStream MS=new MemoryStream();
            StreamWriter SW=new StreamWriter(MS);
            HtmlTextWriter htmlWrite = new HtmlTextWriter(SW);
            dgGrid.RenderControl(htmlWrite);
            // The writers are flushed inner to outer so that buffered text reaches the
            // MemoryStream before ToArray copies it.
            htmlWrite.Flush();
            SW.Flush();
            Result=MS.ToArray();
            return Result;
        }
    }

    /// <summary>
    /// 回调异步任务
    /// </summary>
    public class AsyncCallTask : AsyncTaskBase
    { 
        /// <summary>外部回调代理对象
        /// </summary>
        public AsyncTaskCallBackDelegate CallBackDelegate;

        /// <summary>
        /// 建立一个新的回调异步任务
        /// </summary>
        public AsyncCallTask()
            : base()
        { 
        }

        protected override byte[] AsyncExecute()
        {
            return this.CallBackDelegate(this); 
        }

        /// <summary>缺省操作数据库助手对象
        /// </summary>
        public DbHelp DbHelp
        { 
            get
            {
                // This is null when CallParam holds no DbHelp entry or holds another type, because
                // 'as' yields null on a mismatch.
                return this.CallParam["DbHelp"] as DbHelp;
            }
        }
    }
}
