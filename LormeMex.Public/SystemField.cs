/*
 * Three field names kept as enum members, so ToString gives each field's name.
 */
namespace LormeMex.Public
{
    /// <summary>
    /// 系统维护的字段，名称(ToString)即字段名
    /// </summary>
    public enum SystemField
    {
        发送人,
        发送时间,
        状态,
    };
}
