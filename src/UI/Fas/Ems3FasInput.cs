/*
 * Hosts the input screen for filing an account-book fascicle. It stacks a header panel and two
 * item-list panels, whose classes are Ems3FasHd, Ems3FasIm and Ems3FasEx, above a shared toolbar.
 * Whichever panel last received focus is recorded in iFasFocus as 41, 42 or 43, and every toolbar,
 * keyboard and menu action passes that same code to a new Ems3Proxy. The proxy does the real
 * loading, saving, deleting and message generation against this control. iFasType tells the
 * handlers apart: 1 means a new filing and 2 means a modification. After most actions the handlers
 * refresh the list context menus and the print button, because both depend on the state of the
 * toolbar and the header.
 */
using System;
using System.Windows.Forms;
using Renlera.EMS3.COMM;
using Renlera.EMS3.Comm;


namespace Renlera.EMS3.UI.Fas
{
	//类说明：定义帐册分册备案界面
	public class Ems3FasInput : Renlera.Framework.BaseUserControl
	{
		/// <summary>
		/// Set elsewhere in the wider program; none of the handlers here read it.
		/// </summary>
		public int iOperType;			                // 操作类型
		public Ems3FasHd ems3FasHdMain;					//帐册分册备案表头
		public Ems3FasIm ems3FasImMain;					//帐册分册备案表体
		public Ems3FasEx ems3FasExMain; 					//帐册分册备案表体
		public System.Windows.Forms.ToolBar toolBarMain;
		public System.Windows.Forms.ToolBarButton toolBarButtonNew;
		public System.Windows.Forms.ToolBarButton toolBarButtonMod;
		public System.Windows.Forms.ToolBarButton toolBarButtonDel;
		public System.Windows.Forms.ToolBarButton toolBarButtonSav;
		public System.Windows.Forms.ToolBarButton toolBarButtonDcl;
		public System.Windows.Forms.ContextMenu contextMenu1;
		public System.Windows.Forms.MenuItem mIDelSel;
		public System.Windows.Forms.MenuItem mIDelAll;
		/// <summary>
		/// 1 while entering a new filing and 2 after Modify; Save and FasKeyPress branch on it for
		/// the header panel.
		/// </summary>
		public int iFasType;
		/// <summary>
		/// 41 means the header panel, 42 the Ems3FasIm list and 43 the Ems3FasEx list;
		/// getControlName sets it, and it selects which proxy call each action makes.
		/// </summary>
		public int iFasFocus;
		//为查询参数定义的变量
		public bool isSearch = false;
		/// <summary>
		/// Holds the launch parameters from a search so that Modify can reload the same record
		/// later; assigned only when isSearch is set.
		/// </summary>
		public object[] Parameter;
		//为修改是表名的指向定义的变量
		public string tableName = "Pre";
		public string emsType = "8"; 
		/// <summary>
		/// Keeps the table the record was loaded from, and Print uses it to choose current or
		/// pre-entry data.
		/// </summary>
		public string tmpTable = "Pre";

		public System.Windows.Forms.ToolBarButton toolBarButtonPrint;


		public string strIC_Trade_Code;
		public string strIC_Unit_Code;
		public string strIC_Group_ID;
		public string strIC_Card_No;

		// IC卡进出口标志
		public int iIC_Ems_Type = 1;		// 1：进IC 2：出IC


