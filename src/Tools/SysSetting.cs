using System.Configuration;

namespace Renlera.EMS3.Tools
{
	/// <summary>
	/// 系统设置 (App.config)
	/// </summary>
	public class SysSetting
	{
		/// <summary>默认帐册号</summary>
		public static string EmsNo
		{
			// This is null when appSettings has no "EmsNo" key.
			get { return ConfigurationManager.AppSettings["EmsNo"]; }
		}
	}
}
