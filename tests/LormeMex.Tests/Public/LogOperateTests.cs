using System.Data;
using LormeMex.Public;
using Xunit;

namespace LormeMex.Tests.Public
{
    public class LogOperateTests
    {
        // ClientBase.SaveData packs the changed bill data into n_log.内容 (格式版本 "1"); 日志 and
        // LogView show old/new values per field from the decoded first row, and AsyncImportLog
        // replays the rows by their state.
        [Fact]
        public void ChangedRowsComeBackWithOldAndNewValues()
        {
            DataSet bill = new DataSet("单位");
            DataTable t = bill.Tables.Add("单位清查表");
            t.Columns.Add("单位代码", typeof(string));
            t.Columns.Add("从业人员", typeof(decimal));
            t.PrimaryKey = new DataColumn[] { t.Columns[0] };
            t.Rows.Add("A1", 10m);
            t.Rows.Add("A2", 5m);
            bill.AcceptChanges();
            t.Rows[0]["从业人员"] = 12.5m;
            t.Rows[1].Delete();

            DataSet log = LogOperate.DecodeLogPack(LogOperate.EncodeLogPack(bill), "1");

            DataTable back = log.Tables[0];
            Assert.Equal("单位清查表", back.TableName);
            Assert.Equal(typeof(decimal), back.Columns["从业人员"].DataType);
            DataRow changed = back.Rows[0];
            Assert.Equal(DataRowState.Modified, changed.RowState);
            Assert.Equal(10m, changed["从业人员", DataRowVersion.Original]);
            Assert.Equal(12.5m, changed["从业人员", DataRowVersion.Current]);
            Assert.Equal(DataRowState.Deleted, back.Rows[1].RowState);
            Assert.Equal("A2", back.Rows[1]["单位代码", DataRowVersion.Original]);
            Assert.False(back.Rows[1].HasVersion(DataRowVersion.Current));
        }
    }
}
