/*
 * Draws one line of Python source onto a Graphics surface, with syntax colouring, whitespace
 * markers, caret bracket highlighting and an end-of-line marker. The line is tokenized first.
 * Three flags, for comment, double-quote string and single-quote string, track the lexical state
 * from token to token, and each token goes to one of three branches that colour it as code,
 * comment or string. Each branch splits its token on the default delimiters, draws the pieces and
 * the delimiter between them, and moves a running x offset forward by the measured width. Bracket
 * matching reads and writes the control's openBracket and closeBracket fields, so what this draws
 * for one line can depend on calls made while drawing earlier lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : UserControl, ICloneable
	{
		/// <summary>
		/// str is drawn starting at x = 0, since w starts at zero and x is never read; y is the top
		/// of the row and line_n is compared against caretLine and LineCount.
		/// </summary>
		private void DrawPythonLine(Graphics g, Font f, Color c, string str, int x, int y, int line_n)
		{
			StringFormat b=StringFormat.GenericTypographic;
			// Without MeasureTrailingSpaces, MeasureString ignores trailing spaces, so a lone
			// space delimiter would measure zero width and later text would overlap it.
			b.FormatFlags|=StringFormatFlags.MeasureTrailingSpaces;
			// w is the running horizontal offset in pixels; each draw call truncates it to int,
			// but it keeps fractional widths so rounding does not build up across the line.
			float w=0;
			string strh="";
			Font f1=null,f2=null;
			SizeF size=new SizeF();
			string delimiters=Defaults.Default.Delimiters;
			char []delimiter=delimiters.ToCharArray();
			string []cs=null;
			string []css=null;
			int n=0;
			string butcs="";
			string butcss="";
			// These flags carry state from token to token within this call only, so a comment or
			// string that spans lines is not carried over.
			bool isGrammar=false;
			bool isString=false;
			bool isApos=false;

			// Bold-style font for keywords and italic-style font for builtins; both are disposed
			// after the token loop, including when str is empty.
			f1=new Font(f.Name,f.Size,this.BoldEmphasisStyle);
			f2=new Font(f.Name,f.Size,this.ItalicEmphasisStyle);

			if(str.Length!=0)
			{
				// The column arithmetic below relies on the tokens, joined in order, spelling out
				// str exactly.
				css=tokenizer.TokenizePython(str);
				w=0;
				// flag marks a comment or quote marker token, so the marker itself never reaches
				// the keyword-colouring branch.
				bool flag=false;
				for(int i=0;i<css.Length;i++)
				{
					if(css[i]==tokenizer.PythonLineComment())
					{
						// A comment marker inside a string or character literal is ignored; once
						// set, isGrammar stays set for the rest of the line.
						if(!isString && !isApos) isGrammar=true;
						flag=true;
					}
					else if(css[i]==tokenizer.PythonStringQuote())
					{
						// A double quote toggles string state only outside comments and
						// single-quoted text, so "it's" does not open a character literal.
						if(!isGrammar && !isApos) isString=(isString==true?false:true);
						flag=true;
					}
					else if(css[i]==tokenizer.PythonCharQuote())
					{
						if(!isGrammar && !isString) isApos=(isApos==true?false:true);
						flag=true;
					}
					else flag=false;

					// n is the character offset inside the current token, advanced by each piece
					// length plus one per delimiter.
					n=0;
					// Plain code branch: only tokens outside any comment or literal that are not
					// markers themselves.
					if(!isGrammar && !isString && !isApos && !flag)
					{
						butcs=css[i];
						// Split gives an empty string between two adjacent delimiters; empty
						// pieces draw nothing but still lead into the delimiter step. With '('
						// among the delimiters, "f(x" gives pieces "f" and "x": "f" is drawn, n
						// becomes 1, "(" is drawn at index 1, n becomes 2, "x" is drawn, n becomes
						// 3, and the loop stops.
						cs=butcs.Split(delimiter);
						for(int j=0;j<cs.Length;j++)
						{
							if(cs[j]!="")
							{
								strh=cs[j];
								// Keywords are checked before builtins, so a word that is both is
								// drawn as a keyword.
								if(tokenizer.IsPythonKeyword(strh))
								{
									g.DrawString(strh,f1,new SolidBrush(this.KeywordTextColor),(int)w,y,b);
									size=g.MeasureString(strh,f1,Point.Empty,b);
								}
								else if(tokenizer.IsPythonBuiltin(strh))
								{
									g.DrawString(strh,f2,new SolidBrush(this.FunctionTextColor),(int)w,y,b);
									size=g.MeasureString(strh,f2,Point.Empty,b);
								}
								else
								{
									g.DrawString(strh,f,new SolidBrush(c),(int)w,y,b);
									size=g.MeasureString(strh,f,Point.Empty,b);
								}
								w+=size.Width;
								n+=cs[j].Length;
							}
							// The last piece has no delimiter after it, so the loop stops once n
							// reaches the token length.
							if(n>=butcs.Length) break;
							// The character at offset n is the delimiter that Split removed
							// between cs[j] and cs[j+1].
							strh=butcs.Substring(n,1);
							if(strh=="\u3000")
							{
								g.DrawString(this.ideographicSpaceMarker,f,new SolidBrush(this.IdeographicSpaceColor),(int)w,y,b);
							}
							else if(strh=="\t")
							{
								// The tab marker uses a font 4 points smaller and is centred
								// vertically using the bold font's height.
								using(Font tf=new Font(this.document.Font.Name,this.document.Font.Size-4,FontStyle.Italic))
								using(SolidBrush tb=new SolidBrush(this.tabMarkerColor))
									g.DrawString(this.tabMarker,tf,tb,(int)w,y+(document.LabelHeight-f1.Height)/2,b);
							}
							else if(strh==" ")
							{
								// The space marker is drawn a quarter of the label height higher
								// than the text.
								g.DrawString(this.spaceMarker,f,new SolidBrush(this.tabMarkerColor),(int)w,y-document.LabelHeight/4,b);
							}
							else if(strh=="(" || strh=="{" || strh=="[" || strh=="<")
							{
								// The caret position is matched only on the caret's own row.
								if(line_n==this.caretLine)
								{
									int sum=0;
									// Adding the lengths of earlier tokens to n gives the
									// delimiter's column in the whole line. For example, with
									// earlier tokens of lengths 4 and 2 and n = 3, the column is
									// 9.
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.caretColumn)
									{
										g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										// The values FindMatchingForward returns are stored in
										// fields and stay there after this call, so they are
										// checked again for every bracket drawn on every later
										// line.
										this.FindMatchingForward(strh,this.caretColumn,this.caretLine,out openBracketLine,out openBracketColumn);
									}
								}
								// Here the stored values are compared crosswise: caretColumn
								// against openBracketLine and caretLine against openBracketColumn,
								// then this column against closeBracketLine and this row against
								// closeBracketColumn.
								if(this.caretColumn==openBracketLine && this.caretLine==openBracketColumn)
								{
									int sum=0;
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.closeBracketLine && line_n==this.closeBracketColumn)
									{
										try
										{
											// caretLine is treated as 1-based and caretColumn as a
											// 0-based index into the line's text. If the caret is
											// at or past the end of the line, Substring throws,
											// the empty catch absorbs it, and the bracket is drawn
											// without highlight.
											if(document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)==")"||
											   document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="}"||
											   document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="]"||
											   document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)==">")
											{
												g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
												g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
											}
										}
										catch(Exception){}
									}
								}
								// The bracket glyph is drawn after the highlight rectangle so it
								// stays visible on top of the fill.
								g.DrawString(strh,f,new SolidBrush(c),(int)w,y,b);
							}
							else if(strh==")" || strh=="}" || strh=="]" || strh==">")
							{
								if(line_n==this.caretLine)
								{
									int sum=0;
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.caretColumn)
									{
										g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										// Closing brackets take the same path as opening ones, but
										// with the matching call going backward and the roles of
										// the open and close fields swapped.
										this.FindMatchingBackward(strh,this.caretColumn,this.caretLine,out closeBracketLine,out closeBracketColumn);
									}
								}
								if(this.caretColumn==closeBracketLine && this.caretLine==closeBracketColumn)
								{
									int sum=0;
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.openBracketLine && line_n==this.openBracketColumn)
									{
										try
										{
											if(this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="("||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="{"||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="["||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="<")
											{
												g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
												g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
											}
										}
										catch(Exception){}
									}
								}
								g.DrawString(strh,f,new SolidBrush(c),(int)w,y,b);
							}
							else
							{
								g.DrawString(strh,f,new SolidBrush(c),(int)w,y,b);
							}
							// The advance after a delimiter is the width of ExpandTabs applied to
							// it, so a tab moves the text by its expanded width, not by the width
							// of the tab marker.
							size=g.MeasureString(this.ExpandTabs(strh),f,Point.Empty,b);
							w+=size.Width;
							// Adds one for the delimiter just drawn, so n points at the start of
							// the next piece.
							n++;
						}
					}
					else if(isString==false&&css[i]!=tokenizer.PythonStringQuote()&&isApos==false&&css[i]!=tokenizer.PythonCharQuote())
					{
						// Comment branch: reached for the comment marker and every later token
						// outside literals. Quote tokens never land here, so after a comment
						// marker they fall through to the last branch.
						butcss=css[i];
						cs=butcss.Split(delimiter);
						for(int j=0;j<cs.Length;j++)
						{
							if(cs[j]!="")
							{
								strh=cs[j];
								// Comment pieces get no keyword or builtin colouring, and
								// everything in this branch uses CommentTextColor.
								g.DrawString(strh,f,new SolidBrush(this.CommentTextColor),(int)w,y,b);
								size=g.MeasureString(strh,f,Point.Empty,b);
								w+=size.Width;
								n+=cs[j].Length;
							}
							if(n>=butcss.Length) break;
							strh=butcss.Substring(n,1);
							if(strh=="\u3000")
							{
								g.DrawString(this.ideographicSpaceMarker,f,new SolidBrush(this.IdeographicSpaceColor),(int)w,y,b);
							}
							else if(strh=="\t")
							{
								using(Font tf=new Font(this.document.Font.Name,this.document.Font.Size-4,FontStyle.Italic))
								using(SolidBrush tb=new SolidBrush(this.tabMarkerColor))
									g.DrawString(this.tabMarker,tf,tb,(int)w,y+(document.LabelHeight-f1.Height)/2,b);
							}
							else if(strh==" ")
							{
								// The space marker here and in the last branch uses
								// spaceMarkerColor, while the code branch uses tabMarkerColor.
								g.DrawString(this.spaceMarker,f,new SolidBrush(this.spaceMarkerColor),(int)w,y-document.LabelHeight/4,b);
							}
							else if(strh=="(" || strh=="{" || strh=="[" || strh=="<")
							{
								if(line_n==this.caretLine)
								{
									int sum=0;
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.caretColumn)
									{
										g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										this.FindMatchingForward(strh,this.caretColumn,this.caretLine,out openBracketLine,out openBracketColumn);
									}
								}
								if(this.caretColumn==openBracketLine && this.caretLine==openBracketColumn)
								{
									int sum=0;
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.closeBracketLine && line_n==this.closeBracketColumn)
									{
										try
										{
											if(this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)==")"||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="}"||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="]"||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)==">")
											{
												g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
												g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
											}
										}
										catch(Exception){}
									}
								}
								g.DrawString(strh,f,new SolidBrush(CommentTextColor),(int)w,y,b);
							}
							else if(strh==")" || strh=="}" || strh=="]" || strh==">")
							{
								if(line_n==this.caretLine)
								{
									int sum=0;
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.caretColumn)
									{
										g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										this.FindMatchingBackward(strh,this.caretColumn,this.caretLine,out closeBracketLine,out closeBracketColumn);
									}
								}
								if(this.caretColumn==closeBracketLine && this.caretLine==closeBracketColumn)
								{
									int sum=0;
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.openBracketLine && line_n==this.openBracketColumn)
									{
										try
										{
											if(this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="("||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="{"||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="["||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="<")
											{
												g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
												g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
											}
										}
										catch(Exception){}
									}
								}
								g.DrawString(strh,f,new SolidBrush(CommentTextColor),(int)w,y,b);
							}
							else
							{
								g.DrawString(strh,f,new SolidBrush(CommentTextColor),(int)w,y,b);
							}
							size=g.MeasureString(this.ExpandTabs(strh),f,Point.Empty,b);
							w+=size.Width;
							n++;
						}
					}
					else
					{
						// String branch: text inside double or single quotes, and the quote tokens
						// themselves. At the opening quote the flag has just turned on, and at the
						// closing one it has just turned off, but both match neither earlier
						// branch.
						butcss=css[i];
						cs=butcss.Split(delimiter);
						for(int j=0;j<cs.Length;j++)
						{
							if(cs[j]!="")
							{
								strh=cs[j];
								// Bracket highlighting still runs inside literals, because the
								// delimiter handling here is the same as in the other two
								// branches.
								g.DrawString(strh,f,new SolidBrush(this.FifteenthAccentColor),(int)w,y,b);
								size=g.MeasureString(strh,f,Point.Empty,b);
								w+=size.Width;
								n+=cs[j].Length;
							}
							if(n>=butcss.Length) break;
							strh=butcss.Substring(n,1);
							if(strh=="\u3000")
							{
								g.DrawString(this.ideographicSpaceMarker,f,new SolidBrush(this.IdeographicSpaceColor),(int)w,y,b);
							}
							else if(strh=="\t")
							{
								using(Font tf=new Font(this.document.Font.Name,this.document.Font.Size-4,FontStyle.Italic))
								using(SolidBrush tb=new SolidBrush(this.tabMarkerColor))
									g.DrawString(this.tabMarker,tf,tb,(int)w,y+(document.LabelHeight-f1.Height)/2,b);
							}
							else if(strh==" ")
							{
								g.DrawString(this.spaceMarker,f,new SolidBrush(this.spaceMarkerColor),(int)w,y-document.LabelHeight/4,b);
							}
							else if(strh=="(" || strh=="{" || strh=="[" || strh=="<")
							{
								if(line_n==this.caretLine)
								{
									int sum=0;
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.caretColumn)
									{
										g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										this.FindMatchingForward(strh,this.caretColumn,this.caretLine,out openBracketLine,out openBracketColumn);
									}
								}
								if(this.caretColumn==openBracketLine && this.caretLine==openBracketColumn)
								{
									int sum=0;
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.closeBracketLine && line_n==this.closeBracketColumn)
									{
										try
										{
											if(this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)==")"||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="}"||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="]"||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)==">")
											{
												g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
												g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
											}
										}
										catch(Exception){}
									}
								}
								g.DrawString(strh,f,new SolidBrush(FifteenthAccentColor),(int)w,y,b);
							}
							else if(strh==")" || strh=="}" || strh=="]" || strh==">")
							{
								if(line_n==this.caretLine)
								{
									int sum=0;
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.caretColumn)
									{
										g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
										this.FindMatchingBackward(strh,this.caretColumn,this.caretLine,out closeBracketLine,out closeBracketColumn);
									}
								}
								if(this.caretColumn==closeBracketLine && this.caretLine==closeBracketColumn)
								{
									int sum=0;
									for(int s=0;s<i;s++) sum+=css[s].Length;
									if(sum+n==this.openBracketLine && line_n==this.openBracketColumn)
									{
										try
										{
											if(this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="("||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="{"||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="["||
												this.document.Lines[this.caretLine-1].ToString().Substring(this.caretColumn,1)=="<")
											{
												g.FillRectangle(new SolidBrush(this.BracketFillColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
												g.DrawRectangle(new Pen(this.bracketBorderColor),(int)w,y,this.MeasureTextWidth(strh,0),document.Font.Height);
											}
										}
										catch(Exception){}
									}
								}
								g.DrawString(strh,f,new SolidBrush(FifteenthAccentColor),(int)w,y,b);
							}
							else
							{
								g.DrawString(strh,f,new SolidBrush(FifteenthAccentColor),(int)w,y,b);
							}
							size=g.MeasureString(this.ExpandTabs(strh),f,Point.Empty,b);
							w+=size.Width;
							n++;
						}
					}
				}
			}
			// Only f1 and f2 are disposed here; the brushes and pens created while drawing are
			// left to the garbage collector.
			f1.Dispose();
			f2.Dispose();

			// The end marker goes 3 pixels after the text width from GetTextWidth. Every line
			// except the last gets OtherLineMarker in a small italic font, centred vertically in
			// the label height.
			if(line_n!=document.LineCount)
			{
				using(Font f3=new Font(this.document.Font.Name,this.document.Font.Size-4,FontStyle.Italic))
				using(SolidBrush mb=new SolidBrush(this.OtherLineMarkerColor))
					g.DrawString(this.OtherLineMarker,f3,mb,(float)(this.GetTextWidth(str,line_n)+3),(float)(y+(document.LabelHeight-f3.Height)/2),b);
			}
			else
			{
				// On the last line, line_n equals LineCount and CurrentLineMarker is drawn
				// instead, in a font only 2 points smaller and not italic.
				using(Font f3=new Font(this.document.Font.Name,this.document.Font.Size-2))
				using(SolidBrush mb=new SolidBrush(this.CurrentLineMarkerColor))
					g.DrawString(this.CurrentLineMarker,f3,mb,(float)(this.GetTextWidth(str,line_n)+3),(float)(y+(document.LabelHeight-f3.Height)/2),b);
			}
		}
	}
}
