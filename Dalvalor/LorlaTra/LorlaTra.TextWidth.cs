namespace Dalvalor.LorlaTra {
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public sealed partial class LorlaTra : UserControl, ICloneable {
        /// <summary>
        /// Returns the width from whichever measurer the lineWidthMeasurer delegate holds. Every
        /// measurer below has the same (text, lineNumber) signature, so any of them can be stored
        /// there without changing callers.
        /// </summary>
        int GetTextWidth(string text, int lineNumber) {
            return this.lineWidthMeasurer.Invoke(text, lineNumber);
        }
        int MeasureTextWidth(string text, int lineNumber) {
            Graphics graphics = MainEditor.CreateGraphics();
            var format = StringFormat.GenericTypographic;
            // Without MeasureTrailingSpaces, MeasureString leaves out trailing spaces, so a text
            // ending in blanks would measure narrower than the space it occupies.
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            SizeF size = graphics.MeasureString(ExpandTabs(text), this.document.Font, System.Drawing.Point.Empty, format);
            graphics.Dispose();
            // The float width is truncated, not rounded, so 42.9 becomes 42.
            return (int)size.Width;
        }
        /// <summary>
        /// Measures text in a given font on a caller-supplied Graphics, with the same typographic
        /// format as MeasureTextWidth but no tab expansion. The caret corrections pass their styled
        /// font here.
        /// </summary>
        int MeasureStringWidth(string text, Font font, Graphics graphics) {
            var format = StringFormat.GenericTypographic;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            SizeF size = graphics.MeasureString(text, font, System.Drawing.Point.Empty, format);
            graphics.Dispose();
            return (int)size.Width;
        }
        /// <summary>
        /// Sums the width of one Java line as it would be drawn with styled keywords. First it
        /// settles whether the line starts inside a block comment, then it splits each token into
        /// words and delimiter characters and measures them one piece at a time.
        /// </summary>
        int MeasureJavaWidth(string text, int lineNumber) {
            if (lineNumber == 0) {
                return MeasureTextWidth(text, lineNumber);
            }
            Graphics graphics = MainEditor.CreateGraphics();
            var format = StringFormat.GenericTypographic;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            Font baseFont = document.Font;
            float width = 0;
            string word = "";
            Font keywordFont = null;
            SizeF size = default(SizeF);
            // The delimiter set comes from Defaults. It decides where a token is split into
            // separately measured words, and each delimiter character is measured on its own.
            string delimiters = Defaults.Default.Delimiters;
            char[] delimiterChars = delimiters.ToCharArray();
            string[] words = null;
            string[] tokens = null;
            int position = 0;
            string codeToken = "";
            string otherToken = "";
            // These four flags carry literal and comment state from one token to the next within
            // the line.
            bool inBlockComment = false;
            bool inLineComment = false;
            bool inString = false;
            bool inChar = false;
            // An empty text is 0 wide, and this early return disposes the Graphics created above.
            if (text.Length == 0) {
                graphics.Dispose();
                return 0;
            }
            if (lineNumber != 1) {
                tokenizer.SetJavaCaseSensitive(true);
                if (tokenizer.JavaTokenList.Count > 0) {
                    int tokenLine = 0;
                    for (int index = 0; index < tokenizer.JavaTokenList.Count; index += 1) {
                        tokenLine = (int)tokenizer.JavaTokenList[index];
                        if (tokenLine >= lineNumber) {
                            // When even the first entry is at or after this line, no earlier entry
                            // exists, so the line cannot start in a carried block comment.
                            if (index == 0) {
                                tokenizer.SetJavaCaseSensitive(false);
                                break;
                            }
                            // The scan stops before lineNumber itself, because this line's own
                            // markers are handled by the token loop below.
                            for (int line = (int)tokenizer.JavaTokenList[index - 1]; line < lineNumber; line += 1) {
                                if (document.Lines[line - 1].ToString().IndexOf(tokenizer.JavaBlockCommentEnd()) != -1) {
                                    tokenizer.SetJavaCaseSensitive(false);
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    if (lineNumber >= (int)tokenizer.JavaTokenList[tokenizer.JavaTokenList.Count - 1]) {
                        for (int line = (int)tokenizer.JavaTokenList[tokenizer.JavaTokenList.Count - 1]; line < lineNumber; line += 1) {
                            if (document.Lines[line - 1].ToString().IndexOf(tokenizer.JavaBlockCommentEnd()) != -1) {
                                tokenizer.SetJavaCaseSensitive(false);
                                break;
                            }
                        }
                    }
                }
                else {
                    tokenizer.SetJavaCaseSensitive(false);
                }
            }
            else {
                tokenizer.SetJavaCaseSensitive(false);
            }
            // Only this line's text is tokenized; the state from earlier lines enters through the
            // flag read just below.
            tokens = tokenizer.TokenizeJava(text);
            width = 0;
            bool isMarker = false;
            // A set flag makes the walk begin inside a block comment, so tokens before the end
            // marker are measured in the base font.
            if (tokenizer.JavaCaseSensitive()) {
                inBlockComment = true;
            }
            // The keyword font copies the document font's name and size and changes only the
            // style, to baseStyle.
            keywordFont = new Font(baseFont.Name, baseFont.Size, baseStyle);
            // State persists across the tokens of the line. Once a line-comment marker is seen
            // outside a block comment, string or char, every later token stays in the comment.
            // Quotes toggle their flags only when no other state is active.
            for (int tokenIndex = 0; tokenIndex < tokens.Length; tokenIndex += 1) {
                // Marker tokens (comment starts and ends, quotes) update state and set isMarker.
                // This keeps them out of the styled branch, so they are always measured in the
                // base font.
                if (tokens[tokenIndex] == tokenizer.JavaLineComment()) {
                    if (! inBlockComment && ! inString && ! inChar) {
                        inLineComment = true;
                    }
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.JavaBlockCommentStart()) {
                    if (! inLineComment && ! inString && ! inChar) {
                        inBlockComment = true;
                    }
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.JavaBlockCommentEnd()) {
                    // A block-comment end clears that state whatever else is active, even inside a
                    // string or line comment.
                    inBlockComment = false;
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.JavaStringQuote()) {
                    if (! inBlockComment && ! inLineComment && ! inChar) {
                        if (! inString) {
                            inString = true;
                        }
                        else {
                            inString = false;
                        }
                    }
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.JavaCharQuote()) {
                    if (! inBlockComment && ! inLineComment && ! inString) {
                        if (! inChar) {
                            inChar = true;
                        }
                        else {
                            inChar = false;
                        }
                    }
                    isMarker = true;
                }
                else {
                    isMarker = false;
                }
                // position is the offset inside the current token and is reset for each token. It
                // advances over both words and the single delimiter characters between them.
                position = 0;
                // Only plain code outside any comment, string or char literal gets styled fonts.
                // Markers and literal or comment text take the two branches below, which both
                // measure in the base font.
                if (! inBlockComment && ! inLineComment && ! inString && ! inChar && ! isMarker) {
                    int hashIndex = 0;
                    codeToken = tokens[tokenIndex];
                    // Split yields an empty entry between adjacent delimiters. If ',' and ' ' are
                    // delimiters, "a, b" gives a, empty, b. a is measured (position 1), then ','
                    // (2); the empty entry is skipped and ' ' is measured (3); then b (4), and the
                    // loop stops because 4 reaches the token length.
                    words = codeToken.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex += 1) {
                        if (words[wordIndex] != "") {
                            word = words[wordIndex];
                            if (tokenizer.IsJavaKeyword(word)) {
                                // position is where the word begins inside the token, so position
                                // - 1 is the character before it. At position 0 the index is
                                // clamped to 0, and the word's own first character is tested
                                // instead.
                                hashIndex = position - 1;
                                if (hashIndex < 0) {
                                    hashIndex = 0;
                                }
                                // Directive words take the keyword font only when a '#' precedes
                                // them. If '#' is a delimiter, "#region" yields region at position
                                // 1 with hashIndex 0, which reads '#'.
                                if ((word == "region" || word == "endregion" || word == "define" || word == "undef" || word == "if" || word == "elif" || word == "else" || word == "endif" || word == "warning" || word == "error" || word == "line") && codeToken.Substring(hashIndex, 1) == "#") {
                                    size = graphics.MeasureString(word, keywordFont, System.Drawing.Point.Empty, format);
                                }
                                else if (word == "region" || word == "endregion" || word == "define" || word == "undef" || word == "endif" || word == "warning" || word == "error" || word == "line") {
                                    size = graphics.MeasureString(word, baseFont, System.Drawing.Point.Empty, format);
                                }
                                else {
                                    size = graphics.MeasureString(word, keywordFont, System.Drawing.Point.Empty, format);
                                }
                            }
                            else {
                                size = graphics.MeasureString(word, baseFont, System.Drawing.Point.Empty, format);
                            }
                            // Widths accumulate as floats and are truncated only once, at the
                            // return.
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        // No delimiter follows the last word, so the loop stops here before
                        // Substring could read past the end of the token.
                        if (position >= codeToken.Length) {
                            break;
                        }
                        // The delimiter after the word is measured alone in the base font, with a
                        // tab expanded, so delimiters are never styled.
                        word = codeToken.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(word), baseFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else if (! inString && tokens[tokenIndex] != tokenizer.JavaStringQuote() && ! inChar && tokens[tokenIndex] != tokenizer.JavaCharQuote()) {
                    otherToken = tokens[tokenIndex];
                    words = otherToken.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex += 1) {
                        if (words[wordIndex] != "") {
                            word = words[wordIndex];
                            size = graphics.MeasureString(word, baseFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherToken.Length) {
                            break;
                        }
                        word = otherToken.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(word), baseFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else {
                    // String and char literal text and the quote tokens land here, also measured
                    // entirely in the base font.
                    otherToken = tokens[tokenIndex];
                    words = otherToken.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex += 1) {
                        if (words[wordIndex] != "") {
                            word = words[wordIndex];
                            size = graphics.MeasureString(word, baseFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherToken.Length) {
                            break;
                        }
                        word = otherToken.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(word), baseFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
            }
            // The caret correction applies only when the keyword font is italic or bold, and only
            // when the line did not end inside a comment.
            if (keywordFont.Italic || keywordFont.Bold) {
                if (! inBlockComment && ! inLineComment) {
                    int wordStart = 0;
                    int wordEnd = 0;
                    // FindWordBounds fills wordStart and wordEnd for caretColumn on the stored
                    // line text, not on the text argument.
                    FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
                    if (wordEnd > wordStart) {
                        string caretWord = document.Lines[lineNumber - 1].ToString().Substring(wordStart, wordEnd - wordStart);
                        // The correction applies only when the caret word is a keyword and the
                        // caret is strictly inside it, past its first character and before its
                        // end.
                        if (tokenizer.IsJavaKeyword(caretWord) && (caretColumn < wordEnd) && caretColumn - wordStart > 0) {
                            // Adds the styled width of the part of the word before the caret,
                            // minus its plain width. For a word spanning offsets 4 to 9 with the
                            // caret at 6, the two characters at 4 and 5 are measured both ways and
                            // the difference is added.
                            width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), keywordFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                        }
                    }
                }
            }
            graphics.Dispose();
            return (int)width;
        }
        /// <summary>
        /// Measures a batch line. Once the REM keyword token appears, every later token is measured
        /// in the document font; before that, words recognized as batch commands take commandFont.
        /// </summary>
        int MeasureBatWidth(string text, int lineNumber) {
            if (lineNumber == 0) {
                return MeasureTextWidth(text, lineNumber);
            }
            Graphics graphics = MainEditor.CreateGraphics();
            var format = StringFormat.GenericTypographic;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            float width = 0;
            string word = "";
            // commandFont copies the document font's name and size with defaultStyle. Unlike the
            // other languages, batch has no carried block-comment state to settle first.
            var commandFont = new Font(document.Font.Name, document.Font.Size, defaultStyle);
            SizeF size = default(SizeF);
            string delimiters = Defaults.Default.Delimiters;
            char[] delimiterChars = delimiters.ToCharArray();
            string[] words = null;
            string[] tokens = null;
            int position = 0;
            string codeToken = "";
            string remarkToken = "";
            bool inRemark = false;
            if (text.Length == 0) {
                graphics.Dispose();
                return 0;
            }
            // Tokenizing needs no prior-line state, so it happens right after the empty check.
            tokens = tokenizer.TokenizeBatch(text);
            width = 0;
            for (int tokenIndex = 0; tokenIndex < tokens.Length; tokenIndex += 1) {
                // inRemark is never reset, so the REM token itself and everything after it on the
                // line are measured as remark text.
                if (tokens[tokenIndex] == tokenizer.BatchRemKeyword()) {
                    inRemark = true;
                }
                position = 0;
                if (! inRemark) {
                    codeToken = tokens[tokenIndex];
                    words = codeToken.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex += 1) {
                        if (words[wordIndex] != "") {
                            word = words[wordIndex];
                            // Only words that IsBatchCommand accepts are styled. Other words and
                            // all delimiter characters use the document font.
                            if (tokenizer.IsBatchCommand(word)) {
                                size = graphics.MeasureString(word, commandFont, System.Drawing.Point.Empty, format);
                            }
                            else {
                                size = graphics.MeasureString(word, document.Font, System.Drawing.Point.Empty, format);
                            }
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= codeToken.Length) {
                            break;
                        }
                        word = codeToken.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(word), document.Font, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else if (inRemark) {
                    remarkToken = tokens[tokenIndex];
                    words = remarkToken.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex += 1) {
                        if (words[wordIndex] != "") {
                            word = words[wordIndex];
                            size = graphics.MeasureString(word, document.Font, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= remarkToken.Length) {
                            break;
                        }
                        word = remarkToken.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(word), document.Font, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
            }
            // This is the same caret correction as in the Java measurer, gated on commandFont
            // being italic or bold and on no REM appearing on the line.
            if (commandFont.Italic || commandFont.Bold) {
                if (! inRemark) {
                    int wordStart = 0;
                    int wordEnd = 0;
                    FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
                    if (wordEnd > wordStart) {
                        string caretWord = document.Lines[lineNumber - 1].ToString().Substring(wordStart, wordEnd - wordStart);
                        if (tokenizer.IsBatchCommand(caretWord) && (caretColumn < wordEnd) && caretColumn - wordStart > 0) {
                            width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), commandFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                        }
                    }
                }
            }
            graphics.Dispose();
            return (int)width;
        }
        /// <summary>
        /// Measures a C++ line with three styled fonts: one for keywords, one for words
        /// IsCppMsKeyword accepts, and one for preprocessor words after a '#'. The carried
        /// block-comment check and the token walk match the Java measurer but use the Cpp list and
        /// markers.
        /// </summary>
        int MeasureCppWidth(string text, int lineNumber) {
            if (lineNumber == 0) {
                return MeasureTextWidth(text, lineNumber);
            }
            Graphics graphics = MainEditor.CreateGraphics();
            var format = StringFormat.GenericTypographic;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            float width = 0;
            string word = "";
            Font baseFont = document.Font;
            Font keywordFont = null;
            Font msKeywordFont = null;
            Font directiveFont = null;
            SizeF size = default(SizeF);
            string delimiters = Defaults.Default.Delimiters;
            char[] delimiterChars = delimiters.ToCharArray();
            string[] words = null;
            string[] tokens = null;
            int position = 0;
            string codeToken = "";
            string otherToken = "";
            bool inBlockComment = false;
            bool inLineComment = false;
            bool inString = false;
            bool inChar = false;
            if (text.Length == 0) {
                graphics.Dispose();
                return 0;
            }
            // This is the same carried block-comment decision as in the Java measurer, using
            // CppTokenList and the C++ block-comment end.
            if (lineNumber != 1) {
                tokenizer.SetCppCaseSensitive(true);
                if (tokenizer.CppTokenList.Count > 0) {
                    int tokenLine = 0;
                    for (int index = 0; index < tokenizer.CppTokenList.Count; index += 1) {
                        tokenLine = (int)tokenizer.CppTokenList[index];
                        if (tokenLine >= lineNumber) {
                            if (index == 0) {
                                tokenizer.SetCppCaseSensitive(false);
                                break;
                            }
                            for (int line = (int)tokenizer.CppTokenList[index - 1]; line < lineNumber; line += 1) {
                                if (document.Lines[line - 1].ToString().IndexOf(tokenizer.CppBlockCommentEnd()) != -1) {
                                    tokenizer.SetCppCaseSensitive(false);
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    if (lineNumber >= (int)tokenizer.CppTokenList[tokenizer.CppTokenList.Count - 1]) {
                        for (int line = (int)tokenizer.CppTokenList[tokenizer.CppTokenList.Count - 1]; line < lineNumber; line += 1) {
                            if (document.Lines[line - 1].ToString().IndexOf(tokenizer.CppBlockCommentEnd()) != -1) {
                                tokenizer.SetCppCaseSensitive(false);
                                break;
                            }
                        }
                    }
                }
                else {
                    tokenizer.SetCppCaseSensitive(false);
                }
            }
            else {
                tokenizer.SetCppCaseSensitive(false);
            }
            tokens = tokenizer.TokenizeCpp(text);
            width = 0;
            bool isMarker = false;
            // A set flag starts the walk inside a block comment, exactly as in the Java measurer.
            if (tokenizer.CppCaseSensitive()) {
                inBlockComment = true;
            }
            // The three fonts share the document font's name and size and differ only in style.
            keywordFont = new Font(document.Font.Name, document.Font.Size, boldFontStyle);
            msKeywordFont = new Font(document.Font.Name, document.Font.Size, emphasisFontStyle);
            directiveFont = new Font(document.Font.Name, document.Font.Size, commentFontStyle);
            for (int tokenIndex = 0; tokenIndex < tokens.Length; tokenIndex += 1) {
                if (tokens[tokenIndex] == tokenizer.CppLineComment()) {
                    if (! inBlockComment && ! inString && ! inChar) {
                        inLineComment = true;
                    }
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.CppBlockCommentStart()) {
                    if (! inLineComment && ! inString && ! inChar) {
                        inBlockComment = true;
                    }
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.CppBlockCommentEnd()) {
                    inBlockComment = false;
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.CppStringQuote()) {
                    if (! inBlockComment && ! inLineComment && ! inChar) {
                        if (! inString) {
                            inString = true;
                        }
                        else {
                            inString = false;
                        }
                    }
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.CppCharQuote()) {
                    if (! inBlockComment && ! inLineComment && ! inString) {
                        if (! inChar) {
                            inChar = true;
                        }
                        else {
                            inChar = false;
                        }
                    }
                    isMarker = true;
                }
                else {
                    isMarker = false;
                }
                position = 0;
                // Only code outside comments and literals, and not a marker token, reaches the
                // styled-font selection.
                if (! inBlockComment && ! inLineComment && ! inString && ! inChar && ! isMarker) {
                    int hashIndex = 0;
                    codeToken = tokens[tokenIndex];
                    words = codeToken.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex += 1) {
                        if (words[wordIndex] != "") {
                            word = words[wordIndex];
                            // Preprocessor words are tested first. After a '#' they take the
                            // directive font; otherwise they fall through to the keyword test and
                            // then the base font. A preprocessor word never receives the font
                            // chosen by IsCppMsKeyword.
                            if (tokenizer.IsCppPreprocessor(word)) {
                                hashIndex = position - 1;
                                if (hashIndex < 0) {
                                    hashIndex = 0;
                                }
                                // hashIndex is found as in the Java measurer: the character before
                                // the word, or the word's first character at position 0.
                                if (codeToken.Substring(hashIndex, 1) == "#") {
                                    size = graphics.MeasureString(word, directiveFont, System.Drawing.Point.Empty, format);
                                } else if (tokenizer.IsCppKeyword(word)) {
                                    size = graphics.MeasureString(word, keywordFont, System.Drawing.Point.Empty, format);
                                } else {
                                    size = graphics.MeasureString(word, baseFont, System.Drawing.Point.Empty, format);
                                }
                            } else if (tokenizer.IsCppKeyword(word)) {
                                size = graphics.MeasureString(word, keywordFont, System.Drawing.Point.Empty, format);
                            } else if (tokenizer.IsCppMsKeyword(word)) {
                                size = graphics.MeasureString(word, msKeywordFont, System.Drawing.Point.Empty, format);
                            } else {
                                size = graphics.MeasureString(word, baseFont, System.Drawing.Point.Empty, format);
                            }
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= codeToken.Length) {
                            break;
                        }
                        // As in the other measurers, each delimiter between words is measured
                        // alone in the base font with tabs expanded.
                        word = codeToken.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(word), baseFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else if (! inString && tokens[tokenIndex] != tokenizer.CppStringQuote() && ! inChar && tokens[tokenIndex] != tokenizer.CppCharQuote()) {
                    otherToken = tokens[tokenIndex];
                    words = otherToken.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex += 1) {
                        if (words[wordIndex] != "") {
                            word = words[wordIndex];
                            size = graphics.MeasureString(word, baseFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherToken.Length) {
                            break;
                        }
                        word = otherToken.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(word), baseFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else {
                    // String and char literal text and the quote tokens are measured in the base
                    // font.
                    otherToken = tokens[tokenIndex];
                    words = otherToken.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex += 1) {
                        if (words[wordIndex] != "") {
                            word = words[wordIndex];
                            size = graphics.MeasureString(word, baseFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherToken.Length) {
                            break;
                        }
                        word = otherToken.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(word), baseFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
            }
            // Unlike the Java and batch measurers, this correction runs whatever the font styles
            // are. It picks the font by testing keyword, then preprocessor, then IsCppMsKeyword,
            // and the first match wins.
            if (! inBlockComment && ! inLineComment) {
                int wordStart = 0;
                int wordEnd = 0;
                // The word bounds come from the stored line at lineNumber - 1 around caretColumn,
                // as in the other measurers.
                FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
                if (wordEnd > wordStart) {
                    string caretWord = document.Lines[lineNumber - 1].ToString().Substring(wordStart, wordEnd - wordStart);
                    if (tokenizer.IsCppKeyword(caretWord) && caretColumn < wordEnd && caretColumn - wordStart > 0) {
                        width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), keywordFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                    } else if (tokenizer.IsCppPreprocessor(caretWord) && caretColumn < wordEnd && caretColumn - wordStart > 0) {
                        // A preprocessor caret word is corrected with the directive font whether
                        // or not a '#' precedes it.
                        width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), directiveFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                    } else if (tokenizer.IsCppMsKeyword(caretWord) && caretColumn < wordEnd && caretColumn - wordStart > 0) {
                        width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), msKeywordFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                    }
                }
            }
            graphics.Dispose();
            return (int)width;
        }
        /// <summary>
        /// Measures a JavaScript line the same way as the Java measurer, with a keyword font and a
        /// font for words IsJsObject accepts, and no '#' directive handling.
        /// </summary>
        int MeasureJavaScriptWidth(string text, int lineNumber) {
            if (lineNumber == 0) {
                return MeasureTextWidth(text, lineNumber);
            }
            Graphics graphics = MainEditor.CreateGraphics();
            var format = StringFormat.GenericTypographic;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            float width = 0;
            string word = "";
            Font baseFont = document.Font;
            Font keywordFont = null;
            Font objectFont = null;
            SizeF size = default(SizeF);
            string delimiters = Defaults.Default.Delimiters;
            char[] delimiterChars = delimiters.ToCharArray();
            string[] words = null;
            string[] tokens = null;
            int position = 0;
            string codeToken = "";
            string otherToken = "";
            bool inBlockComment = false;
            bool inLineComment = false;
            bool inString = false;
            bool inChar = false;
            if (text.Length == 0) {
                graphics.Dispose();
                return 0;
            }
            // This is the same carried block-comment decision, using JsTokenList and the
            // JavaScript block-comment end.
            if (lineNumber != 1) {
                tokenizer.SetJsCaseSensitive(true);
                if (tokenizer.JsTokenList.Count > 0) {
                    int tokenLine = 0;
                    for (int index = 0; index < tokenizer.JsTokenList.Count; index += 1) {
                        tokenLine = (int)tokenizer.JsTokenList[index];
                        if (tokenLine >= lineNumber) {
                            if (index == 0) {
                                tokenizer.SetJsCaseSensitive(false);
                                break;
                            }
                            for (int line = (int)tokenizer.JsTokenList[index - 1]; line < lineNumber; line += 1) {
                                if (document.Lines[line - 1].ToString().IndexOf(tokenizer.JsBlockCommentEnd()) != -1) {
                                    tokenizer.SetJsCaseSensitive(false);
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    if (lineNumber >= (int)tokenizer.JsTokenList[tokenizer.JsTokenList.Count - 1]) {
                        for (int line = (int)tokenizer.JsTokenList[tokenizer.JsTokenList.Count - 1]; line < lineNumber; line += 1) {
                            if (document.Lines[line - 1].ToString().IndexOf(tokenizer.JsBlockCommentEnd()) != -1) {
                                tokenizer.SetJsCaseSensitive(false);
                                break;
                            }
                        }
                    }
                }
                else {
                    tokenizer.SetJsCaseSensitive(false);
                }
            }
            else {
                tokenizer.SetJsCaseSensitive(false);
            }
            // Only this line's text is tokenized; the earlier-line state arrives through the flag
            // tested next.
            tokens = tokenizer.TokenizeJavaScript(text);
            width = 0;
            bool isMarker = false;
            // A set flag means the line opens inside a block comment, so tokens up to the end
            // marker are measured in the base font.
            if (tokenizer.JsCaseSensitive()) {
                inBlockComment = true;
            }
            // Both styled fonts keep the document font's name and size and change only the style.
            keywordFont = new Font(document.Font.Name, document.Font.Size, PlainFontStyle);
            objectFont = new Font(document.Font.Name, document.Font.Size, AlternateFontStyle);
            for (int tokenIndex = 0; tokenIndex < tokens.Length; tokenIndex += 1) {
                if (tokens[tokenIndex] == tokenizer.JsLineComment()) {
                    if (! inBlockComment && ! inString && ! inChar) {
                        inLineComment = true;
                    }
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.JsBlockCommentStart()) {
                    if (! inLineComment && ! inString && ! inChar) {
                        inBlockComment = true;
                    }
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.JsBlockCommentEnd()) {
                    inBlockComment = false;
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.JsStringQuote()) {
                    if (! inBlockComment && ! inLineComment && ! inChar) {
                        if (! inString) {
                            inString = true;
                        }
                        else {
                            inString = false;
                        }
                    }
                    isMarker = true;
                }
                else if (tokens[tokenIndex] == tokenizer.JsCharQuote()) {
                    if (! inBlockComment && ! inLineComment && ! inString) {
                        if (! inChar) {
                            inChar = true;
                        }
                        else {
                            inChar = false;
                        }
                    }
                    isMarker = true;
                }
                else {
                    isMarker = false;
                }
                position = 0;
                // Only unmarked code outside comments and literals is checked against the keyword
                // and object lists.
                if ( !inBlockComment && !inLineComment && !inString && !inChar && !isMarker) {
                    codeToken = tokens[tokenIndex];
                    words = codeToken.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex += 1) {
                        if (words[wordIndex] != "") {
                            word = words[wordIndex];
                            // Keywords are tested before IsJsObject, so a word matching both takes
                            // the keyword font.
                            if (tokenizer.IsJsKeyword(word)) {
                                size = graphics.MeasureString(word, keywordFont, System.Drawing.Point.Empty, format);
                            }
                            else if (tokenizer.IsJsObject(word)) {
                                size = graphics.MeasureString(word, objectFont, System.Drawing.Point.Empty, format);
                            }
                            else {
                                size = graphics.MeasureString(word, baseFont, System.Drawing.Point.Empty, format);
                            }
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= codeToken.Length) {
                            break;
                        }
                        word = codeToken.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(word), baseFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else if (! inString && tokens[tokenIndex] != tokenizer.JsStringQuote() && ! inChar && tokens[tokenIndex] != tokenizer.JsCharQuote()) {
                    otherToken = tokens[tokenIndex];
                    words = otherToken.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex += 1) {
                        if (words[wordIndex] != "") {
                            word = words[wordIndex];
                            size = graphics.MeasureString(word, baseFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherToken.Length) {
                            break;
                        }
                        word = otherToken.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(word), baseFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
                else {
                    // String and char literal text and the quote tokens are measured in the base
                    // font.
                    otherToken = tokens[tokenIndex];
                    words = otherToken.Split(delimiterChars);
                    for (int wordIndex = 0; wordIndex < words.Length; wordIndex += 1) {
                        if (words[wordIndex] != "") {
                            word = words[wordIndex];
                            size = graphics.MeasureString(word, baseFont, System.Drawing.Point.Empty, format);
                            width += size.Width;
                            position += words[wordIndex].Length;
                        }
                        if (position >= otherToken.Length) {
                            break;
                        }
                        word = otherToken.Substring(position, 1);
                        size = graphics.MeasureString(ExpandTabs(word), baseFont, System.Drawing.Point.Empty, format);
                        width += size.Width;
                        position += 1;
                    }
                }
            }
            // As in the C++ measurer, this correction runs regardless of font style. For the caret
            // word, the keyword font is tried before the object font.
            if (! inBlockComment && ! inLineComment) {
                int wordStart = 0;
                int wordEnd = 0;
                FindWordBounds(caretColumn, out wordStart, out wordEnd, document.Lines[lineNumber - 1].ToString());
                if (wordEnd > wordStart) {
                    string caretWord = document.Lines[lineNumber - 1].ToString().Substring(wordStart, wordEnd - wordStart);
                    if (tokenizer.IsJsKeyword(caretWord) && caretColumn < wordEnd && caretColumn - wordStart > 0) {
                        width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), keywordFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                    } else if (tokenizer.IsJsObject(caretWord) && caretColumn < wordEnd && caretColumn - wordStart > 0) {
                        width += MeasureStringWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), objectFont, graphics) - MeasureTextWidth(document.Lines[lineNumber - 1].ToString().Substring(wordStart, caretColumn - wordStart), lineNumber);
                    }
                }
            }
            // Both exits that create a Graphics dispose it; the line-0 path never creates one.
            graphics.Dispose();
            return (int)width;
        }
    }
}
