/*
 * Keeps the import list panel of an Ems3FasInput form in step with the server and with two
 * in-memory tables. The first table holds one full row per item, keyed by integer G_No; the second
 * is a seven-column display table bound to the paged list control listViewIm. Each save or delete
 * follows the same path: build an entity from the text boxes, send it to
 * Renlera.Common.Mapping.DealBiz, and only when element 0 of the result is 0 mirror the change
 * into both tables and refresh the header's item count. Instance must run before ems3FasList is
 * used, and it also switches nine text boxes off, so most methods call it first. Both tables are
 * static, so every instance shares them until ClearViewData empties them.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using Renlera.Framework;
using Renlera.Common;
using Renlera.Common.Data;

using Renlera.EMS3.COMM;
using Renlera.EMS3.ControlTier.Fas;
using Renlera.EMS3.DataTier.Fas;
using Renlera.EMS3.UI.Fas;

using scTextBox = Renlera.Common.SmartControl.scTextBox;
using ProductControl = Renlera.Common.ProductControl;

namespace Renlera.EMS3.ControlTier.Fas
{
    /// <summary>
    /// <c>FasImControlTier</c> 报核单进口成品表体控制层.
    /// </summary>
    /// 
    public class FasImControlTier : Renlera.EMS3.ClnComm.ListControlTierAbs
    {
        /// <summary>
        /// Static, so created once by the first constructor and shared by every instance. Its
        /// twelve columns run in a fixed order: G_No, Modify_Mark, Code_T_S, G_Name, Note,
        /// COP_G_NO, G_MODEL, QTY, DEC_PRICE, CURR, DUTY_MODE, UNIT. InsertDataTable, FillTextBox
        /// and FillListView all read and write by that position, so the three must change together.
        /// </summary>
        private static DataTable dataTableIm = null;        // 定义 DataTable
        /// <summary>
        /// Static display table that becomes the list control's DataSource. Column 1 holds the G_No
        /// text, and ModifyListView and DeleteDataTable find rows by it.
        /// </summary>
        private static DataTable dtShow = null;
        /// <summary>
        /// Panel of list text boxes, reassigned from the passed form on every Instance call rather
        /// than held from construction.
        /// </summary>
        Ems3FasIm ems3FasList = null;

        /// <summary>
        /// Refreshes ems3FasList from the form and then locks the lookup-filled boxes. Callers that
        /// want editable boxes must therefore re-enable them after calling this, as ClearTextBox
        /// does.
        /// </summary>
        protected void Instance(BaseUserControl baseControl)
        {
            ems3FasList = ((Ems3FasInput)baseControl).ems3FasImMain;
            SetEntNoRead(baseControl);
        }

        private void InitDataTable()
        {
            // 初始化内存数据表
            //
            dataTableIm = new DataTable("FasIm");
            // Only G_No is the primary key. Adding a second row with the same number raises an
            // exception, which InsertDataTable catches and shows.
            DataColumn[] pks = new DataColumn[1];

            DataColumn dcNo = new DataColumn();
            dcNo.ColumnName = "G_No";
            // G_No is typed Int32, while every other column is untyped and so holds strings.
            // Filters such as "G_No = '7'" compare the quoted text against this integer column;
            // text that is not an integer makes Select throw, which IsValidNo catches.
            dcNo.DataType = Type.GetType("System.Int32");
            dataTableIm.Columns.Add(dcNo);
            pks[0] = dcNo;

            dataTableIm.Columns.Add("Modify_Mark");
            dataTableIm.Columns.Add("Code_T_S");
            dataTableIm.Columns.Add("G_Name");
            dataTableIm.Columns.Add("Note");
            dataTableIm.Columns.Add("COP_G_NO");
            dataTableIm.Columns.Add("G_MODEL");
            dataTableIm.Columns.Add("QTY");
            dataTableIm.Columns.Add("DEC_PRICE");
            dataTableIm.Columns.Add("CURR");
            dataTableIm.Columns.Add("DUTY_MODE");
            dataTableIm.Columns.Add("UNIT");
            dataTableIm.PrimaryKey = pks;

            // Display columns by index: 0 is a blank header, 1 the item number, 2 the commodity
            // code, 3 "name/model", 4 the quantity, 5 the unit text and 6 the modify-mark text.
            // GetListArray reads the same indices back from both rows and selected items.
            dtShow = new DataTable();
            dtShow.Columns.Add("");
            dtShow.Columns.Add("料件序号");
            dtShow.Columns.Add("商品编码");
            dtShow.Columns.Add("商品名称/规格型号");
            dtShow.Columns.Add("申报数量");
            dtShow.Columns.Add("计量单位");
            dtShow.Columns.Add("处理标志");
        }

        

        public FasImControlTier()
        {
            // Guarded by the null check, so later instances keep the rows that earlier ones loaded
            // into the shared tables.
            if (dataTableIm == null)
                InitDataTable();
        }

        // 向内存数据表中添加新数据行
        //
        protected override bool InsertDataTable(IDataEntity entity)
        {
            // Works as an upsert on the memory table. With one row already holding this G_no, all
            // twelve values are overwritten in column order; otherwise a new row is appended.
            FasListImgEntity hd = (FasListImgEntity)entity;
            // Expects G_no to be integer text; see IsValidNo for what Select does otherwise.
            string strSelect = "G_No = '" + hd.G_no + "'";
            DataRow[] arrSelect = dataTableIm.Select(strSelect);

            if (arrSelect.Length == 1)
            {
                string[] str = { hd.G_no, hd.Modify_mark, hd.Code_t_s, hd.G_name, hd.Note, hd.Cop_g_no, 
                                   hd.G_model, hd.Qty, hd.Dec_price, hd.Curr, hd.Duty_mode, hd.Unit };
                // Replaces the whole row. The string G_no is converted back into the Int32 key
                // column on assignment.
                arrSelect[0].ItemArray = str;

                return true;
            }
            else
            {
                try
                {
                    // Values must follow the column order fixed in InitDataTable. A duplicate key
                    // or an unconvertible G_no ends up in the catch below.
                    dataTableIm.Rows.Add(new Object[] { hd.G_no, hd.Modify_mark, hd.Code_t_s, hd.G_name, hd.Note, hd.Cop_g_no, 
                                                  hd.G_model, hd.Qty, hd.Dec_price, hd.Curr, hd.Duty_mode, hd.Unit });
                }
                catch (System.Exception ex)
                {
                    // Reports the error and returns false without touching the display table, so a
                    // caller that ignores the result leaves the two tables out of step.
                    MessageBox.Show(ex.Message);
                    return false;
                }

                return true;
            }

        }

        // 将焦点设置到序号输入框
        //
        protected override void SetFocusNo(BaseUserControl baseControl)
        {
            // Instance also locks the lookup boxes, so every call that resets focus re-applies
            // that lock.
            Instance(baseControl);
            ems3FasList.textBoxG_no.Focus();
        }

        // 设置所有控件的不可修改
        //
        private void SetEntNoRead(BaseUserControl baseControl)
        {
            // Uses a local variable rather than the ems3FasList field, so calling this method
            // alone does not repoint the field.
            Ems3FasIm ems3FasList = ((Ems3FasInput)baseControl).ems3FasImMain;
            // Nine boxes are switched off here, all filled from the ledger lookup in SetModifyNew
            // or from a stored row in FillTextBox. Quantity, note, item number and modify mark are
            // not among them.
            Ems3ClnComm.Switch_Control(ems3FasList.textBoxCop_g_no, false);
            Ems3ClnComm.Switch_Control(ems3FasList.textBoxCode_t_s, false);
            Ems3ClnComm.Switch_Control(ems3FasList.textBoxG_name, false);
            Ems3ClnComm.Switch_Control(ems3FasList.textBoxG_model, false);
            Ems3ClnComm.Switch_Control(ems3FasList.textBoxUnit, false);
            Ems3ClnComm.Switch_Control(ems3FasList.textBoxCurr, false);
            Ems3ClnComm.Switch_Control(ems3FasList.textBoxDec_price, false);
            Ems3ClnComm.Switch_Control(ems3FasList.textBoxDuty_mode, false);
            Ems3ClnComm.Switch_Control(ems3FasList.textBoxAmount, false);
        }

        /// <summary>
        /// Enables the form's save toolbar button when flag is true and disables it when false.
        /// </summary>
        private void SetEntNoSave(BaseUserControl baseControl, bool flag)
        {
            if (flag)
                ((Ems3FasInput)baseControl).toolBarButtonSav.Enabled = true;
            else
                ((Ems3FasInput)baseControl).toolBarButtonSav.Enabled = false;
        }

        // 清除所有控件的内容
        //
        protected override void ClearText(BaseUserControl baseControl)
        {
            // Repoints the field directly instead of calling Instance, so the lookup boxes are not
            // locked first. Every scTextBox ends up switched on.
            ems3FasList = ((Ems3FasInput)baseControl).ems3FasImMain;

            foreach (Control iControl in ems3FasList.Controls)
            {
                // Exact type match, so subclasses of ProductElementTextBox are not reset here.
                // Clearing ProductNo and GName before SetGModelReadOnly lets that method see an
                // empty product.
                if (iControl.GetType() == typeof(ProductControl::ProductElementTextBox))
                {
                    ((ProductControl::ProductElementTextBox)iControl).ProductNo = string.Empty;
                    ((ProductControl::ProductElementTextBox)iControl).GName = string.Empty;
                    SetGModelReadOnly((ProductControl::ProductElementTextBox)iControl);
                }

                // Matches scTextBox and any subclass. All matching boxes are cleared except
                // textBoxG_no, so the typed item number survives; ClearTextBox differs only in
                // clearing that box too.
                if (iControl.GetType() == typeof(scTextBox) || iControl.GetType().IsSubclassOf(typeof(scTextBox)))
                {
                    Ems3ClnComm.Switch_Control((scTextBox)iControl, true);
                    if (!((scTextBox)iControl).Name.Equals("textBoxG_no"))
                        ((scTextBox)iControl).Text = "";
                }
            }
        }

        protected override void ClearTextBox(BaseUserControl baseControl)
        {
            // Instance locks the lookup boxes first, and the loop then switches every scTextBox
            // back on. With the order reversed, the nine lookup boxes would end up locked after
            // the clear.
            Instance(baseControl);
            foreach (Control iControl in ems3FasList.Controls)
            {
                if (iControl.GetType() == typeof(ProductControl::ProductElementTextBox))
                {
                    ((ProductControl::ProductElementTextBox)iControl).ProductNo = string.Empty;
                    ((ProductControl::ProductElementTextBox)iControl).GName = string.Empty;
                    SetGModelReadOnly((ProductControl::ProductElementTextBox)iControl);
                }

                if (iControl.GetType() == typeof(scTextBox) || iControl.GetType().IsSubclassOf(typeof(scTextBox)))
                {
                    Ems3ClnComm.Switch_Control((scTextBox)iControl, true);
                    ((scTextBox)iControl).Text = "";
                }
            }
        }

        protected override void ClearViewData(BaseUserControl baseControl)
        {
            // Empties the panel, the shared memory table and the displayed rows. A null DataSource
            // is bound to dtShow first so that Clear has a table to act on.
            Instance(baseControl);
            ClearTextBox(baseControl);
            dataTableIm.Clear();
            if (ems3FasList.listViewIm.DataSource == null)
                ems3FasList.listViewIm.DataSource = dtShow;
            ems3FasList.listViewIm.DataSource.Clear();
            // Returns the paged list to page one after its data changed; every method that alters
            // the display table does the same.
            ems3FasList.listViewIm.EnterFirstPage();
        }

        protected override void SetModifyMark(BaseUserControl baseControl)
        {
            try
            {
                Instance(baseControl);
                // Presets the mark to "3", the value ValidModifyMark requires for rows not yet in
                // the memory table, and locks the mark box so a fresh entry keeps it.
                ems3FasList.textBoxModify_mark.Code = "3";
                Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark, false);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // 从控件中获取数据实体
        //
        protected override IDataEntity GetHeadEntity(BaseUserControl baseControl)
        {
            // Builds the full entity used by Insert and BgInsert. Header keys come from the head
            // panel and item fields from the list panel. Code-list boxes contribute their Code,
            // and free-text boxes their Text.
            Instance(baseControl);

            Ems3FasHd ems3FasHdMain = ((Ems3FasInput)baseControl).ems3FasHdMain;


            FasListImgEntity hdEntity = new FasListImgEntity();

            hdEntity.Cop_ems_no = ems3FasHdMain.textBoxCop_ems_no.Text;
            hdEntity.Ems_no = ems3FasHdMain.textBoxEms_no.Text;
            hdEntity.Trade_code = ems3FasHdMain.textBoxTrade_code.Text;

            hdEntity.G_no = ems3FasList.textBoxG_no.Text;
            hdEntity.G_name = ems3FasList.textBoxG_name.Text;
            hdEntity.G_model = ems3FasList.textBoxG_model.Text;
            hdEntity.Curr = ems3FasList.textBoxCurr.Code;
            hdEntity.Cop_g_no = ems3FasList.textBoxCop_g_no.Text;
            hdEntity.Unit = ems3FasList.textBoxUnit.Code;
            hdEntity.Dec_price = ems3FasList.textBoxDec_price.Text;
            hdEntity.Qty = ems3FasList.textBoxQty.Text;
            hdEntity.Code_t_s = ems3FasList.textBoxCode_t_s.Text;
            hdEntity.Modify_mark = ems3FasList.textBoxModify_mark.Code;
            hdEntity.Note = ems3FasList.textBoxNote.Text;
            hdEntity.Duty_mode = ems3FasList.textBoxDuty_mode.Code;

            // TableName is fixed. PreTableName follows the form's tableName: "Pre" selects the PRE
            // table, and any other value, null included, selects the CUR table.
            hdEntity.TableName = "PRE_EMS3_FAS_IMG";

            string tableName = ((Ems3FasInput)baseControl).tableName;
            if (tableName == "Pre")
                hdEntity.PreTableName = "PRE_EMS3_FAS_IMG";
            else
                hdEntity.PreTableName = "CUR_EMS3_FAS_IMG";

            // ValidBase.validData returns a pair. Element 0 is empty when the data passes;
            // otherwise it names the failing field, and element 1 holds the message shown.
            string[] strTemp = ValidBase.validData(42, hdEntity.FasImgDataTable, ((Ems3FasInput)baseControl).emsType);
            if (strTemp[0] != "")
            {
                MessageBox.Show(strTemp[1], "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                foreach (Control ctrl in ems3FasList.Controls)
                {
                    if (ctrl.GetType() == typeof(scTextBox) || ctrl.GetType().IsSubclassOf(typeof(scTextBox)))
                    {
                        // Focus goes to the box whose name is "textBox" plus the field suffix. A
                        // result of "Qty", for example, focuses textBoxQty; a suffix that matches
                        // no box leaves focus where it was.
                        if (ctrl.Name == "textBox" + strTemp[0])
                        {
                            ctrl.Focus();
                        }
                    }
                }
                // A null result is the failure signal: Insert and BgInsert return false at once,
                // without calling the server.
                return null;
            }
            else
                return hdEntity;
        }

        // 将实体添加到列表控件中
        //
        protected override void InsertListView(IDataEntity entity, BaseUserControl baseControl)
        {
            Instance(baseControl);
            // GetListViewItem is used only as a formatter here; its seven subitems are copied into
            // a new display row.
            ListViewItem listItem = GetListViewItem(entity, baseControl);
            if (ems3FasList.listViewIm.DataSource == null)
                ems3FasList.listViewIm.DataSource = dtShow;
            // Binds dtShow first when no source exists, so NewRow has the display schema.
            DataRow dr = ems3FasList.listViewIm.DataSource.NewRow();
            dr[0] = listItem.SubItems[0].Text;
            dr[1] = listItem.SubItems[1].Text;
            dr[2] = listItem.SubItems[2].Text;
            dr[3] = listItem.SubItems[3].Text;
            dr[4] = listItem.SubItems[4].Text;
            dr[5] = listItem.SubItems[5].Text;
            dr[6] = listItem.SubItems[6].Text;
            // Inserting at index 0 puts the newest entry at the top of the list instead of the
            // end.
            ems3FasList.listViewIm.DataSource.Rows.InsertAt(dr, 0);
            ems3FasList.listViewIm.EnterFirstPage();
        }

        protected override void ModifyListView(IDataEntity entity, BaseUserControl baseControl)
        {
            Instance(baseControl);
            // Updates the display row in place when one matches the number; otherwise it falls
            // back to inserting a new row at the top, like InsertListView.
            FasListImgEntity hd = (FasListImgEntity)entity;
            bool flag = false;
            foreach (DataRow dr in ems3FasList.listViewIm.DataSource.Rows)
            {
                // Rows are matched by comparing column 1 as text with G_no. "7" and "07" therefore
                // count as different rows here, even though the Int32 key in the memory table
                // treats them alike.
                if (dr[1].ToString() == hd.G_no)
                {
                    flag = true;
                    dr[2] = hd.Code_t_s;
                    // The name and model are joined with a slash, so a name "A" with model "B"
                    // shows as "A/B".
                    dr[3] = hd.G_name + '/' + hd.G_model;
                    dr[4] = hd.Qty;
                    // Unit and modify mark are stored as codes but shown as display text through
                    // CodeListSet. GetListArray turns the mark text back into a code with
                    // Value2Code.
                    dr[5] = CodeListSet.CLS.Code2Value("Unit", hd.Unit);
                    dr[6] = CodeListSet.CLS.Code2Value("Ems3ModifyMark", hd.Modify_mark);
                    ems3FasList.listViewIm.EnterFirstPage();
                    break;
                }
            }

            // Reached when no display row carries this number, for example when FillListView
            // filtered out its row.
            if (!flag)
            {
                ListViewItem listItem = GetListViewItem(entity, baseControl);
                DataRow dr = ems3FasList.listViewIm.DataSource.NewRow();
                dr[0] = listItem.SubItems[0].Text;
                dr[1] = listItem.SubItems[1].Text;
                dr[2] = listItem.SubItems[2].Text;
                dr[3] = listItem.SubItems[3].Text;
                dr[4] = listItem.SubItems[4].Text;
                dr[5] = listItem.SubItems[5].Text;
                dr[6] = listItem.SubItems[6].Text;
                ems3FasList.listViewIm.DataSource.Rows.InsertAt(dr, 0);
                ems3FasList.listViewIm.EnterFirstPage();
            }
        }

        protected ListViewItem GetListViewItem(IDataEntity entity, BaseUserControl baseControl)
        {
            Instance(baseControl);
            FasListImgEntity hd = (FasListImgEntity)entity;
            // Subitem 0 is an empty label. The next six subitems fill display columns 1 to 6 in
            // the order set in InitDataTable.
            ListViewItem listItem = new ListViewItem("");
            listItem.SubItems.Add(hd.G_no);
            listItem.SubItems.Add(hd.Code_t_s);
            listItem.SubItems.Add(hd.G_name + '/' + hd.G_model);
            listItem.SubItems.Add(hd.Qty);
            listItem.SubItems.Add(CodeListSet.CLS.Code2Value("Unit", hd.Unit));
            listItem.SubItems.Add(CodeListSet.CLS.Code2Value("Ems3ModifyMark", hd.Modify_mark));
            return listItem;
        }

        public override void ClickListView(BaseUserControl baseControl)
        {
            Instance(baseControl);
            // Does nothing without a selection. Only the first selected item is loaded into the
            // text boxes.
            if (ems3FasList.listViewIm.baseListView1.SelectedItems.Count > 0)
            {
                // Reads the number from display column 1 and looks up the full row in the memory
                // table, since the display row lacks note, price, currency and the other fields.
                string strSelect = "G_No = '" + ems3FasList.listViewIm.baseListView1.SelectedItems[0].SubItems[1].Text + "'";
                DataRow[] arrSelect = dataTableIm.Select(strSelect);
                if (arrSelect.Length == 1)
                {
                    FillTextBox(arrSelect[0], baseControl);

                    // After filling, the lookup boxes are locked again. The mark box is unlocked
                    // only when the form's iOperType is 4 and the stored mark is not "3"; in every
                    // other case it stays locked.
                    SetEntNoRead(baseControl);
                    if (((Ems3FasInput)baseControl).iOperType == 4
                        && arrSelect[0]["Modify_mark"].ToString() != "3")
                        Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark, true);
                    else
                        Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark, false);
                }
                else
                {
                    // Shown when the displayed number has no matching row in the memory table, for
                    // instance after that row was deleted locally.
                    MessageBox.Show("查询不到所选数据", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        protected override void FillTextBox(DataRow objectArray, BaseUserControl baseControl)
        {
            Instance(baseControl);
            // Indices follow the memory table's column order: 0 G_No, 1 Modify_Mark, 2 Code_T_S, 3
            // G_Name, 4 Note, 5 COP_G_NO, 6 G_MODEL, 7 QTY, 8 DEC_PRICE, 9 CURR, 10 DUTY_MODE, 11
            // UNIT.
            ems3FasList.textBoxG_no.Text = objectArray[0].ToString();
            ems3FasList.textBoxModify_mark.Code = objectArray[1].ToString();
            ems3FasList.textBoxCode_t_s.Text = objectArray[2].ToString();
            ems3FasList.textBoxG_name.Text = objectArray[3].ToString();
            ems3FasList.textBoxNote.Text = objectArray[4].ToString();
            ems3FasList.textBoxCop_g_no.Text = objectArray[5].ToString();
            ems3FasList.textBoxG_model.Text = objectArray[6].ToString();
            // The model box also receives the commodity code and name from columns 2 and 3 before
            // SetGModelReadOnly, as SetModifyNew does after a ledger lookup.
            ems3FasList.textBoxG_model.ProductNo = objectArray[2].ToString();
            ems3FasList.textBoxG_model.GName = objectArray[3].ToString();
            SetGModelReadOnly(ems3FasList.textBoxG_model);
            ems3FasList.textBoxQty.Text = objectArray[7].ToString();
            ems3FasList.textBoxDec_price.Text = objectArray[8].ToString();
            ems3FasList.textBoxCurr.Code = objectArray[9].ToString();
            ems3FasList.textBoxDuty_mode.Code = objectArray[10].ToString();
            ems3FasList.textBoxUnit.Code = objectArray[11].ToString();
        }

        protected override DataRow GetDataArray(IDataEntity entity)
        {
            // Returns the memory row for the entity's number, or null when no single row matches.
            FasListImgEntity hd = (FasListImgEntity)entity;
            string strSelect = "G_No = '" + hd.G_no + "'";
            DataRow[] arrSelect = dataTableIm.Select(strSelect);

            if (arrSelect.Length == 1)
            {
                return arrSelect[0];
            }
            else
                return null;
        }

        protected override bool IsValidNo(IDataEntity entity)
        {
            // Despite its name, this reports whether the number already exists in the memory
            // table. Insert and BgInsert use it to choose between the insert and update calls, and
            // the delete paths use it to require an existing row.
            FasListImgEntity hd = (FasListImgEntity)entity;
            string strSelect = "G_No = '" + hd.G_no + "'";
            // A table that was never created counts as "not present", so the result is false.
            if (dataTableIm != null)
            {
                DataRow[] arrSelect;
                try
                {
                    arrSelect = dataTableIm.Select(strSelect);
                }
                catch (EvaluateException)
                {
                    return false;   // 序号为空或不是整数
                }

                // G_No is the primary key, so one row is the only existing case; zero rows means a
                // new number.
                if (arrSelect.Length == 1)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        protected override void DeleteDataTable(IDataEntity entity, BaseUserControl baseControl)
        {
            // Expects a matching row in the memory table, since element 0 of the result is used
            // without a check. Callers guard this with IsValidNo or take numbers from displayed
            // rows.
            FasListImgEntity hd = (FasListImgEntity)entity;
            string strSelect = "G_No = '" + hd.G_no + "'";
            DataRow[] arrSelect = dataTableIm.Select(strSelect);
            // DataRow.Delete drops a row still in the Added state outright and otherwise marks it
            // Deleted. In both cases the default Select no longer returns it, so IsValidNo then
            // reports false.
            arrSelect[0].Delete();

            Instance(baseControl);
            // Removes the first display row whose column 1 text equals the number, then returns to
            // page one.
            foreach (DataRow dr in ems3FasList.listViewIm.DataSource.Rows)
            {
                if (dr[1].ToString() == hd.G_no)
                {
                    ems3FasList.listViewIm.DataSource.Rows.Remove(dr);
                    ems3FasList.listViewIm.EnterFirstPage();
                    break;
                }
            }
        }

        protected override void FillListView(DataTable dataTable, BaseUserControl baseControl)
        {
            // Appends every source row to the memory table without clearing it first. Loading the
            // same numbers twice hits the primary key, so ClearViewData is expected to run before
            // a reload.
            Instance(baseControl);

            // 保存到内存数据中
            //
            foreach (DataRow iRow in dataTable.Rows)
            {
                // Copies by position. The source table must list its twelve columns in the memory
                // table's order, with the number first and the modify mark second.
                dataTableIm.Rows.Add(new object[]{ iRow[0].ToString(),iRow[1].ToString(),
                                                    iRow[2].ToString(), iRow[3].ToString(),
                                                    iRow[4].ToString(), iRow[5].ToString(),
                                                    iRow[6].ToString(), iRow[7].ToString(),
                                                    iRow[8].ToString(), iRow[9].ToString(),
                                                    iRow[10].ToString(),iRow[11].ToString()});
            }

            // Rebuilds the display table from scratch. Unlike the memory table, it is not appended
            // to.
            dtShow.Rows.Clear();
            foreach (DataRow iRow in dataTable.Rows)
            {
                // Rows whose mark (column 1) is "0" are kept in memory but not listed. Of three
                // rows marked "0", "1" and "3", only the last two are displayed.
                if (iRow[1].ToString() != "0")
                {
                    dtShow.Rows.Add(new object[]{ "",   
                                              iRow[0].ToString(),          //序号
                                              iRow[2].ToString(),          //商品编码
                                              iRow[3].ToString() + "/" + iRow["G_model"].ToString(), //商品名称
                                              iRow["Qty"].ToString(),      //申报数量
                                              CodeListSet.CLS.Code2Value("Unit", iRow["Unit"].ToString()),   //计量单位
                                              CodeListSet.CLS.Code2Value("Ems3ModifyMark", iRow[1].ToString())}); //处理标志
                }
            }
            // Binds the rebuilt table and returns to page one, so any earlier DataSource is
            // replaced.
            ems3FasList.listViewIm.DataSource = dtShow;
            ems3FasList.listViewIm.EnterFirstPage();
        }

        protected override void ViewSeqNo(DataTable dataTable, BaseUserControl baseControl)
        {
            Instance(baseControl);
            // Reads the first cell of the first row as the next item number. An empty value
            // becomes "1", which is what starts numbering for an empty list. The table must
            // contain at least one row.
            DataRow iRow = dataTable.Rows[0];
            if (iRow[0].ToString() == "")
                ems3FasList.textBoxG_no.Text = "1";
            else
                ems3FasList.textBoxG_no.Text = iRow[0].ToString();
        }

        protected override void SetModifyNew(BaseUserControl baseControl)
        {
            // Starts a new entry with mark "3", locked, and then looks up the typed number in the
            // ledger when one was entered.
            Instance(baseControl);
            ems3FasList.textBoxModify_mark.Code = "3";
            Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark, false);

            // Without a typed number there is nothing to look up, so only the mark is set.
            if (!ems3FasList.textBoxG_no.Text.Equals(""))
            {
                Instance(baseControl);
                IDataEntity listEntity = GetListEntity(baseControl);
                FasListImgEntity listEnt = (FasListImgEntity)listEntity;

                Hashtable htParam = new Hashtable();
                // Trade code and ledger number pass through CommMethod.emb2Chs before being sent;
                // the item number is sent as typed.
                htParam.Add("TRADE_CODE", CommMethod.emb2Chs(listEnt.Trade_code));
                htParam.Add("G_NO", listEnt.G_no);
                htParam.Add("EMS_NO", CommMethod.emb2Chs(listEnt.Ems_no));

                // A null table is taken as "number not in the ledger". The boxes stay locked and
                // focus returns to the number for another try.
                DataTable dt = Ems3ClnComm.GetTableFromServer("GETCUREMSIMG", htParam);
                if (dt == null)
                {
                    MessageBox.Show("帐册中不存在此料件！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SetEntNoRead(baseControl);
                    ems3FasList.textBoxG_no.Focus();
                }
                else
                {
                    // Fills every lookup-driven box from the first returned row, matching columns
                    // by name, before relocking them.
                    DataRow dr = dt.Rows[0];
                    ems3FasList.textBoxCop_g_no.Text = dr["cop_g_no"].ToString();
                    ems3FasList.textBoxCode_t_s.Text = dr["code_t_s"].ToString();
                    ems3FasList.textBoxG_name.Text = dr["g_name"].ToString();
                    ems3FasList.textBoxG_model.Text = dr["g_model"].ToString();
                    ems3FasList.textBoxG_model.ProductNo = dr["code_t_s"].ToString();
                    ems3FasList.textBoxG_model.GName = dr["g_name"].ToString();
                    SetGModelReadOnly(ems3FasList.textBoxG_model);
                    ems3FasList.textBoxUnit.Code = dr["unit"].ToString();
                    ems3FasList.textBoxCurr.Code = dr["curr"].ToString();
                    ems3FasList.textBoxDec_price.Text = dr["dec_price"].ToString();
                    ems3FasList.textBoxDuty_mode.Code = dr["duty_mode"].ToString();
                    SetEntNoRead(baseControl);
                    // A mark of "0" becomes "1" and is left for the user to change. A mark of "3"
                    // stays locked, and focus goes to quantity, the next editable field.
                    if (ems3FasList.textBoxModify_mark.Code == "0")
                    {
                        ems3FasList.textBoxModify_mark.Code = "1";
                        ems3FasList.textBoxModify_mark.Focus();
                    }
                    else if (ems3FasList.textBoxModify_mark.Code == "3")
                    {
                        Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark, false);
                        ems3FasList.textBoxQty.Focus();
                    }
                }
            }
        }


        protected override void SetModifyMod(BaseUserControl baseControl)
        {
            Instance(baseControl);
            // "0" becomes "1", then the mark box is unlocked and focused. "3" keeps the box locked
            // and skips to quantity. Any other mark, "1" or "2" for example, is left as is but
            // unlocked.
            if (ems3FasList.textBoxModify_mark.Code == "0")
                ems3FasList.textBoxModify_mark.Code = "1";
            else if (ems3FasList.textBoxModify_mark.Code == "3")
            {
                Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark, false);
                ems3FasList.textBoxQty.Focus();
                return;
            }

            Ems3ClnComm.Switch_Control(ems3FasList.textBoxModify_mark, true);
            ems3FasList.textBoxModify_mark.Focus();
        }


        protected override void ReadOnlyList(BaseUserControl baseControl)
        {
            // Unlike ClearTextBox, this switches every scTextBox off as well as clearing it, so
            // the whole panel becomes view-only.
            Instance(baseControl);
            foreach (System.Windows.Forms.Control ctrl in ems3FasList.Controls)
            {
                if (ctrl.GetType() == typeof(scTextBox) || ctrl.GetType().IsSubclassOf(typeof(scTextBox)))
                {
                    Ems3ClnComm.Switch_Control((scTextBox)ctrl, false);
                    ((scTextBox)ctrl).Text = "";
                }
            }
        }

        protected override IDataEntity GetListEntity(BaseUserControl baseControl)
        {
            // Builds a lighter entity than GetHeadEntity and skips validation. It carries only
            // header keys, number, name, commodity code, mark, note and PreTableName; TableName is
            // not set.
            Instance(baseControl);
            Ems3FasHd ems3FasHdMain = ((Ems3FasInput)baseControl).ems3FasHdMain;


            // 建立数据实体
            //
            FasListImgEntity hdEntity = new FasListImgEntity();

            // Unlike GetHeadEntity, this returns an entity even when the boxes are empty, so
            // callers check the number with IsValidNo.
            hdEntity.Cop_ems_no = ems3FasHdMain.textBoxCop_ems_no.Text;
            hdEntity.Trade_code = ems3FasHdMain.textBoxTrade_code.Text;
            hdEntity.Ems_no = ems3FasHdMain.textBoxEms_no.Text;
            hdEntity.G_no = ems3FasList.textBoxG_no.Text;

            hdEntity.G_name = ems3FasList.textBoxG_name.Text;
            hdEntity.Code_t_s = ems3FasList.textBoxCode_t_s.Text;
            hdEntity.Modify_mark = ems3FasList.textBoxModify_mark.Code;

            hdEntity.Note = ems3FasList.textBoxNote.Text;

            string tableName = ((Ems3FasInput)baseControl).tableName;
            if (tableName == "Pre")
                hdEntity.PreTableName = "PRE_EMS3_FAS_IMG";
            else
                hdEntity.PreTableName = "CUR_EMS3_FAS_IMG";

            return hdEntity;
        }

        // 检测处理标志的有效性
        //
        protected override Boolean ValidModifyMark(IDataEntity entity)
        {
            // Enforces two mark rules against the memory table, showing a message and returning
            // false when either is broken.
            FasListImgEntity hd = (FasListImgEntity)entity;

            string strSelect = "G_No = '" + hd.G_no + "'";
            DataRow[] arrSelect = dataTableIm.Select(strSelect);

            if (arrSelect.Length == 1)
            {
                // Rule one: an existing row marked "0", "1" or "2" cannot be resubmitted with "3".
                // A stored "1" with a new "3" is rejected; a stored "3" with a new "3" passes.
                if ((arrSelect[0][1].ToString() == "0"
                        || arrSelect[0][1].ToString() == "1"
                        || arrSelect[0][1].ToString() == "2")
                        && hd.Modify_mark == "3")
                {
                    MessageBox.Show("审批通过数据处理标志不能为新增", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            else
            {
                // Rule two: a number not yet in memory must carry "3". A new number submitted with
                // "1" is rejected.
                if (hd.Modify_mark != "3")
                {
                    MessageBox.Show("新增数据处理标志应为新增", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            return true;
        }

        // 添加一条记录
        //
        //
        public override Boolean Insert(int Ems3Type, BaseUserControl baseControl)
        {
            // 建立做为输入参数的数据实体
            //
            IDataEntity hdEntity = GetHeadEntity(baseControl);
            // A null entity means validation already showed its message and focused the failing
            // box.
            if (hdEntity == null)
            {
                return false;
            }

            Object[] objArray = null;
            // A number not in the memory table goes to the server's "Insert"; an existing number
            // goes to "Update".
            if (!IsValidNo(hdEntity))
            {
                try
                {
                    // Any exception from DealBiz is reported as a connection failure, and the
                    // local tables are left untouched.
                    objArray = Renlera.Common.Mapping.DealBiz("Insert", Ems3Type, hdEntity);
                }
                catch (System.Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }

                // Element 0 of the result is the status, where 0 means success. The casts assume
                // the server puts boxed ints in elements 0 and 2.
                if ((int)objArray[0] != 0)
                {
                    ShowErrorMessage("插入表体数据失败", baseControl);
                    return false;
                }
                // A non-zero element 2 also ends the insert, with no message. Focus returns to the
                // number, and the tables and panel stay unchanged.
                if ((int)objArray[2] != 0)
                {
                    SetFocusNo(baseControl);
                    return false;
                }
                // 添加数据行到数据集中
                //
                InsertDataTable(hdEntity);

                // 添加数据行到列表控件的ListItems中
                //
                InsertListView(hdEntity, baseControl);
                // Success path: reset the panel, re-focus the number, preset mark "3", then fetch
                // and show the next item number and refresh the header item count.
                ClearTextBox(baseControl);
                SetFocusNo(baseControl);
                SetModifyMark(baseControl);

                // GetListSeqNo may return null; the suggested number is then left as it was.
                DataTable iTable = GetListSeqNo(Ems3Type, baseControl);
                this.SetItemsNum(baseControl);
                if (iTable != null)
                    ViewSeqNo(iTable, baseControl);
            }
            else
            {
                try
                {
                    // The update path checks only element 0. After the upsert, the display row is
                    // modified in place instead of a new one being inserted.
                    objArray = Renlera.Common.Mapping.DealBiz("Update", Ems3Type, hdEntity);
                }
                catch (System.Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }

                if ((int)objArray[0] != 0)
                {
                    ShowErrorMessage("更新表体数据失败", baseControl);
                    return false;
                }

                // 添加数据行到数据集中
                InsertDataTable(hdEntity);

                // 修改列表控件的ViewItem
                ModifyListView(hdEntity, baseControl);
                ClearTextBox(baseControl);
                SetFocusNo(baseControl);
                SetModifyMark(baseControl);
                DataTable iTable = GetListSeqNo(Ems3Type, baseControl);
                // The entity argument does not change the header count; it is re-read from the
                // server, as in SetItemsNum.
                this.ModItemsNum(hdEntity, baseControl);

                if (iTable != null)
                    ViewSeqNo(iTable, baseControl);
            }

            return true;
        }
        // 添加一条记录
        //
        //
        public override Boolean BgInsert(int Ems3Type, BaseUserControl baseControl)
        {
            string strFlag = "";

            // 建立做为输入参数的数据实体
            //
            IDataEntity hdEntity = GetHeadEntity(baseControl);
            if (hdEntity == null)
            {
                return false;
            }
            // Unlike Insert, the mark rules are checked before the server is called. A rejected
            // mark sends focus back to the number.
            if (ValidModifyMark(hdEntity) == false)
            {
                SetFocusNo(baseControl);
                return false;
            }

            Object[] objArray = null;
            if (!IsValidNo(hdEntity))
            {
                try
                {
                    // New numbers use the same "Insert" call as Insert but do not check element 2,
                    // and do not preset the mark afterwards.
                    objArray = Renlera.Common.Mapping.DealBiz("Insert", Ems3Type, hdEntity);
                }
                catch (System.Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }

                if ((int)objArray[0] != 0)
                {
                    ShowErrorMessage("插入表体数据失败", baseControl);
                    return false;
                }

                InsertDataTable(hdEntity);
                InsertListView(hdEntity, baseControl);
                ClearTextBox(baseControl);
                SetFocusNo(baseControl);

                DataTable iTable = GetListSeqNo(Ems3Type, baseControl);

                this.SetItemsNum(baseControl);

                if (iTable != null)
                    ViewSeqNo(iTable, baseControl);
            }
            else
            {
                try
                {
                    // Existing numbers go to "InsertStat" rather than "Update"; the local handling
                    // then matches Insert's update path.
                    objArray = Renlera.Common.Mapping.DealBiz("InsertStat", Ems3Type, hdEntity);
                }
                catch (System.Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }

                if ((int)objArray[0] != 0)
                {
                    ShowErrorMessage("更新表体数据失败", baseControl);
                    return false;
                }

                // 添加数据行到数据集中
                InsertDataTable(hdEntity);

                // 修改列表视图数据行
                ModifyListView(hdEntity, baseControl);
                ClearTextBox(baseControl);
                SetFocusNo(baseControl);

                // 获取重新排后的序号
                //
                DataTable iTable = GetListSeqNo(Ems3Type, baseControl);
                if (strFlag == "2")
                {
                    // 修改料件进口计划数
                    //
                    this.ModItemsNumDel(hdEntity, baseControl);
                }
                else
                {
                    // 修改料件进口计划数
                    //
                    this.ModItemsNum(hdEntity, baseControl);
                }
                if (iTable != null)
                    ViewSeqNo(iTable, baseControl);
            }

            //完成新增再次调用刷新记录
            try
            {
                // Runs after either branch. Element 2 of the result may hold a further entity,
                // which is upserted into memory and refreshed in the list so that both follow the
                // server. A failure here returns false after the local tables have already
                // changed.
                objArray = Renlera.Common.Mapping.DealBiz("ReloadInserList", Ems3Type, hdEntity);
            }
            catch (System.Exception e)
            {
                ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                return false;
            }

            if ((int)objArray[0] != 0)
            {
                ShowErrorMessage("更新表体数据失败", baseControl);
                return false;
            }

            IDataEntity oldEntity = (IDataEntity)objArray[2];
            if (oldEntity != null)
            {
                InsertDataTable(oldEntity);
                ModifyListView(oldEntity, baseControl);
            }
            return true;
        }

        // 删除一条记录
        //
        public override Boolean Delete(int Ems3Type, BaseUserControl baseControl)
        {
            // 询问用户是否真地想删除
            if (MessageBox.Show("确认要删除数据", "删除数据",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                SetFocusNo(baseControl);
                return false;
            }

            // 建立做为输入参数的数据实体
            //
            IDataEntity hdEntity = GetListEntity(baseControl);
            // Requires the typed number to exist in the memory table; otherwise nothing is sent
            // and no message is shown.
            if (!IsValidNo(hdEntity))
                return false;

            Object[] objArray = null;
            try
            {
                // A single-row delete, sent with the lighter entity built by GetListEntity.
                objArray = Renlera.Common.Mapping.DealBiz("Delete", Ems3Type, hdEntity);
            }
            catch (System.Exception e)
            {
                ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                return false;
            }

            if ((int)objArray[0] != 0)
            {
                ShowErrorMessage("删除表体数据失败", baseControl);
                return false;
            }
            // Checked again so that DeleteDataTable, which indexes the first match without a
            // check, only runs when the row is still present.
            if (IsValidNo(hdEntity))
            {
                // 从数据集中删除
                // 
                DeleteDataTable(hdEntity, baseControl);
                ClearTextBox(baseControl);
                SetFocusNo(baseControl);
                SetModifyMark(baseControl);

                // After removal, the next item number and the header count are fetched again from
                // the server.
                DataTable iTable = GetListSeqNo(Ems3Type, baseControl);

                this.DelItemsNum(baseControl);
                if (iTable != null)
                    ViewSeqNo(iTable, baseControl);
            }
            SetFocusNo(baseControl);
            return true;
        }

        public override Boolean BgDelete(int Ems3Type, BaseUserControl baseControl)
        {

            // 询问用户是否真地想删除
            if (MessageBox.Show("确认要删除数据", "删除数据",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                SetFocusNo(baseControl);
                return false;
            }

            // 建立做为输入参数的数据实体
            //
            IDataEntity hdEntity = GetListEntity(baseControl);
            if (!IsValidNo(hdEntity))
                return false;

            Object[] objArray = null;
            // ValidModifyMarkDelete chooses the server call: false sends "CopyData", true sends
            // "Delete". Either way the row is then removed locally.
            bool flag = ValidModifyMarkDelete(Ems3Type, baseControl);

            if (!flag)
            {
                // 添加一条数据到料件备案表中
                try
                {
                    objArray = Renlera.Common.Mapping.DealBiz("CopyData", Ems3Type, hdEntity);
                }
                catch (System.Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }
                if ((int)objArray[0] != 0)
                {
                    ShowErrorMessage("删除表体数据失败", baseControl);
                    return false;
                }
            }
            else
            {
                try
                {
                    objArray = Renlera.Common.Mapping.DealBiz("Delete", Ems3Type, hdEntity);
                }
                catch (System.Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }

                if ((int)objArray[0] != 0)
                {
                    ShowErrorMessage("删除表体数据失败", baseControl);
                    return false;
                }
            }

            // Local removal happens only for a number still in memory; then the next number and
            // header count are refreshed.
            if (IsValidNo(hdEntity))
            {
                // 从数据集中删除
                // 
                DeleteDataTable(hdEntity, baseControl);
                ClearTextBox(baseControl);
                DataTable iTable = GetListSeqNo(Ems3Type, baseControl);

                this.DelItemsNum(baseControl);
                if (iTable != null)
                    ViewSeqNo(iTable, baseControl);

                //完成删除再次调用刷新记录
                try
                {
                    // As in BgInsert, a follow-up reload may return an entity in element 2. Here
                    // it is upserted into the memory table only, and the display table is not
                    // changed.
                    objArray = Renlera.Common.Mapping.DealBiz("ReloadInserList", Ems3Type, hdEntity);
                }
                catch (System.Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }

                if ((int)objArray[0] != 0)
                {
                    ShowErrorMessage("更新表体数据失败", baseControl);
                    return false;
                }

                IDataEntity oldEntity = (IDataEntity)objArray[2];
                if (oldEntity != null)
                    InsertDataTable(oldEntity);

            }
            SetFocusNo(baseControl);
            return true;
        }

        // 设置料件备案表进口计划数
        //
        private void SetItemsNum(BaseUserControl baseControl)
        {
            ((Ems3FasInput)baseControl).ems3FasHdMain.textBoxFasImg_items.Text = this.Get_I_Num(baseControl);
        }
        // 在料件备案表中减去料件进口计划数
        //
        private void DelItemsNum(BaseUserControl baseControl)
        {
            ((Ems3FasInput)baseControl).ems3FasHdMain.textBoxFasImg_items.Text = this.Get_I_Num(baseControl);
        }
        // 在料件备案表中修改料件进口计划数
        //
        private void ModItemsNum(IDataEntity entity, BaseUserControl baseControl)
        {
            ((Ems3FasInput)baseControl).ems3FasHdMain.textBoxFasImg_items.Text = this.Get_I_Num(baseControl);
        }
        /// <summary>
        /// This and the three setters above it do the same thing: they write Get_I_Num's result
        /// into the head panel's item-count box. None of them reads its entity argument.
        /// </summary>
        private void ModItemsNumDel(IDataEntity entity, BaseUserControl baseControl)
        {
            ((Ems3FasInput)baseControl).ems3FasHdMain.textBoxFasImg_items.Text = this.Get_I_Num(baseControl);
        }

        private string Get_I_Num(BaseUserControl baseControl)
        {
            // Defaults to "0", which is what the box shows when the server returns no table.
            String i_Num = "0";
            string strCop_ems_no = ((Ems3FasInput)baseControl).ems3FasHdMain.textBoxCop_ems_no.Text;
            string strTrade_code = ((Ems3FasInput)baseControl).ems3FasHdMain.textBoxTrade_code.Text;

            Hashtable htParam = new Hashtable();
            htParam.Add("COP_EMS_NO", strCop_ems_no);
            htParam.Add("TRADE_CODE", strTrade_code);
            // Keyed by the header's own ledger number and trade code, sent as typed without the
            // emb2Chs conversion used in SetModifyNew.
            DataTable table = Renlera.EMS3.COMM.Ems3ClnComm.GetTableFromServer("FAS_GET_I_NUM", htParam);
            if (table != null)
            {
                // Takes the first cell of the first row as text; a non-null table must have at
                // least one row.
                DataRow dr = table.Rows[0];
                i_Num = dr[0].ToString();
                return i_Num;
            }
            else
            {
                return i_Num;
            }
        }

        // 检测修改标志的有效性
        //
        private string ValidModifyMarkDel(IDataEntity entity, BaseUserControl baseControl)
        {
            // Returns the stored mark for the entity's number, or null when the number is not in
            // the memory table.
            FasListImgEntity hd = (FasListImgEntity)entity;

            string strSelect = "G_No = '" + hd.G_no + "'";
            DataRow[] arrSelect = dataTableIm.Select(strSelect);

            if (arrSelect.Length == 1)
                return arrSelect[0][1].ToString();
            else
                return null;
        }

        // 以数组形式返回列表视图中焦点数据集合
        //
        protected override IDataEntity[] GetListArray(BaseUserControl baseControl)
        {
            Instance(baseControl);
            Ems3FasHd ems3FasHdMain = ((Ems3FasInput)baseControl).ems3FasHdMain;

            FasListImgEntity hdEntity;
            // One entity per selected list item; with no selection the result is an empty array.
            int count = ems3FasList.listViewIm.baseListView1.SelectedItems.Count;
            IDataEntity[] arrHdEntity = new IDataEntity[count];

            for (int i = 0; i < count; i++)
            {
                // 建立数据实体
                //
                hdEntity = new FasListImgEntity();

                hdEntity.Cop_ems_no = ems3FasHdMain.textBoxCop_ems_no.Text;
                hdEntity.Trade_code = ems3FasHdMain.textBoxTrade_code.Text;
                hdEntity.G_no = ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[1].Text;
                // Subitem 3 holds the joined "name/model" text, so G_name receives it whole, for
                // example "A/B" rather than "A".
                hdEntity.G_name = ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[3].Text;
                hdEntity.Code_t_s = ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[2].Text;
                // The mark is read as display text and turned back into its code, reversing the
                // Code2Value call used to fill the list.
                hdEntity.Modify_mark = Renlera.Common.Data.CodeListSet.CLS.Value2Code("Ems3ModifyMark",
                    ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[6].Text);

                string tableName = ((Ems3FasInput)baseControl).tableName;
                if (tableName == "Pre")
                    hdEntity.PreTableName = "PRE_EMS3_FAS_IMG";
                else
                    hdEntity.PreTableName = "CUR_EMS3_FAS_IMG";

                // PreTableName follows the form's tableName, but TableName is always the CUR table
                // here, unlike GetHeadEntity.
                hdEntity.TableName = "CUR_EMS3_FAS_IMG";
                arrHdEntity[i] = hdEntity;
            }

            return arrHdEntity;
        }

        protected override IDataEntity[] GetListArray(BaseUserControl baseControl, string strFlag)
        {
            Instance(baseControl);
            Ems3FasHd ems3FasHdMain = ((Ems3FasInput)baseControl).ems3FasHdMain;

            FasListImgEntity hdEntity;
            int count = 0;
            // Only a strFlag of "1" takes every row of the bound display table; null or any other
            // value takes the selection. Rows filtered out by FillListView are never included.
            if (strFlag != null
                && strFlag == "1")
                count = ems3FasList.listViewIm.DataSource.Rows.Count;
            else
                count = ems3FasList.listViewIm.baseListView1.SelectedItems.Count;
            IDataEntity[] arrHdEntity = new IDataEntity[count];


            for (int i = 0; i < count; i++)
            {
                // 建立数据实体
                //
                hdEntity = new FasListImgEntity();

                hdEntity.Cop_ems_no = ems3FasHdMain.textBoxCop_ems_no.Text;
                hdEntity.Trade_code = ems3FasHdMain.textBoxTrade_code.Text;

                if (strFlag != null
                    && strFlag == "1")
                {
                    // Display rows are read by the same indices as list subitems: 1 number, 2
                    // code, 3 name/model, 6 mark text.
                    hdEntity.G_no = ems3FasList.listViewIm.DataSource.Rows[i][1].ToString();
                    hdEntity.G_name = ems3FasList.listViewIm.DataSource.Rows[i][3].ToString();
                    hdEntity.Code_t_s = ems3FasList.listViewIm.DataSource.Rows[i][2].ToString();
                    hdEntity.Modify_mark = Renlera.Common.Data.CodeListSet.CLS.Value2Code("Ems3ModifyMark",
                        ems3FasList.listViewIm.DataSource.Rows[i][6].ToString());
                }
                else
                {
                    hdEntity.G_no = ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[1].Text;
                    hdEntity.G_name = ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[3].Text;
                    hdEntity.Code_t_s = ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[2].Text;
                    hdEntity.Modify_mark = Renlera.Common.Data.CodeListSet.CLS.Value2Code("Ems3ModifyMark",
                        ems3FasList.listViewIm.baseListView1.SelectedItems[i].SubItems[6].Text);
                }

                string tableName = ((Ems3FasInput)baseControl).tableName;
                if (tableName == "Pre")
                    hdEntity.PreTableName = "PRE_EMS3_FAS_IMG";
                else
                    hdEntity.PreTableName = "CUR_EMS3_FAS_IMG";

                hdEntity.TableName = "CUR_EMS3_FAS_IMG";
                arrHdEntity[i] = hdEntity;
            }

            return arrHdEntity;
        }

        // 多条删除料件备案信息 
        //
        public override Boolean MakeMessage(int Ems3Type, BaseUserControl baseControl)
        {
            // 询问用户是否真地想删除
            if (MessageBox.Show("确认要删除数据", "删除数据",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                SetFocusNo(baseControl);
                return false;
            }

            // 建立做为输入参数的数据实体
            //
            IDataEntity[] hdEntAr = GetListArray(baseControl);

            IDataEntity hdEntity = GetListEntity(baseControl);

            Object[] objArray = null;
            try
            {
                // All entities go to the server in one "BaMulDelete" call. The local tables change
                // only after element 0 reports success.
                objArray = Renlera.Common.Mapping.DealBiz("BaMulDelete", Ems3Type, hdEntAr);
            }
            catch (System.Exception e)
            {
                ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                return false;
            }
            if ((int)objArray[0] != 0)
            {
                ShowErrorMessage("删除表体数据失败", baseControl);
                return false;
            }

            // 从数据集中删除
            // 
            for (int i = 0; i < hdEntAr.Length; i++)
                DeleteDataTable(hdEntAr[i], baseControl);

            ClearTextBox(baseControl);
            SetFocusNo(baseControl);
            SetModifyMark(baseControl);

            // The next number and item count are refreshed after local removal. UpdateHead is then
            // called with 41 on a new Ems3Proxy.
            DataTable iTable = GetListSeqNo(Ems3Type, baseControl);

            if (iTable != null)
                ViewSeqNo(iTable, baseControl);

            DelItemsNum(baseControl);

            Renlera.EMS3.COMM.Ems3Proxy ems3Proxy = new Renlera.EMS3.COMM.Ems3Proxy();
            ems3Proxy.UpdateHead(41, baseControl);

            SetFocusNo(baseControl);
            return true;
        }

        public override Boolean MakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag)
        {
            // 询问用户是否真地想删除
            if (MessageBox.Show("确认要删除数据", "删除数据",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                SetFocusNo(baseControl);
                return false;
            }

            // 建立做为输入参数的数据实体
            //
            IDataEntity[] hdEntAr = GetListArray(baseControl, strFlag);

            IDataEntity hdEntity = GetListEntity(baseControl);

            Object[] objArray = null;
            try
            {
                // Same sequence as the overload above; only the entity list differs, chosen by
                // strFlag through GetListArray.
                objArray = Renlera.Common.Mapping.DealBiz("BaMulDelete", Ems3Type, hdEntAr);
            }
            catch (System.Exception e)
            {
                ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                return false;
            }
            if ((int)objArray[0] != 0)
            {
                ShowErrorMessage("删除表体数据失败", baseControl);
                return false;
            }

            // 从数据集中删除
            // 
            for (int i = 0; i < hdEntAr.Length; i++)
                DeleteDataTable(hdEntAr[i], baseControl);

            ClearTextBox(baseControl);
            SetFocusNo(baseControl);
            SetModifyMark(baseControl);

            DataTable iTable = GetListSeqNo(Ems3Type, baseControl);

            if (iTable != null)
                ViewSeqNo(iTable, baseControl);

            DelItemsNum(baseControl);

            Renlera.EMS3.COMM.Ems3Proxy ems3Proxy = new Renlera.EMS3.COMM.Ems3Proxy();
            ems3Proxy.UpdateHead(41, baseControl);

            SetFocusNo(baseControl);
            return true;
        }

        // 多条删除料件备案信息 
        //
        public override Boolean BgMakeMessage(int Ems3Type, BaseUserControl baseControl)
        {

            // 询问用户是否真地想删除
            if (MessageBox.Show("确认要删除数据", "删除数据",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                SetFocusNo(baseControl);
                return false;
            }

            // 建立做为输入参数的数据实体
            //
            IDataEntity[] hdEntAr = GetListArray(baseControl);

            IDataEntity hdEntity = GetListEntity(baseControl);

            Object[] objArray = null;
            try
            {
                // The batch is sent with "BgMulDelete". Each number is then removed locally and
                // reloaded one at a time.
                objArray = Renlera.Common.Mapping.DealBiz("BgMulDelete", Ems3Type, hdEntAr);
            }
            catch (System.Exception e)
            {
                ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                return false;
            }
            if ((int)objArray[0] != 0)
            {
                ShowErrorMessage("删除表体数据失败", baseControl);
                return false;
            }

            for (int i = 0; i < hdEntAr.Length; i++)
            {
                // 从数据集中删除
                // 

                DeleteDataTable(hdEntAr[i], baseControl);

                //完成删除再次调用刷新记录
                try
                {
                    // A reload failure returns false partway through, so numbers earlier in the
                    // array are already gone locally. The count, the next number and the header
                    // are then not refreshed.
                    objArray = Renlera.Common.Mapping.DealBiz("ReloadInserList", Ems3Type, hdEntAr[i]);
                }
                catch (System.Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }

                if ((int)objArray[0] != 0)
                {
                    ShowErrorMessage("删除表体数据失败", baseControl);
                    return false;
                }

                // As in BgDelete, a returned entity is upserted into the memory table only.
                IDataEntity oldEntity = (IDataEntity)objArray[2];
                if (oldEntity != null)
                    InsertDataTable(oldEntity);
            }
            ClearTextBox(baseControl);

            DataTable iTable = GetListSeqNo(Ems3Type, baseControl);

            if (iTable != null)
                ViewSeqNo(iTable, baseControl);

            DelItemsNum(baseControl);

            Renlera.EMS3.COMM.Ems3Proxy ems3Proxy = new Renlera.EMS3.COMM.Ems3Proxy();
            // The header update uses BgUpdateHead rather than UpdateHead, matching the Bg call
            // used for the batch.
            ems3Proxy.BgUpdateHead(41, baseControl);

            SetFocusNo(baseControl);
            return true;
        }


        // 多条删除料件备案信息 
        //
        public override Boolean BgMakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag)
        {
            // 询问用户是否真地想删除
            if (MessageBox.Show("确认要删除数据", "删除数据",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                SetFocusNo(baseControl);
                return false;
            }

            // 建立做为输入参数的数据实体
            //
            IDataEntity[] hdEntAr = GetListArray(baseControl, strFlag);

            IDataEntity hdEntity = GetListEntity(baseControl);

            Object[] objArray = null;
            try
            {
                // Same flow as the BgMakeMessage overload above, with the entity list chosen by
                // strFlag.
                objArray = Renlera.Common.Mapping.DealBiz("BgMulDelete", Ems3Type, hdEntAr);
            }
            catch (System.Exception e)
            {
                ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                return false;
            }
            if ((int)objArray[0] != 0)
            {
                ShowErrorMessage("删除表体数据失败", baseControl);
                return false;
            }



            for (int i = 0; i < hdEntAr.Length; i++)
            {
                // 从数据集中删除
                // 

                DeleteDataTable(hdEntAr[i], baseControl);

                //完成删除再次调用刷新记录
                try
                {
                    objArray = Renlera.Common.Mapping.DealBiz("ReloadInserList", Ems3Type, hdEntAr[i]);
                }
                catch (System.Exception e)
                {
                    ShowErrorMessage("连接服务器失败\n" + e.Message, baseControl);
                    return false;
                }

                if ((int)objArray[0] != 0)
                {
                    ShowErrorMessage("删除表体数据失败", baseControl);
                    return false;
                }

                // A non-null entity from the reload is put back into the memory table, not into
                // the display table.
                IDataEntity oldEntity = (IDataEntity)objArray[2];
                if (oldEntity != null)
                    InsertDataTable(oldEntity);
            }
            ClearTextBox(baseControl);

            DataTable iTable = GetListSeqNo(Ems3Type, baseControl);

            if (iTable != null)
                ViewSeqNo(iTable, baseControl);

            DelItemsNum(baseControl);

            Renlera.EMS3.COMM.Ems3Proxy ems3Proxy = new Renlera.EMS3.COMM.Ems3Proxy();
            // Called only after every entity has been deleted and reloaded without error.
            ems3Proxy.BgUpdateHead(41, baseControl);

            SetFocusNo(baseControl);
            return true;
        }

        protected override IDataEntity GetViewEntNo(BaseUserControl baseControl)
        {
            // Always returns null for this list.
            return null;
        }

    }
}
