using System.IO;
using System.Data;
using LormeMex.Public;
using Xunit;

namespace LormeMex.Tests.Public
{
    public class FillParamTests
    {
        // BillBase reads an element's FillData parameter into FillParam (IgnoreSchema) and walks
        // ParamFill's typed rows for the values to fill and the controls to lock or hide.
        [Fact]
        public void FillDataXmlFillsTypedParamFillRows()
        {
            FillParam source = new FillParam();
            source.ParamFill.AddParamFillRow("状态", "未读", "仅能查看");
            source.ParamFill.AddParamFillRow("备注", "{$无}", "不可见");
            StringWriter xml = new StringWriter();
            source.WriteXml(xml);

            FillParam fill = new FillParam();
            fill.ReadXml(new StringReader(xml.ToString()), XmlReadMode.IgnoreSchema);

            Assert.Equal(2, fill.ParamFill.Count);
            Assert.Equal("未读", fill.Tables[0].Rows[0]["Value"]);
            FillParam.ParamFillRow second = fill.ParamFill[1];
            Assert.Equal("备注", second.ColumnName);
            Assert.Equal("不可见", second.OperateType);
        }
    }
}
