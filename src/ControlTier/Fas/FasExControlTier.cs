/*
 * Manages the finished-goods body list of the Fas input form, moving each row between the panel's
 * text boxes, a keyed DataTable, a seven-column display table bound to a paged list view, and the
 * server through Mapping.DealBiz and Ems3ClnComm. Both tables are static, so every instance shares
 * them. Save and delete methods call the server first and change local state only after a zero
 * status in result slot 0. They then clear the inputs, refocus the sequence box, show the next
 * sequence number and refresh the header item count. The Bg variants also check processing marks
 * and reload rows from the server.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Renlera.EMS3.ClnComm;
using Renlera.EMS3.COMM;
using Renlera.EMS3.UI.Fas;
using Renlera.Common;
using Renlera.Common.Data;
using Renlera.Common.SmartControl;
using Renlera.Common.ProductControl;
using Renlera.Framework;
using Renlera.EMS3.DataTier.Fas;
namespace Renlera.EMS3.ControlTier.Fas
{
	/// <summary>
	/// Most members begin with Instance because ems3FasList is set there and each call may bring a
	/// different baseControl; the panel reference follows whichever control was passed last.
	/// </summary>
	public class FasExControlTier : ListControlTierAbs
	{
		/// <summary>
		/// Caches the finished-goods panel of the input control and, as a side effect, locks the
		/// nine account-derived text boxes through SetEntNoRead. Every method that calls Instance
		/// therefore leaves those boxes read-only unless it re-enables them afterwards, as
		/// ClearTextBox does.
		/// </summary>
		protected void Instance(BaseUserControl baseControl)
		{
			ems3FasList=((Ems3FasInput)baseControl).ems3FasExMain;
			SetEntNoRead(baseControl);
		}

		/// <summary>
		/// Builds both shared tables. G_No is typed Int32 and made the primary key, so at most one
		/// row can hold a given number, and a quoted filter such as "G_No = '5'" is converted to
		/// the column type before comparing. The other twelve columns are untyped strings. dtShow
		/// has seven columns in the order every list method relies on: blank marker, sequence,
		/// code, name/model, quantity, unit text and processing-mark text.
		/// </summary>
		private void InitDataTable()
		{
			dataTableEx=new DataTable("FasEx");
			DataColumn[] pkeys=new DataColumn[1];
			DataColumn column=new DataColumn();
			column.ColumnName = "G_No";
			column.DataType=System.Type.GetType("System.Int32");
			dataTableEx.Columns.Add(column);
			pkeys[0]=column;

			dataTableEx.Columns.Add("Modify_Mark");
			dataTableEx.Columns.Add("Code_T");
			dataTableEx.Columns.Add("G_Name");
			dataTableEx.Columns.Add("Note");
			dataTableEx.Columns.Add("COP_G_NO");
			dataTableEx.Columns.Add("CODE_S");		
			dataTableEx.Columns.Add("G_MODEL");
			dataTableEx.Columns.Add("QTY");	
			dataTableEx.Columns.Add("DEC_PRICE");	
			dataTableEx.Columns.Add("CURR");	
			dataTableEx.Columns.Add("DUTY_MODE");	
			dataTableEx.Columns.Add("UNIT");
			dataTableEx.PrimaryKey=pkeys;

			dtShow=new DataTable();
			dtShow.Columns.Add("");
			dtShow.Columns.Add("料件序号");
			dtShow.Columns.Add("商品编码");
			dtShow.Columns.Add("商品名称/规格型号");
			dtShow.Columns.Add("申报数量");
			dtShow.Columns.Add("计量单位");
			dtShow.Columns.Add("处理标志");
		}

		/// <summary>
		/// Assigned only by Instance and ClearText; it is null until one of them runs.
		/// </summary>
		private Ems3FasEx ems3FasList=null;

		/// <summary>
		/// The tables are static, so only the first instance builds them; later instances reuse its
		/// rows and its bound display table.
		/// </summary>
		public FasExControlTier()
		{
			if(dataTableEx==null)InitDataTable();
		}

		/// <summary>
		/// Upserts the entity into dataTableEx: an existing G_No row is overwritten in place,
		/// otherwise a new row is added, and a failed add is shown in a message box and returns
		/// false. The twelve values fill columns by position, not by name, so index 2 takes
		/// Code_t_s and index 6 takes G_model. FillTextBox reads them back with the same indexes,
		/// so the two orders must change together.
		/// </summary>
		protected override Boolean InsertDataTable(IDataEntity entity)
		{
			FasListExgEntity rowEntity=	(FasListExgEntity)entity;

			string uniqColumn="G_No = '"+rowEntity.G_no+"'";
			DataRow[] dataRows=dataTableEx.Select(uniqColumn);
			// With G_No as primary key at most one row can match, so a length of 1 means the
			// number is already stored.
			if(dataRows.Length== 1)
			{
				string[] arrayObject=new string[] 
				{rowEntity.G_no,rowEntity.Modify_mark,rowEntity.Code_t_s,rowEntity.G_name,rowEntity.Note,rowEntity.Cop_g_no,rowEntity.G_model,rowEntity.Qty,rowEntity.Dec_price,rowEntity.Curr,rowEntity.Duty_mode,rowEntity.Unit};
				dataRows[0].ItemArray=arrayObject;
				return true;	
			}
			else
			{
				try
				{
					dataTableEx.Rows.Add(new object[]{rowEntity.G_no
														 ,rowEntity.Modify_mark
														 ,rowEntity.Code_t_s
														 ,rowEntity.G_name
														 ,rowEntity.Note
														 ,rowEntity.Cop_g_no
														 ,rowEntity.G_model
														 ,rowEntity.Qty
														 ,rowEntity.Dec_price
														 ,rowEntity.Curr
														 ,rowEntity.Duty_mode
														 ,rowEntity.Unit});
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message);
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Rebinds the panel and puts the cursor in the sequence-number box, the starting point for
		/// the next entry; the save and delete paths end by calling this.
		/// </summary>
		protected override void SetFocusNo(BaseUserControl baseControl)
		{
			Instance(baseControl);
			ems3FasList.textBoxG_no.Focus();
		}

		/// <summary>
		/// Locks the nine fields filled from the account record: part number, code, name, model,
		/// unit, currency, price, duty mode and amount. Quantity, note, sequence number and
		/// processing mark are left as they were. It reads the panel through its own local, so it
		/// works before Instance has set the field.
		/// </summary>
		private void SetEntNoRead(BaseUserControl baseControl)
		{
			Ems3FasEx ems3FasList=((Ems3FasInput)baseControl).ems3FasExMain;
			Ems3ClnComm.Switch_Control(ems3FasList.textBoxCop_g_no,false);
			Ems3ClnComm.Switch_Control(ems3FasList.textBoxCode_t_s,false);
			Ems3ClnComm.Switch_Control(ems3FasList.textBoxG_name,false);
			Ems3ClnComm.Switch_Control(ems3FasList.textBoxG_model,false);
			Ems3ClnComm.Switch_Control(ems3FasList.textBoxUnit,false);
			Ems3ClnComm.Switch_Control(ems3FasList.textBoxCurr,false);
			Ems3ClnComm.Switch_Control(ems3FasList.textBoxDec_price,false);
			Ems3ClnComm.Switch_Control(ems3FasList.textBoxDuty_mode,false);
			Ems3ClnComm.Switch_Control(ems3FasList.textBoxAmount,false);
		}
        /// <summary>
        /// Enables the save toolbar button when flag is true and disables it otherwise.
        /// </summary>
        private void SetEntNoSave(BaseUserControl baseControl, Boolean flag )
        {
            if (flag == true)
            {
                ((Ems3FasInput)baseControl).toolBarButtonSav.Enabled = true;

            }
            else
            {
                ((Ems3FasInput)baseControl).toolBarButtonSav.Enabled = false;
            }
        }
		/// <summary>
		/// Resets the panel for the next entry while keeping the typed sequence number. Every
		/// direct scTextBox child, including subclasses, is re-enabled and emptied except
		/// textBoxG_no. Product element boxes, matched by exact type only, lose their code and name
		/// context before SetGModelReadOnly reapplies their state. Unlike ClearTextBox it does not
		/// call Instance, so SetEntNoRead never runs here.
		/// </summary>
		protected override void ClearText(BaseUserControl baseControl)
		{
			ems3FasList =((Ems3FasInput)baseControl).ems3FasExMain;
			foreach(Control control in ems3FasList.Controls)
			{	
				if(control.GetType()==typeof(ProductElementTextBox))
				{
					((ProductElementTextBox)control).ProductNo=string.Empty;
					((ProductElementTextBox)control).GName=string.Empty;	
					// Runs after code and name are blanked, so the model box state is set from the
					// empty context.
					SetGModelReadOnly((ProductElementTextBox)control);
				}
				if(control.GetType()==typeof(scTextBox)||control.GetType().IsSubclassOf(typeof(scTextBox)))
				{
					Ems3ClnComm.Switch_Control((scTextBox)control,true);
					if(!((scTextBox)control).Name.Equals("textBoxG_no"))((scTextBox)control).Text="";
				}	
			}	
		}

		/// <summary>
		/// Same reset as ClearText, but the sequence box is emptied too. Instance locks the account
		/// fields first and the loop then re-enables every direct scTextBox child, so after this
		/// call all of them are editable again.
		/// </summary>
		protected override void ClearTextBox(BaseUserControl baseControl)
		{
			Instance(baseControl);
			foreach(Control control in ems3FasList.Controls)
			{	
				if(control.GetType()==typeof(ProductElementTextBox))
				{
					((ProductElementTextBox)control).ProductNo=string.Empty;
					((ProductElementTextBox)control).GName=string.Empty;	
					SetGModelReadOnly((ProductElementTextBox)control);
				}
				if(control.GetType()==typeof(scTextBox)||control.GetType().IsSubclassOf(typeof(scTextBox)))
				{
					Ems3ClnComm.Switch_Control((scTextBox)control,true);
					((scTextBox)control).Text="";
				}	
			}

		}

		/// <summary>
		/// Empties the inputs, the keyed table and the displayed rows. If the list view has no
		/// source yet, dtShow is bound first so Clear has a table to act on; the view then returns
		/// to page one.
		/// </summary>
		protected override void ClearViewData(BaseUserControl baseControl)
		{
			Instance(baseControl);
			ClearTextBox(baseControl);
			dataTableEx.Clear();
			if(ems3FasList.listViewIm.DataSource==null)ems3FasList.listViewIm.DataSource=dtShow;
			ems3FasList.listViewIm.DataSource.Clear();
			ems3FasList.listViewIm.EnterFirstPage();
		}

		/// <summary>
		/// Defaults the processing mark to "3" and locks it, so the next entry starts with the mark
		/// that ValidModifyMark demands for a G_No not yet in dataTableEx. Any exception is only
		/// shown in a message box.
		/// </summary>
		protected override void SetModifyMark(BaseUserControl baseControl)
		{
			try
			{
				Instance(baseControl);
				ems3FasList.textBoxModify_mark.Code="3";
				Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark,false);
			
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Collects the header keys and every body field into one entity and validates it before a
		/// save. Code-list boxes supply their Code and plain boxes their Text. TableName is fixed
		/// to the PRE table, while PreTableName follows the form's tableName: "Pre" gives the PRE
		/// table and any other value the CUR table. Returns null when validation fails, and Insert
		/// and BgInsert then stop without calling the server.
		/// </summary>
		protected override IDataEntity GetHeadEntity(BaseUserControl baseControl)
		{
			Instance(baseControl);
			Ems3FasHd ems3FasHd =((Ems3FasInput)baseControl).ems3FasHdMain;
			FasListExgEntity entity=new FasListExgEntity();
			
			entity.Cop_ems_no= ems3FasHd.textBoxCop_ems_no.Text;
			entity.Ems_no= ems3FasHd.textBoxEms_no.Text;
			entity.Trade_code= ems3FasHd.textBoxTrade_code.Text;

			entity.G_no= ems3FasList.textBoxG_no.Text;
			entity.G_name= ems3FasList.textBoxG_name.Text;
			entity.G_model= ems3FasList.textBoxG_model.Text;
			entity.Curr= ems3FasList.textBoxCurr.Code;
			entity.Cop_g_no =ems3FasList.textBoxCop_g_no.Text;
			entity.Unit = ems3FasList.textBoxUnit.Code;

			entity.Dec_price = ems3FasList.textBoxDec_price.Text;
			entity.Qty = ems3FasList.textBoxQty.Text;
			entity.Code_t_s =ems3FasList.textBoxCode_t_s.Text;

			entity.Modify_mark =ems3FasList.textBoxModify_mark.Code;
			entity.Note = ems3FasList.textBoxNote.Text;
			entity.Duty_mode = ems3FasList.textBoxDuty_mode.Code;

			entity.TableName="PRE_EMS3_FAS_EXG";

            string tableName = ((Ems3FasInput)baseControl).tableName;
            if (tableName == "Pre")
            {
                entity.PreTableName = "PRE_EMS3_FAS_EXG";
            }
            else
            {
                entity.PreTableName = "CUR_EMS3_FAS_EXG";
            }

			//检验页面数据
			string[] validValues=ValidBase.validData(43,entity.FasExgDataTable,((Ems3FasInput)baseControl).emsType);
			// validData returns a field suffix in slot 0 and a message in slot 1, and an empty
			// slot 0 means the data passed. For example, a slot 0 of "Qty" shows the message and
			// then focuses the direct child named textBoxQty.
			if(validValues[0]!="")
			{
				MessageBox.Show(validValues[1]
					,"提示信息"
					,MessageBoxButtons.OK
					,MessageBoxIcon.Information);

				foreach(Control control in ems3FasList.Controls)
				{
					if( control.GetType()==typeof(scTextBox) 
						|| control.GetType().IsSubclassOf(typeof(scTextBox)))
					{
						if(control.Name=="textBox"+validValues[0])control.Focus();
					} 
				}
				return null;
			}
			
			return entity;
			
		}

		/// <summary>
		/// Adds one display row for a newly inserted entity. The cells come from GetListViewItem so
		/// their text matches ModifyListView and FillListView. Inserting at index 0 puts the newest
		/// entry first on page one.
		/// </summary>
		protected override void InsertListView(IDataEntity entity,BaseUserControl baseControl)
			//相当于FillListView
		{
			Instance(baseControl);
			// 填充ListView数据	
			// 根据 数据更新 支持分页
			ListViewItem item=GetListViewItem(entity,baseControl);
			// On the first insert the list view may have no source yet; binding dtShow here keeps
			// it the same table that FillListView refills.
			if(ems3FasList.listViewIm.DataSource==null)ems3FasList.listViewIm.DataSource=dtShow;
			DataRow dr = ems3FasList.listViewIm.DataSource.NewRow();

			dr[0]=item.SubItems[0].Text;
			dr[1]=item.SubItems[1].Text;
			dr[2]=item.SubItems[2].Text;
			dr[3]=item.SubItems[3].Text;
			dr[4]=item.SubItems[4].Text;
			dr[5]=item.SubItems[5].Text;
			dr[6]=item.SubItems[6].Text;
			ems3FasList.listViewIm.DataSource.Rows.InsertAt(dr,0);
			ems3FasList.listViewIm.EnterFirstPage();
		}
	
		/// <summary>
		/// Updates the display row whose sequence cell (column 1) equals the entity's G_no,
		/// rewriting code, name/model, quantity and the unit and mark texts through the code list.
		/// If no row matches, it inserts a new one at the top as InsertListView does. This happens,
		/// for example, when the row was never shown because FillListView skips mark "0".
		/// </summary>
		protected override void ModifyListView(IDataEntity entity,BaseUserControl baseControl)
		{
			Instance(baseControl);
            FasListExgEntity rowEntity = (FasListExgEntity)entity;
            bool result = false;

            // Linear scan of all display rows; the first match wins and the loop stops.
            foreach (DataRow dr in ems3FasList.listViewIm.DataSource.Rows)
            {
                if (dr[1].ToString() == rowEntity.G_no)
                {
                    result = true;
                    dr[2] = rowEntity.Code_t_s;
                    dr[3] = rowEntity.G_name + "/" + rowEntity.G_model;
                    dr[4] = rowEntity.Qty;
                    dr[5] = CodeListSet.CLS.Code2Value("Unit", rowEntity.Unit);
                    dr[6] = CodeListSet.CLS.Code2Value("Ems3ModifyMark", rowEntity.Modify_mark);
                    ems3FasList.listViewIm.EnterFirstPage();
                    break;
                }
            }
            if (!result)
            {
                ListViewItem item = GetListViewItem(entity, baseControl);
                DataRow dr = ems3FasList.listViewIm.DataSource.NewRow();

                dr[0] = item.SubItems[0].Text;
                dr[1] = item.SubItems[1].Text;
                dr[2] = item.SubItems[2].Text;
                dr[3] = item.SubItems[3].Text;
                dr[4] = item.SubItems[4].Text;
                dr[5] = item.SubItems[5].Text;
                dr[6] = item.SubItems[6].Text;
                ems3FasList.listViewIm.DataSource.Rows.InsertAt(dr, 0);
                ems3FasList.listViewIm.EnterFirstPage();
            }
		}

        /// <summary>
        /// 获取ListViewItem对象
        /// </summary>
        protected ListViewItem GetListViewItem(IDataEntity entity, BaseUserControl baseControl)
        {
            // Subitem 0 is an empty marker cell, and subitems 1 to 6 line up with dtShow columns 1
            // to 6. Name and model are joined with a slash, and the unit and processing-mark codes
            // are turned into their display text through CodeListSet.
            Instance(baseControl);
            FasListExgEntity rowEntity = (FasListExgEntity)entity;

            ListViewItem item = new ListViewItem("");
            item.SubItems.Add(rowEntity.G_no);
            item.SubItems.Add(rowEntity.Code_t_s);
            item.SubItems.Add(rowEntity.G_name + "/" + rowEntity.G_model);
            item.SubItems.Add(rowEntity.Qty);
            item.SubItems.Add(CodeListSet.CLS.Code2Value("Unit", rowEntity.Unit));
            item.SubItems.Add(CodeListSet.CLS.Code2Value("Ems3ModifyMark", rowEntity.Modify_mark));

            return item;
        }

		/// <summary>
		/// Loads the selected list row back into the inputs. The row is looked up in dataTableEx by
		/// the sequence text in subitem 1, so the list and the keyed table must agree on G_No.
		/// After filling, the account fields are locked again. The processing mark becomes editable
		/// only when iOperType is 4 and the stored mark is not "3". With no selection nothing
		/// happens, and a missing row gives a message.
		/// </summary>
		public override void ClickListView(BaseUserControl baseControl)
		{
			Instance(baseControl);

			if (ems3FasList.listViewIm.baseListView1.SelectedItems.Count <= 0) return;
			string uniqColumn = "G_No = '" + ems3FasList.listViewIm.baseListView1.SelectedItems[0].SubItems[1].Text + "'";
			DataRow[] dataRows = dataTableEx.Select(uniqColumn);
			if (dataRows.Length == 1)
			{
				FillTextBox(dataRows[0], baseControl);
				SetEntNoRead(baseControl);
                if (((Ems3FasInput)baseControl).iOperType == 4 && dataRows[0]["Modify_mark"].ToString() != "3")//审批状态不是新增时
                {
                    Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark, true);
                }
                else
                {
                    Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark, false);
                }
			}
			else
			{
				MessageBox.Show("查询不到所选数据");
			}			
		}

		/// <summary>
		/// Writes a keyed-table row into the inputs by index, in the positional order
		/// InsertDataTable uses: 0 sequence, 1 mark code, 2 code, 3 name, 4 note, 5 part number, 6
		/// model, 7 quantity, 8 price, 9 currency, 10 duty mode, 11 unit. The model box also
		/// receives the code and name as context before SetGModelReadOnly runs.
		/// </summary>
		protected override void FillTextBox(DataRow objectArray,BaseUserControl baseControl)
		{
			Instance(baseControl);

			ems3FasList.textBoxG_no.Text=objectArray[0].ToString();
			ems3FasList.textBoxModify_mark.Code=objectArray[1].ToString();
			ems3FasList.textBoxCode_t_s.Text=objectArray[2].ToString();
			ems3FasList.textBoxG_name.Text=objectArray[3].ToString();
			ems3FasList.textBoxNote.Text=objectArray[4].ToString();
			ems3FasList.textBoxCop_g_no.Text=objectArray[5].ToString();
			ems3FasList.textBoxG_model.Text=objectArray[6].ToString();

			ems3FasList.textBoxG_model.ProductNo=objectArray[2].ToString();
			ems3FasList.textBoxG_model.GName=objectArray[3].ToString();
			SetGModelReadOnly(ems3FasList.textBoxG_model);

			ems3FasList.textBoxQty.Text=objectArray[7].ToString();
			ems3FasList.textBoxDec_price.Text=objectArray[8].ToString();
			ems3FasList.textBoxCurr.Code=objectArray[9].ToString();
			ems3FasList.textBoxDuty_mode.Code=objectArray[10].ToString();
			ems3FasList.textBoxUnit.Code=objectArray[11].ToString();
		}

		/// <summary>
		/// Returns the stored row for the entity's G_no, or null when none is stored.
		/// </summary>
		protected override DataRow GetDataArray(IDataEntity entity)
		{
			FasListExgEntity rowEntity=(FasListExgEntity)entity;
			string uniqColumn="G_No = '"+rowEntity.G_no+"'";
			DataRow[] dataRows=dataTableEx.Select(uniqColumn);
			if(dataRows.Length== 1)
			{
				return dataRows[0];	
			}
			else
			{
				return null;
			}
				
		}

		/// <summary>
		/// Tells whether the entity's G_no is already in the keyed table. The save methods use this
		/// to choose between insert and update, and the delete methods use it to skip entries that
		/// were never loaded. A filter that fails to evaluate counts as not present.
		/// </summary>
		protected override bool IsValidNo(IDataEntity entity)
		{
			FasListExgEntity rowEntity=(FasListExgEntity)entity;
			string uniqColumn="G_No = '"+rowEntity.G_no+"'";
			if( dataTableEx !=null)
			{
				DataRow[] dataRows;
				try
				{
					dataRows=dataTableEx.Select(uniqColumn);
				}
				catch(EvaluateException)
				{
					return false;	//序号为空或不是整数
				}
				if(dataRows.Length== 1)
				{
					return true;	
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}

		}
		//以下数据集和界面删除集

		protected override void DeleteDataTable(IDataEntity entity,BaseUserControl baseControl)
		{
			// Removes the entity from both tables and expects a stored row for G_no, because
			// dataRows[0] is indexed without a check. DataRow.Delete drops an added row at once or
			// marks an unchanged one deleted. Select's default filter skips deleted rows, so
			// IsValidNo is false for this number afterwards. The display row is matched on column
			// 1 and removed, and the view returns to page one.
			FasListExgEntity rowEntity=	(FasListExgEntity)entity;
			string uniqColumn="G_No = '"+rowEntity.G_no+"'";
			DataRow[] dataRows=dataTableEx.Select(uniqColumn);
			dataRows[0].Delete();
			Instance(baseControl);
			foreach(DataRow tdr in ems3FasList.listViewIm.DataSource.Rows)
			{
				if(tdr[1].ToString()==rowEntity.G_no)
				{
					ems3FasList.listViewIm.DataSource.Rows.Remove(tdr);
					ems3FasList.listViewIm.EnterFirstPage();
					break;
				}	
			}
		}

		/// <summary>
		/// Loads server rows into both tables. Every incoming row is appended to dataTableEx as
		/// text without clearing it first, so a G_No already present breaks the primary-key rule;
		/// ClearViewData is what empties it. dtShow is then cleared and rebuilt from the same rows,
		/// leaving out any whose column 1, the processing mark, is "0". For example, a row with
		/// G_No 7 and mark "0" is stored and found by IsValidNo but never listed.
		/// </summary>
		protected override void FillListView(DataTable dataTable,BaseUserControl baseControl)
		{
			Instance(baseControl);

			foreach (DataRow dataRow in dataTable.Rows)
			{
				// The source's first twelve columns are copied by position, while the display rows
				// below also read G_model, Qty and Unit by name, so the source must provide both.
				dataTableEx.Rows.Add(new object[]{
													 dataRow[0].ToString()
														 ,dataRow[1].ToString()
														 ,dataRow[2].ToString()
														 ,dataRow[3].ToString()
														 ,dataRow[4].ToString()
														 ,dataRow[5].ToString()
														 ,dataRow[6].ToString()
														 ,dataRow[7].ToString()
														 ,dataRow[8].ToString()
														 ,dataRow[9].ToString()
														 ,dataRow[10].ToString()
														 ,dataRow[11].ToString()
													 
				});
			}

			dtShow.Rows.Clear();
			foreach (DataRow dataRow in dataTable.Rows)
			{
				if(dataRow[1].ToString()!="0")
				{
					dtShow.Rows.Add(new object[]{
													"" ,dataRow[0].ToString()
														 ,dataRow[2].ToString()
														 ,dataRow[3].ToString()+"/"+dataRow["G_model"].ToString()
														 ,dataRow["Qty"].ToString()
														 ,CodeListSet.CLS.Code2Value("Unit",dataRow["Unit"].ToString())
														 ,CodeListSet.CLS.Code2Value("Ems3ModifyMark",dataRow[1].ToString())
					});
				}			
			}
			ems3FasList.listViewIm.DataSource=dtShow;
			ems3FasList.listViewIm.EnterFirstPage();
		}

		/// <summary>
		/// Shows the next sequence number from the first result row. An empty value yields "1" for
		/// an empty list. The table must have at least one row because Rows[0] is read without a
		/// count check.
		/// </summary>
		protected override void ViewSeqNo(DataTable dataTable,BaseUserControl baseControl)
		{
			Instance(baseControl);
			DataRow dataRow=dataTable.Rows[0];
			if(dataRow[0].ToString()=="")ems3FasList.textBoxG_no.Text="1";
			else ems3FasList.textBoxG_no.Text=dataRow[0].ToString();
		}

		/// <summary>
		/// Prepares a new entry. The mark is set to "3" and locked. If a sequence number is typed,
		/// the finished product is looked up on the server by trade code, sequence and account
		/// number, with the two text keys passed through CommMethod.emb2Chs, and its account data
		/// fills the read-only fields. A null result shows a message and sends focus back to the
		/// sequence box.
		/// </summary>
		protected override void SetModifyNew(BaseUserControl baseControl)
		{
			Instance(baseControl);
			ems3FasList.textBoxModify_mark.Code="3";
			Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark,false);
			if(!ems3FasList.textBoxG_no.Text.Equals(""))
			{
				Instance(baseControl);
				IDataEntity entity =GetListEntity(baseControl);
				FasListExgEntity fasEntity =(FasListExgEntity) entity;
				Hashtable parms=new Hashtable();
				parms.Add("TRADE_CODE",CommMethod.emb2Chs(fasEntity.Trade_code));
				parms.Add("G_NO",fasEntity.G_no);
				parms.Add("EMS_NO",CommMethod.emb2Chs(fasEntity.Ems_no));
				//获取当前进程数据完成判断
				System.Data.DataTable dataTable =Ems3ClnComm.GetTableFromServer("GETCUREMSEXG",parms);
				if(dataTable==null)
				{
					MessageBox.Show("帐册中不存在此成品！"
									,"提示信息"
									,MessageBoxButtons.OK
									,MessageBoxIcon.Information);					
					SetEntNoRead(baseControl);
					ems3FasList.textBoxG_no.Focus();
				}
				else
				{
					// Only the first returned row is used.
					DataRow dataRow = dataTable.Rows[0];
					ems3FasList.textBoxCop_g_no.Text=dataRow["cop_g_no"].ToString();
					ems3FasList.textBoxCode_t_s.Text=dataRow["code_t_s"].ToString();
					ems3FasList.textBoxG_name.Text=dataRow["g_name"].ToString();


					ems3FasList.textBoxG_model.Text=dataRow["g_model"].ToString();
					ems3FasList.textBoxG_model.ProductNo=dataRow["code_t_s"].ToString();
					ems3FasList.textBoxG_model.GName=dataRow["g_name"].ToString();
					SetGModelReadOnly(ems3FasList.textBoxG_model);

					ems3FasList.textBoxUnit.Code=dataRow["unit"].ToString();
					ems3FasList.textBoxCurr.Code=dataRow["curr"].ToString();
					ems3FasList.textBoxDec_price.Text=dataRow["dec_price"].ToString();
					ems3FasList.textBoxDuty_mode.Code=dataRow["duty_mode"].ToString();
					SetEntNoRead(baseControl);
					// Mark "0" is moved to "1" and focused for editing. Mark "3" stays locked, and
					// the cursor goes to quantity, the next field the user fills.
					if(ems3FasList.textBoxModify_mark.Code=="0")
					{
						ems3FasList.textBoxModify_mark.Code="1";
						ems3FasList.textBoxModify_mark.Focus();
					}
					else if(ems3FasList.textBoxModify_mark.Code=="3")
					{
						Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark,false);
						ems3FasList.textBoxQty.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Adjusts the processing mark when an existing entry is opened for change. "0" becomes
		/// "1". "3" is kept locked with focus on quantity and returns early. Any other mark,
		/// including the one just converted, is unlocked and focused so the user can pick it.
		/// </summary>
		protected override void SetModifyMod(BaseUserControl baseControl)
		{
			Instance(baseControl);
			
			if(ems3FasList.textBoxModify_mark.Code=="0")
			{
				ems3FasList.textBoxModify_mark.Code="1";

			}
			else if(ems3FasList.textBoxModify_mark.Code=="3")
			{
				Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark,false);
				ems3FasList.textBoxQty.Focus();
				
				return ;
			}
			
			Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark,true);
			ems3FasList.textBoxModify_mark.Focus();
		}

		/// <summary>
		/// Puts the panel in view-only state by locking and emptying every direct scTextBox child;
		/// Instance has already locked the account fields, so nothing stays editable.
		/// </summary>
		protected override void ReadOnlyList(BaseUserControl baseControl)
		{
			Instance(baseControl);
			foreach(Control control in ems3FasList.Controls)
			{
				if(control.GetType()==typeof(scTextBox)||control.GetType().IsSubclassOf(typeof(scTextBox)))
				{
					Ems3ClnComm.Switch_Control((scTextBox)control,false);
					((scTextBox)control).Text="";
				}
			}
		}

		/// <summary>
		/// Builds a lighter entity than GetHeadEntity, holding only the header keys, sequence,
		/// name, code, mark, note and PreTableName, with no validation and no TableName. Delete,
		/// BgDelete, SetModifyNew and the batch methods use it.
		/// </summary>
		protected override IDataEntity GetListEntity(BaseUserControl baseControl)
		{
			Instance(baseControl);
			Ems3FasHd ems3FasHd =((Ems3FasInput)baseControl).ems3FasHdMain;
			FasListExgEntity entity=new FasListExgEntity();
			
			entity.Cop_ems_no= ems3FasHd.textBoxCop_ems_no.Text;
			entity.Trade_code= ems3FasHd.textBoxTrade_code.Text;
			entity.Ems_no= ems3FasHd.textBoxEms_no.Text;
			entity.G_no= ems3FasList.textBoxG_no.Text;
			entity.G_name= ems3FasList.textBoxG_name.Text;
			entity.Code_t_s =ems3FasList.textBoxCode_t_s.Text;
			entity.Modify_mark =ems3FasList.textBoxModify_mark.Code;
			entity.Note = ems3FasList.textBoxNote.Text;

            string tableName = ((Ems3FasInput)baseControl).tableName;
            if (tableName == "Pre")
            {
                entity.PreTableName = "PRE_EMS3_FAS_EXG";
            }
            else
            {
                entity.PreTableName = "CUR_EMS3_FAS_EXG";
            }
			return entity;
		}

        #region 判断表头数据处理标志的有效性
        /// <summary>
        /// Compares the entered mark with the stored row. Stored "1" with entered "3" is rejected.
        /// Stored "3" with entered "2" passes, because only stored 0, 1 and 2 are checked. A G_No
        /// not yet stored with entered "1" is rejected. Each rejection shows a message and returns
        /// false.
        /// </summary>
        protected override bool ValidModifyMark(IDataEntity entity)
            //判断表头数据处理标志的有效性,审批状态是已审批，数据处理标志不能为新增，
            //审批状态是未审批，数据处理标志只能为新增，
        {

            FasListExgEntity rowEntity = (FasListExgEntity)entity;
            string uniqColumn = "G_No = '" + rowEntity.G_no + "'";
            DataRow[] dataRows = dataTableEx.Select(uniqColumn);
            if (dataRows.Length == 1)
            {
                if (dataRows[0][1].ToString() == "0" || dataRows[0][1].ToString() == "1" || dataRows[0][1].ToString() == "2")
                {
                    if (rowEntity.Modify_mark == "3")
                    {
                        MessageBox.Show("审批通过数据处理标志不能为新增","提示信息"
                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
            }
            else
            {
                if (rowEntity.Modify_mark != "3")
                {
                    MessageBox.Show("新增数据处理标志应为新增", "提示信息"
                    , MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }
        #endregion

		#region 正常插入和修改

		/// <summary>
		/// Saves the entered row. A null entity means validation failed. IsValidNo picks the server
		/// action: a G_No not in dataTableEx is sent as "Insert" and an existing one as "Update".
		/// Slot 0 of the result is the call status, where non-zero means failure. The insert path
		/// also reads slot 2 as the database result and, when that is non-zero, only refocuses the
		/// sequence box.
		/// </summary>
		public override bool Insert(int Ems3Type,BaseUserControl baseControl)
		{
			IDataEntity entity = GetHeadEntity(baseControl);
			if(entity==null)return false;
            object []valueObjects = null;
			if(!IsValidNo(entity))
			{
				
				try
				{
					valueObjects = Mapping.DealBiz("Insert",new object[]{Ems3Type,entity});
				}
				catch(Exception e)
				{
					ShowErrorMessage("连接服务器失败\n"+e.Message,baseControl);
					return false;
				}
                // A thrown call and a non-zero status both return before any local table or list
                // changes.
                if ((int)valueObjects[0] != 0)
				{
					ShowErrorMessage("插入表体数据失败",baseControl);
					return false;
				}
                int result = (int)valueObjects[2];
                if (result != 0)//数据库插入失败
                {
                    SetFocusNo(baseControl);
                    return false;
                }
				// The local table and list are updated before ClearTextBox empties the inputs; the
				// later steps rely only on the entity already built.
				InsertDataTable(entity);
				InsertListView(entity,baseControl);
				ClearTextBox(baseControl);
				SetFocusNo(baseControl);
				// Resetting the mark to "3" after clearing readies the form for the next new row.
				SetModifyMark(baseControl);
				// GetListSeqNo fetches the next sequence number, and ViewSeqNo runs only on a
				// non-null table.
				System.Data.DataTable dataTable=GetListSeqNo(Ems3Type,baseControl);
                SetItemsNum(baseControl);
				if(dataTable!=null)ViewSeqNo(dataTable,baseControl);
			}
			else
			{
				
				try
				{
					valueObjects = Mapping.DealBiz("Update",new object[]{Ems3Type,entity});
				}
				catch(Exception e)
				{
					ShowErrorMessage("连接服务器失败\n"+e.Message,baseControl);
					return false;
				}
                if ((int)valueObjects[0] != 0)
				{
					ShowErrorMessage("更新表体数据失败",baseControl);
					return false;
				}
				InsertDataTable(entity);
				ModifyListView(entity,baseControl);
				ClearTextBox(baseControl);
				SetFocusNo(baseControl);
				SetModifyMark(baseControl);
				System.Data.DataTable dataTable=GetListSeqNo(Ems3Type,baseControl);
				ModItemsNum(entity, baseControl);
				if(dataTable!=null)ViewSeqNo(dataTable,baseControl);
			}
			return true;
		}

		/// <summary>
		/// Save path with processing-mark rules, where ValidModifyMark runs before the server is
		/// contacted. A new G_No is sent as "Insert" and an existing one as "InsertStat". Unlike
		/// Insert, the mark is not reset to "3" afterwards and slot 2 of the insert result is not
		/// inspected. After either branch, "ReloadInserList" fetches the row back, and a non-null
		/// entity in slot 2 overwrites both the stored row and the display row.
		/// </summary>
		public override bool BgInsert(int Ems3Type,BaseUserControl baseControl)
		{			
            string Modifynew = "";
			IDataEntity entity = GetHeadEntity(baseControl);
			if(entity==null)return false;
            if(!ValidModifyMark(entity))  //数据处理标志的有效性检验，判断应为新增,审批通过不可能出现新增修改
            {
                SetFocusNo(baseControl);
                return false;
            }

            object[] valueObjects = null;
            if (!IsValidNo(entity))
			{
				
				try
				{
					valueObjects = Mapping.DealBiz("Insert",new object[]{Ems3Type,entity});
				}
				catch(Exception e)
				{
					ShowErrorMessage("连接服务器失败\n"+e.Message,baseControl);
					return false;
				}
                if ((int)valueObjects[0] != 0)
				{
					ShowErrorMessage("插入表体数据失败",baseControl);
					return false;
				}
				InsertDataTable(entity);
				InsertListView(entity,baseControl);
				ClearTextBox(baseControl);
				SetFocusNo(baseControl);
				System.Data.DataTable dataTable=GetListSeqNo(Ems3Type,baseControl);
                SetItemsNum(baseControl);
				if(dataTable!=null)ViewSeqNo(dataTable,baseControl);
            
            }
			else
			{
				
				try
				{
					valueObjects = Mapping.DealBiz("InsertStat",new object[]{Ems3Type,entity});
				}
				catch(Exception e)
				{
					ShowErrorMessage("连接服务器失败\n"+e.Message,baseControl);
					return false;
				}
				if((int)valueObjects[0]!=0)
				{
					ShowErrorMessage("更新表体数据失败",baseControl);
					return false;
				}
				InsertDataTable(entity);
				ModifyListView(entity,baseControl);
				ClearTextBox(baseControl);
				SetFocusNo(baseControl);
				System.Data.DataTable dataTable=GetListSeqNo(Ems3Type,baseControl);
                // ModItemsNum and ModItemsNumDel both set the header count from Get_E_Num, so
                // either branch gives the same text.
                if (Modifynew == "2") ModItemsNumDel(entity, baseControl);
                else ModItemsNum(entity, baseControl);
				if(dataTable!=null)ViewSeqNo(dataTable,baseControl);
			}

			try
			{
                valueObjects = Mapping.DealBiz("ReloadInserList", new object[] { Ems3Type, entity });
			}
			catch(Exception e)
			{
				ShowErrorMessage("连接服务器失败\n"+e.Message,baseControl);
				return false;
			}
			if((int)valueObjects[0]!=0)
			{
				ShowErrorMessage("更新表体数据失败",baseControl);
				return false;
			}

			// Slot 2 holds the row as the server returns it; writing it over the local copy makes
			// the keyed table and list show the server's values.
			IDataEntity entityShow = (IDataEntity)valueObjects[2];
			if(entityShow!=null)
			{
				InsertDataTable(entityShow);
				ModifyListView(entityShow,baseControl);
			}
            
			return true;
		}
		/// <summary>
		/// Deletes the entry shown in the inputs after a Yes/No confirmation. An entry not in
		/// dataTableEx returns false without calling the server. After a zero status, IsValidNo is
		/// checked again before the row is removed locally, and then the same refresh steps as
		/// Insert run.
		/// </summary>
		public override bool Delete(int Ems3Type,BaseUserControl baseControl)
		{
			if(MessageBox.Show("确认要删除数据","删除数据"
				,MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.No)
			{
				SetFocusNo(baseControl);
				return false;
			}			
			IDataEntity entity = GetListEntity(baseControl);
			if(!IsValidNo(entity))return false;
			object []valueObjects=null;
			try
			{
				valueObjects=Mapping.DealBiz("Delete",new object[]{Ems3Type,entity});
			}
			catch(Exception e)
			{
				ShowErrorMessage("连接服务器失败\n"+e.Message,baseControl);
				return false;
            }
            if ((int)valueObjects[0] != 0)
			{
				ShowErrorMessage("删除表体数据失败",baseControl);
				return false;
			}
			if(IsValidNo(entity))
			{
				DeleteDataTable(entity,baseControl);
				ClearTextBox(baseControl);
				SetFocusNo(baseControl);
				SetModifyMark(baseControl);
				System.Data.DataTable dataTable=GetListSeqNo(Ems3Type,baseControl);
				DelItemsNum(baseControl);
				if(dataTable!=null)ViewSeqNo(dataTable,baseControl);
			}
			SetFocusNo(baseControl);

			return true;
		}

		/// <summary>
		/// Delete with mark rules, where ValidModifyMarkDelete chooses the server action. When it
		/// returns false, the server is asked for "CopyData"; otherwise it is asked for "Delete".
		/// Either way the local row is then removed, the count and sequence number are refreshed,
		/// and "ReloadInserList" fetches the row back.
		/// </summary>
		public override bool BgDelete(int Ems3Type,BaseUserControl baseControl)
		{
			if(MessageBox.Show("确认要删除数据","删除数据"
				,MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.No)
			{
				SetFocusNo(baseControl);
				return false;
			}			
			IDataEntity entity = GetListEntity(baseControl);
			if(!IsValidNo(entity))return false;
			object []valueObjects=null;

            if (!ValidModifyMarkDelete(Ems3Type, baseControl))//检查是否可以删除
            {
                try
                {
                    valueObjects = Mapping.DealBiz("CopyData", new object[] { Ems3Type, entity });
                }
                catch (Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }
                if ((int)valueObjects[0] != 0)
                {
                    ShowErrorMessage("删除表体数据失败", baseControl);
                    return false;
                }
            }
            else
            {
                try
                {
                    valueObjects = Mapping.DealBiz("Delete", new object[] { Ems3Type, entity });
                }
                catch (Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }
                if ((int)valueObjects[0] != 0)
                {
                    ShowErrorMessage("删除表体数据失败", baseControl);
                    return false;
                }
            }
			if(IsValidNo(entity))
			{
				DeleteDataTable(entity,baseControl);
				ClearTextBox(baseControl);
				System.Data.DataTable dataTable=GetListSeqNo(Ems3Type,baseControl);
				DelItemsNum(baseControl);
				if(dataTable!=null)ViewSeqNo(dataTable,baseControl);

				try
				{
					valueObjects=Mapping.DealBiz("ReloadInserList",new object[]{Ems3Type,entity});
				}
				catch(Exception e)
				{
					ShowErrorMessage("连接服务器失败\n"+e.Message,baseControl);
					return false;
				}
				if((int)valueObjects[0]!=0)
				{
					ShowErrorMessage("更新表体数据失败",baseControl);
					return false;
				}
				// A non-null slot 2 is written into dataTableEx only, so the list view keeps the
				// row that DeleteDataTable removed.
				IDataEntity entityShow=(IDataEntity)valueObjects[2];
				if(entityShow!=null)
				{
					InsertDataTable(entityShow);
				}				
			}
			SetFocusNo(baseControl);

			return true;
		}

		/// <summary>
		/// SetItemsNum, DelItemsNum, ModItemsNum and ModItemsNumDel all do the same thing: they
		/// fetch the current finished-goods count through Get_E_Num and show it in the header box.
		/// </summary>
		private void SetItemsNum(BaseUserControl baseControl)
		{
			((Ems3FasInput)baseControl).ems3FasHdMain.textBoxFasExg_items.Text = Get_E_Num(baseControl);
		}
		private void DelItemsNum(BaseUserControl baseControl)
		{
			((Ems3FasInput)baseControl).ems3FasHdMain.textBoxFasExg_items.Text = Get_E_Num(baseControl);
		}	
		private void ModItemsNum(IDataEntity entity,BaseUserControl baseControl)
		{
            ((Ems3FasInput)baseControl).ems3FasHdMain.textBoxFasExg_items.Text = Get_E_Num(baseControl);
        }
        private void ModItemsNumDel(IDataEntity entity, BaseUserControl baseControl)
        {
            ((Ems3FasInput)baseControl).ems3FasHdMain.textBoxFasExg_items.Text = Get_E_Num(baseControl);
		}	
        /// <summary>
        /// Returns the stored processing mark (column 1) for the entity's G_no, or null when no row
        /// matches.
        /// </summary>
        private string ValidModifyMarkDel(IDataEntity entity, BaseUserControl baseControl)
        {

            FasListExgEntity rowEntity = (FasListExgEntity)entity;
            string uniqColumn = "G_No = '" + rowEntity.G_no + "'";
            DataRow[] dataRows = dataTableEx.Select(uniqColumn);
            if (dataRows.Length == 1)
            {
                return dataRows[0][1].ToString();
            }
            return null;
        }
        /// <summary>
        /// Asks the server query FAS_GET_E_NUM for the item count of the account identified by
        /// company account number and trade code, and returns the first cell as text. A null table
        /// yields "0", and a non-null table must have at least one row.
        /// </summary>
        private string Get_E_Num(BaseUserControl baseControl)
        {
            string nItems = "0";
            string cop_ems_no = ((Ems3FasInput)baseControl).ems3FasHdMain.textBoxCop_ems_no.Text;
            string trade_code = ((Ems3FasInput)baseControl).ems3FasHdMain.textBoxTrade_code.Text;
            Hashtable parms = new Hashtable();
            parms.Add("COP_EMS_NO", cop_ems_no);
            parms.Add("TRADE_CODE", trade_code);
            DataTable dataTable = Ems3ClnComm.GetTableFromServer("FAS_GET_E_NUM", parms);
            if (dataTable != null)
            {
                DataRow dataRow = dataTable.Rows[0];
                nItems = dataRow[0].ToString();
                return nItems;
            }
            return nItems;
        }
		#endregion
	
		#region 批量删除

		/// <summary>
		/// Builds one entity per selected list item for the batch deletes. Header keys come from
		/// the header panel. Sequence, code and name come from subitems 1, 2 and 3, so G_name holds
		/// the combined "name/model" text. The mark is turned back from display text into its code
		/// with Value2Code. TableName is always the CUR table, and PreTableName follows the form's
		/// tableName as in GetHeadEntity.
		/// </summary>
		protected override IDataEntity[] GetListArray(BaseUserControl baseControl)
		{
			Instance(baseControl);
			Ems3FasHd ems3FasHd =((Ems3FasInput)baseControl).ems3FasHdMain;
			FasListExgEntity entity;
			int listCount=ems3FasList.listViewIm.baseListView1.SelectedItems.Count;
			IDataEntity[] entityArray = new IDataEntity[listCount];
			for(int i=0;i<listCount;i++)
			{
				entity=new FasListExgEntity();
			
				entity.Cop_ems_no= ems3FasHd.textBoxCop_ems_no.Text;
				entity.Trade_code= ems3FasHd.textBoxTrade_code.Text;
				entity.G_no= ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[1].Text;
				entity.G_name=ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[3].Text ;
				entity.Code_t_s =ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[2].Text;
                entity.Modify_mark = CodeListSet.CLS.Value2Code("Ems3ModifyMark", ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[6].Text);

                string tableName = ((Ems3FasInput)baseControl).tableName;
                if (tableName == "Pre")
                {
                    entity.PreTableName = "PRE_EMS3_FAS_EXG";
                }
                else
                {
                    entity.PreTableName = "CUR_EMS3_FAS_EXG";
                }

                entity.TableName = "CUR_EMS3_FAS_EXG";

                
				entityArray[i]=entity;
			}
			return entityArray;
		}

        /// <summary>
        /// Same as the single-argument overload, except that strFlag "1" takes every row of the
        /// list's DataSource instead of the selected items. Any other value, including null, uses
        /// the selection. DataSource rows are read at columns 1, 2, 3 and 6, matching dtShow's
        /// layout.
        /// </summary>
        protected override IDataEntity[] GetListArray(BaseUserControl baseControl, string strFlag)
        {
            Instance(baseControl);
            Ems3FasHd ems3FasHd = ((Ems3FasInput)baseControl).ems3FasHdMain;
            FasListExgEntity entity;
            int listCount = 0;
            if (strFlag != null && strFlag == "1")
            {
                listCount = ems3FasList.listViewIm.DataSource.Rows.Count;
            }
            else
            {
                listCount = ems3FasList.listViewIm.baseListView1.SelectedItems.Count;
            }
            IDataEntity[] entityArray = new IDataEntity[listCount];
            for (int i = 0; i < listCount; i++)
            {
                entity = new FasListExgEntity();

                entity.Cop_ems_no = ems3FasHd.textBoxCop_ems_no.Text;
                entity.Trade_code = ems3FasHd.textBoxTrade_code.Text;
                if (strFlag != null && strFlag == "1")
                {
                    entity.G_no = ems3FasList.listViewIm.DataSource.Rows[i][1].ToString();
                    entity.G_name = ems3FasList.listViewIm.DataSource.Rows[i][3].ToString();
                    entity.Code_t_s = ems3FasList.listViewIm.DataSource.Rows[i][2].ToString();
                    entity.Modify_mark = CodeListSet.CLS.Value2Code("Ems3ModifyMark", ems3FasList.listViewIm.DataSource.Rows[i][6].ToString());
                }
                else
                {
                    entity.G_no = ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[1].Text;
                    entity.G_name = ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[3].Text;
                    entity.Code_t_s = ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[2].Text;
                    entity.Modify_mark = CodeListSet.CLS.Value2Code("Ems3ModifyMark", ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[6].Text);
                }
                string tableName = ((Ems3FasInput)baseControl).tableName;

                if (tableName == "Pre")
                {
                    entity.PreTableName = "PRE_EMS3_FAS_EXG";
                }
                else
                {
                    entity.PreTableName = "CUR_EMS3_FAS_EXG";
                }

                entity.TableName = "CUR_EMS3_FAS_EXG";

                
                entityArray[i] = entity;
            }
            return entityArray;
        }

		/// <summary>
		/// Batch delete of the selected rows. One "BaMulDelete" call carries the whole array, and
		/// after a zero status each entry is removed locally. After the usual refresh, the header
		/// is updated through Ems3Proxy.UpdateHead with code 41. With nothing selected, an empty
		/// array is still sent.
		/// </summary>
		public override bool MakeMessage(int Ems3Type,BaseUserControl baseControl)
		{
			if(MessageBox.Show("确认要删除数据","删除数据"
				,MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.No)
			{
				SetFocusNo(baseControl);
				return false;
			}			
			IDataEntity[] entityArray = GetListArray(baseControl);
			IDataEntity entity = GetListEntity(baseControl);
			object []valueObjects=null;
			try
			{
				valueObjects=Mapping.DealBiz("BaMulDelete",new object[]{Ems3Type,entityArray});
			}
			catch(Exception e)
			{
				ShowErrorMessage("连接服务器失败\n"+e.Message,baseControl);
				return false;
            }
            if ((int)valueObjects[0] != 0)
			{
				ShowErrorMessage("删除表体数据失败",baseControl);
				return false;
			}

			// DeleteDataTable indexes the first match without a check, so every selected G_No must
			// be present in dataTableEx.
			for(int i=0;i<entityArray.Length;i++)
			{
				DeleteDataTable(entityArray[i],baseControl);
			}
			
			ClearTextBox(baseControl);
			SetFocusNo(baseControl);
			SetModifyMark(baseControl);
				
			System.Data.DataTable dataTable=GetListSeqNo(Ems3Type,baseControl);
			if(dataTable!=null)ViewSeqNo(dataTable,baseControl);
			//更新表头条目数和状态
			DelItemsNum(baseControl);
			Ems3Proxy ems3Proxy=new Ems3Proxy();
			
			ems3Proxy.UpdateHead(41,baseControl);
			
			SetFocusNo(baseControl);

			return true;
		}

        /// <summary>
        /// Same steps as the two-argument MakeMessage, with strFlag passed to GetListArray to
        /// choose between all list rows ("1") and the selection.
        /// </summary>
        public override bool MakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag)
        {
            if (MessageBox.Show("确认要删除数据", "删除数据"
                , MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                SetFocusNo(baseControl);
                return false;
            }
            IDataEntity[] entityArray = GetListArray(baseControl, strFlag);
            IDataEntity entity = GetListEntity(baseControl);
            object[] valueObjects = null;
            try
            {
                valueObjects = Mapping.DealBiz("BaMulDelete", new object[] { Ems3Type, entityArray });
            }
            catch (Exception e)
            {
                ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                return false;
            }
            if ((int)valueObjects[0] != 0)
            {
                ShowErrorMessage("删除表体数据失败", baseControl);
                return false;
            }

            for (int i = 0; i < entityArray.Length; i++)
            {
                DeleteDataTable(entityArray[i], baseControl);
            }

            ClearTextBox(baseControl);
            SetFocusNo(baseControl);
            SetModifyMark(baseControl);

            System.Data.DataTable dataTable = GetListSeqNo(Ems3Type, baseControl);
            if (dataTable != null) ViewSeqNo(dataTable, baseControl);
            //更新表头条目数和状态
            DelItemsNum(baseControl);
            Ems3Proxy ems3Proxy = new Ems3Proxy();

            ems3Proxy.UpdateHead(41, baseControl);

            SetFocusNo(baseControl);

            return true;
        }

		/// <summary>
		/// Batch delete with mark rules through "BgMulDelete". After the server accepts the batch,
		/// each entry is removed locally and reloaded with "ReloadInserList", and a returned entity
		/// goes back into dataTableEx. A failure part way through returns false with earlier
		/// entries already processed and without the final refresh. The header is updated with
		/// BgUpdateHead, and the mark is not reset.
		/// </summary>
		public override bool BgMakeMessage(int Ems3Type,BaseUserControl baseControl)
		{
			if(MessageBox.Show("确认要删除数据","删除数据"
				,MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.No)
			{
				SetFocusNo(baseControl);
				return false;
			}			
			IDataEntity[] entityArray = GetListArray(baseControl);
			IDataEntity entity = GetListEntity(baseControl);
			object []valueObjects=null;
			try
			{
				valueObjects=Mapping.DealBiz("BgMulDelete",new object[]{Ems3Type,entityArray});
			}
			catch(Exception e)
			{
				ShowErrorMessage("连接服务器失败\n"+e.Message,baseControl);
				return false;
			}
			if((int)valueObjects[0]!=0)
			{
				ShowErrorMessage("删除表体数据失败",baseControl);
				return false;
			}

			for(int i=0;i<entityArray.Length;i++)
			{
				DeleteDataTable(entityArray[i],baseControl);
				try
				{
					valueObjects=Mapping.DealBiz("ReloadInserList",new object[]{Ems3Type,entityArray[i]});
				}
				catch(Exception e)
				{
					ShowErrorMessage("连接服务器失败\n"+e.Message,baseControl);
					return false;
				}
                if ((int)valueObjects[0] != 0)
				{
					ShowErrorMessage("删除表体数据失败",baseControl);
					return false;
				}
				IDataEntity entityShow=(IDataEntity)valueObjects[2];
				if(entityShow!=null)
				{
					InsertDataTable(entityShow);
				}	
			}
			
			ClearTextBox(baseControl);
			System.Data.DataTable dataTable=GetListSeqNo(Ems3Type,baseControl);
			if(dataTable!=null)ViewSeqNo(dataTable,baseControl);
			//更新表头条目数和状态
			DelItemsNum(baseControl);
			Ems3Proxy ems3Proxy=new Ems3Proxy();
			
			ems3Proxy.BgUpdateHead(41,baseControl);
			
			SetFocusNo(baseControl);

			return true;
        }

        /// <summary>
        /// 备案数据批量删除并合并
        /// </summary>
        /// <param name="Ems3Type"></param>
        /// <param name="baseControl"></param>
        /// <param name="strFlag">
        ///                    1：删除ListView中所有数据
        ///                    其他：删除ListView中选中的数据
        /// </param>
        /// <returns>操作是否成功</returns>
        public override bool BgMakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag)
        {
            // Steps match the two-argument BgMakeMessage; only the source of the entity array
            // differs, chosen by strFlag in GetListArray.
            if (MessageBox.Show("确认要删除数据", "删除数据"
                , MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                SetFocusNo(baseControl);
                return false;
            }
            IDataEntity[] entityArray = GetListArray(baseControl, strFlag);
            IDataEntity entity = GetListEntity(baseControl);
            object[] valueObjects = null;
            try
            {
                valueObjects = Mapping.DealBiz("BgMulDelete", new object[] { Ems3Type, entityArray });
            }
            catch (Exception e)
            {
                ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                return false;
            }
            if ((int)valueObjects[0] != 0)
            {
                ShowErrorMessage("删除表体数据失败", baseControl);
                return false;
            }

            for (int i = 0; i < entityArray.Length; i++)
            {
                DeleteDataTable(entityArray[i], baseControl);
                try
                {
                    valueObjects = Mapping.DealBiz("ReloadInserList", new object[] { Ems3Type, entityArray[i] });
                }
                catch (Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }
                if ((int)valueObjects[0] != 0)
                {
                    ShowErrorMessage("删除表体数据失败", baseControl);
                    return false;
                }
                IDataEntity entityShow = (IDataEntity)valueObjects[2];
                if (entityShow != null)
                {
                    InsertDataTable(entityShow);
                }
            }

            ClearTextBox(baseControl);
            DataTable dataTable = GetListSeqNo(Ems3Type, baseControl);
            if (dataTable != null) ViewSeqNo(dataTable, baseControl);
            //更新表头条目数和状态
            DelItemsNum(baseControl);
            Ems3Proxy ems3Proxy = new Ems3Proxy();

            ems3Proxy.BgUpdateHead(41, baseControl);

            SetFocusNo(baseControl);

            return true;
        }

        #endregion

        /// <summary>
        /// 获取浏览状态下表头实体
        /// </summary>
        protected override IDataEntity GetViewEntNo(BaseUserControl baseControl)
        {
            // Always returns null, so no entity is supplied for browse mode.
            return null;
        }

        /// <summary>
        /// Keyed row store shared by every instance and created once by the constructor. Rows stay
        /// until ClearViewData clears them or a delete removes them.
        /// </summary>
        private static DataTable dataTableEx = null;
        /// <summary>
        /// Display table that the list view binds to. FillListView clears and refills it, while the
        /// insert, modify and delete methods edit it through the list's DataSource.
        /// </summary>
        private static DataTable dtShow = null;
    }
}
