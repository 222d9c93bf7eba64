/*
 * Computes the pixel width of one editor line for VBScript, VB, COBOL, C# and SQL Server text,
 * giving each word the bold or italic font its highlighting would use. Each method tokenizes the
 * text with the shared tokenizer and walks the tokens while tracking comment and string state. It
 * splits every token on delimiter characters and sums the GDI+ MeasureString widths of the words
 * and of each single delimiter. A final step adjusts the sum when the caret column falls inside a
 * styled word, using FindWordBounds, MeasureStringWidth and MeasureTextWidth. The C# and SQL
 * Server versions first check the tokenizer's recorded block-comment start lines and set a
 * tokenizer flag before tokenizing, then read that flag back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl, ICloneable
	{
		//VBScriptの行幅を算出する
		private int MeasureVbScriptWidth(string text, int lineNumber)
		{
			if (lineNumber == 0)
			{
				return MeasureTextWidth(text, lineNumber);
			}
			Graphics g = MainEditor.CreateGraphics();
			StringFormat format = StringFormat.GenericTypographic;
			// GenericTypographic drops the padding GDI+ adds to each measurement, so the sum of
			// many small pieces does not grow with the number of pieces. MeasureTrailingSpaces is
			// needed because a lone space measured as its own string would otherwise count as zero
			// width.
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			Font baseFont = document.Font;
			float width = 0f;
			string word = "";
			Font keywordFont = null;
			Font functionFont = null;
			SizeF size = default(SizeF);
			string delimiters = Defaults.Default.Delimiters;
			char[] delimiterChars = delimiters.ToCharArray();
			string[] words = null;
			string[] tokens = null;
			int pos = 0;
			string plain = "";
			string other = "";
			// These flags are locals that start false on every call, so a string or comment left
			// open on an earlier line never carries into this one.
			bool inComment = false;
			bool inString = false;
			if (text.Length == 0)
			{
				g.Dispose();
				return 0;
			}
			// Marker tokens are recognised below by string equality with the tokenizer's quote
			// strings, so the tokenizer must return each quote as a token of its own for the state
			// tracking to work.
			tokens = tokenizer.TokenizeVbScript(text);
			width = 0f;
			bool isMarker = false;
			// Both styled fonts share the document font's name and size and differ only in style,
			// so any difference in width comes from the style alone.
			keywordFont = new Font(baseFont.Name, baseFont.Size, keywordFontStyle);
			functionFont = new Font(baseFont.Name, baseFont.Size, commentFontStyle2);
			for (int i = 0; i < tokens.Length; i++)
			{
				// A char-quote token opens a comment for the rest of the line unless a string is
				// open; nothing here ever clears inComment, so it stays on to the end of the text.
				if (tokens[i] == tokenizer.VbScriptCharQuote())
				{
					if (!inString)
					{
						inComment = true;
					}
					isMarker = true;
				}
				else if (tokens[i] == tokenizer.VbScriptStringQuote())
				{
					// A string quote inside a comment is only measured; it does not toggle
					// inString.
					if (!inComment)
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
					isMarker = true;
				}
				else
				{
					isMarker = false;
				}
				// pos tracks the character offset within the current token so each delimiter
				// between words can be measured as its own one-character string.
				pos = 0;
				// Only plain text outside comments and strings is checked against the keyword and
				// function lists. Comment text, string contents and the quote markers themselves
				// fall to the two branches below, which measure everything in the base font.
				if (!inComment && !inString && !isMarker)
				{
					plain = tokens[i];
					words = plain.Split(delimiterChars);
					// Split yields an empty entry for each pair of adjacent delimiters; those
					// entries add no width, and the delimiter after them is still measured once
					// per loop pass, so every character is counted exactly once.
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							if (tokenizer.IsVbScriptKeyword(word))
							{
								size = g.MeasureString(word, keywordFont, PointF.Empty, format);
							}
							else if (tokenizer.IsVbScriptFunction(word))
							{
								size = g.MeasureString(word, functionFont, PointF.Empty, format);
							}
							else
							{
								size = g.MeasureString(word, baseFont, PointF.Empty, format);
							}
							width += size.Width;
							pos += words[w].Length;
						}
						// Stops when the last word ends the token, so no delimiter past the end is
						// read by Substring.
						if (pos >= plain.Length)
						{
							break;
						}
						word = plain.Substring(pos, 1);
						// Delimiters are measured singly in the base font after tab expansion, so
						// a tab takes its expanded width rather than the glyph width.
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
				else if (!inString && tokens[i] != tokenizer.VbScriptStringQuote())
				{
					other = tokens[i];
					words = other.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							size = g.MeasureString(word, baseFont, PointF.Empty, format);
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= other.Length)
						{
							break;
						}
						word = other.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
				else
				{
					other = tokens[i];
					words = other.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							size = g.MeasureString(word, baseFont, PointF.Empty, format);
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= other.Length)
						{
							break;
						}
						word = other.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
			}

			//キャレットが単語の途中にある場合は書式の差分を補正する
			if (keywordFont.Italic || keywordFont.Bold || functionFont.Italic || functionFont.Bold)
			{
				// inComment here is the state after the last token, so a comment anywhere in the
				// text turns the correction off.
				if (!inComment)
				{
					int wordStart, wordEnd;
					// Correction for a caret inside a styled word: the styled prefix width
					// replaces the plain prefix width, so the caret sits within the bold or italic
					// glyphs rather than at plain-font offsets.
					FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
					// An empty span means FindWordBounds found no word at the caret, and the width
					// stays as summed.
					if (wordEnd > wordStart)
					{
						string line = document.Lines[lineNumber - 1].ToString();
						string current = line.Substring(wordStart, wordEnd - wordStart);
						// Applies only when the caret is strictly inside the word (after its first
						// character and before its end); at either boundary the whole-word width
						// above is already exact.
						if (tokenizer.IsVbScriptKeyword(current) && caretColumn < wordEnd && caretColumn - wordStart > 0)
						{
							// For a keyword spanning columns 0 to 3 with the caret at column 2,
							// the two-character prefix is measured in the keyword font, and the
							// MeasureTextWidth result for the same prefix is subtracted.
							width += MeasureStringWidth(line.Substring(wordStart, caretColumn - wordStart), keywordFont, g) - MeasureTextWidth(line.Substring(wordStart, caretColumn - wordStart), lineNumber);
						}
						else if (tokenizer.IsVbScriptFunction(current) && caretColumn < wordEnd && caretColumn - wordStart > 0)
						{
							width += MeasureStringWidth(line.Substring(wordStart, caretColumn - wordStart), functionFont, g) - MeasureTextWidth(line.Substring(wordStart, caretColumn - wordStart), lineNumber);
						}
					}
				}
			}
			// The Graphics from CreateGraphics holds a device context and is released on every
			// return path after its creation.
			g.Dispose();
			// The sum is truncated to whole pixels.
			return (int)width;
		}

		//VBの行幅を算出する
		private int MeasureVbWidth(string text, int lineNumber)
		{
			// Same early return as the VBScript version, which keeps the Lines[lineNumber - 1]
			// reads below off index -1.
			if (lineNumber == 0)
			{
				return MeasureTextWidth(text, lineNumber);
			}
			Graphics g = MainEditor.CreateGraphics();
			StringFormat format = StringFormat.GenericTypographic;
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			Font baseFont = document.Font;
			float width = 0f;
			string word = "";
			Font keywordFont = null;
			SizeF size = default(SizeF);
			string delimiters = Defaults.Default.Delimiters;
			char[] delimiterChars = delimiters.ToCharArray();
			string[] words = null;
			string[] tokens = null;
			int pos = 0;
			string plain = "";
			string other = "";
			bool inComment = false;
			bool inString = false;
			if (text.Length == 0)
			{
				g.Dispose();
				return 0;
			}
			// As in the VBScript version, all state flags start false on each call.
			tokens = tokenizer.TokenizeVb(text);
			width = 0f;
			bool isMarker = false;
			// Keywords are measured in this font; if its style is plain, widths match the base
			// font and the caret correction below is skipped.
			keywordFont = new Font(baseFont.Name, baseFont.Size, baseFontStyle);
			for (int i = 0; i < tokens.Length; i++)
			{
				// A char-quote token outside a string opens a comment, and nothing in this method
				// clears inComment again.
				if (tokens[i] == tokenizer.VbCharQuote())
				{
					if (!inString)
					{
						inComment = true;
					}
					isMarker = true;
				}
				else if (tokens[i] == tokenizer.VbStringQuote())
				{
					if (!inComment)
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
					isMarker = true;
				}
				else
				{
					isMarker = false;
				}
				pos = 0;
				// Only plain tokens outside comments and strings are styled here. This version
				// checks the keyword list only and has no function font.
				if (!inComment && !inString && !isMarker)
				{
					plain = tokens[i];
					words = plain.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							// The font is chosen by IsVbKeyword on the bare word; the delimiters
							// between words always use the base font.
							if (tokenizer.IsVbKeyword(word))
							{
								size = g.MeasureString(word, keywordFont, PointF.Empty, format);
							}
							else
							{
								size = g.MeasureString(word, baseFont, PointF.Empty, format);
							}
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= plain.Length)
						{
							break;
						}
						word = plain.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
				else if (!inString && tokens[i] != tokenizer.VbStringQuote())
				{
					other = tokens[i];
					words = other.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							size = g.MeasureString(word, baseFont, PointF.Empty, format);
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= other.Length)
						{
							break;
						}
						word = other.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
				else
				{
					other = tokens[i];
					words = other.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							size = g.MeasureString(word, baseFont, PointF.Empty, format);
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= other.Length)
						{
							break;
						}
						word = other.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
			}

			//キャレットが単語の途中にある場合は書式の差分を補正する
			if (keywordFont.Italic || keywordFont.Bold)
			{
				if (!inComment)
				{
					int wordStart, wordEnd;
					FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
					if (wordEnd > wordStart)
					{
						string line = document.Lines[lineNumber - 1].ToString();
						string current = line.Substring(wordStart, wordEnd - wordStart);
						// The caret must be strictly inside the keyword. At column wordStart or
						// wordEnd the prefix is empty or whole, and nothing is added.
						if (tokenizer.IsVbKeyword(current) && caretColumn < wordEnd && caretColumn - wordStart > 0)
						{
							width += MeasureStringWidth(line.Substring(wordStart, caretColumn - wordStart), keywordFont, g) - MeasureTextWidth(line.Substring(wordStart, caretColumn - wordStart), lineNumber);
						}
					}
				}
			}
			// The Graphics is released before returning.
			g.Dispose();
			return (int)width;
		}

		//COBOLの行幅を算出する
		private int MeasureCobolWidth(string text, int lineNumber)
		{
			if (lineNumber == 0)
			{
				return MeasureTextWidth(text, lineNumber);
			}
			StringFormat format = StringFormat.GenericTypographic;
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			float width = 0f;
			string word = "";
			Font baseFont = document.Font;
			Font styledFont = null;
			SizeF size = default(SizeF);
			// Fixed delimiter set, separate from the shared default, so COBOL words split on these
			// characters only, including the ideographic space.
			string delimiters = " @`,./?\t;+\\:*{[]}()=|^~!#$%&\"'\u3000";
			char[] delimiterChars = delimiters.ToCharArray();
			string[] words = null;
			string[] tokens = null;
			int pos = 0;
			string plain = "";
			string other = "";
			bool inComment = false;
			bool inCharQuote = false;
			bool inStringQuote = false;
			// Unlike the other versions, the Graphics is created after the local setup but still
			// before the empty-text check, which must dispose it.
			Graphics g = MainEditor.CreateGraphics();
			if (text.Length == 0)
			{
				g.Dispose();
				return 0;
			}
			// An empty text has already returned 0, so the tokenizer only sees non-empty input.
			tokens = tokenizer.TokenizeCobol(text);
			width = 0f;
			bool isMarker = false;
			// A single styled font covers both reserved words and special names, built from the
			// document font's name and size with TextFontStyle.
			styledFont = new Font(document.Font.Name, document.Font.Size, TextFontStyle);
			for (int i = 0; i < tokens.Length; i++)
			{
				// The comment marker opens a comment only when neither quote kind is open. Nothing
				// in this method clears inComment again.
				if (tokens[i] == tokenizer.CobolCommentMarker())
				{
					if (!inCharQuote && !inStringQuote)
					{
						inComment = true;
					}
					isMarker = true;
				}
				else if (tokens[i] == tokenizer.CobolCharQuote())
				{
					// Char quotes and string quotes exclude each other: a char quote inside a
					// string-quoted run, or the reverse, is measured but does not change state.
					if (!inComment && !inStringQuote)
					{
						if (!inCharQuote)
						{
							inCharQuote = true;
						}
						else
						{
							inCharQuote = false;
						}
					}
					isMarker = true;
				}
				else if (tokens[i] == tokenizer.CobolStringQuote())
				{
					if (!inComment && !inCharQuote)
					{
						if (!inStringQuote)
						{
							inStringQuote = true;
						}
						else
						{
							inStringQuote = false;
						}
					}
					isMarker = true;
				}
				else
				{
					isMarker = false;
				}
				pos = 0;
				// Styled fonts apply only to plain tokens outside the comment and both quote
				// kinds.
				if (!inComment && !inCharQuote && !inStringQuote && !isMarker)
				{
					plain = tokens[i];
					words = plain.Split(delimiterChars);
					// With the token "MOVE A." the split on space and period gives "MOVE", "A" and
					// an empty entry. "MOVE" ends at 4 and the space moves pos to 5. "A" ends at 6
					// and the period moves pos to 7. The empty entry then meets pos 7, which
					// equals the length, so all 7 characters are counted once.
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							// Reserved words and special names are both measured in the one styled
							// font.
							if (tokenizer.IsCobolReserved(word))
							{
								size = g.MeasureString(word, styledFont, PointF.Empty, format);
							}
							else if (tokenizer.IsCobolSpecialName(word))
							{
								size = g.MeasureString(word, styledFont, PointF.Empty, format);
							}
							else
							{
								size = g.MeasureString(word, baseFont, PointF.Empty, format);
							}
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= plain.Length)
						{
							break;
						}
						word = plain.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
				else if (!inCharQuote && tokens[i] != tokenizer.CobolCharQuote() && !inStringQuote && tokens[i] != tokenizer.CobolStringQuote())
				{
					other = tokens[i];
					words = other.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							size = g.MeasureString(word, baseFont, PointF.Empty, format);
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= other.Length)
						{
							break;
						}
						word = other.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
				else
				{
					other = tokens[i];
					words = other.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							size = g.MeasureString(word, baseFont, PointF.Empty, format);
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= other.Length)
						{
							break;
						}
						word = other.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
			}

			//キャレットが単語の途中にある場合は書式の差分を補正する
			if (styledFont.Italic || styledFont.Bold)
			{
				if (!inComment)
				{
					// Finds the word under the caret by walking the line with the same split, so
					// word bounds agree with how widths were summed above. A caret right after a
					// delimiter selects that one-character span.
					int wordStart = 0;
					int wordEnd = 0;
					// pos is reused from the main loop and must be reset, because it now counts
					// columns across the whole document line instead of within one token.
					pos = 0;
					string line = document.Lines[lineNumber - 1].ToString();
					words = line.Split(delimiterChars);
					string current;
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							pos += words[w].Length;
							// In the line "MOVE A" with the caret at 2, the first word ends at 4
							// and 2 is not greater than 4, so the span is 0 to 4. With the caret
							// at 4 the span is also 0 to 4, but the strict caretColumn < wordEnd
							// test below skips the correction.
							if (caretColumn <= pos)
							{
								wordStart = pos - words[w].Length;
								wordEnd = pos;
								break;
							}
						}
						if (pos >= line.Length)
						{
							break;
						}
						pos++;
						// With the caret at 5 in "MOVE A", pos becomes 5 after the space, so the
						// span is that single space. A space is not a reserved word, so no
						// correction is made.
						if (caretColumn == pos)
						{
							wordStart = pos - 1;
							wordEnd = pos;
							break;
						}
					}
					if (wordEnd > wordStart)
					{
						current = line.Substring(wordStart, wordEnd - wordStart);
						// Reserved words and special names both get the mid-word correction.
						if ((tokenizer.IsCobolReserved(current) || tokenizer.IsCobolSpecialName(current)) && caretColumn < wordEnd && caretColumn - wordStart > 0)
						{
							// Subtracts the MeasureTextWidth of the same prefix, just as the other
							// versions do.
							width += MeasureStringWidth(line.Substring(wordStart, caretColumn - wordStart), styledFont, g) - MeasureTextWidth(line.Substring(wordStart, caretColumn - wordStart), lineNumber);
						}
					}
				}
			}
			g.Dispose();
			return (int)width;
		}

		//C#の行幅を算出する
		private int MeasureCSharpWidth(string text, int lineNumber)
		{
			if (lineNumber == 0)
			{
				return MeasureTextWidth(text, lineNumber);
			}
			Graphics g = MainEditor.CreateGraphics();
			StringFormat format = StringFormat.GenericTypographic;
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			Font baseFont = document.Font;
			float width = 0f;
			string word = "";
			Font keywordFont = null;
			SizeF size = default(SizeF);
			string delimiters = Defaults.Default.Delimiters;
			char[] delimiterChars = delimiters.ToCharArray();
			string[] words = null;
			string[] tokens = null;
			int pos = 0;
			string plain = "";
			string other = "";
			// The line-comment, string and char flags start false on each call. Only the
			// block-comment state can start true, from the scan below.
			bool inBlockComment = false;
			bool inLineComment = false;
			bool inString = false;
			bool inChar = false;
			if (text.Length == 0)
			{
				g.Dispose();
				return 0;
			}

			//前の行からブロックコメントが続いているか調べる
			if (lineNumber != 1)
			{
				// The flag is set to true first and cleared in every case where no block comment
				// is found open, so it stays true only when a start with no later end precedes
				// this line.
				tokenizer.SetCSharpCaseSensitive(true);
				if (tokenizer.CSharpTokenList.Count > 0)
				{
					int startLine = 0;
					// The loop looks for the first recorded start at or beyond this line, so the
					// start just before it is the nearest one that could still be open.
					for (int i = 0; i < tokenizer.CSharpTokenList.Count; i++)
					{
						// CSharpTokenList is read as ascending 1-based line numbers where block
						// comments start; the first entry at or beyond this line bounds the
						// search.
						startLine = (int)tokenizer.CSharpTokenList[i];
						if (startLine >= lineNumber)
						{
							// No block-comment start before this line, so nothing can be open.
							if (i == 0)
							{
								tokenizer.SetCSharpCaseSensitive(false);
								break;
							}
							// Scans from the nearest earlier start up to the line before this one;
							// a block-comment end on any of those lines closes it.
							for (int k = (int)tokenizer.CSharpTokenList[i - 1]; k < lineNumber; k++)
							{
								if (document.Lines[k - 1].ToString().IndexOf(tokenizer.CSharpBlockCommentEnd()) != -1)
								{
									tokenizer.SetCSharpCaseSensitive(false);
									break;
								}
							}
							break;
						}
					}
					// Past the last recorded start, the same scan runs from that last start.
					if (lineNumber >= (int)tokenizer.CSharpTokenList[tokenizer.CSharpTokenList.Count - 1])
					{
						for (int k = (int)tokenizer.CSharpTokenList[tokenizer.CSharpTokenList.Count - 1]; k < lineNumber; k++)
						{
							if (document.Lines[k - 1].ToString().IndexOf(tokenizer.CSharpBlockCommentEnd()) != -1)
							{
								tokenizer.SetCSharpCaseSensitive(false);
								break;
							}
						}
					}
				}
				else
				{
					// With no recorded block-comment starts, nothing can be open.
					tokenizer.SetCSharpCaseSensitive(false);
				}
			}
			else
			{
				tokenizer.SetCSharpCaseSensitive(false);
			}
			// The flag is set before TokenizeCSharp runs and is read back right after it.
			tokens = tokenizer.TokenizeCSharp(text);
			width = 0f;
			bool isMarker = false;
			// The flag set above becomes the starting block-comment state, so a continued comment
			// is measured in the base font from the first token.
			if (tokenizer.CSharpCaseSensitive())
			{
				inBlockComment = true;
			}
			keywordFont = new Font(baseFont.Name, baseFont.Size, fontStyle);
			for (int i = 0; i < tokens.Length; i++)
			{
				// A line-comment marker opens a comment only outside block comments, strings and
				// chars. Nothing in this method clears inLineComment again.
				if (tokens[i] == tokenizer.CSharpLineComment())
				{
					if (!inBlockComment && !inString && !inChar)
					{
						inLineComment = true;
					}
					isMarker = true;
				}
				else if (tokens[i] == tokenizer.CSharpBlockCommentStart())
				{
					// A block-comment start inside a line comment, string or char literal is
					// measured but opens nothing.
					if (!inLineComment && !inString && !inChar)
					{
						inBlockComment = true;
					}
					isMarker = true;
				}
				else if (tokens[i] == tokenizer.CSharpBlockCommentEnd())
				{
					// A block-comment end always clears the state, including inside strings.
					inBlockComment = false;
					isMarker = true;
				}
				else if (tokens[i] == tokenizer.CSharpStringQuote())
				{
					// String and char quotes exclude each other and are ignored inside either
					// comment kind.
					if (!inBlockComment && !inLineComment && !inChar)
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
					isMarker = true;
				}
				else if (tokens[i] == tokenizer.CSharpCharQuote())
				{
					if (!inBlockComment && !inLineComment && !inString)
					{
						if (!inChar)
						{
							inChar = true;
						}
						else
						{
							inChar = false;
						}
					}
					isMarker = true;
				}
				else
				{
					isMarker = false;
				}
				pos = 0;
				// Keyword styling applies only to plain tokens outside every comment, string and
				// char state.
				if (!inBlockComment && !inLineComment && !inString && !inChar && !isMarker)
				{
					int prev = 0;
					plain = tokens[i];
					words = plain.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							// The directive lists below matter only for words that IsCSharpKeyword
							// already accepts.
							if (tokenizer.IsCSharpKeyword(word))
							{
								// Index of the character before this word in the token, clamped at
								// 0 for a word at the token start.
								prev = pos - 1;
								// At the start of a token the clamp makes the check read the
								// word's own first letter. None of the listed words starts with
								// '#', so such a word never counts as a directive.
								if (prev < 0)
								{
									prev = 0;
								}

								//#の付いたプリプロセッサ指令
								bool isDirective = (word == "region" || word == "endregion" || word == "define" || word == "undef" || word == "if" || word == "elif" || word == "else" || word == "endif" || word == "warning" || word == "error" || word == "line")
									&& plain.Substring(prev, 1) == "#";
								if (isDirective)
								{
									size = g.MeasureString(word, keywordFont, PointF.Empty, format);
								}
								else if (word == "region" || word == "endregion" || word == "define" || word == "undef" || word == "endif" || word == "warning" || word == "error" || word == "line")
								{
									size = g.MeasureString(word, baseFont, PointF.Empty, format);
								}
								else
								{
									size = g.MeasureString(word, keywordFont, PointF.Empty, format);
								}
							}
							else
							{
								size = g.MeasureString(word, baseFont, PointF.Empty, format);
							}
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= plain.Length)
						{
							break;
						}
						word = plain.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
				else if (!inString && tokens[i] != tokenizer.CSharpStringQuote() && !inChar && tokens[i] != tokenizer.CSharpCharQuote())
				{
					other = tokens[i];
					words = other.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							size = g.MeasureString(word, baseFont, PointF.Empty, format);
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= other.Length)
						{
							break;
						}
						word = other.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
				else
				{
					other = tokens[i];
					words = other.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							size = g.MeasureString(word, baseFont, PointF.Empty, format);
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= other.Length)
						{
							break;
						}
						word = other.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
			}

			//キャレットが単語の途中にある場合は書式の差分を補正する
			if (keywordFont.Italic || keywordFont.Bold)
			{
				// No correction inside any comment, where keywords were measured in the base font.
				if (!inBlockComment && !inLineComment)
				{
					int wordStart, wordEnd;
					FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
					if (wordEnd > wordStart)
					{
						string line = document.Lines[lineNumber - 1].ToString();
						string current = line.Substring(wordStart, wordEnd - wordStart);
						// The keyword check uses only IsCSharpKeyword. It does not apply the
						// directive rule, so any listed word under the caret gets the keyword-font
						// correction.
						if (tokenizer.IsCSharpKeyword(current) && caretColumn < wordEnd && caretColumn - wordStart > 0)
						{
							width += MeasureStringWidth(line.Substring(wordStart, caretColumn - wordStart), keywordFont, g) - MeasureTextWidth(line.Substring(wordStart, caretColumn - wordStart), lineNumber);
						}
					}
				}
			}
			// The Graphics is released before returning.
			g.Dispose();
			return (int)width;
		}

		//SQL Serverの行幅を算出する
		private int MeasureSqlServerWidth(string text, int lineNumber)
		{
			if (lineNumber == 0)
			{
				return MeasureTextWidth(text, lineNumber);
			}
			Graphics g = MainEditor.CreateGraphics();
			StringFormat format = StringFormat.GenericTypographic;
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			float width = 0f;
			string word = "";
			Font baseFont = document.Font;
			// Keywords, operators and functions each get their own font. All three share the
			// document font's name and size and differ only in style.
			Font keywordFont = new Font(baseFont.Name, baseFont.Size, PlainFontStyle2);
			Font operatorFont = new Font(baseFont.Name, baseFont.Size, KeywordFontStyle);
			Font functionFont = new Font(baseFont.Name, baseFont.Size, StringFontStyle);
			SizeF size = default(SizeF);
			string delimiters = Defaults.Default.Delimiters;
			char[] delimiterChars = delimiters.ToCharArray();
			string[] words = null;
			string[] tokens = null;
			int pos = 0;
			string plain = "";
			string other = "";
			bool inBlockComment = false;
			bool inLineComment = false;
			// SQL Server has one string state, toggled by the char-quote token. The two comment
			// flags follow the same rules as in the C# version.
			bool inString = false;
			if (text.Length == 0)
			{
				g.Dispose();
				return 0;
			}

			//前の行からブロックコメントが続いているか調べる
			if (lineNumber != 1)
			{
				// Same continued-block-comment check as the C# version, using the SQL Server token
				// list and flag.
				tokenizer.SetSqlServerCaseSensitive(true);
				if (tokenizer.SqlServerTokenList.Count > 0)
				{
					int startLine = 0;
					for (int i = 0; i < tokenizer.SqlServerTokenList.Count; i++)
					{
						startLine = (int)tokenizer.SqlServerTokenList[i];
						if (startLine >= lineNumber)
						{
							if (i == 0)
							{
								tokenizer.SetSqlServerCaseSensitive(false);
								break;
							}
							for (int k = (int)tokenizer.SqlServerTokenList[i - 1]; k < lineNumber; k++)
							{
								if (document.Lines[k - 1].ToString().IndexOf(tokenizer.SqlServerBlockCommentEnd()) != -1)
								{
									tokenizer.SetSqlServerCaseSensitive(false);
									break;
								}
							}
							break;
						}
					}
					if (lineNumber >= (int)tokenizer.SqlServerTokenList[tokenizer.SqlServerTokenList.Count - 1])
					{
						for (int k = (int)tokenizer.SqlServerTokenList[tokenizer.SqlServerTokenList.Count - 1]; k < lineNumber; k++)
						{
							if (document.Lines[k - 1].ToString().IndexOf(tokenizer.SqlServerBlockCommentEnd()) != -1)
							{
								tokenizer.SetSqlServerCaseSensitive(false);
								break;
							}
						}
					}
				}
				else
				{
					tokenizer.SetSqlServerCaseSensitive(false);
				}
			}
			else
			{
				tokenizer.SetSqlServerCaseSensitive(false);
			}
			// The block-comment flag is set before TokenizeSqlServer and read back right after it.
			tokens = tokenizer.TokenizeSqlServer(text);
			width = 0f;
			bool isMarker = false;
			if (tokenizer.SqlServerCaseSensitive())
			{
				inBlockComment = true;
			}
			for (int i = 0; i < tokens.Length; i++)
			{
				// A line-comment marker opens a comment only outside block comments and strings,
				// and it stays open to the end of the text.
				if (tokens[i] == tokenizer.SqlServerLineComment())
				{
					if (!inBlockComment && !inString)
					{
						inLineComment = true;
					}
					isMarker = true;
				}
				else if (tokens[i] == tokenizer.SqlServerBlockCommentStart())
				{
					if (!inLineComment && !inString)
					{
						inBlockComment = true;
					}
					isMarker = true;
				}
				else if (tokens[i] == tokenizer.SqlServerBlockCommentEnd())
				{
					inBlockComment = false;
					isMarker = true;
				}
				else if (tokens[i] == tokenizer.SqlServerCharQuote())
				{
					// A quote inside either comment kind does not toggle the string state.
					if (!inBlockComment && !inLineComment)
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
					isMarker = true;
				}
				else
				{
					isMarker = false;
				}
				pos = 0;
				// Only plain tokens outside comments and strings are checked against the three
				// lists.
				if (!inBlockComment && !inLineComment && !inString && !isMarker)
				{
					plain = tokens[i];
					words = plain.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							// The first list that matches decides the font, in the order keyword,
							// operator, function.
							if (tokenizer.IsSqlServerKeyword(word))
							{
								size = g.MeasureString(word, keywordFont, PointF.Empty, format);
							}
							else if (tokenizer.IsSqlServerOperator(word))
							{
								size = g.MeasureString(word, operatorFont, PointF.Empty, format);
							}
							else if (tokenizer.IsSqlServerFunction(word))
							{
								size = g.MeasureString(word, functionFont, PointF.Empty, format);
							}
							else
							{
								size = g.MeasureString(word, baseFont, PointF.Empty, format);
							}
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= plain.Length)
						{
							break;
						}
						word = plain.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
				else if (!inString && tokens[i] != tokenizer.SqlServerCharQuote())
				{
					other = tokens[i];
					words = other.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							size = g.MeasureString(word, baseFont, PointF.Empty, format);
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= other.Length)
						{
							break;
						}
						word = other.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
				else
				{
					other = tokens[i];
					words = other.Split(delimiterChars);
					for (int w = 0; w < words.Length; w++)
					{
						if (words[w] != "")
						{
							word = words[w];
							size = g.MeasureString(word, baseFont, PointF.Empty, format);
							width += size.Width;
							pos += words[w].Length;
						}
						if (pos >= other.Length)
						{
							break;
						}
						word = other.Substring(pos, 1);
						size = g.MeasureString(ExpandTabs(word), baseFont, PointF.Empty, format);
						width += size.Width;
						pos++;
					}
				}
			}

			//キャレットが単語の途中にある場合は書式の差分を補正する
			if (!inBlockComment && !inLineComment)
			{
				int wordStart, wordEnd;
				FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
				if (wordEnd > wordStart)
				{
					string line = document.Lines[lineNumber - 1].ToString();
					string current = line.Substring(wordStart, wordEnd - wordStart);
					// Checks keyword, then operator, then function, in the same order as the
					// measuring loop, so a word in more than one list uses the same font both
					// times.
					if (tokenizer.IsSqlServerKeyword(current) && caretColumn < wordEnd && caretColumn - wordStart > 0)
					{
						width += MeasureStringWidth(line.Substring(wordStart, caretColumn - wordStart), keywordFont, g) - MeasureTextWidth(line.Substring(wordStart, caretColumn - wordStart), lineNumber);
					}
					else if (tokenizer.IsSqlServerOperator(current) && caretColumn < wordEnd && caretColumn - wordStart > 0)
					{
						width += MeasureStringWidth(line.Substring(wordStart, caretColumn - wordStart), operatorFont, g) - MeasureTextWidth(line.Substring(wordStart, caretColumn - wordStart), lineNumber);
					}
					else if (tokenizer.IsSqlServerFunction(current) && caretColumn < wordEnd && caretColumn - wordStart > 0)
					{
						width += MeasureStringWidth(line.Substring(wordStart, caretColumn - wordStart), functionFont, g) - MeasureTextWidth(line.Substring(wordStart, caretColumn - wordStart), lineNumber);
					}
				}
			}
			// The Graphics is released on this path as well as on the empty-text path.
			g.Dispose();
			// Truncating the float sum to int drops any fraction of a pixel; a 57.8-pixel width is
			// returned as 57.
			return (int)width;
		}
	}
}
