/*
 * A find-and-replace dialog bound to one LorlaTra editor. Each button turns the four option check
 * boxes into a FindOption set and stops if the search box is empty or, with regular expressions
 * on, the pattern does not parse. It then calls the editor's Find, Replace or ReplaceAll.
 * Afterwards a search or replacement text not yet in its drop-down is added, and the whole list is
 * copied to the form's field and to the editor's FindWordList or ReplaceWordList. Lists handed in
 * before the form loads replace the drop-down items on Load, and a second class holds one static
 * Templates table.
 */
using System;
using System.Windows.Forms;
using Dalvalor.LorlaTra;

// バージョン 06/06/07 [Stable]  //
		
		///*------------------------------------------------------------------------*/
		///* 検索、置換フォームのコードビハインド                                   */
		///*------------------------------------------------------------------------*/
class EditorFileState : Form {
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.TabPage tabPage2;
	private System.Windows.Forms.CheckBox checkCharCase;
	private System.Windows.Forms.CheckBox checkWord;
	private System.Windows.Forms.CheckBox checkBackward;
	private System.Windows.Forms.CheckBox checkRegex;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.ComboBox combSearchSTR;
	private System.Windows.Forms.ComboBox combForReplaceSTR;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.Button btnSearch;
	private System.Windows.Forms.Button btnReplace;
	private System.Windows.Forms.Button btnReplaceAll;
	private System.Windows.Forms.Button btnClose;
	private System.Windows.Forms.TabControl tabControl1;
	private System.Windows.Forms.TabPage tabPage1;
	/// <summary>
	/// The editor every button acts on, set once by the constructor.
	/// </summary>
	private LorlaTra editor_;
	/// <summary>
	/// Search history: copied into the drop-down on Load when not null, and replaced by a fresh
	/// array whenever a new search text is added.
	/// </summary>
	private string[] search_words_;
	private string[] replace_words_;
	private System.ComponentModel.Container components = null;

	#region コンストラクタ
	public EditorFileState(LorlaTra editor) {
		InitializeComponent();
		editor_ = editor;
		// Both histories start null, so Load keeps the drop-downs as InitializeComponent left them
		// unless a list is set before the form loads.
		search_words_ = null; // 検索したい文字列を保存するための配列
		replace_words_ = null; // 置換する文字列を保存するための配列

		Application.EnableVisualStyles();
	}
	#endregion
	
