using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Dalvalor.LorlaTra
{
    public sealed partial class LorlaTra : System.Windows.Forms.UserControl, System.ICloneable
    {
        #region 绘图方法
        /// <summary>
        /// 绘画文本
        /// </summary>
        /// <param name="g">绘图界面</param>
        /// <param name="DefaultFont">默认字体</param>
        /// <param name="DefaultForeColor">默认字色</param>
        /// <param name="strText">文本</param>
        /// <param name="Origin_X">起始X坐标</param>
        /// <param name="Origin_Y">起始Y坐标</param>
        private void DrawPerlLine(Graphics g, Font DefaultFont, Color DefaultForeColor, String strText, int Origin_X, int Origin_Y, int RowIndex)
        {
            StringFormat sF = StringFormat.GenericTypographic;
            sF.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            float X;
            string Output = "";
            Font KeyFont = null;
            Font BoolFont = null;
            SizeF sF_Output = new SizeF();
            string DelimitersString = Defaults.Default.Delimiters;
            char[] Delimiters = DelimitersString.ToCharArray();
            string[] KeyWords = null;
            int StrPos = 0;
            string StrContent = "";
            string StrCommentsContent = "";
            bool KeyWordIsNumeric = false; // 行注释旗标
            bool KeyWordIsString = false;  // 字符串旗标
            bool KeyWordIsComments = false; // 字符旗标
            bool KeyWordIsHtmlTags = false;  // 引号及注释符号旗标

            KeyFont = new Font(DefaultFont.Name, DefaultFont.Size, BoldSymbolStyle);
            BoolFont = new Font(DefaultFont.Name, DefaultFont.Size, ItalicSymbolStyle);

            if (strText.Length != 0)
            {
                KeyWords = tokenizer.TokenizePerl(strText);   // 将strText分成N个元素
                X = 0;

                for (int KeyWords_I = 0; KeyWords_I < KeyWords.Length; KeyWords_I++)
                {
                    if (KeyWords[KeyWords_I] == tokenizer.PerlLineComment()) // 行注释符号
                    {
                        if ((KeyWordIsString == false) && (KeyWordIsComments == false))
                        {
                            KeyWordIsNumeric = true;
                        }
                        KeyWordIsHtmlTags = true;
                    }
                    else if (KeyWords[KeyWords_I] == tokenizer.PerlStringQuote()) // 字符串引号
                    {
                        if ((KeyWordIsNumeric == false) && (KeyWordIsComments == false))
                        {
                            if (KeyWordIsString == false)
                            {
                                KeyWordIsString = true;
                            }
                            else
                            {
                                KeyWordIsString = false;
                            }
                        }
                        KeyWordIsHtmlTags = true;
                    }
                    else if (KeyWords[KeyWords_I] == tokenizer.PerlCharQuote()) // 字符引号
                    {
                        if ((KeyWordIsNumeric == false) && (KeyWordIsString == false))
                        {
                            if (KeyWordIsComments == false)
                            {
                                KeyWordIsComments = true;
                            }
                            else
                            {
                                KeyWordIsComments = false;
                            }
                        }
                        KeyWordIsHtmlTags = true;
                    }
                    else
                    {
                        KeyWordIsHtmlTags = false;
                    }

                    StrPos = 0;
                    if (KeyWordIsNumeric == false && KeyWordIsString == false && KeyWordIsComments == false && KeyWordIsHtmlTags == false)
                    {
                        StrContent = KeyWords[KeyWords_I];
                        string[] TempArray = StrContent.Split(Delimiters);
                        for (int TempArrayI = 0; TempArrayI < TempArray.Length; TempArrayI++)
                        {
                            if (TempArray[TempArrayI] != "")
                            {
                                Output = TempArray[TempArrayI];
                                if (tokenizer.IsPerlKeyword(Output))
                                {
                                    g.DrawString(Output, KeyFont, new SolidBrush(MarginColor2), (int)X, (float)Origin_Y, sF);
                                    sF_Output = g.MeasureString(Output, KeyFont, Point.Empty, sF);
                                }
                                else if (tokenizer.IsPerlFunction(Output))
                                {
                                    g.DrawString(Output, BoolFont, new SolidBrush(secondStyleColor), (int)X, (float)Origin_Y, sF);
                                    sF_Output = g.MeasureString(Output, BoolFont, Point.Empty, sF);
                                }
                                else
                                {
                                    g.DrawString(Output, DefaultFont, new SolidBrush(DefaultForeColor), (int)X, (float)Origin_Y, sF);
                                    sF_Output = g.MeasureString(Output, DefaultFont, Point.Empty, sF);
                                }
                                X = X + sF_Output.Width;
                                StrPos = StrPos + TempArray[TempArrayI].Length;
                            }
                            if (StrPos >= StrContent.Length) { break; }

                            Output = StrContent.Substring(StrPos, 1);
                            if (Output == "\u3000")
                            {
                                g.DrawString(ideographicSpaceMarker, DefaultFont, new SolidBrush(IdeographicSpaceColor), (int)X, (float)Origin_Y, sF);
                            }
                            else if (Output == "\t")
                            {
                                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    g.DrawString(tabMarker, tf, tb, (int)X, (float)(Origin_Y + (document.LabelHeight - KeyFont.Height) / 2), sF);
                            }
                            else if (Output == " ")
                            {
                                g.DrawString(spaceMarker, DefaultFont, new SolidBrush(spaceMarkerColor), (int)X, (float)(Origin_Y - (document.LabelHeight) / 4), sF);
                            }
                            else if (Output == "$")
                            {
                                g.DrawString(Output, DefaultFont, new SolidBrush(Color.Brown), (int)X, (float)Origin_Y, sF);
                            }
                            else if (Output == "%")
                            {
                                g.DrawString(Output, DefaultFont, new SolidBrush(Color.Brown), (int)X, (float)Origin_Y, sF);
                            }
                            else if (Output == "@")
                            {
                                g.DrawString(Output, DefaultFont, new SolidBrush(Color.Brown), (int)X, (float)Origin_Y, sF);
                            }
                            else if ((Output == "(") || (Output == "{") || (Output == "[") || (Output == "<"))
                            {
                                // 如果当前行与正在编辑的行相同
                                if (RowIndex == caretLine)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if (regn + StrPos == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        FindMatchingForward(Output, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                if (caretColumn == openBracketLine & caretLine == openBracketColumn)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if (regn + StrPos == closeBracketLine && RowIndex == closeBracketColumn)
                                    {
                                        try
                                        {
                                            if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"))
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }
                                g.DrawString(Output, DefaultFont, new SolidBrush(DefaultForeColor), (int)X, (float)Origin_Y, sF);
                            }
                            else if ((Output == ")") || (Output == "}") || (Output == "]") || (Output == ">"))
                            {
                                // 如果当前行与正在编辑的行相同
                                if (RowIndex == caretLine)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if (regn + StrPos == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        FindMatchingBackward(Output, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                if (caretColumn == closeBracketLine & caretLine == closeBracketColumn)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if ((regn + StrPos == openBracketLine) & (RowIndex == openBracketColumn))
                                    {
                                        try
                                        {
                                            if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<"))
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }
                                g.DrawString(Output, DefaultFont, new SolidBrush(DefaultForeColor), (int)X, (float)Origin_Y, sF);
                            }
                            else
                            {
                                g.DrawString(Output, DefaultFont, new SolidBrush(DefaultForeColor), (int)X, (float)Origin_Y, sF);
                            }
                            sF_Output = g.MeasureString(ExpandTabs(Output), DefaultFont, Point.Empty, sF);
                            X = X + sF_Output.Width;
                            StrPos = StrPos + 1;
                        }
                    }
                    else if (KeyWordIsString == false && KeyWords[KeyWords_I] != tokenizer.PerlStringQuote() && KeyWordIsComments == false && KeyWords[KeyWords_I] != tokenizer.PerlCharQuote())
                    {
                        StrCommentsContent = KeyWords[KeyWords_I];
                        string[] TempArray = StrCommentsContent.Split(Delimiters);
                        for (int TempArrayI = 0; TempArrayI < TempArray.Length; TempArrayI++)
                        {
                            if (TempArray[TempArrayI] != "")
                            {
                                Output = TempArray[TempArrayI];
                                g.DrawString(Output, DefaultFont, new SolidBrush(identifierColor), (int)X, (float)Origin_Y, sF);
                                sF_Output = g.MeasureString(Output, DefaultFont, Point.Empty, sF);
                                X = X + sF_Output.Width;
                                StrPos = StrPos + TempArray[TempArrayI].Length;
                            }
                            if (StrPos >= StrCommentsContent.Length) { break; }

                            Output = StrCommentsContent.Substring(StrPos, 1);
                            if (Output == "\u3000")
                            {
                                g.DrawString(ideographicSpaceMarker, DefaultFont, new SolidBrush(IdeographicSpaceColor), (int)X, (float)Origin_Y, sF);
                            }
                            else if (Output == "\t")
                            {
                                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    g.DrawString(tabMarker, tf, tb, (int)X, (float)(Origin_Y + (document.LabelHeight - KeyFont.Height) / 2), sF);
                            }
                            else if (Output == " ")
                            {
                                g.DrawString(spaceMarker, DefaultFont, new SolidBrush(spaceMarkerColor), (int)X, (float)(Origin_Y - (document.LabelHeight) / 4), sF);
                            }
                            else if ((Output == "(") || (Output == "{") || (Output == "[") || (Output == "<"))
                            {
                                // 如果当前行与正在编辑的行相同
                                if (RowIndex == caretLine)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if (regn + StrPos == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        FindMatchingForward(Output, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                if (caretColumn == openBracketLine & caretLine == openBracketColumn)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if ((regn + StrPos == closeBracketLine) & (RowIndex == closeBracketColumn))
                                    {
                                        try
                                        {
                                            if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"))
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }
                                g.DrawString(Output, DefaultFont, new SolidBrush(identifierColor), (int)X, (float)Origin_Y, sF);
                            }
                            else if ((Output == ")") || (Output == "}") || (Output == "]") || (Output == ">"))
                            {
                                // 如果当前行与正在编辑的行相同
                                if (RowIndex == caretLine)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if (regn + StrPos == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        FindMatchingBackward(Output, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                if (caretColumn == closeBracketLine & caretLine == closeBracketColumn)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if ((regn + StrPos == openBracketLine) & (RowIndex == openBracketColumn))
                                    {
                                        try
                                        {
                                            if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<"))
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }
                                g.DrawString(Output, DefaultFont, new SolidBrush(identifierColor), (int)X, (float)Origin_Y, sF);
                            }
                            else
                            {
                                g.DrawString(Output, DefaultFont, new SolidBrush(identifierColor), (int)X, (float)Origin_Y, sF);
                            }
                            sF_Output = g.MeasureString(ExpandTabs(Output), DefaultFont, Point.Empty, sF);
                            X = X + sF_Output.Width;
                            StrPos = StrPos + 1;
                        }
                    }
                    else
                    {
                        StrCommentsContent = KeyWords[KeyWords_I];
                        string[] TempArray = StrCommentsContent.Split(Delimiters);
                        for (int TempArrayI = 0; TempArrayI < TempArray.Length; TempArrayI++)
                        {
                            if (TempArray[TempArrayI] != "")
                            {
                                Output = TempArray[TempArrayI];
                                g.DrawString(Output, DefaultFont, new SolidBrush(alternatePlainColor), (int)X, (float)Origin_Y, sF);
                                sF_Output = g.MeasureString(Output, DefaultFont, Point.Empty, sF);
                                X = X + sF_Output.Width;
                                StrPos = StrPos + TempArray[TempArrayI].Length;
                            }
                            if (StrPos >= StrCommentsContent.Length) { break; }

                            Output = StrCommentsContent.Substring(StrPos, 1);
                            if (Output == "\u3000")
                            {
                                g.DrawString(ideographicSpaceMarker, DefaultFont, new SolidBrush(IdeographicSpaceColor), (int)X, (float)Origin_Y, sF);
                            }
                            else if (Output == "\t")
                            {
                                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                                    g.DrawString(tabMarker, tf, tb, (int)X, (float)(Origin_Y + (document.LabelHeight - KeyFont.Height) / 2), sF);
                            }
                            else if (Output == " ")
                            {
                                g.DrawString(spaceMarker, DefaultFont, new SolidBrush(spaceMarkerColor), (int)X, (float)(Origin_Y - (document.LabelHeight) / 4), sF);
                            }
                            else if ((Output == "(") || (Output == "{") || (Output == "[") || (Output == "<"))
                            {
                                // 如果当前行与正在编辑的行相同
                                if (RowIndex == caretLine)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if (regn + StrPos == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        FindMatchingForward(Output, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
                                    }
                                }
                                if (caretColumn == openBracketLine & caretLine == openBracketColumn)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if ((regn + StrPos == closeBracketLine) & (RowIndex == closeBracketColumn))
                                    {
                                        try
                                        {
                                            if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">"))
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }
                                g.DrawString(Output, DefaultFont, new SolidBrush(alternatePlainColor), (int)X, (float)Origin_Y, sF);
                            }
                            else if ((Output == ")") || (Output == "}") || (Output == "]") || (Output == ">"))
                            {
                                // 如果当前行与正在编辑的行相同
                                if (RowIndex == caretLine)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if (regn + StrPos == caretColumn)
                                    {
                                        g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                        FindMatchingBackward(Output, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
                                    }
                                }
                                if (caretColumn == closeBracketLine & caretLine == closeBracketColumn)
                                {
                                    int regn = 0;
                                    for (int i = 0; i < KeyWords_I; i++)
                                    {
                                        regn = regn + KeyWords[i].Length;
                                    }
                                    if ((regn + StrPos == openBracketLine) & (RowIndex == openBracketColumn))
                                    {
                                        try
                                        {
                                            if ((document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[") | (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<"))
                                            {
                                                g.FillRectangle(new SolidBrush(BracketFillColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                                g.DrawRectangle(new Pen(bracketBorderColor), (int)X, Origin_Y, MeasureTextWidth(Output, 0), document.Font.Height);
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }
                                g.DrawString(Output, DefaultFont, new SolidBrush(alternatePlainColor), (int)X, (float)Origin_Y, sF);
                            }
                            else
                            {
                                g.DrawString(Output, DefaultFont, new SolidBrush(alternatePlainColor), (int)X, (float)Origin_Y, sF);
                            }
                            sF_Output = g.MeasureString(ExpandTabs(Output), DefaultFont, Point.Empty, sF);
                            X = X + sF_Output.Width;
                            StrPos = StrPos + 1;
                        }
                    }
                }
            }
            KeyFont.Dispose();
            BoolFont.Dispose();
            if (RowIndex != document.LineCount)
            {
                using (Font NewLineFont = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
                    g.DrawString(OtherLineMarker, NewLineFont, mb, (float)(GetTextWidth(strText, RowIndex) + 3), (float)(Origin_Y + (document.LabelHeight - NewLineFont.Height) / 2), sF);
                return;
            }
            using (Font LastRowFont = new Font(document.Font.Name, document.Font.Size - 2))
            using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
                g.DrawString(CurrentLineMarker, LastRowFont, mb, (float)(GetTextWidth(strText, RowIndex) + 3), (float)(Origin_Y + (document.LabelHeight - LastRowFont.Height) / 2), sF);
        }
        #endregion
    }
}
