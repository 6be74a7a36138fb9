/*
 * Drives the filing screen (Ems3FasInput) through the FasTestBase helpers. A new fascicle is built
 * up by NewHead, AddItem and NewFascicle: Enter on the account book fills the head, and Enter on
 * the note saves it and each item. The tests check the boxes, buttons and lists on screen, the
 * PRE_EMS3_FAS tables in the test database, the recorded message boxes and the EMS214 file in the
 * outbox. The refused numbers, the query hand-off and the Ctrl keys are covered as well.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using Renlera.EMS3.UI.Fas;
using Xunit;

namespace Ems3Fas.Tests
{
	/// <summary>帐册分册备案界面的作业 (Ems3FasInput)</summary>
	public class FilingTests : FasTestBase
	{
		/// <summary>
		/// An enterprise number that is still free; the refusal theory shows that
		/// "FAS-4403940001-001" counts as used.
		/// </summary>
		private const string CopEmsNo = "FAS-4403940001-002";

		// 新分册: 企业内部编号、帐册号回车, 填主管海关暂存
		private void NewHead()
		{
			Type(Hd.textBoxCop_ems_no, CopEmsNo);
			// Enter is pressed on the account book box without typing into it. It keeps the
			// default "E53010000001" that a new filing screen shows.
			Press(Hd.textBoxEms_no, '\r');
			Type(Hd.textBoxI_e_port, "5301");
			// Enter on the note saves the head. This works only once the customs box is filled, as
			// SaveHeadNeedsTheCustoms shows.
			Press(Hd.textBoxNote, '\r');
		}

		// 表体: 序号回车, 输入数量, 备注回车保存
		private static void AddItem(Ems3FasIm list, string gNo, string qty)
		{
			Type(list.textBoxG_no, gNo);
			Press(list.textBoxG_no, '\r');
			Type(list.textBoxQty, qty);
			Press(list.textBoxNote, '\r');
		}

		/// <summary>
		/// Leaves two img items and one exg item, so the next free img number is "3".
		/// </summary>
		private void NewFascicle()
		{
			NewHead();
			AddItem(Im, "1", "100");
			AddItem(Im, "2", "50");
			AddItem(Ex, "1", "30");
		}

		[Fact]
		public void EnterOnAccountBookFillsTheHead()
		{
			Open("Ems3FasInput");
			Ui(() =>
			{
				Type(Hd.textBoxCop_ems_no, CopEmsNo);
				Press(Hd.textBoxEms_no, '\r');

				Assert.Equal("4403940001", Hd.textBoxTrade_code.Text);
				Assert.Equal("深圳市华联电子有限公司", Hd.textBoxTrade_name.Text);
				Assert.Equal("0615", Hd.textBoxTrade_mode.Code);
				Assert.True(Hd.textBoxCop_ems_no.ReadOnly && Hd.textBoxEms_no.ReadOnly);
				Assert.True(Hd.textBoxI_e_port.Focused);
				Assert.True(screen.toolBarButtonSav.Enabled);
				Assert.Empty(Messages);
			});
		}

		/// <summary>
		/// Each refusal of the account book or enterprise number records exactly one message. It
		/// leaves the enterprise box editable and focused and the save button disabled.
		/// </summary>
		[Theory]
		[InlineData("E53019999999", CopEmsNo, "该帐册不存在!")]
		[InlineData("E53010000002", CopEmsNo, "该帐册还未审批通过!")]
		[InlineData("E53010000001", "FAS-4403940001-001", "该企业内部编号已经使用!")]
		public void DataCenterRefusesTheNumbers(string emsNo, string copEmsNo, string message)
		{
			Open("Ems3FasInput");
			Ui(() =>
			{
				Type(Hd.textBoxCop_ems_no, copEmsNo);
				Type(Hd.textBoxEms_no, emsNo);
				Press(Hd.textBoxEms_no, '\r');

				Assert.Equal(new[] { message }, Messages);
				Assert.False(Hd.textBoxCop_ems_no.ReadOnly);
				Assert.True(Hd.textBoxCop_ems_no.Focused);
				Assert.False(screen.toolBarButtonSav.Enabled);
			});
		}

		[Fact]
		public void SaveHeadNeedsTheCustoms()
		{
			Open("Ems3FasInput");
			Ui(() =>
			{
				Type(Hd.textBoxCop_ems_no, CopEmsNo);
				Press(Hd.textBoxEms_no, '\r');
				// Saving without the customs box is refused before anything is written, and focus
				// returns to that box.
				Press(Hd.textBoxNote, '\r');
				Assert.Equal(new[] { "主管海关不能为空!" }, Messages);
				Assert.True(Hd.textBoxI_e_port.Focused);
				Assert.Equal(0, Db("SELECT * FROM PRE_EMS3_FAS_HEAD").Rows.Count);

				Type(Hd.textBoxI_e_port, "5301");
				Type(Hd.textBoxNote, "测试分册");
				// Ctrl+S saves like Enter on the note. The head gets DECLARE_MARK "1". The img box
				// is then ready for item "1" marked 新增 and takes focus.
				Ctrl(Keys.S);
				DataTable head = Db("SELECT * FROM PRE_EMS3_FAS_HEAD");
				Assert.Equal(1, head.Rows.Count);
				Assert.Equal(CopEmsNo, head.Rows[0]["COP_EMS_NO"]);
				Assert.Equal("5301", head.Rows[0]["I_E_PORT"]);
				Assert.Equal("1", head.Rows[0]["DECLARE_MARK"]);
				Assert.Equal("1", Im.textBoxG_no.Text);
				Assert.Equal("新增", Im.textBoxModify_mark.Text);
				Assert.True(Im.textBoxG_no.Focused);
			});
		}

		[Fact]
		public void ItemsComeFromTheAccountBook()
		{
			Open("Ems3FasInput");
			Ui(() =>
			{
				NewFascicle();

				Assert.Equal(new[] { "1", "2" }, ListColumn(Im, 1));
				Assert.Equal(new[] { "1" }, ListColumn(Ex, 1));
				Assert.Equal("2", Hd.textBoxFasImg_items.Text);
				Assert.Equal("1", Hd.textBoxFasExg_items.Text);
				Assert.Equal("3", Im.textBoxG_no.Text);
				DataTable img = Db("SELECT * FROM PRE_EMS3_FAS_IMG ORDER BY G_NO");
				Assert.Equal(2, img.Rows.Count);
				// Name and unit are never typed; they come from the account book entry for that
				// number. A new filing item is stored with mark "3".
				Assert.Equal("集成电路", img.Rows[0]["G_NAME"]);
				Assert.Equal("100", img.Rows[0]["QTY"]);
				Assert.Equal("007", img.Rows[0]["UNIT"]);
				Assert.Equal("3", img.Rows[0]["MODIFY_MARK"]);
				Assert.Equal("无线路由器", Db("SELECT G_NAME FROM PRE_EMS3_FAS_EXG").Rows[0][0]);
				Assert.Equal("2", Db("SELECT FASIMG_ITEMS FROM PRE_EMS3_FAS_HEAD").Rows[0][0]);
				Assert.Empty(Messages);

				// An empty number gives no message. Number 9 is absent from the book and gives a
				// different message for img and for exg.
				Type(Im.textBoxG_no, "");
				Press(Im.textBoxG_no, '\r');
				Assert.Empty(Messages);
				Type(Im.textBoxG_no, "9");
				Press(Im.textBoxG_no, '\r');
				Type(Ex.textBoxG_no, "9");
				Press(Ex.textBoxG_no, '\r');
				Assert.Equal(new[] { "帐册中不存在此料件！", "帐册中不存在此成品！" }, Messages);
			});
		}

		[Fact]
		public void DeleteItemsOneByOneAndFromTheListMenu()
		{
			Open("Ems3FasInput");
			Ui(() =>
			{
				NewFascicle();
				AddItem(Im, "3", "10");
				Type(Im.textBoxG_no, "2");
				Press(Im.textBoxG_no, '\r');
				// Deleting item 2 asks for confirmation. It leaves items 1 and 3, and the img
				// count drops from 3 to 2.
				Ctrl(Keys.D);
				Assert.Equal(new[] { "确认要删除数据" }, Messages);
				Assert.Equal(new[] { "1", "3" }, ListColumn(Im, 1));
				Assert.Equal("2", Hd.textBoxFasImg_items.Text);
				// 序号为空时删除不做任何处理
				Type(Im.textBoxG_no, "");
				Ctrl(Keys.D);
				Type(Ex.textBoxG_no, "");
				Ctrl(Keys.D);
				Assert.Equal(new[] { "1", "3" }, ListColumn(Im, 1));
				Assert.Equal(new[] { "1" }, ListColumn(Ex, 1));

				Select(Im, "1");
				// Selecting a row hangs the screen's context menu on the list. Its delete-all
				// entry removes only img rows, leaves the exg row, and sets the head's img count
				// to "0".
				Assert.Same(screen.contextMenu1, Im.listViewIm.baseListView1.ContextMenu);
				screen.mIDelSel.PerformClick();
				Assert.Single(ListColumn(Im, 1));
				screen.mIDelAll.PerformClick();
				Assert.Empty(ListColumn(Im, 1));
				Assert.Equal(0, Db("SELECT * FROM PRE_EMS3_FAS_IMG").Rows.Count);
				Assert.Equal("0", Db("SELECT FASIMG_ITEMS FROM PRE_EMS3_FAS_HEAD").Rows[0][0]);
				Assert.Equal(1, Db("SELECT * FROM PRE_EMS3_FAS_EXG").Rows.Count);
			});
		}

		[Fact]
		public void DeleteTheWholeFascicle()
		{
			Open("Ems3FasInput");
			Ui(() =>
			{
				NewFascicle();
				Hd.textBoxNote.Focus();
				// A No answer leaves the screen, the list and the database unchanged.
				Answer = DialogResult.No;
				Ctrl(Keys.D);
				Assert.Equal(CopEmsNo, Hd.textBoxCop_ems_no.Text);
				Assert.Equal(new[] { "1", "2" }, ListColumn(Im, 1));
				Assert.Equal(1, Db("SELECT * FROM PRE_EMS3_FAS_HEAD").Rows.Count);

				Answer = DialogResult.Yes;
				Ctrl(Keys.D);
				Assert.Equal(0, Db("SELECT * FROM PRE_EMS3_FAS_HEAD").Rows.Count);
				Assert.Equal(0, Db("SELECT * FROM PRE_EMS3_FAS_IMG").Rows.Count);
				Assert.Equal(0, Db("SELECT * FROM PRE_EMS3_FAS_EXG").Rows.Count);
				// After deletion the head is reset to a new blank fascicle, with the enterprise
				// number back at its prefix, and delete is disabled.
				Assert.Equal("FAS-4403940001-", Hd.textBoxCop_ems_no.Text);
				Assert.Empty(ListColumn(Im, 1));
				Assert.False(screen.toolBarButtonDel.Enabled);
			});
		}

		[Fact]
		public void ModifyLoadsASavedFascicle()
		{
			Open("Ems3FasInput");
			Ui(() =>
			{
				NewFascicle();
				Hd.textBoxNote.Focus();
				// Ctrl+R with focus on the head enters modify mode with empty lists. Pressing
				// Enter on the same numbers reloads the saved fascicle; the customs box shows the
				// name for the stored code.
				Ctrl(Keys.R);
				Assert.Equal("帐册分册备案修改", screen.Title);
				Assert.Empty(ListColumn(Im, 1));
				Type(Hd.textBoxCop_ems_no, CopEmsNo);
				Press(Hd.textBoxEms_no, '\r');

				Assert.Equal("皇岗海关", Hd.textBoxI_e_port.Text);
				Assert.Equal(new[] { "1", "2" }, ListColumn(Im, 1));
				Assert.Equal(new[] { "1" }, ListColumn(Ex, 1));
				Assert.Equal("3", Im.textBoxG_no.Text);
				Type(Hd.textBoxNote, "改过的备注");
				Press(Hd.textBoxNote, '\r');
				Assert.Equal("改过的备注", Db("SELECT NOTE FROM PRE_EMS3_FAS_HEAD").Rows[0][0]);

				// The box is locked once a fascicle is loaded, so the test unlocks it by hand to
				// try an unknown number.
				Hd.textBoxCop_ems_no.ReadOnly = false;
				Type(Hd.textBoxCop_ems_no, "FAS-4403940001-999");
				Press(Hd.textBoxCop_ems_no, '\r');
				Assert.Contains("帐册分册：没有找到该数据", Messages);
			});
		}

		[Fact]
		public void MakeMessageWritesEms214()
		{
			Open("Ems3FasInput");
			Ui(() =>
			{
				NewFascicle();
				// Ctrl+A writes a single EMS214 file with the head and every item. It also sets
				// DECLARE_DATE, resets the head and disables the declare button.
				Ctrl(Keys.A);
				string[] files = Outbox();
				Assert.Single(files);
				Assert.StartsWith("EMS214_" + CopEmsNo + "_", Path.GetFileName(files[0]));
				DataSet message = new DataSet();
				message.ReadXml(files[0]);
				Assert.Equal(CopEmsNo, message.Tables["EMS3_FAS_HEAD"].Rows[0]["COP_EMS_NO"]);
				Assert.Equal(2, message.Tables["EMS3_FAS_IMG"].Rows.Count);
				Assert.Equal(1, message.Tables["EMS3_FAS_EXG"].Rows.Count);
				Assert.NotEqual("", Db("SELECT DECLARE_DATE FROM PRE_EMS3_FAS_HEAD").Rows[0][0]);
				Assert.Equal("FAS-4403940001-", Hd.textBoxCop_ems_no.Text);
				Assert.False(screen.toolBarButtonDcl.Enabled);

				// 企业内部编号含 / 时报文仍写入报文目录
				Type(Hd.textBoxCop_ems_no, "FAS-4403940001/003");
				Press(Hd.textBoxEms_no, '\r');
				Type(Hd.textBoxI_e_port, "5301");
				Press(Hd.textBoxNote, '\r');
				Ctrl(Keys.A);
				// The asserted prefix shows that the slash turns into an underscore in the file
				// name.
				Assert.Contains(Outbox(), file => Path.GetFileName(file).StartsWith("EMS214_FAS-4403940001_003_"));
			});
		}

		[Fact]
		public void QueryHandOffShowsCurAndModifiesPre()
		{
			// A hand-off from a query: the fascicle is shown read-only, and only modify and print
			// are enabled.
			Open("Ems3FasInput", "2", "12", "FAS-4403940001-001", "E53010000001", "4403940001", "Cur");
			Ui(() =>
			{
				Assert.Equal("帐册分册查询数据", screen.Title);
				Assert.Equal("F5301000001", Hd.textBoxFascicle_no.Text);
				Assert.True(Hd.textBoxI_e_port.ReadOnly);
				Assert.True(screen.toolBarButtonMod.Enabled && screen.toolBarButtonPrint.Enabled);
				Assert.False(screen.toolBarButtonNew.Enabled, "new");
				Assert.False(screen.toolBarButtonSav.Enabled, "sav");
				Assert.False(screen.toolBarButtonDel.Enabled, "del");
				Assert.Equal(new[] { "1", "2" }, ListColumn(Im, 1));
				Assert.Equal(new[] { "1" }, ListColumn(Ex, 1));
				// Each step disposes its window itself, because the next Open replaces main and
				// screen and Dispose only reaches the last one.
				main.Dispose();
			});
			// 该分册有未申报的变更时, 修改读取申请表的表体
			Open("Ems3FasBgInput");
			// Starts a change on the same fascicle, so it now has a change that has not been
			// declared.
			Ui(() => { Type(Hd.textBoxFascicle_no, "F5301000001"); Press(Hd.textBoxFascicle_no, '\r'); main.Dispose(); });
			Open("Ems3FasInput", "2", "12", "FAS-4403940001-001", "E53010000001", "4403940001", "Cur");
			Ui(() =>
			{
				Ctrl(Keys.R);
				Assert.Empty(ListColumn(Im, 1));
				// With that change pending, the new item 1 is stored with mark "1", as in the
				// change screen.
				AddItem(Im, "1", "6000");
				Assert.Equal("1", Db("SELECT MODIFY_MARK FROM PRE_EMS3_FAS_IMG WHERE G_NO = 1").Rows[0][0]);
				main.Dispose();
			});
			Open("Ems3FasInput");
			Ui(() => { NewFascicle(); main.Dispose(); });
			// The same hand-off with "Pre" for the fascicle saved just before; Ctrl+R here makes
			// the head editable and enables save.
			Open("Ems3FasInput", "2", "12", CopEmsNo, "E53010000001", "4403940001", "Pre");
			Ui(() =>
			{
				Assert.True(Hd.textBoxI_e_port.ReadOnly);
				Assert.Equal(new[] { "1", "2" }, ListColumn(Im, 1));
				Ctrl(Keys.R);
				Assert.False(Hd.textBoxI_e_port.ReadOnly);
				Assert.True(screen.toolBarButtonSav.Enabled);
				Assert.Equal("帐册分册备案修改", screen.Title);
			});
		}

		[Fact]
		public void ListClickAndControlKeys()
		{
			Open("Ems3FasInput");
			Ui(() =>
			{
				NewFascicle();
				Select(Im, "1");
				// Clicking a list row loads that item into the edit boxes.
				Assert.Equal("1", Im.textBoxG_no.Text);
				Assert.Equal("集成电路", Im.textBoxG_name.Text);
				Assert.Equal("100", Im.textBoxQty.Text);

				// Ctrl+Home sets iFasFocus to 41, and each Ctrl+End moves it on by one. At 43,
				// Ctrl+N readies the exg box for new item "2". One more Ctrl+End and then Ctrl+N
				// starts a new head.
				Ctrl(Keys.Home);
				Assert.Equal(41, screen.iFasFocus);
				Ctrl(Keys.End);
				Assert.Equal(42, screen.iFasFocus);
				Ctrl(Keys.End);
				Assert.Equal(43, screen.iFasFocus);
				Ctrl(Keys.N);
				Assert.Equal("2", Ex.textBoxG_no.Text);
				Ctrl(Keys.End);
				Ctrl(Keys.N);
				Assert.Equal("FAS-4403940001-", Hd.textBoxCop_ems_no.Text);
			});
		}
	}
}
