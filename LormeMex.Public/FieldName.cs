/*
 * Collects column names of system tables as constants grouped by table, so a mistyped name at a
 * use site fails to compile.
 */
namespace LormeMex.Public
{
    /// <summary>
    /// 系统表的字段名，按表分组
    /// </summary>
    public static class FieldName
    {
        public static class n_Message
        {
            public const string 内容 = "内容";
        }

        public static class n_MessageProcess
        {
            public const string 处理名称 = "处理名称";
            public const string 参数 = "参数";
            public const string 执行工作元素 = "执行工作元素";
        }
    }
}
