/*
 * Searches the files in a chosen folder for a text or a regular expression, lists each matching
 * line with its path and 1-based line number, and previews a picked hit in a read-only editor
 * control. btnExec_Click checks the inputs and turns the file-type field into extension and
 * file-name lists. It then calls ETFind on the folder, and ETTreeScan for the subfolders when
 * asked. ETFind reads each matching file line by line and, for whole-word searches, asks
 * ETWordJudge whether the characters around a hit are all separators. The search runs on the UI
 * thread and calls Application.DoEvents, so the cancel button can clear the shared flgGrepping
 * flag that every loop checks. The recent words, types and folders are loaded on Load and saved on
 * Closed, at most 20 of each.
 */
namespace Dalvalor
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Text.RegularExpressions;
	using System.Text;
	using Dalvalor.LorlaTra;
		/// <summary>
		/// ファイル内検索フォームです。
		/// </summary>
		public class frmGrep : System.Windows.Forms.Form
		{
			/// <summary>
			/// True while a search runs; btnExec_Click sets it, and both btnCommandCancel_Click and
			/// the end of btnExec_Click clear it.
			/// </summary>
			bool flgGrepping;
			System.Collections.ArrayList arrayGrep;
			System.Collections.ArrayList listDirectory;
			/// <summary>
			/// Reused for each result row that ETFind adds to listView1.
			/// </summary>
			System.Windows.Forms.ListViewItem item;

			/// <summary>
			/// The file-type field split on ';', filled in btnExec_Click before each search.
			/// </summary>
			string[] typeList;
			/// <summary>
			/// Lower-case extensions with a leading dot, compared with the lowered
			/// FileInfo.Extension in ETFind.
			/// </summary>
			System.Collections.ArrayList typesExt;
			/// <summary>
			/// Lower-case whole file names, compared with the lowered FileInfo.Name in ETFind.
			/// </summary>
			System.Collections.ArrayList typesFilename;
			/// <summary>
			/// Set when the file-type field is exactly "*.*", so every file passes the type test in
			/// ETFind.
			/// </summary>
			bool flgAll;
			/// <summary>
			/// Set by ETFind for each file it opens and closed after that file is read; it is null
			/// until the first file is opened.
			/// </summary>
			System.IO.StreamReader sr;
			/// <summary>
			/// Set only by the cancel button while no search runs; frmGrep_Closing refuses every
			/// close while it is false.
			/// </summary>
			bool FromCancel;
			/// <summary>
			/// The search text fixed at the start of a search; ETTreeScan passes it on to ETFind
			/// for each subfolder.
			/// </summary>
			string logStr;
			private System.Windows.Forms.Label label1;
			private System.Windows.Forms.Label label2;
			private System.Windows.Forms.Label label3;
			private System.Windows.Forms.Button btnExec;
			private System.Windows.Forms.Button btnCancel;
			private System.Windows.Forms.Label label4;
			private System.Windows.Forms.ComboBox combFindword;
			private System.Windows.Forms.ComboBox combDirectory;
			private System.Windows.Forms.ComboBox combFileType;
			private System.Windows.Forms.Button btnBrowser;
			private System.Windows.Forms.Button button1;
			private System.Windows.Forms.ListView listView1;
			private System.Windows.Forms.ColumnHeader columnFile;
			private System.Windows.Forms.ColumnHeader columnResult;
			private System.Windows.Forms.CheckBox checkBoxSubDirec;
			/// <summary>
			/// Read-only preview of a picked hit; the handlers make it writable only for the moment
			/// they clear or load it.
			/// </summary>
			public LorlaTra.LorlaTra textFile;
			private System.Windows.Forms.CheckBox checkBoxCareCase;
			private System.Windows.Forms.Label label5;
			private System.Windows.Forms.Label label6;
			private System.Windows.Forms.CheckBox checkBoxWordOnly;
			private System.Windows.Forms.Label label7;
			private System.Windows.Forms.ComboBox combEncoding;
			private System.Windows.Forms.CheckBox checkBoxRE;
			private System.Windows.Forms.Panel panel1;
			private System.Windows.Forms.Splitter splitter1;
			private System.Windows.Forms.Panel panel2;
			private System.Windows.Forms.Splitter splitter2;
			private System.Windows.Forms.ColumnHeader columnHeader1;
			private System.Windows.Forms.Label label8;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Label label9;
		[System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint="SendMessage")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lparam);
		readonly uint EM_LINESCROLL = 0x00B6;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

#region

			/// <summary>
			/// Builds the controls, then puts the search state at idle: no running search, empty
			/// type lists, no open reader.
			/// </summary>
			public frmGrep()
			{
				//
				// Windows フォーム デザイナ サポートに必要です。
				//
				InitializeComponent();

				flgGrepping = false;

				arrayGrep = new ArrayList();
				listDirectory = new ArrayList();
				textFile.LicenseKey = "/dFcd486._2345_BB_," + "L" + " ";

				sr = null;

				typeList = null;

				typesExt = new ArrayList();
				typesFilename = new ArrayList();

				flgAll = false;
				FromCancel = false;

				// Ctrl is not held at start, so a double-click opens a hit in the preview.
				flgOutput = false;
			}
			/// <summary>
			/// 使用されているすべてのリソースをクリーンアップします。
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				// components is disposed only on an explicit Dispose, not from a finalizer.
				if( disposing && (components != null) )
				{
					components.Dispose();
				}
				base.Dispose( disposing );
			}