	#region メモリの開放
	protected override void Dispose( bool disposing ) {
		if( disposing )	{
			if ( components != null ) {
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	#endregion

	#region コンポーネントの初期化

	/// <summary>
	/// コンポーネントの初期化
	/// </summary>
	private void InitializeComponent() {
		this.tabControl1 = new System.Windows.Forms.TabControl();
		this.tabPage1 = new System.Windows.Forms.TabPage();
		this.btnClose = new System.Windows.Forms.Button();
		this.btnReplaceAll = new System.Windows.Forms.Button();
		this.btnReplace = new System.Windows.Forms.Button();
		this.btnSearch = new System.Windows.Forms.Button();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.checkRegex = new System.Windows.Forms.CheckBox();
		this.checkBackward = new System.Windows.Forms.CheckBox();
		this.checkWord = new System.Windows.Forms.CheckBox();
		this.checkCharCase = new System.Windows.Forms.CheckBox();
		this.combForReplaceSTR = new System.Windows.Forms.ComboBox();
		this.combSearchSTR = new System.Windows.Forms.ComboBox();
		this.label2 = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.tabPage2 = new System.Windows.Forms.TabPage();
		this.tabControl1.SuspendLayout();
		this.tabPage1.SuspendLayout();
		this.groupBox1.SuspendLayout();
		this.SuspendLayout();

		//
		// tabControl1
		//
		this.tabControl1.Controls.Add( this.tabPage1 );
		this.tabControl1.Controls.Add( this.tabPage2 );
		this.tabControl1.Location = new System.Drawing.Point( 8, 9 );
		this.tabControl1.Name = "tabControl1";
		this.tabControl1.SelectedIndex = 0;
		this.tabControl1.Size = new System.Drawing.Size( 496, 175 );
		this.tabControl1.TabIndex = 0;
	 
		//
		// tabPage1
		//
		this.tabPage1.Controls.Add( this.btnClose );
		this.tabPage1.Controls.Add( this.btnReplaceAll );
		this.tabPage1.Controls.Add( this.btnReplace );
		this.tabPage1.Controls.Add( this.btnSearch );
		this.tabPage1.Controls.Add( this.groupBox1 );
		this.tabPage1.Controls.Add( this.combForReplaceSTR );
		this.tabPage1.Controls.Add( this.combSearchSTR );
		this.tabPage1.Controls.Add( this.label2 );
		this.tabPage1.Controls.Add( this.label1 );
		this.tabPage1.Location = new System.Drawing.Point( 4, 21 );
		this.tabPage1.Name = "tabPage1";
		this.tabPage1.Size = new System.Drawing.Size( 488, 150 );
		this.tabPage1.TabIndex = 0;
		this.tabPage1.Text = "検索、置換";
	 
		//
		// btnClose
		//
		this.btnClose.DialogResult  = DialogResult.Cancel;
		this.btnClose.FlatStyle = FlatStyle.System;
		this.btnClose.Location = new System.Drawing.Point( 383, 112 );
		this.btnClose.Name = "btnClose";
		this.btnClose.Size = new System.Drawing.Size( 91, 24 );
		this.btnClose.TabIndex = 6;
		this.btnClose.Text = "閉じる";
		this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
	 
		//
		// btnReplaceAll
		//
		this.btnReplaceAll.FlatStyle = FlatStyle.System;
		this.btnReplaceAll.Location = new System.Drawing.Point( 383, 70 );
		this.btnReplaceAll.Name = "btnReplaceAll";
		this.btnReplaceAll.Size = new System.Drawing.Size( 91, 24 );
		this.btnReplaceAll.TabIndex = 5;
		this.btnReplaceAll.Text = "すべて置換(&A)";
		this.btnReplaceAll.Click += new System.EventHandler( this.btnReplaceAll_Click );
	 
		//
		// btnReplace
		//
		this.btnReplace.FlatStyle = FlatStyle.System;
		this.btnReplace.Location = new System.Drawing.Point( 383, 41 );
		this.btnReplace.Name = "btnReplace";
		this.btnReplace.Size = new System.Drawing.Size( 91, 24 );
		this.btnReplace.TabIndex = 4;
		this.btnReplace.Text = "置換(&R)";
		this.btnReplace.Click += new System.EventHandler( this.btnReplace_Click );
	 
		//
		// btnSearch
		//
		this.btnSearch.FlatStyle = FlatStyle.System;
		this.btnSearch.Location = new System.Drawing.Point( 383, 12 );
		this.btnSearch.Name = "btnSearch";
		this.btnSearch.Size = new System.Drawing.Size( 91, 24 );
		this.btnSearch.TabIndex = 3;
		this.btnSearch.Text = "次を検索(&F)";
		this.btnSearch.Click += new System.EventHandler( this.btnSearch_Click );
	 
		//
		// groupBox1
		//
		this.groupBox1.Controls.Add( this.checkRegex );
		this.groupBox1.Controls.Add( this.checkBackward );
		this.groupBox1.Controls.Add( this.checkWord );
		this.groupBox1.Controls.Add( this.checkCharCase );
		this.groupBox1.Location = new System.Drawing.Point( 15, 65 );
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size( 344, 71 );
		this.groupBox1.TabIndex = 2;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "オプション";

		//
		// checkRegex
		//
		this.checkRegex.FlatStyle = FlatStyle.System;
		this.checkRegex.Location = new System.Drawing.Point( 208, 16 );
		this.checkRegex.Name = "checkRegex";
		this.checkRegex.Size = new System.Drawing.Size( 128, 24 );
		this.checkRegex.TabIndex = 2;
		this.checkRegex.Text = "正規表現を使う(&X)";
	 
		//
		// checkBackward
		//
		this.checkBackward.FlatStyle = FlatStyle.System;
		this.checkBackward.Location = new System.Drawing.Point( 208, 40 );
		this.checkBackward.Name = "checkBackward";
		this.checkBackward.Size = new System.Drawing.Size( 120, 16 );
		this.checkBackward.TabIndex = 3;
		this.checkBackward.Text = "上へ検索(&U)";
	 
		//
		// checkWord
		//
		this.checkWord.FlatStyle = FlatStyle.System;
		this.checkWord.Location = new System.Drawing.Point( 24, 40 );
		this.checkWord.Name = "checkWord";
		this.checkWord.Size = new System.Drawing.Size( 136, 16 );
		this.checkWord.TabIndex = 1;
		this.checkWord.Text = "単語単位で探す(&W)";
	 
		//
		// checkCharCase
		//
		this.checkCharCase.FlatStyle = FlatStyle.System;
		this.checkCharCase.Location = new System.Drawing.Point( 24, 16 );
		this.checkCharCase.Name = "checkCharCase";
		this.checkCharCase.Size = new System.Drawing.Size( 182, 24 );
		this.checkCharCase.TabIndex = 0;
		this.checkCharCase.Text = "大文字と小文字を区別する(&C)";
	 
		//
		// combForReplaceSTR
		//
		this.combForReplaceSTR.Location = new System.Drawing.Point( 124, 38 );
		this.combForReplaceSTR.Name = "combForReplaceSTR";
		this.combForReplaceSTR.Size = new System.Drawing.Size( 236, 20 );
		this.combForReplaceSTR.TabIndex = 1;
	 
		//
		// combSearchSTR
		//
		this.combSearchSTR.Location = new System.Drawing.Point( 124, 12 );
		this.combSearchSTR.Name = "combSearchSTR";
		this.combSearchSTR.Size = new System.Drawing.Size( 236, 20 );
		this.combSearchSTR.TabIndex = 0;
	 
		//
		// label2
		//
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point( 13, 38 );
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size( 104, 15 );
		this.label2.TabIndex = 10;
		this.label2.Text = "置換後の文字列(&P)";
	 
		//
		// label1
		//
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point( 13, 15 );
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size( 102, 15 );
		this.label1.TabIndex = 9;
		this.label1.Text = "検索する文字列(&N)";
	 
		//
		// tabPage2
		//
		this.tabPage2.Location = new System.Drawing.Point( 4, 21 );
		this.tabPage2.Name = "tabPage2";
		this.tabPage2.Size = new System.Drawing.Size( 488, 150 );
		this.tabPage2.TabIndex = 1;
		this.tabPage2.Text = "ファイル内の検索、置換";
	 
		//
		// frmSearchReplace
		//
		this.AcceptButton = this.btnSearch;
		this.AutoScaleBaseSize = new System.Drawing.Size( 5, 12 );
		this.CancelButton = this.btnClose;
		this.ClientSize = new System.Drawing.Size( 514, 192 );
		this.Controls.Add( this.tabControl1 );
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmSearchReplace";
		this.ShowInTaskbar = false;
		this.SizeGripStyle = SizeGripStyle.Hide;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "検索、置換";
		this.Load += new System.EventHandler( frmSearchReplace_Load );
		this.Closed += new System.EventHandler( frmSearchReplace_Closed );
	 
		this.tabControl1.ResumeLayout(false);
		this.tabPage1.ResumeLayout(false);
		this.groupBox1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

	#region イベント処理
	/// <summary>
	/// btnClose is also the CancelButton with DialogResult.Cancel, so Esc reaches the same close.
	/// </summary>
	private void btnClose_Click ( object sender, EventArgs e ) {
		this.Close();
	}

	private void frmSearchReplace_Closed ( object sender, EventArgs e ) {
		
	}

	/// <summary>
	/// Also runs on Enter, because btnSearch is the AcceptButton.
	/// </summary>
	private void btnSearch_Click (object sender, System.EventArgs e) {
		if ( combSearchSTR.Text =="" ) {
			return;
		}
		//
		// GUIの指定からfin_optionsを作る
		//
		FindOption fin_options = FindOption.None;
		// Each checked box adds one flag; case plus upward search, for example, gives CareCase |
		// Backward.
		if ( checkCharCase.Checked ) {
			fin_options |= FindOption.CareCase;
		}
		if ( checkWord.Checked ) {
			fin_options |= FindOption.WordOnly;
		}
		if ( checkBackward.Checked ) {
			fin_options |= FindOption.Backward;
		}
		if ( checkRegex.Checked ) {
			fin_options |= FindOption.RegularExpression;
			// Only checked with the regex box set; a pattern such as "(" fails to parse, shows its
			// message and no search is made.
			if ( !IsValidRegex () ) {
				return;
			}
		}
		//
		// 検索
		//
		editor_.Find ( combSearchSTR.Text, fin_options );

		// Searching for the same text twice adds it only the first time; on the second click Items
		// already contains it and both arrays stay as they were.
		if ( combSearchSTR.Text != "" &&
			 !combSearchSTR.Items.Contains ( combSearchSTR.Text ) ) {
			combSearchSTR.Items.Add ( combSearchSTR.Text );
			// A new snapshot of all items in the order added, given as one array to both the field
			// and the editor.
			string[] str_arry = new string[combSearchSTR.Items.Count];
			combSearchSTR.Items.CopyTo ( str_arry, 0 );
			search_words_ = str_arry;
			editor_.FindWordList = str_arry;
		}
		// The replacement text is saved here as well, although Find is not given it.
		if ( combForReplaceSTR.Text != "" &&
			 !combForReplaceSTR.Items.Contains ( combForReplaceSTR.Text ) ) {
			combForReplaceSTR.Items.Add ( combForReplaceSTR.Text );
			string[] str_arry = new string[combForReplaceSTR.Items.Count];
			combForReplaceSTR.Items.CopyTo ( str_arry, 0 );
			replace_words_ = str_arry;
			editor_.ReplaceWordList = str_arry;
		}
	}

	/// <summary>
	/// A list set before the form loads replaces the drop-down items, then focus goes to the search
	/// box.
	/// </summary>
	private void frmSearchReplace_Load (object sender, System.EventArgs e) {
		if ( search_words_ != null ) {
			combSearchSTR.Items.Clear ();
			combSearchSTR.Items.AddRange ( search_words_	);
		}
		if ( replace_words_ != null ) {
			combForReplaceSTR.Items.Clear ();
			combForReplaceSTR.Items.AddRange ( replace_words_	);
		}
		this.Show ();
		combSearchSTR.Focus ();
	}
	#endregion

	#region 検索文字列と置換文字列の配列へのアクセス
	/// <summary>
	/// Setting either list takes effect on the drop-down only at the next Load.
	/// </summary>
	public string[] SearchWords {
		get {
			return search_words_;
		}
		set {
			search_words_ = value;
		}
	}
	public string[] ReplaceWords {
		get {
			return replace_words_;
		}
		set {
			replace_words_ = value;
		}
	}
	/// <summary>
	/// Same as the SearchWords setter.
	/// </summary>
	public void SetFindStr(string[] words) {
		search_words_ = words;
	}
	public void SetReplaceStr(string[] words) {
		replace_words_ = words;
	}
	#endregion

	// A search text that is no regular expression shows its error, and the button does nothing.
	private bool IsValidRegex () {
		// Builds the pattern with default options only to see whether it parses; the message box
		// is owned by this form.
		try {
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex ( combSearchSTR.Text );
		} catch (Exception ex) {
			MessageBox.Show( this, ex.Message, "1Editor" );
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same checks and history steps as searching, but both texts go to the editor's Replace; an
	/// empty replacement is passed on and not added to the list.
	/// </summary>
	private void btnReplace_Click ( object sender, EventArgs e ) {
		if ( combSearchSTR.Text =="" ) {
			return;
		}
		//
		// GUIの指定からfin_optionsを作る
		//
		FindOption fin_options = FindOption.None;
		if ( checkCharCase.Checked ) {
			fin_options |= FindOption.CareCase;
		}
		if ( checkWord.Checked ) {
			fin_options |= FindOption.WordOnly;
		}
		if ( checkBackward.Checked ) {
			fin_options |= FindOption.Backward;
		}
		if ( checkRegex.Checked ) {
			fin_options |= FindOption.RegularExpression;
			if ( !IsValidRegex () ) {
				return;
			}
		}
		//
		// 置換
		//
		editor_.Replace ( combSearchSTR.Text, combForReplaceSTR.Text, fin_options );

		if ( combSearchSTR.Text != "" &&
			!combSearchSTR.Items.Contains ( combSearchSTR.Text ) ) {
			combSearchSTR.Items.Add ( combSearchSTR.Text );
			string[] str_arry = new string[combSearchSTR.Items.Count];
			combSearchSTR.Items.CopyTo ( str_arry, 0 );
			search_words_ = str_arry;
			editor_.FindWordList = str_arry;
		}
		if ( combForReplaceSTR.Text != "" &&
			 !combForReplaceSTR.Items.Contains ( combForReplaceSTR.Text ) ) {
			combForReplaceSTR.Items.Add ( combForReplaceSTR.Text );
			string[] str_arry = new string[combForReplaceSTR.Items.Count];
			combForReplaceSTR.Items.CopyTo ( str_arry, 0 );
			replace_words_ = str_arry;
			editor_.ReplaceWordList = str_arry;
		}
	}

	/// <summary>
	/// As Replace, but calls ReplaceAll, still with the Backward flag taken from its box.
	/// </summary>
	private void btnReplaceAll_Click ( object sender, EventArgs e ) {
		if ( combSearchSTR.Text == "" ) {
			return;
		}
		//
		// GUIの指定からfin_optionsを作る
		//
		FindOption fin_options = FindOption.None;
		if ( checkCharCase.Checked ) {
			fin_options |= FindOption.CareCase;
		}
		if ( checkWord.Checked ) {
			fin_options |= FindOption.WordOnly;
		}
		if ( checkBackward.Checked ) {
			fin_options |= FindOption.Backward;
		}
		if ( checkRegex.Checked ) {
			fin_options |= FindOption.RegularExpression;
			if ( !IsValidRegex () ) {
				return;
			}
		}
		//
		// 置換
		//
		editor_.ReplaceAll ( combSearchSTR.Text, combForReplaceSTR.Text, fin_options );

		if ( combSearchSTR.Text != "" &&
			 !combSearchSTR.Items.Contains ( combSearchSTR.Text ) ) {
			combSearchSTR.Items.Add ( combSearchSTR.Text );
			string[] str_arry = new string[combSearchSTR.Items.Count];
			combSearchSTR.Items.CopyTo ( str_arry, 0 );
			search_words_ = str_arry;
			editor_.FindWordList = str_arry;
		}
		if ( combForReplaceSTR.Text != "" &&
			 !combForReplaceSTR.Items.Contains ( combForReplaceSTR.Text ) ) {
			combForReplaceSTR.Items.Add ( combForReplaceSTR.Text );
			string[] str_arry = new string[combForReplaceSTR.Items.Count];
			combForReplaceSTR.Items.CopyTo ( str_arry, 0 );
			replace_words_ = str_arry;
			editor_.ReplaceWordList = str_arry;
		}
	}
}

/// <summary>
/// Holds one static Hashtable field, which is null until something assigns it.
/// </summary>
class DelphiTemplates {
	internal static System.Collections.Hashtable Templates;
}
