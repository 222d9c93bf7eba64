/*
 * Handles text selection, extraction, deletion and insertion, and caret placement for a
 * text-editing user control, with helpers for word bounds, bracket matching and display columns.
 * Selection state lives in shared fields: selectedLines holds 1-based line numbers;
 * selectionStartLine, selectionStartColumn and selectionEndColumn give the first line's span;
 * selectionEndLine, selectionEndLineStartColumn and selectionEndEndX give the last line's span.
 * HasSkippedEmptyLine acts as a direction flag, set false only when a mouse selection runs upward
 * from its anchor. SelectByMouse, SelectRange, SelectRegion and SelectWordAtCaret fill this state,
 * GetSelectedText and DeleteSelection2 read it, and InsertText deletes any selection before
 * inserting. After an edit the caret row, pixel location and native caret are recomputed and the
 * panels repainted.
 */
using System;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra: UserControl, ICloneable
	{

		/// <summary>
		/// Extends a whole-line selection from the fixed anchor line anchorLine2 to the line under
		/// the pointer. The pointer's Y becomes a visible row, and the row becomes a 1-based
		/// document line through the vertical scroll value. anchorLine and anchorRow hold the
		/// previous call's line and row, so each call compares the new line with both the anchor
		/// and the last pointer position.
		/// </summary>
		private void SelectByMouse(Object sender, MouseEventArgs e)
		{
			GutterEditor.Cursor = Cursors.Arrow;

			// Does nothing unless IsLoading is true; IsScrollingInternally is raised here and is
			// cleared again only in EnsureCaretVisible's downward branch.
			if (!IsLoading) return;
			IsScrollingInternally = true;

			// The row is Y divided by row height: with LabelHeight 16, e.Y 40 gives row 2, and e.Y
			// -5 gives row 0 because integer division rounds toward zero.
			if (e.Y % document.LabelHeight < document.LabelHeight) caretRow = e.Y / document.LabelHeight;
			else caretRow = e.Y / document.LabelHeight + 1;
			if (caretRow < 0 && caretLine < 1) caretRow = 0;

			// Auto-scrolls by one line per call, and only when the row differs from the last
			// call's row and the document is scrollable.
			if (caretRow != anchorRow && verticalScrollBar.Enabled)
			{
				// With MainEditor.Height 160 and LabelHeight 16 there are 10 rows, so a pointer on
				// row 12 is clamped to row 9 and the view moves down one line if it can.
				if (caretRow >= MainEditor.Height / document.LabelHeight)
				{
					caretRow = MainEditor.Height / document.LabelHeight - 1;
					if (verticalScrollBar.Value < verticalScrollBar.Maximum)
						verticalScrollBar.Value += 1;
				}
				else if (caretRow < 0)
				{
					// A pointer above the top row pins the caret to row 0 and moves the view up
					// one line unless it is already at the top.
					caretRow = 0;
					if (verticalScrollBar.Value > 0)
						verticalScrollBar.Value -= 1;
				}
			}

			// Without a scroll bar the whole document is on screen, so line is row + 1, with the
			// row held on the last document line.
			if (!verticalScrollBar.Enabled)
			{
				if (caretRow + 1 >= document.LineCount) caretRow = document.LineCount - 1;
				caretLine = caretRow + 1;
			}
			else if (verticalScrollBar.Enabled)
			{
				if (verticalScrollBar.Value == verticalScrollBar.Maximum && caretRow + 1 > maxVisibleLines)
				{
					caretRow = maxVisibleLines - 1;
					caretLine = verticalScrollBar.Value + caretRow + 1;
				}
				else
					caretLine = verticalScrollBar.Value + caretRow + 1;
			}

			if (caretRow < 0 && caretLine < 1)
			{
				caretRow = 0;
				caretLine = 1;
			}
			else if (caretLine > document.LineCount) caretLine = document.LineCount;

			// Back on the anchor line, the selection collapses to that single line, spanning
			// column 0 to the line's end.
			if (caretLine == anchorLine2)
			{
				hasSelection = true;
				selectedLines.Clear();
				selectedLines.Add(anchorLine2);
				anchorColumn = 0;
				selectionStartLine = caretLine;
				selectionStartColumn = 0;
				selectionEndColumn = document.Lines[caretLine - 1].ToString().Length;
				HasSkippedEmptyLine = true;
			}
			else if (caretLine > anchorLine2 && caretLine > anchorLine)
			{
				selectedLines.Clear();
				for (int line = anchorLine2; line <= caretLine; line++)
				{
					selectedLines.Add(line);
				}
				HasSkippedEmptyLine = true;
			}
			else if (caretLine < anchorLine2 && caretLine < anchorLine)
			{
				selectedLines.Clear();
				for (int line = caretLine; line <= anchorLine2; line++)
				{
					selectedLines.Add(line);
				}
				HasSkippedEmptyLine = false;
			}
			else if (caretLine > anchorLine2 && caretLine < anchorLine)
			{
				selectedLines.Clear();
				for (int line = anchorLine2; line <= caretLine; line++)
				{
					selectedLines.Add(line);
				}
				HasSkippedEmptyLine = true;
			}
			else if (caretLine < anchorLine2 && caretLine > anchorLine)
			{
				selectedLines.Clear();
				for (int line = caretLine; line <= anchorLine2; line++)
				{
					selectedLines.Add(line);
				}
				HasSkippedEmptyLine = false;
			}

			// With several lines, the last-line span covers the whole caret line; the first-line
			// fields keep their earlier values.
			if (selectedLines.Count > 1)
			{
				selectionEndLine = caretLine;
				selectionEndLineStartColumn = 0;
				selectionEndEndX = document.Lines[caretLine - 1].ToString().Length;
			}

			// A downward or single-line selection puts the caret after the last character of the
			// caret line; an upward one puts it at column 0.
			if (HasSkippedEmptyLine)
			{
				caretColumn = document.Lines[caretLine - 1].ToString().Length;
				caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString(), caretLine);
			}
			else
			{
				caretColumn = 0;
				caretLocation.X = 0;
			}

			MainEditor.Invalidate();
			LeftEditor.Invalidate();

			// Y comes from the visible row, not the document line; caretYOffset shifts the native
			// caret within the row.
			caretLocation.Y = caretRow * document.LabelHeight;
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			ShowCaret(MainEditor.Handle);

			// Saved for the next call, which uses them to tell whether the pointer moved toward or
			// away from the anchor and whether the row changed.
			anchorLine = caretLine;
			anchorRow = caretRow;

			// The third argument is the display column from MeasureColumn, which counts tabs and
			// double-byte characters as wider than one.
			if (caretPositionChanged != null)
				caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
		}
		/// <summary>
		/// Returns Arrow when the pointer is over selected text and IBeam elsewhere; any exception,
		/// such as a Substring past a line's end, falls back to IBeam. The row-to-line mapping
		/// repeats SelectByMouse's but skips its clamping and scrolling.
		/// </summary>
		private Cursor ResolveCursor(MouseEventArgs e)
		{
			try
			{
				Cursor cursor = Cursors.IBeam;
				int row = 0; // 当前鼠标点击的实际行数
				int line = 0; // 当前鼠标点击的文本行数

				if (e.Y % document.LabelHeight < document.LabelHeight) row = e.Y / document.LabelHeight;
				else row = e.Y / document.LabelHeight + 1;

				if (!verticalScrollBar.Enabled)
				{
					if (row + 1 >= document.LineCount) row = document.LineCount - 1;
					line = row + 1;
				}
				else if (verticalScrollBar.Enabled)
				{
					if (verticalScrollBar.Value == verticalScrollBar.Maximum && row + 1 > maxVisibleLines)
					{
						row = maxVisibleLines - 1;
						line = verticalScrollBar.Value + row + 1;
					}
					else
						line = verticalScrollBar.Value + row + 1;
				}

				// MainEditor's own cursor is set to IBeam here whatever value is returned.
				MainEditor.Cursor = Cursors.IBeam;
				if (hasSelection)
				{
					if (selectedLines.Contains(line))
					{
						if (line == selectionStartLine)
						{
							// A single-line selection is hit when X lies between the pixel widths
							// of the text before selectionStartColumn and before
							// selectionEndColumn, and Y lies in that row's band.
							if (selectedLines.Count == 1)
							{
								if (e.X >= GetTextWidth(document.Lines[line - 1].ToString().Substring(0, selectionStartColumn), line) && e.Y >= document.LabelHeight * row && e.X <= GetTextWidth(document.Lines[line - 1].ToString().Substring(0, selectionEndColumn), line) && e.Y <= document.LabelHeight * (row + 1))
								{
									cursor = Cursors.Arrow;
								}
							}
							else
							{
								// On the first line of a downward selection, the hit area runs
								// from the start column to the editor's right edge. On an upward
								// one it runs from the left edge to selectionEndColumn, and the
								// span must be non-empty.
								if (HasSkippedEmptyLine)
								{
									if (e.X >= GetTextWidth(document.Lines[line - 1].ToString().Substring(0, selectionStartColumn), line) && e.Y >= document.LabelHeight * row && e.X <= MainEditor.Width && e.Y <= document.LabelHeight * (row + 1))
										cursor = Cursors.Arrow;
								}
								else
								{
									if (e.X >= 0 && e.Y >= document.LabelHeight * row && e.X <= GetTextWidth(document.Lines[line - 1].ToString().Substring(0, selectionEndColumn), line) && e.Y <= document.LabelHeight * (row + 1) && selectionStartColumn != selectionEndColumn)
									{
										cursor = Cursors.Arrow;
									}
								}
							}
						}
						else if (line == selectionEndLine)
						{
							// The last line mirrors the first. Downward selections cover it from
							// the left edge to the width of its first selectionEndEndX -
							// selectionEndLineStartColumn characters; upward ones cover it from
							// selectionEndLineStartColumn to the right edge.
							if (HasSkippedEmptyLine)
							{
								if (e.X >= 0 && e.Y >= document.LabelHeight * row && e.X <= GetTextWidth(document.Lines[line - 1].ToString().Substring(0, selectionEndEndX - selectionEndLineStartColumn), line) && e.Y <= document.LabelHeight * (row + 1))
								{
									cursor = Cursors.Arrow;
								}
							}
							else
							{
								if (e.X >= GetTextWidth(document.Lines[line - 1].ToString().Substring(0, selectionEndLineStartColumn), line) && e.Y >= document.LabelHeight * row && e.X <= MainEditor.Width && e.Y <= document.LabelHeight * (row + 1))
								{
									cursor = Cursors.Arrow;
								}
							}
						}
						else
						{
							// Lines strictly between the first and last are fully selected, so
							// anywhere on the row shows the arrow.
							cursor = Cursors.Arrow;
						}
					}
				}
				return cursor;
			}
			catch(Exception)
			{
				return Cursors.IBeam;
			}
		}
		private void HandleMouseUp(Object sender, MouseEventArgs e)
		{ }

		private void HandleStateChanged(Object sender, EventArgs e)
		{ }
		private void HandleMouseDown(Object sender, MouseEventArgs e)
		{ }

		private String ExpandTabs(String text)
		{
			return text.Replace("\t", tabString);
		}
		/// <summary>
		/// Splits at a character index: "abcd" at column 1 gives "a" and "bcd". The column must lie
		/// in 0..text.Length or Substring throws.
		/// </summary>
		private void SplitAtColumn(String text, ref String left, ref String right, int column)
		{
			left = text.Substring(0, column);
			right = text.Substring(column, text.Length - column);
		}
		/// <summary>
		/// Builds the selected text from the shared selection fields, joining lines with CRLF; it
		/// also closes the suggestion panel. With no selection it returns an empty string.
		/// </summary>
		private String GetSelectedText()
		{
			if (suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}

			int line = 0, index = 0;
			System.Text.StringBuilder builder = new System.Text.StringBuilder();

			if (!hasSelection)
				return "";

			if (selectedLines.Count == 1)
			{
				line = (int)selectedLines[0];
				if (selectionStartColumn == selectionEndColumn)
					builder.Append("");
				else
					builder.Append(document.Lines[line - 1].ToString().Substring(selectionStartColumn, selectionEndColumn - selectionStartColumn));
			}
			else
			{
				// Sorting puts the top line first so text comes out in document order; it reorders
				// the shared list in place.
				selectedLines.Sort();
				for (index = 0; index < selectedLines.Count - 1; index++)
				{
					line = (int)selectedLines[index];
					if (line == selectionStartLine)
					{
						// An empty span on the start line adds only a line break, and only at
						// column 0 of a downward selection or at the very end of the line.
						if (selectionStartColumn == selectionEndColumn)
						{
							if (selectionStartColumn == 0)
							{
								if (HasSkippedEmptyLine)
								{
									builder.Append("\r\n");
								}
							}
							else
							{
								if (selectionStartColumn == document.Lines[line-1].ToString().Length)
								{
									builder.Append("\r\n");
								}
							}
						}
						else
						{
							// On a downward selection, a span that reaches the end of the line
							// takes the line break with it.
							builder.Append(document.Lines[line - 1].ToString().Substring(selectionStartColumn, selectionEndColumn - selectionStartColumn));
							if (document.Lines[line-1].ToString().Length == selectionEndColumn)
							{
								if (HasSkippedEmptyLine)
								{
									builder.Append("\r\n");
								}
							}
						}
					}
					else if (line == selectionEndLine)
					{
						// Inside the loop, an empty end-line span adds a line break only for an
						// upward selection, and only at column 0 or the line's end.
						if (selectionEndLineStartColumn == selectionEndEndX)
						{
							if (selectionEndLineStartColumn == 0)
							{
								if (!HasSkippedEmptyLine)
								{
									builder.Append("\r\n");
								}
							}
							else
							{
								if (selectionEndLineStartColumn == document.Lines[line-1].ToString().Length)
								{
									if (!HasSkippedEmptyLine)
									{
										builder.Append("\r\n");
									}
								}
							}
						}
						else
						{
							// A span reaching the end of the line adds a line break whatever the
							// direction.
							builder.Append(document.Lines[line - 1].ToString().Substring(selectionEndLineStartColumn, selectionEndEndX - selectionEndLineStartColumn));
							if (document.Lines[line - 1].ToString().Length == selectionEndEndX)
							{
								builder.Append("\r\n");
							}
						}
					}
					else
					{
						builder.Append(document.Lines[line - 1].ToString() + "\r\n");
					}
				}

				// After the loop, index equals Count - 1, the bottom line. It is appended only
				// when it is the start or the end line.
				line = (int)selectedLines[index];
				if (line == selectionStartLine)
				{
					builder.Append(document.Lines[line - 1].ToString().Substring(selectionStartColumn, selectionEndColumn - selectionStartColumn));
				}
				else if (line == selectionEndLine)
				{
					builder.Append(document.Lines[line - 1].ToString().Substring(selectionEndLineStartColumn, selectionEndEndX - selectionEndLineStartColumn));
				}
			}

			return builder.ToString();
		}
		/// <summary>
		/// Removes the selected text and joins what is left of the first and last lines; it does
		/// nothing when read-only or with no selection. GetSelectedText captures the text before
		/// any edit, so it can be passed to editHistory.
		/// </summary>
		private void DeleteSelection2()
		{
			if (isReadOnly)
				return;

			int line = 0;
			String firstPart = "", secondPart = "";
			int firstLine = 0;
			String deletedText = "";

			if (!hasSelection)
				return;
			deletedText = GetSelectedText();

			selectedLines.Sort();
			firstLine = (int)selectedLines[0];

			if (selectedLines.Count == 1)
			{
				line = (int)selectedLines[0];

				document.ReplaceLine(line - 1, document.Lines[line - 1].ToString().Remove(selectionStartColumn, selectionEndColumn - selectionStartColumn), document.Lines[line-1].ToString());
				caretLocation.X = GetTextWidth(document.Lines[line - 1].ToString().Substring(0, selectionStartColumn), line);
				caretColumn = selectionStartColumn;
			}
			else
			{
				// The lines strictly between first and last are removed in one call starting at
				// the second line. The list is then trimmed to its first and last entries, so the
				// merge below sees two adjacent lines.
				if (selectedLines.Count > 2)
				{
					line = (int)selectedLines[1];
					document.RemoveLines(line - 1, selectedLines.Count - 2);
					selectedLines.RemoveRange(1, selectedLines.Count - 2);
				}

				line = (int)selectedLines[0];
				if (line == selectionStartLine)
				{
					firstPart = document.Lines[line - 1].ToString().Remove(selectionStartColumn, selectionEndColumn - selectionStartColumn);
					secondPart = document.Lines[line].ToString().Remove(selectionEndLineStartColumn, selectionEndEndX - selectionEndLineStartColumn);
					document.RemoveLine(line, document.Lines[line].ToString());
					document.ReplaceLine(line - 1, firstPart + secondPart, document.Lines[line-1].ToString());

					caretLocation.X = GetTextWidth(document.Lines[line - 1].ToString().Substring(0, selectionStartColumn), line);
					if (!verticalScrollBar.Enabled)
					{
						caretLocation.Y = document.LabelHeight * (line - 1);
						caretLine = line;
						caretRow = caretLine - 1;
					}
					else
					{
						caretLocation.Y = document.LabelHeight * (line - 1 - verticalScrollBar.Value);
						caretLine = line;
						caretRow = line - 1 - verticalScrollBar.Value;
					}

					caretColumn = selectionStartColumn;
				}
				else
				{
					firstPart = document.Lines[line - 1].ToString().Remove(selectionEndLineStartColumn, selectionEndEndX - selectionEndLineStartColumn);
					secondPart = document.Lines[line].ToString().Remove(selectionStartColumn, selectionEndColumn - selectionStartColumn);
					document.RemoveLine(line, document.Lines[line].ToString());
					document.ReplaceLine(line - 1, firstPart + secondPart, document.Lines[line-1].ToString());
					caretLocation.X = GetTextWidth(document.Lines[line - 1].ToString().Substring(0, selectionEndLineStartColumn), line);
					if (!verticalScrollBar.Enabled)
					{
						caretLocation.Y = document.LabelHeight * (line - 1);
						caretLine = line;
						caretRow = caretLine - 1;
					}
					else
					{
						caretLocation.Y = document.LabelHeight * (line - 1 - verticalScrollBar.Value);
						caretLine = line;
						caretRow = line - 1 - verticalScrollBar.Value;
					}

					caretColumn = selectionEndLineStartColumn;
				}
			}

			// The selection is cleared before LayoutEditor, so the layout runs on the merged text.
			// The record stores the removed text with the first line, the caret and both scroll
			// positions.
			hasSelection = false;
			selectedLines.Clear();

			LayoutEditor(null, null);

			if (horizontalScrollBar.Enabled)
				SyncEditorPosition(null, null);

			lastColumn = caretColumn;
			editHistory.Record(deletedText, 4, firstLine, caretColumn, caretRow, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);

			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			ShowCaret(MainEditor.Handle);

			MainEditor.Invalidate();
			GutterEditor.Invalidate();
			LeftEditor.Invalidate();

			if (caretPositionChanged != null)
				caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));

			isModified = true;
		}
		/// <summary>
		/// Inserts text at the caret, replacing any selection, and moves the caret to the end of
		/// the inserted text.
		/// </summary>
		private void InsertText(String text)
		{
			if (suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}

			if (isReadOnly)
				return;

			// Removing every CR turns CRLF and LF breaks alike into '\n', so Split yields one part
			// per line.
			String normalized = text.Replace("\r", ""), source = normalized;
			String[] parts;
			String tail;
			parts = source.Split('\n');
			tail = "";

			if (hasSelection)
				DeleteSelection2();

			// Recorded after DeleteSelection2 has moved the caret, so the stored position is where
			// the insertion begins.
			editHistory.Record(normalized, 5, caretLine, caretColumn, caretRow, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
			if (parts.Length == 1)
			{
				document.ReplaceLine(caretLine - 1, document.Lines[caretLine - 1].ToString().Insert(caretColumn, parts[0]), document.Lines[caretLine-1].ToString());
				caretColumn += parts[0].Length;
			}
			else
			{
				// The text after the caret is kept as tail; the caret line keeps its prefix plus
				// the first part, middle parts become new lines, and the last part is joined with
				// tail. "abXY" with caret column 2 and text "1\n2\n3" gives "ab1", "2", "3XY",
				// with the caret two lines down at column 1. A trailing '\n' starts the tail on a
				// new line at column 0.
				tail = document.Lines[caretLine - 1].ToString().Substring(caretColumn, document.Lines[caretLine - 1].ToString().Length - caretColumn);
				document.ReplaceLine(caretLine - 1, document.Lines[caretLine - 1].ToString().Substring(0, caretColumn) + parts[0], document.Lines[caretLine - 1].ToString());
				for (int i = 1; i < parts.Length - 1; i++)
				{
					document.InsertLine(caretLine, parts[i]);
					caretLine++;
				}
				document.InsertLine(caretLine, parts[parts.Length - 1] + tail);
				caretColumn = parts[parts.Length - 1].Length;
				caretLine++;
				if (!verticalScrollBar.Enabled)
				{
					caretRow = caretLine - 1;
				}
				else
				{
					caretRow = caretLine - 1 - verticalScrollBar.Value;
				}

				caretLocation.Y = caretRow * document.LabelHeight;
			}

			// X is recomputed on both paths, but Y only changes on the multi-line path, where the
			// caret moves to another row.
			caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			ShowCaret(MainEditor.Handle);

			LayoutEditor(null, null);

			if (horizontalScrollBar.Enabled)
				SyncEditorPosition(null, null);

			lastColumn = caretColumn;
			MainEditor.Invalidate();
			GutterEditor.Invalidate();
			LeftEditor.Invalidate();

			if (caretPositionChanged != null)
				caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));

			isModified = true;

			// After the layout refresh, JumpTo applies the final caret position once more.
			document.RefreshLayout();
			LayoutEditor(null, null);
			JumpTo(caretLine, caretColumn);
		}

		private void SelectRange(long start, long end)
		{
			bool found = false;

			if (start >= end)
				return;

			if (suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}

			long offset = 0;
			for (int lineIndex = 0; lineIndex < document.LineCount; lineIndex++)
			{
				for (int column = 0; column <= document.Lines[lineIndex].ToString().Length; column++)
				{
					// selectionEndColumn first assumes the start line runs to its end; it is
					// narrowed to the end column when the end falls on the same line.
					if (offset == start)
					{
						selectionStartLine = lineIndex + 1;
						selectionStartColumn = column;
						selectionEndColumn = document.Lines[lineIndex].ToString().Length;
					}

					if (offset == end)
					{
						selectionEndLine = lineIndex + 1;
						if (selectionStartLine == selectionEndLine)
						{
							selectionEndColumn = column;
							selectedLines.Clear();
							selectedLines.Add(selectionStartLine);
							anchorLine2 = selectionStartLine;
							anchorColumn = selectionStartColumn;
							caretLine = selectionStartLine;
							if (!verticalScrollBar.Enabled)
							{
								caretRow = caretLine - 1;
							}
							else
							{
								caretRow = caretLine - verticalScrollBar.Value - 1;
							}
							caretColumn = column;

							caretLocation.X = GetTextWidth(document.Lines[selectionStartLine - 1].ToString().Substring(0, caretColumn), selectionStartLine);
						}
						else
						{
							// For a multi-line range, the end line's span runs from column 0 to
							// the end offset, and every line in between is listed.
							selectionEndLineStartColumn = 0;
							selectionEndEndX = column;
							selectedLines.Clear();
							for (int line = selectionStartLine; line <= selectionEndLine; line++)
							{
								selectedLines.Add(line);
							}
							anchorLine2 = selectionStartLine;
							anchorColumn = selectionStartColumn;
							caretLine = selectionEndLine;
							if (!verticalScrollBar.Enabled)
							{
								caretRow = caretLine - 1;
							}
							else
							{
								caretRow = caretLine - verticalScrollBar.Value - 1;
							}
							caretColumn = selectionEndEndX;

							caretLocation.X = GetTextWidth(document.Lines[selectionEndLine - 1].ToString().Substring(0, caretColumn), selectionEndLine);
						}

						hasSelection = true;
						HasSkippedEmptyLine = true;

						lastColumn = caretColumn;
						// EnsureCaretVisible can change the scroll value and caretRow, so Y is
						// computed after it.
						EnsureCaretVisible();
						caretLocation.Y = caretRow * document.LabelHeight;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						found = true;
						break;
					}
					offset += 1;
				}

				if (found)
					break;
			}

			MainEditor.Invalidate();
		}
		/// <summary>
		/// Selects whole lines line1..line2 by passing column 0 and line2's length to SelectRegion;
		/// a reversed pair is ignored.
		/// </summary>
		public void SelectLines(int line1, int line2)
		{
			if (line1 > line2)
				return;
			SelectRegion(line1, 0, line2, document.Lines[line2 - 1].ToString().Length);
		}
		//	line 1：包含它的行            0：它处于行的开始
		//	line 2：包含它的行			column 2：它处于行的末尾
		private void SelectRegion(int startLine, int startColumn, int endLine, int endColumn)
		{
			// Selects from (startLine, startColumn) to (endLine, endColumn), with 1-based lines
			// and 0-based columns, and leaves the caret at the end. Reversed, empty or
			// out-of-range requests return without changing any state.
			if (startLine > endLine)
				return;

			if (startLine == endLine)
			{
				if (startColumn == endColumn || startColumn > endColumn)
					return;
			}

			if (startLine < 1 || startLine > document.LineCount)
				return;
			if (endLine < 1 || endLine > document.LineCount)
				return;

			if (startColumn < 0 || endColumn < 0)
				return;
			if (startColumn > document.Lines[startLine - 1].ToString().Length)
				return;
			if (endColumn > document.Lines[endLine - 1].ToString().Length)
				return;

			if (suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}

			// JumpTo runs before the selection fields are set; the caret fields are then written
			// again below from endLine and endColumn.
			JumpTo(endLine, endColumn);

			selectedLines.Clear();
			for (int line = startLine; line <= endLine; line++)
			{
				selectedLines.Add(line);
			}

			anchorLine2 = startLine;
			anchorColumn = startColumn;
			selectionStartLine = startLine;
			selectionStartColumn = startColumn; 
			if (startLine == endLine)
				selectionEndColumn = endColumn;
			else
				selectionEndColumn = document.Lines[startLine - 1].ToString().Length;
			selectionEndLine = endLine;
			selectionEndLineStartColumn = 0;
			selectionEndEndX = endColumn;
			hasSelection = true;
			HasSkippedEmptyLine = true;

			lastColumn = caretColumn = endColumn;
			caretLine = endLine;
			if (!verticalScrollBar.Enabled)
			{
				caretRow = caretLine - 1;
			}
			else
			{
				caretRow = caretLine - verticalScrollBar.Value - 1;
			}

			caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
			caretLocation.Y = caretRow * document.LabelHeight;
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			ShowCaret(MainEditor.Handle);
			MainEditor.Invalidate();
		}

		/// <summary>
		/// Scrolls so that the caret line and caret X are in view, and updates caretRow to the new
		/// scroll value.
		/// </summary>
		private void EnsureCaretVisible()
		{
			if (verticalScrollBar.Enabled)
			{
				// The caret is below the last visible line, counting MainEditor.Height /
				// LabelHeight rows as visible.
				if (caretLine > verticalScrollBar.Value + MainEditor.Height / document.LabelHeight)
				{
					IsScrollTracking = false;
					if (caretLine - 1 <= verticalScrollBar.Maximum)
					{
						verticalScrollBar.Value = caretLine - 1;
						for (int i = 1; i <= MainEditor.Height / document.LabelHeight - 1; i++)
						{
							if (verticalScrollBar.Value > 0)
							{
								verticalScrollBar.Value -= 1;
								OnVerticalScroll(null, new ScrollEventArgs(ScrollEventType.SmallDecrement, verticalScrollBar.Value));
							}
						}
						caretRow = MainEditor.Height / document.LabelHeight - 1;
					}
					else
					{
						// When caretLine - 1 is past Maximum, the view steps forward instead,
						// stops at Maximum, and the caret row is taken from where it stopped.
						for (int i = 1; i <= caretLine - (MainEditor.Height / document.LabelHeight); i++)
						{
							if (verticalScrollBar.Value < verticalScrollBar.Maximum)
							{
								verticalScrollBar.Value += 1;
								OnVerticalScroll(null, new ScrollEventArgs(ScrollEventType.SmallIncrement, verticalScrollBar.Value));
							}
						}
						caretRow = caretLine - verticalScrollBar.Value - 1;
					}

					IsScrollingInternally = false;
					IsScrollTracking = true;

					MainEditor.Invalidate();
					GutterEditor.Invalidate();
				}
				else if (caretLine <= verticalScrollBar.Value && verticalScrollBar.Enabled)
				{
					// Above the top, the caret line becomes the first visible line, and TopLine is
					// kept in step with the scroll value.
					verticalScrollBar.Value = caretLine - 1;
					TopLine = caretLine - 1;
					if (!verticalScrollBar.Enabled)
					{
						caretRow = caretLine - 1;
					}
					else
					{
						caretRow = caretLine - verticalScrollBar.Value - 1;
					}
					MainEditor.Invalidate();
				}
			}

			if (horizontalScrollBar.Enabled)
			{
				// Left of the view, the caret is scrolled to sit 30 pixels in from the left edge,
				// or the value goes to 0 when caret X is under 30. Value 200 and X 150 give 120.
				if (caretLocation.X < horizontalScrollBar.Value)
				{
					if (horizontalScrollBar.Value - (horizontalScrollBar.Value - caretLocation.X) - 30 < 0)
					{
						horizontalScrollBar.Value = 0;
						return;
					}

					horizontalScrollBar.Value -= (horizontalScrollBar.Value - caretLocation.X + 30);
				}
				else
				{
					// Within five half-width characters of the right edge, the view scrolls right
					// by the overshoot past the text area plus five full-width characters, capped
					// at Maximum.
					if (caretLocation.X - horizontalScrollBar.Value >= Width - GutterEditor.Width - document.HalfWidthCharWidth * 5)
					{
						if (horizontalScrollBar.Value + (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5) <= horizontalScrollBar.Maximum)
							horizontalScrollBar.Value += (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5);
						else
							horizontalScrollBar.Value = horizontalScrollBar.Maximum;
					}
				}
			}
		}

		/// <summary>
		/// Splits text on the characters in Defaults.Default.Delimiters and returns the bounds of
		/// the word containing or ending at column. In "ab cd" with a space delimiter, column 0 or
		/// 2 gives (0, 2) and column 4 gives (3, 5). Column 3 meets the delimiter step first and
		/// gives (2, 3). With no match, both bounds are 0.
		/// </summary>
		private void FindWordBounds(int column, out int start, out int end, String text)
		{
			String delimiters = Defaults.Default.Delimiters;
			String[] words = null;

			char[] separators = delimiters.ToCharArray();
			int position = 0;
			words = text.Split(separators);
			for (int i = 0; i < words.Length; i++)
			{
				// Empty pieces from consecutive delimiters skip the word test; only the delimiter
				// step advances the position.
				if (words[i] != "")
				{
					position += words[i].Length;
					if (column <= position)
					{
						start = position - words[i].Length;
						end = position;
						return;
					}
				}
				if (position >= text.Length)
				{
					break;
				}
				position += 1;
				if (column == position)
				{
					start = position - 1;
					end = position;
					return;
				}
			}
			start = 0;
			end = 0;
		}
		/// <summary>
		/// Converts a character column into a display width: tabWidth for each tab, 2 for each
		/// character DoubleByteChecker reports as double-byte, and 1 otherwise. With tabWidth 4,
		/// "a\tb" measured to column 3 gives 6. Any exception, such as a column past the line's
		/// end, yields 0.
		/// </summary>
		private int MeasureColumn(int line, int column)
		{
			try
			{
				String prefix = document.Lines[line - 1].ToString().Substring(0, column);
				int width = 0;
				for (int i = 0; i < prefix.Length; i++)
				{
					if (prefix[i] == '\t')
					{
						for (int j = 1; j <= tabWidth; j++)
						{
							width += 1;
						}
					}
					else
					{
						if (DoubleByteChecker.IsDoubleByteCharacter(prefix[i].ToString()))
						{
							width += 2;
						}
						else
						{
							width += 1;
						}
					}
				}
				return width;
			}
			catch(Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Opens only the first dropped file and ignores other data formats. A BeforeFileDroped2
		/// handler can stop the open through its arguments' Allow flag, and AfterFileDroped2 then
		/// receives the opened path.
		/// </summary>
		private void HandleFileDrop(Object sender, DragEventArgs e)
		{
			if (suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}

			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				String[] files = (String[])e.Data.GetData(DataFormats.FileDrop, false);

				if (BeforeFileDroped2 != null)
				{
					BeforeFileDropedEventArgs beforeArgs = new BeforeFileDropedEventArgs(files);
					BeforeFileDroped2(this, beforeArgs);
					if (!beforeArgs.Allow)
						return;
				}

				filePath = files[0];
				OpenFile(false, "");

				if (AfterFileDroped2 != null)
				{
					AfterFileDropedEventArgs afterArgs = new AfterFileDropedEventArgs(files[0]);
					AfterFileDroped2(this, afterArgs);
				}
			}
		}

		/// <summary>
		/// Selects the word around the caret and moves the caret to the word's end; a (0, 0) result
		/// leaves the state unchanged. caretLocation.Y is reused as it stands, since the caret
		/// stays on its row.
		/// </summary>
		private void SelectWordAtCaret(Object sender, EventArgs e)
		{
			int start, end;

			FindWordBounds(caretColumn, out start, out end, document.Lines[caretLine - 1].ToString());
			if (end > start)
			{
				if (start != end)
				{
					selectedLines.Clear();
					selectedLines.Add(caretLine);

					hasSelection = true;
					anchorLine2 = caretLine;
					anchorColumn = start;
					selectionStartLine = caretLine;
					selectionStartColumn = start;
					selectionEndColumn = end;
					caretColumn = end;

					lastColumn = caretColumn;
					caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
					SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
					ShowCaret(MainEditor.Handle);
				}
			}
		}

		/// <summary>
		/// Finds the bracket that closes the one at (column, line) and returns -1, -1 when none is
		/// found or bracket is not one of ( { [ &lt;. A first scan counts further openings up to
		/// the first closing bracket; a second scan from there counts closings up and openings down
		/// until the counts agree. For "(a(b)c)" from column 0, the first scan stops at column 4
		/// with two openings, and the second reaches two closings at column 6.
		/// </summary>
		private void FindMatchingForward(String bracket, int column, int line, out int matchColumn, out int matchLine)
		{
			String closing = "";
			bool found = false;
			int openCount = 1;
			int closeCount = 0;

			closeBracketLine = column;
			closeBracketColumn = line;
			if (bracket == "(")
			{
				closing = ")";
			}
			else if (bracket == "{")
			{
				closing = "}";
			}
			else if (bracket == "[")
			{
				closing = "]";
			}
			else if (bracket == "<")
			{
				closing = ">";
			}

			matchColumn = -1;
			matchLine = -1;
			// Starts just after the bracket, then continues from column 0 on each following line.
			for (int col = column + 1, ln = line; ln <= document.LineCount; col = 0, ln++)
			{
				for (; col < document.Lines[ln - 1].ToString().Length; col++)
				{
					if (document.Lines[ln - 1].ToString().Substring(col, 1) == bracket)
					{
						openCount += 1;
					}
					else if (document.Lines[ln - 1].ToString().Substring(col, 1) == closing)
					{
						matchColumn = col;
						matchLine = ln;
						found = true;
						break;
					}
				}
				if (found)
				{
					break;
				}
			}
			if (!found)
			{
				matchColumn = -1;
				matchLine = -1;
			}

			if (found)
			{
				found = false;
				for (int col = matchColumn, ln = matchLine; ln <= document.LineCount; col = 0, ln++)
				{
					for (; col < document.Lines[ln - 1].ToString().Length; col++)
					{
						if (document.Lines[ln - 1].ToString().Substring(col, 1) == closing)
						{
							closeCount += 1;
						}
						else if (document.Lines[ln - 1].ToString().Substring(col, 1) == bracket)
						{
							closeCount -= 1;
						}
						if (openCount == closeCount)
						{
							matchColumn = col;
							matchLine = ln;
							found = true;
							break;
						}
					}
					if (found)
					{
						break;
					}
				}
				if (!found)
				{
					matchColumn = -1;
					matchLine = -1;
				}
			}

			if (found)
				return;
			matchColumn = -1;
			matchLine = -1;
		}
		/// <summary>
		/// Mirrors FindMatchingForward for ) } ] &gt;, scanning left and then up through earlier
		/// lines. For "(a(b)c)" from column 6, the first scan stops at column 2 with two closings,
		/// and the second reaches two openings at column 0.
		/// </summary>
		private void FindMatchingBackward(String bracket, int column, int line, out int matchColumn, out int matchLine)
		{
			String opening = "";
			bool found = false;
			int closeCount = 1;
			int openCount = 0;

			openBracketLine = column;
			openBracketColumn = line;
			if (bracket == ")")
			{
				opening = "(";
			}
			else if (bracket == "}")
			{
				opening = "{";
			}
			else if (bracket == "]")
			{
				opening = "[";
			}
			else if (bracket == ">")
			{
				opening = "<";
			}

			matchColumn = -1;
			matchLine = -1;
			for (int col = column - 1, ln = line; ln > 0; ln--, col = ln > 0 ? document.Lines[ln - 1].ToString().Length - 1 : col)
			{
				for (; col >= 0; col--)
				{
					if (document.Lines[ln - 1].ToString().Substring(col, 1) == bracket)
					{
						closeCount += 1;
					}
					else if (document.Lines[ln - 1].ToString().Substring(col, 1) == opening)
					{
						matchColumn = col;
						matchLine = ln;
						found = true;
						break;
					}
				}
				if (found)
				{
					break;
				}
			}
			if (!found)
			{
				matchColumn = -1;
				matchLine = -1;
			}

			if (found)
			{
				found = false;
				for (int col = matchColumn, ln = matchLine; ln > 0; ln--, col = ln > 0 ? document.Lines[ln - 1].ToString().Length - 1 : col)
				{
					for (; col >= 0; col--)
					{
						if (document.Lines[ln - 1].ToString().Substring(col, 1) == opening)
						{
							openCount += 1;
						}
						else if (document.Lines[ln - 1].ToString().Substring(col, 1) == bracket)
						{
							openCount -= 1;
						}
						if (closeCount == openCount)
						{
							matchColumn = col;
							matchLine = ln;
							found = true;
							break;
						}
					}
					if (found)
					{
						break;
					}
				}
				if (!found)
				{
					matchColumn = -1;
					matchLine = -1;
				}
			}

			if (found)
				return;
			matchColumn = -1;
			matchLine = -1;
		}

		private void OnCutClick(Object sender, EventArgs e)
		{
			CutToClipboard();
		}
		private void OnCopyClick(Object sender, EventArgs e)
		{
			CopyToClipboard();
		}
		private void OnPasteClick(Object sender, EventArgs e)
		{
			PasteFromClipboard();
		}
	}
}
