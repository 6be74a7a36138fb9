// 替代 Renlera.Common.SmartControl (Renlera 的输入控件库, 不可获得): 只含本模块调用的成员,
// 设计器属性为普通属性.
using System.Drawing;
using System.Windows.Forms;
using Renlera.Common.Data;

namespace Renlera.Common.SmartControl
{
	public enum ControlState
	{
		Normal
	}

	/// <summary>输入框: 回车时 (EnterChangeFocus) 焦点移到下一个控件</summary>
	public class scTextBox : TextBox
	{
		public string Caption { get; set; }
		public string Comment { get; set; }
		public bool EnterChangeFocus { get; set; }
		public bool UpDownChangeFocus { get; set; }
		public bool NeedEnterCheck { get; set; }
		public int MaxLength2 { get; set; }
		public int MinLength { get; set; }
		public ControlState State { get; set; }
		public Color ErrorBackColor { get; set; }
		public Color FocusedBackColor { get; set; }
		public Color WarningBackColor { get; set; }

		private bool leftOnKey;

		protected override void OnLostFocus(System.EventArgs e)
		{
			this.leftOnKey = true;
			base.OnLostFocus(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			this.leftOnKey = false;
			base.OnKeyPress(e);
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				// 处理程序移走了焦点或显示了提示时不再移动
				if (this.EnterChangeFocus && !this.leftOnKey && this.Parent != null)
					this.Parent.SelectNextControl(this, true, true, true, true);
			}
		}
	}

	/// <summary>数字输入框: 只接受数字、小数点, AllowMinus 时接受负号</summary>
	public class scNumberTextBox : scTextBox
	{
		public bool AllowMinus { get; set; }
		public int DecLength { get; set; }
		public int IntLength { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			char c = e.KeyChar;
			if (!char.IsControl(c) && !char.IsDigit(c) && c != '.' && !(c == '-' && this.AllowMinus))
			{
				e.Handled = true;
				return;
			}
			base.OnKeyPress(e);
		}
	}

	/// <summary>代码输入框: 显示代码的名称, Code 为其代码</summary>
	public class scCodeTextBox : scTextBox
	{
		public CodeLists CodeList { get; set; }
		public bool CaseSensitive { get; set; }
		public bool CommentCodeList { get; set; }
		public int PopupWinLines { get; set; }
		public bool ShowErrCode { get; set; }
		public bool ShowPopupWin { get; set; }

		public string Code
		{
			get { return CodeListSet.CLS.Value2Code(this.CodeList.ToString(), this.Text.Trim()); }
			set { this.Text = CodeListSet.CLS.Code2Value(this.CodeList.ToString(), value); }
		}
	}
}
