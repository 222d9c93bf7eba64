/*
 * Draws one line of Ruby source with syntax colouring. DrawRubyLine tokenizes the line and tracks
 * whether it is inside a comment, string or character literal to pick each token's colour. It
 * splits each token into words and single-character delimiters; keywords and builtins get their
 * own font and colour. Each delimiter goes to DrawFormattedDelimiter, which draws whitespace
 * markers and bracket highlights. That method reads the caret fields and writes the
 * matched-bracket fields through the FindMatching calls, so bracket highlighting depends on state
 * shared across calls.
 */
namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl, System.ICloneable
	{
		private void DrawRubyLine(System.Drawing.Graphics graphics, System.Drawing.Font font, System.Drawing.Color baseColor, string text, int left, int top, int lineNumber)
		{
			System.Drawing.StringFormat format = System.Drawing.StringFormat.GenericTypographic;
			// MeasureTrailingSpaces makes MeasureString count trailing spaces, so x advances
			// correctly past words and delimiters that are or end in spaces.
			format.FormatFlags |= System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
			float x = 0f;
			System.Drawing.Font keywordFont = new System.Drawing.Font(font.Name, font.Size, BoldUnderlineStyle);
			System.Drawing.Font builtinFont = new System.Drawing.Font(font.Name, font.Size, ItalicUnderlineStyle);
			char[] delimiters = global::Dalvalor.LorlaTra.Defaults.Default.Delimiters.ToCharArray();
			bool inComment = false;
			bool inString = false;
			bool inChar = false;
			if (text.Length != 0) {
				string[] tokens = tokenizer.TokenizeRuby(text);
				int tokenOffset = 0;
				for (int i = 0; i < tokens.Length; i++) {
					string token = tokens[i];
					bool isMarker = true;
					// A comment marker starts comment state only outside literals, and nothing in
					// this loop clears it, so the rest of the line stays a comment.
					if (token == tokenizer.RubyLineComment()) {
						if (!inString && !inChar) {
							inComment = true;
						}
					}
					else if (token == tokenizer.RubyStringQuote()) {
						if (!inComment && !inChar) {
							inString = !inString;
						}
					}
					else if (token == tokenizer.RubyCharQuote()) {
						if (!inComment && !inString) {
							inChar = !inChar;
						}
					}
					else {
						isMarker = false;
					}

					// Quote and comment tokens are never code. An opening quote has already
					// switched inString on when it is coloured, and a closing quote has switched
					// it off.
					bool isCode = !inComment && !inString && !inChar && !isMarker;
					System.Drawing.Color tokenColor;
					if (isCode) {
						tokenColor = baseColor;
					}
					else if (!inString && token != tokenizer.RubyStringQuote() && !inChar && token != tokenizer.RubyCharQuote()) {
						tokenColor = NineteenthAccentColor;
					}
					else {
						tokenColor = CombinedMarkupColor;
					}

					int position = 0;
					// Split leaves an empty entry between adjacent delimiters, and position tracks
					// the token index so the character after each word is the delimiter that ended
					// it. If ',' and ' ' are delimiters, "a, b" gives "a", "", "b". After "a",
					// position is 1 and ',' is drawn. The empty entry draws ' ' at 2. "b" brings
					// position to 4, which ends the loop.
					string[] words = token.Split(delimiters);
					for (int k = 0; k < words.Length; k++) {
						string word = words[k];
						if (word != "") {
							System.Drawing.Font wordFont = font;
							System.Drawing.Color wordColor = tokenColor;
							if (isCode) {
								if (tokenizer.IsRubyKeyword(word)) {
									wordFont = keywordFont;
									wordColor = FirstMarkupColor;
								}
								else if (tokenizer.IsRubyBuiltin(word)) {
									wordFont = builtinFont;
									wordColor = EighteenthAccentColor;
								}
							}
							graphics.DrawString(word, wordFont, new System.Drawing.SolidBrush(wordColor), (int)x, top, format);
							x += graphics.MeasureString(word, wordFont, System.Drawing.PointF.Empty, format).Width;
							position += word.Length;
						}
						if (position >= token.Length) {
							break;
						}
						string delimiter = token.Substring(position, 1);
						// tokenOffset + position is the delimiter's column within the whole line,
						// which is compared with caretColumn for bracket matching.
						DrawFormattedDelimiter(graphics, font, tokenColor, delimiter, (int)x, top, lineNumber, tokenOffset + position, keywordFont.Height, format);
						// The advance uses the tab-expanded width, while DrawFormattedDelimiter
						// draws a marker instead of the tab itself.
						x += graphics.MeasureString(ExpandTabs(delimiter), font, System.Drawing.PointF.Empty, format).Width;
						position++;
					}
					tokenOffset += token.Length;
				}
			}
			keywordFont.Dispose();
			builtinFont.Dispose();
			// Lines other than the last end with OtherLineMarker in a smaller italic font. The
			// last line gets CurrentLineMarker. Both are placed 3 pixels after the text and
			// centred vertically in LabelHeight.
			if (lineNumber != document.LineCount) {
				using (System.Drawing.Font otherMarkerFont = new System.Drawing.Font(document.Font.Name, document.Font.Size - 4f, System.Drawing.FontStyle.Italic))
				using (System.Drawing.SolidBrush mb = new System.Drawing.SolidBrush(OtherLineMarkerColor))
					graphics.DrawString(OtherLineMarker, otherMarkerFont, mb, GetTextWidth(text, lineNumber) + 3, top + (document.LabelHeight - otherMarkerFont.Height) / 2, format);
				return;
			}
			using (System.Drawing.Font currentMarkerFont = new System.Drawing.Font(document.Font.Name, document.Font.Size - 2f))
			using (System.Drawing.SolidBrush mb = new System.Drawing.SolidBrush(CurrentLineMarkerColor))
				graphics.DrawString(CurrentLineMarker, currentMarkerFont, mb, GetTextWidth(text, lineNumber) + 3, top + (document.LabelHeight - currentMarkerFont.Height) / 2, format);
		}

		private void DrawFormattedDelimiter(System.Drawing.Graphics graphics, System.Drawing.Font font, System.Drawing.Color color, string delimiter, int x, int top, int lineNumber, int column, int keywordFontHeight, System.Drawing.StringFormat format)
		{
			// An ideographic space (U+3000) would otherwise be invisible, so a marker is drawn in
			// its place.
			if (delimiter == "\u3000") {
				graphics.DrawString(ideographicSpaceMarker, font, new System.Drawing.SolidBrush(IdeographicSpaceColor), x, top, format);
			}
			else if (delimiter == "\t") {
				using (System.Drawing.Font tf = new System.Drawing.Font(document.Font.Name, document.Font.Size - 4f, System.Drawing.FontStyle.Italic))
				using (System.Drawing.SolidBrush tb = new System.Drawing.SolidBrush(tabMarkerColor))
					graphics.DrawString(tabMarker, tf, tb, x, top + (document.LabelHeight - keywordFontHeight) / 2, format);
			}
			else if (delimiter == " ") {
				// The space marker is raised by a quarter of the label height.
				graphics.DrawString(spaceMarker, font, new System.Drawing.SolidBrush(spaceMarkerColor), x, top - document.LabelHeight / 4, format);
			}
			else if (delimiter == "(" || delimiter == "{" || delimiter == "[" || delimiter == "<") {
				// When the caret is on this opening bracket, it is highlighted and the forward
				// search stores its partner in the open-bracket fields. Those fields are then read
				// by the comparison below for other brackets.
				if (lineNumber == caretLine && column == caretColumn) {
					HighlightFormattedBracket(graphics, delimiter, x, top);
					FindMatchingForward(delimiter, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
				}
				if (caretColumn == openBracketLine && caretLine == openBracketColumn && column == closeBracketLine && lineNumber == closeBracketColumn) {
					try {
						// Lines is indexed with caretLine - 1, so caretLine is 1-based. An
						// out-of-range line or column throws, and the empty catch skips the
						// highlight so painting goes on.
						string atCaret = document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1);
						if (atCaret == ")" || atCaret == "}" || atCaret == "]" || atCaret == ">") {
							HighlightFormattedBracket(graphics, delimiter, x, top);
						}
					}
					catch (System.Exception) {}
				}
				graphics.DrawString(delimiter, font, new System.Drawing.SolidBrush(color), x, top, format);
			}
			else if (delimiter == ")" || delimiter == "}" || delimiter == "]" || delimiter == ">") {
				if (lineNumber == caretLine && column == caretColumn) {
					HighlightFormattedBracket(graphics, delimiter, x, top);
					FindMatchingBackward(delimiter, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
				}
				if (caretColumn == closeBracketLine && caretLine == closeBracketColumn && column == openBracketLine && lineNumber == openBracketColumn) {
					try {
						string atCaret = document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1);
						if (atCaret == "(" || atCaret == "{" || atCaret == "[" || atCaret == "<") {
							HighlightFormattedBracket(graphics, delimiter, x, top);
						}
					}
					catch (System.Exception) {}
				}
				graphics.DrawString(delimiter, font, new System.Drawing.SolidBrush(color), x, top, format);
			}
			else {
				graphics.DrawString(delimiter, font, new System.Drawing.SolidBrush(color), x, top, format);
			}
		}

		private void HighlightFormattedBracket(System.Drawing.Graphics graphics, string bracket, int x, int top)
		{
			// The box is the bracket's measured width by the document font height, filled first
			// and then outlined.
			graphics.FillRectangle(new System.Drawing.SolidBrush(BracketFillColor), x, top, MeasureTextWidth(bracket, 0), document.Font.Height);
			graphics.DrawRectangle(new System.Drawing.Pen(bracketBorderColor), x, top, MeasureTextWidth(bracket, 0), document.Font.Height);
		}
	}
}
