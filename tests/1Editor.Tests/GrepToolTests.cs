using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Dalvalor.Tests
{
	// Grep in files (frmGrep) and the user tools of the Tools menu (frmRegTool, mnuTools_Popup,
	// menuTool_Click, frmOutputErr). frmGrep carries its own key, so it is shown; the other forms
	// are driven through their handlers. The program builds its save\ paths with backslashes:
	// the tests need MONO_IOMAP=all, as the README's start command does.
	public class GrepToolTests : IDisposable
	{
		static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
		static readonly string SaveDir = Path.Combine(ExeDir, "save");
		static readonly string GrepDir = Path.Combine(SaveDir, "grep");
		static readonly string ToolsDir = Path.Combine(SaveDir, "usertools");
		readonly bool madeSave = !Directory.Exists(SaveDir), madeGrep = !Directory.Exists(GrepDir), madeTools = !Directory.Exists(ToolsDir);
		readonly string folder = Path.Combine(Path.GetTempPath(), "greptool-" + Guid.NewGuid().ToString("N"));
		frmFirstEditor main;

		public GrepToolTests()
		{
			// The lists frmGrep_Load reads.
			Directory.CreateDirectory(GrepDir);
			foreach (string name in new[] { "words", "types", "dirs" })
			{
				string list = Path.Combine(GrepDir, name);
				if (!File.Exists(list)) File.WriteAllText(list, "");
			}
			Directory.CreateDirectory(ToolsDir);
			ClearTools();
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllText(Path.Combine(folder, "a.txt"), "foo bar\r\nfood\r\nFOO baz\r\n");
			File.WriteAllText(Path.Combine(folder, "skip.log"), "foo bar\r\n");
			File.WriteAllText(Path.Combine(folder, "sub", "b.txt"), "x foo\r\nnone\r\n");
		}

		public void Dispose()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
			if (main != null) main.Dispose();
			ClearTools();
			if (madeSave) Directory.Delete(SaveDir, true);
			else
			{
				if (madeGrep) Directory.Delete(GrepDir, true);
				if (madeTools) Directory.Delete(ToolsDir, true);
			}
			Directory.Delete(folder, true);
		}

		static void ClearTools()
		{
			foreach (string f in Directory.GetFiles(ToolsDir, "*.menu")) File.Delete(f);
		}

		static T Get<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		static void Call(object target, string handler)
		{
			target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
		}

		frmGrep Grep(string word, bool subfolders = true, bool regex = false, bool wholeWord = false, bool careCase = false)
		{
			var g = new frmGrep();
			g.Show();
			Get<ComboBox>(g, "combFindword").Text = word;
			Get<ComboBox>(g, "combFileType").Text = "*.txt";
			Get<ComboBox>(g, "combDirectory").Text = folder;
			Get<CheckBox>(g, "checkBoxSubDirec").Checked = subfolders;
			Get<CheckBox>(g, "checkBoxRE").Checked = regex;
			Get<CheckBox>(g, "checkBoxWordOnly").Checked = wholeWord;
			Get<CheckBox>(g, "checkBoxCareCase").Checked = careCase;
			Get<Button>(g, "btnExec").PerformClick();
			return g;
		}

		// Each hit as "file:line:text", with the file relative to the test's folder.
		string[] Hits(frmGrep g)
		{
			return Get<ListView>(g, "listView1").Items.Cast<ListViewItem>()
				.Select(i => i.Text.Substring(folder.Length + 1).Replace('\\', '/') + ":" + i.SubItems[1].Text + ":" + i.SubItems[2].Text)
				.OrderBy(s => s, StringComparer.Ordinal).ToArray();
		}

		[Fact]
		public void GrepListsEachHitWithFileAndLineAcrossSubfolders()
		{
			var g = Grep("foo");
			Assert.Equal(new[] { "a.txt:1:foo bar", "a.txt:2:food", "a.txt:3:FOO baz", "sub/b.txt:1:x foo" }, Hits(g));
			Assert.Equal("4 個、見つかりました", Get<Label>(g, "label6").Text);
			g.Dispose();

			g = Grep("foo", subfolders: false);
			Assert.Equal(new[] { "a.txt:1:foo bar", "a.txt:2:food", "a.txt:3:FOO baz" }, Hits(g));
		}

		[Fact]
		public void RegularExpressionOptionMatchesThePattern()
		{
			Assert.Equal(new[] { "a.txt:2:food" }, Hits(Grep("^fo{2}d$", regex: true)));
		}

		[Fact]
		public void WholeWordOptionSkipsLongerWords()
		{
			Assert.Equal(new[] { "a.txt:1:foo bar", "a.txt:3:FOO baz", "sub/b.txt:1:x foo" }, Hits(Grep("foo", wholeWord: true)));
		}

		// The first "qux" of the line is part of a longer word; the later one stands alone.
		[Fact]
		public void WholeWordOptionFindsALaterStandaloneWordInEachSearchMode()
		{
			File.WriteAllText(Path.Combine(folder, "c.txt"), "quxes qux\r\n");
			Assert.Equal(new[] { "c.txt:1:quxes qux" }, Hits(Grep("qux", wholeWord: true)));
			Assert.Equal(new[] { "c.txt:1:quxes qux" }, Hits(Grep("qux", wholeWord: true, careCase: true)));
			Assert.Equal(new[] { "c.txt:1:quxes qux" }, Hits(Grep("qux", wholeWord: true, regex: true)));
		}

		[Fact]
		public void CaseOptionMatchesOnlyTheSameCase()
		{
			Assert.Equal(new[] { "a.txt:3:FOO baz" }, Hits(Grep("FOO", careCase: true)));
		}

		[Fact]
		public void ChosenHitShowsInTheReadOnlyPreviewAtItsLine()
		{
			var g = Grep("baz");
			ListView list = Get<ListView>(g, "listView1");
			list.Items[0].Selected = true;
			Call(g, "listView1_DoubleClick");

			Assert.Equal(Path.Combine(folder, "a.txt"), g.textFile.FileName);
			Assert.Equal(3, g.textFile.CurrentLine);
			Assert.Contains("FOO baz", g.textFile.Text);
			Assert.True(g.textFile.ReadOnly);
		}

		[Fact]
		public void CancelStopsARunningSearch()
		{
			for (int i = 0; i < 300; i++) File.WriteAllText(Path.Combine(folder, "sub", i + ".txt"), "foo\r\n");
			// The search's own DoEvents runs the timer, which clicks Cancel once the search is running.
			var timer = new Timer { Interval = 1 };
			timer.Tick += (s, e) =>
			{
				frmGrep running = Application.OpenForms.OfType<frmGrep>().FirstOrDefault();
				if (running == null || Get<Button>(running, "btnExec").Enabled) return;
				timer.Stop();
				Get<Button>(running, "btnCancel").PerformClick();
			};
			timer.Start();
			var g = Grep("foo");
			timer.Dispose();

			ListView list = Get<ListView>(g, "listView1");
			Assert.Equal("キャンセルされました", list.Items[list.Items.Count - 1].Text);
			Assert.True(list.Items.Count - 1 < 304);
			Assert.True(Get<Button>(g, "btnExec").Enabled);
		}

		[Theory]
		[InlineData("", true, "検索文字を入力してください")]
		[InlineData("foo", false, "フォルダが存在しません")]
		public void MissingSearchStringOrFolderIsReported(string word, bool folderExists, string message)
		{
			var g = new frmGrep();
			g.Show();
			Get<ComboBox>(g, "combFindword").Text = word;
			Get<ComboBox>(g, "combDirectory").Text = folderExists ? folder : Path.Combine(folder, "missing");

			string shown = ShownDialogs.AnswerMessageBox(DialogResult.OK, () => Get<Button>(g, "btnExec").PerformClick());

			Assert.Equal(message, shown);
			Assert.Empty(Get<ListView>(g, "listView1").Items);
		}

		// Registers a tool through frmRegTool as the Tools menu's "add" does (newTool = true).
		void AddTool(string caption, string exe, string args)
		{
			var frt = new frmRegTool();
			frt.newTool = true;
			Call(frt, "frmRegTool_Load");
			Get<TextBox>(frt, "txtMenuText").Text = caption;
			Get<TextBox>(frt, "txtExeName").Text = exe;
			Get<TextBox>(frt, "txtArgs").Text = args;
			Get<TextBox>(frt, "txtDir").Text = folder;
			Get<CheckBox>(frt, "checkBoxWait").Checked = true;
			Get<CheckBox>(frt, "checkBoxStdOutput").Checked = true;
			Get<CheckBox>(frt, "checkBoxStdInput").Checked = true;
			Get<CheckBox>(frt, "checkBoxAutoAppendThisFile").Checked = true;
			Call(frt, "btnAdd_Click");
		}

		[Fact]
		public void RegToolSavesTheToolAsNumberedMenuFileInTenLines()
		{
			AddTool("Echo", " /bin/echo ", "hello tool");

			Assert.Equal(new[] {
				"MenuTitle=Echo",
				"ExeFile=\"/bin/echo\"",
				"Arguments=hello tool",
				"Directory=" + folder,
				"Window=Normal",
				"Output=1",
				"Error=1",
				"Wait=1",
				"ShortCut= ",
				"ThisFile=1" }, File.ReadAllLines(Path.Combine(ToolsDir, "1.menu")));
		}

		// Edit, from the tool list that the Tools menu shows: the tool's file is rewritten, the
		// dialog is gone, and the list that opened it closes again (a guard disposes a list that
		// stays, so the test fails instead of waiting).
		[Fact]
		public void EditedToolIsRewrittenAndTheToolListClosesAgain()
		{
			AddTool("Echo", "/bin/echo", "a");
			main = new frmFirstEditor();
			Timer guard = new Timer { Interval = 3000 };
			bool stayed = false;
			ShownDialogs.WhenShown<frmToolList>(list =>
			{
				ShownDialogs.WhenShown<frmRegTool>(edit =>
				{
					Get<TextBox>(edit, "txtMenuText").Text = "Echo2";
					Get<Button>(edit, "btnAdd").PerformClick();
				});
				Get<ListBox>(list, "lstTools").SelectedIndex = 0;
				Get<Button>(list, "btnEdit").PerformClick();
				list.Close();
				guard.Tick += (s, e) => { guard.Stop(); stayed = true; list.Dispose(); };
				guard.Start();
			});
			Call(main, "mnuUserToolList_Click");
			guard.Dispose();

			Assert.False(stayed);
			Assert.Equal("MenuTitle=Echo2", File.ReadAllLines(Path.Combine(ToolsDir, "1.menu"))[0]);
			Assert.Empty(Application.OpenForms.OfType<frmRegTool>());
		}

		// A tool that waits for its end opens for editing with its capture options enabled and its
		// window style fixed, as ticking the box by hand leaves them.
		[Fact]
		public void EditingAToolThatWaitsOpensWithItsCaptureOptionsEnabled()
		{
			AddTool("Echo", "/bin/echo", "a");
			bool[] state = null;
			ShownDialogs.WhenShown<frmRegTool>(edit =>
			{
				state = new[] { Get<GroupBox>(edit, "groupBox1").Enabled, Get<ComboBox>(edit, "combWindowStyle").Enabled };
				edit.Close();
			});
			new frmRegTool { menuFilename = "1.menu" }.ShowDialog();

			Assert.Equal(new[] { true, false }, state);
		}

		// Raises the Tools menu's Popup and returns the menu items of the form, depth first.
		static MenuItem[] PopupTools(frmFirstEditor form)
		{
			MenuItem tools = form.Menu.MenuItems.Cast<MenuItem>().First(m => m.Text == "ツール(&T)");
			typeof(MenuItem).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tools, new object[] { EventArgs.Empty });
			return AllItems(tools.MenuItems).ToArray();
		}

		static System.Collections.Generic.IEnumerable<MenuItem> AllItems(Menu.MenuItemCollection items)
		{
			foreach (MenuItem m in items)
			{
				yield return m;
				foreach (MenuItem sub in AllItems(m.MenuItems)) yield return sub;
			}
		}

		[Fact]
		public void WithoutToolsTheMenuShowsOneDisabledItem()
		{
			main = new frmFirstEditor();
			MenuItem none = PopupTools(main).Single(m => m.Text == "未登録");

			Assert.False(none.Enabled);
			Assert.Single(none.Parent.MenuItems);
		}

		[Fact]
		public void AddedToolIsListedRunsOnTheOpenFileAndShowsItsOutput()
		{
			AddTool("Echo", "/bin/echo", "hello tool");
			main = new frmFirstEditor();
			string open = Path.Combine(folder, "open file.txt");
			main.EditorComp.FileName = open;

			MenuItem tool = PopupTools(main).Single(m => m.Text == "Echo");
			Assert.True(tool.Enabled);
			tool.PerformClick();

			frmOutputErr output = Application.OpenForms.OfType<frmOutputErr>().Single();
			string text = output.richTextOutput_Err.Text.Replace("\r\n", "\n");
			Assert.Contains("プログラム:\"/bin/echo\"", text);
			Assert.Contains("出力:\nhello tool " + open + "\n", text);
			Assert.Contains("エラー:", text);
		}

		// The menu lists the tool files sorted as strings (1, 10, 2, ...); each item runs its own.
		[Fact]
		public void WithTenToolsEachMenuItemRunsTheToolItShows()
		{
			for (int i = 1; i <= 10; i++) AddTool("Echo" + i, "/bin/echo", "tool" + i);
			main = new frmFirstEditor();

			PopupTools(main).Single(m => m.Text == "Echo10").PerformClick();

			string text = Application.OpenForms.OfType<frmOutputErr>().Single().richTextOutput_Err.Text;
			Assert.Contains("tool10", text);
		}

		// A tool that fills the error pipe before it writes its output still runs to its end. A
		// watchdog kills it after a while, so a hang fails the test instead of stopping the run.
		[Fact]
		public void AToolWritingMuchToItsErrorStreamDoesNotHangTheEditor()
		{
			string mark = Guid.NewGuid().ToString("N");
			AddTool("Noisy", "/bin/sh", "-c \"i=0; while [ $i -lt 1000 ]; do echo eeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeee >&2; i=$((i+1)); done; echo done\" " + mark);
			main = new frmFirstEditor();
			var watchdog = new System.Threading.Timer(_ => System.Diagnostics.Process.Start("pkill", "-f " + mark), null, 20000, System.Threading.Timeout.Infinite);

			PopupTools(main).Single(m => m.Text == "Noisy").PerformClick();
			watchdog.Dispose();

			string text = Application.OpenForms.OfType<frmOutputErr>().Single().richTextOutput_Err.Text.Replace("\r\n", "\n");
			Assert.Contains("出力:\ndone\n", text);
			Assert.True(text.Length > 70000);
		}
	}
}
