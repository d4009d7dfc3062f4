using System;
using System.Diagnostics;
using System.Net;
using System.Threading;
using Xunit;

namespace LormeMex.Tests.LogSync
{
    // The NovaWebService services of project _common, called over SOAP at
    // modules/_common/<module>/<module>.asmx as 代理服务 calls a module's service.
    [Collection("LogSync")]
    public class ServiceTests
    {
        const string TestService = "/modules/_common/测试的服务/测试的服务.asmx";

        [Fact]
        public void TheTestServiceAnswersDoAfterItsWork()
        {
            var clock = Stopwatch.StartNew();
            Assert.Contains("<DoResponse xmlns=\"http://tempuri.org/\" />", LogSyncSite.Do(new CookieContainer(), TestService));
            Assert.True(clock.ElapsedMilliseconds >= 3000);
        }

        // 代理服务 logs in to _common with its account and calls each due 代理服务 row's module
        // service in the background; the call's end is logged and the row's 最后运行时间 set.
        [Fact]
        public void TheProxyServiceRunsTheDueModuleServiceAndLogsIt()
        {
            try
            {
                LogSyncSite.Commit(false, "update 代理服务 set 最后运行时间 = null where 流水号 = '测试的服务'");
                Assert.Contains("<DoResponse", LogSyncSite.Do(new CookieContainer(), "/modules/_common/代理服务/代理服务.asmx"));
                // The log row is written first, 最后运行时间 after it.
                object status = null, lastRun = null;
                for (int i = 0; i < 150 && (status == null || !(lastRun is DateTime)); i++)
                {
                    Thread.Sleep(100);
                    status = LogSyncSite.Scalar(false, "select 状态 from 代理服务_日志 where 服务流水号 = '测试的服务'");
                    lastRun = LogSyncSite.Scalar(false, "select 最后运行时间 from 代理服务 where 流水号 = '测试的服务'");
                }
                Assert.Equal("完成", status);
                // 测试的服务 takes three seconds.
                Assert.True((DateTime)LogSyncSite.Scalar(false, "select 结束时间 from 代理服务_日志 where 服务流水号 = '测试的服务'")
                            >= ((DateTime)LogSyncSite.Scalar(false, "select 开始时间 from 代理服务_日志 where 服务流水号 = '测试的服务'")).AddSeconds(3));
                Assert.IsType<DateTime>(lastRun);
            }
            finally
            {
                LogSyncSite.Commit(false, "delete from 代理服务_日志 where 服务流水号 = '测试的服务'\n" +
                                          "update 代理服务 set 最后运行时间 = null where 流水号 = '测试的服务'");
            }
        }

        // 获取系统文件清单 lists the site's files into 系统文件清单, at most once every 10 s in a session.
        [Fact]
        public void TheFileListServiceListsTheSiteFilesAtMostEveryTenSeconds()
        {
            const string path = "/modules/_common/获取系统文件清单/获取系统文件清单.asmx";
            var session = new CookieContainer();
            try
            {
                Assert.Contains("<DoResponse", LogSyncSite.Do(session, path));
                Assert.Equal(1, LogSyncSite.Scalar(false, "select count(*) from 系统文件清单 where 文件名称 = 'webservice.asmx' and 大小 > 0"));
                Assert.Equal(1, LogSyncSite.Scalar(false, "select count(*) from 系统文件清单 where 文件名称 = 'bin/LormeMexWeb.dll'"));
                LogSyncSite.Commit(false, "delete from 系统文件清单");
                LogSyncSite.Do(session, path);
                Assert.Equal(0, LogSyncSite.Scalar(false, "select count(*) from 系统文件清单"));
            }
            finally
            {
                LogSyncSite.Commit(false, "delete from 系统文件清单");
            }
        }
    }
}
