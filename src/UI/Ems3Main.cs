/*
 * Main window that shows one screen at a time in its client area. Menu items open screens by class
 * name through OpenControl, which also wires the screen's title and status events back to the
 * window. Key presses are forwarded to the current screen.
 */
using System;
using System.Windows.Forms;

using Renlera.Framework;

namespace Renlera.EMS3.UI
{
	//类说明：主窗口, 菜单打开帐册分册的各个界面
	public class Ems3Main : System.Windows.Forms.Form
	{
		public System.Windows.Forms.MainMenu mainMenu1;
		public System.Windows.Forms.MenuItem menuItemFas;
		public System.Windows.Forms.MenuItem menuItemFasInput;
		public System.Windows.Forms.MenuItem menuItemFasBgInput;
		public System.Windows.Forms.MenuItem menuItemTfFasInput;
		public System.Windows.Forms.MenuItem menuItemTfFasBgInput;
		public System.Windows.Forms.StatusBar statusBarMain;
		public BaseUserControl currentControl;

		public Ems3Main()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemFas = new System.Windows.Forms.MenuItem();
			this.menuItemFasInput = new System.Windows.Forms.MenuItem();
			this.menuItemFasBgInput = new System.Windows.Forms.MenuItem();
			this.menuItemTfFasInput = new System.Windows.Forms.MenuItem();
			this.menuItemTfFasBgInput = new System.Windows.Forms.MenuItem();
			this.statusBarMain = new System.Windows.Forms.StatusBar();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItemFas});
			// 
			// menuItemFas
			// 
			this.menuItemFas.Index = 0;
			this.menuItemFas.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItemFasInput,
			this.menuItemFasBgInput,
			this.menuItemTfFasInput,
			this.menuItemTfFasBgInput});
			this.menuItemFas.Text = "帐册分册(&F)";
			// 
			// menuItemFasInput
			// 
			this.menuItemFasInput.Index = 0;
			this.menuItemFasInput.Text = "帐册分册备案申请";
			this.menuItemFasInput.Click += new System.EventHandler(this.menuItem_Click);
			// 
			// menuItemFasBgInput
			// 
			this.menuItemFasBgInput.Index = 1;
			this.menuItemFasBgInput.Text = "帐册分册变更申请";
			this.menuItemFasBgInput.Click += new System.EventHandler(this.menuItem_Click);
			// 
			// menuItemTfFasInput
			// 
			this.menuItemTfFasInput.Index = 2;
			this.menuItemTfFasInput.Text = "帐册分册备案申请(出口IC卡)";
			this.menuItemTfFasInput.Click += new System.EventHandler(this.menuItem_Click);
			// 
			// menuItemTfFasBgInput
			// 
			this.menuItemTfFasBgInput.Index = 3;
			this.menuItemTfFasBgInput.Text = "帐册分册变更申请(出口IC卡)";
			this.menuItemTfFasBgInput.Click += new System.EventHandler(this.menuItem_Click);
			// 
			// statusBarMain
			// 
			this.statusBarMain.Name = "statusBarMain";
			this.statusBarMain.Text = "";
			// 
			// Ems3Main
			// 
			this.ClientSize = new System.Drawing.Size(795, 680);
			this.Controls.Add(this.statusBarMain);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "Ems3Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EMS3 帐册分册";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ems3Main_KeyDown);
			this.ResumeLayout(false);
		}

		private void menuItem_Click(object sender, EventArgs e)
		{
			// The array order must match the menu Index values 0 to 3.
			string[] screens = { "Ems3FasInput", "Ems3FasBgInput", "TfFasInput", "TfFasBgInput" };
			this.OpenControl(screens[((MenuItem)sender).Index], null);
		}

		/// <summary>
		/// 打开界面: 类名为 Renlera.EMS3.UI.Fas 下的界面, 参数为查询界面传来的 Init 参数
		/// </summary>
		public BaseUserControl OpenControl(string className, object[] parameter)
		{
			// This throws when the class is missing, before the current screen is touched.
			Type type = typeof(Ems3Main).Assembly.GetType("Renlera.EMS3.UI.Fas." + className, true);
			if (this.currentControl != null)
			{
				this.Controls.Remove(this.currentControl.ToolBar);
				this.Controls.Remove(this.currentControl);
				// The old screen and its toolbar are removed and disposed before the new screen is
				// created.
				this.currentControl.Dispose();
			}
			BaseUserControl control = (BaseUserControl)Activator.CreateInstance(type);
			this.currentControl = control;
			control.Dock = DockStyle.Fill;
			control.AutoScroll = true;
			control.TextChanged += new EventHandler(this.control_TextChanged);
			control.StatusBarEvent += new BaseCommonControl.StatusBarEventHandler(this.control_StatusBarEvent);
			this.Controls.Add(control);
			control.ToolBar.Dock = DockStyle.Top;
			this.Controls.Add(control.ToolBar);
			// Bringing the filled control to the front makes docking lay it out last, in the space
			// left by the toolbar and the status bar.
			control.BringToFront();
			if (parameter == null)
				control.Init();
			else
				control.Init(parameter);
			return control;
		}

		private void control_TextChanged(object sender, EventArgs e)
		{
			this.Text = ((BaseUserControl)sender).Title;
		}

		private void control_StatusBarEvent(object sender, BaseCommonControl.StatusEventArgs e)
		{
			this.statusBarMain.Text = e.Text;
		}

		private void Ems3Main_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set, so the form receives KeyDown before its child controls do.
			if (this.currentControl != null)
				this.currentControl.KeyForm(sender, e);
		}
	}
}
