/*
 * Paints one line of C++ source onto a Graphics surface with syntax colouring, visible markers for
 * spaces, tabs and ideographic spaces, caret bracket highlighting and an end-of-line marker. It
 * first decides whether the line begins inside a block comment by checking the tokenizer's
 * CppTokenList against earlier document lines, stores that answer through SetCppCaseSensitive and
 * reads it back through CppCaseSensitive. It then tokenizes the line with TokenizeCpp and walks
 * the tokens. Four state flags track block comment, line comment, string and character literal,
 * and they choose among three drawing branches. Each token is split on the configured delimiters,
 * and its pieces and delimiter characters are drawn left to right at a float pen position that
 * grows by measured widths. Bracket highlighting reads the caret fields and writes the open and
 * close bracket fields through FindMatchingForward and FindMatchingBackward, so later calls see
 * those results.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Dalvalor.LorlaTra
{
    public sealed partial class LorlaTra : UserControl, ICloneable
    {
        /// <summary>
        /// g is the drawing surface, font the base font, color the default colour for code, line
        /// the text, y the top of the row, and lineNumber the one-based line index used both for
        /// document lookups and for caret comparison.
        /// </summary>
        private void DrawCppLine(Graphics g, Font font, Color color, string line, int x, int y, int lineNumber)
        {
            // Typographic format with MeasureTrailingSpaces, so measured widths carry no extra
            // padding and include trailing spaces; the summed widths of the pieces then line up
            // with the text as drawn.
            StringFormat stringFormat = StringFormat.GenericTypographic;
            stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            // Running horizontal pen position in pixels. It starts at zero, grows by each measured
            // width, and is truncated to int only at each draw call, so rounding does not
            // accumulate across pieces.
            float num = 0f;
            string text = "";
            Font font2 = null;
            Font font3 = null;
            Font font4 = null;
            SizeF sizeF = new SizeF(0f, 0f);
            // Each character of the configured Delimiters string acts as its own split character.
            string delimiters = Defaults.Default.Delimiters;
            char[] separator = delimiters.ToCharArray();
            string[] array = null;
            string[] array2 = null;
            // Character offset within the current token. After a piece it points at the delimiter
            // that follows, and after a delimiter it points at the next piece.
            int num2 = 0;
            string text2 = "";
            string text3 = "";
            // flag means inside a block comment, flag2 inside a string literal, flag3 inside a
            // character literal, and flag4 after a line comment marker. Each is set or toggled
            // only while none of the others is active, except that the block comment end marker
            // clears flag unconditionally.
            bool flag = false;
            bool flag2 = false;
            bool flag3 = false;
            bool flag4 = false;
            // An empty line skips tokenizing and drawing; only the end-of-line marker is drawn for
            // it.
            if (line.Length != 0)
            {
                // The first line (lineNumber 1) cannot continue a comment from above. For later
                // lines the state is set to true first, then cleared when no recorded entry
                // precedes the line or when an intervening line contains the block comment end.
                if (lineNumber != 1)
                {
                    this.tokenizer.SetCppCaseSensitive(true);
                    if (this.tokenizer.CppTokenList.Count > 0)
                    {
                        for (int i = 0; i < this.tokenizer.CppTokenList.Count; i++)
                        {
                            // Entries are stored as objects and compared as one-based line
                            // numbers; the scan stops at the first entry at or beyond the line
                            // being drawn.
                            int num3 = (int)this.tokenizer.CppTokenList[i];
                            if (num3 >= lineNumber)
                            {
                                // No recorded entry lies before this line, so nothing can carry
                                // into it.
                                if (i == 0)
                                {
                                    this.tokenizer.SetCppCaseSensitive(false);
                                    break;
                                }
                                for (int j = (int)this.tokenizer.CppTokenList[i - 1]; j < lineNumber; j++)
                                {
                                    if (this.document.Lines[j - 1].ToString().IndexOf(this.tokenizer.CppBlockCommentEnd()) != -1)
                                    {
                                        this.tokenizer.SetCppCaseSensitive(false);
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        if (lineNumber >= (int)this.tokenizer.CppTokenList[this.tokenizer.CppTokenList.Count - 1])
                        {
                            for (int k = (int)this.tokenizer.CppTokenList[this.tokenizer.CppTokenList.Count - 1]; k < lineNumber; k++)
                            {
                                if (this.document.Lines[k - 1].ToString().IndexOf(this.tokenizer.CppBlockCommentEnd()) != -1)
                                {
                                    this.tokenizer.SetCppCaseSensitive(false);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No entries are recorded, so the line cannot start inside a comment.
                        this.tokenizer.SetCppCaseSensitive(false);
                    }
                }
                else
                {
                    this.tokenizer.SetCppCaseSensitive(false);
                }
                // The offset sums used for bracket highlighting below treat the lengths of these
                // tokens as running character offsets in the line.
                array2 = this.tokenizer.TokenizeCpp(line);
                num = 0f;
                // Marks that the current token is itself a comment or quote marker, which keeps
                // markers out of the code branch.
                bool flag5 = false;
                // Carries the state computed above: a line that opens inside a block comment
                // starts with flag set.
                if (this.tokenizer.CppCaseSensitive())
                {
                    flag = true;
                }
                // Three derived fonts share the caller's face and size but apply the
                // boldFontStyle, emphasisFontStyle and commentFontStyle fields. They are created
                // on each call and disposed at the end of the non-empty path.
                font2 = new Font(font.Name, font.Size, this.boldFontStyle);
                font3 = new Font(font.Name, font.Size, this.emphasisFontStyle);
                font4 = new Font(font.Name, font.Size, this.commentFontStyle);
                for (int l = 0; l < array2.Length; l++)
                {
                    // A line comment marker starts comment state only outside block comments and
                    // literals. Nothing clears flag4 later in the method, so the rest of the line
                    // stays in comment state.
                    if (array2[l] == this.tokenizer.CppLineComment())
                    {
                        if (!flag && !flag2 && !flag3)
                        {
                            flag4 = true;
                        }
                        flag5 = true;
                    }
                    else if (array2[l] == this.tokenizer.CppBlockCommentStart())
                    {
                        // A block comment start is ignored inside a line comment or a literal, so
                        // such a marker inside a string does not open a comment.
                        if (!flag4 && !flag2 && !flag3)
                        {
                            flag = true;
                        }
                        flag5 = true;
                    }
                    else if (array2[l] == this.tokenizer.CppBlockCommentEnd())
                    {
                        // The end marker clears block comment state whatever the other flags are.
                        flag = false;
                        flag5 = true;
                    }
                    else if (array2[l] == this.tokenizer.CppStringQuote())
                    {
                        // A string quote toggles string state only outside comments and character
                        // literals.
                        if (!flag && !flag4 && !flag3)
                        {
                            flag2 = (!flag2);
                        }
                        flag5 = true;
                    }
                    else if (array2[l] == this.tokenizer.CppCharQuote())
                    {
                        // A character quote toggles character state only outside comments and
                        // string literals.
                        if (!flag && !flag4 && !flag2)
                        {
                            flag3 = (!flag3);
                        }
                        flag5 = true;
                    }
                    else
                    {
                        flag5 = false;
                    }
                    // Offsets restart for every token.
                    num2 = 0;
                    // Code branch, reached only for ordinary tokens outside every comment and
                    // literal.
                    if (!flag && !flag4 && !flag2 && !flag3 && !flag5)
                    {
                        int num4 = 0;
                        text2 = array2[l];
                        // Split yields the pieces between delimiter characters, so after piece m
                        // the character at num2 is the delimiter that separated it from piece m +
                        // 1. Example, if '(' and ')' are delimiters: 'f(x)' splits into 'f', 'x'
                        // and ''. 'f' ends at offset 1, where '(' is drawn; 'x' ends at 3, where
                        // ')' is drawn; the empty last piece reaches offset 4 and the loop stops.
                        array = text2.Split(separator);
                        for (int m = 0; m < array.Length; m++)
                        {
                            // Empty pieces come from adjacent delimiters or from a delimiter at
                            // either end of the token. They draw nothing, but the delimiter after
                            // them is still drawn.
                            if (array[m] != "")
                            {
                                text = array[m];
                                // A preprocessor word gets the comment font and colour only when
                                // the character before it in the token is '#'. Otherwise it falls
                                // back to keyword or plain styling.
                                if (this.tokenizer.IsCppPreprocessor(text))
                                {
                                    // num2 is the piece's start offset here, so num2 - 1 is the
                                    // character before it; at offset 0 the value is clamped and
                                    // the piece's own first character is checked. Example: if '#'
                                    // is a delimiter, '#define' splits into '' and 'define', and
                                    // 'define' starts at offset 1 with '#' before it.
                                    num4 = num2 - 1;
                                    if (num4 < 0)
                                    {
                                        num4 = 0;
                                    }
                                    // A directive word after '#' is drawn in the comment font and
                                    // commentTokenColor.
                                    if (text2.Substring(num4, 1) == "#")
                                    {
                                        g.DrawString(text, font4, new SolidBrush(this.commentTokenColor), (int)num, (float)y, stringFormat);
                                        // Width is measured in the same font used for drawing, so
                                        // the pen advances by exactly what was drawn.
                                        sizeF = g.MeasureString(text, font4, Point.Empty, stringFormat);
                                    }
                                    else if (this.tokenizer.IsCppKeyword(text))
                                    {
                                        g.DrawString(text, font2, new SolidBrush(this.boldTokenColor), (int)num, (float)y, stringFormat);
                                        sizeF = g.MeasureString(text, font2, Point.Empty, stringFormat);
                                    }
                                    else
                                    {
                                        g.DrawString(text, font, new SolidBrush(color), (int)num, (float)y, stringFormat);
                                        sizeF = g.MeasureString(text, font, Point.Empty, stringFormat);
                                    }
                                }
                                else if (this.tokenizer.IsCppKeyword(text))
                                {
                                    // Keywords use the bold font and boldTokenColor;
                                    // IsCppMsKeyword words use the emphasis font and
                                    // emphasisTokenColor; everything else uses the caller's font
                                    // and colour.
                                    g.DrawString(text, font2, new SolidBrush(this.boldTokenColor), (int)num, (float)y, stringFormat);
                                    sizeF = g.MeasureString(text, font2, Point.Empty, stringFormat);
                                }
                                else if (this.tokenizer.IsCppMsKeyword(text))
                                {
                                    g.DrawString(text, font3, new SolidBrush(this.emphasisTokenColor), (int)num, (float)y, stringFormat);
                                    sizeF = g.MeasureString(text, font3, Point.Empty, stringFormat);
                                }
                                else
                                {
                                    g.DrawString(text, font, new SolidBrush(color), (int)num, (float)y, stringFormat);
                                    sizeF = g.MeasureString(text, font, Point.Empty, stringFormat);
                                }
                                // Advances the pen by the drawn width and the offset by the piece
                                // length.
                                num += sizeF.Width;
                                num2 += array[m].Length;
                            }
                            // Stops once the offset reaches the token end, because the last piece
                            // has no delimiter after it.
                            if (num2 >= text2.Length)
                            {
                                break;
                            }
                            // The single character at num2 is the delimiter that follows the
                            // piece.
                            text = text2.Substring(num2, 1);
                            // Whitespace delimiters are drawn as visible markers instead of their
                            // own glyph; the full-width ideographic space gets
                            // ideographicSpaceMarker.
                            if (text == "　")
                            {
                                g.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (int)num, (float)y, stringFormat);
                            }
                            else if (text == "\t")
                            {
                                // The tab marker uses a smaller italic font that is disposed after
                                // drawing. It is lowered by half the difference between
                                // LabelHeight and the bold font's height, using integer division.
                                using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
                                    g.DrawString(this.tabMarker, tf, tb, (int)num, (float)(y + (this.document.LabelHeight - font2.Height) / 2), stringFormat);
                            }
                            else if (text == " ")
                            {
                                // The space marker is raised by a quarter of LabelHeight, using
                                // integer division.
                                g.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (int)num, (float)(y - this.document.LabelHeight / 4), stringFormat);
                            }
                            else if (text == "#")
                            {
                                // A '#' delimiter is styled as a directive when the piece after it
                                // is a preprocessor word.
                                try
                                {
                                    if (this.tokenizer.IsCppPreprocessor(array[m + 1]))
                                    {
                                        g.DrawString("#", font4, new SolidBrush(this.commentTokenColor), (int)num, (float)y, stringFormat);
                                    }
                                    else
                                    {
                                        // Otherwise '#' is drawn in the caller's colour.
                                        g.DrawString("#", font, new SolidBrush(color), (int)num, (float)y, stringFormat);
                                    }
                                }
                                catch (Exception)
                                {
                                    // Draws '#' plainly if the lookup throws.
                                    g.DrawString("#", font, new SolidBrush(color), (int)num, (float)y, stringFormat);
                                }
                            }
                            else if (text == "(" || text == "{" || text == "[" || text == "<")
                            {
                                // An opening bracket on the caret line is highlighted when its
                                // character offset in the whole line equals caretColumn.
                                if (lineNumber == this.caretLine)
                                {
                                    // Offset in the line equals the lengths of all earlier tokens
                                    // plus num2. Example: if TokenizeCpp returns 'if', ' ' and
                                    // '(x)' and the caret is at 3, the earlier lengths give 2 + 1
                                    // = 3, num2 is 0 at the '(', the sum is 3, and the bracket is
                                    // highlighted.
                                    int num5 = 0;
                                    for (int n = 0; n < l; n++)
                                    {
                                        num5 += array2[n].Length;
                                    }
                                    if (num5 + num2 == this.caretColumn)
                                    {
                                        // Fill and border are drawn before the glyph, so the
                                        // bracket stays visible on top of the fill. The width
                                        // comes from MeasureTextWidth and the height from the
                                        // document font.
                                        g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        // The match position from FindMatchingForward is written
                                        // into the openBracketLine and openBracketColumn fields,
                                        // which persist into later calls.
                                        this.FindMatchingForward(text, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
                                    }
                                }
                                // Compares caretColumn with openBracketLine and caretLine with
                                // openBracketColumn, then this character's offset with
                                // closeBracketLine and lineNumber with closeBracketColumn. Only
                                // when all of these match, and the character at the caret is a
                                // closing bracket, is this bracket highlighted as well.
                                if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
                                {
                                    int num6 = 0;
                                    for (int num7 = 0; num7 < l; num7++)
                                    {
                                        num6 += array2[num7].Length;
                                    }
                                    if (num6 + num2 == this.closeBracketLine && lineNumber == this.closeBracketColumn)
                                    {
                                        try
                                        {
                                            // Substring throws when caretColumn is at or past the
                                            // end of the caret line, and the empty catch then
                                            // skips the highlight.
                                            if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
                                            {
                                                g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                                g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // The glyph is drawn last, over any highlight.
                                g.DrawString(text, font, new SolidBrush(color), (int)num, (float)y, stringFormat);
                            }
                            else if (text == ")" || text == "}" || text == "]" || text == ">")
                            {
                                // Closing brackets follow the opening case, but search with
                                // FindMatchingBackward.
                                if (lineNumber == this.caretLine)
                                {
                                    int num8 = 0;
                                    for (int num9 = 0; num9 < l; num9++)
                                    {
                                        num8 += array2[num9].Length;
                                    }
                                    if (num8 + num2 == this.caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        // The match from FindMatchingBackward is stored in
                                        // closeBracketLine and closeBracketColumn for the pairing
                                        // check on later characters and calls.
                                        this.FindMatchingBackward(text, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                                    }
                                }
                                if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
                                {
                                    int num10 = 0;
                                    for (int num11 = 0; num11 < l; num11++)
                                    {
                                        num10 += array2[num11].Length;
                                    }
                                    // The mirror of the pairing check above, with the open and
                                    // close fields swapped and an opening bracket required at the
                                    // caret.
                                    if (num10 + num2 == this.openBracketLine && lineNumber == this.openBracketColumn)
                                    {
                                        try
                                        {
                                            if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
                                            {
                                                g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                                g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                g.DrawString(text, font, new SolidBrush(color), (int)num, (float)y, stringFormat);
                            }
                            else
                            {
                                g.DrawString(text, font, new SolidBrush(color), (int)num, (float)y, stringFormat);
                            }
                            // The advance is measured on ExpandTabs(text) and not on the marker
                            // drawn, so whitespace markers do not set the spacing of the following
                            // text.
                            sizeF = g.MeasureString(this.ExpandTabs(text), font, Point.Empty, stringFormat);
                            num += sizeF.Width;
                            // Steps past the one-character delimiter.
                            num2++;
                        }
                    }
                    else if (!flag2 && array2[l] != this.tokenizer.CppStringQuote() && !flag3 && array2[l] != this.tokenizer.CppCharQuote())
                    {
                        // Comment branch, covering block or line comment text and the comment
                        // marker tokens themselves, drawn in plainTokenColor without any keyword
                        // lookup. Quote tokens are excluded even inside a comment, so they fall to
                        // the literal branch.
                        text3 = array2[l];
                        // Splitting, offsets and whitespace markers work as in the code branch.
                        array = text3.Split(separator);
                        for (int num12 = 0; num12 < array.Length; num12++)
                        {
                            if (array[num12] != "")
                            {
                                text = array[num12];
                                g.DrawString(text, font, new SolidBrush(this.plainTokenColor), (int)num, (float)y, stringFormat);
                                // Comment text is measured in the base font, the same font it is
                                // drawn in.
                                sizeF = g.MeasureString(text, font, Point.Empty, stringFormat);
                                num += sizeF.Width;
                                num2 += array[num12].Length;
                            }
                            if (num2 >= text3.Length)
                            {
                                break;
                            }
                            text = text3.Substring(num2, 1);
                            if (text == "　")
                            {
                                g.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (int)num, (float)y, stringFormat);
                            }
                            else if (text == "\t")
                            {
                                using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
                                    g.DrawString(this.tabMarker, tf, tb, (int)num, (float)(y + (this.document.LabelHeight - font2.Height) / 2), stringFormat);
                            }
                            else if (text == " ")
                            {
                                g.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (int)num, (float)(y - this.document.LabelHeight / 4), stringFormat);
                            }
                            else if (text == "(" || text == "{" || text == "[" || text == "<")
                            {
                                // Bracket handling matches the code branch, but the bracket glyph
                                // is drawn in plainTokenColor.
                                if (lineNumber == this.caretLine)
                                {
                                    int num13 = 0;
                                    for (int num14 = 0; num14 < l; num14++)
                                    {
                                        num13 += array2[num14].Length;
                                    }
                                    if (num13 + num2 == this.caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        // Brackets inside comments still update openBracketLine
                                        // and openBracketColumn when the caret sits on them.
                                        this.FindMatchingForward(text, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
                                    }
                                }
                                if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
                                {
                                    int num15 = 0;
                                    for (int num16 = 0; num16 < l; num16++)
                                    {
                                        num15 += array2[num16].Length;
                                    }
                                    if (num15 + num2 == this.closeBracketLine && lineNumber == this.closeBracketColumn)
                                    {
                                        try
                                        {
                                            if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
                                            {
                                                g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                                g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                g.DrawString(text, font, new SolidBrush(this.plainTokenColor), (int)num, (float)y, stringFormat);
                            }
                            else if (text == ")" || text == "}" || text == "]" || text == ">")
                            {
                                if (lineNumber == this.caretLine)
                                {
                                    int num17 = 0;
                                    for (int num18 = 0; num18 < l; num18++)
                                    {
                                        num17 += array2[num18].Length;
                                    }
                                    if (num17 + num2 == this.caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        // Likewise for closing brackets, which update the close
                                        // fields.
                                        this.FindMatchingBackward(text, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                                    }
                                }
                                if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
                                {
                                    int num19 = 0;
                                    for (int num20 = 0; num20 < l; num20++)
                                    {
                                        num19 += array2[num20].Length;
                                    }
                                    if (num19 + num2 == this.openBracketLine && lineNumber == this.openBracketColumn)
                                    {
                                        try
                                        {
                                            if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
                                            {
                                                g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                                g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                g.DrawString(text, font, new SolidBrush(this.plainTokenColor), (int)num, (float)y, stringFormat);
                            }
                            else
                            {
                                g.DrawString(text, font, new SolidBrush(this.plainTokenColor), (int)num, (float)y, stringFormat);
                            }
                            // The same tab-expanded advance as in the code branch keeps the
                            // columns consistent across branches.
                            sizeF = g.MeasureString(this.ExpandTabs(text), font, Point.Empty, stringFormat);
                            num += sizeF.Width;
                            num2++;
                        }
                    }
                    else
                    {
                        // Literal branch, covering string and character contents plus every quote
                        // token, drawn in quotedTokenColor. A quote token lands here even inside a
                        // comment, because the test above looks at the token itself.
                        text3 = array2[l];
                        array = text3.Split(separator);
                        // Uses the same splitting, offsets and whitespace markers as the other
                        // branches.
                        for (int num21 = 0; num21 < array.Length; num21++)
                        {
                            if (array[num21] != "")
                            {
                                text = array[num21];
                                // Literal text is drawn without keyword lookup, so keywords inside
                                // strings keep quotedTokenColor.
                                g.DrawString(text, font, new SolidBrush(this.quotedTokenColor), (int)num, (float)y, stringFormat);
                                sizeF = g.MeasureString(text, font, Point.Empty, stringFormat);
                                num += sizeF.Width;
                                num2 += array[num21].Length;
                            }
                            if (num2 >= text3.Length)
                            {
                                break;
                            }
                            text = text3.Substring(num2, 1);
                            if (text == "　")
                            {
                                g.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (int)num, (float)y, stringFormat);
                            }
                            else if (text == "\t")
                            {
                                using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
                                    g.DrawString(this.tabMarker, tf, tb, (int)num, (float)(y + (this.document.LabelHeight - font2.Height) / 2), stringFormat);
                            }
                            else if (text == " ")
                            {
                                g.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (int)num, (float)(y - this.document.LabelHeight / 4), stringFormat);
                            }
                            else if (text == "(" || text == "{" || text == "[" || text == "<")
                            {
                                // Brackets inside literals still take part in caret highlighting
                                // and matching.
                                if (lineNumber == this.caretLine)
                                {
                                    int num22 = 0;
                                    for (int num23 = 0; num23 < l; num23++)
                                    {
                                        num22 += array2[num23].Length;
                                    }
                                    if (num22 + num2 == this.caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        // Updates the open bracket fields exactly as the other
                                        // branches do.
                                        this.FindMatchingForward(text, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
                                    }
                                }
                                if (this.caretColumn == this.openBracketLine && this.caretLine == this.openBracketColumn)
                                {
                                    int num24 = 0;
                                    for (int num25 = 0; num25 < l; num25++)
                                    {
                                        num24 += array2[num25].Length;
                                    }
                                    if (num24 + num2 == this.closeBracketLine && lineNumber == this.closeBracketColumn)
                                    {
                                        try
                                        {
                                            if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "]" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")
                                            {
                                                g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                                g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                g.DrawString(text, font, new SolidBrush(this.quotedTokenColor), (int)num, (float)y, stringFormat);
                            }
                            else if (text == ")" || text == "}" || text == "]" || text == ">")
                            {
                                if (lineNumber == this.caretLine)
                                {
                                    int num26 = 0;
                                    for (int num27 = 0; num27 < l; num27++)
                                    {
                                        num26 += array2[num27].Length;
                                    }
                                    if (num26 + num2 == this.caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                        // Updates the close bracket fields exactly as the other
                                        // branches do.
                                        this.FindMatchingBackward(text, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                                    }
                                }
                                if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
                                {
                                    int num28 = 0;
                                    for (int num29 = 0; num29 < l; num29++)
                                    {
                                        num28 += array2[num29].Length;
                                    }
                                    if (num28 + num2 == this.openBracketLine && lineNumber == this.openBracketColumn)
                                    {
                                        try
                                        {
                                            if (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "[" || this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")
                                            {
                                                g.FillRectangle(new SolidBrush(this.BracketFillColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                                g.DrawRectangle(new Pen(this.bracketBorderColor), (int)num, y, this.MeasureTextWidth(text, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // The glyph is drawn in quotedTokenColor after any highlight.
                                g.DrawString(text, font, new SolidBrush(this.quotedTokenColor), (int)num, (float)y, stringFormat);
                            }
                            else
                            {
                                g.DrawString(text, font, new SolidBrush(this.quotedTokenColor), (int)num, (float)y, stringFormat);
                            }
                            // Advances by the tab-expanded width and steps past the delimiter.
                            sizeF = g.MeasureString(this.ExpandTabs(text), font, Point.Empty, stringFormat);
                            num += sizeF.Width;
                            num2++;
                        }
                    }
                }
                // The derived fonts exist only on the non-empty path, so they are disposed inside
                // it.
                font2.Dispose();
                font3.Dispose();
                font4.Dispose();
            }
            // Runs for empty lines too. Every line other than the one whose number equals
            // LineCount gets OtherLineMarker in an italic font 4 points smaller; that last line
            // gets CurrentLineMarker instead.
            if (lineNumber != this.document.LineCount)
            {
                // The marker sits 3 pixels past GetTextWidth of the line and is centred vertically
                // by half the difference between LabelHeight and the marker font's height, using
                // integer division.
                using (Font font5 = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                using (SolidBrush mb = new SolidBrush(this.OtherLineMarkerColor))
                    g.DrawString(this.OtherLineMarker, font5, mb, (float)(this.GetTextWidth(line, lineNumber) + 3), (float)(y + (this.document.LabelHeight - font5.Height) / 2), stringFormat);
            }
            else
            {
                // For the last line the marker font keeps the regular style, is only 2 points
                // smaller, and is centred the same way.
                using (Font font6 = new Font(this.document.Font.Name, this.document.Font.Size - 2f))
                using (SolidBrush mb = new SolidBrush(this.CurrentLineMarkerColor))
                    g.DrawString(this.CurrentLineMarker, font6, mb, (float)(this.GetTextWidth(line, lineNumber) + 3), (float)(y + (this.document.LabelHeight - font6.Height) / 2), stringFormat);
            }
        }
    }
}
