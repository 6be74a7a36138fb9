/*
 * Shows a report as plain text lines and prints them. The constructor builds the lines from three
 * server reads: the header with type 41 and the two lists with types 42 and 43, taking either the
 * CUR or the PRE tables. Printing pages through the same lines using printLine, which keeps its
 * value between PrintPage events.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Renlera.Common.Data;
using Renlera.EMS3.DataTier.Fas;

namespace Renlera.EMS3.Comm
{
	/// <summary>报表类型</summary>
	public enum Ems3ReportType
	{
		CN_FAS3		// 帐册分册
	}

	/// <summary>报表数据来源</summary>
	public enum Ems3DataType
	{
		pre_hd,		// 申请数据
		cur_hd		// 审批通过数据
	}

	//类说明：报表打印界面, 显示报表内容并打印
	public class PrintForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textBoxReport;
		public System.Windows.Forms.Button buttonPrint;
		public System.Windows.Forms.Button buttonClose;
		public System.Drawing.Printing.PrintDocument printDocument1;
		/// <summary>
		/// Index of the next report line to print; it is kept across PrintPage calls so each page
		/// continues where the last one stopped.
		/// </summary>
		private int printLine;

		public PrintForm(string corrNo, string tradeCode, Ems3ReportType reportType, Ems3DataType dataType)
		{
			InitializeComponent();
			this.Text = "打印 " + reportType;
			// cur_hd selects the CUR tables, and every other value selects PRE.
			this.textBoxReport.Lines = GetFasReport(corrNo, tradeCode, dataType == Ems3DataType.cur_hd ? "CUR" : "PRE");
		}

		private void InitializeComponent()
		{
			this.textBoxReport = new System.Windows.Forms.TextBox();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.SuspendLayout();
			// 
			// textBoxReport
			// 
			this.textBoxReport.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
			this.textBoxReport.Location = new System.Drawing.Point(5, 5);
			this.textBoxReport.Multiline = true;
			this.textBoxReport.Name = "textBoxReport";
			this.textBoxReport.ReadOnly = true;
			this.textBoxReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxReport.TabStop = false;
			this.textBoxReport.Size = new System.Drawing.Size(770, 450);
			this.textBoxReport.WordWrap = false;
			// 
			// buttonPrint
			// 
			this.buttonPrint.Location = new System.Drawing.Point(590, 460);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(90, 28);
			this.buttonPrint.Text = "打印(P)";
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(685, 460);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(90, 28);
			this.buttonClose.Text = "关闭(C)";
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// PrintForm
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(780, 492);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.textBoxReport,
			this.buttonPrint,
			this.buttonClose});
			this.Name = "PrintForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		// 报表 CN_FAS3: 分册表头与料件、成品表体
		private string[] GetFasReport(string corrNo, string tradeCode, string prefix)
		{
			FasHeadEntity head = new FasHeadEntity();
			head.Cop_ems_no = corrNo;
			head.Trade_code = tradeCode;
			head.TableName = prefix == "CUR" ? "Cur" : "Pre";
			ArrayList lines = new ArrayList();
			lines.Add("帐册分册" + (prefix == "CUR" ? "(审批通过)" : "(申请)"));
			DataTable headTable = (DataTable)Renlera.Common.Mapping.DealBiz("Select", 41, head)[2];
			// A null header ends the report after the not-found line, with no list sections.
			if (headTable == null)
			{
				lines.Add("没有找到该帐册分册: " + corrNo);
				return (string[])lines.ToArray(typeof(string));
			}
			DataRow h = headTable.Rows[0];
			lines.Add("企业内部编号: " + h["Cop_ems_no"] + "    帐册号: " + h["Ems_no"] + "    分册号: " + h["Fascicle_no"]);
			lines.Add("经营单位: " + h["Trade_code"] + " " + h["Trade_name"]);
			lines.Add("主管海关: " + CodeListSet.CLS.Code2Value("Customs", h["I_e_port"].ToString()) + "    分册期限: " + h["Limit_date"]
				+ "    申报日期: " + h["FASDECLARE_DATE"]);
			lines.Add("料件项数: " + h["Fas_img_items"] + "    成品项数: " + h["Fas_exg_items"] + "    备注: " + h["Note"]);
			// The list table names are built from the prefix, so PRE gives PRE_EMS3_FAS_IMG and
			// PRE_EMS3_FAS_EXG.
			AddList(lines, "料件", new FasListImgEntity(), prefix + "_EMS3_FAS_IMG", 42, corrNo, tradeCode);
			AddList(lines, "成品", new FasListExgEntity(), prefix + "_EMS3_FAS_EXG", 43, corrNo, tradeCode);
			return (string[])lines.ToArray(typeof(string));
		}

		private void AddList(ArrayList lines, string title, FasListEntity entity, string tableName, int Ems3Type, string corrNo, string tradeCode)
		{
			entity.Cop_ems_no = corrNo;
			entity.Trade_code = tradeCode;
			entity.PreTableName = tableName;
			lines.Add("");
			lines.Add(title + ": 序号 | 商品编码 | 商品名称/规格型号 | 申报数量 | 计量单位");
			DataTable list = (DataTable)Renlera.Common.Mapping.DealBiz("SelectList", Ems3Type, entity)[2];
			// A null list leaves only the section title and its column line.
			if (list != null)
				foreach (DataRow r in list.Rows)
					lines.Add(String.Format("{0} | {1} | {2}/{3} | {4} | {5}", r["G_no"], r["Code_t_s"], r["G_name"], r["G_model"],
						r["Qty"], CodeListSet.CLS.Code2Value("Unit", r["Unit"].ToString())));
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			try
			{
				// Resetting here means printing again starts from the first line.
				this.printLine = 0;
				this.printDocument1.Print();
			}
			catch (InvalidPrinterException)
			{
				MessageBox.Show("没有安装打印机, 不能打印!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			Font font = this.textBoxReport.Font;
			float y = e.MarginBounds.Top;
			// Lines are drawn while a full line still fits above the bottom margin. With a margin
			// height of 1000 and a font height of 15, 66 lines fit, because the 67th would end at
			// 1005.
			while (this.printLine < this.textBoxReport.Lines.Length && y + font.Height <= e.MarginBounds.Bottom)
			{
				e.Graphics.DrawString(this.textBoxReport.Lines[this.printLine++], font, Brushes.Black, e.MarginBounds.Left, y);
				y += font.Height;
			}
			// True makes the print document raise PrintPage again, and drawing resumes at
			// printLine.
			e.HasMorePages = this.printLine < this.textBoxReport.Lines.Length;
		}
	}
}
