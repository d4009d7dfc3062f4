/*
 * Runs a task's work on a background thread and reports the outcome through shared fields. Execute
 * starts Run, and Run calls the subclass's AsyncExecute. On success Run stores the returned bytes
 * in Result. On an exception it sets Error and puts the message and stack trace into Result as
 * UTF-8 bytes. It then raises OnCompleted. Callers should set fields and subscribe to OnCompleted
 * before calling Execute, because Run can finish at once.
 */
using System;
using System.Collections;
using System.Threading;

namespace LormeMex.Public.AsyncTask
{
    /// <summary>异步任务基类
    /// Execute 在后台线程中运行 AsyncExecute，完成后设置 Result(出错时 Error 为真，Result 为错误信息文本)
    /// 并触发 OnCompleted
    /// </summary>
    public class AsyncTaskBase
    {
        /// <summary>调用参数(流水号、UserName、DbHelp 等)
        /// </summary>
        public Hashtable CallParam = new Hashtable();

        /// <summary>执行是否出错
        /// </summary>
        public bool Error = false;

        /// <summary>执行结果；出错时为错误信息(UTF-8 文本)
        /// </summary>
        public byte[] Result = null;

        /// <summary>任务完成(无论成功与否)后触发
        /// </summary>
        public event EventHandler OnCompleted;

        public AsyncTaskBase()
        {
        }

        /// <summary>任务的实际工作，由子类实现
        /// </summary>
        protected virtual byte[] AsyncExecute()
        {
            // A task that does not override this completes with Result null and Error false.
            return null;
        }

        /// <summary>在后台线程中执行任务
        /// </summary>
        public void Execute()
        {
            Thread thread = new Thread(new ThreadStart(this.Run));
            // A background thread does not keep the process alive, so an unfinished task ends when
            // the application ends.
            thread.IsBackground = true;
            thread.Start();
        }

        private void Run()
        {
            try
            {
                this.Result = this.AsyncExecute();
                this.Error = false;
            }
            catch (Exception ex)
            {
                this.Error = true;
                this.Result = System.Text.Encoding.UTF8.GetBytes(ex.Message + "\r\n" + ex.StackTrace);
            }

            // Raised on the worker thread after Result and Error are set, so handlers can read
            // them directly.
            if (this.OnCompleted != null)
                this.OnCompleted(this, EventArgs.Empty);
        }
    }
}
