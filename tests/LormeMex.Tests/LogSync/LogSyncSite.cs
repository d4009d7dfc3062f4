using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using LormeMex.Public;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using P.Data;
using Xunit;

namespace LormeMex.Tests.LogSync
{
    // The log tests share the second site's database and the sync parameters, so they run one
    // after another.
    [CollectionDefinition("LogSync")]
    public class LogSyncCollection
    {
    }

    // What the log tests share: the second site (project teldarel2 of App_Data/Project.config, on
    // database LORMEMEX_DB + "b", which scripts/start.sh makes), users of their own on both
    // databases, logged changes and SOAP calls.
    internal static class LogSyncSite
    {
        public const string SecondProject = "teldarel2";
        static readonly string SecondConnectionString = Db.ConnectionString.Replace(";Username=", "b;Username=");

        // The default project's database (ASecond false) or the second project's.
        public static DbHelp Open(bool ASecond)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory("SqlServerStandIn");
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = ASecond ? SecondConnectionString : Db.ConnectionString;
            conn.Open();
            return new DbHelp(factory, conn, conn.BeginTransaction(), new System.Collections.Hashtable());
        }

        public static object Scalar(bool ASecond, string ASQL)
        {
            DbHelp help = Open(ASecond);
            try { return help.GetSqlFun(ASQL); }
            finally { Db.Close(help); }
        }

        public static void Commit(bool ASecond, string ASQL)
        {
            DbHelp help = Open(ASecond);
            help.ExecuteSql(ASQL);
            help.DbTransaction.Commit();
            help.DbConnection.Close();
        }

        // A user with the log elements' role (系统管理) and 公共 (its tasks), on both databases.
        public static string NewUser()
        {
            string name = "log" + Guid.NewGuid().ToString("N").Substring(0, 8);
            foreach (bool second in new[] { false, true })
                Commit(second, "insert into n_user (Name, Password, DeptCode, Category, Enable) values ('" + name + "', 'pw', '000000000000', 'T', '1')\n" +
                               "insert into n_userrole (UserName, RoleName) values ('" + name + "', '系统管理')\n" +
                               "insert into n_userrole (UserName, RoleName) values ('" + name + "', '公共')");
            return name;
        }

        // Drops the user with its tasks and messages, and the 行业代码 rows and logs of ACodes.
        public static void Clean(string AUser, params string[] ACodes)
        {
            string codes = "'" + string.Join("', '", ACodes) + "'";
            foreach (bool second in new[] { false, true })
                Commit(second, "delete from 行业代码表 where 代码 in (" + codes + ")\n" +
                               "delete from n_log where 单据 = '行业代码表' and 主键值 in (" + codes + ")\n" +
                               "delete from 日志导入错误清单 where 用户 = '" + AUser + "'\n" +
                               "delete from n_MessageProcess where 消息流水号 in (select 流水号 from n_message where 接收人 = '" + AUser + "')\n" +
                               "delete from n_message where 接收人 = '" + AUser + "'\n" +
                               "delete from n_task where 发起人 = '" + AUser + "'\n" +
                               "delete from n_userconfig where UserName = '" + AUser + "'\n" +
                               "delete from n_userrole where UserName = '" + AUser + "'\n" +
                               "delete from n_user where Name = '" + AUser + "'");
        }

        // The state of the user's 日志导入 task, once it is 完成 or after 30 s.
        public static object WaitForImport(bool ASecond, string AUser)
        {
            object status = null;
            for (int i = 0; i < 300 && !"完成".Equals(status); i++)
            {
                Thread.Sleep(100);
                status = Scalar(ASecond, "select 状态 from n_task where 类型 = '日志导入' and 发起人 = '" + AUser + "'");
            }
            return status;
        }

        // Logs in to the second project as a user does: Default.aspx?ProjectName= opens its 登录.
        public static Browser LoginSecond(string AUser)
        {
            var b = new Browser();
            b.Get("/Default.aspx?ProjectName=" + SecondProject);
            b.PostBack("btnOk", new Dictionary<string, string> { { "edtUserName", AUser }, { "edtPassword", "pw" } });
            return b;
        }

        // An n_log row as SaveData writes it for a new 行业代码 (log pack format 1), or with AChange
        // for a change of its name; not yet exported.
        public static void LogCode(bool ASecond, string AUser, string ACode, string AName, bool AChange = false)
        {
            DataSet bill = new DataSet("行业代码表");
            DataTable t = bill.Tables.Add("行业代码表");
            t.PrimaryKey = new[] { t.Columns.Add("代码") };
            t.Columns.Add("名称");
            t.Rows.Add(ACode, AName);
            if (AChange)
            {
                bill.AcceptChanges();
                t.Rows[0]["名称"] = AName + "改";
            }
            DbHelp help = Open(ASecond);
            DataTable log = help.GetDataTable("select * from n_log where 1=2");
            log.TableName = "n_log";
            log.PrimaryKey = new[] { log.Columns["流水号"] };
            log.Rows.Add(Guid.NewGuid().ToString());
            log.Rows[0]["用户名称"] = AUser;
            log.Rows[0]["时间"] = DateTime.Now;
            log.Rows[0]["单据"] = "行业代码表";
            log.Rows[0]["主键值"] = ACode;
            log.Rows[0]["格式版本"] = "1";
            log.Rows[0]["内容"] = LogOperate.EncodeLogPack(bill);
            help.UpdateTable(log);
            help.DbTransaction.Commit();
            help.DbConnection.Close();
        }

        // Calls a service's Do over SOAP 1.1, in the session of ACookies; the answer's text.
        public static string Do(CookieContainer ACookies, string APath)
        {
            var request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Browser.BaseUrl), APath));
            request.CookieContainer = ACookies;
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers["SOAPAction"] = "\"http://tempuri.org/Do\"";
            byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><Do xmlns=\"http://tempuri.org/\" /></soap:Body></soap:Envelope>");
            using (var s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { response = (HttpWebResponse)ex.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
    }
}
