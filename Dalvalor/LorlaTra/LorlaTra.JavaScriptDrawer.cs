/*
 * Paints one line of JavaScript text onto a Graphics surface, colouring each piece by the
 * tokenizer's keyword and object checks and by comment and quote states carried from token to
 * token. DrawJavaScriptLine first decides whether the row starts inside a block comment, using the
 * tokenizer's JsTokenList and the document's earlier lines. It then tokenizes the text and walks
 * the tokens left to right, adding the measured width of every piece to a running x offset.
 * Delimiter characters get visible markers for spaces, tabs and ideographic spaces. Brackets at
 * the caret, or at stored partner positions, get a boxed highlight through FindMatchingForward and
 * FindMatchingBackward, which write shared bracket-position fields. An end-of-line marker follows
 * the text, and it differs on the document's last row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace Dalvalor.LorlaTra
{
    public sealed partial class LorlaTra : System.Windows.Forms.UserControl, ICloneable
    {
        #region System.Drawing
        /// <summary>
        /// Draws the tokens of text for the 1-based line row at vertical position y, starting from
        /// a horizontal offset of zero. Four flags carry state across the tokens of this call: a
        /// block comment (isString), a line comment (isOnewordString), and two quote states
        /// (isChar, isNumber). Each piece is drawn and then measured, and the offset grows by that
        /// width. Drawing and measuring must use the same font and format, or later pieces drift
        /// out of place.
        /// </summary>
        private void DrawJavaScriptLine(Graphics g, Font textFont, Color textColor, string text, int x, int y, int row)
        {
            StringFormat drawFormat = StringFormat.GenericTypographic;
            // MeasureTrailingSpaces makes MeasureString count trailing blanks. Without it, a lone
            // space or a piece ending in spaces would measure near zero, and the text after it
            // would overlap it.
            drawFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            // Running horizontal position in pixels. Every branch below adds the measured width of
            // what it has just drawn.
            float offset_x = 0;

            string tokenWord = "";
            Font operatorFon = null, keyWordFon = null;
            SizeF drawSize = new SizeF();

            // The characters that split each token into pieces. Split removes them, so the loops
            // below recover each one by index and draw it separately.
            char[] delimiter = Defaults.Default.Delimiters.ToCharArray();
            string[] strData = null;

            // At most one of the four states is active at a time, because each is switched on only
            // while the others are off. Any active state keeps later tokens out of keyword
            // colouring.
            bool isString = false;
            bool isOnewordString = false;
            bool isNumber = false;
            // Index into the current token of the next character not yet drawn; reset to zero for
            // every token.
            int number = 0;
            bool isChar = false;

            // An empty line skips tokenizing and drawing but still gets the end-of-line marker
            // below.
            if (text.Length != 0)
            {
                string[] stringtokens = null;
                // Decides whether this row begins inside a block comment by looking back at
                // earlier lines. Row 1 has nothing above it, so it always starts outside.
                if (row != 1)
                {
                    // Start by assuming the row is inside a block comment. Every path below that
                    // finds a reason against it clears the flag again.
                    this.tokenizer.SetJsCaseSensitive(true);
                    if (this.tokenizer.JsTokenList.Count > 0)
                    {
                        int j = 0;
                        // Looks for the first listed row at or beyond this row; entry i-1 is then
                        // taken as the nearest listed row before it.
                        for (int i = 0; i < this.tokenizer.JsTokenList.Count; i++)
                        {
                            j = (int)this.tokenizer.JsTokenList[i];
                            if (j >= row)
                            {
                                // Even the first entry is at or after this row, so no listed row
                                // precedes it and the row starts outside a comment.
                                if (i == 0)
                                {
                                    this.tokenizer.SetJsCaseSensitive(false);
                                    break;
                                }

                                // Searches from the preceding listed row down to the row just
                                // above this one; a block-comment end on any of those lines means
                                // the comment closed earlier. Example: entries 3 and 10, row 7.
                                // Entry 10 is the first at or beyond 7, so rows 3 to 6 are
                                // searched, read as document.Lines[2] to Lines[5] because rows are
                                // 1-based.
                                for (int w = (int)this.tokenizer.JsTokenList[i - 1]; w < row; w++)
                                {
                                    if (document.Lines[w - 1].ToString().IndexOf(this.tokenizer.JsBlockCommentEnd()) != -1)
                                    {
                                        this.tokenizer.SetJsCaseSensitive(false);
                                        break;
                                    }
                                }
                                // Only the first qualifying entry matters, so the scan stops here
                                // whether or not an end marker was found.
                                break;
                            }
                        }
                        // Rows past the last entry are never matched in the loop above, so the
                        // same search runs from the last listed row. With entries 3 and 10 and row
                        // 12, rows 10 and 11 are searched. When row equals the last entry the
                        // range is empty and the earlier result stands.
                        if (row >= (int)this.tokenizer.JsTokenList[this.tokenizer.JsTokenList.Count - 1])
                        {
                            for (int w = (int)this.tokenizer.JsTokenList[this.tokenizer.JsTokenList.Count - 1]; w < row; w++)
                            {
                                if (document.Lines[w - 1].ToString().IndexOf(this.tokenizer.JsBlockCommentEnd()) != -1)
                                {
                                    this.tokenizer.SetJsCaseSensitive(false);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no listed rows, nothing above this row can be taken as an open
                        // comment.
                        this.tokenizer.SetJsCaseSensitive(false);
                    }
                }
                else
                {
                    this.tokenizer.SetJsCaseSensitive(false);
                }

                // Bracket matching below treats the summed lengths of the tokens before token i as
                // that token's starting column in the line.
                stringtokens = this.tokenizer.TokenizeJavaScript(text);

                offset_x = 0;
                bool isBack = false;
                // Carries the block-comment decision into the per-token state, so the row takes
                // the comment colour until a block-end token appears.
                if (this.tokenizer.JsCaseSensitive())
                {
                    isString = true;
                }
                // Two styled variants of the caller's font family and size: operatorFon, in
                // AlternateFontStyle, for IsJsObject words, and keyWordFon, in PlainFontStyle, for
                // keywords. Both are disposed after the token loop.
                operatorFon = new Font(textFont.Name, textFont.Size, AlternateFontStyle);
                keyWordFon = new Font(textFont.Name, textFont.Size, PlainFontStyle);
                // Tokens must be handled strictly left to right, because each marker changes the
                // state that every later token sees.
                for (int i = 0; i < stringtokens.Length; i++)
                {
                    // Comment and quote markers update the state and set isBack. isBack keeps the
                    // marker itself out of the plain-code path, so it is drawn in the comment or
                    // quote colour instead.
                    if (stringtokens[i] == this.tokenizer.JsLineComment())
                    {
                        // A line comment opens only outside every other state, and nothing in this
                        // method closes it, so it colours the rest of the line.
                        if (!isString && !isChar && !isNumber)
                        {
                            isOnewordString = true;
                        }
                        isBack = true;
                    }
                    else if (stringtokens[i] == this.tokenizer.JsBlockCommentStart())
                    {
                        // A block comment opens only outside a line comment and both quote states.
                        if (!isOnewordString && !isChar && !isNumber)
                        {
                            isString = true;
                        }
                        isBack = true;
                    }
                    else if (stringtokens[i] == this.tokenizer.JsBlockCommentEnd())
                    {
                        // Clears the block state unconditionally. Since isString is never set
                        // together with another state, this only ever ends an open block comment.
                        // The end marker is still drawn in the comment colour because isBack is
                        // set.
                        isString = false;
                        isBack = true;
                    }
                    else if (stringtokens[i] == this.tokenizer.JsStringQuote())
                    {
                        // Each JsStringQuote toggles isChar, so the first one opens and the next
                        // closes, unless a comment or the other quote state is active. Example:
                        // tokens x, quote, abc, quote, y. isChar goes true and then false, so abc
                        // and both quotes take QuaternaryTextColor, while x and y take the plain
                        // path.
                        if (!isString && !isOnewordString && !isNumber)
                        {
                            if (!isChar)
                                isChar = true;
                            else
                                isChar = false;
                        }
                        isBack = true;
                    }
                    else if (stringtokens[i] == this.tokenizer.JsCharQuote())
                    {
                        // JsCharQuote toggles isNumber the same way, ignored inside comments or
                        // the other quote state.
                        if (!isString && !isOnewordString && !isChar)
                        {
                            if (!isNumber)
                                isNumber = true;
                            else
                                isNumber = false;
                        }
                        isBack = true;
                    }
                    else
                    {
                        // isBack is recomputed for every token, so only the marker token itself is
                        // kept from the plain path.
                        isBack = false;
                    }
                    number = 0;

                    // Plain code: only a token outside every comment and quote state, and not
                    // itself a marker, is checked against the keyword and object lists.
                    if (!isString && !isOnewordString && !isChar && !isNumber && !isBack)
                    {
                        tokenWord = stringtokens[i];
                        // Split drops the delimiters. The loop draws piece j, then the single
                        // character at index number, which is the delimiter that ended piece j.
                        // Example with a space delimiter: "a b" splits into "a" and "b". Drawing
                        // "a" sets number to 1, the space at index 1 gets a marker and number
                        // becomes 2, then "b" brings number to 3 and the loop stops.
                        strData = tokenWord.Split(delimiter);
                        for (int j = 0; j < strData.Length; j++)
                        {
                            // Consecutive delimiters produce empty pieces that draw nothing. For
                            // "a  b" the pieces are "a", "" and "b"; the empty piece leaves number
                            // at 2, pointing at the second space.
                            if (strData[j] != "")
                            {
                                tokenWord = strData[j];
                                // Keywords win over objects when a word passes both checks.
                                if (this.tokenizer.IsJsKeyword(tokenWord))
                                {
                                    g.DrawString(tokenWord, keyWordFon,
                                                 new SolidBrush(PrimaryTextColor),
                                                 (int)offset_x, y, drawFormat);
                                    drawSize = g.MeasureString(tokenWord, keyWordFon, Point.Empty, drawFormat);//计算文本不带格式长度
                                }
                                else if (this.tokenizer.IsJsObject(tokenWord))
                                {
                                    g.DrawString(tokenWord, operatorFon,
                                                 new SolidBrush(SecondaryTextColor2),
                                                 (int)offset_x, y, drawFormat);
                                    drawSize = g.MeasureString(tokenWord, operatorFon, Point.Empty, drawFormat);
                                }
                                else
                                {
                                    // Any other word uses the caller's font and colour.
                                    g.DrawString(tokenWord, textFont,
                                                 new SolidBrush(textColor),
                                                 (int)offset_x, y, drawFormat);
                                    drawSize = g.MeasureString(tokenWord, textFont, Point.Empty, drawFormat);//计算文本不带格式长度
                                }
                                // The word's width is added before its delimiter is handled, so
                                // the delimiter lands just after the word.
                                offset_x += drawSize.Width;
                                // number counts characters, not pixels; it stays in step with the
                                // token string while offset_x tracks pixels.
                                number += strData[j].Length;
                            }
                            // Stops once the whole token is consumed. A token ending in a word has
                            // no trailing delimiter left to draw.
                            if (number >= stringtokens[i].Length)
                            {
                                break;
                            }
                            // tokenWord now holds one delimiter character. Whichever branch draws
                            // it, the advance below uses this character's width, not the width of
                            // any marker glyph.
                            tokenWord = stringtokens[i].Substring(number, 1);
                            // A full-width ideographic space is shown by a marker glyph in its own
                            // colour.
                            if (tokenWord == "　")
                            {
                                g.DrawString(this.ideographicSpaceMarker, textFont,
                                                 new SolidBrush(IdeographicSpaceColor),
                                                 (int)offset_x, y, drawFormat);
                            }
                            else if (tokenWord == "\t")
                            {
                                // The tab marker uses an italic font 4 points smaller than the
                                // document font and is centred with keyWordFon's height against
                                // LabelHeight. Font rejects a size of zero or less, so this needs
                                // a document font above 4 points.
                                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    g.DrawString(this.tabMarker, tf, tb,
                                                     (int)offset_x, y + ((document.LabelHeight - keyWordFon.Height) / 2), drawFormat);
                            }
                            else if (tokenWord == " ")
                            {
                                // The space marker is drawn a quarter of the label height above y.
                                g.DrawString(this.spaceMarker, textFont,
                                                 new SolidBrush(spaceMarkerColor),
                                                 (int)offset_x, y - document.LabelHeight / 4, drawFormat);
                            }
                            else if (tokenWord == "(" || tokenWord == "{" || tokenWord == "[" || tokenWord == "<")
                            {
                                // Opening bracket under the caret: this character's column, the
                                // length of the earlier tokens plus number, must equal caretColumn
                                // on the caret's row.
                                if (row == caretLine)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == caretColumn)
                                    {
                                        // The fill goes first and the glyph is drawn last, so the
                                        // bracket stays visible over the box. The box is one
                                        // measured character wide and one document font line high.
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        // FindMatchingForward writes openBracketLine and
                                        // openBracketColumn. These fields outlive this call and
                                        // are read by the partner tests here and in later paints.
                                        this.FindMatchingForward(tokenWord, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                // Partner highlight: openBracketLine must equal caretColumn and
                                // openBracketColumn must equal caretLine. Then this character's
                                // column must equal closeBracketLine and row must equal
                                // closeBracketColumn, all values left by earlier FindMatching
                                // calls.
                                if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == closeBracketLine && row == closeBracketColumn)
                                    {
                                        // Substring throws ArgumentOutOfRangeException when
                                        // caretColumn is at or past the end of the caret's line,
                                        // for example with the caret after the last character. The
                                        // empty catch then just skips the partner box.
                                        try
                                        {
                                            // The partner box is drawn only when the character at
                                            // the caret is a closing bracket.
                                            if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")")
                                               || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}")
                                               || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]")
                                               || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"))
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // The bracket itself is drawn in the line's text colour, after any
                                // highlight.
                                g.DrawString(tokenWord, textFont,
                                             new SolidBrush(textColor),
                                             (int)offset_x, y, drawFormat);
                            }
                            else if (tokenWord == ")" || tokenWord == "}" || tokenWord == "]" || tokenWord == ">")
                            {
                                // Closing bracket under the caret: same column test, but
                                // FindMatchingBackward fills closeBracketLine and
                                // closeBracketColumn.
                                if (row == caretLine)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        this.FindMatchingBackward(tokenWord, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                // Mirror of the partner test: the close fields are compared with
                                // the caret, the open fields with this character, and the
                                // character at the caret must be an opening bracket.
                                if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == openBracketLine && row == openBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
                                                document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
                                                document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
                                                document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                g.DrawString(tokenWord, textFont,
                                             new SolidBrush(textColor),
                                             (int)offset_x, y, drawFormat);
                            }
                            else
                            {
                                // Any other delimiter is drawn as itself.
                                g.DrawString(tokenWord, textFont,
                                             new SolidBrush(textColor),
                                             (int)offset_x, y, drawFormat);
                            }
                            // ExpandTabs is applied before measuring, so a tab advances by its
                            // expanded width; other characters measure as themselves.
                            drawSize = g.MeasureString(this.ExpandTabs(tokenWord), textFont, Point.Empty, drawFormat);//计算文本不带格式长度
                            offset_x += drawSize.Width;
                            // Steps past the delimiter just drawn, so the next piece starts at the
                            // right index.
                            number++;
                        }
                    }
                    else if (!isChar && stringtokens[i] != this.tokenizer.JsStringQuote() && !isNumber && stringtokens[i] != this.tokenizer.JsCharQuote())
                    {
                        string strtext = stringtokens[i];
                        // The same split-and-delimiter walk as the plain path, without keyword
                        // lookup, with every word in TertiaryTextColor2.
                        strData = strtext.Split(delimiter);

                        for (int j = 0; j < strData.Length; j++)
                        {
                            if (strData[j] != "")
                            {
                                tokenWord = strData[j];
                                g.DrawString(tokenWord, textFont,
                                             new SolidBrush(TertiaryTextColor2),
                                             (int)offset_x, y, drawFormat);
                                drawSize = g.MeasureString(tokenWord, textFont, Point.Empty, drawFormat);//计算文本不带格式长度
                                offset_x += drawSize.Width;
                                number += strData[j].Length;
                            }
                            // Stops once the whole token is drawn.
                            if (number >= strtext.Length)
                            {
                                break;
                            }
                            tokenWord = strtext.Substring(number, 1);
                            // Whitespace markers still appear inside comments, in their usual
                            // colours.
                            if (tokenWord == "　")
                            {
                                g.DrawString(this.ideographicSpaceMarker, textFont,
                                                 new SolidBrush(IdeographicSpaceColor),
                                                 (int)offset_x, y, drawFormat);
                            }
                            else if (tokenWord == "\t")
                            {
                                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    g.DrawString(this.tabMarker, tf, tb,
                                                     (int)offset_x, y + ((document.LabelHeight - keyWordFon.Height) / 2), drawFormat);
                            }
                            else if (tokenWord == " ")
                            {
                                g.DrawString(this.spaceMarker, textFont,
                                                 new SolidBrush(spaceMarkerColor),
                                                 (int)offset_x, y - document.LabelHeight / 4, drawFormat);
                            }
                            else if (tokenWord == "(" || tokenWord == "{" || tokenWord == "[" || tokenWord == "<")
                            {
                                // Bracket highlighting works the same inside comments; only the
                                // colour of the bracket text differs.
                                if (row == caretLine)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        this.FindMatchingForward(tokenWord, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == closeBracketLine && row == closeBracketColumn)
                                    {
                                        try
                                        {
                                            if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")")
                                               || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}")
                                               || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]")
                                               || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"))
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                g.DrawString(tokenWord, textFont,
                                             new SolidBrush(TertiaryTextColor2),
                                             (int)offset_x, y, drawFormat);
                            }
                            else if (tokenWord == ")" || tokenWord == "}" || tokenWord == "]" || tokenWord == ">")
                            {
                                // Closing brackets in comments also call FindMatchingBackward when
                                // under the caret.
                                if (row == caretLine)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        this.FindMatchingBackward(tokenWord, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == openBracketLine && row == openBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
                                                document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
                                                document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
                                                document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                g.DrawString(tokenWord, textFont,
                                             new SolidBrush(TertiaryTextColor2),
                                             (int)offset_x, y, drawFormat);
                            }
                            else
                            {
                                g.DrawString(tokenWord, textFont,
                                             new SolidBrush(TertiaryTextColor2),
                                             (int)offset_x, y, drawFormat);
                            }
                            // The delimiter advances the offset exactly as in the plain path.
                            drawSize = g.MeasureString(this.ExpandTabs(tokenWord), textFont, Point.Empty, drawFormat);//计算文本不带格式长度
                            offset_x += drawSize.Width;
                            number++;
                        }
                    }
                    else
                    {
                        // Quote path: every quote marker token, and every token while isChar or
                        // isNumber is set, drawn in QuaternaryTextColor.
                        string strtext = stringtokens[i];
                        strData = strtext.Split(delimiter);

                        for (int j = 0; j < strData.Length; j++)
                        {
                            if (strData[j] != "")
                            {
                                tokenWord = strData[j];
                                g.DrawString(tokenWord, textFont,
                                             new SolidBrush(QuaternaryTextColor),
                                             (int)offset_x, y, drawFormat);
                                drawSize = g.MeasureString(tokenWord, textFont, Point.Empty, drawFormat);//计算文本不带格式长度
                                offset_x += drawSize.Width;
                                number += strData[j].Length;
                            }
                            // Stops once the quoted token is fully drawn.
                            if (number >= strtext.Length)
                            {
                                break;
                            }
                            tokenWord = strtext.Substring(number, 1);
                            // Whitespace markers appear inside quoted text too.
                            if (tokenWord == "　")
                            {
                                g.DrawString(this.ideographicSpaceMarker, textFont,
                                                 new SolidBrush(IdeographicSpaceColor),
                                                 (int)offset_x, y, drawFormat);
                            }
                            else if (tokenWord == "\t")
                            {
                                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    g.DrawString(this.tabMarker, tf, tb,
                                                     (int)offset_x, y + ((document.LabelHeight - keyWordFon.Height) / 2), drawFormat);
                            }
                            else if (tokenWord == " ")
                            {
                                g.DrawString(this.spaceMarker, textFont,
                                                 new SolidBrush(spaceMarkerColor),
                                                 (int)offset_x, y - document.LabelHeight / 4, drawFormat);
                            }
                            else if (tokenWord == "(" || tokenWord == "{" || tokenWord == "[" || tokenWord == "<")
                            {
                                // Brackets inside quoted text still take part in caret
                                // highlighting.
                                if (row == caretLine)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        this.FindMatchingForward(tokenWord, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == closeBracketLine && row == closeBracketColumn)
                                    {
                                        try
                                        {
                                            if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")")
                                               || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}")
                                               || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]")
                                               || (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"))
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                g.DrawString(tokenWord, textFont,
                                             new SolidBrush(QuaternaryTextColor),
                                             (int)offset_x, y, drawFormat);
                            }
                            else if (tokenWord == ")" || tokenWord == "}" || tokenWord == "]" || tokenWord == ">")
                            {
                                // Closing brackets inside quoted text update closeBracketLine and
                                // closeBracketColumn when under the caret.
                                if (row == caretLine)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                        this.FindMatchingBackward(tokenWord, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                {
                                    int positon = 0;
                                    for (int w = 0; w < i; w++)
                                    {
                                        positon += stringtokens[w].Length;
                                    }
                                    if ((positon + number) == openBracketLine && row == openBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
                                                document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
                                                document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
                                                document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)offset_x, y, this.MeasureTextWidth(tokenWord, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                g.DrawString(tokenWord, textFont,
                                             new SolidBrush(QuaternaryTextColor),
                                             (int)offset_x, y, drawFormat);
                            }
                            else
                            {
                                g.DrawString(tokenWord, textFont,
                                             new SolidBrush(QuaternaryTextColor),
                                             (int)offset_x, y, drawFormat);
                            }
                            // The same width advance as the other paths, so later pieces stay
                            // aligned.
                            drawSize = g.MeasureString(this.ExpandTabs(tokenWord), textFont, Point.Empty, drawFormat);//计算文本不带格式长度
                            offset_x += drawSize.Width;
                            number++;
                        }
                    }
                }
                // The fonts made for this call are disposed here. They exist only when the line
                // had text, which is why this sits inside the length check.
                operatorFon.Dispose();
                keyWordFon.Dispose();
            }
            // The end-of-line marker is drawn whether or not the line has text, at 3 pixels past
            // GetTextWidth(text, row) rather than at offset_x.
            if (row != document.LineCount)
            {
                // Every row but the document's last gets OtherLineMarker, in an italic font 4
                // points smaller, centred in LabelHeight by this font's own height.
                using (Font tabFont = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
                    g.DrawString(this.OtherLineMarker, tabFont, mb,
                                 this.GetTextWidth(text, row) + 3,
                                 y + ((document.LabelHeight - tabFont.Height) / 2), drawFormat);
            }
            else
            {
                // The last row gets CurrentLineMarker, in a non-italic font only 2 points smaller,
                // in CurrentLineMarkerColor.
                using (Font tabFont = new Font(document.Font.Name, document.Font.Size - 2))
                using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
                    g.DrawString(this.CurrentLineMarker, tabFont, mb,
                                  this.GetTextWidth(text, row) + 3,
                                  y + ((document.LabelHeight - tabFont.Height) / 2), drawFormat);
            }
        }
        #endregion
    }
}
