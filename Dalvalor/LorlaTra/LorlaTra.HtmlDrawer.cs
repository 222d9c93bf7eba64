/*
 * Renders one line of markup text for the editor control and colours each span by whether it lies
 * in a comment, a quoted string or char, a tag name, an attribute or plain text. Before
 * tokenizing, it decides whether the line begins inside a multi-line comment by scanning earlier
 * lines for the comment-end token, starting from the nearest start line recorded in
 * tokenizer.HtmlTokenList, and passes that answer through SetHtmlCaseSensitive. Each token is
 * split on the default delimiters. Word parts are drawn and measured to advance a running x
 * position, and each delimiter between them is drawn as a whitespace marker or a coloured
 * character. tokenizer.KeepWhitespace, set by '<' and cleared by '>', decides tag and attribute
 * colouring and is not reset here, so it carries over to later calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
 
namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// A user control editor.
	/// </summary>
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl , ICloneable
	{
		/// <summary>
		/// Draws one line of markup text with tag, attribute, comment and quoted-text colours,
		/// whitespace markers, highlighted matching angle brackets and the end-of-line marker.
		/// </summary>
		private void DrawHtmlLine(Graphics g, Font font, Color foreColor, string line, int left, int y, int lineNumber)
		{
			StringFormat format			= StringFormat.GenericTypographic;
			// Trailing spaces must count in measured widths, or parts ending in spaces would leave
			// the running position short.
			format.FormatFlags			|= StringFormatFlags.MeasureTrailingSpaces;

			float position				= 0f;
			string text					= "";
			SizeF size;
			char[] delimiters			= Defaults.Default.Delimiters.ToCharArray();
			bool inComment				= false;
			bool inString				= false;
			bool inChar					= false;

			if (line.Length != 0)
			{
				if (lineNumber != 1)
				{
					tokenizer.SetHtmlCaseSensitive(true);
					if (tokenizer.HtmlTokenList.Count > 0)
					{
						for (int i = 0; i < tokenizer.HtmlTokenList.Count; i++)
						{
							if ((int)tokenizer.HtmlTokenList[i] >= lineNumber)
							{
								if (i == 0)
								{
									tokenizer.SetHtmlCaseSensitive(false);
									break;
								}
								for (int k = (int)tokenizer.HtmlTokenList[i - 1]; k < lineNumber; k++)
								{
									if (document.Lines[k - 1].ToString().IndexOf(tokenizer.HtmlCommentEnd()) != -1)
									{
										tokenizer.SetHtmlCaseSensitive(false);
										break;
									}
								}
								break;
							}
						}

						// The search above never reaches lines at or after the last recorded
						// start, so those are scanned from that start instead.
						int lastStart			= (int)tokenizer.HtmlTokenList[tokenizer.HtmlTokenList.Count - 1];
						if (lineNumber >= lastStart)
						{
							for (int k = lastStart; k < lineNumber; k++)
							{
								if (document.Lines[k - 1].ToString().IndexOf(tokenizer.HtmlCommentEnd()) != -1)
								{
									tokenizer.SetHtmlCaseSensitive(false);
									break;
								}
							}
						}
					}
					else
						tokenizer.SetHtmlCaseSensitive(false);
				}
				else
					tokenizer.SetHtmlCaseSensitive(false);

				string[] tokens				= tokenizer.TokenizeHtml(line);
				// A true flag here means the line opens inside a comment.
				if (tokenizer.HtmlCaseSensitive())
					inComment				= true;

				// Both fonts are built once per line and disposed after the token loop.
				Font boldFont				= new Font(font.Name, font.Size, BoldBlockStyle);
				Font italicFont				= new Font(font.Name, font.Size, ItalicBlockStyle);

				for (int t = 0; t < tokens.Length; t++)
				{
					string token			= tokens[t];
					bool isMarker;

					if (token == tokenizer.HtmlCommentStart())
					{
						if (!inString && !inChar)
							inComment		= true;
						isMarker			= true;
					}
					else if (token == tokenizer.HtmlCommentEnd())
					{
						inComment			= false;
						isMarker			= true;
					}
					else if (token == tokenizer.HtmlStringQuote())
					{
						if (!inComment && !inChar)
							inString		= !inString;
						isMarker			= true;
					}
					else if (token == tokenizer.HtmlCharQuote())
					{
						if (!inComment && !inString)
							inChar			= !inChar;
						isMarker			= true;
					}
					else
						isMarker			= false;

					// The summed lengths of earlier tokens give this token's column, so tokens
					// "<a", " ", "b" put "b" at column 3.
					int tokenStart			= 0;
					for (int k = 0; k < t; k++)
						tokenStart			+= tokens[k].Length;

					bool plain				= !inComment && !inString && !inChar && !isMarker;
					// Comment text covers comment interiors and comment markers, but never quote
					// contexts or quote tokens.
					bool commentText		= !plain && !inString && token != tokenizer.HtmlStringQuote() && !inChar && token != tokenizer.HtmlCharQuote();
					Color delimiterColor	= plain ? foreColor : (commentText ? KeywordColor : emphasisColor);

					int tokenOffset			= 0;
					// tokenOffset moves past each part and then one more for the delimiter after
					// it. For token "a=b" split on '=', part "a" leaves the offset at 1, '=' is
					// drawn, "b" brings it to 3, and the loop stops. Empty parts from adjacent
					// delimiters draw nothing.
					string[] parts			= token.Split(delimiters);
					for (int p = 0; p < parts.Length; p++)
					{
						if (parts[p] != "")
						{
							text			= parts[p];
							Font partFont	= font;
							Color partColor;

							if (plain)
							{
								if (tokenizer.KeepWhitespace && tokenizer.IsHtmlTag(text))
								{
									partFont	= boldFont;
									partColor	= BaseCommentColor;
								}
								else if (tokenizer.KeepWhitespace && tokenizer.IsHtmlAttribute(text))
								{
									partFont	= italicFont;
									partColor	= BaseNumberColor;
								}
								else
									partColor	= foreColor;
							}
							else if (commentText)
								partColor	= KeywordColor;
							else
								partColor	= tokenizer.KeepWhitespace ? emphasisColor : foreColor;

							g.DrawString(text, partFont, new SolidBrush(partColor), (int)position, y, format);
							size			= g.MeasureString(text, partFont, PointF.Empty, format);
							position		+= size.Width;
							tokenOffset		+= parts[p].Length;
						}

						// No delimiter follows the final part.
						if (tokenOffset >= token.Length)
							break;

						text				= token.Substring(tokenOffset, 1);
						// Only brackets in plain text change the inside-tag state.
						if (plain)
						{
							if (text == "<")
								tokenizer.KeepWhitespace = true;
							else if (text == ">")
								tokenizer.KeepWhitespace = false;
						}

						int column			= tokenStart + tokenOffset;

						if (text == "\u3000")
						{
							g.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)position, y, format);
						}
						else if (text == "\t")
						{
							// The tab marker uses a font 4 points smaller, centred vertically
							// within the label height.
							using (Font tf = new Font(document.Font.Name, document.Font.Size - 4f, FontStyle.Italic))
							using (SolidBrush tb = new SolidBrush(tabMarkerColor))
								g.DrawString(tabMarker, tf, tb, (int)position, y + (document.LabelHeight - boldFont.Height) / 2, format);
						}
						else if (text == " ")
						{
							// The space marker is raised by a quarter of the label height.
							g.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)position, y - document.LabelHeight / 4, format);
						}
						else if (text == "<" || text == ">")
						{
							bool opening	= text == "<";

							// When the caret sits on this bracket, the bracket is boxed and its
							// partner is searched for, and the result is stored in the bracket
							// fields read below.
							if (lineNumber == caretLine && column == caretColumn)
							{
								g.FillRectangle(new SolidBrush(BracketFillColor), (int)position, y, MeasureTextWidth(text, 0), document.Font.Height);
								g.DrawRectangle(new Pen(bracketBorderColor), (int)position, y, MeasureTextWidth(text, 0), document.Font.Height);
								if (opening)
									FindMatchingForward(text, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
								else
									FindMatchingBackward(text, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
							}

							bool partner	= opening
								? caretColumn == openBracketLine && caretLine == openBracketColumn && column == closeBracketLine && lineNumber == closeBracketColumn
								: caretColumn == closeBracketLine && caretLine == closeBracketColumn && column == openBracketLine && lineNumber == openBracketColumn;

							if (partner)
							{
								try
								{
									// The character at the caret is checked again before the
									// partner is boxed. An out-of-range Substring throws, and the
									// catch lets drawing go on without the box.
									if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == (opening ? ">" : "<"))
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)position, y, MeasureTextWidth(text, 0), document.Font.Height);
										g.DrawRectangle(new Pen(bracketBorderColor), (int)position, y, MeasureTextWidth(text, 0), document.Font.Height);
									}
								}
								catch (Exception)
								{
								}
							}

							g.DrawString(text, font, new SolidBrush(delimiterColor), (int)position, y, format);
						}
						else
						{
							g.DrawString(text, font, new SolidBrush(delimiterColor), (int)position, y, format);
						}

						// Tabs advance by their expanded width, not by the width of the marker
						// drawn for them.
						size				= g.MeasureString(ExpandTabs(text), font, PointF.Empty, format);
						position			+= size.Width;
						tokenOffset++;
					}
				}
				boldFont.Dispose();
				italicFont.Dispose();
			}

			// Every line except the last gets OtherLineMarker, and the last line gets
			// CurrentLineMarker instead. Each is placed 3 pixels past the line's text width.
			if (lineNumber != document.LineCount)
			{
				using (Font markerFont = new Font(document.Font.Name, document.Font.Size - 4f, FontStyle.Italic))
				using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
					g.DrawString(OtherLineMarker, markerFont, mb, GetTextWidth(line, lineNumber) + 3, y + (document.LabelHeight - markerFont.Height) / 2, format);
				return;
			}

			using (Font lastLineFont = new Font(document.Font.Name, document.Font.Size - 2f))
			using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
				g.DrawString(CurrentLineMarker, lastLineFont, mb, GetTextWidth(line, lineNumber) + 3, y + (document.LabelHeight - lastLineFont.Height) / 2, format);
		}
	}
}
