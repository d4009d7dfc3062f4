/*
 * Members shared by the statistical reports: FixColumn, the Title header definition, source and
 * test data tables, rebuilding, copying, and the definition as XML text.
 */
using System.Data;

namespace P.StatReport
{
    /// <summary>
    /// 统计报表的共同接口：Win、Web 和方正排版三种报表都按同一个表头定义（Title）和固定列数输出。
    /// </summary>
    public interface IReport
    {
        int FixColumn { get; set; }
        P.StatReport.Data.Title Title { get; }
        DataTable DataSource { get; set; }
        DataTable TestData { get; }
        void ReBuild();
        void CopyFrom(IReport AReport);
        string GetXMLDefine();
        void SetXMLDefine(string value);
    }
}
