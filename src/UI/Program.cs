using System;
using System.Windows.Forms;

namespace Renlera.EMS3.UI
{
	public class Program
	{
		/// <summary>
		/// 启动: Ems3Fas.exe [界面类名] [查询参数: iFasType iFasFocus cop_ems_no ems_no trade_code Pre|Cur]
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			Ems3Main mainForm = new Ems3Main();
			if (args.Length > 0)
			{
				object[] parameter = null;
				if (args.Length > 1)
				{
					parameter = new object[args.Length - 1];
					Array.Copy(args, 1, parameter, 0, parameter.Length);
				}
				// Deferred until the window is first shown. With only a class name given, null is
				// passed as the parameter array.
				mainForm.Shown += delegate { mainForm.OpenControl(args[0], parameter); };
			}
			Application.Run(mainForm);
		}
	}
}
