/*
 * Draws one line of a Delphi-highlighted document onto a Graphics surface. It colors code,
 * keywords, comments and quoted strings, draws visible markers for whitespace, highlights brackets
 * and adds an end-of-line marker. Whether the line starts inside a multi-line brace or parenthesis
 * comment is not carried over from the previous line; each call works it out again from two
 * parallel tokenizer lists and a scan of the document lines in between. TokenizeDelphi then splits
 * the line into segments that drive a small state machine, and each segment is split again on the
 * configured delimiters so words and single delimiter characters are drawn and measured in turn.
 * Bracket highlighting reads the caret fields and writes the bracket fields through
 * FindMatchingForward and FindMatchingBackward, so drawing one line can change what later lines
 * highlight.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : UserControl, ICloneable
	{
		/// <summary>
		/// lineNumber is 1-based and is turned into a document.Lines index by subtracting one.
		/// Horizontal placement comes from the running left value, which starts at zero and grows
		/// by each drawn piece's measured width.
		/// </summary>
		private void DrawDelphiLine(Graphics graphics, Font font, Color color, string line, int x, int y, int lineNumber)
		{
			// GenericTypographic drops the default padding, so the widths of pieces measured one
			// by one add up to the drawn run. MeasureTrailingSpaces is needed because lone space
			// and tab characters are measured by themselves and would otherwise measure as zero
			// width.
			StringFormat format = StringFormat.GenericTypographic;
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			float left = 0f;
			string token = "";
			Font keywordFont = null;
			SizeF size = default(SizeF);
			// Every character in this set both separates words for keyword lookup and is drawn as
			// a character on its own.
			string delimiters = Defaults.Default.Delimiters;
			char[] delimiterChars = delimiters.ToCharArray();
			string[] words = null;
			string[] segments = null;
			int offset = 0;
			string plainText = "";
			string specialText = "";
			// Lexical state for the current position in the line. These flags start fresh on each
			// call and are only seeded from the multi-line comment search below.
			bool inBraceComment = false;
			bool inParenComment = false;
			// Line number of the comment opener that may still be open when this line starts.
			int blockStartLine = 1;
			bool inLineComment = false;
			bool inString = false;
			// An empty line skips all coloring and only gets the end-of-line marker.
			if (line.Length != 0)
			{
				if (lineNumber != 1)
				{
					this.tokenizer.SetDelphiCaseSensitive(true);
					// DelphiTokenList holds line numbers of lines that open a block comment.
					// DelphiSymbolList holds an entry at the same index whose text has the opening
					// marker starting at index 9. The search treats the line numbers as ascending.
					if (this.tokenizer.DelphiTokenList.Count > 0)
					{
						int markerLine = 0;
						for (int i = 0; i < this.tokenizer.DelphiTokenList.Count; i++)
						{
							markerLine = (int)this.tokenizer.DelphiTokenList[i];
							blockStartLine = markerLine;
							if (markerLine >= lineNumber)
							{
								// No opener comes before this line, so it starts outside any block
								// comment.
								if (i == 0)
								{
									this.tokenizer.SetDelphiCaseSensitive(false);
									break;
								}
								blockStartLine = (int)this.tokenizer.DelphiTokenList[i - 1];
								// The scan runs from the opener's own line up to the line just
								// before this one, using scanLine - 1 as the zero-based index.
								for (int scanLine = (int)this.tokenizer.DelphiTokenList[i - 1]; scanLine < lineNumber; scanLine++)
								{
									// A closing brace ends the block only if the opener is a
									// brace. Otherwise continue moves to the next line and skips
									// the parenthesis check for this line.
									if (this.document.Lines[scanLine - 1].ToString().IndexOf(this.tokenizer.DelphiBraceClose()) != -1)
									{
										if (!(this.tokenizer.DelphiSymbolList[i - 1].ToString().Substring(9, 1) == this.tokenizer.DelphiBraceOpen()))
										{
											continue;
										}
										this.tokenizer.SetDelphiCaseSensitive(false);
										break;
									}
									// The Length test keeps Substring(9, 2) in range, since a
									// parenthesis opener needs two characters from index 9.
									if (this.document.Lines[scanLine - 1].ToString().IndexOf(this.tokenizer.DelphiParenCommentEnd()) != -1 && this.tokenizer.DelphiSymbolList[i - 1].ToString().Length >= 11 && this.tokenizer.DelphiSymbolList[i - 1].ToString().Substring(9, 2) == this.tokenizer.DelphiParenCommentStart())
									{
										this.tokenizer.SetDelphiCaseSensitive(false);
										break;
									}
								}
								// Only the first opener at or after this line matters, so the
								// search stops here whether or not a close was found.
								break;
							}
						}
						if (lineNumber >= (int)this.tokenizer.DelphiTokenList[this.tokenizer.DelphiTokenList.Count - 1])
						{
							blockStartLine = (int)this.tokenizer.DelphiTokenList[this.tokenizer.DelphiTokenList.Count - 1];
							for (int scanLine = (int)this.tokenizer.DelphiTokenList[this.tokenizer.DelphiTokenList.Count - 1]; scanLine < lineNumber; scanLine++)
							{
								if (this.document.Lines[scanLine - 1].ToString().IndexOf(this.tokenizer.DelphiBraceClose()) != -1)
								{
									if (!(this.tokenizer.DelphiSymbolList[this.tokenizer.DelphiSymbolList.Count - 1].ToString().Substring(9, 1) == this.tokenizer.DelphiBraceOpen()))
									{
										continue;
									}
									this.tokenizer.SetDelphiCaseSensitive(false);
									break;
								}
								if (this.document.Lines[scanLine - 1].ToString().IndexOf(this.tokenizer.DelphiParenCommentEnd()) != -1 && this.tokenizer.DelphiSymbolList[this.tokenizer.DelphiSymbolList.Count - 1].ToString().Length >= 11 && this.tokenizer.DelphiSymbolList[this.tokenizer.DelphiSymbolList.Count - 1].ToString().Substring(9, 2) == this.tokenizer.DelphiParenCommentStart())
								{
									this.tokenizer.SetDelphiCaseSensitive(false);
									break;
								}
							}
						}
					}
					else
					{
						// No openers are recorded, so the line starts outside any block comment.
						this.tokenizer.SetDelphiCaseSensitive(false);
					}
				}
				else
				{
					this.tokenizer.SetDelphiCaseSensitive(false);
				}
				// Column math for bracket highlighting later adds up segment lengths, which relies
				// on the segments joining back into the whole line.
				segments = this.tokenizer.TokenizeDelphi(line);
				left = 0f;
				// Marks a segment that is itself a comment or quote delimiter, so it is never
				// drawn as plain code.
				bool isMarkerToken = false;
				if (this.tokenizer.DelphiCaseSensitive())
				{
					// Looks up the opener chosen above; its symbol entry decides whether the line
					// starts in a brace comment or a parenthesis comment.
					int markerIndex = this.tokenizer.DelphiTokenList.IndexOf(blockStartLine);
					if (this.tokenizer.DelphiSymbolList[markerIndex].ToString().Substring(9, 1) == this.tokenizer.DelphiBraceOpen())
					{
						inBraceComment = true;
					}
					else if (this.tokenizer.DelphiSymbolList[markerIndex].ToString().Length >= 11 && this.tokenizer.DelphiSymbolList[markerIndex].ToString().Substring(9, 2) == this.tokenizer.DelphiParenCommentStart())
					{
						inParenComment = true;
					}
				}
				// Keyword font with the same face and size but TextFontStyle2; it is disposed
				// after the segment loop.
				keywordFont = new Font(font.Name, font.Size, this.TextFontStyle2);
				// Openers take effect only outside every comment and string, so a brace inside a
				// string or after a line comment stays plain text. Closers clear their own flag
				// unconditionally. A line comment is never cleared, so it runs to the end of the
				// line.
				for (int segmentIndex = 0; segmentIndex < segments.Length; segmentIndex++)
				{
					if (segments[segmentIndex] == this.tokenizer.DelphiLineComment())
					{
						if (!inBraceComment && !inParenComment && !inString)
						{
							inLineComment = true;
						}
						isMarkerToken = true;
					}
					else if (segments[segmentIndex] == this.tokenizer.DelphiBraceOpen())
					{
						if (!inLineComment && !inBraceComment && !inParenComment && !inString)
						{
							inBraceComment = true;
						}
						isMarkerToken = true;
					}
					else if (segments[segmentIndex] == this.tokenizer.DelphiParenCommentStart())
					{
						if (!inLineComment && !inBraceComment && !inParenComment && !inString)
						{
							inParenComment = true;
						}
						isMarkerToken = true;
					}
					else if (segments[segmentIndex] == this.tokenizer.DelphiBraceClose())
					{
						// A closing brace outside a brace comment just leaves the flag false, but
						// the segment is still treated as a marker.
						inBraceComment = false;
						isMarkerToken = true;
					}
					else if (segments[segmentIndex] == this.tokenizer.DelphiParenCommentEnd())
					{
						inParenComment = false;
						isMarkerToken = true;
					}
					else if (segments[segmentIndex] == this.tokenizer.DelphiCharQuote())
					{
						// Quotes switch string state only outside comments, and the same character
						// both opens and closes a string.
						if (!inBraceComment && !inParenComment && !inLineComment)
						{
							if (!inString)
							{
								inString = true;
							}
							else
							{
								inString = false;
							}
						}
						isMarkerToken = true;
					}
					else
					{
						isMarkerToken = false;
					}
					// offset is the position inside the current segment of the next character to
					// draw, and it restarts at zero for each segment.
					offset = 0;
					// Plain code: outside every comment and string and not a delimiter segment.
					if (!inBraceComment && !inParenComment && !inLineComment && !inString && !isMarkerToken)
					{
						plainText = segments[segmentIndex];
						// Splitting on every delimiter leaves exactly one delimiter between
						// neighboring words, so after each word the character at offset is that
						// delimiter. Example with space and semicolon as delimiters: "x y;" splits
						// into x, y and an empty word. The loop draws x (offset 1), the space
						// (offset 2), y (offset 3) and the semicolon (offset 4). The empty last
						// word draws nothing because offset equals the length 4.
						words = plainText.Split(delimiterChars);
						for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
						{
							if (words[wordIndex] != "")
							{
								token = words[wordIndex];
								// Keywords get keywordFont and ActiveTextColor, other words the
								// caller's font and color. Each word is measured in the same font
								// it was drawn with so left stays in step.
								if (this.tokenizer.IsDelphiKeyword(token))
								{
									// Drawing at (int)left truncates the position, while left
									// keeps its fractional part, so rounding does not build up
									// across pieces.
									graphics.DrawString(token, keywordFont, new SolidBrush(this.ActiveTextColor), (int)left, (float)y, format);
									size = graphics.MeasureString(token, keywordFont, Point.Empty, format);
								}
								else
								{
									graphics.DrawString(token, font, new SolidBrush(color), (int)left, (float)y, format);
									size = graphics.MeasureString(token, font, Point.Empty, format);
								}
								left += size.Width;
								offset += words[wordIndex].Length;
							}
							// Runs after every word, including empty ones between adjacent
							// delimiters; the test stops after the last word.
							if (offset < plainText.Length)
							{
								token = plainText.Substring(offset, 1);
								// Ideographic space, tab and space are drawn as marker strings
								// instead of the character. The advance below still uses the width
								// of the real character, so markers never shift the text.
								if (token == "\u3000")
								{
									graphics.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (int)left, (float)y, format);
								}
								else if (token == "\t")
								{
									// The tab marker uses an italic font four points smaller and
									// is centered in the label height, with the offset from
									// keywordFont.Height computed by integer division.
									using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
									using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
										graphics.DrawString(this.tabMarker, tf, tb, (int)left, (float)(y + (this.document.LabelHeight - keywordFont.Height) / 2), format);
								}
								else if (token == " ")
								{
									// The space marker is raised by a quarter of the label height.
									graphics.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (int)left, (float)(y - this.document.LabelHeight / 4), format);
								}
								else if (token == "(" || token == "{" || token == "[" || token == "<")
								{
									// Only characters in the delimiter set can reach this bracket
									// test, since any other character stays inside a word.
									if (lineNumber == this.caretLine)
									{
										// prefixLength plus offset turns the position within this
										// segment into a column in the whole line. Example: with
										// earlier segments of lengths 4 and 6 and offset 2, the
										// column is 12, which is compared with caretColumn.
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.caretColumn)
										{
											// The box is filled and outlined before the bracket
											// glyph is drawn below, so the glyph stays visible on
											// top. Its width comes from MeasureTextWidth and its
											// height from the document font.
											graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											// The results go into fields that keep their values
											// across calls and are tested against later characters
											// and lines.
											this.FindMatchingForward(token, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
										}
									}
									// Compares caretColumn with openBracketLine and caretLine with
									// openBracketColumn, in that order. It then matches this
									// character's position against closeBracketLine and
									// closeBracketColumn as written by FindMatchingBackward.
									if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
									{
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.closeBracketLine && lineNumber == this.closeBracketColumn)
										{
											try
											{
												// Substring throws when caretColumn is at or past
												// the end of the caret line. The catch then skips
												// the box, and drawing goes on.
												if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
												{
													graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
													graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
												}
											}
											catch (Exception)
											{
											}
										}
									}
									graphics.DrawString(token, font, new SolidBrush(color), (int)left, (float)y, format);
								}
								else if (token == ")" || token == "}" || token == "]" || token == ">")
								{
									// Closing brackets follow the opening case with the roles
									// swapped: FindMatchingBackward fills closeBracketLine and
									// closeBracketColumn, and the second test matches against the
									// open pair.
									if (lineNumber == this.caretLine)
									{
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.caretColumn)
										{
											graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											this.FindMatchingBackward(token, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
										}
									}
									if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
									{
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.openBracketLine && lineNumber == this.openBracketColumn)
										{
											try
											{
												if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
												{
													graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
													graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
												}
											}
											catch (Exception)
											{
											}
										}
									}
									graphics.DrawString(token, font, new SolidBrush(color), (int)left, (float)y, format);
								}
								else
								{
									graphics.DrawString(token, font, new SolidBrush(color), (int)left, (float)y, format);
								}
								// left advances by the width of the character after ExpandTabs, so
								// a tab takes the space of its expansion rather than of its
								// marker. offset then steps past the single delimiter.
								size = graphics.MeasureString(this.ExpandTabs(token), font, Point.Empty, format);
								left += size.Width;
								offset++;
							}
						}
					}
					else if (!inString && segments[segmentIndex] != this.tokenizer.DelphiCharQuote())
					{
						// Reached for text inside a comment and for comment delimiter segments
						// outside strings. These are drawn in SecondaryTextColor with no keyword
						// lookup. A quote segment never lands here, so quotes inside comments fall
						// to the last branch.
						specialText = segments[segmentIndex];
						// Uses the same word-and-delimiter walk as plain code, with the same
						// whitespace markers and bracket highlighting; only the color differs.
						words = specialText.Split(delimiterChars);
						for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
						{
							if (words[wordIndex] != "")
							{
								token = words[wordIndex];
								graphics.DrawString(token, font, new SolidBrush(this.SecondaryTextColor), (int)left, (float)y, format);
								size = graphics.MeasureString(token, font, Point.Empty, format);
								left += size.Width;
								offset += words[wordIndex].Length;
							}
							if (offset < specialText.Length)
							{
								token = specialText.Substring(offset, 1);
								if (token == "\u3000")
								{
									graphics.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (int)left, (float)y, format);
								}
								else if (token == "\t")
								{
									using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
									using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
										graphics.DrawString(this.tabMarker, tf, tb, (int)left, (float)(y + (this.document.LabelHeight - keywordFont.Height) / 2), format);
								}
								else if (token == " ")
								{
									graphics.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (int)left, (float)(y - this.document.LabelHeight / 4), format);
								}
								else if (token == "(" || token == "{" || token == "[" || token == "<")
								{
									if (lineNumber == this.caretLine)
									{
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.caretColumn)
										{
											graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											this.FindMatchingForward(token, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
										}
									}
									if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
									{
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.closeBracketLine && lineNumber == this.closeBracketColumn)
										{
											try
											{
												if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
												{
													graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
													graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
												}
											}
											catch (Exception)
											{
											}
										}
									}
									// Brackets inside comments are still boxed and matched against
									// the caret like brackets in code.
									graphics.DrawString(token, font, new SolidBrush(this.SecondaryTextColor), (int)left, (float)y, format);
								}
								else if (token == ")" || token == "}" || token == "]" || token == ">")
								{
									if (lineNumber == this.caretLine)
									{
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.caretColumn)
										{
											graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											this.FindMatchingBackward(token, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
										}
									}
									if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
									{
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.openBracketLine && lineNumber == this.openBracketColumn)
										{
											try
											{
												if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
												{
													graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
													graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
												}
											}
											catch (Exception)
											{
											}
										}
									}
									graphics.DrawString(token, font, new SolidBrush(this.SecondaryTextColor), (int)left, (float)y, format);
								}
								else
								{
									graphics.DrawString(token, font, new SolidBrush(this.SecondaryTextColor), (int)left, (float)y, format);
								}
								size = graphics.MeasureString(this.ExpandTabs(token), font, Point.Empty, format);
								left += size.Width;
								offset++;
							}
						}
					}
					else
					{
						// Reached for text inside a string, for every quote segment and for
						// comment markers seen inside a string, which leave the state unchanged.
						// An opening quote has just set inString, and a closing one has just
						// cleared it but is kept out of the branch above. All of these are drawn
						// in EmphasisTextColor.
						specialText = segments[segmentIndex];
						words = specialText.Split(delimiterChars);
						for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
						{
							if (words[wordIndex] != "")
							{
								token = words[wordIndex];
								// No keyword check, so words inside strings keep the string color.
								graphics.DrawString(token, font, new SolidBrush(this.EmphasisTextColor), (int)left, (float)y, format);
								size = graphics.MeasureString(token, font, Point.Empty, format);
								left += size.Width;
								offset += words[wordIndex].Length;
							}
							if (offset < specialText.Length)
							{
								token = specialText.Substring(offset, 1);
								if (token == "\u3000")
								{
									graphics.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (int)left, (float)y, format);
								}
								else if (token == "\t")
								{
									using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
									using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
										graphics.DrawString(this.tabMarker, tf, tb, (int)left, (float)(y + (this.document.LabelHeight - keywordFont.Height) / 2), format);
								}
								else if (token == " ")
								{
									graphics.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (int)left, (float)(y - this.document.LabelHeight / 4), format);
								}
								else if (token == "(" || token == "{" || token == "[" || token == "<")
								{
									if (lineNumber == this.caretLine)
									{
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.caretColumn)
										{
											graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											this.FindMatchingForward(token, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
										}
									}
									if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
									{
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.closeBracketLine && lineNumber == this.closeBracketColumn)
										{
											try
											{
												if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
												{
													graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
													graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
												}
											}
											catch (Exception)
											{
											}
										}
									}
									graphics.DrawString(token, font, new SolidBrush(this.EmphasisTextColor), (int)left, (float)y, format);
								}
								else if (token == ")" || token == "}" || token == "]" || token == ">")
								{
									if (lineNumber == this.caretLine)
									{
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.caretColumn)
										{
											graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
											this.FindMatchingBackward(token, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
										}
									}
									if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
									{
										int prefixLength = 0;
										for (int k = 0; k < segmentIndex; k++)
										{
											prefixLength += segments[k].Length;
										}
										if (prefixLength + offset == this.openBracketLine && lineNumber == this.openBracketColumn)
										{
											try
											{
												if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
												{
													graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
													graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int)left, (float)y, (float)this.MeasureTextWidth(token, 0), (float)this.document.Font.Height);
												}
											}
											catch (Exception)
											{
											}
										}
									}
									graphics.DrawString(token, font, new SolidBrush(this.EmphasisTextColor), (int)left, (float)y, format);
								}
								else
								{
									graphics.DrawString(token, font, new SolidBrush(this.EmphasisTextColor), (int)left, (float)y, format);
								}
								// Advances the same way as in the other branches, so all three
								// branches share one running left and offset per segment.
								size = graphics.MeasureString(this.ExpandTabs(token), font, Point.Empty, format);
								left += size.Width;
								offset++;
							}
						}
					}
				}
				// keywordFont is only created for a non-empty line, so it is disposed inside this
				// block.
				keywordFont.Dispose();
			}
			// Every line, empty or not, gets an end marker three pixels past the width from
			// GetTextWidth, centered in the label height. Every line except the document's last
			// gets OtherLineMarker in an italic font four points smaller.
			if (lineNumber != this.document.LineCount)
			{
				using (Font markerFont = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
				using (SolidBrush mb = new SolidBrush(this.OtherLineMarkerColor))
					graphics.DrawString(this.OtherLineMarker, markerFont, mb, (float)this.GetTextWidth(line, lineNumber) + 3f, (float)(y + (this.document.LabelHeight - markerFont.Height) / 2), format);
				// Returning here keeps the last-line marker below from also being drawn.
				return;
			}
			// Only the last line, where lineNumber equals LineCount, gets CurrentLineMarker, in a
			// font two points smaller.
			using (Font currentMarkerFont = new Font(this.document.Font.Name, this.document.Font.Size - 2f))
			using (SolidBrush mb = new SolidBrush(this.CurrentLineMarkerColor))
				graphics.DrawString(this.CurrentLineMarker, currentMarkerFont, mb, (float)this.GetTextWidth(line, lineNumber) + 3f, (float)(y + (this.document.LabelHeight - currentMarkerFont.Height) / 2), format);
		}
	}
}