#endregion
			#region Windows Form Designer generated code
			/// <summary>
			/// デザイナサポートに必要なメソッドです。コード ビュー エディタで変更しないでください。
			/// </summary>
			private void InitializeComponent()
			{
				this.combFindword = new System.Windows.Forms.ComboBox();
				this.label1 = new System.Windows.Forms.Label();
				this.label2 = new System.Windows.Forms.Label();
				this.btnBrowser = new System.Windows.Forms.Button();
				this.combDirectory = new System.Windows.Forms.ComboBox();
				this.checkBoxSubDirec = new System.Windows.Forms.CheckBox();
				this.checkBoxWordOnly = new System.Windows.Forms.CheckBox();
				this.checkBoxRE = new System.Windows.Forms.CheckBox();
				this.btnExec = new System.Windows.Forms.Button();
				this.btnCancel = new System.Windows.Forms.Button();
				this.checkBoxCareCase = new System.Windows.Forms.CheckBox();
				this.label3 = new System.Windows.Forms.Label();
				this.label4 = new System.Windows.Forms.Label();
				this.combFileType = new System.Windows.Forms.ComboBox();
				this.button1 = new System.Windows.Forms.Button();
				this.listView1 = new System.Windows.Forms.ListView();
				this.columnFile = new System.Windows.Forms.ColumnHeader();
				this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
				this.columnResult = new System.Windows.Forms.ColumnHeader();
				this.textFile = new Dalvalor.LorlaTra.LorlaTra();
				this.label5 = new System.Windows.Forms.Label();
				this.label6 = new System.Windows.Forms.Label();
				this.label7 = new System.Windows.Forms.Label();
				this.combEncoding = new System.Windows.Forms.ComboBox();
				this.panel1 = new System.Windows.Forms.Panel();
				this.splitter1 = new System.Windows.Forms.Splitter();
				this.panel2 = new System.Windows.Forms.Panel();
				this.label9 = new System.Windows.Forms.Label();
				this.label8 = new System.Windows.Forms.Label();
				this.splitter2 = new System.Windows.Forms.Splitter();
				this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
				this.panel1.SuspendLayout();
				this.panel2.SuspendLayout();
				this.SuspendLayout();
				// 
				// combFindword
				// 
				this.combFindword.Location = new System.Drawing.Point(120, 20);
				this.combFindword.Name = "combFindword";
				this.combFindword.Size = new System.Drawing.Size(209, 20);
				this.combFindword.TabIndex = 0;
				// 
				// label1
				// 
				this.label1.Location = new System.Drawing.Point(24, 24);
				this.label1.Name = "label1";
				this.label1.Size = new System.Drawing.Size(72, 16);
				this.label1.TabIndex = 1;
				this.label1.Text = "検索文字(&F)";
				// 
				// label2
				// 
				this.label2.Location = new System.Drawing.Point(24, 106);
				this.label2.Name = "label2";
				this.label2.Size = new System.Drawing.Size(56, 16);
				this.label2.TabIndex = 2;
				this.label2.Text = "場所(&P)";
				// 
				// btnBrowser
				// 
				this.btnBrowser.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.btnBrowser.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.btnBrowser.Location = new System.Drawing.Point(488, 100);
				this.btnBrowser.Name = "btnBrowser";
				this.btnBrowser.Size = new System.Drawing.Size(56, 24);
				this.btnBrowser.TabIndex = 4;
				this.btnBrowser.Text = "参照...";
				this.btnBrowser.Click += new System.EventHandler(this.btnBrowser_Click);
				// 
				// combDirectory
				// 
				this.combDirectory.Location = new System.Drawing.Point(120, 101);
				this.combDirectory.Name = "combDirectory";
				this.combDirectory.Size = new System.Drawing.Size(360, 20);
				this.combDirectory.TabIndex = 3;
				// 
				// checkBoxSubDirec
				// 
				this.checkBoxSubDirec.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.checkBoxSubDirec.Location = new System.Drawing.Point(389, 140);
				this.checkBoxSubDirec.Name = "checkBoxSubDirec";
				this.checkBoxSubDirec.Size = new System.Drawing.Size(139, 24);
				this.checkBoxSubDirec.TabIndex = 10;
				this.checkBoxSubDirec.Text = "サブフォルダも対象(&D)";
				// 
				// checkBoxWordOnly
				// 
				this.checkBoxWordOnly.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.checkBoxWordOnly.Location = new System.Drawing.Point(24, 144);
				this.checkBoxWordOnly.Name = "checkBoxWordOnly";
				this.checkBoxWordOnly.Size = new System.Drawing.Size(104, 16);
				this.checkBoxWordOnly.TabIndex = 7;
				this.checkBoxWordOnly.Text = "単語単位(&W)";
				// 
				// checkBoxRE
				// 
				this.checkBoxRE.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.checkBoxRE.Location = new System.Drawing.Point(128, 144);
				this.checkBoxRE.Name = "checkBoxRE";
				this.checkBoxRE.Size = new System.Drawing.Size(96, 16);
				this.checkBoxRE.TabIndex = 8;
				this.checkBoxRE.Text = "正規表現(&X)";
				// 
				// btnExec
				// 
				this.btnExec.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.btnExec.Location = new System.Drawing.Point(530, 20);
				this.btnExec.Name = "btnExec";
				this.btnExec.Size = new System.Drawing.Size(88, 24);
				this.btnExec.TabIndex = 5;
				this.btnExec.Text = "実行";
				this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
				// 
				// btnCancel
				// 
				this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.btnCancel.Location = new System.Drawing.Point(530, 52);
				this.btnCancel.Name = "btnCancel";
				this.btnCancel.Size = new System.Drawing.Size(88, 24);
				this.btnCancel.TabIndex = 6;
				this.btnCancel.Text = "キャンセル";
				this.btnCancel.Click += new System.EventHandler(this.btnCommandCancel_Click);
				// 
				// checkBoxCareCase
				// 
				this.checkBoxCareCase.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.checkBoxCareCase.Location = new System.Drawing.Point(229, 144);
				this.checkBoxCareCase.Name = "checkBoxCareCase";
				this.checkBoxCareCase.Size = new System.Drawing.Size(155, 16);
				this.checkBoxCareCase.TabIndex = 9;
				this.checkBoxCareCase.Text = "大文字、小文字区別(&S)";
				// 
				// label3
				// 
				this.label3.Location = new System.Drawing.Point(8, 187);
				this.label3.Name = "label3";
				this.label3.Size = new System.Drawing.Size(56, 16);
				this.label3.TabIndex = 13;
				this.label3.Text = "検索結果";
				// 
				// label4
				// 
				this.label4.Location = new System.Drawing.Point(24, 49);
				this.label4.Name = "label4";
				this.label4.Size = new System.Drawing.Size(88, 16);
				this.label4.TabIndex = 14;
				this.label4.Text = "ファイルタイプ(&T)";
				// 
				// combFileType
				// 
				this.combFileType.Location = new System.Drawing.Point(120, 44);
				this.combFileType.Name = "combFileType";
				this.combFileType.Size = new System.Drawing.Size(208, 20);
				this.combFileType.TabIndex = 1;
				// 
				// button1
				// 
				this.button1.Location = new System.Drawing.Point(8, 8);
				this.button1.Name = "button1";
				this.button1.Size = new System.Drawing.Size(24, 16);
				this.button1.TabIndex = 16;
				this.button1.Text = "button1";
				this.button1.Visible = false;
				this.button1.Click += new System.EventHandler(this.button1_Click);
				// 
				// listView1
				// 
				this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnFile,
																							 this.columnHeader1,
																							 this.columnResult});
				this.listView1.Dock = System.Windows.Forms.DockStyle.Top;
				this.listView1.FullRowSelect = true;
				this.listView1.GridLines = true;
				this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
				this.listView1.Location = new System.Drawing.Point(0, 0);
				this.listView1.MultiSelect = false;
				this.listView1.Name = "listView1";
				this.listView1.Size = new System.Drawing.Size(640, 152);
				this.listView1.TabIndex = 11;
				this.listView1.View = System.Windows.Forms.View.Details;
				this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
				this.listView1.Click += new System.EventHandler(this.listView1_Click);
				this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
				this.listView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyUp);
				// 
				// columnFile
				// 
				this.columnFile.Text = "ファイル名";
				this.columnFile.Width = 282;
				// 
				// columnHeader1
				// 
				this.columnHeader1.Text = "行";
				this.columnHeader1.Width = 66;
				// 
				// columnResult
				// 
				this.columnResult.Text = "結果";
				this.columnResult.Width = 435;
				// 
				// textFile
				// 
				this.textFile.AllowDrop = true;
				this.textFile.ASPHTMLColor = System.Drawing.Color.Tomato;
				this.textFile.ASPHTMLColor2 = System.Drawing.Color.Yellow;
				this.textFile.ASPKeyWordColor = System.Drawing.Color.SlateBlue;
				this.textFile.ASPKeyWordColor2 = System.Drawing.Color.SaddleBrown;
				this.textFile.ASPMultiLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.ASPScriptColor = System.Drawing.Color.Silver;
				this.textFile.Assemblys = null;
				this.textFile.AutoCalcLines = true;
				this.textFile.AutoIndent = false;
				this.textFile.BackColor = System.Drawing.SystemColors.Window;
				this.textFile.BaseLinePosition = 80;
				this.textFile.BatKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.BatKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.BatSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.textFile.CDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.CFuncKeyWordColor = System.Drawing.Color.Silver;
				this.textFile.CFuncKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.CKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.CKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.CMultiLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.CobolDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.CobolKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.CobolKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.CobolSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.CobolSingleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.CPPDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.CPPKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.CPPKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.CPPMSKeyWordColor = System.Drawing.Color.Silver;
				this.textFile.CPPMSKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.CPPMultiLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.CPPPreProKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.CPPPreProWordColor = System.Drawing.Color.Tomato;
				this.textFile.CPPSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.CPPSingleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.CPreProKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.CPreProWordColor = System.Drawing.Color.Tomato;
				this.textFile.CSharpDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.CSharpKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.CSharpKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.CSharpMultiLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.CSharpPreProWordColor = System.Drawing.Color.Brown;
				this.textFile.CSharpSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.CSharpSingleQuoteColor = System.Drawing.Color.Brown;
				this.textFile.CSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.CSingleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.DB2KeyWordColor = System.Drawing.Color.Navy;
				this.textFile.DB2KeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.DB2MultiCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.DB2SingleCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.DB2SingleQuoteColor = System.Drawing.Color.Brown;
				this.textFile.DelphiDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.DelphiKeyWordColor = System.Drawing.Color.Tomato;
				this.textFile.DelphiKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.DelphiMultiLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.DelphiSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.DelphiSingleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.Dock = System.Windows.Forms.DockStyle.Fill;
				this.textFile.EditorCaretShape = Dalvalor.LorlaTra.CaretShape.Vertical;
				this.textFile.EditorFont = new System.Drawing.Font("ＭＳ ゴシック", 10F);
				this.textFile.Encoding = Dalvalor.LorlaTra.EncodingKind.ShiftJIS;
				this.textFile.EofColor = System.Drawing.Color.Olive;
				this.textFile.EOFMark = false;
				this.textFile.FileName = "";
				this.textFile.FindWordList = null;
				this.textFile.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F);
				this.textFile.HalfPage = false;
				this.textFile.HighLight = Dalvalor.LorlaTra.HighlightStyle.FillBack;
				this.textFile.HighlightColor = System.Drawing.Color.Silver;
				this.textFile.HomeGoFirst = true;
				this.textFile.HTMLDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.HTMLKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.HTMLKeyWordColor2 = System.Drawing.Color.Maroon;
				this.textFile.HTMLKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.HTMLKeyWordStyle2 = System.Drawing.FontStyle.Regular;
				this.textFile.HTMLMultiLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.HTMLSingleQuoteColor = System.Drawing.Color.Brown;
				this.textFile.JavaDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.JavaKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.JavaKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.JavaMultiLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.JavaPreProWordColor = System.Drawing.Color.Brown;
				this.textFile.JavaScriptDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.JavaScriptKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.JavaScriptKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.JavaScriptMultiLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.JavaScriptOBJKeyWordColor = System.Drawing.Color.Silver;
				this.textFile.JavaScriptOBJKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.JavaScriptSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.JavaScriptSingleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.JavaSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.JavaSingleQuoteColor = System.Drawing.Color.Brown;
				this.textFile.JSPHTMLColor = System.Drawing.Color.Tomato;
				this.textFile.JSPHTMLColor2 = System.Drawing.Color.Yellow;
				this.textFile.JSPKeyWordColor = System.Drawing.Color.SlateBlue;
				this.textFile.JSPKeyWordColor2 = System.Drawing.Color.SaddleBrown;
				this.textFile.JSPMultiLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.JSPScriptColor = System.Drawing.Color.Silver;
				this.textFile.LeftbarColor = System.Drawing.Color.Linen;
				this.textFile.LeftBarStrColor = System.Drawing.SystemColors.Control;
				this.textFile.Lines = new string[] {
													   "LorlaTra"};
				this.textFile.Location = new System.Drawing.Point(0, 158);
				this.textFile.Name = "textFile";
				this.textFile.NewLine = Dalvalor.LorlaTra.NewLineKind.CRLF;
				this.textFile.NewLineColor = System.Drawing.Color.Olive;
				this.textFile.NewLineMark = false;
				this.textFile.OracleFuncKeyWordColor = System.Drawing.Color.DeepPink;
				this.textFile.OracleFuncWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.OracleKeyWord1Color = System.Drawing.Color.Navy;
				this.textFile.OracleKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.OracleMultiCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.OracleSingleCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.OracleSingleQuoteColor = System.Drawing.Color.Brown;
				this.textFile.PageUpDownLines = ((System.Byte)(4));
				this.textFile.PerlDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.PerlKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.PerlKeyWordColor2 = System.Drawing.Color.Silver;
				this.textFile.PerlKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.PerlKeyWordStyle2 = System.Drawing.FontStyle.Regular;
				this.textFile.PerlSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.PerlSingleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.PostgreFuncKeyWordColor = System.Drawing.Color.DeepPink;
				this.textFile.PostgreFuncWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.PostgreKeyWord1Color = System.Drawing.Color.Navy;
				this.textFile.PostgreKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.PostgreMultiCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.PostgreSingleCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.PostgreSingleQuoteColor = System.Drawing.Color.Brown;
				this.textFile.PythonDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.PythonKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.PythonKeyWordColor2 = System.Drawing.Color.Silver;
				this.textFile.PythonKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.PythonKeyWordStyle2 = System.Drawing.FontStyle.Regular;
				this.textFile.PythonSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.PythonSingleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.ReadOnly = true;
				this.textFile.ReloadFileWhenChanged = false;
				this.textFile.ReplaceWordList = null;
				this.textFile.RubyDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.RubyKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.RubyKeyWordColor2 = System.Drawing.Color.Silver;
				this.textFile.RubyKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.RubyKeyWordStyle2 = System.Drawing.FontStyle.Regular;
				this.textFile.RubySingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.RubySingleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.RulerColor = System.Drawing.SystemColors.Control;
				this.textFile.RulerStrColor1 = System.Drawing.SystemColors.WindowText;
				this.textFile.RulerStrColor2 = System.Drawing.SystemColors.WindowText;
				this.textFile.RulerStrColor3 = System.Drawing.SystemColors.WindowText;
				this.textFile.SelectionColor = System.Drawing.Color.YellowGreen;
				this.textFile.ShowBaseLine = false;
				this.textFile.ShowLeftbar = false;
				this.textFile.ShowRuler = false;
				this.textFile.ShowSyntaxString = false;
				this.textFile.ShowWordListTime = 500;
				this.textFile.Size = new System.Drawing.Size(640, 193);
				this.textFile.SizeNWSEMark = true;
				this.textFile.SoftTab = false;
				this.textFile.SpaceColor = System.Drawing.Color.Olive;
				this.textFile.SpaceMark = false;
				this.textFile.SQL = Dalvalor.LorlaTra.SqlIs.DB2;
				this.textFile.SQLServerFuncKeyWordColor = System.Drawing.Color.DeepPink;
				this.textFile.SQLServerFuncWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.SQLServerKeyWord1Color = System.Drawing.Color.Navy;
				this.textFile.SQLServerKeyWord2Color = System.Drawing.Color.MediumSlateBlue;
				this.textFile.SQLServerKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.SQLServerKeyWordStyle2 = System.Drawing.FontStyle.Regular;
				this.textFile.SQLServerMultiCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.SQLServerSingleCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.SQLServerSingleQuoteColor = System.Drawing.Color.Brown;
				this.textFile.Syntax = Dalvalor.LorlaTra.Syntaxtype.None;
				this.textFile.SyntaxStringColor = System.Drawing.Color.Olive;
				this.textFile.TabColor = System.Drawing.Color.Olive;
				this.textFile.TabIndex = 12;
				this.textFile.TabMark = false;
				this.textFile.TabSpace = 4;
				this.textFile.TabStop = false;
				this.textFile.VBDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.VBKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.VBKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.VBPreProWordColor = System.Drawing.Color.Brown;
				this.textFile.VBScriptDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.VBScriptKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.VBScriptKeyWordColor2 = System.Drawing.Color.Silver;
				this.textFile.VBScriptKeyWordStyle = System.Drawing.FontStyle.Regular;
				this.textFile.VBScriptKeyWordStyle2 = System.Drawing.FontStyle.Regular;
				this.textFile.VBScriptSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.VBSingleLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.WheelLines = ((System.Byte)(4));
				this.textFile.WordList = false;
				this.textFile.WordList2 = false;
				this.textFile.XMLDoubleQuoteColor = System.Drawing.Color.Blue;
				this.textFile.XMLKeyWordColor = System.Drawing.Color.Navy;
				this.textFile.XMLKeyWordColor2 = System.Drawing.Color.Maroon;
				this.textFile.XMLMultiLineCommentColor = System.Drawing.Color.SeaGreen;
				this.textFile.XMLSingleQuoteColor = System.Drawing.Color.Brown;
				this.textFile.ZenkakuColor = System.Drawing.Color.Olive;
				this.textFile.ZenkakuMark = false;
				this.textFile.BeforeFileDroped += new Dalvalor.LorlaTra.BeforeFileDropedEventHandler(this.textFile_BeforeFileDroped);
				// 
				// label5
				// 
				this.label5.Location = new System.Drawing.Point(337, 47);
				this.label5.Name = "label5";
				this.label5.Size = new System.Drawing.Size(72, 16);
				this.label5.TabIndex = 20;
				this.label5.Text = "区切り「；」";
				// 
				// label6
				// 
				this.label6.Location = new System.Drawing.Point(68, 187);
				this.label6.Name = "label6";
				this.label6.Size = new System.Drawing.Size(148, 16);
				this.label6.TabIndex = 21;
				// 
				// label7
				// 
				this.label7.Location = new System.Drawing.Point(24, 72);
				this.label7.Name = "label7";
				this.label7.Size = new System.Drawing.Size(80, 16);
				this.label7.TabIndex = 22;
				this.label7.Text = "文字コード(&C)";
				// 
				// combEncoding
				// 
				this.combEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.combEncoding.Items.AddRange(new object[] {
																  "ShiftJIS",
																  "EUC",
																  "UNICODE"});
				this.combEncoding.Location = new System.Drawing.Point(120, 67);
				this.combEncoding.Name = "combEncoding";
				this.combEncoding.Size = new System.Drawing.Size(112, 20);
				this.combEncoding.TabIndex = 2;
				// 
				// panel1
				// 
				this.panel1.Controls.Add(this.textFile);
				this.panel1.Controls.Add(this.splitter1);
				this.panel1.Controls.Add(this.listView1);
				this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
				this.panel1.Location = new System.Drawing.Point(0, 222);
				this.panel1.Name = "panel1";
				this.panel1.Size = new System.Drawing.Size(640, 351);
				this.panel1.TabIndex = 23;
				// 
				// splitter1
				// 
				this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
				this.splitter1.Location = new System.Drawing.Point(0, 152);
				this.splitter1.Name = "splitter1";
				this.splitter1.Size = new System.Drawing.Size(640, 6);
				this.splitter1.TabIndex = 20;
				this.splitter1.TabStop = false;
				// 
				// panel2
				// 
				this.panel2.Controls.Add(this.label9);
				this.panel2.Controls.Add(this.label8);
				this.panel2.Controls.Add(this.combEncoding);
				this.panel2.Controls.Add(this.checkBoxRE);
				this.panel2.Controls.Add(this.btnExec);
				this.panel2.Controls.Add(this.btnCancel);
				this.panel2.Controls.Add(this.checkBoxCareCase);
				this.panel2.Controls.Add(this.label3);
				this.panel2.Controls.Add(this.label4);
				this.panel2.Controls.Add(this.combFileType);
				this.panel2.Controls.Add(this.combFindword);
				this.panel2.Controls.Add(this.button1);
				this.panel2.Controls.Add(this.label1);
				this.panel2.Controls.Add(this.label2);
				this.panel2.Controls.Add(this.checkBoxSubDirec);
				this.panel2.Controls.Add(this.label5);
				this.panel2.Controls.Add(this.btnBrowser);
				this.panel2.Controls.Add(this.label6);
				this.panel2.Controls.Add(this.combDirectory);
				this.panel2.Controls.Add(this.label7);
				this.panel2.Controls.Add(this.checkBoxWordOnly);
				this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
				this.panel2.Location = new System.Drawing.Point(0, 0);
				this.panel2.Name = "panel2";
				this.panel2.Size = new System.Drawing.Size(640, 216);
				this.panel2.TabIndex = 24;
				// 
				// label9
				// 
				this.label9.Location = new System.Drawing.Point(232, 187);
				this.label9.Name = "label9";
				this.label9.Size = new System.Drawing.Size(232, 24);
				this.label9.TabIndex = 24;
				// 
				// label8
				// 
				this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F);
				this.label8.Location = new System.Drawing.Point(488, 184);
				this.label8.Name = "label8";
				this.label8.Size = new System.Drawing.Size(144, 24);
				this.label8.TabIndex = 23;
				this.label8.Text = "Ctrl + ダブルクリックで新しいエディタを起動する";
				// 
				// splitter2
				// 
				this.splitter2.Cursor = System.Windows.Forms.Cursors.Default;
				this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
				this.splitter2.Location = new System.Drawing.Point(0, 216);
				this.splitter2.MinExtra = 216;
				this.splitter2.MinSize = 216;
				this.splitter2.Name = "splitter2";
				this.splitter2.Size = new System.Drawing.Size(640, 6);
				this.splitter2.TabIndex = 25;
				this.splitter2.TabStop = false;
				this.splitter2.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.splitter2_QueryContinueDrag);
				this.splitter2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter2_MouseDown);
				// 
				// frmGrep
				// 
				this.AcceptButton = this.btnExec;
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
				this.CancelButton = this.btnCancel;
				this.ClientSize = new System.Drawing.Size(640, 573);
				this.ControlBox = false;
				this.Controls.Add(this.panel1);
				this.Controls.Add(this.splitter2);
				this.Controls.Add(this.panel2);
				this.Name = "frmGrep";
				this.ShowInTaskbar = false;
				this.Text = "ファイル内検索";
				this.Closing += new System.ComponentModel.CancelEventHandler(this.frmGrep_Closing);
				this.Load += new System.EventHandler(this.frmGrep_Load);
				this.Closed += new System.EventHandler(this.frmGrep_Closed);
				this.Activated += new System.EventHandler(this.frmGrep_Activated);
				this.panel1.ResumeLayout(false);
				this.panel2.ResumeLayout(false);
				this.ResumeLayout(false);

			}
			#endregion

			private void button1_Click(object sender, System.EventArgs e)
			{
			
			}

			/// <summary>
			/// Acts as both close and stop. Which one runs depends on btnExec.Enabled, which
			/// btnExec_Click turns off for the length of a search.
			/// </summary>
			private void btnCommandCancel_Click(object sender, System.EventArgs e)
			{
				// An enabled Execute button means no search is running, so Cancel closes the form
				// instead.
				if( btnExec.Enabled ) {
					// frmGrep_Closing refuses to close unless this flag is set.
					FromCancel = true;
					Close();
					Dispose();
				} else {
					// Stops the running search loops at their next flgGrepping check.
					flgGrepping = false;
					flgAll = false;
					// The notice row is added after the hits already in the list.
					listView1.Items.Add( "キャンセルされました" );
					btnExec.Enabled = true;
					btnBrowser.Enabled = true;
					// Gives back the resizable border that btnExec_Click fixed for the search.
					this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
					this.SizeGripStyle = SizeGripStyle.Show;
					// The reader is a field so a cancel can close the file that is open.
					if( sr != null ) {
						sr.Close();
					}

					// If the only row is the cancel notice, the count shown is zero.
					if( listView1.Items.Count == 1 ) {
						if( listView1.Items[0].Text == "キャンセルされました" ) {
							label6.Text = "0 個、見つかりました";
						}
					} else {
						label6.Text = listView1.Items.Count.ToString() + " 個、見つかりました";
					}

					label9.Text = "";
				}
			}

			/// <summary>
			/// Checks the inputs, stores them in the recent lists, builds the file-type filters and
			/// runs the whole search before returning. It returns after the search ends or is
			/// cancelled, because ETFind and ETTreeScan pump messages themselves.
			/// </summary>
			private void btnExec_Click(object sender, System.EventArgs e)
			{
				//
				// 入力文字チェック		combFindword
				//
				if( combFindword.Text == "" ) {
					MessageBox.Show( this, "検索文字を入力してください", "1Editor" );
					combFindword.Focus();
					return;
				}


				//
				// フォルダ指定チェック
				//
				try {
					// The DirectoryInfo constructor throws for malformed paths, so the catch shows
					// the same message as a missing folder.
					DirectoryInfo dInfo = new DirectoryInfo( combDirectory.Text );
					if( !dInfo.Exists ) {
						MessageBox.Show( this, "フォルダが存在しません", "1Editor" );
						combDirectory.Focus();
						return;
					}
				} catch( Exception ) {
					MessageBox.Show( this, "フォルダが存在しません", "1Editor" );
					combDirectory.Focus();
					return;
				}

				
				//
				// ファイルタイプチェック
				//
				if( combFileType.Text == "" ) {
					// An empty type field means all files, and "*.*" is written back so it is also
					// kept in the history.
					combFileType.Text = "*.*";
				}


				//
				// 正規表現のチェック
				//
				if( checkBoxRE.Checked ) {
					try {
						// The pattern is compiled once up front, so a bad pattern shows its error
						// before any file is read.
						Regex wkReg = new Regex( combFindword.Text );
					} catch( Exception ex ) {
						MessageBox.Show( this, ex.Message, "1Editor" );
						combFindword.Focus();
						return;
					}
				}


				//
				// 三ケ所のコンボボックス内の文字列が保存文字列と
				// 被る場合はコンボボックスに格納しない処理を入れる
				//
				if( !combFindword.Items.Contains( combFindword.Text ) ) {
					// Only text not yet in a list is added, so each history holds no duplicates;
					// new entries go to the end.
					combFindword.Items.Add( combFindword.Text );
				}
				if( !combFileType.Items.Contains( combFileType.Text ) ) {
					combFileType.Items.Add( combFileType.Text );
				}
				if( !combDirectory.Items.Contains( combDirectory.Text ) ) {
					combDirectory.Items.Add( combDirectory.Text );
				}


				//
				// ファイルタイプ検索用
				//
				typeList = combFileType.Text.Split( ';' );
				
				typesExt.Clear();
				typesFilename.Clear();
				flgAll = false;
				// All files are searched only when the whole field is exactly "*.*".
				if( typeList.Length == 1 && typeList[0] == "*.*" ) {
					flgAll = true;
				} else {
					for( int i = 0; i < typeList.Length; i++ ) {
						// Example: "*.cs;Makefile" gives typesExt {".cs"} and typesFilename
						// {"makefile"}. Entries are lowered because file names are lowered before
						// comparison.
						if( typeList[i].Length > 2 ) {
							if( typeList[i].Substring(0, 2) == "*." ) {
								// Substring(2) drops the "*.", and the dot is put back so the
								// entry matches FileInfo.Extension, which keeps its dot.
								typesExt.Add( "." + typeList[i].Substring(2, typeList[i].Length-2).Trim().ToLower() );
							} else {
								typesFilename.Add( typeList[i].Trim().ToLower() );
							}
						} else {
							// Entries of two characters or fewer, such as "*.", have nothing after
							// the prefix, so they are kept as file names.
							typesFilename.Add( typeList[i].Trim().ToLower() );
						}
					}
				}

				// The border is fixed while searching so the form cannot be resized during the
				// run.
				FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				SizeGripStyle = SizeGripStyle.Hide;
				listView1.Items.Clear();
				// The preview editor is read-only, so it is briefly made writable to clear it.
				textFile.ReadOnly = false;
				textFile.Clear(false);
				textFile.ReadOnly = true;
				label6.Text = "";
				// The search text is captured once, so editing the box mid-search does not change
				// what is searched.
				logStr = combFindword.Text;
				// Disabling Execute marks a running search; the cancel handler and
				// listView1_DoubleClick both test it.
				btnExec.Enabled = false;
				btnBrowser.Enabled = false;
				flgGrepping = true;
				listDirectory.Clear();
				
				// ETTreeScan searches only the subfolders, so the chosen folder itself is searched
				// first here.
				if( checkBoxSubDirec.Checked ) {
					ETFind( new DirectoryInfo( combDirectory.Text ), logStr );
					ETTreeScan( combDirectory.Text );
				} else {
					DirectoryInfo tempdInfo = new DirectoryInfo( combDirectory.Text );
					ETFind( tempdInfo, logStr );
				}

				// Puts the form back to idle after the search, whether it finished or stopped on
				// cancel.
				flgGrepping = false;
				btnExec.Enabled = true;
				btnBrowser.Enabled = true;
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
				this.SizeGripStyle = SizeGripStyle.Show;

				// Same count rule as in the cancel handler.
				if( listView1.Items.Count == 1 ) {
					if( listView1.Items[0].Text == "キャンセルされました" ) {
						label6.Text = "0 個、見つかりました";
					}
				} else {
					label6.Text = listView1.Items.Count.ToString() + " 個、見つかりました";
				}
				

				label9.Text = "";
		
			}


			//
			// フルパス配下のすべてのフォルダを再帰呼び出しし返す
			//
			private void ETTreeScan( string whichitem ) {

				// ETTreeScan recurses while pumping messages, so each level checks flgGrepping
				// before it does more work.
				Application.DoEvents();

				if( !flgGrepping ) return;

				// Walks the subfolders depth first: each one is searched by ETFind before its own
				// subfolders, so its hits come before theirs.
				DirectoryInfo tempInfo = new DirectoryInfo( whichitem );
				DirectoryInfo[] tempTreeInfoArray;
				try {
					// If the folder's subfolder list cannot be read, the folder is skipped
					// together with its whole subtree.
					tempTreeInfoArray = tempInfo.GetDirectories( );
				} catch( UnauthorizedAccessException ) {
					return;
				}

				foreach( DirectoryInfo tempTreeInfo in tempTreeInfoArray ) {
					Application.DoEvents();
					if( !flgGrepping ) break;
					// Denied access inside one subfolder skips that subfolder, and the loop goes
					// on with the next sibling.
					try {
						ETFind( tempTreeInfo, logStr );
						// Recursion happens only when the folder has subfolders of its own.
						if( ( new DirectoryInfo( tempTreeInfo.FullName) ).GetDirectories().Length != 0 ) {
							ETTreeScan( tempTreeInfo.FullName );
						}
					} catch( UnauthorizedAccessException ) {
					}
				}
			}
		


			//
			// ETGrep のメインルーチン
			//
			private void ETFind( DirectoryInfo tempInfo , string whichitem ) {

				string wkLine;
				int tmpIn;
				bool flgOK;

				// Holds the current regex match; in whole-word mode NextMatch moves it along the
				// line.
				Match wkMtc = null;

		
				// GetFiles lists only this folder's own files; subfolders come through ETTreeScan.
				// Here whichitem is the search text, not a path.
				foreach( FileInfo fdata in tempInfo.GetFiles() ) {

					// DoEvents lets the cancel button run during the search. Clearing flgGrepping
					// then stops this loop at its next check.
					Application.DoEvents();

					if( !flgGrepping ) return;

					// A file passes when all files are wanted, when its lowered extension is in
					// typesExt, or when its lowered name is in typesFilename. Example: with
					// typesExt {".cs"}, "Main.CS" gives ".cs" and passes.
					if( flgAll || typesExt.Contains( fdata.Extension.ToLower() ) || typesFilename.Contains( fdata.Name.ToLower() ) ) {

						// A file that cannot be opened or read is skipped without any message, and
						// the search goes on with the next file.
						try {
							// combEncoding is a drop-down list set to ShiftJIS on Load, so one of
							// these three readers is always created.
							if( combEncoding.Text == "ShiftJIS" ) {
								sr = new StreamReader( fdata.FullName, System.Text.Encoding.GetEncoding("Shift_JIS") );
							} else if( combEncoding.Text == "EUC" ) {
								sr = new StreamReader( fdata.FullName, System.Text.Encoding.GetEncoding("euc-jp") );
							} else if( combEncoding.Text == "UNICODE" ) {
								sr = new StreamReader( fdata.FullName, System.Text.Encoding.Unicode );
							}
					
						
							// Shows the file being read, and the text is cleared again when the
							// search ends.
							label9.Text = "検索中： " + fdata.Name;

							//
							// 正規表現による検索
							//
							if( checkBoxRE.Checked ) {
								// Line numbers start at 1. The preview later passes them to
								// JumpTo.
								tmpIn = 1;
								while( ( wkLine = sr.ReadLine() ) != null ) {
									Application.DoEvents();
									if( !flgGrepping ) break;
									Regex wkReg;
									if( checkBoxCareCase.Checked ) {
										// The pattern is rebuilt for every line, and the case
										// option decides whether IgnoreCase is set.
										wkReg = new Regex( whichitem );
									} else {
										wkReg = new Regex( whichitem, RegexOptions.IgnoreCase );
									}
									wkMtc = wkReg.Match( wkLine );
									// Match returns an empty Value when nothing matches, so only a
									// non-empty match counts as a hit.
									if( wkMtc.Value != "" ) {
										flgOK = false;
										if( checkBoxWordOnly.Checked ) {
											// When the match covers the whole line there are no
											// neighbours, so it always counts as a word.
											if( wkLine.Length == wkMtc.Value.Length ) {
												flgOK = true;
											} else {
												// A match at index 0 has no character before it, so
												// only the one after it is tested.
												while( wkMtc.Value != "" && !flgOK ) {
													if( wkMtc.Index == 0 && wkMtc.Index + wkMtc.Value.Length < wkLine.Length ) {
														// Whole-word test: the characters next to the hit
														// must all be separators. Example: in "a foo;" the
														// hit "foo" sits at index 2, with ' ' before it and
														// ';' after it, so it counts as a word.
														if( ETWordJudge( wkLine.Substring( wkMtc.Index + wkMtc.Value.Length, 1 ) ) ) {
															flgOK = true;
														}
													} else if( wkMtc.Index > 0 && wkMtc.Index + wkMtc.Value.Length == wkLine.Length ) {
														if( ETWordJudge( wkLine.Substring( wkMtc.Index-1, 1 ) ) ) {
															flgOK = true;
														}
													} else {
														if( ETWordJudge( wkLine.Substring( wkMtc.Index-1, 1 ) + wkLine.Substring( wkMtc.Index + wkMtc.Value.Length, 1 ) ) ) {
															flgOK = true;
														}
													}
													wkMtc = wkMtc.NextMatch();
												}
											
											}
										} else {
											flgOK = true;
										}
										// A line is listed at most once, however many hits it
										// holds.
										if( flgOK ) {
											item = new ListViewItem( fdata.FullName );
											item.SubItems.Add( tmpIn.ToString() );
											item.SubItems.Add( wkLine );
											listView1.Items.Add( item );
											//
											// 件数
											label6.Text = listView1.Items.Count.ToString() + " 個、見つかりました";
										}
									}
									// The counter rises for every line read, hit or not, so it
									// keeps step with the file's line numbers.
									tmpIn++;
								}
							} else if( checkBoxCareCase.Checked ) {

								// Case-sensitive plain search. It uses the positions from IndexOf
								// with the same whole-word test as the regex branch.
								tmpIn = 1;

								while( ( wkLine = sr.ReadLine() ) != null ) {

									Application.DoEvents();

									if( !flgGrepping ) break;

										// The text at the found index is compared again with
										// CompareTo, so a hit is kept only when that slice equals
										// the search text exactly.
										if( wkLine.IndexOf( whichitem ) != -1 && wkLine.Substring( wkLine.IndexOf( whichitem ), whichitem.Length ).CompareTo( whichitem ) == 0   ) {
											flgOK = false;
											if( checkBoxWordOnly.Checked ) {
												// A line of the same length that contains the search
												// text is the text itself, so it counts as a whole
												// word.
												if( wkLine.Length == whichitem.Length ) {
													flgOK = true;
												} else {
													int wkPos = wkLine.IndexOf( whichitem );
													while( wkPos != -1 && !flgOK ) {
														// Example: in "foo.bar" with "foo", wkPos is 0, so
														// only '.' after the hit is tested, and it is a
														// separator.
														if( wkPos == 0 && wkPos + whichitem.Length < wkLine.Length ) {
															if( ETWordJudge( wkLine.Substring( wkPos + whichitem.Length, 1 ) ) ) {
																flgOK = true;
															}
														} else if( wkPos > 0 && wkPos + whichitem.Length == wkLine.Length ) {
															if( ETWordJudge( wkLine.Substring( wkPos-1, 1 ) ) ) {
																flgOK = true;
															}
														} else {
															if( ETWordJudge( wkLine.Substring( wkPos-1, 1 ) + wkLine.Substring( wkPos + whichitem.Length, 1 ) ) ) {
																flgOK = true;
															}
														}
														// The next search starts one past the last hit, so
														// overlapping hits are tried too.
														wkPos = wkLine.IndexOf( whichitem, wkPos + 1 );
													}
											
												}
											} else {
												flgOK = true;
											}
											if( flgOK ) {
												item = new ListViewItem( fdata.FullName );
												item.SubItems.Add( tmpIn.ToString() );
												item.SubItems.Add( wkLine );
												listView1.Items.Add( item );
												//
												//件数
												label6.Text = listView1.Items.Count.ToString() + " 個、見つかりました";
											}
										}

									tmpIn++;

								}
							} else {

								// Case-insensitive plain search, used when neither the regex nor
								// the case option is checked.
								tmpIn = 1;

								while( ( wkLine = sr.ReadLine() ) != null ) {

									Application.DoEvents();

									if( !flgGrepping ) break;

										// Both sides are lowered, so this branch matches without
										// regard to case.
										if( wkLine.ToLower().IndexOf( whichitem.ToLower() ) != -1 ) {
											flgOK = false;
											if( checkBoxWordOnly.Checked ) {
												if( wkLine.Length == whichitem.Length ) {
													flgOK = true;
												} else {
													// Positions come from the lowered line and are
													// applied to the original line, so whole-word checks
													// assume lowering keeps the length.
													int wkPos = wkLine.ToLower().IndexOf( whichitem.ToLower() );
													while( wkPos != -1 && !flgOK ) {
														if( wkPos == 0 && wkPos + whichitem.Length < wkLine.Length ) {
															if( ETWordJudge( wkLine.Substring( wkPos + whichitem.Length, 1 ) ) ) {
																flgOK = true;
															}
														} else if( wkPos > 0 && wkPos + whichitem.Length == wkLine.Length ) {
															if( ETWordJudge( wkLine.Substring( wkPos - 1, 1 ) ) ) {
																flgOK = true;
															}
														} else {
															if( ETWordJudge( wkLine.Substring( wkPos-1, 1 ) + wkLine.Substring( wkPos + whichitem.Length, 1 ) ) ) {
																flgOK = true;
															}
														}
														// The lowered line is searched again from one past
														// the last hit, as in the case-sensitive branch.
														wkPos = wkLine.ToLower().IndexOf( whichitem.ToLower(), wkPos + 1 );
													}
											
												}
											} else {
												flgOK = true;
											}
											if( flgOK ) {
												item = new ListViewItem( fdata.FullName );
												item.SubItems.Add( tmpIn.ToString() );
												item.SubItems.Add( wkLine );
												listView1.Items.Add( item );
												//
												//件数
												label6.Text = listView1.Items.Count.ToString() + " 個、見つかりました";
											}
										}
									tmpIn++;
								}
							}
							// Closes the file once its lines are read or the loop stops on cancel.
							sr.Close();
						} catch( Exception ) {
						}
					}
				}
			}
		
			//
			// 単語判定
			//
			private bool ETWordJudge( string whichitem ) {
				// Separator set used by the whole-word test. It includes tab and the full-width
				// space, so Japanese text split by a full-width space still counts as separate
				// words.
				string wkText = @" @`,./?" + "\t" + ";+\\:*{[]}()<>-=|^~!#$%&\"'　";
				// An empty argument skips every loop and returns true.
				bool[] wkWordCheck = new bool[whichitem.Length];
				// Stays true unless some character falls outside the separator set.
				bool JudgeFlg = true;

				//
				// 初期化
				//
				for( int i = 0; i < whichitem.Length; i++ ) {
					// New bool arrays already start false; this loop only makes the start state
					// explicit.
					wkWordCheck[i] = false;
				}
				// 記号のみで構成されている場合のみ単語とみなす
				for( int i = 0; i < whichitem.Length; i++ ) {
					for( int j = 0; j < wkText.Length; j++ ) {
						// Position i is marked a separator as soon as any character of the set
						// equals it.
						if( whichitem[i] == wkText[j] ) {
							wkWordCheck[i] = true;
							break;
						}
					}
				}
				//
				// 一つでも記号以外が存在する場合は単語とみなさない
				//
				for( int i = 0; i < whichitem.Length; i++ ) {
					// One character outside the separator set is enough to reject the whole
					// string.
					if( !wkWordCheck[i] ) {
						JudgeFlg = false;
						break;
					}
				}
				// Example: " ;" returns true, while " a" returns false because 'a' is not in the
				// set.
				if( !JudgeFlg ) {
					return false;
				}
				return true;
			}

			private void btnBrowser_Click(object sender, System.EventArgs e)
			{

				// The search folder must already exist, so the dialog offers no new-folder button.
				folderBrowserDialog1.ShowNewFolderButton = false;
				//フォルダを選択させるダイアログのタイトルを設定します。（初期値：「参照」）
				folderBrowserDialog1.Description = "検索するフォルダを選択してください";
				

				//ダイアログを表示し、戻り値が[OK]の場合は、選択したフォルダを表示する
				DialogResult dr = folderBrowserDialog1.ShowDialog();
				// The folder box changes only when the dialog returns OK; otherwise the typed path
				// stays.
				if( dr == DialogResult.OK ) {
					combDirectory.Text = folderBrowserDialog1.SelectedPath;
				}



			}



			/// <summary>
			/// Opens the selected hit. With flgOutput set it starts a new process of this program;
			/// otherwise it shows the hit in the preview at its line.
			/// </summary>
			private void listView1_DoubleClick(object sender, System.EventArgs e)
			{
				// Results cannot be opened while a search is running.
				if( !btnExec.Enabled ) {
					return;
				}

				if( listView1.SelectedIndices.Count == 0 ) {
					return;
				}
			
				// The cancel notice row has no file or line, so it is ignored.
				if( listView1.Items[listView1.SelectedIndices[0]].Text == "キャンセルされました" ) {
					return;
				}
				
				// flgOutput is true only while Ctrl is held in the list. Then a new editor process
				// is started with the quoted path and the line number as arguments.
				if( flgOutput ) {

					System.Diagnostics.Process p = new System.Diagnostics.Process();
					// ファイルを開くコマンドラインの作成
					p.StartInfo.Arguments  = "\"" + listView1.Items[listView1.SelectedIndices[0]].Text + "\" " + listView1.Items[listView1.SelectedIndices[0]].SubItems[1].Text;
					p.StartInfo.CreateNoWindow = false;
					p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
					// Application.ExecutablePath is this program's own executable, so the hit
					// opens in a new instance of it.
					p.StartInfo.FileName = Application.ExecutablePath;
					//ファイルを開く
					p.Start();

					return;
				}
			

				// The file is reloaded only when another file is picked. Otherwise the preview
				// just jumps to the line.
				if( textFile.FileName != listView1.Items[listView1.SelectedIndices[0]].Text ) {
					Cursor = Cursors.WaitCursor;
					textFile.ReadOnly = false;
					// The preview is made writable and emptied before the picked file is loaded
					// into it.
					textFile.NewFile( false );
					textFile.FileName = listView1.Items[listView1.SelectedIndices[0]].Text ;
					textFile.OpenFile( false, "" );
					// The line column holds the 1-based number written during the search.
					textFile.JumpTo( Int32.Parse( listView1.Items[listView1.SelectedIndices[0]].SubItems[1].Text ), 0 );
					textFile.ReadOnly = true;
					// The wait cursor covers only the file load; a jump within the same file is
					// quick and needs none.
					Cursor = Cursors.Default;
				} else {
					textFile.JumpTo( Int32.Parse(listView1.Items[listView1.SelectedIndices[0]].SubItems[1].Text), 0 );
				}
			}

			private void listView1_Click(object sender, System.EventArgs e)
			{
			
			}
		
			private void frmGrep_Closing(object sender, System.ComponentModel.CancelEventArgs e)
			{
				// The form closes only through the cancel button, and the control box is hidden.
				e.Cancel = !FromCancel;
			} 

		/// <summary>
		/// True between a Ctrl key-down and the next key-up in listView1; listView1_DoubleClick
		/// reads it.
		/// </summary>
		bool flgOutput;


		/// <summary>
		/// Fills the three history boxes from files in the save\grep folder next to the executable,
		/// then selects the default encoding and empties the preview.
		/// </summary>
		private void frmGrep_Load(object sender, System.EventArgs e)
		{
			System.Collections.ArrayList wkArray;

			// ReadFile hands the saved lines back through wkArray, which is counted and trimmed
			// before use.
			frmFirstEditor.ReadFile( System.IO.Path.GetDirectoryName( Application.ExecutablePath ) + "\\save\\grep\\words", out wkArray );
			// At most 20 recent entries per list are loaded.
			if( wkArray.Count > 0 ) {
				if( wkArray.Count > 20 ) {
					// Example: 25 saved words give RemoveRange(20, 5), which leaves the first 20.
					wkArray.RemoveRange( 20, wkArray.Count  - 20 );
				}
				combFindword.Items.AddRange( wkArray.ToArray( ) );
			}
			
			frmFirstEditor.ReadFile( System.IO.Path.GetDirectoryName( Application.ExecutablePath ) + "\\save\\grep\\types", out wkArray );
			if( wkArray.Count > 0 ) {
				if( wkArray.Count > 20 ) {
					wkArray.RemoveRange( 20, wkArray.Count  - 20 );
				}
				combFileType.Items.AddRange( wkArray.ToArray( ) );
			}

			frmFirstEditor.ReadFile( System.IO.Path.GetDirectoryName( Application.ExecutablePath ) + "\\save\\grep\\dirs", out wkArray );
			if( wkArray.Count > 0 ) {
				if( wkArray.Count > 20 ) {
					wkArray.RemoveRange( 20, wkArray.Count  - 20 );
				}
				combDirectory.Items.AddRange( wkArray.ToArray( ) );
			}

			// ShiftJIS is selected by default.
			combEncoding.SelectedIndex = 0;
			textFile.ReadOnly = false;
			// The designer gives the preview a placeholder line, so it is cleared the same way as
			// before a search.
			textFile.Clear( false );
			textFile.ReadOnly = true;

			// Removes the editor's context menu from the preview.
			textFile.ContextMenu = null;
		}

		private void splitter2_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
		
		}

		private void splitter2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// MinExtra is reset to the current lower panel height when dragging starts.
			splitter2.MinExtra = panel1.Height;
		}

		/// <summary>
		/// The caret goes to the search box every time the form is activated.
		/// </summary>
		private void frmGrep_Activated(object sender, System.EventArgs e)
		{
			combFindword.Focus();
		}

		private void listView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl sets the new-window mode until the key is released in KeyUp.
			if( e.Control ) {
				flgOutput = true;
			}
			if( e.KeyCode == System.Windows.Forms.Keys.Return ) {
				// Enter acts like a double-click, and Ctrl+Enter opens a new window.
				listView1_DoubleClick( null, null );	
			}
		}

		/// <summary>
		/// Any key release clears the mode, not only the release of Ctrl.
		/// </summary>
		private void listView1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			flgOutput = false;
		}

		private void textFile_BeforeFileDroped(object sender, Dalvalor.LorlaTra.BeforeFileDropedEventArgs e)
		{
			// Files dropped on the preview are refused.
			e.Allow = false;
		}

		/// <summary>
		/// Writes the three histories back to the same files Load reads, in list order.
		/// </summary>
		private void frmGrep_Closed(object sender, System.EventArgs e)
		{
			System.Collections.ArrayList wkArray = new ArrayList();
			wkArray.AddRange( combFindword.Items );
			// Only the first 20 entries of each list are saved.
			if( wkArray.Count > 20 ) {
				wkArray.RemoveRange( 20, wkArray.Count-20 );
			}
			frmFirstEditor.WtiteFile( System.IO.Path.GetDirectoryName( Application.ExecutablePath ) + "\\save\\grep\\words", wkArray );
			
			// The same list object is cleared and reused for each of the three histories.
			wkArray.Clear();
			wkArray.AddRange( combFileType.Items );
			if( wkArray.Count > 20 ) {
				wkArray.RemoveRange( 20, wkArray.Count-20 );
			}
			frmFirstEditor.WtiteFile( System.IO.Path.GetDirectoryName( Application.ExecutablePath ) + "\\save\\grep\\types", wkArray );
			
			wkArray.Clear();
			wkArray.AddRange( combDirectory.Items );
			if( wkArray.Count > 20 ) {
				wkArray.RemoveRange( 20, wkArray.Count-20 );
			}
			frmFirstEditor.WtiteFile( System.IO.Path.GetDirectoryName( Application.ExecutablePath ) + "\\save\\grep\\dirs", wkArray );

			// The form is disposed once the recent lists are saved.
			Dispose();
		}
	}
}
