using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Text;
using System.Media;
using System.Collections.Generic;

namespace Dalvalor {
	public partial class frmOption : System.Windows.Forms.Form {

		/// <summary>
		/// Decimal arrays with last word 65536 have scale 1, so {1,0,0,65536} is 0.1.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOption));
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlCodeAssist = new System.Windows.Forms.Panel();
			this.label35 = new System.Windows.Forms.Label();
			this.txtAutoSS1 = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBoxMemberAutoComplete = new System.Windows.Forms.CheckBox();
			this.checkBoxKeywordComplete = new System.Windows.Forms.CheckBox();
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.pnlGeneralFontAndColor = new System.Windows.Forms.Panel();
			this.label32 = new System.Windows.Forms.Label();
			this.btnBackColor = new System.Windows.Forms.Button();
			this.btnRulerBack = new System.Windows.Forms.Button();
			this.btnRulerFore = new System.Windows.Forms.Button();
			this.btnColor = new System.Windows.Forms.Button();
			this.btnLeftbarBack = new System.Windows.Forms.Button();
			this.btnLeftbarFore = new System.Windows.Forms.Button();
			this.label27 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.btnSelectionColor = new System.Windows.Forms.Button();
			this.lblSelectionColor = new System.Windows.Forms.Label();
			this.combFont = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.combFontSize = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.lblTextColor = new System.Windows.Forms.Label();
			this.lblBackColor = new System.Windows.Forms.Label();
			this.lblLeftBarBack = new System.Windows.Forms.Label();
			this.lblLeftBarFore = new System.Windows.Forms.Label();
			this.lblRulerFore = new System.Windows.Forms.Label();
			this.lblRulerBack = new System.Windows.Forms.Label();
			this.lblModeStrColor = new System.Windows.Forms.Label();
			this.btnModeStrColor = new System.Windows.Forms.Button();
			this.btnLineHighlightColor = new System.Windows.Forms.Button();
			this.lblLineHighlightColor = new System.Windows.Forms.Label();
			this.btnNewLineColor = new System.Windows.Forms.Button();
			this.lblNewLineColor = new System.Windows.Forms.Label();
			this.btnTabColor = new System.Windows.Forms.Button();
			this.lblTabColor = new System.Windows.Forms.Label();
			this.btnEofColor = new System.Windows.Forms.Button();
			this.lblEofColor = new System.Windows.Forms.Label();
			this.btnZenkakuColor = new System.Windows.Forms.Button();
			this.lblZenkakuColor = new System.Windows.Forms.Label();
			this.btnSpaceColor = new System.Windows.Forms.Button();
			this.lblSpaceColor = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.lblBracketInColor = new System.Windows.Forms.Label();
			this.lblBracketOutColor = new System.Windows.Forms.Label();
			this.btnBracketInColor = new System.Windows.Forms.Button();
			this.btnBracketOutColor = new System.Windows.Forms.Button();
			this.txtWheelLine = new System.Windows.Forms.NumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label36 = new System.Windows.Forms.Label();
			this.txtPageUpDownLine = new System.Windows.Forms.NumericUpDown();
			this.radioFullPage = new System.Windows.Forms.RadioButton();
			this.radioHalfPage = new System.Windows.Forms.RadioButton();
			this.radioPageCustom = new System.Windows.Forms.RadioButton();
			this.label16 = new System.Windows.Forms.Label();
			this.comboBoxSQLIS = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.checkBoxBRIEF = new System.Windows.Forms.CheckBox();
			this.checkBoxSoftTab = new System.Windows.Forms.CheckBox();
			this.textTab = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.textResentFiles = new System.Windows.Forms.NumericUpDown();
			this.checkBoxNewLine = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.checkBoxTab = new System.Windows.Forms.CheckBox();
			this.checkBoxEof = new System.Windows.Forms.CheckBox();
			this.checkBoxShowMode = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoIndent = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.checkBoxPositionSize = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.checkBoxToolbar = new System.Windows.Forms.CheckBox();
			this.checkBoxStatusbar = new System.Windows.Forms.CheckBox();
			this.checkBoxRuler = new System.Windows.Forms.CheckBox();
			this.checkBoxLeftbar = new System.Windows.Forms.CheckBox();
			this.combEncode = new System.Windows.Forms.ComboBox();
			this.combNewLine = new System.Windows.Forms.ComboBox();
			this.combLineStyle = new System.Windows.Forms.ComboBox();
			this.checkBoxZenkaku = new System.Windows.Forms.CheckBox();
			this.checkBoxHankaku = new System.Windows.Forms.CheckBox();
			this.checkBoxHOMEKEYFIRST = new System.Windows.Forms.CheckBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.btnSaveCurrent = new System.Windows.Forms.Button();
			this.pnlKeyboard = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.pnlGeneralRegist = new System.Windows.Forms.Panel();
			this.label40 = new System.Windows.Forms.Label();
			this.btnStartMenu = new System.Windows.Forms.Button();
			this.lstExtenson = new System.Windows.Forms.CheckedListBox();
			this.label39 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBoxNewGroup = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtExtenson = new System.Windows.Forms.TextBox();
			this.btnSendTo = new System.Windows.Forms.Button();
			this.btnRegToContextMenu = new System.Windows.Forms.Button();
			this.btnAssoc = new System.Windows.Forms.Button();
			this.btnDesktop = new System.Windows.Forms.Button();
			this.btnQuickLaunch = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.pnlLanguage = new System.Windows.Forms.Panel();
			this.label14 = new System.Windows.Forms.Label();
			this.pnlForAllLang = new System.Windows.Forms.Panel();
			this.label42 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.btnColorForAllLang22 = new System.Windows.Forms.Button();
			this.listSyurui = new System.Windows.Forms.ListBox();
			this.pictureBold = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lorlaTra1 = new LorlaTra.LorlaTra();
			this.label25 = new System.Windows.Forms.Label();
			this.pictureItalic = new System.Windows.Forms.PictureBox();
			this.pictureUnderLine = new System.Windows.Forms.PictureBox();
			this.pnlMacro = new System.Windows.Forms.Panel();
			this.combMacroLang = new System.Windows.Forms.ComboBox();
			this.label24 = new System.Windows.Forms.Label();
			this.checkBoxMacWarn = new System.Windows.Forms.CheckBox();
			this.listParam = new System.Windows.Forms.ListBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBoxMEditorLeftbar = new System.Windows.Forms.CheckBox();
			this.checkBoxMEditorAutoIndent = new System.Windows.Forms.CheckBox();
			this.checkBoxMEditorSoftTab = new System.Windows.Forms.CheckBox();
			this.checkBoxMEditorHighLight = new System.Windows.Forms.CheckBox();
			this.txtASMB = new System.Windows.Forms.TextBox();
			this.txtMacroBinPath = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.btnSansyo = new System.Windows.Forms.Button();
			this.btnAddMacroLib = new System.Windows.Forms.Button();
			this.listMacroUsrASMB = new System.Windows.Forms.ListBox();
			this.btnDelete = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.txtParam = new System.Windows.Forms.TextBox();
			this.btnAddParam = new System.Windows.Forms.Button();
			this.btnDeleteParam = new System.Windows.Forms.Button();
			this.pnlPrint = new System.Windows.Forms.Panel();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.pnlAutoSave = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label23 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.checkBoxAutoMKDir = new System.Windows.Forms.CheckBox();
			this.txtAutoSaveDir = new System.Windows.Forms.TextBox();
			this.radioSaveSameDIR = new System.Windows.Forms.RadioButton();
			this.radioAutoSaveCustom = new System.Windows.Forms.RadioButton();
			this.ARGBInterval = new System.Windows.Forms.NumericUpDown();
			this.cbAutoSave = new System.Windows.Forms.CheckBox();
			this.pnlGeneralShow = new System.Windows.Forms.Panel();
			this.pnlGeneralOthers = new System.Windows.Forms.Panel();
			this.checkBoxShortFileName = new System.Windows.Forms.CheckBox();
			this.pnlLanguageCustom = new System.Windows.Forms.Panel();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.pnlLanguageCustom2 = new System.Windows.Forms.Panel();
			this.pnlToolbarAndContextmenu = new System.Windows.Forms.Panel();
			this.btnSaveToolbar = new System.Windows.Forms.Button();
			this.label37 = new System.Windows.Forms.Label();
			this.btnAddToolButton = new System.Windows.Forms.Button();
			this.listToolbar = new System.Windows.Forms.ListBox();
			this.listToolbar2 = new System.Windows.Forms.ListBox();
			this.btnDeleteToolBarButton = new System.Windows.Forms.Button();
			this.btnAddDeleteSeperetor = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.label38 = new System.Windows.Forms.Label();
			this.panelTray = new System.Windows.Forms.Panel();
			this.buttonDisableTray = new System.Windows.Forms.Button();
			this.buttonEnableTray = new System.Windows.Forms.Button();
			this.pnlCodeAssist.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAutoSS1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.pnlGeneralFontAndColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtWheelLine)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPageUpDownLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textTab)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textResentFiles)).BeginInit();
			this.pnlKeyboard.SuspendLayout();
			this.pnlGeneralRegist.SuspendLayout();
			this.pnlLanguage.SuspendLayout();
			this.pnlForAllLang.SuspendLayout();
			this.panel2.SuspendLayout();
			this.pnlMacro.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.pnlPrint.SuspendLayout();
			this.pnlAutoSave.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ARGBInterval)).BeginInit();
			this.pnlGeneralShow.SuspendLayout();
			this.pnlGeneralOthers.SuspendLayout();
			this.pnlLanguageCustom.SuspendLayout();
			this.pnlToolbarAndContextmenu.SuspendLayout();
			this.panelTray.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.HideSelection = false;
			this.treeView1.ImageIndex = -1;
			this.treeView1.Location = new System.Drawing.Point(24, 16);
			this.treeView1.Name = "treeView1";
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("全般", new System.Windows.Forms.TreeNode[] {
				new System.Windows.Forms.TreeNode("フォント＆色"),
				new System.Windows.Forms.TreeNode("表示"),
				new System.Windows.Forms.TreeNode("コードアシスタント"),
				new System.Windows.Forms.TreeNode("ファイル自動保存"),
				new System.Windows.Forms.TreeNode("登録"),
				new System.Windows.Forms.TreeNode("ツールバー"),
				new System.Windows.Forms.TreeNode("その他")});
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("言語別", new System.Windows.Forms.TreeNode[] {
				new System.Windows.Forms.TreeNode("Java || J#"),
				new System.Windows.Forms.TreeNode("Transact-SQL"),
				new System.Windows.Forms.TreeNode("PL/SQL"),
				new System.Windows.Forms.TreeNode("C#"),
				new System.Windows.Forms.TreeNode("C++"),
				new System.Windows.Forms.TreeNode("C"),
				new System.Windows.Forms.TreeNode("Delphi"),
				new System.Windows.Forms.TreeNode("Visual Basic"),
				new System.Windows.Forms.TreeNode("COBOL"),
				new System.Windows.Forms.TreeNode("JavaScript"),
				new System.Windows.Forms.TreeNode("Perl"),
				new System.Windows.Forms.TreeNode("Ruby"),
				new System.Windows.Forms.TreeNode("Python"),
				new System.Windows.Forms.TreeNode("HTML"),
				new System.Windows.Forms.TreeNode("XML"),
				new System.Windows.Forms.TreeNode("VBScript"),
				new System.Windows.Forms.TreeNode("Bat"),
				new System.Windows.Forms.TreeNode("JavaServerPages"),
				new System.Windows.Forms.TreeNode("DB2"),
				new System.Windows.Forms.TreeNode("PostgreSQL"),
				new System.Windows.Forms.TreeNode("カスタム")});
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("キーボード");
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("印刷");
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("マクロ");
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("常駐");
			this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
				treeNode1,
				treeNode3,
				treeNode2,
				treeNode4,
				treeNode5,
				treeNode6});
			this.treeView1.SelectedImageIndex = -1;
			this.treeView1.ShowLines = false;
			this.treeView1.Size = new System.Drawing.Size(160, 400);
			this.treeView1.TabIndex = 0;
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(529, 432);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(104, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(649, 432);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Silver;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(208, 414);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(544, 4);
			this.label1.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.Location = new System.Drawing.Point(208, 17);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(528, 23);
			this.panel1.TabIndex = 4;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// pnlCodeAssist
			// 
			this.pnlCodeAssist.Controls.Add(this.label35);
			this.pnlCodeAssist.Controls.Add(this.txtAutoSS1);
			this.pnlCodeAssist.Controls.Add(this.label4);
			this.pnlCodeAssist.Controls.Add(this.button1);
			this.pnlCodeAssist.Controls.Add(this.textBox1);
			this.pnlCodeAssist.Controls.Add(this.label2);
			this.pnlCodeAssist.Controls.Add(this.checkBoxMemberAutoComplete);
			this.pnlCodeAssist.Controls.Add(this.checkBoxKeywordComplete);
			this.pnlCodeAssist.Controls.Add(this.checkedListBox1);
			this.pnlCodeAssist.Controls.Add(this.label3);
			this.pnlCodeAssist.Controls.Add(this.numericUpDown1);
			this.pnlCodeAssist.Location = new System.Drawing.Point(712, 336);
			this.pnlCodeAssist.Name = "pnlCodeAssist";
			this.pnlCodeAssist.Size = new System.Drawing.Size(40, 48);
			this.pnlCodeAssist.TabIndex = 5;
			this.pnlCodeAssist.Visible = false;
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(49, 53);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(104, 16);
			this.label35.TabIndex = 11;
			this.label35.Text = "候補表示延遅時間";
			// 
			// txtAutoSS1
			// 
			this.txtAutoSS1.DecimalPlaces = 1;
			this.txtAutoSS1.Increment = new decimal(new int[] {
																  1,
																  0,
																  0,
																  65536});
			this.txtAutoSS1.Location = new System.Drawing.Point(152, 50);
			this.txtAutoSS1.Maximum = new decimal(new int[] {
																3,
																0,
																0,
																0});
			this.txtAutoSS1.Minimum = new decimal(new int[] {
																1,
																0,
																0,
																65536});
			this.txtAutoSS1.Name = "txtASS1";
			this.txtAutoSS1.Size = new System.Drawing.Size(40, 19);
			this.txtAutoSS1.TabIndex = 1;
			this.txtAutoSS1.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  65536});
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(264, 78);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "秒";
			this.label4.Visible = false;
			// 
			// button1
			// 
			this.button1.Enabled = false;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(288, 216);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(176, 24);
			this.button1.TabIndex = 5;
			this.button1.Text = "ユーザーアセンブリの追加(&A)...";
			this.button1.Visible = false;
			// 
			// textBox1
			// 
			this.textBox1.Enabled = false;
			this.textBox1.Location = new System.Drawing.Point(24, 288);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(464, 19);
			this.textBox1.TabIndex = 4;
			this.textBox1.Text = "C:\\WINDOWS\\Microsoft.NET";
			this.textBox1.Visible = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 264);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(352, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = ".NETホーム";
			this.label2.Visible = false;
			// 
			// checkBoxMemberAutoComplete
			// 
			this.checkBoxMemberAutoComplete.Enabled = false;
			this.checkBoxMemberAutoComplete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxMemberAutoComplete.Location = new System.Drawing.Point(25, 72);
			this.checkBoxMemberAutoComplete.Name = "checkBoxMemberAutoComplete";
			this.checkBoxMemberAutoComplete.Size = new System.Drawing.Size(199, 20);
			this.checkBoxMemberAutoComplete.TabIndex = 2;
			this.checkBoxMemberAutoComplete.Text = "オブジェクトメンバーを一覧表示する";
			this.checkBoxMemberAutoComplete.Visible = false;
			this.checkBoxMemberAutoComplete.CheckedChanged += new System.EventHandler(this.checkBoxMemberAutoComplete_CheckedChanged);
			// 
			// checkBoxKeywordComplete
			// 
			this.checkBoxKeywordComplete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxKeywordComplete.Location = new System.Drawing.Point(25, 21);
			this.checkBoxKeywordComplete.Name = "checkBoxKeywordComplete";
			this.checkBoxKeywordComplete.Size = new System.Drawing.Size(191, 24);
			this.checkBoxKeywordComplete.TabIndex = 0;
			this.checkBoxKeywordComplete.Text = "キーワードの自動補完を使用する";
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.Enabled = false;
			this.checkedListBox1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.checkedListBox1.HorizontalScrollbar = true;
			this.checkedListBox1.Location = new System.Drawing.Point(25, 104);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(232, 139);
			this.checkedListBox1.TabIndex = 0;
			this.checkedListBox1.Visible = false;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(192, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 16);
			this.label3.TabIndex = 9;
			this.label3.Text = "秒";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.DecimalPlaces = 1;
			this.numericUpDown1.Enabled = false;
			this.numericUpDown1.Increment = new decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  65536});
			this.numericUpDown1.Location = new System.Drawing.Point(224, 74);
			this.numericUpDown1.Maximum = new decimal(new int[] {
																	3,
																	0,
																	0,
																	0});
			this.numericUpDown1.Minimum = new decimal(new int[] {
																	1,
																	0,
																	0,
																	65536});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(40, 19);
			this.numericUpDown1.TabIndex = 10;
			this.numericUpDown1.Value = new decimal(new int[] {
																  1,
																  0,
																  0,
																  65536});
			this.numericUpDown1.Visible = false;
			// 
			// pnlGeneralFontAndColor
			// 
			this.pnlGeneralFontAndColor.Controls.Add(this.label32);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnBackColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnRulerBack);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnRulerFore);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnLeftbarBack);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnLeftbarFore);
			this.pnlGeneralFontAndColor.Controls.Add(this.label27);
			this.pnlGeneralFontAndColor.Controls.Add(this.label29);
			this.pnlGeneralFontAndColor.Controls.Add(this.label28);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnSelectionColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblSelectionColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.combFont);
			this.pnlGeneralFontAndColor.Controls.Add(this.label6);
			this.pnlGeneralFontAndColor.Controls.Add(this.combFontSize);
			this.pnlGeneralFontAndColor.Controls.Add(this.label5);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblTextColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblBackColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblLeftBarBack);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblLeftBarFore);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblRulerFore);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblRulerBack);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblModeStrColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnModeStrColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnLineHighlightColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblLineHighlightColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnNewLineColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblNewLineColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnTabColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblTabColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnEofColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblEofColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnZenkakuColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblZenkakuColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnSpaceColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblSpaceColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.label30);
			this.pnlGeneralFontAndColor.Controls.Add(this.label31);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblBracketInColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.lblBracketOutColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnBracketInColor);
			this.pnlGeneralFontAndColor.Controls.Add(this.btnBracketOutColor);
			this.pnlGeneralFontAndColor.Location = new System.Drawing.Point(648, 328);
			this.pnlGeneralFontAndColor.Name = "pnlGeneralFontAndColor";
			this.pnlGeneralFontAndColor.Size = new System.Drawing.Size(48, 40);
			this.pnlGeneralFontAndColor.TabIndex = 6;
			this.pnlGeneralFontAndColor.Visible = false;
			// 
			// label32
			// 
			this.label32.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label32.Location = new System.Drawing.Point(8, 328);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(512, 4);
			this.label32.TabIndex = 27;
			// 
			// btnBackColor
			// 
			this.btnBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBackColor.Location = new System.Drawing.Point(192, 103);
			this.btnBackColor.Name = "btnBackColor";
			this.btnBackColor.Size = new System.Drawing.Size(42, 22);
			this.btnBackColor.TabIndex = 8;
			this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
			// 
			// btnRulerBack
			// 
			this.btnRulerBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRulerBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRulerBack.Location = new System.Drawing.Point(192, 140);
			this.btnRulerBack.Name = "btnRulerBack";
			this.btnRulerBack.Size = new System.Drawing.Size(42, 22);
			this.btnRulerBack.TabIndex = 9;
			this.btnRulerBack.Click += new System.EventHandler(this.btnRulerBack_Click);
			// 
			// btnRulerFore
			// 
			this.btnRulerFore.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRulerFore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRulerFore.Location = new System.Drawing.Point(192, 176);
			this.btnRulerFore.Name = "btnRulerFore";
			this.btnRulerFore.Size = new System.Drawing.Size(42, 22);
			this.btnRulerFore.TabIndex = 10;
			this.btnRulerFore.Click += new System.EventHandler(this.btnRulerFore_Click);
			// 
			// btnColor
			// 
			this.btnColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnColor.Location = new System.Drawing.Point(24, 103);
			this.btnColor.Name = "btnColor";
			this.btnColor.Size = new System.Drawing.Size(42, 22);
			this.btnColor.TabIndex = 2;
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// btnLeftbarBack
			// 
			this.btnLeftbarBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnLeftbarBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLeftbarBack.Location = new System.Drawing.Point(24, 140);
			this.btnLeftbarBack.Name = "btnLeftbarBack";
			this.btnLeftbarBack.Size = new System.Drawing.Size(42, 22);
			this.btnLeftbarBack.TabIndex = 3;
			this.btnLeftbarBack.Click += new System.EventHandler(this.btnLeftbarBack_Click);
			// 
			// btnLeftbarFore
			// 
			this.btnLeftbarFore.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnLeftbarFore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLeftbarFore.Location = new System.Drawing.Point(24, 176);
			this.btnLeftbarFore.Name = "btnLeftbarFore";
			this.btnLeftbarFore.Size = new System.Drawing.Size(42, 22);
			this.btnLeftbarFore.TabIndex = 4;
			this.btnLeftbarFore.Click += new System.EventHandler(this.btnLeftbarFore_Click);
			// 
			// label27
			// 
			this.label27.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label27.Location = new System.Drawing.Point(8, 73);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(512, 4);
			this.label27.TabIndex = 27;
			// 
			// label29
			// 
			this.label29.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label29.Location = new System.Drawing.Point(512, 50);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(8, 24);
			this.label29.TabIndex = 29;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label28.Location = new System.Drawing.Point(448, 54);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(54, 15);
			this.label28.TabIndex = 28;
			this.label28.Text = "フォント";
			// 
			// btnSelectionColor
			// 
			this.btnSelectionColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSelectionColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSelectionColor.Location = new System.Drawing.Point(360, 103);
			this.btnSelectionColor.Name = "btnSelectionColor";
			this.btnSelectionColor.Size = new System.Drawing.Size(42, 24);
			this.btnSelectionColor.TabIndex = 13;
			this.btnSelectionColor.Click += new System.EventHandler(this.btnSelectionColor_Click);
			// 
			// lblSelectionColor
			// 
			this.lblSelectionColor.AutoSize = true;
			this.lblSelectionColor.Location = new System.Drawing.Point(408, 108);
			this.lblSelectionColor.Name = "lblSelectionColor";
			this.lblSelectionColor.Size = new System.Drawing.Size(101, 15);
			this.lblSelectionColor.TabIndex = 25;
			this.lblSelectionColor.Text = "エディタ文字選択色";
			// 
			// combFont
			// 
			this.combFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combFont.Items.AddRange(new object[] {
														  "BatangChe",
														  "Bookman Old Style",
														  "Century Gothic",
														  "Comic Sans MS",
														  "Courier New",
														  "DotumChe",
														  "Gautami",
														  "GulimChe",
														  "GungsuhChe",
														  "HG丸ｺﾞｼｯｸM-PRO",
														  "HG創英角ｺﾞｼｯｸUB",
														  "HG創英角ﾎﾟｯﾌﾟ体",
														  "HG正楷書体-PRO",
														  "HG行書体",
														  "HGｺﾞｼｯｸE",
														  "Latha",
														  "Lucida Console",
														  "Lucida Sans Unicode",
														  "Mangal",
														  "Microsoft Sans Serif",
														  "MingLiU",
														  "MV Boli",
														  "NSimSun",
														  "OCRB",
														  "Palatino Linotype",
														  "Raavi",
														  "Shruti",
														  "Sylfaen",
														  "Tunga",
														  "ＭＳ ゴシック",
														  "ＭＳ 明朝"});
			this.combFont.Location = new System.Drawing.Point(120, 14);
			this.combFont.Name = "combFont";
			this.combFont.Size = new System.Drawing.Size(160, 20);
			this.combFont.TabIndex = 0;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(32, 17);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 15);
			this.label6.TabIndex = 5;
			this.label6.Text = "文字の種類";
			// 
			// combFontSize
			// 
			this.combFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combFontSize.Items.AddRange(new object[] {
															  "8",
															  "9",
															  "10",
															  "11",
															  "12",
															  "13",
															  "14",
															  "15",
															  "16",
															  "17",
															  "18",
															  "19",
															  "20",
															  "21",
															  "22",
															  "23",
															  "24",
															  "25",
															  "26",
															  "27",
															  "28",
															  "29",
															  "30",
															  "31",
															  "32",
															  "33",
															  "34"});
			this.combFontSize.Location = new System.Drawing.Point(120, 41);
			this.combFontSize.Name = "combFontSize";
			this.combFontSize.Size = new System.Drawing.Size(64, 20);
			this.combFontSize.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(32, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 15);
			this.label5.TabIndex = 3;
			this.label5.Text = "文字のサイズ";
			// 
			// lblTextColor
			// 
			this.lblTextColor.AutoSize = true;
			this.lblTextColor.Location = new System.Drawing.Point(72, 108);
			this.lblTextColor.Name = "lblTextColor";
			this.lblTextColor.Size = new System.Drawing.Size(77, 15);
			this.lblTextColor.TabIndex = 0;
			this.lblTextColor.Text = "エディタ文字色";
			// 
			// lblBackColor
			// 
			this.lblBackColor.AutoSize = true;
			this.lblBackColor.Location = new System.Drawing.Point(240, 108);
			this.lblBackColor.Name = "lblBackColor";
			this.lblBackColor.Size = new System.Drawing.Size(77, 15);
			this.lblBackColor.TabIndex = 0;
			this.lblBackColor.Text = "エディタ背景色";
			// 
			// lblLeftBarBack
			// 
			this.lblLeftBarBack.AutoSize = true;
			this.lblLeftBarBack.Location = new System.Drawing.Point(72, 144);
			this.lblLeftBarBack.Name = "lblLeftBarBack";
			this.lblLeftBarBack.Size = new System.Drawing.Size(89, 15);
			this.lblLeftBarBack.TabIndex = 0;
			this.lblLeftBarBack.Text = "レフトバー背景色";
			// 
			// lblLeftBarFore
			// 
			this.lblLeftBarFore.AutoSize = true;
			this.lblLeftBarFore.Location = new System.Drawing.Point(72, 180);
			this.lblLeftBarFore.Name = "lblLeftBarFore";
			this.lblLeftBarFore.Size = new System.Drawing.Size(89, 15);
			this.lblLeftBarFore.TabIndex = 0;
			this.lblLeftBarFore.Text = "レフトバー前景色";
			// 
			// lblRulerFore
			// 
			this.lblRulerFore.AutoSize = true;
			this.lblRulerFore.Location = new System.Drawing.Point(240, 180);
			this.lblRulerFore.Name = "lblRulerFore";
			this.lblRulerFore.Size = new System.Drawing.Size(80, 15);
			this.lblRulerFore.TabIndex = 0;
			this.lblRulerFore.Text = "ルーラー前景色";
			// 
			// lblRulerBack
			// 
			this.lblRulerBack.AutoSize = true;
			this.lblRulerBack.Location = new System.Drawing.Point(240, 144);
			this.lblRulerBack.Name = "lblRulerBack";
			this.lblRulerBack.Size = new System.Drawing.Size(80, 15);
			this.lblRulerBack.TabIndex = 0;
			this.lblRulerBack.Text = "ルーラー背景色";
			// 
			// lblModeStrColor
			// 
			this.lblModeStrColor.AutoSize = true;
			this.lblModeStrColor.Location = new System.Drawing.Point(72, 288);
			this.lblModeStrColor.Name = "lblModeStrColor";
			this.lblModeStrColor.Size = new System.Drawing.Size(95, 15);
			this.lblModeStrColor.TabIndex = 0;
			this.lblModeStrColor.Text = "言語モード文字色";
			// 
			// btnModeStrColor
			// 
			this.btnModeStrColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnModeStrColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnModeStrColor.Location = new System.Drawing.Point(24, 284);
			this.btnModeStrColor.Name = "btnModeStrColor";
			this.btnModeStrColor.Size = new System.Drawing.Size(42, 22);
			this.btnModeStrColor.TabIndex = 7;
			this.btnModeStrColor.Click += new System.EventHandler(this.btnModeStrColor_Click);
			// 
			// btnLineHighlightColor
			// 
			this.btnLineHighlightColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnLineHighlightColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLineHighlightColor.Location = new System.Drawing.Point(24, 248);
			this.btnLineHighlightColor.Name = "btnLineHighlightColor";
			this.btnLineHighlightColor.Size = new System.Drawing.Size(42, 22);
			this.btnLineHighlightColor.TabIndex = 6;
			this.btnLineHighlightColor.Click += new System.EventHandler(this.btnLineHighlightColor_Click);
			// 
			// lblLineHighlightColor
			// 
			this.lblLineHighlightColor.AutoSize = true;
			this.lblLineHighlightColor.Location = new System.Drawing.Point(72, 252);
			this.lblLineHighlightColor.Name = "lblLineHighlightColor";
			this.lblLineHighlightColor.Size = new System.Drawing.Size(54, 15);
			this.lblLineHighlightColor.TabIndex = 0;
			this.lblLineHighlightColor.Text = "行強調色";
			// 
			// btnNewLineColor
			// 
			this.btnNewLineColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNewLineColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNewLineColor.Location = new System.Drawing.Point(24, 212);
			this.btnNewLineColor.Name = "btnNewLineColor";
			this.btnNewLineColor.Size = new System.Drawing.Size(42, 22);
			this.btnNewLineColor.TabIndex = 5;
			this.btnNewLineColor.Click += new System.EventHandler(this.btnNewLineColor_Click);
			// 
			// lblNewLineColor
			// 
			this.lblNewLineColor.AutoSize = true;
			this.lblNewLineColor.Location = new System.Drawing.Point(72, 216);
			this.lblNewLineColor.Name = "lblNewLineColor";
			this.lblNewLineColor.Size = new System.Drawing.Size(70, 15);
			this.lblNewLineColor.TabIndex = 0;
			this.lblNewLineColor.Text = "改行マーク色";
			// 
			// btnTabColor
			// 
			this.btnTabColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnTabColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTabColor.Location = new System.Drawing.Point(192, 212);
			this.btnTabColor.Name = "btnTabColor";
			this.btnTabColor.Size = new System.Drawing.Size(42, 22);
			this.btnTabColor.TabIndex = 11;
			this.btnTabColor.Click += new System.EventHandler(this.btnTabColor_Click);
			// 
			// lblTabColor
			// 
			this.lblTabColor.AutoSize = true;
			this.lblTabColor.Location = new System.Drawing.Point(240, 216);
			this.lblTabColor.Name = "lblTabColor";
			this.lblTabColor.Size = new System.Drawing.Size(63, 15);
			this.lblTabColor.TabIndex = 0;
			this.lblTabColor.Text = "タブマーク色";
			// 
			// btnEofColor
			// 
			this.btnEofColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEofColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEofColor.Location = new System.Drawing.Point(360, 212);
			this.btnEofColor.Name = "btnEofColor";
			this.btnEofColor.Size = new System.Drawing.Size(42, 22);
			this.btnEofColor.TabIndex = 16;
			this.btnEofColor.Click += new System.EventHandler(this.btnEofColor_Click);
			// 
			// lblEofColor
			// 
			this.lblEofColor.AutoSize = true;
			this.lblEofColor.Location = new System.Drawing.Point(408, 216);
			this.lblEofColor.Name = "lblEofColor";
			this.lblEofColor.Size = new System.Drawing.Size(67, 15);
			this.lblEofColor.TabIndex = 0;
			this.lblEofColor.Text = "EOFマーク色";
			// 
			// btnZenkakuColor
			// 
			this.btnZenkakuColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnZenkakuColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnZenkakuColor.Location = new System.Drawing.Point(360, 176);
			this.btnZenkakuColor.Name = "btnZenkakuColor";
			this.btnZenkakuColor.Size = new System.Drawing.Size(42, 22);
			this.btnZenkakuColor.TabIndex = 15;
			this.btnZenkakuColor.Click += new System.EventHandler(this.btnZenkakuColor_Click);
			// 
			// lblZenkakuColor
			// 
			this.lblZenkakuColor.AutoSize = true;
			this.lblZenkakuColor.Location = new System.Drawing.Point(408, 180);
			this.lblZenkakuColor.Name = "lblZenkakuColor";
			this.lblZenkakuColor.Size = new System.Drawing.Size(81, 15);
			this.lblZenkakuColor.TabIndex = 0;
			this.lblZenkakuColor.Text = "全角スペース色";
			// 
			// btnSpaceColor
			// 
			this.btnSpaceColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSpaceColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSpaceColor.Location = new System.Drawing.Point(360, 140);
			this.btnSpaceColor.Name = "btnSpaceColor";
			this.btnSpaceColor.Size = new System.Drawing.Size(42, 22);
			this.btnSpaceColor.TabIndex = 14;
			this.btnSpaceColor.Click += new System.EventHandler(this.btnSpaceColor_Click);
			// 
			// lblSpaceColor
			// 
			this.lblSpaceColor.AutoSize = true;
			this.lblSpaceColor.Location = new System.Drawing.Point(408, 144);
			this.lblSpaceColor.Name = "lblSpaceColor";
			this.lblSpaceColor.Size = new System.Drawing.Size(81, 15);
			this.lblSpaceColor.TabIndex = 0;
			this.lblSpaceColor.Text = "半角スペース色";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label30.Location = new System.Drawing.Point(478, 308);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(17, 15);
			this.label30.TabIndex = 28;
			this.label30.Text = "色";
			// 
			// label31
			// 
			this.label31.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label31.Location = new System.Drawing.Point(512, 305);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(8, 24);
			this.label31.TabIndex = 29;
			// 
			// lblBracketInColor
			// 
			this.lblBracketInColor.AutoSize = true;
			this.lblBracketInColor.Location = new System.Drawing.Point(240, 252);
			this.lblBracketInColor.Name = "lblBracketInColor";
			this.lblBracketInColor.Size = new System.Drawing.Size(79, 15);
			this.lblBracketInColor.TabIndex = 0;
			this.lblBracketInColor.Text = "対応括弧内側";
			// 
			// lblBracketOutColor
			// 
			this.lblBracketOutColor.AutoSize = true;
			this.lblBracketOutColor.Location = new System.Drawing.Point(408, 252);
			this.lblBracketOutColor.Name = "lblBracketOutColor";
			this.lblBracketOutColor.Size = new System.Drawing.Size(79, 15);
			this.lblBracketOutColor.TabIndex = 0;
			this.lblBracketOutColor.Text = "対応括弧外側";
			// 
			// btnBracketInColor
			// 
			this.btnBracketInColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBracketInColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBracketInColor.Location = new System.Drawing.Point(192, 248);
			this.btnBracketInColor.Name = "btnBracketInColor";
			this.btnBracketInColor.Size = new System.Drawing.Size(42, 22);
			this.btnBracketInColor.TabIndex = 12;
			this.btnBracketInColor.Click += new System.EventHandler(this.btnBracketInColor_Click);
			// 
			// btnBracketOutColor
			// 
			this.btnBracketOutColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBracketOutColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBracketOutColor.Location = new System.Drawing.Point(360, 248);
			this.btnBracketOutColor.Name = "btnBracketOutColor";
			this.btnBracketOutColor.Size = new System.Drawing.Size(42, 22);
			this.btnBracketOutColor.TabIndex = 17;
			this.btnBracketOutColor.Click += new System.EventHandler(this.btnBracketOutColor_Click);
			// 
			// txtWheelLine
			// 
			this.txtWheelLine.Location = new System.Drawing.Point(368, 53);
			this.txtWheelLine.Maximum = new System.Decimal(new int[] {
																		 10,
																		 0,
																		 0,
																		 0});
			this.txtWheelLine.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.txtWheelLine.Name = "txtWheelLine";
			this.txtWheelLine.Size = new System.Drawing.Size(40, 19);
			this.txtWheelLine.TabIndex = 6;
			this.txtWheelLine.Value = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label36);
			this.groupBox1.Controls.Add(this.txtPageUpDownLine);
			this.groupBox1.Controls.Add(this.radioFullPage);
			this.groupBox1.Controls.Add(this.radioHalfPage);
			this.groupBox1.Controls.Add(this.radioPageCustom);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(24, 224);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(264, 80);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "PageUp、Down行数";
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(115, 53);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(24, 16);
			this.label36.TabIndex = 2;
			this.label36.Text = "行";
			// 
			// txtPageUpDownLine
			// 
			this.txtPageUpDownLine.Location = new System.Drawing.Point(70, 51);
			this.txtPageUpDownLine.Minimum = new System.Decimal(new int[] {
																			  4,
																			  0,
																			  0,
																			  0});
			this.txtPageUpDownLine.Name = "txtPageUpDownLine";
			this.txtPageUpDownLine.Size = new System.Drawing.Size(40, 19);
			this.txtPageUpDownLine.TabIndex = 3;
			this.txtPageUpDownLine.Value = new System.Decimal(new int[] {
																			4,
																			0,
																			0,
																			0});
			// 
			// radioFullPage
			// 
			this.radioFullPage.Checked = true;
			this.radioFullPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioFullPage.Location = new System.Drawing.Point(20, 24);
			this.radioFullPage.Name = "radioFullPage";
			this.radioFullPage.Size = new System.Drawing.Size(112, 16);
			this.radioFullPage.TabIndex = 0;
			this.radioFullPage.TabStop = true;
			this.radioFullPage.Text = "自動1ページ分";
			// 
			// radioHalfPage
			// 
			this.radioHalfPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioHalfPage.Location = new System.Drawing.Point(145, 24);
			this.radioHalfPage.Name = "radioHalfPage";
			this.radioHalfPage.Size = new System.Drawing.Size(112, 16);
			this.radioHalfPage.TabIndex = 1;
			this.radioHalfPage.Text = "自動半ページ分";
			// 
			// radioPageCustom
			// 
			this.radioPageCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioPageCustom.Location = new System.Drawing.Point(20, 51);
			this.radioPageCustom.Name = "radioPageCustom";
			this.radioPageCustom.Size = new System.Drawing.Size(64, 16);
			this.radioPageCustom.TabIndex = 2;
			this.radioPageCustom.Text = "指定";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(272, 56);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(96, 16);
			this.label16.TabIndex = 34;
			this.label16.Text = "マウスホィール行数";
			// 
			// comboBoxSQLIS
			// 
			this.comboBoxSQLIS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSQLIS.Items.AddRange(new object[] {
															   "Oracle",
															   "SQLServer",
															   "DB2",
															   "PostgreSQL"});
			this.comboBoxSQLIS.Location = new System.Drawing.Point(288, 190);
			this.comboBoxSQLIS.Name = "comboBoxSQLIS";
			this.comboBoxSQLIS.Size = new System.Drawing.Size(104, 20);
			this.comboBoxSQLIS.TabIndex = 10;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(24, 192);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(264, 16);
			this.label15.TabIndex = 32;
			this.label15.Text = "拡張子「SQL」のファイルはこの言語モードを使用する";
			// 
			// checkBoxBRIEF
			// 
			this.checkBoxBRIEF.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxBRIEF.Location = new System.Drawing.Point(32, 152);
			this.checkBoxBRIEF.Name = "checkBoxBRIEF";
			this.checkBoxBRIEF.Size = new System.Drawing.Size(136, 16);
			this.checkBoxBRIEF.TabIndex = 4;
			this.checkBoxBRIEF.Text = "BRIEF 風カーソル形状";
			// 
			// checkBoxSoftTab
			// 
			this.checkBoxSoftTab.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxSoftTab.Location = new System.Drawing.Point(24, 120);
			this.checkBoxSoftTab.Name = "checkBoxSoftTab";
			this.checkBoxSoftTab.Size = new System.Drawing.Size(184, 16);
			this.checkBoxSoftTab.TabIndex = 3;
			this.checkBoxSoftTab.Text = "タブをスペースに変換(ソフトタブ)";
			// 
			// textTab
			// 
			this.textTab.Increment = new System.Decimal(new int[] {
																	  2,
																	  0,
																	  0,
																	  0});
			this.textTab.Location = new System.Drawing.Point(368, 85);
			this.textTab.Maximum = new System.Decimal(new int[] {
																	8,
																	0,
																	0,
																	0});
			this.textTab.Minimum = new System.Decimal(new int[] {
																	2,
																	0,
																	0,
																	0});
			this.textTab.Name = "textTab";
			this.textTab.Size = new System.Drawing.Size(40, 19);
			this.textTab.TabIndex = 7;
			this.textTab.Value = new System.Decimal(new int[] {
																  2,
																  0,
																  0,
																  0});
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(288, 88);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(80, 16);
			this.label12.TabIndex = 28;
			this.label12.Text = "タブスペース数";
			// 
			// textResentFiles
			// 
			this.textResentFiles.Location = new System.Drawing.Point(368, 21);
			this.textResentFiles.Maximum = new System.Decimal(new int[] {
																			20,
																			0,
																			0,
																			0});
			this.textResentFiles.Name = "textResentFiles";
			this.textResentFiles.Size = new System.Drawing.Size(40, 19);
			this.textResentFiles.TabIndex = 5;
			this.textResentFiles.Value = new System.Decimal(new int[] {
																		  6,
																		  0,
																		  0,
																		  0});
			// 
			// checkBoxNewLine
			// 
			this.checkBoxNewLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxNewLine.Location = new System.Drawing.Point(240, 120);
			this.checkBoxNewLine.Name = "checkBoxNewLine";
			this.checkBoxNewLine.Size = new System.Drawing.Size(80, 16);
			this.checkBoxNewLine.TabIndex = 9;
			this.checkBoxNewLine.Text = "改行マーク";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(30, 224);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(48, 16);
			this.label10.TabIndex = 22;
			this.label10.Text = "行強調";
			// 
			// checkBoxTab
			// 
			this.checkBoxTab.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxTab.Location = new System.Drawing.Point(240, 88);
			this.checkBoxTab.Name = "checkBoxTab";
			this.checkBoxTab.Size = new System.Drawing.Size(72, 16);
			this.checkBoxTab.TabIndex = 8;
			this.checkBoxTab.Text = "タブマーク";
			// 
			// checkBoxEof
			// 
			this.checkBoxEof.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxEof.Location = new System.Drawing.Point(240, 152);
			this.checkBoxEof.Name = "checkBoxEof";
			this.checkBoxEof.Size = new System.Drawing.Size(80, 16);
			this.checkBoxEof.TabIndex = 10;
			this.checkBoxEof.Text = "EOFマーク";
			// 
			// checkBoxShowMode
			// 
			this.checkBoxShowMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxShowMode.Location = new System.Drawing.Point(32, 184);
			this.checkBoxShowMode.Name = "checkBoxShowMode";
			this.checkBoxShowMode.Size = new System.Drawing.Size(104, 16);
			this.checkBoxShowMode.TabIndex = 5;
			this.checkBoxShowMode.Text = "言語モード表示";
			// 
			// checkBoxAutoIndent
			// 
			this.checkBoxAutoIndent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAutoIndent.Location = new System.Drawing.Point(24, 56);
			this.checkBoxAutoIndent.Name = "checkBoxAutoIndent";
			this.checkBoxAutoIndent.Size = new System.Drawing.Size(112, 16);
			this.checkBoxAutoIndent.TabIndex = 1;
			this.checkBoxAutoIndent.Text = "自動インデント";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(248, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(128, 16);
			this.label9.TabIndex = 15;
			this.label9.Text = "ファイル履歴数(0 - 20)";
			// 
			// checkBoxPositionSize
			// 
			this.checkBoxPositionSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxPositionSize.Location = new System.Drawing.Point(24, 24);
			this.checkBoxPositionSize.Name = "checkBoxPositionSize";
			this.checkBoxPositionSize.Size = new System.Drawing.Size(160, 16);
			this.checkBoxPositionSize.TabIndex = 0;
			this.checkBoxPositionSize.Text = "ウィンドウ位置、サイズ記憶";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(304, 120);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 16);
			this.label8.TabIndex = 12;
			this.label8.Text = "改行コード";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(304, 152);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 16);
			this.label7.TabIndex = 11;
			this.label7.Text = "文字コード";
			// 
			// checkBoxToolbar
			// 
			this.checkBoxToolbar.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxToolbar.Location = new System.Drawing.Point(32, 120);
			this.checkBoxToolbar.Name = "checkBoxToolbar";
			this.checkBoxToolbar.Size = new System.Drawing.Size(80, 16);
			this.checkBoxToolbar.TabIndex = 3;
			this.checkBoxToolbar.Text = "ツールバー";
			// 
			// checkBoxStatusbar
			// 
			this.checkBoxStatusbar.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxStatusbar.Location = new System.Drawing.Point(32, 56);
			this.checkBoxStatusbar.Name = "checkBoxStatusbar";
			this.checkBoxStatusbar.Size = new System.Drawing.Size(96, 16);
			this.checkBoxStatusbar.TabIndex = 1;
			this.checkBoxStatusbar.Text = "ステータスバー";
			// 
			// checkBoxRuler
			// 
			this.checkBoxRuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxRuler.Location = new System.Drawing.Point(32, 88);
			this.checkBoxRuler.Name = "checkBoxRuler";
			this.checkBoxRuler.Size = new System.Drawing.Size(64, 16);
			this.checkBoxRuler.TabIndex = 2;
			this.checkBoxRuler.Text = "ルーラー";
			// 
			// checkBoxLeftbar
			// 
			this.checkBoxLeftbar.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxLeftbar.Location = new System.Drawing.Point(32, 24);
			this.checkBoxLeftbar.Name = "checkBoxLeftbar";
			this.checkBoxLeftbar.Size = new System.Drawing.Size(80, 16);
			this.checkBoxLeftbar.TabIndex = 0;
			this.checkBoxLeftbar.Text = "レフトバー";
			// 
			// combEncode
			// 
			this.combEncode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combEncode.Location = new System.Drawing.Point(368, 149);
			this.combEncode.Name = "combEncode";
			this.combEncode.Size = new System.Drawing.Size(160, 20);
			this.combEncode.TabIndex = 9;
			// 
			// combNewLine
			// 
			this.combNewLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combNewLine.Items.AddRange(new object[] {
															 "CRLF",
															 "CR",
															 "LF"});
			this.combNewLine.Location = new System.Drawing.Point(368, 117);
			this.combNewLine.Name = "combNewLine";
			this.combNewLine.Size = new System.Drawing.Size(80, 20);
			this.combNewLine.TabIndex = 8;
			// 
			// combLineStyle
			// 
			this.combLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combLineStyle.Items.AddRange(new object[] {
															   "塗りつぶし",
															   "アンダーライン",
															   "なし"});
			this.combLineStyle.Location = new System.Drawing.Point(81, 221);
			this.combLineStyle.Name = "combLineStyle";
			this.combLineStyle.Size = new System.Drawing.Size(96, 20);
			this.combLineStyle.TabIndex = 11;
			// 
			// checkBoxZenkaku
			// 
			this.checkBoxZenkaku.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxZenkaku.Location = new System.Drawing.Point(240, 56);
			this.checkBoxZenkaku.Name = "checkBoxZenkaku";
			this.checkBoxZenkaku.Size = new System.Drawing.Size(88, 16);
			this.checkBoxZenkaku.TabIndex = 7;
			this.checkBoxZenkaku.Text = "全角スペース";
			// 
			// checkBoxHankaku
			// 
			this.checkBoxHankaku.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxHankaku.Location = new System.Drawing.Point(240, 24);
			this.checkBoxHankaku.Name = "checkBoxHankaku";
			this.checkBoxHankaku.Size = new System.Drawing.Size(88, 16);
			this.checkBoxHankaku.TabIndex = 6;
			this.checkBoxHankaku.Text = "半角スペース";
			// 
			// checkBoxHOMEKEYFIRST
			// 
			this.checkBoxHOMEKEYFIRST.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxHOMEKEYFIRST.Location = new System.Drawing.Point(24, 88);
			this.checkBoxHOMEKEYFIRST.Name = "checkBoxHOMEKEYFIRST";
			this.checkBoxHOMEKEYFIRST.Size = new System.Drawing.Size(200, 16);
			this.checkBoxHOMEKEYFIRST.TabIndex = 2;
			this.checkBoxHOMEKEYFIRST.Text = "HOMEキー押下で先頭に移動";
			// 
			// btnSaveCurrent
			// 
			this.btnSaveCurrent.Enabled = false;
			this.btnSaveCurrent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSaveCurrent.Location = new System.Drawing.Point(385, 432);
			this.btnSaveCurrent.Name = "btnSaveCurrent";
			this.btnSaveCurrent.Size = new System.Drawing.Size(104, 24);
			this.btnSaveCurrent.TabIndex = 7;
			this.btnSaveCurrent.Text = "適用して閉じる";
			this.btnSaveCurrent.Visible = false;
			// 
			// pnlKeyboard
			// 
			this.pnlKeyboard.Controls.Add(this.label11);
			this.pnlKeyboard.Controls.Add(this.label20);
			this.pnlKeyboard.Location = new System.Drawing.Point(584, 280);
			this.pnlKeyboard.Name = "pnlKeyboard";
			this.pnlKeyboard.Size = new System.Drawing.Size(32, 40);
			this.pnlKeyboard.TabIndex = 8;
			this.pnlKeyboard.Visible = false;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(56, 32);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(258, 15);
			this.label11.TabIndex = 0;
			this.label11.Text = "現バージョンではキーボードのカスタマイズはできません";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(56, 72);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(152, 15);
			this.label20.TabIndex = 0;
			this.label20.Text = "バージョンアップをお待ちください";
			// 
			// pnlGeneralRegist
			// 
			this.pnlGeneralRegist.Controls.Add(this.label40);
			this.pnlGeneralRegist.Controls.Add(this.btnStartMenu);
			this.pnlGeneralRegist.Controls.Add(this.lstExtenson);
			this.pnlGeneralRegist.Controls.Add(this.label39);
			this.pnlGeneralRegist.Controls.Add(this.checkBox1);
			this.pnlGeneralRegist.Controls.Add(this.checkBoxNewGroup);
			this.pnlGeneralRegist.Controls.Add(this.label13);
			this.pnlGeneralRegist.Controls.Add(this.txtExtenson);
			this.pnlGeneralRegist.Controls.Add(this.btnSendTo);
			this.pnlGeneralRegist.Controls.Add(this.btnRegToContextMenu);
			this.pnlGeneralRegist.Controls.Add(this.btnAssoc);
			this.pnlGeneralRegist.Controls.Add(this.btnDesktop);
			this.pnlGeneralRegist.Controls.Add(this.btnQuickLaunch);
			this.pnlGeneralRegist.Location = new System.Drawing.Point(512, 176);
			this.pnlGeneralRegist.Name = "pnlGeneralRegist";
			this.pnlGeneralRegist.Size = new System.Drawing.Size(80, 56);
			this.pnlGeneralRegist.TabIndex = 9;
			this.pnlGeneralRegist.Visible = false;
			// 
			// label40
			// 
			this.label40.BackColor = System.Drawing.SystemColors.Control;
			this.label40.ForeColor = System.Drawing.Color.Red;
			this.label40.Location = new System.Drawing.Point(192, 112);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(320, 24);
			this.label40.TabIndex = 11;
			this.label40.Text = "拡張子の関連付けは現在できません、手作業で行ってください";
			// 
			// btnStartMenu
			// 
			this.btnStartMenu.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnStartMenu.Location = new System.Drawing.Point(304, 256);
			this.btnStartMenu.Name = "btnStartMenu";
			this.btnStartMenu.Size = new System.Drawing.Size(224, 32);
			this.btnStartMenu.TabIndex = 4;
			this.btnStartMenu.Text = "スタートメニューに登録する";
			this.btnStartMenu.Click += new System.EventHandler(this.btnStartMenu_Click);
			// 
			// lstExtenson
			// 
			this.lstExtenson.Enabled = false;
			this.lstExtenson.Items.AddRange(new object[] {
															 ".txt",
															 ".java",
															 ".jsl",
															 ".cs",
															 ".c",
															 ".cpp",
															 ".cxx",
															 ".h",
															 ".vb",
															 ".frm",
															 ".bas",
															 ".pas",
															 ".dpr",
															 ".sql",
															 ".html",
															 ".htm",
															 ".xml",
															 ".vbs",
															 ".js",
															 ".jsp",
															 ".bat",
															 ".pl",
															 ".py",
															 ".rb",
															 ".cbl"});
			this.lstExtenson.Location = new System.Drawing.Point(24, 40);
			this.lstExtenson.Name = "lstExtenson";
			this.lstExtenson.Size = new System.Drawing.Size(160, 298);
			this.lstExtenson.TabIndex = 10;
			// 
			// label39
			// 
			this.label39.Enabled = false;
			this.label39.ForeColor = System.Drawing.Color.DarkBlue;
			this.label39.Location = new System.Drawing.Point(24, 16);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(352, 16);
			this.label39.TabIndex = 6;
			this.label39.Text = "解除はコントロールパネルのフォルダオプションから手作業で行ってください";
			// 
			// checkBox1
			// 
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Enabled = false;
			this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox1.Location = new System.Drawing.Point(360, 0);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(136, 24);
			this.checkBox1.TabIndex = 9;
			this.checkBox1.Text = "1Editorのアイコン使用";
			this.checkBox1.Visible = false;
			// 
			// checkBoxNewGroup
			// 
			this.checkBoxNewGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxNewGroup.Location = new System.Drawing.Point(216, 264);
			this.checkBoxNewGroup.Name = "checkBoxNewGroup";
			this.checkBoxNewGroup.Size = new System.Drawing.Size(96, 16);
			this.checkBoxNewGroup.TabIndex = 8;
			this.checkBoxNewGroup.Text = "グループ作成";
			// 
			// label13
			// 
			this.label13.Enabled = false;
			this.label13.Location = new System.Drawing.Point(192, 56);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(200, 16);
			this.label13.TabIndex = 6;
			this.label13.Text = "一覧にない場合はここに記述してください";
			// 
			// txtExtenson
			// 
			this.txtExtenson.Enabled = false;
			this.txtExtenson.Location = new System.Drawing.Point(192, 80);
			this.txtExtenson.MaxLength = 10;
			this.txtExtenson.Name = "txtExtenson";
			this.txtExtenson.Size = new System.Drawing.Size(72, 19);
			this.txtExtenson.TabIndex = 5;
			this.txtExtenson.Text = "";
			// 
			// btnSendTo
			// 
			this.btnSendTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSendTo.Location = new System.Drawing.Point(304, 176);
			this.btnSendTo.Name = "btnSendTo";
			this.btnSendTo.Size = new System.Drawing.Size(224, 32);
			this.btnSendTo.TabIndex = 3;
			this.btnSendTo.Text = "「送る」メニューに登録する";
			this.btnSendTo.Click += new System.EventHandler(this.btnSendTo_Click);
			// 
			// btnRegToContextMenu
			// 
			this.btnRegToContextMenu.Enabled = false;
			this.btnRegToContextMenu.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRegToContextMenu.Location = new System.Drawing.Point(488, 8);
			this.btnRegToContextMenu.Name = "btnRegToContextMenu";
			this.btnRegToContextMenu.Size = new System.Drawing.Size(184, 24);
			this.btnRegToContextMenu.TabIndex = 2;
			this.btnRegToContextMenu.Text = "コンテキストメニューに登録する";
			this.btnRegToContextMenu.Visible = false;
			// 
			// btnAssoc
			// 
			this.btnAssoc.Enabled = false;
			this.btnAssoc.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAssoc.Location = new System.Drawing.Point(272, 75);
			this.btnAssoc.Name = "btnAssoc";
			this.btnAssoc.Size = new System.Drawing.Size(128, 32);
			this.btnAssoc.TabIndex = 1;
			this.btnAssoc.Text = "拡張子関連付けする";
			this.btnAssoc.Click += new System.EventHandler(this.btnAssoc_Click);
			// 
			// btnDesktop
			// 
			this.btnDesktop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDesktop.Location = new System.Drawing.Point(304, 296);
			this.btnDesktop.Name = "btnDesktop";
			this.btnDesktop.Size = new System.Drawing.Size(224, 32);
			this.btnDesktop.TabIndex = 4;
			this.btnDesktop.Text = "デスクトップにショートカット作成";
			this.btnDesktop.Click += new System.EventHandler(this.btnDesktop_Click);
			// 
			// btnQuickLaunch
			// 
			this.btnQuickLaunch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnQuickLaunch.Location = new System.Drawing.Point(304, 216);
			this.btnQuickLaunch.Name = "btnQuickLaunch";
			this.btnQuickLaunch.Size = new System.Drawing.Size(224, 32);
			this.btnQuickLaunch.TabIndex = 4;
			this.btnQuickLaunch.Text = "クイック起動バーにショートカットを作成する";
			this.btnQuickLaunch.Click += new System.EventHandler(this.btnQuickLaunch_Click);
			// 
			// button2
			// 
			this.button2.Enabled = false;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(136, 432);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(104, 24);
			this.button2.TabIndex = 7;
			this.button2.Text = "初期設定";
			this.button2.Visible = false;
			// 
			// pnlLanguage
			// 
			this.pnlLanguage.Controls.Add(this.label14);
			this.pnlLanguage.Location = new System.Drawing.Point(592, 352);
			this.pnlLanguage.Name = "pnlLanguage";
			this.pnlLanguage.Size = new System.Drawing.Size(48, 32);
			this.pnlLanguage.TabIndex = 10;
			this.pnlLanguage.Visible = false;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(16, 24);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(112, 40);
			this.label14.TabIndex = 0;
			this.label14.Text = "なし";
			// 
			// pnlForAllLang
			// 
			this.pnlForAllLang.Controls.Add(this.label42);
			this.pnlForAllLang.Controls.Add(this.label26);
			this.pnlForAllLang.Controls.Add(this.btnColorForAllLang22);
			this.pnlForAllLang.Controls.Add(this.listSyurui);
			this.pnlForAllLang.Controls.Add(this.pictureBold);
			this.pnlForAllLang.Controls.Add(this.panel2);
			this.pnlForAllLang.Controls.Add(this.pictureItalic);
			this.pnlForAllLang.Controls.Add(this.pictureUnderLine);
			this.pnlForAllLang.Location = new System.Drawing.Point(672, 232);
			this.pnlForAllLang.Name = "pnlForAllLang";
			this.pnlForAllLang.Size = new System.Drawing.Size(56, 40);
			this.pnlForAllLang.TabIndex = 11;
			// 
			// label42
			// 
			this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label42.Location = new System.Drawing.Point(208, 80);
			this.label42.Name = "btnColorForAllLang";
			this.label42.Size = new System.Drawing.Size(56, 24);
			this.label42.TabIndex = 27;
			// 
			// label26
			// 
			this.label26.Font = new System.Drawing.Font("MS UI Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label26.Location = new System.Drawing.Point(384, 16);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(136, 16);
			this.label26.TabIndex = 26;
			this.label26.Text = "変更は直ちに反映されます";
			// 
			// btnColorForAllLang22
			// 
			this.btnColorForAllLang22.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnColorForAllLang22.Location = new System.Drawing.Point(272, 80);
			this.btnColorForAllLang22.Name = "btnColorForAllLang22";
			this.btnColorForAllLang22.Size = new System.Drawing.Size(64, 24);
			this.btnColorForAllLang22.TabIndex = 1;
			this.btnColorForAllLang22.Text = "色参照...";
			this.btnColorForAllLang22.Click += new System.EventHandler(this.btnColorForAllLang_Click);
			// 
			// listSyurui
			// 
			this.listSyurui.ItemHeight = 12;
			this.listSyurui.Location = new System.Drawing.Point(24, 24);
			this.listSyurui.Name = "listSyurui";
			this.listSyurui.Size = new System.Drawing.Size(168, 88);
			this.listSyurui.TabIndex = 0;
			this.listSyurui.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listSyurui_KeyUp);
			this.listSyurui.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listSyurui_MouseUp);
			// 
			// pictureBold
			// 
			this.pictureBold.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBold.Enabled = false;
			this.pictureBold.Image = ((System.Drawing.Image)(resources.GetObject("pictureBold.Image")));
			this.pictureBold.Location = new System.Drawing.Point(218, 35);
			this.pictureBold.Name = "pictureBold";
			this.pictureBold.Size = new System.Drawing.Size(24, 24);
			this.pictureBold.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBold.TabIndex = 23;
			this.pictureBold.TabStop = false;
			this.pictureBold.Click += new System.EventHandler(this.pictureBold_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lorlaTra1);
			this.panel2.Controls.Add(this.label25);
			this.panel2.Enabled = false;
			this.panel2.Location = new System.Drawing.Point(24, 128);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(488, 208);
			this.panel2.TabIndex = 22;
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
			this.lorlaTra1.BatKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.BatSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lorlaTra1.BrakectInColor = System.Drawing.Color.Silver;
			this.lorlaTra1.BrakectOutColor = System.Drawing.Color.Black;
			this.lorlaTra1.CDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.CFuncKeyWordColor = System.Drawing.Color.Silver;
			this.lorlaTra1.CFuncKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.CKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.CKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.CMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.CobolDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.CobolKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.CobolKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.CobolSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.CobolSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.CPPDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.CPPKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.CPPKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.CPPMSKeyWordColor = System.Drawing.Color.Silver;
			this.lorlaTra1.CPPMSKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.CPPMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.CPPPreProKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.CPPPreProWordColor = System.Drawing.Color.Tomato;
			this.lorlaTra1.CPPSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.CPPSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.CPreProKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.CPreProWordColor = System.Drawing.Color.Tomato;
			this.lorlaTra1.CSharpDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.CSharpKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.CSharpKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.CSharpMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.CSharpPreProWordColor = System.Drawing.Color.Brown;
			this.lorlaTra1.CSharpSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.CSharpSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.CSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.CSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.DB2KeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.DB2KeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.DB2MultiCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.DB2SingleCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.DB2SingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.DelphiDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.DelphiKeyWordColor = System.Drawing.Color.Tomato;
			this.lorlaTra1.DelphiKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.DelphiMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.DelphiSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.DelphiSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lorlaTra1.EditorCaretShape = LorlaTra.CaretShape.Vertical;
			this.lorlaTra1.EditorFont = new System.Drawing.Font("ＭＳ ゴシック", 10F);
			this.lorlaTra1.Encoding = LorlaTra.EncodingKind.ShiftJIS;
			this.lorlaTra1.EofColor = System.Drawing.Color.Olive;
			this.lorlaTra1.EOFMark = false;
			this.lorlaTra1.FileName = "";
			this.lorlaTra1.FindWordList = null;
			this.lorlaTra1.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F);
			this.lorlaTra1.HalfPage = false;
			this.lorlaTra1.HighLight = LorlaTra.HighlightStyle.LineSquare;
			this.lorlaTra1.HighlightColor = System.Drawing.Color.Silver;
			this.lorlaTra1.HomeGoFirst = true;
			this.lorlaTra1.HTMLDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.HTMLKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.HTMLKeyWordColor2 = System.Drawing.Color.Maroon;
			this.lorlaTra1.HTMLKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.HTMLKeyWordStyle2 = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.HTMLMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.HTMLSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.JavaDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.JavaKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.JavaKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.JavaMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.JavaPreProWordColor = System.Drawing.Color.Brown;
			this.lorlaTra1.JavaScriptDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.JavaScriptKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.JavaScriptKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.JavaScriptMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.JavaScriptOBJKeyWordColor = System.Drawing.Color.Silver;
			this.lorlaTra1.JavaScriptOBJKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.JavaScriptSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.JavaScriptSingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.JavaSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.JavaSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.JSPHTMLColor = System.Drawing.Color.Tomato;
			this.lorlaTra1.JSPHTMLColor2 = System.Drawing.Color.Yellow;
			this.lorlaTra1.JSPKeyWordColor = System.Drawing.Color.SlateBlue;
			this.lorlaTra1.JSPKeyWordColor2 = System.Drawing.Color.SaddleBrown;
			this.lorlaTra1.JSPMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.JSPScriptColor = System.Drawing.Color.Silver;
			this.lorlaTra1.LeftbarColor = System.Drawing.Color.Linen;
			this.lorlaTra1.LeftBarStrColor = System.Drawing.SystemColors.Control;
			this.lorlaTra1.Lines = new string[] {
													 "LorlaTra"};
			this.lorlaTra1.Location = new System.Drawing.Point(0, 16);
			this.lorlaTra1.Name = "lorlaTra1";
			this.lorlaTra1.NewLine = LorlaTra.NewLineKind.CRLF;
			this.lorlaTra1.NewLineColor = System.Drawing.Color.Olive;
			this.lorlaTra1.NewLineMark = false;
			this.lorlaTra1.OracleFuncKeyWordColor = System.Drawing.Color.DeepPink;
			this.lorlaTra1.OracleFuncWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.OracleKeyWord1Color = System.Drawing.Color.Navy;
			this.lorlaTra1.OracleKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.OracleMultiCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.OracleSingleCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.OracleSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.PageUpDownLines = ((System.Byte)(4));
			this.lorlaTra1.PerlDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.PerlKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.PerlKeyWordColor2 = System.Drawing.Color.Silver;
			this.lorlaTra1.PerlKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.PerlKeyWordStyle2 = System.Drawing.FontStyle.Regular;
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
			this.lorlaTra1.RubyKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.RubyKeyWordStyle2 = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.RubySingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.RubySingleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.RulerColor = System.Drawing.SystemColors.Control;
			this.lorlaTra1.RulerStrColor1 = System.Drawing.SystemColors.WindowText;
			this.lorlaTra1.RulerStrColor2 = System.Drawing.SystemColors.WindowText;
			this.lorlaTra1.RulerStrColor3 = System.Drawing.SystemColors.WindowText;
			this.lorlaTra1.SelectionColor = System.Drawing.Color.YellowGreen;
			this.lorlaTra1.ShowBaseLine = false;
			this.lorlaTra1.ShowLeftbar = false;
			this.lorlaTra1.ShowRuler = false;
			this.lorlaTra1.ShowSyntaxString = false;
			this.lorlaTra1.ShowWordListTime = 500;
			this.lorlaTra1.Size = new System.Drawing.Size(488, 192);
			this.lorlaTra1.SizeNWSEMark = false;
			this.lorlaTra1.SoftTab = false;
			this.lorlaTra1.SpaceColor = System.Drawing.Color.Olive;
			this.lorlaTra1.SpaceMark = false;
			this.lorlaTra1.SQL = LorlaTra.SqlIs.Oracle;
			this.lorlaTra1.SQLServerFuncKeyWordColor = System.Drawing.Color.DeepPink;
			this.lorlaTra1.SQLServerFuncWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.SQLServerKeyWord1Color = System.Drawing.Color.Navy;
			this.lorlaTra1.SQLServerKeyWord2Color = System.Drawing.Color.MediumSlateBlue;
			this.lorlaTra1.SQLServerKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.SQLServerKeyWordStyle2 = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.SQLServerMultiCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.SQLServerSingleCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.SQLServerSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.Syntax = LorlaTra.Syntaxtype.None;
			this.lorlaTra1.SyntaxStringColor = System.Drawing.Color.Olive;
			this.lorlaTra1.TabColor = System.Drawing.Color.Olive;
			this.lorlaTra1.TabIndex = 0;
			this.lorlaTra1.TabMark = false;
			this.lorlaTra1.TabSpace = 4;
			this.lorlaTra1.VBDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.VBKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.VBKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.VBPreProWordColor = System.Drawing.Color.Brown;
			this.lorlaTra1.VBScriptDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.VBScriptKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.VBScriptKeyWordColor2 = System.Drawing.Color.Silver;
			this.lorlaTra1.VBScriptKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.VBScriptKeyWordStyle2 = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.VBScriptSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.VBSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.WheelLines = ((System.Byte)(4));
			this.lorlaTra1.WordList = false;
			this.lorlaTra1.WordList2 = false;
			this.lorlaTra1.XMLDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.XMLKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.XMLKeyWordColor2 = System.Drawing.Color.Maroon;
			this.lorlaTra1.XMLMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.XMLSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.ZenkakuColor = System.Drawing.Color.Olive;
			this.lorlaTra1.ZenkakuMark = false;
			// 
			// label25
			// 
			this.label25.Dock = System.Windows.Forms.DockStyle.Top;
			this.label25.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label25.Location = new System.Drawing.Point(0, 0);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(488, 16);
			this.label25.TabIndex = 1;
			this.label25.Text = "プレビュー";
			// 
			// pictureItalic
			// 
			this.pictureItalic.BackColor = System.Drawing.SystemColors.Control;
			this.pictureItalic.Enabled = false;
			this.pictureItalic.Image = ((System.Drawing.Image)(resources.GetObject("pictureItalic.Image")));
			this.pictureItalic.Location = new System.Drawing.Point(258, 35);
			this.pictureItalic.Name = "pictureItalic";
			this.pictureItalic.Size = new System.Drawing.Size(24, 24);
			this.pictureItalic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureItalic.TabIndex = 23;
			this.pictureItalic.TabStop = false;
			this.pictureItalic.Click += new System.EventHandler(this.pictureBold_Click);
			// 
			// pictureUnderLine
			// 
			this.pictureUnderLine.BackColor = System.Drawing.SystemColors.Control;
			this.pictureUnderLine.Enabled = false;
			this.pictureUnderLine.Image = ((System.Drawing.Image)(resources.GetObject("pictureUnderLine.Image")));
			this.pictureUnderLine.Location = new System.Drawing.Point(298, 35);
			this.pictureUnderLine.Name = "pictureUnderLine";
			this.pictureUnderLine.Size = new System.Drawing.Size(24, 24);
			this.pictureUnderLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureUnderLine.TabIndex = 23;
			this.pictureUnderLine.TabStop = false;
			this.pictureUnderLine.Click += new System.EventHandler(this.pictureBold_Click);
			// 
			// pnlMacro
			// 
			this.pnlMacro.Controls.Add(this.combMacroLang);
			this.pnlMacro.Controls.Add(this.label24);
			this.pnlMacro.Controls.Add(this.checkBoxMacWarn);
			this.pnlMacro.Controls.Add(this.listParam);
			this.pnlMacro.Controls.Add(this.groupBox2);
			this.pnlMacro.Controls.Add(this.txtASMB);
			this.pnlMacro.Controls.Add(this.txtMacroBinPath);
			this.pnlMacro.Controls.Add(this.label17);
			this.pnlMacro.Controls.Add(this.btnSansyo);
			this.pnlMacro.Controls.Add(this.btnAddMacroLib);
			this.pnlMacro.Controls.Add(this.listMacroUsrASMB);
			this.pnlMacro.Controls.Add(this.btnDelete);
			this.pnlMacro.Controls.Add(this.label18);
			this.pnlMacro.Controls.Add(this.label19);
			this.pnlMacro.Controls.Add(this.txtParam);
			this.pnlMacro.Controls.Add(this.btnAddParam);
			this.pnlMacro.Controls.Add(this.btnDeleteParam);
			this.pnlMacro.Location = new System.Drawing.Point(296, 312);
			this.pnlMacro.Name = "pnlMacro";
			this.pnlMacro.Size = new System.Drawing.Size(56, 40);
			this.pnlMacro.TabIndex = 12;
			this.pnlMacro.Visible = false;
			// 
			// combMacroLang
			// 
			this.combMacroLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combMacroLang.Items.AddRange(new object[] {
															   "C#",
															   "VB"});
			this.combMacroLang.Location = new System.Drawing.Point(216, 266);
			this.combMacroLang.Name = "combMacroLang";
			this.combMacroLang.Size = new System.Drawing.Size(64, 20);
			this.combMacroLang.TabIndex = 10;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(24, 270);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(200, 16);
			this.label24.TabIndex = 9;
			this.label24.Text = "メインエディタのソースをこの言語に設定";
			// 
			// checkBoxMacWarn
			// 
			this.checkBoxMacWarn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxMacWarn.Location = new System.Drawing.Point(344, 269);
			this.checkBoxMacWarn.Name = "checkBoxMacWarn";
			this.checkBoxMacWarn.Size = new System.Drawing.Size(144, 16);
			this.checkBoxMacWarn.TabIndex = 11;
			this.checkBoxMacWarn.Text = "実行前、警告を表示する";
			// 
			// listParam
			// 
			this.listParam.ItemHeight = 12;
			this.listParam.Location = new System.Drawing.Point(24, 131);
			this.listParam.Name = "listParam";
			this.listParam.Size = new System.Drawing.Size(488, 52);
			this.listParam.TabIndex = 5;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBoxMEditorLeftbar);
			this.groupBox2.Controls.Add(this.checkBoxMEditorAutoIndent);
			this.groupBox2.Controls.Add(this.checkBoxMEditorSoftTab);
			this.groupBox2.Controls.Add(this.checkBoxMEditorHighLight);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(24, 295);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(488, 40);
			this.groupBox2.TabIndex = 12;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "エディタ";
			// 
			// checkBoxMEditorLeftbar
			// 
			this.checkBoxMEditorLeftbar.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxMEditorLeftbar.Location = new System.Drawing.Point(40, 16);
			this.checkBoxMEditorLeftbar.Name = "checkBoxMEditorLeftbar";
			this.checkBoxMEditorLeftbar.Size = new System.Drawing.Size(72, 16);
			this.checkBoxMEditorLeftbar.TabIndex = 0;
			this.checkBoxMEditorLeftbar.Text = "レフトバー";
			// 
			// checkBoxMEditorAutoIndent
			// 
			this.checkBoxMEditorAutoIndent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxMEditorAutoIndent.Location = new System.Drawing.Point(136, 16);
			this.checkBoxMEditorAutoIndent.Name = "checkBoxMEditorAutoIndent";
			this.checkBoxMEditorAutoIndent.Size = new System.Drawing.Size(120, 16);
			this.checkBoxMEditorAutoIndent.TabIndex = 1;
			this.checkBoxMEditorAutoIndent.Text = "自動インデント有効";
			// 
			// checkBoxMEditorSoftTab
			// 
			this.checkBoxMEditorSoftTab.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxMEditorSoftTab.Location = new System.Drawing.Point(288, 16);
			this.checkBoxMEditorSoftTab.Name = "checkBoxMEditorSoftTab";
			this.checkBoxMEditorSoftTab.Size = new System.Drawing.Size(72, 16);
			this.checkBoxMEditorSoftTab.TabIndex = 2;
			this.checkBoxMEditorSoftTab.Text = "ソフトタブ";
			// 
			// checkBoxMEditorHighLight
			// 
			this.checkBoxMEditorHighLight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxMEditorHighLight.Location = new System.Drawing.Point(384, 16);
			this.checkBoxMEditorHighLight.Name = "checkBoxMEditorHighLight";
			this.checkBoxMEditorHighLight.Size = new System.Drawing.Size(72, 16);
			this.checkBoxMEditorHighLight.TabIndex = 3;
			this.checkBoxMEditorHighLight.Text = "行強調";
			// 
			// txtASMB
			// 
			this.txtASMB.Location = new System.Drawing.Point(24, 84);
			this.txtASMB.Name = "txtASMB";
			this.txtASMB.Size = new System.Drawing.Size(184, 19);
			this.txtASMB.TabIndex = 1;
			this.txtASMB.Text = "";
			// 
			// txtMacroBinPath
			// 
			this.txtMacroBinPath.Location = new System.Drawing.Point(152, 231);
			this.txtMacroBinPath.Name = "txtMacroBinPath";
			this.txtMacroBinPath.Size = new System.Drawing.Size(360, 19);
			this.txtMacroBinPath.TabIndex = 9;
			this.txtMacroBinPath.Text = "";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(24, 234);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(128, 16);
			this.label17.TabIndex = 3;
			this.label17.Text = "マクロ実行ファイル出力先";
			// 
			// btnSansyo
			// 
			this.btnSansyo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSansyo.Location = new System.Drawing.Point(216, 82);
			this.btnSansyo.Name = "btnSansyo";
			this.btnSansyo.Size = new System.Drawing.Size(80, 24);
			this.btnSansyo.TabIndex = 2;
			this.btnSansyo.Text = "参照...";
			this.btnSansyo.Click += new System.EventHandler(this.btnSansyo_Click);
			// 
			// btnAddMacroLib
			// 
			this.btnAddMacroLib.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddMacroLib.Location = new System.Drawing.Point(344, 82);
			this.btnAddMacroLib.Name = "btnAddMacroLib";
			this.btnAddMacroLib.Size = new System.Drawing.Size(80, 24);
			this.btnAddMacroLib.TabIndex = 3;
			this.btnAddMacroLib.Text = "追加";
			this.btnAddMacroLib.Click += new System.EventHandler(this.btnAddMacroLib_Click);
			// 
			// listMacroUsrASMB
			// 
			this.listMacroUsrASMB.ItemHeight = 12;
			this.listMacroUsrASMB.Location = new System.Drawing.Point(24, 24);
			this.listMacroUsrASMB.Name = "listMacroUsrASMB";
			this.listMacroUsrASMB.Size = new System.Drawing.Size(488, 52);
			this.listMacroUsrASMB.TabIndex = 0;
			// 
			// btnDelete
			// 
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDelete.Location = new System.Drawing.Point(432, 82);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(80, 24);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "削除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(24, 115);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(72, 16);
			this.label18.TabIndex = 3;
			this.label18.Text = "実行時引数";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(24, 8);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(104, 16);
			this.label19.TabIndex = 3;
			this.label19.Text = "参照アセンブリ追加";
			// 
			// txtParam
			// 
			this.txtParam.Location = new System.Drawing.Point(24, 191);
			this.txtParam.Name = "txtParam";
			this.txtParam.Size = new System.Drawing.Size(296, 19);
			this.txtParam.TabIndex = 6;
			this.txtParam.Text = "";
			// 
			// btnAddParam
			// 
			this.btnAddParam.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddParam.Location = new System.Drawing.Point(344, 189);
			this.btnAddParam.Name = "btnAddParam";
			this.btnAddParam.Size = new System.Drawing.Size(80, 24);
			this.btnAddParam.TabIndex = 7;
			this.btnAddParam.Text = "追加";
			this.btnAddParam.Click += new System.EventHandler(this.btnAddParam_Click);
			// 
			// btnDeleteParam
			// 
			this.btnDeleteParam.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeleteParam.Location = new System.Drawing.Point(432, 189);
			this.btnDeleteParam.Name = "btnDeleteParam";
			this.btnDeleteParam.Size = new System.Drawing.Size(80, 24);
			this.btnDeleteParam.TabIndex = 8;
			this.btnDeleteParam.Text = "削除";
			this.btnDeleteParam.Click += new System.EventHandler(this.btnDeleteParam_Click);
			// 
			// pnlPrint
			// 
			this.pnlPrint.Controls.Add(this.label21);
			this.pnlPrint.Controls.Add(this.label22);
			this.pnlPrint.Location = new System.Drawing.Point(632, 272);
			this.pnlPrint.Name = "pnlPrint";
			this.pnlPrint.Size = new System.Drawing.Size(32, 32);
			this.pnlPrint.TabIndex = 8;
			this.pnlPrint.Visible = false;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(56, 32);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(168, 15);
			this.label21.TabIndex = 0;
			this.label21.Text = "現バージョンでは印刷はできません";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(56, 72);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(152, 15);
			this.label22.TabIndex = 0;
			this.label22.Text = "バージョンアップをお待ちください";
			// 
			// pnlAutoSave
			// 
			this.pnlAutoSave.Controls.Add(this.panel3);
			this.pnlAutoSave.Controls.Add(this.cbAutoSave);
			this.pnlAutoSave.Location = new System.Drawing.Point(664, 144);
			this.pnlAutoSave.Name = "pnlAutoSave";
			this.pnlAutoSave.Size = new System.Drawing.Size(40, 48);
			this.pnlAutoSave.TabIndex = 13;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label23);
			this.panel3.Controls.Add(this.groupBox3);
			this.panel3.Controls.Add(this.ARGBInterval);
			this.panel3.Location = new System.Drawing.Point(8, 48);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(520, 240);
			this.panel3.TabIndex = 1;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(90, 17);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(80, 16);
			this.label23.TabIndex = 2;
			this.label23.Text = "分 間隔で実行";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBoxAutoMKDir);
			this.groupBox3.Controls.Add(this.txtAutoSaveDir);
			this.groupBox3.Controls.Add(this.radioSaveSameDIR);
			this.groupBox3.Controls.Add(this.radioAutoSaveCustom);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(11, 48);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(461, 96);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "保存場所";
			// 
			// checkBoxAutoMKDir
			// 
			this.checkBoxAutoMKDir.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAutoMKDir.Location = new System.Drawing.Point(216, 24);
			this.checkBoxAutoMKDir.Name = "checkBoxAutoMKDir";
			this.checkBoxAutoMKDir.Size = new System.Drawing.Size(128, 16);
			this.checkBoxAutoMKDir.TabIndex = 1;
			this.checkBoxAutoMKDir.Text = "保存用フォルダ作成";
			// 
			// txtAutoSaveDir
			// 
			this.txtAutoSaveDir.Location = new System.Drawing.Point(82, 55);
			this.txtAutoSaveDir.Name = "txtAutoSaveDir";
			this.txtAutoSaveDir.Size = new System.Drawing.Size(336, 19);
			this.txtAutoSaveDir.TabIndex = 3;
			this.txtAutoSaveDir.Text = "";
			// 
			// radioSaveSameDIR
			// 
			this.radioSaveSameDIR.Checked = true;
			this.radioSaveSameDIR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioSaveSameDIR.Location = new System.Drawing.Point(32, 24);
			this.radioSaveSameDIR.Name = "radioSaveSameDIR";
			this.radioSaveSameDIR.Size = new System.Drawing.Size(176, 16);
			this.radioSaveSameDIR.TabIndex = 0;
			this.radioSaveSameDIR.TabStop = true;
			this.radioSaveSameDIR.Text = "開いているファイルと同じフォルダ";
			// 
			// radioAutoSaveCustom
			// 
			this.radioAutoSaveCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioAutoSaveCustom.Location = new System.Drawing.Point(32, 56);
			this.radioAutoSaveCustom.Name = "radioAutoSaveCustom";
			this.radioAutoSaveCustom.Size = new System.Drawing.Size(48, 16);
			this.radioAutoSaveCustom.TabIndex = 2;
			this.radioAutoSaveCustom.Text = "指定";
			// 
			// ARGBInterval
			// 
			this.ARGBInterval.Location = new System.Drawing.Point(40, 14);
			this.ARGBInterval.Maximum = new System.Decimal(new int[] {
																		 30,
																		 0,
																		 0,
																		 0});
			this.ARGBInterval.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.ARGBInterval.Name = "txtInterval";
			this.ARGBInterval.Size = new System.Drawing.Size(40, 19);
			this.ARGBInterval.TabIndex = 0;
			this.ARGBInterval.Value = new System.Decimal(new int[] {
																	   5,
																	   0,
																	   0,
																	   0});
			// 
			// cbAutoSave
			// 
			this.cbAutoSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbAutoSave.Location = new System.Drawing.Point(24, 22);
			this.cbAutoSave.Name = "checkBoxAutoSave";
			this.cbAutoSave.Size = new System.Drawing.Size(168, 16);
			this.cbAutoSave.TabIndex = 0;
			this.cbAutoSave.Text = "自動バックアップを有効にする";
			this.cbAutoSave.CheckStateChanged += new System.EventHandler(this.checkBoxAutoSave_CheckStateChanged);
			// 
			// pnlGeneralShow
			// 
			this.pnlGeneralShow.Controls.Add(this.checkBoxNewLine);
			this.pnlGeneralShow.Controls.Add(this.label10);
			this.pnlGeneralShow.Controls.Add(this.checkBoxTab);
			this.pnlGeneralShow.Controls.Add(this.checkBoxEof);
			this.pnlGeneralShow.Controls.Add(this.checkBoxShowMode);
			this.pnlGeneralShow.Controls.Add(this.combLineStyle);
			this.pnlGeneralShow.Controls.Add(this.checkBoxZenkaku);
			this.pnlGeneralShow.Controls.Add(this.checkBoxHankaku);
			this.pnlGeneralShow.Controls.Add(this.checkBoxToolbar);
			this.pnlGeneralShow.Controls.Add(this.checkBoxStatusbar);
			this.pnlGeneralShow.Controls.Add(this.checkBoxBRIEF);
			this.pnlGeneralShow.Controls.Add(this.checkBoxRuler);
			this.pnlGeneralShow.Controls.Add(this.checkBoxLeftbar);
			this.pnlGeneralShow.Location = new System.Drawing.Point(208, 320);
			this.pnlGeneralShow.Name = "pnlGeneralShow";
			this.pnlGeneralShow.Size = new System.Drawing.Size(48, 48);
			this.pnlGeneralShow.TabIndex = 14;
			// 
			// pnlGeneralOthers
			// 
			this.pnlGeneralOthers.Controls.Add(this.textTab);
			this.pnlGeneralOthers.Controls.Add(this.textResentFiles);
			this.pnlGeneralOthers.Controls.Add(this.checkBoxShortFileName);
			this.pnlGeneralOthers.Controls.Add(this.label9);
			this.pnlGeneralOthers.Controls.Add(this.checkBoxHOMEKEYFIRST);
			this.pnlGeneralOthers.Controls.Add(this.combEncode);
			this.pnlGeneralOthers.Controls.Add(this.label7);
			this.pnlGeneralOthers.Controls.Add(this.combNewLine);
			this.pnlGeneralOthers.Controls.Add(this.label8);
			this.pnlGeneralOthers.Controls.Add(this.label12);
			this.pnlGeneralOthers.Controls.Add(this.comboBoxSQLIS);
			this.pnlGeneralOthers.Controls.Add(this.label15);
			this.pnlGeneralOthers.Controls.Add(this.label16);
			this.pnlGeneralOthers.Controls.Add(this.txtWheelLine);
			this.pnlGeneralOthers.Controls.Add(this.checkBoxSoftTab);
			this.pnlGeneralOthers.Controls.Add(this.groupBox1);
			this.pnlGeneralOthers.Controls.Add(this.checkBoxPositionSize);
			this.pnlGeneralOthers.Controls.Add(this.checkBoxAutoIndent);
			this.pnlGeneralOthers.Location = new System.Drawing.Point(376, 328);
			this.pnlGeneralOthers.Name = "pnlGeneralOthers";
			this.pnlGeneralOthers.Size = new System.Drawing.Size(48, 48);
			this.pnlGeneralOthers.TabIndex = 14;
			// 
			// checkBoxShortFileName
			// 
			this.checkBoxShortFileName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxShortFileName.Location = new System.Drawing.Point(24, 152);
			this.checkBoxShortFileName.Name = "checkBoxShortFileName";
			this.checkBoxShortFileName.Size = new System.Drawing.Size(200, 16);
			this.checkBoxShortFileName.TabIndex = 4;
			this.checkBoxShortFileName.Text = "タイトルバーに短いファイル名を表示";
			// 
			// pnlLanguageCustom
			// 
			this.pnlLanguageCustom.Controls.Add(this.label33);
			this.pnlLanguageCustom.Controls.Add(this.label34);
			this.pnlLanguageCustom.Location = new System.Drawing.Point(600, 200);
			this.pnlLanguageCustom.Name = "pnlLanguageCustom";
			this.pnlLanguageCustom.Size = new System.Drawing.Size(40, 48);
			this.pnlLanguageCustom.TabIndex = 15;
			this.pnlLanguageCustom.Visible = false;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(56, 32);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(230, 15);
			this.label33.TabIndex = 0;
			this.label33.Text = "現バージョンではカスタム言語設定はできません";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(56, 72);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(152, 15);
			this.label34.TabIndex = 0;
			this.label34.Text = "バージョンアップをお待ちください";
			// 
			// pnlLanguageCustom2
			// 
			this.pnlLanguageCustom2.BackColor = SystemColors.ActiveCaption;
			this.pnlLanguageCustom2.Location = new System.Drawing.Point(212, 21);
			this.pnlLanguageCustom2.Name = "panel4";
			this.pnlLanguageCustom2.Size = new System.Drawing.Size(528, 23);
			this.pnlLanguageCustom2.TabIndex = 4;
			// 
			// pnlToolbarAndContextmenu
			// 
			this.pnlToolbarAndContextmenu.Controls.Add(this.btnSaveToolbar);
			this.pnlToolbarAndContextmenu.Controls.Add(this.label37);
			this.pnlToolbarAndContextmenu.Controls.Add(this.btnAddToolButton);
			this.pnlToolbarAndContextmenu.Controls.Add(this.listToolbar);
			this.pnlToolbarAndContextmenu.Controls.Add(this.listToolbar2);
			this.pnlToolbarAndContextmenu.Controls.Add(this.btnDeleteToolBarButton);
			this.pnlToolbarAndContextmenu.Controls.Add(this.btnAddDeleteSeperetor);
			this.pnlToolbarAndContextmenu.Controls.Add(this.btnUp);
			this.pnlToolbarAndContextmenu.Controls.Add(this.btnDown);
			this.pnlToolbarAndContextmenu.Controls.Add(this.label38);
			this.pnlToolbarAndContextmenu.Location = new System.Drawing.Point(656, 56);
			this.pnlToolbarAndContextmenu.Name = "pnlToolbarAndContextmenu";
			this.pnlToolbarAndContextmenu.Size = new System.Drawing.Size(56, 56);
			this.pnlToolbarAndContextmenu.TabIndex = 16;
			this.pnlToolbarAndContextmenu.Visible = false;
			// 
			// btnSaveToolbar
			// 
			this.btnSaveToolbar.BackColor = SystemColors.Control;
			this.btnSaveToolbar.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSaveToolbar.Location = new System.Drawing.Point(392, 272);
			this.btnSaveToolbar.Name = "btnSaveToolbar";
			this.btnSaveToolbar.Size = new System.Drawing.Size(128, 24);
			this.btnSaveToolbar.TabIndex = 7;
			this.btnSaveToolbar.Text = "適用";
			this.btnSaveToolbar.Click += new System.EventHandler(this.btnSaveToolbar_Click);
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(24, 24);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(115, 15);
			this.label37.TabIndex = 4;
			this.label37.Text = "ツールバーコマンド一覧";
			// 
			// btnAddToolButton
			// 
			this.btnAddToolButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddToolButton.Location = new System.Drawing.Point(184, 64);
			this.btnAddToolButton.Name = "btnAddToolButton";
			this.btnAddToolButton.Size = new System.Drawing.Size(82, 24);
			this.btnAddToolButton.TabIndex = 1;
			this.btnAddToolButton.Text = "追加";
			this.btnAddToolButton.Click += new System.EventHandler(this.btnAddToolButton_Click);
			// 
			// listToolbar
			// 
			this.listToolbar.ItemHeight = 12;
			this.listToolbar.Location = new System.Drawing.Point(16, 48);
			this.listToolbar.Name = "listToolbar";
			this.listToolbar.Size = new System.Drawing.Size(160, 196);
			this.listToolbar.TabIndex = 0;
			this.listToolbar.DoubleClick += new System.EventHandler(this.listToolbar_DoubleClick);
			// 
			// listToolbar2
			// 
			this.listToolbar2.ItemHeight = 12;
			this.listToolbar2.Location = new System.Drawing.Point(272, 48);
			this.listToolbar2.Name = "listToolbar2";
			this.listToolbar2.Size = new System.Drawing.Size(160, 196);
			this.listToolbar2.TabIndex = 3;
			this.listToolbar2.DoubleClick += new System.EventHandler(this.listToolbar2_DoubleClick);
			// 
			// btnDeleteToolBarButton
			// 
			this.btnDeleteToolBarButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeleteToolBarButton.Location = new System.Drawing.Point(184, 160);
			this.btnDeleteToolBarButton.Name = "btnDeleteToolBarButton";
			this.btnDeleteToolBarButton.Size = new System.Drawing.Size(82, 24);
			this.btnDeleteToolBarButton.TabIndex = 2;
			this.btnDeleteToolBarButton.Text = "削除";
			this.btnDeleteToolBarButton.Click += new System.EventHandler(this.btnDeleteToolBarButton_Click);
			// 
			// btnAddDeleteSeperetor
			// 
			this.btnAddDeleteSeperetor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddDeleteSeperetor.Location = new System.Drawing.Point(184, 96);
			this.btnAddDeleteSeperetor.Name = "btnAddDeleteSeperetor";
			this.btnAddDeleteSeperetor.Size = new System.Drawing.Size(82, 24);
			this.btnAddDeleteSeperetor.TabIndex = 4;
			this.btnAddDeleteSeperetor.Text = "区切り線挿入";
			this.btnAddDeleteSeperetor.Click += new System.EventHandler(this.btnAddDeleteSeperetor_Click);
			// 
			// btnUp
			// 
			this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnUp.Location = new System.Drawing.Point(440, 64);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(82, 24);
			this.btnUp.TabIndex = 5;
			this.btnUp.Text = "上へ";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDown.Location = new System.Drawing.Point(440, 96);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(82, 24);
			this.btnDown.TabIndex = 6;
			this.btnDown.Text = "下へ";
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(288, 24);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(94, 15);
			this.label38.TabIndex = 4;
			this.label38.Text = "表示されるコマンド";
			// 
			// panelTray
			// 
			this.panelTray.Controls.Add(this.buttonDisableTray);
			this.panelTray.Controls.Add(this.buttonEnableTray);
			this.panelTray.Location = new System.Drawing.Point(272, 80);
			this.panelTray.Name = "panelTray";
			this.panelTray.Size = new System.Drawing.Size(128, 136);
			this.panelTray.TabIndex = 17;
			this.panelTray.Visible = true;
			// 
			// buttonDisableTray
			// 
			this.buttonDisableTray.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonDisableTray.Location = new System.Drawing.Point(24, 72);
			this.buttonDisableTray.Name = "buttonDisableTray";
			this.buttonDisableTray.Size = new System.Drawing.Size(152, 32);
			this.buttonDisableTray.TabIndex = 1;
			this.buttonDisableTray.Text = "常駐を無効";
			this.buttonDisableTray.Click += new System.EventHandler(this.buttonDisableTray_Click);
			// 
			// buttonEnableTray
			// 
			this.buttonEnableTray.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonEnableTray.Location = new System.Drawing.Point(24, 24);
			this.buttonEnableTray.Name = "buttonEnableTray";
			this.buttonEnableTray.Size = new System.Drawing.Size(152, 32);
			this.buttonEnableTray.TabIndex = 0;
			this.buttonEnableTray.Text = "常駐を有効";
			this.buttonEnableTray.Click += new System.EventHandler(this.buttonEnableTray_Click);
			// 
			// frmOption
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(774, 466);
			this.Controls.Add(this.panelTray);
			this.Controls.Add(this.pnlGeneralRegist);
			this.Controls.Add(this.pnlForAllLang);
			this.Controls.Add(this.pnlLanguage);
			this.Controls.Add(this.pnlToolbarAndContextmenu);
			this.Controls.Add(this.pnlGeneralFontAndColor);
			this.Controls.Add(this.pnlCodeAssist);
			this.Controls.Add(this.pnlAutoSave);
			this.Controls.Add(this.pnlGeneralOthers);
			this.Controls.Add(this.pnlMacro);
			this.Controls.Add(this.pnlGeneralShow);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pnlLanguageCustom);
			this.Controls.Add(this.pnlKeyboard);
			this.Controls.Add(this.treeView1);
			this.Controls.Add(this.btnSaveCurrent);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.pnlPrint);
			this.Controls.Add(this.pnlLanguageCustom2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOption";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "設定";
			this.Load += new System.EventHandler(this.frmOption_Load);
			this.pnlCodeAssist.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtAutoSS1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.pnlGeneralFontAndColor.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtWheelLine)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtPageUpDownLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textTab)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textResentFiles)).EndInit();
			this.pnlKeyboard.ResumeLayout(false);
			this.pnlGeneralRegist.ResumeLayout(false);
			this.pnlLanguage.ResumeLayout(false);
			this.pnlForAllLang.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.pnlMacro.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.pnlPrint.ResumeLayout(false);
			this.pnlAutoSave.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ARGBInterval)).EndInit();
			this.pnlGeneralShow.ResumeLayout(false);
			this.pnlGeneralOthers.ResumeLayout(false);
			this.pnlLanguageCustom.ResumeLayout(false);
			this.pnlToolbarAndContextmenu.ResumeLayout(false);
			this.panelTray.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
