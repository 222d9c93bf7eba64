/*
 * Draws one line of Oracle SQL text with syntax colouring, whitespace markers, bracket-match
 * highlighting and an end-of-line marker. First it works out whether the line begins inside a
 * block comment. It does this from the tokenizer's list of line numbers and from the document
 * lines before this one, and stores the answer through SetOracleCaseSensitive. The tokens are then
 * walked with three local flags, for block comment, line comment and quoted text, which choose
 * keyword, dimmed or default colouring for each delimiter-separated piece. The bracket
 * highlighting reads and writes the control's openBracket and closeBracket fields, so what one
 * call draws can depend on what earlier calls stored there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Dalvalor.LorlaTra;

namespace Dalvalor.LorlaTra
{
    public sealed partial class LorlaTra : UserControl, ICloneable
    {
        /// <summary>
        /// 指定されたDCに指定された文字列を描く。
        /// </summary>
        private void DrawOracleLine(Graphics g, Font font, Color color, string text, int x, int y, int line)
        {
            // Trailing spaces are measured so that the width of a piece ending in spaces still
            // advances px by its full size.
            StringFormat sf = StringFormat.GenericTypographic;
            sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            // px is the running horizontal pen position, kept as a float. Each draw casts it to
            // int, but the sum stays exact, so rounding does not build up across a long line.
            float px = 0;
            String text2 = "";
            Font bol = null;
            SizeF bsi = new SizeF();
            // The delimiters split each token into pieces. Each delimiter character between pieces
            // is drawn on its own, which lets spaces, tabs and brackets get their own treatment.
            String delimitStr = Defaults.Default.Delimiters;
            char[] delimiter = delimitStr.ToCharArray();
            String[] stocktext = null;
            String[] stocktext2 = null;
            int te = 0;
            String te2 = "";
            String te3 = "";
            Boolean bolHuanka = false;
            Boolean bolPph = false;
            Boolean bolGgg = false;

            // bol is used for keywords and bol2 for functions. Both are built from the caller's
            // font name and size and are disposed after the token loop, so they must not be used
            // after that point.
            bol = new Font(Convert.ToString(font.Name), Convert.ToSingle(font.Size), HighlightFontStyle);
            Font bol2 = new Font(Convert.ToString(font.Name), Convert.ToSingle(font.Size), AlternateFontStyle2);

            // An empty line skips all token drawing, but it still gets the end-of-line marker
            // below.
            if (text.Length != 0)
            {
                int ee;
                int ef;
                int er;
                int es;
                int double_bracket_idx;
                int double_bracket_end;
                bool hg;
                // The code below decides whether this line starts inside a block comment. The
                // result is kept only in the tokenizer flag set through SetOracleCaseSensitive,
                // and the token loop reads it back through OracleCaseSensitive.
                if (line != 1)
                {
                    // The flag starts true and is cleared by any of the cases below. If a line
                    // comes after a listed entry and no block-comment end appears before it, the
                    // line is treated as still inside the comment.
                    tokenizer.SetOracleCaseSensitive(true);

                    if (tokenizer.OracleTokenList.Count > 0)
                    {
                        int listLine;
                        listLine = 0;

                        for (ee = 0; ee < tokenizer.OracleTokenList.Count; ee++)
                        {
                            listLine = (int)tokenizer.OracleTokenList[ee];
                            if (listLine >= line)
                            {
                                // If the first entry is already at or after this line, there is no
                                // earlier entry to be inside, so the flag is cleared.
                                if (ee == 0)
                                {
                                    tokenizer.SetOracleCaseSensitive(false);
                                    break;
                                }

                                // Document lines are indexed from 0 while line numbers here start
                                // at 1, hence ef - 1. The scan covers every line from the previous
                                // entry up to the line just before this one.
                                for (ef = (int)tokenizer.OracleTokenList[ee - 1]; ef < line; ef++)
                                {
                                    if (document.Lines[Convert.ToInt32(ef - 1)].ToString().IndexOf(tokenizer.OracleBlockCommentEnd()) != -1)
                                    {
                                        tokenizer.SetOracleCaseSensitive(false);
                                        break;
                                    }
                                }

                                // Only the first entry at or after the line is examined, so the
                                // outer loop stops here whether or not a comment end was found.
                                break;
                            }
                        }

                        if (line >= (int)tokenizer.OracleTokenList[tokenizer.OracleTokenList.Count - 1])
                        {
                            for (es = (int)tokenizer.OracleTokenList[tokenizer.OracleTokenList.Count - 1]; es < line; es++)
                            {
                                if (document.Lines[Convert.ToInt32(es - 1)].ToString().IndexOf(tokenizer.OracleBlockCommentEnd()) != -1)
                                {
                                    tokenizer.SetOracleCaseSensitive(false);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no listed lines, the line cannot start inside a block comment.
                        tokenizer.SetOracleCaseSensitive(false);
                    }
                }
                else
                {
                    tokenizer.SetOracleCaseSensitive(false);
                }

                // Comment and quote markers are recognised below only when the tokenizer returns
                // them as whole tokens, because they are compared for string equality.
                stocktext2 = tokenizer.TokenizeOracle(text);

                px = 0;

                hg = false;

                // bolHuanka holds the block-comment state during the loop. It is seeded from the
                // start-of-line result, while the line-comment (bolGgg) and quote (bolPph) states
                // always start false for each line.
                if (tokenizer.OracleCaseSensitive() == true)
                {
                    bolHuanka = true;
                }

                // Each token first updates the three state flags. hg then records whether the
                // token is itself a comment or quote marker, which keeps marker tokens out of
                // keyword colouring.
                for (er = 0; er < stocktext2.Length; er++)
                {
                    if (stocktext2[er] == tokenizer.OracleLineComment())
                    {
                        // A line-comment marker starts a comment only outside a block comment and
                        // outside quotes. Once set, bolGgg is never cleared in this call, so the
                        // rest of the line stays a comment.
                        if (bolHuanka == false && bolPph == false)
                        {
                            bolGgg = true;
                        }

                        hg = true;
                    }
                    else if (stocktext2[er] == tokenizer.OracleBlockCommentStart())
                    {
                        // A block-comment start counts only outside a line comment and outside
                        // quotes. This way the marker text inside a string or after a line comment
                        // is drawn as ordinary text.
                        if (bolGgg == false && bolPph == false)
                        {
                            bolHuanka = true;
                        }

                        hg = true;
                    }
                    else if (stocktext2[er] == tokenizer.OracleBlockCommentEnd())
                    {
                        // A block-comment end clears the block state whatever the other flags are.
                        bolHuanka = false;

                        hg = true;
                    }
                    else if (stocktext2[er] == tokenizer.OracleCharQuote())
                    {
                        // The quote marker toggles the quoted state, but only outside both kinds
                        // of comment. An even number of quote tokens therefore leaves the line
                        // outside a string.
                        if (bolHuanka == false && bolGgg == false)
                        {
                            if (bolPph == false)
                            {
                                bolPph = true;
                            }
                            else
                            {
                                bolPph = false;
                            }
                        }

                        hg = true;
                    }
                    else
                    {
                        // Any other token is ordinary text, so hg is reset for it.
                        hg = false;
                    }

                    // te is the character offset reached inside the current token. It is used to
                    // find each delimiter character and to work out the column for bracket
                    // matching.
                    te = 0;

                    // Keyword and function colouring applies only to ordinary tokens outside
                    // comments and strings.
                    if (bolHuanka == false && bolGgg == false && bolPph == false && hg == false)
                    {
                        te2 = stocktext2[er];
                        // If a space is among the delimiters, "ab cd" splits into "ab" and "cd".
                        // After "ab", te is 2, so the space at offset 2 is drawn as a marker and
                        // te becomes 3. After "cd", te is 5, which reaches the length and ends the
                        // loop.
                        stocktext = te2.Split(delimiter);

                        // 標準色
                        for (ef = 0; ef < stocktext.Length; ef++)
                        {
                            // Two delimiters next to each other produce an empty piece. Nothing is
                            // drawn for it, but the delimiter at te is still handled below.
                            if (stocktext[ef] != "")
                            {
                                text2 = stocktext[ef];

                                // Keyword lookup is checked before function lookup, so a word
                                // matching both is drawn as a keyword in bol.
                                if (tokenizer.IsOracleKeyword(text2))
                                {
                                    g.DrawString(text2, bol, new SolidBrush(FirstHighlightColor), (int)px, y, sf);
                                    bsi = g.MeasureString(text2, bol, Point.Empty, sf);
                                }
                                else if (tokenizer.IsOracleFunction(text2))
                                {
                                    g.DrawString(text2, bol2, new SolidBrush(SecondHighlightColor), (int)px, y, sf);
                                    bsi = g.MeasureString(text2, bol2, Point.Empty, sf);
                                }
                                else
                                {
                                    g.DrawString(text2, font, new SolidBrush(color), (int)px, y, sf);
                                    bsi = g.MeasureString(text2, font, Point.Empty, sf);
                                }

                                // Each piece's own measured width moves the pen, and its length
                                // moves te to the delimiter that follows it.
                                px = px + bsi.Width;
                                te = te + stocktext[ef].Length;
                            }

                            // Once te reaches the token length there is no delimiter after the
                            // last piece, so the loop ends before Substring could go past the end.
                            if (te >= te2.Length)
                            {
                                break;
                            }

                            // The character at te is the single delimiter that separated this
                            // piece from the next.
                            text2 = te2.Substring(te, 1);

                            // An ideographic space is replaced by ideographicSpaceMarker in
                            // IdeographicSpaceColor instead of being drawn as itself.
                            if (text2 == "\u3000")
                            {
                                g.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)px, y, sf);
                            }
                            else if (text2 == "\t")
                            {
                                // The tab marker uses an italic font 4 points smaller. It is
                                // shifted down by half the gap between LabelHeight and the
                                // highlight font height, which centres it vertically.
                                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    g.DrawString(tabMarker, tf, tb, (int)px, y + (document.LabelHeight - Convert.ToInt32(bol.Height)) / 2, sf);
                            }
                            else if (text2 == " ")
                            {
                                // The space marker is raised by a quarter of LabelHeight. With a
                                // LabelHeight of 16 it is drawn 4 pixels above y.
                                g.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)px, y - document.LabelHeight / 4, sf);
                            }
                            else if (text2 == "(" || text2 == "{" || text2 == "[" || text2 == "<")
                            {
                                // Brackets on the caret's line are highlighted when the caret
                                // column points at them.
                                if (line == caretLine)
                                {
                                    double_bracket_idx = 0;

                                    // Adding the lengths of all earlier tokens gives the column
                                    // where this token starts. For example, with earlier tokens
                                    // "select" and " ", this token starts at column 7.
                                    for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                    {
                                        double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                    }

                                    // The token start column plus te is this bracket's column in
                                    // the line. If it equals caretColumn, the bracket gets a
                                    // filled and outlined box one character wide and one font
                                    // height tall. FindMatchingForward then stores its results in
                                    // openBracketLine and openBracketColumn.
                                    if (double_bracket_idx + te == caretColumn)
                                    {
                                        // 背後塗り。
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                        // 背後縁。
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                        FindMatchingForward(text2, caretColumn, caretLine,  out openBracketLine, out openBracketColumn);
                                    }
                                }

                                // This check uses field values that persist between calls, so they
                                // may have been set while drawing an earlier bracket on this line
                                // or another line. Here, an opening bracket is boxed as the
                                // partner when its position equals the closeBracket fields and the
                                // caret character is a closing bracket.
                                if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                {
                                    double_bracket_idx = 0;

                                    for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                    {
                                        double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                    }

                                    if (double_bracket_idx + te == closeBracketLine && line == closeBracketColumn)
                                    {
                                        // Substring throws when caretColumn is at or beyond the
                                        // end of the caret line. The empty catch means no partner
                                        // box is drawn in that case, and drawing continues.
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" ||  document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }

                                // The bracket glyph is drawn after the box so that it appears on
                                // top of the fill.
                                g.DrawString(text2, font, new SolidBrush(color), (int)px, y, sf);
                            }
                            else if (text2 == ")" || text2 == "}" || text2 == "]" || text2 == ">")
                            {
                                // Closing brackets mirror the opening case, but search backward
                                // and store their results in closeBracketLine and
                                // closeBracketColumn.
                                if (line == caretLine)
                                {
                                    double_bracket_idx = 0;

                                    for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                    {
                                        double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                    }

                                    if (double_bracket_idx + te == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                        FindMatchingBackward(text2, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }

                                // Here the partner test is the reverse of the opening case. The
                                // closeBracket fields are compared with the caret, and this
                                // bracket's position with the openBracket fields, and the caret
                                // character must be an opening bracket.
                                if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                {
                                    double_bracket_idx = 0;

                                    for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                    {
                                        double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                    }

                                    if (double_bracket_idx + te == openBracketLine && line == openBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }

                                g.DrawString(text2, font, new SolidBrush(color), (int)px, y, sf);
                            }
                            else
                            {
                                g.DrawString(text2, font, new SolidBrush(color), (int)px, y, sf);
                            }

                            // The pen advance for a delimiter comes from measuring the ExpandTabs
                            // result, so a tab moves by that width and not by the width of the
                            // marker glyph.
                            bsi = g.MeasureString(ExpandTabs(text2), font, Point.Empty, sf);
                            px = px + bsi.Width;

                            // A delimiter is always one character, so te moves past it by exactly
                            // one.
                            te = te + 1;
                        }
                    }
                    else
                    {
                        // Text inside comments, and comment marker tokens outside strings, is
                        // drawn in DimmedTextColor without keyword lookup. The pieces, whitespace
                        // markers and bracket matching follow the same steps as above.
                        if (bolPph == false && stocktext2[er] != tokenizer.OracleCharQuote())
                        {
                            te3 = Convert.ToString(stocktext2[er]);
                            stocktext = te3.Split(delimiter);

                            for (es = 0; es < stocktext.Length; es++)
                            {
                                if (stocktext[es] != "")
                                {
                                    text2 = stocktext[es];

                                    // Pieces in a comment keep the caller's font, never the bold
                                    // highlight fonts.
                                    g.DrawString(text2, font, new SolidBrush(DimmedTextColor), (int)px, y, sf);
                                    bsi = g.MeasureString(text2, font, Point.Empty, sf);

                                    px = px + bsi.Width;
                                    te = te + stocktext[es].Length;
                                }

                                if (te >= te3.Length)
                                {
                                    break;
                                }

                                text2 = te3.Substring(te, 1);

                                if (text2 == "\u3000")
                                {
                                    g.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)px, y, sf);
                                }
                                else if (text2 == "\t")
                                {
                                    using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                    using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                        g.DrawString(tabMarker, tf, tb, (int)px, y + (document.LabelHeight - Convert.ToInt32(bol.Height)) / 2, sf);
                                }
                                else if (text2 == " ")
                                {
                                    g.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)px, y - document.LabelHeight / 4, sf);
                                }
                                else if (text2 == "(" || text2 == "{" || text2 == "[" || text2 == "<")
                                {
                                    if (line == caretLine)
                                    {
                                        double_bracket_idx = 0;

                                        for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                        {
                                            double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                        }

                                        if (double_bracket_idx + te == caretColumn)
                                        {
                                            // 背後塗り。
                                            g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                            // 背後縁。
                                            g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                            FindMatchingForward(text2, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                        }
                                    }

                                    if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                    {
                                        double_bracket_idx = 0;

                                        for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                        {
                                            double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                        }

                                        if (double_bracket_idx + te == closeBracketLine && line == closeBracketColumn)
                                        {
                                            try
                                            {
                                                if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
                                                {
                                                    g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                                    g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                                }
                                            }
                                            catch (Exception) { }
                                        }
                                    }

                                    // Brackets inside comments still take part in caret matching,
                                    // but their glyph stays dimmed.
                                    g.DrawString(text2, font, new SolidBrush(DimmedTextColor), (int)px, y, sf);
                                }
                                else if (text2 == ")" || text2 == "}" || text2 == "]" || text2 == ">")
                                {
                                    if (line == caretLine)
                                    {
                                        double_bracket_idx = 0;

                                        for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                        {
                                            double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                        }

                                        if (double_bracket_idx + te == caretColumn)
                                        {
                                            g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                            g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                            FindMatchingBackward(text2, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                        }
                                    }

                                    if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                    {
                                        double_bracket_idx = 0;

                                        for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                        {
                                            double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                        }

                                        if (double_bracket_idx + te == openBracketLine && line == openBracketColumn)
                                        {
                                            try
                                            {
                                                if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                                {
                                                    g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                                    g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                                }
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    g.DrawString(text2, font, new SolidBrush(DimmedTextColor), (int)px, y, sf);
                                }
                                else
                                {
                                    g.DrawString(text2, font, new SolidBrush(DimmedTextColor), (int)px, y, sf);
                                }

                                bsi = g.MeasureString(ExpandTabs(text2), font, Point.Empty, sf);
                                px = px + bsi.Width;

                                te = te + 1;
                            }
                        }
                        else
                        {
                            // Quoted text, and the quote token itself, is drawn in
                            // DefaultTextColor. Keywords inside a string are therefore not
                            // highlighted.
                            te3 = Convert.ToString(stocktext2[er]);
                            stocktext = te3.Split(delimiter);

                            for (es = 0; es < stocktext.Length; es++)
                            {
                                if (stocktext[es] != "")
                                {
                                    text2 = stocktext[es];

                                    // The caller's colour argument is not used here.
                                    // DefaultTextColor is used for all quoted pieces and
                                    // delimiters.
                                    g.DrawString(text2, font, new SolidBrush(DefaultTextColor), (int)px, y, sf);
                                    bsi = g.MeasureString(text2, font, Point.Empty, sf);

                                    px = px + bsi.Width;
                                    te = te + stocktext[es].Length;
                                }

                                if (te >= te3.Length)
                                {
                                    break;
                                }

                                text2 = te3.Substring(te, 1);

                                if (text2 == "\u3000")
                                {
                                    g.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)px, y, sf);
                                }
                                else if (text2 == "\t")
                                {
                                    using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                    using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                        g.DrawString(tabMarker, tf, tb, (int)px, y + (document.LabelHeight - Convert.ToInt32(bol.Height)) / 2, sf);
                                }
                                else if (text2 == " ")
                                {
                                    g.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)px, y - document.LabelHeight / 4, sf);
                                }
                                else if (text2 == "(" || text2 == "{" || text2 == "[" || text2 == "<")
                                {
                                    if (line == caretLine)
                                    {
                                        double_bracket_idx = 0;

                                        for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                        {
                                            double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                        }

                                        if (double_bracket_idx + te == caretColumn)
                                        {
                                            // 背後塗り。
                                            g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                            // 背後縁。
                                            g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                            FindMatchingForward(text2, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                        }
                                    }

                                    if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                    {
                                        double_bracket_idx = 0;

                                        for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                        {
                                            double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                        }

                                        if (double_bracket_idx + te == closeBracketLine && line == closeBracketColumn)
                                        {
                                            try
                                            {
                                                if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
                                                {
                                                    g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                                    g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                                }
                                            }
                                            catch (Exception) { }
                                        }
                                    }

                                    g.DrawString(text2, font, new SolidBrush(DefaultTextColor), (int)px, y, sf);
                                }
                                else if (text2 == ")" || text2 == "}" || text2 == "]" || text2 == ">")
                                {
                                    if (line == caretLine)
                                    {
                                        double_bracket_idx = 0;

                                        for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                        {
                                            double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                        }

                                        if (double_bracket_idx + te == caretColumn)
                                        {
                                            g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                            g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                            FindMatchingBackward(text2, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                        }
                                    }

                                    if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                    {
                                        double_bracket_idx = 0;

                                        for (double_bracket_end = 0; double_bracket_end < er; double_bracket_end++)
                                        {
                                            double_bracket_idx = double_bracket_idx + stocktext2[double_bracket_end].Length;
                                        }

                                        if (double_bracket_idx + te == openBracketLine && line == openBracketColumn)
                                        {
                                            try
                                            {
                                                if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                                {
                                                    g.FillRectangle(new SolidBrush(BracketFillColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                                    g.DrawRectangle(new Pen(bracketBorderColor), (int)px, y, MeasureTextWidth(text2, 0), document.Font.Height);
                                                }
                                            }
                                            catch (Exception) { }
                                        }
                                    }

                                    g.DrawString(text2, font, new SolidBrush(DefaultTextColor), (int)px, y, sf);
                                }
                                else
                                {
                                    g.DrawString(text2, font, new SolidBrush(DefaultTextColor), (int)px, y, sf);
                                }

                                bsi = g.MeasureString(ExpandTabs(text2), font, Point.Empty, sf);
                                px = px + bsi.Width;

                                te = te + 1;

                            }
                        }
                    }
                }
            }
            // The two highlight fonts are disposed only after every token has been drawn, because
            // each branch above may use bol for the tab offset.
            bol.Dispose();
            bol2.Dispose();

            // The end-of-line marker is placed 3 pixels after the width GetTextWidth gives for
            // this line. Every line except the last gets OtherLineMarker.
            if (line != document.LineCount)
            {
                // An italic font 4 points smaller is centred vertically by halving the gap between
                // LabelHeight and the font height.
                using (Font xv = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
                    g.DrawString(OtherLineMarker, xv, mb, Convert.ToInt32(GetTextWidth(text, line) + 3), y + (document.LabelHeight - xv.Height) / 2, sf);
            }
            else
            {
                // The last document line instead gets CurrentLineMarker in a non-italic font 2
                // points smaller, centred the same way.
                using (Font yv = new Font(document.Font.Name, document.Font.Size - 2))
                using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
                    g.DrawString(CurrentLineMarker, yv, mb, Convert.ToInt32(GetTextWidth(text, line) + 3), y + (document.LabelHeight - yv.Height) / 2, sf);
            }
        }
    }
}
