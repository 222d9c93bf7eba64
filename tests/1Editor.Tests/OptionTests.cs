/*
 * Each test builds a fresh main form and options dialog, after the constructor snapshots
 * 1Editor.xml and three save files and seeds the toolbar file. Dispose writes every snapshot back,
 * so no setting leaks from one test into the next. Tests reach the dialog's private controls and
 * handlers through Field and Call, and seed or check settings with frmFirstEditor.WriteConfig and
 * ReadConfig. Handlers that open a modal form run inside AnswerDialogs, which closes each such
 * form and returns any message texts. Saved lists are read back with Lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Dalvalor.Tests
{
	// The options dialog (frmOption): it opens on 1Editor.xml (in the current folder, as
	// ReadConfig finds it here) and on the save\ files beside Application.ExecutablePath (the test
	// host's, with backslashes that MONO_IOMAP=all maps); OK writes them back and applies them to
	// the main form. frmOption carries its own key, so the first test shows it; the others drive
	// it through its handlers. Its colour dialogs and message boxes are answered by a timer.
	public class OptionTests : IDisposable
	{
		static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
		/// <summary>
		/// The save files the tests overwrite; each is snapshotted in the constructor and restored
		/// or removed in Dispose.
		/// </summary>
		static readonly string[] SaveFiles = { "Toolbar", "UserASMB", "RunTimeArgs" };
		/// <summary>
		/// The toolbar, assembly and argument files are written and read in Shift_JIS so that their
		/// Japanese entries round-trip unchanged.
		/// </summary>
		static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");
		/// <summary>
		/// Read when the instance is built, from the current folder, so that Dispose can undo
		/// whatever a test writes through WriteConfig.
		/// </summary>
		readonly byte[] config = File.ReadAllBytes("1Editor.xml");
		/// <summary>
		/// A null value marks a file that did not exist before the test, so Dispose deletes it
		/// instead of restoring it.
		/// </summary>
		readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();
		/// <summary>
		/// A GUID makes the folder unique to each test instance; it serves as auto-save folder, XDG
		/// folder and home of a missing DLL, and Dispose deletes it recursively.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), "option-" + Guid.NewGuid().ToString("N"));
		readonly frmFirstEditor main;
		readonly frmOption option;

		public OptionTests()
		{
			main = new frmFirstEditor();
			// The dialog takes the main form, so the main form is built first.
			option = new frmOption(main);
			Directory.CreateDirectory(ExeDir + "\\save");
			foreach (string name in SaveFiles)
			{
				string file = ExeDir + "\\save\\" + name;
				// Taken before the overwrites below, so the file's old content is kept.
				saved[name] = File.Exists(file) ? File.ReadAllBytes(file) : null;
			}
			// Three entries, with "-" as a separator; the toolbar tests count on this order, so
			// index 2 is 保存.
			File.WriteAllText(ExeDir + "\\save\\Toolbar", "開く\r\n-\r\n保存", ShiftJis);
			File.WriteAllText(ExeDir + "\\save\\UserASMB", "");
			File.WriteAllText(ExeDir + "\\save\\RunTimeArgs", "");
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			// Forms a test showed, such as the dialog in the first test, are disposed first,
			// before the dialog and the main form.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
			option.Dispose();
			main.Dispose();
			File.WriteAllBytes("1Editor.xml", config);
			foreach (string name in SaveFiles)
			{
				string file = ExeDir + "\\save\\" + name;
				if (saved[name] != null) File.WriteAllBytes(file, saved[name]);
				else File.Delete(file);
			}
			Directory.Delete(folder, true);
		}

		T Field<T>(string name)
		{
			// GetField returns null for a wrong name, so a misspelt field ends in a
			// NullReferenceException.
			return (T)typeof(frmOption).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(option);
		}

		void Call(string handler, object sender = null, EventArgs e = null)
		{
			// The handler gets the given sender (null by default) and EventArgs.Empty when no
			// event args are passed, matching the (sender, e) signature.
			typeof(frmOption).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(option, new object[] { sender, e ?? EventArgs.Empty });
		}

		void Open()
		{
			// Runs the load handler without showing the form, so the controls are filled without a
			// window.
			Call("frmOption_Load");
		}

		void SelectPage(string text)
		{
			TreeView tree = Field<TreeView>("treeView1");
			// Only second-level nodes are searched (the children of each root); Single throws when
			// no node, or more than one, has the text.
			tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == text);
		}

		static string[] Lines(string file)
		{
			// Empty entries are dropped, so "開く\r\n-\r\n保存\r\n" gives three items and not a
			// trailing "".
			return File.ReadAllText(file, ShiftJis).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
		}

		// Mono shows ColorDialog and MessageBox as forms of their own, run modally: a timer answers
		// each with OK, so that they do not stop the test. Returns the texts of the message boxes.
		static List<string> AnswerDialogs(Action action)
		{
			var shown = new List<string>();
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// Copied with ToArray because closing a form changes OpenForms while it is
				// enumerated.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					// Only message boxes have msgbox_text; a colour dialog is answered but adds no
					// text.
					FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text != null) shown.Add((string)text.GetValue(f));
					f.DialogResult = DialogResult.OK;
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				// Disposed even when the action throws, so the timer cannot answer dialogs in a
				// later test.
				timer.Dispose();
			}
			return shown;
		}

		[Fact]
		public void OpensOnTheSavedSettingsAndSwitchesPagesFromTheTree()
		{
			// Written before Show so that the load handler reads them.
			frmFirstEditor.WriteConfig("TabSize", "8", "FirstEditor");
			frmFirstEditor.WriteConfig("TabColor", Color.Red.ToArgb().ToString(), "FirstEditor");
			option.Show();

			Assert.Equal(8m, Field<NumericUpDown>("textTab").Value);
			Assert.Equal(Color.Red.ToArgb(), Field<Button>("btnTabColor").BackColor.ToArgb());
			Assert.True(Field<Panel>("pnlGeneralFontAndColor").Visible);

			SelectPage("ツールバー");
			Assert.False(Field<Panel>("pnlGeneralFontAndColor").Visible);
			Assert.True(Field<Panel>("pnlToolbarAndContextmenu").Visible);
			// The chosen list mirrors the seeded file, and the available list leaves out buttons
			// already chosen.
			Assert.Equal(new[] { "開く", "-", "保存" }, Field<ListBox>("listToolbar2").Items.Cast<string>());
			Assert.Contains("新規作成", Field<ListBox>("listToolbar").Items.Cast<string>());
			Assert.DoesNotContain("開く", Field<ListBox>("listToolbar").Items.Cast<string>());
		}

		[Fact]
		public void FontAndMarkColourAreSavedAndAppliedOnOk()
		{
			Open();
			Field<ComboBox>("combFont").Text = "Courier New";
			Field<ComboBox>("combFontSize").Text = "14";
			// The timer answers the dialog with OK, so the button takes this preset red.
			Field<ColorDialog>("colorDialog1").Color = Color.Red;
			AnswerDialogs(() => Call("btnTabColor_Click"));
			Assert.Equal(Color.Red.ToArgb(), Field<Button>("btnTabColor").BackColor.ToArgb());

			Call("btnOK_Click");

			Assert.Equal("Courier New", frmFirstEditor.ReadConfig("Name", "", "Font"));
			Assert.Equal("14", frmFirstEditor.ReadConfig("Size", "", "Font"));
			Assert.Equal(Color.Red.ToArgb().ToString(), frmFirstEditor.ReadConfig("TabColor", "", "FirstEditor"));
			Assert.Equal(14f, main.EditorComp.EditorFont.Size);
			Assert.Equal(Color.Red.ToArgb(), main.EditorComp.TabColor.ToArgb());
		}

		[Fact]
		public void LanguageElementColourAndStyleAreSavedAndShownInThePreview()
		{
			frmFirstEditor.WriteConfig("JColor", Color.Red.ToArgb().ToString(), "Keyword");
			frmFirstEditor.WriteConfig("JStyle", "Regular", "Keyword");
			Open();
			SelectPage("Java || J#");
			Field<ListBox>("listSyurui").SelectedIndex = 2;
			// Invoked directly with both arguments null, rather than through Call, which would put
			// EventArgs.Empty in place of the null event args.
			typeof(frmOption).GetMethod("listSyurui_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(option, new object[] { null, null });
			Assert.Equal(Color.Red.ToArgb(), Field<Label>("label42").BackColor.ToArgb());

			// The element's own colour dialog opens on black; OK takes it.
			AnswerDialogs(() => Call("btnColorForAllLang_Click"));
			Call("pictureBold_Click", Field<PictureBox>("pictureBold"));

			Dalvalor.LorlaTra.LorlaTra preview = Field<Dalvalor.LorlaTra.LorlaTra>("lorlaTra1");
			// The colour and the bold style reach the config, the preview and the main editor
			// without OK being pressed.
			Assert.Equal(Color.Black.ToArgb().ToString(), frmFirstEditor.ReadConfig("JColor", "", "Keyword"));
			Assert.Equal(Color.Black.ToArgb(), preview.JavaKeyWordColor.ToArgb());
			Assert.Equal(Color.Black.ToArgb(), main.EditorComp.JavaKeyWordColor.ToArgb());
			Assert.Equal("Bold", frmFirstEditor.ReadConfig("JStyle", "", "Keyword"));
			Assert.Equal(FontStyle.Bold, preview.JavaKeyWordStyle);
		}

		[Fact]
		public void CancelLeavesTheSettingsAsTheyWere()
		{
			Open();
			byte[] before = File.ReadAllBytes("1Editor.xml");
			int tab = main.EditorComp.TabSpace;
			// Picks whichever of 2 and 3 differs from the current value, so the cancel is sure to
			// have something to undo.
			Field<NumericUpDown>("textTab").Value = tab == 2 ? 3 : 2;
			Field<CheckBox>("checkBoxRuler").Checked = !Field<CheckBox>("checkBoxRuler").Checked;

			Call("btnCancel_Click");

			// The file must be byte for byte as it was after loading.
			Assert.Equal(before, File.ReadAllBytes("1Editor.xml"));
			Assert.Equal(tab, main.EditorComp.TabSpace);
		}

		[Fact]
		public void ToolbarBuilderSavesTheButtonsAndRebuildsTheMainToolbar()
		{
			// Turned on before the dialog loads, so that saving is expected to rebuild the main
			// toolbar.
			frmFirstEditor.WriteConfig("ToolBar", "1", "FirstEditor");
			Open();
			SelectPage("ツールバー");
			ListBox all = Field<ListBox>("listToolbar");
			ListBox chosen = Field<ListBox>("listToolbar2");

			all.SelectedIndex = all.Items.IndexOf("新規作成");
			chosen.SelectedIndex = 2;
			Call("btnAddToolButton_Click");          // 開く - 保存 新規作成
			Call("btnUp_Click");                     // 開く - 新規作成 保存
			chosen.SelectedIndex = 1;
			Call("btnDeleteToolBarButton_Click");    // 開く 新規作成 保存
			chosen.SelectedIndex = 0;
			Call("btnAddDeleteSeperetor_Click");     // 開く - 新規作成 保存
			Call("btnDown_Click");                   // 開く 新規作成 - 保存
			// Saving shows exactly one message box, and its text is checked.
			Assert.Equal(new[] { "設定しました" }, AnswerDialogs(() => Call("btnSaveToolbar_Click")));

			string[] expected = { "開く", "新規作成", "-", "保存" };
			Assert.Equal(expected, Lines(ExeDir + "\\save\\Toolbar"));
			Assert.DoesNotContain("新規作成", all.Items.Cast<string>());
			// Separators are compared as "-", and other buttons by their Tag, so the main toolbar
			// can be checked against the same list as the file.
			Assert.Equal(expected, main.toolBar1.Buttons.Cast<ToolBarButton>()
				.Select(b => b.Style == ToolBarButtonStyle.Separator ? "-" : b.Tag.ToString()));
		}

		// Up keeps the moved entry selected (Mono leaves the selection where it was on an insert),
		// so a second Up moves the same entry again.
		[Fact]
		public void UpTwiceMovesTheThirdToolbarEntryToTheTopSelected()
		{
			Open();
			SelectPage("ツールバー");
			ListBox chosen = Field<ListBox>("listToolbar2");
			// Trace: [開く, -, 保存] with 2 selected; Up gives [開く, 保存, -] with 1 selected; a second
			// Up gives [保存, 開く, -] with 0 selected.
			chosen.SelectedIndex = 2;
			Call("btnUp_Click");
			Call("btnUp_Click");
			Assert.Equal(new[] { "保存", "開く", "-" }, chosen.Items.Cast<string>());
			Assert.Equal(0, chosen.SelectedIndex);
		}

		[Fact]
		public void MacroAssembliesAndArgumentsAreSavedOnOk()
		{
			string assembly = typeof(OptionTests).Assembly.Location;
			Open();
			Field<TextBox>("txtASMB").Text = Path.Combine(folder, "missing.dll");
			// A path to a file that does not exist is refused with a message, and nothing is added
			// to the list.
			Assert.Equal(new[] { "ファイルは有効ではありません" }, AnswerDialogs(() => Call("btnAddMacroLib_Click")));
			Field<TextBox>("txtASMB").Text = assembly;
			Call("btnAddMacroLib_Click");
			Field<TextBox>("txtParam").Text = "-a";
			Call("btnAddParam_Click");
			Field<TextBox>("txtParam").Text = "-b";
			Call("btnAddParam_Click");
			Field<ListBox>("listParam").SelectedIndex = 0;
			// Removes "-a", leaving only "-b" to be saved.
			Call("btnDeleteParam_Click");

			Call("btnOK_Click");

			Assert.Equal(new[] { assembly }, Lines(ExeDir + "\\save\\UserASMB"));
			Assert.Equal(new[] { "-b" }, Lines(ExeDir + "\\save\\RunTimeArgs"));
		}

		[Fact]
		public void AutoSaveSettingsAreSavedAndSetTheMainFormsTimer()
		{
			Open();
			// A click sets CheckState, which raises CheckStateChanged (under Mono, Checked does not).
			CheckBox autoSave = Field<CheckBox>("cbAutoSave");
			// Unchecking disables the panel of auto-save options, and checking enables it again.
			autoSave.CheckState = CheckState.Unchecked;
			Assert.False(Field<Panel>("panel3").Enabled);
			autoSave.CheckState = CheckState.Checked;
			Assert.True(Field<Panel>("panel3").Enabled);
			Field<RadioButton>("radioAutoSaveCustom").Checked = true;
			Field<TextBox>("txtAutoSaveDir").Text = folder;
			// Saved in milliseconds: 5 × 60 × 1000 = 300000, the same value the main form's timer
			// takes.
			Field<NumericUpDown>("ARGBInterval").Value = 5;

			Call("btnOK_Click");

			Assert.Equal("1", frmFirstEditor.ReadConfig("Yes", "", "AutoSave"));
			Assert.Equal("0", frmFirstEditor.ReadConfig("SameFolder", "", "AutoSave"));
			Assert.Equal(folder, frmFirstEditor.ReadConfig("Custom", "", "AutoSave"));
			Assert.Equal("300000", frmFirstEditor.ReadConfig("Interval", "", "AutoSave"));
			Assert.True(main.timer2.Enabled);
			Assert.Equal(300000, main.timer2.Interval);
		}

		[Fact]
		public void AssociationSetsTheOpenCommandOfEachCheckedExtension()
		{
			// An empty command key is made first for the handler to fill; Close releases the
			// handle at once.
			Registry.ClassesRoot.CreateSubKey("jslfile\\shell\\open\\command").Close();
			try
			{
				Open();
				CheckedListBox extensions = Field<CheckedListBox>("lstExtenson");
				extensions.SetItemChecked(extensions.Items.IndexOf(".jsl"), true);

				Field<TextBox>("txtExtenson").Text = "mp3";
				// "mp3" is refused, and the checked .jsl is left without a command, since the
				// default value stays null.
				Assert.Equal(new[] { "不正な拡張子です" }, AnswerDialogs(() => Call("btnAssoc_Click")));
				using (RegistryKey command = Registry.ClassesRoot.OpenSubKey("jslfile\\shell\\open\\command"))
				{
					Assert.Null(command.GetValue(""));
				}

				Field<TextBox>("txtExtenson").Text = "";
				// With the text field empty, the association runs for the checked extensions.
				Call("btnAssoc_Click");
				using (RegistryKey command = Registry.ClassesRoot.OpenSubKey("jslfile\\shell\\open\\command"))
				{
					// The open command is the quoted executable path followed by "%1" for the
					// file.
					Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", command.GetValue(""));
				}
			}
			finally
			{
				// Removes the whole jslfile tree, including the command key made above.
				Registry.ClassesRoot.DeleteSubKeyTree("jslfile");
			}
		}

		[Fact]
		public void DesktopAndQuickLaunchShortcutsStartTheExecutable()
		{
			// Both variables are kept so that the finally block can restore them.
			string desktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
			string appData = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			// Mono takes these folders from the XDG variables.
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", folder);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
			try
			{
				// The Quick Launch folder must exist under the config folder before the handler
				// writes its link there.
				Directory.CreateDirectory(folder + "\\Microsoft\\Internet Explorer\\Quick Launch");
				Assert.Equal(new[] { "登録しました" }, AnswerDialogs(() => Call("btnDesktop_Click")));
				Assert.Equal(new[] { "登録しました" }, AnswerDialogs(() => Call("btnQuickLaunch_Click")));

				string exec = "Exec=\"" + Application.ExecutablePath + "\"";
				// Each link is checked for an Exec line that starts the executable.
				Assert.Contains(exec, File.ReadAllText(folder + "\\1Editor.lnk"));
				Assert.Contains(exec, File.ReadAllText(folder + "\\Microsoft\\Internet Explorer\\Quick Launch\\1Editor.lnk"));
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
			}
		}

		[Fact]
		public void TrayHelperStartsAndIsLinkedAtLoginUntilTurnedOff()
		{
			// The stand-in 1EditorTray.exe comes with the build; the handler starts it beside the
			// executable.
			string tray = ExeDir + "\\1EditorTray.exe";
			// True only when the test copies the file itself, so the finally block removes only
			// what it placed.
			bool placed = !File.Exists(tray);
			if (placed) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "1EditorTray.exe"), tray);
			string link = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\1EditorTray.lnk";
			try
			{
				Assert.Equal(new[] { "有効にしました" }, AnswerDialogs(() => Call("buttonEnableTray_Click")));
				Assert.Contains("Exec=\"" + tray + "\"", File.ReadAllText(link));

				AnswerDialogs(() => Call("buttonDisableTray_Click"));
				// Turning the helper off deletes its link from the Startup folder.
				Assert.False(File.Exists(link));
			}
			finally
			{
				if (placed) File.Delete(tray);
				// Removes a link left behind when an assertion fails before the helper is turned
				// off.
				if (File.Exists(link)) File.Delete(link);
			}
		}
	}
}
