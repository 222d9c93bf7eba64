/*
 * Exposes the editor control's appearance and behavior settings as properties, each reading and
 * writing a private field or child-control value kept elsewhere in the class. Color setters store
 * a changed value and invalidate only the pane that draws it: MainEditor for text colors,
 * LeftEditor for ruler colors and GutterEditor for the line-number color. Repainting is deferred
 * to the next paint, and setting an unchanged value costs nothing. Font-style setters also
 * recompute the caret's pixel position from the caret line's text, close any open suggestion
 * panel, and then invalidate. SQL keeps Syntax matched to the chosen dialect while an SQL syntax
 * is active, and EditorCaretShape rebuilds the Win32 caret through CreateEditorCaret.
 */
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using Dalvalor.EditorBase;

namespace Dalvalor.LorlaTra
{
	public sealed partial class LorlaTra : UserControl, ICloneable
	{
		public Color SpaceColor {
			get { return spaceMarkerColor; }
			set {
				// The equality check returns before any invalidation, so assigning the current
				// value never triggers a repaint; only a real change reaches
				// MainEditor.Invalidate.
				if (spaceMarkerColor == value) {
					return;
				}
				spaceMarkerColor = value;
				// Invalidate only marks MainEditor for repainting; the new marker color appears on
				// its next paint, not at this line.
				this.MainEditor.Invalidate();
			}
		}


		/// <summary>
		/// Follows the same store-then-invalidate pattern as SpaceColor, backed by
		/// IdeographicSpaceColor and repainting MainEditor.
		/// </summary>
		public Color ZenkakuColor {
			get { return IdeographicSpaceColor; }
			set {
				if (IdeographicSpaceColor == value) {
					return;
				}
				IdeographicSpaceColor = value;
				this.MainEditor.Invalidate();
			}
		}


		/// <summary>
		/// Backed by OtherLineMarkerColor; only a changed value repaints MainEditor.
		/// </summary>
		public Color NewLineColor {
			get { return OtherLineMarkerColor; }
			set {
				if (OtherLineMarkerColor == value) {
					return;
				}
				OtherLineMarkerColor = value;
				this.MainEditor.Invalidate();
			}
		}


		/// <summary>
		/// A plain flag with no validation and no repaint; it takes effect only where
		/// homeGoesToFirstColumn is read.
		/// </summary>
		public bool HomeGoFirst {
			get { return homeGoesToFirstColumn; }
			set { homeGoesToFirstColumn = value; }
		}

		 /// <summary>
		 /// Hidden from the designer's property grid because it is computed from the live caret and
		 /// document at each read, not stored.
		 /// </summary>
		 [Browsable(false)]
		 public string CurrentWord {
			get {
				// i and j receive the start and end column bounds that FindWordBounds finds around
				// caretColumn in the caret line's text.
				int i;
				int j;
				// caretLine is 1-based, hence the -1 when indexing document.Lines; a caretLine of
				// 0 or one past the last line would throw here.
				this.FindWordBounds(caretColumn, out i, out j, document.Lines[caretLine - 1].ToString());
				// Only a non-empty forward range is cut out; for example, bounds i=4 and j=7 on
				// "int foo;" yield Substring(4, 3) = "foo".
				if (j > i && i != j) {
					return document.Lines[caretLine - 1].ToString().Substring(i, j - i);
				}
				// Returned when the bounds are equal or reversed, such as when the caret is not
				// inside a word, so callers get an empty string rather than null.
				return "";
			}
		}

		 /// <summary>
		 /// Hidden from the designer; each read calls GetSelectedText again, so the value reflects
		 /// the selection at that moment.
		 /// </summary>
		 [Browsable(false)]
		 public string SelectedText {
			get { return this.GetSelectedText(); }
		}


		public Color HighlightColor {
			get { return SeparatorColor; }
			set {
				if (SeparatorColor == value) {
					return;
				}
				SeparatorColor = value;
				this.MainEditor.Invalidate();
			}
		}


