/*
 * Draws one line of COBOL source onto a Graphics surface with syntax colours, visible whitespace
 * markers, boxes around brackets at the caret, and an end-of-line marker. A tokenizer splits the
 * line into tokens. A small state machine over comment-marker and quote tokens then decides
 * whether each token is code, comment or literal. Each token is redrawn piece by piece by
 * splitting on a fixed delimiter set, so words and single delimiter characters are drawn and
 * measured apart. One float x cursor runs across all tokens. Bracket handling reads the caret
 * fields and writes the bracket-position fields that later draws read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : UserControl, ICloneable
	{
		/// <summary>
		/// Renders line at vertical offset y. lineNumber is compared with caretLine for bracket
		/// boxes and with document.LineCount to choose the end marker, so it must be counted the
		/// same way; caretLine indexes Lines as caretLine - 1, so it is one-based. An empty line
		/// skips all text drawing but still gets a marker.
		/// </summary>
		private void DrawCobolLine(Graphics graphics, System.Drawing.Font lineFont, System.Drawing.Color textColor, string line, int x, int y, int lineNumber)
		{
			System.Drawing.StringFormat stringFormat = System.Drawing.StringFormat.GenericTypographic;
			// MeasureTrailingSpaces matters because a lone space or tab piece is measured on its
			// own. Without it GDI+ drops trailing white space from the measurement, that piece
			// would measure zero wide, and the text after it would overlap.
			stringFormat.FormatFlags = stringFormat.FormatFlags | StringFormatFlags.MeasureTrailingSpaces;
			// Horizontal cursor in pixels. It stays a float so fractional glyph widths keep adding
			// up, while each draw call truncates it to a whole pixel, so rounding never compounds
			// from piece to piece.
			float drawX = 0f;
			string piece = "";
			System.Drawing.Font keywordFont = null;
			System.Drawing.SizeF size = default(System.Drawing.SizeF);
			// Each token is split on these characters. Every delimiter is then drawn and measured
			// as its own one-character piece, which lets spaces, tabs, the ideographic space and
			// brackets get their own handling.
			string delimiters = " @`,./?\t;+\\:*{[]}()=|^~!#$%&\"'　";
			char[] separator = delimiters.ToCharArray();
			string[] parts = null;
			string[] tokens = null;
			// Number of characters of the current token already drawn. It is reset for each token
			// and, added to the earlier tokens' lengths, gives the column of a bracket.
			int offset = 0;
			string segment = "";
			string quotedSegment = "";
			// Per-line lexing state. inComment is set only, never cleared, so after a comment
			// marker seen outside a literal every later token on the line is comment. The two
			// literal flags toggle on their own quote and block each other, so a string quote
			// inside a character literal (or the reverse) counts as content.
			bool inComment = false;
			bool inCharLiteral = false;
			bool inStringLiteral = false;
			if (line.Length != 0)
			{
				// The bracket column sums below add up token lengths, so they are correct only if
				// the tokens concatenate back to exactly line.
				tokens = this.tokenizer.TokenizeCobol(line);
				drawX = 0f;
				bool isMarker = false;
				// Reserved words and special names use lineFont's face and size with
				// TextFontStyle. It is created only for non-empty lines, matching the single
				// Dispose after the token loop.
				keywordFont = new System.Drawing.Font(lineFont.Name, lineFont.Size, this.TextFontStyle);
				for (int i = 0; i < tokens.Length; i++)
				{
					// isMarker flags comment-marker and quote tokens so they never take the code
					// branch, even when a quote closes a literal and clears its flag.
					if (tokens[i] == this.tokenizer.CobolCommentMarker())
					{
						if (!inCharLiteral && !inStringLiteral)
						{
							inComment = true;
						}
						isMarker = true;
					}
					else if (tokens[i] == this.tokenizer.CobolCharQuote())
					{
						// A quote seen after the comment marker changes no state. That token is
						// still drawn in the literal branch, because that branch is the one every
						// quote token reaches.
						if (!inComment && !inStringLiteral)
						{
							if (!inCharLiteral)
							{
								inCharLiteral = true;
							}
							else
							{
								inCharLiteral = false;
							}
						}
						isMarker = true;
					}
					else if (tokens[i] == this.tokenizer.CobolStringQuote())
					{
						if (!inComment && !inCharLiteral)
						{
							if (!inStringLiteral)
							{
								inStringLiteral = true;
							}
							else
							{
								inStringLiteral = false;
							}
						}
						isMarker = true;
					}
					else
					{
						isMarker = false;
					}
					// Three drawing branches follow: plain code, comment text (which includes the
					// comment marker itself), and literal text plus every quote token.
					offset = 0;
					if (!inComment && !inCharLiteral && !inStringLiteral && !isMarker)
					{
						// Example: segment "MOVE A" splits into "MOVE" and "A". MOVE is drawn and
						// offset becomes 4. The space at index 4 is drawn as a space marker and
						// offset becomes 5. Then "A" takes offset to 6, which equals the length,
						// and the loop ends.
						segment = tokens[i];
						parts = segment.Split(separator);
						for (int j = 0; j < parts.Length; j++)
						{
							// Empty parts come from leading, trailing or adjacent delimiters. They
							// draw nothing, but the loop still handles the delimiter at offset.
							// For "(X)" the parts are "", "X", "", which yields the pieces "(",
							// "X", ")" in that order.
							if (parts[j] != "")
							{
								piece = parts[j];
								// Keywords are measured with keywordFont rather than lineFont
								// because its style can change the advance width. Measuring with
								// the other font would shift all following text.
								if (this.tokenizer.IsCobolReserved(piece))
								{
									graphics.DrawString(piece, keywordFont, new System.Drawing.SolidBrush(this.SelectionTextColor2), (float)((int)drawX), (float)y, stringFormat);
									size = graphics.MeasureString(piece, keywordFont, System.Drawing.Point.Empty, stringFormat);
								}
								else if (this.tokenizer.IsCobolSpecialName(piece))
								{
									graphics.DrawString(piece, keywordFont, new System.Drawing.SolidBrush(this.SelectionTextColor2), (float)((int)drawX), (float)y, stringFormat);
									size = graphics.MeasureString(piece, keywordFont, System.Drawing.Point.Empty, stringFormat);
								}
								else
								{
									graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(textColor), (float)((int)drawX), (float)y, stringFormat);
									size = graphics.MeasureString(piece, lineFont, System.Drawing.Point.Empty, stringFormat);
								}
								drawX += size.Width;
								// offset now points just past this word, at the delimiter that
								// ended it if one remains.
								offset += parts[j].Length;
							}
							// Stops once the whole token is consumed. Otherwise the character at
							// offset is a delimiter and is drawn as a separate piece.
							if (offset >= segment.Length)
							{
								break;
							}
							piece = segment.Substring(offset, 1);
							if (piece == "　")
							{
								// The ideographic space is shown as a visible marker glyph. The
								// cursor still advances by the measured width of the space itself
								// at the end of the loop, not by the marker's width.
								graphics.DrawString(this.ideographicSpaceMarker, lineFont, new System.Drawing.SolidBrush(this.IdeographicSpaceColor), (float)((int)drawX), (float)y, stringFormat);
							}
							else if (piece == "\t")
							{
								// The tab marker uses a font 4 points smaller and italic, centred
								// in LabelHeight by integer division. The advance comes from
								// ExpandTabs, so the cursor moves by the tab's expanded width, not
								// the marker's.
								using (System.Drawing.Font tf = new System.Drawing.Font(this.document.Font.Name, this.document.Font.Size - 4f, System.Drawing.FontStyle.Italic))
								using (System.Drawing.SolidBrush tb = new System.Drawing.SolidBrush(this.tabMarkerColor))
									graphics.DrawString(this.tabMarker, tf, tb, (float)((int)drawX), (float)(y + (this.document.LabelHeight - keywordFont.Height) / 2), stringFormat);
							}
							else if (piece == " ")
							{
								// The space marker is raised by a quarter of LabelHeight. As with
								// the tab, drawX advances by the measured space, not the marker.
								graphics.DrawString(this.spaceMarker, lineFont, new System.Drawing.SolidBrush(this.spaceMarkerColor), (float)((int)drawX), (float)(y - this.document.LabelHeight / 4), stringFormat);
							}
							else if (piece == "(" || piece == "{" || piece == "[" || piece == "<")
							{
								// Column = sum of earlier token lengths + offset. Example: tokens
								// "A " and "(B)" with caretColumn 2 give prefix 2 plus offset 0,
								// so this bracket gets a box one character wide and one font
								// height tall.
								if (lineNumber == this.caretLine)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.caretColumn)
									{
										graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										// The result lands in the openBracket fields, which
										// persist on the control and are compared on this and
										// later draw calls.
										this.FindMatchingForward(piece, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
									}
								}
								if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.closeBracketLine && lineNumber == this.closeBracketColumn)
									{
										try
										{
											if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
											{
												graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
												graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
											}
										}
										catch (System.Exception)
										{
										}
									}
								}
								// The bracket glyph is drawn after any box so the fill does not
								// hide it.
								graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(textColor), (float)((int)drawX), (float)y, stringFormat);
							}
							else if (piece == ")" || piece == "}" || piece == "]" || piece == ">")
							{
								// Mirror of the opening-bracket case: a closing bracket at the
								// caret gets the same box.
								if (lineNumber == this.caretLine)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.caretColumn)
									{
										graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										// The result lands in the closeBracket fields, which
										// persist on the control like the openBracket fields.
										this.FindMatchingBackward(piece, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
									}
								}
								if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.openBracketLine && lineNumber == this.openBracketColumn)
									{
										try
										{
											if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
											{
												graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
												graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
											}
										}
										catch (System.Exception)
										{
										}
									}
								}
								graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(textColor), (float)((int)drawX), (float)y, stringFormat);
							}
							else
							{
								graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(textColor), (float)((int)drawX), (float)y, stringFormat);
							}
							// Every delimiter piece, including those drawn as markers, advances by
							// the measured width of ExpandTabs(piece). offset then steps past that
							// single character.
							size = graphics.MeasureString(this.ExpandTabs(piece), lineFont, System.Drawing.Point.Empty, stringFormat);
							drawX += size.Width;
							offset++;
						}
					}
					else if (!inCharLiteral && tokens[i] != this.tokenizer.CobolCharQuote() && !inStringLiteral && tokens[i] != this.tokenizer.CobolStringQuote())
					{
						quotedSegment = tokens[i];
						parts = quotedSegment.Split(separator);
						for (int j = 0; j < parts.Length; j++)
						{
							if (parts[j] != "")
							{
								piece = parts[j];
								// Comment words skip the keyword lookup and use HighlightColor2 in
								// lineFont, so reserved words inside a comment are not styled.
								graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(this.HighlightColor2), (float)((int)drawX), (float)y, stringFormat);
								size = graphics.MeasureString(piece, lineFont, System.Drawing.Point.Empty, stringFormat);
								drawX += size.Width;
								// Offset bookkeeping matches the code branch, so bracket columns
								// inside comments are computed the same way.
								offset += parts[j].Length;
							}
							if (offset >= quotedSegment.Length)
							{
								break;
							}
							piece = quotedSegment.Substring(offset, 1);
							if (piece == "　")
							{
								graphics.DrawString(this.ideographicSpaceMarker, lineFont, new System.Drawing.SolidBrush(this.IdeographicSpaceColor), (float)((int)drawX), (float)y, stringFormat);
							}
							else if (piece == "\t")
							{
								using (System.Drawing.Font tf = new System.Drawing.Font(this.document.Font.Name, this.document.Font.Size - 4f, System.Drawing.FontStyle.Italic))
								using (System.Drawing.SolidBrush tb = new System.Drawing.SolidBrush(this.tabMarkerColor))
									graphics.DrawString(this.tabMarker, tf, tb, (float)((int)drawX), (float)(y + (this.document.LabelHeight - keywordFont.Height) / 2), stringFormat);
							}
							else if (piece == " ")
							{
								graphics.DrawString(this.spaceMarker, lineFont, new System.Drawing.SolidBrush(this.spaceMarkerColor), (float)((int)drawX), (float)(y - this.document.LabelHeight / 4), stringFormat);
							}
							else if (piece == "(" || piece == "{" || piece == "[" || piece == "<")
							{
								// Caret brackets inside a comment get the same box and write the
								// same openBracket fields as in code.
								if (lineNumber == this.caretLine)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.caretColumn)
									{
										graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										// Writes openBracketLine and openBracketColumn, as in the
										// code branch.
										this.FindMatchingForward(piece, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
									}
								}
								if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.closeBracketLine && lineNumber == this.closeBracketColumn)
									{
										try
										{
											if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
											{
												graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
												graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
											}
										}
										catch (System.Exception)
										{
										}
									}
								}
								// The bracket keeps the comment colour rather than textColor.
								graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(this.HighlightColor2), (float)((int)drawX), (float)y, stringFormat);
							}
							else if (piece == ")" || piece == "}" || piece == "]" || piece == ">")
							{
								if (lineNumber == this.caretLine)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.caretColumn)
									{
										graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										// Writes closeBracketLine and closeBracketColumn, as in
										// the code branch.
										this.FindMatchingBackward(piece, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
									}
								}
								if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.openBracketLine && lineNumber == this.openBracketColumn)
									{
										try
										{
											if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
											{
												graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
												graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
											}
										}
										catch (System.Exception)
										{
										}
									}
								}
								graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(this.HighlightColor2), (float)((int)drawX), (float)y, stringFormat);
							}
							else
							{
								graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(this.HighlightColor2), (float)((int)drawX), (float)y, stringFormat);
							}
							// Same advance rule as the code branch: measured ExpandTabs width,
							// then one character.
							size = graphics.MeasureString(this.ExpandTabs(piece), lineFont, System.Drawing.Point.Empty, stringFormat);
							drawX += size.Width;
							offset++;
						}
					}
					else
					{
						// Literal branch. It covers text inside a character or string literal and
						// every quote token, whether it opens a literal, closes one, or sits
						// inside a comment; all of it is drawn in HighlightTextColor.
						quotedSegment = tokens[i];
						parts = quotedSegment.Split(separator);
						for (int j = 0; j < parts.Length; j++)
						{
							if (parts[j] != "")
							{
								piece = parts[j];
								// Literal words skip the keyword lookup, so a reserved word inside
								// quotes keeps the literal colour and lineFont width.
								graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(this.HighlightTextColor), (float)((int)drawX), (float)y, stringFormat);
								size = graphics.MeasureString(piece, lineFont, System.Drawing.Point.Empty, stringFormat);
								drawX += size.Width;
								offset += parts[j].Length;
							}
							if (offset >= quotedSegment.Length)
							{
								break;
							}
							piece = quotedSegment.Substring(offset, 1);
							if (piece == "　")
							{
								graphics.DrawString(this.ideographicSpaceMarker, lineFont, new System.Drawing.SolidBrush(this.IdeographicSpaceColor), (float)((int)drawX), (float)y, stringFormat);
							}
							else if (piece == "\t")
							{
								using (System.Drawing.Font tf = new System.Drawing.Font(this.document.Font.Name, this.document.Font.Size - 4f, System.Drawing.FontStyle.Italic))
								using (System.Drawing.SolidBrush tb = new System.Drawing.SolidBrush(this.tabMarkerColor))
									graphics.DrawString(this.tabMarker, tf, tb, (float)((int)drawX), (float)(y + (this.document.LabelHeight - keywordFont.Height) / 2), stringFormat);
							}
							else if (piece == " ")
							{
								graphics.DrawString(this.spaceMarker, lineFont, new System.Drawing.SolidBrush(this.spaceMarkerColor), (float)((int)drawX), (float)(y - this.document.LabelHeight / 4), stringFormat);
							}
							else if (piece == "(" || piece == "{" || piece == "[" || piece == "<")
							{
								// Brackets inside literals still get caret boxes and still update
								// the bracket-position fields.
								if (lineNumber == this.caretLine)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.caretColumn)
									{
										graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										// Writes openBracketLine and openBracketColumn, as in the
										// other branches.
										this.FindMatchingForward(piece, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
									}
								}
								if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.closeBracketLine && lineNumber == this.closeBracketColumn)
									{
										try
										{
											if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
											{
												graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
												graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
											}
										}
										catch (System.Exception)
										{
										}
									}
								}
								graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(this.HighlightTextColor), (float)((int)drawX), (float)y, stringFormat);
							}
							else if (piece == ")" || piece == "}" || piece == "]" || piece == ">")
							{
								if (lineNumber == this.caretLine)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.caretColumn)
									{
										graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
										// Writes closeBracketLine and closeBracketColumn, as in
										// the other branches.
										this.FindMatchingBackward(piece, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
									}
								}
								if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
								{
									int prefixLength = 0;
									for (int k = 0; k < i; k++)
									{
										prefixLength += tokens[k].Length;
									}
									if (prefixLength + offset == this.openBracketLine && lineNumber == this.openBracketColumn)
									{
										try
										{
											if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
											{
												graphics.FillRectangle(new System.Drawing.SolidBrush(this.BracketFillColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
												graphics.DrawRectangle(new System.Drawing.Pen(this.bracketBorderColor), (int)drawX, y, this.MeasureTextWidth(piece, 0), this.document.Font.Height);
											}
										}
										catch (System.Exception)
										{
										}
									}
								}
								graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(this.HighlightTextColor), (float)((int)drawX), (float)y, stringFormat);
							}
							else
							{
								graphics.DrawString(piece, lineFont, new System.Drawing.SolidBrush(this.HighlightTextColor), (float)((int)drawX), (float)y, stringFormat);
							}
							// Advances past the delimiter the same way as the other branches,
							// keeping the cursor consistent across token classes.
							size = graphics.MeasureString(this.ExpandTabs(piece), lineFont, System.Drawing.Point.Empty, stringFormat);
							drawX += size.Width;
							offset++;
						}
					}
				}
				// Disposed here because it is only used inside the token loop above.
				keywordFont.Dispose();
			}
			// The line whose number equals LineCount gets CurrentLineMarker in a font 2 points
			// smaller. Any other line gets OtherLineMarker, 4 points smaller and italic. Both sit
			// 3 pixels past the width GetTextWidth reports for the line and are centred in
			// LabelHeight.
			if (lineNumber == this.document.LineCount)
			{
				using (System.Drawing.Font currentMarkerFont = new System.Drawing.Font(this.document.Font.Name, this.document.Font.Size - 2f))
				using (System.Drawing.SolidBrush mb = new System.Drawing.SolidBrush(this.CurrentLineMarkerColor))
					graphics.DrawString(this.CurrentLineMarker, currentMarkerFont, mb, (float)(this.GetTextWidth(line, lineNumber) + 3), (float)(y + (this.document.LabelHeight - currentMarkerFont.Height) / 2), stringFormat);
				// Returning here keeps the other-line marker from also being drawn on that line.
				return;
			}
			using (System.Drawing.Font otherMarkerFont = new System.Drawing.Font(this.document.Font.Name, this.document.Font.Size - 4f, System.Drawing.FontStyle.Italic))
			using (System.Drawing.SolidBrush mb = new System.Drawing.SolidBrush(this.OtherLineMarkerColor))
				graphics.DrawString(this.OtherLineMarker, otherMarkerFont, mb, (float)(this.GetTextWidth(line, lineNumber) + 3), (float)(y + (this.document.LabelHeight - otherMarkerFont.Height) / 2), stringFormat);
		}
	}
}
