#pragma warning disable 105
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Dalvalor.LorlaTra {
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl, ICloneable {
		#region 外部宣言
		private void LorlaTra_PROXY(object o, EventArgs e) {
		}
		#endregion
		#region パブリック メソッド
		public Syntaxtype Syntax {
			get { return st; }
			set {
				// Setting the same language again returns here. Tokenizing, the word list and the
				// caret are left untouched.
				if(st == value) { return; }
				st = value;
				tokenizer.InitializeLanguage(st);
				// The word list is cleared before and after the popup is hidden. Either way it
				// starts empty before the branch below fills it.
				words.Clear();
				// The document keeps its own copy of the language; Settoken below tokenizes with
				// it.
				document.Syntax = value;
				// An open completion popup is closed and its index reset, because its entries
				// belong to the old word list. Focus goes back to the editor so typing continues
				// there.
				if(suggestionPanel.Visible) {
					suggestionPanel.Visible = false;
					suggestionIndex = 0;
					IsCompletionVisible = false;
					MainEditor.Focus();
				}
				words.Clear();
				// Each branch sets three things together: the line renderer, the matching width
				// measurer and the language label. A new language must set all three, or drawing
				// and caret placement fall out of step.
				if(st == Syntaxtype.Java) {
					CaretposChangeHandlerState = new LineRenderer(DrawLine2);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureMarkupWidth);
					placeholderText = "Java";
					words.AddRange(tokenizer.JavaKeywordArray());
				} else if(st == Syntaxtype.Cobol) {
					CaretposChangeHandlerState = new LineRenderer(DrawLine3);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureStringLiteralWidth);
					placeholderText = "COBOL";
					// The word arrays are merged with a Contains check, so a word found in two
					// arrays appears once. Each check scans the list, so the merge grows
					// quadratically with list size.
					for(int i = 0; i < tokenizer.CobolSpecialNameArray().Length; i++) {
						if(!words.Contains(tokenizer.CobolSpecialNameArray()[i])) {
							words.Add(tokenizer.CobolSpecialNameArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.CobolReservedArray().Length; i++) {
						if(!words.Contains(tokenizer.CobolReservedArray()[i])) {
							words.Add(tokenizer.CobolReservedArray()[i]);
						}
					}
				} else if(st == Syntaxtype.C) {
					CaretposChangeHandlerState = new LineRenderer(DrawMarkedLine);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureLineWidthWithBlocks);
					placeholderText = "C";
					for(int i = 0; i < tokenizer.CKeywordArray().Length; i++) {
						if(!words.Contains(tokenizer.CKeywordArray()[i])) {
							words.Add(tokenizer.CKeywordArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.CPreprocessorArray().Length; i++) {
						if(!words.Contains(tokenizer.CPreprocessorArray()[i])) {
							words.Add(tokenizer.CPreprocessorArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.CLibraryArray().Length; i++) {
						if(!words.Contains(tokenizer.CLibraryArray()[i])) {
							words.Add(tokenizer.CLibraryArray()[i]);
						}
					}
				} else if(st == Syntaxtype.JavaScript) {
					CaretposChangeHandlerState = new LineRenderer(DrawStyledText);
					// JavaScript, HTML, XML, Python, JSP and ASP add no completion words, so the
					// list stays empty for them.
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(DocumentModel);
					placeholderText = "JavaScript";
				} else if(st == Syntaxtype.CPlus) {
					CaretposChangeHandlerState = new LineRenderer(DrawHighlightedLine);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureSyntaxWidth);
					placeholderText = "C++";
					for(int i = 0; i < tokenizer.CppKeywords().Length; i++) {
						if(!words.Contains(tokenizer.CppKeywords()[i])) {
							words.Add(tokenizer.CppKeywords()[i]);
						}
					}
					for(int i = 0; i < tokenizer.CppMsKeywordArray().Length; i++) {
						if(!words.Contains(tokenizer.CppMsKeywordArray()[i])) {
							words.Add(tokenizer.CppMsKeywordArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.CppPreprocessorArray().Length; i++) {
						if(!words.Contains(tokenizer.CppPreprocessorArray()[i])) {
							words.Add(tokenizer.CppPreprocessorArray()[i]);
						}
					}
				} else if(st == Syntaxtype.HTML) {
					CaretposChangeHandlerState = new LineRenderer(DrawTaggedLine);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureLineWidthWithSymbols);
					placeholderText = "HTML";
				} else if(st == Syntaxtype.XML) {
					CaretposChangeHandlerState = new LineRenderer(DrawMarkedText2);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureTextWidth);
					placeholderText = "XML";
				} else if(st == Syntaxtype.VisualBasic) {
					CaretposChangeHandlerState = new LineRenderer(DrawCodeLine);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureStyledWidth);
					placeholderText = "Visual Basic";
					words.AddRange(tokenizer.VbKeywordArray());
				} else if(st == Syntaxtype.VBScript) {
					CaretposChangeHandlerState = new LineRenderer(DrawKakko);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureTaggedWidth2);
					placeholderText = "VBScript";
					words.AddRange(tokenizer.VbScriptKeywordArray());
					words.AddRange(tokenizer.VbScriptFunctionArray());
				} else if(st == Syntaxtype.Perl) {
					CaretposChangeHandlerState = new LineRenderer(DrawMarkedText);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureLineWidthWithItalics);
					placeholderText = "Perl";
					words.AddRange(tokenizer.PerlKeywordArray());
					words.AddRange(tokenizer.PerlFunctionArray());
				} else if(st == Syntaxtype.Python) {
					CaretposChangeHandlerState = new LineRenderer(DrawTokenizedLine);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureLineWidthWithBoldMarks);
					placeholderText = "Python";
				} else if(st == Syntaxtype.Ruby) {
					CaretposChangeHandlerState = new LineRenderer(DrawFormattedLine);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureLineWidthWithUnderlines);
					placeholderText = "Ruby";
					words.AddRange(tokenizer.RubyKeywordArray());
					words.AddRange(tokenizer.RubyBuiltinArray());
				} else if(st == Syntaxtype.Bat) {
					CaretposChangeHandlerState = new LineRenderer(DrawCommentLine);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureTaggedWidth);
					placeholderText = "BAT";
					words.AddRange(tokenizer.BatchCommandArray());
				} else if(st == Syntaxtype.CSharp) {
					CaretposChangeHandlerState = new LineRenderer(DrawSourceLine);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasurePreprocessorWidth);
					placeholderText = "C#";
					words.AddRange(tokenizer.CSharpKeywordArray());
				} else if(st == Syntaxtype.SQLServerSQL) {
					CaretposChangeHandlerState = new LineRenderer(DrawTokenLine);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureKeywordWidth);
					placeholderText = "Transact-SQL";
					// SQLKind is set only by the four SQL branches. Other languages leave it as it
					// was.
					SQLKind = SqlIs.SqlServer;
					// The SQL Server lists are added without a duplicate check. A word found in
					// more than one of these arrays shows up more than once.
					for(int i = 0; i < tokenizer.SqlServerFunctionArray().Length; i++) {
						words.Add(tokenizer.SqlServerFunctionArray()[i]);
					}
					for(int i = 0; i < tokenizer.SqlServerOperatorArray().Length; i++) {
						words.Add(tokenizer.SqlServerOperatorArray()[i]);
					}
					for(int i = 0; i < tokenizer.SqlServerKeywordArray().Length; i++) {
						words.Add(tokenizer.SqlServerKeywordArray()[i]);
					}
				} else if(st == Syntaxtype.DB2) {
					CaretposChangeHandlerState = new LineRenderer(PaintLine);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureLineWidthPlain);
					placeholderText = "DB2";
					SQLKind = SqlIs.DB2;
					for(int i = 0; i < tokenizer.Db2ReservedArray().Length; i++) {
						if(!words.Contains(tokenizer.Db2ReservedArray()[i])) {
							words.Add(tokenizer.Db2ReservedArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.Db2KeywordArray().Length; i++) {
						if(!words.Contains(tokenizer.Db2KeywordArray()[i])) {
							words.Add(tokenizer.Db2KeywordArray()[i]);
						}
					}
				} else if(st == Syntaxtype.PostgreSQL) {
					CaretposChangeHandlerState = new LineRenderer(DrawLine5);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureLineWidthAlt);
					placeholderText = "PostgreSQL";
					SQLKind = SqlIs.PostgreSQL;
					for(int i = 0; i < tokenizer.PostgresKeywordArray().Length; i++) {
						if(!words.Contains(tokenizer.PostgresKeywordArray()[i])) {
							words.Add(tokenizer.PostgresKeywordArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.PostgresFunctionArray().Length; i++) {
						if(!words.Contains(tokenizer.PostgresFunctionArray()[i])) {
							words.Add(tokenizer.PostgresFunctionArray()[i]);
						}
					}
				} else if(st == Syntaxtype.OracleSQL) {
					CaretposChangeHandlerState = new LineRenderer(DrawLine4);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureLineWidth);
					placeholderText = "PL/SQL";
					SQLKind = SqlIs.Oracle;
					for(int i = 0; i < tokenizer.OracleKeywordArray().Length; i++) {
						if(!words.Contains(tokenizer.OracleKeywordArray()[i])) {
							words.Add(tokenizer.OracleKeywordArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.OracleFunctionArray().Length; i++) {
						if(!words.Contains(tokenizer.OracleFunctionArray()[i])) {
							words.Add(tokenizer.OracleFunctionArray()[i]);
						}
					}
				} else if(st == Syntaxtype.JavaServerPages) {
					CaretposChangeHandlerState = new LineRenderer(DrawLine6);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureTextWidth);
					placeholderText = "JSP";
				} else if(st == Syntaxtype.ActiveServerPages) {
					CaretposChangeHandlerState = new LineRenderer(DrawTokens);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureTextWidth);
					placeholderText = "ASP";
				} else if(st == Syntaxtype.Delphi) {
					CaretposChangeHandlerState = new LineRenderer(DrawTextLine);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureTextWidth);
					placeholderText = "Delphi";
					// Delphi words are added without a duplicate check. Entries repeated below,
					// such as StrUpper, appear twice in the sorted list.
					for(int i = 0; i < tokenizer.SplitDelphiKeywords().Length; i++) {
						words.Add(tokenizer.SplitDelphiKeywords()[i]);
					}
					words.Add("Self");
					words.Add("Class Var");
					words.Add("strict private");
					words.Add("strict protected");
					words.Add("Exception");
					words.Add("Break");
					words.Add("Exit");
					words.Add("Continue");
					words.Add("{$A}");
					words.Add("{$ALIGN}");
					words.Add("{$APPTYPE GUI}");
					words.Add("{$APPTYPE CONSOLE}");
					words.Add("{$C}");
					words.Add("{$ASSERTIONS}");
					words.Add("{$B}");
					words.Add("{$BOOLEVAL}");
					words.Add("{$LIBPREFIX ''}");
					words.Add("{$LIBSUFFIX ''}");
					words.Add("{$LIBVERSION ''}");
					words.Add("{$D}");
					words.Add("{$DEBUGINFO}");
					words.Add("{$DEFINE}");
					words.Add("{$DENYPACKAGEUNIT}");
					words.Add("{$DESCRIPTION ''}");
					words.Add("{$DESIGNONLY}");
					words.Add("{$ELSE}");
					words.Add("{$ELSEIF}");
					words.Add("{$ENDIF}");
					words.Add("{$E}");
					words.Add("{$EXTENSION}");
					words.Add("{$ObjExportAll}");
					words.Add("{$X}");
					words.Add("{$EXTENDEDSYNTAX}");
					words.Add("{$EXTERNALSYM}");
					words.Add("{$HINTS}");
					words.Add("{$HPPEMIT ''}");
					words.Add("{$IF}");
					words.Add("{$IFDEF}");
					words.Add("{$IFEND}");
					words.Add("{$IFNDEF}");
					words.Add("{$IFOPT}");
					words.Add("{$IMAGEBASE}");
					words.Add("{$IMPLICITBUILD}");
					words.Add("{$G}");
					words.Add("{$IMPORTEDDATA}");
					words.Add("{$I}");
					words.Add("{$INCLUDE}");
					words.Add("{$IOCHECKS}");
					words.Add("{$L}");
					words.Add("{$LINK}");
					words.Add("{$L}");
					words.Add("{$LOCALSYMBOLS}");
					words.Add("{$MESSAGE HINT ''}");
					words.Add("{$MESSAGE WARN ''}");
					words.Add("{$MESSAGE ERROR ''}");
					words.Add("{$MESSAGE FATAL ''}");
					words.Add("{$Z}");
					words.Add("{$MINENUMSIZE}");
					words.Add("{$NODEFINE}");
					words.Add("{$NOINCLUDE}");
					words.Add("{$P}");
					words.Add("{$OPENSTRINGS}");
					words.Add("{$O}");
					words.Add("{$OPTIMIZATION}");
					words.Add("{$Q}");
					words.Add("{$OVERFLOWCHECKS}");
					words.Add("{$U}");
					words.Add("{$SAFEDIVIDE}");
					words.Add("{$R}");
					words.Add("{$RANGECHECKS}");
					words.Add("{$REALCOMPATIBILITY}");
					words.Add("{$R}");
					words.Add("{$RESOURCE}");
					words.Add("{$RUNONLY}");
					words.Add("{$M}");
					words.Add("{$TYPEINFO}");
					words.Add("{$W}");
					words.Add("{$STACKFRAMES}");
					words.Add("{$T}");
					words.Add("{$TYPEDADDRESS}");
					words.Add("{$UNDEF}");
					words.Add("{$UNSAFECODE}");
					words.Add("{$V}");
					words.Add("{$VARSTRINGCHECKS}");
					words.Add("{$WARN}");
					words.Add("{$WARNINGS}");
					words.Add("{$WEAKPACKAGEUNIT}");
					words.Add("{$J}");
					words.Add("{$WRITEABLECONST}");
					words.Add("True");
					words.Add("False");
					words.Add("real(-5.0 x 10^324 .. 1.7 x 10^308)");
					words.Add("Pointer");
					words.Add("PChar");
					words.Add("PWideChar");
					words.Add("PAnsiString");
					words.Add("PByteArray ");
					words.Add("PCurrency");
					words.Add("PDouble");
					words.Add("PExtended");
					words.Add("PSingle");
					words.Add("PInteger");
					words.Add("POleVariant");
					words.Add("Integer(-2147483648..2147483647)");
					words.Add("Longint(-2147483648..2147483647)");
					words.Add("Shortint(-128..127)");
					words.Add("Byte(0..255)");
					words.Add("Word(0..65535)");
					words.Add("Cardinal(0..4294967295)");
					words.Add("Smallint(-32768..32767)");
					words.Add("Int64(-2^63..2^631)");
					words.Add("Longword(0..4294967295)");
					words.Add("WideChar");
					words.Add("AnsiChar");
					words.Add("Char");
					words.Add("Boolean");
					words.Add("ByteBool");
					words.Add("LongBool");
					words.Add("WordBool");
					words.Add("real48(-2.9 x 10^39 .. 1.7 x 10^38)");
					words.Add("Single(-1.5 x 10^45 .. 3.4 x 10^38)");
					words.Add("Double(-5.0 x 10^324 .. 1.7 x 10^308)");
					words.Add("Extended(-3.6 x 10^4951 .. 1.1 x 10^4932)");
					words.Add("Comp(-2^63+1 .. 2^63 1)");
					words.Add("Currency(-922337203685477.5808 .. 922337203685477.5807)");
					words.Add("ShortString");
					words.Add("Variant");
					words.Add("PShortString");
					words.Add("PTextBuf");
					words.Add("PVarRec");
					words.Add("PVariant");
					words.Add("PWideString");
					words.Add("PWordArray");
					words.Add("Append");
					words.Add("AssignFile");
					words.Add("BlockRead");
					words.Add("BlockWrite");
					words.Add("ChDir");
					words.Add("CloseFile");
					words.Add("Eof");
					words.Add("Eoln");
					words.Add("Erase");
					words.Add("FilePos");
					words.Add("FileSize");
					words.Add("Flush");
					words.Add("GetDir");
					words.Add("IOResult");
					words.Add("MkDir");
					words.Add("Read");
					words.Add("Readln");
					words.Add("Rename");
					words.Add("Reset");
					words.Add("Rewrite");
					words.Add("RmDir");
					words.Add("Seek");
					words.Add("SeekEof");
					words.Add("SeekEoln");
					words.Add("SetTextBuf");
					words.Add("Truncate  ");
					words.Add("Writeln");
					words.Add("StrAlloc");
					words.Add("StrBufSize");
					words.Add("StrCat");
					words.Add("StrComp");
					words.Add("StrCopy");
					words.Add("StrDispose");
					words.Add("StrECopy");
					words.Add("StrEnd");
					words.Add("StrFmt");
					words.Add("StrIComp");
					words.Add("StrLCat");
					words.Add("StrLComp");
					words.Add("StrLCopy");
					words.Add("StrLen");
					words.Add("StrLFmt");
					words.Add("StrLIComp");
					words.Add("StrLower");
					words.Add("StrMove");
					words.Add("StrNew");
					words.Add("StrPCopy");
					words.Add("StrPLCopy");
					words.Add("StrPos");
					words.Add("StrRScan");
					words.Add("StrScan");
					words.Add("StrUpper");
					words.Add("Addr");
					words.Add("AllocMem");
					words.Add("ArcTan");
					words.Add("Assert");
					words.Add("Assigned");
					words.Add("Beep");
					words.Add("ByteToCharIndex");
					words.Add("Chr");
					words.Add("Close");
					words.Add("CompareMem");
					words.Add("CompareStr");
					words.Add("CompareText");
					words.Add("Copy");
					words.Add("Cos");
					words.Add("CurrToStr");
					words.Add("Date");
					words.Add("DateTimeToStr");
					words.Add("DateToStr");
					words.Add("Dec");
					words.Add("Dispose");
					words.Add("ExceptAddr");
					words.Add("Exp");
					words.Add("FillChar");
					words.Add("Finalize");
					words.Add("FloatToStr");
					words.Add("FloatToStrF");
					words.Add("FmtLoadStr");
					words.Add("FmtStr");
					words.Add("Format");
					words.Add("FormatDateTime");
					words.Add("FormatFloat");
					words.Add("FreeMem");
					words.Add("GetMem");
					words.Add("Halt");
					words.Add("Hi");
					words.Add("High");
					words.Add("Inc");
					words.Add("Insert");
					words.Add("Int");
					words.Add("IntToStr");
					words.Add("Length");
					words.Add("Lo");
					words.Add("Low");
					words.Add("LowerCase");
					words.Add("MaxIntValue");
					words.Add("MaxValue");
					words.Add("MinIntValue");
					words.Add("MinValue");
					words.Add("New");
					words.Add("Now");
					words.Add("Ord");
					words.Add("Pos");
					words.Add("Pred");
					words.Add("Ptr");
					words.Add("Random");
					words.Add("ReallocMem");
					words.Add("Round");
					words.Add("SetLength");
					words.Add("SetString");
					words.Add("ShowException");
					words.Add("ShowMessage");
					words.Add("ShowMessageFmt");
					words.Add("Sin");
					words.Add("Sqr");
					words.Add("Sqrt");
					words.Add("Str");
					words.Add("StrToCurr");
					words.Add("StrToDate");
					words.Add("StrToDateTime");
					words.Add("StrToFloat");
					words.Add("StrToInt");
					words.Add("StrToTime");
					words.Add("StrUpper");
					words.Add("Succ");
					words.Add("Sum");
					words.Add("Time");
					words.Add("TimeToStr");
					words.Add("Trunc");
					words.Add("UniqueString");
					words.Add("UpCase");
					words.Add("UpperCase");
					words.Add("VarArrayCreate");
					words.Add("VarArrayDimCount");
					words.Add("VarArrayHighBound");
					words.Add("VarArrayLock");
					words.Add("VarArrayLowBound");
					words.Add("VarArrayOf");
					words.Add("VarArrayRedim");
					words.Add("VarArrayRef");
					words.Add("VarArrayUnlock");
					words.Add("VarAsType");
					words.Add("VarCast");
					words.Add("VarClear");
					words.Add("VarCopy");
					words.Add("VarToStr");
					words.Add("VarType");
					// These entries are inserted as they stand and sorted with the rest.
					words.Add("array宣言");
					words.Add("type class宣言");
					words.Add("case宣言");
					words.Add("for宣言");
					words.Add("function宣言");
					words.Add("if宣言");
					words.Add("program宣言");
					words.Add("procedure宣言");
					words.Add("property宣言");
					words.Add("repeat宣言");
					words.Add("try except宣言");
					words.Add("try except finally宣言");
					words.Add("unit宣言");
					words.Add("while宣言");
					words.Add("with宣言");
					words.Add("begin end宣言");
				} else {
					// Any language without its own branch falls back to a plain renderer and an
					// empty label.
					CaretposChangeHandlerState = new LineRenderer(DrawLineWithMarkers);
					BeforeCaretposChangeHandlerState = new LineWidthDelegate(MeasureTextWidth);
					placeholderText = "";
				}
				// The list is sorted once after every branch has added its words. Code that
				// searches or shows the completion list can then rely on ordinal order whatever
				// language was chosen.
				words.Sort();
				// With RefreshEditorOnScroll off, the language label is cleared after the branch
				// has set it, so no branch's label survives.
				if(!RefreshEditorOnScroll) {
					placeholderText = "";
				}
				// The document is re-tokenized only after document.Syntax holds the new language, so
				// the tokens follow the new syntax.
				document.Settoken();
				MainEditor.Invalidate();
				// The caret X is re-measured after the switch because the new width delegate can
				// give a different width for the same text. caretLine is 1-based, hence the minus
				// one; caretColumn must not exceed the line length, or Substring throws.
				caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
				SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
				ShowCaret(MainEditor.Handle);
			}
		}
		/// <summary>
		/// 現在開いているファイル名をセットする
		/// </summary>
		public string FileName {
			get { return filePath; }
			set { filePath = value; }
		}
		/// <summary>
		/// 右下にSizeNWSEカーソルを表示するかどうか
		/// </summary>
		public bool SizeNWSEMark {
			get { return sizeGripVisible; }
			set {
				sizeGripVisible = value;
				// The grip is drawn by the right panel, so only that panel is redrawn.
				RightPanel.Invalidate();
			}
		}
		public string[] Lines {
			get {
				// The lines are read from the document's own store.
				return document.LinesArray();
			}
			set { }
		}
		/// <summary>
		/// 左バー部分の色を得る
		/// </summary>
		public System.Drawing.Color LeftbarColor {
			get {
				return GutterEditor.BackColor;
			}
			set {
				GutterEditor.BackColor = value;
			}
		}
		/// <summary>
		/// 左バーを表示するかどうか
		/// </summary>
		public bool ShowLeftbar {
			get {
				// A zero width counts as hidden; any other width counts as shown.
				if(GutterEditor.Width == 0) {
					return false;
				}
				return true;
			}
			set {
				if(value) {
					// The gutter width is the measured width of a seven-digit number plus a
					// marker. Line numbers wider than seven digits will not fit. The host panel is
					// kept at the same width.
					GutterEditor.Width = MeasureTextWidth("9999999>", 0);
					EditorHostPanel.Width = GutterEditor.Width;
				} else {
					GutterEditor.Width = 0;
					EditorHostPanel.Width = GutterEditor.Width;
				}
				// A width change shifts the text area, so an open completion popup is closed. A
				// stale popup would otherwise sit in the wrong place.
				if(suggestionPanel.Visible) {
					suggestionPanel.Visible = false;
					suggestionIndex = 0;
					IsCompletionVisible = false;
					MainEditor.Focus();
				}
				// Layout runs first and the editor position is synced after it, so the sync uses
				// the new panel sizes.
				LayoutEditor(null, null);
				SyncEditorPosition(null, null);
			}
		}
		/// <summary>
		/// 定規を表示するかどうか
		/// </summary>
		public bool ShowRuler {
			get {
				// A zero height counts as hidden.
				if(LeftEditor.Height == 0) {
					return false;
				}
				return true;
			}
			set {
				if(value) {
					// The ruler is one and a half character heights. For example, a 14-pixel
					// height gives 14 + 7 = 21 pixels.
					LeftEditor.Height = this.document.EmSize.Height + this.document.EmSize.Height / 2;
				} else {
					LeftEditor.Height = 0;
				}
				LayoutEditor(null, null);
				SyncEditorPosition(null, null);
			}
		}
		/// <summary>
		/// マーキング色を設定
		/// </summary>
		public System.Drawing.Color SelectionColor {
			get {
				return SelectionColor3;
			}
			set {
				// The editor is redrawn only when the colour really changes.
				if(SelectionColor3 != value) {
					SelectionColor3 = value;
					MainEditor.Invalidate();
				}
			}
		}
		/// <summary>
		/// 単語リストの表示の認可
		/// </summary>
		public bool WordList {
			get {
				return wordbool;
			}
			set {
				wordbool = value;
			}
		}
		public int ShowWordListTime {
			get { return HideTimer.Interval; }
			set {
				// Values outside 100 to 3000 milliseconds are ignored without an error, and the
				// old interval stays.
				if(value < 100 || value > 3000) { return; }
				HideTimer.Interval = value;
			}
		}
		public bool WordList2 {
			get {
				return wordbool2;
			}
			set {
				wordbool2 = value;
			}
		}
		/// <summary>
		/// Editorの背景色
		/// </summary>
		public override Color BackColor {
			get {
				return MainEditor.BackColor;
			}
			set {
				if(value != MainEditor.BackColor) {
					MainEditor.BackColor = value;
					// The assignment re-enters this setter. MainEditor.BackColor already equals
					// value at that point, so the inner call returns without doing anything.
					this.BackColor = value;
					base.BackColor = value;
					MainEditor.Invalidate();
				}
			}
		}
		/// <summary>
		/// Editorのデフォルトの色を得る
		/// </summary>
		public override Color ForeColor {
			get {
				return guideColor;
			}
			set {
				if(guideColor != value) {
					// The base control and the editor's own guide colour are kept the same. The
					// getter reads the guide colour.
					base.ForeColor = value; guideColor = value;
					MainEditor.Invalidate();
				}
			}
		}
		/// <summary>
		/// Editorの文字のフォントを得る
		/// </summary>
		public Font EditorFont {
			get {
				return editorFont;
			}
			set {
				// The font is applied before the popup is closed. The popup's placement and sizes
				// depend on the old font metrics.
				setEdit(value);
				if(suggestionPanel.Visible) {
					suggestionPanel.Visible = false;
					suggestionIndex = 0;
					IsCompletionVisible = false;
					MainEditor.Focus();
				}
			}
		}
		#endregion
		#region パブリック イベント
		/// <summary>
		/// カーソルの位置が変わったら、発生するイベント
		/// </summary>
		public event CaretposChangeEventHandler CaretPositionChanged {
			// The public events only forward to private delegates. Subscribers are kept in those
			// fields, and the control raises them from there.
			add { caretPositionChanged += value; }
			remove { caretPositionChanged -= value; }
		}
		/// <summary>
		/// ファイルを読み込んだら発生する
		/// </summary>
		public event ReadFileEventHandler ReadFile {
			add { ReadFile2 += value; }
			remove { ReadFile2 -= value; }
		}
		/// <summary>
		/// ファイルを読み込む前に発生する
		/// </summary>
		public event BeforeReadFileEventHandler BeforeReadFile {
			add { BeforeReadFile2 += value; }
			remove { BeforeReadFile2 -= value; }
		}
		/// <summary>
		/// ファイルを読み込んだ後に発生する
		/// </summary>
		public event AfterReadFileEventHandler AfterReadFile {
			add { AfterReadFile2 += value; }
			remove { AfterReadFile2 -= value; }
		}
		/// <summary>
		/// ファイルを書き込んだら発生する
		/// </summary>
		public event WriteFileEventHandler WriteFile {
			add { WriteFile2 += value; }
			remove { WriteFile2 -= value; }
		}
		/// <summary>
		/// ファイルを書き込む前に発生する 
		/// </summary>
		public event BeforeWriteFileEventHandler BeforeWriteFile {
			add { BeforeWriteFile2 += value; }
			remove { BeforeWriteFile2 -= value; }
		}
		/// <summary>
		/// ファイルを書き込んだ後に発生する 
		/// </summary>
		public event AfterWriteFileEventHandler AfterWriteFile {
			add { AfterWriteFile2 += value; }
			remove { AfterWriteFile2 -= value; }
		}
		/// <summary>
		/// KeyDownイベントが発生したら呼び出される。KeyDownEventHandlerは直接使えない。
		/// </summary>
		public event EditorKeyDownEventHandler EditorKeyDown {
			// Key events are passed on through these editor-specific events, not the inherited key
			// events.
			add { EditorKeyDown2 += value; }
			remove { EditorKeyDown2 -= value; }
		}
		/// <summary>
		/// KeyUpイベントが発生したら呼び出される。KeyUpEventHandlerは直接使えない。
		/// </summary>
		public event EditorKeyUpEventHandler EditorKeyUp {
			add { EditorKeyUp2 += value; }
			remove { EditorKeyUp2 -= value; }
		}
		/// <summary>
		/// KeyPressイベントが発生したら呼び出される。KeyPressEventHandlerは直接使えない。
		/// </summary>
		public event EditorKeyPressEventHandler EditorKeyPress {
			add { EditorKeyPress2 += value; }
			remove { EditorKeyPress2 -= value; }
		}
		/// <summary>
		/// ファイルをドロップした前に発生するイベント
		/// </summary>
		public event BeforeFileDropedEventHandler BeforeFileDroped {
			add { BeforeFileDroped2 += value; }
			remove { BeforeFileDroped2 -= value; }
		}
		/// <summary>
		/// ファイルをドロップした後に発生するイベント
		/// </summary>
		public event AfterFileDropedEventHandler AfterFileDroped {
			add { AfterFileDroped2 += value; }
			remove { AfterFileDroped2 -= value; }
		}
		#endregion
	}
}
