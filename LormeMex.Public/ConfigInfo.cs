/*
 * Carries serializable per-platform module template and base paths, plus the client platform type,
 * as public fields.
 */
namespace LormeMex.Public
{
	using System;

	[Serializable]
	public class ConfigInfo
	{
		//模板路径
		public string WinModuleTempletPath;
		public string WebModuleTempletPath;
		public string WinCEModuleTempletPath;
		//基础路径
		public string WinModuleBasePath;
		public string WebModuleBasePath;
		public string WebBasePath;
		public string WinCEModuleBasePath;
		//平台类型
		public ClientType ClientType;
	}
}
