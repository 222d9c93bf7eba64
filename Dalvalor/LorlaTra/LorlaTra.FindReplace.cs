/*
 * Implements search, replace, jumping to a position, file open and save, and clipboard commands
 * for the editor control, all working on the shared caret and selection fields. Find, FindForWard,
 * FindBackWard and ReplaceNext all run through SearchFrom. It stores the text and options it was
 * given in findText and findOption, scans line by line from the caret, and on a hit turns the
 * match into a one-line selection and moves the caret. ReplaceNext replaces the current selection
 * only when it still matches, then calls SearchFrom to select the next hit, and ReplaceAllMatches
 * repeats that until no replacement is made. LoadFile and WriteFile3 choose Syntax and
 * placeholderText from the file path's extension.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl, System.ICloneable
	{
		/// <summary>
		/// Each mask keeps one nibble of a FindOption value, and every test compares the masked
		/// value with one flag, so a flag only counts when it is the only bit set in its nibble;
		/// direction, case, regex and whole-word settings can be read independently this way.
		/// </summary>
		private const FindOption DirectionMask = (FindOption)0x000F;
		private const FindOption CaseMask = (FindOption)0x00F0;
		private const FindOption RegexMask = (FindOption)0x0F00;
		private const FindOption WordMask = (FindOption)0xF000;

		/// <summary>
		/// Lines are 1-based and columns 0-based; idx may equal the line length, which puts the
		/// caret after the last character. Any other out-of-range value throws
		/// ArgumentOutOfRangeException before any caret field changes, but an open completion panel
		/// has already been closed by then.
		/// </summary>
		public void JumpTo(int row, int idx)
		{
			if(suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}
			if(row < 1 || row > document.LineCount)
			{
                throw new ArgumentOutOfRangeException();
			}
			if(idx < 0 || idx > document[row-1].ToString().Length)
			{
                throw new ArgumentOutOfRangeException();
			}

			if(hasSelection)
			{
				selectedLines.Clear();
				hasSelection = false;
			}

			caretLine = row;
			if(verticalScrollBar.Enabled == false)
			{
				caretRow = caretLine-1;
			}
			else
			{
				caretRow = caretLine-verticalScrollBar.Value-1;//Position
			}
			caretColumn = idx;
			lastColumn = caretColumn;
			// The caret's pixel X is the measured width of the text left of the caret on that
			// line, and Y is the screen row times the line height.
			caretLocation.X = GetTextWidth(
				document[caretLine-1].ToString().Substring(0,caretColumn),
				caretLine);
			caretLocation.Y = caretRow * document.LabelHeight;
			MainEditor.Focus();
			HandleKeyDown2(null , new KeyEventArgs(Keys.ShiftKey));
			HandleKeyUp(null , new KeyEventArgs(Keys.ShiftKey));
			EnsureCaretVisible();
			// The event fires only when a handler is attached, and it carries the line, the column
			// and the value MeasureColumn derives from them.
			if(caretPositionChanged != null)
			{
				caretPositionChanged(this , new CaretPositionChangeEventArgs(caretLine , caretColumn , MeasureColumn(caretLine , caretColumn)));
			}
			MainEditor.Invalidate();
			GutterEditor.Invalidate();
			LeftEditor.Invalidate();
		}

		public void JumpTo(string FindStr)
		{
		}

		/// <summary>
		/// Rebuilds the stored options from only the case, regex and whole-word flags, so the
		/// direction nibble is cleared and the repeated search of findText runs forward.
		/// </summary>
		public void FindForWard()
		{
			FindOption findOp = FindOption.None;
			
			if((findOption & CaseMask) == FindOption.CareCase)
				findOp |= FindOption.CareCase;
			if((findOption & RegexMask) == FindOption.RegularExpression)
				findOp |= FindOption.RegularExpression;
			if((findOption & WordMask) == FindOption.WordOnly)
				findOp |= FindOption.WordOnly;

			findOption = findOp;

			Find(findText , findOption);
		}

		/// <summary>
		/// Sets the Backward bit on the stored options while keeping the rest, then repeats the
		/// last search text.
		/// </summary>
		public void FindBackWard()
		{
			findOption |= FindOption.Backward;
			Find(findText , findOption);
		}

		/// <summary>
		/// An empty search string does nothing; when SearchFrom finds nothing, a message box is
		/// shown and focus goes back to the editor.
		/// </summary>
		public void Find(string FindStr , FindOption fo)
		{
			if(suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}
			if(FindStr == "")
				return;
			if(!SearchFrom(FindStr , fo))
			{
				MessageBox.Show("検索する文字が見つかりません");
				MainEditor.Focus();
			}
		}

		/// <summary>
		/// Returns true when a match was accepted. In that case selectedLines holds only the
		/// match's line, the selection columns span the match, and the caret sits at the match
		/// start for a backward search or at its end for a forward one. The caret is redrawn and
		/// caretPositionChanged is raised whether or not anything was found.
		/// </summary>
		private System.Boolean SearchFrom(System.String findstr,FindOption fo)
		{
			if(suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}
			// The options and text are stored before the empty checks, so a later FindForWard or
			// FindBackWard repeats this search even when this call returns false at once.
			findOption = fo;
			findText = findstr;
			if(findstr == "")
				return false;
			if(this.Text == "")
				return false;
			
			findstr.ToLower();
			bool blnFind = false;
			int iStart = 0;
			String outstr="";
			// iResult works as the verdict for the current candidate: 0 means accepted, and 99
			// means rejected or not found.
			int iResult=99;
			string wordOnlyStr = "";
			
			// Any old selection is dropped first. If no match is found, the selection stays
			// cleared and the caret fields keep their earlier values.
			if(hasSelection)
			{
				hasSelection = false;
				selectedLines.Clear();
			}

			// searchLineNumber is 1-based, so each line's text is read as
			// document[searchLineNumber-1].
			int searchLineNumber = caretLine;

			if((findOption & DirectionMask) == FindOption.Backward)
			{
				if((findOption & RegexMask) == FindOption.RegularExpression )
				{
					// A backward regex search only looks at the text left of iStart, starting from
					// the caret column on the caret line.
					iStart = caretColumn;
					while(1 <= searchLineNumber)
					{
						if(document[searchLineNumber-1].ToString().Length != 0)
						{
							Match matche = null;
							Regex findRe;
							if((findOption & CaseMask) == FindOption.CareCase )
								findRe = new Regex(findstr);
							else
								findRe = new Regex(findstr ,RegexOptions.IgnoreCase);

							// The foreach keeps the last match in the prefix, which is the one
							// nearest the caret. For example, with line "ab ab", iStart 5 and
							// pattern "ab", matches are found at 0 and 3 and the one at 3 is
							// taken.
							MatchCollection matches = findRe.Matches(document[searchLineNumber-1].ToString().Substring(0,iStart));
							if(matches.Count == 0)
								iResult = 99;
							else
							{
								foreach(Match matche1 in matches)
								{
									matche = matche1;
								}
								// iStart becomes the end column of that match text: in the
								// example, LastIndexOf("ab") gives 3, and adding the length 2
								// gives 5.
								iStart = document[searchLineNumber-1].ToString().Substring(0,iStart).LastIndexOf(matche.Value);
								iStart += matche.Value.Length;
								iResult = 0;
								// The neighbour test is skipped when the match spans the whole
								// line, since a match that fills its line has no neighbours to
								// check.
								if((findOption & WordMask)  == FindOption.WordOnly && iResult == 0
									&& matche.Value.Length != document[searchLineNumber-1].ToString().Length)
								{
									wordOnlyStr = "";
									// The neighbour columns here are derived from the regex match length.
									if(iStart == document[searchLineNumber-1].ToString().Length)
									{
										wordOnlyStr = document[searchLineNumber-1].ToString().Substring(
											document[searchLineNumber-1].ToString().Length - matche.Value.Length - 1 , 1);
									}
									else if(iStart-matche.Value.Length == 0)
									{
										wordOnlyStr = document[searchLineNumber-1].ToString().Substring(iStart ,1);
									}
									else
									{
										wordOnlyStr = 
											document[searchLineNumber-1].ToString().Substring(iStart - matche.Value.Length - 1 , 1)
											+ document[searchLineNumber-1].ToString().Substring(iStart ,1);
									}
									if(!IsAllDelimiters(wordOnlyStr))
									{
										iResult = 99;
									}
								}
								// matche.Index is counted from column 0 of the prefix, so it is
								// already an absolute column. The caret is put at the match start,
								// so a following backward search only scans text to the left of
								// this match.
								if(iResult == 0)
								{
									selectedLines.Clear();
									selectedLines.Add(searchLineNumber);
									hasSelection = true;
									anchorColumn = matche.Index + matche.Value.Length;
									selectionStartLine = searchLineNumber;
									anchorLine2 = searchLineNumber;
									selectionStartColumn = matche.Index;
									selectionEndColumn = selectionStartColumn + matche.Value.Length;
									caretColumn = lastColumn = selectionStartColumn;
									caretLine = searchLineNumber;
									if(verticalScrollBar.Enabled == false)
									{
										caretRow = caretLine-1;
									}
									else
									{
										caretRow = caretLine-verticalScrollBar.Value-1;//Position
									}
									caretLocation.X = GetTextWidth(
										document[caretLine-1].ToString().Substring(0,caretColumn),
										caretLine);
									blnFind=true;
								}
								else
								{
									// A rejected candidate retries the same line with a prefix one
									// character shorter; continue skips the step to the previous
									// line.
									iStart--;
									continue;
								}
							}
						}
						if(blnFind)
						{
							break;
						}
						// When a line is used up, the search moves one line up and scans that
						// whole line; empty lines are passed over by the length check above.
						searchLineNumber--;
						if(searchLineNumber > 0)
							iStart = document[searchLineNumber-1].ToString().Length;
					}
				}
				else//正規表現でない場合
				{
					// The plain backward search compares a window of findstr.Length characters
					// ending at iStart and slides it left one column per mismatch. Once the window
					// would start before column 0, the search moves to the previous line.
					iStart=caretColumn;
					while(0 < searchLineNumber)
					{
						if(iStart-findstr.Length >=0)
						{
							outstr =document[searchLineNumber-1].ToString().Substring(iStart-findstr.Length,findstr.Length);
							if((findOption & CaseMask) == FindOption.CareCase)
							{
								// string.Compare returns 0 for equal strings; its third argument
								// turns on case-insensitive comparison when the CareCase flag is
								// absent.
								iResult=string.Compare(findstr , outstr , false);
							}
							else
							{
								iResult=String.Compare(findstr , outstr ,true);
							}
							// The neighbours are the character just before the window and the
							// character at iStart just after it. At line end only the first is
							// checked, and at line start only the second.
							if((findOption & WordMask)  == FindOption.WordOnly && iResult == 0
								&& findstr.Length != document[searchLineNumber-1].ToString().Length)
							{
								wordOnlyStr = "";
								if(iStart == document[searchLineNumber-1].ToString().Length)
								{
									wordOnlyStr = document[searchLineNumber-1].ToString().Substring(
										document[searchLineNumber-1].ToString().Length - findstr.Length - 1 , 1);
								}
								else if(iStart-findstr.Length == 0)
								{
									wordOnlyStr = document[searchLineNumber-1].ToString().Substring(iStart ,1);
								}
								else
								{
									wordOnlyStr = document[searchLineNumber-1].ToString().Substring(iStart - findstr.Length - 1 , 1)
										+ document[searchLineNumber-1].ToString().Substring(iStart ,1);
								}
								if(!IsAllDelimiters(wordOnlyStr))
								{
									iResult = 99;
								}
							}
							if(iResult == 0)
							{
								selectedLines.Clear();
								selectedLines.Add(searchLineNumber);
								hasSelection = true;
								// Here the anchor is at the match end while the caret goes to its
								// start, unlike the forward branches.
								anchorColumn = iStart;
								selectionStartLine = searchLineNumber;
								anchorLine2 = searchLineNumber;
								selectionStartColumn = iStart-findstr.Length;
								selectionEndColumn = iStart;
								caretColumn = lastColumn = selectionStartColumn;
								caretLine = searchLineNumber;
								if(verticalScrollBar.Enabled == false)
								{
									caretRow = caretLine-1;
								}
								else
								{
									caretRow = caretLine-verticalScrollBar.Value-1;//Position
								}
								caretLocation.X = GetTextWidth(
									document[caretLine-1].ToString().Substring(0,caretColumn),
									caretLine);
								blnFind=true;
							}
							else
							{
								iStart--;
								continue;
							}
						}
						if(blnFind)
						{
							break;
						}
						
						searchLineNumber--;
						if(searchLineNumber > 0)
							iStart = document[searchLineNumber-1].ToString().Length;
					}
				}
			}
			else if((findOption & RegexMask) == FindOption.RegularExpression )
			{
				// The forward regex search matches against the rest of the line from iStart, and
				// on the next lines from column 0.
				iStart=caretColumn;
				while(searchLineNumber <= document.LineCount)
				{
					if(document[searchLineNumber-1].ToString().Length != 0)
					{
						Match matche = null;
						Regex findRe;
						if((findOption & CaseMask) == FindOption.CareCase )
							findRe = new Regex(findstr);
						else
							findRe = new Regex(findstr ,RegexOptions.IgnoreCase);

						matche = findRe.Match(document[searchLineNumber-1].ToString().Substring(iStart ,document[searchLineNumber-1].ToString().Length-iStart));
						
						// An empty match away from column 0 counts as no match here and moves the
						// search one column right.
						if(matche.Value == "" && iStart != 0)
						{
							iResult = 99;
						}
						else
						{
							if(matche.Value != "")
							{
								// matche.Index is relative to the substring, so adding iStart
								// turns it into a line column. For example, "foo bar" with iStart
								// 2 and pattern "bar" gives Index 2 in "o bar", so iStart becomes
								// 4.
								iStart += matche.Index;
								iResult = 0;
							}

							if((findOption & WordMask)  == FindOption.WordOnly && iResult == 0
								&& matche.Value.Length != document[searchLineNumber-1].ToString().Length)
							{
								wordOnlyStr = "";
								if(iStart == 0)
								{
									// The neighbour columns are derived from matche.Value.Length,
									// as in the backward regex branch.
									wordOnlyStr = document[searchLineNumber-1].ToString().Substring(iStart + matche.Value.Length , 1);
								}
								else if(iStart + matche.Value.Length == document[searchLineNumber-1].ToString().Length)
								{
									wordOnlyStr = document[searchLineNumber-1].ToString().Substring(iStart - 1 , 1);
								}
								else
								{
									wordOnlyStr = document[searchLineNumber-1].ToString().Substring(iStart - 1 , 1)
										+ document[searchLineNumber-1].ToString().Substring(iStart + matche.Value.Length ,1);
								}
								if(!IsAllDelimiters(wordOnlyStr))
								{
									iResult = 99;
								}
							}
							if(iResult == 0)
							{
								selectedLines.Clear();
								selectedLines.Add(searchLineNumber);
								hasSelection = true;
								anchorColumn = matche.Index + iStart;
								selectionStartLine = searchLineNumber;
								anchorLine2 = searchLineNumber;
								selectionStartColumn = iStart;
								selectionEndColumn = selectionStartColumn + matche.Value.Length;
								// The caret goes to the match end, so the next forward search
								// starts after this match instead of finding it again.
								caretColumn = lastColumn = selectionEndColumn;
								caretLine = searchLineNumber;
								if(verticalScrollBar.Enabled == false)
								{
									caretRow = caretLine-1;
								}
								else
								{
									caretRow = caretLine-verticalScrollBar.Value-1;//Position
								}
								caretLocation.X = GetTextWidth(
									document[caretLine-1].ToString().Substring(0,caretColumn),
									caretLine);
								blnFind=true;
							}
							else
							{
								// A rejected candidate retries the same line one column further
								// right.
								iStart++;
								continue;
							}
						}
					}
					if(blnFind)
					{
						break;
					}
					iStart = 0;
					searchLineNumber++;
				}
			}
			else //正規表現でない場合
			{
				// The plain forward search slides a window of findstr.Length characters right from
				// the caret column. For example, with "cat" in "a cat" from column 0, the windows
				// "a c" and " ca" fail and "cat" at column 2 matches, which selects columns 2 to 5
				// and leaves the caret at 5.
				iStart=caretColumn;
				while(searchLineNumber <= document.LineCount)
				{
					// When the window no longer fits in the line, the search goes on to the next
					// line from column 0.
					if(iStart + findstr.Length <= document[searchLineNumber-1].ToString().Length)
					{
						outstr =document[searchLineNumber-1].ToString().Substring(iStart , findstr.Length);
						if((findOption & CaseMask) == FindOption.CareCase)
						{
							iResult=string.Compare(findstr , outstr , false);
						}
						else
						{
							iResult=String.Compare(findstr , outstr ,true);
						}
						if((findOption & WordMask)  == FindOption.WordOnly && iResult == 0
							&& findstr.Length != document[searchLineNumber-1].ToString().Length)
						{
							wordOnlyStr = "";
							if(iStart == 0)
							{
								wordOnlyStr = document[searchLineNumber-1].ToString().Substring(iStart + findstr.Length , 1);
							}
							else if(iStart + findstr.Length == document[searchLineNumber-1].ToString().Length)
							{
								wordOnlyStr = document[searchLineNumber-1].ToString().Substring(iStart - 1 , 1);
							}
							else
							{
								wordOnlyStr = document[searchLineNumber-1].ToString().Substring(iStart - 1 , 1)
									+ document[searchLineNumber-1].ToString().Substring(iStart + findstr.Length ,1);
							}
							if(!IsAllDelimiters(wordOnlyStr))
							{
								iResult = 99;
							}
						}
						if(iResult == 0)
						{
							selectedLines.Clear();
							selectedLines.Add(searchLineNumber);
							hasSelection = true;
							anchorColumn = iStart;
							selectionStartLine = searchLineNumber;
							anchorLine2 = searchLineNumber;
							selectionStartColumn = iStart;
							selectionEndColumn = iStart+findstr.Length;
							caretColumn = lastColumn = selectionEndColumn;
							caretLine = searchLineNumber;
							if(verticalScrollBar.Enabled == false)
							{
								caretRow = caretLine-1;
							}
							else
							{
								caretRow = caretLine-verticalScrollBar.Value-1;//Position
							}
							caretLocation.X = GetTextWidth(
								document[caretLine-1].ToString().Substring(0,caretColumn),
								caretLine);
							blnFind=true;
						}
						else
						{
							iStart++;
							continue;
						}
					}
					if(blnFind)
					{
						break;
					}
					iStart = 0;
					searchLineNumber++;
				}
			}

			// Y is derived from caretRow, which is only updated when a match is found, and
			// caretYOffset is added when the system caret is placed.
			EnsureCaretVisible();
			caretLocation.Y = document.LabelHeight*caretRow;
			SetCaretPos(caretLocation.X, (caretLocation.Y+caretYOffset));
			ShowCaret(MainEditor.Handle);
			if(caretPositionChanged != null)
			{
				caretPositionChanged(this , new CaretPositionChangeEventArgs(caretLine , caretColumn , MeasureColumn(caretLine , caretColumn)));
			}
			MainEditor.Invalidate();
			LeftEditor.Invalidate();
			IsScrollTracking = false;
			return blnFind;
		}

		/// <summary>
		/// Returns true when every character of str is one of Defaults.Default.Delimiters, and also
		/// for an empty string, since no character can fail. The whole-word checks pass one or two
		/// neighbour characters; for example, " (" counts as a word boundary only if both the space
		/// and the parenthesis are delimiters.
		/// </summary>
		private bool IsAllDelimiters(string str)
		{
			Boolean[] boolChk = new Boolean[str.Length];
			Boolean blnTrue = true;
			int i;
			int k;
			for(i = 0 ; i < str.Length ; i++)
			{
				boolChk[i] = false;
			}
			for(i = 0 ; i < str.Length ; i++)
			{
				for(k = 0 ; k < Defaults.Default.Delimiters.Length ; k++)
				{
					if(str[i] == Defaults.Default.Delimiters[k])
					{
						boolChk[i] = true;
						break;
					}
				}
			}
			for(i = 0 ; i < str.Length ; i++)
			{
				if(boolChk[i] == false)
				{
					blnTrue = false;
					break;
				}
			}
			return blnTrue;
		}

		public void FindFromFile()
		{
			PrepareFindFromFile();
		}

		private void PrepareFindFromFile()
		{
		}

		/// <summary>
		/// Either string being empty returns at once, so an empty replacement never reaches
		/// ReplaceNext through this method.
		/// </summary>
		public void Replace(String OriginalStr , String ReplaceStr , FindOption fo)
		{
			if(OriginalStr == "" || ReplaceStr == "")
				return;
			ReplaceNext(OriginalStr , ReplaceStr , fo);
		}

		/// <summary>
		/// Returns true only when the current selection was replaced. Whether or not it was,
		/// SearchFrom then selects the next match. A read-only editor returns false before any
		/// search, which is what ends the ReplaceAllMatches loop at once.
		/// </summary>
		private System.Boolean ReplaceNext(System.String originalstr,System.String replacestr , FindOption fo)
		{
			if(isReadOnly)
			{
				return false;
			}
			if(suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}
			Boolean blnReplace = false;
			Boolean blnFind = true;
			// With nothing selected, no replacement is attempted and the call only searches.
			String nowLineOriginalStr = GetSelectedText();
			String tmpNowLineOriginalStr = "";
			if(!(nowLineOriginalStr == ""))
			{
				// In regex mode the selected text only needs to contain a match somewhere, not
				// match as a whole.
				if((fo & RegexMask)  == FindOption.RegularExpression)
				{
					Regex findRe;
					if((fo & CaseMask) == FindOption.CareCase )
						findRe = new Regex(originalstr);
					else
						findRe = new Regex(originalstr ,RegexOptions.IgnoreCase);
					if(!findRe.Match(nowLineOriginalStr).Success)
					{
						blnFind = false;
					}
					else if((fo & WordMask) == FindOption.WordOnly
						&& nowLineOriginalStr.Length != document[caretLine-1].ToString().Length)
					{
						// The neighbours sit just outside selectionStartColumn and
						// selectionEndColumn on the caret line. Any exception while reading them
						// is treated as a failed word test.
						try
						{
							if(selectionStartColumn != 0)
								tmpNowLineOriginalStr = document[caretLine-1].ToString().Substring(selectionStartColumn-1 , 1);
							if(selectionEndColumn != document[caretLine-1].ToString().Length)
								tmpNowLineOriginalStr += document[caretLine-1].ToString().Substring(selectionEndColumn , 1);
							if(!IsAllDelimiters(tmpNowLineOriginalStr))
							{
								blnFind = false;
							}
						}
						catch(Exception)
						{
							blnFind = false;
						}
					}
				}
				else if(nowLineOriginalStr.ToLower() != originalstr.ToLower())
				{
					blnFind = false;
				}
				else if((fo & CaseMask) == FindOption.CareCase)
				{
					if(String.Compare(nowLineOriginalStr , originalstr , false) != 0)
					{
						blnFind = false;
					}
				}
				else if((fo & WordMask)  == FindOption.WordOnly
					&& nowLineOriginalStr.Length != document[caretLine-1].ToString().Length)
				{
					try
					{
						if(selectionStartColumn != 0)
							tmpNowLineOriginalStr = document[caretLine-1].ToString().Substring(selectionStartColumn-1 , 1);
						if(selectionEndColumn != document[caretLine-1].ToString().Length)
							tmpNowLineOriginalStr += document[caretLine-1].ToString().Substring(selectionEndColumn , 1);
						if(!IsAllDelimiters(tmpNowLineOriginalStr))
						{
							blnFind = false;
						}
					}
					catch(Exception)
					{
						blnFind = false;
					}
				}
				if(blnFind)
				{
					// The replacement text is passed to InsertText while the matching selection is
					// still active.
					InsertText(replacestr);
					blnReplace = true;
					// A backward search goes on from the start of the inserted text, so a match
					// inside the replacement is not found again.
					if((fo & DirectionMask) == FindOption.Backward)
					{
						caretColumn = lastColumn = caretColumn - replacestr.Length;
						caretLocation.X = GetTextWidth(
							document[caretLine-1].ToString().Substring(0,caretColumn),
							caretLine);
					}
				}
			}
			// This call selects the next match, and that selection is what the next ReplaceNext
			// call tests.
			SearchFrom(originalstr , fo);
			return blnReplace;
		}

		/// <summary>
		/// Shows one message when nothing was replaced and another that includes the count when
		/// something was.
		/// </summary>
		public void ReplaceAll(String OriginalStr , String ReplaceStr , FindOption fo)
		{
			int i = 0;
			if(OriginalStr == "" || ReplaceStr == "")
				return;
			i = ReplaceAllMatches(OriginalStr , ReplaceStr, fo);
			if(i==0)
			{
			MessageBox.Show("置き換えする文字が見つかりません");
			MainEditor.Focus();
			}
			else
			{
				MessageBox.Show(Convert.ToString(i) + "回 置き換えを実行しました");
				MainEditor.Focus();
			}			
		}

		/// <summary>
		/// The first SearchFrom selects the first match from the caret; each successful ReplaceNext
		/// replaces the selection and selects the next match. For example, three matches ahead of
		/// the caret give three true calls and then one call with no replacement, so 3 is returned.
		/// </summary>
		private int ReplaceAllMatches(System.String originalstr,System.String replacestr , FindOption FindOption_)
		{
			if(isReadOnly)
			{
				return 0;
			}
			SearchFrom(originalstr , FindOption_);
			int replaceNumber = 0;
			while(ReplaceNext(originalstr , replacestr , FindOption_))
			{
				replaceNumber++;
			}
			return replaceNumber;
		}

		public void DoKeyDown()
		{
			// These wrappers feed synthetic events through the control's handlers: Keys.None for
			// key down, char 0 for key press, and Keys.Shift for key up.
			HandleKeyDown(null , new KeyEventArgs(Keys.None));
		}

		public void DoKeyPress()
		{
			OnKeyPress(null , new KeyPressEventArgs((char)0));
		}

		public void DoKeyUp()
		{
			HandleKeyUp(null , new KeyEventArgs(Keys.Shift));
		}

		public void SetShiftDown()
		{
			IsReadOnlyOverride = true;
		}

		public void ResetShiftDown()
		{
			IsReadOnlyOverride = false;
		}

		/// <summary>
		/// Sets IsReadOnlyOverride. When no selection exists yet, it anchors a new one at the caret
		/// line and column; an existing selection is left as it is.
		/// </summary>
		public void InitSelect()
		{
			IsReadOnlyOverride = true;
			if(hasSelection == true)
				return;
			selectedLines.Clear();
			anchorLine2 = caretLine;
			selectionStartLine = anchorLine2;
			selectionStartColumn = caretColumn;
			HasSkippedEmptyLine = true;
			anchorColumn = caretColumn;
		}

		public void DoShowCaret()
		{
			ActivationTimer.Enabled = true;
		}

		/// <summary>
		/// If findDialog is null or can no longer be shown, the exception is caught and a new
		/// EditorFileState is created with the same owner, search and replace text, and position.
		/// </summary>
		public void ShowSearchReplaceDlg()
		{
			try
			{
				findDialog.Owner = this.ParentForm;
				findDialog.SetFindStr(findWords);
				findDialog.SetReplaceStr(replaceWords);
				findDialog.StartPosition = FormStartPosition.CenterParent;
				findDialog.Show();
			}
			catch(Exception)
			{
				findDialog = new EditorFileState(this);
				findDialog.Owner = this.ParentForm;
				findDialog.SetFindStr(findWords);
				findDialog.SetReplaceStr(replaceWords);
				findDialog.StartPosition = FormStartPosition.CenterParent;
				findDialog.Show();
			}
		}

		/// <summary>
		/// With unsaved changes and ShowDialog true, the user is asked whether to save; Yes saves
		/// through the save dialog. After that the buffer state, file path, history and caret are
		/// reset in every case.
		/// </summary>
		public void NewFile(bool ShowDialog)
		{
			if(isModified)
			{
				if(ShowDialog)
				{
					if(MessageBox.Show("変更した内容を保存しますか？","",	MessageBoxButtons.YesNo ,MessageBoxIcon.Question , MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						SaveFile(true);
					}
				}
			}
			EditStockClear();
			// Stops the timer that LoadFile and WriteFile3 start while isWatchingFile is set,
			// since filePath is cleared just below.
			RefreshTimer.Enabled = false;
			LayoutEditor(null , null);
			filePath="";
			editHistory.Clear();
			MainEditor.Invalidate();
			GutterEditor.Invalidate();
			LeftEditor.Invalidate();
			caretLocation.X=0;
			caretLocation.Y=0;
			SetCaretPos(0 , caretYOffset);
			ShowCaret(MainEditor.Handle);
		}

		public void OpenFile(bool ShowDialog , string Caption)
		{
			LoadFile(ShowDialog , Caption);
		}

		/// <summary>
		/// Only the ShowDialog false path reads a file: it loads filePath and throws
		/// FileNotFoundException when the path is empty or the file does not exist. The Before and
		/// After hooks run around document.LoadFromFile.
		/// </summary>
		private void LoadFile(bool ShowDialog , string Caption)
		{
			if(suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}
			if(Caption == "")
				Caption = this.ParentForm.Name;

			if(!ShowDialog)
			{
				if(!File.Exists(filePath) || filePath == "")
					throw new FileNotFoundException();
				EditStockClear();
				editHistory.Clear();
				try
				{
					if(BeforeReadFile2 != null)
					{
						BeforeReadFile2(this);
					}
					document.LoadFromFile(filePath , ReadFile2);
					if(AfterReadFile2 != null)
					{
						AfterReadFile2(this);
					}
				}
				catch(Exception)
				{
					throw;
				}
				// lastWriteTime is taken from the file just read before RefreshTimer is started.
				if(isWatchingFile)
				{
					lastWriteTime = new System.IO.FileInfo(filePath).LastWriteTime;
					if(RefreshTimer.Enabled == false)
					{
						RefreshTimer.Enabled = true;
					}
				}
			}
			// The syntax is picked from the extension of filePath, and the comparison is
			// case-sensitive, so ".JAVA" falls through to None. A .sql file with an sqlDialect value
			// not listed here keeps the previous syntax.
			string extStr = "";
			// Path.GetExtension returns the extension with its leading dot, or an empty string
			// when there is none.
			extStr = System.IO.Path.GetExtension(filePath);
			if(extStr != "")
			{
				if(extStr == ".java" || extStr == ".jsl")
				{
					Syntax = Syntaxtype.Java;
					placeholderText="Java";
				}
				else if(extStr == ".cbl")
				{
					Syntax = Syntaxtype.Cobol;
					placeholderText="COBOL";
				}
				else if(extStr == ".c")
				{
					Syntax = Syntaxtype.C;
					placeholderText="C";
				}
				else if(extStr == ".js")
				{
					Syntax = Syntaxtype.JavaScript;
					placeholderText="JavaScript";
				}
				else if(extStr == ".vbs")
				{
					Syntax = Syntaxtype.VBScript;
					placeholderText="VBScript";
				}
				else if(extStr == ".pl")
				{
					Syntax = Syntaxtype.Perl;
					placeholderText="Perl";
				}
				else if(extStr == ".py")
				{
					Syntax = Syntaxtype.Python;
					placeholderText="Python";
				}
				else if(extStr == ".rb")
				{
					Syntax = Syntaxtype.Ruby;
					placeholderText="Ruby";
				}
				else if(extStr == ".cpp" || extStr == ".h" || extStr == ".cxx")
				{
					Syntax = Syntaxtype.CPlus;
					placeholderText="C++";
				}
				else if(extStr == ".html" || extStr == ".htm")
				{
					Syntax = Syntaxtype.HTML;
					placeholderText="HTML";
				}
				else if(extStr == ".xml")
				{
					Syntax = Syntaxtype.XML;
					placeholderText="XML";
				}
				else if(extStr == ".vb" || extStr == ".frm" || extStr == ".bas")
				{
					Syntax = Syntaxtype.VisualBasic;
					placeholderText="Visual Basic";
				}
				else if(extStr == ".bat")
				{
					Syntax = Syntaxtype.Bat;
					placeholderText="BAT";
				}
				else if(extStr == ".cs")
				{
					Syntax = Syntaxtype.CSharp;
					placeholderText="C#";
				}
				else if(extStr == ".sql")
				{
					if(sqlDialect == SqlIs.SqlServer)
					{
						Syntax = Syntaxtype.SQLServerSQL;
						placeholderText="Transact-SQL";
					}
					else if(sqlDialect == SqlIs.Oracle)
					{
						Syntax = Syntaxtype.OracleSQL;
						placeholderText="PL/SQL";
					}
					else if(sqlDialect == SqlIs.DB2)
					{
						Syntax = Syntaxtype.DB2;
						placeholderText="DB2";
					}
					else if(sqlDialect == SqlIs.PostgreSQL)
					{
						Syntax = Syntaxtype.PostgreSQL;
						placeholderText="PostgreSQL";
					}
				}
				else if(extStr == ".pas" || extStr == ".dpr")
				{
					Syntax = Syntaxtype.Delphi;
					placeholderText="Delphi";
				}
				else if(extStr == ".jsp")
				{
					Syntax = Syntaxtype.JavaServerPages;
					placeholderText="JSP";
				}
				else if(extStr == ".asp" || extStr == ".aspx")
				{
					Syntax = Syntaxtype.ActiveServerPages;
					if(extStr == ".asp")
						placeholderText="ASP";
					else
						placeholderText="ASP.NET";
				}
				else
				{
					Syntax = Syntaxtype.None;
					placeholderText="";
				}				
			}
			else
			{
				Syntax = Syntaxtype.None;
				placeholderText="";
			}
			
			// With RefreshEditorOnScroll false, placeholderText is cleared whatever extension was
			// matched.
			if(RefreshEditorOnScroll == false)
				placeholderText="";
			LayoutEditor(null, null);
			caretLocation.X=0;
			caretLocation.Y=0;
			SetCaretPos(0 , caretYOffset);
			
			// History is cleared again after the layout and caret reset, so the freshly loaded
			// text has no undo steps.
			editHistory.Clear();
			MainEditor.Invalidate();
			GutterEditor.Invalidate();
			return;
		}

		public void SaveFile(bool ShowDialog)
		{
			WriteFile3(ShowDialog);
		}

		/// <summary>
		/// With ShowDialog true, cancelling the dialog returns without changing anything,
		/// isModified included. Otherwise the document is written to the chosen file or to
		/// filePath, which must not be empty. Any write error is rethrown as a plain Exception
		/// carrying only its message.
		/// </summary>
		private void WriteFile3(bool ShowDialog)
		{
			if(suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}
			if(ShowDialog)
			{
				IsKeyHandled = false;
				if(saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					if(isWatchingFile)
					{
						// While isWatchingFile is set, RefreshTimer is off during the write and is
						// restarted after lastWriteTime has been updated to the new file time.
						RefreshTimer.Enabled = false;
					}
					try
					{
						if(BeforeWriteFile2 != null)
						{
							BeforeWriteFile2(this);
						}
						document.SaveToFile(saveFileDialog.FileName , WriteFile2);
						if(AfterWriteFile2 != null)
						{
							AfterWriteFile2(this);
						}
					}
					catch(Exception e)
					{
						throw new Exception(e.Message);
					}
					// filePath takes the chosen name only after the write succeeded; an exception
					// skips this.
					filePath = saveFileDialog.FileName;
					if(isWatchingFile)
					{
						lastWriteTime = new System.IO.FileInfo(filePath).LastWriteTime;
						if(RefreshTimer.Enabled == false)
						{
							RefreshTimer.Enabled = true;
						}
					}
				}
				else
				{
					return;
				}
			}
			else
			{
				if(filePath == "")
					throw new Exception("ファイル名が設定されていません");
				try
				{
					if(isWatchingFile)
					{
						RefreshTimer.Enabled = false;
					}
					if(BeforeWriteFile2 != null)
					{
						BeforeWriteFile2(this);
					}
					document.SaveToFile(filePath , WriteFile2);
					if(AfterWriteFile2 != null)
					{
						AfterWriteFile2(this);
					}
					if(isWatchingFile)
					{
						lastWriteTime = new System.IO.FileInfo(filePath).LastWriteTime;
						if(RefreshTimer.Enabled == false)
						{
							RefreshTimer.Enabled = true;
						}
					}
				}
				catch(Exception e)
				{
					throw new Exception(e.Message);
				}
			}
			string extStr = "";
			extStr = System.IO.Path.GetExtension(filePath);
			if(extStr != "")
			{
				if(extStr == ".java" || extStr == ".jsl")
				{
					Syntax = Syntaxtype.Java;
					placeholderText="Java";
				}
				else if(extStr == ".cbl")
				{
					Syntax = Syntaxtype.Cobol;
					placeholderText="COBOL";
				}
				else if(extStr == ".c")
				{
					Syntax = Syntaxtype.C;
					placeholderText="C";
				}
				else if(extStr == ".js")
				{
					Syntax = Syntaxtype.JavaScript;
					placeholderText="JavaScript";
				}
				else if(extStr == ".vbs")
				{
					Syntax = Syntaxtype.VBScript;
					placeholderText="VBScript";
				}
				else if(extStr == ".pl")
				{
					Syntax = Syntaxtype.Perl;
					placeholderText="Perl";
				}
				else if(extStr == ".py")
				{
					Syntax = Syntaxtype.Python;
					placeholderText="Python";
				}
				else if(extStr == ".rb")
				{
					Syntax = Syntaxtype.Ruby;
					placeholderText="Ruby";
				}
				else if(extStr == ".cpp" || extStr == ".h" || extStr == ".cxx")
				{
					Syntax = Syntaxtype.CPlus;
					placeholderText="C++";
				}
				else if(extStr == ".html" || extStr == ".htm")
				{
					Syntax = Syntaxtype.HTML;
					placeholderText="HTML";
				}
				else if(extStr == ".xml")
				{
					Syntax = Syntaxtype.XML;
					placeholderText="XML";
				}
				else if(extStr == ".vb" || extStr == ".frm" || extStr == ".bas")
				{
					Syntax = Syntaxtype.VisualBasic;
					placeholderText="Visual Basic";
				}
				else if(extStr == ".bat")
				{
					Syntax = Syntaxtype.Bat;
					placeholderText="BAT";
				}
				else if(extStr == ".cs")
				{
					Syntax = Syntaxtype.CSharp;
					placeholderText="C#";
				}
				else if(extStr == ".sql")
				{
					if(sqlDialect == SqlIs.SqlServer)
					{
						Syntax = Syntaxtype.SQLServerSQL;
						placeholderText="Transact-SQL";
					}
					else if(sqlDialect == SqlIs.Oracle)
					{
						Syntax = Syntaxtype.OracleSQL;
						placeholderText="PL/SQL";
					}
					else if(sqlDialect == SqlIs.DB2)
					{
						Syntax = Syntaxtype.DB2;
						placeholderText="DB2";
					}
					else if(sqlDialect == SqlIs.PostgreSQL)
					{
						Syntax = Syntaxtype.PostgreSQL;
						placeholderText="PostgreSQL";
					}
				}
				else if(extStr == ".pas" || extStr == ".dpr")
				{
					Syntax = Syntaxtype.Delphi;
					placeholderText="Delphi";
				}
				else if(extStr == ".jsp")
				{
					Syntax = Syntaxtype.JavaServerPages;
					placeholderText="JSP";
				}
				else if(extStr == ".asp" || extStr == ".aspx")
				{
					Syntax = Syntaxtype.ActiveServerPages;
					if(extStr == ".asp")
						placeholderText="ASP";
					else
						placeholderText="ASP.NET";
				}
				else if(Syntax == Syntaxtype.None)
				{
					placeholderText="";
				}				
			}
			else if(Syntax == Syntaxtype.None)
			{
				placeholderText="";
			}
			if(RefreshEditorOnScroll == false)
				placeholderText="";
			// Clears the modified flag and calls editHistory.SaveUndoRedo after every completed
			// save.
			isModified=false;
			editHistory.SaveUndoRedo();
			MainEditor.Invalidate();
			GutterEditor.Invalidate();
		}

		public void CopyToClipboard()
		{
			Clipboard.SetDataObject(GetSelectedText());
		}

		/// <summary>
		/// Appends the selection to the text already on the clipboard, with CRLF in between when
		/// InsertNewLine is true. For example, clipboard "abc" and selection "def" give
		/// "abc\r\ndef". With no text on the clipboard, the existing part is empty.
		/// </summary>
		public void CopyAddToClipboard(bool InsertNewLine)
		{
			String depositStr="";
			if(Clipboard.GetDataObject().GetDataPresent(typeof(System.String)))
			{
				// クリップボードからデータを取得
				depositStr = (String)Clipboard.GetDataObject().GetData(typeof(System.String));
		    }
			if(InsertNewLine)//newLineフラグonならば
				Clipboard.SetDataObject(depositStr + "\r\n" + GetSelectedText());
			else
				Clipboard.SetDataObject(depositStr + GetSelectedText());
		}

		/// <summary>
		/// The selection is copied before DeleteSelection2 removes it.
		/// </summary>
		public void CutToClipboard()
		{
			Clipboard.SetDataObject(GetSelectedText());
			DeleteSelection2();
		}

		public void CutAddToClipboard(bool InsertNewLine)
		{
			CopyAddToClipboard(InsertNewLine);
			DeleteSelection2();
		}

		/// <summary>
		/// Only string data on the clipboard is pasted; any other format leaves the text unchanged.
		/// </summary>
		public void PasteFromClipboard()
		{
			String ClipBoardStr="";
			if(Clipboard.GetDataObject().GetDataPresent(typeof(System.String)))
			{
				// クリップボードからデータを取得
				ClipBoardStr = (String)Clipboard.GetDataObject().GetData(typeof(System.String));
				InsertText(ClipBoardStr);
			}
		}

		public void PasteText(string str)
		{
			if(str != null)
			{
				InsertText(str);
			}
		}

		public void SelectAll()
		{
			RefreshEditorLayout();
		}
	}
}
