/*
 * Mouse, scroll, paint, focus and font handling for the editor body, the line-number gutter
 * (GutterEditor) and the ruler (LeftEditor). They share the caret fields (caretLine is 1-based,
 * caretRow is the visible row, caretColumn the character index) and TopLine, the 0-based first
 * visible line. Handlers that move the caret recompute caretLocation from prefix text widths and
 * place the system caret, then invalidate the three surfaces. A drag-selection starts from
 * anchorLine2/anchorColumn and fills selectedLines; a release either ends it or drops the selected
 * text. ImeComposition keeps the IME window at the caret through imm32 on Windows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra
	{
		// 本文の上でマウスのボタンを押してから動かした回数（0 ならただのクリック）
		private int clickCount;

		// IME の変換ウィンドウ（初めて使うときに本文の面に作る）
		private ImeComposition imeComposition;
		/// <summary>
		/// Created on first use and bound to MainEditor; every later read returns the same
		/// instance.
		/// </summary>
		private ImeComposition ImeWindow
		{
			get
			{
				if (imeComposition == null)
				{
					imeComposition = new ImeComposition(MainEditor);
				}
				return imeComposition;
			}
		}

		#region スクロール
		/// <summary>
		/// 縦スクロール: 表示の先頭行をスクロール位置にし、キャレットは同じ行に付いて画面上を動く。
		/// EndScroll が来るまでは IsScrollingInternally を立てておく（HandleScroll と同じ）。
		/// </summary>
		private void OnVerticalScroll(object sender, ScrollEventArgs e)
		{
			// Any scroll closes the suggestion list and gives focus back to the body.
			if (suggestionPanel.Visible)
			{
				HideTimer.Enabled = false;
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}

			// The flag stays set for the whole scroll; EndScroll clears it and returns without
			// moving TopLine.
			IsScrollingInternally = true;

			if (e.Type == ScrollEventType.EndScroll)
			{
				IsScrollingInternally = false;
				return;
			}

			// e.NewValue is the new first visible line (0-based). The caret keeps its text line,
			// so its row moves the other way: caret line 30 at value 20 sits on row 9.
			TopLine = e.NewValue;
			caretRow = caretLine - e.NewValue - 1;
			caretLocation.Y = caretRow * document.LabelHeight;
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);

			MainEditor.Invalidate();
			GutterEditor.Invalidate();
		}

		/// <summary>
		/// 縦スクロールバーの値が変わったとき（コードから Value を変えたときも）: 先頭行を合わせて描き直す。
		/// キャレットの行は値を変えた側が決める。
		/// </summary>
		private void OnScrollTick(object sender, EventArgs e)
		{
			TopLine = verticalScrollBar.Value;
			MainEditor.Invalidate();
			GutterEditor.Invalidate();
		}

		/// <summary>
		/// 横スクロール: 本文を左バーの右からスクロール量だけ左へずらし、定規を描き直す。
		/// </summary>
		private void SyncEditorPosition(object sender, EventArgs e)
		{
			// With a 60-pixel gutter and scroll value 100, Left becomes -40, hiding the first 40
			// pixels of text behind the gutter.
			MainEditor.Left = GutterEditor.Width - horizontalScrollBar.Value;
			LeftEditor.Invalidate();
		}
		#endregion

		#region 描画
		/// <summary>
		/// 選択された行を描く: startColumn から endColumn までの背景を選択色で塗り、その上に行を描く。
		/// 次の行まで続く選択では、行末より右も本文の右端まで塗る（改行も選ばれている）。
		/// </summary>
		private void DrawSegment(Graphics g, Font font, Color color, string text, int x, int y, int startColumn, int endColumn, int line)
		{
			// Both edges are widths of text prefixes measured for this line, so start column 2 to
			// end column 5 fills from the width of two characters to the width of five.
			int left = GetTextWidth(text.Substring(0, startColumn), line);
			int right = GetTextWidth(text.Substring(0, endColumn), line);
			// The fill runs to the right edge only when the selection spans several lines, reaches
			// this line's end and the next line is selected too.
			if (selectedLines.Count > 1 && endColumn == text.Length && selectedLines.Contains(line + 1))
			{
				right = MainEditor.Width;
			}
			g.FillRectangle(new SolidBrush(SelectionColor3), x + left, y, right - left, document.LabelHeight);

			DrawLine(g, font, color, text, x, y, line);
		}

		/// <summary>
		/// 帯を塗る（現在行の塗りつぶし、またはそれを消すとき）。
		/// </summary>
		private void PaintBackgroundBand(Graphics g, Color color, int x, int y, int width, int height)
		{
			g.FillRectangle(new SolidBrush(color), x, y, width, height);
		}

		/// <summary>
		/// 帯の中の各行の下端に線を引く（現在行の下線、またはそれを消すとき）。
		/// </summary>
		private void DrawSeparatorLine(Graphics g, Color color, int x, int y, int width, int height)
		{
			Pen pen = new Pen(color);
			// With a 15-pixel line height, y 0 and height 45, lines are drawn at 14, 29 and 44,
			// the last pixel row of each line.
			for (int bottom = y + document.LabelHeight - 1; bottom < y + height; bottom += document.LabelHeight)
			{
				g.DrawLine(pen, x, bottom, x + width, bottom);
			}
			pen.Dispose();
		}

		/// <summary>
		/// 左バー: 表示中の行の行番号を右寄せで（右端は "9999999>" の ">" 一文字分空ける）、
		/// ブックマークのある行には左端にブックマークのアイコンを描く。
		/// </summary>
		private void OnGutterPaint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			StringFormat format = StringFormat.GenericTypographic;
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			SolidBrush brush = new SolidBrush(LineNumberColor2);
			// The right edge for the numbers leaves the width of one ">" free.
			int right = GutterEditor.Width - MeasureTextWidth(">", 0);

			// One row more than fits whole, so a partly visible last row gets a number; the loop
			// stops at the document's last line.
			for (int i = 0; i < GutterEditor.Height / document.LabelHeight + 1; i++)
			{
				// Row i shows line TopLine + i + 1 (1-based, as bookmarks are).
				int line = TopLine + i + 1;
				if (line > document.LineCount)
				{
					break;
				}
				int y = i * document.LabelHeight;

				if (BookMarkItem.isBookmark(line) && BookmarkImages.Images.Count > 0)
				{
					// The icon is centred vertically: a 16-pixel row and a 12-pixel icon give an
					// offset of 2.
					BookmarkImages.Draw(g, 0, y + (document.LabelHeight - BookmarkImages.ImageSize.Height) / 2, 0);
				}

				string number = line.ToString();
				// Numbers end at the same right edge: x is that edge minus the number's own width.
				g.DrawString(number, document.Font, brush, right - MeasureTextWidth(number, 0), y, format);
			}
			brush.Dispose();
		}
		#endregion

		#region フォーカス・フォント
		/// <summary>
		/// コントロールに入ったとき: 入力は本文の面で受ける。キャレットはその面がフォーカスを得たときに
		/// 作るので（EditorBase）、今の位置に出す。
		/// </summary>
		private void FocusMainEditor(object sender, EventArgs e)
		{
			MainEditor.Focus();
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			ShowCaret(MainEditor.Handle);
		}

		/// <summary>
		/// コントロールから出たとき: 候補を閉じ、途中のマウス操作を終える（キャレットは本文の面が
		/// フォーカスを失ったときに消える）。
		/// </summary>
		private void OnEditorLeave(object sender, EventArgs e)
		{
			HideTimer.Enabled = false;
			if (suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
			}
			completionPanel.Visible = false;

			// Clearing these flags stops a half-finished mouse drag or scroll from carrying on
			// when focus returns.
			IsLoading = false;
			IsSaving = false;
			IsDragging = false;
			IsScrollingInternally = false;
			clickCount = 0;
			MainEditor.Cursor = Cursors.IBeam;
		}

		/// <summary>
		/// コントロールのフォントを変えたときは、それを本文のフォントにする。
		/// </summary>
		private void LorlaTra_FontChanged(object sender, EventArgs e)
		{
			setEdit(Font);
		}

		/// <summary>
		/// 本文のフォントを設定する: 行の高さと文字幅が変わるので、左バーの幅、定規の高さ、
		/// スクロールの範囲とキャレットの位置を測り直す。本文の面にも同じフォントを渡すので、
		/// キャレットの高さ（EditorBase が Font.Height で作る）も行の高さに合う。
		/// </summary>
		private void setEdit(Font font)
		{
			editorFont = font;
			document.Font = font;
			MainEditor.Font = font;

			// The gutter and ruler keep the sizes that ShowLeftbar and ShowRuler give them.
			if (GutterEditor.Width != 0)
			{
				// Sized for seven digits plus ">", only when the gutter is shown (non-zero width).
				GutterEditor.Width = MeasureTextWidth("9999999>", 0);
				EditorHostPanel.Width = GutterEditor.Width;
			}
			if (LeftEditor.Height != 0)
			{
				// The ruler is one and a half em high: an em height of 12 gives 18.
				LeftEditor.Height = document.EmSize.Height + document.EmSize.Height / 2;
			}

			// The gutter width is set first, then the layout, and only then is the body's Left
			// re-synced to that width.
			LayoutEditor(null, null);
			SyncEditorPosition(null, null);

			// The caret X is measured again in the new font from the text before the caret.
			caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
			caretLocation.Y = document.LabelHeight * caretRow;
			if (MainEditor.Focused)
			{
				// The caret has the old height until the surface gets focus again, so it is made
				// anew here with the size EditorBase gives it.
				CreateCaret(MainEditor.Handle, IntPtr.Zero, 2, MainEditor.Font.Height);
			}
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			ShowCaret(MainEditor.Handle);

			MainEditor.Invalidate();
			GutterEditor.Invalidate();
			LeftEditor.Invalidate();
		}
		#endregion

		#region マウス
		/// <summary>
		/// 本文の上でマウスが動いたとき: ボタンを押していなければ選択範囲の上で矢印に（ドラッグで動かせる）、
		/// 押したままなら押した所（anchorLine2, anchorColumn）から今の所までを選ぶ。
		/// 選択範囲をドラッグ中は、キャレットがドロップする所を示す。
		/// </summary>
		private void editor_MouseMove(object sender, MouseEventArgs e)
		{
			// Selection by dragging runs only while IsSaving is set and the left button is held;
			// otherwise only the cursor shape changes, and not even that while a selection is
			// being dragged.
			if (!IsSaving || e.Button != MouseButtons.Left)
			{
				if (!IsDragging)
				{
					MainEditor.Cursor = ResolveCursor(e);
				}
				return;
			}

			// Counts moves since the press; editor_MouseUp treats 0 as a plain click.
			clickCount++;
			IsScrollingInternally = true;
			CaretFromPoint(e.X, e.Y);

			// While a selection is being dragged, the selection fields stay put and only the caret
			// moves, marking where the text will land.
			if (!IsDragging)
			{
				// The same fields as Shift+arrow selection: downward, the start line runs from the
				// anchor to its end and the end line from 0 to the caret; upward, the start line
				// runs from 0 to the anchor and the end line from the caret to its end.
				selectedLines.Clear();
				// On one line the columns are ordered: anchor column 7 and caret column 3 give 3
				// to 7, and equal columns leave nothing selected.
				if (caretLine == anchorLine2)
				{
					HasSkippedEmptyLine = true;
					selectionStartLine = caretLine;
					selectionStartColumn = Math.Min(caretColumn, anchorColumn);
					selectionEndColumn = Math.Max(caretColumn, anchorColumn);
					hasSelection = caretColumn != anchorColumn;
					if (hasSelection)
					{
						selectedLines.Add(caretLine);
					}
				}
				else if (caretLine > anchorLine2)
				{
					HasSkippedEmptyLine = true;
					for (int line = anchorLine2; line <= caretLine; line++)
					{
						selectedLines.Add(line);
					}
					selectionStartLine = anchorLine2;
					selectionStartColumn = anchorColumn;
					selectionEndColumn = document.Lines[anchorLine2 - 1].ToString().Length;
					selectionEndLine = caretLine;
					selectionEndLineStartColumn = 0;
					selectionEndEndX = caretColumn;
					hasSelection = true;
				}
				else
				{
					// Upward, selectionStartLine is still the anchor line, which is now the last
					// selected line.
					HasSkippedEmptyLine = false;
					for (int line = caretLine; line <= anchorLine2; line++)
					{
						selectedLines.Add(line);
					}
					selectionStartLine = anchorLine2;
					selectionStartColumn = 0;
					selectionEndColumn = anchorColumn;
					selectionEndLine = caretLine;
					selectionEndLineStartColumn = caretColumn;
					selectionEndEndX = document.Lines[caretLine - 1].ToString().Length;
					hasSelection = true;
				}
				lastColumn = caretColumn;
			}

			EnsureCaretVisible();
			caretLocation.Y = caretRow * document.LabelHeight;
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			ShowCaret(MainEditor.Handle);

			MainEditor.Invalidate();
			GutterEditor.Invalidate();
			LeftEditor.Invalidate();

			// anchorLine and anchorRow follow the caret, while anchorLine2 keeps the point where
			// the button went down.
			anchorLine = caretLine;
			anchorRow = caretRow;

			if (caretPositionChanged != null)
			{
				// Listeners get the line, the character column and the column that MeasureColumn
				// computes for it.
				caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
			}
		}

		/// <summary>
		/// 本文の上でボタンを離したとき: 選択を終える。選択範囲をドラッグしていたなら、離した所へ
		/// 移す（Ctrl を押していればコピー）。動かさずに離したとき、または選択範囲の中で離したときは
		/// 選択を解いてキャレットをそこに置く。
		/// </summary>
		private void editor_MouseUp(object sender, MouseEventArgs e)
		{
			IsSaving = false;
			IsScrollingInternally = false;
			IsScrollTracking = false;

			if (IsDragging)
			{
				IsDragging = false;
				MainEditor.Cursor = Cursors.IBeam;

				// A right click on the selection keeps it for the context menu.
				if (e.Button == MouseButtons.Left)
				{
					// A left release with no move clears the selection. Otherwise the text is
					// dropped at the caret, and holding Ctrl makes it a copy.
					if (clickCount == 0)
					{
						hasSelection = false;
						selectedLines.Clear();
					}
					else
					{
						DropSelection((Control.ModifierKeys & Keys.Control) == Keys.Control);
					}
				}
			}
			clickCount = 0;

			MainEditor.Invalidate();
			GutterEditor.Invalidate();
			LeftEditor.Invalidate();
		}

		/// <summary>
		/// 選択した文字列をキャレットの位置へ移す（copy なら写す）。位置は文書の先頭からの
		/// オフセット（各行は長さ + 1）で比べ、選択範囲の後ろへ移すときは消した分だけ前へずらす。
		/// </summary>
		private void DropSelection(bool copy)
		{
			string text = GetSelectedText();
			// Sorting makes element 0 the first line and the last element the last line, whatever
			// order they were added in.
			selectedLines.Sort();
			int firstLine = (int)selectedLines[0];
			int lastLine = (int)selectedLines[selectedLines.Count - 1];
			// For an upward drag the first line is the caret's line, so its column comes from
			// selectionEndLineStartColumn.
			int firstColumn = firstLine == selectionStartLine ? selectionStartColumn : selectionEndLineStartColumn;
			// With one line the end is selectionEndColumn. A downward drag ends at
			// selectionEndEndX. An upward drag ends at the anchor column held in
			// selectionEndColumn.
			int lastColumnOfSelection = selectedLines.Count == 1 ? selectionEndColumn : (lastLine == selectionEndLine ? selectionEndEndX : selectionEndColumn);

			long start = TextOffset(firstLine, firstColumn);
			long end = TextOffset(lastLine, lastColumnOfSelection);
			long drop = TextOffset(caretLine, caretColumn);

			// Dropping inside the selection, its ends included, only clears the selection.
			if (drop >= start && drop <= end)
			{
				hasSelection = false;
				selectedLines.Clear();
				return;
			}

			if (copy)
			{
				hasSelection = false;
				selectedLines.Clear();
			}
			else
			{
				DeleteSelection2();
				if (drop > end)
				{
					// Lines "abc" and "defg" give start 1 and end 6; a drop at offset 9 becomes 9
					// - 5 = 4 once the text is deleted.
					drop -= end - start;
				}
			}

			int dropLine = 1;
			while (drop > document.Lines[dropLine - 1].ToString().Length)
			{
				drop -= document.Lines[dropLine - 1].ToString().Length + 1;
				dropLine++;
			}
			JumpTo(dropLine, (int)drop);
			InsertText(text);
		}

		/// <summary>
		/// 行（1 から）と桁の、文書の先頭からのオフセット。SelectRange と同じ数え方。
		/// </summary>
		private long TextOffset(int line, int column)
		{
			long offset = column;
			for (int i = 0; i < line - 1; i++)
			{
				offset += document.Lines[i].ToString().Length + 1;
			}
			return offset;
		}

		/// <summary>
		/// 本文の座標の下の行と桁にキャレットを置く（caretRow, caretLine, caretColumn, caretLocation.X）。
		/// 上下の端より外なら一行スクロールする（SelectByMouse と同じ）。桁は HandleMouseDownCaret と
		/// 同じく、文字の半分より右なら後ろ。
		/// </summary>
		private void CaretFromPoint(int x, int y)
		{
			// Division truncates toward zero, so -5 / 15 would be row 0; the explicit -1 makes any
			// point above the surface count as above.
			caretRow = y < 0 ? -1 : y / document.LabelHeight;

			if (verticalScrollBar.Enabled)
			{
				// Below the last whole row the caret stays on that row and the view scrolls down
				// one line; above the surface it stays on row 0 and scrolls up one.
				if (caretRow >= MainEditor.Height / document.LabelHeight)
				{
					caretRow = MainEditor.Height / document.LabelHeight - 1;
					if (verticalScrollBar.Value < verticalScrollBar.Maximum)
						verticalScrollBar.Value += 1;
				}
				else if (caretRow < 0)
				{
					caretRow = 0;
					if (verticalScrollBar.Value > 0)
						verticalScrollBar.Value -= 1;
				}
				if (verticalScrollBar.Value == verticalScrollBar.Maximum && caretRow + 1 > maxVisibleLines)
				{
					caretRow = maxVisibleLines - 1;
				}
				caretLine = verticalScrollBar.Value + caretRow + 1;
				if (caretLine > document.LineCount)
				{
					caretLine = document.LineCount;
					caretRow = caretLine - verticalScrollBar.Value - 1;
				}
			}
			else
			{
				// Without a scroll bar the row is clamped to the document's lines and the line is
				// the row plus one.
				if (caretRow < 0) caretRow = 0;
				if (caretRow + 1 >= document.LineCount) caretRow = document.LineCount - 1;
				caretLine = caretRow + 1;
			}

			string text = document.Lines[caretLine - 1].ToString();
			if (x >= GetTextWidth(text, caretLine))
			{
				caretColumn = text.Length;
			}
			else if (x <= 0)
			{
				caretColumn = 0;
			}
			else
			{
				// Finds the first prefix wider than x, then takes the nearer edge. With prefix
				// widths 0, 8, 16, 24, x = 13 gives column 2 (5 is more than half of 8), while x =
				// 11 gives column 1.
				int charIndex = 0;
				do
				{
					charIndex += 1;
				} while (GetTextWidth(text.Substring(0, charIndex), caretLine) <= x);

				int charLeft = GetTextWidth(text.Substring(0, charIndex - 1), caretLine);
				int charWidth = GetTextWidth(text.Substring(0, charIndex), caretLine) - charLeft;
				caretColumn = x - charLeft > charWidth / 2 ? charIndex : charIndex - 1;
			}
			caretLocation.X = GetTextWidth(text.Substring(0, caretColumn), caretLine);
		}

		/// <summary>
		/// 候補リストの枠の右下（サイズグリップ）を押したとき: 大きさの変更を始める。
		/// 押したときの大きさと位置を覚え、ResizePopupOnMouseMove がそこからの移動量で大きさを変える。
		/// </summary>
		private void panel3_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the rightmost 16 pixels start a resize; both list panels share lastMousePoint,
			// mouseDownPoint and isResizingList.
			if (e.Button == MouseButtons.Left && e.X >= suggestionPanel.Width - 16)
			{
				lastMousePoint = new Point(suggestionPanel.Width, suggestionPanel.Height);
				mouseDownPoint = new Point(e.X, e.Y);
				isResizingList = true;
			}
		}

		/// <summary>
		/// メンバ候補の枠の右下を押したとき: 大きさの変更を始める（ResizeListOnMouseMove が続ける）。
		/// </summary>
		private void panel4_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.X >= completionPanel.Width - 16)
			{
				lastMousePoint = new Point(completionPanel.Width, completionPanel.Height);
				mouseDownPoint = new Point(e.X, e.Y);
				isResizingList = true;
			}
		}
		#endregion

		#region テキストの初期化
		/// <summary>
		/// キャレットと表示を先頭に戻す: 選択を解き、1 行目の 0 桁、スクロールは両方 0。
		/// </summary>
		private void sToG()
		{
			if (suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}
			hasSelection = false;
			selectedLines.Clear();

			caretLine = 1;
			caretColumn = 0;
			caretRow = 0;
			lastColumn = 0;
			anchorLine = 1;
			anchorRow = 0;
			anchorLine2 = 1;
			anchorColumn = 0;
			caretLocation.X = 0;
			caretLocation.Y = 0;

			verticalScrollBar.Value = 0;
			horizontalScrollBar.Value = 0;
			TopLine = 0;
			// Matches what SyncEditorPosition gives for a horizontal scroll of 0.
			MainEditor.Left = GutterEditor.Width;
		}

		/// <summary>
		/// 新しい文書にする: 空の一行だけにし、キャレットと表示を先頭に戻し、ブックマークを消す。
		/// </summary>
		private void EditStockClear()
		{
			sToG();
			document.Init();
			document.SetLines(new ArrayList(new string[] { "" }));
			BookMarkItem.Clear();
			isModified = false;
		}

		/// <summary>
		/// 読み直す前の初期化: 文書を空にし、元に戻す記録も消す（読み直した文書の記録は新しく始まる）。
		/// </summary>
		private void InitializeTxtData()
		{
			EditStockClear();
			// The document is cleared first, then the edit history, so nothing recorded during the
			// clear survives.
			editHistory.Clear();
		}
		#endregion

		#region テンプレート
		/// <summary>
		/// テンプレートの名前: 補完の単語のうち「宣言」で終わるもの（Delphi のテンプレート）。
		/// </summary>
		internal string[] TemplateNames()
		{
			ArrayList names = new ArrayList();
			// Names keep the order of suggestionItems; with no match the result is an empty array.
			foreach (object word in suggestionItems)
			{
				if (word.ToString().EndsWith("宣言"))
				{
					names.Add(word.ToString());
				}
			}
			return (string[])names.ToArray(typeof(string));
		}

		/// <summary>
		/// テンプレートを候補リストから選んだときと同じにキャレットの所へ入れる（InsertSelectedTemplate）。
		/// </summary>
		internal void InsertTemplate(string name)
		{
			// The list is replaced by this single name and it is selected, because
			// InsertSelectedTemplate reads the selected item; the earlier list contents are lost.
			SuggestListBox.Items.Clear();
			SuggestListBox.Items.Add(name);
			SuggestListBox.SelectedIndex = 0;
			InsertSelectedTemplate(null, null);
		}
		#endregion
	}

	/// <summary>
	/// IME の変換ウィンドウ: MoveTo(x, y) でキャレットの所（本文の面のクライアント座標）へ動かし、
	/// SetFont(Font) でそのフォントを本文のフォントにする。Windows では imm32 を呼ぶ。imm32 のない環境
	/// （Mono の X11 など）では変換ウィンドウは入力メソッドが置くので、何もしない。
	/// </summary>
	internal class ImeComposition
	{
		/// <summary>
		/// With the point style the IME reads only x and y from the form, and the rectangle fields
		/// stay zero.
		/// </summary>
		private const int CFS_POINT = 0x0002;

		[StructLayout(LayoutKind.Sequential)]
		private struct COMPOSITIONFORM
		{
			public int dwStyle;
			public int x;
			public int y;
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		/// <summary>
		/// A class, so it is passed by reference; CharSet.Auto makes the 32-character face name
		/// wide on Unicode Windows.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		private class LOGFONT
		{
			public int lfHeight;
			public int lfWidth;
			public int lfEscapement;
			public int lfOrientation;
			public int lfWeight;
			public byte lfItalic;
			public byte lfUnderline;
			public byte lfStrikeOut;
			public byte lfCharSet;
			public byte lfOutPrecision;
			public byte lfClipPrecision;
			public byte lfQuality;
			public byte lfPitchAndFamily;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string lfFaceName;
		}

		[DllImport("imm32.dll")]
		private static extern IntPtr ImmGetContext(IntPtr hWnd);

		[DllImport("imm32.dll")]
		private static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

		[DllImport("imm32.dll")]
		private static extern bool ImmSetCompositionWindow(IntPtr hIMC, ref COMPOSITIONFORM form);

		[DllImport("imm32.dll", CharSet = CharSet.Auto)]
		private static extern bool ImmSetCompositionFont(IntPtr hIMC, LOGFONT font);

		private Control control;

		public ImeComposition(Control control)
		{
			this.control = control;
		}

		private static bool HasImm
		{
			// Any platform other than Win32NT makes MoveTo and SetFont return without calling
			// imm32.
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
		}

		public void MoveTo(int x, int y)
		{
			if (!HasImm)
			{
				return;
			}
			// Each context taken here is released on the same handle before returning.
			IntPtr context = ImmGetContext(control.Handle);
			COMPOSITIONFORM form = new COMPOSITIONFORM();
			form.dwStyle = CFS_POINT;
			form.x = x;
			form.y = y;
			ImmSetCompositionWindow(context, ref form);
			ImmReleaseContext(control.Handle, context);
		}

		public void SetFont(Font font)
		{
			if (!HasImm)
			{
				return;
			}
			IntPtr context = ImmGetContext(control.Handle);
			LOGFONT logFont = new LOGFONT();
			// Font.ToLogFont fills the LOGFONT from the GDI+ font before it is passed to the IME.
			font.ToLogFont(logFont);
			ImmSetCompositionFont(context, logFont);
			ImmReleaseContext(control.Handle, context);
		}
	}
}
