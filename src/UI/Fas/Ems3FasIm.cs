/*
 * Builds a fixed-layout entry panel for one goods line above a paged list of lines. The panel
 * holds item number, code, name, model, quantity, unit, price, currency, total, duty mode, note
 * and handling flag. InitializeComponent creates and positions the controls, then the constructor
 * hooks focus handlers onto the text boxes and resizes the list. Nothing here loads or saves data;
 * most fields are public so other code can fill and read the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using Renlera.EMS3.UI;
using Renlera.Common.Data;
using Renlera.Common.SmartControl;
using Renlera.Common.ProductControl;

namespace Renlera.EMS3.UI.Fas
{
	public class Ems3FasIm : ControlBase
	{
		public System.Windows.Forms.Label labelCode_t;
		public System.Windows.Forms.Label labelG_name;
		public Renlera.Common.ProductControl.ProductNameTextBox textBoxG_name;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label labelNote_s;
		/// <summary>
		/// Zero-width leading column, so the visible columns start with the item number.
		/// </summary>
		public System.Windows.Forms.ColumnHeader blank;
		protected System.Windows.Forms.ColumnHeader G_no;
		private System.Windows.Forms.ColumnHeader Code_t;
		private System.Windows.Forms.ColumnHeader G_name;
		private System.Windows.Forms.ColumnHeader Modify_mark;
		public System.Windows.Forms.Label labelSystem_id;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label labelUnit_1;
		public System.Windows.Forms.Label labelUnit_price;
		public System.Windows.Forms.Label labelEx_curr;
		public System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label labelCut_mode;
		public Renlera.Common.SmartControl.scNumberTextBox textBoxG_no;
		public System.Windows.Forms.Label labelG_no;
		public System.Windows.Forms.Label label4;
		public Renlera.Common.SmartControl.scTextBox textBoxNote;
		public Renlera.Common.Pagination.MemPagination listViewIm;
		public Renlera.Common.SmartControl.scTextBox textBoxCop_g_no;
		public Renlera.Common.ProductControl.ProductElementTextBox textBoxG_model;
		public Renlera.Common.SmartControl.scCodeTextBox textBoxUnit;
		public Renlera.Common.SmartControl.scNumberTextBox textBoxDec_price;
		public Renlera.Common.SmartControl.scCodeTextBox textBoxCurr;
		public Renlera.Common.SmartControl.scNumberTextBox textBoxQty;
		public Renlera.Common.SmartControl.scCodeTextBox textBoxDuty_mode;
		public Renlera.Common.SmartControl.scCodeTextBox textBoxModify_mark;
		public Renlera.Common.ProductControl.ProductCodeTextBox textBoxCode_t_s;
		public Renlera.Common.SmartControl.scNumberTextBox textBoxAmount;
		private System.Windows.Forms.ColumnHeader Unit;
		private System.Windows.Forms.ColumnHeader Qty;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Ems3FasIm()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

			// Only direct children are scanned, so controls nested inside listViewIm get no
			// handlers.
			foreach(Control _control in this.Controls)
			{
				// IsSubclassOf returns false for the type itself, hence the separate equality test
				// that also catches plain scTextBox instances.
				if(_control.GetType().IsSubclassOf(typeof(Renlera.Common.SmartControl.scTextBox)) ||　_control.GetType() == typeof(Renlera.Common.SmartControl.scTextBox))
				{
					_control.Enter　+= new System.EventHandler(this.Control_Enter);
					// Validated is raised only when validation was not cancelled, so Control_Leave
					// runs after a passed check rather than on every focus loss.
					_control.Validated +=new System.EventHandler(this.Control_Leave);
				}
			}

			//重设listViewIm
			listViewIm.panel1.Height = 86;
			// Set after InitializeComponent so these values override the designer settings; the
			// list shows five rows per page.
			listViewIm.NumberPerPage = 5;

		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs even when disposing is false so the base class can release its own resources.
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.textBoxG_no = new Renlera.Common.SmartControl.scNumberTextBox();
			this.labelCode_t = new System.Windows.Forms.Label();
			this.labelG_no = new System.Windows.Forms.Label();
			this.labelG_name = new System.Windows.Forms.Label();
			this.textBoxG_name = new Renlera.Common.ProductControl.ProductNameTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxNote = new Renlera.Common.SmartControl.scTextBox();
			this.labelNote_s = new System.Windows.Forms.Label();
			this.listViewIm = new Renlera.Common.Pagination.MemPagination();
			this.blank = new System.Windows.Forms.ColumnHeader();
			this.G_no = new System.Windows.Forms.ColumnHeader();
			this.Code_t = new System.Windows.Forms.ColumnHeader();
			this.G_name = new System.Windows.Forms.ColumnHeader();
			this.Qty = new System.Windows.Forms.ColumnHeader();
			this.Unit = new System.Windows.Forms.ColumnHeader();
			this.Modify_mark = new System.Windows.Forms.ColumnHeader();
			this.textBoxCop_g_no = new Renlera.Common.SmartControl.scTextBox();
			this.labelSystem_id = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxG_model = new Renlera.Common.ProductControl.ProductElementTextBox();
			this.textBoxUnit = new Renlera.Common.SmartControl.scCodeTextBox();
			this.labelUnit_1 = new System.Windows.Forms.Label();
			this.labelUnit_price = new System.Windows.Forms.Label();
			this.textBoxDec_price = new Renlera.Common.SmartControl.scNumberTextBox();
			this.labelEx_curr = new System.Windows.Forms.Label();
			this.textBoxCurr = new Renlera.Common.SmartControl.scCodeTextBox();
			this.textBoxQty = new Renlera.Common.SmartControl.scNumberTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.labelCut_mode = new System.Windows.Forms.Label();
			this.textBoxDuty_mode = new Renlera.Common.SmartControl.scCodeTextBox();
			this.textBoxAmount = new Renlera.Common.SmartControl.scNumberTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxModify_mark = new Renlera.Common.SmartControl.scCodeTextBox();
			this.textBoxCode_t_s = new Renlera.Common.ProductControl.ProductCodeTextBox();
			((System.ComponentModel.ISupportInitialize)(this.temptable)).BeginInit();
			this.SuspendLayout();
			// 
			// leavecheck
			// 
			this.leavecheck.Name = "leavecheck";
			// 
			// textBoxG_no
			// 
			this.textBoxG_no.AllowMinus = false;
			this.textBoxG_no.AutoSize = false;
			this.textBoxG_no.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxG_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxG_no.Caption = "";
			this.textBoxG_no.Comment = "输入料件序号";
			this.textBoxG_no.DecLength = 0;
			this.textBoxG_no.EnterChangeFocus = true;
			this.textBoxG_no.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxG_no.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxG_no.IntLength = 9;
			this.textBoxG_no.Location = new System.Drawing.Point(84, 0);
			this.textBoxG_no.MaxLength = 9;
			this.textBoxG_no.MaxLength2 = 9;
			this.textBoxG_no.MinLength = 0;
			this.textBoxG_no.Name = "textBoxG_no";
			this.textBoxG_no.NeedEnterCheck = true;
			this.textBoxG_no.Size = new System.Drawing.Size(110, 18);
			this.textBoxG_no.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxG_no.TabIndex = 1;
			this.textBoxG_no.Text = "";
			this.textBoxG_no.UpDownChangeFocus = true;
			this.textBoxG_no.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// labelCode_t
			// 
			this.labelCode_t.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCode_t.Location = new System.Drawing.Point(579, 0);
			this.labelCode_t.Name = "labelCode_t";
			this.labelCode_t.Size = new System.Drawing.Size(85, 18);
			this.labelCode_t.TabIndex = 6;
			this.labelCode_t.Text = "商品编码";
			this.labelCode_t.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelG_no
			// 
			this.labelG_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelG_no.Location = new System.Drawing.Point(0, 0);
			this.labelG_no.Name = "labelG_no";
			this.labelG_no.Size = new System.Drawing.Size(85, 18);
			this.labelG_no.TabIndex = 0;
			this.labelG_no.Text = "料件序号";
			this.labelG_no.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelG_name
			// 
			this.labelG_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelG_name.Location = new System.Drawing.Point(0, 17);
			this.labelG_name.Name = "labelG_name";
			this.labelG_name.Size = new System.Drawing.Size(85, 18);
			this.labelG_name.TabIndex = 8;
			this.labelG_name.Text = "商品名称";
			this.labelG_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxG_name
			// 
			this.textBoxG_name.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxG_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxG_name.Caption = "";
			this.textBoxG_name.Comment = "商品名称";
			this.textBoxG_name.Couple = null;
			this.textBoxG_name.EnterChangeFocus = true;
			this.textBoxG_name.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxG_name.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxG_name.IsStandardized = true;
			this.textBoxG_name.Location = new System.Drawing.Point(84, 17);
			this.textBoxG_name.MaxLength = 50;
			this.textBoxG_name.MaxLength2 = 50;
			this.textBoxG_name.MinLength = 0;
			this.textBoxG_name.Multiline = true;
			this.textBoxG_name.Name = "textBoxG_name";
			this.textBoxG_name.NeedEnterCheck = true;
			this.textBoxG_name.Prompt = true;
			this.textBoxG_name.Size = new System.Drawing.Size(194, 18);
			this.textBoxG_name.SourceTable = Renlera.Common.ProductControl.ProductTable.BillOfLading;
			this.textBoxG_name.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxG_name.TabIndex = 9;
			this.textBoxG_name.Text = "";
			this.textBoxG_name.UpDownChangeFocus = true;
			this.textBoxG_name.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(386, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 18);
			this.label1.TabIndex = 4;
			this.label1.Text = "处理标志";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxNote
			// 
			this.textBoxNote.AutoSize = false;
			this.textBoxNote.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxNote.Caption = "";
			this.textBoxNote.Comment = "输入需填写的表格内项目未尽事宜";
			this.textBoxNote.EnterChangeFocus = true;
			this.textBoxNote.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxNote.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxNote.Location = new System.Drawing.Point(277, 51);
			this.textBoxNote.MaxLength = 10;
			this.textBoxNote.MaxLength2 = 10;
			this.textBoxNote.MinLength = 0;
			this.textBoxNote.Name = "textBoxNote";
			this.textBoxNote.NeedEnterCheck = true;
			this.textBoxNote.Size = new System.Drawing.Size(493, 18);
			this.textBoxNote.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxNote.TabIndex = 25;
			this.textBoxNote.Text = "";
			this.textBoxNote.UpDownChangeFocus = true;
			this.textBoxNote.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// labelNote_s
			// 
			this.labelNote_s.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelNote_s.Location = new System.Drawing.Point(193, 51);
			this.labelNote_s.Name = "labelNote_s";
			this.labelNote_s.Size = new System.Drawing.Size(85, 18);
			this.labelNote_s.TabIndex = 24;
			this.labelNote_s.Text = "备注";
			this.labelNote_s.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// listViewIm
			// 
			this.listViewIm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.listViewIm.DataSource = null;
			this.listViewIm.Location = new System.Drawing.Point(0, 70);
			this.listViewIm.Name = "listViewIm";
			this.listViewIm.Size = new System.Drawing.Size(770, 192);
			this.listViewIm.TabIndex = 26;
			// 
			// listViewIm.baseListView1
			// 
			this.listViewIm.baseListView1.BindingStart = 0;
			this.listViewIm.baseListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewIm.baseListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																										this.blank,
																										this.G_no,
																										this.Code_t,
																										this.G_name,
																										this.Qty,
																										this.Unit,
																										this.Modify_mark});
			this.listViewIm.baseListView1.ColumnSort = false;
			this.listViewIm.baseListView1.FullRowSelect = true;
			this.listViewIm.baseListView1.GridLines = true;
			this.listViewIm.baseListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewIm.baseListView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewIm.baseListView1.View = System.Windows.Forms.View.Details;
			// 
			// blank
			// 
			this.blank.Text = "";
			this.blank.Width = 0;
			// 
			// G_no
			// 
			this.G_no.Text = "料件序号";
			this.G_no.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Code_t
			// 
			this.Code_t.Text = "商品编码";
			this.Code_t.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Code_t.Width = 90;
			// 
			// G_name
			// 
			this.G_name.Text = "商品名称/规格型号";
			this.G_name.Width = 370;
			// 
			// Qty
			// 
			this.Qty.Text = "申报数量";
			this.Qty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Qty.Width = 90;
			// 
			// Unit
			// 
			this.Unit.Text = "计量单位";
			this.Unit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Unit.Width = 80;
			// 
			// Modify_mark
			// 
			this.Modify_mark.Text = "处理标志";
			this.Modify_mark.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxCop_g_no
			// 
			this.textBoxCop_g_no.AutoSize = false;
			this.textBoxCop_g_no.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxCop_g_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxCop_g_no.Caption = "";
			this.textBoxCop_g_no.Comment = "货号";
			this.textBoxCop_g_no.EnterChangeFocus = true;
			this.textBoxCop_g_no.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxCop_g_no.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxCop_g_no.Location = new System.Drawing.Point(277, 0);
			this.textBoxCop_g_no.MaxLength = 30;
			this.textBoxCop_g_no.MaxLength2 = 30;
			this.textBoxCop_g_no.MinLength = 1;
			this.textBoxCop_g_no.Name = "textBoxCop_g_no";
			this.textBoxCop_g_no.NeedEnterCheck = true;
			this.textBoxCop_g_no.Size = new System.Drawing.Size(110, 18);
			this.textBoxCop_g_no.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxCop_g_no.TabIndex = 3;
			this.textBoxCop_g_no.Text = "";
			this.textBoxCop_g_no.UpDownChangeFocus = true;
			this.textBoxCop_g_no.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// labelSystem_id
			// 
			this.labelSystem_id.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSystem_id.Location = new System.Drawing.Point(193, 0);
			this.labelSystem_id.Name = "labelSystem_id";
			this.labelSystem_id.Size = new System.Drawing.Size(85, 18);
			this.labelSystem_id.TabIndex = 2;
			this.labelSystem_id.Text = "货号";
			this.labelSystem_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Location = new System.Drawing.Point(277, 17);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 18);
			this.label3.TabIndex = 10;
			this.label3.Text = "商品规格型号";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxG_model
			// 
			this.textBoxG_model.AutoSize = false;
			this.textBoxG_model.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxG_model.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxG_model.Caption = "";
			this.textBoxG_model.Comment = "商品规格型号";
			this.textBoxG_model.EnterChangeFocus = true;
			this.textBoxG_model.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxG_model.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxG_model.GName = "";
			this.textBoxG_model.IsStandardDeclare = true;
			this.textBoxG_model.Location = new System.Drawing.Point(386, 17);
			this.textBoxG_model.MaxLength = 50;
			this.textBoxG_model.MaxLength2 = 50;
			this.textBoxG_model.MinLength = 0;
			this.textBoxG_model.Name = "textBoxG_model";
			this.textBoxG_model.NeedEnterCheck = true;
			this.textBoxG_model.OperType = Renlera.Common.ProductControl.ProductElementOperType.W;
			this.textBoxG_model.ProductNo = "";
			this.textBoxG_model.ReadOnly = true;
			this.textBoxG_model.Size = new System.Drawing.Size(194, 18);
			this.textBoxG_model.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxG_model.TabIndex = 11;
			this.textBoxG_model.Text = "";
			this.textBoxG_model.UpDownChangeFocus = true;
			this.textBoxG_model.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// textBoxUnit
			// 
			this.textBoxUnit.AutoSize = false;
			this.textBoxUnit.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxUnit.Caption = "";
			this.textBoxUnit.CaseSensitive = false;
			this.textBoxUnit.Code = "";
			this.textBoxUnit.CodeList = Renlera.Common.Data.CodeLists.Unit;
			this.textBoxUnit.Comment = "计量单位";
			this.textBoxUnit.CommentCodeList = false;
			this.textBoxUnit.EnterChangeFocus = true;
			this.textBoxUnit.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxUnit.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxUnit.Location = new System.Drawing.Point(663, 17);
			this.textBoxUnit.MaxLength = 4;
			this.textBoxUnit.MaxLength2 = 4;
			this.textBoxUnit.MinLength = 0;
			this.textBoxUnit.Name = "textBoxUnit";
			this.textBoxUnit.NeedEnterCheck = true;
			this.textBoxUnit.PopupWinLines = 10;
			this.textBoxUnit.ShowErrCode = true;
			this.textBoxUnit.ShowPopupWin = true;
			this.textBoxUnit.Size = new System.Drawing.Size(107, 18);
			this.textBoxUnit.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxUnit.TabIndex = 13;
			this.textBoxUnit.Text = "";
			this.textBoxUnit.UpDownChangeFocus = true;
			this.textBoxUnit.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// labelUnit_1
			// 
			this.labelUnit_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelUnit_1.Location = new System.Drawing.Point(579, 17);
			this.labelUnit_1.Name = "labelUnit_1";
			this.labelUnit_1.Size = new System.Drawing.Size(85, 18);
			this.labelUnit_1.TabIndex = 12;
			this.labelUnit_1.Text = "计量单位";
			this.labelUnit_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelUnit_price
			// 
			this.labelUnit_price.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelUnit_price.Location = new System.Drawing.Point(193, 34);
			this.labelUnit_price.Name = "labelUnit_price";
			this.labelUnit_price.Size = new System.Drawing.Size(85, 18);
			this.labelUnit_price.TabIndex = 16;
			this.labelUnit_price.Text = "申报单价";
			this.labelUnit_price.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxDec_price
			// 
			this.textBoxDec_price.AllowMinus = false;
			this.textBoxDec_price.AutoSize = false;
			this.textBoxDec_price.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxDec_price.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDec_price.Caption = "";
			this.textBoxDec_price.Comment = "申报单价";
			this.textBoxDec_price.DecLength = 5;
			this.textBoxDec_price.EnterChangeFocus = true;
			this.textBoxDec_price.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxDec_price.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxDec_price.IntLength = 13;
			this.textBoxDec_price.Location = new System.Drawing.Point(277, 34);
			this.textBoxDec_price.MaxLength = 19;
			this.textBoxDec_price.MaxLength2 = 19;
			this.textBoxDec_price.MinLength = 0;
			this.textBoxDec_price.Name = "textBoxDec_price";
			this.textBoxDec_price.NeedEnterCheck = true;
			this.textBoxDec_price.Size = new System.Drawing.Size(110, 18);
			this.textBoxDec_price.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxDec_price.TabIndex = 17;
			this.textBoxDec_price.Text = "";
			this.textBoxDec_price.UpDownChangeFocus = true;
			this.textBoxDec_price.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// labelEx_curr
			// 
			this.labelEx_curr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelEx_curr.Location = new System.Drawing.Point(386, 34);
			this.labelEx_curr.Name = "labelEx_curr";
			this.labelEx_curr.Size = new System.Drawing.Size(85, 18);
			this.labelEx_curr.TabIndex = 18;
			this.labelEx_curr.Text = "币制";
			this.labelEx_curr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxCurr
			// 
			this.textBoxCurr.AutoSize = false;
			this.textBoxCurr.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxCurr.Caption = "";
			this.textBoxCurr.CaseSensitive = false;
			this.textBoxCurr.Code = "";
			this.textBoxCurr.CodeList = Renlera.Common.Data.CodeLists.Curr;
			this.textBoxCurr.Comment = "币制";
			this.textBoxCurr.CommentCodeList = false;
			this.textBoxCurr.EnterChangeFocus = true;
			this.textBoxCurr.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxCurr.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxCurr.Location = new System.Drawing.Point(470, 34);
			this.textBoxCurr.MaxLength = 3;
			this.textBoxCurr.MaxLength2 = 3;
			this.textBoxCurr.MinLength = 0;
			this.textBoxCurr.Name = "textBoxCurr";
			this.textBoxCurr.NeedEnterCheck = true;
			this.textBoxCurr.PopupWinLines = 10;
			this.textBoxCurr.ShowErrCode = true;
			this.textBoxCurr.ShowPopupWin = true;
			this.textBoxCurr.Size = new System.Drawing.Size(110, 18);
			this.textBoxCurr.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxCurr.TabIndex = 19;
			this.textBoxCurr.Text = "";
			this.textBoxCurr.UpDownChangeFocus = true;
			this.textBoxCurr.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// textBoxQty
			// 
			this.textBoxQty.AllowMinus = false;
			this.textBoxQty.AutoSize = false;
			this.textBoxQty.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxQty.Caption = "";
			this.textBoxQty.Comment = "申报数量";
			this.textBoxQty.DecLength = 5;
			this.textBoxQty.EnterChangeFocus = true;
			this.textBoxQty.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxQty.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxQty.IntLength = 13;
			this.textBoxQty.Location = new System.Drawing.Point(84, 34);
			this.textBoxQty.MaxLength = 19;
			this.textBoxQty.MaxLength2 = 19;
			this.textBoxQty.MinLength = 0;
			this.textBoxQty.Name = "textBoxQty";
			this.textBoxQty.NeedEnterCheck = true;
			this.textBoxQty.Size = new System.Drawing.Size(110, 18);
			this.textBoxQty.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxQty.TabIndex = 15;
			this.textBoxQty.Text = "";
			this.textBoxQty.UpDownChangeFocus = true;
			this.textBoxQty.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// label6
			// 
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label6.Location = new System.Drawing.Point(0, 34);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(85, 18);
			this.label6.TabIndex = 14;
			this.label6.Text = "申报数量";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelCut_mode
			// 
			this.labelCut_mode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCut_mode.Location = new System.Drawing.Point(0, 51);
			this.labelCut_mode.Name = "labelCut_mode";
			this.labelCut_mode.Size = new System.Drawing.Size(85, 18);
			this.labelCut_mode.TabIndex = 22;
			this.labelCut_mode.Text = "征免方式";
			this.labelCut_mode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxDuty_mode
			// 
			this.textBoxDuty_mode.AutoSize = false;
			this.textBoxDuty_mode.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxDuty_mode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDuty_mode.Caption = "";
			this.textBoxDuty_mode.CaseSensitive = false;
			this.textBoxDuty_mode.Code = "";
			this.textBoxDuty_mode.CodeList = Renlera.Common.Data.CodeLists.JsxzMode;
			this.textBoxDuty_mode.Comment = "输入征免性质代码(4位)或名称";
			this.textBoxDuty_mode.CommentCodeList = false;
			this.textBoxDuty_mode.EnterChangeFocus = true;
			this.textBoxDuty_mode.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxDuty_mode.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxDuty_mode.Location = new System.Drawing.Point(84, 51);
			this.textBoxDuty_mode.MaxLength = 1;
			this.textBoxDuty_mode.MaxLength2 = 1;
			this.textBoxDuty_mode.MinLength = 0;
			this.textBoxDuty_mode.Name = "textBoxDuty_mode";
			this.textBoxDuty_mode.NeedEnterCheck = true;
			this.textBoxDuty_mode.PopupWinLines = 10;
			this.textBoxDuty_mode.ShowErrCode = true;
			this.textBoxDuty_mode.ShowPopupWin = true;
			this.textBoxDuty_mode.Size = new System.Drawing.Size(110, 18);
			this.textBoxDuty_mode.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxDuty_mode.TabIndex = 23;
			this.textBoxDuty_mode.Text = "";
			this.textBoxDuty_mode.UpDownChangeFocus = true;
			this.textBoxDuty_mode.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// textBoxAmount
			// 
			this.textBoxAmount.AllowMinus = false;
			this.textBoxAmount.AutoSize = false;
			this.textBoxAmount.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxAmount.Caption = "";
			this.textBoxAmount.Comment = "总价";
			this.textBoxAmount.DecLength = 5;
			this.textBoxAmount.EnterChangeFocus = true;
			this.textBoxAmount.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxAmount.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxAmount.IntLength = 13;
			this.textBoxAmount.Location = new System.Drawing.Point(663, 34);
			this.textBoxAmount.MaxLength = 19;
			this.textBoxAmount.MaxLength2 = 19;
			this.textBoxAmount.MinLength = 0;
			this.textBoxAmount.Name = "textBoxAmount";
			this.textBoxAmount.NeedEnterCheck = true;
			this.textBoxAmount.Size = new System.Drawing.Size(107, 18);
			this.textBoxAmount.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxAmount.TabIndex = 21;
			this.textBoxAmount.Text = "";
			this.textBoxAmount.UpDownChangeFocus = true;
			this.textBoxAmount.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label4.Location = new System.Drawing.Point(579, 34);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(85, 18);
			this.label4.TabIndex = 20;
			this.label4.Text = "总价";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxModify_mark
			// 
			this.textBoxModify_mark.AutoSize = false;
			this.textBoxModify_mark.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxModify_mark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxModify_mark.Caption = "";
			this.textBoxModify_mark.CaseSensitive = false;
			this.textBoxModify_mark.Code = "";
			this.textBoxModify_mark.CodeList = Renlera.Common.Data.CodeLists.ModifyMark;
			this.textBoxModify_mark.Comment = "处理标志";
			this.textBoxModify_mark.CommentCodeList = false;
			this.textBoxModify_mark.EnterChangeFocus = true;
			this.textBoxModify_mark.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxModify_mark.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxModify_mark.Location = new System.Drawing.Point(468, 0);
			this.textBoxModify_mark.MaxLength = 1;
			this.textBoxModify_mark.MaxLength2 = 1;
			this.textBoxModify_mark.MinLength = 1;
			this.textBoxModify_mark.Name = "textBoxModify_mark";
			this.textBoxModify_mark.NeedEnterCheck = true;
			this.textBoxModify_mark.PopupWinLines = 10;
			this.textBoxModify_mark.ShowErrCode = true;
			this.textBoxModify_mark.ShowPopupWin = true;
			this.textBoxModify_mark.Size = new System.Drawing.Size(112, 18);
			this.textBoxModify_mark.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxModify_mark.TabIndex = 5;
			this.textBoxModify_mark.Text = "";
			this.textBoxModify_mark.UpDownChangeFocus = true;
			this.textBoxModify_mark.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// textBoxCode_t_s
			// 
			this.textBoxCode_t_s.AllowMinus = false;
			this.textBoxCode_t_s.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxCode_t_s.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxCode_t_s.Caption = "";
			this.textBoxCode_t_s.ClassifyFlag = "";
			this.textBoxCode_t_s.Comment = "输入商品编码";
			this.textBoxCode_t_s.DecLength = 100;
			this.textBoxCode_t_s.EnterChangeFocus = true;
			this.textBoxCode_t_s.ErrorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.textBoxCode_t_s.FocusedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(190)), ((System.Byte)(210)));
			this.textBoxCode_t_s.IntLength = 100;
			this.textBoxCode_t_s.IsStandardized = true;
			this.textBoxCode_t_s.Location = new System.Drawing.Point(663, 0);
			this.textBoxCode_t_s.MaxLength = 10;
			this.textBoxCode_t_s.MaxLength2 = 10;
			this.textBoxCode_t_s.MinCodeLen = 4;
			this.textBoxCode_t_s.MinLength = 0;
			this.textBoxCode_t_s.Multiline = true;
			this.textBoxCode_t_s.Name = "textBoxCode_t_s";
			this.textBoxCode_t_s.NeedEnterCheck = true;
			this.textBoxCode_t_s.Size = new System.Drawing.Size(107, 18);
			this.textBoxCode_t_s.SourceTable = Renlera.Common.ProductControl.ProductTable.BillOfLading;
			this.textBoxCode_t_s.State = Renlera.Common.SmartControl.ControlState.Normal;
			this.textBoxCode_t_s.TabIndex = 7;
			this.textBoxCode_t_s.Text = "";
			this.textBoxCode_t_s.UpDownChangeFocus = true;
			this.textBoxCode_t_s.WarningBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// Ems3FasIm
			// 
			this.Controls.Add(this.textBoxCode_t_s);
			this.Controls.Add(this.textBoxModify_mark);
			this.Controls.Add(this.labelCut_mode);
			this.Controls.Add(this.textBoxDuty_mode);
			this.Controls.Add(this.labelEx_curr);
			this.Controls.Add(this.textBoxCurr);
			this.Controls.Add(this.labelUnit_price);
			this.Controls.Add(this.textBoxDec_price);
			this.Controls.Add(this.textBoxUnit);
			this.Controls.Add(this.labelUnit_1);
			this.Controls.Add(this.textBoxCop_g_no);
			this.Controls.Add(this.labelSystem_id);
			this.Controls.Add(this.listViewIm);
			this.Controls.Add(this.textBoxNote);
			this.Controls.Add(this.labelNote_s);
			this.Controls.Add(this.textBoxG_no);
			this.Controls.Add(this.labelCode_t);
			this.Controls.Add(this.labelG_no);
			this.Controls.Add(this.labelG_name);
			this.Controls.Add(this.textBoxG_name);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBoxG_model);
			this.Controls.Add(this.textBoxQty);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.textBoxAmount);
			this.Controls.Add(this.label4);
			this.Name = "Ems3FasIm";
			this.Size = new System.Drawing.Size(770, 263);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.textBoxAmount, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.textBoxQty, 0);
			this.Controls.SetChildIndex(this.textBoxG_model, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.leavecheck, 0);
			this.Controls.SetChildIndex(this.textBoxG_name, 0);
			this.Controls.SetChildIndex(this.labelG_name, 0);
			this.Controls.SetChildIndex(this.labelG_no, 0);
			this.Controls.SetChildIndex(this.labelCode_t, 0);
			this.Controls.SetChildIndex(this.textBoxG_no, 0);
			this.Controls.SetChildIndex(this.labelNote_s, 0);
			this.Controls.SetChildIndex(this.textBoxNote, 0);
			this.Controls.SetChildIndex(this.listViewIm, 0);
			this.Controls.SetChildIndex(this.labelSystem_id, 0);
			this.Controls.SetChildIndex(this.textBoxCop_g_no, 0);
			this.Controls.SetChildIndex(this.labelUnit_1, 0);
			this.Controls.SetChildIndex(this.textBoxUnit, 0);
			this.Controls.SetChildIndex(this.textBoxDec_price, 0);
			this.Controls.SetChildIndex(this.labelUnit_price, 0);
			this.Controls.SetChildIndex(this.textBoxCurr, 0);
			this.Controls.SetChildIndex(this.labelEx_curr, 0);
			this.Controls.SetChildIndex(this.textBoxDuty_mode, 0);
			this.Controls.SetChildIndex(this.labelCut_mode, 0);
			this.Controls.SetChildIndex(this.textBoxModify_mark, 0);
			this.Controls.SetChildIndex(this.textBoxCode_t_s, 0);
			((System.ComponentModel.ISupportInitialize)(this.temptable)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
