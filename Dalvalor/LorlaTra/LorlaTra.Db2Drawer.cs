/*
 * Draws one document line with syntax coloring: keyword and reserved words, comment and block
 * regions, quoted text, whitespace markers, bracket highlights at the caret, and an end-of-line
 * marker. It first decides whether the line starts inside a block region by looking at the
 * tokenizer's list of line numbers and scanning earlier lines for the block-end token, and it
 * stores that answer in the tokenizer flag before tokenizing. It then walks the tokens with three
 * state flags, splits each token on the configured delimiter characters, and draws the pieces left
 * to right, moving an x position forward by each measured width. Bracket matching shares state
 * across calls through the openBracket and closeBracket fields, which FindMatchingForward and
 * FindMatchingBackward write and later draws read.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dalvalor.LorlaTra
{
    public sealed partial class LorlaTra : UserControl, ICloneable
    {
        /// <summary>
        /// LineMaxCount acts as the 1-based number of the line being drawn: it is compared with
        /// caretLine and document.LineCount, and lines are read as document.Lines[number - 1].
        /// position_Y is the top of the line's row, and text is laid out from x 0 rightwards.
        /// </summary>
        private void DrawDb2Line(Graphics grp, Font font, Color color, string StrData, int Position_X, int position_Y, int LineMaxCount)
        {
            // A typographic format with trailing spaces counted makes each measured width cover
            // exactly the drawn piece, so adding up the widths of adjacent pieces keeps them flush
            // with no gaps.
            StringFormat format = StringFormat.GenericTypographic;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            int MaxNumber = 0;
            float position_x = 0f;
            string wStrText1 = "";
            Font font2 = null;
            SizeF strSize = new SizeF();
            // Every character in this set breaks a token into word pieces and single separator
            // characters, and each separator is drawn on its own through the switch blocks below.
            string wStrText3 = Defaults.Default.Delimiters;
            char[] delimiter = wStrText3.ToCharArray();

            string[] wStrText2 = null;
            string[] wStrText4 = null;
            int wIntColumns = 0;
            string wStrText5 = "";
            string wStrText6 = "";
            // BShowActiveString is on between a block-start token and a block-end token,
            // BShowActiveComent is on after a line-comment token, and BShowActiveDelimiters is on
            // between quote tokens.
            bool BShowActiveString = false;
            bool BShowActiveComent = false;
            bool BShowActiveDelimiters = false;

            // font2 uses the caller's font name and size with EditorFontStyle and is used for
            // keyword words and for centering tab markers; it is disposed once all text is drawn.
            font2 = new Font(font.Name, font.Size, EditorFontStyle);
            // For an empty line no text is drawn and the tokenizer flag is left untouched; only
            // the end-of-line marker at the bottom is still painted.
            if (StrData.Length > 0)
            {
                if (LineMaxCount != 1)
                {
                    tokenizer.SetDb2CaseSensitive(true);
                    // Each entry is cast to a line number. The loop stops at the first entry that
                    // is not less than the current line, and the nearest entry before that one is
                    // where the scan for a block end begins.
                    if (tokenizer.Db2TokenList.Count > 0)
                    {
                        MaxNumber = 0;
                        for (int i = 0; i < tokenizer.Db2TokenList.Count; i++)
                        {
                            MaxNumber = (int)tokenizer.Db2TokenList[i];
                            if (MaxNumber >= LineMaxCount)
                            {
                                // When even the first entry is at or after this line, no listed
                                // line comes before it, so the line cannot start inside a block.
                                if (i == 0)
                                {
                                    tokenizer.SetDb2CaseSensitive(false);
                                    break;
                                }
                                // The scan includes the listed line itself and ends at the line
                                // just before the current one; j - 1 converts the 1-based number
                                // to an index into document.Lines.
                                for (int j = (int)tokenizer.Db2TokenList[i - 1]; j < LineMaxCount; j++)
                                {
                                    if (document.Lines[j - 1].ToString().IndexOf(tokenizer.Db2BlockCommentEnd()) != -1)
                                    {
                                        tokenizer.SetDb2CaseSensitive(false);
                                        break;
                                    }
                                }
                                // Only the first entry at or past the current line is used; any
                                // later entries are never examined.
                                break;
                            }
                        }
                        if (LineMaxCount >= (int)tokenizer.Db2TokenList[tokenizer.Db2TokenList.Count - 1])
                        {
                            for (int k = (int)tokenizer.Db2TokenList[tokenizer.Db2TokenList.Count - 1]; k < LineMaxCount; k++)
                            {
                                if (document.Lines[k - 1].ToString().IndexOf(tokenizer.Db2BlockCommentEnd()) != -1)
                                {
                                    tokenizer.SetDb2CaseSensitive(false);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no listed lines, no line can start inside a block.
                        tokenizer.SetDb2CaseSensitive(false);
                    }
                }
                else
                {
                    tokenizer.SetDb2CaseSensitive(false);
                }
                // The column arithmetic further down adds up token lengths to find a character's
                // position in the line, so it relies on the tokens covering StrData in order.
                wStrText2 = tokenizer.TokenizeDb2(StrData);
                position_x = 0f;
                bool BAlreadyCheck = false;
                // The flag set above becomes the starting state: a line that opens inside a block
                // draws its tokens in comment color until a block-end token appears.
                if (tokenizer.Db2CaseSensitive())
                {
                    BShowActiveString = true;
                }
                // Each token is matched against the marker tokens in a fixed order, and a token
                // that equals several markers takes the first match. BAlreadyCheck marks a marker
                // token so it never takes the plain keyword branch.
                for (int l = 0; l < wStrText2.Length; l++)
                {
                    // A line comment starts only outside block and quoted state. Nothing in this
                    // loop clears it, so every remaining token on the line is treated as comment.
                    if (wStrText2[l] == tokenizer.Db2LineComment())
                    {
                        if (!BShowActiveString && !BShowActiveDelimiters)
                        {
                            BShowActiveComent = true;
                        }
                        BAlreadyCheck = true;
                    }
                    else if (wStrText2[l] == tokenizer.Db2BlockCommentStart())
                    {
                        // A block start counts only outside a line comment and outside quotes;
                        // inside either it is drawn as ordinary text of that region.
                        if (!BShowActiveComent && !BShowActiveDelimiters)
                        {
                            BShowActiveString = true;
                        }
                        BAlreadyCheck = true;
                    }
                    else if (wStrText2[l] == tokenizer.Db2BlockCommentEnd())
                    {
                        // A block end clears block state unconditionally, even when met inside
                        // quotes or after a line comment.
                        BShowActiveString = false;
                        BAlreadyCheck = true;
                    }
                    else if (wStrText2[l] == tokenizer.Db2CharQuote())
                    {
                        // A quote toggles quoted state only outside block and line-comment state,
                        // so quotes inside a comment do not open a string.
                        if (!BShowActiveString && !BShowActiveComent)
                        {
                            if (!BShowActiveDelimiters)
                            {
                                BShowActiveDelimiters = true;
                            }
                            else
                            {
                                BShowActiveDelimiters = false;
                            }
                        }
                        BAlreadyCheck = true;
                    }
                    else
                    {
                        // An ordinary token clears BAlreadyCheck, so only the three state flags
                        // decide its branch.
                        BAlreadyCheck = false;
                    }
                    // wIntColumns counts the characters of the current token consumed so far.
                    // Adding the lengths of all earlier tokens turns it into a column within the
                    // whole line.
                    wIntColumns = 0;
                    // Plain branch: reached only for ordinary tokens outside every region, and the
                    // only branch that checks for keywords.
                    if (!BShowActiveString && !BShowActiveComent && !BShowActiveDelimiters && !BAlreadyCheck)
                    {
                        wStrText1 = wStrText2[l];
                        // Split returns one more piece than there are separators, with empty
                        // pieces between adjacent separators. Example: "a  b" with space as a
                        // separator gives "a", "", "b"; the loop draws "a", the first space,
                        // nothing, the second space, and then "b" before wIntColumns reaches 4 and
                        // stops.
                        wStrText4 = wStrText1.Split(delimiter);
                        for (int m = 0; m < wStrText4.Length; m++)
                        {
                            if (wStrText4[m] != "")
                            {
                                wStrText5 = wStrText4[m];
                                // Keyword and reserved words are drawn and measured with font2, so
                                // the x step matches the style the word is actually painted in.
                                if (tokenizer.IsDb2Keyword(wStrText5) || tokenizer.IsDb2Reserved(wStrText5))
                                {
                                    grp.DrawString(wStrText5, font2, new SolidBrush(KeywordColor3), (int)position_x, position_Y, format);
                                    strSize = grp.MeasureString(wStrText5, font2, Point.Empty, format);
                                }
                                else
                                {
                                    grp.DrawString(wStrText5, font, new SolidBrush(color), (int)position_x, position_Y, format);
                                    strSize = grp.MeasureString(wStrText5, font, Point.Empty, format);
                                }
                                // The running x stays a float to keep fractional widths, while
                                // each draw call truncates it to whole pixels.
                                position_x += strSize.Width;
                                wIntColumns += wStrText4[m].Length;
                            }
                            // The last piece has no separator after it, so the loop ends once the
                            // consumed count reaches the token length.
                            if (wIntColumns >= wStrText1.Length)
                            {
                                break;
                            }
                            // The character at wIntColumns is the separator that ended the piece
                            // just drawn.
                            wStrText5 = wStrText1.Substring(wIntColumns, 1);
                            switch (wStrText5)
                            {
                            // An ideographic space is painted as ideographicSpaceMarker in
                            // IdeographicSpaceColor instead of as the character itself.
                            case "　":
                                grp.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)position_x, position_Y, format);
                                break;
                            case "\t":
                                // The tab marker uses a temporary italic font 4 points smaller
                                // than the document font and is centered vertically using font2's
                                // height; the Font constructor throws ArgumentException if that
                                // size is zero or less. The using blocks dispose the temporary
                                // font and brush.
                                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    grp.DrawString(tabMarker, tf, tb, (int)position_x, position_Y + (document.LabelHeight - font2.Height) / 2, format);
                                break;
                            case " ":
                                // The space marker is raised by a quarter of the label height.
                                grp.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)position_x, position_Y - document.LabelHeight / 4, format);
                                break;
                            case "(":
                            case "<":
                            case "[":
                            case "{":
                                // Brackets get special treatment only on the caret's line. The
                                // bracket's column is the sum of the earlier token lengths plus
                                // wIntColumns; for example, earlier tokens of 7 characters and a
                                // bracket at index 2 of this token give column 9, which must equal
                                // caretColumn.
                                if (LineMaxCount == caretLine)
                                {
                                    int wIntBracketStart = 0;
                                    for (int num3 = 0; num3 < l; num3++)
                                    {
                                        wIntBracketStart += wStrText2[num3].Length;
                                    }
                                    if (wIntBracketStart + wIntColumns == caretColumn)
                                    {
                                        // The fill and border are painted before the bracket glyph
                                        // so that the character ends up on top of the highlight.
                                        grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        // FindMatchingForward writes the openBracketLine and
                                        // openBracketColumn fields. They persist after this call
                                        // and are read by the check just below, by later tokens
                                        // and by later lines.
                                        FindMatchingForward(wStrText5, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                // caretColumn is compared with openBracketLine and caretLine with
                                // openBracketColumn. Then this bracket's column is compared with
                                // closeBracketLine and its line number with closeBracketColumn,
                                // and the highlight is drawn only if the character under the caret
                                // is a closing bracket.
                                if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                {
                                    int num5 = 0;
                                    for (int num6 = 0; num6 < l; num6++)
                                    {
                                        num5 += wStrText2[num6].Length;
                                    }
                                    if (num5 + wIntColumns == closeBracketLine && LineMaxCount == closeBracketColumn)
                                    {
                                        // Substring throws ArgumentOutOfRangeException when
                                        // caretColumn is at or past the end of the caret line. The
                                        // empty catch then skips the highlight and drawing
                                        // continues.
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
                                            {
                                                grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                                grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                            }
                                        }
                                        catch(Exception)
                                        {
                                        }
                                    }
                                }
                                // Whether highlighted or not, the bracket itself is drawn in the
                                // line's normal color.
                                grp.DrawString(wStrText5, font, new SolidBrush(color), (int)position_x, position_Y, format);
                                break;
                            case ")":
                            case ">":
                            case "]":
                            case "}":
                                // Closing brackets follow the same steps as opening ones, but
                                // FindMatchingBackward fills the closeBracketLine and
                                // closeBracketColumn fields instead.
                                if (LineMaxCount == caretLine)
                                {
                                    int wIntBracketStart2 = 0;
                                    for (int num = 0; num < l; num++)
                                    {
                                        wIntBracketStart2 += wStrText2[num].Length;
                                    }
                                    if (wIntBracketStart2 + wIntColumns == caretColumn)
                                    {
                                        grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        FindMatchingBackward(wStrText5, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                // This is the mirror of the opening-bracket check: the caret must
                                // match the stored close fields, this bracket must match the
                                // stored open fields, and the character under the caret must be an
                                // opening bracket.
                                if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                {
                                    int wIntToken = 0;
                                    for (int n = 0; n < l; n++)
                                    {
                                        wIntToken += wStrText2[n].Length;
                                    }
                                    if (wIntToken + wIntColumns == openBracketLine && LineMaxCount == openBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                            {
                                                grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                                grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                            }
                                        }
                                        catch(Exception)
                                        {
                                        }
                                    }
                                }
                                grp.DrawString(wStrText5, font, new SolidBrush(color), (int)position_x, position_Y, format);
                                break;
                            default:
                                // Any other separator character is drawn as it is, in the normal
                                // color.
                                grp.DrawString(wStrText5, font, new SolidBrush(color), (int)position_x, position_Y, format);
                                break;
                            }
                            // The x step comes from measuring ExpandTabs applied to the separator,
                            // not from the marker glyph drawn in its place, so markers do not
                            // change the layout.
                            strSize = grp.MeasureString(ExpandTabs(wStrText5), font, Point.Empty, format);
                            position_x += strSize.Width;
                            // This steps past the separator, so the next piece's length is added
                            // from the right column.
                            wIntColumns++;
                        }
                    }
                    else if (!BShowActiveDelimiters && wStrText2[l] != tokenizer.Db2CharQuote())
                    {
                        // Comment branch: takes line-comment and block marker tokens and any token
                        // inside a line comment or block, as long as quoted state is off and the
                        // token is not a quote.
                        wStrText6 = wStrText2[l];
                        wStrText4 = wStrText6.Split(delimiter);
                        for (int num2 = 0; num2 < wStrText4.Length; num2++)
                        {
                            if (wStrText4[num2] != "")
                            {
                                wStrText5 = wStrText4[num2];
                                // Inside comments every word uses CommentColor3 and the normal
                                // font, with no keyword lookup.
                                grp.DrawString(wStrText5, font, new SolidBrush(CommentColor3), (int)position_x, position_Y, format);
                                strSize = grp.MeasureString(wStrText5, font, Point.Empty, format);
                                position_x += strSize.Width;
                                wIntColumns += wStrText4[num2].Length;
                            }
                            if (wIntColumns >= wStrText6.Length)
                            {
                                break;
                            }
                            wStrText5 = wStrText6.Substring(wIntColumns, 1);
                            switch (wStrText5)
                            {
                            case "　":
                                grp.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)position_x, position_Y, format);
                                break;
                            case "\t":
                                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    grp.DrawString(tabMarker, tf, tb, (int)position_x, position_Y + (document.LabelHeight - font2.Height) / 2, format);
                                break;
                            case " ":
                                grp.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)position_x, position_Y - document.LabelHeight / 4, format);
                                break;
                            case "(":
                            case "<":
                            case "[":
                            case "{":
                                // Brackets inside comments still take part in caret highlighting
                                // and matching exactly as in plain text; only their glyph color is
                                // different.
                                if (LineMaxCount == caretLine)
                                {
                                    int wIntBracketStart = 0;
                                    for (int num8 = 0; num8 < l; num8++)
                                    {
                                        wIntBracketStart += wStrText2[num8].Length;
                                    }
                                    if (wIntBracketStart + wIntColumns == caretColumn)
                                    {
                                        grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        FindMatchingForward(wStrText5, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                {
                                    int num10 = 0;
                                    for (int num11 = 0; num11 < l; num11++)
                                    {
                                        num10 += wStrText2[num11].Length;
                                    }
                                    if (num10 + wIntColumns == closeBracketLine && LineMaxCount == closeBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
                                            {
                                                grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                                grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                            }
                                        }
                                        catch(Exception)
                                        {
                                        }
                                    }
                                }
                                // The bracket glyph is drawn in comment color after any highlight,
                                // keeping it on top of the fill.
                                grp.DrawString(wStrText5, font, new SolidBrush(CommentColor3), (int)position_x, position_Y, format);
                                break;
                            case ")":
                            case ">":
                            case "]":
                            case "}":
                                if (LineMaxCount == caretLine)
                                {
                                    int wIntBracketStart2 = 0;
                                    for (int num7 = 0; num7 < l; num7++)
                                    {
                                        wIntBracketStart2 += wStrText2[num7].Length;
                                    }
                                    if (wIntBracketStart2 + wIntColumns == caretColumn)
                                    {
                                        grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        FindMatchingBackward(wStrText5, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                {
                                    int num9 = 0;
                                    for (int num4 = 0; num4 < l; num4++)
                                    {
                                        num9 += wStrText2[num4].Length;
                                    }
                                    if (num9 + wIntColumns == openBracketLine && LineMaxCount == openBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                            {
                                                grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                                grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                            }
                                        }
                                        catch(Exception)
                                        {
                                        }
                                    }
                                }
                                grp.DrawString(wStrText5, font, new SolidBrush(CommentColor3), (int)position_x, position_Y, format);
                                break;
                            default:
                                // Other separators inside comments are drawn in comment color.
                                grp.DrawString(wStrText5, font, new SolidBrush(CommentColor3), (int)position_x, position_Y, format);
                                break;
                            }
                            // The x step is measured the same way in every branch, so the color of
                            // a region never changes where the next character lands.
                            strSize = grp.MeasureString(ExpandTabs(wStrText5), font, Point.Empty, format);
                            position_x += strSize.Width;
                            wIntColumns++;
                        }
                    }
                    else
                    {
                        // Quoted branch: takes every quote token, even one met inside a comment or
                        // block, because the comment branch excludes quote tokens; it also takes
                        // every token drawn while quoted state is on.
                        wStrText6 = wStrText2[l];
                        wStrText4 = wStrText6.Split(delimiter);
                        for (int num12 = 0; num12 < wStrText4.Length; num12++)
                        {
                            if (wStrText4[num12] != "")
                            {
                                wStrText5 = wStrText4[num12];
                                // Word pieces inside quoted text are drawn in EndTagColor with the
                                // normal font.
                                grp.DrawString(wStrText5, font, new SolidBrush(EndTagColor), (int)position_x, position_Y, format);
                                strSize = grp.MeasureString(wStrText5, font, Point.Empty, format);
                                position_x += strSize.Width;
                                wIntColumns += wStrText4[num12].Length;
                            }
                            if (wIntColumns >= wStrText6.Length)
                            {
                                break;
                            }
                            wStrText5 = wStrText6.Substring(wIntColumns, 1);
                            switch (wStrText5)
                            {
                            case "　":
                                grp.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)position_x, position_Y, format);
                                break;
                            case "\t":
                                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    grp.DrawString(tabMarker, tf, tb, (int)position_x, position_Y + (document.LabelHeight - font2.Height) / 2, format);
                                break;
                            case " ":
                                grp.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)position_x, position_Y - document.LabelHeight / 4, format);
                                break;
                            case "(":
                            case "<":
                            case "[":
                            case "{":
                                // Brackets inside quoted text still join caret highlighting and
                                // matching; the fields they write are shared with the other
                                // branches.
                                if (LineMaxCount == caretLine)
                                {
                                    int wIntBracketStart = 0;
                                    for (int num14 = 0; num14 < l; num14++)
                                    {
                                        wIntBracketStart += wStrText2[num14].Length;
                                    }
                                    if (wIntBracketStart + wIntColumns == caretColumn)
                                    {
                                        grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        FindMatchingForward(wStrText5, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                {
                                    int num16 = 0;
                                    for (int num17 = 0; num17 < l; num17++)
                                    {
                                        num16 += wStrText2[num17].Length;
                                    }
                                    if (num16 + wIntColumns == closeBracketLine && LineMaxCount == closeBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
                                            {
                                                grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                                grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                            }
                                        }
                                        catch(Exception)
                                        {
                                        }
                                    }
                                }
                                // Opening brackets in quoted text are drawn in EndTagColor after
                                // any highlight.
                                grp.DrawString(wStrText5, font, new SolidBrush(EndTagColor), (int)position_x, position_Y, format);
                                break;
                            case ")":
                            case ">":
                            case "]":
                            case "}":
                                if (LineMaxCount == caretLine)
                                {
                                    int wIntBracketStart2 = 0;
                                    for (int num13 = 0; num13 < l; num13++)
                                    {
                                        wIntBracketStart2 += wStrText2[num13].Length;
                                    }
                                    if (wIntBracketStart2 + wIntColumns == caretColumn)
                                    {
                                        grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                        FindMatchingBackward(wStrText5, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                {
                                    int num15 = 0;
                                    for (int num18 = 0; num18 < l; num18++)
                                    {
                                        num15 += wStrText2[num18].Length;
                                    }
                                    if (num15 + wIntColumns == openBracketLine && LineMaxCount == openBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" || document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                            {
                                                grp.FillRectangle(new SolidBrush(BracketFillColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                                grp.DrawRectangle(new Pen(bracketBorderColor), (int)position_x, position_Y, MeasureTextWidth(wStrText5, 0), (int)document.Font.Height);
                                            }
                                        }
                                        catch(Exception)
                                        {
                                        }
                                    }
                                }
                                // Closing brackets in quoted text are likewise drawn in
                                // EndTagColor on top of any highlight.
                                grp.DrawString(wStrText5, font, new SolidBrush(EndTagColor), (int)position_x, position_Y, format);
                                break;
                            default:
                                // Other separators in quoted text use EndTagColor.
                                grp.DrawString(wStrText5, font, new SolidBrush(EndTagColor), (int)position_x, position_Y, format);
                                break;
                            }
                            // The advance is measured with the normal font, matching how quoted
                            // pieces were drawn.
                            strSize = grp.MeasureString(ExpandTabs(wStrText5), font, Point.Empty, format);
                            position_x += strSize.Width;
                            wIntColumns++;
                        }
                    }
                }
            }
            // font2 must stay alive until the token loop ends because tab centering reads its
            // height; it is disposed before the marker is drawn, and the marker does not use it.
            font2.Dispose();
            // The end-of-line marker is positioned from GetTextWidth plus 3 pixels, not from the
            // running x, and it is drawn even for an empty line. The document's last line gets
            // CurrentLineMarker; every other line gets OtherLineMarker.
            if (LineMaxCount != document.LineCount)
            {
                // The marker uses an italic font 4 points smaller than the document font and is
                // centered in the row. For example, a label height of 20 and a font height of 12
                // put it 4 pixels below position_Y.
                using (Font font3 = new Font(document.Font.Name, document.Font.Size - 4f, FontStyle.Italic))
                using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
                    grp.DrawString(OtherLineMarker, font3, mb, (int)(GetTextWidth(StrData, LineMaxCount) + 3), (float)(position_Y + (document.LabelHeight - font3.Height) / 2), format);
            }
            else
            {
                // The marker on the last line uses a font only 2 points smaller and not italic,
                // centered the same way by its own height.
                using (Font font4 = new Font(document.Font.Name, document.Font.Size - 2f))
                using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
                    grp.DrawString(CurrentLineMarker, font4, mb, (int)(GetTextWidth(StrData, LineMaxCount) + 3), (float)(position_Y + (document.LabelHeight - font4.Height) / 2), format);
            }
        }
    }
}