		/// <summary>
		/// Lines scrolled per wheel step; only 1 through 10 inclusive are accepted.
		/// </summary>
		public byte WheelLines {
			get { return wheelStepLines; }
			set {
				// Out-of-range values are silently ignored and the previous value is kept; for
				// example, 0 or 11 leave wheelStepLines unchanged, while 5 is stored. The
				// non-short-circuit & gives the same result as && for these two bool tests.
				if (value >= 1 & value <= 10) {
					wheelStepLines = value;
				}
			}
		}


		/// <summary>
		/// Lines moved by Page Up/Down; accepted only from 4 through 100 inclusive.
		/// </summary>
		public byte PageUpDownLines {
			get { return pageUpDownLines; }
			set {
				// A value such as 3 or 101 is dropped without error, so the setter never shrinks
				// the page step below 4 lines.
				if (value >= 4 & value <= 100) {
					pageUpDownLines = value;
				}
			}
		}


		/// <summary>
		/// Plain flag with no validation or repaint; its effect lives wherever autoCalcLines is
		/// consulted.
		/// </summary>
		public bool AutoCalcLines {
			get { return autoCalcLines; }
			set { autoCalcLines = value; }
		}


		/// <summary>
		/// Plain flag stored as is; nothing here repaints or recalculates.
		/// </summary>
		public bool HalfPage {
			get { return halfPage; }
			set { halfPage = value; }
		}


		/// <summary>
		/// Ruler colors repaint LeftEditor, not MainEditor, since the ruler is drawn by that pane.
		/// </summary>
		public Color RulerStrColor1 {
			get { return rulerNumberColor; }
			set {
				if (rulerNumberColor == value) {
					return;
				}
				rulerNumberColor = value;
				this.LeftEditor.Invalidate();
			}
		}


		/// <summary>
		/// Same pattern as RulerStrColor1, backed by rulerTickColor and repainting LeftEditor.
		/// </summary>
		public Color RulerStrColor2 {
			get { return rulerTickColor; }
			set {
				if (rulerTickColor == value) {
					return;
				}
				rulerTickColor = value;
				this.LeftEditor.Invalidate();
			}
		}


		/// <summary>
		/// Backed by rulerCaretColor; a change repaints LeftEditor only.
		/// </summary>
		public Color RulerStrColor3 {
			get { return rulerCaretColor; }
			set {
				if (rulerCaretColor == value) {
					return;
				}
				rulerCaretColor = value;
				this.LeftEditor.Invalidate();
			}
		}


		/// <summary>
		/// Has no separate field: the ruler background is LeftEditor's own BackColor, read and
		/// written directly on that control.
		/// </summary>
		public Color RulerColor {
			get { return this.LeftEditor.BackColor; }
			set {
				if (this.LeftEditor.BackColor == value) {
					return;
				}
				// The value is stored on LeftEditor itself, so it stays in sync with whatever else
				// reads that control's BackColor.
				this.LeftEditor.BackColor = value;
				this.LeftEditor.Invalidate();
			}
		}


		/// <summary>
		/// The line-number text color is drawn by GutterEditor, so only that pane is invalidated.
		/// </summary>
		public Color LeftBarStrColor {
			get { return LineNumberColor2; }
			set {
				if (value == LineNumberColor2) {
					return;
				}
				LineNumberColor2 = value;
				this.GutterEditor.Invalidate();
			}
		}


		/// <summary>
		/// Stores the SQL dialect and, while an SQL syntax is active, switches Syntax to the
		/// matching one.
		/// </summary>
		public SqlIs SQL {
			get { return sqlDialect; }
			set {
				if (sqlDialect == value) {
					return;
				}
				// sqlDialect is assigned before Syntax is changed, so the field already holds the
				// new dialect when the Syntax setter runs.
				sqlDialect = value;
				// Syntax is changed only when it is already one of the four SQL types; for any
				// other syntax only sqlDialect is recorded. The | operator evaluates all four
				// comparisons.
				if ((Syntax == Syntaxtype.DB2 | Syntax == Syntaxtype.OracleSQL | Syntax == Syntaxtype.SQLServerSQL | Syntax == Syntaxtype.PostgreSQL)) {
					// Example: with Syntax at OracleSQL, setting SQL to SqlServer makes Syntax
					// SQLServerSQL. A dialect value that matches none of these branches leaves
					// Syntax as it was.
					if (sqlDialect == SqlIs.SqlServer) {
						Syntax = Syntaxtype.SQLServerSQL;
					} else if (sqlDialect == SqlIs.Oracle) {
						Syntax = Syntaxtype.OracleSQL;
					} else if (sqlDialect == SqlIs.DB2) {
						Syntax = Syntaxtype.DB2;
					} else if (sqlDialect == SqlIs.PostgreSQL) {
						Syntax = Syntaxtype.PostgreSQL;
					}
				}
			}
		}

