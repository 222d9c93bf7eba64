/*
 * Draws one line of VBScript source with syntax colouring, whitespace markers, bracket-match boxes
 * and a trailing end-of-line marker. The line is split by tokenizer.TokenizeVbScript, and each
 * token is split again on the characters of Defaults.Default.Delimiters. Each word and each
 * delimiter character is drawn left to right at an x position kept in a running float. Quote
 * tokens switch flags that pick the colour of the text until the next quote. Bracket matching
 * reads and writes the caret and bracket-position fields, so the results of one call feed the
 * bracket checks of later calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : UserControl, ICloneable
	{
		/// <summary>
		/// Draws dtc at row y, with n as the line's number in the document. The x argument is never
		/// read: drawing starts at 0 and moves right by each measured width.
		/// </summary>
		private void DrawVbScriptLine(Graphics g, Font ff, Color fc, string dtc, int x, int y, int n)
		{
			StringFormat sf = StringFormat.GenericTypographic;
			// With this flag a string made only of spaces measures to its real width, so a space
			// delimiter still moves the running x forward.
			sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

			float fullWidth = 0.0f;
			string DStr = "";
			Font f = null;
			Font ff2 = null;
			SizeF size = new SizeF();

			string Deli = Defaults.Default.Delimiters;
			// Each character of the delimiter string is a split point. A delimiter is left out of
			// the Split pieces and is drawn on its own later in the loop.
			char[] DelArr = Deli.ToCharArray();
			string[] DelStr = null;
			string[] DStrArr = null;
			int l = 0;
			string dts = "";
			string dtn = "";
			// si is set by a char-quote token when no string is open, and it stays set for the
			// rest of this call. sd flips on each string-quote token unless si is set. sc marks
			// that the current token is itself a quote.
			bool si = false;
			bool sd = false;
			bool sc = false;
			// An empty line skips all text drawing and gets only the end-of-line marker. The fonts
			// f and ff2 exist only inside this block.
			if (dtc.Length != 0)
			{
				DStrArr = tokenizer.TokenizeVbScript(dtc);

				fullWidth = 0.0f;
				sc = false;
				// f is the keyword font and ff2 is the function font. Both keep the size and
				// family of ff, change only the style, and are disposed after the token loop.
				f = new Font(ff.Name, ff.Size, keywordFontStyle);
				ff2 = new Font(ff.Name, ff.Size, commentFontStyle2);
				for (int i = 0; i < DStrArr.Length; i++)
				{
					// A char-quote token turns si on unless a string is open. The quote itself
					// always goes to the quoted-text branch because sc is set.
					if (DStrArr[i] == tokenizer.VbScriptCharQuote())
					{
						if (!sd)
							si = true;
						sc = true;
					}
					else if (DStrArr[i] == tokenizer.VbScriptStringQuote())
					{
						// A string quote opens or closes a string, but not while si is set.
						// Example: for the tokens  "  abc  " , sd becomes true, stays true for
						// abc, then becomes false on the closing quote.
						if (!si)
							if (!sd)
								sd = true;
							else
								sd = false;
						sc = true;
					}
					else
						sc = false;

					// l counts how many characters of the current token have been drawn so far. It
					// is used both to find the next delimiter and to work out the column.
					l = 0;
					if (!(si || sd || sc))
					{
						dts = DStrArr[i];
						// For the token "If x" with a space delimiter, Split gives ["If","x"]. The
						// code draws "If" and sets l=2, draws the space at index 2 and sets l=3,
						// then draws "x" and sets l=4, which equals the length and ends the loop.
						DelStr = dts.Split(DelArr);
						for (int j = 0; j < DelStr.Length; j++)
						{
							// Two delimiters in a row give an empty piece. It is skipped, but the
							// delimiter after it is still drawn.
							if (DelStr[j] != "")
							{
								DStr = DelStr[j];
								// Keywords are checked before functions, so a word that counts as
								// both is drawn as a keyword.
								if (tokenizer.IsVbScriptKeyword(DStr))
								{
									using (SolidBrush kb = new SolidBrush(selectionColor))
										g.DrawString(DStr, f, kb, (int)fullWidth, y, sf);
									size = g.MeasureString(DStr, f, Point.Empty, sf);
								}
								else if (tokenizer.IsVbScriptFunction(DStr))
								{
									g.DrawString(DStr, ff2, new SolidBrush(SelectionTextColor), (int)fullWidth, y, sf);
									size = g.MeasureString(DStr, ff2, Point.Empty, sf);
								}
								else
								{
									g.DrawString(DStr, ff, new SolidBrush(fc), (int)fullWidth, y, sf);
									size = g.MeasureString(DStr, ff, Point.Empty, sf);
								}
								// fullWidth stays a float and is cast only when drawing, so
								// rounding errors do not build up along the line.
								fullWidth += size.Width;
								l += DelStr[j].Length;
							}
							// Once the whole token has been drawn there is no delimiter left.
							// Stopping here also keeps Substring from reading past the end.
							if (l >= dts.Length)
								break;
							// The character at index l is the delimiter that ended the piece just
							// drawn.
							DStr = dts.Substring(l, 1);
							// The first three branches draw a visible marker in place of the
							// whitespace character, not the character itself.
							if (DStr == "　")
							{
								g.DrawString(ideographicSpaceMarker, ff, new SolidBrush(IdeographicSpaceColor), (int)fullWidth, y, sf);
							}
							else if (DStr == "\t")
							{
								// The tab marker uses an italic font 4 points smaller than the
								// document font and is centred in the row using LabelHeight. Its
								// width comes from ExpandTabs below, not from this font.
								using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
								using (SolidBrush tb = new SolidBrush(tabMarkerColor))
									g.DrawString(tabMarker, tf, tb, (int)fullWidth, y + (document.LabelHeight - f.Height) / 2, sf);
							}
							else if (DStr == " ")
							{
								// The space marker is drawn a quarter of the label height above
								// the row.
								g.DrawString(spaceMarker, ff, new SolidBrush(spaceMarkerColor), (int)fullWidth, y - document.LabelHeight / 4, sf);
							}
							else if (DStr == "(" || DStr == "{" || DStr == "[" || DStr == "<")
							{
								// The box is drawn only when the caret sits exactly on this
								// bracket.
								if (n == caretLine)
								{
									// m adds up the lengths of the earlier tokens, so m + l is
									// this delimiter's character offset within dtc. For example,
									// earlier tokens of lengths 3 and 5 with l=2 give offset 10.
									int m = 0;
									for (int k = 0; k < i; k++)
										m += DStrArr[k].Length;
									if ((m + l) == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
										g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
										// Stores where the match was found in the bracket fields.
										// Brackets drawn later, in this call or in later ones,
										// compare themselves against these fields.
										FindMatchingForward(DStr, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
									}
								}

								// This check compares caretColumn with openBracketLine and
								// caretLine with openBracketColumn, and then this bracket's offset
								// with closeBracketLine and n with closeBracketColumn, exactly as
								// written.
								if (caretColumn == openBracketLine && caretLine == openBracketColumn)
								{
									int m = 0;
									for (int k = 0; k < i; k++)
										m += DStrArr[k].Length;
									if ((m + l) == closeBracketLine && n == closeBracketColumn)
									{
										// Substring throws when caretColumn is at or past the end
										// of the caret line. The empty catch means the box is
										// simply not drawn in that case.
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"
												)
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
												g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
											}
										}
										catch (Exception)
										{ }
									}
								}
								// The bracket character is drawn after its box so it stays visible
								// on top of the fill.
								g.DrawString(DStr, ff, new SolidBrush(fc), (int)fullWidth, y, sf);
							}
							else if (DStr == ")" || DStr == "}" || DStr == "]" || DStr == ">")
							{
								if (n == caretLine)
								{
									int m = 0;
									for (int k = 0; k < i; k++)
										m += DStrArr[k].Length;
									if ((m + l) == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
										g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
										// Same as the opening-bracket case, but it searches
										// backward and fills the closeBracket fields.
										FindMatchingBackward(DStr, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
									}
								}

								if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
								{
									int m = 0;
									for (int k = 0; k < i; k++)
										m += DStrArr[k].Length;
									if ((m + l) == openBracketLine && n == openBracketColumn)
									{
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
												g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
											}
										}
										catch (Exception)
										{ }
									}
								}

								g.DrawString(DStr, ff, new SolidBrush(fc), (int)fullWidth, y, sf);
							}
							else
							{
								g.DrawString(DStr, ff, new SolidBrush(fc), (int)fullWidth, y, sf);
							}

							// Uses the tab-expanded width, so a tab moves x forward by its full
							// tab-stop width and not by the width of one character.
							size = g.MeasureString(ExpandTabs(DStr), ff, Point.Empty, sf);
							fullWidth += size.Width;

							// Moves past the delimiter just drawn, so the next piece starts right
							// after it.
							l++;
						}
					}
					else
					{
						// This branch covers text after a char quote when no string is open,
						// including the char-quote token itself. Every other quoted token,
						// including both string quotes, goes to the CommentColor4 branch.
						if (!sd && DStrArr[i] != tokenizer.VbScriptStringQuote())
						{
							dtn = DStrArr[i];
							DelStr = dtn.Split(DelArr);
							for (int j = 0; j < DelStr.Length; j++)
							{
								if (DelStr[j] != "")
								{
									DStr = DelStr[j];
									// All text in this branch, brackets included, is drawn in
									// MatchHighlightColor. Keyword lookup is skipped.
									g.DrawString(DStr, ff, new SolidBrush(MatchHighlightColor), (int)fullWidth, y, sf);
									size = g.MeasureString(DStr, ff, Point.Empty, sf);
									fullWidth += size.Width;
									l += DelStr[j].Length;
								}
								if (l >= dtn.Length)
									break;
								// Whitespace markers and bracket matching work the same way here
								// as they do for unquoted text.
								DStr = dtn.Substring(l, 1);
								if (DStr == "　")
								{
									g.DrawString(ideographicSpaceMarker, ff, new SolidBrush(IdeographicSpaceColor), (int)fullWidth, y, sf);
								}
								else if (DStr == "\t")
								{
									using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
									using (SolidBrush tb = new SolidBrush(tabMarkerColor))
										g.DrawString(tabMarker, tf, tb, (int)fullWidth, y + (document.LabelHeight - f.Height) / 2, sf);
								}
								else if (DStr == " ")
								{
									g.DrawString(spaceMarker, ff, new SolidBrush(spaceMarkerColor), (int)fullWidth, y - document.LabelHeight / 4, sf);
								}
								else if (DStr == "(" || DStr == "{" || DStr == "[" || DStr == "<")
								{
									if (n == caretLine)
									{
										int m = 0;
										for (int k = 0; k < i; k++)
											m += DStrArr[k].Length;
										if ((m + l) == caretColumn)
										{
											g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
											g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
											FindMatchingForward(DStr, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
										}
									}

									if (caretColumn == openBracketLine && caretLine == openBracketColumn)
									{
										int m = 0;
										for (int k = 0; k < i; k++)
											m += DStrArr[k].Length;
										if ((m + l) == closeBracketLine && n == closeBracketColumn)
										{
											try
											{
												if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"
													)
												{
													g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
													g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
												}
											}
											catch (Exception)
											{ }
										}
									}
									// The bracket keeps the quoted-text colour and is not drawn in
									// fc.
									g.DrawString(DStr, ff, new SolidBrush(MatchHighlightColor), (int)fullWidth, y, sf);
								}
								else if (DStr == ")" || DStr == "}" || DStr == "]" || DStr == ">")
								{
									if (n == caretLine)
									{
										int m = 0;
										for (int k = 0; k < i; k++)
											m += DStrArr[k].Length;
										if ((m + l) == caretColumn)
										{
											g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
											g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
											FindMatchingBackward(DStr, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
										}
									}

									if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
									{
										int m = 0;
										for (int k = 0; k < i; k++)
											m += DStrArr[k].Length;
										if ((m + l) == openBracketLine && n == openBracketColumn)
										{
											try
											{
												if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
												{
													g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
													g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
												}
											}
											catch (Exception)
											{ }
										}
									}

									g.DrawString(DStr, ff, new SolidBrush(MatchHighlightColor), (int)fullWidth, y, sf);
								}
								else
								{
									g.DrawString(DStr, ff, new SolidBrush(MatchHighlightColor), (int)fullWidth, y, sf);
								}

								size = g.MeasureString(ExpandTabs(DStr), ff, Point.Empty, sf);
								fullWidth += size.Width;

								l++;
							}
						}
						else
						{
							// Covers string contents and the string-quote tokens. On a closing
							// quote sd is already false, so the quote falls through to here.
							dtn = DStrArr[i];
							DelStr = dtn.Split(DelArr);
							for (int j = 0; j < DelStr.Length; j++)
							{
								if (DelStr[j] != "")
								{
									DStr = DelStr[j];
									// All text inside a string is drawn in CommentColor4 with the
									// base font.
									g.DrawString(DStr, ff, new SolidBrush(CommentColor4), (int)fullWidth, y, sf);
									size = g.MeasureString(DStr, ff, Point.Empty, sf);
									fullWidth += size.Width;
									l += DelStr[j].Length;
								}
								if (l >= dtn.Length)
									break;
								DStr = dtn.Substring(l, 1);
								if (DStr == "　")
								{
									g.DrawString(ideographicSpaceMarker, ff, new SolidBrush(IdeographicSpaceColor), (int)fullWidth, y, sf);
								}
								else if (DStr == "\t")
								{
									using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
									using (SolidBrush tb = new SolidBrush(tabMarkerColor))
										g.DrawString(tabMarker, tf, tb, (int)fullWidth, y + (document.LabelHeight - f.Height) / 2, sf);
								}
								else if (DStr == " ")
								{
									g.DrawString(spaceMarker, ff, new SolidBrush(spaceMarkerColor), (int)fullWidth, y - document.LabelHeight / 4, sf);
								}
								else if (DStr == "(" || DStr == "{" || DStr == "[" || DStr == "<")
								{
									if (n == caretLine)
									{
										int m = 0;
										for (int k = 0; k < i; k++)
											m += DStrArr[k].Length;
										if ((m + l) == caretColumn)
										{
											g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
											g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
											FindMatchingForward(DStr, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
										}
									}

									if (caretColumn == openBracketLine && caretLine == openBracketColumn)
									{
										int m = 0;
										for (int k = 0; k < i; k++)
											m += DStrArr[k].Length;
										if ((m + l) == closeBracketLine && n == closeBracketColumn)
										{
											try
											{
												if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"
													)
												{
													g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
													g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
												}
											}
											catch (Exception)
											{ }
										}
									}
									// Brackets inside strings are still checked for matching but
									// are drawn in the string colour.
									g.DrawString(DStr, ff, new SolidBrush(CommentColor4), (int)fullWidth, y, sf);
								}
								else if (DStr == ")" || DStr == "}" || DStr == "]" || DStr == ">")
								{
									if (n == caretLine)
									{
										int m = 0;
										for (int k = 0; k < i; k++)
											m += DStrArr[k].Length;
										if ((m + l) == caretColumn)
										{
											g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
											g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
											FindMatchingBackward(DStr, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
										}
									}

									if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
									{
										int m = 0;
										for (int k = 0; k < i; k++)
											m += DStrArr[k].Length;
										if ((m + l) == openBracketLine && n == openBracketColumn)
										{
											try
											{
												if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
													document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
												{
													g.FillRectangle(new SolidBrush(BracketFillColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
													g.DrawRectangle(new Pen(bracketBorderColor), (int)fullWidth, y, MeasureTextWidth(DStr, 0), document.Font.Height);
												}
											}
											catch (Exception)
											{ }
										}
									}

									g.DrawString(DStr, ff, new SolidBrush(CommentColor4), (int)fullWidth, y, sf);
								}
								else
								{
									g.DrawString(DStr, ff, new SolidBrush(CommentColor4), (int)fullWidth, y, sf);
								}

								// As in the other branches, the tab-expanded width keeps x in line
								// with where the next character starts.
								size = g.MeasureString(ExpandTabs(DStr), ff, Point.Empty, sf);
								fullWidth += size.Width;

								l++;
							}
						}
					}
				}
				// The fonts are disposed only here, inside the non-empty branch, because that is
				// the only place they are created.
				f.Dispose();
				ff2.Dispose();
			}


			// Every line except the one numbered document.LineCount gets OtherLineMarker in a
			// small italic font. Line LineCount gets CurrentLineMarker instead.
			if (n != document.LineCount)
			{
				using (Font ff3 = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
				using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
					g.DrawString(OtherLineMarker, ff3, mb, GetTextWidth(dtc, n) + 3, y + (document.LabelHeight - ff3.Height) / 2, sf);
			}
			else
			{
				// This marker uses a font only 2 points smaller than the document font and no
				// italic style, so it differs in size and style from the marker on the other
				// lines.
				using (Font ff3 = new Font(document.Font.Name, document.Font.Size - 2))
				using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
					g.DrawString(CurrentLineMarker, ff3, mb, GetTextWidth(dtc, n) + 3, y + (document.LabelHeight - ff3.Height) / 2, sf);
			}



		}

	}
}
