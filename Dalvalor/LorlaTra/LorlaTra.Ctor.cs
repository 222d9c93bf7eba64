using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using Dalvalor.LorlaTra.BookMarks;
using Dalvalor.LorlaTra.Defaults;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra
	{
		/// <summary>
		/// LorlaTraを初期化する: the designer's controls, then the line store, the undo log, the
		/// bookmarks and the word list, and the plain-text drawer until a language is chosen.
		/// </summary>
		public LorlaTra()
		{
			InitializeComponent();
			// The designer hooks no wheel handler; the wheel goes to the surface that has focus.
			MainEditor.MouseWheel += new System.Windows.Forms.MouseEventHandler(HandleMouseWheel);

			tokenizer = new SyntaxDefinitions();
			editorFont = new Font(Default.EditorFontName, Default.EditorFontSize);
			document = new LineBuffer(editorFont, tokenizer);
			editHistory = new EditHistory(document);
			BookMarkItem = new BookMark();
			selectedLines = new ArrayList();
			suggestionItems = new ArrayList();

			caretLine = 1;
			tabWidth = 4;
			tabString = "    ";
			document.TabSpaceCount = tabWidth;
			document.TabSpaceString = tabString;
			encodingKind = EncodingKind.ShiftJIS;
			encodingName = "Shift_JIS";
			document.EncodeWeb = encodingName;
			newLineKind = NewLineKind.CRLF;
			newLineString = "\r\n";
			document.NewLineCode = newLineString;
			wheelStepLines = 3;
			pageUpDownLines = 4;
			findText = "";
			completionPrefix = "";
			placeholderText = "";
			licenseKey = "";
			LicenseKey2 = "";
			tabMarker = "";
			spaceMarker = "";
			ideographicSpaceMarker = "";
			CurrentLineMarker = "";
			OtherLineMarker = "";

			lineDrawer = new LineRenderer(DrawPlainLine);
			lineWidthMeasurer = new LineWidthDelegate(MeasureTextWidth);

			SetDefaultColors();
			setEdit(editorFont);
		}

		/// <summary>
		/// Gives every colour that is still empty a plain default by what its name says it
		/// colours, so that text draws before the host sets its own colours: comments green,
		/// strings and quotes maroon, preprocessor words purple, keywords and functions blue,
		/// marks gray, and everything else the text colour; backgrounds stay unpainted.
		/// </summary>
		private void SetDefaultColors()
		{
			foreach (FieldInfo field in typeof(LorlaTra).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				string name = field.Name.ToLowerInvariant();
				if (field.FieldType != typeof(Color) || !((Color)field.GetValue(this)).IsEmpty
					|| name.Contains("back") || name.Contains("fill") || name.Contains("margin") || name.Contains("highlight") || name.Contains("selection") || name.Contains("border") || name.Contains("shadow"))
				{
					continue;
				}
				field.SetValue(this, Default.EditorForeColor);
			}
			foreach (PropertyInfo property in typeof(LorlaTra).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				if (property.PropertyType != typeof(Color) || !property.CanWrite || property.GetIndexParameters().Length != 0)
				{
					continue;
				}
				string name = property.Name.ToLowerInvariant();
				Color color;
				if (name.Contains("comment") || name.Contains("cmt"))
					color = Color.Green;
				else if (name.Contains("quote") || name.Contains("string"))
					color = Color.Maroon;
				else if (name.Contains("prepro"))
					color = Color.Purple;
				else if (name.Contains("keyword") || name.Contains("func"))
					color = Color.Blue;
				else if (name.Contains("tab") || name.Contains("space") || name.Contains("zenkaku") || name.Contains("newline") || name.Contains("eof") || name.Contains("ruler") || name.Contains("leftbar"))
					color = Color.Gray;
				else
					continue;
				property.SetValue(this, color, null);
			}
			SelectionColor3 = Default.SelectionColor;
		}
	}
}
