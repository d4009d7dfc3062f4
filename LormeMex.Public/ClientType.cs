/*
 * Names the three client platforms a configuration can target.
 */
namespace LormeMex.Public
{
	public enum ClientType
	{
		Win ,
		Web ,
		WinCE ,
	};
}
