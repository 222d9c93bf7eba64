/*
 * Drives the editor's main form through reflection in xunit facts: each fact builds a fresh form,
 * reaches its private fields, menu Popup handlers, toolbar clicks and event handlers by name, and
 * checks the editor control, status bar, clipboard and files on disk. The RecentFiles list beside
 * the executable and a temp folder per instance are the shared state. The constructor saves and
 * empties the list, and Dispose restores or deletes it and removes the folder, so no fact sees
 * another's history. Modal message boxes and file dialogs block the calling thread, so Answer runs
 * a timer whose ticks close them while the action runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Dalvalor.LorlaTra;
using Xunit;

namespace Dalvalor.Tests
{
	// The main form, created without showing it; each job is driven from its menu item
	// (PerformClick, or the Popup the menu raises), its toolbar button or its handler. ReadConfig
	// finds 1Editor.xml in the current folder; save\RecentFiles lies beside
	// Application.ExecutablePath (the test host's), with backslashes that MONO_IOMAP=all maps.
	// Message boxes and file dialogs are answered by a timer.
	public class MainFormTests : IDisposable
	{
		static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
		static readonly string Recent = ExeDir + "\\save\\RecentFiles";
		/// <summary>
		/// Every reflective lookup here uses these flags, so only non-public instance members are
		/// found; a name that misses makes GetField or GetMethod return null and the next call
		/// throw NullReferenceException.
		/// </summary>
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		/// <summary>
		/// Bytes of RecentFiles as they were before the fact, or null when the file did not exist;
		/// Dispose uses the null to choose between restoring and deleting.
		/// </summary>
		readonly byte[] recent;
		/// <summary>
		/// xunit makes one instance per fact, so each fact gets its own folder, named with a GUID
		/// in 32-hex N form so runs do not collide.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), "main-" + Guid.NewGuid().ToString("N"));
		readonly frmFirstEditor main;

		public MainFormTests()
		{
			// The save folder must exist before the write below, or WriteAllText throws
			// DirectoryNotFoundException.
			Directory.CreateDirectory(ExeDir + "\\save");
			recent = File.Exists(Recent) ? File.ReadAllBytes(Recent) : null;
			// The list is emptied before the form is constructed, so each fact starts with no
			// recent files.
			File.WriteAllText(Recent, "");
			Directory.CreateDirectory(folder);
			// Built only after the save folder, the emptied list and the temp folder exist, since
			// the dialogs are pointed at that folder next.
			main = new frmFirstEditor();
			// Mono's file dialogs start in the folder they were last in (or Desktop), which may be
			// gone; a missing one stops them with a message.
			Get<OpenFileDialog>("openFileDialog1").InitialDirectory = folder;
			Get<SaveFileDialog>("saveFileDialog1").InitialDirectory = folder;
		}

		public void Dispose()
		{
			// Closes forms the facts left open, such as the Find window; ToArray copies the
			// collection first because disposing a form removes it from OpenForms.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
			main.Dispose();
			// Restores the list byte for byte, or deletes it when none existed before.
			if (recent != null) File.WriteAllBytes(Recent, recent);
			else File.Delete(Recent);
			// The recursive delete also takes the backups and any AutoSave subfolder the facts
			// created.
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// The form's editor control; the facts read and set text, caret, selection and options
		/// through it.
		/// </summary>
		Dalvalor.LorlaTra.LorlaTra Editor { get { return main.EditorComp; } }

		/// <summary>
		/// Reads a private field of the form by name and casts it; a wrong name gives a
		/// NullReferenceException, a wrong T an InvalidCastException.
		/// </summary>
		T Get<T>(string field)
		{
			return (T)typeof(frmFirstEditor).GetField(field, Private).GetValue(main);
		}

		void Click(string item)
		{
			// PerformClick raises the item's Click event, so the form's handler runs as from the
			// menu without the menu being shown.
			Get<MenuItem>(item).PerformClick();
		}

		/// <summary>
		/// A menu raises Popup only when it opens on screen; invoking the protected OnPopup raises
		/// the event, so the form's handler can refresh Enabled, Checked and generated items before
		/// the assertions read them.
		/// </summary>
		void Popup(string menu)
		{
			object m = typeof(frmFirstEditor).GetField(menu, Private).GetValue(main);
			// The method is looked up on the runtime type of whatever menu object the field holds.
			m.GetType().GetMethod("OnPopup", Private).Invoke(m, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// ToolBar raises ButtonClick only on a real click; OnButtonClick with args naming the
		/// button raises it, so the form's handler dispatches on that button. toolBar1 is passed
		/// for buttons on the visible toolbar.
		/// </summary>
		void Press(string button, string toolBar = "toolBarDumy")
		{
			typeof(ToolBar).GetMethod("OnButtonClick", Private).Invoke(Get<ToolBar>(toolBar),
				new object[] { new ToolBarButtonClickEventArgs(Get<ToolBarButton>(button)) });
		}

		void Handler(string name, params object[] args)
		{
			// Calls a private form method directly, for events that cannot be raised from outside,
			// such as Closing or the editor's drop and read events; args must match its parameters
			// or Invoke throws.
			typeof(frmFirstEditor).GetMethod(name, Private).Invoke(main, args);
		}

		string Panel(int i)
		{
			// Panel indexes checked below: 0 begins with the caret line, 2 names the encoding, 3
			// the new line kind.
			return Get<StatusBar>("statusBar1").Panels[i].Text;
		}

		// The form is never shown, so Control.Visible reads false; this is the control's own flag
		// (Mono's field).
		static bool Shown(Control c)
		{
			return (bool)typeof(Control).GetField("is_visible", Private).GetValue(c);
		}

		string NewFile(string name, string text)
		{
			string path = Path.Combine(folder, name);
			// The contents written here are ASCII, so Shift_JIS gives the same bytes as plain
			// ASCII.
			File.WriteAllText(path, text, Encoding.GetEncoding("Shift_JIS"));
			return path;
		}

		// While the action runs, message boxes get the answer, and the form's file dialogs get the
		// file name and their OK button. Returns the last message.
		string Answer(DialogResult answer, Action action, string file = null)
		{
			string shown = null;
			// A WinForms timer ticks from the message loop, and ShowDialog runs its own loop, so
			// ticks keep arriving while a box or dialog blocks the action.
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// Only modal forms are answered, so the non-modal Find window is left alone;
				// ToArray copies because closing a form changes OpenForms.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					// A modal form that belongs to one of the form's two file dialogs is matched
					// through ShownDialogs.FormOf; any other modal form is taken as a message box.
					FileDialog dialog = new FileDialog[] { Get<OpenFileDialog>("openFileDialog1"), Get<SaveFileDialog>("saveFileDialog1") }
						.FirstOrDefault(d => ShownDialogs.FormOf(d) == f);
					if (dialog == null)
					{
						// The null-conditional lets a modal form without msgbox_text through, and
						// the ?? keeps the earlier text, so the result is the last message seen.
						shown = (string)f.GetType().GetField("msgbox_text", Private)?.GetValue(f) ?? shown;
						// Setting DialogResult closes the modal form, and the code that showed it
						// receives answer.
						f.DialogResult = answer;
						continue;
					}
					// The file argument is null when the caller passed none.
					ShownDialogs.ChooseFile(dialog, file);
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Dispose(); }
			// Null when no message box appeared.
			return shown;
		}

		[Fact]
		public void FileMenuOpensSavesAndSavesAs()
		{
			string a = NewFile("a.cs", "class A {}");
			// The list keeps as many files as the settings say (RecentFiles, 10 in 1Editor.xml).
			string[] old = Enumerable.Range(0, 12).Select(i => "old" + i).ToArray();
			// Twelve old entries, more than the ten kept, so trimming shows: after opening a the
			// list is a then old0 to old8.
			File.WriteAllLines(Recent, old);
			// Any message box raised during the open is answered No; a is the name handed to the
			// open dialog.
			Answer(DialogResult.No, () => Click("mnuOpen"), a);
			Assert.Equal("class A {}", Editor.Text);
			Assert.Equal(Syntaxtype.CSharp, Editor.Syntax);
			Assert.StartsWith(a, main.Text);
			Assert.Equal(new[] { a }.Concat(old.Take(9)), File.ReadAllLines(Recent));

			Editor.Text = "class B {}";
			// The file already has a name, so Save writes in place with no dialog and needs no
			// Answer wrapper.
			Click("mnuSave");
			Assert.Equal("class B {}", File.ReadAllText(a));

			string b = Path.Combine(folder, "b.cs");
			Answer(DialogResult.No, () => Click("mnuSaveAs"), b);
			Assert.Equal(b, Editor.FileName);
			Assert.Equal("class B {}", File.ReadAllText(b));
			// Save As puts b first and a second, so only eight old entries remain to make ten.
			Assert.Equal(new[] { b, a }.Concat(old.Take(8)), File.ReadAllLines(Recent));

			// A 300-character name is longer than one file name may be, so the write fails and the
			// message box is caught.
			string shown = Answer(DialogResult.OK, () => Click("mnuSaveAs"), Path.Combine(folder, new string('x', 300)));
			Assert.Equal("ファイルを保存できませんでした", shown);
		}

		[Fact]
		public void ClosingWithUnsavedChangesStaysOpenWhenTheSaveFails()
		{
			Editor.Text = "changed";
			// The folder gone is never created, so a save to this path fails.
			Editor.FileName = Path.Combine(folder, "gone", "a.txt");
			var closing = new System.ComponentModel.CancelEventArgs();
			// Yes answers the save-on-close question; the failed save's message is the last one
			// shown.
			Assert.Equal("ファイルを保存できませんでした", Answer(DialogResult.Yes, () => Handler("frmFirstEditor_Closing", main, closing)));
			// Cancel set means the form stays open.
			Assert.True(closing.Cancel);
			Assert.Equal("changed", Editor.Text);
		}

		[Fact]
		public void NewFileOffersToSaveThenStartsEmpty()
		{
			// A save that fails says so, and the text stays.
			Editor.Text = "changed";
			// Yes chooses to save; any save dialog gets the over-long name, so the write fails.
			Assert.Equal("ファイルを保存できませんでした", Answer(DialogResult.Yes, () => Press("tbbNew"), Path.Combine(folder, new string('x', 300))));
			Assert.Equal("changed", Editor.Text);

			// Read-only is switched on first to show that New turns it off, as the last assertion
			// checks.
			Click("mnuReadOnly");
			// No declines saving the change, so the text is dropped.
			Answer(DialogResult.No, () => Press("tbbNew"));
			Assert.Equal("", Editor.Text);
			Assert.Equal("", Editor.FileName);
			Assert.StartsWith("無題", main.Text);
			Assert.False(Get<ToolBarButton>("tbbReadOnly").Pushed);
		}

		[Fact]
		public void RecentFilesReopenAFileAndAreCleared()
		{
			string a = NewFile("a.txt", "a"), b = NewFile("b.txt", "b");
			// Joined with CRLF, the list holds a then b.
			File.WriteAllText(Recent, a + "\r\n" + b);

			// The reopen submenu is filled by the File menu's Popup handler, so it is raised
			// before the items are read.
			Popup("mnuFile");
			MenuItem reopen = Get<MenuItem>("mnuReopen");
			Assert.Equal(new[] { a, b, "-", "履歴クリア(&C)" }, reopen.MenuItems.Cast<MenuItem>().Select(m => m.Text));
			// Index 1 is b; reopening it moves it to the top of the list.
			reopen.MenuItems[1].PerformClick();
			Assert.Equal("b", Editor.Text);
			Assert.Equal(new[] { b, a }, File.ReadAllLines(Recent));

			// A failed save offered before the other file is opened keeps the changes.
			Editor.Text = "changed";
			Editor.FileName = Path.Combine(folder, "gone", "b.txt");
			// Index 1 is now a; Yes accepts the save offer, the save to the missing folder fails,
			// and this path shows its own shorter message.
			Assert.Equal("保存できませんでした", Answer(DialogResult.Yes, () => reopen.MenuItems[1].PerformClick()));
			Assert.Equal("changed", Editor.Text);
			// With no file name the save goes through the dialog, which gets the over-long name.
			Editor.FileName = "";
			Assert.Equal("保存できませんでした", Answer(DialogResult.Yes, () => reopen.MenuItems[1].PerformClick(), Path.Combine(folder, new string('x', 300))));
			Assert.Equal("changed", Editor.Text);

			Popup("mnuFile");
			// Index 3 is the clear item after two entries and the separator; Yes confirms it.
			Answer(DialogResult.Yes, () => reopen.MenuItems[3].PerformClick());
			Popup("mnuFile");
			// With the list cleared, the next Popup disables the reopen item.
			Assert.False(reopen.Enabled);
		}

		[Fact]
		public void DroppedFileIsRecordedAndPicksItsSyntax()
		{
			string path = NewFile("drop.py", "print(1)");
			// The drop events are raised by hand around the open: before, set the name, open,
			// after.
			Handler("lorlaTra1_BeforeFileDroped", Editor, new BeforeFileDropedEventArgs(new[] { path }));
			Editor.FileName = path;
			Editor.OpenFile(false, "");
			Handler("lorlaTra1_AfterFileDroped", Editor, new AfterFileDropedEventArgs(path));
			Assert.Equal(Syntaxtype.Python, Editor.Syntax);
			// Only the dropped path, since the constructor emptied the list.
			Assert.Equal(new[] { path }, File.ReadAllLines(Recent));
			Assert.StartsWith(path, main.Text);
		}

		[Fact]
		public void EditMenuPastesUndoesRedoesCutsAndCopies()
		{
			Clipboard.SetText("!");
			Editor.Text = "one";
			// Lines count from 1 and columns from 0: JumpTo(1, 3) puts the caret after one, and
			// SelectText(1, 3, 1, 4) below picks the fourth character.
			Editor.JumpTo(1, 3);
			Click("mnuPaste");
			Assert.Equal("one!", Editor.Text);
			Click("mnuUndo");
			Assert.Equal("one", Editor.Text);
			// Redo from the toolbar undoes the menu's undo.
			Press("tbbRedo");
			Assert.Equal("one!", Editor.Text);

			Click("mnuSelectAll");
			Assert.Equal("one!", Editor.SelectedText);
			Click("mnuCopy");
			Assert.Equal("one!", Clipboard.GetText());
			Editor.SelectText(1, 3, 1, 4);
			// The context menu's Cut removes the selection and puts it on the clipboard.
			Click("ctxCut");
			Assert.Equal("one", Editor.Text);
			Assert.Equal("!", Clipboard.GetText());
		}

		// On an empty clipboard (Mono's GetDataObject gives null there) both menus open with Paste
		// disabled; with text on it Paste is enabled.
		[Fact]
		public void EditAndContextMenusEnablePasteOnlyWithTextOnTheClipboard()
		{
			Clipboard.Clear();
			Popup("mnuEdit");
			Popup("ctxEditor");
			Assert.False(Get<MenuItem>("mnuPaste").Enabled);
			Assert.False(Get<MenuItem>("ctxPaste").Enabled);
			Clipboard.SetText("x");
			Popup("mnuEdit");
			Popup("ctxEditor");
			Assert.True(Get<MenuItem>("mnuPaste").Enabled);
			Assert.True(Get<MenuItem>("ctxPaste").Enabled);
		}

		[Fact]
		public void AppendCutAndCopyAddToTheClipboard()
		{
			Clipboard.SetText("first");
			Editor.Text = "abc";
			Editor.SelectText(1, 0, 1, 1);
			Click("mnuAppendCopy");
			// Append copy adds CRLF and the selection to the text already on the clipboard.
			Assert.Equal("first\r\na", Clipboard.GetText());
			// Columns 1 to 3 select bc, which append cut adds and removes.
			Editor.SelectText(1, 1, 1, 3);
			Click("ctxToolAppendCut");
			Assert.Equal("first\r\na\r\nbc", Clipboard.GetText());
			Assert.Equal("a", Editor.Text);
		}

		// LoadToolBar runs at start-up and again when Options saves the toolbar: the visible
		// toolbar shows the saved buttons both times, and a button pressed there does its job.
		[Fact]
		public void TheVisibleToolbarComesBackWholeEachTimeItIsLoaded()
		{
			// The toolbar layout file, saved and restored around the fact as RecentFiles is.
			string toolbar = ExeDir + "\\save\\Toolbar";
			byte[] saved = File.Exists(toolbar) ? File.ReadAllBytes(toolbar) : null;
			// Each line names a button by its Tag text, and a dash stands for a separator.
			File.WriteAllText(toolbar, "全選択\r\n-\r\n行削除", Encoding.GetEncoding("Shift_JIS"));
			try
			{
				// Loaded twice: a second load must replace the buttons rather than add to them, so
				// exactly three remain.
				for (int load = 0; load < 2; load++)
				{
					main.LoadToolBar();
					Assert.Equal(new[] { "全選択", "-", "行削除" }, main.toolBar1.Buttons.Cast<ToolBarButton>()
						.Select(b => b.Style == ToolBarButtonStyle.Separator ? "-" : b.Tag.ToString()));
				}
				Editor.Text = "abc";
				// Pressed on toolBar1, where the loaded layout placed the select-all button.
				Press("tbbSelectAll", "toolBar1");
				Assert.Equal("abc", Editor.SelectedText);
			}
			finally
			{
				if (saved != null) File.WriteAllBytes(toolbar, saved);
				else File.Delete(toolbar);
			}
		}

		[Fact]
		public void LinesAreDuplicatedAndDeleted()
		{
			Editor.Text = "a\r\nb\r\nc";
			Editor.JumpTo(2, 0);
			Click("mnuDuplicateLine");
			Assert.Equal("a\r\nb\r\nb\r\nc", Editor.Text);
			Editor.JumpTo(1, 0);
			Press("tbbDeleteLine");
			Assert.Equal("b\r\nb\r\nc", Editor.Text);
		}

		[Fact]
		public void ReadOnlyTogglesFromMenuAndToolbar()
		{
			// Menu and button share the state: one click sets read-only, pushes the button and
			// changes the menu text, and pressing the button undoes all three.
			Click("mnuReadOnly");
			Assert.True(Editor.ReadOnly);
			Assert.True(Get<ToolBarButton>("tbbReadOnly").Pushed);
			Assert.Equal("書き込み可能にする(&O)", Get<MenuItem>("mnuReadOnly").Text);
			Press("tbbReadOnly");
			Assert.False(Editor.ReadOnly);
			Assert.False(Get<ToolBarButton>("tbbReadOnly").Pushed);
		}

		[Fact]
		public void QuoteCopyPrefixesEachSelectedLine()
		{
			Clipboard.SetText("x");
			Editor.Text = "a\r\nb";
			Editor.SelectAll();
			// With a selection present, Popup leaves quote copy enabled.
			Popup("ctxEditor");
			Assert.True(Get<MenuItem>("ctxQuoteCopy").Enabled);
			Click("ctxQuoteCopy");
			// Each line gets a "> " prefix and the lines stay joined by CRLF.
			Assert.Equal("> a\r\n> b", Clipboard.GetText());
		}

		[Fact]
		public void BookmarksToggleAndLeadToThePreviousAndNextOne()
		{
			Editor.Text = "1\r\n2\r\n3\r\n4";
			Editor.JumpTo(4, 0);
			Click("mnuBookmarkToggle");
			Editor.JumpTo(2, 0);
			Press("tbbBookmark");
			Click("mnuBookmarkNext");
			Assert.Equal(4, Editor.CurrentLine);
			Press("tbbBookmarkPrev");
			Assert.Equal(2, Editor.CurrentLine);
			Click("mnuBookmarkToggle");
			Assert.Equal(new[] { 4 }, Editor.BookmarkList);
			Click("mnuBookmarkClear");
			Assert.Empty(Editor.BookmarkList);
		}

		[Fact]
		public void CommentIndentAndNumberingChangeTheSelectedLines()
		{
			// With C# syntax the comment marker is //, as the next assertion shows.
			Editor.Syntax = Syntaxtype.CSharp;
			Editor.Text = "a\r\nb";
			Editor.SelectAll();
			Click("mnuCommentSelection");
			Assert.Equal("//a\r\n//b", Editor.Text);
			// Each command works on the selection, so the text is selected again before every
			// step.
			Editor.SelectAll();
			Press("tbbUncomment");
			Assert.Equal("a\r\nb", Editor.Text);
			Editor.SelectAll();
			Click("mnuIndentSelection");
			Assert.Equal("\ta\r\n\tb", Editor.Text);
			Editor.SelectAll();
			Click("mnuUnindentSelection");
			Assert.Equal("a\r\nb", Editor.Text);
			Editor.SelectAll();
			Click("mnuNumbering");
			// Numbering prefixes 1. and 2. in line order.
			Assert.Equal("1.a\r\n2.b", Editor.Text);
		}

		[Fact]
		public void ConvertAndSortWorkOnTheSelection()
		{
			Editor.Text = "b a";
			Editor.SelectAll();
			Click("mnuConvertUpper");
			Assert.Equal("B A", Editor.Text);
			Editor.SelectAll();
			Click("ctxToolLower");
			Assert.Equal("b a", Editor.Text);
			Editor.SelectAll();
			Click("mnuConvertZenkaku");
			// Zenkaku turns each ASCII letter and the space into its full-width form; Hankaku
			// turns them back.
			Assert.Equal("ｂ　ａ", Editor.Text);
			Editor.SelectAll();
			Click("mnuConvertHankaku");
			Assert.Equal("b a", Editor.Text);

			Editor.Text = "cab";
			Editor.SelectAll();
			// On a single line sorting orders the characters: cab becomes abc, then cba.
			Click("mnuSortAscending");
			Assert.Equal("abc", Editor.Text);
			Editor.SelectAll();
			Click("mnuSortDescending");
			Assert.Equal("cba", Editor.Text);
		}

		[Fact]
		public void EncodingAndNewLineAreChosenShownAndReadAgain()
		{
			Click("mnuCodeUtf8");
			Assert.Equal(EncodingKind.UNICODE_UTF8, Editor.Encoding);
			Assert.Equal("UTF-8", Panel(2));
			// Popup marks the chosen encoding and clears the other items.
			Popup("mnuCharCode");
			Assert.True(Get<MenuItem>("mnuCodeUtf8").Checked);
			Assert.False(Get<MenuItem>("mnuCodeShiftJis").Checked);

			Click("mnuNewLineLf");
			Assert.Equal(NewLineKind.LF, Editor.NewLine);
			Assert.Equal("LF", Panel(3));
			Popup("mnuNewLineCode");
			Assert.True(Get<MenuItem>("mnuNewLineLf").Checked);

			string path = Path.Combine(folder, "u.txt");
			// UTF-8 without a byte order mark, so no BOM reveals the encoding.
			File.WriteAllText(path, "日本", new UTF8Encoding(false));
			Assert.True(main.LoadFile(path));
			// Yes confirms reading the file again in the chosen encoding; read as Shift_JIS the
			// UTF-8 bytes do not give back the text.
			Answer(DialogResult.Yes, () => Click("mnuCodeShiftJis"));
			Assert.NotEqual("日本", Editor.Text);
			Answer(DialogResult.Yes, () => Click("mnuCodeUtf8"));
			Assert.Equal("日本", Editor.Text);
		}

		[Fact]
		public void FindNextPreviousTopAndBottom()
		{
			Editor.Text = "x\r\nab\r\nab\r\ny";
			// Find opens a window owned by the form; Dispose closes it.
			Click("mnuFind");
			Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Owner == main);
			Editor.JumpTo(1, 0);
			Editor.Find("ab", FindOption.None);
			Assert.Equal(2, Editor.CurrentLine);
			Click("mnuFindNext");
			Assert.Equal(3, Editor.CurrentLine);
			Click("mnuGotoEnd");
			Assert.Equal(4, Editor.CurrentLine);
			Click("mnuFindPrev");
			Assert.Equal(3, Editor.CurrentLine);
			Click("mnuGotoTop");
			Assert.Equal(1, Editor.CurrentLine);
		}

		[Fact]
		public void ViewMenuTogglesMarksBarsAndHighlight()
		{
			// Each option starts off, so one click turns every one on.
			foreach (string item in new[] { "mnuTabMark", "mnuNewLineMark", "mnuEofMark", "mnuSpaceMark", "mnuZenkakuMark", "mnuShowRuler", "mnuShowLeftbar" })
				Click(item);
			Assert.True(Editor.TabMark && Editor.NewLineMark && Editor.EOFMark && Editor.SpaceMark && Editor.ZenkakuMark);
			Assert.True(Editor.ShowRuler && Editor.ShowLeftbar);
			Popup("mnuView");
			Assert.True(Get<MenuItem>("mnuZenkakuMark").Checked && Get<MenuItem>("mnuShowLeftbar").Checked);
			Click("mnuTabMark");
			Assert.False(Editor.TabMark);

			StatusBar status = Get<StatusBar>("statusBar1");
			// Hidden first, so the menu click must turn it on again.
			status.Visible = false;
			Click("mnuShowStatusBar");
			Click("mnuShowToolBar");
			Assert.True(Shown(status));
			Assert.True(Shown(main.toolBar1));

			Click("mnuHighlightUnderline");
			Assert.Equal(HighlightStyle.UnderLine, Editor.HighLight);
			// The context item sets the same highlight property the menu does.
			Click("ctxToolHighlightNone");
			Assert.Equal(HighlightStyle.None, Editor.HighLight);
			Popup("mnuHighlight");
			Assert.True(Get<MenuItem>("mnuHighlightNone").Checked);
		}

		[Fact]
		public void EachSyntaxItemSetsItsSyntaxAndIsMarked()
		{
			var items = new Dictionary<string, Syntaxtype> {
				{ "mnuSyntaxJava", Syntaxtype.Java }, { "mnuSyntaxSqlServer", Syntaxtype.SQLServerSQL },
				{ "mnuSyntaxOracle", Syntaxtype.OracleSQL }, { "mnuSyntaxDb2", Syntaxtype.DB2 },
				{ "mnuSyntaxPostgre", Syntaxtype.PostgreSQL }, { "mnuSyntaxCSharp", Syntaxtype.CSharp },
				{ "mnuSyntaxCpp", Syntaxtype.CPlus }, { "mnuSyntaxC", Syntaxtype.C }, { "mnuSyntaxDelphi", Syntaxtype.Delphi },
				{ "mnuSyntaxVB", Syntaxtype.VisualBasic }, { "mnuSyntaxCobol", Syntaxtype.Cobol },
				{ "mnuSyntaxJavaScript", Syntaxtype.JavaScript }, { "mnuSyntaxPerl", Syntaxtype.Perl },
				{ "mnuSyntaxRuby", Syntaxtype.Ruby }, { "mnuSyntaxPython", Syntaxtype.Python }, { "mnuSyntaxHtml", Syntaxtype.HTML },
				{ "mnuSyntaxXml", Syntaxtype.XML }, { "mnuSyntaxVBScript", Syntaxtype.VBScript }, { "mnuSyntaxBat", Syntaxtype.Bat },
				{ "mnuSyntaxJsp", Syntaxtype.JavaServerPages }, { "mnuSyntaxNone", Syntaxtype.None } };
			// For each item the click sets the syntax, and after Popup exactly that item of the
			// submenu is checked.
			foreach (var item in items)
			{
				Click(item.Key);
				Assert.Equal(item.Value, Editor.Syntax);
				Popup("mnuSyntax");
				Assert.True(Get<MenuItem>(item.Key).Checked, item.Key);
				Assert.Equal(1, Get<MenuItem>("mnuSyntax").MenuItems.Cast<MenuItem>().Count(m => m.Checked));
			}
			// The toolbar's drop-down marks the same one, and the colours come from 1Editor.xml.
			Click("ctxSyntaxJava");
			Popup("ctxToolSyntax");
			Assert.True(Get<MenuItem>("ctxSyntaxJava").Checked);
			// The keyword colour in the settings is the ARGB integer written as decimal text.
			Assert.Equal(frmFirstEditor.ReadConfig("JColor", "", "Keyword"), Editor.JavaKeyWordColor.ToArgb().ToString());
		}

		[Fact]
		public void TheFileExtensionChoosesTheSyntax()
		{
			var kinds = new Dictionary<string, Syntaxtype> {
				{ ".java", Syntaxtype.Java }, { ".cs", Syntaxtype.CSharp }, { ".c", Syntaxtype.C }, { ".h", Syntaxtype.CPlus },
				{ ".bas", Syntaxtype.VisualBasic }, { ".pas", Syntaxtype.Delphi }, { ".htm", Syntaxtype.HTML }, { ".xml", Syntaxtype.XML },
				{ ".vbs", Syntaxtype.VBScript }, { ".js", Syntaxtype.JavaScript }, { ".jsp", Syntaxtype.JavaServerPages },
				{ ".bat", Syntaxtype.Bat }, { ".pl", Syntaxtype.Perl }, { ".py", Syntaxtype.Python }, { ".rb", Syntaxtype.Ruby },
				{ ".cbl", Syntaxtype.Cobol } };
			foreach (var kind in kinds)
			{
				// LoadFile returns true when it opens the file; each file holds only x, so the
				// extension alone decides.
				Assert.True(main.LoadFile(NewFile("f" + kind.Key, "x")));
				Assert.Equal(kind.Value, Editor.Syntax);
			}
			// .sql takes the SQL dialect of the settings.
			Editor.SQL = SqlIs.DB2;
			Assert.True(main.LoadFile(NewFile("f.sql", "x")));
			Assert.Equal(Syntaxtype.DB2, Editor.Syntax);
		}

		[Fact]
		public void ViModeTurnsJIntoDown()
		{
			Click("mnuModeVi");
			Assert.Equal(KeyStates.VI, main.KeyState);
			var down = new EditorKeyEventArgs(new KeyEventArgs(Keys.J | Keys.Shift));
			var press = new EditorKeyPressEventArgs(new KeyPressEventArgs('j'));
			// Shift+J in KeyDown becomes Shift+Down, and the j KeyPress is cleared to a null
			// character, so no letter is typed.
			Handler("ViModeKeyDown", Editor, down);
			Handler("ViModeKeyPress", Editor, press);
			Assert.Equal(Keys.Down | Keys.Shift, down.kea.KeyData);
			Assert.Equal('\0', press.kpea.KeyChar);

			// Chosen twice, vi mode still ends with one switch back to normal.
			Click("mnuModeVi");
			// Setting Normal must remove every vi handler, including those added by choosing vi
			// twice; the raw event field is then searched for any ViModeKeyDown left.
			main.KeyState = KeyStates.Normal;
			Delegate keyDown = (Delegate)typeof(Dalvalor.LorlaTra.LorlaTra).GetField("EditorKeyDown2", Private).GetValue(Editor);
			// A null field means no handlers at all, which also passes.
			Assert.DoesNotContain(keyDown?.GetInvocationList() ?? new Delegate[0], d => d.Method.Name == "ViModeKeyDown");
		}

		[Fact]
		public void WindowMenuListsWindowsAndPinsTheFormOnTop()
		{
			// The user32 stand-in lists no windows, so the list after the last separator stays
			// empty and the all-windows items have nothing to act on.
			MenuItem window = Get<MenuItem>("mnuWindow");
			int fixedItems = window.MenuItems.Count;
			Popup("mnuWindow");
			// Popup must add nothing past the fixed items.
			Assert.Equal(fixedItems, window.MenuItems.Count);
			Click("mnuMaximizeAll");
			Click("mnuMinimizeAll");
			Click("mnuRestoreAll");
			Click("mnuTopMost");
			Assert.True(Get<MenuItem>("mnuTopMost").Checked);
			// Top-most toggles: checked on the first click, cleared on the second.
			Click("mnuTopMost");
			Assert.False(Get<MenuItem>("mnuTopMost").Checked);
		}

		[Fact]
		public void HelpItemsStartTheirPages()
		{
			// Without the shell the process cannot start a page, so nothing is opened.
			var process = Get<System.Diagnostics.Process>("process1");
			// With UseShellExecute false the page name is taken as a program path and Start
			// throws; the FileName set before Start is then read back.
			process.StartInfo.UseShellExecute = false;
			Assert.ThrowsAny<Exception>(() => Click("mnuHelpOnline"));
			Assert.Equal("http://www.editor-support.example/help/", process.StartInfo.FileName);
			Assert.ThrowsAny<Exception>(() => Click("mnuMacroLibrary"));
			Assert.Equal("http://www.editor-support.example/macros/", process.StartInfo.FileName);
		}

		[Fact]
		public void AutoSaveWritesNumberedBackupsBesideTheFile()
		{
			string path = NewFile("auto.txt", "old");
			Editor.Text = "new";
			Editor.FileName = path;
			// Timer.OnTick is protected; invoking it raises Tick on timer2 at once, without
			// waiting for its interval.
			MethodInfo tick = typeof(Timer).GetMethod("OnTick", Private);
			tick.Invoke(main.timer2, new object[] { EventArgs.Empty });
			// Two ticks give two backups beside the file: .bak1 holds the current text, and .bak2
			// exists.
			tick.Invoke(main.timer2, new object[] { EventArgs.Empty });
			Assert.Equal("new", File.ReadAllText(path + ".bak1"));
			Assert.True(File.Exists(path + ".bak2"));
		}

		// A named file's backups go into the backup folder, or, with none set and MKDir on, into an
		// AutoSave folder beside the file, under the file's own name.
		[Fact]
		public void AutoSaveOfANamedFileWritesIntoTheBackupFolderOrAnAutoSaveFolder()
		{
			// The settings file is copied first and written back in finally, because WriteConfig
			// changes it on disk.
			byte[] config = File.ReadAllBytes("1Editor.xml");
			string path = NewFile("auto.txt", "old"), custom = Path.Combine(folder, "custom");
			Directory.CreateDirectory(custom);
			Editor.Text = "new";
			Editor.FileName = path;
			MethodInfo tick = typeof(Timer).GetMethod("OnTick", Private);
			try
			{
				// Custom names the backup folder, so the next backups land there.
				frmFirstEditor.WriteConfig("Custom", custom, "AutoSave");
				tick.Invoke(main.timer2, new object[] { EventArgs.Empty });
				tick.Invoke(main.timer2, new object[] { EventArgs.Empty });
				Assert.Equal("new", File.ReadAllText(Path.Combine(custom, "auto.txt.bak1")));
				Assert.True(File.Exists(Path.Combine(custom, "auto.txt.bak2")));

				// An empty Custom with MKDir set to 1 switches to an AutoSave folder beside the
				// file.
				frmFirstEditor.WriteConfig("Custom", "", "AutoSave");
				frmFirstEditor.WriteConfig("MKDir", "1", "AutoSave");
				tick.Invoke(main.timer2, new object[] { EventArgs.Empty });
				Assert.Equal("new", File.ReadAllText(Path.Combine(folder, "AutoSave", "auto.txt.bak1")));
				// No AutoSave folder appears in the current folder, so its place is taken from the
				// file's path.
				Assert.False(Directory.Exists("AutoSave"));
			}
			finally { File.WriteAllBytes("1Editor.xml", config); }
		}

		[Fact]
		public void StatusBarShowsTheCaretAndTheProgressBarFollowsReading()
		{
			Editor.Text = "a\r\nbc";
			Editor.JumpTo(2, 1);
			// Panel 0 begins with the caret line, 2 after JumpTo(2, 1).
			Assert.StartsWith("行: 2", Panel(0));

			ProgressBar progress = Get<ProgressBar>("progressBar1");
			// BeforeReadFile shows the bar, ReadFile(3, 10) sets value 3 of maximum 10, and
			// AfterReadFile hides it again.
			Handler("lorlaTra1_BeforeReadFile", Editor);
			Assert.True(Shown(progress));
			Handler("lorlaTra1_ReadFile", Editor, new ReadFileEventArgs(3, 10));
			Assert.Equal(new[] { 3, 10 }, new[] { progress.Value, progress.Maximum });
			Handler("lorlaTra1_AfterReadFile", Editor);
			Assert.False(Shown(progress));
		}
	}
}