		/// <summary>
		/// Vertical is a bar 2 pixels wide and one line high; Horizontal is a bar 2 pixels high
		/// under the character, moved down by caretYOffset.
		/// </summary>
		public CaretShape EditorCaretShape {
			get { return caretShape; }
			// There is no equality check, so every assignment, even of the current shape, calls
			// CreateEditorCaret and rebuilds the caret.
			set {
				caretShape = value;
				CreateEditorCaret();
			}
		}

		/// <summary>
		/// Sets caretYOffset for the shape and, while the editor has the focus (the caret belongs
		/// to the focused window), re-creates the caret in that shape at the caret position.
		/// </summary>
		private void CreateEditorCaret() {
			// The offset moves a Horizontal caret to the bottom of the line cell. With LabelHeight
			// 16 it is 14, so the 2-pixel bar covers rows 14 and 15; a Vertical caret gets 0. The
			// offset is updated even without focus, so later SetCaretPos calls that add
			// caretYOffset use the right shape.
			caretYOffset = caretShape == CaretShape.Horizontal ? document.LabelHeight - 2 : 0;
			// Without focus the caret is only re-created when the shape setter runs again, so the
			// offset set above is the only change.
			if (!MainEditor.Focused) { return; }
			// The old caret is removed before one of a new size is created for MainEditor's window
			// handle.
			DestroyCaret();
			if (caretShape == CaretShape.Horizontal) {
				// A zero bitmap handle gives a solid caret; a Horizontal caret is one half-width
				// character wide and 2 pixels high.
				CreateCaret(MainEditor.Handle, IntPtr.Zero, document.HalfWidthCharWidth, 2);
			} else {
				// A Vertical caret is 2 pixels wide and a full line high, matching the zero offset
				// set above.
				CreateCaret(MainEditor.Handle, IntPtr.Zero, 2, document.LabelHeight);
			}
			// caretLocation holds the top-left of the caret's text cell; caretYOffset is added
			// only when positioning, so caretLocation itself never includes it.
			SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
			// A caret made by CreateCaret starts hidden, so it must be shown after positioning or
			// it stays invisible.
			ShowCaret(MainEditor.Handle);
		}

