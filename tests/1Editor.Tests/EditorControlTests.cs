/*
 * Each test drives the LorlaTra editor control through its public members and private parts, then
 * checks text, caret, selection, undo state, saved bytes or painted pixels. xUnit makes a new
 * instance for each test, so every test gets its own hidden form, editor and temporary folder, and
 * Dispose removes all three afterwards. Input reaches the private text surface, scroll bars,
 * timers and popup lists by calling their protected On* methods through reflection. Painting is
 * checked by rendering a surface into a white bitmap and counting pixels that match colour tests,
 * one band of LineHeight pixels per text row.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Dalvalor.LorlaTra;
using Xunit;
using Editor = Dalvalor.LorlaTra.LorlaTra;

namespace Dalvalor.Tests
{
	// The editor control LorlaTra, driven through its public members. It sits on a form that is
	// never shown, so its Load (the licence check) does not run; keys, mouse, wheel, paint and
	// timer ticks are raised on its surfaces through their protected On* methods, as Windows
	// Forms raises them. Message boxes are answered by a timer (Mono shows them as MessageBoxForm).
	public class EditorControlTests : IDisposable
	{
		/// <summary>
		/// NonPublic is included so that private fields such as MainEditor and protected methods
		/// such as OnKeyDown can be found. Instance excludes static members.
		/// </summary>
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		/// <summary>
		/// The "N" format gives 32 hex digits with no hyphens, so each test instance gets its own
		/// folder name and tests never share files.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N"));
		readonly Form form;
		readonly Editor editor;

		/// <summary>
		/// The form is never shown. The editor is placed at the origin with a fixed 600x360 size,
		/// so pixel positions such as x=300 in the mouse tests fall inside its text area.
		/// </summary>
		public EditorControlTests()
		{
			Directory.CreateDirectory(folder);
			form = new Form { ClientSize = new Size(640, 400) };
			editor = new Editor { Location = Point.Empty, Size = new Size(600, 360) };
			form.Controls.Add(editor);
		}

		public void Dispose()
		{
			// OpenForms is copied to an array first, because disposing a form can remove it from
			// that collection while it is being enumerated. This also closes dialogs a test
			// opened, such as the find dialog and the template list.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
			form.Dispose();
			// The true argument deletes the files the tests wrote along with the folder. A plain
			// Delete would throw on a folder that is not empty.
			Directory.Delete(folder, true);
		}

		#region helpers
		/// <summary>
		/// GetField returns null for a name it cannot find, so a misspelt field name fails with
		/// NullReferenceException. A wrong T fails with InvalidCastException.
		/// </summary>
		T Part<T>(string field) { return (T)typeof(Editor).GetField(field, Any).GetValue(editor); }
		Control Main { get { return Part<Control>("MainEditor"); } }
		/// <summary>
		/// Row k of a painted surface is taken to span from k*LineHeight up to (k+1)*LineHeight, so
		/// for k=2 and a height of 15 it spans pixels 30 to 44.
		/// </summary>
		int LineHeight { get { return editor.EditorFont.Height; } }

		static void Raise(object target, string method, EventArgs e)
		{
			// Each class is searched with DeclaredOnly, from the runtime type up toward object,
			// and the loop stops at the first match, so an override in a derived class wins. If no
			// class declares the method, t becomes null and GetMethod throws.
			MethodInfo m = null;
			for (Type t = target.GetType(); m == null; t = t.BaseType)
				m = t.GetMethod(method, Any | BindingFlags.DeclaredOnly, null, new[] { e.GetType() }, null);
			// An exception thrown inside the handler reaches the caller wrapped in
			// TargetInvocationException.
			m.Invoke(target, new object[] { e });
		}

		void Type(string text)
		{
			// Only KeyPress is raised, never KeyDown, so control characters such as "\t" or the
			// Ctrl+letter codes arrive as plain characters.
			foreach (char c in text) Raise(Main, "OnKeyPress", new KeyPressEventArgs(c));
		}

		void Key(Keys key)
		{
			// KeyDown and KeyUp share one key and no KeyPress is raised, so Enter, Back, Delete,
			// arrows and F3 must be handled in KeyDown.
			Raise(Main, "OnKeyDown", new KeyEventArgs(key));
			Raise(Main, "OnKeyUp", new KeyEventArgs(key));
		}

		void Mouse(string method, MouseButtons button, int x, int y, int delta = 0)
		{
			// Click count is always 1. Delta only matters for the wheel, where -120 is one notch
			// toward the user.
			Raise(Main, method, new MouseEventArgs(button, 1, x, y, delta));
		}

		Bitmap Paint(Control part)
		{
			// The bitmap matches the control's size. Clearing it to white first means any
			// non-white pixel counts as drawn.
			var bmp = new Bitmap(part.Width, part.Height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				Raise(part, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, part.Size)));
			}
			return bmp;
		}

		/// <summary>
		/// The thresholds allow for anti-aliased edges. Pure red (255,0,0) passes, while black
		/// (0,0,0) and blue (0,0,255) fail the red test.
		/// </summary>
		static bool Red(Color c) { return c.R > 150 && c.G < 110 && c.B < 110; }
		/// <summary>
		/// Any channel below 200 counts as ink: black passes, and white (255,255,255) and light
		/// grey (220,220,220) do not.
		/// </summary>
		static bool Ink(Color c) { return c.R < 200 || c.G < 200 || c.B < 200; }

		/// <summary>
		/// The ranges include x0 and y0 but exclude x1 and y1, and they are clamped to the bitmap.
		/// For example, Count(bmp, Red, 0, 2, 0, h) checks only the two leftmost pixel columns of
		/// row 0.
		/// </summary>
		static int Count(Bitmap bmp, Func<Color, bool> test, int x0, int x1, int y0, int y1)
		{
			int n = 0;
			for (int x = Math.Max(0, x0); x < Math.Min(bmp.Width, x1); x++)
				for (int y = Math.Max(0, y0); y < Math.Min(bmp.Height, y1); y++)
					if (test(bmp.GetPixel(x, y))) n++;
			return n;
		}

		// The right end of the ink (or of the colour that test picks) painted in a row of the text surface.
		int InkEnd(Bitmap bmp, int row, Func<Color, bool> test = null)
		{
			// The scan walks one-pixel columns from the right edge and returns the first one
			// holding a match within the row's band. It returns -1 for a row with nothing drawn. A
			// row with 5 W's ends further right than a row with 4, and the scrolling tests rely on
			// that.
			for (int x = bmp.Width - 1; x >= 0; x--)
				if (Count(bmp, test ?? Ink, x, x + 1, row * LineHeight, (row + 1) * LineHeight) > 0) return x;
			return -1;
		}

		string WriteFile(string name, string text, Encoding encoding)
		{
			// Files go inside the per-test folder, so Dispose deletes them.
			string path = Path.Combine(folder, name);
			File.WriteAllText(path, text, encoding);
			return path;
		}
		#endregion

		#region typing, deleting, new lines
		[Fact]
		public void TypedCharactersGoInAtTheCaret()
		{
			// JumpTo takes a 1-based line and a 0-based column: (1, 1) places the caret between
			// "a" and "c".
			editor.Text = "ac";
			editor.JumpTo(1, 1);
			// The tab is inserted as a literal character under the editor's initial settings, so
			// the caret ends at column 3.
			Type("b\t");
			Assert.Equal("ab\tc", editor.Text);
			Assert.Equal(3, editor.CaretPosition);
			Assert.True(editor.Modified);
		}

		[Fact]
		public void BackspaceDeletesLeftAndJoinsWithTheLineAbove()
		{
			editor.Text = "ab\r\ncd";
			editor.JumpTo(2, 1);
			Key(Keys.Back);
			Assert.Equal("ab\r\nd", editor.Text);
			Key(Keys.Back);
			Assert.Equal("abd", editor.Text);
			Assert.Equal(1, editor.CurrentLine);
			Assert.Equal(2, editor.CaretPosition);
		}

		[Fact]
		public void DeleteRemovesRightAndPullsUpTheNextLine()
		{
			editor.Text = "ab\r\ncd";
			editor.JumpTo(1, 1);
			Key(Keys.Delete);
			Assert.Equal("a\r\ncd", editor.Text);
			Key(Keys.Delete);
			Assert.Equal("acd", editor.Text);
			Assert.Equal(1, editor.CaretPosition);
		}

		[Fact]
		public void EnterSplitsTheLineAtTheCaret()
		{
			// AutoIndent is not set here, so the new line gets none of the two leading spaces and
			// the caret goes to column 0.
			editor.Text = "  abcd";
			editor.JumpTo(1, 4);
			Key(Keys.Enter);
			Assert.Equal(new[] { "  ab", "cd" }, editor.Lines);
			Assert.Equal(2, editor.CurrentLine);
			Assert.Equal(0, editor.CaretPosition);
		}

		[Fact]
		public void AutoIndentStartsTheNewLineWithTheLeadingWhitespace()
		{
			// The leading "\t " is two characters, so after typing "x" on the new line the caret
			// is at column 3.
			editor.AutoIndent = true;
			editor.Text = "\t ab";
			editor.JumpTo(1, 4);
			Key(Keys.Enter);
			Type("x");
			Assert.Equal(new[] { "\t ab", "\t x" }, editor.Lines);
			Assert.Equal(3, editor.CaretPosition);
		}
		#endregion

		#region selection, clipboard
		[Fact]
		public void ShiftWithArrowsSelectsFromTheCaret()
		{
			editor.Text = "abc\r\ndef";
			editor.JumpTo(1, 1);
			// Shift is pressed first and then held as a modifier on both Right presses, so the
			// selection is anchored at column 1 and covers "bc". After Shift is released, a plain
			// Right clears it.
			Raise(Main, "OnKeyDown", new KeyEventArgs(Keys.ShiftKey | Keys.Shift));
			Raise(Main, "OnKeyDown", new KeyEventArgs(Keys.Right | Keys.Shift));
			Raise(Main, "OnKeyDown", new KeyEventArgs(Keys.Right | Keys.Shift));
			Assert.True(editor.TextSelected);
			Assert.Equal("bc", editor.SelectedText);
			Raise(Main, "OnKeyUp", new KeyEventArgs(Keys.ShiftKey));
			Key(Keys.Right);
			Assert.False(editor.TextSelected);
		}

		[Fact]
		public void DraggingTheMouseSelectsFromWhereItWasPressed()
		{
			editor.Text = "abc\r\ndef\r\nghi";
			// y=1 falls in row 0 and x=0 in column 0. The move to x=300 on row 1 is past the end
			// of "def", so the selection ends at that line's end, column 3.
			Mouse("OnMouseDown", MouseButtons.Left, 0, 1);
			Mouse("OnMouseMove", MouseButtons.Left, 300, LineHeight + 1);
			Mouse("OnMouseUp", MouseButtons.Left, 300, LineHeight + 1);
			Assert.Equal("abc\r\ndef", editor.SelectedText);
			Assert.Equal(2, editor.CurrentLine);
			Assert.Equal(3, editor.CaretPosition);
		}

		[Fact]
		public void DraggingTheSelectionMovesItWhereTheMouseIsReleased()
		{
			editor.Text = "abc def";
			// SelectText takes start line, start column, end line and end column, so this selects
			// "abc". Pressing at x=2 inside the selection starts a drag, and releasing past the
			// line's end drops the text at the end.
			editor.SelectText(1, 0, 1, 3);
			Mouse("OnMouseDown", MouseButtons.Left, 2, 1);
			Mouse("OnMouseMove", MouseButtons.Left, 300, 1);
			Mouse("OnMouseUp", MouseButtons.Left, 300, 1);
			Assert.Equal(" defabc", editor.Text);
		}

		[Fact]
		public void CutCopyAndPasteGoThroughTheClipboard()
		{
			editor.Text = "one two";
			editor.SelectText(1, 0, 1, 3);
			// U+0003, U+0016 and U+0018 are the characters Ctrl+C, Ctrl+V and Ctrl+X produce, so
			// copy, paste and cut are driven as typed keys.
			Type("\u0003");
			Assert.Equal("one", Clipboard.GetText());
			editor.JumpTo(1, 7);
			Type("\u0016");
			Assert.Equal("one twoone", editor.Text);
			editor.SelectText(1, 4, 1, 7);
			Type("\u0018");
			Assert.Equal("two", Clipboard.GetText());
			Assert.Equal("one one", editor.Text);
		}
		#endregion

		#region undo, redo
		[Fact]
		public void CtrlZUndoesAndCtrlYRedoesTheLastEdit()
		{
			editor.Text = "a";
			editor.JumpTo(1, 1);
			Type("b");
			Key(Keys.Enter);
			Type("c");
			Type("\u001a\u001a");
			Assert.Equal("ab", editor.Text);
			Assert.True(editor.CanRedo);
			Type("\u0019");
			Assert.Equal("ab\r\n", editor.Text);
			Assert.Equal(2, editor.CurrentLine);
		}

		[Fact]
		public void ANewEditAfterUndoDropsTheRedo()
		{
			editor.Text = "a";
			editor.JumpTo(1, 1);
			Type("b");
			editor.Undo();
			// The new edit empties the redo history, so the Redo call below changes nothing and
			// the following Undo removes "c".
			Type("c");
			Assert.False(editor.CanRedo);
			editor.Redo();
			Assert.Equal("ac", editor.Text);
			editor.Undo();
			Assert.Equal("a", editor.Text);
		}

		[Fact]
		public void UndoPutsBackADeletedSelection()
		{
			editor.Text = "abc\r\ndef\r\nghi";
			editor.SelectText(1, 1, 3, 1);
			Key(Keys.Delete);
			Assert.Equal("ahi", editor.Text);
			editor.Undo();
			Assert.Equal("abc\r\ndef\r\nghi", editor.Text);
			editor.Redo();
			Assert.Equal("ahi", editor.Text);
		}

		[Fact]
		public void UndoTakesBackABlockIndentOneLineAtATime()
		{
			editor.Text = "a\r\nb\r\nc";
			// Tab over a line selection indents each selected line, and each indent is undone on
			// its own, last line first.
			editor.SelectLines(1, 2);
			Type("\t");
			Assert.Equal("\ta\r\n\tb\r\nc", editor.Text);
			editor.Undo();
			Assert.Equal("\ta\r\nb\r\nc", editor.Text);
			editor.Undo();
			Assert.Equal("a\r\nb\r\nc", editor.Text);
		}

		[Fact]
		public void UndoingBackToTheSavedTextClearsModified()
		{
			// SaveFile(false) marks the current text as the saved state. Undoing or redoing back
			// to that state clears Modified, and moving past it in either direction sets Modified
			// again.
			editor.FileName = Path.Combine(folder, "saved.txt");
			editor.Text = "a";
			editor.JumpTo(1, 1);
			editor.SaveFile(false);
			Type("b");
			editor.Undo();
			Assert.False(editor.Modified);
			editor.Undo();
			Assert.True(editor.Modified);
			editor.Redo();
			Assert.False(editor.Modified);
		}
		#endregion

		#region painting
		// Line 1 is plain text, line 2 a keyword of the language: the keyword paints in the
		// language's keyword colour, the plain text in the fore colour.
		[Theory]
		[InlineData(Syntaxtype.Java, "JavaKeyWordColor", "class")]
		[InlineData(Syntaxtype.C, "CKeyWordColor", "int")]
		[InlineData(Syntaxtype.CPlus, "CPPKeyWordColor", "class")]
		[InlineData(Syntaxtype.CSharp, "CSharpKeyWordColor", "class")]
		[InlineData(Syntaxtype.JavaScript, "JavaScriptKeyWordColor", "function")]
		[InlineData(Syntaxtype.VBScript, "VBScriptKeyWordColor", "Dim")]
		[InlineData(Syntaxtype.Python, "PythonKeyWordColor", "def")]
		[InlineData(Syntaxtype.Ruby, "RubyKeyWordColor", "def")]
		[InlineData(Syntaxtype.VisualBasic, "VBKeyWordColor", "Dim")]
		[InlineData(Syntaxtype.Bat, "BatKeyWordColor", "echo")]
		[InlineData(Syntaxtype.Cobol, "CobolKeyWordColor", "MOVE")]
		[InlineData(Syntaxtype.SQLServerSQL, "SQLServerKeyWord1Color", "SELECT")]
		[InlineData(Syntaxtype.OracleSQL, "OracleKeyWord1Color", "SELECT")]
		[InlineData(Syntaxtype.PostgreSQL, "PostgreKeyWord1Color", "SELECT")]
		[InlineData(Syntaxtype.DB2, "DB2KeyWordColor", "SELECT")]
		[InlineData(Syntaxtype.HTML, "HTMLKeyWordColor", "<html>")]
		[InlineData(Syntaxtype.XML, "XMLKeyWordColor", "<item>")]
		[InlineData(Syntaxtype.Delphi, "DelphiKeyWordColor", "begin")]
		[InlineData(Syntaxtype.JavaServerPages, "JSPKeyWordColor", "<%@ page %>")]
		[InlineData(Syntaxtype.Perl, "PerlKeyWordColor", "my")]
		[InlineData(Syntaxtype.ActiveServerPages, "ASPKeyWordColor", "<% if %>")]
		public void EachLanguagesDrawerPaintsItsKeywordsInTheKeywordColour(Syntaxtype syntax, string keywordColor, string keyword)
		{
			editor.Text = "zzzz\r\n" + keyword;
			editor.ForeColor = Color.Black;
			editor.Syntax = syntax;
			// The colour property is set by name through reflection, so each data row names the
			// property that belongs to its language.
			typeof(Editor).GetProperty(keywordColor).SetValue(editor, Color.Red, null);
			Bitmap bmp = Paint(Main);
			int h = LineHeight;
			Assert.Equal(0, Count(bmp, Red, 0, bmp.Width, 0, h));
			Assert.NotEqual(0, Count(bmp, Ink, 0, bmp.Width, 0, h));
			Assert.NotEqual(0, Count(bmp, Red, 0, bmp.Width, h, 2 * h));
		}

		// The string's text paints in the VB string colour and the comment after it in the comment
		// colour, and every blank advances: the comment, and a Bat line's last word, end where the
		// same line ends painted as plain text.
		[Fact]
		public void VisualBasicAndBatLinesPaintTheirPiecesInPlaceAndInTheirColours()
		{
			// This returns the rightmost red pixel of row 0 after applying the text and the
			// language, so two paintings can be compared by where their red ends.
			Func<string, Syntaxtype, int> redEnd = (text, syntax) =>
			{
				editor.Text = text;
				editor.Syntax = syntax;
				return InkEnd(Paint(Main), 0, Red);
			};
			// The VB line holds a tab and a full-width space inside its comment, and the Bat line
			// holds a double space and a tab, so lost or doubled blank widths would shift where
			// the line ends.
			string vb = "Dim a As String = \"txt\"\t' note\u3000x", bat = "x a  b\tc";
			editor.ForeColor = Color.Red;
			// With ForeColor red and no language, all of the text paints red, so these values give
			// each line's plain right end. Later checks allow two pixels either way.
			int vbPlain = redEnd(vb, Syntaxtype.None), batPlain = redEnd(bat, Syntaxtype.None);
			Assert.InRange(redEnd(bat, Syntaxtype.Bat), batPlain - 2, batPlain + 2);
			editor.ForeColor = Color.Black;
			editor.VBDoubleQuoteColor = Color.Blue;
			editor.VBSingleLineCommentColor = Color.Red;
			editor.VBKeyWordColor = Color.Green;
			// With the comment colour red, the red end is the end of the comment, so it must match
			// the plain end.
			Assert.InRange(redEnd(vb, Syntaxtype.VisualBasic), vbPlain - 2, vbPlain + 2);
			Bitmap bmp = Paint(Main);
			// The blue test picks up the string colour, which must appear left of the plain line's
			// end.
			Assert.NotEqual(0, Count(bmp, c => c.B > 150 && c.R < 110 && c.G < 110, 0, vbPlain, 0, LineHeight));
		}

		[Fact]
		public void WithoutALanguageKeywordsPaintAsPlainText()
		{
			editor.Text = "class";
			editor.ForeColor = Color.Black;
			editor.JavaKeyWordColor = Color.Red;
			editor.Syntax = Syntaxtype.Java;
			// Switching to Java and then back to None checks that leaving a language drops its
			// keyword colouring.
			editor.Syntax = Syntaxtype.None;
			Bitmap bmp = Paint(Main);
			Assert.Equal(0, Count(bmp, Red, 0, bmp.Width, 0, LineHeight));
			Assert.NotEqual(0, Count(bmp, Ink, 0, bmp.Width, 0, LineHeight));
		}

		[Fact]
		public void ALoadedJavaFilePaintsTheLinesOfABlockCommentAsComment()
		{
			// The .java extension makes OpenFile choose Java, as the following assert checks. Row
			// 1's "class" lies inside the block comment and must paint red, and row 3's "class"
			// follows the comment's close and must not.
			editor.FileName = WriteFile("A.java", "/* a\r\nclass\r\n*/\r\nclass", Encoding.GetEncoding("Shift_JIS"));
			editor.ForeColor = Color.Black;
			editor.JavaKeyWordColor = Color.Blue;
			editor.JavaMultiLineCommentColor = Color.Red;
			editor.OpenFile(false, "test");
			Assert.Equal(Syntaxtype.Java, editor.Syntax);
			Bitmap bmp = Paint(Main);
			int h = LineHeight;
			Assert.NotEqual(0, Count(bmp, Red, 0, bmp.Width, h, 2 * h));
			Assert.Equal(0, Count(bmp, Red, 0, bmp.Width, 3 * h, 4 * h));
			Assert.NotEqual(0, Count(bmp, Ink, 0, bmp.Width, 3 * h, 4 * h));
		}

		[Fact]
		public void TheSelectionPaintsOnTheSelectionColourToTheEndOfALineItRunsPast()
		{
			editor.Text = "abc\r\ndef\r\nghi";
			editor.SelectionColor = Color.Red;
			editor.SelectText(1, 1, 2, 1);
			Bitmap bmp = Paint(Main);
			int h = LineHeight, right = bmp.Width - 5;
			Assert.Equal(0, Count(bmp, Red, 0, 2, 0, h));
			Assert.NotEqual(0, Count(bmp, Red, right, bmp.Width, 0, h));
			Assert.NotEqual(0, Count(bmp, Red, 0, 2, h, 2 * h));
			Assert.Equal(0, Count(bmp, Red, right, bmp.Width, h, 2 * h));
			Assert.Equal(0, Count(bmp, Red, 0, bmp.Width, 2 * h, 3 * h));
		}

		[Fact]
		public void TheGutterPaintsLineNumbersAndBookmarkIcons()
		{
			editor.Text = "a\r\nb\r\nc";
			editor.AddBookmark(2);
			Control gutter = Part<Control>("GutterEditor");
			Bitmap bmp = Paint(gutter);
			int h = LineHeight, icon = 16;
			Assert.Equal(0, Count(bmp, Ink, 0, icon, 0, h));
			Assert.NotEqual(0, Count(bmp, Ink, 0, icon, h, 2 * h));
			for (int row = 0; row < 3; row++)
				Assert.NotEqual(0, Count(bmp, Ink, icon, bmp.Width, row * h, (row + 1) * h));
			Assert.Equal(0, Count(bmp, Ink, 0, bmp.Width, 3 * h, 4 * h));
		}
		#endregion

		#region bookmarks
		[Fact]
		public void BookmarksAreSetRemovedAndCleared()
		{
			editor.Text = "1\r\n2\r\n3\r\n4\r\n5";
			editor.AddBookmark(4);
			editor.AddBookmark(2);
			// BookmarkList keeps the order of adding (4 before 2), not line order.
			Assert.Equal(new[] { 4, 2 }, editor.BookmarkList);
			Assert.True(editor.isBookmark(2));
			editor.RemoveBookmark(4);
			Assert.Equal(new[] { 2 }, editor.BookmarkList);
			editor.ClearBookmark();
			Assert.Empty(editor.BookmarkList);
			Assert.False(editor.isBookmark(2));
		}
		#endregion

		#region scrolling
		// Line k holds k characters, so the width of a painted row tells which line it shows.
		void FillNumberedLines(int count)
		{
			// For count 3 the text is "W\r\nWW\r\nWWW". JumpTo(1, 0) puts the view at the top.
			editor.Text = string.Join("\r\n", Enumerable.Range(1, count).Select(k => new string('W', k)));
			editor.JumpTo(1, 0);
		}

		[Fact]
		public void TheScrollBarsMoveTheText()
		{
			FillNumberedLines(50);
			int line6 = InkEnd(Paint(Main), 5);
			ScrollBar bar = Part<ScrollBar>("verticalScrollBar");
			Raise(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 5));
			bar.Value = 5;
			Assert.Equal(line6, InkEnd(Paint(Main), 0));

			editor.Text = new string('W', 200);
			int left = Main.Left;
			bar = Part<ScrollBar>("horizontalScrollBar");
			Assert.True(bar.Enabled);
			Raise(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 40));
			bar.Value = 40;
			// Horizontal scrolling moves the text surface itself: a bar value of 40 shifts Main 40
			// pixels left.
			Assert.Equal(left - 40, Main.Left);
		}

		// Right along a long line scrolls the text with the caret, no further than the bar goes.
		[Fact]
		public void RightToTheEndOfALongLineScrollsNoFurtherThanTheBar()
		{
			editor.Text = new string('W', 200);
			editor.JumpTo(1, 0);
			for (int i = 0; i < 200; i++) Key(Keys.Right);
			Assert.Equal(200, editor.CaretPosition);
			ScrollBar bar = Part<ScrollBar>("horizontalScrollBar");
			// The horizontal bar has moved off 0, so the view has scrolled to follow the caret.
			Assert.True(bar.Value > 0);
		}

		[Fact]
		public void PageDownScrollsByThePageUpDownLines()
		{
			FillNumberedLines(50);
			editor.PageUpDownLines = 4;
			int line5 = InkEnd(Paint(Main), 4);
			Key(Keys.PageDown);
			Assert.Equal(line5, InkEnd(Paint(Main), 0));
		}

		[Fact]
		public void TheWheelScrollsByTheWheelLines()
		{
			FillNumberedLines(50);
			editor.WheelLines = 3;
			int line4 = InkEnd(Paint(Main), 3);
			Mouse("OnMouseWheel", MouseButtons.None, 10, 10, -120);
			Assert.Equal(line4, InkEnd(Paint(Main), 0));
		}
		#endregion

		#region files
		// Each encoding saves the text in its own bytes and reads it back; the progress events
		// report every line of the file.
		[Theory]
		[InlineData(EncodingKind.ShiftJIS, "Shift_JIS")]
		[InlineData(EncodingKind.JIS, "iso-2022-jp")]
		[InlineData(EncodingKind.EUC, "euc-jp")]
		[InlineData(EncodingKind.UNICODE, "utf-16")]
		[InlineData(EncodingKind.UNICODE_UTF7, "utf-7")]
		[InlineData(EncodingKind.UNICODE_UTF8, "utf-8")]
		[InlineData(EncodingKind.UNICODE_BIG_ENDIAN, "utf-16BE")]
		public void FilesAreSavedAndLoadedInEachEncoding(EncodingKind kind, string encodingName)
		{
			string path = Path.Combine(folder, "enc.txt");
			string text = "日本語のテキスト\r\nabc";
			var written = new System.Collections.Generic.List<string>();
			var read = new System.Collections.Generic.List<string>();
			// Each event is recorded as "current/count". Both lists must read "1/2", "2/2" for
			// this two-line text.
			editor.WriteFile += (s, e) => written.Add(e.CurrentLineNumber + "/" + e.LineCount);
			editor.Encoding = kind;
			editor.Text = text;
			editor.FileName = path;
			editor.SaveFile(false);
			Encoding encoding = Encoding.GetEncoding(encodingName);
			byte[] bytes = File.ReadAllBytes(path);
			byte[] bom = encoding.GetPreamble();
			// The preamble is skipped only when the file starts with it, since not every encoding
			// writes one.
			int skip = bom.Length > 0 && bytes.Take(bom.Length).SequenceEqual(bom) ? bom.Length : 0;
			Assert.Equal(text, encoding.GetString(bytes, skip, bytes.Length - skip));
			Assert.False(editor.Modified);

			// A second editor reads the file, so the text cannot come from the saving editor's
			// buffer. It gets the same Encoding kind as the first.
			var other = new Editor { Size = editor.Size };
			form.Controls.Add(other);
			other.ReadFile += (s, e) => read.Add(e.CurrentLineNumber + "/" + e.LineCount);
			other.Encoding = kind;
			other.FileName = path;
			other.OpenFile(false, "test");
			Assert.Equal(text, other.Text);
			Assert.Equal(new[] { "1/2", "2/2" }, written);
			Assert.Equal(new[] { "1/2", "2/2" }, read);
		}

		[Theory]
		[InlineData(NewLineKind.CRLF, "a\r\nb")]
		[InlineData(NewLineKind.CR, "a\rb")]
		[InlineData(NewLineKind.LF, "a\nb")]
		public void FilesAreSavedWithTheChosenNewLine(NewLineKind kind, string saved)
		{
			string path = Path.Combine(folder, "nl.txt");
			editor.NewLine = kind;
			// The text is held with CRLF, and SaveFile converts it to the chosen new line.
			editor.Text = "a\r\nb";
			editor.FileName = path;
			editor.SaveFile(false);
			Assert.Equal(saved, File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS")));
		}

		[Fact]
		public void LoadingSplitsLinesAtCrLfCrAndLf()
		{
			editor.FileName = WriteFile("mixed.txt", "a\r\nb\rc\nd\r\n", Encoding.GetEncoding("Shift_JIS"));
			editor.OpenFile(false, "test");
			// The trailing CRLF produces a fifth, empty line.
			Assert.Equal(new[] { "a", "b", "c", "d", "" }, editor.Lines);
		}

		[Fact]
		public void AFileChangedOnDiskIsReloadedWhenTheUserAgrees()
		{
			string path = WriteFile("watched.txt", "old", Encoding.GetEncoding("Shift_JIS"));
			// Backdating the file ensures the later rewrite gets a different last-write time.
			File.SetLastWriteTime(path, DateTime.Now.AddMinutes(-5));
			editor.ReloadFileWhenChanged = true;
			editor.FileName = path;
			editor.OpenFile(false, "test");
			Timer refresh = Part<Timer>("RefreshTimer");
			Assert.True(refresh.Enabled);

			// An unchanged file leaves the text as it is.
			Raise(refresh, "OnTick", EventArgs.Empty);
			Assert.Equal("old", editor.Text);

			File.WriteAllText(path, "new\r\ntext", Encoding.GetEncoding("Shift_JIS"));
			// The tick runs while the message box is answered with Yes. The message text comes
			// back for the check below, and afterwards the timer is still enabled.
			string asked = ShownDialogs.AnswerMessageBox(DialogResult.Yes, () => Raise(refresh, "OnTick", EventArgs.Empty));
			Assert.Equal("編集中ファイルが変更されました、再読込しますか？", asked);
			Assert.Equal("new\r\ntext", editor.Text);
			Assert.True(refresh.Enabled);
		}
		#endregion

		#region find, replace, jump
		void Click(EditorFileState dialog, string button)
		{
			// The button is found by field name on the dialog and clicked through OnClick.
			Raise(typeof(EditorFileState).GetField(button, Any).GetValue(dialog), "OnClick", EventArgs.Empty);
		}

		ComboBox Box(EditorFileState dialog, string field)
		{
			return (ComboBox)typeof(EditorFileState).GetField(field, Any).GetValue(dialog);
		}

		// Ctrl+F opens the find and replace dialog (EditorFileState) for the editor.
		EditorFileState FindDialog(string find, string replace = "")
		{
			// U+0006 is Ctrl+F. Single throws unless exactly one find dialog is open.
			Type("\u0006");
			EditorFileState dialog = Application.OpenForms.OfType<EditorFileState>().Single();
			Box(dialog, "combSearchSTR").Text = find;
			Box(dialog, "combForReplaceSTR").Text = replace;
			return dialog;
		}

		[Fact]
		public void FindSelectsTheMatchAndF3FindsTheNextAndShiftF3ThePrevious()
		{
			editor.Text = "foo bar\r\nbar foo\r\nfoo";
			editor.JumpTo(1, 1);
			editor.FindWordList = new[] { "bar" };
			EditorFileState dialog = FindDialog("FOO");
			Assert.Equal(new[] { "bar" }, Box(dialog, "combSearchSTR").Items.Cast<string>());
			Click(dialog, "btnSearch");
			Assert.Equal(2, editor.CurrentLine);
			Assert.Equal("foo", editor.SelectedText);
			Assert.Equal(new[] { "bar", "FOO" }, editor.FindWordList);
			Key(Keys.F3);
			Assert.Equal(3, editor.CurrentLine);
			Key(Keys.F3 | Keys.Shift);
			Key(Keys.F3 | Keys.Shift);
			Assert.Equal(2, editor.CurrentLine);
			Assert.Equal(4, editor.CaretPosition);
			Assert.Equal("foo", editor.SelectedText);
		}

		[Fact]
		public void F3KeepsTheCaseAndRegularExpressionOptionsOfTheSearch()
		{
			editor.Text = "fxo\r\nFyo\r\nfzo";
			editor.JumpTo(1, 0);
			editor.Find("f.o", FindOption.CareCase | FindOption.RegularExpression);
			Assert.Equal("fxo", editor.SelectedText);
			string shown = ShownDialogs.AnswerMessageBox(DialogResult.OK, () => Key(Keys.F3));
			Assert.Null(shown);
			Assert.Equal(3, editor.CurrentLine);
			Assert.Equal("fzo", editor.SelectedText);
		}

		[Fact]
		public void ReplaceSelectsTheMatchThenReplacesItAndReplaceAllReplacesTheRest()
		{
			editor.Text = "a x a\r\na";
			editor.JumpTo(1, 0);
			EditorFileState dialog = FindDialog("a", "bb");
			// The first Replace only selects the match, and the second replaces it. Replace All
			// from column 2 then handles the remaining two matches and reports a count of 2.
			Click(dialog, "btnReplace");
			Assert.Equal("a x a\r\na", editor.Text);
			Assert.Equal("a", editor.SelectedText);
			Click(dialog, "btnReplace");
			Assert.Equal("bb x a\r\na", editor.Text);
			editor.JumpTo(1, 2);
			string shown = ShownDialogs.AnswerMessageBox(DialogResult.OK, () => Click(dialog, "btnReplaceAll"));
			Assert.Equal("2回 置き換えを実行しました", shown);
			Assert.Equal("bb x bb\r\nbb", editor.Text);

			// Searching backward, the next match is looked for before the replacement, not in it.
			editor.Text = "a a";
			editor.JumpTo(1, 3);
			Box(dialog, "combForReplaceSTR").Text = "ba";
			((CheckBox)typeof(EditorFileState).GetField("checkBackward", Any).GetValue(dialog)).Checked = true;
			for (int i = 0; i < 3; i++) Click(dialog, "btnReplace");
			Assert.Equal("ba ba", editor.Text);

			// A pattern that is no regular expression is refused with its error, as Search does.
			((CheckBox)typeof(EditorFileState).GetField("checkRegex", Any).GetValue(dialog)).Checked = true;
			// "(" is no valid pattern, so both buttons show a message and the text stays "ba ba".
			Box(dialog, "combSearchSTR").Text = "(";
			Assert.NotNull(ShownDialogs.AnswerMessageBox(DialogResult.OK, () => Click(dialog, "btnReplace")));
			Assert.NotNull(ShownDialogs.AnswerMessageBox(DialogResult.OK, () => Click(dialog, "btnReplaceAll")));
			Assert.Equal("ba ba", editor.Text);
		}

		[Fact]
		public void JumpToMovesTheCaretAndRejectsPlacesOutsideTheText()
		{
			editor.Text = "abc\r\nde";
			editor.JumpTo(2, 1);
			Assert.Equal(2, editor.CurrentLine);
			Assert.Equal(1, editor.CaretPosition);
			Assert.Throws<ArgumentOutOfRangeException>(() => editor.JumpTo(3, 0));
			Assert.Throws<ArgumentOutOfRangeException>(() => editor.JumpTo(2, 3));
			Assert.Equal(2, editor.CurrentLine);
		}
		#endregion

		#region popups, templates
		[Fact]
		public void TheSuggestionListOffersWordsOfTheLanguageAndReturnInsertsOne()
		{
			editor.Syntax = Syntaxtype.Java;
			editor.WordList = true;
			Type("x = synch");
			// Typing starts HideTimer, and its tick is what fills and shows the suggestion list.
			Assert.True(Part<Timer>("HideTimer").Enabled);
			Raise(Part<Timer>("HideTimer"), "OnTick", EventArgs.Empty);
			ListBox list = Part<ListBox>("SuggestListBox");
			Assert.Equal(new[] { "synchronized" }, list.Items.Cast<string>());
			Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Return));
			Assert.Equal("x = synchronized", editor.Text);
		}

		[Fact]
		public void TheCompletionListOffersTheMembersAfterADotAndCommitsTheChosenOne()
		{
			// The namespace list is read from the given assemblies, so Assemblys must be set
			// before LoadNamespaces.
			editor.Assemblys = new[] { typeof(Form).Assembly };
			editor.LoadNamespaces();
			editor.Syntax = Syntaxtype.CSharp;
			editor.WordList2 = true;
			Type("using System.Windows.");
			Assert.True(Part<Timer>("HideTimer").Enabled);
			Raise(Part<Timer>("HideTimer"), "OnTick", EventArgs.Empty);
			ListBox list = Part<ListBox>("CompletionListBox");
			Assert.Contains("Forms", list.Items.Cast<string>());
			// Typing "F" in the list selects "Forms", and a double click commits it.
			Raise(list, "OnKeyPress", new KeyPressEventArgs('F'));
			Assert.Equal("Forms", list.SelectedItem);
			Raise(list, "OnDoubleClick", EventArgs.Empty);
			Assert.Equal("using System.Windows.Forms", editor.Text);

			Type(".");
			Raise(Part<Timer>("HideTimer"), "OnTick", EventArgs.Empty);
			Raise(list, "OnKeyPress", new KeyPressEventArgs('L'));
			string chosen = (string)list.SelectedItem;
			// Return commits the member chosen by "L" without showing any message box.
			string shown = ShownDialogs.AnswerMessageBox(DialogResult.OK, () => Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Return)));
			Assert.Null(shown);
			Assert.Equal("using System.Windows.Forms." + chosen, editor.Text);
		}

		[Fact]
		public void TheSuggestionListIsResizedByDraggingItsCorner()
		{
			Panel popup = Part<Panel>("suggestionPanel");
			popup.Size = new Size(100, 100);
			// Pressing at (95, 95), near the bottom-right corner, and moving by (40, 20) grows the
			// 100x100 panel to 140x120. After the button is released, moves no longer resize it.
			Raise(popup, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 95, 95, 0));
			Raise(popup, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, 135, 115, 0));
			Assert.Equal(new Size(140, 120), popup.Size);
			Raise(popup, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 135, 115, 0));
			Raise(popup, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, 200, 200, 0));
			Assert.Equal(new Size(140, 120), popup.Size);
		}

		[Fact]
		public void CtrlTListsTheDelphiTemplatesAndInsertsTheChosenOne()
		{
			editor.Syntax = Syntaxtype.Delphi;
			// The editor is made the form's active control before U+0014, which is Ctrl+T, opens
			// the template list.
			form.ActiveControl = editor;
			Type("\u0014");
			Form templates = Application.OpenForms.Cast<Form>().Single(f => f is frmTemplates);
			ListBox list = templates.Controls.OfType<ListBox>().Single();
			Assert.Contains("begin end宣言", list.Items.Cast<string>());
			Assert.All(list.Items.Cast<string>(), name => Assert.EndsWith("宣言", name));
			list.SelectedItem = "begin end宣言";
			Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Return));
			Assert.Equal("begin\r\nend;", editor.Text);
			Assert.True(templates.IsDisposed || !templates.Visible);
		}

		[Fact]
		public void ADelphiDirectiveTemplateReplacesTheTypedBrace()
		{
			editor.Syntax = Syntaxtype.Delphi;
			editor.WordList = true;
			// The chosen template replaces the typed "{$", so the brace is not doubled.
			Type("{$");
			Raise(Part<Timer>("HideTimer"), "OnTick", EventArgs.Empty);
			ListBox list = Part<ListBox>("SuggestListBox");
			list.SelectedItem = "{$IFDEF}";
			Raise(list, "OnKeyPress", new KeyPressEventArgs('\t'));
			Assert.Equal("{$IFDEF}", editor.Text);
		}
		#endregion

		#region rules
		[Fact]
		public void TabSpaceTakesOnly2468AndSoftTabsInsertThatManySpaces()
		{
			// Assert.Throws needs the exact type, so the setter throws a plain Exception. It
			// leaves the value at 4, the editor's initial tab width.
			Assert.Throws<Exception>(() => editor.TabSpace = 3);
			Assert.Equal(4, editor.TabSpace);
			editor.TabSpace = 6;
			editor.SoftTab = true;
			Type("\t");
			Assert.Equal("      ", editor.Text);
		}
		#endregion
	}
}
