/*
 * Opens the screens as a user does, from the Fas menu of the main window rather than through Open.
 * It checks each screen's starting state: window title, toolbar placement, declare type, whether
 * there is an exg list, button states and head defaults. A second test checks that the status bar
 * shows the comment of the focused box.
 */
using System.Windows.Forms;
using Xunit;

namespace Ems3Fas.Tests
{
	public class OpenScreenTests : FasTestBase
	{
		/// <summary>
		/// Menu entries 0 and 2 open filing (declare type "1") and 1 and 3 open change ("2");
		/// entries 2 and 3 have no finished-goods list.
		/// </summary>
		[Theory]
		[InlineData(0, "帐册分册备案申请", "1", true)]
		[InlineData(1, "帐册分册变更申请", "2", true)]
		[InlineData(2, "帐册分册备案申请", "1", false)]
		[InlineData(3, "帐册分册变更申请", "2", false)]
		public void MenuOpensScreenWithItsDefaults(int menuIndex, string title, string declareType, bool hasExg)
		{
			Ui(() =>
			{
				main = new Renlera.EMS3.UI.Ems3Main();
				main.Show();
				main.menuItemFas.MenuItems[menuIndex].PerformClick();
				Application.DoEvents();
				// The menu click creates the screen, so the test fetches it from currentControl.
				// Storing it in screen makes Hd, Im, Ex and Dispose work.
				screen = (Renlera.EMS3.UI.Fas.Ems3FasInput)main.currentControl;

				Assert.Equal(title, main.Text);
				// The screen's toolbar is hosted by the main window, docked at the top.
				Assert.Same(main, screen.toolBarMain.Parent);
				Assert.Equal(DockStyle.Top, screen.toolBarMain.Dock);
				Assert.Equal(declareType, Hd.textBoxDeclare_type.Code);
				Assert.Equal(hasExg, screen.Controls.Contains(Ex));
				Assert.True(screen.toolBarButtonNew.Enabled && screen.toolBarButtonMod.Enabled);
				Assert.False(screen.toolBarButtonSav.Enabled || screen.toolBarButtonDcl.Enabled || screen.toolBarButtonPrint.Enabled);
				// A filing screen starts with the enterprise prefix and account book filled and
				// the fascicle box locked. A change screen starts blank with the fascicle box open
				// for input.
				if (declareType == "1")
				{
					Assert.Equal("FAS-4403940001-", Hd.textBoxCop_ems_no.Text);
					Assert.Equal("E53010000001", Hd.textBoxEms_no.Text);
					Assert.True(Hd.textBoxFascicle_no.ReadOnly);
				}
				else
				{
					Assert.Equal("", Hd.textBoxCop_ems_no.Text);
					Assert.False(Hd.textBoxFascicle_no.ReadOnly);
				}
				// On every screen the item number box is read-only until a head is in place.
				Assert.True(Im.textBoxG_no.ReadOnly);
			});
		}

		[Fact]
		public void StatusBarShowsTheFocusedBoxComment()
		{
			Open("Ems3FasInput");
			Ui(() =>
			{
				Hd.textBoxEms_no.Focus();
				// DoEvents lets the focus events run before the status bar is read.
				Application.DoEvents();
				Assert.Equal("输入帐册号", main.statusBarMain.Text);
			});
		}
	}
}
