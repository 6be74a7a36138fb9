/*
 * Drives the change screen (Ems3FasBgInput, and TfFasBgInput in the last test) through the
 * FasTestBase helpers, all inside Ui. A change starts by pressing Enter on an approved fascicle
 * number. Items are then changed with ChangeItem, and each test checks the list's mark column, the
 * MODIFY_MARK and QTY rows in the test database, the recorded message boxes and, at the end, the
 * EMS224 message file. The tests expect MODIFY_MARK "0" on an unchanged item and "1", "2" and "3"
 * next to the list texts 修改, 删除 and 新增.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using Renlera.EMS3.UI.Fas;
using Xunit;

namespace Ems3Fas.Tests
{
	/// <summary>帐册分册变更界面的作业 (Ems3FasBgInput)</summary>
	public class ChangeTests : FasTestBase
	{
		/// <summary>
		/// An approved fascicle that StartChange loads; the first test shows that "F0000000000" is
		/// refused.
		/// </summary>
		private const string FascicleNo = "F5301000001";

		// 分册号回车: 以审批通过的分册开始变更
		private void StartChange()
		{
			Type(Hd.textBoxFascicle_no, FascicleNo);
			// The change starts only when Enter is pressed in the fascicle box itself, so that
			// scTextBox's overridden OnKeyPress runs.
			Press(Hd.textBoxFascicle_no, '\r');
		}

		// 表体: 序号回车, 可改处理标志与数量, 备注回车保存
		private static void ChangeItem(Ems3FasIm list, string gNo, string mark, string qty)
		{
			Type(list.textBoxG_no, gNo);
			Press(list.textBoxG_no, '\r');
			// With a null mark the test keeps the mark the screen filled in when it loaded the
			// item; the second test expects "修改" there for approved item 1.
			if (mark != null)
				Type(list.textBoxModify_mark, mark);
			Type(list.textBoxQty, qty);
			// Enter on the note box is what saves the item; Enter is never pressed on the quantity
			// box.
			Press(list.textBoxNote, '\r');
		}

		private static string Mark(string table, int gNo)
		{
			// Table is "IMG" or "EXG" and is pasted into the table name. The result is null when
			// no row has that G_NO, and tests use that to show a new item is gone.
			DataTable rows = Db("SELECT MODIFY_MARK FROM PRE_EMS3_FAS_" + table + " WHERE G_NO = " + gNo);
			return rows.Rows.Count == 0 ? null : rows.Rows[0][0].ToString();
		}

		[Fact]
		public void FascicleNumberStartsTheChange()
		{
			Open("Ems3FasBgInput");
			Ui(() =>
			{
				Type(Hd.textBoxFascicle_no, "F0000000000");
				Press(Hd.textBoxFascicle_no, '\r');
				Assert.Equal(new[] { "没有审批通过的帐册分册!" }, Messages);
				// After the refusal, focus stays in the fascicle box so the user can retype the
				// number.
				Assert.Equal("textBoxFascicle_no", Hd.ActiveControl.Name);

				StartChange();
				Assert.Equal("FAS-4403940001-001", Hd.textBoxCop_ems_no.Text);
				Assert.Equal("深圳市华联电子有限公司", Hd.textBoxTrade_name.Text);
				Assert.Equal("2", Hd.textBoxDeclare_type.Code);
				Assert.True(Hd.textBoxFascicle_no.ReadOnly);
				// Right after the start both lists are empty, because nothing has been changed
				// yet. The head is stored with DECLARE_MARK "2", and approved item 1 is stored
				// with mark "0".
				Assert.Empty(ListColumn(Im, 1));
				Assert.Empty(ListColumn(Ex, 1));
				Assert.Equal("2", Db("SELECT DECLARE_MARK FROM PRE_EMS3_FAS_HEAD").Rows[0][0]);
				Assert.Equal("0", Mark("IMG", 1));
			});
		}

		[Fact]
		public void ItemsAreModifiedDeletedAndAdded()
		{
			Open("Ems3FasBgInput");
			Ui(() =>
			{
				StartChange();
				Type(Im.textBoxG_no, "1");
				Press(Im.textBoxG_no, '\r');
				Assert.Equal("修改", Im.textBoxModify_mark.Text);
				Assert.False(Im.textBoxModify_mark.ReadOnly);

				// Item 1 is modified with quantity 6000, item 2 is marked 删除 and item 3 is added
				// as 新增. Exg item 2 is added too, so it also shows as 新增.
				ChangeItem(Im, "1", null, "6000");
				ChangeItem(Im, "2", "删除", "200");
				ChangeItem(Im, "3", null, "70");
				ChangeItem(Ex, "2", null, "40");

				Assert.Equal(new[] { "修改", "删除", "新增" }, ListColumn(Im, 6));
				Assert.Equal(new[] { "新增" }, ListColumn(Ex, 6));
				Assert.Equal("6000", Db("SELECT QTY FROM PRE_EMS3_FAS_IMG WHERE G_NO = 1").Rows[0][0]);
				Assert.Equal("2", Mark("IMG", 2));
				Assert.Equal("3", Mark("IMG", 3));
				Assert.Equal("3", Mark("EXG", 2));
				// The img count is 3: the approved items 1 and 2, with the deleted one still
				// counted, plus the new item 3. The exg count is 2 in the same way.
				Assert.Equal("3", Db("SELECT FASIMG_ITEMS FROM PRE_EMS3_FAS_HEAD").Rows[0][0]);
				Assert.Equal("2", Db("SELECT FASEXG_ITEMS FROM PRE_EMS3_FAS_HEAD").Rows[0][0]);
				Assert.Empty(Messages);
			});
		}

		[Fact]
		public void QueryHandOffThenModifyStartsTheChange()
		{
			// Opens the screen as a hand-off from a query. Before any change starts, the list
			// shows approved items 1 and 2.
			Open("Ems3FasBgInput", "3", "12", "FAS-4403940001-001", "E53010000001", "4403940001", "Cur");
			Ui(() =>
			{
				Assert.Equal(new[] { "1", "2" }, ListColumn(Im, 1));
				// Ctrl+R switches to change-modify mode and empties the list. Modifying item 1
				// afterwards stores mark "1".
				Ctrl(Keys.R);
				Assert.Equal("帐册分册变更修改", screen.Title);
				Assert.Empty(ListColumn(Im, 1));
				ChangeItem(Im, "1", null, "6000");
				Assert.Equal("1", Mark("IMG", 1));
				Assert.Equal(new[] { "修改" }, ListColumn(Im, 6));
			});
		}

		[Fact]
		public void ModifyMarkMustFitTheItem()
		{
			Open("Ems3FasBgInput");
			Ui(() =>
			{
				StartChange();
				ChangeItem(Im, "1", "新增", "6000");
				Assert.Equal(new[] { "审批通过数据处理标志不能为新增" }, Messages);

				Type(Im.textBoxG_no, "3");
				Press(Im.textBoxG_no, '\r');
				// Sets the mark by its code instead of typing the text, so the mark box holds code
				// "1" for a new item. The screen refuses that, as it refused 新增 on approved item
				// 1.
				Im.textBoxModify_mark.Code = "1";
				Type(Im.textBoxQty, "70");
				Press(Im.textBoxNote, '\r');
				// Index 1, because Messages[0] is the earlier refusal of 新增 on item 1.
				Assert.Equal("新增数据处理标志应为新增", Messages[1]);
				// Neither refused save wrote anything: item 1 keeps mark "0" and item 3 has no
				// row.
				Assert.Equal("0", Mark("IMG", 1));
				Assert.Null(Mark("IMG", 3));
			});
		}

		[Fact]
		public void DeleteUndoesAChangeAndRemovesANewItem()
		{
			Open("Ems3FasBgInput");
			Ui(() =>
			{
				StartChange();
				ChangeItem(Im, "1", null, "6000");
				ChangeItem(Im, "3", null, "70");

				Type(Im.textBoxG_no, "1");
				Press(Im.textBoxG_no, '\r');
				// Ctrl+D on a modified item asks for confirmation, which is answered Yes by
				// default. It resets the mark to "0" and restores the approved quantity of 5000.
				Ctrl(Keys.D);
				Assert.Equal("0", Mark("IMG", 1));
				Assert.Equal("5000", Db("SELECT QTY FROM PRE_EMS3_FAS_IMG WHERE G_NO = 1").Rows[0][0]);

				Type(Im.textBoxG_no, "3");
				Press(Im.textBoxG_no, '\r');
				// Ctrl+D on an added item removes its row entirely, so the list ends empty and two
				// confirmations are recorded.
				Ctrl(Keys.D);
				Assert.Null(Mark("IMG", 3));
				Assert.Empty(ListColumn(Im, 1));
				Assert.Equal(new[] { "确认要删除数据", "确认要删除数据" }, Messages);
			});
		}

		[Fact]
		public void ListMenuUndoesAndRemoves()
		{
			Open("Ems3FasBgInput");
			Ui(() =>
			{
				StartChange();
				ChangeItem(Im, "1", null, "6000");
				ChangeItem(Im, "2", "删除", "200");
				ChangeItem(Im, "3", null, "70");

				Select(Im, "2");
				// The list's context-menu entry on item 2 (marked 删除) resets it to "0" and takes
				// it off the list. The delete-all entry below does the same for item 1 and removes
				// the new item 3.
				screen.mIDelSel.PerformClick();
				Assert.Equal("0", Mark("IMG", 2));
				Assert.Equal(new[] { "1", "3" }, ListColumn(Im, 1));

				screen.mIDelAll.PerformClick();
				Assert.Equal("0", Mark("IMG", 1));
				Assert.Null(Mark("IMG", 3));
				Assert.Empty(ListColumn(Im, 1));
			});
		}

		[Fact]
		public void SavedChangeIsModifiedAndDeleted()
		{
			Open("Ems3FasBgInput");
			Ui(() =>
			{
				StartChange();
				Type(Hd.textBoxNote, "变更说明");
				// Enter on the head note saves the head in the change screen as well.
				Press(Hd.textBoxNote, '\r');
				Assert.Equal("变更说明", Db("SELECT NOTE FROM PRE_EMS3_FAS_HEAD").Rows[0][0]);

				Ctrl(Keys.R);
				Assert.Equal("帐册分册变更修改", screen.Title);
				// After Ctrl+R the same fascicle number reloads the saved change together with its
				// note.
				StartChange();
				Assert.Equal("变更说明", Hd.textBoxNote.Text);
				ChangeItem(Im, "3", null, "70");
				// Adding item 3 raises the img count to 3, both in the head box and in the
				// database.
				Assert.Equal("3", Hd.textBoxFasImg_items.Text);
				Assert.Equal("3", Db("SELECT FASIMG_ITEMS FROM PRE_EMS3_FAS_HEAD").Rows[0][0]);
				Assert.Equal(new[] { "新增" }, ListColumn(Im, 6));

				Hd.textBoxNote.Focus();
				// Ctrl+D with focus on a head box deletes the whole change, head and items. It
				// then unlocks the fascicle box, so StartChange works again.
				Ctrl(Keys.D);
				Assert.Equal(0, Db("SELECT * FROM PRE_EMS3_FAS_HEAD").Rows.Count);
				Assert.Equal(0, Db("SELECT * FROM PRE_EMS3_FAS_IMG").Rows.Count);
				Assert.False(Hd.textBoxFascicle_no.ReadOnly);

				StartChange();
				Assert.Equal("FAS-4403940001-001", Hd.textBoxCop_ems_no.Text);
			});
		}

		[Fact]
		public void MakeMessageWritesEms224WithTheChangedItems()
		{
			Open("Ems3FasBgInput");
			Ui(() =>
			{
				StartChange();
				ChangeItem(Im, "1", null, "6000");
				// Ctrl+A writes a single EMS224 file named after the enterprise book number. The
				// file is read back as an XML DataSet: it holds only the one changed img row and
				// no EXG table at all. The fascicle box is cleared afterwards.
				Ctrl(Keys.A);
				string[] files = Outbox();
				Assert.Single(files);
				Assert.StartsWith("EMS224_FAS-4403940001-001_", Path.GetFileName(files[0]));
				DataSet message = new DataSet();
				message.ReadXml(files[0]);
				Assert.Equal("2", message.Tables["EMS3_FAS_HEAD"].Rows[0]["DECLARE_MARK"]);
				Assert.Equal(1, message.Tables["EMS3_FAS_IMG"].Rows.Count);
				Assert.Equal("6000", message.Tables["EMS3_FAS_IMG"].Rows[0]["QTY"]);
				Assert.Null(message.Tables["EMS3_FAS_EXG"]);
				Assert.Equal("", Hd.textBoxFascicle_no.Text);
			});
		}

		[Fact]
		public void TfScreenChangesWithoutExg()
		{
			Open("TfFasBgInput");
			Ui(() =>
			{
				StartChange();
				ChangeItem(Im, "1", null, "6000");
				Assert.Equal(new[] { "修改" }, ListColumn(Im, 6));
				// This variant has no finished-goods list at all; changing item 1 still works as
				// on the Ems3Fas screen.
				Assert.False(screen.Controls.Contains(Ex));
				Assert.Equal(2, screen.iIC_Ems_Type);
			});
		}
	}
}
