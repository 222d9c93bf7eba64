/*
 * Paints one line of a mixed markup-and-script page, colouring each character by whether it sits
 * in markup, a scriptlet block or a comment block. DrawJspLine first works out from the
 * block-marker lists and the raw text of earlier document lines whether the line starts inside an
 * open block. It then walks the tokenizer's segments, alternating inside each segment between
 * delimiter-free words and single delimiter characters while advancing a float pen position by
 * measured widths. Bracket highlighting reads and writes the control's caret and bracket-position
 * fields, and markup colouring reads and writes the tokenizer's KeepWhitespace flag, so both carry
 * state between painted lines. The pass ends with an end-of-line marker, drawn even for an empty
 * line.
 */
namespace Dalvalor.LorlaTra
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public sealed partial class LorlaTra : UserControl, ICloneable
    {
        /// <summary>
        /// Paints one line at vertical position y, starting from horizontal offset 0. The x
        /// argument is not read. The pass has three stages. First it decides whether the line
        /// begins inside a scriptlet or comment block opened on an earlier line. Then it paints
        /// each tokenizer segment word by word, with whitespace markers and bracket highlights.
        /// Last it draws the end-of-line marker. lineNumber is 1-based, and document.Lines is
        /// indexed with lineNumber - 1.
        /// JSP and ASP (DrawAspLine) share this drawer: the Page* members in
        /// LorlaTra.Members.Asp.cs give the lists, tests and colours of the current language.
        /// </summary>
        private void DrawJspLine(Graphics graphics, Font font, Color textColor, string lineText, int x, int y, int lineNumber)
        {
            // The typographic format removes the default padding, so DrawString calls placed at
            // measured offsets sit edge to edge. MeasureTrailingSpaces makes a lone space report
            // its real width, which matters because single spaces and tabs are measured and added
            // to posX one at a time.
            StringFormat format = StringFormat.GenericTypographic;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            // posX is the running pen position in pixels. It builds up as a float from measured
            // widths and is truncated to an int only in each draw call, so the truncation does not
            // add up along the line.
            float posX = 0f;
            string token = "";
            SizeF size = new SizeF();
            // Each character of the configured delimiter string splits segments into words. Only
            // characters in this set are ever looked at one at a time, so only they can switch
            // quote state, show a whitespace marker or get a bracket highlight.
            string delimiters = Defaults.Default.Delimiters;
            char[] delimiterChars = delimiters.ToCharArray();
            string[] words = null;
            string[] segments = null;
            // offset is the character index inside the current segment. It is reset for each
            // segment and added to the lengths of the earlier segments to give a column in the
            // line.
            int offset = 0;
            string segment = "";
            // These flags carry state only within this one call. The state of a block carried over
            // from earlier lines is rebuilt from PageTokenList and PageSymbolList,
            // not kept between paints.
            bool inScriptlet = false;
            bool inComment = false;
            // Starts at 1 so it has a defined value when no marker list is read. It is used for
            // the opener lookup only when the carried-over flag ends up set.
            int blockStartLine = 1;
            // Quote state is kept separately for script text and for markup text, so a quote
            // opened in one mode does not change colouring in the other. All four start false on
            // every call, so a literal left open at the end of a line is not carried to the next
            // line.
            bool inCharLiteral = false;
            bool inHtmlCharLiteral = false;
            bool inStringLiteral = false;
            bool inHtmlStringLiteral = false;
            // An empty line skips block detection and all text painting and goes straight to the
            // end-of-line marker. In that case the carried-over flag keeps whatever the previous
            // call set.
            if (lineText.Length > 0)
            {
                // Line 1 can never begin inside a block opened earlier, so the carried-over flag
                // is cleared. Passing false to SetPageCaseSensitive means "not inside a
                // carried-over block". That is how PageCaseSensitive() is read further down.
                if (lineNumber == 1)
                {
                    this.SetPageCaseSensitive(false);
                }
                else
                {
                    // The flag starts as true, assuming an earlier block is still open. It is
                    // cleared below when no marker comes before this line or when a line between
                    // the opener and this one holds a matching close.
                    this.SetPageCaseSensitive(true);
                    if (this.PageTokenList.Count > 0)
                    {
                        // PageTokenList holds the line numbers of block markers in ascending order,
                        // and PageSymbolList holds the symbol text for the same index. The loop
                        // finds the first marker at or after this line. The block that could still
                        // be open is the one at index - 1.
                        for (int index = 0; index < this.PageTokenList.Count; index++)
                        {
                            // Entries are cast to int, so each one has to be a boxed int. The same
                            // value equality lets PageTokenList.IndexOf find blockStartLine
                            // further down.
                            int tokenLine = (int) this.PageTokenList[index];
                            // blockStartLine follows every marker visited, so it ends up at the
                            // last one checked unless the opener at index - 1 replaces it below.
                            blockStartLine = tokenLine;
                            if (tokenLine >= lineNumber)
                            {
                                // At index 0 the earliest marker is on this line or later, so no
                                // block can have opened before this line. A marker on this very
                                // line is left to the segment scan below.
                                if (index == 0)
                                {
                                    this.SetPageCaseSensitive(false);
                                }
                                else
                                {
                                    blockStartLine = (int) this.PageTokenList[index - 1];
                                    int line = (int) this.PageTokenList[index - 1];
                                    while (line < lineNumber)
                                    {
                                        // A line holding the scriptlet end goes to the else branch
                                        // and is tested only against a scriptlet opener. Any
                                        // comment end on that same line is not tested.
                                        if (this.document.Lines[line - 1].ToString().IndexOf(this.PageScriptletEnd()) == -1)
                                        {
                                            // A comment end closes the block only when the four
                                            // characters from index 9 of the opener symbol equal
                                            // PageCommentStart. A close found on any scanned line
                                            // clears the flag and stops the scan.
                                            if ((this.document.Lines[line - 1].ToString().IndexOf(this.PageCommentEnd()) != -1) && ((this.PageSymbolList[index - 1].ToString().Length >= 12) && (this.PageSymbolList[index - 1].ToString().Substring(9, 4) == this.PageCommentStart())))
                                            {
                                                this.SetPageCaseSensitive(false);
                                                break;
                                            }
                                        }
                                        else if (this.PageSymbolList[index - 1].ToString().Substring(9, 2) == this.PageScriptletStart())
                                        {
                                            this.SetPageCaseSensitive(false);
                                            break;
                                        }
                                        line++;
                                    }
                                }
                                // Only the first marker at or after this line is examined. Later
                                // markers cannot change whether this line starts inside a block.
                                break;
                            }
                        }
                        // When this line is at or past the last recorded marker, the loop above
                        // never hit its break. The last marker is then the candidate opener, and
                        // the same close search runs from its line. The search uses the last entry
                        // of PageSymbolList.
                        if (lineNumber >= ((int) this.PageTokenList[this.PageTokenList.Count - 1]))
                        {
                            // When lineNumber equals the last marker's line, the first loop has
                            // already run, and the scan below runs zero times because it starts at
                            // lineNumber. The flag then keeps the value the first loop left, while
                            // blockStartLine becomes the marker on this line.
                            blockStartLine = (int) this.PageTokenList[this.PageTokenList.Count - 1];
                            for (int line = (int) this.PageTokenList[this.PageTokenList.Count - 1]; line < lineNumber; line++)
                            {
                                if (this.document.Lines[line - 1].ToString().IndexOf(this.PageScriptletEnd()) == -1)
                                {
                                    if ((this.document.Lines[line - 1].ToString().IndexOf(this.PageCommentEnd()) != -1) && ((this.PageSymbolList[this.PageSymbolList.Count - 1].ToString().Length >= 12) && (this.PageSymbolList[this.PageSymbolList.Count - 1].ToString().Substring(9, 4) == this.PageCommentStart())))
                                    {
                                        this.SetPageCaseSensitive(false);
                                        break;
                                    }
                                    // A line without the scriptlet end that did not close a
                                    // comment just moves on. The for header advances line.
                                    continue;
                                }
                                // Same rule as in the first loop. A line containing the scriptlet
                                // end closes the last block only if that block's symbol opens a
                                // scriptlet.
                                if (this.PageSymbolList[this.PageSymbolList.Count - 1].ToString().Substring(9, 2) == this.PageScriptletStart())
                                {
                                    this.SetPageCaseSensitive(false);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no markers recorded at all, nothing can be carried over from
                        // earlier lines.
                        this.SetPageCaseSensitive(false);
                    }
                }
                // The tests below compare whole segments with the marker strings. A marker
                // therefore changes mode only when the tokenizer returns it as a segment of its
                // own; a marker joined to other text in one segment is painted as ordinary text.
                segments = this.TokenizePage(lineText);
                posX = 0f;
                // These flags make a marker segment take its block's colour, including a closing
                // marker that has just cleared inScriptlet or inComment. Any segment that is not a
                // marker resets both flags.
                bool scriptletMarker = false;
                bool commentMarker = false;
                // The line begins inside a carried-over block, so the starting mode is taken from
                // that block's opener symbol. blockStartLine has to be a value held in
                // PageTokenList here. IndexOf returns -1 otherwise, and indexing PageSymbolList with
                // it would throw.
                if (this.PageCaseSensitive())
                {
                    int blockIndex = this.PageTokenList.IndexOf(blockStartLine);
                    // The scriptlet opener is tested first. A symbol that matches neither opener
                    // leaves the line starting in markup mode.
                    if (this.PageSymbolList[blockIndex].ToString().Substring(9, 2) == this.PageScriptletStart())
                    {
                        inScriptlet = true;
                    }
                    else if ((this.PageSymbolList[blockIndex].ToString().Length >= 12) && (this.PageSymbolList[blockIndex].ToString().Substring(9, 4) == this.PageCommentStart()))
                    {
                        inComment = true;
                    }
                }
                // Segments are painted left to right with one shared posX. Mode changes made by a
                // marker segment apply from the next segment on.
                for (int segmentIndex = 0; segmentIndex < segments.Length; segmentIndex++)
                {
                    if (segments[segmentIndex] == this.PageScriptletStart())
                    {
                        // An opener met inside an open block does not switch mode, but its marker
                        // flag is still set. Since the scriptlet branch is tested first, a
                        // scriptlet start met inside a comment is painted in script colours. A
                        // comment start right after a scriptlet marker segment also goes to the
                        // scriptlet branch, because scriptletMarker is still true.
                        if (!inScriptlet && !inComment)
                        {
                            inScriptlet = true;
                        }
                        scriptletMarker = true;
                    }
                    else if (segments[segmentIndex] == this.PageCommentStart())
                    {
                        if (!inScriptlet && !inComment)
                        {
                            inComment = true;
                        }
                        commentMarker = true;
                    }
                    else if (segments[segmentIndex] == this.PageScriptletEnd())
                    {
                        // Closers clear their flag without checking which kind of block is open.
                        inScriptlet = false;
                        scriptletMarker = true;
                    }
                    else if (segments[segmentIndex] == this.PageCommentEnd())
                    {
                        inComment = false;
                        commentMarker = true;
                    }
                    else
                    {
                        scriptletMarker = false;
                        commentMarker = false;
                    }
                    offset = 0;
                    // Script mode: each word gets directive, keyword or plain script colour, and
                    // each delimiter is painted on its own in script colour.
                    if (inScriptlet || scriptletMarker)
                    {
                        segment = segments[segmentIndex];
                        // For example, with '(' in the delimiter set and the segment "f(x", Split
                        // gives "f" and "x". "f" is painted and offset becomes 1; the '(' at
                        // offset 1 is handled alone and offset becomes 2; "x" is painted, offset
                        // reaches 3 and the loop ends. Adjacent delimiters give empty words, which
                        // paint nothing and let the next delimiter be handled.
                        words = segment.Split(delimiterChars);
                        for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                        {
                            if (words[wordIndex] != "")
                            {
                                token = words[wordIndex];
                                // Directive and keyword tests are skipped while a script char or
                                // string literal is open, so words inside quotes take
                                // PageScriptColor. The directive test comes first, so a word that
                                // passes both tests takes PageDirectiveColor.
                                if ((!inCharLiteral && !inStringLiteral) && this.IsPageDirective(token))
                                {
                                    graphics.DrawString(token, font, new SolidBrush(this.PageDirectiveColor), (int) posX, (float) y, format);
                                    // The word is measured with the same font and format used to
                                    // draw it, so the advance matches the drawn width.
                                    size = graphics.MeasureString(token, font, Point.Empty, format);
                                }
                                else if ((!inCharLiteral && !inStringLiteral) && this.tokenizer.IsJavaKeyword(token))
                                {
                                    graphics.DrawString(token, font, new SolidBrush(this.PageKeywordColor), (int) posX, (float) y, format);
                                    size = graphics.MeasureString(token, font, Point.Empty, format);
                                }
                                else
                                {
                                    graphics.DrawString(token, font, new SolidBrush(this.PageScriptColor), (int) posX, (float) y, format);
                                    size = graphics.MeasureString(token, font, Point.Empty, format);
                                }
                                posX += size.Width;
                                // After a word, offset points at the delimiter that followed it in
                                // the segment.
                                offset += words[wordIndex].Length;
                            }
                            // This also ends a segment that finishes with a delimiter. Split then
                            // yields a trailing empty word, offset already equals the length, and
                            // no character past the end is read.
                            if (offset >= segment.Length)
                            {
                                break;
                            }
                            // token now holds the single delimiter character that follows the
                            // word.
                            token = segment.Substring(offset, 1);
                            // A char quote toggles char-literal state only outside a string, and a
                            // string quote toggles string state only outside a char literal, so a
                            // string quote inside a char literal does not open a string. The quote
                            // characters themselves fall through to the last else and are painted
                            // in script colour.
                            if (token == this.PageCharQuote())
                            {
                                if (!inStringLiteral)
                                {
                                    inCharLiteral = !inCharLiteral;
                                }
                            }
                            else if ((token == this.PageStringQuote()) && !inCharLiteral)
                            {
                                inStringLiteral = !inStringLiteral;
                            }
                            // Whitespace delimiters are shown only as visible markers. The
                            // character itself is not drawn, but its width is still added to posX
                            // below.
                            if (token == "　")
                            {
                                graphics.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (int) posX, (float) y, format);
                            }
                            else if (token == "\t")
                            {
                                // The tab marker uses an italic font 4 points smaller than the
                                // document font, centred vertically in the label height by integer
                                // division. Font rejects a size that is not positive, so a
                                // document font of 4 points or less makes this throw.
                                using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
                                    graphics.DrawString(this.tabMarker, tf, tb, (int) posX, (float) (y + ((this.document.LabelHeight - font.Height) / 2)), format);
                            }
                            else if (token == " ")
                            {
                                // The space marker is drawn raised by a quarter of the label
                                // height.
                                graphics.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (int) posX, (float) (y - (this.document.LabelHeight / 4)), format);
                            }
                            else if ((token == "(") || ((token == "{") || (token == "<")))
                            {
                                // An opening bracket is highlighted only on the caret line and
                                // only when its column equals caretColumn. The fill and border are
                                // drawn before the character, so the character stays on top.
                                if (lineNumber == this.caretLine)
                                {
                                    int column = 0;
                                    // The lengths of earlier segments plus offset give this
                                    // character's 0-based column in the line. This holds only when
                                    // the segments concatenate back to lineText. For example,
                                    // earlier segments of lengths 3 and 5 with offset 2 give
                                    // column 10.
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if ((column + offset) == this.caretColumn)
                                    {
                                        graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        // The match search writes its result into the control's
                                        // openBracketLine and openBracketColumn fields. Painting
                                        // the caret line therefore updates state that is read when
                                        // other lines are painted, and a line drawn before the
                                        // caret line in the same pass sees the values stored by
                                        // the previous search.
                                        this.FindMatchingForward(token, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
                                    }
                                }
                                // The stored fields are compared crosswise: caretColumn with
                                // openBracketLine and caretLine with openBracketColumn. Then this
                                // position is compared with closeBracketLine, and lineNumber with
                                // closeBracketColumn. When all four match and the caret character
                                // is a closer, this opener gets the partner highlight.
                                if ((this.caretColumn == this.openBracketLine) && (this.caretLine == this.openBracketColumn))
                                {
                                    int column = 0;
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if (((column + offset) == this.closeBracketLine) && (lineNumber == this.closeBracketColumn))
                                    {
                                        // Substring throws when caretColumn is at or past the end
                                        // of the caret line, and Lines indexing throws when
                                        // caretLine is out of range. The empty catch then skips
                                        // only this highlight, and painting goes on.
                                        try
                                        {
                                            // The partner opener is highlighted only while the
                                            // caret sits on a closing bracket.
                                            if ((((this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")") || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}")) || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")))
                                            {
                                                graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                                graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // The bracket character is always painted in script colour,
                                // whether or not it was highlighted.
                                graphics.DrawString(token, font, new SolidBrush(this.PageScriptColor), (int) posX, (float) y, format);
                            }
                            else if ((token == ")") || ((token == "}") || (token == ">")))
                            {
                                // A closing bracket at the caret gets the same highlight as an
                                // opener. FindMatchingBackward then stores its result in
                                // closeBracketLine and closeBracketColumn.
                                if (lineNumber == this.caretLine)
                                {
                                    int column = 0;
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if ((column + offset) == this.caretColumn)
                                    {
                                        graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        this.FindMatchingBackward(token, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                                    }
                                }
                                // Crosswise test on the closer's stored fields: caretColumn with
                                // closeBracketLine and caretLine with closeBracketColumn. This
                                // position is then compared with openBracketLine, and lineNumber
                                // with openBracketColumn.
                                if ((this.caretColumn == this.closeBracketLine) && (this.caretLine == this.closeBracketColumn))
                                {
                                    int column = 0;
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if (((column + offset) == this.openBracketLine) && (lineNumber == this.openBracketColumn))
                                    {
                                        try
                                        {
                                            // The partner closer is highlighted only while the
                                            // caret sits on an opening bracket. Out-of-range reads
                                            // are swallowed by the empty catch, as in the opener
                                            // case.
                                            if ((((this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(") || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{")) || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")))
                                            {
                                                graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                                graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                graphics.DrawString(token, font, new SolidBrush(this.PageScriptColor), (int) posX, (float) y, format);
                            }
                            else
                            {
                                // Any other delimiter, including quote characters, is drawn
                                // plainly in script colour.
                                graphics.DrawString(token, font, new SolidBrush(this.PageScriptColor), (int) posX, (float) y, format);
                            }
                            // The advance uses the measured width of ExpandTabs(token). A tab
                            // therefore moves posX by the width of the text ExpandTabs returns for
                            // it, not by the width of the tab marker.
                            size = graphics.MeasureString(this.ExpandTabs(token), font, Point.Empty, format);
                            posX += size.Width;
                            // offset moves past the single delimiter just handled, ready for the
                            // next word.
                            offset++;
                        }
                    }
                    else if (inComment || commentMarker)
                    {
                        // The comment branch paints every word in PageCommentColor, with no directive
                        // or keyword colouring and no quote tracking.
                        segment = segments[segmentIndex];
                        // Words and delimiters are walked exactly as in script mode, so whitespace
                        // markers and bracket highlights still appear inside comments.
                        words = segment.Split(delimiterChars);
                        for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                        {
                            if (words[wordIndex] != "")
                            {
                                token = words[wordIndex];
                                graphics.DrawString(token, font, new SolidBrush(this.PageCommentColor), (int) posX, (float) y, format);
                                size = graphics.MeasureString(token, font, Point.Empty, format);
                                posX += size.Width;
                                offset += words[wordIndex].Length;
                            }
                            // A segment ending in a word or a delimiter stops here, as in script
                            // mode.
                            if (offset >= segment.Length)
                            {
                                break;
                            }
                            // Quote characters are not tracked in comments, so they cannot change
                            // colouring here.
                            token = segment.Substring(offset, 1);
                            if (token == "　")
                            {
                                graphics.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (int) posX, (float) y, format);
                            }
                            else if (token == "\t")
                            {
                                using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(this.IdeographicSpaceColor))
                                    graphics.DrawString(this.tabMarker, tf, tb, (int) posX, (float) (y + ((this.document.LabelHeight - font.Height) / 2)), format);
                            }
                            else if (token == " ")
                            {
                                // The space marker uses the same raised position as in script
                                // mode.
                                graphics.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (int) posX, (float) (y - (this.document.LabelHeight / 4)), format);
                            }
                            else if ((token == "(") || ((token == "{") || (token == "<")))
                            {
                                // Bracket highlighting inside comments follows the same caret and
                                // stored-field rules as in script text. Only the colour of the
                                // bracket character differs.
                                if (lineNumber == this.caretLine)
                                {
                                    int column = 0;
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if ((column + offset) == this.caretColumn)
                                    {
                                        graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        this.FindMatchingForward(token, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
                                    }
                                }
                                if ((this.caretColumn == this.openBracketLine) && (this.caretLine == this.openBracketColumn))
                                {
                                    int column = 0;
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if (((column + offset) == this.closeBracketLine) && (lineNumber == this.closeBracketColumn))
                                    {
                                        try
                                        {
                                            if ((((this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")") || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}")) || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")))
                                            {
                                                graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                                graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // The opening bracket itself is painted in comment colour after
                                // any highlight.
                                graphics.DrawString(token, font, new SolidBrush(this.PageCommentColor), (int) posX, (float) y, format);
                            }
                            else if ((token == ")") || ((token == "}") || (token == ">")))
                            {
                                if (lineNumber == this.caretLine)
                                {
                                    int column = 0;
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if ((column + offset) == this.caretColumn)
                                    {
                                        graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        this.FindMatchingBackward(token, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                                    }
                                }
                                if ((this.caretColumn == this.closeBracketLine) && (this.caretLine == this.closeBracketColumn))
                                {
                                    int column = 0;
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if (((column + offset) == this.openBracketLine) && (lineNumber == this.openBracketColumn))
                                    {
                                        try
                                        {
                                            if ((((this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(") || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{")) || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")))
                                            {
                                                graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                                graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // The closing bracket itself is painted in comment colour after
                                // any highlight.
                                graphics.DrawString(token, font, new SolidBrush(this.PageCommentColor), (int) posX, (float) y, format);
                            }
                            else
                            {
                                graphics.DrawString(token, font, new SolidBrush(this.PageCommentColor), (int) posX, (float) y, format);
                            }
                            // The advance uses the ExpandTabs width, as in the other branches.
                            size = graphics.MeasureString(this.ExpandTabs(token), font, Point.Empty, format);
                            posX += size.Width;
                            offset++;
                        }
                    }
                    else
                    {
                        // Markup mode: words are coloured as tags or attributes only inside a tag,
                        // and everything else uses the textColor passed in.
                        segment = segments[segmentIndex];
                        words = segment.Split(delimiterChars);
                        for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                        {
                            if (words[wordIndex] != "")
                            {
                                token = words[wordIndex];
                                // The tokenizer's KeepWhitespace flag is used here as the
                                // inside-a-tag state. Words are tested as tags or attributes only
                                // while it is true; otherwise every word takes textColor.
                                if (this.tokenizer.KeepWhitespace)
                                {
                                    // Tag and attribute colouring is skipped inside markup quotes,
                                    // so a quoted attribute value keeps textColor. The tag test
                                    // comes first, so a word that passes both tests takes
                                    // PageTagColor.
                                    if ((!inHtmlStringLiteral && !inHtmlCharLiteral) && this.tokenizer.IsHtmlTag(token))
                                    {
                                        graphics.DrawString(token, font, new SolidBrush(this.PageTagColor), (int) posX, (float) y, format);
                                        size = graphics.MeasureString(token, font, Point.Empty, format);
                                    }
                                    else if ((!inHtmlStringLiteral && !inHtmlCharLiteral) && this.tokenizer.IsHtmlAttribute(token))
                                    {
                                        graphics.DrawString(token, font, new SolidBrush(this.PageAttributeColor), (int) posX, (float) y, format);
                                        size = graphics.MeasureString(token, font, Point.Empty, format);
                                    }
                                    else
                                    {
                                        graphics.DrawString(token, font, new SolidBrush(textColor), (int) posX, (float) y, format);
                                        size = graphics.MeasureString(token, font, Point.Empty, format);
                                    }
                                }
                                else
                                {
                                    graphics.DrawString(token, font, new SolidBrush(textColor), (int) posX, (float) y, format);
                                    size = graphics.MeasureString(token, font, Point.Empty, format);
                                }
                                posX += size.Width;
                                offset += words[wordIndex].Length;
                            }
                            // Segment end check, same as in the other branches.
                            if (offset >= segment.Length)
                            {
                                break;
                            }
                            token = segment.Substring(offset, 1);
                            // Markup quotes toggle the HTML literal flags under the same mutual
                            // rule as script quotes, so script and markup quoting never affect
                            // each other.
                            if (token == this.PageCharQuote())
                            {
                                if (!inHtmlStringLiteral)
                                {
                                    inHtmlCharLiteral = !inHtmlCharLiteral;
                                }
                            }
                            else if ((token == this.PageStringQuote()) && !inHtmlCharLiteral)
                            {
                                inHtmlStringLiteral = !inHtmlStringLiteral;
                            }
                            // '<' sets and '>' clears KeepWhitespace before the character is
                            // drawn, so words after '<' get tag colouring from the next word on.
                            // The flag is not reset at the start of a call and this method changes
                            // it only in markup mode, so a tag left open at the end of one line
                            // carries into the next line painted.
                            if (token == "<")
                            {
                                this.tokenizer.KeepWhitespace = true;
                            }
                            else if (token == ">")
                            {
                                this.tokenizer.KeepWhitespace = false;
                            }
                            if (token == "　")
                            {
                                graphics.DrawString(this.ideographicSpaceMarker, font, new SolidBrush(this.IdeographicSpaceColor), (int) posX, (float) y, format);
                            }
                            else if (token == "\t")
                            {
                                using (Font tf = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(this.tabMarkerColor))
                                    graphics.DrawString(this.tabMarker, tf, tb, (int) posX, (float) (y + ((this.document.LabelHeight - font.Height) / 2)), format);
                            }
                            else if (token == " ")
                            {
                                graphics.DrawString(this.spaceMarker, font, new SolidBrush(this.spaceMarkerColor), (int) posX, (float) (y - (this.document.LabelHeight / 4)), format);
                            }
                            else if ((token == "(") || ((token == "{") || (token == "<")))
                            {
                                // Bracket highlighting in markup follows the same rules as in
                                // script text. Angle brackets count as brackets here too, so tag
                                // delimiters at the caret are highlighted and matched.
                                if (lineNumber == this.caretLine)
                                {
                                    int column = 0;
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if ((column + offset) == this.caretColumn)
                                    {
                                        graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        this.FindMatchingForward(token, this.caretColumn, this.caretLine, out this.openBracketLine, out this.openBracketColumn);
                                    }
                                }
                                if ((this.caretColumn == this.openBracketLine) && (this.caretLine == this.openBracketColumn))
                                {
                                    int column = 0;
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if (((column + offset) == this.closeBracketLine) && (lineNumber == this.closeBracketColumn))
                                    {
                                        try
                                        {
                                            if ((((this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ")") || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "}")) || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == ">")))
                                            {
                                                graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                                graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // The opening bracket is painted in textColor after any highlight.
                                graphics.DrawString(token, font, new SolidBrush(textColor), (int) posX, (float) y, format);
                            }
                            else if ((token == ")") || ((token == "}") || (token == ">")))
                            {
                                if (lineNumber == this.caretLine)
                                {
                                    int column = 0;
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if ((column + offset) == this.caretColumn)
                                    {
                                        graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                        this.FindMatchingBackward(token, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                                    }
                                }
                                if ((this.caretColumn == this.closeBracketLine) && (this.caretLine == this.closeBracketColumn))
                                {
                                    int column = 0;
                                    for (int i = 0; i < segmentIndex; i++)
                                    {
                                        column += segments[i].Length;
                                    }
                                    if (((column + offset) == this.openBracketLine) && (lineNumber == this.openBracketColumn))
                                    {
                                        try
                                        {
                                            if ((((this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "(") || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "{")) || (this.document.Lines[this.caretLine - 1].ToString().Substring(this.caretColumn, 1) == "<")))
                                            {
                                                graphics.FillRectangle(new SolidBrush(this.BracketFillColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                                graphics.DrawRectangle(new Pen(this.bracketBorderColor), (int) posX, y, this.MeasureTextWidth(token, 0), this.document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // The closing bracket is painted in textColor after any highlight.
                                graphics.DrawString(token, font, new SolidBrush(textColor), (int) posX, (float) y, format);
                            }
                            else
                            {
                                graphics.DrawString(token, font, new SolidBrush(textColor), (int) posX, (float) y, format);
                            }
                            // The advance uses the ExpandTabs width, as in the other branches.
                            size = graphics.MeasureString(this.ExpandTabs(token), font, Point.Empty, format);
                            posX += size.Width;
                            // offset moves past the delimiter just handled.
                            offset++;
                        }
                    }
                }
            }
            // The document's last line gets CurrentLineMarker in a font 2 points smaller; every
            // other line gets OtherLineMarker in an italic font 4 points smaller. The marker goes
            // 3 pixels after GetTextWidth of the line rather than after posX, and is centred
            // vertically in the label height. This runs for empty lines too.
            if (lineNumber == this.document.LineCount)
            {
                using (Font font2 = new Font(this.document.Font.Name, this.document.Font.Size - 2f))
                using (SolidBrush mb = new SolidBrush(this.CurrentLineMarkerColor))
                    graphics.DrawString(this.CurrentLineMarker, font2, mb, (float) (this.GetTextWidth(lineText, lineNumber) + 3), (float) (y + ((this.document.LabelHeight - font2.Height) / 2)), format);
            }
            else
            {
                // Same sizing rule as the tab marker, so a document font of 4 points or less makes
                // this Font constructor throw.
                using (Font markerFont = new Font(this.document.Font.Name, this.document.Font.Size - 4f, FontStyle.Italic))
                using (SolidBrush mb = new SolidBrush(this.OtherLineMarkerColor))
                    graphics.DrawString(this.OtherLineMarker, markerFont, mb, (float) (this.GetTextWidth(lineText, lineNumber) + 3), (float) (y + ((this.document.LabelHeight - markerFont.Height) / 2)), format);
            }
        }
    }
}
