/*
 * Handles each key press for the editor control and turns it into document edits, caret moves,
 * selection changes, scrolling or a search. Control flows from top to bottom: the suggestion popup
 * is closed, PageUp and PageDown scroll and return at once, guards drop keys in read-only mode or
 * when too small, the view is scrolled to bring the caret into sight, and then a switch acts on
 * the key. All of it works on shared fields: caretLine is 1-based (line text is
 * document.Lines[caretLine - 1]), caretRow is the 0-based visible row, caretColumn is a character
 * index, and lastColumn is the column that vertical moves try to return to. Shift selection keeps
 * its anchor in anchorLine2 and anchorColumn and lists touched lines in selectedLines. Left at
 * column 0 and Right at line end call this handler again with a synthetic Up or Down, and most
 * early returns repeat the closing steps of the common ending.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl, ICloneable
	{
		// Event handlers
		private void HandleKeyDown2(object sender, KeyEventArgs e)
		{

			// The timer stays off while the key is processed; only the Backspace branch turns it
			// back on, at both of its normal exits.
			HideTimer.Enabled = false;

			// Any key closes the suggestion panel, resets its index and gives focus back to
			// MainEditor before the key itself is handled, so the key never goes to the popup.
			if (suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}

			// Move the content of the main text box by key operators
			int pageLines, step;
			// PageUp scrolls one line at a time and raises OnVerticalScroll for each step, so
			// every listener sees each line change instead of one large jump. The number of lines
			// is pageUpDownLines, or the visible row count, or half of it when both autoCalcLines
			// and halfPage are set. For example, a box 400 pixels high with 20-pixel rows gives 20
			// lines, or 10 when halved.
			if (e.KeyCode == Keys.PageUp) //Pg up
			{

				IsScrollTracking = false;

				if (verticalScrollBar.Enabled)
				{
					pageLines = pageUpDownLines;

					if (autoCalcLines)
					{
						if (halfPage)
						{
							pageLines = MainEditor.Height / document.LabelHeight / 2;
						}
						else
						{
							pageLines = MainEditor.Height / document.LabelHeight;
						}
					}

					// The loop always runs pageLines times, but once Value reaches 0 it stops
					// changing the value and raises no more events.
					for (step = 0; step < pageLines; step++)
					{
						if (verticalScrollBar.Value > 0)
						{
							verticalScrollBar.Value -= 1;
							OnVerticalScroll((object) null, new ScrollEventArgs(ScrollEventType.SmallDecrement, verticalScrollBar.Value));
						}
					}

					// At the very top, the screen row of a line is its line number minus one, so
					// caretLine 5 puts the caret on row 4; in other cases caretRow keeps its
					// value.
					if (verticalScrollBar.Value == 0)
					{
						caretRow = caretLine - 1;
					}

				}


				// PageUp returns here without the common ending, so the system caret is not moved
				// again and caretPositionChanged is not raised.
				IsScrollingInternally = false;
				return;

			}


			int pageDownLines, downStep;
			// PageDown works like PageUp in the other direction: one SmallIncrement event per
			// line, and no steps past Maximum.
			if (e.KeyCode == Keys.PageDown) //Pg Down
			{
				IsScrollTracking = false;

				if (verticalScrollBar.Enabled)
				{
					pageDownLines = pageUpDownLines;

					if (autoCalcLines)
					{
						if (halfPage)
						{
							pageDownLines = MainEditor.Height / document.LabelHeight / 2;
						}
						else
						{
							pageDownLines = MainEditor.Height / document.LabelHeight;
						}
					}

					for (downStep = 0; downStep < pageDownLines; downStep++)
					{
						if (verticalScrollBar.Value < verticalScrollBar.Maximum)
						{
							verticalScrollBar.Value += 1;
							OnVerticalScroll((object) null, new ScrollEventArgs(ScrollEventType.SmallIncrement, verticalScrollBar.Value));
						}
					}

					// Only at the bottom of the range is the row worked out again from line and
					// scroll value; for example caretLine 50 with Value 40 gives row 9.
					if (verticalScrollBar.Value == verticalScrollBar.Maximum)
					{
						caretRow = caretLine - verticalScrollBar.Value - 1;
					}

				}


				IsScrollingInternally = false;
				return;
			}



			// ctrl key is pressed
			bool scrolled = false;
			// Pressing Ctrl alone sets ctrlKeyHeld and puts back the normal cursor while dragging.
			// This happens before the internal-scroll check, so it runs even while scrolling is in
			// progress.
			if (e.KeyCode == Keys.ControlKey)
			{
				// In read-only mode Ctrl changes nothing; otherwise ctrlKeyHeld is set and, during
				// a drag, the editor cursor goes back to NormalCursor.
				if (!isReadOnly)
				{
					ctrlKeyHeld = 1;

					if (IsDragging)
					{
						MainEditor.Cursor = NormalCursor;
					}

					IsKeyHandled = false;
				}
			}

			// While an internal scroll is running, every key from here on is ignored, including
			// the caret-follow scrolling below.
			if (IsScrollingInternally)
			{
				return;
			}

			// Read-only mode lets only Home, End, the four arrows and F3 through; Shift is not in
			// the list, so a Shift selection can't start there.
			if (isReadOnly)
			{
				if (e.KeyCode != Keys.Home && e.KeyCode != Keys.End && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.F3)
				{
					return;
				}
			}


			// If the space of the main text box can't show at least 3 rows of text
			if ((Height - horizontalScrollBar.Height) - LeftEditor.Height < document.LabelHeight * 3)
			{
				return;
			}

			// Tracking is switched on for the caret-follow scroll below, and most exit paths
			// switch it off again.
			IsScrollTracking = true;
			NeedsCaretUpdate = false;


			// If the caret line is outside the visible rows of the main text box
			int scrollStep, forwardStep;
			// The visible row count is MainEditor.Height / LabelHeight. With Value 10 and 20 rows,
			// caretLine 31 or more is below the view.
			if (caretLine > verticalScrollBar.Value + MainEditor.Height / document.LabelHeight)
			{
				IsScrollTracking = false;
				// When the caret line is within the scroll range, Value jumps so the caret line is
				// at the top, then steps back rows-1 times with events so the caret ends on the
				// last visible row. For caretLine 31 and 20 rows: Value 30, then 11, row 19, and
				// 11 + 19 + 1 = 31.
				if (caretLine - 1 <= verticalScrollBar.Maximum)
				{
					verticalScrollBar.Value = caretLine - 1;
					for (scrollStep = 1; scrollStep <= MainEditor.Height / document.LabelHeight - 1; scrollStep++)
					{
						if (verticalScrollBar.Value > 0)
						{
							verticalScrollBar.Value -= 1;
							OnVerticalScroll((object) null, new ScrollEventArgs(ScrollEventType.SmallDecrement, verticalScrollBar.Value));
						}
					}
					caretRow = MainEditor.Height / document.LabelHeight - 1;
				}
				else
				{
					// Past the scroll range, Value steps forward caretLine - rows times but stops
					// at Maximum, and the row is then taken from the final value.
					for (forwardStep = 1; forwardStep <= caretLine - (MainEditor.Height / document.LabelHeight); forwardStep++)
					{
						if (verticalScrollBar.Value < verticalScrollBar.Maximum)
						{
							verticalScrollBar.Value += 1;
							OnVerticalScroll((object) null, new ScrollEventArgs(ScrollEventType.SmallIncrement, verticalScrollBar.Value));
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
				verticalScrollBar.Value = caretLine - 1;

				TopLine = caretLine - 1;

				caretRow = 0;
				MainEditor.Invalidate();
			}

			// Keep the caret inside the horizontally visible area
			if (horizontalScrollBar.Enabled)
			{
				if (caretLocation.X < horizontalScrollBar.Value)
				{
					if (horizontalScrollBar.Value - (horizontalScrollBar.Value - caretLocation.X) - 30 < 0)
					{
						horizontalScrollBar.Value = 0;
					}
					else
					{
						horizontalScrollBar.Value -= (horizontalScrollBar.Value - caretLocation.X + 30);
					}
				}
				else if (caretLocation.X - horizontalScrollBar.Value >= Width - GutterEditor.Width - document.HalfWidthCharWidth * 5)
				{
					if (horizontalScrollBar.Value + (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5) <= horizontalScrollBar.Maximum)
					{
						horizontalScrollBar.Value += (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5);
					}
					else
					{
						horizontalScrollBar.Value = horizontalScrollBar.Maximum;
					}
				}
			}

			// These two Graphics objects are drawn on directly by Up and Down, and every return
			// path after this point disposes them.
			Graphics gr = MainEditor.CreateGraphics();
			Graphics lr = BottomPanel.CreateGraphics();
			// The system caret is hidden while drawing; most exit paths set its position and show
			// it again.
			HideCaret(MainEditor.Handle);

			// Shift key starts a selection at the caret
			if (e.KeyCode == Keys.ShiftKey && !suggestionPanel.Visible && !completionPanel.Visible)
			{
				IsReadOnlyOverride = true;
				if (!hasSelection)
				{
					selectedLines.Clear();
					anchorLine2 = caretLine;
					selectionStartLine = anchorLine2;
					selectionStartColumn = caretColumn;
					HasSkippedEmptyLine = true;
					anchorColumn = caretColumn;
				}
			}

			string currentLine = "";
			string previousLine = "";
			switch (e.KeyCode)
			{
				// Enter records an edit of kind 3 in editHistory before it changes the document,
				// together with caret, scroll and TopLine state.
				case Keys.Enter://Enter

					string leftPart = "";
					string rightPart = "";
					string indent = "";
					int indentLength = 0;

					// An empty document gets no new line; the branch still lays out, repaints and
					// marks the text modified.
					if (document.LineCount != 0)
					{
						// With a selection, Enter only removes the selected text and inserts no
						// line break.
						if (hasSelection)
						{
							DeleteSelection2();
						}
						else
						{
							// At column 0 an empty line (indent is still "") is inserted before
							// the current line, and the caret moves down with the current line,
							// staying at column 0.
							if (caretColumn == 0)
							{
								editHistory.Record("FIRST", 3, caretLine, caretColumn, caretRow, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);

								document.InsertLine(caretLine - 1, indent);
								caretLine += 1;
								caretRow += 1;
								caretColumn = 0;
								caretLocation.X = 0;
							}
							else if (caretColumn == document.Lines[caretLine - 1].ToString().Length)
							{
								editHistory.Record("LAST", 3, caretLine, caretColumn, caretRow, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
								if (autoIndent)
								{
									while (document.Lines[caretLine - 1].ToString().Substring(indentLength, 1) == "\t" || document.Lines[caretLine - 1].ToString().Substring(indentLength, 1) == " ")
									{
										indent += document.Lines[caretLine - 1].ToString().Substring(indentLength, 1);
										indentLength += 1;
										if (indentLength >= document.Lines[caretLine - 1].ToString().Length)
										{
											break;
										}
									}
									caretColumn = indentLength;
									caretLocation.X = GetTextWidth(indent, 0);
								}
								else
								{
									caretColumn = 0;
									caretLocation.X = 0;
								}
								// Index caretLine in the 0-based list is the line just after the
								// caret line, so the new line goes below it.
								document.InsertLine(caretLine, indent);
								caretLine += 1;
								caretRow += 1;
							}
							else
							{
								//Break off the lines from the caret position and split them
								//into two lines
								SplitAtColumn(document.Lines[caretLine - 1].ToString(), ref leftPart, ref rightPart, caretColumn);
								// The recorded text is the right part before any indent is added
								// to it.
								editHistory.Record(rightPart, 3, caretLine, caretColumn, caretRow, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
								// ReplaceLine receives the new text and the old text of the line,
								// which here is the left part of the split.
								document.ReplaceLine(caretLine - 1, leftPart, document.Lines[caretLine - 1].ToString());

								caretLine += 1;
								caretRow += 1;
								// The indent is taken from the left part and added in front of the
								// moved text. For "  ab|cd" the lines become "  ab" and "  cd",
								// with the caret at column 2.
								if (autoIndent)
								{
									while (leftPart.Substring(indentLength, 1) == "\t" || leftPart.Substring(indentLength, 1) == " ")
									{
										indent += leftPart.Substring(indentLength, 1);
										indentLength += 1;
										if (indentLength >= leftPart.ToString().Length)
										{
											break;
										}
									}

									rightPart = indent + rightPart;
									caretColumn = indentLength;
									caretLocation.X = GetTextWidth(indent, 0);
								}
								else
								{
									caretColumn = 0;
									caretLocation.X = 0;
								}
								document.InsertLine(caretLine - 1, rightPart);
							}

							// After a line break the caret is near the left edge, so horizontal
							// scrolling goes back to the start.
							if (horizontalScrollBar.Enabled)
							{
								horizontalScrollBar.Value = 0;
							}

						}
					}


					LayoutEditor(null, null);

					if (horizontalScrollBar.Enabled)
					{
						SyncEditorPosition(null, null);
					}

					// After pressing "enter", the caret is beyond the bottom of the main text box
					if (caretRow >= MainEditor.Height / document.LabelHeight)
					{

						caretRow -= 1;
						IsScrollTracking = true;
						verticalScrollBar.Value += 1;
					}


					// lastColumn is the column that later Up and Down moves try to return to.
					lastColumn = caretColumn;

					MainEditor.Invalidate();
					GutterEditor.Invalidate();


					//The main text box is modified at the moment
					isModified = true;
					break;

				case Keys.Back://Backspace
					// Ctrl+Backspace with more than one selected line unindents and returns at
					// once, without showing the caret or raising the position event.
					if (selectedLines.Count > 1 && e.Control)
					{
						UnIndent();
						gr.Dispose();
						lr.Dispose();

						IsScrollTracking = false;
						anchorLine = caretLine;
						anchorRow = caretRow;
						return;
					}

					if (document.LineCount == 0 || caretLine == 1 && caretColumn == 0)
					{
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						if (hasSelection)
						{
							DeleteSelection2();
						}
						gr.Dispose();
						lr.Dispose();
						IsScrollTracking = false;
						anchorLine = caretLine;
						anchorRow = caretRow;
						if (caretPositionChanged != null)
						{
							caretPositionChanged((object) this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
						}
						LeftEditor.Invalidate();
						HideTimer.Enabled = true;

						return;
					}

					// At column 0 the current line is joined to the one above. The history records
					// the whole current line, with the previous line's length as the column where
					// the join happens.
					if (hasSelection)
					{
						DeleteSelection2();
					}
					else
					{
						currentLine = document.Lines[caretLine - 1].ToString();
						if (caretColumn == 0)
						{
							// If the caret is at the beginning of the line and the line isn't the top line
							previousLine = document.Lines[caretLine - 2].ToString();
							editHistory.Record(document.Lines[caretLine - 1].ToString(), 2, caretLine, previousLine.Length, caretRow, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);

							document.RemoveLine(caretLine - 1, currentLine);
							caretLine--;
							caretRow--;
							// When the view is scrolled to its Maximum, the row is put back after
							// the decrement, so caretRow keeps its value.
							if (verticalScrollBar.Enabled && verticalScrollBar.Value == verticalScrollBar.Maximum)
							{
								caretRow++;
							}

							// caretLine was already decremented, so Lines[caretLine - 1] is now
							// the previous line. "abc" and "de" become "abcde", and the caret goes
							// to column 3.
							document.ReplaceLine(caretLine - 1, document.Lines[caretLine - 1].ToString() + currentLine, currentLine);
							caretLocation.X = GetTextWidth(previousLine, caretLine);
							caretColumn = previousLine.Length;
						}
						else
						{
							// Otherwise the character left of the caret is removed: "abcd" at
							// column 2 records "b", leaves "acd" and moves the caret to column 1.
							editHistory.Record(document.Lines[caretLine - 1].ToString().Substring(caretColumn - 1, 1), 2, caretLine, caretColumn, caretRow, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
							document.ReplaceLine(caretLine - 1, currentLine.Substring(0, caretColumn - 1) + currentLine.Substring(caretColumn, currentLine.Length - caretColumn), currentLine);
							caretColumn -= 1;
							caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						}
					}


					LayoutEditor(null, null);

					EnsureCaretVisible();


					if (horizontalScrollBar.Enabled)
					{
						SyncEditorPosition(null, null);
					}

					// Without horizontal scrolling, the editor's left edge is put back next to the
					// gutter.
					if (!horizontalScrollBar.Enabled)
					{
						MainEditor.Left = GutterEditor.Width;
					}

					// When the row goes above the view and a line exists above it, the view
					// scrolls up one line and the caret takes row 0.
					if (caretRow < 0 && caretLine > 1)
					{
						caretRow = 0;
						IsScrollTracking = true;
						verticalScrollBar.Value -= 1;
					}

					if (horizontalScrollBar.Enabled)
					{
						// Here the threshold is one half-width character from the edge, not the
						// five used before the switch.
						if (caretLocation.X - horizontalScrollBar.Value >= Width - GutterEditor.Width - document.HalfWidthCharWidth)
						{
							if (horizontalScrollBar.Value + (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5) <= horizontalScrollBar.Maximum)
							{
								horizontalScrollBar.Value += (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5);
							}
							else
							{
								horizontalScrollBar.Value = horizontalScrollBar.Maximum;
							}
						}
					}

					lastColumn = caretColumn;


					MainEditor.Invalidate();
					GutterEditor.Invalidate();
					isModified = true;
					HideTimer.Enabled = true;
					break;

				case Keys.Delete://Delete
					// With no lines, or with the caret at the end of the last line, there is
					// nothing to pull up; only a selection is deleted.
					if (document.LineCount == 0 || (document.LineCount == 0 && caretColumn == 0) || (document.LineCount == 1 && caretColumn == document.Lines[caretLine - 1].ToString().Length || caretLine == document.LineCount && caretColumn == document.Lines[caretLine - 1].ToString().Length))
					{

						if (hasSelection)
						{
							DeleteSelection2();
						}
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						gr.Dispose();
						lr.Dispose();
						IsScrollTracking = false;
						anchorLine = caretLine;
						anchorRow = caretRow;
						if (caretPositionChanged != null)
						{
							caretPositionChanged((object) this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
						}
						LeftEditor.Invalidate();
						return;
					}

					if (hasSelection)
					{
						DeleteSelection2();
					}
					else if (caretColumn == document.Lines[caretLine - 1].ToString().Length)
					{

						currentLine = document.Lines[caretLine].ToString();
						editHistory.Record(currentLine, 1, caretLine, caretColumn, caretRow, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);

						document.RemoveLine(caretLine, currentLine);
						document.ReplaceLine(caretLine - 1, document.Lines[caretLine - 1].ToString() + currentLine, currentLine);
					}
					else
					{
						// Otherwise the character right of the caret is removed: "abcd" at column
						// 1 becomes "acd". The caret column and X position don't change.
						editHistory.Record(document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1), 1, caretLine, caretColumn, caretRow, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
						document.ReplaceLine(caretLine - 1, document.Lines[caretLine - 1].ToString().Remove(caretColumn, 1), document.Lines[caretLine - 1].ToString());
					}


					LayoutEditor(null, null);

					if (horizontalScrollBar.Enabled)
					{
						SyncEditorPosition(null, null);
					}

					if (!horizontalScrollBar.Enabled)
					{
						MainEditor.Left = GutterEditor.Width;
					}


					MainEditor.Invalidate();
					GutterEditor.Invalidate();
					isModified = true;
					break;

				case Keys.Home://Home
					if (e.Control)
					{
						hasSelection = false;
						selectedLines.Clear();

						if (verticalScrollBar.Enabled)
						{
							verticalScrollBar.Value = 0;
						}

						caretLocation.X = 0;
						caretLocation.Y = 0;
						SetCaretPos(0, 0 + caretYOffset);
						ShowCaret(MainEditor.Handle);
						caretRow = 0;
						caretLine = 1;
						anchorLine = caretLine;
						anchorRow = caretRow;
						lastColumn = 0;
						caretColumn = 0;
						IsScrollTracking = false;
						gr.Dispose();
						lr.Dispose();


						MainEditor.Invalidate();
						GutterEditor.Invalidate();

						if (caretPositionChanged != null)
						{
							caretPositionChanged((object) this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
						}
						LeftEditor.Invalidate();

						return;
					}

					// With a selection and Shift held, Home stretches it to column 0. On one line,
					// the end moves to the anchor when the caret was at or right of it. Without
					// Shift the selection is dropped. In both cases the caret goes to column 0.
					if (hasSelection)
					{
						if (IsReadOnlyOverride)
						{
							if (selectedLines.Count == 1)
							{
								if (caretColumn >= anchorColumn)
								{
									selectionEndColumn = anchorColumn;
								}
								selectionStartColumn = 0;
							}
							else
							{
								selectionEndEndX = 0;
								if (!HasSkippedEmptyLine)
								{
									selectionEndEndX = document.Lines[caretLine - 1].ToString().Length;
								}
								selectionEndLineStartColumn = 0;
							}
						}
						else
						{
							hasSelection = false;
						}
						caretColumn = 0;
						lastColumn = 0;
						caretLocation.X = 0;
					}
					else if (IsReadOnlyOverride)
					{
						selectedLines.Clear();
						hasSelection = true;
						selectedLines.Add(caretLine);
						anchorLine2 = caretLine;
						anchorColumn = caretColumn;

						selectionStartLine = caretLine;

						if (homeGoesToFirstColumn)
						{
							selectionEndColumn = caretColumn;
							caretColumn = 0;
							lastColumn = 0;
							caretLocation.X = 0;
							selectionStartColumn = 0;
						}
						else
						{

							// Blanks are space, the ideographic space U+3000 and tab;
							// firstNonBlank counts them from the start of the line.
							int firstNonBlank = 0;
							int lineLength = document.Lines[caretLine - 1].ToString().Length;

							while (firstNonBlank < lineLength)
							{
								if (document.Lines[caretLine - 1].ToString().Substring(firstNonBlank, 1) != " " && document.Lines[caretLine - 1].ToString().Substring(firstNonBlank, 1) != "\u3000" && document.Lines[caretLine - 1].ToString().Substring(firstNonBlank, 1) != "\t")
								{
									break;
								}
								firstNonBlank += 1;
							}

							// On an all-blank line the selection runs from 0 to the line length
							// and the caret goes to column 0.
							if (firstNonBlank == lineLength)
							{
								selectionEndColumn = lineLength;
								caretColumn = 0;
								lastColumn = 0;
								caretLocation.X = 0;
								selectionStartColumn = 0;
							}
							else if (firstNonBlank == lineLength || firstNonBlank == caretColumn && firstNonBlank > 0)
							{
								selectionEndColumn = firstNonBlank;
								caretColumn = 0;
								lastColumn = 0;
								caretLocation.X = 0;
								selectionStartColumn = 0;
							}
							else if (caretColumn == 0)
							{
								selectionEndColumn = firstNonBlank;
								selectionStartColumn = caretColumn;

								caretColumn = firstNonBlank;
								lastColumn = firstNonBlank;
								caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
							}
							else if (caretColumn < firstNonBlank)
							{
								selectionStartColumn = caretColumn;
								selectionEndColumn = firstNonBlank;
								caretColumn = firstNonBlank;
								lastColumn = firstNonBlank;
								caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
							}
							else
							{
								selectionStartColumn = firstNonBlank;
								selectionEndColumn = caretColumn;

								caretColumn = firstNonBlank;
								lastColumn = firstNonBlank;
								caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
							}
						}
					}
					else if (homeGoesToFirstColumn)
					{
						caretColumn = 0;
						lastColumn = 0;
						caretLocation.X = 0;
					}
					else
					{

						// For "    x = 1" with the caret at 7, Home goes to 4, the next Home to 0,
						// and the one after that back to 4.
						int indentEnd = 0;
						int homeLineLength = document.Lines[caretLine - 1].ToString().Length;

						// Without homeGoesToFirstColumn, Home goes to the first non-blank character.
						// If the caret is already there, or the line is only blanks, it goes to
						// column 0 instead, so pressing Home again switches between the two.
						while (indentEnd < homeLineLength)
						{
							if (document.Lines[caretLine - 1].ToString().Substring(indentEnd, 1) != " " && document.Lines[caretLine - 1].ToString().Substring(indentEnd, 1) != "\u3000" && document.Lines[caretLine - 1].ToString().Substring(indentEnd, 1) != "\t")
							{
								break;
							}
							indentEnd += 1;
						}
						if (indentEnd == homeLineLength || indentEnd == caretColumn)
						{
							caretColumn = 0;
							lastColumn = 0;
							caretLocation.X = 0;
						}
						else
						{
							caretColumn = indentEnd;
							lastColumn = indentEnd;
							caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						}
					}

					MainEditor.Invalidate();


					// Home scrolls left exactly to the caret's X, with no margin.
					if (caretLocation.X < horizontalScrollBar.Value)
					{
						horizontalScrollBar.Value -= (horizontalScrollBar.Value - caretLocation.X);
					}


					break;


				case Keys.End://End
					// There is no line in the main text box
					if (document.LineCount == 0)
					{

						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						gr.Dispose();
						lr.Dispose();
						IsScrollTracking = false;
						anchorLine = caretLine;
						anchorRow = caretRow;
						if (caretPositionChanged != null)
						{
							caretPositionChanged((object) this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
						}
						LeftEditor.Invalidate();
						return;
					}

					// Ctrl+End hands the move to JumpTo for the last line at column 0 and returns
					// at once.
					if (e.Control)
					{
						gr.Dispose();
						lr.Dispose();

						JumpTo(document.LineCount, 0);

						return;
					}

					// With a selection and Shift held, End stretches it to the end of the line. On
					// one line, the start moves to the anchor when the caret was at or left of it.
					// Without Shift the selection is dropped.
					if (hasSelection)
					{
						if (IsReadOnlyOverride)
						{
							if (selectedLines.Count == 1)
							{
								if (caretColumn <= anchorColumn)
								{
									selectionStartColumn = anchorColumn;
								}
								selectionEndColumn = document.Lines[caretLine - 1].ToString().Length;
							}
							else
							{
								selectionEndEndX = document.Lines[caretLine - 1].ToString().Length;
								selectionEndLineStartColumn = 0;
								if (!HasSkippedEmptyLine)
								{
									selectionEndLineStartColumn = document.Lines[caretLine - 1].ToString().Length;
								}
							}
						}
						else
						{
							hasSelection = false;
						}
					}
					else if (IsReadOnlyOverride)
					{
						if (caretColumn != document.Lines[caretLine - 1].ToString().Length)
						{
							selectedLines.Clear();
							hasSelection = true;
							selectedLines.Add(caretLine);
							anchorLine2 = caretLine;
							anchorColumn = caretColumn;
							selectionStartLine = caretLine;
							selectionStartColumn = caretColumn;
							selectionEndColumn = document.Lines[caretLine - 1].ToString().Length;
						}
					}

					MainEditor.Invalidate();

					// The caret goes to the line end, and its X is the width of the whole line.
					caretColumn = document.Lines[caretLine - 1].ToString().Length;

					lastColumn = caretColumn;
					caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString(), caretLine);

					if (caretLocation.X - horizontalScrollBar.Value >= Width - GutterEditor.Width - document.HalfWidthCharWidth)
					{
						if (horizontalScrollBar.Value + (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5) <= horizontalScrollBar.Maximum)
						{
							horizontalScrollBar.Value += (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5);
						}
						else
						{
							horizontalScrollBar.Value = horizontalScrollBar.Maximum;
						}
					}

					break;
				case Keys.Up://Up Arrow
					if (caretLine <= 0)
					{
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						gr.Dispose();
						lr.Dispose();
						IsScrollTracking = false;

						return;
					}


					scrolled = false;

					// Without Shift, an Up move drops any selection.
					if (hasSelection) // There is text selection already
					{

						if (IsReadOnlyOverride == false)
						{
							hasSelection = false;
							selectedLines.Clear();
							MainEditor.Invalidate();
						}
					}

					// A one-line document has nowhere to move, so Up returns after restoring the
					// caret and raising the event.
					if (document.LineCount == 0 || document.LineCount == 1)
					{
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						gr.Dispose();
						lr.Dispose();
						IsScrollTracking = false;
						anchorLine = caretLine;
						anchorRow = caretRow;

						if (caretPositionChanged != null)
						{
							caretPositionChanged((object) this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
						}
						LeftEditor.Invalidate();

						return;
					}


					// Both parts of the test need caretLine > 1, so the row goes up whenever there
					// is a line above.
					if (caretRow > 0 && caretLine > 1 || caretLine != 1 && caretLine > 1)
					{

						caretRow -= 1;

					}

					if (caretLine > 1)
					{

						// lastColumn is limited to the new line's length. A lastColumn of 12 on a
						// 5-character line gives column 5, and a later move to a longer line
						// returns to column 12.
						caretLine -= 1;

						if (lastColumn <= document.Lines[caretLine - 1].ToString().Length)
						{
							caretColumn = lastColumn;
						}
						else if (lastColumn >= document.Lines[caretLine - 1].ToString().Length)
						{
							caretColumn = document.Lines[caretLine - 1].ToString().Length;
						}

						// If the text of the row below is longer than the current row and the column index is beyond the current row's text length
						if (document.Lines[caretLine].ToString().Length > document.Lines[caretLine - 1].ToString().Length && caretColumn > document.Lines[caretLine - 1].ToString().Length)
						{
							caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString(), caretLine);
							caretColumn = document.Lines[caretLine - 1].ToString().Length;

							// If the view is scrolled past the end of the shorter line, the scroll
							// value is set from its width: width 80, half-width 8 and SmallChange
							// 8 give 80.
							if (horizontalScrollBar.Value > GetTextWidth(document.Lines[caretLine - 1].ToString(), caretLine))
							{
								horizontalScrollBar.Value = GetTextWidth(document.Lines[caretLine - 1].ToString(), caretLine) / document.HalfWidthCharWidth * horizontalScrollBar.SmallChange;
							}
						}

					}

					// A negative row means the caret went above the view, so the view scrolls up
					// one SmallChange and the row is put back. This happens only if Value stays at
					// 0 or above.
					if (caretRow < 0 && verticalScrollBar.Value - verticalScrollBar.SmallChange >= 0)
					{

						caretRow += 1;
						verticalScrollBar.Value -= verticalScrollBar.SmallChange;


						scrolled = true;
					}

					caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
					// When the view didn't scroll, only the two rows involved are redrawn directly
					// on gr. The old highlight band over both rows is erased, the old line is
					// redrawn at caretRow + 1, the highlight is painted on the new row and the
					// caret line is drawn on top.
					if (scrolled == false)
					{
						// If no text is selected
						if (hasSelection == false)
						{
							if (highlightStyle == HighlightStyle.FillBack)
							{
								PaintBackgroundBand(gr, MainEditor.BackColor, 0, document.LabelHeight * caretRow, MainEditor.Width, document.LabelHeight * 2);
							}
							else if (highlightStyle == HighlightStyle.UnderLine)
							{
								DrawSeparatorLine(gr, MainEditor.BackColor, 0, document.LabelHeight * caretRow + document.LabelHeight, MainEditor.Width, document.LabelHeight * 2);
							}
						}


						//Synchronous highlights
						DrawLine(gr, document.Font, guideColor, document.Lines[caretLine].ToString(), 0, document.LabelHeight * (caretRow + 1), caretLine + 1);


						if (hasSelection == false)
						{
							if (highlightStyle == HighlightStyle.FillBack)
							{
								PaintBackgroundBand(gr, SystemColors.ActiveBorder, 0, document.LabelHeight * caretRow, MainEditor.Width, document.LabelHeight);
							}
							else if (highlightStyle == HighlightStyle.UnderLine)
							{
								DrawSeparatorLine(gr, Color.DarkGreen, 0, document.LabelHeight * caretRow, MainEditor.Width, document.LabelHeight);
							}
						}

						DrawLine(gr, document.Font, guideColor, document.Lines[caretLine - 1].ToString(), 0, document.LabelHeight * caretRow, caretLine);
					}

					if (caretLocation.X - horizontalScrollBar.Value >= Width - GutterEditor.Width - document.HalfWidthCharWidth)
					{
						if (horizontalScrollBar.Value + (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5) <= horizontalScrollBar.Maximum)
						{
							horizontalScrollBar.Value += (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5);
						}
						else
						{
							horizontalScrollBar.Value = horizontalScrollBar.Maximum;
						}
					}

					// Shift selection. When the caret is on the anchor line, the selection is one
					// line. When it is above the anchor, the anchor line runs from 0 to
					// anchorColumn and the caret line from caretColumn to its end. When it is
					// below the anchor, coming back up, the line it left is removed from the list.
					// HasSkippedEmptyLine is false only in the above-anchor case, and Home and End
					// read it.
					if (IsReadOnlyOverride)
					{

						hasSelection = true;
						if (caretLine == anchorLine2)
						{
							HasSkippedEmptyLine = true;
							selectedLines.Clear();

							selectedLines.Add(caretLine);
							selectionStartLine = caretLine;
							if (caretColumn < anchorColumn)
							{
								selectionStartColumn = caretColumn;
								selectionEndColumn = anchorColumn;
							}
							else
							{
								selectionStartColumn = anchorColumn;
								selectionEndColumn = caretColumn;
							}
						}
						//If the row where the caret locates, is above the selectioned one, add the index of selectioned rows to where they were added  but haven't been added
						else if (caretLine < anchorLine2)
						{
							HasSkippedEmptyLine = false;
							if (caretLine + 1 == anchorLine2 && !selectedLines.Contains(caretLine + 1))
							{
								selectedLines.Add(caretLine + 1);
								selectionStartLine = caretLine + 1;
							}
							selectionStartColumn = 0;
							selectionEndColumn = anchorColumn;
							if (!selectedLines.Contains(caretLine))
							{
								selectedLines.Add(caretLine);
							}
							selectionEndLine = caretLine;
							selectionEndLineStartColumn = caretColumn;
							selectionEndEndX = document.Lines[caretLine - 1].ToString().Length;
						}
						else
						{

							HasSkippedEmptyLine = true;
							selectedLines.Remove(caretLine + 1);

							selectionEndLine = caretLine;
							selectionEndLineStartColumn = 0;
							selectionEndEndX = caretColumn;
						}

						MainEditor.Invalidate();
					}


					break;


				case Keys.Down://Down arrow
					// At the last line, Down returns before the selection-dropping step, so a
					// selection is kept even without Shift.
					if (caretLine >= document.LineCount)
					{
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						gr.Dispose();
						lr.Dispose();
						IsScrollTracking = false;

						return;
					}

					scrolled = false;

					if (hasSelection) // There is text selection already
					{

						if (IsReadOnlyOverride == false)
						{
							hasSelection = false;
							selectedLines.Clear();
							MainEditor.Invalidate();
						}
					}


					if (document.LineCount == 0 || document.LineCount == 1)
					{
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						gr.Dispose();
						lr.Dispose();
						IsScrollTracking = false;
						anchorLine = caretLine;
						anchorRow = caretRow;
						if (caretPositionChanged != null)
						{
							caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
						}
						LeftEditor.Invalidate();

						return;
					}


					// The row can reach the visible row count. The check further down turns that
					// into a one-line scroll.
					if (caretRow < MainEditor.Height / document.LabelHeight && caretLine < document.LineCount)
					{
						caretRow += 1;
					}


					if (caretLine < document.LineCount)
					{
						caretLine += 1;

						if (lastColumn <= document.Lines[caretLine - 1].ToString().Length)
						{
							caretColumn = lastColumn;
						}
						else if (lastColumn >= document.Lines[caretLine - 1].ToString().Length)
						{
							caretColumn = document.Lines[caretLine - 1].ToString().Length;
						}

						// If the previous row is longer than the current row and the column index is beyond the current row's text length
						if (document.Lines[caretLine - 2].ToString().Length > document.Lines[caretLine - 1].ToString().Length && caretColumn > document.Lines[caretLine - 1].ToString().Length)
						{
							caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString(), caretLine);
							caretColumn = document.Lines[caretLine - 1].ToString().Length;

							if (horizontalScrollBar.Value > GetTextWidth(document.Lines[caretLine - 1].ToString(), caretLine))
							{
								horizontalScrollBar.Value = GetTextWidth(document.Lines[caretLine - 1].ToString(), caretLine) / document.HalfWidthCharWidth * horizontalScrollBar.SmallChange;
							}
						}


					}

					// A row equal to the visible row count is one below the view, so the view
					// scrolls down one SmallChange and the row moves back. This happens only while
					// Value + SmallChange stays within Maximum.
					if (caretRow == MainEditor.Height / document.LabelHeight && verticalScrollBar.Value + verticalScrollBar.SmallChange <= verticalScrollBar.Maximum)
					{
						caretRow -= 1;
						verticalScrollBar.Value += verticalScrollBar.SmallChange;

						scrolled = true;
					}

					caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
					// The partial redraw starts one row above the caret (caretRow - 1) and covers
					// the old and new rows. Unlike Up, it also paints BottomPanel through lr.
					if (scrolled == false)
					{
						//If no text is selected
						if (hasSelection == false)
						{
							if (highlightStyle == HighlightStyle.FillBack)
							{
								PaintBackgroundBand(gr, MainEditor.BackColor, 0, document.LabelHeight * (caretRow - 1), MainEditor.Width, document.LabelHeight * 2);
								PaintBackgroundBand(lr, MainEditor.BackColor, 0, document.LabelHeight * (caretRow - 1), BottomPanel.Width, document.LabelHeight * 2);
							}
							else if (highlightStyle == HighlightStyle.UnderLine)
							{
								DrawSeparatorLine(gr, MainEditor.BackColor, 0, document.LabelHeight * (caretRow - 1), MainEditor.Width, document.LabelHeight * 2);
								DrawSeparatorLine(lr, MainEditor.BackColor, 0, document.LabelHeight * (caretRow - 1), BottomPanel.Width, document.LabelHeight * 2);
							}
						}

						//Synchronous highlights
						DrawLine(gr, document.Font, guideColor, document.Lines[caretLine - 2].ToString(), 0, document.LabelHeight * (caretRow - 1), caretLine - 1);

						if (hasSelection == false)
						{
							if (highlightStyle == HighlightStyle.FillBack)
							{
								PaintBackgroundBand(gr, SystemColors.ActiveBorder, 0, document.LabelHeight * caretRow, MainEditor.Width, document.LabelHeight);
								PaintBackgroundBand(lr, SystemColors.ActiveBorder, 0, document.LabelHeight * caretRow, BottomPanel.Width, document.LabelHeight);
							}
							else if (highlightStyle == HighlightStyle.UnderLine)
							{
								DrawSeparatorLine(gr, Color.DarkGreen, 0, document.LabelHeight * caretRow, MainEditor.Width, document.LabelHeight);
								DrawSeparatorLine(lr, Color.DarkGreen, 0, document.LabelHeight * caretRow, BottomPanel.Width, document.LabelHeight);
							}
						}


						DrawLine(gr, document.Font, guideColor, document.Lines[caretLine - 1].ToString(), 0, document.LabelHeight * caretRow, caretLine);
					}

					if (horizontalScrollBar.Enabled)
					{
						if (caretLocation.X < horizontalScrollBar.Value)
						{
							horizontalScrollBar.Value -= (horizontalScrollBar.Value - caretLocation.X);
						}
						else if (caretLocation.X - horizontalScrollBar.Value >= Width - GutterEditor.Width - document.HalfWidthCharWidth)
						{
							if (horizontalScrollBar.Value + (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5) <= horizontalScrollBar.Maximum)
							{
								horizontalScrollBar.Value += (caretLocation.X - horizontalScrollBar.Value - (Width - GutterEditor.Width - verticalScrollBar.Width) + document.FullWidthCharWidth * 5);
							}
							else
							{
								horizontalScrollBar.Value = horizontalScrollBar.Maximum;
							}
						}
					}

					// If text is being selected with the shift key
					if (IsReadOnlyOverride)
					{
						hasSelection = true;

						//If the row where the caret locates, is in the same row with the one where to start, 
						if (caretLine == anchorLine2)
						{
							HasSkippedEmptyLine = true;
							selectedLines.Clear();

							selectedLines.Add(caretLine);
							selectionStartLine = caretLine;
							if (caretColumn < anchorColumn)
							{
								selectionStartColumn = caretColumn;
								selectionEndColumn = anchorColumn;
							}
							else
							{
								selectionStartColumn = anchorColumn;
								selectionEndColumn = caretColumn;
							}
						}
						// If the row where the caret locates, is below the row where to start, add the index of new row to where the selection are also going to be added
						else if (caretLine > anchorLine2)
						{
							// Below the anchor, the anchor line runs from anchorColumn to its end
							// and the caret line from 0 to caretColumn.
							HasSkippedEmptyLine = true;
							if (caretLine - 1 == anchorLine2 && !selectedLines.Contains(caretLine - 1))
							{
								selectedLines.Add(caretLine - 1);
								selectionStartLine = caretLine - 1;
							}
							selectionStartColumn = anchorColumn;
							selectionEndColumn = document.Lines[anchorLine2 - 1].ToString().Length;
							if (!selectedLines.Contains(caretLine))
							{
								selectedLines.Add(caretLine);
							}
							selectionEndLine = caretLine;
							selectionEndLineStartColumn = 0;
							selectionEndEndX = caretColumn;
						}
						else
						{
							// Above the anchor while moving down toward it, the line just left is
							// removed from the list, and the caret line runs from caretColumn to
							// its end.
							HasSkippedEmptyLine = false;
							selectedLines.Remove(caretLine - 1);
							selectionEndLine = caretLine;
							selectionEndLineStartColumn = caretColumn;
							selectionEndEndX = document.Lines[caretLine - 1].ToString().Length;
						}

						MainEditor.Invalidate();
					}
					break;


				case Keys.Left://Left arrow
					// Left without Shift while text is selected only removes the selection. The
					// caret stays where it is and the method returns.
					if (hasSelection && IsReadOnlyOverride == false)
					{
						hasSelection = false;
						selectedLines.Clear();
						MainEditor.Invalidate();
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						gr.Dispose();
						lr.Dispose();
						IsScrollTracking = false;
						anchorLine = caretLine;
						anchorRow = caretRow;
						if (caretPositionChanged != null)
						{
							caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
						}
						LeftEditor.Invalidate();

						return;
					}
					//There is no line in the main text box
					if (document.LineCount == 0)
					{
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						gr.Dispose();
						lr.Dispose();
						IsScrollTracking = false;
						anchorLine = caretLine;
						anchorRow = caretRow;
						if (caretPositionChanged != null)
						{
							caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
						}
						LeftEditor.Invalidate();

						return;
					}

					if (caretColumn == 0) //The caret is at the beginning of the text of the line
					{
						//If not at the first line
						if (caretLine != 1)
						{
							// Setting caretColumn and lastColumn to the previous line's length
							// first lets the synthetic Up keep that column. The nested call runs
							// the whole handler, including its own common ending, and then the
							// selection list is adjusted here.
							caretColumn = document.Lines[caretLine - 2].ToString().Length;
							lastColumn = caretColumn;
							HandleKeyDown2((object) null, new KeyEventArgs(Keys.Up));
							if (IsReadOnlyOverride)
							{
								if (anchorLine2 == caretLine)
								{
									if (!selectedLines.Contains(caretLine + 1))
									{
										selectedLines.Remove(caretLine + 1);
									}
								}
								else if (caretLine < anchorLine2)
								{
									if (!selectedLines.Contains(caretLine))
									{
										selectedLines.Add(caretLine);
									}
									selectionEndLine = caretLine;
									selectionEndLineStartColumn = caretColumn;
									selectionEndEndX = document.Lines[caretLine - 1].ToString().Length;
								}
								else if (caretLine > anchorLine2)
								{
									selectedLines.Remove(caretLine + 1);
									selectionEndLine = caretLine;
									selectionEndLineStartColumn = 0;
									selectionEndEndX = caretColumn;
								}
							}
						}
					}
					else //If the caret is not at the beginning of the text of a line, move the caret a column toward left
					{
						if (e.Control)
						{
							int wordStart; int wordEnd;

							// Ctrl+Left moves the caret to the start bound that FindWordBounds
							// gives for the caret column.
							FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[caretLine - 1].ToString());
							caretColumn = wordStart;
						}
						else
						{
							caretColumn -= 1;
						}

						caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);

						// When the caret reaches the left edge of the view, it scrolls left by two
						// SmallChange steps, but only if that much room is left.
						if (caretLocation.X <= horizontalScrollBar.Value && horizontalScrollBar.Value >= horizontalScrollBar.SmallChange * 2)
						{
							horizontalScrollBar.Value -= horizontalScrollBar.SmallChange * 2;
						}

						if (IsReadOnlyOverride)
						{

							// When the caret comes back to the anchor on the anchor line, the
							// selection is empty and is cleared.
							if (caretColumn == anchorColumn && anchorLine2 == caretLine)
							{
								hasSelection = false;
								selectedLines.Clear();
							}
							else
							{
								hasSelection = true;

								if (!selectedLines.Contains(caretLine))
								{
									selectedLines.Add(caretLine);
								}

								// On the anchor line the two columns are put in order. Above the
								// anchor the end line runs from the caret to the line end, and
								// below it from 0 to the caret.
								if (anchorLine2 == caretLine)
								{

									if (caretColumn < anchorColumn) {
										selectionStartColumn = caretColumn;
										selectionEndColumn = anchorColumn;
									} else {
										selectionStartColumn = anchorColumn;
										selectionEndColumn = caretColumn;
									}


								}
								else if (caretLine < anchorLine2)
								{
									selectionEndLineStartColumn = caretColumn;
									selectionEndEndX = document.Lines[caretLine - 1].ToString().Length;
								}
								else
								{

									selectionEndLineStartColumn = 0;
									selectionEndEndX = caretColumn;
								}
							}

							MainEditor.Invalidate();
						}
					}

					lastColumn = caretColumn;

					break;
				case Keys.Right://Right arrow

					if (document.LineCount == 0)
					{
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						gr.Dispose();
						lr.Dispose();
						IsScrollTracking = false;
						anchorLine = caretLine;
						anchorRow = caretRow;
						if (caretPositionChanged != null)
						{
							caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
						}
						LeftEditor.Invalidate();

						return;
					}

					// Right without Shift while text is selected only removes the selection, as
					// Left does.
					if (hasSelection && IsReadOnlyOverride == false)
					{
						hasSelection = false;
						selectedLines.Clear();
						MainEditor.Invalidate();
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(MainEditor.Handle);
						gr.Dispose();
						lr.Dispose();
						IsScrollTracking = false;
						anchorLine = caretLine;
						anchorRow = caretRow;
						if (caretPositionChanged != null)
						{
							caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
						}
						LeftEditor.Invalidate();

						return;
					}

					if (caretColumn == document.Lines[caretLine - 1].ToString().Length)
					{
						//If the caret is not at the last row
						if (caretLine != document.LineCount)
						{
							// At the end of a line that is not the last, the caret is set to
							// column 0 and lastColumn to 0 before the synthetic Down, so it lands
							// at the start of the next line.
							caretColumn = 0;
							lastColumn = caretColumn;
							HandleKeyDown2((object) null, new KeyEventArgs(Keys.Down));
							if (IsReadOnlyOverride)
							{
								if (anchorLine2 == caretLine)
								{
									if (!selectedLines.Contains(caretLine - 1))
									{
										selectedLines.Remove(caretLine - 1);
									}
								}
								else if (caretLine > anchorLine2)
								{
									if (!selectedLines.Contains(caretLine))
									{
										selectedLines.Add(caretLine);
									}
									selectionEndLine = caretLine;
									selectionEndLineStartColumn = 0;
									selectionEndEndX = caretColumn;
								}
								else if (caretLine < anchorLine2)
								{
									selectedLines.Remove(caretLine - 1);
									selectionEndLine = caretLine;
									selectionEndLineStartColumn = caretColumn;
									selectionEndEndX = document.Lines[caretLine - 1].ToString().Length;
								}
							}
						}
					}
					else
					{
						if (e.Control)
						{
							int nextWordStart; int nextWordEnd;
							// Ctrl+Right searches the rest of the line from the caret and moves
							// forward by the end offset found. When that offset is 0 it still
							// moves one column, so the caret always advances.
							FindWordBounds(0, out nextWordStart, out nextWordEnd, document.Lines[caretLine - 1].ToString().Substring(caretColumn, document.Lines[caretLine - 1].ToString().Length - caretColumn));
							if (nextWordEnd == 0)
							{
								caretColumn += 1;
							}
							else
							{
								caretColumn += nextWordEnd;
							}
						}
						else
						{
							caretColumn += 1;
						}

						caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						if (caretLocation.X - horizontalScrollBar.Value >= Width - GutterEditor.Width - document.HalfWidthCharWidth)
						{
							// Near the right edge, the view scrolls right by two SmallChange
							// steps, capped at Maximum.
							horizontalScrollBar.Value = Math.Min(horizontalScrollBar.Value + (horizontalScrollBar.SmallChange * 2), horizontalScrollBar.Maximum);
						}

						if (IsReadOnlyOverride)
						{
							if (caretColumn == anchorColumn && anchorLine2 == caretLine)
							{
								hasSelection = false;
								selectedLines.Clear();
							}
							else
							{
								hasSelection = true;
								if (!selectedLines.Contains(caretLine))
								{
									selectedLines.Add(caretLine);
								}
								if (anchorLine2 == caretLine)
								{

									if (caretColumn > anchorColumn) {
										selectionStartColumn = anchorColumn;
										selectionEndColumn = caretColumn;
									} else {
										selectionStartColumn = caretColumn;
										selectionEndColumn = anchorColumn;
									}

								}
								else if (caretLine > anchorLine2)
								{


									selectionEndLineStartColumn = 0;
									selectionEndEndX = caretColumn;

								}
								else
								{

									selectionEndLineStartColumn = caretColumn;
									selectionEndEndX = document.Lines[caretLine - 1].ToString().Length;

								}



							}
							MainEditor.Invalidate();

						}
					}
					lastColumn = caretColumn;

					break;


				case Keys.F3://F3
					// F3 searches backward with Shift and forward without it, and works in
					// read-only mode too.
					if (e.Shift)
					{
						FindBackWard();
					}
					else
					{
						FindForWard();
					}
					break;


			}//End of the main switch of key up


			// This common ending positions the system caret from the row, records the anchors and
			// notifies listeners of the new line and column. It also hands the caret position and
			// a copy of the font to the IME window.
			caretLocation.Y = document.LabelHeight * caretRow;
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			ShowCaret(MainEditor.Handle);
			gr.Dispose();
			lr.Dispose();
			IsScrollTracking = false;
			anchorLine = caretLine;
			anchorRow = caretRow;


			if (caretPositionChanged != null)
			{
				// Listeners get the line, the column and the value MeasureColumn gives for that
				// position.
				caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
			}

			MainEditor.Invalidate();

			LeftEditor.Invalidate();
			// The IME window follows the caret's pixel position without caretYOffset.
			ImeWindow.MoveTo(caretLocation.X, caretLocation.Y);
			// Only the font's name and size are passed, so the IME font doesn't take on the editor
			// font's style.
			ImeWindow.SetFont(new Font(editorFont.Name, editorFont.Size));
		}




	}
}
