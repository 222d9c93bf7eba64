/*
 * Exposes the editor control's public settings and events. Setting the language reinitializes the
 * tokenizer and swaps in that language's line-drawing and width-measuring delegates. It also
 * rebuilds and sorts the completion word list, re-tokenizes the document and moves the caret to
 * match the new text widths. The remaining properties mostly forward to child controls (the main
 * editor, the gutter, the ruler panel and the hide timer) or to backing fields. The events pass
 * subscriptions through to private delegate fields. Changing the language, gutter visibility or
 * font closes an open suggestion panel and gives focus back to MainEditor.
 */
#pragma warning disable 105
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Dalvalor.LorlaTra {
	public sealed partial class LorlaTra : System.Windows.Forms.UserControl, ICloneable {
		#region 外部宣言
		/// <summary>
		/// Has the EventHandler signature and an empty body, so attaching it to an event does
		/// nothing when the event fires.
		/// </summary>
		private void LorlaTra_PROXY(object o, EventArgs e) {
		}
		#endregion
		#region パブリック メソッド
		/// <summary>
		/// Getter returns the stored syntaxType. The setter's order matters: the tokenizer and
		/// document get the new language first, then the delegates and word list are built, then
		/// the document is re-tokenized, and the caret is re-measured last.
		/// </summary>
		public Syntaxtype Syntax {
			get { return syntaxType; }
			set {
				// Assigning the current language returns at once, so the word list, tokens and
				// caret are left untouched.
				if(syntaxType == value) { return; }
				syntaxType = value;
				// The tokenizer is set up before any branch below reads its keyword arrays, so the
				// arrays come from the new language.
				tokenizer.InitializeLanguage(syntaxType);
				suggestionItems.Clear();
				// The document keeps its own copy of the language; RecordCommentOpeners below tokenizes with
				// it.
				document.Syntax = value;
				// An open suggestion panel is hidden and its index reset to 0 before the list is
				// rebuilt, so it never shows or points into the old list.
				if(suggestionPanel.Visible) {
					suggestionPanel.Visible = false;
					suggestionIndex = 0;
					IsCompletionVisible = false;
					MainEditor.Focus();
				}
				suggestionItems.Clear();
				// Every branch assigns lineDrawer, lineWidthMeasurer and placeholderText. Only
				// some branches also fill suggestionItems. JavaScript, HTML, XML, Python, JSP, ASP
				// and the final else leave the list empty after the clear above.
				if(syntaxType == Syntaxtype.Java) {
					lineDrawer = new LineRenderer(DrawJavaLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureJavaWidth);
					placeholderText = "Java";
					suggestionItems.AddRange(tokenizer.JavaKeywordArray());
				} else if(syntaxType == Syntaxtype.Cobol) {
					lineDrawer = new LineRenderer(DrawCobolLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureCobolWidth);
					placeholderText = "COBOL";
					// The Contains check skips words already in the list, so a word found in both
					// COBOL arrays is added once. The accessor is called again on each loop test
					// and each element read.
					for(int i = 0; i < tokenizer.CobolSpecialNameArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.CobolSpecialNameArray()[i])) {
							suggestionItems.Add(tokenizer.CobolSpecialNameArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.CobolReservedArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.CobolReservedArray()[i])) {
							suggestionItems.Add(tokenizer.CobolReservedArray()[i]);
						}
					}
				} else if(syntaxType == Syntaxtype.C) {
					lineDrawer = new LineRenderer(DrawCLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureCWidth);
					placeholderText = "C";
					// The same dedupe runs across the keyword, preprocessor and library arrays, so
					// each word appears once no matter how many of the three arrays contain it.
					for(int i = 0; i < tokenizer.CKeywordArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.CKeywordArray()[i])) {
							suggestionItems.Add(tokenizer.CKeywordArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.CPreprocessorArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.CPreprocessorArray()[i])) {
							suggestionItems.Add(tokenizer.CPreprocessorArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.CLibraryArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.CLibraryArray()[i])) {
							suggestionItems.Add(tokenizer.CLibraryArray()[i]);
						}
					}
				} else if(syntaxType == Syntaxtype.JavaScript) {
					lineDrawer = new LineRenderer(DrawJavaScriptLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureJavaScriptWidth);
					placeholderText = "JavaScript";
				} else if(syntaxType == Syntaxtype.CPlus) {
					lineDrawer = new LineRenderer(DrawCppLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureCppWidth);
					placeholderText = "C++";
					// The C++ keyword, Microsoft-specific keyword and preprocessor arrays are
					// merged with the same Contains check, keeping the first copy of any shared
					// word.
					for(int i = 0; i < tokenizer.CppKeywords().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.CppKeywords()[i])) {
							suggestionItems.Add(tokenizer.CppKeywords()[i]);
						}
					}
					for(int i = 0; i < tokenizer.CppMsKeywordArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.CppMsKeywordArray()[i])) {
							suggestionItems.Add(tokenizer.CppMsKeywordArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.CppPreprocessorArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.CppPreprocessorArray()[i])) {
							suggestionItems.Add(tokenizer.CppPreprocessorArray()[i]);
						}
					}
				} else if(syntaxType == Syntaxtype.HTML) {
					lineDrawer = new LineRenderer(DrawHtmlLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureHtmlWidth);
					placeholderText = "HTML";
				} else if(syntaxType == Syntaxtype.XML) {
					lineDrawer = new LineRenderer(DrawXmlLine);
					// XML uses the generic MeasureTextWidth instead of a language-specific
					// measurer. JSP, ASP, Delphi and the fallback branch do the same.
					lineWidthMeasurer = new LineWidthDelegate(MeasureTextWidth);
					placeholderText = "XML";
				} else if(syntaxType == Syntaxtype.VisualBasic) {
					lineDrawer = new LineRenderer(DrawVbLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureVbWidth);
					placeholderText = "Visual Basic";
					// AddRange copies the whole array with no Contains check, so any repeated word
					// in it stays repeated in the list.
					suggestionItems.AddRange(tokenizer.VbKeywordArray());
				} else if(syntaxType == Syntaxtype.VBScript) {
					lineDrawer = new LineRenderer(DrawVbScriptLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureVbScriptWidth);
					placeholderText = "VBScript";
					// The keyword and function arrays are appended one after the other without a
					// dedupe, so a word present in both shows up twice.
					suggestionItems.AddRange(tokenizer.VbScriptKeywordArray());
					suggestionItems.AddRange(tokenizer.VbScriptFunctionArray());
				} else if(syntaxType == Syntaxtype.Perl) {
					lineDrawer = new LineRenderer(DrawPerlLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasurePerlWidth);
					placeholderText = "Perl";
					suggestionItems.AddRange(tokenizer.PerlKeywordArray());
					suggestionItems.AddRange(tokenizer.PerlFunctionArray());
				} else if(syntaxType == Syntaxtype.Python) {
					lineDrawer = new LineRenderer(DrawPythonLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasurePythonWidth);
					placeholderText = "Python";
				} else if(syntaxType == Syntaxtype.Ruby) {
					lineDrawer = new LineRenderer(DrawRubyLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureRubyWidth);
					placeholderText = "Ruby";
					suggestionItems.AddRange(tokenizer.RubyKeywordArray());
					suggestionItems.AddRange(tokenizer.RubyBuiltinArray());
				} else if(syntaxType == Syntaxtype.Bat) {
					lineDrawer = new LineRenderer(DrawBatLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureBatWidth);
					placeholderText = "BAT";
					suggestionItems.AddRange(tokenizer.BatchCommandArray());
				} else if(syntaxType == Syntaxtype.CSharp) {
					lineDrawer = new LineRenderer(DrawCSharpLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureCSharpWidth);
					placeholderText = "C#";
					suggestionItems.AddRange(tokenizer.CSharpKeywordArray());
				} else if(syntaxType == Syntaxtype.SQLServerSQL) {
					lineDrawer = new LineRenderer(DrawSqlServerLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureSqlServerWidth);
					placeholderText = "Transact-SQL";
					// sqlDialect is set only by the four SQL branches. Other languages leave it as it
					// was.
					sqlDialect = SqlIs.SqlServer;
					// The three SQL Server arrays are added with no Contains check, unlike the
					// other SQL branches, so a word shared between functions, operators and
					// keywords stays duplicated.
					for(int i = 0; i < tokenizer.SqlServerFunctionArray().Length; i++) {
						suggestionItems.Add(tokenizer.SqlServerFunctionArray()[i]);
					}
					for(int i = 0; i < tokenizer.SqlServerOperatorArray().Length; i++) {
						suggestionItems.Add(tokenizer.SqlServerOperatorArray()[i]);
					}
					for(int i = 0; i < tokenizer.SqlServerKeywordArray().Length; i++) {
						suggestionItems.Add(tokenizer.SqlServerKeywordArray()[i]);
					}
				} else if(syntaxType == Syntaxtype.DB2) {
					lineDrawer = new LineRenderer(DrawDb2Line);
					lineWidthMeasurer = new LineWidthDelegate(MeasureDb2Width);
					placeholderText = "DB2";
					sqlDialect = SqlIs.DB2;
					// The reserved-word array is added first and the keyword array second; the
					// Contains check drops keywords already added as reserved words.
					for(int i = 0; i < tokenizer.Db2ReservedArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.Db2ReservedArray()[i])) {
							suggestionItems.Add(tokenizer.Db2ReservedArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.Db2KeywordArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.Db2KeywordArray()[i])) {
							suggestionItems.Add(tokenizer.Db2KeywordArray()[i]);
						}
					}
				} else if(syntaxType == Syntaxtype.PostgreSQL) {
					lineDrawer = new LineRenderer(DrawPostgresLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasurePostgresWidth);
					placeholderText = "PostgreSQL";
					sqlDialect = SqlIs.PostgreSQL;
					// The Contains check drops any PostgreSQL function name that was already added
					// as a keyword.
					for(int i = 0; i < tokenizer.PostgresKeywordArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.PostgresKeywordArray()[i])) {
							suggestionItems.Add(tokenizer.PostgresKeywordArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.PostgresFunctionArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.PostgresFunctionArray()[i])) {
							suggestionItems.Add(tokenizer.PostgresFunctionArray()[i]);
						}
					}
				} else if(syntaxType == Syntaxtype.OracleSQL) {
					lineDrawer = new LineRenderer(DrawOracleLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureOracleWidth);
					placeholderText = "PL/SQL";
					sqlDialect = SqlIs.Oracle;
					// The Contains check drops any Oracle function name that was already added as
					// a keyword.
					for(int i = 0; i < tokenizer.OracleKeywordArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.OracleKeywordArray()[i])) {
							suggestionItems.Add(tokenizer.OracleKeywordArray()[i]);
						}
					}
					for(int i = 0; i < tokenizer.OracleFunctionArray().Length; i++) {
						if(!suggestionItems.Contains(tokenizer.OracleFunctionArray()[i])) {
							suggestionItems.Add(tokenizer.OracleFunctionArray()[i]);
						}
					}
				} else if(syntaxType == Syntaxtype.JavaServerPages) {
					lineDrawer = new LineRenderer(DrawJspLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureTextWidth);
					placeholderText = "JSP";
				} else if(syntaxType == Syntaxtype.ActiveServerPages) {
					lineDrawer = new LineRenderer(DrawAspLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureTextWidth);
					placeholderText = "ASP";
				} else if(syntaxType == Syntaxtype.Delphi) {
					lineDrawer = new LineRenderer(DrawDelphiLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureTextWidth);
					placeholderText = "Delphi";
					// SplitDelphiKeywords is called on each loop test and each element read. The
					// keyword results and the literal entries after them are all added with no
					// Contains check.
					for(int i = 0; i < tokenizer.SplitDelphiKeywords().Length; i++) {
						suggestionItems.Add(tokenizer.SplitDelphiKeywords()[i]);
					}
					// The literals are shown in the list exactly as written, including spacing and
					// the text in parentheses. Repeated literals such as "{$L}", "{$R}" and
					// "StrUpper" therefore appear twice after sorting.
					suggestionItems.Add("Self");
					suggestionItems.Add("Class Var");
					suggestionItems.Add("strict private");
					suggestionItems.Add("strict protected");
					suggestionItems.Add("Exception");
					suggestionItems.Add("Break");
					suggestionItems.Add("Exit");
					suggestionItems.Add("Continue");
					suggestionItems.Add("{$A}");
					suggestionItems.Add("{$ALIGN}");
					suggestionItems.Add("{$APPTYPE GUI}");
					suggestionItems.Add("{$APPTYPE CONSOLE}");
					suggestionItems.Add("{$C}");
					suggestionItems.Add("{$ASSERTIONS}");
					suggestionItems.Add("{$B}");
					suggestionItems.Add("{$BOOLEVAL}");
					suggestionItems.Add("{$LIBPREFIX ''}");
					suggestionItems.Add("{$LIBSUFFIX ''}");
					suggestionItems.Add("{$LIBVERSION ''}");
					suggestionItems.Add("{$D}");
					suggestionItems.Add("{$DEBUGINFO}");
					suggestionItems.Add("{$DEFINE}");
					suggestionItems.Add("{$DENYPACKAGEUNIT}");
					suggestionItems.Add("{$DESCRIPTION ''}");
					suggestionItems.Add("{$DESIGNONLY}");
					suggestionItems.Add("{$ELSE}");
					suggestionItems.Add("{$ELSEIF}");
					suggestionItems.Add("{$ENDIF}");
					suggestionItems.Add("{$E}");
					suggestionItems.Add("{$EXTENSION}");
					suggestionItems.Add("{$ObjExportAll}");
					suggestionItems.Add("{$X}");
					suggestionItems.Add("{$EXTENDEDSYNTAX}");
					suggestionItems.Add("{$EXTERNALSYM}");
					suggestionItems.Add("{$HINTS}");
					suggestionItems.Add("{$HPPEMIT ''}");
					suggestionItems.Add("{$IF}");
					suggestionItems.Add("{$IFDEF}");
					suggestionItems.Add("{$IFEND}");
					suggestionItems.Add("{$IFNDEF}");
					suggestionItems.Add("{$IFOPT}");
					suggestionItems.Add("{$IMAGEBASE}");
					suggestionItems.Add("{$IMPLICITBUILD}");
					suggestionItems.Add("{$G}");
					suggestionItems.Add("{$IMPORTEDDATA}");
					suggestionItems.Add("{$I}");
					suggestionItems.Add("{$INCLUDE}");
					suggestionItems.Add("{$IOCHECKS}");
					suggestionItems.Add("{$L}");
					suggestionItems.Add("{$LINK}");
					suggestionItems.Add("{$L}");
					suggestionItems.Add("{$LOCALSYMBOLS}");
					suggestionItems.Add("{$MESSAGE HINT ''}");
					suggestionItems.Add("{$MESSAGE WARN ''}");
					suggestionItems.Add("{$MESSAGE ERROR ''}");
					suggestionItems.Add("{$MESSAGE FATAL ''}");
					suggestionItems.Add("{$Z}");
					suggestionItems.Add("{$MINENUMSIZE}");
					suggestionItems.Add("{$NODEFINE}");
					suggestionItems.Add("{$NOINCLUDE}");
					suggestionItems.Add("{$P}");
					suggestionItems.Add("{$OPENSTRINGS}");
					suggestionItems.Add("{$O}");
					suggestionItems.Add("{$OPTIMIZATION}");
					suggestionItems.Add("{$Q}");
					suggestionItems.Add("{$OVERFLOWCHECKS}");
					suggestionItems.Add("{$U}");
					suggestionItems.Add("{$SAFEDIVIDE}");
					suggestionItems.Add("{$R}");
					suggestionItems.Add("{$RANGECHECKS}");
					suggestionItems.Add("{$REALCOMPATIBILITY}");
					suggestionItems.Add("{$R}");
					suggestionItems.Add("{$RESOURCE}");
					suggestionItems.Add("{$RUNONLY}");
					suggestionItems.Add("{$M}");
					suggestionItems.Add("{$TYPEINFO}");
					suggestionItems.Add("{$W}");
					suggestionItems.Add("{$STACKFRAMES}");
					suggestionItems.Add("{$T}");
					suggestionItems.Add("{$TYPEDADDRESS}");
					suggestionItems.Add("{$UNDEF}");
					suggestionItems.Add("{$UNSAFECODE}");
					suggestionItems.Add("{$V}");
					suggestionItems.Add("{$VARSTRINGCHECKS}");
					suggestionItems.Add("{$WARN}");
					suggestionItems.Add("{$WARNINGS}");
					suggestionItems.Add("{$WEAKPACKAGEUNIT}");
					suggestionItems.Add("{$J}");
					suggestionItems.Add("{$WRITEABLECONST}");
					suggestionItems.Add("True");
					suggestionItems.Add("False");
					suggestionItems.Add("real(-5.0 x 10^324 .. 1.7 x 10^308)");
					suggestionItems.Add("Pointer");
					suggestionItems.Add("PChar");
					suggestionItems.Add("PWideChar");
					suggestionItems.Add("PAnsiString");
					suggestionItems.Add("PByteArray ");
					suggestionItems.Add("PCurrency");
					suggestionItems.Add("PDouble");
					suggestionItems.Add("PExtended");
					suggestionItems.Add("PSingle");
					suggestionItems.Add("PInteger");
					suggestionItems.Add("POleVariant");
					suggestionItems.Add("Integer(-2147483648..2147483647)");
					suggestionItems.Add("Longint(-2147483648..2147483647)");
					suggestionItems.Add("Shortint(-128..127)");
					suggestionItems.Add("Byte(0..255)");
					suggestionItems.Add("Word(0..65535)");
					suggestionItems.Add("Cardinal(0..4294967295)");
					suggestionItems.Add("Smallint(-32768..32767)");
					suggestionItems.Add("Int64(-2^63..2^631)");
					suggestionItems.Add("Longword(0..4294967295)");
					suggestionItems.Add("WideChar");
					suggestionItems.Add("AnsiChar");
					suggestionItems.Add("Char");
					suggestionItems.Add("Boolean");
					suggestionItems.Add("ByteBool");
					suggestionItems.Add("LongBool");
					suggestionItems.Add("WordBool");
					suggestionItems.Add("real48(-2.9 x 10^39 .. 1.7 x 10^38)");
					suggestionItems.Add("Single(-1.5 x 10^45 .. 3.4 x 10^38)");
					suggestionItems.Add("Double(-5.0 x 10^324 .. 1.7 x 10^308)");
					suggestionItems.Add("Extended(-3.6 x 10^4951 .. 1.1 x 10^4932)");
					suggestionItems.Add("Comp(-2^63+1 .. 2^63 1)");
					suggestionItems.Add("Currency(-922337203685477.5808 .. 922337203685477.5807)");
					suggestionItems.Add("ShortString");
					suggestionItems.Add("Variant");
					suggestionItems.Add("PShortString");
					suggestionItems.Add("PTextBuf");
					suggestionItems.Add("PVarRec");
					suggestionItems.Add("PVariant");
					suggestionItems.Add("PWideString");
					suggestionItems.Add("PWordArray");
					suggestionItems.Add("Append");
					suggestionItems.Add("AssignFile");
					suggestionItems.Add("BlockRead");
					suggestionItems.Add("BlockWrite");
					suggestionItems.Add("ChDir");
					suggestionItems.Add("CloseFile");
					suggestionItems.Add("Eof");
					suggestionItems.Add("Eoln");
					suggestionItems.Add("Erase");
					suggestionItems.Add("FilePos");
					suggestionItems.Add("FileSize");
					suggestionItems.Add("Flush");
					suggestionItems.Add("GetDir");
					suggestionItems.Add("IOResult");
					suggestionItems.Add("MkDir");
					suggestionItems.Add("Read");
					suggestionItems.Add("Readln");
					suggestionItems.Add("Rename");
					suggestionItems.Add("Reset");
					suggestionItems.Add("Rewrite");
					suggestionItems.Add("RmDir");
					suggestionItems.Add("Seek");
					suggestionItems.Add("SeekEof");
					suggestionItems.Add("SeekEoln");
					suggestionItems.Add("SetTextBuf");
					suggestionItems.Add("Truncate  ");
					suggestionItems.Add("Writeln");
					suggestionItems.Add("StrAlloc");
					suggestionItems.Add("StrBufSize");
					suggestionItems.Add("StrCat");
					suggestionItems.Add("StrComp");
					suggestionItems.Add("StrCopy");
					suggestionItems.Add("StrDispose");
					suggestionItems.Add("StrECopy");
					suggestionItems.Add("StrEnd");
					suggestionItems.Add("StrFmt");
					suggestionItems.Add("StrIComp");
					suggestionItems.Add("StrLCat");
					suggestionItems.Add("StrLComp");
					suggestionItems.Add("StrLCopy");
					suggestionItems.Add("StrLen");
					suggestionItems.Add("StrLFmt");
					suggestionItems.Add("StrLIComp");
					suggestionItems.Add("StrLower");
					suggestionItems.Add("StrMove");
					suggestionItems.Add("StrNew");
					suggestionItems.Add("StrPCopy");
					suggestionItems.Add("StrPLCopy");
					suggestionItems.Add("StrPos");
					suggestionItems.Add("StrRScan");
					suggestionItems.Add("StrScan");
					suggestionItems.Add("StrUpper");
					suggestionItems.Add("Addr");
					suggestionItems.Add("AllocMem");
					suggestionItems.Add("ArcTan");
					suggestionItems.Add("Assert");
					suggestionItems.Add("Assigned");
					suggestionItems.Add("Beep");
					suggestionItems.Add("ByteToCharIndex");
					suggestionItems.Add("Chr");
					suggestionItems.Add("Close");
					suggestionItems.Add("CompareMem");
					suggestionItems.Add("CompareStr");
					suggestionItems.Add("CompareText");
					suggestionItems.Add("Copy");
					suggestionItems.Add("Cos");
					suggestionItems.Add("CurrToStr");
					suggestionItems.Add("Date");
					suggestionItems.Add("DateTimeToStr");
					suggestionItems.Add("DateToStr");
					suggestionItems.Add("Dec");
					suggestionItems.Add("Dispose");
					suggestionItems.Add("ExceptAddr");
					suggestionItems.Add("Exp");
					suggestionItems.Add("FillChar");
					suggestionItems.Add("Finalize");
					suggestionItems.Add("FloatToStr");
					suggestionItems.Add("FloatToStrF");
					suggestionItems.Add("FmtLoadStr");
					suggestionItems.Add("FmtStr");
					suggestionItems.Add("Format");
					suggestionItems.Add("FormatDateTime");
					suggestionItems.Add("FormatFloat");
					suggestionItems.Add("FreeMem");
					suggestionItems.Add("GetMem");
					suggestionItems.Add("Halt");
					suggestionItems.Add("Hi");
					suggestionItems.Add("High");
					suggestionItems.Add("Inc");
					suggestionItems.Add("Insert");
					suggestionItems.Add("Int");
					suggestionItems.Add("IntToStr");
					suggestionItems.Add("Length");
					suggestionItems.Add("Lo");
					suggestionItems.Add("Low");
					suggestionItems.Add("LowerCase");
					suggestionItems.Add("MaxIntValue");
					suggestionItems.Add("MaxValue");
					suggestionItems.Add("MinIntValue");
					suggestionItems.Add("MinValue");
					suggestionItems.Add("New");
					suggestionItems.Add("Now");
					suggestionItems.Add("Ord");
					suggestionItems.Add("Pos");
					suggestionItems.Add("Pred");
					suggestionItems.Add("Ptr");
					suggestionItems.Add("Random");
					suggestionItems.Add("ReallocMem");
					suggestionItems.Add("Round");
					suggestionItems.Add("SetLength");
					suggestionItems.Add("SetString");
					suggestionItems.Add("ShowException");
					suggestionItems.Add("ShowMessage");
					suggestionItems.Add("ShowMessageFmt");
					suggestionItems.Add("Sin");
					suggestionItems.Add("Sqr");
					suggestionItems.Add("Sqrt");
					suggestionItems.Add("Str");
					suggestionItems.Add("StrToCurr");
					suggestionItems.Add("StrToDate");
					suggestionItems.Add("StrToDateTime");
					suggestionItems.Add("StrToFloat");
					suggestionItems.Add("StrToInt");
					suggestionItems.Add("StrToTime");
					suggestionItems.Add("StrUpper");
					suggestionItems.Add("Succ");
					suggestionItems.Add("Sum");
					suggestionItems.Add("Time");
					suggestionItems.Add("TimeToStr");
					suggestionItems.Add("Trunc");
					suggestionItems.Add("UniqueString");
					suggestionItems.Add("UpCase");
					suggestionItems.Add("UpperCase");
					suggestionItems.Add("VarArrayCreate");
					suggestionItems.Add("VarArrayDimCount");
					suggestionItems.Add("VarArrayHighBound");
					suggestionItems.Add("VarArrayLock");
					suggestionItems.Add("VarArrayLowBound");
					suggestionItems.Add("VarArrayOf");
					suggestionItems.Add("VarArrayRedim");
					suggestionItems.Add("VarArrayRef");
					suggestionItems.Add("VarArrayUnlock");
					suggestionItems.Add("VarAsType");
					suggestionItems.Add("VarCast");
					suggestionItems.Add("VarClear");
					suggestionItems.Add("VarCopy");
					suggestionItems.Add("VarToStr");
					suggestionItems.Add("VarType");
					// Entries ending in 宣言 are plain strings like the rest. The list does nothing
					// special with them.
					suggestionItems.Add("array宣言");
					suggestionItems.Add("type class宣言");
					suggestionItems.Add("case宣言");
					suggestionItems.Add("for宣言");
					suggestionItems.Add("function宣言");
					suggestionItems.Add("if宣言");
					suggestionItems.Add("program宣言");
					suggestionItems.Add("procedure宣言");
					suggestionItems.Add("property宣言");
					suggestionItems.Add("repeat宣言");
					suggestionItems.Add("try except宣言");
					suggestionItems.Add("try except finally宣言");
					suggestionItems.Add("unit宣言");
					suggestionItems.Add("while宣言");
					suggestionItems.Add("with宣言");
					suggestionItems.Add("begin end宣言");
				} else {
					// Any Syntaxtype value not matched above falls back to plain line drawing, the
					// generic width measurer and an empty placeholder. The word list stays empty.
					lineDrawer = new LineRenderer(DrawPlainLine);
					lineWidthMeasurer = new LineWidthDelegate(MeasureTextWidth);
					placeholderText = "";
				}
				// One sort after every branch merges words from different arrays into a single
				// ordered list, using the list's default comparer.
				suggestionItems.Sort();
				// When RefreshEditorOnScroll is false, the placeholder chosen by the branch is
				// discarded for every language.
				if(!RefreshEditorOnScroll) {
					placeholderText = "";
				}
				// The document is re-tokenized only after document.Syntax holds the new language, so
				// the tokens follow the new syntax.
				document.RecordCommentOpeners();
				MainEditor.Invalidate();
				// Only the X position is recomputed, by measuring the text before the caret with
				// the new measurer. caretLine is 1-based (hence caretLine - 1) and caretColumn
				// counts characters. Example: on the line "int x" with caretColumn 3, the width of
				// "int" is measured. Substring throws if caretColumn is larger than the line
				// length.
				caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
				// The caret's Y keeps its current value plus caretYOffset. SetCaretPos and
				// ShowCaret then place and show the system caret on MainEditor's window handle.
				SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);
				ShowCaret(MainEditor.Handle);
			}
		}
		/// <summary>
		/// 現在開いているファイル名をセットする
		/// </summary>
		public string FileName {
			// Only stores the path string; nothing is opened, read or checked here.
			get { return filePath; }
			set { filePath = value; }
		}
		/// <summary>
		/// 右下にSizeNWSEカーソルを表示するかどうか
		/// </summary>
		public bool SizeNWSEMark {
			get { return sizeGripVisible; }
			// The setter repaints RightPanel on every assignment, even when the value does not
			// change, so the grip mark is drawn or removed right away.
			set {
				sizeGripVisible = value;
				RightPanel.Invalidate();
			}
		}
		public string[] Lines {
			get {
				// Returns the text as produced by document.LinesArray().
				return document.LinesArray();
			}
			set { }
		}
		/// <summary>
		/// 左バー部分の色を得る
		/// </summary>
		public System.Drawing.Color LeftbarColor {
			get {
				// Reads and writes GutterEditor's BackColor directly and keeps no separate field.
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
			// Visibility is not stored anywhere; it is read from GutterEditor's width, and any
			// width other than 0 counts as shown.
			get {
				if(GutterEditor.Width == 0) {
					return false;
				}
				return true;
			}
			set {
				if(value) {
					// The gutter width is the measured width of the sample "9999999>", which is
					// seven digit glyphs plus '>'. EditorHostPanel is given the same width in both
					// branches so the two stay in step.
					GutterEditor.Width = MeasureTextWidth("9999999>", 0);
					EditorHostPanel.Width = GutterEditor.Width;
				} else {
					GutterEditor.Width = 0;
					EditorHostPanel.Width = GutterEditor.Width;
				}
				if(suggestionPanel.Visible) {
					suggestionPanel.Visible = false;
					suggestionIndex = 0;
					IsCompletionVisible = false;
					MainEditor.Focus();
				}
				// LayoutEditor and SyncEditorPosition are called with null sender and args so
				// layout and scroll position are redone for the new gutter width.
				LayoutEditor(null, null);
				SyncEditorPosition(null, null);
			}
		}
		/// <summary>
		/// 定規を表示するかどうか
		/// </summary>
		public bool ShowRuler {
			get {
				// As with the gutter, ruler visibility is read from LeftEditor's height, where 0
				// means hidden.
				if(LeftEditor.Height == 0) {
					return false;
				}
				return true;
			}
			set {
				if(value) {
					// The height is 1.5 times the document's em height using integer division. For
					// example, an em height of 13 gives 13 + 6 = 19.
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
			// Backed by SelectionColor3. The editor is repainted only when the color actually
			// changes.
			get {
				return SelectionColor3;
			}
			set {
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
				// Only stores the flag; nothing is repainted or closed when it changes.
				return wordListEnabled;
			}
			set {
				wordListEnabled = value;
			}
		}
		public int ShowWordListTime {
			// Maps to HideTimer.Interval in milliseconds. Values outside 100 to 3000 are ignored
			// with no error: 50 leaves the interval unchanged, while 3000 is accepted.
			get { return HideTimer.Interval; }
			set {
				if(value < 100 || value > 3000) { return; }
				HideTimer.Interval = value;
			}
		}
		public bool WordList2 {
			get {
				// Stores memberListEnabled only; nothing else changes when it is set.
				return memberListEnabled;
			}
			set {
				memberListEnabled = value;
			}
		}
		/// <summary>
		/// Editorの背景色
		/// </summary>
		public override Color BackColor {
			// The getter reports MainEditor's color, not the base control's. In the setter, the
			// this.BackColor assignment re-enters this setter. Because MainEditor.BackColor
			// already equals value by then, the inner call skips its body, which stops the
			// recursion. base.BackColor then sets the UserControl's own color.
			get {
				return MainEditor.BackColor;
			}
			set {
				if(value != MainEditor.BackColor) {
					MainEditor.BackColor = value;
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
			// The getter returns guideColor, not base.ForeColor. The setter keeps the two equal
			// and repaints only when the value changes.
			get {
				return guideColor;
			}
			set {
				if(guideColor != value) {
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
				// Getting returns editorFont. Setting hands the font to setEdit first, then closes
				// any open suggestion panel so it is not left sized or placed for the old font.
				return editorFont;
			}
			set {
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
			// Handlers are stored in the caretPositionChanged delegate field. Each event below
			// follows the same pattern with its own private field.
			add { caretPositionChanged += value; }
			remove { caretPositionChanged -= value; }
		}
		/// <summary>
		/// ファイルを読み込んだら発生する
		/// </summary>
		public event ReadFileEventHandler ReadFile {
			// Subscriptions are kept in ReadFile2. The file events that follow use the matching
			// fields ending in 2.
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
			// Key handlers go to EditorKeyDown2 rather than to the UserControl's own KeyDown
			// event.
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
			// Drop-event subscriptions are stored in BeforeFileDroped2 and, below, in
			// AfterFileDroped2.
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
