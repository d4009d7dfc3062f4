/*
 * Compresses a one-table DataSet into a stream with OftenFunction.CompressDataSet and reads it
 * back with DeCompressDataSet, checking that the rows, their order and the column types survive.
 */
using System;
using System.Data;
using System.IO;
using P;
using Xunit;

namespace LormeMex.Tests.PLibrary
{
    public class OftenFunctionTests
    {
        [Fact]
        public void CompressDataSet_round_trips_tables_and_rows()
        {
            DataSet source = new DataSet("汇总");
            DataTable table = source.Tables.Add("结果");
            table.Columns.Add("名称", typeof(string));
            table.Columns.Add("数量", typeof(int));
            table.Columns.Add("日期", typeof(DateTime));
            table.Rows.Add("工业", 12, new DateTime(2023, 1, 22));
            table.Rows.Add("农业", 7, new DateTime(2023, 3, 22));

            MemoryStream compressed = new MemoryStream();
            OftenFunction.CompressDataSet(source, compressed);
            // Writing leaves the stream's position at its end, so the bytes are read back through
            // a new stream that starts at zero.
            DataSet result = OftenFunction.DeCompressDataSet(new MemoryStream(compressed.ToArray()));

            DataTable back = result.Tables["结果"];
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal("农业", back.Rows[1]["名称"]);
            // Assert.Equal compares against a boxed int here, so it passes only if 数量 came back as
            // an int and not as text.
            Assert.Equal(12, back.Rows[0]["数量"]);
            Assert.Equal(new DateTime(2023, 3, 22), back.Rows[1]["日期"]);
        }
    }
}
