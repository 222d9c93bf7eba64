/*
 * Measures the pixel width of a line's text for three SQL dialects, using the fonts that keyword
 * and function words get. It also holds the handlers for key release, mouse presses and releases,
 * the wheel and scrolling, which move the caret and build line selections. Each measure method
 * first uses the tokenizer's per-dialect line list to decide whether the caret line starts inside
 * a block comment. It then walks the tokens in order, measuring keyword and function words in
 * their own fonts and everything else in the document font. The handlers share caretLine (1-based
 * document line), caretRow (visible row), caretColumn, caretLocation, selectedLines and the anchor
 * fields. HandleMouseDownCaret and HandleMouseSelectStart set IsScrollingInternally and
 * IsScrollTracking, and HandleMouseSelectEnd clears them and trims selectedLines to the range
 * between anchorLine2 and caretLine.
 */
namespace Dalvalor.LorlaTra
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	using Dalvalor.EditorBase;

	#region 메인 에디터 클래스
	public sealed partial class LorlaTra : UserControl, ICloneable
	{

		#region 줄 너비 측정
		private int MeasureOracleWidth(string strText, int CaretpointY)
		{
			if (CaretpointY == 0) return MeasureTextWidth(strText, CaretpointY);
			// This Graphics is disposed on both later return paths; the line-0 return above exits
			// before it is created.
			Graphics g = MainEditor.CreateGraphics();
			StringFormat strF = StringFormat.GenericTypographic;
			// MeasureTrailingSpaces makes blanks count, so a lone space delimiter measured below
			// gets its real width instead of zero.
			strF.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

			float CaretX = 0;
			string strTog;

			Font font = document.Font;
			Font Bold = new Font(font.Name, font.Size, HighlightFontStyle);
			Font Italic = new Font(font.Name, font.Size, AlternateFontStyle2);

			SizeF sizeF;

			// Token text is split on these characters, and each delimiter is measured on its own
			// in the document font, so a delimiter never takes a keyword font.
			char[] Delimiter = Defaults.Default.Delimiters.ToCharArray();
			string[] str = null;
			string[] strT = null;

			int checkNum = 0;
			string strText1 = "";
			string strText2 = "";

			// Bolded means inside a block comment, Italiced inside a line comment and Stringed
			// inside a quoted string; together they decide which font a token gets.
			bool Bolded = false;
			bool Italiced = false;
			bool Stringed = false;

			if (strText.Length == 0)
			{
				g.Dispose();
				return 0;
			}

			if (CaretpointY != 1)
			{
				tokenizer.SetOracleCaseSensitive(true);

				if (tokenizer.OracleTokenList.Count > 0)
				{
					int comparePos = 0;
					for (int i = 0; i < tokenizer.OracleTokenList.Count; ++i)
					{
						comparePos = (int)tokenizer.OracleTokenList[i];

						if (comparePos >= CaretpointY)
						{
							// No listed line lies above the caret line, so the flag is cleared.
							if (i == 0)
							{
								tokenizer.SetOracleCaseSensitive(false);
								break;
							}

							// j is 1-based, hence Lines[j - 1], and the scan stops at the line
							// just above the caret line.
							for (int j = (int)tokenizer.OracleTokenList[i - 1]; j < CaretpointY; ++j)
							{
								if (document.Lines[j - 1].ToString().IndexOf(tokenizer.OracleBlockCommentEnd()) != -1)
								{
									tokenizer.SetOracleCaseSensitive(false);
									break;
								}
							}
							break;
						}
					}

					if (CaretpointY >= (int)tokenizer.OracleTokenList[tokenizer.OracleTokenList.Count - 1])
					{
						for (int i = (int)tokenizer.OracleTokenList[tokenizer.OracleTokenList.Count - 1]; i < CaretpointY; ++i)
						{
							if (document.Lines[i - 1].ToString().IndexOf(tokenizer.OracleBlockCommentEnd()) != -1)
							{
								tokenizer.SetOracleCaseSensitive(false);
								break;
							}
						}
					}
				}
				else
				{
					tokenizer.SetOracleCaseSensitive(false);
				}
			}
			else
			{
				tokenizer.SetOracleCaseSensitive(false);
			}

			// 키워드 단어 검사
			strT = tokenizer.TokenizeOracle(strText);
			CaretX = 0;

			// enableCS marks the current token as a comment or quote marker, which keeps it out of
			// the keyword lookup even outside any comment.
			bool enableCS = false;
			// The state found above seeds Bolded, so a line that continues a block comment is
			// measured in the document font until an end-marker token.
			if (tokenizer.OracleCaseSensitive()) Bolded = true;

			for (int i = 0; i < strT.Length; ++i)
			{
				if (strT[i] == tokenizer.OracleLineComment())
				{
					// A line-comment marker counts only outside block comments and strings.
					// Italiced is never cleared, so the rest of the line stays a comment.
					if (!Bolded && !Stringed) Italiced = true;
					enableCS = true;
				}
				else if (strT[i] == tokenizer.OracleBlockCommentStart())
				{
					// A block-comment start counts only outside line comments and strings, while
					// the end marker below clears Bolded in any state.
					if (!Italiced && !Stringed) Bolded = true;
					enableCS = true;
				}
				else if (strT[i] == tokenizer.OracleBlockCommentEnd())
				{
					Bolded = false;
					enableCS = true;
				}
				else if (strT[i] == tokenizer.OracleCharQuote())
				{
					// A quote toggles the string state only outside comments, so a quote inside a
					// comment does not open a string.
					if (!Bolded && !Italiced)
					{
						if (!Stringed)
							Stringed = true;
						else
							Stringed = false;
					}
					enableCS = true;
				}
				else enableCS = false;

				// checkNum counts the characters of the current token consumed so far and starts
				// again for each token.
				checkNum = 0;
				// For plain code, the token is split on delimiters and walked as piece, delimiter,
				// piece, so widths add up in text order; empty pieces from adjacent delimiters are
				// skipped. Example with ',' and ' ' as delimiters: "a, b" splits into ["a", "",
				// "b"]. The widths of a, ',', ' ' and b are added, and checkNum reaches 4, which
				// ends the walk.
				if (!Bolded && !Italiced && !Stringed && !enableCS)
				{
					strText1 = strT[i];
					str = strText1.Split(Delimiter);
					for (int index = 0; index < str.Length; ++index)
					{
						if (str[index] != "")
						{
							strTog = str[index];                                // 확인

							// A word found in both lists is measured in the keyword font, because
							// the keyword test comes first.
							if (tokenizer.IsOracleKeyword(strTog))                               // 기능 단어
								sizeF = g.MeasureString(strTog, Bold, Point.Empty, strF);       // 크기 구하기
							else if (tokenizer.IsOracleFunction(strTog))                        // 상수 단어
								sizeF = g.MeasureString(strTog, Italic, Point.Empty, strF);       // 크기 구하기
							else
								sizeF = g.MeasureString(strTog, font, Point.Empty, strF);       // 크기 구하기

							CaretX += sizeF.Width;
							checkNum += str[index].Length;
						}

						// Once the whole token is consumed, the walk stops before reading a
						// delimiter past its end.
						if (checkNum >= strText1.Length) break;

						strTog = strText1.Substring(checkNum, 1);
						// Only the single delimiter character passes through ExpandTabs, so a tab
						// gets its expanded width while word pieces are measured as they stand.
						sizeF = g.MeasureString(ExpandTabs(strTog), font, Point.Empty, strF);       // 크기 구하기
						CaretX += sizeF.Width;
						checkNum += 1;
					}
				}
				else if (!Stringed && strT[i] != tokenizer.OracleCharQuote())
				{
					// Text inside a comment, and the comment markers themselves, are measured
					// piece by piece in the document font only, with no keyword lookup.
					strText2 = strT[i];
					str = strText2.Split(Delimiter);
					for (int index = 0; index < str.Length; ++index)
					{
						if (str[index] != "")
						{
							strTog = str[index];
							sizeF = g.MeasureString(strTog, font, Point.Empty, strF);
							CaretX += sizeF.Width;
							checkNum += str[index].Length;
						}

						if(checkNum >= strText2.Length) break;

						strTog = strText2.Substring(checkNum, 1);
						sizeF = g.MeasureString(ExpandTabs(strTog), font, Point.Empty, strF);       // 크기 구하기
						CaretX += sizeF.Width;
						checkNum += 1;
					}
				}
				else 
				{
					// Quote tokens and text inside a string are walked the same way, also in the
					// document font.
					strText2 = strT[i];
					str = strText2.Split(Delimiter);
					for (int index = 0; index < str.Length; ++index)
					{
						if (str[index] != "")
						{
							strTog = str[index];
							sizeF = g.MeasureString(strTog, font, Point.Empty, strF);
							CaretX += sizeF.Width;
							checkNum += str[index].Length;
						}

						if(checkNum >= strText2.Length) break;

						strTog = strText2.Substring(checkNum, 1);
						sizeF = g.MeasureString(ExpandTabs(strTog), font, Point.Empty, strF);       // 크기 구하기
						CaretX += sizeF.Width;
						checkNum += 1;
					}
				}
			}

			// Outside comments, a caret inside a keyword or function word gets an adjustment. The
			// prefix from the word start x to caretColumn is measured in that word's font,
			// MeasureTextWidth's width for the same prefix is subtracted, and the difference is
			// added. Example: for SELECT at columns 4 to 10 with caretColumn 7, the prefix is SEL.
			// This step reads the caretColumn field, so that field must hold the caret column on
			// line CaretpointY.
			if (!Bolded && !Italiced)
			{
				int x = 0;
				int y = 0;
				FindWordBounds(caretColumn, out x, out y, document.Lines[CaretpointY - 1].ToString());

				if (y > x)
				{
					string s = document.Lines[CaretpointY - 1].ToString().Substring(x, y - x);
					// caretColumn - x > 0 and caretColumn < y keep the caret strictly inside the
					// word; at the word's start or end no adjustment is made.
					if (tokenizer.IsOracleKeyword(s) && caretColumn < y && caretColumn - x > 0)
					{
						CaretX += MeasureStringWidth(document.Lines[CaretpointY - 1].ToString().Substring(x, caretColumn - x), Bold, g)
							- MeasureTextWidth(document.Lines[CaretpointY - 1].ToString().Substring(x, caretColumn - x), CaretpointY);
					}
					else if (tokenizer.IsOracleFunction(s) && caretColumn < y && caretColumn - x > 0)
					{
						CaretX += MeasureStringWidth(document.Lines[CaretpointY - 1].ToString().Substring(x, caretColumn - x), Italic, g)
							- MeasureTextWidth(document.Lines[CaretpointY - 1].ToString().Substring(x, caretColumn - x), CaretpointY);
					}
				}
			}

			g.Dispose();
			return (int)CaretX;
		}

		/// <summary>
		/// Same algorithm as MeasureOracleWidth, but it uses the Postgres token list, delimiters and
		/// word lists, and measures with normalFontStyle and alternateFontStyle. Changes to one
		/// copy must be mirrored in the others.
		/// </summary>
		private int MeasurePostgresWidth(string strText, int CaretpointY)
		{
			if (CaretpointY == 0) return MeasureTextWidth(strText, CaretpointY);
			Graphics g = MainEditor.CreateGraphics();
			StringFormat strF = StringFormat.GenericTypographic;
			strF.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

			float CaretX = 0;
			string strTog;

			Font font = document.Font;
			Font Bold = new Font(font.Name, font.Size, normalFontStyle);
			Font Italic = new Font(font.Name, font.Size, alternateFontStyle);

			SizeF sizeF;

			char[] Delimiter = Defaults.Default.Delimiters.ToCharArray();
			string[] str = null;
			string[] strT = null;

			int checkNum = 0;
			string strText1 = "";
			string strText2 = "";

			bool Bolded = false;
			bool Italiced = false;
			bool Stringed = false;

			if (strText.Length == 0)
			{
				g.Dispose();
				return 0;
			}

			// Decides from PostgresTokenList whether the caret line starts inside a block comment.
			// See MeasureOracleWidth for the rules.
			if (CaretpointY != 1)
			{
				tokenizer.SetPostgresCaseSensitive(true);

				// An empty PostgresTokenList clears the flag, so the caret line is treated as
				// outside a block comment.
				if (tokenizer.PostgresTokenList.Count > 0)
				{
					int comparePos = 0;
					for (int i = 0; i < tokenizer.PostgresTokenList.Count; ++i)
					{
						comparePos = (int)tokenizer.PostgresTokenList[i];

						if (comparePos >= CaretpointY)
						{
							if (i == 0)
							{
								tokenizer.SetPostgresCaseSensitive(false);
								break;
							}

							for (int j = (int)tokenizer.PostgresTokenList[i - 1]; j < CaretpointY; ++j)
							{
								if (document.Lines[j - 1].ToString().IndexOf(tokenizer.PostgresBlockCommentEnd()) != -1)
								{
									tokenizer.SetPostgresCaseSensitive(false);
									break;
								}
							}
							break;
						}
					}

					if (CaretpointY >= (int)tokenizer.PostgresTokenList[tokenizer.PostgresTokenList.Count - 1])
					{
						for (int i = (int)tokenizer.PostgresTokenList[tokenizer.PostgresTokenList.Count - 1]; i < CaretpointY; ++i)
						{
							if (document.Lines[i - 1].ToString().IndexOf(tokenizer.PostgresBlockCommentEnd()) != -1)
							{
								tokenizer.SetPostgresCaseSensitive(false);
								break;
							}
						}
					}
				}
				else
				{
					tokenizer.SetPostgresCaseSensitive(false);
				}
			}
			else
			{
				tokenizer.SetPostgresCaseSensitive(false);
			}

			// 키워드 단어 검사
			strT = tokenizer.TokenizePostgres(strText);
			CaretX = 0;

			bool enableCS = false;
			// As in the Oracle method, the block-comment state found above seeds Bolded for the
			// first tokens of the line.
			if (tokenizer.PostgresCaseSensitive()) Bolded = true;

			for (int i = 0; i < strT.Length; ++i)
			{
				if (strT[i] == tokenizer.PostgresLineComment())
				{
					if (!Bolded && !Stringed) Italiced = true;
					enableCS = true;
				}
				else if (strT[i] == tokenizer.PostgresBlockCommentStart())
				{
					if (!Italiced && !Stringed) Bolded = true;
					enableCS = true;
				}
				else if (strT[i] == tokenizer.PostgresBlockCommentEnd())
				{
					Bolded = false;
					enableCS = true;
				}
				else if (strT[i] == tokenizer.PostgresCharQuote())
				{
					if (!Bolded && !Italiced)
					{
						if (!Stringed)
							Stringed = true;
						else
							Stringed = false;
					}
					enableCS = true;
				}
				else enableCS = false;

				checkNum = 0;
				if (!Bolded && !Italiced && !Stringed && !enableCS)
				{
					strText1 = strT[i];
					str = strText1.Split(Delimiter);
					for (int index = 0; index < str.Length; ++index)
					{
						if (str[index] != "")
						{
							strTog = str[index];

							if (tokenizer.IsPostgresKeyword(strTog))                               // 기능 단어
								sizeF = g.MeasureString(strTog, Bold, Point.Empty, strF);       // 크기 구하기
							else if (tokenizer.IsPostgresFunction(strTog))                        // 상수 단어
								sizeF = g.MeasureString(strTog, Italic, Point.Empty, strF);       // 크기 구하기
							else
								sizeF = g.MeasureString(strTog, font, Point.Empty, strF);       // 크기 구하기

							CaretX += sizeF.Width;
							checkNum += str[index].Length;
						}

						if (checkNum >= strText1.Length) break;

						strTog = strText1.Substring(checkNum, 1);
						sizeF = g.MeasureString(ExpandTabs(strTog), font, Point.Empty, strF);       // 크기 구하기
						CaretX += sizeF.Width;
						checkNum += 1;
					}
				}
				else if (!Stringed && strT[i] != tokenizer.PostgresCharQuote())
				{
					strText2 = strT[i];
					str = strText2.Split(Delimiter);
					for (int index = 0; index < str.Length; ++index)
					{
						if (str[index] != "")
						{
							strTog = str[index];
							sizeF = g.MeasureString(strTog, font, Point.Empty, strF);
							CaretX += sizeF.Width;
							checkNum += str[index].Length;
						}

						if(checkNum >= strText2.Length) break;

						strTog = strText2.Substring(checkNum, 1);
						sizeF = g.MeasureString(ExpandTabs(strTog), font, Point.Empty, strF);       // 크기 구하기
						CaretX += sizeF.Width;
						checkNum += 1;
					}
				}
				else 
				{
					strText2 = strT[i];
					str = strText2.Split(Delimiter);
					for (int index = 0; index < str.Length; ++index)
					{
						if (str[index] != "")
						{
							strTog = str[index];
							sizeF = g.MeasureString(strTog, font, Point.Empty, strF);
							CaretX += sizeF.Width;
							checkNum += str[index].Length;
						}

						if(checkNum >= strText2.Length) break;

						strTog = strText2.Substring(checkNum, 1);
						sizeF = g.MeasureString(ExpandTabs(strTog), font, Point.Empty, strF);       // 크기 구하기
						CaretX += sizeF.Width;
						checkNum += 1;
					}
				}
			}

			// This is the same caret-inside-word adjustment as in MeasureOracleWidth, checked
			// against the Postgres keyword and function lists.
			if (!Bolded && !Italiced)
			{
				int x = 0;
				int y = 0;
				FindWordBounds(caretColumn, out x, out y, document.Lines[CaretpointY - 1].ToString());

				if (y > x)
				{
					string s = document.Lines[CaretpointY - 1].ToString().Substring(x, y - x);
					if (tokenizer.IsPostgresKeyword(s) && caretColumn < y && caretColumn - x > 0)
					{
						CaretX += MeasureStringWidth(document.Lines[CaretpointY - 1].ToString().Substring(x, caretColumn - x), Bold, g)
							- MeasureTextWidth(document.Lines[CaretpointY - 1].ToString().Substring(x, caretColumn - x), CaretpointY);
					}
					else if (tokenizer.IsPostgresFunction(s) && caretColumn < y && caretColumn - x > 0)
					{
						CaretX += MeasureStringWidth(document.Lines[CaretpointY - 1].ToString().Substring(x, caretColumn - x), Italic, g)
							- MeasureTextWidth(document.Lines[CaretpointY - 1].ToString().Substring(x, caretColumn - x), CaretpointY);
					}
				}
			}

			g.Dispose();
			return (int)CaretX;
		}

		/// <summary>
		/// The Db2 counterpart of MeasureOracleWidth, with the same block-comment rules and token
		/// walk but only one extra font: Db2 keywords are measured with EditorFontStyle, and there
		/// is no function-word check. Line comments still set Italiced, which keeps the final
		/// adjustment from running.
		/// </summary>
		private int MeasureDb2Width(string strText, int CaretpointY)
		{
			if (CaretpointY == 0) return MeasureTextWidth(strText, CaretpointY);
			Graphics g = MainEditor.CreateGraphics();
			StringFormat strF = StringFormat.GenericTypographic;
			strF.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

			float CaretX = 0;
			string strTog;

			Font font = document.Font;
			Font Bold = new Font(font.Name, font.Size, EditorFontStyle);

			SizeF sizeF;

			char[] Delimiter = Defaults.Default.Delimiters.ToCharArray();
			string[] str = null;
			string[] strT = null;

			int checkNum = 0;
			string strText1 = "";
			string strText2 = "";

			bool Bolded = false;
			bool Italiced = false;
			bool Stringed = false;

			if (strText.Length == 0)
			{
				g.Dispose();
				return 0;
			}

			if (CaretpointY != 1)
			{
				tokenizer.SetDb2CaseSensitive(true);

				if (tokenizer.Db2TokenList.Count > 0)
				{
					int comparePos = 0;
					for (int i = 0; i < tokenizer.Db2TokenList.Count; ++i)
					{
						comparePos = (int)tokenizer.Db2TokenList[i];

						if (comparePos >= CaretpointY)
						{
							if (i == 0)
							{
								tokenizer.SetDb2CaseSensitive(false);
								break;
							}

							for (int j = (int)tokenizer.Db2TokenList[i - 1]; j < CaretpointY; ++j)
							{
								if (document.Lines[j - 1].ToString().IndexOf(tokenizer.Db2BlockCommentEnd()) != -1)
								{
									tokenizer.SetDb2CaseSensitive(false);
									break;
								}
							}
							break;
						}
					}

					if (CaretpointY >= (int)tokenizer.Db2TokenList[tokenizer.Db2TokenList.Count - 1])
					{
						for (int i = (int)tokenizer.Db2TokenList[tokenizer.Db2TokenList.Count - 1]; i < CaretpointY; ++i)
						{
							if (document.Lines[i - 1].ToString().IndexOf(tokenizer.Db2BlockCommentEnd()) != -1)
							{
								tokenizer.SetDb2CaseSensitive(false);
								break;
							}
						}
					}
				}
				else
				{
					tokenizer.SetDb2CaseSensitive(false);
				}
			}
			else
			{
				tokenizer.SetDb2CaseSensitive(false);
			}

			// 키워드 단어 검사
			strT = tokenizer.TokenizeDb2(strText);
			CaretX = 0;

			bool enableCS = false;
			if (tokenizer.Db2CaseSensitive()) Bolded = true;

			for (int i = 0; i < strT.Length; ++i)
			{
				if (strT[i] == tokenizer.Db2LineComment())
				{
					if (!Bolded && !Stringed) Italiced = true;
					enableCS = true;
				}
				else if (strT[i] == tokenizer.Db2BlockCommentStart())
				{
					if (!Italiced && !Stringed) Bolded = true;
					enableCS = true;
				}
				else if (strT[i] == tokenizer.Db2BlockCommentEnd())
				{
					Bolded = false;
					enableCS = true;
				}
				else if (strT[i] == tokenizer.Db2CharQuote())
				{
					if (!Bolded && !Italiced)
					{
						if (!Stringed)
							Stringed = true;
						else
							Stringed = false;
					}
					enableCS = true;
				}
				else enableCS = false;

				checkNum = 0;
				if (!Bolded && !Italiced && !Stringed && !enableCS)
				{
					strText1 = strT[i];
					str = strText1.Split(Delimiter);
					for (int index = 0; index < str.Length; ++index)
					{
						if (str[index] != "")
						{
							strTog = str[index];

							// Words that are not Db2 keywords, function names included, are
							// measured in the document font.
							if (tokenizer.IsDb2Keyword(strTog))                               // 기능 단어
								sizeF = g.MeasureString(strTog, Bold, Point.Empty, strF);       // 크기 구하기
							else
								sizeF = g.MeasureString(strTog, font, Point.Empty, strF);       // 크기 구하기

							CaretX += sizeF.Width;
							checkNum += str[index].Length;
						}

						if (checkNum >= strText1.Length) break;

						strTog = strText1.Substring(checkNum, 1);
						sizeF = g.MeasureString(ExpandTabs(strTog), font, Point.Empty, strF);       // 크기 구하기
						CaretX += sizeF.Width;
						checkNum += 1;
					}
				}
				else if (!Stringed && strT[i] != tokenizer.Db2CharQuote())
				{
					strText2 = strT[i];
					str = strText2.Split(Delimiter);
					for (int index = 0; index < str.Length; ++index)
					{
						if (str[index] != "")
						{
							strTog = str[index];
							sizeF = g.MeasureString(strTog, font, Point.Empty, strF);
							CaretX += sizeF.Width;
							checkNum += str[index].Length;
						}

						if (checkNum >= strText2.Length) break;

						strTog = strText2.Substring(checkNum, 1);
						sizeF = g.MeasureString(ExpandTabs(strTog), font, Point.Empty, strF);       // 크기 구하기
						CaretX += sizeF.Width;
						checkNum += 1;
					}
				}
				else
				{
					strText2 = strT[i];
					str = strText2.Split(Delimiter);
					for (int index = 0; index < str.Length; ++index)
					{
						if (str[index] != "")
						{
							strTog = str[index];
							sizeF = g.MeasureString(strTog, font, Point.Empty, strF);
							CaretX += sizeF.Width;
							checkNum += str[index].Length;
						}

						if (checkNum >= strText2.Length) break;

						strTog = strText2.Substring(checkNum, 1);
						sizeF = g.MeasureString(ExpandTabs(strTog), font, Point.Empty, strF);       // 크기 구하기
						CaretX += sizeF.Width;
						checkNum += 1;
					}
				}
			}

			if (!Bolded && !Italiced)
			{
				int x = 0;
				int y = 0;
				FindWordBounds(caretColumn, out x, out y, document.Lines[CaretpointY - 1].ToString());

				if (y > x)
				{
					string s = document.Lines[CaretpointY - 1].ToString().Substring(x, y - x);
					// Only keywords get the caret-inside-word adjustment here, since this method
					// builds no function font.
					if (tokenizer.IsDb2Keyword(s) && caretColumn < y && caretColumn - x > 0)
					{
						CaretX += MeasureStringWidth(document.Lines[CaretpointY - 1].ToString().Substring(x, caretColumn - x), Bold, g)
							- MeasureTextWidth(document.Lines[CaretpointY - 1].ToString().Substring(x, caretColumn - x), CaretpointY);
					}
				}
			}

			g.Dispose();
			return (int)CaretX;
		}

		private void HandleEditorPaint(object sender, PaintEventArgs e)
		{
		}

		private void HandleEditorIdle(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Clears RightPanel to its back color and draws the resize grip in a 12 by 12 pixel square
		/// at its bottom-right corner. Nothing is drawn while sizeGripVisible is false.
		/// </summary>
		private void PaintSizeGrip(object sender, PaintEventArgs e)
		{
			if (sizeGripVisible == true)
			{
				Graphics g = RightPanel.CreateGraphics();

				g.Clear(RightPanel.BackColor);
				ControlPaint.DrawSizeGrip(g, Color.White, RightPanel.ClientSize.Width - 12, RightPanel.ClientSize.Height - 12, 12, 12);

				g.Dispose();
			}
		}

		private void HandleEditorLayout(object sender, EventArgs e)
		{

		}
		#endregion
		#region KeyDown()
		/// <summary>
		/// The KeyUp handler: raises EditorKeyUp, then hands on to HandleKeyUp, with the
		/// listener's replacement arguments when it set Handled (as HandleKeyDown does).
		/// </summary>
		private void HandleKeyDown3(object sender, KeyEventArgs e)
		{
			EditorKeyEventArgs editorKeyEventArgs = new EditorKeyEventArgs(e);
			if (EditorKeyUp2 != null)
			{
				EditorKeyUp2(sender, editorKeyEventArgs);
			}
			HandleKeyUp(sender, editorKeyEventArgs.Handled ? editorKeyEventArgs.kea : e);
		}

		/// <summary>
		/// The KeyPress handler: raises EditorKeyPress, then hands on to HandleKeyPress, with the
		/// listener's replacement arguments when it set Handled.
		/// </summary>
		private void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			EditorKeyPressEventArgs editorKeyPressEventArgs = new EditorKeyPressEventArgs(e);
			if (EditorKeyPress2 != null)
			{
				EditorKeyPress2(sender, editorKeyPressEventArgs);
			}
			HandleKeyPress(sender, editorKeyPressEventArgs.Handled ? editorKeyPressEventArgs.kpea : e);
		}
		#endregion
		#region KeyUp()
		private void HandleKeyUp(object sender, KeyEventArgs e)
		{
			// Clearing IsKeyHandled here lets HandleMouseDownCaret work again, since it returns
			// early while the flag is set.
			IsKeyHandled = false;

			if (e.KeyCode == Keys.ShiftKey)
			{
				// Releasing Shift ends IsReadOnlyOverride.
				IsReadOnlyOverride = false;
			}
			else if (e.KeyCode == Keys.ControlKey)
			{
				// Releasing Control clears ctrlKeyHeld. If a drag is in progress, the drag cursor is
				// restored.
				ctrlKeyHeld = 0;

				if (IsDragging)
				{
					MainEditor.Cursor = DragCursor;
				}
			}

			// Both panes repaint on every key release, whatever the key.
			MainEditor.Invalidate();
			LeftEditor.Invalidate();
		}

		#endregion
		#region DoubleClick()
		private void HandleEditorPlaceholder(object sender, EventArgs e)
		{

		}

		#endregion
		#region MouseWheel()
		/// <summary>
		/// Scrolls wheelStepLines lines per event in the wheel's direction, one line at a time so
		/// that OnVerticalScroll runs for each step, then moves the system caret. Only the sign of
		/// Delta matters, so a large Delta scrolls no further than a small one. Nothing happens
		/// while the suggestion panel is open.
		/// </summary>
		private void HandleMouseWheel(object sender, MouseEventArgs e)
		{
			if (suggestionPanel.Visible)
				return;

			IsScrollTracking = false;
			// IsScrollingInternally stays set for the whole wheel step and is cleared at the end.
			IsScrollingInternally = true;

			if (verticalScrollBar.Enabled)
			{
				if (e.Delta < 0)
				{
					for (int i = 0; i < wheelStepLines; ++i)
					{
						// The loop stops scrolling at Maximum, and the remaining iterations do
						// nothing.
						if (verticalScrollBar.Value < verticalScrollBar.Maximum)
						{
							verticalScrollBar.Value += 1;
							OnVerticalScroll(null, new ScrollEventArgs(ScrollEventType.SmallIncrement, verticalScrollBar.Value));
						}
					}

					// At the bottom, caretRow is recomputed as the caret line's offset below the
					// top visible line: caretLine 50 with Value 40 gives row 9. This method leaves
					// caretRow unchanged at any other position.
					if (verticalScrollBar.Value == verticalScrollBar.Maximum)
					{
						caretRow = caretLine - verticalScrollBar.Value - 1;
					}

				}
				else if (e.Delta > 0)
				{
					for (int i = 0; i < wheelStepLines; ++i)
					{
						if (verticalScrollBar.Value > 0)
						{
							verticalScrollBar.Value -= 1;
							OnVerticalScroll(null, new ScrollEventArgs(ScrollEventType.SmallDecrement, verticalScrollBar.Value));
						}
					}


					if (verticalScrollBar.Value == 0)
					{
						// At the top, the visible row equals the zero-based line, caretLine - 1.
						caretRow = caretLine - 1;
					}

				}
			}

			// The caret's Y is its visible row times the line height, shifted by caretYOffset.
			caretLocation.Y = caretRow * document.LabelHeight;
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			ShowCaret(MainEditor.Handle);

			IsScrollingInternally = false;
		}

		#endregion
		#region 마우스 다운()
		/// <summary>
		/// Places the caret at the clicked character. It then either starts a drag, when
		/// ResolveCursor gives the arrow and the editor is editable, or collapses the selection and
		/// sets the anchors for a new one. The line, column and measured column are reported
		/// through caretPositionChanged.
		/// </summary>
		private void HandleMouseDownCaret(object sender, MouseEventArgs e)
		{
			// A click closes the suggestion list and stops HideTimer first, even for the extra
			// mouse buttons ignored below.
			HideTimer.Enabled = false;

			if (suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}

			int charIndex = 0;
			int charWidth = 0;

			if (e.Button == MouseButtons.XButton1) return;
			if (e.Button == MouseButtons.XButton2) return;

			// While IsKeyHandled is set, clicks are ignored until HandleKeyUp clears it.
			if (IsKeyHandled)
				return;

			if (document.LineCount == 0)
				return;


			// IsScrollingInternally and IsScrollTracking stay set until HandleMouseSelectEnd
			// clears them on release.
			IsScrollingInternally = true;
			IsScrollTracking = true;
			IsSaving = true;

			// The visible row is the pixel offset divided by LabelHeight: e.Y 40 with LabelHeight
			// 16 gives row 2.
			if (e.Y % document.LabelHeight < document.LabelHeight)
			{
				caretRow = e.Y / document.LabelHeight;
			}
			else
			{
				caretRow = e.Y / document.LabelHeight + 1;
			}


			// Without a scrollbar, rows map straight to lines, and a click below the text clamps
			// to the last line; caretLine is 1-based.
			if (!verticalScrollBar.Enabled)
			{
				if (caretRow + 1 >= document.LineCount)
					caretRow = document.LineCount - 1;

				caretLine = caretRow + 1;
			}
			else if (verticalScrollBar.Enabled)
			{
				if (verticalScrollBar.Value == verticalScrollBar.Maximum && caretRow + 1 > maxVisibleLines)
				{
					caretRow = maxVisibleLines - 1;
					caretLine = verticalScrollBar.Value + caretRow + 1;
				}
				else
				{
					caretLine = verticalScrollBar.Value + caretRow + 1;
				}
			}

			// A click at or past the line's right edge puts the caret after the last character.
			if (e.X >= GetTextWidth(document.Lines[caretLine - 1].ToString(), caretLine))
			{
				caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString(), caretLine);
				caretColumn = document.Lines[caretLine - 1].ToString().Length;
			}
			else
			{
				charIndex = 0;
				string lineText;
				// charIndex grows until the prefix of that many characters is wider than e.X, so
				// 0-based character charIndex - 1 is the one under the pointer. The loop cannot
				// run past the line end, because the check above ensures that e.X is less than the
				// full width.
				do
				{
					lineText = document.Lines[caretLine - 1].ToString();
					charIndex += 1;
				} while (GetTextWidth(lineText.Substring(0, charIndex), caretLine) <= e.X);

				charWidth = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, charIndex), caretLine) - GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, charIndex - 1), caretLine);

				// Snaps to the nearer edge of that character: with its left edge at 30, a width of
				// 8 and a click at 35, 5 exceeds 4, so the caret goes after it.
				if (e.X - GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, charIndex - 1), caretLine) > charWidth / 2)
				{
					caretColumn = charIndex;
				}
				else
				{
					caretColumn = charIndex - 1;
				}

				caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
			}

			caretLocation.Y = caretRow * document.LabelHeight;
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			ShowCaret(MainEditor.Handle);

			// A read-only editor drops any selection on click.
			if (isReadOnly)
			{
				hasSelection = false;
				selectedLines.Clear();
			}

			// In an editable editor, a press where ResolveCursor gives the arrow starts a drag
			// instead of a new selection, so selectedLines and the anchors keep their values.
			if (ResolveCursor(e) == Cursors.Arrow)
			{
				if (!isReadOnly)
				{
					MainEditor.Cursor = DragCursor;
					IsDragging = true;
				}
			}
			else
			{
				IsDragging = false;

				// Scrolls left just enough to bring the caret to the left edge, so Value becomes
				// caretLocation.X.
				if (caretLocation.X < horizontalScrollBar.Value)
				{
					horizontalScrollBar.Value -= (horizontalScrollBar.Value - caretLocation.X);
				}

				selectedLines.Clear();
				hasSelection = false;

				// anchorLine2 is the fixed end that HandleMouseSelectEnd uses to bound
				// selectedLines.
				anchorLine2 = caretLine;
				HasSkippedEmptyLine = true;

				anchorColumn = caretColumn;

				MainEditor.Invalidate();


				anchorLine = caretLine;
				anchorRow = caretRow;
			}

			if (caretPositionChanged != null)
			{
				caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
			}

			LeftEditor.Invalidate();
		}

		#endregion
		#region MouseUp()
		/// <summary>
		/// On release, clears the press flags and, when a selection exists, keeps in selectedLines
		/// only the lines between anchorLine2 and caretLine that also lie between its own lowest
		/// and highest entries. It reads selectedLines[0], so hasSelection must only be set with at
		/// least one line in the list, as HandleMouseSelectStart does.
		/// </summary>
		private void HandleMouseSelectEnd(object sender, MouseEventArgs e)
		{
			int firstLine = 0;
			int lastLine = 0;

			IsLoading = false;
			IsScrollingInternally = false;
			IsScrollTracking = false;

			if (hasSelection)
			{
				// Sorting first makes entries 0 and Count - 1 the lowest and highest selected
				// lines.
				selectedLines.Sort();

				int rangeStart = 0;
				int rangeEnd = 0;
				if (caretLine > anchorLine2)
				{
					rangeStart = anchorLine2;
					rangeEnd = caretLine;
				}
				else
				{
					rangeStart = caretLine;
					rangeEnd = anchorLine2;
				}

				firstLine = (int)selectedLines[0];
				lastLine = (int)selectedLines[selectedLines.Count - 1];

				int line;
				// Gaps between the lowest and highest lines are filled. New lines are appended, so
				// the list is no longer in order afterwards.
				for (line = firstLine; line <= lastLine; line++)
				{
					if (!selectedLines.Contains(line))
					{
						selectedLines.Add(line);
					}
				}

				// Out-of-range lines are collected first and removed afterwards, because removing
				// while indexing forward would skip the entry after each removal. Example: [3, 5,
				// 8] with anchor 4 and caret 7 fills to [3, 5, 8, 4, 6, 7] and ends as [5, 4, 6,
				// 7].
				ArrayList outOfRange = new ArrayList();

				for (int i = 0; i < selectedLines.Count; i++)
				{
					if ((int)selectedLines[i] < rangeStart || (int)selectedLines[i] > rangeEnd)
					{
						outOfRange.Add(selectedLines[i]);
					}
				}

				for (int i = 0; i < outOfRange.Count; i++)
				{
					selectedLines.Remove(outOfRange[i]);
				}

				selectionEndLine = caretLine;
			}

			MainEditor.Invalidate();
			LeftEditor.Invalidate();
		}

		#endregion
		#region 마우스 진입/이탈()
		private void HandleMouseEnter(object sender, MouseEventArgs e)
		{
		}

		private void HandleMouseLeave(object sender, MouseEventArgs e)
		{
		}

		#endregion
		#region 마우스 이동시작()
		private void HandleEditorPlaceholderB(object sender, EventArgs e)
		{

		}
		#endregion
		#region Scroll()
		/// <summary>
		/// Any scroll closes the suggestion list, and IsScrollingInternally stays set until the
		/// scroll's EndScroll event.
		/// </summary>
		private void HandleScroll(object sender, ScrollEventArgs e)
		{
			if (suggestionPanel.Visible)
			{
				HideTimer.Enabled = false;
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}

			IsScrollingInternally = true;

			if (e.Type == ScrollEventType.EndScroll)
			{
				IsScrollingInternally = false;
			}
		}

		#endregion
		#region MouseDoubleClick()
		/// <summary>
		/// Selects the whole clicked line. It finds the line as HandleMouseDownCaret does, makes
		/// selectedLines hold only that line with columns 0 to its length, and puts the caret at
		/// the line end. IsLoading stays set until HandleMouseSelectEnd clears it.
		/// </summary>
		private void HandleMouseSelectStart(object sender, MouseEventArgs e)
		{
			HideTimer.Enabled = false;

			if (suggestionPanel.Visible)
			{
				suggestionPanel.Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				MainEditor.Focus();
			}

			if (e.Button == MouseButtons.XButton1) return;
			if (e.Button == MouseButtons.XButton2) return;

			if (document.LineCount < 1)
				return;

			IsLoading = true;

			IsScrollingInternally = true;
			IsScrollTracking = true;

			if (e.Y % document.LabelHeight < document.LabelHeight)
				caretRow = e.Y / document.LabelHeight;
			else
				caretRow = e.Y / document.LabelHeight + 1;


			if (!verticalScrollBar.Enabled)
			{
				if (caretRow + 1 >= document.LineCount)
					caretRow = document.LineCount - 1;
				caretLine = caretRow + 1;
			}
			else if (verticalScrollBar.Enabled)
			{
				if (verticalScrollBar.Value == verticalScrollBar.Maximum && caretRow + 1 > maxVisibleLines)
				{
					caretRow = maxVisibleLines - 1;
					caretLine = verticalScrollBar.Value + caretRow + 1;
				}
				else
				{
					caretLine = verticalScrollBar.Value + caretRow + 1;
				}
			}


			// This compares the caret X from before this click, since caretLocation.X is only
			// updated further down; in that case the view is scrolled fully left.
			if (caretLocation.X < horizontalScrollBar.Value)
			{
				horizontalScrollBar.Value = 0;
			}

			hasSelection = true;
			selectedLines.Clear();

			selectedLines.Add(caretLine);

			HasSkippedEmptyLine = true;

			anchorLine2 = caretLine;
			anchorColumn = 0;

			selectionStartLine = caretLine;
			selectionStartColumn = 0;
			// selectionEndColumn is the line length, so the selection covers every character, the
			// last one included.
			selectionEndColumn = document.Lines[caretLine - 1].ToString().Length;

			MainEditor.Invalidate();

			LeftEditor.Invalidate();


			caretColumn = document.Lines[caretLine - 1].ToString().Length;

			caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString(), caretLine);
			caretLocation.Y = caretRow * document.LabelHeight;
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			ShowCaret(MainEditor.Handle);


			// anchorLine and anchorRow record the clicked line and row, as HandleMouseDownCaret
			// does for a plain press.
			anchorLine = caretLine;
			anchorRow = caretRow;


			if (caretPositionChanged != null)
			{
				caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
			}
		}

		#endregion
	}
	#endregion
}