		/// <summary>
		/// The language color properties use a != test instead of an early return, with the same
		/// effect: only a changed value is stored and repaints MainEditor.
		/// </summary>
		public Color JavaKeyWordColor {
			get { return keywordColor2; }
			set {
				if (keywordColor2 != value) {
					keywordColor2 = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Backed by directiveColor; an unchanged value causes no repaint.
		/// </summary>
		public Color JavaPreProWordColor {
			get { return directiveColor; }
			set {
				if (directiveColor != value) {
					directiveColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color JavaMultiLineCommentColor {
			get { return conditionalTextColor; }
			set {
				if (conditionalTextColor != value) {
					conditionalTextColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color JavaSingleLineCommentColor {
			get { return javaSingleLineCommentColor; }
			set {
				if (javaSingleLineCommentColor != value) {
					javaSingleLineCommentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color JavaDoubleQuoteColor {
			get { return disabledTextColor; }
			set {
				if (disabledTextColor != value) {
					disabledTextColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color JavaSingleQuoteColor {
			get { return javaSingleQuoteColor; }
			set {
				if (javaSingleQuoteColor != value) {
					javaSingleQuoteColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// A style change can alter text widths, so this setter re-measures the caret position as
		/// well as repainting. The same sequence repeats in each FontStyle property below.
		/// </summary>
		public FontStyle JavaKeyWordStyle {
			get { return baseStyle; }
			set {
				if (baseStyle != value) {
					baseStyle = value;
					// Skipped at design time, so changing the property in the designer does not
					// touch the caret or the document lines.
					if (!(this.DesignMode)) {
						// X is the pixel width of the text before the caret: the first caretColumn
						// characters of line caretLine, measured by GetTextWidth. For "abcdef"
						// with caretColumn 3, "abc" is measured. caretColumn must not exceed the
						// line's length, or Substring throws.
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						// Y is the row times the line height; with LabelHeight 16 and caretRow 2,
						// Y is 32.
						caretLocation.Y = document.LabelHeight * caretRow;
						// caretYOffset is added here so a Horizontal caret sits under the
						// character, as CreateEditorCaret arranges.
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					// An open suggestion panel is closed: it is hidden, suggestionIndex is reset
					// to 0 and IsCompletionVisible is cleared together, so the flag and index
					// agree with the panel, and focus returns to MainEditor.
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					// Invalidation comes last, after the caret has moved, so the repaint draws
					// with the new style.
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// JavaScript colors each have their own backing field and repaint MainEditor only when the
		/// value changes.
		/// </summary>
		public Color JavaScriptKeyWordColor {
			get { return PrimaryTextColor; }
			set {
				if (PrimaryTextColor != value) {
					PrimaryTextColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color JavaScriptOBJKeyWordColor {
			get { return SecondaryTextColor2; }
			set {
				if (SecondaryTextColor2 != value) {
					SecondaryTextColor2 = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color JavaScriptMultiLineCommentColor {
			get { return TertiaryTextColor2; }
			set {
				if (TertiaryTextColor2 != value) {
					TertiaryTextColor2 = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color JavaScriptSingleLineCommentColor {
			get { return javaScriptSingleLineCommentColor; }
			set {
				if (javaScriptSingleLineCommentColor != value) {
					javaScriptSingleLineCommentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backed by QuaternaryTextColor; an unchanged value does nothing.
		/// </summary>
		public Color JavaScriptDoubleQuoteColor {
			get { return QuaternaryTextColor; }
			set {
				if (QuaternaryTextColor != value) {
					QuaternaryTextColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color JavaScriptSingleQuoteColor {
			get { return javaScriptSingleQuoteColor; }
			set {
				if (javaScriptSingleQuoteColor != value) {
					javaScriptSingleQuoteColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Same caret re-measurement, suggestion-panel close and repaint as JavaKeyWordStyle,
		/// applied to PlainFontStyle.
		/// </summary>
		public FontStyle JavaScriptKeyWordStyle {
			get { return PlainFontStyle; }
			set {
				if (PlainFontStyle != value) {
					PlainFontStyle = value;
					if (!this.DesignMode) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Same sequence for AlternateFontStyle; the caret is repositioned only outside design
		/// mode.
		/// </summary>
		public FontStyle JavaScriptOBJKeyWordStyle {
			get { return AlternateFontStyle; }
			set {
				if (AlternateFontStyle != value) {
					AlternateFontStyle = value;
					if (!this.DesignMode) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// VBScript colors follow the same change-then-invalidate rule on their own fields.
		/// </summary>
		public Color VBScriptKeyWordColor {
			get { return selectionColor; }
			set {
				if (selectionColor != value) {
					selectionColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color VBScriptKeyWordColor2 {
			get { return SelectionTextColor; }
			set {
				if (SelectionTextColor != value) {
					SelectionTextColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color VBScriptSingleLineCommentColor {
			get { return MatchHighlightColor; }
			set {
				if (MatchHighlightColor != value) {
					MatchHighlightColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color VBScriptDoubleQuoteColor {
			get { return CommentColor4; }
			set {
				if (CommentColor4 != value) {
					CommentColor4 = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Style change for keywordFontStyle: it re-measures the caret X from the caret line's
		/// prefix, closes suggestions and repaints.
		/// </summary>
		public FontStyle VBScriptKeyWordStyle {
			get { return keywordFontStyle; }
			set {
				if (keywordFontStyle != value) {
					keywordFontStyle = value;
					if (!this.DesignMode) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Same sequence for commentFontStyle2; caretLine must index an existing line for the
		/// measurement to succeed.
		/// </summary>
		public FontStyle VBScriptKeyWordStyle2 {
			get { return commentFontStyle2; }
			set {
				if (commentFontStyle2 != value) {
					commentFontStyle2 = value;
					if (!this.DesignMode) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Perl colors write their own fields and repaint MainEditor only on a real change.
		/// </summary>
		public Color PerlKeyWordColor {
			get { return MarginColor2; }
			set {
				if (MarginColor2 != value) {
					MarginColor2 = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color PerlKeyWordColor2 {
			get { return secondStyleColor; }
			set {
				if (secondStyleColor != value) {
					secondStyleColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color PerlSingleLineCommentColor {
			get { return identifierColor; }
			set {
				if (identifierColor != value) {
					identifierColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color PerlDoubleQuoteColor {
			get { return alternatePlainColor; }
			set {
				if (alternatePlainColor != value) {
					alternatePlainColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color PerlSingleQuoteColor {
			get { return commentColor2; }
			set {
				if (commentColor2 != value) {
					commentColor2 = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Updates BoldSymbolStyle, then repositions the caret and closes any visible suggestion
		/// panel before invalidating.
		/// </summary>
		public FontStyle PerlKeyWordStyle {
			get { return BoldSymbolStyle; }
			set {
				if (BoldSymbolStyle != value) {
					BoldSymbolStyle = value;
					if (!(this.DesignMode)) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Same sequence for ItalicSymbolStyle.
		/// </summary>
		public FontStyle PerlKeyWordStyle2 {
			get { return ItalicSymbolStyle; }
			set {
				if (ItalicSymbolStyle != value) {
					ItalicSymbolStyle = value;
					if (!(this.DesignMode)) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Python colors use the same compare, store and invalidate pattern.
		/// </summary>
		public Color PythonKeyWordColor {
			get { return KeywordTextColor; }
			set {
				if (KeywordTextColor != value) {
					KeywordTextColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color PythonKeyWordColor2 {
			get { return FunctionTextColor; }
			set {
				if (FunctionTextColor != value) {
					FunctionTextColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color PythonSingleLineCommentColor {
			get { return CommentTextColor; }
			set {
				if (CommentTextColor != value) {
					CommentTextColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color PythonDoubleQuoteColor {
			get { return FifteenthAccentColor; }
			set {
				if (FifteenthAccentColor != value) {
					FifteenthAccentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color PythonSingleQuoteColor {
			get { return SixteenthAccentColor; }
			set {
				if (SixteenthAccentColor != value) {
					SixteenthAccentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Updates BoldEmphasisStyle and re-measures the caret position, since text widths may
		/// change with the style.
		/// </summary>
		public FontStyle PythonKeyWordStyle {
			get { return BoldEmphasisStyle; }
			set {
				if (BoldEmphasisStyle != value) {
					BoldEmphasisStyle = value;
					if (!(this.DesignMode)) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Same sequence for ItalicEmphasisStyle; the panel-closing step runs whether or not design
		/// mode is on.
		/// </summary>
		public FontStyle PythonKeyWordStyle2 {
			get { return ItalicEmphasisStyle; }
			set {
				if (ItalicEmphasisStyle != value) {
					ItalicEmphasisStyle = value;
					if (!(this.DesignMode)) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Ruby colors are stored on their own fields; each change repaints MainEditor.
		/// </summary>
		public Color RubyKeyWordColor {
			get { return FirstMarkupColor; }
			set {
				if (FirstMarkupColor != value) {
					FirstMarkupColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color RubyKeyWordColor2 {
			get { return EighteenthAccentColor; }
			set {
				if (EighteenthAccentColor != value) {
					EighteenthAccentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color RubySingleLineCommentColor {
			get { return NineteenthAccentColor; }
			set {
				if (NineteenthAccentColor != value) {
					NineteenthAccentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color RubyDoubleQuoteColor {
			get { return CombinedMarkupColor; }
			set {
				if (CombinedMarkupColor != value) {
					CombinedMarkupColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color RubySingleQuoteColor {
			get { return rubySingleQuoteColor; }
			set {
				if (rubySingleQuoteColor != value) {
					rubySingleQuoteColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Updates BoldUnderlineStyle, then repositions the caret, closes suggestions and repaints.
		/// </summary>
		public FontStyle RubyKeyWordStyle {
			get { return BoldUnderlineStyle; }
			set {
				if (BoldUnderlineStyle != value) {
					BoldUnderlineStyle = value;
					if (!(this.DesignMode)) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Same sequence for ItalicUnderlineStyle.
		/// </summary>
		public FontStyle RubyKeyWordStyle2 {
			get { return ItalicUnderlineStyle; }
			set {
				if (ItalicUnderlineStyle != value) {
					ItalicUnderlineStyle = value;
					if (!(this.DesignMode)) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}
		/// <summary>
		/// C++ colors follow the same pattern; equal values are ignored.
		/// </summary>
		public Color CPPKeyWordColor {
			get { return boldTokenColor; }
			set {
				if (boldTokenColor != value) {
					boldTokenColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color CPPPreProWordColor {
			get { return commentTokenColor; }
			set {
				if (commentTokenColor != value) {
					commentTokenColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color CPPMSKeyWordColor {
			get { return emphasisTokenColor; }
			set {
				if (emphasisTokenColor != value) {
					emphasisTokenColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color CPPMultiLineCommentColor {
			get { return plainTokenColor; }
			set {
				if (plainTokenColor != value) {
					plainTokenColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color CPPSingleLineCommentColor {
			get { return cppSingleLineCommentColor; }
			set {
				if (cppSingleLineCommentColor != value) {
					cppSingleLineCommentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color CPPDoubleQuoteColor {
			get { return quotedTokenColor; }
			set {
				if (quotedTokenColor != value) {
					quotedTokenColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		public Color CPPSingleQuoteColor {
			get { return FirstAccentColor; }
			set {
				if (FirstAccentColor != value) {
					FirstAccentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Updates boldFontStyle with the shared caret re-measurement and suggestion-panel reset.
		/// </summary>
		public FontStyle CPPKeyWordStyle {
			get { return boldFontStyle; }
			set {
				if (boldFontStyle != value) {
					boldFontStyle = value;
					if (!this.DesignMode) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Same sequence for emphasisFontStyle.
		/// </summary>
		public FontStyle CPPMSKeyWordStyle {
			get { return emphasisFontStyle; }
			set {
				if (emphasisFontStyle != value) {
					emphasisFontStyle = value;
					if (!this.DesignMode) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// Same sequence for commentFontStyle; note this differs from the field used by
		/// VBScriptKeyWordStyle2.
		/// </summary>
		public FontStyle CPPPreProKeyWordStyle {
			get { return commentFontStyle; }
			set {
				if (commentFontStyle != value) {
					commentFontStyle = value;
					if (!this.DesignMode) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}

		/// <summary>
		/// C colors each write one field and invalidate MainEditor on change.
		/// </summary>
		public Color CKeyWordColor {
			get { return SecondAccentColor; }
			set {
				if (SecondAccentColor != value) {
					SecondAccentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color CPreProWordColor {
			get { return TertiaryTextColor; }
			set {
				if (TertiaryTextColor != value) {
					TertiaryTextColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color CFuncKeyWordColor {
			get { return FourthAccentColor; }
			set {
				if (FourthAccentColor != value) {
					FourthAccentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color CMultiLineCommentColor {
			get { return FifthAccentColor; }
			set {
				if (FifthAccentColor != value) {
					FifthAccentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color CSingleLineCommentColor {
			get { return HeadingColor; }
			set {
				if (HeadingColor != value) {
					HeadingColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color CDoubleQuoteColor {
			get { return BaseTextColor; }
			set {
				if (BaseTextColor != value) {
					BaseTextColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color CSingleQuoteColor {
			get { return BaseStringColor; }
			set {
				if (BaseStringColor != value) {
					BaseStringColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Updates BoldMarkupStyle, then recomputes the caret position from the current line prefix
		/// before repainting.
		/// </summary>
		public FontStyle CKeyWordStyle {
			get { return BoldMarkupStyle; }
			set {
				if (BoldMarkupStyle != value) {
					BoldMarkupStyle = value;
					if (!(this.DesignMode)) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Same sequence for ItalicMarkupStyle.
		/// </summary>
		public FontStyle CFuncKeyWordStyle {
			get { return ItalicMarkupStyle; }
			set {
				if (ItalicMarkupStyle != value) {
					ItalicMarkupStyle = value;
					if (!(this.DesignMode)) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Same sequence for UnderlineMarkupStyle.
		/// </summary>
		public FontStyle CPreProKeyWordStyle {
			get { return UnderlineMarkupStyle; }
			set {
				if (UnderlineMarkupStyle != value) {
					UnderlineMarkupStyle = value;
					if (!(this.DesignMode)) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// HTML colors write their own fields; only a changed value triggers a repaint.
		/// </summary>
		public Color HTMLKeyWordColor {
			get { return BaseCommentColor; }
			set {
				if (BaseCommentColor != value) {
					BaseCommentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color HTMLKeyWordColor2 {
			get { return BaseNumberColor; }
			set {
				if (BaseNumberColor != value) {
					BaseNumberColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color HTMLMultiLineCommentColor {
			get { return KeywordColor; }
			set {
				if (KeywordColor != value) {
					KeywordColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color HTMLDoubleQuoteColor {
			get { return emphasisColor; }
			set {
				if (emphasisColor != value) {
					emphasisColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color HTMLSingleQuoteColor {
			get { return NumberColor; }
			set {
				if (NumberColor != value) {
					NumberColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Updates BoldBlockStyle, with caret re-measurement outside design mode and the suggestion
		/// panel closed if visible.
		/// </summary>
		public FontStyle HTMLKeyWordStyle {
			get { return BoldBlockStyle; }
			set {
				if (BoldBlockStyle != value) {
					BoldBlockStyle = value;
					if (!this.DesignMode) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Same sequence for ItalicBlockStyle.
		/// </summary>
		public FontStyle HTMLKeyWordStyle2 {
			get { return ItalicBlockStyle; }
			set {
				if (ItalicBlockStyle != value) {
					ItalicBlockStyle = value;
					if (!this.DesignMode) {
						caretLocation.X = this.GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
						caretLocation.Y = document.LabelHeight * caretRow;
						SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
						ShowCaret(this.MainEditor.Handle);
					}
					if (this.suggestionPanel.Visible) {
						this.suggestionPanel.Visible = false;
						suggestionIndex = 0;
						IsCompletionVisible = false;
						this.MainEditor.Focus();
					}
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// XML colors use the same compare, store and invalidate pattern as the other language
		/// colors.
		/// </summary>
		public Color XMLKeyWordColor {
			get { return EleventhAccentColor; }
			set {
				if (EleventhAccentColor != value) {
					EleventhAccentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color XMLKeyWordColor2 {
			get { return TwelfthAccentColor; }
			set {
				if (TwelfthAccentColor != value) {
					TwelfthAccentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color XMLMultiLineCommentColor {
			get { return ThirteenthAccentColor; }
			set {
				if (ThirteenthAccentColor != value) {
					ThirteenthAccentColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color XMLDoubleQuoteColor {
			get { return ForeColor2; }
			set {
				if (ForeColor2 != value) {
					ForeColor2 = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		public Color XMLSingleQuoteColor {
			get { return BackColor2; }
			set {
				if (BackColor2 != value) {
					BackColor2 = value;
					this.MainEditor.Invalidate();
				}
			}
		}


		/// <summary>
		/// Backed by BookmarkColor; a change repaints MainEditor, and assigning the current value
		/// does nothing.
		/// </summary>
		public Color VBKeyWordColor {
			get { return BookmarkColor; }
			set {
				if (BookmarkColor != value) {
					BookmarkColor = value;
					this.MainEditor.Invalidate();
				}
			}
		}
	}
}
