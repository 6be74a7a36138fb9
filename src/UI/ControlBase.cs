/*
 * Base panel for screens that reports the focused text box's Comment to the status bar and clears
 * it when focus leaves.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Renlera.Framework;
using Renlera.Common.SmartControl;

namespace Renlera.EMS3.UI
{
	//类说明：界面面板的基类, 输入框取得焦点时在状态栏显示其说明
	public class ControlBase : BaseCommonControl
	{
		protected TextBox leavecheck;
		protected DataTable temptable;
		public bool Expanded;

		public ControlBase()
		{
			this.temptable = new DataTable();
			this.leavecheck = new TextBox();
			this.leavecheck.Visible = false;
			this.leavecheck.TabStop = false;
			this.Controls.Add(this.leavecheck);
		}

		protected void Control_Enter(object sender, EventArgs e)
		{
			// sender is cast to scTextBox, so this handler may be attached only to such boxes.
			this.OnStatusBarChanged(this, new StatusEventArgs(((scTextBox)sender).Comment));
		}

		protected void Control_Leave(object sender, EventArgs e)
		{
			this.OnStatusBarChanged(this, new StatusEventArgs(""));
		}
	}
}
