// Stand-in for Microsoft Office Access automation (the COM interop assemblies
// Microsoft.Office.Interop.Access and office.dll), which needs Access itself on Windows and cannot
// be had here. It holds only what LormeMex.Public calls (ClientBase.GetDataSetAsMDBUseOLE and
// AsyncExportMDBTask): open a database file, ImportXML appending the rows of a DataSet XML file
// (written with its schema) to the tables of the same names in that file, close, quit. The file is
// reached through the ADO.NET provider registered as "System.Data.OleDb" (the Jet stand-in), with
// a Jet connection string as the callers use; no Access process is started.
using System.Data;
using System.Data.Common;
using System.Text;

namespace Microsoft.Office.Core
{
    public enum MsoAutomationSecurity
    {
        msoAutomationSecurityLow = 1,
    }
}

namespace Microsoft.Office.Interop.Access
{
    using Microsoft.Office.Core;

    public enum AcImportXMLOption
    {
        acAppendData = 2,
    }

    public enum AcQuitOption
    {
        acQuitSaveAll = 1,
    }

    public interface Application
    {
        MsoAutomationSecurity AutomationSecurity { get; set; }
        void OpenCurrentDatabase(string filepath, bool Exclusive, string bstrPassword);
        void ImportXML(string DataSource, AcImportXMLOption ImportOptions);
        void CloseCurrentDatabase();
        void Quit(AcQuitOption Option);
    }

    public class ApplicationClass : Application
    {
        private string FCurrentDatabase;

        public MsoAutomationSecurity AutomationSecurity { get; set; }

        public void OpenCurrentDatabase(string filepath, bool Exclusive, string bstrPassword)
        {
            FCurrentDatabase = filepath;
        }

        /// <summary>
        /// Appends every row of the XML file's tables to the current database (acAppendData).
        /// </summary>
        public void ImportXML(string DataSource, AcImportXMLOption ImportOptions)
        {
            DataSet data = new DataSet();
            data.ReadXml(DataSource);

            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.OleDb");
            using (DbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = "Provider='Microsoft.Jet.OLEDB.4.0';Data Source='" + FCurrentDatabase.Replace("'", "''") + "';User ID=Admin;Password=;Mode=Share Deny None";
                conn.Open();
                DbTransaction tran = conn.BeginTransaction();
                foreach (DataTable table in data.Tables)
                {
                    StringBuilder fields = new StringBuilder();
                    StringBuilder values = new StringBuilder();
                    DbCommand cmd = conn.CreateCommand();
                    cmd.Transaction = tran;
                    foreach (DataColumn column in table.Columns)
                    {
                        fields.Append(fields.Length == 0 ? "" : ",").Append("[").Append(column.ColumnName).Append("]");
                        values.Append(values.Length == 0 ? "?" : ",?");
                        DbParameter parameter = cmd.CreateParameter();
                        parameter.ParameterName = "@p" + cmd.Parameters.Count;
                        cmd.Parameters.Add(parameter);
                    }
                    cmd.CommandText = "insert into [" + table.TableName + "] (" + fields + ") values (" + values + ")";
                    foreach (DataRow row in table.Rows)
                    {
                        for (int i = 0; i < table.Columns.Count; i++)
                            cmd.Parameters[i].Value = row[i];
                        cmd.ExecuteNonQuery();
                    }
                }
                tran.Commit();
            }
        }

        public void CloseCurrentDatabase()
        {
            FCurrentDatabase = null;
        }

        public void Quit(AcQuitOption Option)
        {
            FCurrentDatabase = null;
        }
    }
}
