/*
 * Tests that build each dialog of the main form without showing it, set its private controls, and
 * run its private handlers through reflection. Each then checks the effect on the dialog or on the
 * main form's editor. Tests that need files use temporary files or the save folder beside the test
 * runner, and their finally blocks remove only what they created.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Dalvalor.LorlaTra;
using Xunit;

namespace Dalvalor.Tests
{
	// The main form's dialogs, each driven through its own handlers as the menu opens it,
	// without showing it.
	public class DialogTests
	{
		// The folder the program reads save\... from: the test runner's, in the code's own
		// backslash form.
		static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);

		static T Get<T>(object form, string field)
		{
			// Finds public or private instance fields. A misspelled name makes GetField return
			// null, so the call fails with a NullReferenceException.
			return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
		}

		static void Click(object form, string handler)
		{
			// Only non-public handlers are found, and the form itself is passed as the sender.
			form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
		}

		static frmFirstEditor MainWithText(string text)
		{
			// The main form is created but never shown; only its editor's text is set.
			var main = new frmFirstEditor();
			main.EditorComp.Text = text;
			return main;
		}

		[Fact]
		public void LineJumpReturnsTheTypedLine()
		{
			using (var main = MainWithText("a\r\nb\r\nc"))
			{
				var jump = new frmLineJump(main);
				Get<TextBox>(jump, "txtLine").Text = "2";
				Click(jump, "btnOK_Click");
				Assert.Equal(2, jump.LineNumber);
				Assert.Equal(DialogResult.OK, jump.DialogResult);
			}
		}

		[Fact]
		public void BookmarkListShowsMarkedLinesAndJumpsToTheChosenOne()
		{
			using (var main = MainWithText("a\r\nb\r\nc"))
			{
				main.EditorComp.AddBookmark(3);
				var marks = new frmBookmark(main);
				Click(marks, "frmBookmark_Activated");
				ListBox list = Get<ListBox>(marks, "lstBookmarks");
				Assert.Equal(new object[] { "3: c" }, new ArrayList(list.Items).ToArray());
				Click(marks, "btnJump_Click");
				Assert.Equal(3, main.EditorComp.CurrentLine);
			}
		}

		[Fact]
		public void SpaceTabTurnsTabsIntoSpacesOfTheTabWidth()
		{
			using (var main = MainWithText("\tx\r\ny\t"))
			{
				main.EditorComp.TabSpace = 4;
				var dialog = new frmSpaceTab(main);
				Click(dialog, "btnOK_Click");
				// Each tab becomes exactly TabSpace spaces wherever it stands: the tab after y at
				// column 1 still gives four spaces, not three.
				Assert.Equal("    x\r\ny    ", main.EditorComp.Text);
			}
		}

		[Fact]
		public void SourceFormatReindentsByBraces()
		{
			using (var main = MainWithText("class A {\r\n      void M() {\r\nx();\r\n}\r\n  }"))
			{
				// With SoftTab off, each brace level is one tab. x(); sits inside two open braces
				// and gets two tabs, M's closing brace drops back to one, and the old leading
				// spaces are replaced.
				main.EditorComp.SoftTab = false;
				var format = new frmSourceFormat(main);
				Click(format, "btnFormat_Click");
				Assert.Equal("class A {\r\n\tvoid M() {\r\n\t\tx();\r\n\t}\r\n}", main.EditorComp.Text);
			}
		}

		[Fact]
		public void PropertyShowsTheFileSize()
		{
			string file = Path.GetTempFileName();
			try
			{
				File.WriteAllText(file, "12345");
				var property = new Property();
				property.tbFile.Text = file;
				Click(property, "Property_Load");
				// Five ASCII characters make a five-byte file.
				Assert.Equal("5 バイト", Get<Label>(property, "lblSize").Text);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ImportInsertsTheFileAtTheCaret()
		{
			string file = Path.GetTempFileName();
			try
			{
				File.WriteAllText(file, "ab");
				using (var main = MainWithText("12"))
				{
					main.EditorComp.JumpTo(1, 1);
					var import = new frmImport(main);
					Get<TextBox>(import, "txtFile").Text = file;
					Click(import, "btnImport_Click");
					Assert.Equal("1ab2", main.EditorComp.Text);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ConvertRewritesTheOpenFileInTheChosenEncoding()
		{
			string file = Path.GetTempFileName();
			try
			{
				// é is U+00E9, and the file is written without a byte-order mark.
				File.WriteAllText(file, "aé", new UTF8Encoding(false));
				using (var main = MainWithText(""))
				{
					main.EditorComp.FileName = file;
					main.EditorComp.Encoding = EncodingKind.UNICODE_UTF8;
					var convert = new frmConvert(main);
					// The test relies on the combo's items being in EncodingKind order, so the
					// cast picks the UTF-16 entry.
					Get<ComboBox>(convert, "combTo").SelectedIndex = (int)EncodingKind.UNICODE;
					Click(convert, "btnConvert_Click");
					// Little-endian UTF-16 with its FF FE mark uses two bytes per character, low
					// byte first, so a is 61 00 and é is E9 00.
					Assert.Equal(new byte[] { 0xFF, 0xFE, (byte)'a', 0, 0xE9, 0 }, File.ReadAllBytes(file));
					Assert.Equal(EncodingKind.UNICODE, main.EditorComp.Encoding);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ToolListDeletesAToolAndMovesTheLaterOnesDown()
		{
			string tools = ExeDir + @"\save\usertools\";
			// Records which folders are missing now so the finally block deletes only those the
			// test creates. Existing .menu files are removed so the list holds just these three
			// tools.
			bool madeSave = !Directory.Exists(ExeDir + @"\save"), made = !Directory.Exists(tools);
			Directory.CreateDirectory(tools);
			foreach (string old in Directory.GetFiles(tools, "*.menu")) File.Delete(old);
			try
			{
				for (int i = 1; i <= 3; i++)
				{
					frmFirstEditor.WtiteFile(tools + i + ".menu", new ArrayList(new[] { "MenuTitle=Tool" + i, "ExeFile=\"t.exe\"", "Arguments= ", "Directory= ", "Window=Normal", "Output=0", "Error=0", "Wait=0", "ShortCut= ", "ThisFile=0" }));
				}
				var list = new frmToolList();
				Click(list, "frmToolList_Load");
				ListBox items = Get<ListBox>(list, "lstTools");
				Assert.Equal(new object[] { "Tool1", "Tool2", "Tool3" }, new ArrayList(items.Items).ToArray());
				// Index 1 is Tool2, stored in 2.menu, so deleting it must move 3.menu down to
				// 2.menu.
				items.SelectedIndex = 1;
				Click(list, "btnDelete_Click");
				Assert.False(File.Exists(tools + "3.menu"));
				ArrayList second;
				frmFirstEditor.ReadFile(tools + "2.menu", out second);
				Assert.Equal("MenuTitle=Tool3", second[0]);
				// The list is rebuilt on the same open form, with no duplicate rows.
				Assert.Equal(new object[] { "Tool1", "Tool3" }, new ArrayList(items.Items).ToArray());
			}
			finally
			{
				foreach (string tool in Directory.GetFiles(tools, "*.menu")) File.Delete(tool);
				if (madeSave) Directory.Delete(ExeDir + @"\save", true);
				else if (made) Directory.Delete(tools);
			}
		}

		[Fact]
		public void RegMacroWritesOneFileArgsLineEach()
		{
			bool made = !Directory.Exists(ExeDir + @"\save");
			Directory.CreateDirectory(ExeDir + @"\save");
			string path = ExeDir + @"\save\RegMacros";
			// Any earlier RegMacros file is removed so the file holds only this test's two lines.
			File.Delete(path);
			try
			{
				var reg = new RegMacro();
				Click(reg, "RegMacro_Load");
				Get<TextBox>(reg, "txtMacroFile").Text = "a.mexe";
				Get<TextBox>(reg, "txtArgs").Text = "x y";
				Click(reg, "btnAdd_Click");
				Get<TextBox>(reg, "txtMacroFile").Text = "b.mexe";
				Click(reg, "btnAdd_Click");
				ArrayList lines;
				frmFirstEditor.ReadFile(path, out lines);
				// Each line is the macro file, a bar, then the arguments. The second add was made
				// without setting txtArgs again and is expected with no arguments.
				Assert.Equal(new object[] { "a.mexe | x y", "b.mexe | " }, lines.ToArray());
			}
			finally
			{
				File.Delete(path);
				if (made) Directory.Delete(ExeDir + @"\save", true);
			}
		}

		[Fact]
		public void WinFormLeadsBackFromFullScreenAndClosesItself()
		{
			using (var main = new frmFirstEditor())
			{
				main.FormBorderStyle = FormBorderStyle.None;
				// Borderless and maximized is the full-screen state that the back button undoes.
				main.WindowState = FormWindowState.Maximized;
				var back = new WinForm(main);
				Click(back, "btnBack_Click");
				Assert.Equal(FormBorderStyle.Sizable, main.FormBorderStyle);
				Assert.Equal(FormWindowState.Normal, main.WindowState);
				// The dialog disposes itself after restoring the window.
				Assert.True(back.IsDisposed);
			}
		}

		[Fact]
		public void AboutShowsThisProgramsNameAndVersion()
		{
			var about = new frmAbout();
			Click(about, "frmAbout_Load");
			AssemblyName name = typeof(frmFirstEditor).Assembly.GetName();
			// The name is fixed text, while the version must be this assembly's own.
			Assert.Equal("1Editor", Get<Label>(about, "lblName").Text);
			Assert.Contains(name.Version.ToString(), Get<Label>(about, "lblVersion").Text);
		}

		[Fact]
		public void HarmlessMistakesLeaveTheDialogsWithoutEffect()
		{
			using (var main = MainWithText("a\r\nb\r\nc"))
			{
				// Empty, out-of-range and non-numeric line numbers keep the dialog open with no line.
				foreach (string typed in new[] { "", "0", "4", "x" })
				{
					var jump = new frmLineJump(main);
					Get<TextBox>(jump, "txtLine").Text = typed;
					Click(jump, "btnOK_Click");
					// -1 is the no-line value, and DialogResult.None leaves the dialog open.
					Assert.Equal(-1, jump.LineNumber);
					Assert.Equal(DialogResult.None, jump.DialogResult);
				}
				// Cancelling after typing a good line still jumps nowhere.
				var cancelled = new frmLineJump(main);
				Get<TextBox>(cancelled, "txtLine").Text = "2";
				Click(cancelled, "btnCancel_Click");
				Assert.Equal(-1, cancelled.LineNumber);
				// An untitled buffer has no file to show.
				var property = new Property();
				Click(property, "Property_Load");
				Assert.Equal("(ファイルがありません)", Get<Label>(property, "lblSize").Text);
			}
		}
	}
}
