using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;

namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// The editor's line store: the lines of the text, the font and the character sizes that lay
	/// them out, the file's encoding and newline code, and the line numbers of the block-comment
	/// openers that the syntax drawers read from the tokenizer's lists.
	/// </summary>
	internal class LineBuffer
	{
		private ArrayList lines = new ArrayList();
		private SyntaxDefinitions tokenizer;
		private Font font;
		private int lineHeight;
		private int halfWidthCharWidth;
		private int fullWidthCharWidth;
		private Size emSize;
		private int width;
		private int tabSpaceCount = 4;
		private string tabSpaceString = "    ";
		private string encodeWeb = "Shift_JIS";
		private string newLineCode = "\r\n";
		private Syntaxtype flag = Syntaxtype.None;

		public LineBuffer(Font font, SyntaxDefinitions tokenizer)
		{
			this.tokenizer = tokenizer;
			Font = font;
			lines.Add("");
		}

		#region 行
		/// <summary>行の一覧（文字列の ArrayList）</summary>
		public ArrayList Lines { get { return lines; } }
		public object this[int index] { get { return lines[index]; } }

		public string[] LinesArray() { return (string[])lines.ToArray(typeof(string)); }

		public int LineCount { get { return lines.Count; } }

		/// <summary>
		/// Replaces the line at index (0-based) with text; old is the text it held.
		/// </summary>
		public void ReplaceLine(int index, string text, string old)
		{
			lines[index] = text;
			Widen(text, old);
			RecordCommentOpeners();
		}

		/// <summary>
		/// Inserts a new line before index (0-based); index equal to the count appends.
		/// </summary>
		public void InsertLine(int index, string text)
		{
			lines.Insert(index, text);
			Widen(text, "");
			RecordCommentOpeners();
		}

		/// <summary>
		/// Removes the line at index (0-based); text is the text it held.
		/// </summary>
		public void RemoveLine(int index, string text)
		{
			lines.RemoveAt(index);
			Widen("", text);
			RecordCommentOpeners();
		}

		public void RemoveLines(int index, int count)
		{
			lines.RemoveRange(index, count);
			Changed();
		}

		/// <summary>
		/// Empties the store; SetLines fills it again.
		/// </summary>
		public void Init()
		{
			lines = new ArrayList();
			width = 0;
		}

		public void SetLines(ArrayList text)
		{
			lines = text;
			Changed();
		}
		#endregion

		#region 寸法
		public Font Font
		{
			get { return font; }
			set
			{
				font = value;
				using (Bitmap bmp = new Bitmap(1, 1))
				using (Graphics g = Graphics.FromImage(bmp))
				{
					StringFormat format = StringFormat.GenericTypographic;
					halfWidthCharWidth = Math.Max(1, (int)Math.Ceiling(g.MeasureString("a", font, 1000, format).Width));
					fullWidthCharWidth = Math.Max(1, (int)Math.Ceiling(g.MeasureString("\u3042", font, 1000, format).Width));
				}
				lineHeight = font.Height;
				emSize = new Size(fullWidthCharWidth, lineHeight);
				RefreshLayout();
			}
		}

		/// <summary>一行の高さ（ピクセル）</summary>
		public int LabelHeight { get { return lineHeight; } }

		/// <summary>全角一文字の大きさ</summary>
		public Size EmSize { get { return emSize; } }

		public int HalfWidthCharWidth { get { return halfWidthCharWidth; } }
		public int FullWidthCharWidth { get { return fullWidthCharWidth; } }

		/// <summary>一番長い行の幅（ピクセル）</summary>
		public int Width { get { return width; } }
		public int TotalHeight { get { return lines.Count * lineHeight; } }

		/// <summary>
		/// The width of one line: a tab runs to the next tab stop, other characters are half- or
		/// full-width.
		/// </summary>
		private int MeasureLine(string line)
		{
			int columns = 0;
			int pixels = 0;
			foreach (char ch in line)
			{
				if (ch == '\t')
				{
					int spaces = tabSpaceCount - columns % tabSpaceCount;
					columns += spaces;
					pixels += spaces * halfWidthCharWidth;
				}
				else if (ch < 0x100 || (ch >= '\uFF61' && ch <= '\uFF9F'))
				{
					columns += 1;
					pixels += halfWidthCharWidth;
				}
				else
				{
					columns += 2;
					pixels += fullWidthCharWidth;
				}
			}
			return pixels;
		}

		/// <summary>
		/// Keeps the width after one line changed from old to text: only when the old line was
		/// the longest and the new one is shorter are all lines measured again.
		/// </summary>
		private void Widen(string text, string old)
		{
			int textWidth = MeasureLine(text);
			if (textWidth >= width)
			{
				width = textWidth;
			}
			else if (MeasureLine(old) >= width)
			{
				RefreshLayout();
			}
		}

		/// <summary>
		/// Measures every line again, for a new font or tab width.
		/// </summary>
		public void RefreshLayout()
		{
			width = 0;
			foreach (object line in lines)
			{
				width = Math.Max(width, MeasureLine(line.ToString()));
			}
		}

		public int TabSpaceCount
		{
			get { return tabSpaceCount; }
			set { tabSpaceCount = value; }
		}
		public string TabSpaceString
		{
			get { return tabSpaceString; }
			set { tabSpaceString = value; }
		}
		#endregion

		#region 構文
		/// <summary>表示する言語</summary>
		public Syntaxtype Syntax
		{
			get { return flag; }
			set { flag = value; }
		}

		/// <summary>
		/// Records, in the tokenizer's list for the language, the 1-based numbers of the lines
		/// that open a block comment (or a scriptlet); the Delphi, JSP and ASP lists also get the
		/// opener itself after the line number padded to nine characters.
		/// </summary>
		public void RecordCommentOpeners()
		{
			ArrayList tokens = null;
			ArrayList symbols = null;
			string[] openers = null;
			switch (flag)
			{
				case Syntaxtype.Java: tokens = tokenizer.JavaTokenList; openers = new string[] { tokenizer.JavaBlockCommentStart() }; break;
				case Syntaxtype.JavaScript: tokens = tokenizer.JsTokenList; openers = new string[] { tokenizer.JsBlockCommentStart() }; break;
				case Syntaxtype.CPlus: tokens = tokenizer.CppTokenList; openers = new string[] { tokenizer.CppBlockCommentStart() }; break;
				case Syntaxtype.C: tokens = tokenizer.CTokenList; openers = new string[] { tokenizer.CBlockCommentStart() }; break;
				case Syntaxtype.CSharp: tokens = tokenizer.CSharpTokenList; openers = new string[] { tokenizer.CSharpBlockCommentStart() }; break;
				case Syntaxtype.HTML: tokens = tokenizer.HtmlTokenList; openers = new string[] { tokenizer.HtmlCommentStart() }; break;
				case Syntaxtype.SQLServerSQL: tokens = tokenizer.SqlServerTokenList; openers = new string[] { tokenizer.SqlServerBlockCommentStart() }; break;
				case Syntaxtype.OracleSQL: tokens = tokenizer.OracleTokenList; openers = new string[] { tokenizer.OracleBlockCommentStart() }; break;
				case Syntaxtype.PostgreSQL: tokens = tokenizer.PostgresTokenList; openers = new string[] { tokenizer.PostgresBlockCommentStart() }; break;
				case Syntaxtype.DB2: tokens = tokenizer.Db2TokenList; openers = new string[] { tokenizer.Db2BlockCommentStart() }; break;
				case Syntaxtype.Delphi: tokens = tokenizer.DelphiTokenList; symbols = tokenizer.DelphiSymbolList; openers = new string[] { tokenizer.DelphiBraceOpen(), tokenizer.DelphiParenCommentStart() }; break;
				case Syntaxtype.JavaServerPages: tokens = tokenizer.JspTokenList; symbols = tokenizer.JspSymbolList; openers = new string[] { tokenizer.JspCommentStart(), tokenizer.JspScriptletStart() }; break;
				case Syntaxtype.ActiveServerPages: tokens = tokenizer.AspTokenList; symbols = tokenizer.AspSymbolList; openers = new string[] { tokenizer.AspCommentStart(), tokenizer.AspScriptletStart() }; break;
			}
			if (tokens == null)
			{
				return;
			}
			tokens.Clear();
			if (symbols != null)
			{
				symbols.Clear();
			}
			for (int line = 0; line < lines.Count; line++)
			{
				string text = lines[line].ToString();
				// The opener that stands last on the line is the one that can stay open.
				int last = -1;
				string opener = null;
				foreach (string o in openers)
				{
					int pos = o.Length == 0 ? -1 : text.LastIndexOf(o);
					if (pos > last || (pos == last && pos != -1 && o.Length > opener.Length))
					{
						last = pos;
						opener = o;
					}
				}
				if (opener == null)
				{
					continue;
				}
				tokens.Add(line + 1);
				if (symbols != null)
				{
					symbols.Add((line + 1).ToString("D9") + opener);
				}
			}
		}

		private void Changed()
		{
			RefreshLayout();
			RecordCommentOpeners();
		}
		#endregion

		#region ファイル
		/// <summary>文字コードの名前（Encoding.GetEncoding に渡す）</summary>
		public string EncodeWeb
		{
			get { return encodeWeb; }
			set { encodeWeb = value; }
		}

		/// <summary>保存するときの改行コード</summary>
		public string NewLineCode
		{
			get { return newLineCode; }
			set { newLineCode = value; }
		}

		/// <summary>
		/// Reads the file in the document's encoding; CRLF, CR and LF all end a line. The handler
		/// gets each line's number and the line count.
		/// </summary>
		public void LoadFromFile(string path, ReadFileEventHandler progress)
		{
			string text = File.ReadAllText(path, Encoding.GetEncoding(encodeWeb));
			string[] read = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			ArrayList loaded = new ArrayList(read.Length);
			for (int line = 0; line < read.Length; line++)
			{
				loaded.Add(read[line]);
				if (progress != null)
				{
					progress(this, new ReadFileEventArgs(line + 1, read.Length));
				}
			}
			SetLines(loaded);
		}

		/// <summary>
		/// Writes the lines joined by the newline code in the document's encoding. The handler
		/// gets each line's number and the line count.
		/// </summary>
		public void SaveToFile(string path, WriteFileEventHandler progress)
		{
			Encoding encoding = Encoding.GetEncoding(encodeWeb);
			using (StreamWriter writer = new StreamWriter(path, false, encoding))
			{
				for (int line = 0; line < lines.Count; line++)
				{
					if (line > 0)
					{
						writer.Write(newLineCode);
					}
					writer.Write(lines[line].ToString());
					if (progress != null)
					{
						progress(this, new WriteFileEventArgs(line + 1, lines.Count));
					}
				}
			}
		}
		#endregion
	}
}
