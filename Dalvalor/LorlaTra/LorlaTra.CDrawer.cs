/*
 * Renders one line of C-like source text for the LorlaTra control, coloring each piece by syntax
 * state and drawing whitespace markers, bracket highlights and an end-of-line marker. DrawCLine
 * first decides whether the line begins inside a block comment by scanning earlier lines named in
 * tokenizer.CTokenList for the block-comment end, and stores that answer on the tokenizer through
 * SetCCaseSensitive. It then walks the tokens from TokenizeC while tracking comment and quote
 * flags, splits each token on Defaults.Default.Delimiters, and advances a float pen position dx by
 * the measured width of every drawn piece. Bracket highlighting shares the openBracket and
 * closeBracket fields with FindMatchingForward and FindMatchingBackward, so a highlight on one
 * line can depend on values stored while an earlier call drew the caret line.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.Win32;

namespace Dalvalor.LorlaTra
{
	#region LorlaTra Class
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl, ICloneable
	{
		/// <summary>
		/// Draws sourceText as line lineIndex, a 1-based number as the document.Lines[j - 1]
		/// lookups show, at height positionY, with dx starting at 0. drawBrushes is the color for
		/// code pieces that match no keyword, library or preprocessor rule.
		/// </summary>
		private void DrawCLine(Graphics graphic, Font drawFont, Color drawBrushes, string sourceText, int positionX, int positionY, int lineIndex)
		{
			StringFormat drawFormat = StringFormat.GenericTypographic;
			// MeasureTrailingSpaces makes MeasureString count trailing blanks, so pieces ending in
			// spaces still advance dx by their full width.
			drawFormat.FormatFlags = drawFormat.FormatFlags | StringFormatFlags.MeasureTrailingSpaces;
			float dx = 0F;
			string cutText = "";
			Font newFont = null;
			Font newFont2 = null;
			Font newFont3 = null;
			SizeF size = new SizeF();

			// Each character of this string is a split point; the single character Split removes
			// between two pieces is drawn on its own, so it can get a marker or a bracket
			// highlight.
			string delimiters = Defaults.Default.Delimiters;
			char[] delimChars = delimiters.ToCharArray();

			string[] cutTextArray = null;
			string[] lineTextArray = null;
			int cutTextLength = 0;

			string cutTextPreview = "";
			string cutTextPreview2 = "";

			// boolComment is a block comment, boolString follows a line-comment marker,
			// boolCustomKeyword toggles on string quotes and boolPlainText on character quotes;
			// boolDelimiter marks the current token as one of these markers.
			bool boolComment = false;
			bool boolString = false;
			bool boolCustomKeyword = false;
			bool boolPlainText = false;
			bool boolDelimiter = false;

			int charPositionStart;
			int DrawItemStartEndPosition = 0;
			int diffCachingLine = 0;
			int diffColumn = 0;
			int diffCachingColumn = 0;

			if ((sourceText.Length != 0))
			{
				if ((lineIndex != 1))
				{
					// The line is first assumed to start inside a block comment, and the checks
					// below clear the flag; it is read back through CCaseSensitive once the line
					// is tokenized.
					tokenizer.SetCCaseSensitive(true);
					if ((tokenizer.CTokenList.Count > 0))
					{
						for (int i = 0; i <= tokenizer.CTokenList.Count - 1; i++)
						{
							charPositionStart = (int)tokenizer.CTokenList[i];
							if (charPositionStart >= lineIndex)
							{
								if ((i == 0))
								{
									tokenizer.SetCCaseSensitive(false);
									break;
								}
								else
								{
									// Any line in the range that contains the block-comment end
									// string clears the flag; the first hit is enough, so the
									// search stops there.
									for (int j = (int)tokenizer.CTokenList[i - 1]; j <= lineIndex - 1; j++)
									{
										if ((document.Lines[j - 1].ToString().IndexOf(tokenizer.CBlockCommentEnd()) != -1))
										{
											tokenizer.SetCCaseSensitive(false);
											break;
										}
									}
								}
								break;
							}
						}
						if (lineIndex >= (int)tokenizer.CTokenList[tokenizer.CTokenList.Count - 1])
						{
							for (int i = (int)tokenizer.CTokenList[tokenizer.CTokenList.Count - 1]; i <= lineIndex - 1; i++)
							{
								if ((document.Lines[i - 1].ToString().IndexOf(tokenizer.CBlockCommentEnd()) != -1))
								{
									tokenizer.SetCCaseSensitive(false);
									break;
								}
							}
						}
					}
					else
					{
						tokenizer.SetCCaseSensitive(false);
					}
				}
				else
				{
					tokenizer.SetCCaseSensitive(false);
				}
				// The marker checks below compare whole tokens, so they fire only when TokenizeC
				// returns a marker as its own element.
				lineTextArray = tokenizer.TokenizeC(sourceText);
				dx = 0F;
				boolDelimiter = false;

				// A line that starts in the comment state draws its leading tokens as comment text
				// until a block-comment end token clears boolComment.
				if (tokenizer.CCaseSensitive())
				{
					boolComment = true;
				}

				// These three styled fonts are built once per line from the caller's font and are
				// disposed after the token loop.
				newFont = new Font(drawFont.Name, drawFont.Size, BoldMarkupStyle);
				newFont2 = new Font(drawFont.Name, drawFont.Size, ItalicMarkupStyle);
				newFont3 = new Font(drawFont.Name, drawFont.Size, UnderlineMarkupStyle);
				for (int i = 0; i <= lineTextArray.Length - 1; i++)
				{
					// A line-comment marker sets boolString only outside block comments and both
					// quote states, so a marker inside quotes is drawn as quoted text. boolString
					// is never cleared in this method, so once set the rest of the line stays in
					// that state.
					if ((lineTextArray[i] == tokenizer.CLineComment()))
					{
						if (!boolComment && !boolCustomKeyword && !boolPlainText)
						{
							boolString = true;
						}
						boolDelimiter = true;
					}
					else if ((lineTextArray[i] == tokenizer.CBlockCommentStart()))
					{
						if (!boolString && !boolCustomKeyword && !boolPlainText)
						{
							boolComment = true;
						}
						boolDelimiter = true;
					}
					else if ((lineTextArray[i] == tokenizer.CBlockCommentEnd()))
					{
						boolComment = false;
						boolDelimiter = true;
					}
					else if ((lineTextArray[i] == tokenizer.CStringQuote()))
					{
						// String quotes toggle only outside comments and character quotes, so an
						// opening and a closing quote enclose the quoted run; a quote inside a
						// comment leaves the flag alone.
						if ((!boolComment && !boolString && !boolPlainText))
						{
							if ((!boolCustomKeyword))
							{
								boolCustomKeyword = true;
							}
							else
							{
								boolCustomKeyword = false;
							}
						}
						boolDelimiter = true;
					}
					else if ((lineTextArray[i] == tokenizer.CCharQuote()))
					{
						// Character quotes follow the same toggle rule, blocked by comments,
						// line-comment state and string quotes.
						if ((!boolComment && !boolString && !boolCustomKeyword))
						{
							if ((!boolPlainText))
							{
								boolPlainText = true;
							}
							else
							{
								boolPlainText = false;
							}
						}
						boolDelimiter = true;
					}
					else
					{
						boolDelimiter = false;
					}

					// cutTextLength is the offset within the current token of the next unprocessed
					// character, and it restarts at 0 for every token.
					cutTextLength = 0;
					// Three branches pick the palette: plain code gets per-word coloring here,
					// comment text and comment markers use FifthAccentColor, and every quote token
					// and anything inside quotes uses BaseTextColor.
					if ((!boolComment && !boolString && !boolCustomKeyword && !boolPlainText && !boolDelimiter))
					{
						cutTextPreview = lineTextArray[i];
						// Example, if '(' is among the delimiters: "a(b" splits into "a" and "b";
						// "a" is drawn, then "(" at offset 1, then "b", after which the offset
						// equals the length 3 and the loop ends.
						cutTextArray = cutTextPreview.Split(delimChars);
						for (int j = 0; j <= cutTextArray.Length - 1; j++)
						{
							// Empty pieces come from adjacent delimiters or a delimiter at either
							// end; they draw nothing, but the delimiter after them is still
							// handled below.
							if ((cutTextArray[j] != ""))
							{
								cutText = cutTextArray[j];
								if (tokenizer.IsCPreprocessor(cutText))
								{
									// The character just before the word within the token is
									// checked for "#". At offset 0 the index is clamped to 0,
									// which reads the word's own first character instead. Only a
									// directive preceded by "#" gets the underlined
									// TertiaryTextColor; otherwise it falls back to keyword or
									// plain coloring.
									DrawItemStartEndPosition = cutTextLength - 1;
									if (DrawItemStartEndPosition < 0)
									{
										DrawItemStartEndPosition = 0;
									}
									if (cutTextPreview.Substring(DrawItemStartEndPosition, 1) == "#")
									{
										graphic.DrawString(cutText, newFont3, new System.Drawing.SolidBrush(TertiaryTextColor), (int)dx, positionY, drawFormat);
										size = graphic.MeasureString(cutText, newFont3, Point.Empty, drawFormat);
									}
									else if ((tokenizer.IsCKeyword(cutText)))
									{
										graphic.DrawString(cutText, newFont, new System.Drawing.SolidBrush(SecondAccentColor), (int)dx, positionY, drawFormat);
										size = graphic.MeasureString(cutText, newFont, Point.Empty, drawFormat);
									}
									else
									{
										graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(drawBrushes), (int)dx, positionY, drawFormat);
										size = graphic.MeasureString(cutText, drawFont, Point.Empty, drawFormat);
									}
								}
								else if ((tokenizer.IsCKeyword(cutText)))
								{
									graphic.DrawString(cutText, newFont, new System.Drawing.SolidBrush(SecondAccentColor), (int)dx, positionY, drawFormat);
									size = graphic.MeasureString(cutText, newFont, Point.Empty, drawFormat);
								}
								else if ((tokenizer.IsCLibrary(cutText)))
								{
									graphic.DrawString(cutText, newFont2, new System.Drawing.SolidBrush(FourthAccentColor), (int)dx, positionY, drawFormat);
									size = graphic.MeasureString(cutText, newFont2, Point.Empty, drawFormat);
								}
								else
								{
									graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(drawBrushes), (int)dx, positionY, drawFormat);
									size = graphic.MeasureString(cutText, drawFont, Point.Empty, drawFormat);
								}
								// dx accumulates float widths and is cast to int only at each
								// DrawString, so rounding does not build up across the line.
								dx += size.Width;

								cutTextLength += cutTextArray[j].Length;
							}
							// After each piece, the character at cutTextLength is the delimiter
							// that Split removed; reaching the token length means none follows.
							if ((cutTextLength >= cutTextPreview.Length))
							{
								break;
							}
							else
							{
								cutText = cutTextPreview.Substring(cutTextLength, 1);
								// An ideographic space is shown as ideographicSpaceMarker in its
								// own color instead of the blank character.
								if ((cutText == "　"))
								{
									graphic.DrawString(ideographicSpaceMarker, drawFont, new System.Drawing.SolidBrush(IdeographicSpaceColor), (int)dx, positionY, drawFormat);
								}
								else if ((cutText == "\t"))
								{
									// The tab marker uses a font 4 points smaller and is centered
									// in the label height using the bold font's height; tf and tb
									// are disposed right after drawing.
									using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
									using (SolidBrush tb = new System.Drawing.SolidBrush(tabMarkerColor))
										graphic.DrawString(tabMarker, tf, tb, (int)dx, (positionY + (document.LabelHeight - newFont.Height) / 2), drawFormat);
								}
								else if ((cutText == " "))
								{
									// The space marker is raised by a quarter of LabelHeight above
									// the text baseline position.
									graphic.DrawString(spaceMarker, drawFont, new System.Drawing.SolidBrush(spaceMarkerColor), (int)dx, (positionY - document.LabelHeight / 4), drawFormat);
								}
								else if ((cutText == "#"))
								{
									// "#" is underlined only when the next piece is a preprocessor
									// directive; any exception from that look-ahead falls back to
									// the plain color.
									try
									{
										if ((tokenizer.IsCPreprocessor(cutTextArray[j + 1])))
										{
											graphic.DrawString("#", newFont3, new System.Drawing.SolidBrush(TertiaryTextColor), (int)dx, positionY, drawFormat);
										}
										else
										{
											graphic.DrawString("#", drawFont, new System.Drawing.SolidBrush(drawBrushes), (int)dx, positionY, drawFormat);
										}
									}
									catch (Exception ex)
									{
										graphic.DrawString("#", drawFont, new System.Drawing.SolidBrush(drawBrushes), (int)dx, positionY, drawFormat);
									}
								}
								else if (cutText == "(" || cutText == "{" || cutText == "[" || cutText == "<")
								{
									// The bracket's column is the summed lengths of all earlier
									// tokens plus its offset in this token, a 0-based index into
									// the line. Example: earlier tokens of length 4 and 3 and
									// offset 2 give 9, so the bracket is boxed when caretColumn is
									// 9, and FindMatchingForward stores its partner in the
									// openBracket fields.
									if (lineIndex == caretLine)
									{
										diffCachingLine = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffCachingLine = diffCachingLine + lineTextArray[ct].Length;
										}
										if ((diffCachingLine + cutTextLength == caretColumn))
										{
											graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											FindMatchingForward(cutText, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
										}
									}
									// This test reads the openBracket and closeBracket fields,
									// which persist between calls, so its result on this line
									// depends on values stored when an earlier call drew a bracket
									// at the caret.
									if ((caretColumn == openBracketLine) && (caretLine == openBracketColumn))
									{
										diffColumn = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffColumn = diffColumn + lineTextArray[ct].Length;
										}
										if ((diffColumn + cutTextLength == closeBracketLine) && lineIndex == closeBracketColumn)
										{
											// Substring throws when caretColumn is at or past the
											// end of the caret line; the empty catch then skips
											// this highlight.
											try
											{
												if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"))
												{
													graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
													graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
												}
											}
											catch (Exception ex)
											{
											}
										}
									}
									// The glyph is drawn after the fill so the highlight box does
									// not cover it.
									graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(drawBrushes), (int)dx, positionY, drawFormat);
								}
								else if (cutText == ")" || cutText == "}" || cutText == "]" || cutText == ">")
								{
									// Mirrors the opening case: a closing bracket at the caret
									// column is boxed and FindMatchingBackward stores its partner
									// in the closeBracket fields.
									if (lineIndex == caretLine)
									{
										diffColumn = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffColumn = diffColumn + lineTextArray[ct].Length;
										}
										if ((diffColumn + cutTextLength == caretColumn))
										{
											graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											FindMatchingBackward(cutText, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
										}
									}
									if ((caretColumn == closeBracketLine) && (caretLine == closeBracketColumn))
									{
										diffCachingColumn = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffCachingColumn = diffCachingColumn + lineTextArray[ct].Length;
										}
										if ((diffCachingColumn + cutTextLength == openBracketLine) && lineIndex == openBracketColumn)
										{
											try
											{
												// The partner is boxed only when the caret line
												// holds an opening bracket at caretColumn.
												if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<"))
												{
													graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
													graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
												}
											}
											catch (Exception ex)
											{
											}
										}
									}
									graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(drawBrushes), (int)dx, positionY, drawFormat);
								}
								else
								{
									graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(drawBrushes), (int)dx, positionY, drawFormat);
								}
								// The advance is measured on ExpandTabs(cutText), so a tab moves
								// dx by the width of whatever ExpandTabs returns for it rather
								// than by the marker glyph.
								size = graphic.MeasureString(ExpandTabs(cutText), drawFont, Point.Empty, drawFormat);
								dx += size.Width;
								// Counting the delimiter keeps the next piece's offset aligned
								// with its position in the token.
								cutTextLength += 1;
							}
						}
					}
					else if ((!boolCustomKeyword && lineTextArray[i] != tokenizer.CStringQuote()) && (!boolPlainText && lineTextArray[i] != tokenizer.CCharQuote()))
					{
						cutTextPreview2 = lineTextArray[i];
						cutTextArray = cutTextPreview2.Split(delimChars);
						for (int j = 0; j <= cutTextArray.Length - 1; j++)
						{
							if ((cutTextArray[j] != ""))
							{
								cutText = cutTextArray[j];
								graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(FifthAccentColor), (int)dx, positionY, drawFormat);
								size = graphic.MeasureString(cutText, drawFont, Point.Empty, drawFormat);
								dx += size.Width;
								cutTextLength += cutTextArray[j].Length;
							}
							if ((cutTextLength >= cutTextPreview2.Length))
							{
								break;
							}
							else
							{
								cutText = cutTextPreview2.Substring(cutTextLength, 1);
								if ((cutText == "　"))
								{
									graphic.DrawString(ideographicSpaceMarker, drawFont, new System.Drawing.SolidBrush(IdeographicSpaceColor), (int)dx, positionY, drawFormat);
								}
								else if ((cutText == "\t"))
								{
									using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
									using (SolidBrush tb = new System.Drawing.SolidBrush(tabMarkerColor))
										graphic.DrawString(tabMarker, tf, tb, (int)dx, (positionY + (document.LabelHeight - newFont.Height) / 2), drawFormat);
								}
								else if ((cutText == " "))
								{
									graphic.DrawString(spaceMarker, drawFont, new System.Drawing.SolidBrush(spaceMarkerColor), (int)dx, (positionY - document.LabelHeight / 4), drawFormat);
								}
								else if (cutText == "(" || cutText == "{" || cutText == "[" || cutText == "<")
								{
									if (lineIndex == caretLine)
									{
										diffCachingLine = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffCachingLine = diffCachingLine + lineTextArray[ct].Length;
										}
										if ((diffCachingLine + cutTextLength == caretColumn))
										{
											graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											FindMatchingForward(cutText, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
										}
									}
									if ((caretColumn == openBracketLine) && (caretLine == openBracketColumn))
									{
										diffColumn = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffColumn = diffColumn + lineTextArray[ct].Length;
										}
										if ((diffColumn + cutTextLength == closeBracketLine) && lineIndex == closeBracketColumn)
										{
											try
											{
												if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"))
												{
													graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
													graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
												}
											}
											catch (Exception ex)
											{
											}
										}
									}
									// Brackets inside comments are highlighted the same way but
									// keep the comment color.
									graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(FifthAccentColor), (int)dx, positionY, drawFormat);
								}
								else if (cutText == ")" || cutText == "}" || cutText == "]" || cutText == ">")
								{
									if (lineIndex == caretLine)
									{
										diffColumn = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffColumn = diffColumn + lineTextArray[ct].Length;
										}
										if ((diffColumn + cutTextLength == caretColumn))
										{
											graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											FindMatchingBackward(cutText, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
										}
									}
									if ((caretColumn == closeBracketLine) && (caretLine == closeBracketColumn))
									{
										diffCachingColumn = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffCachingColumn = diffCachingColumn + lineTextArray[ct].Length;
										}
										if ((diffCachingColumn + cutTextLength == openBracketLine) && lineIndex == openBracketColumn)
										{
											try
											{
												if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<"))
												{
													graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
													graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
												}
											}
											catch (Exception ex)
											{
											}
										}
									}
									graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(FifthAccentColor), (int)dx, positionY, drawFormat);
								}
								else
								{
									graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(FifthAccentColor), (int)dx, positionY, drawFormat);
								}
								size = graphic.MeasureString(ExpandTabs(cutText), drawFont, Point.Empty, drawFormat);
								dx += size.Width;
								cutTextLength += 1;
							}
						}
					}
					else
					{
						cutTextPreview2 = lineTextArray[i];
						cutTextArray = cutTextPreview2.Split(delimChars);
						for (int j = 0; j <= cutTextArray.Length - 1; j++)
						{
							if ((cutTextArray[j] != ""))
							{
								cutText = cutTextArray[j];
								graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(BaseTextColor), (int)dx, positionY, drawFormat);
								size = graphic.MeasureString(cutText, drawFont, Point.Empty, drawFormat);
								dx += size.Width;
								cutTextLength += cutTextArray[j].Length;
							}
							if (cutTextLength >= cutTextPreview2.Length)
							{
								break;
							}
							else
							{
								cutText = cutTextPreview2.Substring(cutTextLength, 1);
								if ((cutText == "　"))
								{
									graphic.DrawString(ideographicSpaceMarker, drawFont, new System.Drawing.SolidBrush(IdeographicSpaceColor), (int)dx, positionY, drawFormat);
								}
								else if ((cutText == "\t"))
								{
									using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
									using (SolidBrush tb = new System.Drawing.SolidBrush(tabMarkerColor))
										graphic.DrawString(tabMarker, tf, tb, (int)dx, (positionY + (document.LabelHeight - newFont.Height) / 2), drawFormat);
								}
								else if ((cutText == " "))
								{
									graphic.DrawString(spaceMarker, drawFont, new System.Drawing.SolidBrush(spaceMarkerColor), (int)dx, (positionY - document.LabelHeight / 4), drawFormat);
								}
								else if (cutText == "(" || cutText == "{" || cutText == "[" || cutText == "<")
								{
									if (lineIndex == caretLine)
									{
										diffCachingLine = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffCachingLine = diffCachingLine + lineTextArray[ct].Length;
										}
										if ((diffCachingLine + cutTextLength == caretColumn))
										{
											graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											FindMatchingForward(cutText, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
										}
									}
									if ((caretColumn == openBracketLine) && (caretLine == openBracketColumn))
									{
										diffColumn = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffColumn = diffColumn + lineTextArray[ct].Length;
										}
										if ((diffColumn + cutTextLength == closeBracketLine) && lineIndex == closeBracketColumn)
										{
											try
											{
												if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"))
												{
													graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
													graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
												}
											}
											catch (Exception ex)
											{
											}
										}
									}
									graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(BaseTextColor), (int)dx, positionY, drawFormat);
								}
								else if (cutText == ")" || cutText == "}" || cutText == "]" || cutText == ">")
								{
									if (lineIndex == caretLine)
									{
										diffColumn = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffColumn = diffColumn + lineTextArray[ct].Length;
										}
										if ((diffColumn + cutTextLength == caretColumn))
										{
											graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
											FindMatchingBackward(cutText, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
										}
									}
									if ((caretColumn == closeBracketLine) && (caretLine == closeBracketColumn))
									{
										diffCachingColumn = 0;
										for (int ct = 0; ct <= i - 1; ct++)
										{
											diffCachingColumn = diffCachingColumn + lineTextArray[ct].Length;
										}
										if ((diffCachingColumn + cutTextLength == openBracketLine) && lineIndex == openBracketColumn)
										{
											try
											{
												if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[") || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<"))
												{
													graphic.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
													graphic.DrawRectangle(new Pen(bracketBorderColor), (int)dx, positionY, MeasureTextWidth(cutText, 0), document.Font.Height);
												}
											}
											catch (Exception ex)
											{
											}
										}
									}
									graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(BaseTextColor), (int)dx, positionY, drawFormat);
								}
								else
								{
									graphic.DrawString(cutText, drawFont, new System.Drawing.SolidBrush(BaseTextColor), (int)dx, positionY, drawFormat);
								}
								size = graphic.MeasureString(ExpandTabs(cutText), drawFont, Point.Empty, drawFormat);
								dx += size.Width;
								cutTextLength += 1;
							}
						}
					}
				}
				// The styled fonts exist only when sourceText is non-empty, which is why they are
				// disposed inside this block.
				newFont.Dispose();
				newFont2.Dispose();
				newFont3.Dispose();
			}

			// This runs even for an empty line. The marker is placed 3 units past GetTextWidth for
			// the line instead of at dx.
			if (lineIndex != document.LineCount)
			{
				// Every line except the last gets OtherLineMarker in an italic font 4 points
				// smaller, centered in the label height.
				using (Font lineNumberFont = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
				using (SolidBrush mb = new System.Drawing.SolidBrush(OtherLineMarkerColor))
					graphic.DrawString(OtherLineMarker, lineNumberFont, mb, ((float)(this.GetTextWidth(sourceText, lineIndex) + 3)), (positionY + (document.LabelHeight - lineNumberFont.Height) / 2), drawFormat);
			}
			else
			{
				// The last line, where lineIndex equals LineCount, gets CurrentLineMarker in a
				// non-italic font 2 points smaller.
				using (Font lineNumberFont2 = new Font(document.Font.Name, document.Font.Size - 2))
				using (SolidBrush mb = new System.Drawing.SolidBrush(CurrentLineMarkerColor))
					graphic.DrawString(CurrentLineMarker, lineNumberFont2, mb, ((float)(this.GetTextWidth(sourceText, lineIndex) + 3)), (positionY + (document.LabelHeight - lineNumberFont2.Height) / 2), drawFormat);
			}
		}
	}
	#endregion
}
