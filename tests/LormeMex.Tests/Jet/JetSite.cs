using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.RecordView;
using LormeMex.Tests.Site;
using P.Data;
using Xunit;

namespace LormeMex.Tests.Jet
{
    // What the Access and Excel file tests share: a user of 统计 who also reads messages and tasks
    // (公共), an Access file's table read through the provider the program uses for
    // System.Data.OleDb, and the file a finished task hands over.
    internal static class JetSite
    {
        public static RecordViewUser NewUser()
        {
            var u = new RecordViewUser();
            Db.Commit("insert into n_userrole (UserName, RoleName) values ('" + u.Name + "', '公共')");
            u.Browser.Login(u.Name, "pw");
            return u;
        }

        // Opens an Access file as the program does (DbHelp over the provider of System.Data.OleDb),
        // does AWork in it and hands back the file as it is then.
        public static byte[] OpenMdb(byte[] AFile, Action<DbHelp> AWork)
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, AFile);
            JetStandInModule.Register();
            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.OleDb");
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;
            conn.Open();
            try
            {
                DbHelp help = new DbHelp(factory, conn, conn.BeginTransaction(), new Hashtable());
                AWork(help);
                help.DbTransaction.Commit();
            }
            finally
            {
                conn.Close();
            }
            byte[] result = File.ReadAllBytes(path);
            File.Delete(path);
            return result;
        }

        // The file of the user's (only) task ATask, as 任务 hands it over when its message is read.
        public static byte[] TaskFile(RecordViewUser AUser, string ATask)
        {
            Assert.Equal("完成", BillSite.WaitForStatus("发起人 = '" + AUser.Name + "' and 任务名称 = '" + ATask + "'", "完成"));
            Browser b = AUser.Browser;
            b.Get(BillSite.MenuLinks(b)["短消息"]);
            b.Get(BillSite.RowLink(b, "未读", "阅读"));
            b.PostBack("btnDownMDB");
            return b.Body;
        }
    }
}
