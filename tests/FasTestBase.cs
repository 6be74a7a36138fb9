/*
 * Shared base for the screen tests. A static constructor starts one background STA thread, which
 * runs every queued action in order; Ui queues an action there and blocks the test thread until it
 * finishes. Message boxes shown by the screens are closed by a timer on that same thread, which
 * records their text in Messages and answers with Answer. Each test instance deletes the SQLite
 * file and the outbox, so every test starts from an empty database. All this state is static,
 * which is why the assembly turns off parallel tests.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Renlera.EMS3.UI;
using Renlera.EMS3.UI.Fas;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ems3Fas.Tests
{
	/// <summary>
	/// 测试基础: 所有界面操作在同一个 UI 线程上执行; 每个测试使用新的数据库;
	/// 提示框由计时器回答 (Answer) 并记下其文字 (Messages).
	/// </summary>
	public abstract class FasTestBase : IDisposable
	{
		/// <summary>
		/// Actions waiting for the UI thread; only that thread takes from it.
		/// </summary>
		private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		/// <summary>
		/// A WinForms timer ticks only while its thread pumps messages. Here that happens during
		/// Application.DoEvents and inside the modal loop of a shown dialog. So it can answer a
		/// message box even though the action that showed it is blocked.
		/// </summary>
		private static System.Windows.Forms.Timer answerTimer;
		public static readonly List<string> Messages = new List<string>();
		public static DialogResult Answer = DialogResult.Yes;
		/// <summary>
		/// A one-shot handler for a modal form that is not a message box; it is cleared before it
		/// runs, so it runs at most once.
		/// </summary>
		public static Action<Form> OnDialog;

		protected Ems3Main main;
		protected Ems3FasInput screen;

		static FasTestBase()
		{
			Thread ui = new Thread(() =>
			{
				answerTimer = new System.Windows.Forms.Timer();
				answerTimer.Interval = 50;
				answerTimer.Tick += AnswerMessageBox;
				answerTimer.Start();
				foreach (Action action in queue.GetConsumingEnumerable())
					action();
			});
			ui.IsBackground = true;
			// WinForms controls and modal dialogs need an STA thread. IsBackground lets the
			// process end with the consuming loop still waiting.
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
		}

		protected FasTestBase()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Runs for each test, because xUnit builds a new instance per test. File.Delete is
			// silent when the file is absent, so the first test needs no special case.
			File.Delete(Path.Combine(dir, "test-ems3.db"));
			if (Directory.Exists(Path.Combine(dir, "test-outbox")))
				Directory.Delete(Path.Combine(dir, "test-outbox"), true);
			Messages.Clear();
			Answer = DialogResult.Yes;
			OnDialog = null;
		}

		public void Dispose()
		{
			// Disposes only the last window that Open created, on the thread that created it.
			// Tests that open several windows dispose the earlier ones themselves.
			if (main != null)
				Ui(() => main.Dispose());
		}

		private static void AnswerMessageBox(object sender, EventArgs e)
		{
			// Copies the open forms first, because closing a form while walking
			// Application.OpenForms would change the collection.
			foreach (Form form in new List<Form>(EnumerateForms()))
			{
				if (form.GetType().Name != "MessageBoxForm")
				{
					Action<Form> onDialog = OnDialog;
					if (form.Modal && onDialog != null)
					{
						OnDialog = null;
						onDialog(form);
					}
					continue;
				}
				// Reads the box's text from the private field msgbox_text by reflection, since the
				// form has no public property for it.
				FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				Messages.Add((string)text.GetValue(form));
				// Setting DialogResult on a modal form closes it and returns that value to the
				// code that showed it.
				form.DialogResult = Answer;
			}
		}

		private static IEnumerable<Form> EnumerateForms()
		{
			foreach (Form form in Application.OpenForms)
				yield return form;
		}

		/// <summary>在 UI 线程上执行</summary>
		protected static void Ui(Action action)
		{
			Exception error = null;
			using (ManualResetEventSlim done = new ManualResetEventSlim())
			{
				queue.Add(() =>
				{
					// Exceptions, including failed asserts, are caught on the UI thread and
					// rethrown on the test thread, so xUnit reports them. done.Set sits in finally
					// so that Wait cannot hang. Calling Ui from inside a queued action would wait
					// on itself forever.
					try { action(); }
					catch (Exception e) { error = e; }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (error != null)
				throw new Exception("UI 线程异常", error);
		}

		/// <summary>经主窗口打开界面</summary>
		protected void Open(string className, params object[] parameter)
		{
			Ui(() =>
			{
				main = new Ems3Main();
				main.Show();
				// With no parameters null is passed rather than an empty array. DoEvents lets the
				// new screen handle its pending focus and layout messages before the test
				// continues.
				screen = (Ems3FasInput)main.OpenControl(className, parameter.Length == 0 ? null : parameter);
				Application.DoEvents();
			});
		}

		protected Ems3FasHd Hd { get { return screen.ems3FasHdMain; } }
		protected Ems3FasIm Im { get { return screen.ems3FasImMain; } }
		/// <summary>
		/// The finished-goods list uses the same class as the materials list.
		/// </summary>
		protected Ems3FasIm Ex { get { return screen.ems3FasExMain; } }

		/// <summary>输入框取得焦点并输入</summary>
		protected static void Type(TextBox box, string text)
		{
			box.Focus();
			// Focus and its events run before the text is set. Text is assigned directly, so no
			// KeyPress fires and scNumberTextBox's key filter is bypassed.
			Application.DoEvents();
			box.Text = text;
		}

		/// <summary>在控件上按键 (经控件自己的 KeyPress 处理)</summary>
		protected static void Press(Control control, char key)
		{
			control.Focus();
			// Calls the protected OnKeyPress by reflection. It is a virtual call, so overrides
			// such as scTextBox's Enter handling run.
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(control, new object[] { new KeyPressEventArgs(key) });
			Application.DoEvents();
		}

		/// <summary>在主窗口按 Ctrl+键 (经 KeyPreview 到 KeyForm)</summary>
		protected void Ctrl(Keys key)
		{
			// Raises KeyDown on the main form whatever control has focus; screens that react to
			// Ctrl keys receive them from there.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(main, new object[] { new KeyEventArgs(Keys.Control | key) });
			Application.DoEvents();
		}

		/// <summary>点击列表中序号为 gNo 的行</summary>
		protected static void Select(Ems3FasIm list, string gNo)
		{
			list.listViewIm.baseListView1.Focus();
			foreach (ListViewItem item in list.listViewIm.baseListView1.Items)
				item.Selected = item.SubItems[1].Text == gNo;
			Application.DoEvents();
		}

		protected static List<string> ListColumn(Ems3FasIm list, int column)
		{
			List<string> values = new List<string>();
			foreach (ListViewItem item in list.listViewIm.baseListView1.Items)
				values.Add(item.SubItems[column].Text);
			// Sorts the column so asserts do not depend on row order. The sort is by string, so
			// for example "10" comes before "2".
			values.Sort();
			return values;
		}

		/// <summary>查询测试数据库</summary>
		protected static DataTable Db(string sql)
		{
			DataTable table = new DataTable();
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test-ems3.db");
			// Each query opens its own connection to the test database, so it sees whatever the
			// screen has written so far.
			using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
			using (SqliteDataAdapter adapter = new SqliteDataAdapter(sql, conn))
				adapter.Fill(table);
			return table;
		}

		protected static string[] Outbox()
		{
			string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test-outbox");
			return Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
		}
	}
}
