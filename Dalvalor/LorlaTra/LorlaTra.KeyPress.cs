/*
 * Handles typed characters and the routing of key-down events for the editor control.
 * HandleKeyPress closes the suggestion panel, cancels a drag on Escape, and then either runs a
 * command for a control character or inserts the typed text. Inserted text goes into the caret's
 * line and the edit history, after which the caret moves, the view scrolls horizontally to keep it
 * visible, and the line is repainted. HandleKeyDown lets EditorKeyDown2 subscribers see each key
 * first, then hands it on to HandleKeyDown2. Both methods read and change shared caret, selection,
 * scroll and modified-state fields.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Dalvalor.LorlaTra;
using Dalvalor.EditorBase;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : UserControl, ICloneable
	{
		private void HandleKeyPress(object sender, KeyPressEventArgs e)
		{
			// Backspace (8) leaves an open suggestion panel alone; any other character hides it,
			// resets suggestionIndex to 0 and returns focus to the main editor surface.
			bool isNotBackspace = e.KeyChar != 8;
			if (isNotBackspace)
			{
				// HideTimer stays off while the key is processed and is switched back on only
				// after a character has been inserted.
				this.HideTimer.Enabled = false;
				bool visible = this.suggestionPanel.Visible;
				if (visible)
				{
					this.suggestionPanel.Visible = false;
					this.suggestionIndex = 0;
					this.IsCompletionVisible = false;
					this.MainEditor.Focus();
				}
			}
			// Escape (27) sets IsCompletionVisible, and during a drag also drops the selection and
			// the selected lines, restores the I-beam cursor and clears IsSaving before
			// repainting.
			bool isEscape = e.KeyChar == 27;
			if (isEscape)
			{
				this.IsCompletionVisible = true;
				bool dragging = this.IsDragging;
				if (dragging)
				{
					this.IsDragging = false;
					this.hasSelection = false;
					this.selectedLines.Clear();
					this.MainEditor.Cursor = Cursors.IBeam;
					this.IsSaving = false;
					this.MainEditor.Invalidate();
				}
			}
			// In read-only mode only codes 1, 3, 6, 15 and 14 (Ctrl+A, C, F, O, N) get past this
			// check; every other key, printable text included, is ignored.
			bool blockedByReadOnly = this.isReadOnly && e.KeyChar != 1 && e.KeyChar != 3 && e.KeyChar != 6 && e.KeyChar != 15 && e.KeyChar != 14;
			if (!blockedByReadOnly)
			{
				// While IsScrollingInternally is set, the key is dropped without any edit.
				bool scrolling = this.IsScrollingInternally;
				if (!scrolling)
				{
					this.IsKeyHandled = true;
					// Tab with an active selection indents the selection through doIndent instead
					// of inserting text.
					bool indentSelection = e.KeyChar == '\t' && this.hasSelection;
					if (indentSelection)
					{
						this.doIndent();
					}
					else
					{
						// This Graphics is used for the single-line repaint in plain-text mode
						// further down.
						Graphics graphics = this.MainEditor.CreateGraphics();
						// Codes 0–31 and 127 count as control characters, except tab (9). Ctrl
						// plus a letter arrives as that letter's position in the alphabet, so
						// Ctrl+A is 1 and Ctrl+Z is 26.
						bool isControlChar = ((e.KeyChar >= '\0' && e.KeyChar <= '\u001f') || e.KeyChar == '\u007f') && e.KeyChar != '\t';
						if (isControlChar)
						{
							bool isCtrlA = e.KeyChar == '\u0001';
							if (isCtrlA)
							{
								this.SelectAll();
							}
							else
							{
								bool isCtrlC = e.KeyChar == '\u0003';
								if (isCtrlC)
								{
									bool selected = this.hasSelection;
									if (selected)
									{
										this.CopyToClipboard();
									}
								}
								else
								{
									bool isCtrlF = e.KeyChar == '\u0006';
									if (isCtrlF)
									{
										this.ShowSearchReplaceDlg();
									}
									else
									{
										bool isCtrlO = e.KeyChar == '\u000f';
										// Ctrl+O (15), Ctrl+S (19) and Ctrl+N (14) reach this
										// chain but trigger nothing in it.
										if (!isCtrlO)
										{
											bool isCtrlS = e.KeyChar == '\u0013';
											if (!isCtrlS)
											{
												bool isCtrlT = e.KeyChar == '\u0014';
												if (isCtrlT)
												{
													frmTemplates frmTemplates = new frmTemplates();
													frmTemplates.Owner = this.ParentForm;
													frmTemplates.Show();
												}
												else
												{
													bool isCtrlN = e.KeyChar == '\u000e';
													if (!isCtrlN)
													{
														bool isCtrlV = e.KeyChar == '\u0016';
														if (isCtrlV)
														{
															this.PasteFromClipboard();
															// After the paste, a synthetic Shift key-down and
															// key-up go through HandleKeyDown2 and HandleKeyUp
															// with a null sender, so whatever those handlers do
															// on Shift runs against the new text.
															this.HandleKeyDown2(null, new KeyEventArgs(Keys.ShiftKey));
															this.HandleKeyUp(null, new KeyEventArgs(Keys.ShiftKey));
														}
														else
														{
															bool isCtrlX = e.KeyChar == '\u0018';
															if (isCtrlX)
															{
																bool selected = this.hasSelection;
																if (selected)
																{
																	this.CutToClipboard();
																	this.HandleKeyDown2(null, new KeyEventArgs(Keys.ShiftKey));
																	this.HandleKeyUp(null, new KeyEventArgs(Keys.ShiftKey));
																}
															}
															else
															{
																bool isCtrlY = e.KeyChar == '\u0019';
																if (isCtrlY)
																{
																	this.Redo();
																}
																else
																{
																	bool isCtrlZ = e.KeyChar == '\u001a';
																	if (isCtrlZ)
																	{
																		this.Undo();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
						else
						{
							// The system caret is hidden while the line changes and is shown again
							// once it has been repositioned.
							LorlaTra.HideCaret(this.MainEditor.Handle);
							bool selected = this.hasSelection;
							if (selected)
							{
								// Typing over a selection deletes the selection first, so the
								// character replaces it.
								this.DeleteSelection2();
							}
							string text = "";
							int addedCount = 0;
							// With useSpacesForTab, a tab becomes tabWidth spaces and is recorded
							// with kind 5. For example, tabWidth 4 inserts four spaces and
							// advances the caret by 4. Any other character is recorded with kind
							// 0.
							bool insertSpaces = this.useSpacesForTab && e.KeyChar == '\t';
							if (insertSpaces)
							{
								for (int i = 0; i < this.tabWidth; i++)
								{
									text += " ";
									addedCount++;
								}
								// The history entry captures caret and scroll positions before the
								// line is changed.
								this.editHistory.Record(text, 5, this.caretLine, this.caretColumn, this.caretRow, this.verticalScrollBar.Value, this.horizontalScrollBar.Value, this.lastColumn, this.TopLine);
							}
							else
							{
								text = e.KeyChar.ToString();
								this.editHistory.Record(text, 0, this.caretLine, this.caretColumn, this.caretRow, this.verticalScrollBar.Value, this.horizontalScrollBar.Value, this.lastColumn, this.TopLine);
							}
							// caretLine is 1-based, while caretColumn is a 0-based string index.
							// For example, line "abc" with caretColumn 1 and the key 'x' becomes
							// "axbc", and the caret moves to column 2.
							this.document.ReplaceLine(this.caretLine - 1, this.document.Lines[this.caretLine - 1].ToString().Insert(this.caretColumn, text), this.document.Lines[this.caretLine - 1].ToString());
							bool insertedSpaces = this.useSpacesForTab && e.KeyChar == '\t';
							if (insertedSpaces)
							{
								this.caretColumn += addedCount;
							}
							else
							{
								this.caretColumn++;
							}
							this.lastColumn = this.caretColumn;
							// The caret's X position is the pixel width of the text to the left of
							// the caret on this line.
							this.caretLocation.X = this.GetTextWidth(this.document.Lines[this.caretLine - 1].ToString().Substring(0, this.caretColumn), this.caretLine);
							this.LayoutEditor(null, null);
							this.HideTimer.Enabled = true;
							bool horizontalEnabled = this.horizontalScrollBar.Enabled;
							if (horizontalEnabled)
							{
								// If the caret is left of the visible area, the view scrolls so
								// the caret sits 30 px inside, clamped at 0. For example, Value
								// 200 and caret X 150 give 200 − 80 = 120.
								bool beforeView = this.caretLocation.X < this.horizontalScrollBar.Value;
								if (beforeView)
								{
									bool belowZero = this.horizontalScrollBar.Value - (this.horizontalScrollBar.Value - this.caretLocation.X) - 30 < 0;
									if (belowZero)
									{
										this.horizontalScrollBar.Value = 0;
									}
									else
									{
										HScrollBar hscrollBar = this.horizontalScrollBar;
										hscrollBar.Value -= this.horizontalScrollBar.Value - this.caretLocation.X + 30;
									}
								}
								else
								{
									// Near the right edge, meaning within five half-width
									// characters, the view scrolls so the caret lands five
									// full-width characters inside the area left after the gutter
									// and the vertical scroll bar. The result is capped at
									// Maximum.
									bool pastView = this.caretLocation.X - this.horizontalScrollBar.Value >= this.Width - this.GutterEditor.Width - this.document.HalfWidthCharWidth * 5;
									if (pastView)
									{
										bool withinMaximum = this.horizontalScrollBar.Value + (this.caretLocation.X - this.horizontalScrollBar.Value - (this.Width - this.GutterEditor.Width - this.verticalScrollBar.Width) + this.document.FullWidthCharWidth * 5) <= this.horizontalScrollBar.Maximum;
										if (withinMaximum)
										{
											HScrollBar hscrollBar2 = this.horizontalScrollBar;
											hscrollBar2.Value += this.caretLocation.X - this.horizontalScrollBar.Value - (this.Width - this.GutterEditor.Width - this.verticalScrollBar.Width) + this.document.FullWidthCharWidth * 5;
										}
										else
										{
											this.horizontalScrollBar.Value = this.horizontalScrollBar.Maximum;
										}
									}
								}
							}
							// Plain text repaints only the caret's row: it clears the row, draws
							// the current-line highlight in the chosen style, then draws the text.
							// Any syntax mode repaints the whole editor instead.
							bool plainText = this.Syntax == Syntaxtype.None;
							if (plainText)
							{
								graphics.FillRectangle(new SolidBrush(this.MainEditor.BackColor), 0, this.document.LabelHeight * this.caretRow, this.MainEditor.Width, this.document.LabelHeight);
								bool fillBack = this.highlightStyle == HighlightStyle.FillBack;
								if (fillBack)
								{
									this.PaintBackgroundBand(graphics, SystemColors.ActiveBorder, 0, this.document.LabelHeight * this.caretRow, this.MainEditor.Width, this.document.LabelHeight);
								}
								else
								{
									bool underLine = this.highlightStyle == HighlightStyle.UnderLine;
									if (underLine)
									{
										this.DrawSeparatorLine(graphics, Color.DarkGreen, 0, this.document.LabelHeight * this.caretRow, this.MainEditor.Width, this.document.LabelHeight);
									}
								}
								this.DrawLine(graphics, this.document.Font, this.guideColor, this.document.Lines[this.caretLine - 1].ToString(), 0, this.document.LabelHeight * this.caretRow, this.caretLine);
							}
							else
							{
								this.MainEditor.Invalidate();
							}
							// caretYOffset shifts the system caret vertically from the stored
							// caret location.
							LorlaTra.SetCaretPos(this.caretLocation.X, this.caretLocation.Y + this.caretYOffset);
							LorlaTra.ShowCaret(this.MainEditor.Handle);
							graphics.Dispose();
							this.IsScrollTracking = false;
							bool hasListener = this.caretPositionChanged != null;
							if (hasListener)
							{
								// Listeners receive the 1-based line, the string column and the
								// column computed by MeasureColumn.
								this.caretPositionChanged(this, new CaretPositionChangeEventArgs(this.caretLine, this.caretColumn, this.MeasureColumn(this.caretLine, this.caretColumn)));
							}
							this.isModified = true;
							// The document is flagged as modified and the gutter is repainted to
							// reflect the edited line.
							this.LeftEditor.Invalidate();
						}
					}
				}
			}
		}

		private void HandleKeyDown(object sender, KeyEventArgs e)
		{
			EditorKeyEventArgs editorKeyEventArgs = new EditorKeyEventArgs(e);
			bool hasListener = this.EditorKeyDown2 != null;
			if (hasListener)
			{
				this.EditorKeyDown2(sender, editorKeyEventArgs);
			}
			// If a listener marked the key handled, HandleKeyDown2 receives the arguments stored
			// in kea instead of the original ones. Either way, HandleKeyDown2 is still called.
			bool notHandled = !editorKeyEventArgs.Handled;
			if (notHandled)
			{
				this.HandleKeyDown2(sender, e);
			}
			else
			{
				this.HandleKeyDown2(sender, editorKeyEventArgs.kea);
			}
		}
	}
}
