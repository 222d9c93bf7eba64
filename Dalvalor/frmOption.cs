/*
 * Declares the fields and lifetime code of a settings form whose controls are mostly panels, check
 * boxes, numeric boxes, colour buttons and lists, arranged around the category tree treeView1. The
 * constructor runs in a fixed order: InitializeComponent first, then the lorlaTra1 key, then the
 * mainForm reference, and last the tnFirst lookup in the tree. Every control field is null until
 * InitializeComponent has run, so any new constructor code that reads a control must come after
 * that call. Dispose releases the components container only on an explicit dispose and then always
 * defers to the base Form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dalvalor.LorlaTra;

namespace Dalvalor
{
	public partial class frmOption : System.Windows.Forms.Form
	{
		/// <summary>
		/// The frmFirstEditor passed to the constructor. It is assigned once there and is not
		/// replaced anywhere in this code, so the dialog is tied to the one editor window that
		/// created it.
		/// </summary>
		frmFirstEditor mainForm;

		/// <summary>
		/// Heading text of the current page, drawn on panel1. It starts as the first category;
		/// each page of treeView1_AfterSelect sets it, and grouping nodes leave it as it was.
		/// </summary>
		private string cnpms = "全般";
		/// <summary>
		/// First child of the tree's first root node, looked up once in the constructor. Because it
		/// is cached, later changes to the tree's node layout do not update it.
		/// </summary>
		private System.Windows.Forms.TreeNode tnFirst;
		/// <summary>
		/// Category tree whose node layout the constructor depends on: it needs at least one root
		/// node that has at least one child when the form is built.
		/// </summary>
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.CheckBox checkBoxMemberAutoComplete;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Panel pnlCodeAssist;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox checkBoxKeywordComplete;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnBackColor;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.ComboBox combFont;
		private System.Windows.Forms.Button btnRulerBack;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.ComboBox combFontSize;
		private System.Windows.Forms.CheckBox checkBoxBRIEF;
		private System.Windows.Forms.CheckBox checkBoxSoftTab;
		private System.Windows.Forms.CheckBox checkBoxNewLine;
		private System.Windows.Forms.CheckBox checkBoxTab;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.ComboBox comboBoxSQLIS;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.ComboBox combEncode;
		private System.Windows.Forms.Panel pnlGeneralFontAndColor;
		private System.Windows.Forms.Label lblSelectionColor;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnRulerFore;
		private System.Windows.Forms.Button btnLeftbarBack;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnLeftbarFore;
		private System.Windows.Forms.Label lblTextColor;
		private System.Windows.Forms.NumericUpDown txtAutoSS1;
		private System.Windows.Forms.CheckBox checkBoxEof;
		private System.Windows.Forms.ComboBox combNewLine;
		private System.Windows.Forms.Button btnSelectionColor;
		private System.Windows.Forms.CheckBox checkBoxShowMode;
		private System.Windows.Forms.CheckBox checkBoxAutoIndent;
		private System.Windows.Forms.CheckBox checkBoxPositionSize;
		private System.Windows.Forms.CheckBox checkBoxToolbar;
		private System.Windows.Forms.CheckBox checkBoxStatusbar;
		private System.Windows.Forms.CheckBox checkBoxRuler;
		private System.Windows.Forms.CheckBox checkBoxLeftbar;
		private System.Windows.Forms.Label lblBackColor;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Panel pnlKeyboard;
		private System.Windows.Forms.Label lblLeftBarBack;
		private System.Windows.Forms.Panel pnlGeneralRegist;
		private System.Windows.Forms.Panel pnlLanguage;
		private Dalvalor.LorlaTra.LorlaTra lorlaTra1;
		private System.Windows.Forms.PictureBox pictureBold;
		private System.Windows.Forms.PictureBox pictureItalic;
		private System.Windows.Forms.CheckBox checkBoxZenkaku;
		private System.Windows.Forms.Label lblLeftBarFore;
		private System.Windows.Forms.Label lblRulerFore;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListBox listSyurui;
		private System.Windows.Forms.Button btnModeStrColor;
		private System.Windows.Forms.Label lblRulerBack;
		private System.Windows.Forms.TextBox txtExtenson;
		private System.Windows.Forms.Panel pnlForAllLang;
		private System.Windows.Forms.TextBox txtASMB;
		private System.Windows.Forms.Button btnLineHighlightColor;
		private System.Windows.Forms.Button btnNewLineColor;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblModeStrColor;
		private System.Windows.Forms.Label lblLineHighlightColor;
		private System.Windows.Forms.TextBox txtMacroBinPath;
		private System.Windows.Forms.Button btnTabColor;
		private System.Windows.Forms.Button btnEofColor;
		private System.Windows.Forms.ListBox listParam;
		private System.Windows.Forms.CheckBox checkBoxHankaku;
		private System.Windows.Forms.CheckBox checkBoxHOMEKEYFIRST;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.ComboBox combLineStyle;
		private System.Windows.Forms.NumericUpDown txtWheelLine;
		private System.Windows.Forms.NumericUpDown txtPageUpDownLine;
		private System.Windows.Forms.RadioButton radioFullPage;
		private System.Windows.Forms.RadioButton radioHalfPage;
		private System.Windows.Forms.RadioButton radioPageCustom;
		private System.Windows.Forms.Label lblNewLineColor;
		private System.Windows.Forms.Label lblTabColor;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblEofColor;
		private System.Windows.Forms.Label lblZenkakuColor;
		private System.Windows.Forms.Panel pnlMacro;
		private System.Windows.Forms.Label lblSpaceColor;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Panel pnlPrint;
		private System.Windows.Forms.CheckBox checkBoxNewGroup;
		private System.Windows.Forms.NumericUpDown textTab;
		private System.Windows.Forms.CheckBox checkBoxMacWarn;
		private System.Windows.Forms.TextBox txtParam;
		private System.Windows.Forms.RadioButton radioSaveSameDIR;
		private System.Windows.Forms.RadioButton radioAutoSaveCustom;
		private System.Windows.Forms.Button btnZenkakuColor;
		private System.Windows.Forms.Button btnSpaceColor;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.ComboBox combMacroLang;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.NumericUpDown textResentFiles;
		private System.Windows.Forms.CheckBox checkBoxMEditorLeftbar;
		private System.Windows.Forms.CheckBox checkBoxMEditorAutoIndent;
		private System.Windows.Forms.CheckBox checkBoxMEditorSoftTab;
		private System.Windows.Forms.CheckBox checkBoxMEditorHighLight;
		private System.Windows.Forms.CheckBox checkBoxAutoMKDir;
		private System.Windows.Forms.Label lblBracketInColor;
		private System.Windows.Forms.ListBox listMacroUsrASMB;
		private System.Windows.Forms.Label lblBracketOutColor;
		private System.Windows.Forms.PictureBox pictureUnderLine;
		private System.Windows.Forms.Button btnBracketInColor;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Button btnBracketOutColor;
		private System.Windows.Forms.Button btnSaveCurrent;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button btnStartMenu;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnSendTo;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnRegToContextMenu;
		private System.Windows.Forms.Panel pnlAutoSave;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel pnlGeneralShow;
		private System.Windows.Forms.Panel pnlGeneralOthers;
		private System.Windows.Forms.Button btnAssoc;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnDesktop;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnQuickLaunch;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Button btnColorForAllLang22;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Button btnSansyo;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.NumericUpDown ARGBInterval;
		private System.Windows.Forms.Panel pnlLanguageCustom;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Panel pnlLanguageCustom2;
		private System.Windows.Forms.CheckBox cbAutoSave;
		private System.Windows.Forms.CheckBox checkBoxShortFileName;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Button btnAddMacroLib;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnAddParam;
		private System.Windows.Forms.Button btnDeleteParam;
		private System.Windows.Forms.Panel pnlToolbarAndContextmenu;
		private System.Windows.Forms.ListBox listToolbar;
		private System.Windows.Forms.ListBox listToolbar2;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Button btnSaveToolbar;
		private System.Windows.Forms.Button btnAddToolButton;
		private System.Windows.Forms.Button btnDeleteToolBarButton;
		private System.Windows.Forms.Button btnAddDeleteSeperetor;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox txtAutoSaveDir;
		private System.Windows.Forms.CheckedListBox lstExtenson;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Panel panelTray;
		private System.Windows.Forms.Button buttonDisableTray;
		private System.Windows.Forms.Button buttonEnableTray;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Container for the form's non-visual components. It starts as null and stays null unless
		/// something assigns it, which is why Dispose tests it before use.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// frmOption クラスの新しいインスタンスを初期化します。
		/// </summary>
		public frmOption(frmFirstEditor ff)
		{
			// All the control fields above are populated here, so this call has to stay first.
			// Both lorlaTra1 and treeView1 are read just below, and either would throw
			// NullReferenceException if they were read before this line.
			InitializeComponent();
			// This assignment must come after InitializeComponent, because lorlaTra1 is
			// created there and is null until then. The value is built by joining four literals,
			// and the editor control receives it as one string.
			this.lorlaTra1.LicenseKey = "/dFcd"+ "486._"+ "2345_BB_,"+ "L "; 
			// Stored after the controls exist. Nothing in the constructor reads it, so its
			// position relative to the other steps does not matter here.
			this.mainForm = ff;
			// Nodes[0].Nodes[0] uses the TreeNodeCollection indexer twice, and each index must
			// exist. For example, if the first root node has no children, the second index throws
			// ArgumentOutOfRangeException and the form cannot be constructed. Since the exception
			// is not caught, it reaches whoever called new frmOption(...).
			this.tnFirst = this.treeView1.Nodes[0].Nodes[0];
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when Dispose() is called explicitly, such as when a modal dialog
			// is disposed or a using block ends. It is false on the finalizer path, where other
			// managed objects may already have been finalized and must not be touched.
			if( disposing )
			{
				// The null test covers a form built without any non-visual components, where
				// components keeps its initial null and calling Dispose on it would throw.
				if (components != null) 
				{
					// Disposing the container releases every component that was added to it, as
					// one step.
					components.Dispose();
				}
			}
			// Called on both the true and the false path, so the base Form always releases its
			// window handle and child controls. Its position after the components block means the
			// container is freed first.
			base.Dispose( disposing );
		}

	}
}
