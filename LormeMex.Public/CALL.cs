/*
 * Defines a serializable holder that describes a table query: database name, table name, key
 * fields and SQL text, each a plain get/set over a private field with no checks. Also declares a
 * delegate type that takes an AsyncCallTask and returns a byte array.
 */
namespace LormeMex.Public
{
    using System;
    using System.Data.OleDb;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using LormeMex.Public.AsyncTask;


    [Serializable]
    public class GetTableDefine
    {
        private string FTableName;
        private string[] FKeyFields;

        private string FDatabaseName;
        private string FSQL;

        public string DatabaseName
        {
            get { return FDatabaseName; }
            set { FDatabaseName = value; }
        }

        public string TableName
        {
            get { return FTableName; }
            set { FTableName = value; }
        }

        /// <summary>
        /// The array is stored and handed back as the same reference, so later changes to its
        /// elements by the caller show through here.
        /// </summary>
        public string[] KeyFields
        {
            get { return FKeyFields; }
            set { FKeyFields = value; }
        }

        public string SQL
        {
            get { return FSQL; }
            set { FSQL = value; }
        }

    }
  
    
	/// <summary>
	/// 远程调用异步回调函数的委托
	/// </summary>
	public delegate byte[] AsyncTaskCallBackDelegate(AsyncCallTask ATask);

}
