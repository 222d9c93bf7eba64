/*
 * Exposes the editor control's public settings as properties over private fields and the shared
 * `document`, `editHistory` and caret state. Most color setters store the new value and call
 * `MainEditor.Invalidate` only when it differs, so assigning an equal value does not repaint. Each
 * font-style setter that has a body also recomputes the caret's pixel position from the text
 * before it, closes an open completion list and then repaints, because a style change can alter
 * text widths. Other setters turn a choice (tab width, newline kind, encoding, marker flags) into
 * a string that is pushed into `document` or kept for drawing. `Text` and `TextLength` rebuild
 * their results by walking `document.Lines` in order. `Text` and `TabSpace` clear the undo
 * history.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Text;
using System.Drawing.Printing;
using System.Reflection;
using Microsoft.Win32;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl , System.ICloneable
	{
		/// <summary>
		/// Reads and writes the field `CurrentLineColor`. The color properties below follow the
		/// same compare, store and repaint pattern, each over its own field.
		/// </summary>
		public Color VBPreProWordColor
		{
			get
			{
				return CurrentLineColor;
			}
			set
			{
				// The inequality test means an unchanged value causes no repaint; only a real
				// change invalidates the editing surface.
				if(CurrentLineColor!=value)
				{
					CurrentLineColor=value;
					MainEditor.Invalidate();
				}

			}
		}

		public Color VBSingleLineCommentColor
		{
			get
			{
				return highlightColor;
			}
			set
			{
				if(highlightColor!=value)
				{
					highlightColor=value;
					MainEditor.Invalidate();
				}

			}
		}

		public Color VBDoubleQuoteColor
		{
			get
			{
				return ReadingBackColor;
			}
			set
			{
				if(ReadingBackColor!=value)
				{
					ReadingBackColor=value;
					MainEditor.Invalidate();
				}

			}
		}

		/// <summary>
		/// Backed by `baseFontStyle`. The other font-style setters with a body repeat these steps
		/// over their own fields.
		/// </summary>
		public FontStyle VBKeyWordStyle
		{
			get
			{
				return baseFontStyle;
			}
			set
			{
				if(baseFontStyle!=value)
				{
					baseFontStyle=value;

					// In a designer host the caret steps are skipped and only the repaint runs. At
					// run time the caret is moved because styled text may have a different width
					// before the caret.
					if(!DesignMode)
					{
						// `caretLine` is 1-based, so `caretLine-1` indexes `document.Lines`.
						// `caretColumn` counts characters and must not exceed that line's length,
						// or `Substring` throws. The pixel width of those leading characters
						// becomes the caret's X.
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						// Y comes from the visual row, not the logical line. For example,
						// `caretRow` 3 with a `LabelHeight` of 16 gives Y = 48, before
						// `caretYOffset` is added when the caret is placed.
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					// An open completion list is dismissed, its selection reset to the first entry
					// and keyboard focus returned to the editing surface. Its contents and
					// placement were computed for the old layout.
					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		public Color BatKeyWordColor
		{
			get
			{
				return boldTextColor;
			}
			set
			{
				if(boldTextColor!=value)
				{
					boldTextColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color BatSingleLineCommentColor
		{
			get
			{
				return SelectionColor2;
			}
			set
			{
				if(SelectionColor2!=value)
				{
					SelectionColor2=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `defaultStyle`. The setter repeats the caret, completion-list and repaint
		/// steps described for `VBKeyWordStyle`.
		/// </summary>
		public FontStyle BatKeyWordStyle
		{
			get
			{
				return defaultStyle;
			}
			set
			{
				if(defaultStyle!=value)
				{
					defaultStyle=value;

					if(!DesignMode)
					{
						// Caret X is re-measured from the characters left of the caret on the
						// 1-based current line.
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					// Closes the completion list so it is not left showing over the re-laid-out
					// text.
					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		public Color CobolKeyWordColor
		{
			get
			{
				return SelectionTextColor2;
			}
			set
			{
				if(SelectionTextColor2!=value)
				{
					SelectionTextColor2=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color CobolSingleLineCommentColor
		{
			get
			{
				return HighlightColor2;
			}
			set
			{
				if(HighlightColor2!=value)
				{
					HighlightColor2=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color CobolDoubleQuoteColor
		{
			get
			{
				return HighlightTextColor;
			}
			set
			{
				if(HighlightTextColor!=value)
				{
					HighlightTextColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color CobolSingleQuoteColor
		{
			get
			{
				return ErrorColor2;
			}
			set
			{
				if(ErrorColor2!=value)
				{
					ErrorColor2=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `TextFontStyle`. It follows the same style-change sequence: caret remeasure
		/// outside design mode, completion list closed, then repaint.
		/// </summary>
		public FontStyle CobolKeyWordStyle
		{
			get
			{
				return TextFontStyle;
			}
			set
			{
				if(TextFontStyle!=value)
				{
					TextFontStyle=value;

					if(!DesignMode)
					{
						// The same caret recomputation: width of the first `caretColumn`
						// characters for X, `LabelHeight` times `caretRow` for Y.
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		public Color CSharpKeyWordColor
		{
			get
			{
				return keywordColor;
			}
			set
			{
				if(keywordColor!=value)
				{
					keywordColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color CSharpPreProWordColor
		{
			get
			{
				return CommentColor;
			}
			set
			{
				if(CommentColor!=value)
				{
					CommentColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color CSharpMultiLineCommentColor
		{
			get
			{
				return SelectionColor4;
			}
			set
			{
				if(SelectionColor4!=value)
				{
					SelectionColor4=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color CSharpSingleLineCommentColor
		{
			get
			{
				return LineNumberColor;
			}
			set
			{
				if(LineNumberColor!=value)
				{
					LineNumberColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color CSharpDoubleQuoteColor
		{
			get
			{
				return MarginColor;
			}
			set
			{
				if(MarginColor!=value)
				{
					MarginColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color CSharpSingleQuoteColor
		{
			get
			{
				return ErrorColor;
			}
			set
			{
				if(ErrorColor!=value)
				{
					ErrorColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `fontStyle`, using the shared style-change sequence.
		/// </summary>
		public FontStyle CSharpKeyWordStyle
		{
			get
			{
				return fontStyle;
			}
			set
			{
				if(fontStyle!=value)
				{
					fontStyle=value;

					if(!DesignMode)
					{
						// Recomputes the caret's X and Y after the style change, as in the other
						// font-style setters.
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					// Closes any open completion list and resets its index.
					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		public Color SQLServerKeyWord1Color
		{
			get
			{
				return KeywordColor2;
			}
			set
			{
				if(KeywordColor2!=value)
				{
					KeywordColor2=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color SQLServerKeyWord2Color
		{
			get
			{
				return StringColor;
			}
			set
			{
				if(StringColor!=value)
				{
					StringColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color SQLServerFuncKeyWordColor
		{
			get
			{
				return CommentColor2;
			}
			set
			{
				if(CommentColor2!=value)
				{
					CommentColor2=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color SQLServerMultiCommentColor
		{
			get
			{
				return sqlServerMultiCommentColor;
			}
			set
			{
				if(sqlServerMultiCommentColor!=value)
				{
					sqlServerMultiCommentColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color SQLServerSingleCommentColor
		{
			get
			{
				return OperatorColor;
			}
			set
			{
				if(OperatorColor!=value)
				{
					OperatorColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color SQLServerSingleQuoteColor
		{
			get
			{
				return IdentifierColor;
			}
			set
			{
				if(IdentifierColor!=value)
				{
					IdentifierColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `PlainFontStyle2`. Like every style setter with a body, the caret and
		/// completion list are only touched when the value actually changes.
		/// </summary>
		public FontStyle SQLServerKeyWordStyle
		{
			get
			{
				return PlainFontStyle2;
			}
			set
			{
				if(PlainFontStyle2!=value)
				{
					PlainFontStyle2=value;
					if(!DesignMode)
					{
						// Caret X is measured with `GetTextWidth`, passing the current line number
						// alongside the text.
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `KeywordFontStyle`, using the same sequence.
		/// </summary>
		public FontStyle SQLServerKeyWordStyle2
		{
			get
			{
				return KeywordFontStyle;
			}
			set
			{
				if(KeywordFontStyle!=value)
				{
					KeywordFontStyle=value;
					if(!DesignMode)
					{
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `StringFontStyle`, using the same sequence.
		/// </summary>
		public FontStyle SQLServerFuncWordStyle
		{
			get
			{
				return StringFontStyle;
			}
			set
			{
				if(StringFontStyle!=value)
				{
					StringFontStyle=value;
					if(!DesignMode)
					{
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		public Color OracleKeyWord1Color
		{
			get
			{
				return FirstHighlightColor;
			}
			set
			{
				if(FirstHighlightColor!=value)
				{
					FirstHighlightColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color OracleFuncKeyWordColor
		{
			get
			{
				return SecondHighlightColor;
			}
			set
			{
				if(SecondHighlightColor!=value)
				{
					SecondHighlightColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color OracleMultiCommentColor
		{
			get
			{
				return commentColor;
			}
			set
			{
				if(commentColor!=value)
				{
					commentColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color OracleSingleCommentColor
		{
			get
			{
				return DimmedTextColor;
			}
			set
			{
				if(DimmedTextColor!=value)
				{
					DimmedTextColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color OracleSingleQuoteColor
		{
			get
			{
				return DefaultTextColor;
			}
			set
			{
				if(DefaultTextColor!=value)
				{
					DefaultTextColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `HighlightFontStyle`, using the same sequence.
		/// </summary>
		public FontStyle OracleKeyWordStyle
		{
			get
			{
				return HighlightFontStyle;
			}
			set
			{
				if(HighlightFontStyle!=value)
				{
					HighlightFontStyle=value;
					if(!DesignMode)
					{
						// Re-places the system caret from the freshly measured X and the row-based
						// Y.
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `AlternateFontStyle2`, using the same sequence.
		/// </summary>
		public FontStyle OracleFuncWordStyle
		{
			get
			{
				return AlternateFontStyle2;
			}
			set
			{
				if(AlternateFontStyle2!=value)
				{
					AlternateFontStyle2=value;
					if(!DesignMode)
					{
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		public Color PostgreKeyWord1Color
		{
			get
			{
				return ModeBeginColor;
			}
			set
			{
				if(ModeBeginColor!=value)
				{
					ModeBeginColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color PostgreFuncKeyWordColor
		{
			get
			{
				return ModeEndColor;
			}
			set
			{
				if(ModeEndColor!=value)
				{
					ModeEndColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color PostgreMultiCommentColor
		{
			get
			{
				return ModeResetColor;
			}
			set
			{
				if(ModeResetColor!=value)
				{
					ModeResetColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color PostgreSingleCommentColor
		{
			get
			{
				return ModeFlagColor;
			}
			set
			{
				if(ModeFlagColor!=value)
				{
					ModeFlagColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color PostgreSingleQuoteColor
		{
			get
			{
				return ModeToggleColor;
			}
			set
			{
				if(ModeToggleColor!=value)
				{
					ModeToggleColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `normalFontStyle`, using the same sequence.
		/// </summary>
		public FontStyle PostgreKeyWordStyle
		{
			get
			{
				return normalFontStyle;
			}
			set
			{
				if(normalFontStyle!=value)
				{
					normalFontStyle=value;
					if(!DesignMode)
					{
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `alternateFontStyle`, using the same sequence.
		/// </summary>
		public FontStyle PostgreFuncWordStyle
		{
			get
			{
				return alternateFontStyle;
			}
			set
			{
				if(alternateFontStyle!=value)
				{
					alternateFontStyle=value;
					if(!DesignMode)
					{
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		public Color DB2KeyWordColor
		{
			get
			{
				return KeywordColor3;
			}
			set
			{
				if(KeywordColor3!=value)
				{
					KeywordColor3=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color DB2MultiCommentColor
		{
			get
			{
				return db2MultiCommentColor;
			}
			set
			{
				if(db2MultiCommentColor!=value)
				{
					db2MultiCommentColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color DB2SingleCommentColor
		{
			get
			{
				return CommentColor3;
			}
			set
			{
				if(CommentColor3!=value)
				{
					CommentColor3=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color DB2SingleQuoteColor
		{
			get
			{
				return EndTagColor;
			}
			set
			{
				if(EndTagColor!=value)
				{
					EndTagColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `EditorFontStyle`, using the same sequence.
		/// </summary>
		public FontStyle DB2KeyWordStyle
		{
			get
			{
				return EditorFontStyle;
			}
			set
			{
				if(EditorFontStyle!=value)
				{
					EditorFontStyle=value;

					// Skipped in design mode; the completion-list step and the repaint below still
					// run.
					if(!DesignMode)
					{
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						caretLocation.Y=document.LabelHeight*caretRow;
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);
					}

					if(suggestionPanel.Visible)
					{
						suggestionPanel.Visible=false;
						suggestionIndex=0;
						IsCompletionVisible=false;
						MainEditor.Focus();
					}
					MainEditor.Invalidate();
				}
			}
		}

		public Color DelphiKeyWordColor
		{
			get
			{
				return ActiveTextColor;
			}
			set
			{
				if(ActiveTextColor!=value)
				{
					ActiveTextColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color DelphiMultiLineCommentColor
		{
			get
			{
				return SecondaryTextColor;
			}
			set
			{
				if(SecondaryTextColor!=value)
				{
					SecondaryTextColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color DelphiSingleLineCommentColor
		{
			get
			{
				return delphiSingleLineCommentColor;
			}
			set
			{
				if(delphiSingleLineCommentColor!=value)
				{
					delphiSingleLineCommentColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color DelphiDoubleQuoteColor
		{
			get
			{
				return delphiDoubleQuoteColor;
			}
			set
			{
				if(delphiDoubleQuoteColor!=value)
				{
					delphiDoubleQuoteColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color DelphiSingleQuoteColor
		{
			get
			{
				return EmphasisTextColor;
			}
			set
			{
				if(EmphasisTextColor!=value)
				{
					EmphasisTextColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// The getter returns `TextFontStyle2`. The setter body is empty, so assignments have no
		/// effect.
		/// </summary>
		public FontStyle DelphiKeyWordStyle
		{
			get
			{
				return TextFontStyle2;
			}
			set
			{
			}
		}

		/// <summary>
		/// Backed by `BorderColor`. The remaining color properties in this group use the same
		/// change-only repaint.
		/// </summary>
		public Color JSPKeyWordColor
		{
			get
			{
				return BorderColor;
			}
			set
			{
				if(BorderColor!=value)
				{
					BorderColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color JSPKeyWordColor2
		{
			get
			{
				return ShadowColor;
			}
			set
			{
				if(ShadowColor!=value)
				{
					ShadowColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color JSPScriptColor
		{
			get
			{
				return plainTextColor;
			}
			set
			{
				if(plainTextColor!=value)
				{
					plainTextColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color JSPHTMLColor
		{
			get
			{
				return numberColor;
			}
			set
			{
				if(numberColor!=value)
				{
					numberColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color JSPHTMLColor2
		{
			get
			{
				return stringColor;
			}
			set
			{
				if(stringColor!=value)
				{
					stringColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color JSPMultiLineCommentColor
		{
			get
			{
				return markupColor;
			}
			set
			{
				if(markupColor!=value)
				{
					markupColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by `KeywordColor4`, using the same change-only repaint.
		/// </summary>
		public Color ASPKeyWordColor
		{
			get
			{
				return KeywordColor4;
			}
			set
			{
				if(KeywordColor4!=value)
				{
					KeywordColor4=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color ASPKeyWordColor2
		{
			get
			{
				return markerColor;
			}
			set
			{
				if(markerColor!=value)
				{
					markerColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color ASPScriptColor
		{
			get
			{
				return TextColor;
			}
			set
			{
				if(TextColor!=value)
				{
					TextColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color ASPHTMLColor
		{
			get
			{
				return FirstCategoryColor;
			}
			set
			{
				if(FirstCategoryColor!=value)
				{
					FirstCategoryColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color ASPHTMLColor2
		{
			get
			{
				return SecondCategoryColor;
			}
			set
			{
				if(SecondCategoryColor!=value)
				{
					SecondCategoryColor=value;
					MainEditor.Invalidate();
				}
			}
		}

		public Color ASPMultiLineCommentColor
		{
			get
			{
				return CommentColor5;
			}
			set
			{
				if(CommentColor5!=value)
				{
					CommentColor5=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Stores and returns the caller's array reference as is. Later changes to that array's
		/// elements are seen through this property.
		/// </summary>
		public Assembly[] Assemblys
		{
			get
			{
				return referencedAssemblies;
			}
			set
			{
				referencedAssemblies=value;
			}
		}

		/// <summary>
		/// Backed by `RefreshEditorOnScroll`. A change triggers a repaint.
		/// </summary>
		public bool ShowSyntaxString
		{
			get
			{
				return RefreshEditorOnScroll;
			}
			set
			{
				if(RefreshEditorOnScroll!=value)
				{
					RefreshEditorOnScroll=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// The getter returns `baseLineVisible`. The setter body is empty, so assignments are
		/// ignored.
		/// </summary>
		public bool ShowBaseLine
		{
			get
			{
				return baseLineVisible;
			}
			set
			{

			}
		}

		/// <summary>
		/// Only values from 60 to 100 inclusive are accepted. Anything else is ignored without an
		/// error, and the previous position and `baseLineX` stay unchanged.
		/// </summary>
		public int BaseLinePosition
		{
			get
			{
				return baseLinePos;
			}
			set
			{
				if(value>=60 && value<=100)
				{
					baseLinePos=value;

					// The pixel offset is found by measuring a string of `value` repeated letters.
					// For example, 80 builds eighty characters, and `baseLineX` becomes their
					// rendered width, passed to `GetTextWidth` with line number 0.
					string BaseLineString="";
					for(int i=1;i<=value;i++)
					{
						BaseLineString+="a";
					}
					baseLineX=GetTextWidth(BaseLineString,0);
					MainEditor.Invalidate();
				}
			}
		}

		[Browsable(false)]
		public int LineCount
		{
			get
			{
				return document.LineCount;
			}
		}

		/// <summary>
		/// Returns a new array sized to `BookmarkCount` and filled from the bookmark list. Changing
		/// its elements does not alter the stored bookmarks.
		/// </summary>
		[Browsable(false)]
		public int[] BookmarkList
		{
			get
			{
				int[] bookmarkcopylist = new int[BookMarkItem.BookmarkCount] ;
				BookMarkItem.BookmarkList.CopyTo(bookmarkcopylist);
				return bookmarkcopylist;
			}
		}

		/// <summary>
		/// Counts characters across all lines, with each break between lines counted as one
		/// character. For lines "ab", "c" and "" the result is 2+1 + 1+1 + 0 = 5.
		/// </summary>
		[Browsable(false)]
		public long TextLength
		{
			get
			{
				long textLength=0;
				// With a single line there are no breaks to count, so the length of that line is
				// the result.
				if(document.LineCount==1)
				{
					textLength=document.Lines[0].ToString().Length;
					return textLength;
				}
				else
				{
					// Every line but the last adds its length plus one for the following break.
					// The last line is added after the loop without a break.
					for(int i=0;i<document.LineCount-1;i++)
					{
						textLength+=document.Lines[i].ToString().Length + 1;
					}
					textLength+=document.Lines[document.LineCount-1].ToString().Length;
				}

				return textLength;
			}
		}

		/// <summary>
		/// Stored flag only. Within this part it is checked by the `Text` setter, which ignores
		/// assignments while it is set.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return isReadOnly;
			}
			set
			{
				isReadOnly=value;
			}
		}

		public string[] FindWordList
		{
			get
			{
				return findWords;
			}
			set
			{
				findWords=value;
			}
		}

		public string[] ReplaceWordList
		{
			get
			{
				return replaceWords;
			}
			set
			{
				replaceWords=value;
			}
		}

		/// <summary>
		/// Backed by `useSpacesForTab`. Changing it causes no relayout or repaint here.
		/// </summary>
		public bool SoftTab
		{
			get
			{
				return useSpacesForTab;
			}
			set
			{
				if(useSpacesForTab!=value)
				{
					useSpacesForTab=value;
				}

			}
		}

		/// <summary>
		/// Accepts only 2, 4, 6 or 8. Setting the current value returns at once, and any other
		/// value throws an `Exception`.
		/// </summary>
		public int TabSpace
		{
			get
			{
				return tabWidth;
			}
			set
			{
				if(tabWidth==value)
				{
					return;
				}

				switch(value)
				{
					case 2:
					case 4:
					case 6:
					case 8:
						tabWidth=value;

						// The document receives both the count and the matching string of that
						// many spaces, so its layout can expand tabs with the new width.
						document.TabSpaceCount=tabWidth;

						tabString="";
						for(int i=1;i<=tabWidth;i++)
						{
							tabString+=" ";
						}

						document.TabSpaceString=tabString;
						
						// Only the caret's X is recomputed, because the row does not change when
						// tab width changes. The existing `caretLocation.Y` is reused.
						caretLocation.X=GetTextWidth(document.Lines[caretLine-1].ToString().Substring(0,caretColumn),caretLine);
						SetCaretPos(caretLocation.X,caretLocation.Y+caretYOffset);
						ShowCaret(MainEditor.Handle);

						// Document layout is refreshed before `LayoutEditor` so the control
						// arranges itself around the new line layout, then the surface is
						// repainted.
						document.RefreshLayout();
						LayoutEditor(null,null);

						MainEditor.Invalidate();

						// Undo history is discarded, so no undo or redo step spans a tab-width
						// change.
						editHistory.Clear();
						
						break;
					default:
						throw(new Exception("値が不正です"));

				}

			}
		}

		/// <summary>
		/// Each kind maps to the line-break string handed to the document: CRLF gives "\r\n", CR
		/// gives "\r", and any other kind gives "\n".
		/// </summary>
		public NewLineKind NewLine
		{
			get
			{
				return newLineKind;
			}
			set
			{
				if(newLineKind!=value)
				{
					newLineKind=value;

					if(newLineKind==NewLineKind.CRLF)
					{
						newLineString="\r\n";
					}
					else if(newLineKind==NewLineKind.CR)
					{
						newLineString="\r";
					}
					else
					{
						newLineString="\n";
					}

					document.NewLineCode=newLineString;
				}
			}
		}

		/// <summary>
		/// Maps the kind to an encoding name string stored on the document. Any kind not listed
		/// explicitly falls through to "euc-jp".
		/// </summary>
		public EncodingKind Encoding
		{
			get
			{
				return encodingKind;
			}
			set
			{
				if(encodingKind!=value)
				{
					encodingKind=value;

					if(encodingKind==EncodingKind.ShiftJIS)
					{
						encodingName="Shift_JIS";
					}
					else if(encodingKind==EncodingKind.JIS)
					{
						encodingName="iso-2022-jp";
					}
					else if(encodingKind==EncodingKind.UNICODE)
					{
						encodingName="Unicode";
					}
					else if(encodingKind==EncodingKind.UNICODE_UTF7)
					{
						encodingName="utf-7";
					}
					else if(encodingKind==EncodingKind.UNICODE_UTF8)
					{
						encodingName="utf-8";
					}
					else if(encodingKind==EncodingKind.UNICODE_BIG_ENDIAN)
					{
						encodingName="unicodeFFFE";
					}
					else
					{
						encodingName="euc-jp";
					}

					document.EncodeWeb=encodingName;
				}
			}
		}

		/// <summary>
		/// Stored flag only; nothing in this part reads it.
		/// </summary>
		public bool ReloadFileWhenChanged
		{
			get{ return isWatchingFile;}
			set{ isWatchingFile=value;}
		}

		/// <summary>
		/// Backed by `NormalCursor`; the value is stored without validation.
		/// </summary>
		[Browsable(false)]
		public System.Windows.Forms.Cursor CopyCursor
		{
			get
			{
				return NormalCursor;
			}
			set
			{
				NormalCursor=value;
			}
		}

		/// <summary>
		/// Backed by `DragCursor`; the value is stored without validation.
		/// </summary>
		[Browsable(false)]
		public System.Windows.Forms.Cursor MoveCursor
		{
			get
			{
				return DragCursor;
			}
			set
			{
				DragCursor=value;
			}
		}

		/// <summary>
		/// Reads and writes the border of `LeftPanel`. After a change the control is laid out
		/// again, because the border alters the space available inside the panel.
		/// </summary>
		public System.Windows.Forms.BorderStyle BorderStyle
		{
			get
			{
				return LeftPanel.BorderStyle;
			}
			set
			{
				if(LeftPanel.BorderStyle==value)
				{
					return ;
				}

				LeftPanel.BorderStyle=value;
				LayoutEditor(null,null);
			}
		}

		/// <summary>
		/// Overrides the base property so the menu is attached to the inner editing surface rather
		/// than to the outer control.
		/// </summary>
		public override System.Windows.Forms.ContextMenu ContextMenu
		{
			get
			{
				return MainEditor.ContextMenu;
			}
			set
			{
				MainEditor.ContextMenu=value;
			}
		}

		[Browsable(false)]
		public bool TextSelected
		{
			get
			{
				return hasSelection;
			}
		}

		/// <summary>
		/// `editHistory.CanUndo` is a count of steps that can be undone, and any positive count
		/// means undo is possible.
		/// </summary>
		[Browsable(false)]
		public bool CanUndo
		{
			get
			{
				if(editHistory.CanUndo > 0)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Redo is possible when the undo position is below the total number of recorded entries.
		/// For example, 5 entries with a position of 3 leaves two steps to redo.
		/// </summary>
		[Browsable(false)]
		public bool CanRedo
		{
			get
			{
				if(editHistory.CanUndo< editHistory.UnDoRedoList.Count)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Write-only; stores the value in `strLicense`.
		/// </summary>
		public string License
		{
			set
			{
				strLicense=value;
			}
		}

		/// <summary>
		/// Write-only; stores the value in `LicenseKey2`.
		/// </summary>
		public string LicenseKey
		{
			set{LicenseKey2=value;}
		}



		#region Property

		[Browsable(false)]
		public bool Modified
		{
			get
			{
				return isModified;
			}
		}

		/// <summary>
		/// Returns the caret's character column within the current line, not an offset into the
		/// whole text.
		/// </summary>
		[Browsable(false)]
		public int CaretPosition
		{
			get
			{
				return caretColumn;
			}
		}

		/// <summary>
		/// Returns the 1-based caret line, matching the `caretLine-1` indexing used by the caret
		/// calculations above.
		/// </summary>
		[Browsable(false)]
		public int CurrentLine
		{
			get
			{
				return caretLine;
			}
		}

		/// <summary>
		/// A change of highlighting mode repaints the editor, so the new mode takes effect on the
		/// visible lines.
		/// </summary>
		public HighlightStyle HighLight
		{
			get
			{
				return highlightStyle;
			}
			set
			{
				if(highlightStyle!=value)
				{
					highlightStyle=value;
					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Keeps `ShowEndOfFile` and the string in `CurrentLineMarker` in step: "&lt;EOF" when on,
		/// empty when off. It repaints only on a change.
		/// </summary>
		public bool EOFMark
		{
			get
			{
				return ShowEndOfFile;
			}
			set
			{
				if(ShowEndOfFile!=value)
				{
					ShowEndOfFile=value;

					if(ShowEndOfFile)
					{
						CurrentLineMarker="<EOF";
					}
					else
					{
						CurrentLineMarker="";
					}

					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Keeps `ShowContinuationMarker` and `OtherLineMarker` in step, with the arrow glyph when
		/// on and an empty string when off.
		/// </summary>
		public bool NewLineMark
		{
			get
			{
				return ShowContinuationMarker;
			}
			set
			{
				if(ShowContinuationMarker!=value)
				{
					ShowContinuationMarker=value;

					if(ShowContinuationMarker)
					{
						OtherLineMarker="↓";
					}
					else
					{
						OtherLineMarker="";
					}

					MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Keeps `ShowTabs` and `tabMarker` in step, with the arrow glyph when on and an empty
		/// string when off.
		/// </summary>
		public bool TabMark
		{
			get
			{
				return ShowTabs;
			}
			set
			{
				if(ShowTabs!=value)
				{
					ShowTabs=value;

					if(ShowTabs)
					{
						tabMarker="→";
					}
					else
					{
						tabMarker="";
					}

					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Keeps `ShowIdeographicSpaces` and `ideographicSpaceMarker` in step, with the box glyph
		/// when on and an empty string when off.
		/// </summary>
		public bool ZenkakuMark
		{
			get
			{
				return ShowIdeographicSpaces;
			}
			set
			{
				if(ShowIdeographicSpaces!=value)
				{
					ShowIdeographicSpaces=value;

					if(ShowIdeographicSpaces)
					{
                        ideographicSpaceMarker="□";
					}
					else
					{
						ideographicSpaceMarker="";
					}

					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Keeps `ShowSpaces` and `spaceMarker` in step, with a dot when on and an empty string
		/// when off.
		/// </summary>
		public bool SpaceMark
		{
			get
			{
				return ShowSpaces;
			}
			set
			{
				if(ShowSpaces!=value)
				{
					ShowSpaces=value;

					if(ShowSpaces)
					{
						spaceMarker=".";
					}
					else
					{
						spaceMarker="";
					}

					MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// A change clears the undo history, so recorded edits are not replayed under the other
		/// indent setting.
		/// </summary>
		public bool AutoIndent
		{
			get
			{
				return autoIndent;
			}
			set
			{
				if(autoIndent!=value)
				{
					autoIndent=value;

					editHistory.Clear();
				}
			}
		}

		/// <summary>
		/// The getter always joins lines with "\r\n", whatever the `NewLine` setting, and adds no
		/// break after the last line. For lines "a" and "b" it returns "a\r\nb".
		/// </summary>
		public string Text
		{
			get
			{
				StringBuilder sb=new StringBuilder();

				// A single-line document is returned as that one line with no break.
				if(document.LineCount==1)
				{
					sb.Append(document.Lines[0].ToString());
				}
				else
				{
					for(int i=0;i<document.LineCount-1;i++)
					{
						sb.Append( document.Lines[i].ToString() + "\r\n" );
					}
					sb.Append(document.Lines[document.LineCount-1].ToString());
				}

				return sb.ToString();
			}
			set
			{
				// While read-only the assignment is ignored without an error and the current text
				// stays.
				if(isReadOnly)
				{
					return ;
				}

				// The old text and its undo history are dropped before insertion, so the new text
				// cannot be undone back to the old content.
				Clear(false);

				editHistory.Clear();

				InsertText(value.ToString());
				isModified=true;
				JumpTo(1,0);
			}
		}
		#endregion
	}
}
