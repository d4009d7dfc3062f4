/*
 * Builds an Access .mdb file from Data and returns its bytes. A temp file seeded from
 * EmptyFileName or TemplateFile is opened over OLE DB. There, each table in Data is dropped if
 * present and then passed to UpdateTableStruct. Access automation then appends the schema-bearing
 * XML dump of Data into that database, and the file is read back into memory before both temp
 * files are deleted.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Data.Common;


namespace LormeMex.Public.AsyncTask
{
    public class AsyncExportMDBTask : AsyncExportTask
    {
        public byte[] TemplateFile = null;

        public string EmptyFileName = null;

        public AsyncExportMDBTask()
            : base()
        {
        }

        protected override byte[] AsyncExecute()
        {
            byte[] buffer = null;
            //path to .mdb file
            string filePath = System.IO.Path.GetTempFileName();

            //load empty file or template file
            if (TemplateFile == null)
            {
                // GetTempFileName has already created the file, so the copy must be allowed to
                // overwrite it.
                System.IO.File.Copy(EmptyFileName, filePath, true);
            }
            else
            {
                System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fs.Write(TemplateFile, 0, TemplateFile.Length);
                fs.Flush();
                fs.Close();
            }

            //path to xml temp file
            string xmlPath = System.IO.Path.GetTempFileName();
            FileStream xmlWriteStream = new System.IO.FileStream(xmlPath, FileMode.Create);
            StreamWriter xmlWriteWriter = new StreamWriter(xmlWriteStream, System.Text.Encoding.UTF8);

            this.Data.WriteXml(xmlWriteWriter, XmlWriteMode.WriteSchema);
            xmlWriteWriter.Flush();
            xmlWriteStream.Close();

            DbProviderFactory dbProviderFactory = DbProviderFactories.GetFactory("System.Data.OleDb");
            DbConnection dbConnection = dbProviderFactory.CreateConnection();
            // Connects through the Jet 4.0 OLE DB provider with Engine Type 5 to the temp file,
            // whose path is spliced in after passing through SignStr.
            dbConnection.ConnectionString = @"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Database Password=;Data Source=" + filePath.SignStr() + ";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider='Microsoft.Jet.OLEDB.4.0';Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False";
            dbConnection.Open();
            DbTransaction dbTransaction = dbConnection.BeginTransaction();
            P.Data.DbHelp dbHelp = new P.Data.DbHelp(dbProviderFactory, dbConnection, dbTransaction, new System.Collections.Hashtable());


            // Tables are matched by TableName, so a template table with the same name as a table
            // in Data is dropped before UpdateTableStruct runs.
            foreach (DataTable dt in this.Data.Tables)
            {
                //create tables in mdb
                if (dbHelp.HasTable(dt.TableName)) dbHelp.DropTable(dt.TableName);
                dbHelp.UpdateTableStruct(dt);
            }

            // The table changes are committed and the OLE DB connection is closed before Access
            // opens the same file.
            dbHelp.DbTransaction.Commit();
            dbHelp.DbConnection.Close();
            dbHelp.DbConnection.Dispose();
            


            //create app for import xml
            Microsoft.Office.Interop.Access.Application acApp = new Microsoft.Office.Interop.Access.ApplicationClass();

            try
            {
                
                // Low automation security lets Access open the file without prompting about
                // macros.
                acApp.AutomationSecurity = Microsoft.Office.Core.MsoAutomationSecurity.msoAutomationSecurityLow;
                acApp.OpenCurrentDatabase(filePath, false, "");
                // acAppendData adds the XML rows to the tables that already exist in the file
                // instead of creating new ones.
                acApp.ImportXML(xmlPath, Microsoft.Office.Interop.Access.AcImportXMLOption.acAppendData);


                acApp.CloseCurrentDatabase();
                acApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveAll);
            }
            catch (Exception)
            {
                // On failure the database is still closed and Access is quit before the exception
                // is rethrown.
                acApp.CloseCurrentDatabase();
                acApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveAll);

                throw;
            }
            acApp = null;

            //load mdb to data
            FileStream fsMDB = new System.IO.FileStream(filePath, System.IO.FileMode.Open);
            buffer = new Byte[fsMDB.Length];
            fsMDB.Read(buffer, 0, (int)fsMDB.Length);
            fsMDB.Close();

            System.IO.File.Delete(filePath);

            System.IO.File.Delete(xmlPath);

            return buffer;
        }
    }
}
