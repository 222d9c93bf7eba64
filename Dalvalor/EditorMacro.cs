/*
 * Gives macros a static API over the host editor window, and loads and runs macro assemblies.
 * RunMacro builds an argument array from a file path and a space-separated string. It loads the
 * assembly at that path, creates its type named Macro, calls that type's Init with the host form
 * and the arguments, then calls Main and returns its result. Init stores the form into each nested
 * helper class, clears the shared error list and keeps the arguments for Parameter, so Init must
 * run before any helper member is used. The helpers cast the stored form to frmFirstEditor and
 * either work on its EditorComp directly or click its menu items by index; the enums at the end
 * are the names macros use, which the helpers translate to and from the editor's own LorlaTra
 * values.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
namespace Dalvalor{
/// <summary>
/// Main is virtual and returns null here, so a derived class supplies the actual result.
/// </summary>
public class EditorMacro:IMacro
{
	/// <summary>
	/// Static, so every instance and nested class shares one list: InsertLine, GetLine and
	/// DeleteLine append "Name-message" strings when the editor call throws, and Init clears it, so
	/// it holds only errors raised since the latest Init.
	/// </summary>
	public static ArrayList error=new ArrayList();
	/// <summary>
	/// Cached caret shape that Caret.CaretShape returns; it starts as Normal and is never read back
	/// from the editor, so it reflects only what macros have set through that property.
	/// </summary>
	static CaretShapes m_car=CaretShapes.Normal;
	/// <summary>
	/// Argument array from the latest Init, exposed unchanged through Parameter.Items; it stays
	/// null until Init runs.
	/// </summary>
	static string[] mn;
	/// <summary>
	/// Returns Main's result, or null when the path is null or empty or when loading or either
	/// reflected call throws; both failure cases show a message box instead of throwing.
	/// </summary>
	protected object RunMacro(string mac,string param)
	{
		if(mac=="" || mac==null)
		{
			MessageBox.Show("ファイル名が必要です");
			return null;
		}
		// para[0] is always the macro path itself, followed by the parameter tokens.
		ArrayList aly=new ArrayList();
		if(mac=="")
		{
			aly.Add("");
		}
		else
		{
			aly.Add(mac);
		}
		if(param!="" && param!=null)
		{
			// Splits on single spaces only, so runs of spaces give empty pieces; those and
			// whitespace-only pieces are dropped, while kept pieces are added untrimmed. Example:
			// mac "m.dll" with param "a  b" gives pieces "a", "", "b" and para {"m.dll","a","b"}.
			string[] sp=param.Split(' ');
			foreach(string st in sp)
			{
				if(st.Trim()!="")
					aly.Add(st);
			}
		}
		string[] para=new string[aly.Count];
		aly.CopyTo(para);
		try{
			// The type must be named exactly Macro with no namespace, because both CreateInstance
			// and GetType look it up by that plain name.
			Assembly asm=Assembly.LoadFrom(mac);
			object obj = asm.CreateInstance("Macro");
			Type type = asm.GetType("Macro");
			MethodInfo m=type.GetMethod("Init");
			// Init gets this instance's mo, which is null unless this object's own Init ran first,
			// together with the argument array; Init is called before Main so the macro can set up
			// its state before its work starts.
			m.Invoke(obj, new object[] {(frmFirstEditor)mo,para});
			// Main is looked up without parameter types and invoked with no arguments; its return
			// value goes straight back to the caller.
			m=type.GetMethod("Main");
			return m.Invoke(obj,null);
		}
		catch(System.Exception)
		{
			// Every exception from loading, lookup, casting and both invocations lands here alike,
			// so the message does not say which step failed.
			MessageBox.Show("マクロ："+mac+"\nの実行時、エラーが発生しました","1Editor");
			return null;
		}
	}
	
	/// <summary>
	/// Host form for this instance, set by Init and handed by RunMacro to the loaded macro.
	/// </summary>
	Form mo = null;
	/// <summary>
	/// Points every nested helper at form f; because their form fields are static, the helpers act
	/// on the window from the most recent Init across all instances.
	/// </summary>
	public void Init(Form f,string[] a)
	{
		mo=f;
		
		// Clearing here drops errors left over from any earlier macro run; GetError later returns
		// this same list object.
		error.Clear();
		mn=a;
		
		EditorMacro.Document.FEditor = f;
		EditorMacro.Editor.FEditor = f;
		EditorMacro.Window.FEditor = f;
		EditorMacro.Command.FEditor = f;
		EditorMacro.Caret.FEditor = f;
		EditorMacro.Config.FEditor = f;
	}
	public virtual object Main()
	{
		return null;
	}
	/// <summary>
	/// Returns the shared static list itself rather than a copy, so a caller's changes affect what
	/// later calls see.
	/// </summary>
	public ArrayList GetError()
	{
		return error;
	}

	#region エディタ操作用命令群
	/// <summary>
	/// 編集中の文書へのアプローチ
	/// </summary>
	protected sealed class Document
	{
		/// <summary>
		/// Each nested helper keeps its own static form reference, all set in Init. Every member
		/// casts it to frmFirstEditor, so a form of another type causes an InvalidCastException.
		/// </summary>
		static Form frm;
		public static Form FEditor
		{
			// Write-only: members read frm directly and nothing outside can read it back.
			set{frm=value;}
		}
		/// <summary>
		/// 文書の読み込み
		/// </summary>
		/// <param name="fname">ファイルパス</param>
		/// <returns>成功ならTrue</returns>
		public static bool LoadFile(string fname)
		{
			// The success flag comes entirely from the form's own LoadFile.
			return ((frmFirstEditor)frm).LoadFile(fname);
		}
		//漢字コードへのアクセス
		/// <summary>
		/// 漢字コード
		/// </summary>
		public static EditorEncoding Encoding
		{
			get
			{
				// Checks the editor's LorlaTra encoding against each known kind in turn; any kind
				// not listed falls back to ShiftJIS, so ShiftJIS is returned both for real
				// Shift-JIS and for unknown kinds.
				if(((frmFirstEditor)frm).EditorComp.Encoding==LorlaTra.EncodingKind.EUC)
				{
					return EditorEncoding.EUC;
				}
				else if(((frmFirstEditor)frm).EditorComp.Encoding==LorlaTra.EncodingKind.JIS)
				{
					return EditorEncoding.JIS;
				}
				else if(((frmFirstEditor)frm).EditorComp.Encoding==LorlaTra.EncodingKind.ShiftJIS)
				{
					return EditorEncoding.ShiftJIS;
				}
				else if(((frmFirstEditor)frm).EditorComp.Encoding==LorlaTra.EncodingKind.UNICODE)
				{
					return EditorEncoding.Unicode;
				}
				else if(((frmFirstEditor)frm).EditorComp.Encoding==LorlaTra.EncodingKind.UNICODE_BIG_ENDIAN)
				{
					return EditorEncoding.UnicodeB;
				}
				else if(((frmFirstEditor)frm).EditorComp.Encoding==LorlaTra.EncodingKind.UNICODE_UTF7)
				{
					return EditorEncoding.UTF7;
				}
				else if(((frmFirstEditor)frm).EditorComp.Encoding==LorlaTra.EncodingKind.UNICODE_UTF8)
				{
					return EditorEncoding.UTF8;
				}
				else
				{
					return EditorEncoding.ShiftJIS;
				}
			}
		}
		/// <summary>
		/// 改行文字
		/// </summary>
		public static NewLine NewLine
		{
			get
			{
				// Unknown newline kinds are reported as CRLF, the same as an actual CRLF.
				if(((frmFirstEditor)frm).EditorComp.NewLine==LorlaTra.NewLineKind.CRLF)
				{
					return EditorMacro.NewLine.CRLF;
				}
				else if(((frmFirstEditor)frm).EditorComp.NewLine==LorlaTra.NewLineKind.CR)
				{
					return EditorMacro.NewLine.CR;
				}
				else if(((frmFirstEditor)frm).EditorComp.NewLine==LorlaTra.NewLineKind.LF)
				{
					return EditorMacro.NewLine.LF;
				}
				else
					return EditorMacro.NewLine.CRLF;
			}
		}
		/// <summary>
		/// ハイライト
		/// </summary>
		public static LineHighLight LineHighLight
		{
			get
			{
				// Highlight styles other than the three listed report None.
				if(((frmFirstEditor)frm).EditorComp.HighLight==LorlaTra.HighlightStyle.UnderLine)
				{
					return EditorMacro.LineHighLight.UnderLine;
				}
				else if(((frmFirstEditor)frm).EditorComp.HighLight==LorlaTra.HighlightStyle.FillBack)
				{
					return EditorMacro.LineHighLight.FillBack;
				}
				else if(((frmFirstEditor)frm).EditorComp.HighLight==LorlaTra.HighlightStyle.None)
				{
					return EditorMacro.LineHighLight.None;
				}
				else
					return EditorMacro.LineHighLight.None;
			}
		}
		/// <summary>
		/// ファイルタイプ
		/// </summary>
		public static FileTypes FileType
		{
			get
			{
				// Maps by member, not by numeric value: Syntaxtype.None becomes Text, and any
				// syntax type not listed here also reports Text.
				if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.None)
				{
					return EditorMacro.FileTypes.Text;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.Bat)
				{
					return EditorMacro.FileTypes.Bat;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.C)
				{
					return EditorMacro.FileTypes.C;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.Cobol)
				{
					return EditorMacro.FileTypes.COBOL;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.CPlus)
				{
					return EditorMacro.FileTypes.CPP;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.CSharp)
				{
					return EditorMacro.FileTypes.Csharp;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.DB2)
				{
					return EditorMacro.FileTypes.DB2;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.Delphi)
				{
					return EditorMacro.FileTypes.Delphi;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.HTML)
				{
					return EditorMacro.FileTypes.HTML;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.Java)
				{
					return EditorMacro.FileTypes.Java;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.JavaScript)
				{
					return EditorMacro.FileTypes.JavaScript;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.JavaServerPages)
				{
					return EditorMacro.FileTypes.JavaServerPages;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.OracleSQL)
				{
					return EditorMacro.FileTypes.Oracle;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.Perl)
				{
					return EditorMacro.FileTypes.Perl;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.PostgreSQL)
				{
					return EditorMacro.FileTypes.PostgreSQL;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.Python)
				{
					return EditorMacro.FileTypes.Python;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.Ruby)
				{
					return EditorMacro.FileTypes.Ruby;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.SQLServerSQL)
				{
					return EditorMacro.FileTypes.SQLServer;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.VBScript)
				{
					return EditorMacro.FileTypes.VBScript;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.VisualBasic)
				{
					return EditorMacro.FileTypes.VisualBasic;
				}
				else if(((frmFirstEditor)frm).EditorComp.Syntax==Dalvalor.LorlaTra.Syntaxtype.XML)
				{
					return EditorMacro.FileTypes.XML;
				}
				else
					return EditorMacro.FileTypes.Text;
			}
		}
		/// <summary>
		/// 文章全体のテキスト
		/// </summary>
		public static string Text
		{
			get
			{
				return ((frmFirstEditor)frm).EditorComp.Text;
			}
			set
			{
				// A null assignment is ignored and leaves the text unchanged, while an empty
				// string still replaces the whole text.
				if(value==null)
					return;
				((frmFirstEditor)frm).EditorComp.Text=value;
			}
		}
		/// <summary>
		/// キャレット位置に文字列を挿入
		/// </summary>
		/// <param name="str">挿入する文字列</param>
		public static void InsertText(string str)
		{
			((frmFirstEditor)frm).EditorComp.PasteText(str);
		}

		/// <summary>
		/// キャレットのある行に新規行を挿入
		/// <para>index=0 上に行を追加 カーソル位置は変更の直前の位置</para>
		/// <para>index!=0 下に行を追加 カーソル位置は変更の直前の位置</para>
		/// </summary>
		/// <param name="index">追加位置(0で上,その他で下)</param>
		public static void InsertLine(int index)
		{
			// Exceptions from the editor are recorded in error as "InsertLine-" plus the message
			// instead of reaching the macro.
			try{
				((frmFirstEditor)frm).EditorComp.InsertLine(index);
			}
			catch(Exception e)
			{
				error.Add("InsertLine-"+e.Message);
			}		
		}
		/// <summary>
		/// 総行数
		/// </summary>
		public static int LineCount
		{
			get
			{
				return ((frmFirstEditor)frm).EditorComp.LineCount;
			}
		}
		/// <summary>
		/// 選択中の文字列
		/// </summary>
		public static string SelectedText
		{
			get
			{
				return ((frmFirstEditor)frm).EditorComp.SelectedText;
			}
		}

		/// <summary>
		/// 指定行のテキスト
		/// </summary>
		/// <param name="lineNumber">行番号</param>
		/// <returns>文字列</returns>
		public static string GetLine(int lineNumber)
		{
			//行位置は同期していない
			//要lineNumber -1
			try{
				return ((frmFirstEditor)frm).EditorComp.GetLine(lineNumber-1);
			}
			catch(Exception e)
			{
				error.Add("GetLine-"+e.Message);
			}	
			return null;
		}

		/// <summary>
		/// ドキュメントが変更されているかどうか
		/// </summary>
		public static bool Modified
		{
			get
			{
				return ((frmFirstEditor)frm).EditorComp.Modified;
			}
		}
		/// <summary>
		/// 指定行を削除
		/// </summary>
		/// <param name="lineNumber">行番号</param>
		public static void DeleteLine(int lineNumber)
		{
			//行位置は同期していない
			//要lineNumber -1
			try{
				((frmFirstEditor)frm).EditorComp.DeleteLine(lineNumber-1);
			}
			catch(Exception e)
			{
				error.Add("DeleteLine-"+e.Message.ToString());
			}	
		}
		/// <summary>
		/// 読み取り専用かどうか
		/// </summary>
		public static bool ReadOnly
		{
			get
			{
				return ((frmFirstEditor)frm).EditorComp.ReadOnly;
			}
		}
		/// <summary>
		/// 選択
		/// </summary>
		/// <param name="line1">開始行</param>
		/// <param name="pos1">開始位置</param>
		/// <param name="line2">終了行</param>
		/// <param name="pos2">終了位置</param>
		public static void SelectText(int line1,int pos1,int line2,int pos2)
		{
			//行位置は同期していない
			//要*-1
			((frmFirstEditor)frm).EditorComp.SelectText(line1,pos1-1,line2,pos2-1);
		}

		/// <summary>
		/// 選択解除
		/// </summary>
		public static void ClearSelection()
		{
			((frmFirstEditor)frm).EditorComp.ClearSelection();
		}

		/// <summary>
		/// クリップボードにコピー
		/// </summary>
		public static void CopyToClipboard()
		{
			((frmFirstEditor)frm).EditorComp.CopyToClipboard();
		}

		/// <summary>
		/// クリップボードから貼り付け
		/// </summary>
		public static void PasteFromClipboard()
		{
			((frmFirstEditor)frm).EditorComp.PasteFromClipboard();
		}

		/// <summary>
		/// 選択範囲を削除
		/// </summary>
		public static void DeleteSelection()
		{
			((frmFirstEditor)frm).EditorComp.DeleteSelection();
		}

		/// <summary>
		/// カーソル左の文字を削除
		/// </summary>
		public static void DeleteLeft()
		{
			((frmFirstEditor)frm).EditorComp.DeleteLeft();
		}

		/// <summary>
		/// カーソル右の文字を削除
		/// </summary>
		public static void DeleteRight()
		{
			((frmFirstEditor)frm).EditorComp.DeleteRight();
		}

		/// <summary>
		/// 復帰挿入
		/// </summary>
		public static void DivideLine()
		{
			// Inserts a bare "\n" through the same paste path as InsertText; it does not consult
			// the document's NewLine setting.
			InsertText("\n");
		}
		public static string FileName
		{
			get
			{
				return ((frmFirstEditor)frm).EditorComp.FileName;
			}
		}
	}

	/// <summary>
	/// ウィンドウへのアプローチ
	/// </summary>
	protected sealed class Window
	{
		/// <summary>
		/// Same static-form pattern as Document, set by Init.
		/// </summary>
		static Form frm;
		public static Form FEditor
		{
			set{frm=value;}
		}
		/// <summary>
		/// 縦スクロール
		/// </summary>
		/// <param name="up">上スクロールならTrue下スクロールならFalse</param>
		/// <returns>成功ならTrue</returns>
		public static bool ScrollV(bool up)
		{
			// Passes the direction straight to the editor and returns its success flag unchanged;
			// ScrollH below does the same for the horizontal direction.
			return ((frmFirstEditor)frm).EditorComp.ScrollVertical(up);
		}
		/// <summary>
		/// 横スクロール
		/// </summary>
		/// <param name="left">左スクロールならTrue,右スクロールならFalse</param>
		/// <returns>成功ならTrue</returns>
		public static bool ScrollH(bool left)
		{
			return ((frmFirstEditor)frm).EditorComp.ScrollHorizontal(left);
		}
		/// <summary>
		/// エディタの再描画
		/// </summary>
		public static void Refresh()
		{
			((frmFirstEditor)frm).EditorComp.Refresh();
		}
	}

	/// <summary>
	/// フォームへのアプローチ
	/// </summary>
	protected sealed class Editor
	{
		static Form frm;
		public static Form FEditor
		{
			set{frm=value;}
		}
		/// <summary>
		/// Reads and replaces the form's EditorContextMenu, so a macro that swaps the menu has to
		/// put the old one back itself to restore it.
		/// </summary>
		public static System.Windows.Forms.ContextMenu ContextMenu
		{
			get{return ((frmFirstEditor)frm).EditorContextMenu;}
			set{((frmFirstEditor)frm).EditorContextMenu=value;}
		}
		/// <summary>
		/// DoEditorKeyDown, DoEditorKeyPress and DoEditorKeyUp forward to the form's key handlers
		/// with no key arguments; what they act on is decided inside the form.
		/// </summary>
		public static void DoEditorKeyDown()
		{
			((frmFirstEditor)frm).DoEditorKeyDown();
		}
		public static void DoEditorKeyPress()
		{
			((frmFirstEditor)frm).DoEditorKeyPress();
		}
		public static void DoEditorKeyUp()
		{
			((frmFirstEditor)frm).DoEditorKeyUp();
		}

		/// <summary>
		/// Nothing here tracks the shift state, so a macro that calls SetShiftDown has to call
		/// ResetShiftDown itself to undo it.
		/// </summary>
		public static void SetShiftDown()
		{
			((frmFirstEditor)frm).SetShiftDown();
		}
		public static void ResetShiftDown()
		{
			((frmFirstEditor)frm).ResetShiftDown();
		}
		public static void InitSelect()
		{
			((frmFirstEditor)frm).InitSelect();
		}
		/// <summary>
		/// Each Install method has an UnInstall counterpart that passes the handler to the form's
		/// matching Reset method.
		/// </summary>
		public static void InstallShortCutEvent(frmFirstEditor.ShortCutEventHandler sce)
		{
			((frmFirstEditor)frm).SetShortCutEvent(sce);
		}
		public static void UnInstallShortCutEvent(frmFirstEditor.ShortCutEventHandler sce)
		{
			((frmFirstEditor)frm).ResetShortCutEvent(sce);
		}
		public static void InstallKeyDownEvent(LorlaTra.EditorKeyDownEventHandler kde)
		{
			((frmFirstEditor)frm).SetKeyDownEvent(kde);
		}
		public static void UnInstallKeyDownEvent(LorlaTra.EditorKeyDownEventHandler kde)
		{
			((frmFirstEditor)frm).ResetKeyDownEvent(kde);
		}
		public static void InstallKeyPressEvent(LorlaTra.EditorKeyPressEventHandler kpe)
		{
			((frmFirstEditor)frm).SetKeyPressEvent(kpe);
		}
		public static void UnInstallKeyPressEvent(LorlaTra.EditorKeyPressEventHandler kpe)
		{
			((frmFirstEditor)frm).ResetKeyPressEvent(kpe);
		}

		/// <summary>
		/// The parameter frm hides the static field of the same name, so the field is reached as
		/// EditorMacro.Editor.frm; the given form becomes owned by the editor window.
		/// </summary>
		public static void SetOwner(Form frm)
		{
			frm.Owner=EditorMacro.Editor.frm;
		}

		public static System.Windows.Forms.FormWindowState WindowState
		{
			get{return ((frmFirstEditor)frm).WindowState;}
			set
			{
				// Assigns only when the state differs, so setting the current state makes no
				// change to the form.
				if(((frmFirstEditor)frm).WindowState!=value)
				{
					((frmFirstEditor)frm).WindowState=value;
				}
			}
		}

		public static void Activate()
		{
			((frmFirstEditor)frm).Activate();
		}

		/// <summary>
		/// Size and Location read and write the form's bounds directly.
		/// </summary>
		public static System.Drawing.Size Size
		{
			get{return ((frmFirstEditor)frm).Size;}
			set{((frmFirstEditor)frm).Size=value;}
		}
		public static System.Drawing.Point Location
		{
			get{return ((frmFirstEditor)frm).Location;}
			set{((frmFirstEditor)frm).Location=value;}
		}

	}

	/// <summary>
	/// キャレットへのアプローチ
	/// </summary>
	protected sealed class Caret
	{
		static Form frm;
		public static Form FEditor
		{
			set{frm=value;}
		}
		/// <summary>
		/// キャレットの形態
		/// </summary>
		public static CaretShapes CaretShape
		{
			get
			{
				// Returns the cached m_car, not the caret shape the editor is actually using.
				return m_car;
			}
			set
			{
				// Only a change is pushed to the editor: BRIEF maps to a horizontal caret and
				// Normal to a vertical one. Because m_car starts as Normal, setting Normal first
				// does nothing to the editor, even if its caret is horizontal.
				if(m_car!=value)
				{
					m_car=value;
					if(m_car==CaretShapes.BRIEF)
					{
                        ((frmFirstEditor)frm).EditorComp.EditorCaretShape = LorlaTra.CaretShape.Horizontal;
					}
					else if(m_car==CaretShapes.Normal)
					{
						((frmFirstEditor)frm).EditorComp.EditorCaretShape=LorlaTra.CaretShape.Vertical;
					}
				}
			}
		}
		/// <summary>
		/// キャレットを左に移動
		/// </summary>
		public static void Left()
		{
			((frmFirstEditor)frm).EditorComp.CaretLeft();
		}
		/// <summary>
		/// キャレットを右に移動
		/// </summary>
		public static void Right()
		{
			((frmFirstEditor)frm).EditorComp.CaretRight();
		}
		/// <summary>
		/// キャレットを上に移動
		/// </summary>
		public static void Up()
		{	
			((frmFirstEditor)frm).EditorComp.CaretUp();
		}
		/// <summary>
		/// キャレットを下に移動
		/// </summary>
		public static void Down()
		{	
			((frmFirstEditor)frm).EditorComp.CaretDown();
		}
		/// <summary>
		/// カレット位置
		/// </summary>
		public static int CurrentPosition
		{
			get
			{
				// Returned as the editor reports it; this wrapper applies no one-based shift.
				return ((frmFirstEditor)frm).EditorComp.CaretPosition;
			}
		}

		/// <summary>
		/// 現在の行
		/// </summary>
		public static int CurrentLineNumber
		{
			get
			{
				// No offset is applied here, while GetLine and DeleteLine subtract one from their
				// input, so check this value's numbering before passing it to them.
				return ((frmFirstEditor)frm).EditorComp.CurrentLine;
			}
		}
		/// <summary>
		/// 指定した行、文字位置へキャレットを移動
		/// </summary>
		/// <param name="line">行番号</param>
		/// <param name="pos">文字位置</param>
		public static void GoTo(int line,int pos)
		{
			//行位置は同期していない
			((frmFirstEditor)frm).EditorComp.JumpTo(line,pos);
		}
		/// <summary>
		/// キーワード
		/// </summary>
		public static string Word
		{
			get
			{
				return ((frmFirstEditor)frm).EditorComp.CurrentWord;
			}
		}
	}

	/// <summary>
	/// コマンドコントロール
	/// </summary>
	protected sealed class Command
	{
		/// <summary>
		/// Each command clicks a menu item reached by a fixed index path such as
		/// MenuItems[1].MenuItems[12].MenuItems[0]; reordering or inserting items in the form's
		/// menu shifts these paths and makes commands click the wrong item.
		/// </summary>
		static Form frm;
		public static Form FEditor
		{
			set{frm=value;}
		}
		//各コマンドメニューアイテムをコントロール
		public static void New(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[0].MenuItems[0].MenuItems[0].PerformClick();}
		/// <summary>
		/// Unlike New, NewEditor does not activate the form before clicking.
		/// </summary>
		public static void NewEditor(){((frmFirstEditor)frm).EditorMenu.MenuItems[0].MenuItems[0].MenuItems[1].PerformClick();}
		public static void Open(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[0].MenuItems[1].PerformClick();}
		public static void Import(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[0].MenuItems[3].PerformClick();}
		public static void Save(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[0].MenuItems[5].PerformClick();}
		public static void SaveAs(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[0].MenuItems[6].PerformClick();}
		public static void Print()
		{
		}
		public static void PrintPreview()
		{
		}
		public static void Close()
		{
			((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[0].MenuItems[13].PerformClick();
		}
		
		public static void Undo(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[0].PerformClick();}
		public static void Redo(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[1].PerformClick();}
		/// <summary>
		/// Cut, CutAdd, Copy and CopyAdd click only when the editor reports a selection, so with
		/// nothing selected they do nothing.
		/// </summary>
		public static void Cut(){((frmFirstEditor)frm).Activate();if(((frmFirstEditor)frm).EditorComp.TextSelected)((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[3].PerformClick();}
		public static void CutAdd(){((frmFirstEditor)frm).Activate();if(((frmFirstEditor)frm).EditorComp.TextSelected)((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[4].PerformClick();}
		public static void Copy(){((frmFirstEditor)frm).Activate();if(((frmFirstEditor)frm).EditorComp.TextSelected)((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[5].PerformClick();}
		public static void CopyAdd(){((frmFirstEditor)frm).Activate();if(((frmFirstEditor)frm).EditorComp.TextSelected)((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[6].PerformClick();}
		/// <summary>
		/// Paste has no selection check and always clicks after activating the form.
		/// </summary>
		public static void Paste()
		{
			((frmFirstEditor)frm).Activate();
			((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[7].PerformClick();
		}

		/// <summary>
		/// Skips the click when the text is the empty string, so SelectAll on an empty document
		/// leaves everything as it is.
		/// </summary>
		public static void SelectAll(){((frmFirstEditor)frm).Activate();if(((frmFirstEditor)frm).EditorComp.Text!=""){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[8].PerformClick();}}
		public static void DeleteLine(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[9].PerformClick();}
		public static void DuplicateLine(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[10].PerformClick();}
		
		/// <summary>
		/// The bookmark commands use the submenu at index 12 of the second top-level menu.
		/// </summary>
		public static void SetRemoveBookmark(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[12].MenuItems[0].PerformClick();}
		public static void GoPreviousBookmark(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[12].MenuItems[1].PerformClick();}
		public static void GoNextBookmark(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[12].MenuItems[2].PerformClick();}
		public static void BookmarkList(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[12].MenuItems[3].PerformClick();}
		public static void ClearBookmark(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[12].MenuItems[4].PerformClick();}
		
		public static void Comment(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[14].MenuItems[0].PerformClick();}
		public static void UnComment(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[14].MenuItems[1].PerformClick();}
		
		public static void Indent(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[15].MenuItems[0].PerformClick();}
		public static void UnIndent(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[15].MenuItems[1].PerformClick();}
		
		public static void SetNumberToLine(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[16].PerformClick();}

		/// <summary>
		/// エンコードの変更
		/// </summary>
		/// <param name="enc"></param>
		public static void SetEncoding(EditorEncoding enc)
		{
			((frmFirstEditor)frm).Activate();
			// Encoding values map to submenu indexes that do not follow the enum order: ShiftJIS
			// is 0, JIS 1, Unicode 2, UTF7 3, UTF8 4, UnicodeB 5 and EUC 6.
			if(enc==EditorEncoding.EUC){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[18].MenuItems[6].PerformClick();}
			else if(enc==EditorEncoding.JIS){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[18].MenuItems[1].PerformClick();}
			else if(enc==EditorEncoding.ShiftJIS){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[18].MenuItems[0].PerformClick();}
			else if(enc==EditorEncoding.UTF7){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[18].MenuItems[3].PerformClick();}
			else if(enc==EditorEncoding.UTF8){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[18].MenuItems[4].PerformClick();}
			else if(enc==EditorEncoding.Unicode){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[18].MenuItems[2].PerformClick();}
			else if(enc==EditorEncoding.UnicodeB){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[18].MenuItems[5].PerformClick();}
		}

		/// <summary>
		/// 改行文字の変更
		/// </summary>
		/// <param name="nl"></param>
		public static void SetNewLine(NewLine nl)
		{
			// Any value other than CRLF or CR selects item 2, the one used for LF; unlike
			// SetEncoding, this method does not activate the form first.
			if(nl==NewLine.CRLF){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[21].MenuItems[0].PerformClick();}
			else if(nl==NewLine.CR){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[21].MenuItems[1].PerformClick();}
			else{((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[21].MenuItems[2].PerformClick();}
		}

		/// <summary>
		/// 表記替え
		/// </summary>
		/// <param name="ct"></param>
		public static void Convert(ConvertTo ct)
		{
			((frmFirstEditor)frm).Activate();
			// Each ConvertTo value maps to its submenu index in enum order, 0 through 5; the form
			// is activated first.
			if(ct==ConvertTo.UpperCase){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[23].MenuItems[0].PerformClick();}
			else if(ct==ConvertTo.LowerCase){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[23].MenuItems[1].PerformClick();}
			else if(ct==ConvertTo.Wide){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[23].MenuItems[2].PerformClick();}
			else if(ct==ConvertTo.Narrow){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[23].MenuItems[3].PerformClick();}
			else if(ct==ConvertTo.Hiragana){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[23].MenuItems[4].PerformClick();}
			else if(ct==ConvertTo.Katakana){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[23].MenuItems[5].PerformClick();}
		}

		/// <summary>
		/// ソート
		/// </summary>
		/// <param name="ASC"></param>
		public static void Sort(bool ASC)
		{
			((frmFirstEditor)frm).Activate();
			// true clicks item 0 and false clicks item 1 of the sort submenu.
			if(ASC){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[24].MenuItems[0].PerformClick();}
			else{((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[24].MenuItems[1].PerformClick();}
		}

		/// <summary>
		/// Clicked without activating the form first, as are SetReadOnly and the display toggles
		/// further down.
		/// </summary>
		public static void ShowSourceFormatDialog(){((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[26].PerformClick();}
		public static void ShowTabSpaceDialog()
		{
			((frmFirstEditor)frm).Activate();
			((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[27].PerformClick();
		}

		/// <summary>
		/// Clicks one menu item on each call, so the resulting read-only state depends on that
		/// item's own handler.
		/// </summary>
		public static void SetReadOnly()
		{
			((frmFirstEditor)frm).EditorMenu.MenuItems[1].MenuItems[29].PerformClick();
		}

		public static void ShowFindReplaceDialog(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[2].MenuItems[0].PerformClick();}
		public static void FindNext(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[2].MenuItems[1].PerformClick();}
		public static void FindPrevious(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[2].MenuItems[2].PerformClick();}
		public static void ShowGrep(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[2].MenuItems[4].PerformClick();}

		public static void ShowJumpDialpg(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[2].MenuItems[6].PerformClick();}
		public static void GoFirst(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[2].MenuItems[8].PerformClick();}
		public static void GoLast(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[2].MenuItems[9].PerformClick();}
		
		public static void SetLineHighLight(EditorMacro.LineHighLight highLight)
		{
			// FillBack, UnderLine and None map to items 0, 1 and 2. The None test is a separate
			// if, which can only match when the first two did not, since the value equals one
			// member.
			if(highLight==EditorMacro.LineHighLight.FillBack){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[0].MenuItems[0].PerformClick();}
			else if(highLight==LineHighLight.UnderLine){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[0].MenuItems[1].PerformClick();}
			if(highLight==LineHighLight.None){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[0].MenuItems[2].PerformClick();}
		}
		/// <summary>
		/// These display commands each click one item of the fourth top-level menu without
		/// activating the form.
		/// </summary>
		public static void ShowTabMark(){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[2].PerformClick();}
		public static void ShowNewLineMark(){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[3].PerformClick();}
		public static void ShowEofMark(){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[4].PerformClick();}
		public static void ShowWideMark(){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[5].PerformClick();}
		public static void ShowNarrowMark(){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[6].PerformClick();}

		public static void SetFileType(EditorMacro.FileTypes ft)
		{
			// Chooses an item in submenu 8 of the fourth top-level menu; the indexes are not
			// contiguous, and no FileTypes value maps to items 8, 9 or 21.
			if(ft==EditorMacro.FileTypes.Java){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[0].PerformClick();}
			else if(ft==EditorMacro.FileTypes.SQLServer){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[1].PerformClick();}
			else if(ft==EditorMacro.FileTypes.Oracle){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[2].PerformClick();}
			else if(ft==EditorMacro.FileTypes.DB2){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[3].PerformClick();}
			else if(ft==EditorMacro.FileTypes.PostgreSQL){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[4].PerformClick();}
			else if(ft==EditorMacro.FileTypes.Csharp){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[5].PerformClick();}
			else if(ft==EditorMacro.FileTypes.CPP){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[6].PerformClick();}
			else if(ft==EditorMacro.FileTypes.C){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[7].PerformClick();}
			else if(ft==EditorMacro.FileTypes.Delphi){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[10].PerformClick();}
			else if(ft==EditorMacro.FileTypes.VisualBasic){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[11].PerformClick();}
			else if(ft==EditorMacro.FileTypes.COBOL){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[12].PerformClick();}
			else if(ft==EditorMacro.FileTypes.JavaScript){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[13].PerformClick();}
			else if(ft==EditorMacro.FileTypes.Perl){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[14].PerformClick();}
			else if(ft==EditorMacro.FileTypes.Ruby){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[15].PerformClick();}
			else if(ft==EditorMacro.FileTypes.Python){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[16].PerformClick();}
			else if(ft==EditorMacro.FileTypes.HTML){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[17].PerformClick();}
			else if(ft==EditorMacro.FileTypes.XML){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[18].PerformClick();}
			else if(ft==EditorMacro.FileTypes.VBScript){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[19].PerformClick();}
			else if(ft==EditorMacro.FileTypes.Bat){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[20].PerformClick();}
			else if(ft==EditorMacro.FileTypes.JavaServerPages){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[22].PerformClick();}
			else if(ft==EditorMacro.FileTypes.Text){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[8].MenuItems[23].PerformClick();}

		}

		/// <summary>
		/// The toolbar, ruler, left bar and status bar commands use indexes 10 to 13 of the same
		/// top-level menu.
		/// </summary>
		public static void ShowToolBar(){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[10].PerformClick();}
		public static void ShowRuler(){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[11].PerformClick();}
		public static void ShowLeftBar(){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[12].PerformClick();}
		public static void ShowStatusBar(){((frmFirstEditor)frm).EditorMenu.MenuItems[3].MenuItems[13].PerformClick();}

		/// <summary>
		/// The macro dialogs are in the fifth top-level menu; the tool and configuration dialogs
		/// below are in the seventh.
		/// </summary>
		public static void ShowExecuteMacroDialog(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[4].MenuItems[0].PerformClick();}
		public static void ShowRegMacroDialog(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[4].MenuItems[2].PerformClick();}
		
		public static void ShowRegToolDialog(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[6].MenuItems[9].PerformClick();}

		public static void ShowConfigurationDailog(){((frmFirstEditor)frm).Activate();((frmFirstEditor)frm).EditorMenu.MenuItems[6].MenuItems[11].PerformClick();}

	}
	
	/// <summary>
	/// パラメータの参照
	/// </summary>
	protected sealed class Parameter
	{
		public static string[] Items
		{
			// Returns the same array Init stored. Element 0 is the macro path when the macro was
			// started through RunMacro, and changes to the array are visible to later reads.
			get{return mn;}
		}
	}
	
	/// <summary>
	/// コンフィグレーション操作
	/// </summary>
	protected sealed class Config
	{
		/// <summary>
		/// Receives the form in Init like the other helpers but has no members that use it.
		/// </summary>
		static Form frm;
		public static Form FEditor
		{
			set{frm=value;}
		}
	}
	#endregion

	#region マクロ定数定義
	//ファイルの種類
	public enum FileTypes{
		/// <summary>
		/// Values are compared by member in Document.FileType and Command.SetFileType, never by
		/// number, so their order here does not affect those mappings.
		/// </summary>
		Text,
		Java,
		SQLServer,
		Oracle,
		DB2,
		PostgreSQL,
		Csharp,
		CPP,
		C,
		Delphi,
		VisualBasic,
		COBOL,
		JavaScript,
		Perl,
		Ruby,
		Python,
		HTML,
		XML,
		VBScript,
		Bat,
		JavaServerPages,
	}

	//漢字コード
	public enum EditorEncoding{
		Unicode,
		ShiftJIS,
		JIS,
		EUC,
		UTF7,
		UTF8,
		/// <summary>
		/// Document.Encoding returns this member for the editor's UNICODE_BIG_ENDIAN kind, and
		/// SetEncoding maps it to item 5.
		/// </summary>
		UnicodeB,
	}

	/// <summary>
	/// 改行コード
	/// </summary>
	public enum NewLine{
		/// <summary>
		/// SetNewLine treats every value that is not CRLF or CR like LF.
		/// </summary>
		CRLF,
		CR,
		LF,
	}

	/// <summary>
	/// 行のハイライト
	/// </summary>
	public enum LineHighLight{
		/// <summary>
		/// Listed in a different order from the menu items SetLineHighLight clicks, where FillBack
		/// is item 0.
		/// </summary>
		UnderLine,
		FillBack,
		None,
	}

	/// <summary>
	/// キャレットの形態
	/// </summary>
	public enum CaretShapes{
		/// <summary>
		/// Caret.CaretShape maps Normal to a vertical editor caret and BRIEF to a horizontal one;
		/// Normal is also m_car's starting value.
		/// </summary>
		Normal,
		BRIEF,
	}
	/// <summary>
	/// 変換
	/// </summary>
	public enum ConvertTo{
		/// <summary>
		/// In this order, the members map to items 0 through 5 of the conversion submenu in
		/// Command.Convert.
		/// </summary>
		UpperCase,
		LowerCase,
		Wide,
		Narrow,
		Hiragana,
		Katakana,
	}
	#endregion
}
}
