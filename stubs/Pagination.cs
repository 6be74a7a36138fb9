// 替代 Renlera.Common.Pagination (Renlera 的分页列表控件, 不可获得): 只含本模块调用的成员.
using System;
using System.Data;
using System.Windows.Forms;

namespace Renlera.Common.Pagination
{
	/// <summary>列表: 从第 BindingStart 列起显示数据源的列</summary>
	public class BaseListView : ListView
	{
		public int BindingStart { get; set; }
		public bool ColumnSort { get; set; }
	}

	/// <summary>内存分页列表: DataSource 的行按 NumberPerPage 分页显示</summary>
	public class MemPagination : UserControl
	{
		public Panel panel1;
		public BaseListView baseListView1;
		private Button buttonPre;
		private Button buttonNext;
		private Label labelPage;
		private int page = 0;

		public DataTable DataSource { get; set; }
		public int NumberPerPage { get; set; }

		public MemPagination()
		{
			this.NumberPerPage = 10;
			this.panel1 = new Panel();
			this.baseListView1 = new BaseListView();
			this.buttonPre = new Button();
			this.buttonNext = new Button();
			this.labelPage = new Label();
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Height = 150;
			this.baseListView1.Dock = DockStyle.Fill;
			this.panel1.Controls.Add(this.baseListView1);
			this.buttonPre.Text = "上一页";
			this.buttonPre.SetBounds(0, 0, 70, 26);
			this.buttonPre.Click += new EventHandler(this.buttonPre_Click);
			this.buttonNext.Text = "下一页";
			this.buttonNext.SetBounds(72, 0, 70, 26);
			this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
			this.labelPage.SetBounds(150, 4, 200, 18);
			this.panel1.SizeChanged += new EventHandler(this.panel1_SizeChanged);
			this.Controls.AddRange(new Control[] { this.panel1, this.buttonPre, this.buttonNext, this.labelPage });
		}

		private void panel1_SizeChanged(object sender, EventArgs e)
		{
			this.buttonPre.Top = this.buttonNext.Top = this.panel1.Bottom + 1;
			this.labelPage.Top = this.panel1.Bottom + 5;
		}

		private int PageCount
		{
			get
			{
				int rows = this.DataSource == null ? 0 : this.DataSource.Rows.Count;
				return Math.Max(1, (rows + this.NumberPerPage - 1) / this.NumberPerPage);
			}
		}

		/// <summary>显示第一页</summary>
		public void EnterFirstPage()
		{
			this.ShowPage(0);
		}

		private void buttonPre_Click(object sender, EventArgs e)
		{
			this.ShowPage(this.page - 1);
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			this.ShowPage(this.page + 1);
		}

		private void ShowPage(int index)
		{
			this.page = Math.Max(0, Math.Min(index, this.PageCount - 1));
			this.baseListView1.BeginUpdate();
			this.baseListView1.Items.Clear();
			if (this.DataSource != null)
			{
				int start = this.baseListView1.BindingStart;
				int end = Math.Min(this.DataSource.Rows.Count, (this.page + 1) * this.NumberPerPage);
				for (int i = this.page * this.NumberPerPage; i < end; i++)
				{
					DataRow row = this.DataSource.Rows[i];
					ListViewItem item = new ListViewItem(row[start].ToString());
					for (int c = start + 1; c < this.DataSource.Columns.Count; c++)
						item.SubItems.Add(row[c].ToString());
					this.baseListView1.Items.Add(item);
				}
			}
			this.baseListView1.EndUpdate();
			this.labelPage.Text = string.Format("第 {0}/{1} 页", this.page + 1, this.PageCount);
		}
	}
}
