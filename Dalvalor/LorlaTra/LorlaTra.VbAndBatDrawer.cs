/*
 * Renders single editor lines for two syntaxes inside the LorlaTra control. DrawVbLine handles a
 * VB-style language with keywords and quotes, and DrawBatLine handles batch scripts with commands,
 * percent signs and remarks. Both ask tokenizer for the tokens of the line, split each token again
 * on the delimiter set from Defaults, and walk the pieces left to right, drawing each word or
 * delimiter at a running float x that is truncated to whole pixels when drawn. Both read caretLine
 * and caretColumn and share the openBracket and closeBracket fields with the rest of the control,
 * so a bracket found at the caret on one call can be boxed on a later one. Each call ends with an
 * end-of-line marker placed by GetTextWidth.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : UserControl, ICloneable
	{
        /// <summary>
        /// Draws one line of code from left to right. Keywords get their own font and colour, tab,
        /// space and full-width space markers are drawn, the bracket under the caret and its
        /// partner are boxed, and text after a quote is coloured differently. The running x
        /// position lives in widthValue, and each piece is drawn at widthValue truncated to whole
        /// pixels while the sum itself stays a float. An end-of-line marker is always drawn
        /// afterwards, even when strValue is empty. the_line is compared with caretLine and with
        /// document.LineCount, so it uses the same numbering as caretLine, which is read as 1-based
        /// below.
        /// </summary>
        private void DrawVbLine(Graphics g, System.Drawing.Font font, Color strForeColor, string strValue, int left, int top, int the_line)
        {
            // GenericTypographic drops the padding GDI+ adds around each string, so widths
            // measured one piece at a time add up to the width of the whole line. Without it every
            // piece would drift further right.
            StringFormat stringFormat = StringFormat.GenericTypographic;
            // Without this flag MeasureString ignores trailing spaces, and a piece ending in
            // blanks would be measured short.
            stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            // The running x starts at 0 on every call and grows only by measured widths, so the
            // first piece of every line is drawn at x 0 of g's coordinate space.
            float widthValue = 0;
            // text_c holds either a whole word between delimiters or the single delimiter
            // character that follows it. Both kinds are drawn and measured through this one
            // variable.
            string text_c = "";
            // fontKW stays null for an empty line. The end-of-line marker code after the main
            // block never reads it, so that null is never dereferenced.
            Font fontKW = null;
            // textSize is overwritten by every MeasureString call, and only its Width is used, to
            // advance widthValue.
            SizeF textSize = new SizeF();
            // Each character of the Delimiters setting acts as a separator on its own. The string
            // is not treated as a multi-character pattern.
            string cay = Dalvalor.LorlaTra.Defaults.Default.Delimiters;
            // String.Split with a char array gives an empty entry between two adjacent delimiters
            // and at the end of a token that ends with one. The loops below rely on those empty
            // entries to step over every delimiter one at a time.
            char[] separator = cay.ToCharArray();
            // stringArray is replaced for every token, so it only ever holds the pieces of the
            // token being drawn.
            string[] stringArray = null;
            // stringLines stays null when strValue is empty. It is only touched inside the
            // non-empty block.
            string[] stringLines = null;
            // charCount counts the characters of the current token already handled, words and
            // delimiters alike. It doubles as the index of the next delimiter within that token.
            int charCount = 0;
            string lineValue = "";
            // Both quote flags start false on every call, so a string or char quote left open at
            // the end of one line is not carried into the next line.
            bool canNotEdit = false;
            // canNotDoRemove is true between an opening and a closing string quote on this line.
            // It flips once per string-quote token, but only while canNotEdit is still false.
            bool canNotDoRemove = false;
            // isRemoveLines is assigned for every token before it is read, so it needs no initial
            // value.
            bool isRemoveLines;
            // The bracket column sums startLen, keyLen, iii and leftLen are recomputed from zero
            // each time they are needed, so none of them carries a value between characters.
            int l, j, i, x, m, n, startLen, z, keyLen, d, iii, leftLen, y;

            // For an empty strValue the whole drawing block is skipped and only the end-of-line
            // marker below is drawn, so fontKW is never created for such a line.
            if (strValue.Length > 0)
            {
                // Quote detection below compares whole tokens. A quote is recognised only when
                // TokenizeVb returns it as a token of its own, and a quote glued to other text
                // inside one token is drawn as ordinary text.
                stringLines = this.tokenizer.TokenizeVb(strValue);
                widthValue = 0;
                isRemoveLines = false;
                // fontKW is created only for a non-empty line. It is also used to centre the tab
                // marker, so the tab branch relies on being reached only from inside this block.
                fontKW = new Font(font.Name, font.Size, this.baseFontStyle);
                // widthValue carries over from token to token, so each token continues exactly
                // where the previous one ended. charCount starts again at 0 for every token.
                for (l = 0; l < stringLines.Length; l++)
                {
                    // canNotEdit and canNotDoRemove persist across tokens of this line only, since
                    // both are reset on every call. A char-quote token sets canNotEdit unless a
                    // string quote is already open, and nothing on this line clears it again.
                    if (stringLines[l] == (string)this.tokenizer.VbCharQuote())
                    {
                        // A char quote that arrives while a string is open leaves canNotEdit
                        // false. An apostrophe inside a string literal therefore does not start
                        // the char-quote colouring.
                        if (!canNotDoRemove)
                        {
                            // From here on the first path and the string path are both closed for
                            // the rest of the line, and every later token goes to the final else.
                            canNotEdit = true;
                        }
                        
                        // isRemoveLines marks the quote token itself, so the quote character is
                        // drawn by the last branch and not as ordinary code.
                        isRemoveLines = true;
                    }
                    else if (stringLines[l] == (string)this.tokenizer.VbStringQuote())
                    {
                        // A string-quote token toggles canNotDoRemove, opening or closing a
                        // string, but only while no char quote has been seen. Once canNotEdit is
                        // set, later string quotes change nothing.
                        if (!canNotEdit)
                        {
                            // Example: the tokens x, =, ", hi, " leave canNotDoRemove false for x
                            // and =, set it at the first quote, keep it for hi and clear it at the
                            // second quote. So hi is drawn by the string path and both quotes by
                            // the final else.
                            if (!canNotDoRemove)
                            {
                                canNotDoRemove = true;
                            }
                            else
                            {
                                // Closing the string sends the tokens that follow back to the
                                // first path, where keywords are looked up again.
                                canNotDoRemove = false;
                            }
                        }
                        // The string-quote token always sets isRemoveLines, whether or not it
                        // toggled anything, so it never reaches the first path.
                        isRemoveLines = true;
                    }
                    else
                    {
                        // Any other token clears isRemoveLines, so the flag never outlives the
                        // quote token that set it.
                        isRemoveLines = false;
                    }

                    // charCount is an offset within the current token, not within the whole line.
                    // The bracket code adds the lengths of the earlier tokens to turn it into a
                    // line column.
                    charCount = 0;
                    // There are three paths. Code outside any quoted section is drawn in the
                    // normal and keyword colours. Text inside an open string takes the else-if
                    // below. Everything else takes the final else: quote tokens and all text after
                    // a char quote.
                    if (!canNotEdit && !canNotDoRemove && !isRemoveLines)
                    {
                        // lineValue is the current token. All offsets below, charCount included,
                        // index into it and not into strValue.
                        lineValue = stringLines[l];
                        //在分隔符处进行分隔
                        stringArray = lineValue.Split(separator);
                        // Example with a space delimiter and the token "a b": Split gives "a" and
                        // "b". At i 0, a is drawn (charCount 1), then the space at index 1 is
                        // drawn as a marker (charCount 2). At i 1, b is drawn (charCount 3), and
                        // the check below ends the loop because 3 reaches the length 3.
                        for (i = 0; i < stringArray.Length; i++)
                        {
                            //如果此单词不仅是一个分割符号
                            if (stringArray[i] != "")
                            {
                                //取得单词
                                text_c = stringArray[i];
                               
                                //判断是否是关键字
                                if (this.tokenizer.IsVbKeyword(text_c))
                                {
                                    // Keywords are drawn in fontKW, which has the same name and
                                    // size as font but baseFontStyle, and are measured in that
                                    // font, so a bolder style still advances the right distance.
                                    g.DrawString(text_c, fontKW, new SolidBrush(this.BookmarkColor), (float)((int)widthValue), (float)top, stringFormat);
                                    textSize = g.MeasureString(text_c, fontKW, Point.Empty, stringFormat);
                                }
                                else
                                {
                                    // Anything the tokenizer does not report as a keyword, such as
                                    // numbers and identifiers, is drawn with the plain font in the
                                    // caller's strForeColor.
                                    g.DrawString(text_c, font, new SolidBrush(strForeColor), (float)((int)widthValue), (float)top, stringFormat);
                                    textSize = g.MeasureString(text_c, font, Point.Empty, stringFormat);
                                }

                                // The advance is added as a float and only the drawing position is
                                // truncated, so fractions still add up. Three pieces each 7.6 wide
                                // are drawn at 0, 7 and 15, not at 0, 7 and 14.
                                widthValue = widthValue + textSize.Width;
                                // Only the word's own characters are counted here. The delimiter
                                // after it is counted separately, once it has been drawn.
                                charCount = charCount + stringArray[i].Length;
                            }
                            // This stops once the whole token is consumed, so Substring below is
                            // never called at or past the end of lineValue.
                            if (charCount >= lineValue.Length)
                            {
                                // When a token ends with a word, the loop stops here without
                                // drawing a delimiter. When it ends with a delimiter, the trailing
                                // empty entry from Split reaches this check after that delimiter
                                // has been counted. Example: "a " gives "a" and "", and the loop
                                // stops at charCount 2.
                                break;
                            }
                            // The character at charCount is always one of the separator
                            // characters, because Split ended the previous piece exactly there.
                            text_c = lineValue.Substring(charCount, 1);
                            if (text_c == "\u3000")
                            {
                                // A full-width space (U+3000) gets its own marker and colour, so
                                // it can be told apart from an ordinary space.
                                g.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (float)((int)widthValue), (float)top, stringFormat);
                            }
                            else if (text_c == "\t")
                            {
                                // The tab marker is drawn 4 points smaller and in italics. It is
                                // centred by half the difference between LabelHeight and
                                // fontKW.Height. Example: LabelHeight 20 and fontKW.Height 14 put
                                // it 3 pixels below top, using integer division.
                                using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
                                    g.DrawString(this.tabMarker, tf, tb, (float)((int)widthValue), (float)(top + (this.document.LabelHeight - fontKW.Height) / 2), stringFormat);
                            }
                            else if (text_c == " ")
                            {
                                // The space marker is raised by a quarter of LabelHeight, integer
                                // divided. A LabelHeight of 20 lifts it 5 pixels above top.
                                g.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (float)((int)widthValue), (float)(top - this.document.LabelHeight / 4), stringFormat);
                            }
                            else
                            {
                                // Angle brackets are grouped with the other opening brackets. A
                                // less-than sign at the caret is boxed and searched for a partner
                                // like any other bracket.
                                if (text_c == "(" || text_c == "{" || text_c == "[" || text_c == "<")
                                {
                                    // Boxing at the caret happens only while the caret's own line
                                    // is being drawn. Other lines go straight to the partner check
                                    // below.
                                    if (the_line == this.caretLine)
                                    {
                                        // startLen is rebuilt from zero for each bracket
                                        // character, so an earlier bracket on the same line leaves
                                        // no trace in it.
                                        startLen = 0;
                                        // This adds up the lengths of the earlier tokens to give
                                        // the column of this character within the whole line. It
                                        // holds only while the tokens, joined in order, reproduce
                                        // strValue exactly. Example: tokens "x=", "\"", "(" put
                                        // the "(" at column 2 + 1 + 0 = 3.
                                        for (z = 0; z < l; z++)
                                        {
                                            startLen = startLen + stringLines[z].Length;
                                        }
                                        // The opening bracket is boxed only when it sits exactly
                                        // at the caret column on the caret's own line.
                                        if (startLen + charCount == this.caretColumn)
                                        {
                                            // The box is MeasureTextWidth(text_c, 0) wide and
                                            // document.Font.Height high, and starts at the same
                                            // truncated x as the bracket text. It is filled first
                                            // and then outlined, and the glyph is drawn over both
                                            // further down.
                                            g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            // The outline uses the same x, y, width and height as
                                            // the fill. The height comes from document.Font.Height
                                            // and not from LabelHeight, so the box follows the
                                            // document font.
                                            g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            // The search is started only after the box is drawn.
                                            // Its result is stored in the openBracket fields, so
                                            // that later calls for other lines can box the partner
                                            // bracket.
                                            this.FindMatchingForward(text_c, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
                                        }
                                    }
                                    // This is the second half of the pair. On the line the stored
                                    // match points to, it boxes the character at the stored
                                    // position.
                                    if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
                                    {
                                        // keyLen is the same prefix sum rebuilt from zero: the
                                        // combined length of all tokens before this one. Adding
                                        // charCount gives this character's column in strValue.
                                        keyLen = 0;
                                        for (d = 0; d < l; d++)
                                        {
                                            keyLen = keyLen + stringLines[d].Length;
                                        }
                                        // The partner box needs this test as well as the one
                                        // above. The character's column must equal
                                        // closeBracketLine and the_line must equal
                                        // closeBracketColumn, using the field values as they stand
                                        // when this line is drawn.
                                        if (keyLen + charCount == this.closeBracketLine && the_line == this.closeBracketColumn)
                                        {
                                            try
                                            {
                                                // caretLine is used here as 1-based, so one is
                                                // subtracted to index document.Lines. Substring
                                                // throws when caretColumn is at or past the end of
                                                // that line. The empty catch below then simply
                                                // leaves the partner without a box, and drawing
                                                // carries on.
                                                if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
                                                {
                                                    // The test reads the character at the caret on the
                                                    // caret's line, not text_c. So this box is drawn
                                                    // over the current opening bracket only when the
                                                    // caret itself rests on a closing bracket.
                                                    g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                    g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    // The bracket glyph is drawn last so it stays on top of the
                                    // filled box.
                                    g.DrawString(text_c, font, new SolidBrush(strForeColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                                else if (text_c == ")" || text_c == "}" || text_c == "]" || text_c == ">")
                                {
                                    // This mirrors the opening-bracket case. A closing bracket at
                                    // the caret is boxed and searched backwards, and the result is
                                    // kept in the closeBracket fields.
                                    if (the_line == this.caretLine)
                                    {
                                        // iii is the same sum as startLen in the opening case: the
                                        // combined length of the tokens before this one, which
                                        // gives the line column once charCount is added.
                                        iii = 0;
                                        for (m = 0; m < l; m++)
                                        {
                                            iii = iii + stringLines[m].Length;
                                        }
                                        // Example: with the tokens "f(a" and ")" and the caret at
                                        // column 3, the ")" sits at 3 + 0 and is boxed.
                                        if (iii + charCount == this.caretColumn)
                                        {
                                            g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            // FindMatchingBackward receives the caret position,
                                            // not the computed column. The two are equal here
                                            // because of the check above, and its results go
                                            // straight into the closeBracket fields through out.
                                            this.FindMatchingBackward(text_c, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                                        }
                                    }
                                    // In this branch the current character is a closing bracket.
                                    // The first test pairs caretColumn with closeBracketLine and
                                    // caretLine with closeBracketColumn. The second pairs this
                                    // character's column with openBracketLine and the_line with
                                    // openBracketColumn.
                                    if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
                                    {
                                        // leftLen is the prefix sum once more, rebuilt from zero
                                        // for this character.
                                        leftLen = 0;
                                        for (n = 0; n < l; n++)
                                        {
                                            leftLen = leftLen + stringLines[n].Length;
                                        }
                                        if (leftLen + charCount == this.openBracketLine && the_line == this.openBracketColumn)
                                        {
                                            try
                                            {
                                                // Here the character at the caret must be an opening
                                                // bracket before the closing bracket being drawn
                                                // gets its box. A caretColumn at or past the end of
                                                // that line lands in the catch, as in the opening
                                                // case.
                                                if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
                                                {
                                                    g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                    g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    // Whether or not a box was drawn, the closing bracket is drawn
                                    // afterwards in strForeColor, so it sits on top of any fill.
                                    g.DrawString(text_c, font, new SolidBrush(strForeColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                                else
                                {
                                    // Any delimiter that is not a marked blank or a bracket, for
                                    // example a comma if it is in Delimiters, is drawn as itself
                                    // in strForeColor.
                                    g.DrawString(text_c, font, new SolidBrush(strForeColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                            }
                            // ExpandTabs is applied before measuring, so the advance uses the
                            // expanded form of the text.
                            textSize = g.MeasureString(this.ExpandTabs(text_c), font, Point.Empty, stringFormat);
                            // Markers never set the advance. A space shown as spaceMarker moves
                            // widthValue by the measured width of the space after ExpandTabs, not
                            // by the width of spaceMarker, so showing markers does not change the
                            // layout.
                            widthValue = widthValue + textSize.Width;
                            // Every delimiter, a marked blank included, takes up exactly one
                            // character of the token.
                            charCount++;
                        }
                    }
                    else if (!canNotEdit && stringLines[l] != (string)this.tokenizer.VbStringQuote())
                    {
                        // This path is reached with canNotEdit false and either a string open or a
                        // quote token in hand, and the string quote itself is excluded. What lands
                        // here is text inside a string, plus any char-quote token that appeared
                        // while the string was open.
                        lineValue = stringLines[l];
                        // The same split-and-walk scheme as the first path is used, so charCount
                        // and widthValue advance the same way and only the colours differ.
                        stringArray = lineValue.Split(separator);
                        for (j = 0; j < stringArray.Length; j++)
                        {
                            if (stringArray[j] != "")
                            {
                                text_c = stringArray[j];
                                // Keywords inside a string are not looked up, so every piece here
                                // uses the plain font.
                                g.DrawString(text_c, font, new SolidBrush(this.ReadingBackColor), (float)((int)widthValue), (float)top, stringFormat);
                                // String text is drawn in ReadingBackColor and measured in the
                                // plain font it was drawn with, so the advance matches the glyphs.
                                textSize = g.MeasureString(text_c, font, Point.Empty, stringFormat);
                                widthValue = widthValue + textSize.Width;
                                charCount = charCount + stringArray[j].Length;
                            }
                            // As in the first path, this check stops the walk once the whole token
                            // is consumed, before Substring could read past its end.
                            if (charCount >= lineValue.Length)
                            {
                                break;
                            }
                            // Markers inside a string keep their usual colours, so blanks in a
                            // literal show the same tab, space and full-width markers as blanks in
                            // code.
                            text_c = lineValue.Substring(charCount, 1);
                            if (text_c == "\u3000")
                            {
                                g.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (float)((int)widthValue), (float)top, stringFormat);
                            }
                            else if (text_c == "\t")
                            {
                                using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
                                    g.DrawString(this.tabMarker, tf, tb, (float)((int)widthValue), (float)(top + (this.document.LabelHeight - fontKW.Height) / 2), stringFormat);
                            }
                            else if (text_c == " ")
                            {
                                g.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (float)((int)widthValue), (float)(top - this.document.LabelHeight / 4), stringFormat);
                            }
                            else
                            {
                                if (text_c == "(" || text_c == "{" || text_c == "[" || text_c == "<")
                                {
                                    // The bracket boxing repeats the outer logic unchanged, so a
                                    // bracket inside a string can still be matched against the
                                    // caret.
                                    if (the_line == this.caretLine)
                                    {
                                        startLen = 0;
                                        for (x = 0; x < l; x++)
                                        {
                                            startLen = startLen + stringLines[x].Length;
                                        }
                                        if (startLen + charCount == this.caretColumn)
                                        {
                                            g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            // A bracket inside a string at the caret still starts
                                            // FindMatchingForward and overwrites the openBracket
                                            // fields, exactly as a bracket in code does.
                                            this.FindMatchingForward(text_c, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
                                        }
                                    }
                                    if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
                                    {
                                        keyLen = 0;
                                        for (d = 0; d < l; d++)
                                        {
                                            keyLen = keyLen + stringLines[d].Length;
                                        }
                                        if (keyLen + charCount == this.closeBracketLine && the_line == this.closeBracketColumn)
                                        {
                                            try
                                            {
                                                if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
                                                {
                                                    g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                    g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    // After any box, bracket glyphs inside the string are drawn in
                                    // ReadingBackColor, the same colour as the text around them.
                                    g.DrawString(text_c, font, new SolidBrush(this.ReadingBackColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                                else if (text_c == ")" || text_c == "}" || text_c == "]" || text_c == ">")
                                {
                                    if (the_line == this.caretLine)
                                    {
                                        iii = 0;
                                        for (m = 0; m < l; m++)
                                        {
                                            iii = iii + stringLines[m].Length;
                                        }
                                        if (iii + charCount == this.caretColumn)
                                        {
                                            g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            // Likewise, a closing bracket inside a string at the
                                            // caret overwrites the closeBracket fields.
                                            this.FindMatchingBackward(text_c, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                                        }
                                    }
                                    if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
                                    {
                                        leftLen = 0;
                                        for (n = 0; n < l; n++)
                                        {
                                            leftLen = leftLen + stringLines[n].Length;
                                        }
                                        if (leftLen + charCount == this.openBracketLine && the_line == this.openBracketColumn)
                                        {
                                            try
                                            {
                                                if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
                                                {
                                                    g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                    g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    g.DrawString(text_c, font, new SolidBrush(this.ReadingBackColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                                else
                                {
                                    // Other delimiters inside the string are drawn in
                                    // ReadingBackColor with the plain font, never in strForeColor.
                                    g.DrawString(text_c, font, new SolidBrush(this.ReadingBackColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                            }
                            // The advance is computed exactly as in the first path, so text after
                            // a string lines up the same as if the string had been drawn as code.
                            textSize = g.MeasureString(this.ExpandTabs(text_c), font, Point.Empty, stringFormat);
                            widthValue = widthValue + textSize.Width;
                            // charCount steps over the delimiter just drawn, so the next piece of
                            // the split starts at the right index.
                            charCount++;
                        }
                    }
                    else
                    {
                        // This path covers quote tokens and everything after a char quote. Every
                        // visible character uses highlightColor. Tab, space and full-width space
                        // markers keep their own colours.
                        lineValue = stringLines[l];
                        // Example: for the tokens x, ', y, ", only x uses the first path. The char
                        // quote sets canNotEdit and nothing clears it, so the quote, y and the
                        // later string quote all come here in highlightColor.
                        stringArray = lineValue.Split(separator);
                        for (y = 0; y < stringArray.Length; y++)
                        {
                            if (stringArray[y] != "")
                            {
                                text_c = stringArray[y];
                                g.DrawString(text_c, font, new SolidBrush(this.highlightColor), (float)((int)widthValue), (float)top, stringFormat);
                                textSize = g.MeasureString(text_c, font, Point.Empty, stringFormat);
                                widthValue = widthValue + textSize.Width;
                                charCount = charCount + stringArray[y].Length;
                            }
                            if (charCount >= lineValue.Length)
                            {
                                break;
                            }
                            text_c = lineValue.Substring(charCount, 1);
                            if (text_c == "\u3000")
                            {
                                g.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (float)((int)widthValue), (float)top, stringFormat);
                            }
                            else if (text_c == "\t")
                            {
                                using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
                                    g.DrawString(this.tabMarker, tf, tb, (float)((int)widthValue), (float)(top + (this.document.LabelHeight - fontKW.Height) / 2), stringFormat);
                            }
                            else if (text_c == " ")
                            {
                                g.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (float)((int)widthValue), (float)(top - this.document.LabelHeight / 4), stringFormat);
                            }
                            else
                            {
                                if (text_c == "(" || text_c == "{" || text_c == "[" || text_c == "<")
                                {
                                    if (the_line == this.caretLine)
                                    {
                                        startLen = 0;
                                        // This reuses x as the index. That is harmless because
                                        // each path runs to completion before another one starts.
                                        for (x = 0; x < l; x++)
                                        {
                                            startLen = startLen + stringLines[x].Length;
                                        }
                                        if (startLen + charCount == this.caretColumn)
                                        {
                                            g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            this.FindMatchingForward(text_c, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
                                        }
                                    }
                                    if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
                                    {
                                        keyLen = 0;
                                        for (d = 0; d < l; d++)
                                        {
                                            keyLen = keyLen + stringLines[d].Length;
                                        }
                                        if (keyLen + charCount == this.closeBracketLine && the_line == this.closeBracketColumn)
                                        {
                                            try
                                            {
                                                if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
                                                {
                                                    g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                    g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    // Bracket glyphs in this path are drawn in highlightColor
                                    // after any box, so a bracket after a char quote can still be
                                    // boxed and matched.
                                    g.DrawString(text_c, font, new SolidBrush(this.highlightColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                                else if (text_c == ")" || text_c == "}" || text_c == "]" || text_c == ">")
                                {
                                    if (the_line == this.caretLine)
                                    {
                                        iii = 0;
                                        for (m = 0; m < l; m++)
                                        {
                                            iii = iii + stringLines[m].Length;
                                        }
                                        if (iii + charCount == this.caretColumn)
                                        {
                                            g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            this.FindMatchingBackward(text_c, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                                        }
                                    }
                                    if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
                                    {
                                        leftLen = 0;
                                        for (n = 0; n < l; n++)
                                        {
                                            leftLen = leftLen + stringLines[n].Length;
                                        }
                                        if (leftLen + charCount == this.openBracketLine && the_line == this.openBracketColumn)
                                        {
                                            try
                                            {
                                                if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
                                                {
                                                    g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                    g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    g.DrawString(text_c, font, new SolidBrush(this.highlightColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                                else
                                {
                                    // Remaining delimiters after a char quote, or inside a quote
                                    // token, share highlightColor as well.
                                    g.DrawString(text_c, font, new SolidBrush(this.highlightColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                            }
                            textSize = g.MeasureString(this.ExpandTabs(text_c), font, Point.Empty, stringFormat);
                            widthValue = widthValue + textSize.Width;
                            // The same one-character step over the delimiter is made here as in
                            // the other two paths.
                            charCount++;
                        }
                    }
                }
                // fontKW is disposed only after the token loop, because every tab marker on the
                // line reads fontKW.Height for its vertical position.
                fontKW.Dispose();
            }
            // font2 is declared here and then bound by the using statement below, which disposes
            // it once the marker has been drawn.
            Font font2;
            // Every line except the last gets OtherLineMarker. The line equal to
            // document.LineCount gets CurrentLineMarker instead, so the_line must use the same
            // count base as LineCount.
            if (the_line != this.document.LineCount)
            {
                // Example: with LabelHeight 20 and font2.Height 12 the marker is drawn 4 pixels
                // below top, and with GetTextWidth returning 120 it starts at x 123. The x comes
                // from GetTextWidth on the whole strValue, independently of widthValue.
                using (font2 = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                using (SolidBrush mb = new SolidBrush(this.OtherLineMarkerColor))
                    // The marker sits 3 pixels past the line's width from GetTextWidth. It is drawn 4
                    // points smaller, in italics, and centred vertically within LabelHeight.
                    g.DrawString(this.OtherLineMarker, font2, mb, (float)(this.GetTextWidth(strValue, the_line) + 3), (float)(top + (this.document.LabelHeight - font2.Height) / 2), stringFormat);
            }
            else
            {
                // The last-line marker uses a font only 2 points smaller and not italic, centred
                // in the same way.
                using (Font font3 = new Font(this.document.Font.Name, this.document.Font.Size - 2f))
                using (SolidBrush mb = new SolidBrush(this.CurrentLineMarkerColor))
                    g.DrawString(this.CurrentLineMarker, font3, mb, (float)(this.GetTextWidth(strValue, the_line) + 3), (float)(top + (this.document.LabelHeight - font3.Height) / 2), stringFormat);
            }
        }

        /// <summary>
        /// This is the batch-script form of DrawVbLine. It uses batch tokens, batch commands in
        /// boldTextColor and defaultStyle, and a remark keyword that colours the rest of the line.
        /// There is no string state. The layout, bracket boxing and end-of-line marker follow the
        /// same rules as DrawVbLine.
        /// </summary>
        private void DrawBatLine(Graphics g, System.Drawing.Font font, Color strForeColor, string strValue, int left, int top, int the_line)
        {
            // The same typographic format and trailing-space flag are set up as in DrawVbLine, so
            // batch lines are measured on the same basis as VB lines.
            StringFormat stringFormat = StringFormat.GenericTypographic;
            stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            float widthValue = 0;
            string text_c = "";
            Font fontKW = null;
            SizeF textSize = new SizeF();
            // Batch tokens are split on the same Delimiters setting as VB tokens, one character
            // per separator.
            string cay = Dalvalor.LorlaTra.Defaults.Default.Delimiters;
            char[] separator = cay.ToCharArray();
            string[] stringArray = null;
            string[] stringLines = null;
            int charCount = 0;
            string lineValue = "";
            // canNotEdit is the remark flag here. It starts false on every call and, once set, is
            // never cleared within the call, so a remark never reaches past the end of this line.
            bool canNotEdit = false;
            int n, i, o, startLen, p, keyLen, q, r, s, iii, t, leftLen, u;
            if (strValue.Length > 0)
            {
                // The tokens must still join up to exactly strValue, because bracket columns are
                // added up from their lengths.
                stringLines = this.tokenizer.TokenizeBatch(strValue);
                widthValue = 0;
                // fontKW here takes defaultStyle, not baseFontStyle, so batch commands and VB
                // keywords can be styled separately.
                fontKW = new Font(font.Name, font.Size, this.defaultStyle);
                // Each token is checked for the remark keyword before anything is drawn, so the
                // keyword itself already takes the remark path. The string comparison is ordinal,
                // so the token must match BatchRemKeyword character for character.
                for (n = 0; n < stringLines.Length; n++)
                {
                    // Once the remark keyword appears, canNotEdit stays set for every later token
                    // on the line, including the keyword itself. Everything from there on is drawn
                    // in SelectionColor2.
                    if (stringLines[n] == (string)this.tokenizer.BatchRemKeyword())
                    {
                        canNotEdit = true;
                    }
                    // charCount restarts for each token, while widthValue keeps running across
                    // tokens as in DrawVbLine.
                    charCount = 0;
                    // Tokens before the remark keyword take the command path. Batch lines have no
                    // quote handling, so quote characters are drawn as ordinary text or
                    // delimiters.
                    if (!canNotEdit)
                    {
                        lineValue = stringLines[n];
                        stringArray = lineValue.Split(separator);
                        for (i = 0; i < stringArray.Length; i++)
                        {
                            if (stringArray[i] != "")
                            {
                                text_c = stringArray[i];
                                // Only whole pieces between delimiters are checked as commands. A
                                // command glued to a delimiter character is not recognised.
                                if (this.tokenizer.IsBatchCommand(text_c))
                                {
                                    // Recognised commands use boldTextColor and fontKW, and are
                                    // measured in fontKW so that a heavier style moves widthValue
                                    // by its own width.
                                    g.DrawString(text_c, fontKW, new SolidBrush(this.boldTextColor), (float)((int)widthValue), (float)top, stringFormat);
                                    textSize = g.MeasureString(text_c, fontKW, Point.Empty, stringFormat);
                                }
                                else
                                {
                                    // Every other piece, including variable names and arguments,
                                    // is drawn with the plain font in strForeColor.
                                    g.DrawString(text_c, font, new SolidBrush(strForeColor), (float)((int)widthValue), (float)top, stringFormat);
                                    textSize = g.MeasureString(text_c, font, Point.Empty, stringFormat);
                                }

                                // As in DrawVbLine, the float sum is kept and only the drawing
                                // position is truncated.
                                widthValue = widthValue + textSize.Width;
                                charCount = charCount + stringArray[i].Length;
                            }
                            if (charCount >= lineValue.Length)
                            {
                                break;
                            }
                            // Only a percent sign that is itself a delimiter reaches the brown
                            // branch below. If % is not in Delimiters, a piece such as %x% is
                            // drawn whole, in strForeColor or as a command.
                            text_c = lineValue.Substring(charCount, 1);
                            if (text_c == "\u3000")
                            {
                                g.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (float)((int)widthValue), (float)top, stringFormat);
                            }
                            else if (text_c == "\t")
                            {
                                using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
                                    g.DrawString(this.tabMarker, tf, tb, (float)((int)widthValue), (float)(top + (this.document.LabelHeight - fontKW.Height) / 2), stringFormat);
                            }
                            else if (text_c == " ")
                            {
                                g.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (float)((int)widthValue), (float)(top - this.document.LabelHeight / 4), stringFormat);
                            }
                            else if (text_c == "%")
                            {
                                // A percent sign is always drawn in brown, ahead of the bracket
                                // checks, so it never takes part in bracket matching.
                                g.DrawString(text_c, font, new SolidBrush(Color.Brown), (float)((int)widthValue), (float)top, stringFormat);
                            }
                            else
                            {
                                // Bracket handling here follows DrawVbLine, with n as the token
                                // index in place of l.
                                if (text_c == "(" || text_c == "{" || text_c == "[" || text_c == "<")
                                {
                                    if (the_line == this.caretLine)
                                    {
                                        startLen = 0;
                                        // p is used again by the remark path below. The two loops
                                        // never overlap because each token takes exactly one path.
                                        for (p = 0; p < n; p++)
                                        {
                                            startLen = startLen + stringLines[p].Length;
                                        }
                                        if (startLen + charCount == this.caretColumn)
                                        {
                                            g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            // A bracket at the caret in a batch line writes the
                                            // same openBracket fields that DrawVbLine uses, so
                                            // both drawers share one stored match.
                                            this.FindMatchingForward(text_c, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
                                        }
                                    }
                                    if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
                                    {
                                        keyLen = 0;
                                        for (q = 0; q < n; q++)
                                        {
                                            keyLen = keyLen + stringLines[q].Length;
                                        }
                                        if (keyLen + charCount == this.closeBracketLine && the_line == this.closeBracketColumn)
                                        {
                                            try
                                            {
                                                // Each of the four tests calls ToString and
                                                // Substring again on the same caret line, and the
                                                // first match ends the check. The box is drawn at
                                                // the current character's position, not at the
                                                // caret's.
                                                if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
                                                {
                                                    g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                    g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    // The opening bracket glyph is drawn over any box in
                                    // strForeColor, the same colour as plain batch text.
                                    g.DrawString(text_c, font, new SolidBrush(strForeColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                                else if (text_c == ")" || text_c == "}" || text_c == "]" || text_c == ">")
                                {
                                    if (the_line == this.caretLine)
                                    {
                                        iii = 0;
                                        for (r = 0; r < n; r++)
                                        {
                                            iii = iii + stringLines[r].Length;
                                        }
                                        if (iii + charCount == this.caretColumn)
                                        {
                                            g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            // A closing bracket at the caret overwrites the
                                            // closeBracket fields, which DrawVbLine reads as well.
                                            this.FindMatchingBackward(text_c, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                                        }
                                    }
                                    if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
                                    {
                                        leftLen = 0;
                                        for (s = 0; s < n; s++)
                                        {
                                            leftLen = leftLen + stringLines[s].Length;
                                        }
                                        if (leftLen + charCount == this.openBracketLine && the_line == this.openBracketColumn)
                                        {
                                            try
                                            {
                                                if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
                                                {
                                                    g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                    g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    // The closing bracket is likewise drawn over any fill in
                                    // strForeColor.
                                    g.DrawString(text_c, font, new SolidBrush(strForeColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                                else
                                {
                                    // Other delimiters, such as operators if they appear in
                                    // Delimiters, are drawn in strForeColor.
                                    g.DrawString(text_c, font, new SolidBrush(strForeColor), (float)((int)widthValue), (float)top, stringFormat);
                                }
                            }
                            // The delimiter's advance is measured on its ExpandTabs form, as in
                            // the VB drawer, so markers do not shift the text.
                            textSize = g.MeasureString(this.ExpandTabs(text_c), font, Point.Empty, stringFormat);
                            widthValue = widthValue + textSize.Width;
                            charCount++;
                        }
                    }
                    else
                    {
                        // In a remark, text, bracket glyphs and delimiters are drawn in
                        // SelectionColor2. Bracket boxing still applies, so the caret can match
                        // brackets inside a remark.
                        lineValue = stringLines[n];
                        // Remark tokens are still split on delimiters, so blanks inside a remark
                        // get markers. No command lookup and no percent colouring take place.
                        stringArray = lineValue.Split(separator);
                        for (o = 0; o < stringArray.Length; o++)
                        {
                            if (stringArray[o] != "")
                            {
                                text_c = stringArray[o];
                                // Remark text is drawn with the plain font in SelectionColor2,
                                // even for words that IsBatchCommand would accept.
                                g.DrawString(text_c, font, new SolidBrush(this.SelectionColor2), (float)((int)widthValue), (float)top, stringFormat);
                                textSize = g.MeasureString(text_c, font, Point.Empty, stringFormat);
                                widthValue = widthValue + textSize.Width;
                                charCount = charCount + stringArray[o].Length;
                            }
                            // This ends the walk once the remark token is consumed, before
                            // Substring could read past its end.
                            if (charCount >= lineValue.Length)
                            {
                                break;
                            }
                            text_c = lineValue.Substring(charCount, 1);
                            if (text_c == "\u3000")
                            {
                                // Inside a remark the full-width space marker uses
                                // spaceMarkerColor, not IdeographicSpaceColor.
                                g.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.spaceMarkerColor), (float)((int)widthValue), (float)top, stringFormat);
                            }
                            else if (text_c == "\t")
                            {
                                using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
                                    g.DrawString(this.tabMarker, tf, tb, (float)((int)widthValue), (float)(top + (this.document.LabelHeight - fontKW.Height) / 2), stringFormat);
                            }
                            else if (text_c == " ")
                            {
                                // Inside a remark the space marker uses tabMarkerColor, not
                                // spaceMarkerColor.
                                g.DrawString(this.spaceMarker, font, new SolidBrush(this.tabMarkerColor), (float)((int)widthValue), (float)(top - this.document.LabelHeight / 4), stringFormat);
                            }
                            else
                            {
                                if (text_c == "(" || text_c == "{" || text_c == "[" || text_c == "<")
                                {
                                    if (the_line == this.caretLine)
                                    {
                                        startLen = 0;
                                        // The token index p is reused here. The code path and the
                                        // remark path never run for the same token.
                                        for (p = 0; p < n; p++)
                                        {
                                            startLen = startLen + stringLines[p].Length;
                                        }
                                        if (startLen + charCount == this.caretColumn)
                                        {
                                            g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            // A bracket at the caret inside a remark starts the
                                            // same forward search and overwrites the same
                                            // openBracket fields.
                                            this.FindMatchingForward(text_c, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
                                        }
                                    }
                                    if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
                                    {
                                        keyLen = 0;
                                        for (q = 0; q < n; q++)
                                        {
                                            keyLen = keyLen + stringLines[q].Length;
                                        }
                                        if (keyLen + charCount == this.closeBracketLine && the_line == this.closeBracketColumn)
                                        {
                                            try
                                            {
                                                if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
                                                {
                                                    g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                    g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    // After any box, an opening bracket in a remark is drawn in
                                    // SelectionColor2 like the rest of the remark.
                                    g.DrawString(text_c, font, new SolidBrush(this.SelectionColor2), (float)((int)widthValue), (float)top, stringFormat);
                                }
                                else if (text_c == ")" || text_c == "}" || text_c == "]" || text_c == ">")
                                {
                                    if (the_line == this.caretLine)
                                    {
                                        iii = 0;
                                        for (t = 0; t < n; t++)
                                        {
                                            iii = iii + stringLines[t].Length;
                                        }
                                        if (iii + charCount == this.caretColumn)
                                        {
                                            g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                            // A closing bracket at the caret inside a remark
                                            // updates the closeBracket fields in the same way as
                                            // in code.
                                            this.FindMatchingBackward(text_c, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                                        }
                                    }
                                    if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
                                    {
                                        leftLen = 0;
                                        for (u = 0; u < n; u++)
                                        {
                                            leftLen = leftLen + stringLines[u].Length;
                                        }
                                        if (leftLen + charCount == this.openBracketLine && the_line == this.openBracketColumn)
                                        {
                                            try
                                            {
                                                if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
                                                {
                                                    g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                    g.DrawRectangle(new Pen(this.bracketBorderColor), (int)widthValue, top, this.MeasureTextWidth(text_c, 0), this.document.Font.Height);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    g.DrawString(text_c, font, new SolidBrush(this.SelectionColor2), (float)((int)widthValue), (float)top, stringFormat);
                                }
                                else
                                {
                                    // Any other delimiter in a remark, a percent sign included,
                                    // falls through to here and is drawn in SelectionColor2.
                                    g.DrawString(text_c, font, new SolidBrush(this.SelectionColor2), (float)((int)widthValue), (float)top, stringFormat);
                                }
                            }
                            // The advance is measured exactly as in the code path, so text drawn
                            // after a remark marker stays aligned.
                            textSize = g.MeasureString(this.ExpandTabs(text_c), font, Point.Empty, stringFormat);
                            widthValue = widthValue + textSize.Width;
                            charCount++;
                        }
                    }
                }
                // The dispose sits inside the non-empty block, where fontKW is created, so an
                // empty batch line neither creates nor disposes it.
                fontKW.Dispose();
            }
            Font font2;
            // As in DrawVbLine, only the line equal to document.LineCount gets
            // CurrentLineMarker. It is placed 3 pixels past GetTextWidth and centred in
            // LabelHeight.
            if (the_line != this.document.LineCount)
            {
                // Example: a 10-point document font gives a 6-point italic font for
                // OtherLineMarker here, and an 8-point regular font for CurrentLineMarker on the
                // last line.
                using (font2 = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                using (SolidBrush mb = new SolidBrush(this.OtherLineMarkerColor))
                    g.DrawString(this.OtherLineMarker, font2, mb, (float)(this.GetTextWidth(strValue, the_line) + 3), (float)(top + (this.document.LabelHeight - font2.Height) / 2), stringFormat);
            }
            else
            {
                // font3 is disposed by its using statement as soon as the last-line marker is
                // drawn.
                using (Font font3 = new Font(this.document.Font.Name, this.document.Font.Size - 2f))
                using (SolidBrush mb = new SolidBrush(this.CurrentLineMarkerColor))
                    g.DrawString(this.CurrentLineMarker, font3, mb, (float)(this.GetTextWidth(strValue, the_line) + 3), (float)(top + (this.document.LabelHeight - font3.Height) / 2), stringFormat);
            }
        }
	}
}
