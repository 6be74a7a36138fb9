/*
 * Drives the fascicle screen through its print command and checks the report dialog and the
 * messages it raises. Each test opens the screen through the base class, then runs its steps
 * inside Ui, setting OnDialog before pressing Ctrl+P so the handler is in place when the report
 * dialog appears.
 */
using System.Windows.Forms;
using Renlera.EMS3.Comm;
using Xunit;

namespace Ems3Fas.Tests
{
	/// <summary>打印: 报表 CN_FAS3</summary>
	public class PrintTests : FasTestBase
	{
		[Theory]
		[InlineData("Ems3FasInput", "2")]
		[InlineData("Ems3FasBgInput", "3")]
		public void PrintShowsTheFascicleReport(string className, string fasType)
		{
			Open(className, fasType, "12", "FAS-4403940001-001", "E53010000001", "4403940001", "Cur");
			string[] report = null;
			Ui(() =>
			{
				// 记下报表, 点打印 (提示没有打印机), 对话框仍在, 再关闭
				OnDialog = form =>
				{
					report = ((PrintForm)form).textBoxReport.Lines;
					// Posted with BeginInvoke so the print click runs after this handler returns;
					// the handler is then swapped so the next dialog it receives is cancelled.
					form.BeginInvoke((MethodInvoker)delegate
					{
						((PrintForm)form).buttonPrint.PerformClick();
						OnDialog = stillOpen => stillOpen.DialogResult = DialogResult.Cancel;
					});
				};
				Ctrl(Keys.P);
			});
			Assert.Equal("帐册分册(审批通过)", report[0]);
			Assert.Contains("企业内部编号: FAS-4403940001-001    帐册号: E53010000001    分册号: F5301000001", report);
			Assert.Contains(report, line => line.StartsWith("主管海关: 皇岗海关"));
			Assert.Contains("1 | 8542319000 | 集成电路/MCU 32位 | 5000 | 个", report);
			Assert.Contains("2 | 8532241000 | 贴片电容/0402 100nF | 200 | 千个", report);
			Assert.Contains("1 | 8517629900 | 无线路由器/WR-300 | 800 | 台", report);
			// The no-printer warning is the only message recorded.
			Assert.Equal(new[] { "没有安装打印机, 不能打印!" }, Messages);
		}

		[Fact]
		public void PrintIsDisabledWhileTheNumberIsEditable()
		{
			Open("Ems3FasInput");
			Ui(() =>
			{
				OnDialog = form => form.DialogResult = DialogResult.Cancel;
				Ctrl(Keys.P);
				Assert.NotNull(OnDialog);
				Assert.False(screen.toolBarButtonPrint.Enabled);
			});
		}
	}
}
