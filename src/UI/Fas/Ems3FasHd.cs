/*
 * Builds the header panel of an account-book fascicle: bordered labels and smart text boxes in
 * pairs, laid out on 18-pixel rows at eight x positions (0, 84, 193, 277, 386, 470, 579, 663)
 * within a 770 by 205 panel. The constructor first runs InitializeComponent, which creates every
 * control and adds it directly to Controls. It then hooks the focus handlers onto the text boxes
 * it finds there. Tab order runs through odd TabIndex values from 1 to 71, left to right and top
 * to bottom, so a new field needs an index that fits between its neighbours.
 */
using System;
using System.Windows.Forms;

using Renlera.EMS3.UI;
using Renlera.Common.Data;
using Renlera.Common.SmartControl;

namespace Renlera.EMS3.UI.Fas
{
	//类说明：帐册分册表头
	public class Ems3FasHd : ControlBase
	{
		/// <summary>
		/// Each input is public, so code outside the class can reach it directly. Each input is
		/// paired with a label of the same suffix that is 85 pixels wide and overlaps its box by
		/// one pixel.
		/// </summary>
		public System.Windows.Forms.Label labelCop_ems_no;
		public Renlera.Common.SmartControl.scTextBox textBoxCop_ems_no;
		public System.Windows.Forms.Label labelEms_no;
		public Renlera.Common.SmartControl.scTextBox textBoxEms_no;
		public System.Windows.Forms.Label labelFascicle_no;
		public Renlera.Common.SmartControl.scTextBox textBoxFascicle_no;
		public System.Windows.Forms.Label labelDeclare_type;
		/// <summary>
		/// Code text boxes get a CodeLists entry in InitializeComponent: DeclareType, TradeMode,
		/// Customs and FascicleType for four of them.
		/// </summary>
		public Renlera.Common.SmartControl.scCodeTextBox textBoxDeclare_type;
		public System.Windows.Forms.Label labelTrade_code;
		public Renlera.Common.SmartControl.scTextBox textBoxTrade_code;
		public System.Windows.Forms.Label labelTrade_name;
		public Renlera.Common.SmartControl.scTextBox textBoxTrade_name;
		public System.Windows.Forms.Label labelTrade_mode;
		public Renlera.Common.SmartControl.scCodeTextBox textBoxTrade_mode;
		public System.Windows.Forms.Label labelOwner_code;
		public Renlera.Common.SmartControl.scTextBox textBoxOwner_code;
		public System.Windows.Forms.Label labelOwner_name;
		public Renlera.Common.SmartControl.scTextBox textBoxOwner_name;
		public System.Windows.Forms.Label labelDeclare_code;
		public Renlera.Common.SmartControl.scTextBox textBoxDeclare_code;
		public System.Windows.Forms.Label labelDeclare_name;
		/// <summary>
		/// Declared as a code text box but set to CodeLists.None, unlike the other four code text
		/// boxes.
		/// </summary>
		public Renlera.Common.SmartControl.scCodeTextBox textBoxDeclare_name;
		public System.Windows.Forms.Label labelDeclare_date;
		public Renlera.Common.SmartControl.scTextBox textBoxDeclare_date;
		public System.Windows.Forms.Label labelInput_date;
		public Renlera.Common.SmartControl.scTextBox textBoxInput_date;
		public System.Windows.Forms.Label labelInput_er;
		public Renlera.Common.SmartControl.scTextBox textBoxInput_er;
		public System.Windows.Forms.Label labelContr_no;
		public Renlera.Common.SmartControl.scTextBox textBoxContr_no;
		public System.Windows.Forms.Label labelEnd_date;
		public Renlera.Common.SmartControl.scTextBox textBoxEnd_date;
		public System.Windows.Forms.Label labelEms_appr_no;
		public Renlera.Common.SmartControl.scTextBox textBoxEms_appr_no;
		public System.Windows.Forms.Label labelImg_items;
		public Renlera.Common.SmartControl.scTextBox textBoxImg_items;
		public System.Windows.Forms.Label labelExg_items;
		public Renlera.Common.SmartControl.scTextBox textBoxExg_items;
		public System.Windows.Forms.Label labelImg_amount;
		public Renlera.Common.SmartControl.scTextBox textBoxImg_amount;
		public System.Windows.Forms.Label labelExg_amount;
		public Renlera.Common.SmartControl.scTextBox textBoxExg_amount;
		public System.Windows.Forms.Label labelCorr_ems_no;
		public Renlera.Common.SmartControl.scTextBox textBoxCorr_ems_no;
		public System.Windows.Forms.Label labelProduct_ratio;
		public Renlera.Common.SmartControl.scTextBox textBoxProduct_ratio;
		public System.Windows.Forms.Label labelI_e_port;
		public Renlera.Common.SmartControl.scCodeTextBox textBoxI_e_port;
		public System.Windows.Forms.Label labelFascicle_type;
		public Renlera.Common.SmartControl.scCodeTextBox textBoxFascicle_type;
		public System.Windows.Forms.Label labelLimit_date;
		public Renlera.Common.SmartControl.scTextBox textBoxLimit_date;
		public System.Windows.Forms.Label labelNew_appr_date;
		public Renlera.Common.SmartControl.scTextBox textBoxNew_appr_date;
		public System.Windows.Forms.Label labelCng_appr_date;
		public Renlera.Common.SmartControl.scTextBox textBoxCng_appr_date;
		public System.Windows.Forms.Label labelPrint_date;
		public Renlera.Common.SmartControl.scTextBox textBoxPrint_date;
		public System.Windows.Forms.Label labelFasInput_date;
		public Renlera.Common.SmartControl.scTextBox textBoxFasInput_date;
		public System.Windows.Forms.Label labelFasDeclare_date;
		public Renlera.Common.SmartControl.scTextBox textBoxFasDeclare_date;
		public System.Windows.Forms.Label labelFasImg_items;
		public Renlera.Common.SmartControl.scTextBox textBoxFasImg_items;
		public System.Windows.Forms.Label labelFasExg_items;
		public Renlera.Common.SmartControl.scTextBox textBoxFasExg_items;
		public System.Windows.Forms.Label labelNote_amount;
		public Renlera.Common.SmartControl.scTextBox textBoxNote_amount;
		public System.Windows.Forms.Label labelNote_qty;
		public Renlera.Common.SmartControl.scTextBox textBoxNote_qty;
		public System.Windows.Forms.Label labelNote;
		/// <summary>
		/// Set in InitializeComponent to 686 pixels wide, so it fills the whole last row after its
		/// label.
		/// </summary>
		public Renlera.Common.SmartControl.scTextBox textBoxNote;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because until then Controls is empty and the loop
		/// below would hook nothing.
		/// </summary>
		public Ems3FasHd()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