		public Ems3FasInput()
		{
			InitializeComponent();
			// Status messages from all three panels are forwarded through this control's own
			// status bar event.
			this.ems3FasHdMain.StatusBarEvent += new Renlera.Framework.BaseCommonControl.StatusBarEventHandler(Ems3Main_StatusEvent);
			this.ems3FasImMain.StatusBarEvent += new Renlera.Framework.BaseCommonControl.StatusBarEventHandler(Ems3Main_StatusEvent);
			this.ems3FasExMain.StatusBarEvent += new Renlera.Framework.BaseCommonControl.StatusBarEventHandler(Ems3Main_StatusEvent);

			// Pressing Enter in either key field of the header starts a lookup or a load through
			// FasKeyPress.
			this.ems3FasHdMain.textBoxCop_ems_no.KeyPress +=new System.Windows.Forms.KeyPressEventHandler(this.FasKeyPress);
			this.ems3FasHdMain.textBoxEms_no.KeyPress +=new System.Windows.Forms.KeyPressEventHandler(this.FasKeyPress);
			// Pressing Enter in the note box of any panel acts as a quick save.
			this.ems3FasHdMain.textBoxNote.KeyPress +=new System.Windows.Forms.KeyPressEventHandler(this.KeySave);
			this.ems3FasImMain.textBoxNote.KeyPress +=new System.Windows.Forms.KeyPressEventHandler(this.KeySave);
			this.ems3FasExMain.textBoxNote.KeyPress +=new System.Windows.Forms.KeyPressEventHandler(this.KeySave);
			this.ems3FasImMain.Expanded = false;
			this.ems3FasExMain.Expanded = false;
			// Each panel's Enter event updates iFasFocus, so the toolbar acts on whichever panel
			// the user is working in.
			this.ems3FasHdMain.Enter +=new System.EventHandler(this.getControlName);
			this.ems3FasImMain.Enter +=new System.EventHandler(this.getControlName);
			this.ems3FasExMain.Enter +=new System.EventHandler(this.getControlName);
			// Both SelectedIndexChanged and Click are wired, so one mouse click on a row can call
			// the handler twice; ClickListView runs each time.
			this.ems3FasImMain.listViewIm.baseListView1.SelectedIndexChanged += new System.EventHandler(this.listViewClicked);
			this.ems3FasImMain.listViewIm.baseListView1.Click +=new System.EventHandler(this.listViewClicked);
			this.ems3FasExMain.listViewIm.baseListView1.SelectedIndexChanged += new System.EventHandler(this.listViewClicked);
			this.ems3FasExMain.listViewIm.baseListView1.Click +=new System.EventHandler(this.listViewClicked);
			this.ems3FasImMain.textBoxG_no.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FasKeyPress);
			this.ems3FasExMain.textBoxG_no.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FasKeyPress);

		}

		/// <summary>
		/// Standard designer disposal that releases the components container before the base
		/// control is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;
		private void InitializeComponent()
		{
			this.toolBarMain = new System.Windows.Forms.ToolBar();
			this.toolBarButtonNew = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonMod = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDel = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSav = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDcl = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
			
			this.ems3FasHdMain = new Ems3FasHd();
			this.ems3FasImMain = new Ems3FasIm();
			this.ems3FasExMain = new Ems3FasEx();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.mIDelSel = new System.Windows.Forms.MenuItem();
			this.mIDelAll = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// toolBarMain
			// 
			this.toolBarMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
			this.toolBarButtonNew,
			this.toolBarButtonMod,
			this.toolBarButtonDel,
			this.toolBarButtonSav,
			this.toolBarButtonDcl,
			this.toolBarButtonPrint});
			this.toolBarMain.ButtonSize = new System.Drawing.Size(100, 20);
			this.toolBarMain.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBarMain.DropDownArrows = true;
			this.toolBarMain.Location = new System.Drawing.Point(5, 235);
			this.toolBarMain.Name = "toolBarMain";
			this.toolBarMain.ShowToolTips = true;
			this.toolBarMain.Size = new System.Drawing.Size(780, 25);
			this.toolBarMain.TabIndex = 8;
			this.toolBarMain.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarMain_ButtonClick);
			// 
			// toolBarButtonNew
			// 
			this.toolBarButtonNew.Text = "新增(N)";
			// 
			// toolBarButtonMod
			// 
			this.toolBarButtonMod.Text = "修改(R)";
			// 
			// toolBarButtonDel
			// 
			this.toolBarButtonDel.Text = "删除(D)";
			// 
			// toolBarButtonSav
			// 
			this.toolBarButtonSav.Text = "暂存(S)";
			// 
			// toolBarButtonDcl
			// 
			this.toolBarButtonDcl.Text = "生成报文(A)";
			// 
			// toolBarButtonPrint
			// 
			this.toolBarButtonPrint.Text = "打印(P)";
			// 
			// ems3FasHdMain
			// 
			this.ems3FasHdMain.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ems3FasHdMain.Expanded = false;
			this.ems3FasHdMain.Location = new System.Drawing.Point(5, 5);
			this.ems3FasHdMain.Name = "ems3FasHdMain";
			this.ems3FasHdMain.Size = new System.Drawing.Size(770, 205);
			this.ems3FasHdMain.TabIndex = 9;
			// 
			// ems3FasImMain
			// 
			this.ems3FasImMain.BackColor = System.Drawing.Color.Bisque;
			this.ems3FasImMain.Expanded = false;
			this.ems3FasImMain.Location = new System.Drawing.Point(5, 211);
			this.ems3FasImMain.Name = "ems3FasImMain";
			this.ems3FasImMain.Size = new System.Drawing.Size(770, 197);
			this.ems3FasImMain.TabIndex = 10;
			// 
			// ems3FasExMain
			// 
			this.ems3FasExMain.BackColor = System.Drawing.Color.LightYellow;
			this.ems3FasExMain.Expanded = false;
			this.ems3FasExMain.Location = new System.Drawing.Point(5, 410);
			this.ems3FasExMain.Name = "ems3FasExMain";
			this.ems3FasExMain.Size = new System.Drawing.Size(770, 197);
			this.ems3FasExMain.TabIndex = 11;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mIDelSel,
			this.mIDelAll});
			// 
			// mIDelSel
			// 
			this.mIDelSel.Index = 0;
			this.mIDelSel.Text = "删除所选数据";
			this.mIDelSel.Click += new System.EventHandler(this.mIDelSel_Click);
			// 
			// mIDelAll
			// 
			this.mIDelAll.Index = 1;
			this.mIDelAll.Text = "删除全部数据";
			this.mIDelAll.Click += new System.EventHandler(this.mIDelAll_Click);
			// 
			// Ems3FasInput
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.ems3FasExMain,
			this.ems3FasHdMain,
			this.toolBarMain,
			this.ems3FasImMain});
			this.Name = "Ems3FasInput";
			this.Size = new System.Drawing.Size(791, 626);
			this.ToolBar = this.toolBarMain;
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Relays a child panel's status event unchanged, with this control as the sender.
		/// </summary>
		private void Ems3Main_StatusEvent(object sender, Renlera.Framework.BaseCommonControl.StatusEventArgs e)
		{
			this.OnStatusBarChanged(this, e);
		}

		/// <summary>
		/// Resets the screen to a blank new filing. New, Delete and MakeMessage call this after the
		/// header record is handled, and Modify calls it too.
		/// </summary>
		public override void Init()
		{
			this.Title = "帐册分册备案申请";
			this.iFasType = 1;
			// Card and company data is read first; if that fails, SetCardInfo exits the
			// application.
			this.SetCardInfo();
			Ems3Proxy cms = new Ems3Proxy();
			// Each panel is initialised through the proxy in the fixed order header, Ims list, Exs
			// list.
			cms.Init(41, this);
			cms.Init(42, this);
			cms.Init(43, this);
			this.ShowPopMenu();

			// These header fields are switched off for direct entry; only the key fields and the
			// note field stay editable.
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxTrade_code, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxFascicle_no, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxTrade_name, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxTrade_mode, false);
            Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxDeclare_type, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxOwner_code, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxOwner_name, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxDeclare_code, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxInput_date, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxDeclare_date, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxDeclare_name, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxContr_no, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxEnd_date, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxEms_appr_no, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxImg_items, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxExg_items, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxImg_amount, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxExg_amount, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxCorr_ems_no, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxProduct_ratio, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxNew_appr_date, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxCng_appr_date, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxInput_er, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxFasImg_items, false);
			Ems3ClnComm.Switch_Control(this.ems3FasHdMain.textBoxFasExg_items, false);
			// The item counts start at "0" so that the header shows zero items before any list
			// rows are saved.
			this.ems3FasHdMain.textBoxFasImg_items.Text = "0";
			this.ems3FasHdMain.textBoxFasExg_items.Text = "0";
			this.ems3FasHdMain.textBoxDeclare_type.Code = "1";
			this.IsEnablePrintButton();

			this.SetTfSpecial();

			this.isSearch = false;
		}

		/// <summary>
		/// Opens the screen on an existing record after a search. Parameter must hold at least six
		/// elements: the type, a focus code, cop_ems_no, ems_no, trade_code and the table name.
		/// </summary>
		public override void Init(object[] Parameter)
		{
			this.Init();
			if(Parameter!=null)
			{
				if(Parameter.Length>0)
				{
					// These locals hide the fields of the same names, so the fields keep the
					// values that Init just set.
					int iFasType;
					int iFasFocus;
					iFasType = Convert.ToInt32(Parameter[0].ToString());
					iFasFocus = Convert.ToInt32(Parameter[1].ToString());
					this.ems3FasHdMain.textBoxCop_ems_no.Text = Parameter[2].ToString();
					this.ems3FasHdMain.textBoxEms_no.Text = Parameter[3].ToString();
					this.ems3FasHdMain.textBoxTrade_code.Text = Parameter[4].ToString();
					tableName = Parameter[5].ToString();
					tmpTable = tableName;
					Ems3Proxy cms = new Ems3Proxy();
					// The lists are loaded below whether or not the header search succeeds.
					if (cms.SearchData(41, this))
					{
						this.Title = "帐册分册查询数据";
						// A focus code of 12 marks a launch that can be edited, so the parameters
						// are kept and the modify button is enabled for Modify to reuse.
						if (iFasFocus == 12)
						{
							isSearch = true;
							this.Parameter = Parameter;
							toolBarButtonMod.Enabled = true;
						}//if
						IsEnablePrintButton();
					}
					cms.ListInit(42, this);
					cms.ListInit(43, this);

					tableName = "Pre";
				}
			}
		}


		/// <summary>
		/// Ctrl shortcuts match the letters shown on the toolbar buttons; Ctrl+End and Ctrl+Home
		/// cycle between panels.
		/// </summary>
		public override void KeyForm(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control) 
			{ 
				switch (e.KeyCode)
				{
					case System.Windows.Forms.Keys.N:
						New();
						break;
					case System.Windows.Forms.Keys.R:
						Modify();
						break;
					case System.Windows.Forms.Keys.S:
						Save();
						break;
					case System.Windows.Forms.Keys.D:
						Delete();
						break;
					case System.Windows.Forms.Keys.P:
						Print();
						break;
					case System.Windows.Forms.Keys.A:
						MakeMessage();
						break;
					case System.Windows.Forms.Keys.End:
						moveNext();
						break;
					case System.Windows.Forms.Keys.Home:
						movePre();
						break;
					default:
						break;
				}
			} 

		}

		/// <summary>
		/// Moves focus backward in the cycle header → Exs → Ims → header; the Enter handlers then
		/// update iFasFocus.
		/// </summary>
		public virtual void movePre()
		{
			switch(this.iFasFocus)
			{
				case 41:
					this.ems3FasExMain.Focus();
					break;
				case 42:
					this.ems3FasHdMain.Focus();
					break;
				case 43:
					this.ems3FasImMain.Focus();
					break;
			} //switch
		}

		/// <summary>
		/// Moves focus forward in the cycle header → Ims → Exs → header.
		/// </summary>
		public virtual void moveNext()
		{
			switch(this.iFasFocus)
			{
				case 41:
					this.ems3FasImMain.Focus();
					break;
				case 42:
					this.ems3FasExMain.Focus();
					break;
				case 43:
					this.ems3FasHdMain.Focus();
					break;
			} //switch
		}

		/// <summary>
		/// Saves only when the note box that sent the key is editable, so a record that is shown
		/// read-only is not saved again.
		/// </summary>
		public virtual void KeySave(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == ((char)Renlera.EMS3.COMM.Ems3Keys.Enter))
			{
                if (((Renlera.Common.SmartControl.scTextBox)sender).ReadOnly == false)
                    this.Save();
			}
		}

		/// <summary>
		/// Acts only on Enter, only when both header key fields are filled in, and only if the
		/// sending box is editable. The context menu and the print button are refreshed even when
		/// nothing else happens.
		/// </summary>
		public virtual void FasKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == ((char)Renlera.EMS3.COMM.Ems3Keys.Enter) && this.ems3FasHdMain.textBoxCop_ems_no.Text!="" && this.ems3FasHdMain.textBoxEms_no.Text!="")
			{
				if(((Renlera.Common.SmartControl.scTextBox)sender).ReadOnly == false)
				{
					Ems3Proxy cms = new Ems3Proxy();
					switch(this.iFasType)
					{
						case 1:
							if(this.iFasFocus == 41)
								cms.BaKeyPress(41, this);
							else if(this.iFasFocus == 42)
								cms.BaKeyPress(42, this);
							else if(this.iFasFocus == 43)
								cms.BaKeyPress(43, this);
							break;
						case 2:
							// When modifying, a successful header load reloads both lists and
							// gives each its next sequence number.
							if(this.iFasFocus == 41)
							{
								if(cms.ModKeyPress(41, this))
								{
									cms.ListInit(42, this);
									cms.FillSeqNo(42, this);
									cms.ListInit(43, this);
									cms.FillSeqNo(43, this);
								}
							}
							else if(this.iFasFocus == 42)
								cms.BaKeyPress(42, this);
							else if(this.iFasFocus == 43)
								cms.BaKeyPress(43, this);
							break;
					} //switch
				}//if
			}
			this.ShowPopMenu();
			this.IsEnablePrintButton();

		}

		/// <summary>
		/// Dispatches on the caption text, so each case string must match the Text set in
		/// InitializeComponent exactly.
		/// </summary>
		public virtual void toolBarMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			Ems3Proxy cms = new Ems3Proxy();
			switch(e.Button.Text)
			{
				case "暂存(S)":
					this.Save();
					break;
				case "删除(D)":
					this.Delete();
					break;
				case "新增(N)":
					this.New();
					break;
				case "修改(R)":
					this.Modify();
					break;
				case "生成报文(A)":
					this.MakeMessage();
					break;
				case "打印(P)":
					this.Print();
					break;
				default:
					break;
			}
		} //toolBarMain_ButtonClick


		/// <summary>
		/// Compares full type names, so renaming or moving the panel classes would stop focus
		/// tracking without any error.
		/// </summary>
		public virtual void getControlName(object sender, System.EventArgs e)
		{
			switch(sender.GetType().ToString())
			{
				case "Renlera.EMS3.UI.Fas.Ems3FasHd":
					this.iFasFocus = 41;
					break;
				case "Renlera.EMS3.UI.Fas.Ems3FasIm":
					this.iFasFocus = 42;
					break;
				case "Renlera.EMS3.UI.Fas.Ems3FasEx":
					this.iFasFocus = 43;
					break;
			}
		}

		/// <summary>
		/// Every action first checks whether its toolbar button is enabled, so disabling a button
		/// also blocks its keyboard shortcut.
		/// </summary>
		public virtual void Save()
		{
			if(this.toolBarButtonSav.Enabled == true)
			{
				Ems3Proxy cms = new Ems3Proxy();
				switch(this.iFasFocus)
				{
					case 41:
						if(this.iFasType==1)
						{
							// After a new header is inserted, both lists get their first sequence
							// numbers ready for item entry.
							if(cms.Insert(41, this))
							{
								cms.FillSeqNo(42, this);
								cms.FillSeqNo(43, this);
							}
						}
							else if(this.iFasType==2)
						{
							cms.Update(41, this);
						}
						break;
					case 42:
						// A saved list row is followed by a header update, and focus returns to
						// the item number box for the next entry.
						if(cms.Insert(42, this))
						{
							cms.UpdateHead(41, this);
							this.ems3FasImMain.textBoxG_no.Focus();
						}
						break;
					case 43:
						if(cms.Insert(43, this))
						{
							cms.UpdateHead(41, this);
							this.ems3FasExMain.textBoxG_no.Focus();
						}
						break;
				} //switch
				this.ShowPopMenu();
				this.IsEnablePrintButton();
			} 
		} //Save


		public virtual void Delete()
		{
			if(this.toolBarButtonDel.Enabled == true)
			{
				Ems3Proxy cms = new Ems3Proxy();
				switch(this.iFasFocus)
				{
					case 41:
						if(cms.Delete(41, this))
						{
							// Deleting the header returns the screen to new-filing mode and clears
							// it.
							this.iFasType = 1;
							this.Init();
						}
						break;
					case 42:
						if(cms.Delete(42, this))
						{
							cms.UpdateHead(41, this);
							this.ems3FasImMain.textBoxG_no.Focus();
						}
						break;
					case 43:
						if(cms.Delete(43, this))
						{
							cms.UpdateHead(41, this);
							this.ems3FasExMain.textBoxG_no.Focus();
						}
						break;

				} //switch
			}
		} //Delete


		public virtual void New()
		{
			if(this.toolBarButtonNew.Enabled == true)
			{
				Ems3Proxy cms = new Ems3Proxy();
				switch(this.iFasFocus)
				{
					case 41:
						this.Init();
						break;
					case 42:
						cms.FillSeqNo(42, this);
						this.ems3FasImMain.textBoxG_no.Focus();
						break;
					case 43:
						cms.FillSeqNo(43, this);
						this.ems3FasExMain.textBoxG_no.Focus();
						break;
				} //switch
			}
		} //New

		/// <summary>
		/// Switches to modification mode. Without a pending search the screen is cleared first.
		/// With one, the stored parameters reload the record, and isSearch is then cleared so that
		/// a second Modify starts fresh.
		/// </summary>
		public virtual void Modify()
		{
			if(this.toolBarButtonMod.Enabled == true)
			{
				Ems3Proxy cms = new Ems3Proxy();
				if(this.isSearch == false)
				{
					this.Init();
					cms.Init(42, this);
					cms.Init(43, this);
				}
				this.iFasType = 2;
				this.SetTfSpecial();
				this.Title = "帐册分册备案修改";
				if(this.isSearch && this.Parameter.Length > 0)
				{
					int iFasType;
					int iFasFocus;
					iFasType = Convert.ToInt32(Parameter[0].ToString());
					iFasFocus = Convert.ToInt32(Parameter[1].ToString());
					this.ems3FasHdMain.textBoxCop_ems_no.Text = Parameter[2].ToString();
					this.ems3FasHdMain.textBoxEms_no.Text = Parameter[3].ToString();
					this.ems3FasHdMain.textBoxTrade_code.Text = Parameter[4].ToString();
					if(cms.ModKeyPress(41, this))
					{
						cms.ListInit(42, this);
						cms.FillSeqNo(42, this);
						cms.ListInit(43, this);
						cms.FillSeqNo(43, this);
						this.isSearch = false;
					}
				}
				this.ShowPopMenu();
			}
		} //Modify


		public virtual void MakeMessage()
		{
			if(this.toolBarButtonDcl.Enabled==true)
			{
				// The question defaults to No, so pressing Enter does not generate the message.
				if(MessageBox.Show("是否要生成报文？","提示：",MessageBoxButtons.YesNo,MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)==DialogResult.No)
					return;
				Ems3Proxy cms = new Ems3Proxy();
				if(cms.MakeMessage(41, this))
					this.Init();
			} 
		} //MakeMessage


		/// <summary>
		/// Loads the clicked row of the focused list into its entry fields; the header focus code
		/// 41 does nothing here.
		/// </summary>
		public virtual void listViewClicked(object sender, System.EventArgs e)
		{
			Ems3Proxy cms = new Ems3Proxy();
			switch(this.iFasFocus)
			{
				case 42:
					cms.ClickListView(42, this);
					break;
				case 43:
					cms.ClickListView(43, this);
					break;
			}
			if(this.isSearch)
			{
				// In search mode the modify-mark fields are locked again after a row loads.
				Ems3ClnComm.Switch_Control(this.ems3FasImMain.textBoxModify_mark, false);
				Ems3ClnComm.Switch_Control(this.ems3FasExMain.textBoxModify_mark, false);
			}
		} //listViewClicked


		public virtual void mIDelSel_Click(object sender, System.EventArgs e)
		{
			this.MulDelete();
		}

		/// <summary>
		/// Passes the flag "1" for both lists; from the header panel the menu does nothing.
		/// </summary>
		public virtual void mIDelAll_Click(object sender, System.EventArgs e)
		{
			switch(this.iFasFocus)
			{
				case 42:
					this.MulDelete("1");
					break;
				case 43:
					this.MulDelete("1");
					break;

			} //switch
		}


		/// <summary>
		/// Deletes the selected rows through the proxy's MakeMessage call for the focused list,
		/// without the flag that the delete-all path adds.
		/// </summary>
		public virtual void MulDelete()
		{
			if(this.toolBarButtonDel.Enabled == true)
			{
				Ems3Proxy cms = new Ems3Proxy();
				switch(this.iFasFocus)
				{
					case 42:
						cms.MakeMessage(42, this);
						break;
					case 43:
						cms.MakeMessage(43, this);
						break;
				} //switch
			}
		} //MulDelete


		public virtual void MulDelete(string strFlag)
		{
			if(this.toolBarButtonDel.Enabled == true)
			{
				Ems3Proxy cms = new Ems3Proxy();
				switch(this.iFasFocus)
				{
					case 42:
						cms.MakeMessage(42, this, strFlag);
						break;
					case 43:
						cms.MakeMessage(43, this, strFlag);
						break;
				} //switch
			}
		} //MulDelete
		

		/// <summary>
		/// Row deletion from the context menu is offered only while the generate-message button is
		/// enabled.
		/// </summary>
		public virtual void ShowPopMenu()
		{
			if (this.toolBarButtonDcl.Enabled == true)
			{
				this.ems3FasImMain.listViewIm.baseListView1.ContextMenu = contextMenu1;
				this.ems3FasExMain.listViewIm.baseListView1.ContextMenu = contextMenu1;
			}
			else
			{
				this.ems3FasImMain.listViewIm.baseListView1.ContextMenu = null;
				this.ems3FasExMain.listViewIm.baseListView1.ContextMenu = null;
			}
		}


		/// <summary>
		/// Printing is allowed only while the header's cop_ems_no box is read-only.
		/// </summary>
		public virtual void IsEnablePrintButton()
		{
			if(this.ems3FasHdMain.textBoxCop_ems_no.ReadOnly == true)
				this.toolBarButtonPrint.Enabled = true;
			else
				this.toolBarButtonPrint.Enabled = false;
		}

		public virtual void Print()
		{
			if(this.toolBarButtonPrint.Enabled == true)
			{
				string corrNo = this.ems3FasHdMain.textBoxCop_ems_no.Text;
				string tradeCode = this.ems3FasHdMain.textBoxTrade_code.Text;
				Ems3ReportType reportType = Ems3ReportType.CN_FAS3;
				Ems3DataType dType;
				// "Cur" selects the current header data, and any other value, including the
				// default "Pre", selects pre-entry data.
				if(this.tmpTable=="Cur")
					dType = Ems3DataType.cur_hd;
				else 
					dType = Ems3DataType.pre_hd;
				PrintForm pform = new PrintForm(corrNo, tradeCode, reportType, dType);
				if(pform.ShowDialog(this) == DialogResult.OK)
				{
				}
				else
					pform.Close();
				// The dialog is disposed whatever result it returns.
				pform.Dispose();
			}
		}

		/// <summary>
		/// An empty hook that is called from both Init and Modify.
		/// </summary>
		public virtual void SetTfSpecial()
		{
		}

		/// <summary>
		/// Reads company and operator card fields by fixed index. Any exception, such as a missing
		/// entry, shows a warning and exits the application.
		/// </summary>
		public virtual void SetCardInfo()
		{
			try
			{
				this.strIC_Trade_Code = base.Cop_Info[5];
				this.strIC_Unit_Code = base.Cop_Info[1];
				this.strIC_Group_ID = base.Group_ID;
				this.strIC_Card_No = base.Operator_Info[6];
			}

			catch(Exception)
			{
				MessageBox.Show("网络通讯有问题或企业未在数据中心注册，请退出程序!","提示");
				Application.Exit();
			}

		}


	}
}
