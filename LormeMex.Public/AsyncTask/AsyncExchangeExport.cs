/*
 * Runs a data-exchange export on the background thread that AsyncTaskBase starts. The caller fills
 * Client, ExportStruct, ExportOption and DbHelp, whose connection already holds an open
 * transaction, and then calls Execute. AsyncExecute exports inside that transaction, then commits
 * or rolls back, and closes the connection on both paths. It returns the exported data set
 * compressed into a byte array, which the base class stores in Result.
 */
using System;
using System.Data;
using System.IO;
using P;
using P.Data;

namespace LormeMex.Public.AsyncTask
{
    /// <summary>
    /// 数据交换导出异步任务
    /// 依照 ExportStruct 和 ExportOption 导出数据，返回压缩的数据集(OftenFunction.CompressDataSet)，
    /// 即数据交换导入时上传的文件内容
    /// </summary>
    public class AsyncExchangeExport : AsyncTaskBase
    {
        public ClientBase Client;

        /// <summary>
        /// 要导出数据的元数据集合
        /// </summary>
        public DataSet ExportStruct;

        /// <summary>
        /// 导出使用的定义
        /// </summary>
        public DataSet ExportOption;

        /// <summary>
        /// 带事务的数据库连接,异步任务执行期间不要再使用该连接
        /// </summary>
        public DbHelp DbHelp;

        public AsyncExchangeExport()
            : base()
        {
        }

        protected override byte[] AsyncExecute()
        {
            DataSet data;
            try
            {
                // A failure here or in Commit reaches the catch, which rolls the transaction back
                // and rethrows, so Run records the message with Error set.
                data = DbHelp.ExportData(ExportStruct, ExportOption);
                DbHelp.DbTransaction.Commit();
            }
            catch (Exception)
            {
                DbHelp.DbTransaction.Rollback();
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the connection's life ends with this task and
                // callers must not use DbHelp again.
                DbHelp.DbConnection.Close();
            }

            MemoryStream ms = new MemoryStream();
            OftenFunction.CompressDataSet(data, ms);
            return ms.ToArray();
        }
    }
}
