/*
 * Lays out and paints a text editor control built from a gutter, a main editing surface inside a
 * bottom panel, and two scroll bars. LayoutEditor is an event handler that enforces a minimum
 * size, sizes the editing surface, sets the vertical scroll range in whole lines and the
 * horizontal range in pixels, and moves TopLine and the caret to match. PaintContent draws the
 * visible rows starting at TopLine, choosing for each row between selection drawing, current-line
 * highlighting and plain drawing. It stores the number of rows drawn in maxVisibleLines, which
 * LayoutEditor reads on its next run. DrawPlainLine renders one line token by token, with visible
 * markers for whitespace and an end-of-line marker.
 */
namespace Dalvalor.LorlaTra
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// 事件响应区域
    /// </summary>
    public sealed partial class LorlaTra
    {
        #region 布局

        /// <summary>
        /// 调整编辑器各部分的大小、位置及滚动条
        /// </summary>
        private void LayoutEditor(object sender, EventArgs e)
        {
            // Any open completion list is closed before the resize, because its position depends
            // on the caret location that this method may move.
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }

            // The flag stays set until the end of the method, so code that reacts to scroll bar
            // changes can tell these programmatic changes apart from user scrolling.
            IsScrollingInternally = true;
            // Keeps at least three text rows of room below LeftEditor and above the horizontal
            // scroll bar; with LabelHeight 20 the control is never shorter than the two heights
            // plus 60.
            if (this.Height - horizontalScrollBar.Height - LeftEditor.Height < document.LabelHeight * 3)
            {
                this.Height = horizontalScrollBar.Height + LeftEditor.Height + document.LabelHeight * 3;
            }

            // Keeps at least five half-width characters of room to the right of the gutter.
            if (this.Width - GutterEditor.Width < document.HalfWidthCharWidth * 5)
            {
                this.Width = GutterEditor.Width + document.HalfWidthCharWidth * 5;
            }

            IsScrollTracking = true;
            // Subtracts the border thickness from the panel height: 4 pixels for Fixed3D (2 per
            // edge), 2 for FixedSingle (1 per edge), none otherwise.
            if (this.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
            {
                this.BottomPanel.Height = this.Height - horizontalScrollBar.Height - LeftEditor.Height - 4;
            }
            else if (this.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
            {
                this.BottomPanel.Height = this.Height - horizontalScrollBar.Height - LeftEditor.Height - 2;
            }
            else
            {
                this.BottomPanel.Height = this.Height - horizontalScrollBar.Height - LeftEditor.Height;
            }

            this.MainEditor.Height = this.BottomPanel.Height;

            // The editing surface fills the visible width, but it is never narrower than the
            // document, so long lines make it wider than the viewport and the horizontal scroll
            // bar slides it.
            if (this.Width - GutterEditor.Width - verticalScrollBar.Width > document.Width)
            {
                this.MainEditor.Width = this.Width - GutterEditor.Width - verticalScrollBar.Width;
            }
            else
            {
                this.MainEditor.Width = document.Width;
            }


            // Vertical scrolling is needed only when the whole document is taller than the editing
            // surface.
            if (this.MainEditor.Height < document.TotalHeight)
            {
                verticalScrollBar.Enabled = true;
                NeedsCaretUpdate = true;
                // When the surface grew by more than one row while the end of the document is
                // already in view, TopLine is pulled up so the new space is filled with earlier
                // lines instead of blank space. Example: height 200 and LabelHeight 20 give 10
                // rows; with maxVisibleLines 8 from the last paint, TopLine drops by 1 and
                // caretRow rises by 1, so the caret stays on the same text line.
                if (this.MainEditor.Height > lastSize.Height && this.MainEditor.Height
                    - lastSize.Height > document.LabelHeight && document.LineCount - verticalScrollBar.Value <
                    this.MainEditor.Height / document.LabelHeight && document.LineCount >
                    this.MainEditor.Height / document.LabelHeight)
                {
                    TopLine -= this.MainEditor.Height / document.LabelHeight
                        - 1 - maxVisibleLines;
                    caretRow += this.MainEditor.Height / document.LabelHeight
                        - maxVisibleLines - 1;
                    caretLocation.Y = document.LabelHeight * caretRow;
                }

                // The maximum is counted in lines, not pixels: with TotalHeight 600, a surface
                // height of 200 and LabelHeight 20, it is 400 / 20 + 1 = 21.
                verticalScrollBar.Maximum = (document.TotalHeight -
                    this.MainEditor.Height) / document.LabelHeight + 1;
                // Small and large change are both 1, so every scroll step, including a page click,
                // moves exactly one line.
                verticalScrollBar.SmallChange = 1;
                verticalScrollBar.LargeChange = verticalScrollBar.SmallChange;
                // At the bottom of the range, TopLine is aligned with the scroll value, and
                // caretRow is recomputed from the 1-based caretLine so the system caret stays on
                // its text line.
                if (verticalScrollBar.Value == verticalScrollBar.Maximum)
                {
                    this.TopLine = verticalScrollBar.Maximum;
                    this.caretRow = caretLine - verticalScrollBar.Value - 1;
                    caretLocation.Y = caretRow * document.LabelHeight;
                    SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
                    ShowCaret(this.MainEditor.Handle);
                }
            }
            else
            {
                verticalScrollBar.Enabled = false;
            }

            // If the surface grew by more than one row, every line now fits, and the view is still
            // scrolled, the view is reset to the top. caretRow then equals the zero-based caret
            // line.
            if (this.MainEditor.Height - lastSize.Height > document.LabelHeight
                && document.LineCount <= this.MainEditor.Height / document.LabelHeight
                && verticalScrollBar.Value > 0)
            {
                this.verticalScrollBar.Value = 0;
                this.caretRow = caretLine - 1;    //当前行行号
                caretLocation.Y = document.LabelHeight * caretRow;
                SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
                ShowCaret(this.MainEditor.Handle);
            }

            // Horizontal scrolling is needed when the surface, sized to the document width above,
            // is wider than the space between the gutter and the vertical scroll bar.
            if (this.Width - GutterEditor.Width - this.verticalScrollBar.Width
                < this.MainEditor.Width)
            {
                horizontalScrollBar.Enabled = true;
                // The range covers the overflow plus a 30-pixel margin; a 900-wide surface in a
                // 700-wide viewport gives a maximum of 230.
                this.horizontalScrollBar.Maximum = this.MainEditor.Width - (this.Width
                    - GutterEditor.Width - this.verticalScrollBar.Width) + 30;
                this.horizontalScrollBar.Minimum = 0;
                horizontalScrollBar.SmallChange = document.HalfWidthCharWidth;
                horizontalScrollBar.LargeChange = horizontalScrollBar.SmallChange;
                // Scrolling is done by shifting the whole surface left by the scroll value,
                // measured from the gutter's right edge.
                this.MainEditor.Left = -this.horizontalScrollBar.Value
                    + this.GutterEditor.Width;
            }
            else
            {
                horizontalScrollBar.Enabled = false;
                this.horizontalScrollBar.Value = 0;
                this.MainEditor.Left = this.GutterEditor.Width;
            }

            // Covers the case where vertical scrolling is disabled but an earlier scroll left
            // TopLine above zero, which would otherwise hide leading lines with nothing to scroll
            // back.
            if (!verticalScrollBar.Enabled && this.MainEditor.Height / 
                document.LabelHeight >= document.LineCount
                && this.TopLine > 0)
            {
                this.TopLine = 0;
                this.caretRow = caretLine - 1;
                caretLocation.Y = caretRow * document.LabelHeight;
                SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
                ShowCaret(this.MainEditor.Handle);
            }

            IsScrollTracking = false;
            // lastSize mixes units: Height holds the editing surface height, which the growth
            // checks above compare against, while Width holds the whole control width.
            this.lastSize.Height = this.MainEditor.Height;
            this.lastSize.Width = this.Width;
            NeedsCaretUpdate = false;
            IsScrollingInternally = false;
        }

        #endregion

        #region 重绘

        /// <summary>
        /// 文本框类的绘制
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">参数对象</param>
        private void PaintContent(object sender, PaintEventArgs e)
        {
            // A separate Graphics on the bottom panel is used only to clear it to the editor
            // background; the rows themselves are drawn on the paint event's Graphics. The finally
            // block disposes this Graphics even when drawing fails.
            Graphics g = BottomPanel.CreateGraphics();
            g.Clear(this.MainEditor.BackColor);

            try
            {
                #region 绘制

                // Everything below is drawn on the event's Graphics, so it is clipped to the
                // region being repainted.
                Graphics G = e.Graphics;

                //绘制大的背景字
                G.DrawString(this.placeholderText.PadLeft(20, ' '), new Font(this.editorFont.Name, 40, FontStyle.Bold | FontStyle.Italic),
                    new SolidBrush(this.textColor), this.horizontalScrollBar.Value, this.Height - 100);

                // y is the pixel top of the current row. maxVisibleLines is rebuilt on every
                // paint, so it ends up holding the number of rows actually drawn.
                int y = 0;
                maxVisibleLines = 0;

                //循环绘制系列字符串
                for (int i = 0; i < this.MainEditor.Height / this.document.LabelHeight + 1; i++)
                {
                    // TopLine is a zero-based index of the first visible line, while line numbers
                    // passed on (caretLine, selection lines, row) are 1-based, hence the +1
                    // throughout. The loop runs one row past the whole rows that fit so a partly
                    // visible last row is drawn, and it stops early at the end of the document.
                    if (TopLine + i >= document.LineCount)
                        break;

                    // The caret line is handled first, and only at run time; in the designer it is
                    // drawn like any other line.
                    if (!DesignMode && TopLine + i + 1 == caretLine)
                    {
                        //选中模式
                        if (hasSelection)
                        {
                            //选中起始行
                            if (caretLine == selectionStartLine)
                            {
                                DrawSegment(G, document.Font, guideColor, document.Lines
                                [caretLine - 1].ToString(), 0, caretRow * document.LabelHeight, selectionStartColumn, selectionEndColumn, caretLine);
                            }
                            //选中结束行
                            else if (caretLine == selectionEndLine)
                            {
                                DrawSegment(G, document.Font, guideColor, document.Lines
                                [caretLine - 1].ToString(), 0, caretRow * document.LabelHeight, selectionEndLineStartColumn, selectionEndEndX, caretLine);
                            }
                            //其他情况
                            else
                            {
                                DrawSegment(G, document.Font, guideColor, document.Lines[caretLine - 1].ToString()
                                    , 0, y, 0, document.Lines[caretLine - 1].ToString().Length, caretLine);
                            }
                        }
                        //未选中
                        else
                        {
                            // With no selection, the caret line gets a background band or an
                            // underline depending on highlightStyle, and the text is drawn over it
                            // afterwards.
                            if (highlightStyle == HighlightStyle.FillBack)
                            {
                                PaintBackgroundBand(G, SystemColors.ActiveBorder, 0, y, 
                                    MainEditor.Width, document.LabelHeight);
                            }
                            else if (highlightStyle == HighlightStyle.UnderLine)
                            {
                                this.DrawSeparatorLine(G, Color.DarkGreen, 0, y, MainEditor.Width, document.LabelHeight);
                            }

                            //设置绘制内容
                            DrawLine(G, document.Font, guideColor, document.Lines[caretLine - 1].ToString()
                                , 0, y, caretLine);
                        }
                    }
                    else if (selectedLines.Contains(TopLine + i + 1) && hasSelection)
                    {
                        //如果为选中起始
                        if (TopLine + i + 1 == selectionStartLine)
                        {
                            DrawSegment(G, document.Font, guideColor,
                                document.Lines[TopLine + i].ToString(), 0, y, selectionStartColumn, selectionEndColumn, TopLine + i + 1);
                        }
                        //如果为选中结束
                        else if (TopLine + i + 1 == selectionEndLine)
                        {
                            DrawSegment(G, document.Font, guideColor,
                                document.Lines[TopLine + i].ToString(), 0, y, selectionEndLineStartColumn, selectionEndEndX, TopLine + i + 1);
                        }
                        //选中区域中间的行
                        else
                        {
                            DrawSegment(G, document.Font, guideColor,
                                document.Lines[TopLine + i].ToString(), 0, y, 0, document.Lines[TopLine + i].ToString().Length,
                                TopLine + i + 1);
                        }
                    }
                    else
                    {
                        DrawLine(G, document.Font, guideColor, document.Lines[TopLine + i].ToString()
                            , 0, y, TopLine + i + 1);
                    }

                    y += document.LabelHeight;
                    // The counter grows only for rows drawn, so a short document leaves it below
                    // the viewport's row capacity.
                    maxVisibleLines++;
                }

                //画焦点虚线
                ControlPaint.DrawFocusRectangle(G, new Rectangle(caretLocation.X - suggestionIndex, caretLocation.Y, suggestionIndex, document.LabelHeight)
                    , Color.SlateBlue, Color.SlateBlue);

                #endregion
            }
            catch (Exception) { }
            finally
            {
                g.Dispose();
            }
        }

        /// <summary>
        /// 绘制带高亮的字符串
        /// </summary>
        /// <param name="graphics">绘图对象</param>
        /// <param name="font">文本框字体</param>
        /// <param name="foreColor">文本框前景色</param>
        /// <param name="text">要绘制的文本内容</param>
        /// <param name="x">文本X轴的位置</param>
        /// <param name="y">文本Y轴的位置</param>
        /// <param name="row">当前行索引</param>
        private void DrawLine(Graphics graphics, Font font, Color foreColor, string text, int x, int y, int row)
        {
            // Line rendering goes through the lineDrawer delegate, so the drawing routine can be
            // swapped without changing PaintContent.
            lineDrawer.Invoke(graphics, font, foreColor, text, x, y, row);
        }

        /// <summary>
        /// 绘制带空白字符标记的字符串
        /// </summary>
        /// <param name="graphics">绘图对象</param>
        /// <param name="font">文本框字体</param>
        /// <param name="foreColor">文本框前景色</param>
        /// <param name="text">要绘制的文本内容</param>
        /// <param name="x">文本X轴的位置</param>
        /// <param name="y">文本Y轴的位置</param>
        /// <param name="row">当前行索引</param>
        private void DrawPlainLine(Graphics graphics, Font font, Color foreColor, string text, int x, int y, int row)
        {
            // MeasureTrailingSpaces is needed because whitespace is measured on its own below;
            // without it, a string of spaces would measure as zero width and the following text
            // would overlap.
            StringFormat stringFormat = StringFormat.GenericTypographic;

            //下述属性让可绘制字符串支持首尾空格
            stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            //当前绘制的内容
            string drawContent = "";

            //新字体
            Font newFont = null;

            //声明要绘制的字符串各部分的大小
            SizeF size = new SizeF();

            //将字符串以特定分隔符转换为字符串数组
            string delimiterStr = " \t" + '　';
            // Splitting on space, tab and ideographic space gives one element per run of text,
            // with an empty element wherever two separators are adjacent. Each element except the
            // last is followed by exactly one separator in the original text.
            char[] delimiter = delimiterStr.ToCharArray();
            string[] prestr1 = null;

            //定义X轴的位置
            float x_axis = 0;

            //定义内容索引
            int contentIndex = 0;

            //转换为字符串数组
            prestr1 = text.Split(delimiter);

            //循环绘制整行字符串
            for (int i = 0; i < prestr1.Length; i++)
            {
                //内容大小不为0
                if (prestr1[i] != "")
                {
                    // Each token is drawn at the running x position, and x then advances by its
                    // measured width, so tokens and markers are laid out by measurement rather
                    // than by fixed character cells.
                    drawContent = prestr1[i];

                    //绘制剩余字符串
                    graphics.DrawString(drawContent, font, new SolidBrush(foreColor), (int)x_axis, y, stringFormat);

                    //求出呢绕变量下面内容的大小
                    size = graphics.MeasureString(drawContent, font, Point.Empty, stringFormat);

                    //X轴坐标位置向右移动
                    x_axis += size.Width;

                    //当前内容索引更改为位置移动后的索引
                    contentIndex += prestr1[i].Length;
                }

                //当当前字符串的索引达到字符串的长度时循环结束
                if (contentIndex >= text.Length)
                {
                    // Stops once every character has been consumed. Example: "ab  c" splits into
                    // "ab", "" and "c"; the loop draws "ab", a space marker, nothing, a second
                    // space marker, then "c", and contentIndex reaches 5 here.
                    break;
                }

                //当前位置索引
                drawContent = text.Substring(contentIndex, 1);

                //判断当前字符是否为全角(TAB)、半角空格
                if (drawContent == "　")         //纯中文空格
                {
                    // The marker is drawn in place of the separator; the advance below still uses
                    // the width of the separator itself.
                    graphics.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor)
                        , (int)x_axis, y, stringFormat);
                }
                else if (drawContent == "\t")    //Tab空格
                {
                    // The tab marker uses a font 4 points smaller, centred vertically in the row:
                    // with LabelHeight 20 and a font height of 14, it is drawn 3 pixels below y.
                    newFont = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic);

                    using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                        graphics.DrawString(tabMarker, newFont, tb
                            , (int)x_axis, y + (document.LabelHeight - newFont.Height) / 2, stringFormat);
                }
                else if (drawContent == " ")     //西文空格
                {
                    // The space marker is raised by a quarter of the row height.
                    graphics.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor)
                        , (int)x_axis, y - document.LabelHeight / 4, stringFormat);
                }
                else
                {
                    //绘制剩余字符串
                    graphics.DrawString(drawContent, font, new SolidBrush(foreColor), (int)x_axis, y, stringFormat);
                }

                //求出呢绕变量下面内容的大小
                size = graphics.MeasureString(ExpandTabs(drawContent), font, Point.Empty, stringFormat);

                //X轴坐标位置向右移动
                x_axis += size.Width;
                // The advance measures the tab-expanded form of the separator, so a tab moves the
                // next token by its expanded width while its marker sits at the start of that gap.
                contentIndex++;
            }

            // row is 1-based, so only the document's last line gets CurrentLineMarker; every other
            // line gets OtherLineMarker. Both are placed 3 pixels past the measured width of the
            // text and centred vertically.
            if (row != document.LineCount)
            {
                using (newFont = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
                    graphics.DrawString(OtherLineMarker, newFont, mb, (int)(GetTextWidth(text, 0) + 3), y + (document.LabelHeight - newFont.Height) / 2, stringFormat);
            }
            else
            {
                using (Font newFont2 = new Font(document.Font.Name, document.Font.Size - 2))
                using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
                    graphics.DrawString(CurrentLineMarker, newFont2, mb, (int)(GetTextWidth(text, 0) + 3), y + (document.LabelHeight - newFont2.Height) / 2, stringFormat);
            }
        }
        #endregion

        #region Win32函数区域


        #endregion
    }
}
