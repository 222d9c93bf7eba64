namespace Dalvalor.LorlaTra
{
    public sealed partial class LorlaTra : System.Windows.Forms.UserControl, System.ICloneable
    {
        /// <summary>
        /// Returns the styled width of text as C code on document line lineNumber, truncated to
        /// int. Line numbers are 1-based, since the caret step reads Lines[lineNumber - 1].
        /// </summary>
        private int MeasureCWidth(string text, int lineNumber)
        {
            if (lineNumber == 0)
            {
                return MeasureTextWidth(text, lineNumber);
            }
            // A fresh Graphics from the editor control is made on each call and disposed on both
            // exits that follow.
            System.Drawing.Graphics graphics = MainEditor.CreateGraphics();
            // GenericTypographic removes the default layout padding, so per-piece widths can be
            // added without extra space between pieces. MeasureTrailingSpaces is needed because a
            // piece that is only a space would otherwise measure as zero wide.
            System.Drawing.StringFormat format = System.Drawing.StringFormat.GenericTypographic;
            format.FormatFlags |= System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
            float width = 0F;
            string token = "";
            System.Drawing.Font normalFont = document.Font;
            System.Drawing.Font keywordFont = null;
            System.Drawing.Font libraryFont = null;
            System.Drawing.Font preprocessorFont = null;
            System.Drawing.SizeF size = default(System.Drawing.SizeF);
            // The default delimiter set decides where words split, and each delimiter character is
            // later measured on its own in the normal font.
            string delimiters = Defaults.Default.Delimiters;
            char[] delimiterChars = delimiters.ToCharArray();
            string[] words = null;
            string[] segments = null;
            int position = 0;
            string codeSegment = "";
            string otherSegment = "";
            // The four flags give the lexical context of the current segment. They start clear,
            // except that inBlockComment is set below when the line opens inside an unterminated
            // block comment.
            bool inBlockComment = false;
            bool inLineComment = false;
            bool inString = false;
            bool inChar = false;
            // Empty text returns 0 before any tokenizer state is touched, so the stored comment
            // flag keeps its previous value.
            if (text.Length == 0)
            {
                graphics.Dispose();
                return 0;
            }
            // The following block decides whether this line opens inside a C block comment and
            // stores the answer through SetCCaseSensitive, to be read back by CCaseSensitive().
            // The flag is first set true and then cleared by any evidence against it.
            if (lineNumber != 1)
            {
                tokenizer.SetCCaseSensitive(true);
                // CTokenList holds line numbers, used here as 1-based indexes into document.Lines.
                // An empty list clears the flag at the else branch below.
                if (tokenizer.CTokenList.Count > 0)
                {
                    for (int index = 0; index < tokenizer.CTokenList.Count; index++)
                    {
                        int markerLine = (int)tokenizer.CTokenList[index];
                        if (markerLine >= lineNumber)
                        {
                            if (index == 0)
                            {
                                tokenizer.SetCCaseSensitive(false);
                                break;
                            }
                            // The search starts at the earlier entry's own line, so a comment end
                            // on that same line also counts.
                            for (int line = (int)tokenizer.CTokenList[index - 1]; line < lineNumber; line++)
                            {
                                if (document.Lines[line - 1].ToString().IndexOf(tokenizer.CBlockCommentEnd()) != -1)
                                {
                                    tokenizer.SetCCaseSensitive(false);
                                    break;
                                }
                            }
                            // Only the first qualifying entry is examined. This break leaves the
                            // outer loop whether or not an end was found; the inner break only
                            // left the line search.
                            break;
                        }
                    }
                    if (lineNumber >= (int)tokenizer.CTokenList[tokenizer.CTokenList.Count - 1])
                    {
                        for (int line = (int)tokenizer.CTokenList[tokenizer.CTokenList.Count - 1]; line < lineNumber; line++)
                        {
                            if (document.Lines[line - 1].ToString().IndexOf(tokenizer.CBlockCommentEnd()) != -1)
                            {
                                tokenizer.SetCCaseSensitive(false);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // With no entries at all, the line is treated as starting outside any block
                    // comment.
                    tokenizer.SetCCaseSensitive(false);
                }
            }
            else
            {
                tokenizer.SetCCaseSensitive(false);
            }
            // The loop compares whole segments with the marker strings, so a marker is recognised
            // only when TokenizeC returns it as a segment by itself.
            segments = tokenizer.TokenizeC(text);
            width = 0F;
            bool isMarker = false;
            // Carries the multi-line comment state into this line. Everything up to a
            // block-comment end segment is then measured as comment text in the normal font.
            if (tokenizer.CCaseSensitive())
            {
                inBlockComment = true;
            }
            // The styled fonts share the document font's family and size and differ only in style.
            // This is why a styled word can measure a different width from the same word in plain
            // text.
            keywordFont = new System.Drawing.Font(document.Font.Name, document.Font.Size, BoldMarkupStyle);
            libraryFont = new System.Drawing.Font(document.Font.Name, document.Font.Size, ItalicMarkupStyle);
            preprocessorFont = new System.Drawing.Font(document.Font.Name, document.Font.Size, UnderlineMarkupStyle);
            // Each segment first updates the lexical flags. It is then measured by one of three
            // branches, chosen by the flags after that update.
            for (int segmentIndex = 0; segmentIndex < segments.Length; segmentIndex++)
            {
                // A line-comment marker starts a comment only in plain code; inside a block
                // comment, string or char literal it is ordinary text. Once set, inLineComment
                // stays on to the end of the line, because nothing here clears it.
                if (segments[segmentIndex] == tokenizer.CLineComment())
                {
                    if (!inBlockComment && !inString && !inChar)
                    {
                        inLineComment = true;
                    }
                    isMarker = true;
                }
                else if (segments[segmentIndex] == tokenizer.CBlockCommentStart())
                {
                    // A block-comment start is honoured only outside line comments and both kinds
                    // of literal.
                    if (!inLineComment && !inString && !inChar)
                    {
                        inBlockComment = true;
                    }
                    isMarker = true;
                }
                else if (segments[segmentIndex] == tokenizer.CBlockCommentEnd())
                {
                    // A block-comment end clears the flag unconditionally, even inside a string or
                    // when no comment was open.
                    inBlockComment = false;
                    isMarker = true;
                }
                else if (segments[segmentIndex] == tokenizer.CStringQuote())
                {
                    // A string quote toggles the string flag only in code, so quotes inside
                    // comments or char literals are ignored. The first quote opens the string and
                    // the next one closes it.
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
                else if (segments[segmentIndex] == tokenizer.CCharQuote())
                {
                    // Char quotes follow the same toggle rule, ignored inside comments and
                    // strings. A string quote inside an open char literal is likewise ignored
                    // above.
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
                    // Any other segment is content rather than a marker. isMarker must be reset
                    // here because its value carries over from the previous segment.
                    isMarker = false;
                }
                // position indexes into the current segment, so it restarts at 0 for each segment
                // in every branch.
                position = 0;
                // Code branch: only segments outside every comment and literal, and not markers
                // themselves, can receive keyword, library or preprocessor fonts.
                if (!inBlockComment && !inLineComment && !inString && !inChar && !isMarker)
                {
                    int previousIndex = 0;
                    codeSegment = segments[segmentIndex];
                    // Split leaves an empty entry for each pair of adjacent delimiters and at
                    // either end, so words and delimiters alternate and position tracks where the
                    // next delimiter sits. Example, if space and ';' are delimiters: "int x;"
                    // splits into "int", "x" and "", which measures int, space, x and ';' in turn,
                    // with position moving 3, 4, 5, 6 before the loop breaks.
                    words = codeSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            // A preprocessor name gets the preprocessor font only when the
                            // character before it in the segment is '#'; otherwise it falls back
                            // to the keyword or normal font. position still points at the word's
                            // start here, so position - 1 is the preceding character. For a word
                            // at the segment start, previousIndex is clamped to 0 and the test
                            // reads the word's own first character.
                            if (tokenizer.IsCPreprocessor(token))
                            {
                                previousIndex = position - 1;
                                if (previousIndex < 0)
                                {
                                    previousIndex = 0;
                                }
                                if (codeSegment.Substring(previousIndex, 1) == "#")
                                {
                                    size = graphics.MeasureString(token, preprocessorFont, System.Drawing.Point.Empty, format);
                                }
                                else if (tokenizer.IsCKeyword(token))
                                {
                                    size = graphics.MeasureString(token, keywordFont, System.Drawing.Point.Empty, format);
                                }
                                else
                                {
                                    size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                                }
                            }
                            else if (tokenizer.IsCKeyword(token))
                            {
                                size = graphics.MeasureString(token, keywordFont, System.Drawing.Point.Empty, format);
                            }
                            else if (tokenizer.IsCLibrary(token))
                            {
                                size = graphics.MeasureString(token, libraryFont, System.Drawing.Point.Empty, format);
                            }
                            else
                            {
                                size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            }
                            // Widths accumulate as float and are truncated only at the return, so
                            // fractions of a pixel are not lost on each piece.
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        // Reaching the segment end means no delimiter follows the last word.
                        // Without this check, Substring would read past the segment.
                        if (position >= codeSegment.Length)
                        {
                            break;
                        }
                        // The character after a word is a delimiter. It always uses the normal
                        // font, after ExpandTabs has been applied to it.
                        token = codeSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else if (!inString && segments[segmentIndex] != tokenizer.CStringQuote() && !inChar && segments[segmentIndex] != tokenizer.CCharQuote())
                {
                    // Comment text and comment markers reach this branch: the segment is not
                    // inside a literal and is not a quote segment. Every word in it is measured in
                    // the normal font.
                    otherSegment = segments[segmentIndex];
                    words = otherSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherSegment.Length)
                        {
                            break;
                        }
                        token = otherSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else
                {
                    // The remaining case covers string and char literal contents and the quote
                    // markers themselves, also measured in the normal font.
                    otherSegment = segments[segmentIndex];
                    words = otherSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherSegment.Length)
                        {
                            break;
                        }
                        token = otherSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
            }
            // The caret correction applies only when the line ends outside both kinds of comment.
            // It reads the caretColumn field and the stored document line rather than text. When
            // the caret lies strictly inside a styled word, it adds the styled width of the part
            // before the caret minus MeasureTextWidth of that part. Example: a keyword spanning
            // columns 4 to 10 with the caret at 7 adds the keyword-font width of its first three
            // characters less their MeasureTextWidth.
            if (inBlockComment == false && inLineComment == false)
            {
                int wordStart = 0;
                int wordEnd = 0;
                // FindWordBounds reports the word around caretColumn as start and end indexes.
                // wordEnd > wordStart means a non-empty word was found.
                FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
                if (wordEnd > wordStart)
                {
                    string word = document.Lines[lineNumber - 1].ToString().Substring(wordStart, wordEnd - wordStart);
                    // caretColumn - wordStart > 0 excludes a caret at the word's start, where the
                    // prefix would be empty, and caretColumn < wordEnd excludes a caret at or
                    // after its end. The keyword test comes first, then preprocessor, then
                    // library, so a word on several lists gets the first matching font.
                    if ((tokenizer.IsCKeyword(word)) && (caretColumn < wordEnd) && (caretColumn - wordStart > 0))
                    {
                        // The added amount can be negative when the styled prefix is narrower than
                        // its MeasureTextWidth.
                        width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), keywordFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                    }
                    else if ((tokenizer.IsCPreprocessor(word)) && (caretColumn < wordEnd) && (caretColumn - wordStart > 0))
                    {
                        width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), preprocessorFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                    }
                    else if ((tokenizer.IsCLibrary(word)) && (caretColumn < wordEnd) && (caretColumn - wordStart > 0))
                    {
                        width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), libraryFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                    }
                }
            }
            // The Graphics is released here, after the caret step, which still needed it for
            // MeasureStringWidth.
            graphics.Dispose();
            // The cast truncates toward zero, so 57.8 becomes 57.
            return (int)width;
        }
        /// <summary>
        /// Same scheme as MeasureCWidth, applied to HTML. Comments can span lines, two quote kinds
        /// mark literals, and tag and attribute names get their own fonts only while KeepWhitespace
        /// is true.
        /// </summary>
        private int MeasureHtmlWidth(string text, int lineNumber)
        {
            if (lineNumber == 0)
            {
                return MeasureTextWidth(text, lineNumber);
            }
            // The Graphics and typographic format are set up exactly as in MeasureCWidth, with
            // trailing spaces measured.
            System.Drawing.Graphics graphics = MainEditor.CreateGraphics();
            System.Drawing.StringFormat format = System.Drawing.StringFormat.GenericTypographic;
            format.FormatFlags |= System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
            float width = 0F;
            string token = "";
            System.Drawing.Font normalFont = document.Font;
            System.Drawing.Font tagFont = null;
            System.Drawing.Font attributeFont = null;
            System.Drawing.SizeF size;
            string delimiters = Defaults.Default.Delimiters;
            char[] delimiterChars = delimiters.ToCharArray();
            string[] words = null;
            string[] segments = null;
            int position = 0;
            string codeSegment = "";
            string otherSegment = "";
            // A single comment flag covers both a comment carried in from earlier lines and one
            // opened on this line.
            bool inComment = false;
            bool inString = false;
            bool inChar = false;
            // Empty text returns 0 before the HTML comment state is recomputed.
            if (text.Length == 0)
            {
                graphics.Dispose();
                return 0;
            }
            // Works out whether this line opens inside an HTML comment, using the same search over
            // HtmlTokenList and HtmlCommentEnd as the C variant. The result is stored via
            // SetHtmlCaseSensitive and read back through HtmlCaseSensitive().
            if (lineNumber != 1)
            {
                tokenizer.SetHtmlCaseSensitive(true);
                if (tokenizer.HtmlTokenList.Count > 0)
                {
                    for (int index = 0; index < tokenizer.HtmlTokenList.Count; index++)
                    {
                        int markerLine = (int)tokenizer.HtmlTokenList[index];
                        if (markerLine >= lineNumber)
                        {
                            if (index == 0)
                            {
                                tokenizer.SetHtmlCaseSensitive(false);
                                break;
                            }
                            // The search includes the earlier entry's own line, and it stops at
                            // the first line holding the comment end.
                            for (int line = (int)tokenizer.HtmlTokenList[index - 1]; line < lineNumber; line++)
                            {
                                if (document.Lines[line - 1].ToString().IndexOf(tokenizer.HtmlCommentEnd()) != -1)
                                {
                                    tokenizer.SetHtmlCaseSensitive(false);
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    if (lineNumber >= (int)tokenizer.HtmlTokenList[tokenizer.HtmlTokenList.Count - 1])
                    {
                        for (int line = (int)tokenizer.HtmlTokenList[tokenizer.HtmlTokenList.Count - 1]; line < lineNumber; line++)
                        {
                            if (document.Lines[line - 1].ToString().IndexOf(tokenizer.HtmlCommentEnd()) != -1)
                            {
                                tokenizer.SetHtmlCaseSensitive(false);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // No entries means the line starts outside any comment.
                    tokenizer.SetHtmlCaseSensitive(false);
                }
            }
            else
            {
                tokenizer.SetHtmlCaseSensitive(false);
            }
            // Each TokenizeHtml segment is matched whole against the HTML marker strings below.
            segments = tokenizer.TokenizeHtml(text);
            width = 0F;
            bool isMarker = false;
            // An open comment from earlier lines makes everything up to the comment-end segment
            // comment text.
            if (tokenizer.HtmlCaseSensitive())
            {
                inComment = true;
            }
            // Tag and attribute fonts differ from the document font only in style.
            tagFont = new System.Drawing.Font(document.Font.Name, document.Font.Size, BoldBlockStyle);
            attributeFont = new System.Drawing.Font(document.Font.Name, document.Font.Size, ItalicBlockStyle);
            // Flags are updated before measuring, so a marker segment is measured in the context
            // it creates or ends.
            for (int segmentIndex = 0; segmentIndex < segments.Length; segmentIndex++)
            {
                // A comment start counts only outside quoted values. Inside a quote it is plain
                // literal text.
                if (segments[segmentIndex] == tokenizer.HtmlCommentStart())
                {
                    if (!inString && !inChar)
                    {
                        inComment = true;
                    }
                    isMarker = true;
                }
                else if (segments[segmentIndex] == tokenizer.HtmlCommentEnd())
                {
                    // A comment end clears the flag unconditionally.
                    inComment = false;
                    isMarker = true;
                }
                else if (segments[segmentIndex] == tokenizer.HtmlStringQuote())
                {
                    // Each quote kind toggles only outside comments and outside the other quote
                    // kind.
                    if (!inComment && !inChar)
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
                else if (segments[segmentIndex] == tokenizer.HtmlCharQuote())
                {
                    if (!inComment && !inString)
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
                    // Reset so that a content segment following a marker is not treated as a
                    // marker.
                    isMarker = false;
                }
                // Restarts the per-segment offset used to find each delimiter.
                position = 0;
                // Code branch: words get tag or attribute fonts only while KeepWhitespace is true.
                if (!inComment && !inString && !inChar && !isMarker)
                {
                    codeSegment = segments[segmentIndex];
                    // Words and delimiters alternate as in the C variant: empty words are skipped,
                    // and the delimiter after each word is measured separately.
                    words = codeSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            // KeepWhitespace is tokenizer state that this loop sets after a '<'
                            // delimiter and clears after '>', so tag and attribute styling applies
                            // only between them. It is not reset when the method starts, so its
                            // value on entry is whatever the previous call left, and the order of
                            // calls changes the result.
                            if (tokenizer.KeepWhitespace && tokenizer.IsHtmlTag(token))
                            {
                                size = graphics.MeasureString(token, tagFont, System.Drawing.Point.Empty, format);
                            }
                            else if (tokenizer.KeepWhitespace && tokenizer.IsHtmlAttribute(token))
                            {
                                size = graphics.MeasureString(token, attributeFont, System.Drawing.Point.Empty, format);
                            }
                            else
                            {
                                size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            }
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        // Stops at the segment end so that Substring never reads past it.
                        if (position >= codeSegment.Length)
                        {
                            break;
                        }
                        // Because Split cuts only on delimiters, the character read at position is
                        // always a delimiter. '<' and '>' can therefore change KeepWhitespace only
                        // if they are in the delimiter set.
                        token = codeSegment.Substring(position, 1);
                        // The flag changes before the next word is measured, so in "<a href" the
                        // word after '<' is already tested as a tag.
                        if (token == "<")
                        {
                            tokenizer.KeepWhitespace = true;
                        }
                        else if (token == ">")
                        {
                            tokenizer.KeepWhitespace = false;
                        }
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else if (!inString && segments[segmentIndex] != tokenizer.HtmlStringQuote() && !inChar && segments[segmentIndex] != tokenizer.HtmlCharQuote())
                {
                    // Comment text and comment markers use the normal font, and '<' or '>' met
                    // here leave KeepWhitespace unchanged.
                    otherSegment = segments[segmentIndex];
                    words = otherSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherSegment.Length)
                        {
                            break;
                        }
                        token = otherSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else
                {
                    // Literal contents and quote markers are measured in the normal font as well,
                    // and they do not change KeepWhitespace either.
                    otherSegment = segments[segmentIndex];
                    words = otherSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherSegment.Length)
                        {
                            break;
                        }
                        token = otherSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
            }
            // The caret correction needs the line to end outside a comment with KeepWhitespace
            // still true after the loop. That is, the last '<' reached in code had no '>' after
            // it.
            if (inComment == false && tokenizer.KeepWhitespace)
            {
                int wordStart = 0;
                int wordEnd = 0;
                // The word around the caret comes from the stored document line, not from text.
                FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
                if (wordEnd > wordStart)
                {
                    string word = document.Lines[lineNumber - 1].ToString().Substring(wordStart, wordEnd - wordStart);
                    // Tag is tested before attribute. The correction is the styled width of the
                    // prefix before the caret minus its MeasureTextWidth, as in the C variant, and
                    // only a caret strictly inside the word qualifies.
                    if ((tokenizer.IsHtmlTag(word)) && (caretColumn < wordEnd) && (caretColumn - wordStart > 0))
                    {
                        width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), tagFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                    }
                    else if ((tokenizer.IsHtmlAttribute(word)) && (caretColumn < wordEnd) && (caretColumn - wordStart > 0))
                    {
                        width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), attributeFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                    }
                }
            }
            // The Graphics is disposed only after the caret step, because MeasureStringWidth still
            // uses it.
            graphics.Dispose();
            // Fractional width is truncated toward zero.
            return (int)width;
        }
        /// <summary>
        /// Perl variant with no multi-line state. Every line starts in code, and within the line it
        /// tracks a line-comment marker, a string quote and a char quote, styling keywords and
        /// functions.
        /// </summary>
        private int MeasurePerlWidth(string text, int lineNumber)
        {
            if (lineNumber == 0)
            {
                return MeasureTextWidth(text, lineNumber);
            }
            // Each call owns this Graphics and disposes it on both return paths.
            System.Drawing.Graphics graphics = MainEditor.CreateGraphics();
            System.Drawing.StringFormat format = System.Drawing.StringFormat.GenericTypographic;
            format.FormatFlags |= System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
            float width = 0F;
            string token = "";
            System.Drawing.Font keywordFont = null;
            System.Drawing.Font functionFont = null;
            System.Drawing.SizeF size;
            string delimiters = Defaults.Default.Delimiters;
            char[] delimiterChars = delimiters.ToCharArray();
            string[] words = null;
            string[] segments = null;
            int position = 0;
            string codeSegment = "";
            string otherSegment = "";
            bool inComment = false;
            bool inString = false;
            bool inChar = false;
            System.Drawing.Font normalFont = document.Font;
            // Unlike the C and HTML variants, these fonts are created before the empty-text check.
            // Their style flags are tested again before the caret step.
            keywordFont = new System.Drawing.Font(document.Font.Name, document.Font.Size, BoldSymbolStyle);
            functionFont = new System.Drawing.Font(document.Font.Name, document.Font.Size, ItalicSymbolStyle);
            // Empty text returns 0 after disposing the Graphics.
            if (text.Length == 0)
            {
                graphics.Dispose();
                return 0;
            }
            // No earlier lines are consulted, so all three flags start clear for every line.
            segments = tokenizer.TokenizePerl(text);
            width = 0F;
            bool isMarker = false;
            // Flags change before each segment is measured, so markers are measured in the normal
            // font.
            for (int segmentIndex = 0; segmentIndex < segments.Length; segmentIndex++)
            {
                // A comment marker inside a quote is plain text. Once on, inComment stays set for
                // the rest of the line, because nothing here clears it.
                if (segments[segmentIndex] == tokenizer.PerlLineComment())
                {
                    if (!inString && !inChar)
                    {
                        inComment = true;
                    }
                    isMarker = true;
                }
                else if (segments[segmentIndex] == tokenizer.PerlStringQuote())
                {
                    // The string flag toggles only outside comments and char literals. The first
                    // quote opens the string and the next one closes it.
                    if (!inComment && !inChar)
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
                else if (segments[segmentIndex] == tokenizer.PerlCharQuote())
                {
                    // The char flag toggles only outside comments and strings.
                    if (!inComment && !inString)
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
                    // Clears the marker flag left by a previous marker segment.
                    isMarker = false;
                }
                position = 0;
                // Code branch: the only place where keyword and function fonts apply.
                if (!inComment && !inString && !inChar && !isMarker)
                {
                    codeSegment = segments[segmentIndex];
                    // Empty words from adjacent delimiters are skipped, but the loop still
                    // measures the delimiter at position.
                    words = codeSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            // Keyword is checked before function, so a word on both lists gets the
                            // keyword font.
                            if (tokenizer.IsPerlKeyword(token))
                            {
                                size = graphics.MeasureString(token, keywordFont, System.Drawing.Point.Empty, format);
                            }
                            else if (tokenizer.IsPerlFunction(token))
                            {
                                size = graphics.MeasureString(token, functionFont, System.Drawing.Point.Empty, format);
                            }
                            else
                            {
                                size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            }
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        // The segment-end check prevents Substring from reading past the last
                        // character.
                        if (position >= codeSegment.Length)
                        {
                            break;
                        }
                        // Delimiters use the normal font after tab expansion, whatever context
                        // they sit in.
                        token = codeSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else if (!inString && segments[segmentIndex] != tokenizer.PerlStringQuote() && !inChar && segments[segmentIndex] != tokenizer.PerlCharQuote())
                {
                    // Comment text and comment markers: every word uses the normal font.
                    otherSegment = segments[segmentIndex];
                    words = otherSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherSegment.Length)
                        {
                            break;
                        }
                        token = otherSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else
                {
                    // String and char contents and quote markers: normal font.
                    otherSegment = segments[segmentIndex];
                    words = otherSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherSegment.Length)
                        {
                            break;
                        }
                        token = otherSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
            }
            // The caret correction runs only if at least one styled font is bold or italic. With
            // neither, it is skipped and the summed width is returned unchanged.
            if (keywordFont.Italic || keywordFont.Bold || functionFont.Italic || functionFont.Bold)
            {
                // It also requires the line to end outside a comment.
                if (!inComment)
                {
                    int wordStart = 0;
                    int wordEnd = 0;
                    // FindWordBounds finds the word around caretColumn in the stored document
                    // line.
                    FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
                    if (wordEnd > wordStart)
                    {
                        string word = document.Lines[lineNumber - 1].ToString().Substring(wordStart, wordEnd - wordStart);
                        // Example: a function name at columns 0 to 5 with the caret at 2 adds the
                        // function-font width of its first two characters minus their
                        // MeasureTextWidth. A caret at column 0 or 5 adds nothing.
                        if ((tokenizer.IsPerlKeyword(word)) && (caretColumn < wordEnd) && (caretColumn - wordStart > 0))
                        {
                            width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), keywordFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                        }
                        else if ((tokenizer.IsPerlFunction(word)) && (caretColumn < wordEnd) && (caretColumn - wordStart > 0))
                        {
                            width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), functionFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                        }
                    }
                }
            }
            // The Graphics is released only after the correction has used it.
            graphics.Dispose();
            // The result is truncated toward zero.
            return (int)width;
        }
        /// <summary>
        /// Python variant with the same shape as the Perl one, using keyword and builtin fonts and
        /// no state carried from earlier lines.
        /// </summary>
        private int MeasurePythonWidth(string text, int lineNumber)
        {
            if (lineNumber == 0)
            {
                return MeasureTextWidth(text, lineNumber);
            }
            System.Drawing.Graphics graphics = MainEditor.CreateGraphics();
            System.Drawing.StringFormat format = System.Drawing.StringFormat.GenericTypographic;
            format.FormatFlags |= System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
            float width = 0F;
            string token = "";
            System.Drawing.Font keywordFont = null;
            System.Drawing.Font builtinFont = null;
            System.Drawing.SizeF size;
            string delimiters = Defaults.Default.Delimiters;
            char[] delimiterChars = delimiters.ToCharArray();
            string[] words = null;
            string[] segments = null;
            int position = 0;
            string codeSegment = "";
            string otherSegment = "";
            bool inComment = false;
            bool inString = false;
            bool inChar = false;
            System.Drawing.Font normalFont = document.Font;
            // The keyword and builtin fonts copy the document font's family and size and change
            // only the style.
            keywordFont = new System.Drawing.Font(document.Font.Name, document.Font.Size, BoldEmphasisStyle);
            builtinFont = new System.Drawing.Font(document.Font.Name, document.Font.Size, ItalicEmphasisStyle);
            // Empty text returns 0 after the Graphics is released.
            if (text.Length == 0)
            {
                graphics.Dispose();
                return 0;
            }
            // Tokenizing starts with every flag clear, because no comment search over earlier
            // lines happens here.
            segments = tokenizer.TokenizePython(text);
            width = 0F;
            bool isMarker = false;
            // Each segment updates the flags first, then falls into one of three measuring
            // branches.
            for (int segmentIndex = 0; segmentIndex < segments.Length; segmentIndex++)
            {
                // A comment marker met between an opening and a closing quote segment does not
                // start a comment. Once started, the comment runs to the end of the line.
                if (segments[segmentIndex] == tokenizer.PythonLineComment())
                {
                    if (!inString && !inChar)
                    {
                        inComment = true;
                    }
                    isMarker = true;
                }
                else if (segments[segmentIndex] == tokenizer.PythonStringQuote())
                {
                    // The string flag toggles only in code. A quote segment that arrives inside a
                    // comment or char literal is measured as text and changes nothing.
                    if (!inComment && !inChar)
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
                else if (segments[segmentIndex] == tokenizer.PythonCharQuote())
                {
                    // Char quotes toggle under the same rule, ignored inside comments and strings.
                    if (!inComment && !inString)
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
                    // Content segments must clear isMarker, or they would be kept out of the code
                    // branch.
                    isMarker = false;
                }
                // The offset restarts because each segment is split on its own.
                position = 0;
                // Only unquoted, uncommented, non-marker segments reach keyword and builtin
                // styling.
                if (!inComment && !inString && !inChar && !isMarker)
                {
                    codeSegment = segments[segmentIndex];
                    words = codeSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            // Keyword wins over builtin when a word is on both lists.
                            if (tokenizer.IsPythonKeyword(token))
                            {
                                size = graphics.MeasureString(token, keywordFont, System.Drawing.Point.Empty, format);
                            }
                            else if (tokenizer.IsPythonBuiltin(token))
                            {
                                size = graphics.MeasureString(token, builtinFont, System.Drawing.Point.Empty, format);
                            }
                            else
                            {
                                size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            }
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        // Ends the walk when the last word fills the segment, with no delimiter
                        // left to measure.
                        if (position >= codeSegment.Length)
                        {
                            break;
                        }
                        // The delimiter after a word is measured in the normal font with tabs
                        // expanded.
                        token = codeSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else if (!inString && segments[segmentIndex] != tokenizer.PythonStringQuote() && !inChar && segments[segmentIndex] != tokenizer.PythonCharQuote())
                {
                    // Comment text and markers: normal font only.
                    otherSegment = segments[segmentIndex];
                    words = otherSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherSegment.Length)
                        {
                            break;
                        }
                        token = otherSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else
                {
                    // Literal contents and quote markers: normal font only.
                    otherSegment = segments[segmentIndex];
                    words = otherSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherSegment.Length)
                        {
                            break;
                        }
                        token = otherSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
            }
            // The correction is skipped unless the keyword or builtin font is bold or italic.
            if (keywordFont.Italic || keywordFont.Bold || builtinFont.Italic || builtinFont.Bold)
            {
                // It also requires the line to end outside a comment.
                if (!inComment)
                {
                    int wordStart = 0;
                    int wordEnd = 0;
                    // Word bounds come from the stored line at caretColumn, not from text.
                    FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
                    if (wordEnd > wordStart)
                    {
                        string word = document.Lines[lineNumber - 1].ToString().Substring(wordStart, wordEnd - wordStart);
                        // The caret must sit strictly inside the word. Keyword is tried before
                        // builtin, and the added amount is the styled prefix width minus its
                        // MeasureTextWidth.
                        if ((tokenizer.IsPythonKeyword(word)) && (caretColumn < wordEnd) && (caretColumn - wordStart > 0))
                        {
                            width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), keywordFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                        }
                        else if ((tokenizer.IsPythonBuiltin(word)) && (caretColumn < wordEnd) && (caretColumn - wordStart > 0))
                        {
                            width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), builtinFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                        }
                    }
                }
            }
            // Disposal comes after the correction, which still measured with this Graphics.
            graphics.Dispose();
            // The result is truncated to whole pixels.
            return (int)width;
        }
        /// <summary>
        /// Ruby variant with the same structure as the Python one, using keyword and builtin fonts
        /// and only in-line comment and literal state.
        /// </summary>
        private int MeasureRubyWidth(string text, int lineNumber)
        {
            if (lineNumber == 0)
            {
                return MeasureTextWidth(text, lineNumber);
            }
            System.Drawing.Graphics graphics = MainEditor.CreateGraphics();
            System.Drawing.StringFormat format = System.Drawing.StringFormat.GenericTypographic;
            format.FormatFlags |= System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
            float width = 0F;
            string token = "";
            System.Drawing.Font keywordFont = null;
            System.Drawing.Font builtinFont = null;
            System.Drawing.SizeF size;
            string delimiters = Defaults.Default.Delimiters;
            char[] delimiterChars = delimiters.ToCharArray();
            string[] words = null;
            string[] segments = null;
            int position = 0;
            string codeSegment = "";
            string otherSegment = "";
            bool inComment = false;
            bool inString = false;
            bool inChar = false;
            System.Drawing.Font normalFont = document.Font;
            // These fonts are built before the empty check and reused by the style test before the
            // caret step.
            keywordFont = new System.Drawing.Font(document.Font.Name, document.Font.Size, BoldUnderlineStyle);
            builtinFont = new System.Drawing.Font(document.Font.Name, document.Font.Size, ItalicUnderlineStyle);
            // Empty text returns 0 and releases the Graphics.
            if (text.Length == 0)
            {
                graphics.Dispose();
                return 0;
            }
            // All flags start clear, because earlier lines are not examined.
            segments = tokenizer.TokenizeRuby(text);
            width = 0F;
            bool isMarker = false;
            // Flag updates come first, so a marker segment is measured in the context it switches
            // to.
            for (int segmentIndex = 0; segmentIndex < segments.Length; segmentIndex++)
            {
                // The comment marker counts only outside quotes. After that, the rest of the line
                // is comment text, since inComment is never cleared here.
                if (segments[segmentIndex] == tokenizer.RubyLineComment())
                {
                    if (!inString && !inChar)
                    {
                        inComment = true;
                    }
                    isMarker = true;
                }
                else if (segments[segmentIndex] == tokenizer.RubyStringQuote())
                {
                    // The string quote toggles only outside comments and char literals.
                    if (!inComment && !inChar)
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
                else if (segments[segmentIndex] == tokenizer.RubyCharQuote())
                {
                    // The char quote toggles only outside comments and strings.
                    if (!inComment && !inString)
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
                    // Non-marker content resets isMarker left over from a prior marker segment.
                    isMarker = false;
                }
                position = 0;
                // The code branch is where keyword and builtin fonts apply.
                if (!inComment && !inString && !inChar && !isMarker)
                {
                    codeSegment = segments[segmentIndex];
                    words = codeSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            // Keyword has priority over builtin for a word on both lists.
                            if (tokenizer.IsRubyKeyword(token))
                            {
                                size = graphics.MeasureString(token, keywordFont, System.Drawing.Point.Empty, format);
                            }
                            else if (tokenizer.IsRubyBuiltin(token))
                            {
                                size = graphics.MeasureString(token, builtinFont, System.Drawing.Point.Empty, format);
                            }
                            else
                            {
                                size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            }
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        // Stops once the segment is used up, before Substring could overrun it.
                        if (position >= codeSegment.Length)
                        {
                            break;
                        }
                        // The delimiter following a word gets the normal font after tab expansion.
                        token = codeSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else if (!inString && segments[segmentIndex] != tokenizer.RubyStringQuote() && !inChar && segments[segmentIndex] != tokenizer.RubyCharQuote())
                {
                    // Comment text and markers: normal font.
                    otherSegment = segments[segmentIndex];
                    words = otherSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherSegment.Length)
                        {
                            break;
                        }
                        token = otherSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else
                {
                    // Literal contents and quote markers: normal font.
                    otherSegment = segments[segmentIndex];
                    words = otherSegment.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                    {
                        if (words[wordIndex] != "")
                        {
                            token = words[wordIndex];
                            size = graphics.MeasureString(token, normalFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherSegment.Length)
                        {
                            break;
                        }
                        token = otherSegment.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(token), normalFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
            }
            // The caret correction applies only when the keyword or builtin font has bold or
            // italic set.
            if (keywordFont.Italic || keywordFont.Bold || builtinFont.Italic || builtinFont.Bold)
            {
                // It also needs the line to end outside a comment.
                if (!inComment)
                {
                    int wordStart = 0;
                    int wordEnd = 0;
                    // FindWordBounds is applied to the stored document line around caretColumn.
                    FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
                    if (wordEnd > wordStart)
                    {
                        string word = document.Lines[lineNumber - 1].ToString().Substring(wordStart, wordEnd - wordStart);
                        // Example: a keyword at columns 2 to 7 with the caret at 4 adds the
                        // keyword-font width of two characters minus their MeasureTextWidth. A
                        // caret at 2 or 7 adds nothing.
                        if ((tokenizer.IsRubyKeyword(word)) && (caretColumn < wordEnd) && (caretColumn - wordStart > 0))
                        {
                            // The added amount is negative when the styled prefix measures
                            // narrower than the plain measurement.
                            width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), keywordFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                        }
                        else if ((tokenizer.IsRubyBuiltin(word)) && (caretColumn < wordEnd) && (caretColumn - wordStart > 0))
                        {
                            width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), builtinFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                        }
                    }
                }
            }
            // The Graphics is disposed only after the last measurement.
            graphics.Dispose();
            // Fractional pixels are dropped by truncation.
            return (int)width;
        }
    }
}
