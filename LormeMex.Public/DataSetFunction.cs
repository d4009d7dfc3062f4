/*
 * Gives pages a helper that collects the distinct values of one column, in the order a DataView
 * shows them.
 */
using System.Collections;
using System.Data;

/// <summary>
/// 数据集函数；在全局命名空间，页面不需另加引用
/// </summary>
public static class DataSetFunction
{
    /// <summary>
    /// 按视图顺序取出指定列的不重复值
    /// </summary>
    public static object[] GroupBy(DataView AView, string AColumnName)
    {
        ArrayList list = new ArrayList();
        foreach (DataRowView drv in AView)
        {
            // Contains compares with Equals, so the values A, B, A, null give A, B, DBNull.
            if (!list.Contains(drv[AColumnName]))
                list.Add(drv[AColumnName]);
        }
        return list.ToArray();
    }
}
