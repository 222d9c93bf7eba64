using System;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using EncodingKind = Dalvalor.LorlaTra.EncodingKind;

namespace Dalvalor
{
    /// <summary>
    /// フォームEditor の概要の説明です。
    /// </summary>
    public partial class frmFirstEditor : System.Windows.Forms.Form
    {
		#region Windowsフォームデザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmFirstEditor));
			this.ctxEditor = new System.Windows.Forms.ContextMenu();
			this.ctxCut = new System.Windows.Forms.MenuItem();
			this.ctxCopy = new System.Windows.Forms.MenuItem();
			this.ctxPaste = new System.Windows.Forms.MenuItem();
			this.ctxSeparator1 = new System.Windows.Forms.MenuItem();
			this.ctxQuoteCopy = new System.Windows.Forms.MenuItem();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel3 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel4 = new System.Windows.Forms.StatusBarPanel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuFileNew = new System.Windows.Forms.MenuItem();
			this.mnuNewPlain = new System.Windows.Forms.MenuItem();
			this.mnuNewEditor = new System.Windows.Forms.MenuItem();
			this.mnuNewTest = new System.Windows.Forms.MenuItem();
			this.mnuNewJava = new System.Windows.Forms.MenuItem();
			this.mnuNewJavaApplication = new System.Windows.Forms.MenuItem();
			this.mnuNewJavaBean = new System.Windows.Forms.MenuItem();
			this.mnuNewC = new System.Windows.Forms.MenuItem();
			this.mnuNewCItem = new System.Windows.Forms.MenuItem();
			this.mnuNewCpp = new System.Windows.Forms.MenuItem();
			this.mnuNewCppItem = new System.Windows.Forms.MenuItem();
			this.mnuNewCSharp = new System.Windows.Forms.MenuItem();
			this.mnuNewCSharpItem = new System.Windows.Forms.MenuItem();
			this.mnuNewDelphi = new System.Windows.Forms.MenuItem();
			this.mnuNewDelphiItem = new System.Windows.Forms.MenuItem();
			this.mnuNewSqlServer = new System.Windows.Forms.MenuItem();
			this.mnuNewSqlServerItem = new System.Windows.Forms.MenuItem();
			this.mnuNewOracle = new System.Windows.Forms.MenuItem();
			this.mnuNewOracleItem = new System.Windows.Forms.MenuItem();
			this.mnuOpen = new System.Windows.Forms.MenuItem();
			this.mnuReopen = new System.Windows.Forms.MenuItem();
			this.mnuImport = new System.Windows.Forms.MenuItem();
			this.mnuFileSeparator1 = new System.Windows.Forms.MenuItem();
			this.mnuSave = new System.Windows.Forms.MenuItem();
			this.mnuSaveAs = new System.Windows.Forms.MenuItem();
			this.mnuFileSeparator2 = new System.Windows.Forms.MenuItem();
			this.mnuProperties = new System.Windows.Forms.MenuItem();
			this.mnuFileSeparator3 = new System.Windows.Forms.MenuItem();
			this.mnuPrint = new System.Windows.Forms.MenuItem();
			this.mnuPrintPreview = new System.Windows.Forms.MenuItem();
			this.mnuFileSeparator4 = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.mnuEdit = new System.Windows.Forms.MenuItem();
			this.mnuUndo = new System.Windows.Forms.MenuItem();
			this.mnuRedo = new System.Windows.Forms.MenuItem();
			this.mnuEditSeparator1 = new System.Windows.Forms.MenuItem();
			this.mnuCut = new System.Windows.Forms.MenuItem();
			this.mnuAppendCut = new System.Windows.Forms.MenuItem();
			this.mnuCopy = new System.Windows.Forms.MenuItem();
			this.mnuAppendCopy = new System.Windows.Forms.MenuItem();
			this.mnuPaste = new System.Windows.Forms.MenuItem();
			this.mnuSelectAll = new System.Windows.Forms.MenuItem();
			this.mnuDeleteLine = new System.Windows.Forms.MenuItem();
			this.mnuDuplicateLine = new System.Windows.Forms.MenuItem();
			this.mnuEditSeparator2 = new System.Windows.Forms.MenuItem();
			this.mnuBookmark = new System.Windows.Forms.MenuItem();
			this.mnuBookmarkToggle = new System.Windows.Forms.MenuItem();
			this.mnuBookmarkPrev = new System.Windows.Forms.MenuItem();
			this.mnuBookmarkNext = new System.Windows.Forms.MenuItem();
			this.mnuBookmarkList = new System.Windows.Forms.MenuItem();
			this.mnuBookmarkClear = new System.Windows.Forms.MenuItem();
			this.mnuEditSeparator3 = new System.Windows.Forms.MenuItem();
			this.mnuComment = new System.Windows.Forms.MenuItem();
			this.mnuCommentSelection = new System.Windows.Forms.MenuItem();
			this.mnuUncommentSelection = new System.Windows.Forms.MenuItem();
			this.mnuIndent = new System.Windows.Forms.MenuItem();
			this.mnuIndentSelection = new System.Windows.Forms.MenuItem();
			this.mnuUnindentSelection = new System.Windows.Forms.MenuItem();
			this.mnuNumbering = new System.Windows.Forms.MenuItem();
			this.mnuEditSeparator4 = new System.Windows.Forms.MenuItem();
			this.mnuCharCode = new System.Windows.Forms.MenuItem();
			this.mnuCodeShiftJis = new System.Windows.Forms.MenuItem();
			this.mnuCodeJis = new System.Windows.Forms.MenuItem();
			this.mnuCodeUnicode = new System.Windows.Forms.MenuItem();
			this.mnuCodeUtf7 = new System.Windows.Forms.MenuItem();
			this.mnuCodeUtf8 = new System.Windows.Forms.MenuItem();
			this.mnuCodeBigEndian = new System.Windows.Forms.MenuItem();
			this.mnuCodeEuc = new System.Windows.Forms.MenuItem();
			this.mnuConvertCharCode = new System.Windows.Forms.MenuItem();
			this.mnuInsertNewLine = new System.Windows.Forms.MenuItem();
			this.mnuInsertNewLineItem = new System.Windows.Forms.MenuItem();
			this.mnuNewLineCode = new System.Windows.Forms.MenuItem();
			this.mnuNewLineCrLf = new System.Windows.Forms.MenuItem();
			this.mnuNewLineCr = new System.Windows.Forms.MenuItem();
			this.mnuNewLineLf = new System.Windows.Forms.MenuItem();
			this.mnuEditSeparator5 = new System.Windows.Forms.MenuItem();
			this.mnuConvert = new System.Windows.Forms.MenuItem();
			this.mnuConvertUpper = new System.Windows.Forms.MenuItem();
			this.mnuConvertLower = new System.Windows.Forms.MenuItem();
			this.mnuConvertZenkaku = new System.Windows.Forms.MenuItem();
			this.mnuConvertHankaku = new System.Windows.Forms.MenuItem();
			this.mnuConvertHiragana = new System.Windows.Forms.MenuItem();
			this.mnuConvertKatakana = new System.Windows.Forms.MenuItem();
			this.mnuSort = new System.Windows.Forms.MenuItem();
			this.mnuSortAscending = new System.Windows.Forms.MenuItem();
			this.mnuSortDescending = new System.Windows.Forms.MenuItem();
			this.mnuEditSeparator6 = new System.Windows.Forms.MenuItem();
			this.mnuFormatSource = new System.Windows.Forms.MenuItem();
			this.mnuTabSpace = new System.Windows.Forms.MenuItem();
			this.mnuEditSeparator7 = new System.Windows.Forms.MenuItem();
			this.mnuReadOnly = new System.Windows.Forms.MenuItem();
			this.mnuSearch = new System.Windows.Forms.MenuItem();
			this.mnuFind = new System.Windows.Forms.MenuItem();
			this.mnuFindNext = new System.Windows.Forms.MenuItem();
			this.mnuFindPrev = new System.Windows.Forms.MenuItem();
			this.mnuReplace = new System.Windows.Forms.MenuItem();
			this.mnuGrep = new System.Windows.Forms.MenuItem();
			this.mnuSearchSeparator1 = new System.Windows.Forms.MenuItem();
			this.mnuGotoLine = new System.Windows.Forms.MenuItem();
			this.mnuGotoDefinition = new System.Windows.Forms.MenuItem();
			this.mnuGotoTop = new System.Windows.Forms.MenuItem();
			this.mnuGotoEnd = new System.Windows.Forms.MenuItem();
			this.mnuView = new System.Windows.Forms.MenuItem();
			this.mnuHighlight = new System.Windows.Forms.MenuItem();
			this.mnuHighlightFill = new System.Windows.Forms.MenuItem();
			this.mnuHighlightUnderline = new System.Windows.Forms.MenuItem();
			this.mnuHighlightNone = new System.Windows.Forms.MenuItem();
			this.mnuViewSeparator1 = new System.Windows.Forms.MenuItem();
			this.mnuTabMark = new System.Windows.Forms.MenuItem();
			this.mnuNewLineMark = new System.Windows.Forms.MenuItem();
			this.mnuEofMark = new System.Windows.Forms.MenuItem();
			this.mnuZenkakuMark = new System.Windows.Forms.MenuItem();
			this.mnuSpaceMark = new System.Windows.Forms.MenuItem();
			this.mnuViewSeparator2 = new System.Windows.Forms.MenuItem();
			this.mnuSyntax = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxJava = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxSqlServer = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxOracle = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxDb2 = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxPostgre = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxCSharp = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxCpp = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxC = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxX86 = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxMsil = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxDelphi = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxVB = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxCobol = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxJavaScript = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxPerl = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxRuby = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxPython = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxHtml = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxXml = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxVBScript = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxBat = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxAsp = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxJsp = new System.Windows.Forms.MenuItem();
			this.mnuSyntaxNone = new System.Windows.Forms.MenuItem();
			this.mnuViewSeparator3 = new System.Windows.Forms.MenuItem();
			this.mnuShowToolBar = new System.Windows.Forms.MenuItem();
			this.mnuShowRuler = new System.Windows.Forms.MenuItem();
			this.mnuShowLeftbar = new System.Windows.Forms.MenuItem();
			this.mnuShowStatusBar = new System.Windows.Forms.MenuItem();
			this.mnuViewSeparator4 = new System.Windows.Forms.MenuItem();
			this.mnuFullScreen = new System.Windows.Forms.MenuItem();
			this.mnuMacro = new System.Windows.Forms.MenuItem();
			this.mnuMacroRun = new System.Windows.Forms.MenuItem();
			this.mnuMacroRunSource = new System.Windows.Forms.MenuItem();
			this.mnuMacroRegister = new System.Windows.Forms.MenuItem();
			this.mnuMacroEditor = new System.Windows.Forms.MenuItem();
			this.mnuKeyMacro = new System.Windows.Forms.MenuItem();
			this.mnuInsert = new System.Windows.Forms.MenuItem();
			this.mnuTools = new System.Windows.Forms.MenuItem();
			this.mnuKeyboardMode = new System.Windows.Forms.MenuItem();
			this.mnuModeNormal = new System.Windows.Forms.MenuItem();
			this.mnuModeVi = new System.Windows.Forms.MenuItem();
			this.mnuModeEmacs = new System.Windows.Forms.MenuItem();
			this.mnuToolJava = new System.Windows.Forms.MenuItem();
			this.mnuToolJdk = new System.Windows.Forms.MenuItem();
			this.mnuToolHidden1 = new System.Windows.Forms.MenuItem();
			this.mnuToolHidden2 = new System.Windows.Forms.MenuItem();
			this.mnuToolHidden3 = new System.Windows.Forms.MenuItem();
			this.mnuToolHidden4 = new System.Windows.Forms.MenuItem();
			this.mnuToolHidden5 = new System.Windows.Forms.MenuItem();
			this.mnuToolHidden6 = new System.Windows.Forms.MenuItem();
			this.mnuUserTools = new System.Windows.Forms.MenuItem();
			this.mnuUserToolAdd = new System.Windows.Forms.MenuItem();
			this.mnuUserToolList = new System.Windows.Forms.MenuItem();
			this.mnuOptions = new System.Windows.Forms.MenuItem();
			this.mnuWindow = new System.Windows.Forms.MenuItem();
			this.mnuPrevEditor = new System.Windows.Forms.MenuItem();
			this.mnuNextEditor = new System.Windows.Forms.MenuItem();
			this.mnuWindowSeparator1 = new System.Windows.Forms.MenuItem();
			this.mnuCascade = new System.Windows.Forms.MenuItem();
			this.mnuTileHorizontal = new System.Windows.Forms.MenuItem();
			this.mnuTileVertical = new System.Windows.Forms.MenuItem();
			this.mnuWindowSeparator2 = new System.Windows.Forms.MenuItem();
			this.mnuTopMost = new System.Windows.Forms.MenuItem();
			this.mnuWindowSeparator3 = new System.Windows.Forms.MenuItem();
			this.mnuMaximizeAll = new System.Windows.Forms.MenuItem();
			this.mnuMinimizeAll = new System.Windows.Forms.MenuItem();
			this.mnuRestoreAll = new System.Windows.Forms.MenuItem();
			this.mnuWindowSeparator4 = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuHelpOnline = new System.Windows.Forms.MenuItem();
			this.mnuMacroLibrary = new System.Windows.Forms.MenuItem();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lorlaTra1 = new Dalvalor.LorlaTra.LorlaTra();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolBarDumy = new System.Windows.Forms.ToolBar();
			this.tbbNew = new System.Windows.Forms.ToolBarButton();
			this.ctxToolNew = new System.Windows.Forms.ContextMenu();
			this.ctxToolNewEditor = new System.Windows.Forms.MenuItem();
			this.tbbOpen = new System.Windows.Forms.ToolBarButton();
			this.tbbImport = new System.Windows.Forms.ToolBarButton();
			this.tbbSave = new System.Windows.Forms.ToolBarButton();
			this.tbbPrint = new System.Windows.Forms.ToolBarButton();
			this.tbbPrintPreview = new System.Windows.Forms.ToolBarButton();
			this.tbbUndo = new System.Windows.Forms.ToolBarButton();
			this.tbbRedo = new System.Windows.Forms.ToolBarButton();
			this.tbbCut = new System.Windows.Forms.ToolBarButton();
			this.ctxToolCut = new System.Windows.Forms.ContextMenu();
			this.ctxToolAppendCut = new System.Windows.Forms.MenuItem();
			this.tbbCopy = new System.Windows.Forms.ToolBarButton();
			this.ctxToolCopy = new System.Windows.Forms.ContextMenu();
			this.ctxToolAppendCopy = new System.Windows.Forms.MenuItem();
			this.tbbPaste = new System.Windows.Forms.ToolBarButton();
			this.tbbSelectAll = new System.Windows.Forms.ToolBarButton();
			this.tbbDeleteLine = new System.Windows.Forms.ToolBarButton();
			this.tbbBookmark = new System.Windows.Forms.ToolBarButton();
			this.tbbBookmarkPrev = new System.Windows.Forms.ToolBarButton();
			this.tbbBookmarkNext = new System.Windows.Forms.ToolBarButton();
			this.tbbBookmarkClear = new System.Windows.Forms.ToolBarButton();
			this.tbbComment = new System.Windows.Forms.ToolBarButton();
			this.tbbUncomment = new System.Windows.Forms.ToolBarButton();
			this.tbbUnindent = new System.Windows.Forms.ToolBarButton();
			this.tbbIndent = new System.Windows.Forms.ToolBarButton();
			this.tbbConvert = new System.Windows.Forms.ToolBarButton();
			this.ctxToolConvert = new System.Windows.Forms.ContextMenu();
			this.ctxToolUpper = new System.Windows.Forms.MenuItem();
			this.ctxToolLower = new System.Windows.Forms.MenuItem();
			this.ctxToolZenkaku = new System.Windows.Forms.MenuItem();
			this.ctxToolHankaku = new System.Windows.Forms.MenuItem();
			this.ctxToolHiragana = new System.Windows.Forms.MenuItem();
			this.ctxToolKatakana = new System.Windows.Forms.MenuItem();
			this.tbbFormatSource = new System.Windows.Forms.ToolBarButton();
			this.tbbReadOnly = new System.Windows.Forms.ToolBarButton();
			this.tbbFind = new System.Windows.Forms.ToolBarButton();
			this.tbbGrep = new System.Windows.Forms.ToolBarButton();
			this.tbbHighlight = new System.Windows.Forms.ToolBarButton();
			this.ctxToolHighlight = new System.Windows.Forms.ContextMenu();
			this.ctxToolHighlightFill = new System.Windows.Forms.MenuItem();
			this.ctxToolHighlightUnderline = new System.Windows.Forms.MenuItem();
			this.ctxToolHighlightNone = new System.Windows.Forms.MenuItem();
			this.tbbSyntax = new System.Windows.Forms.ToolBarButton();
			this.ctxToolSyntax = new System.Windows.Forms.ContextMenu();
			this.ctxSyntaxJava = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxSqlServer = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxOracle = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxDb2 = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxPostgre = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxCSharp = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxCpp = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxC = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxDelphi = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxVB = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxCobol = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxJavaScript = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxPerl = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxRuby = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxPython = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxHtml = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxXml = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxVBScript = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxBat = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxJsp = new System.Windows.Forms.MenuItem();
			this.ctxSyntaxNone = new System.Windows.Forms.MenuItem();
			this.tbbMacro = new System.Windows.Forms.ToolBarButton();
			this.ctxToolMacro = new System.Windows.Forms.ContextMenu();
			this.ctxToolMacroEditor = new System.Windows.Forms.MenuItem();
			this.tbbOptions = new System.Windows.Forms.ToolBarButton();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.process1 = new System.Diagnostics.Process();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).BeginInit();
			this.SuspendLayout();
			// 
			// ctxEditor
			// 
			this.ctxEditor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxCut,
				this.ctxCopy,
				this.ctxPaste,
				this.ctxSeparator1,
				this.ctxQuoteCopy});
			this.ctxEditor.Popup += new System.EventHandler(this.ctxEditor_Popup);
			// 
			// ctxCut
			// 
			this.ctxCut.Index = 0;
			this.ctxCut.OwnerDraw = true;
			this.ctxCut.Text = "切り取り(&X)";
			this.ctxCut.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxCut.Click += new System.EventHandler(this.mnuCut_Click);
			this.ctxCut.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxCopy
			// 
			this.ctxCopy.Index = 1;
			this.ctxCopy.OwnerDraw = true;
			this.ctxCopy.Text = "コピー(&C)";
			this.ctxCopy.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxCopy.Click += new System.EventHandler(this.mnuCopy_Click);
			this.ctxCopy.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxPaste
			// 
			this.ctxPaste.Index = 2;
			this.ctxPaste.OwnerDraw = true;
			this.ctxPaste.Text = "貼り付け(&P)";
			this.ctxPaste.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxPaste.Click += new System.EventHandler(this.mnuPaste_Click);
			this.ctxPaste.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSeparator1
			// 
			this.ctxSeparator1.Index = 3;
			this.ctxSeparator1.Text = "-";
			// 
			// ctxQuoteCopy
			// 
			this.ctxQuoteCopy.Index = 4;
			this.ctxQuoteCopy.OwnerDraw = true;
			this.ctxQuoteCopy.Text = "引用コピー";
			this.ctxQuoteCopy.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxQuoteCopy.Click += new System.EventHandler(this.mnuQuoteCopy_Click);
			this.ctxQuoteCopy.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 501);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.statusBarPanel1,
				this.statusBarPanel2,
				this.statusBarPanel3,
				this.statusBarPanel4});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(880, 20);
			this.statusBar1.TabIndex = 1;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Width = 180;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 140;
			// 
			// statusBarPanel3
			// 
			this.statusBarPanel3.Width = 65;
			// 
			// statusBarPanel4
			// 
			this.statusBarPanel4.Width = 50;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuFile,
				this.mnuEdit,
				this.mnuSearch,
				this.mnuView,
				this.mnuMacro,
				this.mnuInsert,
				this.mnuTools,
				this.mnuWindow,
				this.mnuHelp});
			// 
			// mnuFile
			// 
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuFileNew,
				this.mnuOpen,
				this.mnuReopen,
				this.mnuImport,
				this.mnuFileSeparator1,
				this.mnuSave,
				this.mnuSaveAs,
				this.mnuFileSeparator2,
				this.mnuProperties,
				this.mnuFileSeparator3,
				this.mnuPrint,
				this.mnuPrintPreview,
				this.mnuFileSeparator4,
				this.mnuExit});
			this.mnuFile.OwnerDraw = true;
			this.mnuFile.Text = "ファイル(&F)";
			this.mnuFile.Popup += new System.EventHandler(this.mnuFile_Popup);
			this.mnuFile.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TopMenu_DrawItem);
			this.mnuFile.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.TopMenu_MeasureItem);
			// 
			// mnuFileNew
			// 
			this.mnuFileNew.Index = 0;
			this.mnuFileNew.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuNewPlain,
				this.mnuNewEditor,
				this.mnuNewTest,
				this.mnuNewJava,
				this.mnuNewC,
				this.mnuNewCpp,
				this.mnuNewCSharp,
				this.mnuNewDelphi,
				this.mnuNewSqlServer,
				this.mnuNewOracle});
			this.mnuFileNew.OwnerDraw = true;
			this.mnuFileNew.Text = "新規作成(&N)";
			this.mnuFileNew.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuFileNew.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuNewPlain
			// 
			this.mnuNewPlain.Index = 0;
			this.mnuNewPlain.OwnerDraw = true;
			this.mnuNewPlain.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.mnuNewPlain.Text = "プレーン(&T)";
			this.mnuNewPlain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuNewPlain.Click += new System.EventHandler(this.mnuNewPlain_Click);
			this.mnuNewPlain.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuNewEditor
			// 
			this.mnuNewEditor.Index = 1;
			this.mnuNewEditor.OwnerDraw = true;
			this.mnuNewEditor.Text = "新しいエディタ(&E)";
			this.mnuNewEditor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuNewEditor.Click += new System.EventHandler(this.mnuNewEditor_Click);
			this.mnuNewEditor.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuNewTest
			// 
			this.mnuNewTest.Index = 2;
			this.mnuNewTest.Text = "test";
			this.mnuNewTest.Visible = false;
			// 
			// mnuNewJava
			// 
			this.mnuNewJava.Enabled = false;
			this.mnuNewJava.Index = 3;
			this.mnuNewJava.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuNewJavaApplication,
				this.mnuNewJavaBean});
			this.mnuNewJava.Text = "Java";
			this.mnuNewJava.Visible = false;
			// 
			// mnuNewJavaApplication
			// 
			this.mnuNewJavaApplication.Index = 0;
			this.mnuNewJavaApplication.Text = "Application";
			// 
			// mnuNewJavaBean
			// 
			this.mnuNewJavaBean.Index = 1;
			this.mnuNewJavaBean.Text = "JavaBean";
			// 
			// mnuNewC
			// 
			this.mnuNewC.Enabled = false;
			this.mnuNewC.Index = 4;
			this.mnuNewC.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuNewCItem});
			this.mnuNewC.Text = "C";
			this.mnuNewC.Visible = false;
			// 
			// mnuNewCItem
			// 
			this.mnuNewCItem.Index = 0;
			this.mnuNewCItem.Text = "";
			// 
			// mnuNewCpp
			// 
			this.mnuNewCpp.Enabled = false;
			this.mnuNewCpp.Index = 5;
			this.mnuNewCpp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuNewCppItem});
			this.mnuNewCpp.Text = "C++";
			this.mnuNewCpp.Visible = false;
			// 
			// mnuNewCppItem
			// 
			this.mnuNewCppItem.Index = 0;
			this.mnuNewCppItem.Text = "";
			// 
			// mnuNewCSharp
			// 
			this.mnuNewCSharp.Enabled = false;
			this.mnuNewCSharp.Index = 6;
			this.mnuNewCSharp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuNewCSharpItem});
			this.mnuNewCSharp.Text = "C#";
			this.mnuNewCSharp.Visible = false;
			// 
			// mnuNewCSharpItem
			// 
			this.mnuNewCSharpItem.Index = 0;
			this.mnuNewCSharpItem.Text = "";
			// 
			// mnuNewDelphi
			// 
			this.mnuNewDelphi.Enabled = false;
			this.mnuNewDelphi.Index = 7;
			this.mnuNewDelphi.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuNewDelphiItem});
			this.mnuNewDelphi.Text = "Delphi";
			this.mnuNewDelphi.Visible = false;
			// 
			// mnuNewDelphiItem
			// 
			this.mnuNewDelphiItem.Index = 0;
			this.mnuNewDelphiItem.Text = "";
			// 
			// mnuNewSqlServer
			// 
			this.mnuNewSqlServer.Enabled = false;
			this.mnuNewSqlServer.Index = 8;
			this.mnuNewSqlServer.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuNewSqlServerItem});
			this.mnuNewSqlServer.Text = "SQLServerのSQL";
			this.mnuNewSqlServer.Visible = false;
			// 
			// mnuNewSqlServerItem
			// 
			this.mnuNewSqlServerItem.Index = 0;
			this.mnuNewSqlServerItem.Text = "";
			// 
			// mnuNewOracle
			// 
			this.mnuNewOracle.Enabled = false;
			this.mnuNewOracle.Index = 9;
			this.mnuNewOracle.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuNewOracleItem});
			this.mnuNewOracle.Text = "OracleのSQL";
			this.mnuNewOracle.Visible = false;
			// 
			// mnuNewOracleItem
			// 
			this.mnuNewOracleItem.Index = 0;
			this.mnuNewOracleItem.Text = "";
			// 
			// mnuOpen
			// 
			this.mnuOpen.Index = 1;
			this.mnuOpen.OwnerDraw = true;
			this.mnuOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.mnuOpen.Text = "開く(&O)...";
			this.mnuOpen.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
			this.mnuOpen.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuReopen
			// 
			this.mnuReopen.Index = 2;
			this.mnuReopen.OwnerDraw = true;
			this.mnuReopen.Text = "開き直す(&R)";
			this.mnuReopen.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuReopen.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuImport
			// 
			this.mnuImport.Index = 3;
			this.mnuImport.OwnerDraw = true;
			this.mnuImport.Text = "インポート(&I)...";
			this.mnuImport.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuImport.Click += new System.EventHandler(this.mnuImport_Click);
			this.mnuImport.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuFileSeparator1
			// 
			this.mnuFileSeparator1.Index = 4;
			this.mnuFileSeparator1.Text = "-";
			// 
			// mnuSave
			// 
			this.mnuSave.Index = 5;
			this.mnuSave.OwnerDraw = true;
			this.mnuSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mnuSave.Text = "上書き保存(&S)";
			this.mnuSave.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
			this.mnuSave.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSaveAs
			// 
			this.mnuSaveAs.Index = 6;
			this.mnuSaveAs.OwnerDraw = true;
			this.mnuSaveAs.Text = "名前付けて保存(&A)...";
			this.mnuSaveAs.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSaveAs.Click += new System.EventHandler(this.mnuSaveAs_Click);
			this.mnuSaveAs.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuFileSeparator2
			// 
			this.mnuFileSeparator2.Index = 7;
			this.mnuFileSeparator2.Text = "-";
			// 
			// mnuProperties
			// 
			this.mnuProperties.Index = 8;
			this.mnuProperties.OwnerDraw = true;
			this.mnuProperties.Text = "プロパティ(&T)";
			this.mnuProperties.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuProperties.Click += new System.EventHandler(this.mnuProperties_Click);
			this.mnuProperties.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuFileSeparator3
			// 
			this.mnuFileSeparator3.Index = 9;
			this.mnuFileSeparator3.Text = "-";
			// 
			// mnuPrint
			// 
			this.mnuPrint.Enabled = false;
			this.mnuPrint.Index = 10;
			this.mnuPrint.OwnerDraw = true;
			this.mnuPrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.mnuPrint.Text = "印刷(&P)...";
			this.mnuPrint.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuPrint.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuPrintPreview
			// 
			this.mnuPrintPreview.Enabled = false;
			this.mnuPrintPreview.Index = 11;
			this.mnuPrintPreview.OwnerDraw = true;
			this.mnuPrintPreview.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
			this.mnuPrintPreview.Text = "印刷プレビュー(&V)...";
			this.mnuPrintPreview.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuPrintPreview.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuFileSeparator4
			// 
			this.mnuFileSeparator4.Index = 12;
			this.mnuFileSeparator4.Text = "-";
			this.mnuFileSeparator4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Separator_DrawItem);
			this.mnuFileSeparator4.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.Separator_MeasureItem);
			// 
			// mnuExit
			// 
			this.mnuExit.Index = 13;
			this.mnuExit.OwnerDraw = true;
			this.mnuExit.Text = "終了(&X)";
			this.mnuExit.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			this.mnuExit.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuEdit
			// 
			this.mnuEdit.Index = 1;
			this.mnuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuUndo,
				this.mnuRedo,
				this.mnuEditSeparator1,
				this.mnuCut,
				this.mnuAppendCut,
				this.mnuCopy,
				this.mnuAppendCopy,
				this.mnuPaste,
				this.mnuSelectAll,
				this.mnuDeleteLine,
				this.mnuDuplicateLine,
				this.mnuEditSeparator2,
				this.mnuBookmark,
				this.mnuEditSeparator3,
				this.mnuComment,
				this.mnuIndent,
				this.mnuNumbering,
				this.mnuEditSeparator4,
				this.mnuCharCode,
				this.mnuConvertCharCode,
				this.mnuInsertNewLine,
				this.mnuNewLineCode,
				this.mnuEditSeparator5,
				this.mnuConvert,
				this.mnuSort,
				this.mnuEditSeparator6,
				this.mnuFormatSource,
				this.mnuTabSpace,
				this.mnuEditSeparator7,
				this.mnuReadOnly});
			this.mnuEdit.OwnerDraw = true;
			this.mnuEdit.Text = "編集(&E)";
			this.mnuEdit.Popup += new System.EventHandler(this.mnuEdit_Popup);
			this.mnuEdit.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TopMenu_DrawItem);
			this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
			this.mnuEdit.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.TopMenu_MeasureItem);
			// 
			// mnuUndo
			// 
			this.mnuUndo.Index = 0;
			this.mnuUndo.OwnerDraw = true;
			this.mnuUndo.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
			this.mnuUndo.Text = "元に戻す(&U)";
			this.mnuUndo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuUndo.Click += new System.EventHandler(this.mnuUndo_Click);
			this.mnuUndo.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuRedo
			// 
			this.mnuRedo.Index = 1;
			this.mnuRedo.OwnerDraw = true;
			this.mnuRedo.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
			this.mnuRedo.Text = "やり直し(&R)";
			this.mnuRedo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuRedo.Click += new System.EventHandler(this.mnuRedo_Click);
			this.mnuRedo.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuEditSeparator1
			// 
			this.mnuEditSeparator1.Index = 2;
			this.mnuEditSeparator1.Text = "-";
			this.mnuEditSeparator1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Separator_DrawItem);
			this.mnuEditSeparator1.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.Separator_MeasureItem);
			// 
			// mnuCut
			// 
			this.mnuCut.Index = 3;
			this.mnuCut.OwnerDraw = true;
			this.mnuCut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.mnuCut.Text = "切り取り(&X)";
			this.mnuCut.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCut.Click += new System.EventHandler(this.mnuCut_Click);
			this.mnuCut.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuAppendCut
			// 
			this.mnuAppendCut.Index = 4;
			this.mnuAppendCut.OwnerDraw = true;
			this.mnuAppendCut.Text = "追加切り取り(&T)";
			this.mnuAppendCut.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuAppendCut.Click += new System.EventHandler(this.mnuAppendCut_Click);
			this.mnuAppendCut.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuCopy
			// 
			this.mnuCopy.Index = 5;
			this.mnuCopy.OwnerDraw = true;
			this.mnuCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.mnuCopy.Text = "コピー(&C)";
			this.mnuCopy.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
			this.mnuCopy.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuAppendCopy
			// 
			this.mnuAppendCopy.Index = 6;
			this.mnuAppendCopy.OwnerDraw = true;
			this.mnuAppendCopy.Text = "追加コピー(&Y)";
			this.mnuAppendCopy.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuAppendCopy.Click += new System.EventHandler(this.mnuAppendCopy_Click);
			this.mnuAppendCopy.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuPaste
			// 
			this.mnuPaste.Index = 7;
			this.mnuPaste.OwnerDraw = true;
			this.mnuPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.mnuPaste.Text = "貼り付け(&P)";
			this.mnuPaste.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
			this.mnuPaste.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSelectAll
			// 
			this.mnuSelectAll.Index = 8;
			this.mnuSelectAll.OwnerDraw = true;
			this.mnuSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			this.mnuSelectAll.Text = "すべて選択(&A)";
			this.mnuSelectAll.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSelectAll.Click += new System.EventHandler(this.mnuSelectAll_Click);
			this.mnuSelectAll.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuDeleteLine
			// 
			this.mnuDeleteLine.Index = 9;
			this.mnuDeleteLine.OwnerDraw = true;
			this.mnuDeleteLine.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftX;
			this.mnuDeleteLine.Text = "行削除(&L)";
			this.mnuDeleteLine.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuDeleteLine.Click += new System.EventHandler(this.mnuDeleteLine_Click);
			this.mnuDeleteLine.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuDuplicateLine
			// 
			this.mnuDuplicateLine.Index = 10;
			this.mnuDuplicateLine.OwnerDraw = true;
			this.mnuDuplicateLine.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftD;
			this.mnuDuplicateLine.Text = "行複製(&D)";
			this.mnuDuplicateLine.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuDuplicateLine.Click += new System.EventHandler(this.mnuDuplicateLine_Click);
			this.mnuDuplicateLine.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuEditSeparator2
			// 
			this.mnuEditSeparator2.Index = 11;
			this.mnuEditSeparator2.Text = "-";
			// 
			// mnuBookmark
			// 
			this.mnuBookmark.Index = 12;
			this.mnuBookmark.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuBookmarkToggle,
				this.mnuBookmarkPrev,
				this.mnuBookmarkNext,
				this.mnuBookmarkList,
				this.mnuBookmarkClear});
			this.mnuBookmark.OwnerDraw = true;
			this.mnuBookmark.Text = "ブックマーク(&K)";
			this.mnuBookmark.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuBookmark.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuBookmarkToggle
			// 
			this.mnuBookmarkToggle.Index = 0;
			this.mnuBookmarkToggle.OwnerDraw = true;
			this.mnuBookmarkToggle.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftK;
			this.mnuBookmarkToggle.Text = "設定/解除(&T)";
			this.mnuBookmarkToggle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuBookmarkToggle.Click += new System.EventHandler(this.mnuBookmarkToggle_Click);
			this.mnuBookmarkToggle.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuBookmarkPrev
			// 
			this.mnuBookmarkPrev.Index = 1;
			this.mnuBookmarkPrev.OwnerDraw = true;
			this.mnuBookmarkPrev.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
			this.mnuBookmarkPrev.Text = "前のマーク(&P)";
			this.mnuBookmarkPrev.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuBookmarkPrev.Click += new System.EventHandler(this.mnuBookmarkPrev_Click);
			this.mnuBookmarkPrev.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuBookmarkNext
			// 
			this.mnuBookmarkNext.Index = 2;
			this.mnuBookmarkNext.OwnerDraw = true;
			this.mnuBookmarkNext.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftN;
			this.mnuBookmarkNext.Text = "次のマーク(&N)";
			this.mnuBookmarkNext.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuBookmarkNext.Click += new System.EventHandler(this.mnuBookmarkNext_Click);
			this.mnuBookmarkNext.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuBookmarkList
			// 
			this.mnuBookmarkList.Index = 3;
			this.mnuBookmarkList.OwnerDraw = true;
			this.mnuBookmarkList.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftB;
			this.mnuBookmarkList.Text = "一覧(&L)...";
			this.mnuBookmarkList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuBookmarkList.Click += new System.EventHandler(this.mnuBookmarkList_Click);
			this.mnuBookmarkList.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuBookmarkClear
			// 
			this.mnuBookmarkClear.Index = 4;
			this.mnuBookmarkClear.OwnerDraw = true;
			this.mnuBookmarkClear.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
			this.mnuBookmarkClear.Text = "すべてクリア(&C)";
			this.mnuBookmarkClear.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuBookmarkClear.Click += new System.EventHandler(this.mnuBookmarkClear_Click);
			this.mnuBookmarkClear.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuEditSeparator3
			// 
			this.mnuEditSeparator3.Index = 13;
			this.mnuEditSeparator3.Text = "-";
			// 
			// mnuComment
			// 
			this.mnuComment.Index = 14;
			this.mnuComment.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuCommentSelection,
				this.mnuUncommentSelection});
			this.mnuComment.OwnerDraw = true;
			this.mnuComment.Text = "コメント(&M)";
			this.mnuComment.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuComment.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuCommentSelection
			// 
			this.mnuCommentSelection.Index = 0;
			this.mnuCommentSelection.OwnerDraw = true;
			this.mnuCommentSelection.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftM;
			this.mnuCommentSelection.Text = "選択部分コメント(&C)";
			this.mnuCommentSelection.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCommentSelection.Click += new System.EventHandler(this.mnuCommentSelection_Click);
			this.mnuCommentSelection.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuUncommentSelection
			// 
			this.mnuUncommentSelection.Index = 1;
			this.mnuUncommentSelection.OwnerDraw = true;
			this.mnuUncommentSelection.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftU;
			this.mnuUncommentSelection.Text = "選択部分コメント解除(&U)";
			this.mnuUncommentSelection.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuUncommentSelection.Click += new System.EventHandler(this.mnuUncommentSelection_Click);
			this.mnuUncommentSelection.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuIndent
			// 
			this.mnuIndent.Index = 15;
			this.mnuIndent.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuIndentSelection,
				this.mnuUnindentSelection});
			this.mnuIndent.OwnerDraw = true;
			this.mnuIndent.Text = "インデント(&I)";
			this.mnuIndent.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuIndent.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuIndentSelection
			// 
			this.mnuIndentSelection.Index = 0;
			this.mnuIndentSelection.OwnerDraw = true;
			this.mnuIndentSelection.ShowShortcut = false;
			this.mnuIndentSelection.Text = "選択部インデント(&I)          Tab";
			this.mnuIndentSelection.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuIndentSelection.Click += new System.EventHandler(this.mnuIndentSelection_Click);
			this.mnuIndentSelection.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuUnindentSelection
			// 
			this.mnuUnindentSelection.Index = 1;
			this.mnuUnindentSelection.OwnerDraw = true;
			this.mnuUnindentSelection.ShowShortcut = false;
			this.mnuUnindentSelection.Text = "選択部アンインデント(&U)    Ctrl+BackSpace";
			this.mnuUnindentSelection.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuUnindentSelection.Click += new System.EventHandler(this.mnuUnindentSelection_Click);
			this.mnuUnindentSelection.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuNumbering
			// 
			this.mnuNumbering.Index = 16;
			this.mnuNumbering.OwnerDraw = true;
			this.mnuNumbering.Text = "ナンバーリング(&N)";
			this.mnuNumbering.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuNumbering.Click += new System.EventHandler(this.mnuNumbering_Click);
			this.mnuNumbering.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuEditSeparator4
			// 
			this.mnuEditSeparator4.Index = 17;
			this.mnuEditSeparator4.Text = "-";
			// 
			// mnuCharCode
			// 
			this.mnuCharCode.Index = 18;
			this.mnuCharCode.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuCodeShiftJis,
				this.mnuCodeJis,
				this.mnuCodeUnicode,
				this.mnuCodeUtf7,
				this.mnuCodeUtf8,
				this.mnuCodeBigEndian,
				this.mnuCodeEuc});
			this.mnuCharCode.OwnerDraw = true;
			this.mnuCharCode.Text = "文字コード(&G)";
			this.mnuCharCode.Popup += new System.EventHandler(this.mnuCharCode_Popup);
			this.mnuCharCode.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCharCode.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuCodeShiftJis
			// 
			this.mnuCodeShiftJis.Index = 0;
			this.mnuCodeShiftJis.OwnerDraw = true;
			this.mnuCodeShiftJis.Text = "Shift JIS(&S)";
			this.mnuCodeShiftJis.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCodeShiftJis.Click += new System.EventHandler(this.mnuCharCodeItem_Click);
			this.mnuCodeShiftJis.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuCodeJis
			// 
			this.mnuCodeJis.Index = 1;
			this.mnuCodeJis.OwnerDraw = true;
			this.mnuCodeJis.Text = "JIS(&J)";
			this.mnuCodeJis.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCodeJis.Click += new System.EventHandler(this.mnuCharCodeItem_Click);
			this.mnuCodeJis.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuCodeUnicode
			// 
			this.mnuCodeUnicode.Index = 2;
			this.mnuCodeUnicode.OwnerDraw = true;
			this.mnuCodeUnicode.Text = "Unicode(&U)";
			this.mnuCodeUnicode.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCodeUnicode.Click += new System.EventHandler(this.mnuCharCodeItem_Click);
			this.mnuCodeUnicode.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuCodeUtf7
			// 
			this.mnuCodeUtf7.Index = 3;
			this.mnuCodeUtf7.OwnerDraw = true;
			this.mnuCodeUtf7.Text = "Unicode(utf-7)(&T)";
			this.mnuCodeUtf7.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCodeUtf7.Click += new System.EventHandler(this.mnuCharCodeItem_Click);
			this.mnuCodeUtf7.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuCodeUtf8
			// 
			this.mnuCodeUtf8.Index = 4;
			this.mnuCodeUtf8.OwnerDraw = true;
			this.mnuCodeUtf8.Text = "Unicode(utf-8)(&F)";
			this.mnuCodeUtf8.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCodeUtf8.Click += new System.EventHandler(this.mnuCharCodeItem_Click);
			this.mnuCodeUtf8.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuCodeBigEndian
			// 
			this.mnuCodeBigEndian.Index = 5;
			this.mnuCodeBigEndian.OwnerDraw = true;
			this.mnuCodeBigEndian.Text = "Unicode(BigEndian)(&B)";
			this.mnuCodeBigEndian.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCodeBigEndian.Click += new System.EventHandler(this.mnuCharCodeItem_Click);
			this.mnuCodeBigEndian.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuCodeEuc
			// 
			this.mnuCodeEuc.Index = 6;
			this.mnuCodeEuc.OwnerDraw = true;
			this.mnuCodeEuc.Text = "EUC(&E)";
			this.mnuCodeEuc.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCodeEuc.Click += new System.EventHandler(this.mnuCharCodeItem_Click);
			this.mnuCodeEuc.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuConvertCharCode
			// 
			this.mnuConvertCharCode.Index = 19;
			this.mnuConvertCharCode.OwnerDraw = true;
			this.mnuConvertCharCode.Text = "文字コードの変換(&V)...";
			this.mnuConvertCharCode.Visible = false;
			this.mnuConvertCharCode.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuConvertCharCode.Click += new System.EventHandler(this.mnuConvertCharCode_Click);
			this.mnuConvertCharCode.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuInsertNewLine
			// 
			this.mnuInsertNewLine.Index = 20;
			this.mnuInsertNewLine.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuInsertNewLineItem});
			this.mnuInsertNewLine.OwnerDraw = true;
			this.mnuInsertNewLine.Text = "改行を入れる※未";
			this.mnuInsertNewLine.Visible = false;
			this.mnuInsertNewLine.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuInsertNewLine.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuInsertNewLineItem
			// 
			this.mnuInsertNewLineItem.Index = 0;
			this.mnuInsertNewLineItem.Text = "";
			// 
			// mnuNewLineCode
			// 
			this.mnuNewLineCode.Index = 21;
			this.mnuNewLineCode.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuNewLineCrLf,
				this.mnuNewLineCr,
				this.mnuNewLineLf});
			this.mnuNewLineCode.OwnerDraw = true;
			this.mnuNewLineCode.Text = "改行コード(&W)";
			this.mnuNewLineCode.Popup += new System.EventHandler(this.mnuNewLineCode_Popup);
			this.mnuNewLineCode.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuNewLineCode.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuNewLineCrLf
			// 
			this.mnuNewLineCrLf.Index = 0;
			this.mnuNewLineCrLf.OwnerDraw = true;
			this.mnuNewLineCrLf.Text = "CRLF(&F)";
			this.mnuNewLineCrLf.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuNewLineCrLf.Click += new System.EventHandler(this.mnuNewLineCodeItem_Click);
			this.mnuNewLineCrLf.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuNewLineCr
			// 
			this.mnuNewLineCr.Index = 1;
			this.mnuNewLineCr.OwnerDraw = true;
			this.mnuNewLineCr.Text = "CR(&R)";
			this.mnuNewLineCr.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuNewLineCr.Click += new System.EventHandler(this.mnuNewLineCodeItem_Click);
			this.mnuNewLineCr.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuNewLineLf
			// 
			this.mnuNewLineLf.Index = 2;
			this.mnuNewLineLf.OwnerDraw = true;
			this.mnuNewLineLf.Text = "LF(&L)";
			this.mnuNewLineLf.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuNewLineLf.Click += new System.EventHandler(this.mnuNewLineCodeItem_Click);
			this.mnuNewLineLf.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuEditSeparator5
			// 
			this.mnuEditSeparator5.Index = 22;
			this.mnuEditSeparator5.Text = "-";
			// 
			// mnuConvert
			// 
			this.mnuConvert.Index = 23;
			this.mnuConvert.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuConvertUpper,
				this.mnuConvertLower,
				this.mnuConvertZenkaku,
				this.mnuConvertHankaku,
				this.mnuConvertHiragana,
				this.mnuConvertKatakana});
			this.mnuConvert.OwnerDraw = true;
			this.mnuConvert.Text = "変換(&H)";
			this.mnuConvert.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuConvert.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuConvertUpper
			// 
			this.mnuConvertUpper.Index = 0;
			this.mnuConvertUpper.OwnerDraw = true;
			this.mnuConvertUpper.Text = "大文字(&U)";
			this.mnuConvertUpper.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuConvertUpper.Click += new System.EventHandler(this.mnuConvertItem_Click);
			this.mnuConvertUpper.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuConvertLower
			// 
			this.mnuConvertLower.Index = 1;
			this.mnuConvertLower.OwnerDraw = true;
			this.mnuConvertLower.Text = "小文字(&L)";
			this.mnuConvertLower.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuConvertLower.Click += new System.EventHandler(this.mnuConvertItem_Click);
			this.mnuConvertLower.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuConvertZenkaku
			// 
			this.mnuConvertZenkaku.Index = 2;
			this.mnuConvertZenkaku.OwnerDraw = true;
			this.mnuConvertZenkaku.Text = "全角(&W)";
			this.mnuConvertZenkaku.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuConvertZenkaku.Click += new System.EventHandler(this.mnuConvertItem_Click);
			this.mnuConvertZenkaku.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuConvertHankaku
			// 
			this.mnuConvertHankaku.Index = 3;
			this.mnuConvertHankaku.OwnerDraw = true;
			this.mnuConvertHankaku.Text = "半角(&N)";
			this.mnuConvertHankaku.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuConvertHankaku.Click += new System.EventHandler(this.mnuConvertItem_Click);
			this.mnuConvertHankaku.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuConvertHiragana
			// 
			this.mnuConvertHiragana.Index = 4;
			this.mnuConvertHiragana.OwnerDraw = true;
			this.mnuConvertHiragana.Text = "ひらがな(&H)";
			this.mnuConvertHiragana.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuConvertHiragana.Click += new System.EventHandler(this.mnuConvertItem_Click);
			this.mnuConvertHiragana.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuConvertKatakana
			// 
			this.mnuConvertKatakana.Index = 5;
			this.mnuConvertKatakana.OwnerDraw = true;
			this.mnuConvertKatakana.Text = "カタカナ(&K)";
			this.mnuConvertKatakana.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuConvertKatakana.Click += new System.EventHandler(this.mnuConvertItem_Click);
			this.mnuConvertKatakana.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSort
			// 
			this.mnuSort.Index = 24;
			this.mnuSort.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuSortAscending,
				this.mnuSortDescending});
			this.mnuSort.OwnerDraw = true;
			this.mnuSort.Text = "選択文字ソート(&S)";
			this.mnuSort.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSort.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSortAscending
			// 
			this.mnuSortAscending.Index = 0;
			this.mnuSortAscending.OwnerDraw = true;
			this.mnuSortAscending.Text = "昇順(&A)";
			this.mnuSortAscending.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSortAscending.Click += new System.EventHandler(this.mnuSortItem_Click);
			this.mnuSortAscending.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSortDescending
			// 
			this.mnuSortDescending.Index = 1;
			this.mnuSortDescending.OwnerDraw = true;
			this.mnuSortDescending.Text = "降順(&D)";
			this.mnuSortDescending.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSortDescending.Click += new System.EventHandler(this.mnuSortItem_Click);
			this.mnuSortDescending.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuEditSeparator6
			// 
			this.mnuEditSeparator6.Index = 25;
			this.mnuEditSeparator6.Text = "-";
			// 
			// mnuFormatSource
			// 
			this.mnuFormatSource.Index = 26;
			this.mnuFormatSource.OwnerDraw = true;
			this.mnuFormatSource.Text = "ソースファイル整形(&Z)...";
			this.mnuFormatSource.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuFormatSource.Click += new System.EventHandler(this.mnuFormatSource_Click);
			this.mnuFormatSource.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuTabSpace
			// 
			this.mnuTabSpace.Index = 27;
			this.mnuTabSpace.OwnerDraw = true;
			this.mnuTabSpace.Text = "タブ - スペース(&B)...";
			this.mnuTabSpace.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuTabSpace.Click += new System.EventHandler(this.mnuTabSpace_Click);
			this.mnuTabSpace.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuEditSeparator7
			// 
			this.mnuEditSeparator7.Index = 28;
			this.mnuEditSeparator7.Text = "-";
			// 
			// mnuReadOnly
			// 
			this.mnuReadOnly.Index = 29;
			this.mnuReadOnly.OwnerDraw = true;
			this.mnuReadOnly.Text = "書き込み禁止にする(&O)";
			this.mnuReadOnly.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuReadOnly.Click += new System.EventHandler(this.mnuReadOnly_Click);
			this.mnuReadOnly.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSearch
			// 
			this.mnuSearch.Index = 2;
			this.mnuSearch.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuFind,
				this.mnuFindNext,
				this.mnuFindPrev,
				this.mnuReplace,
				this.mnuGrep,
				this.mnuSearchSeparator1,
				this.mnuGotoLine,
				this.mnuGotoDefinition,
				this.mnuGotoTop,
				this.mnuGotoEnd});
			this.mnuSearch.OwnerDraw = true;
			this.mnuSearch.Text = "検索(&S)";
			this.mnuSearch.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TopMenu_DrawItem);
			this.mnuSearch.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.TopMenu_MeasureItem);
			// 
			// mnuFind
			// 
			this.mnuFind.Index = 0;
			this.mnuFind.OwnerDraw = true;
			this.mnuFind.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			this.mnuFind.Text = "検索(&F)...";
			this.mnuFind.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuFind.Click += new System.EventHandler(this.mnuFind_Click);
			this.mnuFind.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuFindNext
			// 
			this.mnuFindNext.Index = 1;
			this.mnuFindNext.OwnerDraw = true;
			this.mnuFindNext.Shortcut = System.Windows.Forms.Shortcut.F3;
			this.mnuFindNext.Text = "次を検索(&N)";
			this.mnuFindNext.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuFindNext.Click += new System.EventHandler(this.mnuFindNext_Click);
			this.mnuFindNext.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuFindPrev
			// 
			this.mnuFindPrev.Index = 2;
			this.mnuFindPrev.OwnerDraw = true;
			this.mnuFindPrev.Shortcut = System.Windows.Forms.Shortcut.ShiftF3;
			this.mnuFindPrev.Text = "前を検索(&P)";
			this.mnuFindPrev.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuFindPrev.Click += new System.EventHandler(this.mnuFindPrev_Click);
			this.mnuFindPrev.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuReplace
			// 
			this.mnuReplace.Index = 3;
			this.mnuReplace.OwnerDraw = true;
			this.mnuReplace.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.mnuReplace.Text = "置換(&E)...";
			this.mnuReplace.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuReplace.Click += new System.EventHandler(this.mnuReplace_Click);
			this.mnuReplace.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuGrep
			// 
			this.mnuGrep.Index = 4;
			this.mnuGrep.OwnerDraw = true;
			this.mnuGrep.Text = "Grep(&G)...";
			this.mnuGrep.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuGrep.Click += new System.EventHandler(this.mnuGrep_Click);
			this.mnuGrep.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSearchSeparator1
			// 
			this.mnuSearchSeparator1.Index = 5;
			this.mnuSearchSeparator1.Text = "-";
			// 
			// mnuGotoLine
			// 
			this.mnuGotoLine.Index = 6;
			this.mnuGotoLine.OwnerDraw = true;
			this.mnuGotoLine.Shortcut = System.Windows.Forms.Shortcut.CtrlJ;
			this.mnuGotoLine.Text = "行ジャンプ(&J)...";
			this.mnuGotoLine.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuGotoLine.Click += new System.EventHandler(this.mnuGotoLine_Click);
			this.mnuGotoLine.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuGotoDefinition
			// 
			this.mnuGotoDefinition.Enabled = false;
			this.mnuGotoDefinition.Index = 7;
			this.mnuGotoDefinition.OwnerDraw = true;
			this.mnuGotoDefinition.Text = "定義へジャンプ(G)";
			this.mnuGotoDefinition.Visible = false;
			this.mnuGotoDefinition.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuGotoDefinition.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuGotoTop
			// 
			this.mnuGotoTop.Index = 8;
			this.mnuGotoTop.OwnerDraw = true;
			this.mnuGotoTop.Text = "ファイル先頭(&S)         Ctrl+Home";
			this.mnuGotoTop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuGotoTop.Click += new System.EventHandler(this.mnuGotoTop_Click);
			this.mnuGotoTop.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuGotoEnd
			// 
			this.mnuGotoEnd.Index = 9;
			this.mnuGotoEnd.OwnerDraw = true;
			this.mnuGotoEnd.Text = "ファイル末尾(&M)           Ctrl+End";
			this.mnuGotoEnd.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuGotoEnd.Click += new System.EventHandler(this.mnuGotoEnd_Click);
			this.mnuGotoEnd.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuView
			// 
			this.mnuView.Index = 3;
			this.mnuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuHighlight,
				this.mnuViewSeparator1,
				this.mnuTabMark,
				this.mnuNewLineMark,
				this.mnuEofMark,
				this.mnuZenkakuMark,
				this.mnuSpaceMark,
				this.mnuViewSeparator2,
				this.mnuSyntax,
				this.mnuViewSeparator3,
				this.mnuShowToolBar,
				this.mnuShowRuler,
				this.mnuShowLeftbar,
				this.mnuShowStatusBar,
				this.mnuViewSeparator4,
				this.mnuFullScreen});
			this.mnuView.OwnerDraw = true;
			this.mnuView.Text = "表示(&V)";
			this.mnuView.Popup += new System.EventHandler(this.mnuView_Popup);
			this.mnuView.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TopMenu_DrawItem);
			this.mnuView.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.TopMenu_MeasureItem);
			// 
			// mnuHighlight
			// 
			this.mnuHighlight.Index = 0;
			this.mnuHighlight.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuHighlightFill,
				this.mnuHighlightUnderline,
				this.mnuHighlightNone});
			this.mnuHighlight.OwnerDraw = true;
			this.mnuHighlight.Text = "行の強調(&B)";
			this.mnuHighlight.Popup += new System.EventHandler(this.mnuHighlight_Popup);
			this.mnuHighlight.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuHighlight.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuHighlightFill
			// 
			this.mnuHighlightFill.Index = 0;
			this.mnuHighlightFill.OwnerDraw = true;
			this.mnuHighlightFill.Text = "塗りつぶし(&F)";
			this.mnuHighlightFill.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuHighlightFill.Click += new System.EventHandler(this.mnuHighlightFill_Click);
			this.mnuHighlightFill.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuHighlightUnderline
			// 
			this.mnuHighlightUnderline.Index = 1;
			this.mnuHighlightUnderline.OwnerDraw = true;
			this.mnuHighlightUnderline.Text = "アンダーライン(&U)";
			this.mnuHighlightUnderline.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuHighlightUnderline.Click += new System.EventHandler(this.mnuHighlightUnderline_Click);
			this.mnuHighlightUnderline.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuHighlightNone
			// 
			this.mnuHighlightNone.Index = 2;
			this.mnuHighlightNone.OwnerDraw = true;
			this.mnuHighlightNone.Text = "強調しない(&N)";
			this.mnuHighlightNone.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuHighlightNone.Click += new System.EventHandler(this.mnuHighlightNone_Click);
			this.mnuHighlightNone.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuViewSeparator1
			// 
			this.mnuViewSeparator1.Index = 1;
			this.mnuViewSeparator1.Text = "-";
			// 
			// mnuTabMark
			// 
			this.mnuTabMark.Index = 2;
			this.mnuTabMark.OwnerDraw = true;
			this.mnuTabMark.Text = "タブ文字(&T)";
			this.mnuTabMark.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuTabMark.Click += new System.EventHandler(this.mnuTabMark_Click);
			this.mnuTabMark.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuNewLineMark
			// 
			this.mnuNewLineMark.Index = 3;
			this.mnuNewLineMark.OwnerDraw = true;
			this.mnuNewLineMark.Text = "改行文字(&R)";
			this.mnuNewLineMark.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuNewLineMark.Click += new System.EventHandler(this.mnuNewLineMark_Click);
			this.mnuNewLineMark.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuEofMark
			// 
			this.mnuEofMark.Index = 4;
			this.mnuEofMark.OwnerDraw = true;
			this.mnuEofMark.Text = "EOF(&E)";
			this.mnuEofMark.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuEofMark.Click += new System.EventHandler(this.mnuEofMark_Click);
			this.mnuEofMark.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuZenkakuMark
			// 
			this.mnuZenkakuMark.Index = 5;
			this.mnuZenkakuMark.OwnerDraw = true;
			this.mnuZenkakuMark.Text = "全角スペース文字(&H)";
			this.mnuZenkakuMark.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuZenkakuMark.Click += new System.EventHandler(this.mnuZenkakuMark_Click);
			this.mnuZenkakuMark.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSpaceMark
			// 
			this.mnuSpaceMark.Index = 6;
			this.mnuSpaceMark.OwnerDraw = true;
			this.mnuSpaceMark.Text = "半角スペース文字(&Z)";
			this.mnuSpaceMark.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSpaceMark.Click += new System.EventHandler(this.mnuSpaceMark_Click);
			this.mnuSpaceMark.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuViewSeparator2
			// 
			this.mnuViewSeparator2.Index = 7;
			this.mnuViewSeparator2.Text = "-";
			// 
			// mnuSyntax
			// 
			this.mnuSyntax.Index = 8;
			this.mnuSyntax.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuSyntaxJava,
				this.mnuSyntaxSqlServer,
				this.mnuSyntaxOracle,
				this.mnuSyntaxDb2,
				this.mnuSyntaxPostgre,
				this.mnuSyntaxCSharp,
				this.mnuSyntaxCpp,
				this.mnuSyntaxC,
				this.mnuSyntaxX86,
				this.mnuSyntaxMsil,
				this.mnuSyntaxDelphi,
				this.mnuSyntaxVB,
				this.mnuSyntaxCobol,
				this.mnuSyntaxJavaScript,
				this.mnuSyntaxPerl,
				this.mnuSyntaxRuby,
				this.mnuSyntaxPython,
				this.mnuSyntaxHtml,
				this.mnuSyntaxXml,
				this.mnuSyntaxVBScript,
				this.mnuSyntaxBat,
				this.mnuSyntaxAsp,
				this.mnuSyntaxJsp,
				this.mnuSyntaxNone});
			this.mnuSyntax.OwnerDraw = true;
			this.mnuSyntax.Text = "ファイル認識(&Y)";
			this.mnuSyntax.Popup += new System.EventHandler(this.mnuSyntax_Popup);
			this.mnuSyntax.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntax.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxJava
			// 
			this.mnuSyntaxJava.Index = 0;
			this.mnuSyntaxJava.OwnerDraw = true;
			this.mnuSyntaxJava.Text = "Java || J#(&J)";
			this.mnuSyntaxJava.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxJava.Click += new System.EventHandler(this.mnuSyntaxJava_Click);
			this.mnuSyntaxJava.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxSqlServer
			// 
			this.mnuSyntaxSqlServer.Index = 1;
			this.mnuSyntaxSqlServer.OwnerDraw = true;
			this.mnuSyntaxSqlServer.Text = "SQL(SQLServer) - Transact-SQL(&T)";
			this.mnuSyntaxSqlServer.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxSqlServer.Click += new System.EventHandler(this.mnuSyntaxSqlServer_Click);
			this.mnuSyntaxSqlServer.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxOracle
			// 
			this.mnuSyntaxOracle.Index = 2;
			this.mnuSyntaxOracle.OwnerDraw = true;
			this.mnuSyntaxOracle.Text = "SQL(Oracle) - PL/SQL(&L)";
			this.mnuSyntaxOracle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxOracle.Click += new System.EventHandler(this.mnuSyntaxOracle_Click);
			this.mnuSyntaxOracle.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxDb2
			// 
			this.mnuSyntaxDb2.Index = 3;
			this.mnuSyntaxDb2.OwnerDraw = true;
			this.mnuSyntaxDb2.Text = "SQL(DB2)(&I)";
			this.mnuSyntaxDb2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxDb2.Click += new System.EventHandler(this.mnuSyntaxDb2_Click);
			this.mnuSyntaxDb2.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxPostgre
			// 
			this.mnuSyntaxPostgre.Index = 4;
			this.mnuSyntaxPostgre.OwnerDraw = true;
			this.mnuSyntaxPostgre.Text = "SQL(PostgreSQL)(&G)";
			this.mnuSyntaxPostgre.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxPostgre.Click += new System.EventHandler(this.mnuSyntaxPostgre_Click);
			this.mnuSyntaxPostgre.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxCSharp
			// 
			this.mnuSyntaxCSharp.Index = 5;
			this.mnuSyntaxCSharp.OwnerDraw = true;
			this.mnuSyntaxCSharp.Text = "C#(&S)";
			this.mnuSyntaxCSharp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxCSharp.Click += new System.EventHandler(this.mnuSyntaxCSharp_Click);
			this.mnuSyntaxCSharp.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxCpp
			// 
			this.mnuSyntaxCpp.Index = 6;
			this.mnuSyntaxCpp.OwnerDraw = true;
			this.mnuSyntaxCpp.Text = "C++(&P)";
			this.mnuSyntaxCpp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxCpp.Click += new System.EventHandler(this.mnuSyntaxCpp_Click);
			this.mnuSyntaxCpp.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxC
			// 
			this.mnuSyntaxC.Index = 7;
			this.mnuSyntaxC.OwnerDraw = true;
			this.mnuSyntaxC.Text = "C(&C)";
			this.mnuSyntaxC.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxC.Click += new System.EventHandler(this.mnuSyntaxC_Click);
			this.mnuSyntaxC.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxX86
			// 
			this.mnuSyntaxX86.Enabled = false;
			this.mnuSyntaxX86.Index = 8;
			this.mnuSyntaxX86.OwnerDraw = true;
			this.mnuSyntaxX86.Text = "x86アセンブラ";
			this.mnuSyntaxX86.Visible = false;
			this.mnuSyntaxX86.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxX86.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxMsil
			// 
			this.mnuSyntaxMsil.Enabled = false;
			this.mnuSyntaxMsil.Index = 9;
			this.mnuSyntaxMsil.OwnerDraw = true;
			this.mnuSyntaxMsil.Text = "MicrosoftIntermediateLanguage(MSIL)";
			this.mnuSyntaxMsil.Visible = false;
			this.mnuSyntaxMsil.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxMsil.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxDelphi
			// 
			this.mnuSyntaxDelphi.Index = 10;
			this.mnuSyntaxDelphi.OwnerDraw = true;
			this.mnuSyntaxDelphi.Text = "Delphi(&D)";
			this.mnuSyntaxDelphi.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxDelphi.Click += new System.EventHandler(this.mnuSyntaxDelphi_Click);
			this.mnuSyntaxDelphi.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxVB
			// 
			this.mnuSyntaxVB.Index = 11;
			this.mnuSyntaxVB.OwnerDraw = true;
			this.mnuSyntaxVB.Text = "VisualBasic(&B)";
			this.mnuSyntaxVB.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxVB.Click += new System.EventHandler(this.mnuSyntaxVB_Click);
			this.mnuSyntaxVB.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxCobol
			// 
			this.mnuSyntaxCobol.Index = 12;
			this.mnuSyntaxCobol.OwnerDraw = true;
			this.mnuSyntaxCobol.Text = "COBOL(&O)";
			this.mnuSyntaxCobol.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxCobol.Click += new System.EventHandler(this.mnuSyntaxCobol_Click);
			this.mnuSyntaxCobol.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxJavaScript
			// 
			this.mnuSyntaxJavaScript.Index = 13;
			this.mnuSyntaxJavaScript.OwnerDraw = true;
			this.mnuSyntaxJavaScript.Text = "JavaScript(&S)";
			this.mnuSyntaxJavaScript.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxJavaScript.Click += new System.EventHandler(this.mnuSyntaxJavaScript_Click);
			this.mnuSyntaxJavaScript.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxPerl
			// 
			this.mnuSyntaxPerl.Index = 14;
			this.mnuSyntaxPerl.OwnerDraw = true;
			this.mnuSyntaxPerl.Text = "Perl(&E)";
			this.mnuSyntaxPerl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxPerl.Click += new System.EventHandler(this.mnuSyntaxPerl_Click);
			this.mnuSyntaxPerl.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxRuby
			// 
			this.mnuSyntaxRuby.Index = 15;
			this.mnuSyntaxRuby.OwnerDraw = true;
			this.mnuSyntaxRuby.Text = "Ruby(&R)";
			this.mnuSyntaxRuby.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxRuby.Click += new System.EventHandler(this.mnuSyntaxRuby_Click);
			this.mnuSyntaxRuby.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxPython
			// 
			this.mnuSyntaxPython.Index = 16;
			this.mnuSyntaxPython.OwnerDraw = true;
			this.mnuSyntaxPython.Text = "Python(&Y)";
			this.mnuSyntaxPython.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxPython.Click += new System.EventHandler(this.mnuSyntaxPython_Click);
			this.mnuSyntaxPython.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxHtml
			// 
			this.mnuSyntaxHtml.Index = 17;
			this.mnuSyntaxHtml.OwnerDraw = true;
			this.mnuSyntaxHtml.Text = "HTML(&H)";
			this.mnuSyntaxHtml.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxHtml.Click += new System.EventHandler(this.mnuSyntaxHtml_Click);
			this.mnuSyntaxHtml.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxXml
			// 
			this.mnuSyntaxXml.Index = 18;
			this.mnuSyntaxXml.OwnerDraw = true;
			this.mnuSyntaxXml.Text = "XML(&X)";
			this.mnuSyntaxXml.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxXml.Click += new System.EventHandler(this.mnuSyntaxXml_Click);
			this.mnuSyntaxXml.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxVBScript
			// 
			this.mnuSyntaxVBScript.Index = 19;
			this.mnuSyntaxVBScript.OwnerDraw = true;
			this.mnuSyntaxVBScript.Text = "VBScript(WindowsScriptHost)(&V)";
			this.mnuSyntaxVBScript.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxVBScript.Click += new System.EventHandler(this.mnuSyntaxVBScript_Click);
			this.mnuSyntaxVBScript.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxBat
			// 
			this.mnuSyntaxBat.Index = 20;
			this.mnuSyntaxBat.OwnerDraw = true;
			this.mnuSyntaxBat.Text = "Bat(&A)";
			this.mnuSyntaxBat.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxBat.Click += new System.EventHandler(this.mnuSyntaxBat_Click);
			this.mnuSyntaxBat.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxAsp
			// 
			this.mnuSyntaxAsp.Enabled = false;
			this.mnuSyntaxAsp.Index = 21;
			this.mnuSyntaxAsp.OwnerDraw = true;
			this.mnuSyntaxAsp.Text = "ActiveServerPages";
			this.mnuSyntaxAsp.Visible = false;
			this.mnuSyntaxAsp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxAsp.Click += new System.EventHandler(this.mnuSyntaxAsp_Click);
			this.mnuSyntaxAsp.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxJsp
			// 
			this.mnuSyntaxJsp.Index = 22;
			this.mnuSyntaxJsp.OwnerDraw = true;
			this.mnuSyntaxJsp.Text = "JavaServerPages(&F)";
			this.mnuSyntaxJsp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxJsp.Click += new System.EventHandler(this.mnuSyntaxJsp_Click);
			this.mnuSyntaxJsp.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuSyntaxNone
			// 
			this.mnuSyntaxNone.Index = 23;
			this.mnuSyntaxNone.OwnerDraw = true;
			this.mnuSyntaxNone.Text = "認識しない(&N)";
			this.mnuSyntaxNone.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuSyntaxNone.Click += new System.EventHandler(this.mnuSyntaxNone_Click);
			this.mnuSyntaxNone.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuViewSeparator3
			// 
			this.mnuViewSeparator3.Index = 9;
			this.mnuViewSeparator3.Text = "-";
			// 
			// mnuShowToolBar
			// 
			this.mnuShowToolBar.Index = 10;
			this.mnuShowToolBar.OwnerDraw = true;
			this.mnuShowToolBar.Text = "ツールバー(&L)";
			this.mnuShowToolBar.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuShowToolBar.Click += new System.EventHandler(this.mnuShowToolBar_Click);
			this.mnuShowToolBar.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuShowRuler
			// 
			this.mnuShowRuler.Index = 11;
			this.mnuShowRuler.OwnerDraw = true;
			this.mnuShowRuler.Text = "ルーラー(&U)";
			this.mnuShowRuler.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuShowRuler.Click += new System.EventHandler(this.mnuShowRuler_Click);
			this.mnuShowRuler.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuShowLeftbar
			// 
			this.mnuShowLeftbar.Index = 12;
			this.mnuShowLeftbar.OwnerDraw = true;
			this.mnuShowLeftbar.Text = "レフトバー(&P)";
			this.mnuShowLeftbar.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuShowLeftbar.Click += new System.EventHandler(this.mnuShowLeftbar_Click);
			this.mnuShowLeftbar.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuShowStatusBar
			// 
			this.mnuShowStatusBar.Index = 13;
			this.mnuShowStatusBar.OwnerDraw = true;
			this.mnuShowStatusBar.Text = "ステータスバー(&S)";
			this.mnuShowStatusBar.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuShowStatusBar.Click += new System.EventHandler(this.mnuShowStatusBar_Click);
			this.mnuShowStatusBar.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuViewSeparator4
			// 
			this.mnuViewSeparator4.Index = 14;
			this.mnuViewSeparator4.Text = "-";
			// 
			// mnuFullScreen
			// 
			this.mnuFullScreen.Index = 15;
			this.mnuFullScreen.OwnerDraw = true;
			this.mnuFullScreen.Text = "全画面表示(&F)";
			this.mnuFullScreen.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuFullScreen.Click += new System.EventHandler(this.mnuFullScreen_Click);
			this.mnuFullScreen.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuMacro
			// 
			this.mnuMacro.Index = 4;
			this.mnuMacro.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuMacroRun,
				this.mnuMacroRunSource,
				this.mnuMacroRegister,
				this.mnuMacroEditor,
				this.mnuKeyMacro});
			this.mnuMacro.OwnerDraw = true;
			this.mnuMacro.Text = "マクロ(&M)";
			this.mnuMacro.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TopMenu_DrawItem);
			this.mnuMacro.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.TopMenu_MeasureItem);
			// 
			// mnuMacroRun
			// 
			this.mnuMacroRun.Index = 0;
			this.mnuMacroRun.OwnerDraw = true;
			this.mnuMacroRun.Text = "実行(&E)...";
			this.mnuMacroRun.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuMacroRun.Click += new System.EventHandler(this.mnuMacroRun_Click);
			this.mnuMacroRun.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuMacroRunSource
			// 
			this.mnuMacroRunSource.Index = 1;
			this.mnuMacroRunSource.OwnerDraw = true;
			this.mnuMacroRunSource.Text = "エディタ内のソースで実行(&D)";
			this.mnuMacroRunSource.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuMacroRunSource.Click += new System.EventHandler(this.mnuMacroRunSource_Click);
			this.mnuMacroRunSource.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuMacroRegister
			// 
			this.mnuMacroRegister.Index = 2;
			this.mnuMacroRegister.OwnerDraw = true;
			this.mnuMacroRegister.Text = "マクロの登録(&G)...";
			this.mnuMacroRegister.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuMacroRegister.Click += new System.EventHandler(this.mnuMacroRegister_Click);
			this.mnuMacroRegister.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuMacroEditor
			// 
			this.mnuMacroEditor.Index = 3;
			this.mnuMacroEditor.OwnerDraw = true;
			this.mnuMacroEditor.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
			this.mnuMacroEditor.Text = "マクロエディタ表示(&S)...";
			this.mnuMacroEditor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuMacroEditor.Click += new System.EventHandler(this.mnuMacroEditor_Click);
			this.mnuMacroEditor.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuKeyMacro
			// 
			this.mnuKeyMacro.Index = 4;
			this.mnuKeyMacro.OwnerDraw = true;
			this.mnuKeyMacro.Text = "キーマクロ(&K)...";
			this.mnuKeyMacro.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuKeyMacro.Click += new System.EventHandler(this.mnuKeyMacro_Click);
			this.mnuKeyMacro.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuInsert
			// 
			this.mnuInsert.Index = 5;
			this.mnuInsert.OwnerDraw = true;
			this.mnuInsert.Text = "挿入(&I)";
			this.mnuInsert.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TopMenu_DrawItem);
			this.mnuInsert.Click += new System.EventHandler(this.mnuInsert_Click);
			this.mnuInsert.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.TopMenu_MeasureItem);
			// 
			// mnuTools
			// 
			this.mnuTools.Index = 6;
			this.mnuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuKeyboardMode,
				this.mnuToolJava,
				this.mnuToolHidden1,
				this.mnuToolHidden2,
				this.mnuToolHidden3,
				this.mnuToolHidden4,
				this.mnuToolHidden5,
				this.mnuToolHidden6,
				this.mnuUserTools,
				this.mnuUserToolAdd,
				this.mnuUserToolList,
				this.mnuOptions});
			this.mnuTools.OwnerDraw = true;
			this.mnuTools.Text = "ツール(&T)";
			this.mnuTools.Popup += new System.EventHandler(this.mnuTools_Popup);
			this.mnuTools.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TopMenu_DrawItem);
			this.mnuTools.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.TopMenu_MeasureItem);
			// 
			// mnuKeyboardMode
			// 
			this.mnuKeyboardMode.Index = 0;
			this.mnuKeyboardMode.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuModeNormal,
				this.mnuModeVi,
				this.mnuModeEmacs});
			this.mnuKeyboardMode.OwnerDraw = true;
			this.mnuKeyboardMode.Text = "キーボード状態";
			this.mnuKeyboardMode.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuKeyboardMode.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuModeNormal
			// 
			this.mnuModeNormal.Enabled = false;
			this.mnuModeNormal.Index = 0;
			this.mnuModeNormal.OwnerDraw = true;
			this.mnuModeNormal.Text = "通常 モード";
			this.mnuModeNormal.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuModeNormal.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuModeVi
			// 
			this.mnuModeVi.Enabled = false;
			this.mnuModeVi.Index = 1;
			this.mnuModeVi.OwnerDraw = true;
			this.mnuModeVi.Text = "vi モード";
			this.mnuModeVi.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuModeVi.Click += new System.EventHandler(this.mnuModeVi_Click);
			this.mnuModeVi.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuModeEmacs
			// 
			this.mnuModeEmacs.Enabled = false;
			this.mnuModeEmacs.Index = 2;
			this.mnuModeEmacs.OwnerDraw = true;
			this.mnuModeEmacs.Text = "Emacs モード";
			this.mnuModeEmacs.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuModeEmacs.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuToolJava
			// 
			this.mnuToolJava.Index = 1;
			this.mnuToolJava.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuToolJdk});
			this.mnuToolJava.Text = "Java";
			this.mnuToolJava.Visible = false;
			// 
			// mnuToolJdk
			// 
			this.mnuToolJdk.Index = 0;
			this.mnuToolJdk.Text = "JDK※未";
			// 
			// mnuToolHidden1
			// 
			this.mnuToolHidden1.Index = 2;
			this.mnuToolHidden1.Text = "";
			this.mnuToolHidden1.Visible = false;
			// 
			// mnuToolHidden2
			// 
			this.mnuToolHidden2.Index = 3;
			this.mnuToolHidden2.Text = "";
			this.mnuToolHidden2.Visible = false;
			// 
			// mnuToolHidden3
			// 
			this.mnuToolHidden3.Index = 4;
			this.mnuToolHidden3.Text = "";
			this.mnuToolHidden3.Visible = false;
			// 
			// mnuToolHidden4
			// 
			this.mnuToolHidden4.Index = 5;
			this.mnuToolHidden4.Text = "";
			this.mnuToolHidden4.Visible = false;
			// 
			// mnuToolHidden5
			// 
			this.mnuToolHidden5.Index = 6;
			this.mnuToolHidden5.Text = "";
			this.mnuToolHidden5.Visible = false;
			// 
			// mnuToolHidden6
			// 
			this.mnuToolHidden6.Index = 7;
			this.mnuToolHidden6.OwnerDraw = true;
			this.mnuToolHidden6.Text = "a.";
			this.mnuToolHidden6.Visible = false;
			this.mnuToolHidden6.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuToolHidden6.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuUserTools
			// 
			this.mnuUserTools.Index = 8;
			this.mnuUserTools.OwnerDraw = true;
			this.mnuUserTools.Text = "ユーザー登録ツール(&T)";
			this.mnuUserTools.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuUserTools.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuUserToolAdd
			// 
			this.mnuUserToolAdd.Index = 9;
			this.mnuUserToolAdd.OwnerDraw = true;
			this.mnuUserToolAdd.Text = "追加(&A)...";
			this.mnuUserToolAdd.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuUserToolAdd.Click += new System.EventHandler(this.mnuUserToolAdd_Click);
			this.mnuUserToolAdd.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuUserToolList
			// 
			this.mnuUserToolList.Index = 10;
			this.mnuUserToolList.OwnerDraw = true;
			this.mnuUserToolList.Text = "ツール一覧(&L)...";
			this.mnuUserToolList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuUserToolList.Click += new System.EventHandler(this.mnuUserToolList_Click);
			this.mnuUserToolList.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuOptions
			// 
			this.mnuOptions.Index = 11;
			this.mnuOptions.OwnerDraw = true;
			this.mnuOptions.Text = "設定(&O)...";
			this.mnuOptions.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
			this.mnuOptions.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuWindow
			// 
			this.mnuWindow.Index = 7;
			this.mnuWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuPrevEditor,
				this.mnuNextEditor,
				this.mnuWindowSeparator1,
				this.mnuCascade,
				this.mnuTileHorizontal,
				this.mnuTileVertical,
				this.mnuWindowSeparator2,
				this.mnuTopMost,
				this.mnuWindowSeparator3,
				this.mnuMaximizeAll,
				this.mnuMinimizeAll,
				this.mnuRestoreAll,
				this.mnuWindowSeparator4});
			this.mnuWindow.OwnerDraw = true;
			this.mnuWindow.Text = "ウィンドウ(&W)";
			this.mnuWindow.Popup += new System.EventHandler(this.mnuWindow_Popup);
			this.mnuWindow.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TopMenu_DrawItem);
			this.mnuWindow.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.TopMenu_MeasureItem);
			// 
			// mnuPrevEditor
			// 
			this.mnuPrevEditor.Index = 0;
			this.mnuPrevEditor.Text = "前のエディタ";
			this.mnuPrevEditor.Visible = false;
			// 
			// mnuNextEditor
			// 
			this.mnuNextEditor.Index = 1;
			this.mnuNextEditor.Text = "次のエディタ";
			this.mnuNextEditor.Visible = false;
			// 
			// mnuWindowSeparator1
			// 
			this.mnuWindowSeparator1.Index = 2;
			this.mnuWindowSeparator1.Text = "-";
			this.mnuWindowSeparator1.Visible = false;
			// 
			// mnuCascade
			// 
			this.mnuCascade.Index = 3;
			this.mnuCascade.OwnerDraw = true;
			this.mnuCascade.Text = "重ねて表示";
			this.mnuCascade.Visible = false;
			this.mnuCascade.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuCascade.Click += new System.EventHandler(this.mnuArrange_Click);
			this.mnuCascade.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuTileHorizontal
			// 
			this.mnuTileHorizontal.Index = 4;
			this.mnuTileHorizontal.OwnerDraw = true;
			this.mnuTileHorizontal.Text = "横に並べて表示";
			this.mnuTileHorizontal.Visible = false;
			this.mnuTileHorizontal.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuTileHorizontal.Click += new System.EventHandler(this.mnuArrange_Click);
			this.mnuTileHorizontal.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuTileVertical
			// 
			this.mnuTileVertical.Index = 5;
			this.mnuTileVertical.OwnerDraw = true;
			this.mnuTileVertical.Text = "縦に並べて表示";
			this.mnuTileVertical.Visible = false;
			this.mnuTileVertical.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuTileVertical.Click += new System.EventHandler(this.mnuArrange_Click);
			this.mnuTileVertical.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuWindowSeparator2
			// 
			this.mnuWindowSeparator2.Index = 6;
			this.mnuWindowSeparator2.Text = "-";
			this.mnuWindowSeparator2.Visible = false;
			// 
			// mnuTopMost
			// 
			this.mnuTopMost.Index = 7;
			this.mnuTopMost.OwnerDraw = true;
			this.mnuTopMost.Text = "常に最前面に設定";
			this.mnuTopMost.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuTopMost.Click += new System.EventHandler(this.mnuTopMost_Click);
			this.mnuTopMost.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuWindowSeparator3
			// 
			this.mnuWindowSeparator3.Index = 8;
			this.mnuWindowSeparator3.Text = "-";
			// 
			// mnuMaximizeAll
			// 
			this.mnuMaximizeAll.Index = 9;
			this.mnuMaximizeAll.OwnerDraw = true;
			this.mnuMaximizeAll.Text = "すべて最大化";
			this.mnuMaximizeAll.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuMaximizeAll.Click += new System.EventHandler(this.mnuMaximizeAll_Click);
			this.mnuMaximizeAll.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuMinimizeAll
			// 
			this.mnuMinimizeAll.Index = 10;
			this.mnuMinimizeAll.OwnerDraw = true;
			this.mnuMinimizeAll.Text = "すべて最小化";
			this.mnuMinimizeAll.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuMinimizeAll.Click += new System.EventHandler(this.mnuMinimizeAll_Click);
			this.mnuMinimizeAll.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuRestoreAll
			// 
			this.mnuRestoreAll.Index = 11;
			this.mnuRestoreAll.OwnerDraw = true;
			this.mnuRestoreAll.Text = "すべて元サイズに戻す";
			this.mnuRestoreAll.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuRestoreAll.Click += new System.EventHandler(this.mnuRestoreAll_Click);
			this.mnuRestoreAll.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuWindowSeparator4
			// 
			this.mnuWindowSeparator4.Index = 12;
			this.mnuWindowSeparator4.Text = "-";
			// 
			// mnuHelp
			// 
			this.mnuHelp.Index = 8;
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuHelpOnline,
				this.mnuMacroLibrary,
				this.mnuAbout});
			this.mnuHelp.OwnerDraw = true;
			this.mnuHelp.Text = "ヘルプ(&H)";
			this.mnuHelp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TopMenu_DrawItem);
			this.mnuHelp.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.TopMenu_MeasureItem);
			// 
			// mnuHelpOnline
			// 
			this.mnuHelpOnline.Index = 0;
			this.mnuHelpOnline.OwnerDraw = true;
			this.mnuHelpOnline.Text = "ヘルプ(オンラインのみ)(&H)...";
			this.mnuHelpOnline.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuHelpOnline.Click += new System.EventHandler(this.mnuHelpOnline_Click);
			this.mnuHelpOnline.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuMacroLibrary
			// 
			this.mnuMacroLibrary.Index = 1;
			this.mnuMacroLibrary.OwnerDraw = true;
			this.mnuMacroLibrary.Text = "マクロライブラリ(オンライン)(&M)...";
			this.mnuMacroLibrary.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuMacroLibrary.Click += new System.EventHandler(this.mnuMacroLibrary_Click);
			this.mnuMacroLibrary.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// mnuAbout
			// 
			this.mnuAbout.Index = 2;
			this.mnuAbout.OwnerDraw = true;
			this.mnuAbout.Text = "バージョン情報(&A)...";
			this.mnuAbout.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			this.mnuAbout.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(224, 448);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(94, 12);
			this.progressBar1.TabIndex = 2;
			this.progressBar1.Visible = false;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lorlaTra1
			// 
			this.lorlaTra1.AllowDrop = true;
			this.lorlaTra1.ASPHTMLColor = System.Drawing.Color.Tomato;
			this.lorlaTra1.ASPHTMLColor2 = System.Drawing.Color.Yellow;
			this.lorlaTra1.ASPKeyWordColor = System.Drawing.Color.SlateBlue;
			this.lorlaTra1.ASPKeyWordColor2 = System.Drawing.Color.SaddleBrown;
			this.lorlaTra1.ASPMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.ASPScriptColor = System.Drawing.Color.Silver;
			this.lorlaTra1.Assemblys = null;
			this.lorlaTra1.AutoCalcLines = true;
			this.lorlaTra1.AutoIndent = false;
			this.lorlaTra1.BackColor = System.Drawing.SystemColors.Window;
			this.lorlaTra1.BaseLinePosition = 80;
			this.lorlaTra1.BatKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.BatKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.BatSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lorlaTra1.BrakectInColor = System.Drawing.Color.SkyBlue;
			this.lorlaTra1.BrakectOutColor = System.Drawing.Color.Black;
			this.lorlaTra1.CDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.CFuncKeyWordColor = System.Drawing.Color.Silver;
			this.lorlaTra1.CFuncKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.CKeyWordColor = System.Drawing.Color.Orange;
			this.lorlaTra1.CKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.CMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.CobolDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.CobolKeyWordColor = System.Drawing.Color.Orchid;
			this.lorlaTra1.CobolKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.CobolSingleLineCommentColor = System.Drawing.Color.Tomato;
			this.lorlaTra1.CobolSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.ContextMenu = this.ctxEditor;
			this.lorlaTra1.CPPDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.CPPKeyWordColor = System.Drawing.Color.SaddleBrown;
			this.lorlaTra1.CPPKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.CPPMSKeyWordColor = System.Drawing.Color.Turquoise;
			this.lorlaTra1.CPPMSKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.CPPMultiLineCommentColor = System.Drawing.Color.Tomato;
			this.lorlaTra1.CPPPreProKeyWordStyle = System.Drawing.FontStyle.Italic;
			this.lorlaTra1.CPPPreProWordColor = System.Drawing.Color.Violet;
			this.lorlaTra1.CPPSingleLineCommentColor = System.Drawing.Color.Tomato;
			this.lorlaTra1.CPPSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.CPreProKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.CPreProWordColor = System.Drawing.Color.Tomato;
			this.lorlaTra1.CSharpDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.CSharpKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.CSharpKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.CSharpMultiLineCommentColor = System.Drawing.Color.Violet;
			this.lorlaTra1.CSharpPreProWordColor = System.Drawing.Color.Brown;
			this.lorlaTra1.CSharpSingleLineCommentColor = System.Drawing.Color.Violet;
			this.lorlaTra1.CSharpSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.CSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.CSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.DB2KeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.DB2KeyWordStyle = System.Drawing.FontStyle.Italic;
			this.lorlaTra1.DB2MultiCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.DB2SingleCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.DB2SingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.DelphiDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.DelphiKeyWordColor = System.Drawing.Color.Tomato;
			this.lorlaTra1.DelphiKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.DelphiMultiLineCommentColor = System.Drawing.Color.Violet;
			this.lorlaTra1.DelphiSingleLineCommentColor = System.Drawing.Color.Violet;
			this.lorlaTra1.DelphiSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lorlaTra1.EditorCaretShape = Dalvalor.LorlaTra.CaretShape.Vertical;
			this.lorlaTra1.EditorFont = new System.Drawing.Font("ＭＳ 明朝", 9.75F);
			this.lorlaTra1.Encoding = Dalvalor.LorlaTra.EncodingKind.ShiftJIS;
			this.lorlaTra1.EofColor = System.Drawing.Color.Olive;
			this.lorlaTra1.EOFMark = false;
			this.lorlaTra1.FileName = "";
			this.lorlaTra1.FindWordList = null;
			this.lorlaTra1.Font = new System.Drawing.Font("ＭＳ 明朝", 9.75F);
			this.lorlaTra1.HalfPage = false;
			this.lorlaTra1.HighLight = Dalvalor.LorlaTra.HighlightStyle.FillBack;
			this.lorlaTra1.HighlightColor = System.Drawing.Color.Wheat;
			this.lorlaTra1.HomeGoFirst = false;
			this.lorlaTra1.HTMLDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.HTMLKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.HTMLKeyWordColor2 = System.Drawing.Color.Maroon;
			this.lorlaTra1.HTMLKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.HTMLKeyWordStyle2 = System.Drawing.FontStyle.Italic;
			this.lorlaTra1.HTMLMultiLineCommentColor = System.Drawing.Color.Violet;
			this.lorlaTra1.HTMLSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.JavaDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.JavaKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.JavaKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.JavaMultiLineCommentColor = System.Drawing.Color.SpringGreen;
			this.lorlaTra1.JavaPreProWordColor = System.Drawing.Color.Brown;
			this.lorlaTra1.JavaScriptDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.JavaScriptKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.JavaScriptKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.JavaScriptMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.JavaScriptOBJKeyWordColor = System.Drawing.Color.Silver;
			this.lorlaTra1.JavaScriptOBJKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.JavaScriptSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.JavaScriptSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.JavaSingleLineCommentColor = System.Drawing.Color.SpringGreen;
			this.lorlaTra1.JavaSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.JSPHTMLColor = System.Drawing.SystemColors.ActiveCaption;
			this.lorlaTra1.JSPHTMLColor2 = System.Drawing.Color.Violet;
			this.lorlaTra1.JSPKeyWordColor = System.Drawing.Color.Turquoise;
			this.lorlaTra1.JSPKeyWordColor2 = System.Drawing.Color.SaddleBrown;
			this.lorlaTra1.JSPMultiLineCommentColor = System.Drawing.Color.SpringGreen;
			this.lorlaTra1.JSPScriptColor = System.Drawing.Color.YellowGreen;
			this.lorlaTra1.LeftbarColor = System.Drawing.SystemColors.Control;
			this.lorlaTra1.LeftBarStrColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lorlaTra1.Lines = new string[] {
				"LorlaTra"};
			this.lorlaTra1.Location = new System.Drawing.Point(0, 50);
			this.lorlaTra1.Name = "lorlaTra1";
			this.lorlaTra1.NewLine = Dalvalor.LorlaTra.NewLineKind.CRLF;
			this.lorlaTra1.NewLineColor = System.Drawing.Color.Olive;
			this.lorlaTra1.NewLineMark = false;
			this.lorlaTra1.OracleFuncKeyWordColor = System.Drawing.Color.DeepPink;
			this.lorlaTra1.OracleFuncWordStyle = System.Drawing.FontStyle.Italic;
			this.lorlaTra1.OracleKeyWord1Color = System.Drawing.Color.Navy;
			this.lorlaTra1.OracleKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.OracleMultiCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.OracleSingleCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.OracleSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.PageUpDownLines = 4;
			this.lorlaTra1.PerlDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.PerlKeyWordColor = System.Drawing.Color.Orange;
			this.lorlaTra1.PerlKeyWordColor2 = System.Drawing.Color.Silver;
			this.lorlaTra1.PerlKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.PerlKeyWordStyle2 = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.PerlSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.PerlSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.PostgreFuncKeyWordColor = System.Drawing.Color.DeepPink;
			this.lorlaTra1.PostgreFuncWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.PostgreKeyWord1Color = System.Drawing.Color.Navy;
			this.lorlaTra1.PostgreKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.PostgreMultiCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.PostgreSingleCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.PostgreSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.PythonDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.PythonKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.PythonKeyWordColor2 = System.Drawing.Color.Silver;
			this.lorlaTra1.PythonKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.PythonKeyWordStyle2 = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.PythonSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.PythonSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.ReadOnly = false;
			this.lorlaTra1.ReloadFileWhenChanged = false;
			this.lorlaTra1.ReplaceWordList = null;
			this.lorlaTra1.RubyDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.RubyKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.RubyKeyWordColor2 = System.Drawing.Color.Silver;
			this.lorlaTra1.RubyKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.RubyKeyWordStyle2 = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.RubySingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.RubySingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.RulerColor = System.Drawing.SystemColors.ControlDark;
			this.lorlaTra1.RulerStrColor1 = System.Drawing.Color.Yellow;
			this.lorlaTra1.RulerStrColor2 = System.Drawing.Color.YellowGreen;
			this.lorlaTra1.RulerStrColor3 = System.Drawing.SystemColors.ActiveCaptionText;
			this.lorlaTra1.SelectionColor = System.Drawing.Color.YellowGreen;
			this.lorlaTra1.ShowBaseLine = false;
			this.lorlaTra1.ShowLeftbar = false;
			this.lorlaTra1.ShowRuler = false;
			this.lorlaTra1.ShowSyntaxString = true;
			this.lorlaTra1.ShowWordListTime = 500;
			this.lorlaTra1.Size = new System.Drawing.Size(880, 451);
			this.lorlaTra1.SizeNWSEMark = false;
			this.lorlaTra1.SoftTab = false;
			this.lorlaTra1.SpaceColor = System.Drawing.Color.Olive;
			this.lorlaTra1.SpaceMark = false;
			this.lorlaTra1.SQL = Dalvalor.LorlaTra.SqlIs.SqlServer;
			this.lorlaTra1.SQLServerFuncKeyWordColor = System.Drawing.Color.DeepPink;
			this.lorlaTra1.SQLServerFuncWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.SQLServerKeyWord1Color = System.Drawing.Color.Navy;
			this.lorlaTra1.SQLServerKeyWord2Color = System.Drawing.Color.MediumSlateBlue;
			this.lorlaTra1.SQLServerKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.SQLServerKeyWordStyle2 = System.Drawing.FontStyle.Italic;
			this.lorlaTra1.SQLServerMultiCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.SQLServerSingleCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.SQLServerSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.Java;
			this.lorlaTra1.SyntaxStringColor = System.Drawing.Color.Olive;
			this.lorlaTra1.TabColor = System.Drawing.Color.Olive;
			this.lorlaTra1.TabIndex = 3;
			this.lorlaTra1.TabMark = false;
			this.lorlaTra1.TabSpace = 6;
			this.lorlaTra1.VBDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.VBKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.VBKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.VBPreProWordColor = System.Drawing.Color.Brown;
			this.lorlaTra1.VBScriptDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.VBScriptKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.VBScriptKeyWordColor2 = System.Drawing.Color.Silver;
			this.lorlaTra1.VBScriptKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.VBScriptKeyWordStyle2 = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.VBScriptSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.VBSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.WheelLines = 4;
			this.lorlaTra1.WordList = false;
			this.lorlaTra1.WordList2 = false;
			this.lorlaTra1.XMLDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.XMLKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.XMLKeyWordColor2 = System.Drawing.Color.Maroon;
			this.lorlaTra1.XMLMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.XMLSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.ZenkakuColor = System.Drawing.Color.Olive;
			this.lorlaTra1.ZenkakuMark = false;
			this.lorlaTra1.AfterWriteFile += new Dalvalor.LorlaTra.LorlaTra.AfterWriteFileEventHandler(this.lorlaTra1_AfterWriteFile);
			this.lorlaTra1.WriteFile += new Dalvalor.LorlaTra.WriteFileEventHandler(this.lorlaTra1_WriteFile);
			this.lorlaTra1.BeforeFileDroped += new Dalvalor.LorlaTra.BeforeFileDropedEventHandler(this.lorlaTra1_BeforeFileDroped);
			this.lorlaTra1.AfterReadFile += new Dalvalor.LorlaTra.LorlaTra.AfterReadFileEventHandler(this.lorlaTra1_AfterReadFile);
			this.lorlaTra1.CaretPositionChanged += new Dalvalor.LorlaTra.LorlaTra.CaretposChangeEventHandler(this.lorlaTra1_CaretPositionChanged);
			this.lorlaTra1.BeforeReadFile += new Dalvalor.LorlaTra.LorlaTra.BeforeReadFileEventHandler(this.lorlaTra1_BeforeReadFile);
			this.lorlaTra1.BeforeWriteFile += new Dalvalor.LorlaTra.LorlaTra.BeforeWriteFileEventHandler(this.lorlaTra1_BeforeWriteFile);
			this.lorlaTra1.AfterFileDroped += new Dalvalor.LorlaTra.AfterFileDropedEventHandler(this.lorlaTra1_AfterFileDroped);
			this.lorlaTra1.ReadFile += new Dalvalor.LorlaTra.ReadFileEventHandler(this.lorlaTra1_ReadFile);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// toolBarDumy
			// 
			this.toolBarDumy.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarDumy.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.tbbNew,
				this.tbbOpen,
				this.tbbImport,
				this.tbbSave,
				this.tbbPrint,
				this.tbbPrintPreview,
				this.tbbUndo,
				this.tbbRedo,
				this.tbbCut,
				this.tbbCopy,
				this.tbbPaste,
				this.tbbSelectAll,
				this.tbbDeleteLine,
				this.tbbBookmark,
				this.tbbBookmarkPrev,
				this.tbbBookmarkNext,
				this.tbbBookmarkClear,
				this.tbbComment,
				this.tbbUncomment,
				this.tbbUnindent,
				this.tbbIndent,
				this.tbbConvert,
				this.tbbFormatSource,
				this.tbbReadOnly,
				this.tbbFind,
				this.tbbGrep,
				this.tbbHighlight,
				this.tbbSyntax,
				this.tbbMacro,
				this.tbbOptions});
			this.toolBarDumy.ButtonSize = new System.Drawing.Size(16, 16);
			this.toolBarDumy.DropDownArrows = true;
			this.toolBarDumy.ImageList = this.imageList1;
			this.toolBarDumy.Location = new System.Drawing.Point(0, 0);
			this.toolBarDumy.Name = "toolBarDumy";
			this.toolBarDumy.ShowToolTips = true;
			this.toolBarDumy.Size = new System.Drawing.Size(880, 28);
			this.toolBarDumy.TabIndex = 9;
			this.toolBarDumy.Visible = false;
			this.toolBarDumy.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// tbbNew
			// 
			this.tbbNew.DropDownMenu = this.ctxToolNew;
			this.tbbNew.ImageIndex = 71;
			this.tbbNew.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbbNew.Tag = "新規作成";
			this.tbbNew.ToolTipText = "新規作成";
			// 
			// ctxToolNew
			// 
			this.ctxToolNew.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxToolNewEditor});
			// 
			// ctxToolNewEditor
			// 
			this.ctxToolNewEditor.Index = 0;
			this.ctxToolNewEditor.OwnerDraw = true;
			this.ctxToolNewEditor.Text = "新しいエディタ(&E)";
			this.ctxToolNewEditor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolNewEditor.Click += new System.EventHandler(this.ctxToolNewEditor_Click);
			this.ctxToolNewEditor.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// tbbOpen
			// 
			this.tbbOpen.ImageIndex = 72;
			this.tbbOpen.Tag = "開く";
			this.tbbOpen.ToolTipText = "開く";
			// 
			// tbbImport
			// 
			this.tbbImport.ImageIndex = 42;
			this.tbbImport.Tag = "インポート";
			this.tbbImport.ToolTipText = "インポート";
			// 
			// tbbSave
			// 
			this.tbbSave.ImageIndex = 84;
			this.tbbSave.Tag = "保存";
			this.tbbSave.ToolTipText = "上書き保存";
			// 
			// tbbPrint
			// 
			this.tbbPrint.ImageIndex = 0;
			this.tbbPrint.Tag = "印刷";
			this.tbbPrint.ToolTipText = "印刷";
			// 
			// tbbPrintPreview
			// 
			this.tbbPrintPreview.ImageIndex = 1;
			this.tbbPrintPreview.Tag = "印刷プレビュー";
			this.tbbPrintPreview.ToolTipText = "印刷プレビュー";
			// 
			// tbbUndo
			// 
			this.tbbUndo.ImageIndex = 99;
			this.tbbUndo.Tag = "元に戻す";
			this.tbbUndo.ToolTipText = "元に戻す";
			// 
			// tbbRedo
			// 
			this.tbbRedo.ImageIndex = 81;
			this.tbbRedo.Tag = "やり直し";
			this.tbbRedo.ToolTipText = "やり直し";
			// 
			// tbbCut
			// 
			this.tbbCut.DropDownMenu = this.ctxToolCut;
			this.tbbCut.ImageIndex = 18;
			this.tbbCut.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbbCut.Tag = "切り取り";
			this.tbbCut.ToolTipText = "切り取り";
			// 
			// ctxToolCut
			// 
			this.ctxToolCut.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxToolAppendCut});
			// 
			// ctxToolAppendCut
			// 
			this.ctxToolAppendCut.Index = 0;
			this.ctxToolAppendCut.OwnerDraw = true;
			this.ctxToolAppendCut.Text = "追加切り取り(&T)";
			this.ctxToolAppendCut.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolAppendCut.Click += new System.EventHandler(this.ctxToolAppendCut_Click);
			this.ctxToolAppendCut.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// tbbCopy
			// 
			this.tbbCopy.DropDownMenu = this.ctxToolCopy;
			this.tbbCopy.ImageIndex = 15;
			this.tbbCopy.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbbCopy.Tag = "コピー";
			this.tbbCopy.ToolTipText = "コピー";
			// 
			// ctxToolCopy
			// 
			this.ctxToolCopy.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxToolAppendCopy});
			// 
			// ctxToolAppendCopy
			// 
			this.ctxToolAppendCopy.Index = 0;
			this.ctxToolAppendCopy.OwnerDraw = true;
			this.ctxToolAppendCopy.Text = "追加コピー(&Y)";
			this.ctxToolAppendCopy.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolAppendCopy.Click += new System.EventHandler(this.ctxToolAppendCopy_Click);
			this.ctxToolAppendCopy.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// tbbPaste
			// 
			this.tbbPaste.ImageIndex = 78;
			this.tbbPaste.Tag = "貼り付け";
			this.tbbPaste.ToolTipText = "貼り付け";
			// 
			// tbbSelectAll
			// 
			this.tbbSelectAll.ImageIndex = 123;
			this.tbbSelectAll.Tag = "全選択";
			this.tbbSelectAll.ToolTipText = "すべて選択";
			// 
			// tbbDeleteLine
			// 
			this.tbbDeleteLine.ImageIndex = 21;
			this.tbbDeleteLine.Tag = "行削除";
			this.tbbDeleteLine.ToolTipText = "行削除";
			// 
			// tbbBookmark
			// 
			this.tbbBookmark.ImageIndex = 126;
			this.tbbBookmark.Tag = "ブックマーク設定、解除";
			this.tbbBookmark.ToolTipText = "ブックマーク設定、解除";
			// 
			// tbbBookmarkPrev
			// 
			this.tbbBookmarkPrev.ImageIndex = 129;
			this.tbbBookmarkPrev.Tag = "前のブックマーク";
			this.tbbBookmarkPrev.ToolTipText = "前のブックマーク";
			// 
			// tbbBookmarkNext
			// 
			this.tbbBookmarkNext.ImageIndex = 128;
			this.tbbBookmarkNext.Tag = "次のブックマーク";
			this.tbbBookmarkNext.ToolTipText = "次のブックマーク";
			// 
			// tbbBookmarkClear
			// 
			this.tbbBookmarkClear.ImageIndex = 127;
			this.tbbBookmarkClear.Tag = "ブックマーククリア";
			this.tbbBookmarkClear.ToolTipText = "ブックマークすべてクリア";
			// 
			// tbbComment
			// 
			this.tbbComment.ImageIndex = 132;
			this.tbbComment.Tag = "コメント";
			this.tbbComment.ToolTipText = "コメント";
			// 
			// tbbUncomment
			// 
			this.tbbUncomment.ImageIndex = 133;
			this.tbbUncomment.Tag = "コメント解除";
			this.tbbUncomment.ToolTipText = "コメント解除";
			// 
			// tbbUnindent
			// 
			this.tbbUnindent.ImageIndex = 131;
			this.tbbUnindent.Tag = "インデント解除";
			this.tbbUnindent.ToolTipText = "インデント解除";
			// 
			// tbbIndent
			// 
			this.tbbIndent.ImageIndex = 130;
			this.tbbIndent.Tag = "インデント";
			this.tbbIndent.ToolTipText = "インデント";
			// 
			// tbbConvert
			// 
			this.tbbConvert.DropDownMenu = this.ctxToolConvert;
			this.tbbConvert.ImageIndex = 141;
			this.tbbConvert.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbbConvert.Tag = "変換";
			this.tbbConvert.ToolTipText = "変換";
			// 
			// ctxToolConvert
			// 
			this.ctxToolConvert.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxToolUpper,
				this.ctxToolLower,
				this.ctxToolZenkaku,
				this.ctxToolHankaku,
				this.ctxToolHiragana,
				this.ctxToolKatakana});
			// 
			// ctxToolUpper
			// 
			this.ctxToolUpper.Index = 0;
			this.ctxToolUpper.OwnerDraw = true;
			this.ctxToolUpper.Text = "大文字(&U)";
			this.ctxToolUpper.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolUpper.Click += new System.EventHandler(this.ctxToolUpper_Click);
			this.ctxToolUpper.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxToolLower
			// 
			this.ctxToolLower.Index = 1;
			this.ctxToolLower.OwnerDraw = true;
			this.ctxToolLower.Text = "小文字(&L)";
			this.ctxToolLower.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolLower.Click += new System.EventHandler(this.ctxToolLower_Click);
			this.ctxToolLower.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxToolZenkaku
			// 
			this.ctxToolZenkaku.Index = 2;
			this.ctxToolZenkaku.OwnerDraw = true;
			this.ctxToolZenkaku.Text = "全角(&W)";
			this.ctxToolZenkaku.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolZenkaku.Click += new System.EventHandler(this.ctxToolZenkaku_Click);
			this.ctxToolZenkaku.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxToolHankaku
			// 
			this.ctxToolHankaku.Index = 3;
			this.ctxToolHankaku.OwnerDraw = true;
			this.ctxToolHankaku.Text = "半角(&N)";
			this.ctxToolHankaku.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolHankaku.Click += new System.EventHandler(this.ctxToolHankaku_Click);
			this.ctxToolHankaku.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxToolHiragana
			// 
			this.ctxToolHiragana.Index = 4;
			this.ctxToolHiragana.OwnerDraw = true;
			this.ctxToolHiragana.Text = "ひらがな(&H)";
			this.ctxToolHiragana.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolHiragana.Click += new System.EventHandler(this.ctxToolHiragana_Click);
			this.ctxToolHiragana.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxToolKatakana
			// 
			this.ctxToolKatakana.Index = 5;
			this.ctxToolKatakana.OwnerDraw = true;
			this.ctxToolKatakana.Text = "カタカナ(&K)";
			this.ctxToolKatakana.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolKatakana.Click += new System.EventHandler(this.ctxToolKatakana_Click);
			this.ctxToolKatakana.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// tbbFormatSource
			// 
			this.tbbFormatSource.ImageIndex = 24;
			this.tbbFormatSource.Tag = "ソース整形";
			this.tbbFormatSource.ToolTipText = "ソース整形";
			// 
			// tbbReadOnly
			// 
			this.tbbReadOnly.ImageIndex = 63;
			this.tbbReadOnly.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbReadOnly.Tag = "書き込み禁止、解除";
			this.tbbReadOnly.ToolTipText = "書き込み禁止、解除";
			// 
			// tbbFind
			// 
			this.tbbFind.ImageIndex = 30;
			this.tbbFind.Tag = "検索、置換";
			this.tbbFind.ToolTipText = "検索、置換";
			// 
			// tbbGrep
			// 
			this.tbbGrep.ImageIndex = 122;
			this.tbbGrep.Tag = "Grep";
			this.tbbGrep.ToolTipText = "Grep";
			// 
			// tbbHighlight
			// 
			this.tbbHighlight.DropDownMenu = this.ctxToolHighlight;
			this.tbbHighlight.ImageIndex = 39;
			this.tbbHighlight.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbbHighlight.Tag = "行強調";
			this.tbbHighlight.ToolTipText = "行の強調";
			// 
			// ctxToolHighlight
			// 
			this.ctxToolHighlight.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxToolHighlightFill,
				this.ctxToolHighlightUnderline,
				this.ctxToolHighlightNone});
			this.ctxToolHighlight.Popup += new System.EventHandler(this.ctxToolHighlight_Popup);
			// 
			// ctxToolHighlightFill
			// 
			this.ctxToolHighlightFill.Index = 0;
			this.ctxToolHighlightFill.OwnerDraw = true;
			this.ctxToolHighlightFill.Text = "塗りつぶし(&F)";
			this.ctxToolHighlightFill.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolHighlightFill.Click += new System.EventHandler(this.ctxToolHighlightFill_Click);
			this.ctxToolHighlightFill.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxToolHighlightUnderline
			// 
			this.ctxToolHighlightUnderline.Index = 1;
			this.ctxToolHighlightUnderline.OwnerDraw = true;
			this.ctxToolHighlightUnderline.Text = "アンダーライン(&U)";
			this.ctxToolHighlightUnderline.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolHighlightUnderline.Click += new System.EventHandler(this.ctxToolHighlightUnderline_Click);
			this.ctxToolHighlightUnderline.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxToolHighlightNone
			// 
			this.ctxToolHighlightNone.Index = 2;
			this.ctxToolHighlightNone.OwnerDraw = true;
			this.ctxToolHighlightNone.Text = "強調しない(&N)";
			this.ctxToolHighlightNone.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolHighlightNone.Click += new System.EventHandler(this.ctxToolHighlightNone_Click);
			this.ctxToolHighlightNone.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// tbbSyntax
			// 
			this.tbbSyntax.DropDownMenu = this.ctxToolSyntax;
			this.tbbSyntax.ImageIndex = 114;
			this.tbbSyntax.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbbSyntax.Tag = "ファイル認識";
			this.tbbSyntax.ToolTipText = "ファイル認識";
			// 
			// ctxToolSyntax
			// 
			this.ctxToolSyntax.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxSyntaxJava,
				this.ctxSyntaxSqlServer,
				this.ctxSyntaxOracle,
				this.ctxSyntaxDb2,
				this.ctxSyntaxPostgre,
				this.ctxSyntaxCSharp,
				this.ctxSyntaxCpp,
				this.ctxSyntaxC,
				this.ctxSyntaxDelphi,
				this.ctxSyntaxVB,
				this.ctxSyntaxCobol,
				this.ctxSyntaxJavaScript,
				this.ctxSyntaxPerl,
				this.ctxSyntaxRuby,
				this.ctxSyntaxPython,
				this.ctxSyntaxHtml,
				this.ctxSyntaxXml,
				this.ctxSyntaxVBScript,
				this.ctxSyntaxBat,
				this.ctxSyntaxJsp,
				this.ctxSyntaxNone});
			this.ctxToolSyntax.Popup += new System.EventHandler(this.ctxToolSyntax_Popup);
			// 
			// ctxSyntaxJava
			// 
			this.ctxSyntaxJava.Index = 0;
			this.ctxSyntaxJava.OwnerDraw = true;
			this.ctxSyntaxJava.Text = "Java || J#(&J)";
			this.ctxSyntaxJava.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxJava.Click += new System.EventHandler(this.mnuSyntaxJava_Click);
			this.ctxSyntaxJava.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxSqlServer
			// 
			this.ctxSyntaxSqlServer.Index = 1;
			this.ctxSyntaxSqlServer.OwnerDraw = true;
			this.ctxSyntaxSqlServer.Text = "SQL(SQLServer) - Transact-SQL(&T)";
			this.ctxSyntaxSqlServer.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxSqlServer.Click += new System.EventHandler(this.mnuSyntaxSqlServer_Click);
			this.ctxSyntaxSqlServer.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxOracle
			// 
			this.ctxSyntaxOracle.Index = 2;
			this.ctxSyntaxOracle.OwnerDraw = true;
			this.ctxSyntaxOracle.Text = "SQL(Oracle) - PL/SQL(&L)";
			this.ctxSyntaxOracle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxOracle.Click += new System.EventHandler(this.mnuSyntaxOracle_Click);
			this.ctxSyntaxOracle.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxDb2
			// 
			this.ctxSyntaxDb2.Index = 3;
			this.ctxSyntaxDb2.OwnerDraw = true;
			this.ctxSyntaxDb2.Text = "SQL(DB2)(&I)";
			this.ctxSyntaxDb2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxDb2.Click += new System.EventHandler(this.mnuSyntaxDb2_Click);
			this.ctxSyntaxDb2.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxPostgre
			// 
			this.ctxSyntaxPostgre.Index = 4;
			this.ctxSyntaxPostgre.OwnerDraw = true;
			this.ctxSyntaxPostgre.Text = "SQL(PostgreSQL)(&G)";
			this.ctxSyntaxPostgre.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxPostgre.Click += new System.EventHandler(this.mnuSyntaxPostgre_Click);
			this.ctxSyntaxPostgre.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxCSharp
			// 
			this.ctxSyntaxCSharp.Index = 5;
			this.ctxSyntaxCSharp.OwnerDraw = true;
			this.ctxSyntaxCSharp.Text = "C#(&S)";
			this.ctxSyntaxCSharp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxCSharp.Click += new System.EventHandler(this.mnuSyntaxCSharp_Click);
			this.ctxSyntaxCSharp.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxCpp
			// 
			this.ctxSyntaxCpp.Index = 6;
			this.ctxSyntaxCpp.OwnerDraw = true;
			this.ctxSyntaxCpp.Text = "C++(&P)";
			this.ctxSyntaxCpp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxCpp.Click += new System.EventHandler(this.mnuSyntaxCpp_Click);
			this.ctxSyntaxCpp.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxC
			// 
			this.ctxSyntaxC.Index = 7;
			this.ctxSyntaxC.OwnerDraw = true;
			this.ctxSyntaxC.Text = "C(&C)";
			this.ctxSyntaxC.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxC.Click += new System.EventHandler(this.mnuSyntaxC_Click);
			this.ctxSyntaxC.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxDelphi
			// 
			this.ctxSyntaxDelphi.Index = 8;
			this.ctxSyntaxDelphi.OwnerDraw = true;
			this.ctxSyntaxDelphi.Text = "Delphi(&D)";
			this.ctxSyntaxDelphi.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxDelphi.Click += new System.EventHandler(this.mnuSyntaxDelphi_Click);
			this.ctxSyntaxDelphi.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxVB
			// 
			this.ctxSyntaxVB.Index = 9;
			this.ctxSyntaxVB.OwnerDraw = true;
			this.ctxSyntaxVB.Text = "VisualBasic(&B)";
			this.ctxSyntaxVB.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxVB.Click += new System.EventHandler(this.mnuSyntaxVB_Click);
			this.ctxSyntaxVB.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxCobol
			// 
			this.ctxSyntaxCobol.Index = 10;
			this.ctxSyntaxCobol.OwnerDraw = true;
			this.ctxSyntaxCobol.Text = "COBOL(&O)";
			this.ctxSyntaxCobol.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxCobol.Click += new System.EventHandler(this.mnuSyntaxCobol_Click);
			this.ctxSyntaxCobol.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxJavaScript
			// 
			this.ctxSyntaxJavaScript.Index = 11;
			this.ctxSyntaxJavaScript.OwnerDraw = true;
			this.ctxSyntaxJavaScript.Text = "JavaScript(&S)";
			this.ctxSyntaxJavaScript.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxJavaScript.Click += new System.EventHandler(this.mnuSyntaxJavaScript_Click);
			this.ctxSyntaxJavaScript.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxPerl
			// 
			this.ctxSyntaxPerl.Index = 12;
			this.ctxSyntaxPerl.OwnerDraw = true;
			this.ctxSyntaxPerl.Text = "Perl(&E)";
			this.ctxSyntaxPerl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxPerl.Click += new System.EventHandler(this.mnuSyntaxPerl_Click);
			this.ctxSyntaxPerl.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxRuby
			// 
			this.ctxSyntaxRuby.Index = 13;
			this.ctxSyntaxRuby.OwnerDraw = true;
			this.ctxSyntaxRuby.Text = "Ruby(&R)";
			this.ctxSyntaxRuby.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxRuby.Click += new System.EventHandler(this.mnuSyntaxRuby_Click);
			this.ctxSyntaxRuby.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxPython
			// 
			this.ctxSyntaxPython.Index = 14;
			this.ctxSyntaxPython.OwnerDraw = true;
			this.ctxSyntaxPython.Text = "Python(&Y)";
			this.ctxSyntaxPython.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxPython.Click += new System.EventHandler(this.mnuSyntaxPython_Click);
			this.ctxSyntaxPython.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxHtml
			// 
			this.ctxSyntaxHtml.Index = 15;
			this.ctxSyntaxHtml.OwnerDraw = true;
			this.ctxSyntaxHtml.Text = "HTML(&H)";
			this.ctxSyntaxHtml.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxHtml.Click += new System.EventHandler(this.mnuSyntaxHtml_Click);
			this.ctxSyntaxHtml.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxXml
			// 
			this.ctxSyntaxXml.Index = 16;
			this.ctxSyntaxXml.OwnerDraw = true;
			this.ctxSyntaxXml.Text = "XML(&X)";
			this.ctxSyntaxXml.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxXml.Click += new System.EventHandler(this.mnuSyntaxXml_Click);
			this.ctxSyntaxXml.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxVBScript
			// 
			this.ctxSyntaxVBScript.Index = 17;
			this.ctxSyntaxVBScript.OwnerDraw = true;
			this.ctxSyntaxVBScript.Text = "VBScript(WindowsScriptHost)(&V)";
			this.ctxSyntaxVBScript.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxVBScript.Click += new System.EventHandler(this.mnuSyntaxVBScript_Click);
			this.ctxSyntaxVBScript.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxBat
			// 
			this.ctxSyntaxBat.Index = 18;
			this.ctxSyntaxBat.OwnerDraw = true;
			this.ctxSyntaxBat.Text = "Bat(&A)";
			this.ctxSyntaxBat.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxBat.Click += new System.EventHandler(this.mnuSyntaxBat_Click);
			this.ctxSyntaxBat.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxJsp
			// 
			this.ctxSyntaxJsp.Index = 19;
			this.ctxSyntaxJsp.OwnerDraw = true;
			this.ctxSyntaxJsp.Text = "JavaServerPages(&F)";
			this.ctxSyntaxJsp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxJsp.Click += new System.EventHandler(this.mnuSyntaxJsp_Click);
			this.ctxSyntaxJsp.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// ctxSyntaxNone
			// 
			this.ctxSyntaxNone.Index = 20;
			this.ctxSyntaxNone.OwnerDraw = true;
			this.ctxSyntaxNone.Text = "認識しない(&N)";
			this.ctxSyntaxNone.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxSyntaxNone.Click += new System.EventHandler(this.mnuSyntaxNone_Click);
			this.ctxSyntaxNone.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// tbbMacro
			// 
			this.tbbMacro.DropDownMenu = this.ctxToolMacro;
			this.tbbMacro.ImageIndex = 155;
			this.tbbMacro.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbbMacro.Tag = "マクロ";
			this.tbbMacro.ToolTipText = "マクロ実行";
			// 
			// ctxToolMacro
			// 
			this.ctxToolMacro.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxToolMacroEditor});
			// 
			// ctxToolMacroEditor
			// 
			this.ctxToolMacroEditor.Index = 0;
			this.ctxToolMacroEditor.OwnerDraw = true;
			this.ctxToolMacroEditor.Text = "マクロエディタ表示(&S)...";
			this.ctxToolMacroEditor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_DrawItem);
			this.ctxToolMacroEditor.Click += new System.EventHandler(this.ctxToolMacroEditor_Click);
			this.ctxToolMacroEditor.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_MeasureItem);
			// 
			// tbbOptions
			// 
			this.tbbOptions.ImageIndex = 75;
			this.tbbOptions.Tag = "設定";
			this.tbbOptions.ToolTipText = "設定";
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.ButtonSize = new System.Drawing.Size(16, 16);
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(0, 28);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(880, 22);
			this.toolBar1.TabIndex = 10;
			this.toolBar1.Visible = false;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// process1
			// 
			this.process1.SynchronizingObject = this;
			// 
			// timer2
			// 
			this.timer2.Interval = 500;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// frmFirstEditor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(880, 521);
			this.Controls.Add(this.lorlaTra1);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.toolBarDumy);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.statusBar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "frmFirstEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Resize += new System.EventHandler(this.frmFirstEditor_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmFirstEditor_Closing);
			this.Load += new System.EventHandler(this.frmFirstEditor_Load);
			this.Closed += new System.EventHandler(this.frmFirstEditor_Closed);
			this.Activated += new System.EventHandler(this.frmFirstEditor_Activated);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
