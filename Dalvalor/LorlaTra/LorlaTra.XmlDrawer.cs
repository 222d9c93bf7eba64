/*
 * Draws one line of an XML-style document onto a GDI+ surface, one piece at a time. The line is
 * tokenized; each token is then split on the configured delimiters, and the words and delimiters
 * are drawn left to right while a running width tracks the pen position. Comment, string and char
 * state decides the colours. The line's starting comment state is rebuilt from the tokenizer's
 * marker line list and the document's earlier lines. Bracket highlighting for '<' and '>' at the
 * caret uses bracket position fields that persist between calls, and an end-of-line marker is
 * drawn last.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Resources;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : UserControl, ICloneable
	{
        #region 字体处理的方法 private void DrawXmlLine(Graphics g,Font _font,Color color,string str,int x,int y,int lineNumber)
		/// <summary>
		/// Paints one line: works out whether the line starts inside a multi-line comment, walks
		/// the tokens with a small comment/string/char state machine, draws each word and delimiter
		/// in a colour chosen by that state, and places each piece at the accumulated measured
		/// width. lineNumber is 1-based, matching document.Lines[k - 1] below. Along the way it may
		/// update tokenizer.KeepWhitespace and the bracket position fields, which later calls then
		/// read.
		/// </summary>
		private void DrawXmlLine(Graphics g,Font _font,Color color,string str,int x,int y,int lineNumber)
		{
            // All drawing and measuring below share this format, so the widths added to
            // _returnWidth match the text that was drawn with it.
            StringFormat _myFormat = StringFormat.GenericTypographic;//创建GDI+文本格式化处理对象
            // Without MeasureTrailingSpaces, GDI+ measures a lone " " as zero width, so every
            // space marker would take no room and the text after it would be drawn over it.
            _myFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            float _returnWidth = 0.0f;
			string _appendStr="";

			float strWidth;
			
			strWidth=0;
			string _filterStr=Defaults.Default.Delimiters;
			// Every token is split on these characters. The pieces between them are drawn as
			// words, and each delimiter is then drawn and measured on its own.
			char[] _charFilterStr=_filterStr.ToCharArray();
			string[] _divStr=null;
			string[] _mulStr=null;
			int _index=0;
			string _divString="";
			string _mulString="";
            // Scanner state for the current line: inside a comment, inside a double-quote style
            // string, or inside a char literal. _isMark records whether the current token is one
            // of the four markers itself.
            bool _inComment = false;
            bool _inString = false;
            bool _inChar = false;
            bool _isMark;

            // For an empty line nothing is tokenized and the comment state is not recomputed; only
            // the end-of-line marker at the bottom is drawn.
            if (str.Length != 0)
            {
                //判断当前行是否处于多行注释之中
                if (lineNumber != 1)
                {
                    // Start by assuming the line begins inside a comment. The scans below can only
                    // clear this flag; nothing after this line sets it again.
                    tokenizer.SetHtmlCaseSensitive(true);
                    if (tokenizer.HtmlTokenList.Count > 0)
                    {
                        int _markLine = 0;
                        for (int m = 0; m < tokenizer.HtmlTokenList.Count; m++)
                        {
                            _markLine = (int)tokenizer.HtmlTokenList[m];
                            if (_markLine >= lineNumber)
                            {
                                // No entry lies before this line, so no earlier region can be
                                // open.
                                if (m == 0)
                                {
                                    tokenizer.SetHtmlCaseSensitive(false);
                                    break;
                                }
                                // Scans from the previous entry's line up to, but not including,
                                // the current line. The k - 1 turns the 1-based line number into
                                // the list index. One line containing the comment end is enough to
                                // clear the flag.
                                for (int k = (int)tokenizer.HtmlTokenList[m - 1]; k < lineNumber; k++)
                                {
                                    if (document.Lines[k - 1].ToString().IndexOf(tokenizer.HtmlCommentEnd()) != -1)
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
                            for (int k = (int)tokenizer.HtmlTokenList[tokenizer.HtmlTokenList.Count - 1]; k < lineNumber; k++)
                            {
                                if (document.Lines[k - 1].ToString().IndexOf(tokenizer.HtmlCommentEnd()) != -1)
                                {
                                    tokenizer.SetHtmlCaseSensitive(false);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without any recorded entries, no line can start inside a comment.
                        tokenizer.SetHtmlCaseSensitive(false);
                    }
                }
                else
                {
                    // The first line always starts outside a comment.
                    tokenizer.SetHtmlCaseSensitive(false);
                }

                // The rest of the method treats these tokens as the line laid end to end. Column
                // positions for bracket matching are rebuilt by summing the lengths of earlier
                // tokens.
                _mulStr = tokenizer.TokenizeHtml(str);
                _returnWidth = 0.0f;
                _isMark = false;
                // Carry the multi-line result into the scanner so that text before any end marker
                // on this line is coloured as comment.
                if (tokenizer.HtmlCaseSensitive())
                    _inComment = true;

                for (int i = 0; i < _mulStr.Length; i++)
                {
                    // A comment start only opens a comment outside a string or char literal, but
                    // it is always marked so it never goes through the plain-text branch.
                    if (_mulStr[i] == tokenizer.HtmlCommentStart())
                    {
                        if (!_inString && !_inChar)
                            _inComment = true;
                        _isMark = true;
                    }
                    else if (_mulStr[i] == tokenizer.HtmlCommentEnd())
                    {
                        // The comment end closes unconditionally, even when a string or char
                        // literal is open.
                        _inComment = false;
                        _isMark = true;
                    }
                    else if (_mulStr[i] == tokenizer.HtmlStringQuote())
                    {
                        // A string quote toggles the string state only outside comments and char
                        // literals. Inside a comment it stays a mark without changing the state.
                        if (!_inComment && !_inChar)
                            _inString = !_inString;
                        _isMark = true;
                    }
                    else if (_mulStr[i] == tokenizer.HtmlCharQuote())
                    {
                        // Same rule for char quotes, with strings instead of chars as the blocker.
                        if (!_inComment && !_inString)
                            _inChar = !_inChar;
                        _isMark = true;
                    }
                    else
                    {
                        _isMark = false;
                    }

                    // _index is an offset inside the current token only. It is not a column in the
                    // line; the column is the prior tokens' summed length plus _index.
                    _index = 0;
                    // Plain text: no comment, string or char is open, and the token is not a
                    // marker.
                    if (!_inComment && !_inString && !_inChar && !_isMark)
                    {
                        _divString = _mulStr[i];
                        // Pieces alternate with single delimiters. If Delimiters contains '<', ' '
                        // and '>', then "<a b>" gives "", "a", "b", "". The empty first piece
                        // skips straight to drawing '<' (index 0 to 1). Then "a" is drawn (index
                        // 2), ' ' is drawn as a marker (index 3), "b" is drawn (index 4), and '>'
                        // is drawn (index 5). The final empty piece then hits the length check and
                        // ends the loop.
                        _divStr = _divString.Split(_charFilterStr);
                        for (int o = 0; o < _divStr.Length; o++)
                        {
                            if (_divStr[o] != "")
                            {
                                _appendStr = _divStr[o];
                                // KeepWhitespace is true between a '<' and the next '>'. Inside
                                // that span, a word right after '<', '/' or '?' gets
                                // EleventhAccentColor and any other word gets TwelfthAccentColor.
                                // Outside the span, words use the caller's colour.
                                if (tokenizer.KeepWhitespace)
                                {
                                    // The character before the word is checked. For a word at
                                    // offset 0 the clamp makes the check read the word's own first
                                    // character.
                                    int _prev = _index - 1;
                                    if (_prev < 0)
                                        _prev = 0;
                                    if (_divString.Substring(_prev, 1) == "<" || _divString.Substring(_prev, 1) == "/" || _divString.Substring(_prev, 1) == "?")
                                        g.DrawString(_appendStr, _font, new SolidBrush(EleventhAccentColor), (int)_returnWidth, y, _myFormat);
                                    else
                                        g.DrawString(_appendStr, _font, new SolidBrush(TwelfthAccentColor), (int)_returnWidth, y, _myFormat);
                                }
                                else
                                {
                                    g.DrawString(_appendStr, _font, new SolidBrush(color), (int)_returnWidth, y, _myFormat);
                                }
                                // Advances the pen by the word's width and moves _index past the
                                // word so it points at the delimiter that followed it.
                                strWidth = g.MeasureString(_appendStr, _font, System.Drawing.Point.Empty, _myFormat).Width;
                                _returnWidth += strWidth;
                                _index += _divStr[o].Length;
                            }

                            // The last piece has no delimiter after it. This stops before
                            // Substring would run past the token's end.
                            if (_index >= _divString.Length)
                                break;

                            // Only this branch toggles KeepWhitespace. It is a tokenizer property,
                            // so an unclosed '<' leaves it set for the next line drawn.
                            _appendStr = _divString.Substring(_index, 1);
                            if (_appendStr == "<")
                                tokenizer.KeepWhitespace = true;
                            else if (_appendStr == ">")
                                tokenizer.KeepWhitespace = false;

                            // For the three whitespace characters, only a visible marker is drawn
                            // and not the character itself. The advance below still uses the real
                            // character's width.
                            if (_appendStr == "\u3000")
                            {
                                g.DrawString(ideographicSpaceMarker, _font, new SolidBrush(IdeographicSpaceColor), (int)_returnWidth, y, _myFormat);
                            }
                            else if (_appendStr == "\t")
                            {
                                // The tab marker uses an italic font 4 smaller than the document
                                // font, centred vertically in the line's label height. That size
                                // must stay positive, so the document font has to be larger than
                                // 4.
                                using (Font tf = new System.Drawing.Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    g.DrawString(tabMarker, tf, tb, (int)_returnWidth, y + (document.LabelHeight - _font.Height) / 2, _myFormat);
                            }
                            else if (_appendStr == " ")
                            {
                                // The space marker is raised by a quarter of the label height.
                                g.DrawString(spaceMarker, _font, new SolidBrush(spaceMarkerColor), (int)_returnWidth, y - document.LabelHeight / 4, _myFormat);
                            }
                            else if (_appendStr == "<")
                            {
                                // Highlights this '<' when it sits exactly at the caret. Its line
                                // column is the summed length of all earlier tokens plus _index.
                                // Example: earlier tokens of length 4 and 3 with _index 2 give
                                // column 9, which must equal caretColumn.
                                if (lineNumber == caretLine)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        // The results go into fields, not locals. They survive
                                        // this call and are read when later brackets, on this or
                                        // other lines, test whether they are the partner to
                                        // highlight.
                                        FindMatchingForward(_appendStr, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                // This check compares caretColumn with openBracketLine and
                                // caretLine with openBracketColumn, then this '<' position with
                                // closeBracketLine and lineNumber with closeBracketColumn. It
                                // therefore depends on values stored by an earlier '>' match. The
                                // '<' is highlighted only when the caret's own character is '>'.
                                if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == closeBracketLine && lineNumber == closeBracketColumn)
                                    {
                                        // Substring throws when the caret is at or past the end of
                                        // its line. The catch turns that into no highlight instead
                                        // of aborting the paint.
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // The bracket is drawn after the fill and border, so the glyph
                                // sits on top of the highlight box.
                                g.DrawString(_appendStr, _font, new SolidBrush(color), (int)_returnWidth, y, _myFormat);
                            }
                            else if (_appendStr == ">")
                            {
                                // Mirror of the '<' case: a '>' at the caret is boxed, and
                                // FindMatchingBackward stores its result in closeBracketLine and
                                // closeBracketColumn.
                                if (lineNumber == caretLine)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        FindMatchingBackward(_appendStr, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                // This '>' is boxed as a partner only when the stored values match
                                // the caret and this position, and when the character at the caret
                                // is '<'.
                                if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == openBracketLine && lineNumber == openBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                g.DrawString(_appendStr, _font, new SolidBrush(color), (int)_returnWidth, y, _myFormat);
                            }
                            else
                                g.DrawString(_appendStr, _font, new SolidBrush(color), (int)_returnWidth, y, _myFormat);

                            // Each delimiter's width is measured from ExpandTabs's result for it.
                            // So the advance for a tab comes from that method, not from the
                            // smaller marker glyph drawn above.
                            strWidth = g.MeasureString(ExpandTabs(_appendStr), _font
                                , System.Drawing.Point.Empty
                                , _myFormat
                                ).Width;
                            _returnWidth += strWidth;
                            _index++;
                        }
                    }
                    else if (!_inString && _mulStr[i] != tokenizer.HtmlStringQuote() && !_inChar && _mulStr[i] != tokenizer.HtmlCharQuote())
                    {
                        // Reached when no string or char literal is open and the token is not a
                        // quote mark. Because the first branch failed, this means comment text or
                        // a comment start or end marker. All of it, words and delimiters, is drawn
                        // in ThirteenthAccentColor.
                        _mulString = _mulStr[i];
                        _divStr = _mulString.Split(_charFilterStr);
                        for (int o = 0; o < _divStr.Length; o++)
                        {
                            if (_divStr[o] != "")
                            {
                                _appendStr = _divStr[o];
                                g.DrawString(_appendStr, _font, new SolidBrush(ThirteenthAccentColor), (int)_returnWidth, y, _myFormat);
                                strWidth = g.MeasureString(_appendStr, _font, System.Drawing.Point.Empty, _myFormat).Width;
                                _returnWidth += strWidth;
                                _index += _divStr[o].Length;
                            }

                            // The break, the marker drawing and the width advance work the same
                            // way as in the plain-text branch, apart from the colour.
                            if (_index >= _mulString.Length)
                                break;

                            // Unlike the plain-text branch, '<' and '>' here do not change
                            // KeepWhitespace, so brackets inside a comment leave the tag state
                            // alone.
                            _appendStr = _mulString.Substring(_index, 1);
                            if (_appendStr == "\u3000")
                            {
                                g.DrawString(ideographicSpaceMarker, _font, new SolidBrush(IdeographicSpaceColor), (int)_returnWidth, y, _myFormat);
                            }
                            else if (_appendStr == "\t")
                            {
                                using (Font tf = new System.Drawing.Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    g.DrawString(tabMarker, tf, tb, (int)_returnWidth, y + (document.LabelHeight - _font.Height) / 2, _myFormat);
                            }
                            else if (_appendStr == " ")
                            {
                                g.DrawString(spaceMarker, _font, new SolidBrush(spaceMarkerColor), (int)_returnWidth, y - document.LabelHeight / 4, _myFormat);
                            }
                            else if (_appendStr == "<")
                            {
                                // Bracket highlighting inside a comment follows the same column
                                // arithmetic and the same shared fields as the plain-text branch.
                                if (lineNumber == caretLine)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        FindMatchingForward(_appendStr, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == closeBracketLine && lineNumber == closeBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // Inside a comment the bracket is drawn in the comment colour, not
                                // the caller's colour.
                                g.DrawString(_appendStr, _font, new SolidBrush(ThirteenthAccentColor), (int)_returnWidth, y, _myFormat);
                            }
                            else if (_appendStr == ">")
                            {
                                if (lineNumber == caretLine)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        FindMatchingBackward(_appendStr, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == openBracketLine && lineNumber == openBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                g.DrawString(_appendStr, _font, new SolidBrush(ThirteenthAccentColor), (int)_returnWidth, y, _myFormat);
                            }
                            else
                                g.DrawString(_appendStr, _font, new SolidBrush(ThirteenthAccentColor), (int)_returnWidth, y, _myFormat);

                            strWidth = g.MeasureString(ExpandTabs(_appendStr), _font
                                , System.Drawing.Point.Empty
                                , _myFormat
                                ).Width;
                            _returnWidth += strWidth;
                            _index++;
                        }
                    }
                    else
                    {
                        // String or char contents and the quote marks themselves, including a
                        // quote mark met inside a comment, which failed the checks above.
                        _mulString = _mulStr[i];
                        _divStr = _mulString.Split(_charFilterStr);
                        for (int o = 0; o < _divStr.Length; o++)
                        {
                            if (_divStr[o] != "")
                            {
                                _appendStr = _divStr[o];
                                // Words use ForeColor2 while KeepWhitespace is set, for example a
                                // quoted attribute value inside a tag, and the caller's colour
                                // otherwise.
                                if (tokenizer.KeepWhitespace)
                                    g.DrawString(_appendStr, _font, new SolidBrush(ForeColor2), (int)_returnWidth, y, _myFormat);
                                else
                                    g.DrawString(_appendStr, _font, new SolidBrush(color), (int)_returnWidth, y, _myFormat);
                                strWidth = g.MeasureString(_appendStr, _font, System.Drawing.Point.Empty, _myFormat).Width;
                                _returnWidth += strWidth;
                                _index += _divStr[o].Length;
                            }

                            if (_index >= _mulString.Length)
                                break;

                            // This branch also leaves KeepWhitespace unchanged. A '<' or '>'
                            // inside a quoted value does not end or start a tag.
                            _appendStr = _mulString.Substring(_index, 1);
                            if (_appendStr == "\u3000")
                            {
                                g.DrawString(ideographicSpaceMarker, _font, new SolidBrush(IdeographicSpaceColor), (int)_returnWidth, y, _myFormat);
                            }
                            else if (_appendStr == "\t")
                            {
                                using (Font tf = new System.Drawing.Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    g.DrawString(tabMarker, tf, tb, (int)_returnWidth, y + (document.LabelHeight - _font.Height) / 2, _myFormat);
                            }
                            else if (_appendStr == " ")
                            {
                                g.DrawString(spaceMarker, _font, new SolidBrush(spaceMarkerColor), (int)_returnWidth, y - document.LabelHeight / 4, _myFormat);
                            }
                            else if (_appendStr == "<")
                            {
                                // Bracket highlighting here matches the other two branches.
                                if (lineNumber == caretLine)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        FindMatchingForward(_appendStr, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                if (caretColumn == openBracketLine && caretLine == openBracketColumn)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == closeBracketLine && lineNumber == closeBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // Inside a string, delimiters always use ForeColor2 whatever the
                                // KeepWhitespace state, unlike words in the same string.
                                g.DrawString(_appendStr, _font, new SolidBrush(ForeColor2), (int)_returnWidth, y, _myFormat);
                            }
                            else if (_appendStr == ">")
                            {
                                if (lineNumber == caretLine)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                        FindMatchingBackward(_appendStr, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
                                {
                                    int count = 0;
                                    for (int a = 0; a < i; a++)
                                    {
                                        count += _mulStr[a].Length;
                                    }
                                    if (count + _index == openBracketLine && lineNumber == openBracketColumn)
                                    {
                                        try
                                        {
                                            if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)_returnWidth, y, MeasureTextWidth(_appendStr, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // Same colour rule as for '<' in this branch.
                                g.DrawString(_appendStr, _font, new SolidBrush(ForeColor2), (int)_returnWidth, y, _myFormat);
                            }
                            else
                                g.DrawString(_appendStr, _font, new SolidBrush(ForeColor2), (int)_returnWidth, y, _myFormat);

                            // Same tab-expanded advance as in the other branches, which keeps
                            // later pieces aligned.
                            strWidth = g.MeasureString(ExpandTabs(_appendStr), _font
                                , System.Drawing.Point.Empty
                                , _myFormat
                                ).Width;
                            _returnWidth += strWidth;
                            _index++;
                        }
                    }
                }
            }

            // An end-of-line marker goes just past the line's text. Its x position comes from
            // GetTextWidth plus 3 pixels, not from _returnWidth. Every line except the document's
            // last gets OtherLineMarker.
            if (lineNumber != document.LineCount)
            {
                // Italic and 4 smaller than the document font, centred in the label height. Like
                // the tab marker, this needs a document font larger than 4.
                using (Font _labelFont = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
                    g.DrawString(OtherLineMarker, _labelFont, mb, GetTextWidth(str, lineNumber) + 3, y + (document.LabelHeight - _labelFont.Height) / 2, _myFormat);
            }
            else
            {
                // The last line gets CurrentLineMarker in a font only 2 smaller and not italic,
                // centred the same way.
                using (Font _labelFont = new Font(document.Font.Name, document.Font.Size - 2))
                using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
                    g.DrawString(CurrentLineMarker, _labelFont, mb, GetTextWidth(str, lineNumber) + 3, y + (document.LabelHeight - _labelFont.Height) / 2, _myFormat);
            }
		}

        #endregion
	}
}
