// 替代 Renlera.Framework (Renlera 的客户端框架, 不可获得): 只含本模块调用的成员.
// BaseUserControl 的登录信息为登录服务的替代: 从 App.config 读取, 不做任何校验.
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Renlera.Framework
{
	/// <summary>数据实体标记接口</summary>
	public interface IDataEntity
	{
	}

	/// <summary>所有界面控件的基类: 向主窗口的状态栏发送提示</summary>
	public class BaseCommonControl : UserControl
	{
		public delegate void StatusBarEventHandler(object sender, StatusEventArgs e);

		public class StatusEventArgs : EventArgs
		{
			public string Text;

			public StatusEventArgs(string text)
			{
				this.Text = text;
			}
		}

		public event StatusBarEventHandler StatusBarEvent;

		public virtual void OnStatusBarChanged(object sender, StatusEventArgs e)
		{
			if (this.StatusBarEvent != null)
				this.StatusBarEvent(sender, e);
		}
	}

	/// <summary>业务界面基类: 标题、工具栏、初始化与快捷键入口</summary>
	public class BaseUserControl : BaseCommonControl
	{
		private string title = "";
		public ToolBar ToolBar;

		/// <summary>界面标题, 主窗口以 TextChanged 显示</summary>
		public string Title
		{
			get { return this.title; }
			set { this.title = value; this.Text = value; }
		}

		public virtual void Init()
		{
		}

		public virtual void Init(object[] Parameter)
		{
		}

		public virtual void KeyForm(object sender, KeyEventArgs e)
		{
		}

		// 登录信息 (登录服务的替代)
		public string[] Cop_Info
		{
			get { return Setting("Cop_Info").Split(','); }
		}

		public string[] Operator_Info
		{
			get { return Setting("Operator_Info").Split(','); }
		}

		public string Group_ID
		{
			get { return Setting("Group_ID"); }
		}

		public string Manual_AuthCode
		{
			get { return Setting("Manual_AuthCode"); }
		}

		public string Custom_Master
		{
			get { return Setting("Custom_Master"); }
		}

		private static string Setting(string name)
		{
			string value = ConfigurationManager.AppSettings[name];
			if (value == null)
				throw new ConfigurationErrorsException("未登录: 缺少 " + name);
			return value;
		}
	}
}
