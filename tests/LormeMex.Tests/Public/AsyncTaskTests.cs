/*
 * Runs AsyncExportCSVTask once on a DataSet and once on null, and checks Result: CSV bytes on
 * success, or the exception's message with Error set on failure.
 */
using System.Data;
using System.Threading;
using LormeMex.Public.AsyncTask;
using Xunit;

namespace LormeMex.Tests.Public
{
    public class AsyncTaskTests
    {
        private static AsyncExportCSVTask Run(DataSet AData)
        {
            AsyncExportCSVTask task = new AsyncExportCSVTask();
            task.Data = AData;
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler is attached before Execute, so a quick completion still sets the event.
            // A task that never completes fails the 10 s wait.
            task.OnCompleted += delegate { done.Set(); };
            task.Execute();
            Assert.True(done.WaitOne(10000));
            return task;
        }

        // ClientBase.GetDataSetAsCSV runs the export in the background; its OnCompleted handler
        // stores Result in n_task.结果, as text for 任务 to show when Error is set.
        [Fact]
        public void ExecuteRunsTheTaskAndReportsResultOrError()
        {
            DataSet data = new DataSet();
            DataTable t = data.Tables.Add("t");
            t.Columns.Add("代码");
            t.Columns.Add("名称");
            t.Rows.Add("01", "a,b");

            AsyncExportCSVTask ok = Run(data);
            Assert.False(ok.Error);
            // The comma inside a,b turns into a full-width ，, so it does not split the field.
            // Lines end with the platform newline, and the bytes are read in the default encoding.
            Assert.Equal("代码,名称\r\n01,a，b\r\n".Replace("\r\n", System.Environment.NewLine), new System.IO.StreamReader(new System.IO.MemoryStream(ok.Result), System.Text.Encoding.Default).ReadToEnd());

            AsyncExportCSVTask failed = Run(null);
            Assert.True(failed.Error);
            // Null data makes the task fail with a NullReferenceException, whose message Result
            // holds as UTF-8.
            Assert.Contains("Object reference", System.Text.Encoding.UTF8.GetString(failed.Result));
        }
    }
}
