/*
 * Declares the state and user-interface fields of an editor form whose class is split across
 * partial declarations, then builds the form in its constructor and tears it down in Dispose. The
 * control fields (menus, toolbar buttons, context menus, status bar panels, file dialogs, timers
 * and a process component) have no initializers, so each is null until something assigns it. The
 * constructor's only step is the InitializeComponent call. The plain state fields and the two icon
 * images get their values from field initializers, which the language runs before the constructor
 * body. EditorMenu hands out the same menu object that mainMenu1 holds. Dispose releases the
 * components container before the base form's own cleanup.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

namespace Dalvalor
{
	/// <summary>
	/// frmFirstEditor 的摘要说明。
	/// </summary>
	public partial class frmFirstEditor : System.Windows.Forms.Form
	{
		#region ...
		/// <summary>
		/// Starts false, and because it is private only this class can change it.
		/// </summary>
		private bool blnByGuiInsert = false;
		/// <summary>
		/// Fixed at 25 entries, each starting as IntPtr.Zero. Valid indexes are 0 to 24, and an
		/// index of 25 or more throws IndexOutOfRangeException, since an array never grows.
		/// </summary>
		private IntPtr[] iHwnd = new IntPtr[25];
		/// <summary>
		/// Starts at 0, the default for an int field. Nothing in its declaration ties it to iHwnd,
		/// whose Length stays 25.
		/// </summary>
		private int hWnoLength;
		/// <summary>
		/// A private lock object that nothing outside this class can reach, so locking on it never
		/// contends with code that locks on the form itself.
		/// </summary>
		private object m_oWindowLocker = new object();
		/// <summary>
		/// Internal, so any type in the assembly can read or set it. It starts false.
		/// </summary>
		internal bool IsErrVisible = false;
		/// <summary>
		/// Null until a frmOutputErr is assigned, so any use needs it assigned or checked for null
		/// first.
		/// </summary>
		frmOutputErr ofrm = null;

		/// <summary>
		/// Both macro-editor fields are public and writable, so the maximum can be changed at run
		/// time as well as the count. At construction the count is 0 and the maximum is 100.
		/// </summary>
		public int MacroEditorCount = 0;
		public int MacroEditorMax = 100;
		/// <summary>
		/// Not initialized here, so it holds its type's default value until assigned.
		/// </summary>
		private KeyStates keyStates;
		/// <summary>
		/// Held as a byte, so values run from 0 to 255. Adding more than 256 themes would wrap
		/// around.
		/// </summary>
		internal byte numTheme = 0;

		// 界面设置
		// 窗口设置
		private Point newpoint = new Point(0, 0);
		/// <summary>
		/// The parameterless Size starts at 0 by 0 until something assigns it.
		/// </summary>
		private Size newsize = new Size();
		// 显示设置
		private Image bookmarkIcon = Dalvalor.My.Resources.Resources.m_ico_BookMarked.ToBitmap();
		/// <summary>
		/// Icon.ToBitmap returns a new Bitmap, so each form instance gets its own copy of both icon
		/// images. Field initializers run before the constructor body, so these images already
		/// exist when InitializeComponent is called.
		/// </summary>
		private Image insertScriptIcon = Dalvalor.My.Resources.Resources.m_ico_InsertScript.ToBitmap();
		// 功能设置
		public WinForm stb;
		/// <summary>
		/// Public and false by default, so any code holding a reference to the form can switch it.
		/// </summary>
		public bool SavePosition = false;
		// OpenParameters を次の timer1 の Tick で実行する
		private bool openParametersPending = false;
		// マクロ言語（0: C#, 1: VB）
		internal byte macroLanguage = 0;
		// タイトルにファイル名だけを表示する
		internal bool titleShowsFileNameOnly = false;
		// 挿入メニューのコードテンプレート
		private CodeTemplates.CodeTemplate codeTemplate;
		/// <summary>
		/// Has no initializer, so it stays null unless assigned, which is why Dispose tests it
		/// before use.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Every private field here can be used by all declarations of this partial class. The
		/// internal ones, such as this status bar, mainMenu1, imageList1, timer2 and toolBar1, can
		/// also be reached from any other type in the assembly.
		/// </summary>
		internal System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		/// <summary>
		/// EditorMenu returns this same instance, so a change made through either name shows up
		/// under both.
		/// </summary>
		internal System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem ctxCut;
		private System.Windows.Forms.MenuItem ctxCopy;
		private System.Windows.Forms.MenuItem ctxPaste;
		private System.Windows.Forms.MenuItem ctxSeparator1;
		private System.Windows.Forms.MenuItem ctxQuoteCopy;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuFileNew;
		private System.Windows.Forms.MenuItem mnuNewPlain;
		private System.Windows.Forms.MenuItem mnuNewEditor;
		private System.Windows.Forms.MenuItem mnuNewTest;
		private System.Windows.Forms.MenuItem mnuNewJava;
		private System.Windows.Forms.MenuItem mnuNewJavaApplication;
		private System.Windows.Forms.MenuItem mnuNewJavaBean;
		private System.Windows.Forms.MenuItem mnuNewC;
		private System.Windows.Forms.MenuItem mnuNewCItem;
		private System.Windows.Forms.MenuItem mnuNewCpp;
		private System.Windows.Forms.MenuItem mnuNewCppItem;
		private System.Windows.Forms.MenuItem mnuNewCSharp;
		private System.Windows.Forms.MenuItem mnuNewCSharpItem;
		private System.Windows.Forms.MenuItem mnuNewDelphi;
		private System.Windows.Forms.MenuItem mnuNewDelphiItem;
		private System.Windows.Forms.MenuItem mnuNewSqlServer;
		private System.Windows.Forms.MenuItem mnuNewSqlServerItem;
		private System.Windows.Forms.MenuItem mnuNewOracle;
		private System.Windows.Forms.MenuItem mnuNewOracleItem;
		private System.Windows.Forms.MenuItem mnuOpen;
		private System.Windows.Forms.MenuItem mnuReopen;
		private System.Windows.Forms.MenuItem mnuImport;
		private System.Windows.Forms.MenuItem mnuFileSeparator1;
		private System.Windows.Forms.MenuItem mnuSave;
		private System.Windows.Forms.MenuItem mnuSaveAs;
		private System.Windows.Forms.MenuItem mnuFileSeparator2;
		private System.Windows.Forms.MenuItem mnuProperties;
		private System.Windows.Forms.MenuItem mnuFileSeparator3;
		private System.Windows.Forms.MenuItem mnuPrint;
		private System.Windows.Forms.MenuItem mnuPrintPreview;
		private System.Windows.Forms.MenuItem mnuFileSeparator4;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuEdit;
		private System.Windows.Forms.MenuItem mnuUndo;
		private System.Windows.Forms.MenuItem mnuRedo;
		private System.Windows.Forms.MenuItem mnuEditSeparator1;
		private System.Windows.Forms.MenuItem mnuCut;
		private System.Windows.Forms.MenuItem mnuAppendCut;
		private System.Windows.Forms.MenuItem mnuCopy;
		private System.Windows.Forms.MenuItem mnuAppendCopy;
		private System.Windows.Forms.MenuItem mnuPaste;
		private System.Windows.Forms.MenuItem mnuSelectAll;
		private System.Windows.Forms.ContextMenu ctxEditor;
		private System.Windows.Forms.MenuItem mnuDeleteLine;
		private System.Windows.Forms.MenuItem mnuDuplicateLine;
		private System.Windows.Forms.MenuItem mnuEditSeparator2;
		private System.Windows.Forms.MenuItem mnuBookmark;
		private System.Windows.Forms.MenuItem mnuBookmarkToggle;
		private System.Windows.Forms.MenuItem mnuBookmarkPrev;
		private System.Windows.Forms.MenuItem mnuBookmarkNext;
		private System.Windows.Forms.MenuItem mnuBookmarkList;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.MenuItem mnuBookmarkClear;
		private System.Windows.Forms.MenuItem mnuEditSeparator3;
		private System.Windows.Forms.MenuItem mnuComment;
		private System.Windows.Forms.MenuItem mnuCommentSelection;
		private System.Windows.Forms.MenuItem mnuUncommentSelection;
		private System.Windows.Forms.MenuItem mnuIndent;
		private System.Windows.Forms.MenuItem mnuIndentSelection;
		private System.Windows.Forms.MenuItem mnuUnindentSelection;
		private System.Windows.Forms.MenuItem mnuNumbering;
		private System.Windows.Forms.MenuItem mnuEditSeparator4;
		private System.Windows.Forms.MenuItem mnuCharCode;
		private System.Windows.Forms.MenuItem mnuCodeShiftJis;
		private System.Windows.Forms.MenuItem mnuCodeJis;
		private System.Windows.Forms.MenuItem mnuCodeUnicode;
		private System.Windows.Forms.MenuItem mnuCodeUtf7;
		private System.Windows.Forms.MenuItem mnuCodeUtf8;
		private System.Windows.Forms.MenuItem mnuCodeBigEndian;
		private System.Windows.Forms.MenuItem mnuCodeEuc;
		private System.Windows.Forms.MenuItem mnuConvertCharCode;
		private System.Windows.Forms.MenuItem mnuInsertNewLine;
		private System.Windows.Forms.MenuItem mnuInsertNewLineItem;
		private System.Windows.Forms.MenuItem mnuNewLineCode;
		private System.Windows.Forms.MenuItem mnuNewLineCrLf;
		private System.Windows.Forms.MenuItem mnuNewLineCr;
		private System.Windows.Forms.MenuItem mnuNewLineLf;
		private System.Windows.Forms.MenuItem mnuEditSeparator5;
		private System.Windows.Forms.MenuItem mnuConvert;
		private System.Windows.Forms.MenuItem mnuConvertUpper;
		private System.Windows.Forms.MenuItem mnuConvertLower;
		private System.Windows.Forms.MenuItem mnuConvertZenkaku;
		private System.Windows.Forms.MenuItem mnuConvertHankaku;
		private System.Windows.Forms.MenuItem mnuConvertHiragana;
		private System.Windows.Forms.MenuItem mnuConvertKatakana;
		internal System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.MenuItem mnuSort;
		private System.Windows.Forms.MenuItem mnuSortAscending;
		private System.Windows.Forms.MenuItem mnuSortDescending;
		private System.Windows.Forms.MenuItem mnuEditSeparator6;
		private System.Windows.Forms.MenuItem mnuFormatSource;
		private System.Windows.Forms.MenuItem mnuTabSpace;
		private System.Windows.Forms.MenuItem mnuEditSeparator7;
		private System.Windows.Forms.MenuItem mnuReadOnly;
		private System.Windows.Forms.MenuItem mnuSearch;
		private System.Windows.Forms.MenuItem mnuFind;
		private System.Windows.Forms.MenuItem mnuFindNext;
		private System.Windows.Forms.MenuItem mnuFindPrev;
		private System.Windows.Forms.MenuItem mnuReplace;
		private System.Windows.Forms.MenuItem mnuGrep;
		private System.Windows.Forms.MenuItem mnuSearchSeparator1;
		private System.Windows.Forms.MenuItem mnuGotoLine;
		private System.Windows.Forms.MenuItem mnuGotoDefinition;
		private System.Windows.Forms.MenuItem mnuGotoTop;
		private System.Windows.Forms.MenuItem mnuGotoEnd;
		private System.Windows.Forms.MenuItem mnuView;
		private System.Windows.Forms.MenuItem mnuHighlight;
		private System.Windows.Forms.MenuItem mnuHighlightFill;
		private System.Windows.Forms.MenuItem mnuHighlightUnderline;
		private System.Windows.Forms.MenuItem mnuHighlightNone;
		private System.Windows.Forms.MenuItem mnuViewSeparator1;
		private System.Windows.Forms.MenuItem mnuTabMark;
		private System.Windows.Forms.MenuItem mnuNewLineMark;
		private System.Windows.Forms.MenuItem mnuEofMark;
		private Dalvalor.LorlaTra.LorlaTra lorlaTra1;
		private System.Windows.Forms.MenuItem mnuZenkakuMark;
		private System.Windows.Forms.MenuItem mnuSpaceMark;
		private System.Windows.Forms.MenuItem mnuViewSeparator2;
		private System.Windows.Forms.MenuItem mnuSyntax;
		private System.Windows.Forms.MenuItem mnuSyntaxJava;
		private System.Windows.Forms.MenuItem mnuSyntaxSqlServer;
		private System.Windows.Forms.MenuItem mnuSyntaxOracle;
		private System.Windows.Forms.MenuItem mnuSyntaxDb2;
		private System.Windows.Forms.MenuItem mnuSyntaxPostgre;
		private System.Windows.Forms.MenuItem mnuSyntaxCSharp;
		private System.Windows.Forms.MenuItem mnuSyntaxCpp;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.MenuItem mnuSyntaxC;
		private System.Windows.Forms.MenuItem mnuSyntaxX86;
		private System.Windows.Forms.MenuItem mnuSyntaxMsil;
		private System.Windows.Forms.MenuItem mnuSyntaxDelphi;
		private System.Windows.Forms.MenuItem mnuSyntaxVB;
		private System.Windows.Forms.MenuItem mnuSyntaxCobol;
		private System.Windows.Forms.MenuItem mnuSyntaxJavaScript;
		private System.Windows.Forms.MenuItem mnuSyntaxPerl;
		private System.Windows.Forms.MenuItem mnuSyntaxRuby;
		private System.Windows.Forms.MenuItem mnuSyntaxPython;
		private System.Windows.Forms.MenuItem mnuSyntaxHtml;
		private System.Windows.Forms.MenuItem mnuSyntaxXml;
		private System.Windows.Forms.MenuItem mnuSyntaxVBScript;
		private System.Windows.Forms.MenuItem mnuSyntaxBat;
		private System.Windows.Forms.MenuItem mnuSyntaxAsp;
		private System.Windows.Forms.MenuItem mnuSyntaxJsp;
		private System.Windows.Forms.MenuItem mnuSyntaxNone;
		private System.Windows.Forms.MenuItem mnuViewSeparator3;
		private System.Windows.Forms.MenuItem mnuShowToolBar;
		private System.Windows.Forms.MenuItem mnuShowRuler;
		private System.Windows.Forms.MenuItem mnuShowLeftbar;
		private System.Windows.Forms.MenuItem mnuShowStatusBar;
		private System.Windows.Forms.MenuItem mnuViewSeparator4;
		private System.Windows.Forms.MenuItem mnuFullScreen;
		private System.Windows.Forms.MenuItem mnuMacro;
		private System.Windows.Forms.MenuItem mnuMacroRun;
		private System.Windows.Forms.MenuItem mnuMacroRunSource;
		private System.Windows.Forms.MenuItem mnuMacroRegister;
		private System.Windows.Forms.MenuItem mnuMacroEditor;
		private System.Windows.Forms.MenuItem mnuKeyMacro;
		private System.Windows.Forms.MenuItem mnuInsert;
		private System.Windows.Forms.MenuItem mnuTools;
		private System.Windows.Forms.MenuItem mnuKeyboardMode;
		private System.Windows.Forms.MenuItem mnuModeNormal;
		private System.Windows.Forms.MenuItem mnuModeVi;
		private System.Windows.Forms.MenuItem mnuModeEmacs;
		private System.Windows.Forms.MenuItem mnuToolJava;
		/// <summary>
		/// Internal, unlike timer1, so code elsewhere in the assembly can start it, stop it or
		/// change its interval.
		/// </summary>
		internal System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.MenuItem mnuToolJdk;
		private System.Windows.Forms.MenuItem mnuToolHidden1;
		private System.Windows.Forms.MenuItem mnuToolHidden2;
		private System.Windows.Forms.MenuItem mnuToolHidden3;
		private System.Windows.Forms.MenuItem mnuToolHidden4;
		private System.Windows.Forms.MenuItem mnuToolHidden5;
		private System.Windows.Forms.MenuItem mnuToolHidden6;
		private System.Windows.Forms.MenuItem mnuUserTools;
		private System.Windows.Forms.MenuItem mnuUserToolAdd;
		private System.Windows.Forms.StatusBarPanel statusBarPanel3;
		private System.Windows.Forms.StatusBarPanel statusBarPanel4;
		private System.Windows.Forms.ToolBar toolBarDumy;
		internal System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton tbbNew;
		private System.Windows.Forms.ToolBarButton tbbOpen;
		private System.Windows.Forms.ToolBarButton tbbImport;
		private System.Windows.Forms.ToolBarButton tbbSave;
		private System.Windows.Forms.ToolBarButton tbbPrint;
		private System.Windows.Forms.ToolBarButton tbbPrintPreview;
		private System.Windows.Forms.ToolBarButton tbbUndo;
		private System.Windows.Forms.ToolBarButton tbbRedo;
		private System.Windows.Forms.ToolBarButton tbbCut;
		private System.Windows.Forms.ToolBarButton tbbCopy;
		private System.Windows.Forms.ToolBarButton tbbPaste;
		private System.Windows.Forms.ToolBarButton tbbSelectAll;
		private System.Windows.Forms.ToolBarButton tbbDeleteLine;
		private System.Windows.Forms.ToolBarButton tbbBookmark;
		private System.Windows.Forms.ToolBarButton tbbBookmarkPrev;
		private System.Windows.Forms.ToolBarButton tbbBookmarkNext;
		private System.Windows.Forms.ToolBarButton tbbBookmarkClear;
		private System.Windows.Forms.ToolBarButton tbbComment;
		private System.Windows.Forms.ToolBarButton tbbUncomment;
		private System.Windows.Forms.ToolBarButton tbbUnindent;
		private System.Windows.Forms.ToolBarButton tbbIndent;
		private System.Windows.Forms.ToolBarButton tbbConvert;
		private System.Windows.Forms.ToolBarButton tbbFormatSource;
		private System.Windows.Forms.ToolBarButton tbbReadOnly;
		private System.Windows.Forms.ToolBarButton tbbFind;
		private System.Windows.Forms.ToolBarButton tbbGrep;
		private System.Windows.Forms.ToolBarButton tbbHighlight;
		private System.Windows.Forms.ToolBarButton tbbSyntax;
		private System.Windows.Forms.ToolBarButton tbbMacro;
		private System.Windows.Forms.ContextMenu ctxToolNew;
		private System.Windows.Forms.MenuItem mnuUserToolList;
		private System.Windows.Forms.ContextMenu ctxToolCut;
		private System.Windows.Forms.ContextMenu ctxToolCopy;
		private System.Windows.Forms.ContextMenu ctxToolConvert;
		private System.Windows.Forms.ContextMenu ctxToolHighlight;
		private System.Windows.Forms.ContextMenu ctxToolSyntax;
		private System.Windows.Forms.ContextMenu ctxToolMacro;
		private System.Windows.Forms.MenuItem mnuOptions;
		private System.Windows.Forms.MenuItem mnuWindow;
		private System.Windows.Forms.MenuItem mnuPrevEditor;
		private System.Windows.Forms.MenuItem mnuNextEditor;
		private System.Windows.Forms.MenuItem mnuWindowSeparator1;
		private System.Windows.Forms.MenuItem mnuCascade;
		private System.Windows.Forms.MenuItem mnuTileHorizontal;
		private System.Windows.Forms.MenuItem mnuTileVertical;
		private System.Windows.Forms.MenuItem mnuWindowSeparator2;
		private System.Windows.Forms.MenuItem mnuTopMost;
		private System.Windows.Forms.MenuItem mnuWindowSeparator3;
		private System.Windows.Forms.MenuItem mnuMaximizeAll;
		private System.Windows.Forms.MenuItem mnuMinimizeAll;
		private System.Windows.Forms.MenuItem mnuRestoreAll;
		private System.Windows.Forms.MenuItem mnuWindowSeparator4;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.MenuItem mnuHelpOnline;
		private System.Windows.Forms.MenuItem mnuMacroLibrary;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.MenuItem ctxToolNewEditor;
		private System.Windows.Forms.MenuItem ctxToolAppendCut;
		private System.Windows.Forms.MenuItem ctxToolAppendCopy;
		private System.Windows.Forms.MenuItem ctxToolUpper;
		private System.Windows.Forms.MenuItem ctxToolLower;
		private System.Windows.Forms.MenuItem ctxToolZenkaku;
		private System.Windows.Forms.MenuItem ctxToolHankaku;
		private System.Windows.Forms.MenuItem ctxToolHiragana;
		private System.Windows.Forms.MenuItem ctxToolKatakana;
		private System.Windows.Forms.MenuItem ctxToolHighlightFill;
		private System.Windows.Forms.MenuItem ctxToolHighlightUnderline;
		private System.Windows.Forms.MenuItem ctxToolHighlightNone;
		private System.Windows.Forms.MenuItem ctxSyntaxJava;
		private System.Windows.Forms.MenuItem ctxSyntaxSqlServer;
		private System.Windows.Forms.ToolBarButton tbbOptions;
		private System.Windows.Forms.MenuItem ctxSyntaxOracle;
		private System.Windows.Forms.MenuItem ctxSyntaxDb2;
		private System.Windows.Forms.MenuItem ctxSyntaxPostgre;
		private System.Windows.Forms.MenuItem ctxSyntaxCSharp;
		private System.Windows.Forms.MenuItem ctxSyntaxCpp;
		private System.Windows.Forms.MenuItem ctxSyntaxC;
		private System.Windows.Forms.MenuItem ctxSyntaxDelphi;
		private System.Windows.Forms.MenuItem ctxSyntaxVB;
		private System.Windows.Forms.MenuItem ctxSyntaxCobol;
		private System.Windows.Forms.MenuItem ctxSyntaxJavaScript;
		private System.Windows.Forms.MenuItem ctxSyntaxPerl;
		private System.Windows.Forms.MenuItem ctxSyntaxRuby;
		private System.Windows.Forms.MenuItem ctxSyntaxPython;
		private System.Windows.Forms.MenuItem ctxSyntaxHtml;
		private System.Windows.Forms.MenuItem ctxSyntaxXml;
		private System.Windows.Forms.MenuItem ctxSyntaxVBScript;
		private System.Windows.Forms.MenuItem ctxSyntaxBat;
		private System.Diagnostics.Process process1;
		private System.Windows.Forms.MenuItem ctxSyntaxJsp;
		private System.Windows.Forms.MenuItem ctxSyntaxNone;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.MenuItem ctxToolMacroEditor;
		/// <summary>
		/// A delegate field that is null until a handler is assigned or added. Invoking it while it
		/// is null throws NullReferenceException, so each call needs a null check.
		/// </summary>
		private ShortCutEventHandler shortCutEvent;
		#endregion
		#region Constructor
		/// <summary>
		/// Changes no state field itself, so every field starts with the value from its initializer
		/// or its type's default.
		/// </summary>
		public frmFirstEditor()
		{
			InitializeComponent();
		}
		#endregion
		#region The names the other files give the same controls
		/// <summary>
		/// Has no setter, so the menu cannot be replaced through this name. It returns whatever
		/// mainMenu1 holds at the moment of the call, including null if nothing has been assigned
		/// yet.
		/// </summary>
		internal System.Windows.Forms.MainMenu EditorMenu { get { return mainMenu1; } }
		#endregion
		#region Destructor
		/// <summary>
		/// Releases the designer-created components only when disposing is true, which means
		/// Dispose was called explicitly. On the finalizer path those managed objects may already
		/// have been finalized, so they are left alone. base.Dispose runs last, after this form's
		/// own components are released, and on both paths.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// components stays null when the designer added nothing that needs a container, so
				// it must be checked before use.
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion
	}
}
