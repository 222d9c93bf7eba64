/*
 * Draws one line of source text in the LorlaTra control, coloring it token by token and adding
 * whitespace, bracket and end-of-line markers. DrawJavaLine first uses the tokenizer's
 * JavaTokenList and the lines before h to decide whether line h starts inside a block comment, and
 * stores that answer in the tokenizer's JavaCaseSensitive flag. It then tokenizes the line and
 * tracks comment and quote state from token to token. Each token is split on the configured
 * delimiters, and every piece and delimiter is drawn left to right while a running x offset grows
 * by each measured width. Bracket highlighting reads and writes the control's caret and
 * bracket-position fields, so positions stored while the caret line is drawn are seen by lines
 * drawn after it.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// LorlaTraコントロール
	/// </summary>
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl, ICloneable
	{
		#region Method

		/// <summary>
		/// 行の文字列を色分けして描画
		/// </summary>
		private void DrawJavaLine(Graphics g, Font fnt, Color color, string str, int pos_x, int pos_y, int h)
		{
			// GenericTypographic removes padding; adding MeasureTrailingSpaces makes MeasureString
			// count trailing spaces, so a lone space delimiter still advances the x offset.
			StringFormat stf = StringFormat.GenericTypographic;
			stf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

			// Running x offset for the next piece, starting at 0; each drawn piece or delimiter
			// adds its measured width to it.
			float p = 0f;
			string str1 = "";
			Font font2 = null;
			SizeF size;

			//Delimitersプロパティで指定された区切り文字
			string delimiters = Defaults.Default.Delimiters;
			// Split removes exactly one delimiter between two pieces, and the drawing loops below
			// rely on this to read that delimiter back by index.
			char[] delim = delimiters.ToCharArray();
			string[] pStrs = null;
			string[] tstr = null;
			// Character position inside the current token; it is the Split cursor and, added to
			// the lengths of earlier tokens, the column used for bracket matching.
			int index = 0;
			string buf = "";
			string buf1 = "";
			bool bCmnt = false, bCmntl = false; //コメントフラグ(コメントフラグがTrueである場合外装色を有効としない)
			bool bQuo1 = false, bQuo2 = false; //引用符フラグ

			int n, j, mc, lenmc;

			// An empty line skips all text drawing but still gets its end-of-line marker below.
			if (str.Length > 0)
			{
				if (h != 1)
				{
					tokenizer.SetJavaCaseSensitive(true);

					// Entries are used as 1-based line numbers; with no entries, no block comment
					// is treated as open.
					if (tokenizer.JavaTokenList.Count > 0)
					{
						mc = 0;
						for (j = 0; j < tokenizer.JavaTokenList.Count; j++)
						{
							mc = ((int)tokenizer.JavaTokenList[j]);
							if (mc >= h)
							{
								// If even the first entry is at or after h, no earlier entry can
								// open a comment that reaches line h.
								if (j == 0)
								{
									tokenizer.SetJavaCaseSensitive(false);

									break;
								}

								// Line n is stored at index n - 1; the scan runs from the previous
								// entry's line to the line just before h.
								for (n = ((int)tokenizer.JavaTokenList[j - 1]); n < h; n++)
								{
									if (document.Lines[n - 1].ToString().IndexOf(tokenizer.JavaBlockCommentEnd()) != -1)
									{
										tokenizer.SetJavaCaseSensitive(false);

										break;
									}
								}
								break;
							}
						}

						// When h is at or past the last entry, the lines from that entry to h - 1
						// are scanned the same way; for h equal to the last entry this range is
						// empty, and the result of the first loop stands.
						if (h >= ((int)tokenizer.JavaTokenList[tokenizer.JavaTokenList.Count - 1]))
						{
							for (lenmc = ((int)tokenizer.JavaTokenList[tokenizer.JavaTokenList.Count - 1]); lenmc < h; lenmc++)
							{
								if (document.Lines[lenmc - 1].ToString().IndexOf(tokenizer.JavaBlockCommentEnd()) != -1)
								{
									tokenizer.SetJavaCaseSensitive(false);

									break;

								}
							}
						}
					}
					else
					{
						tokenizer.SetJavaCaseSensitive(false);
					}
				}
				else
				{
					tokenizer.SetJavaCaseSensitive(false);
				}

				// The column math below adds up token lengths, so it lines up with caret columns
				// only if the tokens together reproduce str.
				pStrs = tokenizer.TokenizeJava(str);
				p = 0f;
				Boolean judge = false;

				// A line that starts inside a block comment begins with the block flag set, so its
				// first tokens take the comment branch.
				if (tokenizer.JavaCaseSensitive() == true)
				{
					bCmnt = true;
				}

				// Keywords and directives are drawn with font2, which uses baseStyle; it is
				// disposed after the token loop.
				font2 = new Font(fnt.Name, fnt.Size, baseStyle);


				// Each marker token updates the state and sets judge so it is not drawn as code. A
				// line-comment or block-comment start counts only outside quotes and outside the
				// other comment kind, a block-comment end clears the block flag with no condition,
				// and each quote kind toggles only outside comments and outside the other quote
				// kind.
				for (int i = 0; i < pStrs.Length; i++)
				{
					//コメントフラグ、引用符フラグ切り替え
					if (pStrs[i] == tokenizer.JavaLineComment())
					{
						if (bCmnt == false && bQuo1 == false && bQuo2 == false)
						{
							bCmntl = true;
						}

						judge = true;
					}
					else if (pStrs[i] == tokenizer.JavaBlockCommentStart())
					{
						if (bCmntl == false && bQuo1 == false && bQuo2 == false)
						{
							bCmnt = true;
						}
						judge = true;
					}
					else if (pStrs[i] == tokenizer.JavaBlockCommentEnd())
					{
						bCmnt = false;
						judge = true;
					}
					else if (pStrs[i] == tokenizer.JavaStringQuote())
					{
						if (bCmnt == false && bCmntl == false && bQuo2 == false)
						{
							if (bQuo1 == false)
							{
								bQuo1 = true;
							}
							else
							{
								bQuo1 = false;
							}
						}
						judge = true;
					}
					else if (pStrs[i] == tokenizer.JavaCharQuote())
					{
						if (bCmnt == false && bCmntl == false && bQuo1 == false)
						{
							if (bQuo2 == false)
							{
								bQuo2 = true;
							}
							else
							{
								bQuo2 = false;
							}
						}
						judge = true;
					}
					else
					{
						judge = false;
					}

					// index restarts for each token because pieces and delimiters are read from
					// the current token only.
					index = 0;

					// Plain code: no comment or quote is open and the token is not itself a
					// marker.
					if (bCmnt == false && bCmntl == false && bQuo1 == false && bQuo2 == false && judge == false)
					{
						int cmnt = 0;

						buf = pStrs[i];
						tstr = buf.Split(delim);

						// Example: if space is a delimiter, "x y" splits into x and y. x is drawn
						// and index becomes 1, the space at index 1 gets its marker and index
						// becomes 2, then y brings index to 3 and the loop stops.
						for (int k = 0; k < tstr.Length; k++)
						{
							// Empty pieces come from leading or adjacent delimiters and draw
							// nothing, but the delimiter after them is still handled below.
							if (tstr[k] != "")
							{
								str1 = tstr[k];

								if (tokenizer.IsJavaKeyword(str1) == true)
								{
									// cmnt is the position just before the keyword. Clamping it to
									// 0 keeps Substring in range for a keyword at the start of the
									// token, where the test then reads the keyword's own first
									// character.
									cmnt = index - 1;

									if (cmnt < 0)
									{
										cmnt = 0;
									}

									//直前の文字が#の場合はディレクティブ色
									if ((str1 == "region" | str1 == "endregion" | str1 == "define" | str1 == "undef" | str1 == "if"
										| str1 == "elif" | str1 == "else" | str1 == "endif" |
										str1 == "warning" | str1 == "error" | str1 == "line")
										&& buf.Substring(cmnt, 1) == "#")
									{
										g.DrawString(str1, font2, new
											SolidBrush(directiveColor), (int)p, (int)pos_y, stf);

										size = g.MeasureString(str1, font2,
											Point.Empty, stf);
									}
									else if (str1 == "region" | str1 == "endregion" | str1 == "define"
										| str1 == "undef" | str1 == "endif" | str1 == "warning"
										| str1 == "error" | str1 == "line")
									{
										// The same directive words without a '#' are drawn as
										// plain text, while if, elif and else fall through to
										// keywordColor2.
										g.DrawString(str1, fnt, new SolidBrush(color), (int)p,
											(int)pos_y, stf);

										size = g.MeasureString(str1, fnt, Point.Empty, stf);
									}
									else
									{
										g.DrawString(str1, font2, new SolidBrush(keywordColor2),
											(int)p, (int)pos_y, stf);

										size = g.MeasureString(str1, font2, Point.Empty, stf);
									}
								}
								else
								{
									g.DrawString(str1, fnt, new SolidBrush(color), (int)p,
										pos_y, stf);

									size = g.MeasureString(str1, fnt, Point.Empty, stf);
								}

								// A piece advances p by its own measured width; the delimiter that
								// follows it is measured separately below.
								p += (float)size.Width;
								index += tstr[k].Length;
							}

							// Once index reaches the token length, no delimiter follows this
							// piece; otherwise the character at index is the delimiter that Split
							// removed.
							if (index >= buf.Length)
							{
								break;
							}
							str1 = buf.Substring(index, 1);

							// U+3000 gets its own marker; like the tab and space markers, it is
							// drawn in place of the character, and p then advances by the
							// character's width.
							if (str1 == "　")
							{
								g.DrawString(ideographicSpaceMarker, fnt, new SolidBrush(IdeographicSpaceColor), (int)p,
									(int)pos_y, stf);
							}
							else if (str1 == "\t")
							{
								// The tab marker uses an italic font 4 points smaller and is
								// centered vertically in the label height using font2's height.
								using (Font tf = new System.Drawing.Font(document.Font.Name,
									document.Font.Size - 4f, FontStyle.Italic))
								using (SolidBrush tb = new SolidBrush(tabMarkerColor))
									g.DrawString(tabMarker, tf, tb, (int)p,
										(int)(pos_y + (document.LabelHeight - font2.Height) / 2), stf);
							}
							else if (str1 == " ")
							{
								// The space marker is raised by a quarter of the label height.
								g.DrawString(spaceMarker, fnt, new SolidBrush(spaceMarkerColor),
									(int)p, (int)(pos_y - document.LabelHeight / 4), stf);
							}
							else if (str1 == "#")
							{
								// '#' gets directiveColor only when the next Split piece is a
								// directive word; any exception from that lookup falls back to the
								// plain color.
								try
								{
									if (tstr[k + 1] == "region" | tstr[k + 1] == "endregion" |
										tstr[k + 1] == "define" | tstr[k + 1] == "undef" |
										tstr[k + 1] == "if" | tstr[k + 1] == "elif" |
										tstr[k + 1] == "else" | tstr[k + 1] == "endif" |
										tstr[k + 1] == "warning" | tstr[k + 1] == "error" |
										tstr[k + 1] == "line")
									{
										g.DrawString("#", fnt, new SolidBrush(directiveColor),
											(int)p, pos_y, stf);
									}
									else
									{
										g.DrawString("#", fnt, new SolidBrush(color), (int)p,
											(int)pos_y, stf);
									}
								}
								catch (Exception)
								{
									g.DrawString("#", fnt, new SolidBrush(color), (int)p,
										(int)pos_y, stf);
								}
							}
							else if ((str1 == "(" | str1 == "{" | str1 == "[" | str1 == "<"))
							{
								// The column of this delimiter is the total length of earlier
								// tokens plus index. Example: earlier tokens of length 4 and 2
								// with index 3 give column 9, which must equal caretColumn for the
								// caret highlight.
								if (h == caretLine)
								{
									int text_leng = 0;
									for (int u = 0; u < i; u++)
									{
										text_leng += pStrs[u].Length;
									}

									if (text_leng + index == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)p,
											pos_y, MeasureTextWidth(str1, 0), document.Font.Height);

										g.DrawRectangle(new Pen(bracketBorderColor), (int)p, pos_y,
											MeasureTextWidth(str1, 0), document.Font.Height);

										// FindMatchingForward writes into the openBracketLine and
										// openBracketColumn fields, which later calls read when
										// drawing other lines.
										this.FindMatchingForward(str1, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
									}
								}

								// Partner highlight: drawn when caretColumn and caretLine equal
								// openBracketLine and openBracketColumn, this character's column
								// and h equal closeBracketLine and closeBracketColumn, and the
								// caret character is a closing bracket.
								if (caretColumn == openBracketLine && caretLine == openBracketColumn)
								{
									int text_leng0 = 0;

									for (int u = 0; u < i; u++)
									{
										text_leng0 += pStrs[u].Length;
									}

									if (text_leng0 + index == closeBracketLine && h == closeBracketColumn)
									{
										// Substring throws when caretColumn is at or past the end
										// of the caret line; the empty catch then skips the
										// highlight.
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)p, pos_y,
													MeasureTextWidth(str1, 0), document.Font.Height);

												g.DrawRectangle(new Pen(bracketBorderColor), (int)p, pos_y, MeasureTextWidth(str1, 0),
													document.Font.Height);
											}
										}
										catch (Exception)
										{
										}
									}
								}

								// The bracket is drawn after any fill so the box stays behind the
								// glyph.
								g.DrawString(str1, fnt, new SolidBrush(color), (int)p,
									(int)pos_y, stf);
							}
							else if ((str1 == ")" | str1 == "}" | str1 == "]" | str1 == ">"))
							{
								// Closing brackets mirror the opening case: the caret highlight
								// calls FindMatchingBackward into the close fields, and the
								// partner test compares the caret with the close fields and this
								// character with the open fields.
								if (h == caretLine)
								{
									int text_leng1 = 0;

									for (int u = 0; u < i; u++)
									{
										text_leng1 += pStrs[u].Length;
									}

									if (text_leng1 + index == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)p, pos_y,
											MeasureTextWidth(str1, 0), document.Font.Height);

										g.DrawRectangle(new Pen(bracketBorderColor), (int)p, pos_y, MeasureTextWidth(str1, 0),
											document.Font.Height);

										this.FindMatchingBackward(str1, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
									}
								}

								if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
								{

									int text_leng2 = 0;

									for (int u = 0; u < i; u++)
									{
										text_leng2 += pStrs[u].Length;
									}

									if (text_leng2 + index == openBracketLine && h == openBracketColumn)
									{
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)p, pos_y,
													MeasureTextWidth(str1, 0), document.Font.Height);

												g.DrawRectangle(new Pen(bracketBorderColor), (int)p, pos_y, MeasureTextWidth(str1, 0),
													document.Font.Height);
											}
										}
										catch (Exception)
										{
										}
									}
								}

								g.DrawString(str1, fnt, new SolidBrush(color), (int)p,
									(int)pos_y, stf);
							}
							else
							{
								g.DrawString(str1, fnt, new SolidBrush(color), (int)p, (int)pos_y, stf);
							}

							// The delimiter is measured through ExpandTabs, so a tab advances p by
							// the width of that result, not by the width of the tab marker.
							size = g.MeasureString(ExpandTabs(str1), fnt, Point.Empty, stf);

							p += (float)size.Width;
							index++;
						}
					}
					else if (bQuo1 == false && pStrs[i] != tokenizer.JavaStringQuote() && bQuo2 == false && pStrs[i] != tokenizer.JavaCharQuote())
					{

						// Comment text, and comment markers outside quotes, use
						// conditionalTextColor. They skip keyword and '#' handling but keep the
						// whitespace markers and bracket highlighting.
						buf1 = pStrs[i];

						tstr = buf1.Split(delim);

						for (int k = 0; k < tstr.Length; k++)
						{
							if (tstr[k] != "")
							{
								str1 = tstr[k];

								g.DrawString(str1, fnt, new SolidBrush(conditionalTextColor), (int)p, (int)pos_y, stf);

								size = g.MeasureString(str1, fnt, Point.Empty, stf);

								p += (float)size.Width;
								index += tstr[k].Length;
							}

							if (index >= buf1.Length)
							{
								break;
							}

							str1 = buf1.Substring(index, 1);

							if (str1 == "　")
							{
								g.DrawString(ideographicSpaceMarker, fnt, new SolidBrush(IdeographicSpaceColor), (int)p, (int)pos_y, stf);
							}
							else if (str1 == "\t")
							{
								using (Font tf = new Font(document.Font.Name,
									document.Font.Size - 4f, FontStyle.Italic))
								using (SolidBrush tb = new SolidBrush(tabMarkerColor))
									g.DrawString(tabMarker, tf, tb,
										(int)p, (int)(pos_y + (document.LabelHeight - font2.Height) / 2), stf);
							}
							else if (str1 == " ")
							{
								g.DrawString(spaceMarker, fnt, new SolidBrush(spaceMarkerColor), (int)p,
									(int)(pos_y - document.LabelHeight / 4), stf);
							}
							else if ((str1 == "(" | str1 == "{" | str1 == "[" | str1 == "<"))
							{
								// Brackets inside comments go through the same caret and partner
								// logic, so they also overwrite the stored bracket positions.
								if (h == caretLine)
								{
									int text_leng3 = 0;

									for (int u = 0; u < i; u++)
									{
										text_leng3 += pStrs[u].Length;
									}

									if (text_leng3 + index == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)p, pos_y,
											MeasureTextWidth(str1, 0), document.Font.Height);

										g.DrawRectangle(new Pen(bracketBorderColor), (int)p,
											pos_y, MeasureTextWidth(str1, 0), document.Font.Height);

										this.FindMatchingForward(str1, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
									}
								}

								if (caretColumn == openBracketLine && caretLine == openBracketColumn)
								{
									int text_leng4 = 0;

									for (int u = 0; u < i; u++)
									{
										text_leng4 += pStrs[u].Length;
									}

									if (text_leng4 + index == closeBracketLine && h == closeBracketColumn)
									{
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)p, pos_y,
													MeasureTextWidth(str1, 0), document.Font.Height);

												g.DrawRectangle(new Pen(bracketBorderColor),
													(int)p, pos_y, MeasureTextWidth(str1, 0), document.Font.Height);
											}
										}
										catch (Exception)
										{
										}
									}
								}

								g.DrawString(str1, fnt, new SolidBrush(conditionalTextColor), (int)p, (int)pos_y, stf);
							}
							else if ((str1 == ")" | str1 == "}" | str1 == "]" | str1 == ">"))
							{
								if (h == caretLine)
								{
									int text_leng5 = 0;

									for (int u = 0; u < i; u++)
									{
										text_leng5 += pStrs[u].Length;
									}

									if (text_leng5 + index == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)p, pos_y,
											MeasureTextWidth(str1, 0), document.Font.Height);

										g.DrawRectangle(new Pen(bracketBorderColor), (int)p, pos_y,
											MeasureTextWidth(str1, 0), document.Font.Height);

										this.FindMatchingBackward(str1, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
									}
								}

								if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
								{
									int text_leng6 = 0;

									for (int u = 0; u < i; u++)
									{
										text_leng6 += pStrs[u].Length;
									}

									if (text_leng6 + index == openBracketLine && h == openBracketColumn)
									{
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)p, pos_y,
													MeasureTextWidth(str1, 0), document.Font.Height);

												g.DrawRectangle(new Pen(bracketBorderColor), (int)p, pos_y,
													MeasureTextWidth(str1, 0), document.Font.Height);
											}
										}
										catch (Exception)
										{
										}
									}
								}

								g.DrawString(str1, fnt, new SolidBrush(conditionalTextColor), (int)p, (int)pos_y, stf);
							}
							else
							{
								g.DrawString(str1, fnt, new SolidBrush(conditionalTextColor), (int)p, (int)pos_y, stf);
							}

							size = g.MeasureString(ExpandTabs(str1), fnt, Point.Empty, stf);

							p += (float)size.Width;
							index++;
						}
					}
					else
					{
						// Everything else goes here: text inside either quote kind and the quote
						// tokens themselves, including a quote token inside an open comment. All
						// of it uses disabledTextColor.
						buf1 = pStrs[i];
						tstr = buf1.Split(delim);

						for (int k = 0; k < tstr.Length; k++)
						{
							if (tstr[k] != "")
							{
								str1 = tstr[k];

								g.DrawString(str1, fnt, new SolidBrush(disabledTextColor), (int)p,
									(int)pos_y, stf);

								size = g.MeasureString(str1, fnt, Point.Empty, stf);

								p += (float)size.Width;
								index += tstr[k].Length;
							}

							if (index >= buf1.Length)
							{
								break;
							}

							str1 = buf1.Substring(index, 1);

							if (str1 == "　")
							{
								g.DrawString(ideographicSpaceMarker, fnt, new SolidBrush(IdeographicSpaceColor), (int)p,
									(int)pos_y, stf);
							}
							else if (str1 == "\t")
							{
								using (Font tf = new Font(document.Font.Name, document.Font.Size - 4f,
									FontStyle.Italic))
								using (SolidBrush tb = new SolidBrush(tabMarkerColor))
									g.DrawString(tabMarker, tf, tb,
										(int)p, (int)(pos_y + (document.LabelHeight - font2.Height) / 2), stf);
							}
							else if (str1 == " ")
							{
								g.DrawString(spaceMarker, fnt, new SolidBrush(spaceMarkerColor),
									(int)p, (int)(pos_y - document.LabelHeight / 4), stf);
							}
							else if (str1 == "(" | str1 == "{" | str1 == "[" | str1 == "<")
							{
								// Brackets inside quotes are also matched and highlighted, and
								// they also update the stored positions.
								if (h == caretLine)
								{
									int text_leng7 = 0;

									for (int u = 0; u < i; u++)
									{
										text_leng7 += pStrs[u].Length;
									}

									if (text_leng7 + index == caretColumn)
									{
										//指定した矩形領域を、色で塗り潰して表示(括弧を判定したフォーカスをマッチ色で表示)
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)p,
											pos_y, MeasureTextWidth(str1, 0), document.Font.Height);

										g.DrawRectangle(new Pen(bracketBorderColor), (int)p,
											pos_y, MeasureTextWidth(str1, 0), document.Font.Height);
										//相手側括弧を探す
										this.FindMatchingForward(str1, caretColumn, caretLine, out openBracketLine, out openBracketColumn);

									}
								}

								if (caretColumn == openBracketLine && caretLine == openBracketColumn)
								{
									int text_leng8 = 0;

									for (int u = 0; u < i; u++)
									{
										text_leng8 += pStrs[u].Length;
									}

									if (text_leng8 + index == closeBracketLine && h == closeBracketColumn)
									{
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)p, pos_y,
													MeasureTextWidth(str1, 0), document.Font.Height);

												g.DrawRectangle(new Pen(bracketBorderColor), (int)p,
													pos_y, MeasureTextWidth(str1, 0), document.Font.Height);
											}
										}
										catch (Exception)
										{
										}
									}
								}

								g.DrawString(str1, fnt, new SolidBrush(disabledTextColor), (int)p,
									(int)pos_y, stf);
							}
							else if ((str1 == ")" | str1 == "}" | str1 == "]" | str1 == ">"))
							{
								if (h == caretLine)
								{
									int text_leng9 = 0;

									for (int u = 0; u < i; u++)
									{
										text_leng9 += pStrs[u].Length;
									}

									if (text_leng9 + index == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)p, pos_y,
											MeasureTextWidth(str1, 0), document.Font.Height);

										g.DrawRectangle(new Pen(bracketBorderColor), (int)p,
											pos_y, MeasureTextWidth(str1, 0), document.Font.Height);

										this.FindMatchingBackward(str1, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
									}
								}

								if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
								{
									int text_leng10 = 0;

									for (int u = 0; u < i; u++)
									{
										text_leng10 += pStrs[u].Length;
									}

									if (text_leng10 + index == openBracketLine && h == openBracketColumn)
									{
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)p,
													pos_y, MeasureTextWidth(str1, 0), document.Font.Height);

												g.DrawRectangle(new Pen(bracketBorderColor),
													(int)p, pos_y, MeasureTextWidth(str1, 0), document.Font.Height);
											}
										}
										catch (Exception)
										{
										}
									}
								}

								g.DrawString(str1, fnt, new SolidBrush(disabledTextColor),
									(int)p, (int)pos_y, stf);
							}
							else
							{
								g.DrawString(str1, fnt, new SolidBrush(disabledTextColor),
									(int)p, (int)pos_y, stf);
							}

							size = g.MeasureString(ExpandTabs(str1), fnt, Point.Empty, stf);

							p += (float)size.Width;
							index++;
						}
					}
				}
				// font2 is disposed here because it is created only for non-empty lines.
				font2.Dispose();
			}

			// End-of-line marker, drawn 3 units past the width that GetTextWidth reports for the
			// line: OtherLineMarker on every line except the last, and CurrentLineMarker when h
			// equals LineCount.
			if (h != document.LineCount)
			{
				using (Font font3 = new Font(document.Font.Name, document.Font.Size - 4f, FontStyle.Italic))
				using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
					g.DrawString(OtherLineMarker, font3, mb,
						(int)(this.GetTextWidth(str, h) + 3), (int)(pos_y + (document.LabelHeight - font3.Height) / 2), stf);
			}
			else
			{
				// The last-line marker uses a font only 2 points smaller, without italic, and is
				// centered by its own height.
				using (Font font4 = new Font(document.Font.Name, document.Font.Size - 2f))
				using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
					g.DrawString(CurrentLineMarker, font4, mb,
						(int)(this.GetTextWidth(str, h) + 3), (int)(pos_y + (document.LabelHeight - font4.Height) / 2), stf);
			}
		}

		#endregion Method
	}
}
