/*
 * Connects the header panel of an Ems3FasInput control to the shared header workflow of
 * HeadControlTierAbs by overriding its hooks. These hooks set toolbar state, clear fields, lock
 * fields, move focus, and read or write header fields. Typed values go into a FasHeadEntity in
 * GetViewEntNo and GetHeadEntity, with some values looked up through
 * Ems3ClnComm.GetTableFromServer. In the other direction, FillHead and BaFillHead copy row 0 of a
 * DataTable into the text boxes. BaKeyPress chains several hooks: it builds the key entity, checks
 * it with IsValidEntNo, loads the base ems data, locks the key fields and switches the toolbar to
 * state 8. Hooks that touch the control cast baseControl with as, so any type other than
 * Ems3FasInput gives null and the next member access throws.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;

using Renlera.Common.SmartControl;
using Renlera.Framework;
using Renlera.EMS3;
using Renlera.EMS3.COMM;
using Renlera.EMS3.Tools;
using Renlera.EMS3.UI.Fas;
using Renlera.EMS3.ClnComm;
using Renlera.EMS3.DataTier.Fas;
namespace Renlera.EMS3.ControlTier.Fas
{
	/// <summary>
	/// FasHeadControlTier 帐册分册配套管理表头控制层
	/// 主要功能是提供表头控制接口
	/// </summary>
	public class FasHeadControlTier : HeadControlTierAbs
	{
		public FasHeadControlTier()
		{
		}

		/// <summary>
		///  根据状态控制按钮
		/// </summary>
		/// <param name="type">状态</param>
		/// <param name="baseControl">基础控件</param>
		protected override void ControlToolBar(int type, BaseUserControl baseControl)
		{
			// The as cast returns null for any other control type, so every branch below would
			// then throw on its first assignment.
			Ems3FasInput viewControl = baseControl as Ems3FasInput;
			// States 1, 2 and 3 enable only New and Mod. State 4 enables all five buttons, and
			// state 8 adds Sav to New and Mod. State 6 and any unlisted value, such as 5 or 7,
			// disable everything.
			switch(type)
			{
				case 1:
					viewControl.toolBarButtonNew.Enabled=true;
					viewControl.toolBarButtonMod.Enabled=true;
					viewControl.toolBarButtonDel.Enabled=false;
					viewControl.toolBarButtonSav.Enabled=false;
					viewControl.toolBarButtonDcl.Enabled=false;
					break;
				case 2:
					viewControl.toolBarButtonNew.Enabled=true;
					viewControl.toolBarButtonMod.Enabled=true;
					viewControl.toolBarButtonDel.Enabled=false;
					viewControl.toolBarButtonSav.Enabled=false;
					viewControl.toolBarButtonDcl.Enabled=false;
					break;
				// State 4 is the only state that enables Del and Dcl.
				case 4:
					viewControl.toolBarButtonNew.Enabled=true;
					viewControl.toolBarButtonMod.Enabled=true;
					viewControl.toolBarButtonDel.Enabled=true;
					viewControl.toolBarButtonSav.Enabled=true;
					viewControl.toolBarButtonDcl.Enabled=true;
					break;
				case 3:
					viewControl.toolBarButtonNew.Enabled=true;
					viewControl.toolBarButtonMod.Enabled=true;
					viewControl.toolBarButtonDel.Enabled=false;
					viewControl.toolBarButtonSav.Enabled=false;
					viewControl.toolBarButtonDcl.Enabled=false;
					break;
				case 6:
					viewControl.toolBarButtonNew.Enabled=false;
					viewControl.toolBarButtonMod.Enabled=false;
					viewControl.toolBarButtonDel.Enabled=false;
					viewControl.toolBarButtonSav.Enabled=false;
					viewControl.toolBarButtonDcl.Enabled=false;
					break;
				// BaKeyPress sets state 8 after it loads the ems data. Sav is enabled here while
				// Del and Dcl stay off.
				case 8:
					//如果为审核查询
					viewControl.toolBarButtonNew.Enabled=true;
					viewControl.toolBarButtonMod.Enabled=true;
					viewControl.toolBarButtonDel.Enabled=false;
					viewControl.toolBarButtonSav.Enabled=true;
					viewControl.toolBarButtonDcl.Enabled=false;
					break;
				// Any state not listed above ends up the same as state 6, with every button
				// disabled.
				default:
					viewControl.toolBarButtonNew.Enabled=false;
					viewControl.toolBarButtonMod.Enabled=false;
					viewControl.toolBarButtonDel.Enabled=false;
					viewControl.toolBarButtonSav.Enabled=false;
					viewControl.toolBarButtonDcl.Enabled=false;
					break;
			}//end of swith
		}//end of ControlToolBar

		/// <summary>
		/// 获取唯一区分
		/// </summary>
		/// <returns>帐册分册：</returns>
		protected override string GetTypeInfo()
		{
			// The fixed label that identifies this header type to the base class. It ends in a
			// full-width colon.
			return "帐册分册：";
		}

		/// <summary>
		/// 是否是审核查询
		/// </summary>
		/// <param name="baseControl">基础控件</param>
		/// <returns>true or false</returns>
		protected override bool IsSearch(BaseUserControl baseControl)
		{
			// Returns the search flag held on the input control itself, not a value derived here.
			return (baseControl as Ems3FasInput).isSearch;
		}

		/// <summary>
		/// 设置查询显示
		/// </summary>
		/// <param name="baseControl">基础控件</param>
		protected override void SetSearchShow(BaseUserControl baseControl)
		{
			// Only the direct children of the header panel are visited, so a text box nested
			// inside another container is not made editable.
			Ems3FasHd viewObj = (baseControl as Ems3FasInput).ems3FasHdMain;
			foreach(Control vControl in viewObj.Controls)
			{
				// The pair of tests matches scTextBox itself or any subclass of it.
				if (vControl.GetType()==typeof(Renlera.Common.SmartControl.scTextBox) || vControl.GetType().IsSubclassOf(typeof(Renlera.Common.SmartControl.scTextBox)) )
				{
					// Passing true makes each box editable so search criteria can be typed into
					// any field.
					Ems3ClnComm.Switch_Control((scTextBox)vControl, true);
				}
			}
			// The key field gets focus, so the search starts from the cop ems number.
			viewObj.textBoxCop_ems_no.Focus();
		}

		/// <summary>
		/// 清空界面数据
		/// </summary>
		/// <param name="baseControl">基础控件</param>
		protected override void ClearViewData(BaseUserControl baseControl)
		{
			Ems3FasHd viewObj = (baseControl as Ems3FasInput).ems3FasHdMain;
			foreach(Control vControl in viewObj.Controls)
			{
				if (vControl.GetType()==typeof(Renlera.Common.SmartControl.scTextBox) || vControl.GetType().IsSubclassOf(typeof(Renlera.Common.SmartControl.scTextBox)))
				{
					// Every box is made editable first. The one named textBoxCop_ems_no-test is
					// then switched back off, so it stays locked after a clear.
					Ems3ClnComm.Switch_Control((scTextBox)vControl, true);
					if(((scTextBox)vControl).Name.Equals("textBoxCop_ems_no-test"))//测试帐册号为去除的日期控件,需加下
						Ems3ClnComm.Switch_Control((scTextBox)vControl, false);
					((scTextBox)vControl).Text="";
				}
			}
			// Focus returns to the key field once all boxes are blank.
			viewObj.textBoxCop_ems_no.Focus();
		}//end of ClearViewData

		/// <summary>
		/// 帐册配置号表头,企业、帐册
		/// </summary>
		/// <param name="baseControl"></param>
		protected override void FillEntNo(BaseUserControl baseControl)
		{
			Ems3FasHd viewObj = (baseControl as Ems3FasInput).ems3FasHdMain;
			// The key is pre-filled with a prefix for the user to complete. For example,
			// strIC_Trade_Code "3201" gives "FAS-3201-".
			viewObj.textBoxCop_ems_no.Text="FAS-"+(baseControl as Ems3FasInput).strIC_Trade_Code+"-";
			// The ems number comes from the system settings, not from the card data.
			viewObj.textBoxEms_no.Text=EMS3.Tools.SysSetting.EmsNo;
		}//end of FillEntNo


		/// <summary>
		/// 获取企业、帐册数据库实体
		/// </summary>
		/// <param name="baseControl">基础控件</param>
		/// <returns>企业、帐册数据库实体</returns>
		protected override IDataEntity GetViewEntNo(BaseUserControl baseControl)
		{
			Ems3FasHd viewObj = (baseControl as Ems3FasInput).ems3FasHdMain;
			FasHeadEntity viewEntity=new FasHeadEntity();
			// The box is uppercased in place, so the screen shows exactly the key that is sent.
			viewObj.textBoxCop_ems_no.Text=viewObj.textBoxCop_ems_no.Text.ToUpper();
			viewEntity.Cop_ems_no=viewObj.textBoxCop_ems_no.Text.ToUpper();
			viewEntity.Ems_no=viewObj.textBoxEms_no.Text.ToUpper();
			//如果有分册，则从分册表获得
			if(viewObj.textBoxFascicle_no.Text!="" || (viewObj.textBoxCop_ems_no.Text!="" && viewObj.textBoxEms_no.Text!=""))
			{
				viewObj.textBoxFascicle_no.Text=viewObj.textBoxFascicle_no.Text.ToUpper();
				viewEntity.Fascicle_no=viewObj.textBoxFascicle_no.Text;

				Hashtable viewHashtable=new Hashtable();
				// The fascicle number passes through emb2Chs before it is sent, as the other
				// lookups here do with their keys.
				viewHashtable.Add("FASCICLE_NO",CommMethod.emb2Chs(viewEntity.Fascicle_no));
				System.Data.DataTable vt=Ems3ClnComm.GetTableFromServer("FAS_GET_ENTNO", viewHashtable);
				// When the server returns a table, columns 0 and 1 of row 0 replace the typed cop
				// ems and ems numbers in the entity only. The text boxes keep what the user typed.
				if(vt!=null)
				{
					viewEntity.Cop_ems_no=vt.Rows[0][0].ToString();
					viewEntity.Ems_no=vt.Rows[0][1].ToString();
				}
			}

			Hashtable viewParam=new Hashtable();
			viewParam.Add("EMS_NO",CommMethod.emb2Chs(viewEntity.Ems_no));
			// The trade code is looked up by the ems number, which may already have come from the
			// server lookup above.
			System.Data.DataTable viewTable=Ems3ClnComm.GetTableFromServer("FAS_GET_TRADECO", viewParam);
			string tradeco="";
			// With no table returned, the trade code stays an empty string.
			if(viewTable!=null)
				tradeco=viewTable.Rows[0][0].ToString();

			viewEntity.Trade_code=tradeco;
			// The table name and the IC card context are copied from the input control. IC_Ems_Nos
			// is derived from Manual_AuthCode.
			viewEntity.TableName=(baseControl as Ems3FasInput).tableName;
			viewEntity.IC_Trade_Code=(baseControl as Ems3FasInput).strIC_Trade_Code;
			viewEntity.IC_Unit_Code=(baseControl as Ems3FasInput).strIC_Unit_Code;
			viewEntity.IC_Group_ID=(baseControl as Ems3FasInput).strIC_Group_ID;
			viewEntity.IC_Card_No=(baseControl as Ems3FasInput).strIC_Card_No;
			viewEntity.IC_Ems_Type=(baseControl as Ems3FasInput).iIC_Ems_Type;
			viewEntity.IC_Ems_Nos=Ems3ClnComm.GetICValidEmsNos((baseControl as Ems3FasInput).Manual_AuthCode);
			return viewEntity;
		}//end of GetViewEntNo

		/// <summary>
		/// 设置焦点到企业、帐册输入框
		/// </summary>
		/// <param name="baseControl">基础控件</param>
		protected override void SetFocusEntNo(BaseUserControl baseControl)
		{
			Ems3FasHd viewObj = (baseControl as Ems3FasInput).ems3FasHdMain;
			viewObj.textBoxCop_ems_no.Focus();
		}//end of SetFocusEntNo


		/// <summary>
		/// 设置企业、帐册输入框只读
		/// </summary>
		/// <param name="baseControl">基础控件</param>
		protected override void SetEntNoRead(BaseUserControl baseControl)
		{
			// Locks the key fields and all fields filled by BaFillHead. Fields specific to the fas
			// header stay editable, for example limit date, fascicle type, notes and the fas
			// dates.
			Ems3FasHd viewObj = (baseControl as Ems3FasInput).ems3FasHdMain;

			Ems3ClnComm.Switch_Control(viewObj.textBoxCop_ems_no, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxTrade_code, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxCop_ems_no, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxFascicle_no, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxEms_no, false);

			Ems3ClnComm.Switch_Control(viewObj.textBoxTrade_name, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxTrade_mode, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxDeclare_type, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxOwner_code, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxOwner_name, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxDeclare_code, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxInput_date, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxDeclare_date, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxDeclare_name, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxContr_no, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxEnd_date, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxEms_appr_no, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxImg_items, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxExg_items, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxImg_amount, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxExg_amount, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxCorr_ems_no, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxProduct_ratio, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxNew_appr_date, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxCng_appr_date, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxFasExg_items, false);
			Ems3ClnComm.Switch_Control(viewObj.textBoxFasImg_items, false);

			Ems3ClnComm.Switch_Control(viewObj.textBoxInput_er, false);
			// Focus goes to the port box, which is one of the fields left editable.
			viewObj.textBoxI_e_port.Focus();
		}//end of SetEntNoRead

		/// <summary>
		/// 设置焦点到下一控制器
		/// </summary>
		/// <param name="baseControl">基础控件</param>
		protected override void SetFocusNext(BaseUserControl baseControl)
		{
			// Focus leaves the header and moves to the G_no box of the Im panel.
			Ems3FasIm viewObj = (baseControl as Ems3FasInput).ems3FasImMain;
			viewObj.textBoxG_no.Focus();
		}//end of SetFocusNext

		/// <summary>
		/// 获取表头数据库实体
		/// </summary>
		/// <param name="baseControl">基础控件</param>
		/// <returns>账册对象</returns>
		protected override IDataEntity GetHeadEntity(BaseUserControl baseControl)
		{
			Hashtable viewParam1=new Hashtable();
			Ems3FasHd viewObj = (baseControl as Ems3FasInput).ems3FasHdMain;
			FasHeadEntity viewHead=new FasHeadEntity();
			// Only the cop ems and ems numbers are uppercased here. The fascicle number is taken
			// as typed.
			viewObj.textBoxCop_ems_no.Text=viewObj.textBoxCop_ems_no.Text.ToUpper();
			viewHead.Cop_ems_no=viewObj.textBoxCop_ems_no.Text.ToUpper();
			viewHead.Ems_no=viewObj.textBoxEms_no.Text.ToUpper();
			viewHead.Fascicle_no = viewObj.textBoxFascicle_no.Text;
			// Coded boxes (declare type, port, fascicle type) supply their Code value. The other
			// boxes supply Text.
			viewHead.Declare_mark=viewObj.textBoxDeclare_type.Code;
			viewHead.Trade_code=viewObj.textBoxTrade_code.Text;
			viewHead.I_e_port=viewObj.textBoxI_e_port.Code;
			viewHead.Limit_date=viewObj.textBoxLimit_date.Text;
			viewHead.Declare_code=viewObj.textBoxDeclare_code.Text;
			// Input_date and Declare_date come from the fas-specific date boxes, not from the
			// ems-level boxes that FillHead also fills.
			viewHead.Input_date=viewObj.textBoxFasInput_date.Text;
			viewHead.Input_er = viewObj.textBoxInput_er.Text;
			viewHead.Declare_date=viewObj.textBoxFasDeclare_date.Text;
			viewHead.Fascicle_type=viewObj.textBoxFascicle_type.Code;
			viewHead.New_appr_date=viewObj.textBoxNew_appr_date.Text;
			viewHead.Cng_appr_date=viewObj.textBoxCng_appr_date.Text;
			viewHead.Print_date=viewObj.textBoxPrint_date.Text;
			viewHead.FasImg_items=viewObj.textBoxFasImg_items.Text;
			viewHead.FasExg_items=viewObj.textBoxFasExg_items.Text;
			viewHead.Note_amount=viewObj.textBoxNote_amount.Text;
			viewHead.Note_qty=viewObj.textBoxNote_qty.Text;
			viewHead.Note=viewObj.textBoxNote.Text;

			viewHead.IC_Trade_Code=(baseControl as Ems3FasInput).strIC_Trade_Code;
			viewHead.IC_Unit_Code=(baseControl as Ems3FasInput).strIC_Unit_Code;
			viewHead.IC_Group_ID=(baseControl as Ems3FasInput).strIC_Group_ID;
			viewHead.IC_Card_No=(baseControl as Ems3FasInput).strIC_Card_No;
			viewHead.IC_Ems_Type=(baseControl as Ems3FasInput).iIC_Ems_Type;
			viewHead.IC_Ems_Nos=Ems3ClnComm.GetICValidEmsNos((baseControl as Ems3FasInput).Manual_AuthCode);

			// The ems number is sent here without emb2Chs, unlike the other lookups in this file.
			viewParam1.Add("EMS_NO",viewHead.Ems_no);
			System.Data.DataTable viewTable=Ems3ClnComm.GetTableFromServer("FAS_GET_EMSTYPE", viewParam1);
			// The control's emsType is updated only when a table comes back. Otherwise the
			// previous value is used for validation.
			if(viewTable!=null)
				(baseControl as Ems3FasInput).emsType=viewTable.Rows[0][0].ToString();

			string emsType=(baseControl as Ems3FasInput).emsType;
			// Validation rule set 41 checks the entity's table for this emsType. An empty str[0]
			// means the header passed.
			string[] str=ValidBase.validData(41,viewHead.FasHeadDataTable,emsType);
			if(str[0]!="")
			{
				// On failure, str[1] holds the message and str[0] names the field at fault.
				MessageBox.Show(str[1],"提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
				foreach(Control vControl in viewObj.Controls)
				{
					if (vControl.GetType()==typeof(Renlera.Common.SmartControl.scTextBox) || vControl.GetType().IsSubclassOf(typeof(Renlera.Common.SmartControl.scTextBox)) )
					{
						// The box is found by name. For example, str[0] "I_e_port" gives focus to
						// textBoxI_e_port.
						if (vControl.Name=="textBox"+str[0])
							vControl.Focus();
					}
				}
				// Returning null tells the caller that validation failed and that the message has
				// already been shown.
				return null;
			}
			else 
				return viewHead;
		}//end of GetHeadEntity


		/// <summary>
		/// 填充账册数据到界面
		/// </summary>
		/// <param name="dataTable">账册对象</param>
		/// <param name="baseControl">基础控件</param>
		protected override void FillHead(DataTable dataTable, BaseUserControl baseControl)
		{
			Ems3FasHd viewObj = (baseControl as Ems3FasInput).ems3FasHdMain;
			// Only row 0 is read. Each column name must exist in the table, otherwise the indexer
			// throws.
			DataRow vDataRow = dataTable.Rows[0];
			viewObj.textBoxCop_ems_no.Text = vDataRow["Cop_ems_no"].ToString();//cop_ems_no
			viewObj.textBoxFascicle_no.Text = vDataRow["Fascicle_no"].ToString();
			viewObj.textBoxEms_no.Text = vDataRow["Ems_no"].ToString();//ems_no
			viewObj.textBoxTrade_name.Text = vDataRow["Trade_name"].ToString();//trade_name
			viewObj.textBoxTrade_code.Text = vDataRow["Trade_code"].ToString();//trade_code
			// Coded boxes take the stored code through Code, so the box can show its own text for
			// that code.
			viewObj.textBoxTrade_mode.Code = vDataRow["Trade_mode"].ToString();//trade_mode
			viewObj.textBoxOwner_code.Text = vDataRow["Owner_code"].ToString();//owner_code
			viewObj.textBoxOwner_name.Text = vDataRow["Owner_name"].ToString();//owner_name
			viewObj.textBoxDeclare_code.Text = vDataRow["Declare_code"].ToString();//declare_code
			viewObj.textBoxDeclare_date.Text = vDataRow["Declare_date"].ToString();//declare_date
			viewObj.textBoxDeclare_name.Code = vDataRow["Declare_name"].ToString();//declare_name
			viewObj.textBoxDeclare_type.Code = vDataRow["Declare_mark"].ToString();//declare_type
			viewObj.textBoxContr_no.Text = vDataRow["Contr_no"].ToString();//contr_no
			viewObj.textBoxEnd_date.Text = vDataRow["End_date"].ToString();//end_date
			viewObj.textBoxEms_appr_no.Text = vDataRow["Ems_appr_no"].ToString();//ems_appr_no
			// Both date pairs are filled. Input_date and Declare_date go to the ems-level boxes,
			// and FASINPUT_DATE and FASDECLARE_DATE go to the fas boxes that GetHeadEntity reads
			// back.
			viewObj.textBoxInput_date.Text = vDataRow["Input_date"].ToString();//input_date
			viewObj.textBoxImg_items.Text = vDataRow["Img_items"].ToString();//img_items
			viewObj.textBoxExg_items.Text = vDataRow["Exg_items"].ToString();//exg_items
			viewObj.textBoxImg_amount.Text = vDataRow["Img_amount"].ToString();//img_amount
			viewObj.textBoxExg_amount.Text = vDataRow["Exg_amount"].ToString();//exg_amount
			viewObj.textBoxCorr_ems_no.Text = vDataRow["CORR_EMS_NO"].ToString();//对口帐册号CORR_EMS_NO
			viewObj.textBoxProduct_ratio.Text = vDataRow["Product_ratio"].ToString();//product_ratio
			viewObj.textBoxNote_amount.Text = vDataRow["Note_amount"].ToString();//note_amount
			viewObj.textBoxI_e_port.Code = vDataRow["I_e_port"].ToString();//i_e_port
			viewObj.textBoxLimit_date.Text = vDataRow["Limit_date"].ToString();//limit_date
			viewObj.textBoxFascicle_type.Code = vDataRow["Fascicle_type"].ToString();//fascicle_type
			viewObj.textBoxFasInput_date.Text = vDataRow["FASINPUT_DATE"].ToString();//帐册分册录入日期FASINPUT_DATE
			viewObj.textBoxNew_appr_date.Text = vDataRow["New_appr_date"].ToString();//审批日期new_appr_date
			viewObj.textBoxFasDeclare_date.Text = vDataRow["FASDECLARE_DATE"].ToString();//帐册申报日期FASDECLARE_DATE
			viewObj.textBoxPrint_date.Text = vDataRow["Print_date"].ToString();//打印日期print_date
			// The row columns Fas_img_items and Fas_exg_items map to the FasImg_items and
			// FasExg_items fields used by GetHeadEntity.
			viewObj.textBoxFasImg_items.Text = vDataRow["Fas_img_items"].ToString();//帐册分册进品目数
			viewObj.textBoxFasExg_items.Text = vDataRow["Fas_exg_items"].ToString();//帐册分册出品目数
			viewObj.textBoxCng_appr_date.Text = vDataRow["Cng_appr_date"].ToString();//核准日期
			viewObj.textBoxNote_qty.Text = vDataRow["Note_qty"].ToString();//正本数量
			viewObj.textBoxInput_er.Text = vDataRow["Input_er"].ToString();//录入人

			// After the note, tmpTable is set to the current tableName, so printing uses the table
			// whose data is shown.
			viewObj.textBoxNote.Text = vDataRow["Note"].ToString();//备注
			(baseControl as Ems3FasInput).tmpTable = (baseControl as Ems3FasInput).tableName;//打印所用的表与显示的数据相同
		}//end of FillHead

		/// <summary>
		/// 填充账册数据到界面
		/// </summary>
		/// <param name="dataTable">账册对象</param>
		/// <param name="baseControl">基础控件</param>
		protected void BaFillHead(DataTable dataTable, BaseUserControl baseControl)
		{
			// Fills only the ems-level fields from the FAS_GET_EMSDATA result. The cop ems number,
			// fascicle number and fas-specific fields keep what the user entered.
			Ems3FasHd viewObj = (baseControl as Ems3FasInput).ems3FasHdMain;
			DataRow vDataRow = dataTable.Rows[0];
			viewObj.textBoxEms_no.Text = vDataRow["Ems_no"].ToString();//ems_no
			viewObj.textBoxTrade_name.Text = vDataRow["Trade_name"].ToString();//trade_name
			viewObj.textBoxTrade_code.Text = vDataRow["Trade_code"].ToString();//trade_code
			viewObj.textBoxTrade_mode.Code = vDataRow["Trade_mode"].ToString();//trade_mode
			viewObj.textBoxOwner_code.Text = vDataRow["Owner_code"].ToString();//owner_code
			viewObj.textBoxOwner_name.Text = vDataRow["Owner_name"].ToString();//owner_name
			viewObj.textBoxDeclare_code.Text = vDataRow["Declare_code"].ToString();//declare_code
			viewObj.textBoxDeclare_date.Text = vDataRow["Declare_date"].ToString();//declare_date
			viewObj.textBoxDeclare_name.Code = vDataRow["Declare_name"].ToString();//declare_name
			viewObj.textBoxContr_no.Text = vDataRow["Contr_no"].ToString();//contr_no
			viewObj.textBoxEnd_date.Text = vDataRow["End_date"].ToString();//end_date
			viewObj.textBoxEms_appr_no.Text = vDataRow["Ems_appr_no"].ToString();//ems_appr_no
			viewObj.textBoxInput_date.Text = vDataRow["Input_date"].ToString();//input_date
			viewObj.textBoxImg_items.Text = vDataRow["Img_items"].ToString();//img_items
			viewObj.textBoxExg_items.Text = vDataRow["Exg_items"].ToString();//exg_items
			viewObj.textBoxImg_amount.Text = vDataRow["Img_amount"].ToString();//img_amount
			viewObj.textBoxExg_amount.Text = vDataRow["Exg_amount"].ToString();//exg_amount
			viewObj.textBoxCorr_ems_no.Text = vDataRow["Corr_ems_no"].ToString();//对口帐册号
			viewObj.textBoxProduct_ratio.Text = vDataRow["Product_ratio"].ToString();//product_ratio

			viewObj.textBoxInput_er.Text = vDataRow["Input_er"].ToString();//录入人

		}//end of BaFillHead

		/// <summary>
		///  当输入按钮时的判断
		/// </summary>
		/// <param name="Ems3Type">1按企业和帐册进入，含3和2</param>
		/// <param name="baseControl">基础控件</param>
		/// <returns>ture or false</returns>
		public override bool BaKeyPress(int Ems3Type,BaseUserControl baseControl)
		{
			// The key entity is built first, which also uppercases the key boxes. Its Ems_no is
			// used for the data lookup below.
			IDataEntity viewEntity=GetViewEntNo(baseControl);
			// Result codes: 1 means valid, -1 not yet approved, -2 not found. Any other code is
			// turned into a message by CommMethod.GetErrorMessage.
			int i=IsValidEntNo(Ems3Type,baseControl);
			if (i== 1)
			{
				FasHeadEntity viewHeadEntity=(viewEntity as FasHeadEntity);
				Hashtable viewParam1=new Hashtable();
				viewParam1.Add("EMS_NO",CommMethod.emb2Chs(viewHeadEntity.Ems_no));
				System.Data.DataTable viewTable=Ems3ClnComm.GetTableFromServer("FAS_GET_EMSDATA", viewParam1);
				// A null table is reported through ShowErrorMessage, and the fields stay editable.
				if(viewTable==null)
				{
					this.ShowErrorMessage("不能获取相应的帐册",baseControl);
					return false;
				}
				else
				{				
					// The order matters here: fill first, then lock the filled fields, then set
					// toolbar state 8. This leaves Save available with the base data locked.
					BaFillHead(viewTable,baseControl);
					SetEntNoRead(baseControl);
					ControlToolBar(8,baseControl);
					return true;
				}
			}
			else if(i== -1)
			{
				MessageBox.Show("该帐册还未审批通过!","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
				// Each rejection puts focus back on the key field so the user can correct it.
				SetFocusEntNo(baseControl);
				return false;
			}
			else if(i== -2)
			{
				MessageBox.Show("该帐册不存在!","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
				SetFocusEntNo(baseControl);
				return false;
			}
			else
			{
				MessageBox.Show(CommMethod.GetErrorMessage(i),"提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
				SetFocusEntNo(baseControl);
				return false;
			}
		}//end of BaKeyPress

		/// <summary>
		/// 设置界面数据只读
		/// </summary>
		/// <param name="baseControl">账册界面Base类型</param>
		protected override void ReadOnly(BaseUserControl baseControl)
		{
			// Locks every direct scTextBox child of the header panel, which is the same set that
			// SetSearchShow unlocks.
			Ems3FasHd viewObj = (baseControl as Ems3FasInput).ems3FasHdMain;
			foreach(Control vControl in viewObj.Controls)
			{
				if (vControl.GetType()==typeof(scTextBox) || vControl.GetType().IsSubclassOf(typeof(scTextBox)))
				{
					Ems3ClnComm.Switch_Control((scTextBox)vControl, false);
				}
			}
		}//end of ReadOnly

		/// <summary>
		/// 获得用来生成统一发送报文所有的固定信息
		/// </summary>
		/// <param name="baseControl">账册界面Base类型</param>
		/// <returns>Hashtable里有:COP_EMS_NO--企业编号,TRADE_CODE--经营单位编码,MQ_TYPE--报文类型</returns>
		public override Hashtable GetMakeMessageInfo(BaseUserControl baseControl)
		{
			// The values are read straight from the boxes at call time, without uppercasing, so
			// they reflect any edit made after GetViewEntNo.
			Ems3FasHd headObj = (baseControl as Ems3FasInput).ems3FasHdMain;
			Hashtable headdata=new Hashtable();
			headdata.Add("COP_EMS_NO",headObj.textBoxCop_ems_no.Text);//cop_ems_no
			headdata.Add("TRADE_CODE",headObj.textBoxTrade_code.Text);				//TRADE_CODE
			headdata.Add("ICCARD_ID",(baseControl as Ems3FasInput).strIC_Card_No);
			headdata.Add("OTHER_PARA",String.Empty);	
            headdata.Add("Cust_Mast", (baseControl as Ems3FasInput).Custom_Master);
			//生成的电子发送文件类型
			headdata.Add("MQ_TYPE", "EMS214");

			return headdata;
		}//end of GetMakeMessageInfo
        /// <summary>
        /// 获得生成保关接口文件所要的数据
        /// </summary>
        /// <param name="baseControl">账册界面Base</param>
        /// <returns>Hashtable里有:MQ_TYPE--MQ_TYPE,COP_EMS_NO--企业编号,TRADE_CODE--经营单位编码</returns>

        public override Hashtable BgGetMakeMessageInfo(BaseUserControl baseControl)
        {
            // Builds the same keys as GetMakeMessageInfo. Only MQ_TYPE differs: EMS224 instead of
            // EMS214.
            Ems3FasHd headObj = (baseControl as Ems3FasInput).ems3FasHdMain;
            Hashtable headdata = new Hashtable();
            headdata.Add("COP_EMS_NO", headObj.textBoxCop_ems_no.Text);//cop_ems_no
            headdata.Add("TRADE_CODE", headObj.textBoxTrade_code.Text);				//TRADE_CODE
            headdata.Add("ICCARD_ID", (baseControl as Ems3FasInput).strIC_Card_No);
            headdata.Add("OTHER_PARA", String.Empty);
            headdata.Add("Cust_Mast", (baseControl as Ems3FasInput).Custom_Master);
            headdata.Add("MQ_TYPE", "EMS224");
            return headdata;
        }
	}//end of class FasHeadControlTier
}
