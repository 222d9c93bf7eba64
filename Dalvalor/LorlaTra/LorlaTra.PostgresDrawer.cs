/*
 * Draws one line of editor text with syntax coloring. Each piece gets a color and font according
 * to whether it lies inside a block comment, a line comment or a quoted run, and whether the
 * tokenizer reports it as a keyword or a function. Before tokenizing, it works out whether the
 * line begins inside an open block comment by scanning earlier document lines from line numbers
 * kept in the tokenizer's PostgresTokenList, and hands that answer to the tokenizer through
 * SetPostgresCaseSensitive. Each token is then split on the configured delimiters, and the pieces
 * and the delimiter characters between them are drawn left to right, with x advanced by each
 * measured width. Whitespace delimiters get visible markers, and brackets at the caret get a boxed
 * highlight while FindMatchingForward or FindMatchingBackward write a position into shared bracket
 * fields that later draws compare against; a line-end marker follows the text.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Microsoft.VisualBasic;
using System.Security.Permissions;
using System.Windows.Forms.Design;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl, ICloneable
	{
    #region Paint
    /// <summary>
		/// Draws a string using the current string, font, color, and caret position settings.
		/// </summary>
		/// <param name="graphics">Graphics object to use for drawing.</param>
		/// <param name="font">Base font to draw with.</param>
		/// <param name="color">Color of the text.</param>
		/// <param name="text">Text to draw.</param>
		/// <param name="findlen">Not used.</param>
		/// <param name="y">Y position to draw the string on.</param>
    /// <param name="lin">Line number, used for meta-data highlighting.</param>
    private void DrawPostgresLine(Graphics graphics, Font font, Color color, string text, int findlen, int y, int lin) 
		{	
			// Trailing spaces are included in measurements so that a piece or delimiter ending in
			// spaces still moves x by its full width; without the flag a lone space would measure
			// as zero width and the following text would overlap it.
			StringFormat sf = StringFormat.GenericTypographic;
			sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			
			float x = 0;
			
			string tmp = "";
			Font fEN = null;
			SizeF size;
      size = new SizeF();

      // Every token is split on these characters; the pieces are colored as words and each
      // delimiter character between them is drawn one at a time.
      string delim = Defaults.Default.Delimiters;
      char[] delimarray = delim.ToCharArray();

			string[] words = null;		
			string[] arr = null;

			int ii = 0;

			string ss = "";
			string ss2 = "";

			// bMeta marks being inside a block comment, bMeta2 inside a line comment and bMeta3
			// inside a quoted run; they change as tokens are read left to right and pick which of
			// the three drawing branches below handles each token.
			bool bMeta = false;		
			bool bMeta2 = false;
			bool bMeta3 = false;

			// fEN draws keywords in normalFontStyle and fCH draws functions in alternateFontStyle,
			// both built from the caller's font face and size; they are created here and disposed
			// once the line's text is drawn.
			fEN = new Font(font.Name, font.Size, this.normalFontStyle);
			Font fCH = new Font(font.Name, font.Size, this.alternateFontStyle);

			// An empty line skips tokenizing and drawing but still gets the line-end marker below.
			if (text.Length > 0)
			{
				if( lin != 1 )
				{
					// The flag starts true, meaning the line is taken to begin inside a block
					// comment, and is cleared once a reason is found: either no listed line comes
					// before this one, or a block-comment end appears on a line between the
					// nearest listed line and this one.
					tokenizer.SetPostgresCaseSensitive(true);
					if(tokenizer.PostgresTokenList.Count>0)
					{
						int i=0;
						for(i=0;i<tokenizer.PostgresTokenList.Count;i++)
						{
							if((int)tokenizer.PostgresTokenList[i] >= lin)
							{
								if (i==0)
								{
									tokenizer.SetPostgresCaseSensitive(false);
									break;
								}
								else
								{
									for (int j = (int)(tokenizer.PostgresTokenList[i-1]) ; j<lin; j++)
									{
										if (document.Lines[j-1].ToString().IndexOf(tokenizer.PostgresBlockCommentEnd())!=-1)
										{
											tokenizer.SetPostgresCaseSensitive(false);
											break;
										}
									}
									break;
								}
							}
						}
							if (lin>=int.Parse(tokenizer.PostgresTokenList[tokenizer.PostgresTokenList.Count-1].ToString()))
							{
								for (int j=int.Parse(tokenizer.PostgresTokenList[tokenizer.PostgresTokenList.Count-1].ToString()) ; j<lin; j++)
								{
									if (document.Lines[j-1].ToString().IndexOf(this.tokenizer.PostgresBlockCommentEnd())!=-1)
									{
										tokenizer.SetPostgresCaseSensitive(false);
										break;

									}
								}

							}
					}	
					else
					{
						// With no listed lines there is nothing to scan from, so the line starts
						// outside a block comment.
						tokenizer.SetPostgresCaseSensitive(false);
					}	
				}
				else
				{
					tokenizer.SetPostgresCaseSensitive(false);
				}
				// The tokenizer is called only after its flag has been set for this line.
				words = tokenizer.TokenizePostgres(text);
				x = 0;
#region Draw line with meta-data


				bool bKeyW = false;
				// A line found to begin inside a block comment starts in the block-comment state,
				// so its leading tokens take the comment color until a block-comment end token
				// appears.
				if (tokenizer.PostgresCaseSensitive())
				{					
					bMeta = true;
				}
				// Each marker token (line-comment start, block-comment start or end, quote)
				// updates the state and sets bKeyW, which keeps it out of the plain-code branch;
				// any other token clears bKeyW.
				for (int i = 0; i < words.Length; i++)
				{
					if(words[i] == this.tokenizer.PostgresLineComment())
					{
						// A line-comment marker counts only outside a block comment and a quoted
						// run; once set, bMeta2 is never cleared in this method, so the rest of
						// the line is drawn as comment.
						if(!bMeta && !bMeta3)
						{
							bMeta2 = true;
						}
						bKeyW = true;
					}
					else if (words[i] == this.tokenizer.PostgresBlockCommentStart())
					{
						// A block-comment start is ignored inside a line comment or a quoted run.
						if (!bMeta2  && !bMeta3)
						{
							bMeta = true;
						}
						bKeyW = true;
					}
					else if (words[i] == this.tokenizer.PostgresBlockCommentEnd())
					{
						// The end marker clears the block-comment state whatever the other flags
						// are; outside a quoted run the end token itself is then drawn by the
						// comment-color branch, and later tokens return to normal coloring.
						bMeta = false;
						bKeyW = true;
					}
					else if (words[i] == this.tokenizer.PostgresCharQuote())
					{
						// Quotes toggle the quoted-run state only outside comments, so a quote
						// inside a comment opens nothing; the first quote token turns bMeta3 on
						// and the next one turns it off.
						if (!bMeta && !bMeta2)
						{
							if (!bMeta3)
							{
								bMeta3= true;
							}
							else
							{
								bMeta3= false;
							}
						}
						bKeyW = true;
					}
					else
					{
						bKeyW = false;
					}

					// ii is the offset inside words[i] of the next character to draw; it also
					// feeds the caret-column test for brackets.
					ii = 0;//initial counter

          // Plain-code branch: not in any comment or quoted run and not a marker token.
          if (!bMeta && !bMeta2 && !bMeta3 && !bKeyW)
          {
            ss = words[i];
            // Split leaves one delimiter character between consecutive entries and an empty entry
            // where two delimiters are adjacent. Example: for "a  b" split on space, "a" is drawn
            // (ii 1), then a space marker (ii 2); the empty entry adds nothing before the next
            // space marker (ii 3), then "b" brings ii to 4, the token length, and the loop stops.
            arr = ss.Split(delimarray);
            for (int j = 0; j < arr.Length; j++)
            {
              if (arr[j] != "")
              {
                tmp = arr[j];

                // A piece reported as a keyword takes the keyword color and font even if it is
                // also a function.
                if (tokenizer.IsPostgresKeyword(tmp))
                {
                  graphics.DrawString(tmp, fEN, new SolidBrush(ModeBeginColor), (int)x, (int)y, sf);
                  size = graphics.MeasureString(tmp, fEN, Point.Empty, sf);
                }
                else if (tokenizer.IsPostgresFunction(tmp))
                {
                  graphics.DrawString(tmp, fCH, new SolidBrush(ModeEndColor), (int)x, (int)y, sf);
                  size = graphics.MeasureString(tmp, fCH, Point.Empty, sf);
                }
                else
                {
                  graphics.DrawString(tmp, font, new SolidBrush(color), (int)x, (int)y, sf);
                  size = graphics.MeasureString(tmp, font, Point.Empty, sf);
                }

                // x moves by the measured width of the piece so the delimiter that follows is
                // drawn right after it.
                x += size.Width;
                ii += arr[j].Length;
              }
              // Once ii reaches the token length no delimiter follows the last piece, and
              // Substring at ii would throw.
              if (ii >= ss.Length)
              {
                break;
              }

              // The character at ii is the single delimiter that Split removed between this entry
              // and the next.
              tmp = ss.Substring(ii, 1);

              if (tmp == "　")	//  \u3000
              {
                graphics.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)x, (int)y, sf);
              }
              else if (tmp == "\t")
              {
                // Tabs are shown as tabMarker in an italic font four points smaller, lowered by
                // half the gap between LabelHeight and the keyword font height so the smaller
                // glyph sits centered in the row.
                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                  graphics.DrawString(tabMarker, tf, tb, (int)x, (int)y + (document.LabelHeight - fEN.Height) / 2, sf);
              }
              else if (tmp == " ") //Display space
              {
                // The space marker is raised by a quarter of LabelHeight above the text row.
                graphics.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)x, y - (int)(document.LabelHeight / 4), sf);
              }
              else if (tmp == "(" || tmp == "{" || tmp == "[" || tmp == "<")
              {
                // pt adds up the lengths of the tokens before this one, so pt + ii is this
                // bracket's offset counted along the token stream. Example: after a 6-character
                // first token, a bracket at ii 1 in the second token gives 7, which must equal
                // caretColumn to be boxed.
                if (lin == this.caretLine)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  // The bracket at the caret is boxed, and FindMatchingForward writes
                  // openBracketLine and openBracketColumn through out parameters; these fields
                  // persist between calls, so lines drawn later can test against them.
                  if ((pt + ii) == this.caretColumn)
                  {
                    graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    this.FindMatchingForward(tmp, caretColumn, caretLine, out this.openBracketLine, out this.openBracketColumn);
                  }
                }
                // A second box is drawn when the stored bracket fields match the caret and this
                // character's position, as the comparisons here are written, and the caret line
                // holds a closing bracket at caretColumn.
                if (caretColumn == this.openBracketLine && caretLine == this.openBracketColumn)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  if (pt + ii == this.closeBracketLine && lin == this.closeBracketColumn)
                  {
                    // Substring throws when caretColumn is at or past the end of the caret line or
                    // the line index is out of range; the exception only reaches debug output and
                    // the box is skipped.
                    try
                    {
                      string jj = document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1);
                      if (jj == ")" || //)
                        jj == "}" || //}
                        jj == "]" || //]
                        jj == ">")	//>
                      {
                        graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                        graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                      }
                    }
                    catch (Exception e0)
                    {
                      System.Diagnostics.Debug.WriteLine(e0.StackTrace);
                    }
                  }
                }
                // The bracket is drawn after any box so the glyph shows on top of the fill.
                graphics.DrawString(tmp, font, new SolidBrush(color), (int)x, (int)y, sf);
              }
              else if (tmp == ")" || tmp == "}" || tmp == "]" || tmp == ">")
              {
                // Closing brackets mirror the opening case, calling FindMatchingBackward, which
                // fills closeBracketLine and closeBracketColumn, and checking the caret text for
                // an opening bracket.
                if (lin == this.caretLine)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  if ((pt + ii) == this.caretColumn)
                  {
                    graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    this.FindMatchingBackward(tmp, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                  }
                }
                if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  if (pt + ii == this.openBracketLine && lin == this.openBracketColumn)
                  {
                    try
                    {
                      string jj3 = document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1);
                      if ( jj3== "(" || //(
                        jj3 == "{" || //{
                        jj3 == "[" || //[
                        jj3 == "<")	//<
                      {
                        graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                        graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                      }
                    }
                    catch (Exception e0)
                    {
                      System.Diagnostics.Debug.WriteLine(e0.StackTrace);
                    }
                  }
                }
                graphics.DrawString(tmp, font, new SolidBrush(color), (int)x, (int)y, sf);
              }
              else
              {
                graphics.DrawString(tmp, font, new SolidBrush(color), (int)x, (int)y, sf);
              }
              // Delimiters are measured after ExpandTabs, so a tab advances x by the width of
              // whatever ExpandTabs returns for it rather than by the width of the marker drawn.
              size = graphics.MeasureString(this.ExpandTabs(tmp), font, Point.Empty, sf);
              x += size.Width;
              ii++;
            }

          }
          else if (bMeta3==false && words[i]!= this.tokenizer.PostgresCharQuote())
          {
            // Comment text and marker tokens outside a quoted run are drawn entirely in
            // ModeFlagColor with no keyword or function lookup; delimiters, whitespace markers and
            // bracket boxes follow the same steps as the plain-code branch.
            ss2 = words[i];
            arr = ss2.Split(delimarray);
            for (int j = 0; j < arr.Length; j++)
            {
              if (arr[j] != "")
              {
                tmp = arr[j];
                graphics.DrawString(tmp, font, new SolidBrush(ModeFlagColor), (int)x, (int)y, sf);
                size = graphics.MeasureString(tmp, font, Point.Empty, sf);
                x += size.Width;
                ii += arr[j].Length;
              }
              if (ii >= ss2.Length)
              {
                break;
              }

              tmp = ss2.Substring(ii, 1);
              if (tmp == "　")	//  \u3000
              {
                graphics.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)x, (int)y, sf);
              }
              else if (tmp == "\t")
              {
                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                  graphics.DrawString(tabMarker, tf, tb, (int)x, (int)y + (document.LabelHeight - fEN.Height) / 2, sf);
              }
              else if (tmp == " ") //Display space
              {
                graphics.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)x, y - (int)(document.LabelHeight / 4), sf);
              }
              else if (tmp == "(" || tmp == "{" || tmp == "[" || tmp == "<")
              {
                if (lin == this.caretLine)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  if ((pt + ii) == this.caretColumn)
                  {
                    graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    this.FindMatchingForward(tmp, caretColumn, caretLine, out this.openBracketLine, out this.openBracketColumn);
                  }
                }
                if (caretColumn == this.openBracketLine && caretLine == this.openBracketColumn)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  if (pt + ii == this.closeBracketLine && lin == this.closeBracketColumn)
                  {
                    try
                    {
                      // As above, a caret column past the end of the line makes Substring throw,
                      // which the catch below turns into a debug message.
                      if (	document.Lines[caretLine-1].ToString().Substring(caretColumn, 1) == ")" || //)
                        document.Lines[caretLine-1].ToString().Substring(caretColumn, 1) == "}" || //}
                        document.Lines[caretLine-1].ToString().Substring(caretColumn, 1) == "]" || //]
                        document.Lines[caretLine-1].ToString().Substring(caretColumn, 1) == ">")	//>
                      {
                        graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                        graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                      }
                    }
                    catch (Exception e0)
                    {
                      System.Diagnostics.Debug.WriteLine(e0.StackTrace);
                    }
                  }
                }
                graphics.DrawString(tmp, font, new SolidBrush(ModeFlagColor), (int)x, (int)y, sf);
              }
              else if (tmp == ")" || tmp == "}" || tmp == "]" || tmp == ">")
              {
                if (lin == this.caretLine)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  if ((pt + ii) == this.caretColumn)
                  {
                    graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    this.FindMatchingBackward(tmp, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                  }
                }
                if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  if (pt + ii == this.openBracketLine && lin == this.openBracketColumn)
                  {
                    try
                    {
                      string jj7 = document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1);
                      if (jj7 == "(" || //(
                        jj7 == "{" || //{
                        jj7 == "[" || //[
                        jj7 == "<")	//<
                      {
                        graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                        graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                      }
                    }
                    catch (Exception e0)
                    {
                      System.Diagnostics.Debug.WriteLine(e0.StackTrace);
                    }
                  }
                }
                graphics.DrawString(tmp, font, new SolidBrush(ModeFlagColor), (int)x, (int)y, sf);
              }
              else
              {
                graphics.DrawString(tmp, font, new SolidBrush(ModeFlagColor), (int)x, (int)y, sf);
              }

              size = graphics.MeasureString(this.ExpandTabs(tmp), font, Point.Empty, sf);
              x += size.Width;
              ii++;
            }
          }
          else
          {
            // Every quote token, and every token while a quoted run is open, lands here and is
            // drawn in ModeToggleColor, with the same delimiter and bracket handling as the other
            // branches.
            ss2 = words[i];
            arr = ss2.Split(delimarray);
            for (int j =0;j<arr.Length;j++)
            {
              if (arr[j] != "")
              {
                tmp = arr[j];
                graphics.DrawString(tmp, font, new SolidBrush(ModeToggleColor), (int)x, (int)y, sf);
                size = graphics.MeasureString(tmp, font, Point.Empty, sf);
                x += size.Width;
                ii = ii+ arr[j].Length;
              }
              if(ii >= ss2.Length)
              {
                break;
              }
              tmp = ss2.Substring(ii, 1);
              if (tmp == "　")	//  \u3000
              {
                graphics.DrawString(ideographicSpaceMarker, font, new SolidBrush(IdeographicSpaceColor), (int)x, (int)y, sf);
              }
              else if (tmp == "\t")
              {
                using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
                using (SolidBrush tb = new SolidBrush(tabMarkerColor))
                  graphics.DrawString(tabMarker, tf, tb, (int)x, (int)y + (document.LabelHeight - fEN.Height) / 2, sf);
              }
              else if (tmp == " ") //Display space
              {
                graphics.DrawString(spaceMarker, font, new SolidBrush(spaceMarkerColor), (int)x, y - (int)(document.LabelHeight / 4), sf);
              }
              else if (tmp == "(" || tmp == "{" || tmp == "[" || tmp == "<")
              {
                if (lin == this.caretLine)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  if ((pt + ii) == this.caretColumn)
                  {
                    graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    this.FindMatchingForward(tmp, caretColumn, caretLine, out this.openBracketLine, out this.openBracketColumn);
                  }
                }
                if (caretColumn == this.openBracketLine && caretLine == this.openBracketColumn)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  if (pt + ii == this.closeBracketLine && lin == this.closeBracketColumn)
                  {
                    try
                    {
                      string jj8 = document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1);
                      if (jj8 == ")" || //)
                        jj8 == "}" || //}
                        jj8 == "]" || //]
                        jj8 == ">")	//>
                      {
                        graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                        graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                      }
                    }
                    catch (Exception e0)
                    {
                      System.Diagnostics.Debug.WriteLine(e0.StackTrace);
                    }
                  }
                }
                graphics.DrawString(tmp, font, new SolidBrush(ModeToggleColor), (int)x, (int)y, sf);
              }
              else if (tmp == ")" || tmp == "}" || tmp == "]" || tmp == ">")
              {
                if (lin == this.caretLine)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  if ((pt + ii) == this.caretColumn)
                  {
                    graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                    this.FindMatchingBackward(tmp, this.caretColumn, this.caretLine, out this.closeBracketLine, out this.closeBracketColumn);
                  }
                }
                if (this.caretColumn == this.closeBracketLine && this.caretLine == this.closeBracketColumn)
                {
                  int pt = 0;
                  for (int j2 = 0; j2 < i; j2++)
                  {
                    pt = pt + (words[j2].Length);
                  }
                  if (pt + ii == this.openBracketLine && lin == this.openBracketColumn)
                  {
                    try
                    {
                      if (document.Lines[caretLine-1].ToString().Substring(caretColumn, 1) == "(" || //(
                        document.Lines[caretLine-1].ToString().Substring(caretColumn, 1) == "{" || //{
                        document.Lines[caretLine-1].ToString().Substring(caretColumn, 1) == "[" || //[
                        document.Lines[caretLine-1].ToString().Substring(caretColumn, 1) == "<")	//<
                      {
                        graphics.FillRectangle(new SolidBrush(BracketFillColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                        graphics.DrawRectangle(new Pen(bracketBorderColor), (int)x, y, this.MeasureTextWidth(tmp, 0), document.Font.Height);
                      }
                    }
                    catch (Exception e0)
                    {
                      System.Diagnostics.Debug.WriteLine(e0.StackTrace);
                    }
                  }
                }
                graphics.DrawString(tmp, font, new SolidBrush(ModeToggleColor), (int)x, (int)y, sf);
              }
              else
              {
                graphics.DrawString(tmp, font, new SolidBrush(ModeToggleColor), (int)x, (int)y, sf);
              }
              size = graphics.MeasureString(this.ExpandTabs(tmp), font, Point.Empty, sf);
              x = x + size.Width;
              ii++;
            }
          }

          #endregion
        }
      }
      // Only the two fonts built above are released; the font passed in is not disposed here.
      fEN.Dispose();
      fCH.Dispose();

      // The last document line gets CurrentLineMarker in a font two points smaller, and every
      // other line gets OtherLineMarker in an italic font four points smaller. Both start 3 units
      // past GetTextWidth(text, lin) and are centered vertically within LabelHeight.
      if (lin != document.LineCount)
      {
        using (Font f = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
        using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
          graphics.DrawString(OtherLineMarker, f, mb, this.GetTextWidth(text, lin) + 3, y + (document.LabelHeight - f.Height) / 2, sf);
      }
      else
      {
        using (Font f = new Font(document.Font.Name, document.Font.Size - 2))
        using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
          graphics.DrawString(CurrentLineMarker, f, mb, this.GetTextWidth(text, lin) + 3, y + (document.LabelHeight - f.Height) / 2, sf);
      }

    }
		#endregion

  }
}
