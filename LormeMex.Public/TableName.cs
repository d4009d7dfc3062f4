/*
 * One table name, kept as a constant whose value equals its identifier.
 */
namespace LormeMex.Public
{
    /// <summary>
    /// 系统表名
    /// </summary>
    public static class TableName
    {
        public const string n_MessageProcess = "n_MessageProcess";
    }
}
