/*
 * Draws one line of C# source text for the editor control, colouring code, comments, strings and
 * characters and drawing visible markers for whitespace. It first works out whether the line
 * begins inside a block comment. It does this from the tokenizer's CSharpTokenList and from the
 * text of the lines before it, and keeps the answer in the tokenizer's CSharpCaseSensitive flag.
 * The line is then split into tokens, and four flags carried from token to token choose one of
 * three drawing branches. Each branch walks the token piece by piece, moving the x position by the
 * measured width of each piece. Brackets at the caret are highlighted, and their partners are
 * highlighted through line and column fields that persist between calls, so one call's result can
 * depend on an earlier call. An end-of-line marker is drawn after every line, including empty
 * ones.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// 自定义的文本编辑器控件
	/// </summary>
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl, ICloneable
	{
		#region "声明内部使用的函数"
		/// <summary>
		/// 绘制一行源代码：关键字、预编译指令、注释、字符串、空白符号、括号匹配以及行尾标记
		/// </summary>
		/// <param name="g">绘图对象</param>
		/// <param name="text_font">文本字体</param>
		/// <param name="color">一般文本颜色</param>
		/// <param name="strLine">要绘制的整行字符串</param>
		/// <param name="int_index_char">未使用</param>
		/// <param name="int_y_pos">输出的纵坐标</param>
		/// <param name="int_index_line">行号(从1开始)</param>
		private void DrawCSharpLine(System.Drawing.Graphics g, System.Drawing.Font text_font, System.Drawing.Color color, string strLine, int int_index_char, int int_y_pos, int int_index_line)
		{
			#region "声明变量"
			//文本输出格式
			StringFormat drawFormat = StringFormat.GenericTypographic;
			// Without MeasureTrailingSpaces, the typographic format measures a lone space as
			// almost zero width, so the text after each space marker would be drawn over it.
			drawFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			//输出宽度初始化为零
			float float_x_pos = 0;
			//当前要绘制的字符串
			string strWord = "";
			//关键字和预编译指令使用的字体
			Font ifFont = null;
			//记录字符数组中每一个字符串的大小
			SizeF sizeString = new SizeF();
			//获取分隔符字符用于匹配整个文本
			string str分隔符 = Dalvalor.LorlaTra.Defaults.Default.Delimiters;
			//将其转换为字符数组
			char[] arr分隔符 = str分隔符.ToCharArray();
			//字符数组
			string[] arr_char = null;
			//字符数组
			string[] arr字串 = null;
			//初始化计数器
			int int_index = 0;
			//初始化单元字符串
			string strString = "";
			//初始化单元字符串
			string strDocumentiString = "";
			//是否处于块注释中
			bool bolInNormalText = false;
			//是否处于单行注释中
			bool bolPreCompileCmmd = false;
			//是否处于字符串中
			bool bolNormalString = false;
			//是否处于字符中
			bool bolVerbatimString = false;
			//当前单元是否为注释或引号标记
			bool bolIsMarker = false;
			#endregion

			#region "绘制一行字符串"
			//整行字符串为空则输出为空行否则进行下列绘制 
			if (strLine.Length != 0)
			{
				#region "判断本行开始时是否处于块注释中" 
				if (int_index_line != 1)
				{
					tokenizer.SetCSharpCaseSensitive(true);
					if (tokenizer.CSharpTokenList.Count > 0)
					{
						int m;
						for (m = 0; m < tokenizer.CSharpTokenList.Count; m++)
						{
							if (int_index_line <= (int)tokenizer.CSharpTokenList[m])
							{
								if (m == 0)
								{
									tokenizer.SetCSharpCaseSensitive(false);
									break;
								}
								// Lines is zero-based while line numbers start at 1, hence j - 1.
								// Finding an end marker anywhere from the previous entry up to the
								// line just above means the comment has already closed.
								for (int j = (int)tokenizer.CSharpTokenList[m - 1]; j < int_index_line; j++)
								{
									if (document.Lines[j - 1].ToString().IndexOf(tokenizer.CSharpBlockCommentEnd()) != -1)
									{
										tokenizer.SetCSharpCaseSensitive(false);
										break;
									}
								}
								break;
							}
						}
						if (int_index_line >= (int)tokenizer.CSharpTokenList[tokenizer.CSharpTokenList.Count - 1])
						{
							for (int i = (int)tokenizer.CSharpTokenList[tokenizer.CSharpTokenList.Count - 1]; i < int_index_line; i++)
							{
								if (document.Lines[i - 1].ToString().IndexOf(tokenizer.CSharpBlockCommentEnd()) != -1)
								{
									tokenizer.SetCSharpCaseSensitive(false);
									break;
								}
							}
						}
					}
					else
						tokenizer.SetCSharpCaseSensitive(false);
				}
				else
					tokenizer.SetCSharpCaseSensitive(false);
				#endregion
				#region "绘制行"
				//处理当前行中的字符串
				arr字串 = tokenizer.TokenizeCSharp(strLine);
				//记录当前需要输出的宽度为零
				float_x_pos = 0;
				bolIsMarker = false;
				// The block-comment flag carries over from earlier lines, so tokens that come
				// before any marker on this line are drawn in the comment colour.
				if (tokenizer.CSharpCaseSensitive())
				{
					bolInNormalText = true;
				}
				// This font uses the control's fontStyle field and serves keywords and directives.
				// Its height is also used to centre tab markers in every branch. It is disposed
				// once the line is finished.
				ifFont = new Font(text_font.Name, text_font.Size, fontStyle);
				for (int a = 0; a < arr字串.Length; a++)
				{
					//是否遇到单行注释标记
					if (arr字串[a] == tokenizer.CSharpLineComment())
					{
						// A line comment starts only when the token is outside a block comment,
						// string and char. The marker itself is still flagged so that it never
						// takes the plain-code branch.
						if (!bolInNormalText && !bolNormalString && !bolVerbatimString)
						{
							bolPreCompileCmmd = true;
						}
						bolIsMarker = true;
					}//是否遇到块注释的起始标记
					else if (arr字串[a] == tokenizer.CSharpBlockCommentStart())
					{
						// The block-comment start marker has no effect inside a line comment,
						// string or char.
						if (!bolPreCompileCmmd && !bolNormalString && !bolVerbatimString)
						{
							bolInNormalText = true;
						}
						bolIsMarker = true;
					}//是否遇到块注释的结束标记
					else if (arr字串[a] == tokenizer.CSharpBlockCommentEnd())
					{
						// The end marker clears the block-comment state whatever the other flags
						// are. Because it is a marker, it is then drawn by the comment branch in
						// the comment colour.
						bolInNormalText = false;
						bolIsMarker = true;
					}//是否遇到字符串的引号
					else if (arr字串[a] == tokenizer.CSharpStringQuote())
					{
						// A string quote toggles string state only outside comments and chars, so
						// the same token both opens and closes a string.
						if (!bolInNormalText && !bolPreCompileCmmd && !bolVerbatimString)
						{
							if (!bolNormalString)
							{
								//进入字符串
								bolNormalString = true;
							}
							else
							{
								//完成字符串
								bolNormalString = false;
							}
						}
						bolIsMarker = true;
					}//是否遇到字符的引号
					else if (arr字串[a] == tokenizer.CSharpCharQuote())
					{
						// A char quote toggles char state in the same way and is ignored inside
						// strings and comments.
						if (!bolInNormalText && !bolPreCompileCmmd && !bolNormalString)
						{
							if (!bolVerbatimString)
							{
								//进入字符
								bolVerbatimString = true;
							}
							else
							{
								//完成字符
								bolVerbatimString = false;
							}
						}
						bolIsMarker = true;
					}
					else
					{
						// Any other token is ordinary content, and the four state flags alone
						// decide its branch.
						bolIsMarker = false;
					}
					//初始化字符计数器
					int_index = 0;
					//是否进入普通文本区域
					if (!bolInNormalText && !bolPreCompileCmmd && !bolNormalString && !bolVerbatimString && !bolIsMarker)
					{
						#region 处理普通代码
						// Plain code. The token is cut at delimiter characters. Each pass draws
						// the piece before a delimiter and then the delimiter itself, and
						// int_index follows the position within the token.
						int m = 0;
						strString = arr字串[a];
						//处理分隔后的字符数组
						arr_char = strString.Split(arr分隔符);

						// Split leaves exactly one delimiter between neighbouring pieces, and an
						// empty piece where two delimiters touch. Example: "a  b" splits into "a",
						// "", "b", and the two spaces are drawn in passes 0 and 1.
						for (int j = 0; j < arr_char.Length; j++)
						{
							if (arr_char[j] != "")
							{
								strWord = arr_char[j];
								//绘制文本
								if (tokenizer.IsCSharpKeyword(strWord))
								{
									// m is the index of the character just before the word,
									// clamped to 0 when the word starts the token.
									m = int_index - 1;
									if (m < 0)
									{
										m = 0;
									}
									// A directive name right after '#' gets the comment colour in
									// the keyword font. Example: "#region" splits into "" and
									// "region". Pass 0 draws '#' and sets int_index to 1, then in
									// pass 1 m = 0 and strString[0] is '#'.
									if ((strWord == "region" ||
										strWord == "endregion" ||
										strWord == "define" ||
										strWord == "undef" ||
										strWord == "if" ||
										strWord == "elif" ||
										strWord == "else" ||
										strWord == "endif" ||
										strWord == "warning" ||
										strWord == "error" ||
										strWord == "line") &&
										strString.Substring(m, 1) == "#")
									{
										g.DrawString(strWord, ifFont, new SolidBrush(CommentColor), (int)float_x_pos, int_y_pos, drawFormat);
										sizeString = g.MeasureString(strWord, ifFont, System.Drawing.Point.Empty, drawFormat);
									}
									else if (strWord == "region" ||
										strWord == "endregion" ||
										strWord == "define" ||
										strWord == "undef" ||
										strWord == "endif" ||
										strWord == "warning" ||
										strWord == "error" ||
										strWord == "line")
									{
										// Without a leading '#', names that are only directives
										// are drawn as plain text. if, elif and else are not in
										// this list, so they fall through to the keyword colour.
										g.DrawString(strWord, text_font, new SolidBrush(color), (int)float_x_pos, int_y_pos, drawFormat);
										sizeString = g.MeasureString(strWord, text_font, System.Drawing.Point.Empty, drawFormat);
									}
									else
									{
										// All other keywords use the keyword font and
										// keywordColor.
										g.DrawString(strWord, ifFont, new SolidBrush(keywordColor), (int)float_x_pos, int_y_pos, drawFormat);
										sizeString = g.MeasureString(strWord, ifFont, System.Drawing.Point.Empty, drawFormat);
									}
								}
								else
								{
									g.DrawString(strWord, text_font, new SolidBrush(color), (int)float_x_pos, int_y_pos, drawFormat);
									sizeString = g.MeasureString(strWord, text_font, System.Drawing.Point.Empty, drawFormat);
								}
								//每绘制一个字符串都累加输出宽度 
								float_x_pos += sizeString.Width;
								//计数器加容量
								int_index += arr_char[j].Length;
							}
							//是否输出完数组
							if (int_index >= strString.Length)
							{
								// When the last piece has been drawn there is no delimiter after
								// it, so reading one would run past the token.
								break;
							}//绘制中文空格符
							// The character at int_index is the delimiter that separated piece j
							// from piece j + 1.
							strWord = strString.Substring(int_index, 1);
							if (strWord == "\u3000")
							{
								// Whitespace is shown as a marker string in place of the
								// character. The advance below still uses the width of the real
								// character.
								g.DrawString(ideographicSpaceMarker, text_font, new SolidBrush(IdeographicSpaceColor), (int)float_x_pos, int_y_pos, drawFormat);
							}//绘制制表符
							else if (strWord == "\t")
							{
								// The tab marker uses an italic font 4 points smaller than the
								// document font. It is moved down by half the gap between
								// LabelHeight and the keyword font's height.
								using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
								using (SolidBrush tb = new SolidBrush(tabMarkerColor))
									g.DrawString(tabMarker, tf, tb, (int)float_x_pos, int_y_pos + (document.LabelHeight - ifFont.Height) / 2, drawFormat);
							}//绘制空格符
							else if (strWord == " ")
							{
								// The space marker is drawn a quarter of the label height above
								// the line's y position.
								g.DrawString(spaceMarker, text_font, new SolidBrush(spaceMarkerColor), (int)float_x_pos, int_y_pos - document.LabelHeight / 4, drawFormat);
							}//绘制预编译指令的哈希符
							else if (strWord == "#")
							{
								// '#' takes the comment colour only when the piece after it is a
								// directive name. If reading that piece throws, '#' is drawn in
								// the plain colour.
								try
								{
									if (arr_char[j + 1] == "region" ||
										arr_char[j + 1] == "endregion" ||
										arr_char[j + 1] == "define" ||
										arr_char[j + 1] == "undef" ||
										arr_char[j + 1] == "if" ||
										arr_char[j + 1] == "elif" ||
										arr_char[j + 1] == "else" ||
										arr_char[j + 1] == "endif" ||
										arr_char[j + 1] == "warning" ||
										arr_char[j + 1] == "error" ||
										arr_char[j + 1] == "line")
									{
										g.DrawString("#", text_font, new SolidBrush(CommentColor), (int)float_x_pos, int_y_pos, drawFormat);
									}
									else
									{
										g.DrawString("#", text_font, new SolidBrush(color), (int)float_x_pos, int_y_pos, drawFormat);
									}
								}
								catch (Exception exc)
								{
									//处理异常
									g.DrawString("#", text_font, new SolidBrush(color), (int)float_x_pos, int_y_pos, drawFormat);
								}
							}
							else if (strWord == "(" || strWord == "{" || strWord == "[" || strWord == "<")
							{
								//插入符是否在本行
								if (int_index_line == caretLine)
								{
									#region "计算符号所在的列"
									// The character's column in the line is the total length of
									// the earlier tokens plus int_index. Example: earlier tokens
									// of lengths 4 and 6 with int_index 2 give column 12.
									int _start = 0;
									for (int b = 0; b < a; b++)
									{
										_start += arr字串[b].Length;
									}
									//插入符位于左括弧处
									if (_start + int_index == caretColumn)
									{
										// The bracket at the caret gets a filled, bordered box.
										// FindMatchingForward then stores its partner's position
										// in openBracketLine and openBracketColumn, which persist
										// after this call.
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										this.FindMatchingForward(strWord, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
									}
									#endregion
								}
								//是否是要处理的匹配符
								if (caretColumn == openBracketLine && caretLine == openBracketColumn)
								{
									#region "计算符号所在的列"
									// This test reads the fields set by the last Find call, which
									// may have run while another line was drawn. The box is drawn
									// only when this character's column and line equal
									// closeBracketLine and closeBracketColumn.
									int _start = 0;
									for (int c = 0; c < a; c++)
									{
										_start += arr字串[c].Length;
									}
									if (_start + int_index == closeBracketLine && int_index_line == closeBracketColumn)
									{
										try
										{
											// The character at caretColumn of the caret's line
											// must be a closing bracket. Substring throws when
											// caretColumn is at or past the end of that line, and
											// the catch then skips the box.
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
												g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
											}
										}
										catch (Exception exc)
										{
											//处理异常
										}
									}
									#endregion
								}
								// The bracket glyph is drawn after any fill so it stays visible on
								// top of the box.
								g.DrawString(strWord, text_font, new SolidBrush(color), (int)float_x_pos, int_y_pos, drawFormat);
							}
							else if (strWord == ")" || strWord == "}" || strWord == "]" || strWord == ">")
							{
								//插入符是否在本行
								if (int_index_line == caretLine)
								{
									#region "计算符号所在的列"
									int _start = 0;
									for (int b = 0; b < a; b++)
									{
										_start += arr字串[b].Length;
									}
									//插入符位于右括弧处
									if (_start + int_index == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										// For a closing bracket at the caret, FindMatchingBackward
										// stores the partner in closeBracketLine and
										// closeBracketColumn.
										this.FindMatchingBackward(strWord, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
									}
									#endregion
								}
								//是否是要处理的匹配符
								if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
								{
									#region "计算符号所在的列"
									// Mirror of the opening-bracket test. This character's column
									// and line are compared with openBracketLine and
									// openBracketColumn, and the caret's character must be an
									// opening bracket.
									int _start = 0;
									for (int c = 0; c < a; c++)
									{
										_start += arr字串[c].Length;
									}
									if (_start + int_index == openBracketLine && int_index_line == openBracketColumn)
									{
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
												g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
											}
										}
										catch (Exception exc)
										{
											//处理异常
										}
									}
									#endregion
								}
								g.DrawString(strWord, text_font, new SolidBrush(color), (int)float_x_pos, int_y_pos, drawFormat);
							}
							else
							{
								g.DrawString(strWord, text_font, new SolidBrush(color), (int)float_x_pos, int_y_pos, drawFormat);
							}
							// Measuring the tab-expanded text makes a tab move x by its expanded
							// width rather than by the width of the marker drawn for it.
							sizeString = g.MeasureString(this.ExpandTabs(strWord), text_font, System.Drawing.Point.Empty, drawFormat);
							//每绘制一个字符串都累加输出宽度 
							float_x_pos += sizeString.Width;
							// Steps past the delimiter so that int_index points at the start of
							// the next piece.
							int_index++;
						}
						#endregion
					}//处理注释
					else if (!bolNormalString && arr字串[a] != tokenizer.CSharpStringQuote() && !bolVerbatimString && arr字串[a] != tokenizer.CSharpCharQuote())
					{
						#region "处理注释"

						// Comment text and comment markers come here; string and char quote tokens
						// are kept out so they reach the last branch. The walk is the same as for
						// code, but every piece uses SelectionColor4 with no keyword or directive
						// lookup.
						strDocumentiString = arr字串[a];
						//处理分隔后的字符数组
						arr_char = strDocumentiString.Split(arr分隔符);
						for (int d = 0; d < arr_char.Length; d++)
						{
							if (arr_char[d] != "")
							{
								strWord = arr_char[d];
								//绘制
								g.DrawString(strWord, text_font, new SolidBrush(SelectionColor4), (int)float_x_pos, int_y_pos, drawFormat);
								sizeString = g.MeasureString(strWord, text_font, System.Drawing.Point.Empty, drawFormat);
								//每绘制一个字符串都累加输出宽度 
								float_x_pos += sizeString.Width;
								//计数器加容量
								int_index += arr_char[d].Length;
							}
							//是否输出完数组
							if (int_index >= strDocumentiString.Length)
							{
								break;
							}//绘制中文空格符
							// The delimiter handling below matches the code branch, except that
							// '#' gets no special treatment and brackets keep the comment colour.
							strWord = strDocumentiString.Substring(int_index, 1);
							if (strWord == "\u3000")
							{
								g.DrawString(ideographicSpaceMarker, text_font, new SolidBrush(IdeographicSpaceColor), (int)float_x_pos, int_y_pos, drawFormat);
							}//绘制制表符
							else if (strWord == "\t")
							{
								using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
								using (SolidBrush tb = new SolidBrush(tabMarkerColor))
									g.DrawString(tabMarker, tf, tb, (int)float_x_pos, int_y_pos + (document.LabelHeight - ifFont.Height) / 2, drawFormat);
							}//绘制空格符
							else if (strWord == " ")
							{
								g.DrawString(spaceMarker, text_font, new SolidBrush(spaceMarkerColor), (int)float_x_pos, int_y_pos - document.LabelHeight / 4, drawFormat);
							}
							else if (strWord == "(" || strWord == "{" || strWord == "[" || strWord == "<")
							{
								#region "计算符号所在的列" 
								//插入符是否在本行
								if (int_index_line == caretLine)
								{
									int _start = 0;
									for (int b = 0; b < a; b++)
									{
										_start += arr字串[b].Length;
									}
									//插入符位于左括弧处
									if (_start + int_index == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										// The same caret-bracket highlight as in code, so brackets
										// inside comments still take part in matching.
										this.FindMatchingForward(strWord, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
									}

								}
								#region "是否是要处理的匹配符"
								if (caretColumn == openBracketLine && caretLine == openBracketColumn)
								{
									int _start = 0;
									for (int c = 0; c < a; c++)
									{
										_start += arr字串[c].Length;
									}
									if (_start + int_index == closeBracketLine && int_index_line == closeBracketColumn)
									{
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
												g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
											}
										}
										catch (Exception exc)
										{
											//处理异常
										}
									}
								}
								#endregion
								#endregion
								// The bracket is drawn in the comment colour after any highlight
								// box.
								g.DrawString(strWord, text_font, new SolidBrush(SelectionColor4), (int)float_x_pos, int_y_pos, drawFormat);
							}
							else if (strWord == ")" || strWord == "}" || strWord == "]" || strWord == ">")
							{
								#region "计算符号所在的列"
								//插入符是否在本行
								if (int_index_line == caretLine)
								{
									int _start = 0;
									for (int b = 0; b < a; b++)
									{
										_start += arr字串[b].Length;
									}
									//插入符位于右括弧处
									if (_start + int_index == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										// A closing bracket at the caret records its partner
										// through FindMatchingBackward, as in the code branch.
										this.FindMatchingBackward(strWord, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
									}
								}
								#region "是否是要处理的匹配符"
								if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
								{
									int _start = 0;
									for (int c = 0; c < a; c++)
									{
										_start += arr字串[c].Length;
									}
									if (_start + int_index == openBracketLine && int_index_line == openBracketColumn)
									{
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
												g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
											}
										}
										catch (Exception exc)
										{
											//处理异常
										}
									}
								}
								#endregion
								#endregion
								g.DrawString(strWord, text_font, new SolidBrush(SelectionColor4), (int)float_x_pos, int_y_pos, drawFormat);
							}
							else
							{
								// Any other delimiter character is drawn as it is in the comment
								// colour.
								g.DrawString(strWord, text_font, new SolidBrush(SelectionColor4), (int)float_x_pos, int_y_pos, drawFormat);
							}
							// The advance uses tab expansion here too, which keeps columns lined
							// up with the code branch.
							sizeString = g.MeasureString(this.ExpandTabs(strWord), text_font, System.Drawing.Point.Empty, drawFormat);
							//每绘制一个字符串都累加输出宽度 
							float_x_pos += sizeString.Width;
							int_index++;
						}
						#endregion
					}
					else
					{
						#region "处理字符串和字符"

						// Text inside a string or char comes here, and so do the quote tokens
						// themselves, so opening and closing quotes share MarginColor. The piece
						// and delimiter walk is the same as in the other branches.
						strDocumentiString = arr字串[a];
						//处理分隔后的字符数组
						arr_char = strDocumentiString.Split(arr分隔符);
						for (int d = 0; d < arr_char.Length; d++)
						{
							if (arr_char[d] != "")
							{
								strWord = arr_char[d];
								//绘制
								g.DrawString(strWord, text_font, new SolidBrush(MarginColor), (int)float_x_pos, int_y_pos, drawFormat);
								sizeString = g.MeasureString(strWord, text_font, System.Drawing.Point.Empty, drawFormat);
								//每绘制一个字符串都累加输出宽度 
								float_x_pos += sizeString.Width;
								//计数器加容量
								int_index += arr_char[d].Length;
							}
							//是否输出完数组
							if (int_index >= strDocumentiString.Length)
							{
								break;
							}//绘制中文空格符
							// The delimiter found here gets the same whitespace markers and
							// bracket handling, all in MarginColor.
							strWord = strDocumentiString.Substring(int_index, 1);
							if (strWord == "\u3000")
							{
								g.DrawString(ideographicSpaceMarker, text_font, new SolidBrush(IdeographicSpaceColor), (int)float_x_pos, int_y_pos, drawFormat);
							}//绘制制表符
							else if (strWord == "\t")
							{
								using (Font tf = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
								using (SolidBrush tb = new SolidBrush(tabMarkerColor))
									g.DrawString(tabMarker, tf, tb, (int)float_x_pos, int_y_pos + (document.LabelHeight - ifFont.Height) / 2, drawFormat);
							}//绘制空格符
							else if (strWord == " ")
							{
								g.DrawString(spaceMarker, text_font, new SolidBrush(spaceMarkerColor), (int)float_x_pos, int_y_pos - document.LabelHeight / 4, drawFormat);
							}
							else if (strWord == "(" || strWord == "{" || strWord == "[" || strWord == "<")
							{
								#region "计算符号所在的列"
								//插入符是否在本行
								if (int_index_line == caretLine)
								{
									int _start = 0;
									for (int b = 0; b < a; b++)
									{
										_start += arr字串[b].Length;
									}
									//插入符位于左括弧处
									if (_start + int_index == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										// A bracket inside a string still runs the caret match and
										// updates the shared open-bracket fields.
										this.FindMatchingForward(strWord, caretColumn, caretLine, out openBracketLine, out openBracketColumn);
									}
								}
								#region "是否是要处理的匹配符"
								if (caretColumn == openBracketLine && caretLine == openBracketColumn)
								{
									int _start = 0;
									for (int c = 0; c < a; c++)
									{
										_start += arr字串[c].Length;
									}
									if (_start + int_index == closeBracketLine && int_index_line == closeBracketColumn)
									{
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ")" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "}" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "]" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == ">")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
												g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
											}
										}
										catch (Exception exc)
										{
											//处理异常
										}
									}
								}
								#endregion
								#endregion
								g.DrawString(strWord, text_font, new SolidBrush(MarginColor), (int)float_x_pos, int_y_pos, drawFormat);
							}
							else if (strWord == ")" || strWord == "}" || strWord == "]" || strWord == ">")
							{
								#region "计算符号所在的列"
								//插入符是否在本行
								if (int_index_line == caretLine)
								{
									int _start = 0;
									for (int b = 0; b < a; b++)
									{
										_start += arr字串[b].Length;
									}
									//插入符位于右括弧处
									if (_start + int_index == caretColumn)
									{
										g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
										// Mirror for closing brackets inside strings and chars.
										this.FindMatchingBackward(strWord, caretColumn, caretLine, out closeBracketLine, out closeBracketColumn);
									}
								}
								#region "是否是要处理的匹配符"
								if (caretColumn == closeBracketLine && caretLine == closeBracketColumn)
								{
									int _start = 0;
									for (int c = 0; c < a; c++)
									{
										_start += arr字串[c].Length;
									}
									if (_start + int_index == openBracketLine && int_index_line == openBracketColumn)
									{
										try
										{
											if (document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "(" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "{" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "[" ||
												document.Lines[caretLine - 1].ToString().Substring(caretColumn, 1) == "<")
											{
												g.FillRectangle(new SolidBrush(BracketFillColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
												g.DrawRectangle(new Pen(bracketBorderColor), (int)float_x_pos, int_y_pos, this.MeasureTextWidth(strWord, 0), document.Font.Height);
											}
										}
										catch (Exception exc)
										{
											//处理异常
										}
									}
								}
								#endregion
								#endregion
								g.DrawString(strWord, text_font, new SolidBrush(MarginColor), (int)float_x_pos, int_y_pos, drawFormat);
							}
							else
							{
								g.DrawString(strWord, text_font, new SolidBrush(MarginColor), (int)float_x_pos, int_y_pos, drawFormat);
							}
							// The x advance uses the tab-expanded text, as in the other branches.
							sizeString = g.MeasureString(this.ExpandTabs(strWord), text_font, System.Drawing.Point.Empty, drawFormat);
							//每绘制一个字符串都累加输出宽度 
							float_x_pos += sizeString.Width;
							int_index++;
						}
						#endregion
					}
				}
				#endregion
				// ifFont is created only when the line is not empty, so it is disposed inside the
				// same block.
				ifFont.Dispose();
			}
			#endregion
			#region "输出行尾标记"
			// Every line except the last gets OtherLineMarker in a small italic font, placed 3
			// pixels after the text width from GetTextWidth and centred in LabelHeight. Empty
			// lines get it too.
			if (int_index_line != document.LineCount)
			{
				using (Font smallFont = new Font(document.Font.Name, document.Font.Size - 4, FontStyle.Italic))
				using (SolidBrush mb = new SolidBrush(OtherLineMarkerColor))
					g.DrawString(OtherLineMarker, smallFont, mb, this.GetTextWidth(strLine, int_index_line) + 3, int_y_pos + (document.LabelHeight - smallFont.Height) / 2, drawFormat);
			}
			else
			{
				// The last line of the document gets CurrentLineMarker instead, in a font 2 points
				// smaller than the document font and centred the same way.
				using (Font Font = new Font(document.Font.Name, document.Font.Size - 2))
				using (SolidBrush mb = new SolidBrush(CurrentLineMarkerColor))
					g.DrawString(CurrentLineMarker, Font, mb, this.GetTextWidth(strLine, int_index_line) + 3, int_y_pos + (document.LabelHeight - Font.Height) / 2, drawFormat);
			}
			#endregion
		}
		#endregion
	}
}