			// Walks only the direct children of this control. AddRange puts every field there, so
			// none sits in a nested container that this loop would miss.
			foreach(Control _control in this.Controls)
			{
				// Matches scTextBox itself and any class derived from it. The labels fail this
				// test and get no handlers.
				if(_control.GetType().IsSubclassOf(typeof(Renlera.Common.SmartControl.scTextBox)) || _control.GetType() == typeof(Renlera.Common.SmartControl.scTextBox))
				{
					_control.Enter += new System.EventHandler(this.Control_Enter);
					// Control_Leave is attached to Validated rather than Leave, so it runs only
					// after the control's validation has not been cancelled.
					_control.Validated +=new System.EventHandler(this.Control_Leave);
				}
			}
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose. On the finalizer
			// path, where disposing is false, only the base class cleans up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Called on both paths so that ControlBase can release its own resources and the child
			// controls.
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelCop_ems_no = new System.Windows.Forms.Label();
			this.textBoxCop_ems_no = new Renlera.Common.SmartControl.scTextBox();
			this.labelEms_no = new System.Windows.Forms.Label();
			this.textBoxEms_no = new Renlera.Common.SmartControl.scTextBox();
			this.labelFascicle_no = new System.Windows.Forms.Label();
			this.textBoxFascicle_no = new Renlera.Common.SmartControl.scTextBox();
			this.labelDeclare_type = new System.Windows.Forms.Label();
			this.textBoxDeclare_type = new Renlera.Common.SmartControl.scCodeTextBox();
			this.labelTrade_code = new System.Windows.Forms.Label();
			this.textBoxTrade_code = new Renlera.Common.SmartControl.scTextBox();
			this.labelTrade_name = new System.Windows.Forms.Label();
			this.textBoxTrade_name = new Renlera.Common.SmartControl.scTextBox();
			this.labelTrade_mode = new System.Windows.Forms.Label();
			this.textBoxTrade_mode = new Renlera.Common.SmartControl.scCodeTextBox();
			this.labelOwner_code = new System.Windows.Forms.Label();
			this.textBoxOwner_code = new Renlera.Common.SmartControl.scTextBox();
			this.labelOwner_name = new System.Windows.Forms.Label();
			this.textBoxOwner_name = new Renlera.Common.SmartControl.scTextBox();
			this.labelDeclare_code = new System.Windows.Forms.Label();
			this.textBoxDeclare_code = new Renlera.Common.SmartControl.scTextBox();
			this.labelDeclare_name = new System.Windows.Forms.Label();
			this.textBoxDeclare_name = new Renlera.Common.SmartControl.scCodeTextBox();
			this.labelDeclare_date = new System.Windows.Forms.Label();
			this.textBoxDeclare_date = new Renlera.Common.SmartControl.scTextBox();
			this.labelInput_date = new System.Windows.Forms.Label();
			this.textBoxInput_date = new Renlera.Common.SmartControl.scTextBox();
			this.labelInput_er = new System.Windows.Forms.Label();
			this.textBoxInput_er = new Renlera.Common.SmartControl.scTextBox();
			this.labelContr_no = new System.Windows.Forms.Label();
			this.textBoxContr_no = new Renlera.Common.SmartControl.scTextBox();
			this.labelEnd_date = new System.Windows.Forms.Label();
			this.textBoxEnd_date = new Renlera.Common.SmartControl.scTextBox();
			this.labelEms_appr_no = new System.Windows.Forms.Label();
			this.textBoxEms_appr_no = new Renlera.Common.SmartControl.scTextBox();
			this.labelImg_items = new System.Windows.Forms.Label();
			this.textBoxImg_items = new Renlera.Common.SmartControl.scTextBox();
			this.labelExg_items = new System.Windows.Forms.Label();
			this.textBoxExg_items = new Renlera.Common.SmartControl.scTextBox();
			this.labelImg_amount = new System.Windows.Forms.Label();
			this.textBoxImg_amount = new Renlera.Common.SmartControl.scTextBox();
			this.labelExg_amount = new System.Windows.Forms.Label();
			this.textBoxExg_amount = new Renlera.Common.SmartControl.scTextBox();
			this.labelCorr_ems_no = new System.Windows.Forms.Label();
			this.textBoxCorr_ems_no = new Renlera.Common.SmartControl.scTextBox();
			this.labelProduct_ratio = new System.Windows.Forms.Label();
			this.textBoxProduct_ratio = new Renlera.Common.SmartControl.scTextBox();
			this.labelI_e_port = new System.Windows.Forms.Label();
			this.textBoxI_e_port = new Renlera.Common.SmartControl.scCodeTextBox();
			this.labelFascicle_type = new System.Windows.Forms.Label();
			this.textBoxFascicle_type = new Renlera.Common.SmartControl.scCodeTextBox();
			this.labelLimit_date = new System.Windows.Forms.Label();
			this.textBoxLimit_date = new Renlera.Common.SmartControl.scTextBox();
			this.labelNew_appr_date = new System.Windows.Forms.Label();
			this.textBoxNew_appr_date = new Renlera.Common.SmartControl.scTextBox();
			this.labelCng_appr_date = new System.Windows.Forms.Label();
			this.textBoxCng_appr_date = new Renlera.Common.SmartControl.scTextBox();
			this.labelPrint_date = new System.Windows.Forms.Label();
			this.textBoxPrint_date = new Renlera.Common.SmartControl.scTextBox();
			this.labelFasInput_date = new System.Windows.Forms.Label();
			this.textBoxFasInput_date = new Renlera.Common.SmartControl.scTextBox();
			this.labelFasDeclare_date = new System.Windows.Forms.Label();
			this.textBoxFasDeclare_date = new Renlera.Common.SmartControl.scTextBox();
			this.labelFasImg_items = new System.Windows.Forms.Label();
			this.textBoxFasImg_items = new Renlera.Common.SmartControl.scTextBox();
			this.labelFasExg_items = new System.Windows.Forms.Label();
			this.textBoxFasExg_items = new Renlera.Common.SmartControl.scTextBox();
			this.labelNote_amount = new System.Windows.Forms.Label();
			this.textBoxNote_amount = new Renlera.Common.SmartControl.scTextBox();
			this.labelNote_qty = new System.Windows.Forms.Label();
			this.textBoxNote_qty = new Renlera.Common.SmartControl.scTextBox();
			this.labelNote = new System.Windows.Forms.Label();
			this.textBoxNote = new Renlera.Common.SmartControl.scTextBox();
			this.SuspendLayout();
			// 
			// labelCop_ems_no
			// 
			this.labelCop_ems_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCop_ems_no.Location = new System.Drawing.Point(0, 0);
			this.labelCop_ems_no.Name = "labelCop_ems_no";
			this.labelCop_ems_no.Size = new System.Drawing.Size(85, 18);
			this.labelCop_ems_no.Text = "企业内部编号";
			this.labelCop_ems_no.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxCop_ems_no
			// 
			this.textBoxCop_ems_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxCop_ems_no.Comment = "输入企业内部编号";
			this.textBoxCop_ems_no.EnterChangeFocus = true;
			this.textBoxCop_ems_no.Location = new System.Drawing.Point(84, 0);
			this.textBoxCop_ems_no.Name = "textBoxCop_ems_no";
			this.textBoxCop_ems_no.Size = new System.Drawing.Size(303, 18);
			this.textBoxCop_ems_no.TabIndex = 1;
			// 
			// labelEms_no
			// 
			this.labelEms_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelEms_no.Location = new System.Drawing.Point(386, 0);
			this.labelEms_no.Name = "labelEms_no";
			this.labelEms_no.Size = new System.Drawing.Size(85, 18);
			this.labelEms_no.Text = "帐册号";
			this.labelEms_no.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxEms_no
			// 
			this.textBoxEms_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEms_no.Comment = "输入帐册号";
			this.textBoxEms_no.EnterChangeFocus = true;
			this.textBoxEms_no.Location = new System.Drawing.Point(470, 0);
			this.textBoxEms_no.Name = "textBoxEms_no";
			this.textBoxEms_no.Size = new System.Drawing.Size(110, 18);
			this.textBoxEms_no.TabIndex = 3;
			// 
			// labelFascicle_no
			// 
			this.labelFascicle_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelFascicle_no.Location = new System.Drawing.Point(579, 0);
			this.labelFascicle_no.Name = "labelFascicle_no";
			this.labelFascicle_no.Size = new System.Drawing.Size(85, 18);
			this.labelFascicle_no.Text = "分册号";
			this.labelFascicle_no.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxFascicle_no
			// 
			this.textBoxFascicle_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFascicle_no.Comment = "输入分册号";
			this.textBoxFascicle_no.EnterChangeFocus = true;
			this.textBoxFascicle_no.Location = new System.Drawing.Point(663, 0);
			this.textBoxFascicle_no.Name = "textBoxFascicle_no";
			this.textBoxFascicle_no.Size = new System.Drawing.Size(107, 18);
			this.textBoxFascicle_no.TabIndex = 5;
			// 
			// labelDeclare_type
			// 
			this.labelDeclare_type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelDeclare_type.Location = new System.Drawing.Point(386, 108);
			this.labelDeclare_type.Name = "labelDeclare_type";
			this.labelDeclare_type.Size = new System.Drawing.Size(85, 18);
			this.labelDeclare_type.Text = "申报类型";
			this.labelDeclare_type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxDeclare_type
			// 
			this.textBoxDeclare_type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDeclare_type.CodeList = Renlera.Common.Data.CodeLists.DeclareType;
			this.textBoxDeclare_type.Comment = "申报类型";
			this.textBoxDeclare_type.EnterChangeFocus = true;
			this.textBoxDeclare_type.Location = new System.Drawing.Point(470, 108);
			this.textBoxDeclare_type.Name = "textBoxDeclare_type";
			this.textBoxDeclare_type.Size = new System.Drawing.Size(110, 18);
			this.textBoxDeclare_type.TabIndex = 45;
			// 
			// labelTrade_code
			// 
			this.labelTrade_code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTrade_code.Location = new System.Drawing.Point(0, 18);
			this.labelTrade_code.Name = "labelTrade_code";
			this.labelTrade_code.Size = new System.Drawing.Size(85, 18);
			this.labelTrade_code.Text = "经营单位编码";
			this.labelTrade_code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxTrade_code
			// 
			this.textBoxTrade_code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxTrade_code.Comment = "经营单位编码";
			this.textBoxTrade_code.EnterChangeFocus = true;
			this.textBoxTrade_code.Location = new System.Drawing.Point(84, 18);
			this.textBoxTrade_code.Name = "textBoxTrade_code";
			this.textBoxTrade_code.Size = new System.Drawing.Size(110, 18);
			this.textBoxTrade_code.TabIndex = 7;
			// 
			// labelTrade_name
			// 
			this.labelTrade_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTrade_name.Location = new System.Drawing.Point(193, 18);
			this.labelTrade_name.Name = "labelTrade_name";
			this.labelTrade_name.Size = new System.Drawing.Size(85, 18);
			this.labelTrade_name.Text = "经营单位名称";
			this.labelTrade_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxTrade_name
			// 
			this.textBoxTrade_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxTrade_name.Comment = "经营单位名称";
			this.textBoxTrade_name.EnterChangeFocus = true;
			this.textBoxTrade_name.Location = new System.Drawing.Point(277, 18);
			this.textBoxTrade_name.Name = "textBoxTrade_name";
			this.textBoxTrade_name.Size = new System.Drawing.Size(303, 18);
			this.textBoxTrade_name.TabIndex = 9;
			// 
			// labelTrade_mode
			// 
			this.labelTrade_mode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTrade_mode.Location = new System.Drawing.Point(579, 18);
			this.labelTrade_mode.Name = "labelTrade_mode";
			this.labelTrade_mode.Size = new System.Drawing.Size(85, 18);
			this.labelTrade_mode.Text = "贸易方式";
			this.labelTrade_mode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxTrade_mode
			// 
			this.textBoxTrade_mode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxTrade_mode.CodeList = Renlera.Common.Data.CodeLists.TradeMode;
			this.textBoxTrade_mode.Comment = "贸易方式";
			this.textBoxTrade_mode.EnterChangeFocus = true;
			this.textBoxTrade_mode.Location = new System.Drawing.Point(663, 18);
			this.textBoxTrade_mode.Name = "textBoxTrade_mode";
			this.textBoxTrade_mode.Size = new System.Drawing.Size(107, 18);
			this.textBoxTrade_mode.TabIndex = 11;
			// 
			// labelOwner_code
			// 
			this.labelOwner_code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelOwner_code.Location = new System.Drawing.Point(0, 36);
			this.labelOwner_code.Name = "labelOwner_code";
			this.labelOwner_code.Size = new System.Drawing.Size(85, 18);
			this.labelOwner_code.Text = "收货单位编码";
			this.labelOwner_code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxOwner_code
			// 
			this.textBoxOwner_code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxOwner_code.Comment = "收货单位编码";
			this.textBoxOwner_code.EnterChangeFocus = true;
			this.textBoxOwner_code.Location = new System.Drawing.Point(84, 36);
			this.textBoxOwner_code.Name = "textBoxOwner_code";
			this.textBoxOwner_code.Size = new System.Drawing.Size(110, 18);
			this.textBoxOwner_code.TabIndex = 13;
			// 
			// labelOwner_name
			// 
			this.labelOwner_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelOwner_name.Location = new System.Drawing.Point(193, 36);
			this.labelOwner_name.Name = "labelOwner_name";
			this.labelOwner_name.Size = new System.Drawing.Size(85, 18);
			this.labelOwner_name.Text = "收货单位名称";
			this.labelOwner_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxOwner_name
			// 
			this.textBoxOwner_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxOwner_name.Comment = "收货单位名称";
			this.textBoxOwner_name.EnterChangeFocus = true;
			this.textBoxOwner_name.Location = new System.Drawing.Point(277, 36);
			this.textBoxOwner_name.Name = "textBoxOwner_name";
			this.textBoxOwner_name.Size = new System.Drawing.Size(303, 18);
			this.textBoxOwner_name.TabIndex = 15;
			// 
			// labelDeclare_code
			// 
			this.labelDeclare_code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelDeclare_code.Location = new System.Drawing.Point(579, 36);
			this.labelDeclare_code.Name = "labelDeclare_code";
			this.labelDeclare_code.Size = new System.Drawing.Size(85, 18);
			this.labelDeclare_code.Text = "申报单位编码";
			this.labelDeclare_code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxDeclare_code
			// 
			this.textBoxDeclare_code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDeclare_code.Comment = "申报单位编码";
			this.textBoxDeclare_code.EnterChangeFocus = true;
			this.textBoxDeclare_code.Location = new System.Drawing.Point(663, 36);
			this.textBoxDeclare_code.Name = "textBoxDeclare_code";
			this.textBoxDeclare_code.Size = new System.Drawing.Size(107, 18);
			this.textBoxDeclare_code.TabIndex = 17;
			// 
			// labelDeclare_name
			// 
			this.labelDeclare_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelDeclare_name.Location = new System.Drawing.Point(0, 54);
			this.labelDeclare_name.Name = "labelDeclare_name";
			this.labelDeclare_name.Size = new System.Drawing.Size(85, 18);
			this.labelDeclare_name.Text = "申报单位名称";
			this.labelDeclare_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxDeclare_name
			// 
			this.textBoxDeclare_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDeclare_name.CodeList = Renlera.Common.Data.CodeLists.None;
			this.textBoxDeclare_name.Comment = "申报单位名称";
			this.textBoxDeclare_name.EnterChangeFocus = true;
			this.textBoxDeclare_name.Location = new System.Drawing.Point(84, 54);
			this.textBoxDeclare_name.Name = "textBoxDeclare_name";
			this.textBoxDeclare_name.Size = new System.Drawing.Size(303, 18);
			this.textBoxDeclare_name.TabIndex = 19;
			// 
			// labelDeclare_date
			// 
			this.labelDeclare_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelDeclare_date.Location = new System.Drawing.Point(386, 54);
			this.labelDeclare_date.Name = "labelDeclare_date";
			this.labelDeclare_date.Size = new System.Drawing.Size(85, 18);
			this.labelDeclare_date.Text = "帐册申报日期";
			this.labelDeclare_date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxDeclare_date
			// 
			this.textBoxDeclare_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDeclare_date.Comment = "帐册申报日期";
			this.textBoxDeclare_date.EnterChangeFocus = true;
			this.textBoxDeclare_date.Location = new System.Drawing.Point(470, 54);
			this.textBoxDeclare_date.Name = "textBoxDeclare_date";
			this.textBoxDeclare_date.Size = new System.Drawing.Size(110, 18);
			this.textBoxDeclare_date.TabIndex = 21;
			// 
			// labelInput_date
			// 
			this.labelInput_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelInput_date.Location = new System.Drawing.Point(579, 54);
			this.labelInput_date.Name = "labelInput_date";
			this.labelInput_date.Size = new System.Drawing.Size(85, 18);
			this.labelInput_date.Text = "帐册录入日期";
			this.labelInput_date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxInput_date
			// 
			this.textBoxInput_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxInput_date.Comment = "帐册录入日期";
			this.textBoxInput_date.EnterChangeFocus = true;
			this.textBoxInput_date.Location = new System.Drawing.Point(663, 54);
			this.textBoxInput_date.Name = "textBoxInput_date";
			this.textBoxInput_date.Size = new System.Drawing.Size(107, 18);
			this.textBoxInput_date.TabIndex = 23;
			// 
			// labelInput_er
			// 
			this.labelInput_er.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelInput_er.Location = new System.Drawing.Point(0, 72);
			this.labelInput_er.Name = "labelInput_er";
			this.labelInput_er.Size = new System.Drawing.Size(85, 18);
			this.labelInput_er.Text = "录入员";
			this.labelInput_er.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxInput_er
			// 
			this.textBoxInput_er.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxInput_er.Comment = "录入员";
			this.textBoxInput_er.EnterChangeFocus = true;
			this.textBoxInput_er.Location = new System.Drawing.Point(84, 72);
			this.textBoxInput_er.Name = "textBoxInput_er";
			this.textBoxInput_er.Size = new System.Drawing.Size(110, 18);
			this.textBoxInput_er.TabIndex = 25;
			// 
			// labelContr_no
			// 
			this.labelContr_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelContr_no.Location = new System.Drawing.Point(193, 72);
			this.labelContr_no.Name = "labelContr_no";
			this.labelContr_no.Size = new System.Drawing.Size(85, 18);
			this.labelContr_no.Text = "合同号";
			this.labelContr_no.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxContr_no
			// 
			this.textBoxContr_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxContr_no.Comment = "合同号";
			this.textBoxContr_no.EnterChangeFocus = true;
			this.textBoxContr_no.Location = new System.Drawing.Point(277, 72);
			this.textBoxContr_no.Name = "textBoxContr_no";
			this.textBoxContr_no.Size = new System.Drawing.Size(110, 18);
			this.textBoxContr_no.TabIndex = 27;
			// 
			// labelEnd_date
			// 
			this.labelEnd_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelEnd_date.Location = new System.Drawing.Point(386, 72);
			this.labelEnd_date.Name = "labelEnd_date";
			this.labelEnd_date.Size = new System.Drawing.Size(85, 18);
			this.labelEnd_date.Text = "结束日期";
			this.labelEnd_date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxEnd_date
			// 
			this.textBoxEnd_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEnd_date.Comment = "帐册结束日期";
			this.textBoxEnd_date.EnterChangeFocus = true;
			this.textBoxEnd_date.Location = new System.Drawing.Point(470, 72);
			this.textBoxEnd_date.Name = "textBoxEnd_date";
			this.textBoxEnd_date.Size = new System.Drawing.Size(110, 18);
			this.textBoxEnd_date.TabIndex = 29;
			// 
			// labelEms_appr_no
			// 
			this.labelEms_appr_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelEms_appr_no.Location = new System.Drawing.Point(579, 72);
			this.labelEms_appr_no.Name = "labelEms_appr_no";
			this.labelEms_appr_no.Size = new System.Drawing.Size(85, 18);
			this.labelEms_appr_no.Text = "批准证号";
			this.labelEms_appr_no.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxEms_appr_no
			// 
			this.textBoxEms_appr_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEms_appr_no.Comment = "帐册批准证号";
			this.textBoxEms_appr_no.EnterChangeFocus = true;
			this.textBoxEms_appr_no.Location = new System.Drawing.Point(663, 72);
			this.textBoxEms_appr_no.Name = "textBoxEms_appr_no";
			this.textBoxEms_appr_no.Size = new System.Drawing.Size(107, 18);
			this.textBoxEms_appr_no.TabIndex = 31;
			// 
			// labelImg_items
			// 
			this.labelImg_items.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelImg_items.Location = new System.Drawing.Point(0, 90);
			this.labelImg_items.Name = "labelImg_items";
			this.labelImg_items.Size = new System.Drawing.Size(85, 18);
			this.labelImg_items.Text = "帐册料件项数";
			this.labelImg_items.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxImg_items
			// 
			this.textBoxImg_items.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxImg_items.Comment = "帐册料件项数";
			this.textBoxImg_items.EnterChangeFocus = true;
			this.textBoxImg_items.Location = new System.Drawing.Point(84, 90);
			this.textBoxImg_items.Name = "textBoxImg_items";
			this.textBoxImg_items.Size = new System.Drawing.Size(110, 18);
			this.textBoxImg_items.TabIndex = 33;
			// 
			// labelExg_items
			// 
			this.labelExg_items.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelExg_items.Location = new System.Drawing.Point(193, 90);
			this.labelExg_items.Name = "labelExg_items";
			this.labelExg_items.Size = new System.Drawing.Size(85, 18);
			this.labelExg_items.Text = "帐册成品项数";
			this.labelExg_items.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxExg_items
			// 
			this.textBoxExg_items.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxExg_items.Comment = "帐册成品项数";
			this.textBoxExg_items.EnterChangeFocus = true;
			this.textBoxExg_items.Location = new System.Drawing.Point(277, 90);
			this.textBoxExg_items.Name = "textBoxExg_items";
			this.textBoxExg_items.Size = new System.Drawing.Size(110, 18);
			this.textBoxExg_items.TabIndex = 35;
			// 
			// labelImg_amount
			// 
			this.labelImg_amount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelImg_amount.Location = new System.Drawing.Point(386, 90);
			this.labelImg_amount.Name = "labelImg_amount";
			this.labelImg_amount.Size = new System.Drawing.Size(85, 18);
			this.labelImg_amount.Text = "进口总金额";
			this.labelImg_amount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxImg_amount
			// 
			this.textBoxImg_amount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxImg_amount.Comment = "进口总金额";
			this.textBoxImg_amount.EnterChangeFocus = true;
			this.textBoxImg_amount.Location = new System.Drawing.Point(470, 90);
			this.textBoxImg_amount.Name = "textBoxImg_amount";
			this.textBoxImg_amount.Size = new System.Drawing.Size(110, 18);
			this.textBoxImg_amount.TabIndex = 37;
			// 
			// labelExg_amount
			// 
			this.labelExg_amount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelExg_amount.Location = new System.Drawing.Point(579, 90);
			this.labelExg_amount.Name = "labelExg_amount";
			this.labelExg_amount.Size = new System.Drawing.Size(85, 18);
			this.labelExg_amount.Text = "出口总金额";
			this.labelExg_amount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxExg_amount
			// 
			this.textBoxExg_amount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxExg_amount.Comment = "出口总金额";
			this.textBoxExg_amount.EnterChangeFocus = true;
			this.textBoxExg_amount.Location = new System.Drawing.Point(663, 90);
			this.textBoxExg_amount.Name = "textBoxExg_amount";
			this.textBoxExg_amount.Size = new System.Drawing.Size(107, 18);
			this.textBoxExg_amount.TabIndex = 39;
			// 
			// labelCorr_ems_no
			// 
			this.labelCorr_ems_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCorr_ems_no.Location = new System.Drawing.Point(0, 108);
			this.labelCorr_ems_no.Name = "labelCorr_ems_no";
			this.labelCorr_ems_no.Size = new System.Drawing.Size(85, 18);
			this.labelCorr_ems_no.Text = "对口帐册号";
			this.labelCorr_ems_no.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxCorr_ems_no
			// 
			this.textBoxCorr_ems_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxCorr_ems_no.Comment = "对口帐册号";
			this.textBoxCorr_ems_no.EnterChangeFocus = true;
			this.textBoxCorr_ems_no.Location = new System.Drawing.Point(84, 108);
			this.textBoxCorr_ems_no.Name = "textBoxCorr_ems_no";
			this.textBoxCorr_ems_no.Size = new System.Drawing.Size(110, 18);
			this.textBoxCorr_ems_no.TabIndex = 41;
			// 
			// labelProduct_ratio
			// 
			this.labelProduct_ratio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelProduct_ratio.Location = new System.Drawing.Point(193, 108);
			this.labelProduct_ratio.Name = "labelProduct_ratio";
			this.labelProduct_ratio.Size = new System.Drawing.Size(85, 18);
			this.labelProduct_ratio.Text = "生产能力";
			this.labelProduct_ratio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxProduct_ratio
			// 
			this.textBoxProduct_ratio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxProduct_ratio.Comment = "生产能力";
			this.textBoxProduct_ratio.EnterChangeFocus = true;
			this.textBoxProduct_ratio.Location = new System.Drawing.Point(277, 108);
			this.textBoxProduct_ratio.Name = "textBoxProduct_ratio";
			this.textBoxProduct_ratio.Size = new System.Drawing.Size(110, 18);
			this.textBoxProduct_ratio.TabIndex = 43;
			// 
			// labelI_e_port
			// 
			this.labelI_e_port.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelI_e_port.Location = new System.Drawing.Point(579, 108);
			this.labelI_e_port.Name = "labelI_e_port";
			this.labelI_e_port.Size = new System.Drawing.Size(85, 18);
			this.labelI_e_port.Text = "主管海关";
			this.labelI_e_port.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxI_e_port
			// 
			this.textBoxI_e_port.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxI_e_port.CodeList = Renlera.Common.Data.CodeLists.Customs;
			this.textBoxI_e_port.Comment = "输入主管海关代码(4位)或名称";
			this.textBoxI_e_port.EnterChangeFocus = true;
			this.textBoxI_e_port.Location = new System.Drawing.Point(663, 108);
			this.textBoxI_e_port.Name = "textBoxI_e_port";
			this.textBoxI_e_port.Size = new System.Drawing.Size(107, 18);
			this.textBoxI_e_port.TabIndex = 47;
			// 
			// labelFascicle_type
			// 
			this.labelFascicle_type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelFascicle_type.Location = new System.Drawing.Point(0, 126);
			this.labelFascicle_type.Name = "labelFascicle_type";
			this.labelFascicle_type.Size = new System.Drawing.Size(85, 18);
			this.labelFascicle_type.Text = "分册类型";
			this.labelFascicle_type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxFascicle_type
			// 
			this.textBoxFascicle_type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFascicle_type.CodeList = Renlera.Common.Data.CodeLists.FascicleType;
			this.textBoxFascicle_type.Comment = "输入分册类型";
			this.textBoxFascicle_type.EnterChangeFocus = true;
			this.textBoxFascicle_type.Location = new System.Drawing.Point(84, 126);
			this.textBoxFascicle_type.Name = "textBoxFascicle_type";
			this.textBoxFascicle_type.Size = new System.Drawing.Size(110, 18);
			this.textBoxFascicle_type.TabIndex = 49;
			// 
			// labelLimit_date
			// 
			this.labelLimit_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelLimit_date.Location = new System.Drawing.Point(193, 126);
			this.labelLimit_date.Name = "labelLimit_date";
			this.labelLimit_date.Size = new System.Drawing.Size(85, 18);
			this.labelLimit_date.Text = "分册期限";
			this.labelLimit_date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxLimit_date
			// 
			this.textBoxLimit_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxLimit_date.Comment = "输入分册期限";
			this.textBoxLimit_date.EnterChangeFocus = true;
			this.textBoxLimit_date.Location = new System.Drawing.Point(277, 126);
			this.textBoxLimit_date.Name = "textBoxLimit_date";
			this.textBoxLimit_date.Size = new System.Drawing.Size(110, 18);
			this.textBoxLimit_date.TabIndex = 51;
			// 
			// labelNew_appr_date
			// 
			this.labelNew_appr_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelNew_appr_date.Location = new System.Drawing.Point(386, 126);
			this.labelNew_appr_date.Name = "labelNew_appr_date";
			this.labelNew_appr_date.Size = new System.Drawing.Size(85, 18);
			this.labelNew_appr_date.Text = "审批日期";
			this.labelNew_appr_date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxNew_appr_date
			// 
			this.textBoxNew_appr_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxNew_appr_date.Comment = "审批日期";
			this.textBoxNew_appr_date.EnterChangeFocus = true;
			this.textBoxNew_appr_date.Location = new System.Drawing.Point(470, 126);
			this.textBoxNew_appr_date.Name = "textBoxNew_appr_date";
			this.textBoxNew_appr_date.Size = new System.Drawing.Size(110, 18);
			this.textBoxNew_appr_date.TabIndex = 53;
			// 
			// labelCng_appr_date
			// 
			this.labelCng_appr_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCng_appr_date.Location = new System.Drawing.Point(579, 126);
			this.labelCng_appr_date.Name = "labelCng_appr_date";
			this.labelCng_appr_date.Size = new System.Drawing.Size(85, 18);
			this.labelCng_appr_date.Text = "核准日期";
			this.labelCng_appr_date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxCng_appr_date
			// 
			this.textBoxCng_appr_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxCng_appr_date.Comment = "变更核准日期";
			this.textBoxCng_appr_date.EnterChangeFocus = true;
			this.textBoxCng_appr_date.Location = new System.Drawing.Point(663, 126);
			this.textBoxCng_appr_date.Name = "textBoxCng_appr_date";
			this.textBoxCng_appr_date.Size = new System.Drawing.Size(107, 18);
			this.textBoxCng_appr_date.TabIndex = 55;
			// 
			// labelPrint_date
			// 
			this.labelPrint_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelPrint_date.Location = new System.Drawing.Point(386, 144);
			this.labelPrint_date.Name = "labelPrint_date";
			this.labelPrint_date.Size = new System.Drawing.Size(85, 18);
			this.labelPrint_date.Text = "打印日期";
			this.labelPrint_date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxPrint_date
			// 
			this.textBoxPrint_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxPrint_date.Comment = "输入打印日期";
			this.textBoxPrint_date.EnterChangeFocus = true;
			this.textBoxPrint_date.Location = new System.Drawing.Point(470, 144);
			this.textBoxPrint_date.Name = "textBoxPrint_date";
			this.textBoxPrint_date.Size = new System.Drawing.Size(110, 18);
			this.textBoxPrint_date.TabIndex = 61;
			// 
			// labelFasInput_date
			// 
			this.labelFasInput_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelFasInput_date.Location = new System.Drawing.Point(0, 144);
			this.labelFasInput_date.Name = "labelFasInput_date";
			this.labelFasInput_date.Size = new System.Drawing.Size(85, 18);
			this.labelFasInput_date.Text = "分册录入日期";
			this.labelFasInput_date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxFasInput_date
			// 
			this.textBoxFasInput_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFasInput_date.Comment = "输入分册录入日期";
			this.textBoxFasInput_date.EnterChangeFocus = true;
			this.textBoxFasInput_date.Location = new System.Drawing.Point(84, 144);
			this.textBoxFasInput_date.Name = "textBoxFasInput_date";
			this.textBoxFasInput_date.Size = new System.Drawing.Size(110, 18);
			this.textBoxFasInput_date.TabIndex = 57;
			// 
			// labelFasDeclare_date
			// 
			this.labelFasDeclare_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelFasDeclare_date.Location = new System.Drawing.Point(193, 144);
			this.labelFasDeclare_date.Name = "labelFasDeclare_date";
			this.labelFasDeclare_date.Size = new System.Drawing.Size(85, 18);
			this.labelFasDeclare_date.Text = "分册申报日期";
			this.labelFasDeclare_date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxFasDeclare_date
			// 
			this.textBoxFasDeclare_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFasDeclare_date.Comment = "输入分册申报日期";
			this.textBoxFasDeclare_date.EnterChangeFocus = true;
			this.textBoxFasDeclare_date.Location = new System.Drawing.Point(277, 144);
			this.textBoxFasDeclare_date.Name = "textBoxFasDeclare_date";
			this.textBoxFasDeclare_date.Size = new System.Drawing.Size(110, 18);
			this.textBoxFasDeclare_date.TabIndex = 59;
			// 
			// labelFasImg_items
			// 
			this.labelFasImg_items.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelFasImg_items.Location = new System.Drawing.Point(579, 144);
			this.labelFasImg_items.Name = "labelFasImg_items";
			this.labelFasImg_items.Size = new System.Drawing.Size(85, 18);
			this.labelFasImg_items.Text = "料件项数";
			this.labelFasImg_items.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxFasImg_items
			// 
			this.textBoxFasImg_items.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFasImg_items.Comment = "分册料件项数";
			this.textBoxFasImg_items.EnterChangeFocus = true;
			this.textBoxFasImg_items.Location = new System.Drawing.Point(663, 144);
			this.textBoxFasImg_items.Name = "textBoxFasImg_items";
			this.textBoxFasImg_items.Size = new System.Drawing.Size(107, 18);
			this.textBoxFasImg_items.TabIndex = 63;
			// 
			// labelFasExg_items
			// 
			this.labelFasExg_items.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelFasExg_items.Location = new System.Drawing.Point(0, 162);
			this.labelFasExg_items.Name = "labelFasExg_items";
			this.labelFasExg_items.Size = new System.Drawing.Size(85, 18);
			this.labelFasExg_items.Text = "成品项数";
			this.labelFasExg_items.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxFasExg_items
			// 
			this.textBoxFasExg_items.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFasExg_items.Comment = "分册成品项数";
			this.textBoxFasExg_items.EnterChangeFocus = true;
			this.textBoxFasExg_items.Location = new System.Drawing.Point(84, 162);
			this.textBoxFasExg_items.Name = "textBoxFasExg_items";
			this.textBoxFasExg_items.Size = new System.Drawing.Size(110, 18);
			this.textBoxFasExg_items.TabIndex = 65;
			// 
			// labelNote_amount
			// 
			this.labelNote_amount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelNote_amount.Location = new System.Drawing.Point(193, 162);
			this.labelNote_amount.Name = "labelNote_amount";
			this.labelNote_amount.Size = new System.Drawing.Size(85, 18);
			this.labelNote_amount.Text = "备注金额";
			this.labelNote_amount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxNote_amount
			// 
			this.textBoxNote_amount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxNote_amount.Comment = "输入备注金额";
			this.textBoxNote_amount.EnterChangeFocus = true;
			this.textBoxNote_amount.Location = new System.Drawing.Point(277, 162);
			this.textBoxNote_amount.Name = "textBoxNote_amount";
			this.textBoxNote_amount.Size = new System.Drawing.Size(110, 18);
			this.textBoxNote_amount.TabIndex = 67;
			// 
			// labelNote_qty
			// 
			this.labelNote_qty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelNote_qty.Location = new System.Drawing.Point(386, 162);
			this.labelNote_qty.Name = "labelNote_qty";
			this.labelNote_qty.Size = new System.Drawing.Size(85, 18);
			this.labelNote_qty.Text = "正本数量";
			this.labelNote_qty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxNote_qty
			// 
			this.textBoxNote_qty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxNote_qty.Comment = "输入正本数量";
			this.textBoxNote_qty.EnterChangeFocus = true;
			this.textBoxNote_qty.Location = new System.Drawing.Point(470, 162);
			this.textBoxNote_qty.Name = "textBoxNote_qty";
			this.textBoxNote_qty.Size = new System.Drawing.Size(110, 18);
			this.textBoxNote_qty.TabIndex = 69;
			// 
			// labelNote
			// 
			this.labelNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelNote.Location = new System.Drawing.Point(0, 180);
			this.labelNote.Name = "labelNote";
			this.labelNote.Size = new System.Drawing.Size(85, 18);
			this.labelNote.Text = "备注";
			this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxNote
			// 
			this.textBoxNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxNote.Comment = "输入需填写的表格内项目未尽事宜";
			this.textBoxNote.EnterChangeFocus = true;
			this.textBoxNote.Location = new System.Drawing.Point(84, 180);
			this.textBoxNote.Name = "textBoxNote";
			this.textBoxNote.Size = new System.Drawing.Size(686, 18);
			this.textBoxNote.TabIndex = 71;
			// 
			// Ems3FasHd
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.labelCop_ems_no,
			this.textBoxCop_ems_no,
			this.labelEms_no,
			this.textBoxEms_no,
			this.labelFascicle_no,
			this.textBoxFascicle_no,
			this.labelDeclare_type,
			this.textBoxDeclare_type,
			this.labelTrade_code,
			this.textBoxTrade_code,
			this.labelTrade_name,
			this.textBoxTrade_name,
			this.labelTrade_mode,
			this.textBoxTrade_mode,
			this.labelOwner_code,
			this.textBoxOwner_code,
			this.labelOwner_name,
			this.textBoxOwner_name,
			this.labelDeclare_code,
			this.textBoxDeclare_code,
			this.labelDeclare_name,
			this.textBoxDeclare_name,
			this.labelDeclare_date,
			this.textBoxDeclare_date,
			this.labelInput_date,
			this.textBoxInput_date,
			this.labelInput_er,
			this.textBoxInput_er,
			this.labelContr_no,
			this.textBoxContr_no,
			this.labelEnd_date,
			this.textBoxEnd_date,
			this.labelEms_appr_no,
			this.textBoxEms_appr_no,
			this.labelImg_items,
			this.textBoxImg_items,
			this.labelExg_items,
			this.textBoxExg_items,
			this.labelImg_amount,
			this.textBoxImg_amount,
			this.labelExg_amount,
			this.textBoxExg_amount,
			this.labelCorr_ems_no,
			this.textBoxCorr_ems_no,
			this.labelProduct_ratio,
			this.textBoxProduct_ratio,
			this.labelI_e_port,
			this.textBoxI_e_port,
			this.labelFascicle_type,
			this.textBoxFascicle_type,
			this.labelLimit_date,
			this.textBoxLimit_date,
			this.labelNew_appr_date,
			this.textBoxNew_appr_date,
			this.labelCng_appr_date,
			this.textBoxCng_appr_date,
			this.labelPrint_date,
			this.textBoxPrint_date,
			this.labelFasInput_date,
			this.textBoxFasInput_date,
			this.labelFasDeclare_date,
			this.textBoxFasDeclare_date,
			this.labelFasImg_items,
			this.textBoxFasImg_items,
			this.labelFasExg_items,
			this.textBoxFasExg_items,
			this.labelNote_amount,
			this.textBoxNote_amount,
			this.labelNote_qty,
			this.textBoxNote_qty,
			this.labelNote,
			this.textBoxNote});
			this.Name = "Ems3FasHd";
			this.Size = new System.Drawing.Size(770, 205);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
