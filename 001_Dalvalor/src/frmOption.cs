using System.ComponentModel;
using System.Windows.Forms;
using Dalvalor.LorlaTra;

namespace Dalvalor
{
	public partial class frmOption : System.Windows.Forms.Form
	{
		/// <summary>
		/// This reference to the calling editor form is assigned only in the constructor.
		/// </summary>
		frmFirstEditor frco;

		/// <summary>
		/// This is the category selected when the dialog first opens. It is a literal string, so
		/// any code comparing it against category names must use exactly the same text.
		/// </summary>
		private string optionCategory = "全般";
		/// <summary>
		/// This is set once in the constructor from the tree's first child node. It is not updated
		/// when the selection changes.
		/// </summary>
		private System.Windows.Forms.TreeNode tnFirst;
		private System.Windows.Forms.TreeView tvW;
		private System.Windows.Forms.Button bCANCEL;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Label lCategory;
		private System.Windows.Forms.CheckedListBox clKeys;
		private System.Windows.Forms.CheckBox cbKeys;
		private System.Windows.Forms.Label lKeys;
		private System.Windows.Forms.TextBox tbKeys;
		private System.Windows.Forms.Panel pViewAbout;
		private System.Windows.Forms.Button bAbout;
		private System.Windows.Forms.Label lUpdate;
		private System.Windows.Forms.CheckBox cbUpdate;
		private System.Windows.Forms.ColorDialog cdColor;
		private System.Windows.Forms.Button bBackColor;
		private System.Windows.Forms.Label lBackColor;
		private System.Windows.Forms.Button bForeColor;
		private System.Windows.Forms.Label lForeColor;
		private System.Windows.Forms.Label lFont;
		private System.Windows.Forms.ComboBox cbFont;
		private System.Windows.Forms.Button bFont;
		private System.Windows.Forms.Label lFontSize;
		private System.Windows.Forms.ComboBox cbFontSize;
		private System.Windows.Forms.CheckBox cbFontBold;
		private System.Windows.Forms.CheckBox cbFontItalic;
		private System.Windows.Forms.CheckBox cbFontUnderline;
		private System.Windows.Forms.CheckBox cbFontStrikeout;
		private System.Windows.Forms.Label lName;
		private System.Windows.Forms.ComboBox cbColorName;
		private System.Windows.Forms.Label lTAB;
		private System.Windows.Forms.ComboBox cbTAB;
		private System.Windows.Forms.Panel pViewOption;
		private System.Windows.Forms.Label lTab;
		private System.Windows.Forms.Label lCol;
		private System.Windows.Forms.Button bAdd;
		private System.Windows.Forms.Button bEDIT;
		private System.Windows.Forms.Label lEdit;
		private System.Windows.Forms.Button bDEL;
		private System.Windows.Forms.Label lAndKeys;
		private System.Windows.Forms.NumericUpDown nudAndKeys;
		private System.Windows.Forms.CheckBox cbAndKeys;
		private System.Windows.Forms.ComboBox cbAndColorName;
		private System.Windows.Forms.Button bAndBackColor;
		private System.Windows.Forms.CheckBox cbAndFontBold;
		private System.Windows.Forms.CheckBox cbAndFontItalic;
		private System.Windows.Forms.CheckBox cbAndUnderline;
		private System.Windows.Forms.CheckBox cbAndStrkeOut;
		private System.Windows.Forms.CheckBox cbOrFontBold;
		private System.Windows.Forms.CheckBox cbOrFontItalic;
		private System.Windows.Forms.CheckBox cbOrUnderline;
		private System.Windows.Forms.Label lOrKeys;
		private System.Windows.Forms.NumericUpDown nudOrKeys;
		private System.Windows.Forms.Panel pSection;
		private System.Windows.Forms.Label lOrColorName;
		private System.Windows.Forms.Panel pOrBackColor;
		private System.Windows.Forms.Panel pAndBackColor;
		private Dalvalor.LorlaTra.LorlaTra calvitiaEDTDownload;
		private System.Windows.Forms.PictureBox pbDownload;
		private System.Windows.Forms.PictureBox pbUpdate;
		private System.Windows.Forms.CheckBox cbShowAllDay;
		private System.Windows.Forms.Label lShowLine;
		private System.Windows.Forms.Label lFleImageView;
		private System.Windows.Forms.GroupBox gbBtn;
		private System.Windows.Forms.ListBox lbBtnItem;
		private System.Windows.Forms.Button bBtnEdit;
		private System.Windows.Forms.Label lBtnZKind;
		private System.Windows.Forms.TextBox tbBtnKind;
		private System.Windows.Forms.Panel pBtn;
		private System.Windows.Forms.TextBox tbLileFyleName;
		private System.Windows.Forms.Button bFileAdd;
		private System.Windows.Forms.Button bFileEdit;
		private System.Windows.Forms.GroupBox gbPrcess;
		private System.Windows.Forms.Label lProcess;
		private System.Windows.Forms.Label lProcessLile;
		private System.Windows.Forms.TextBox tbProcessFile;
		private System.Windows.Forms.Button bProcessStart;
		private System.Windows.Forms.Button bProcessEdit;
		private System.Windows.Forms.ListBox lbProcessLileList;
		private System.Windows.Forms.CheckBox cbSkipin;
		private System.Windows.Forms.CheckBox cbColmuC;
		private System.Windows.Forms.CheckBox cbDelete;
		private System.Windows.Forms.ComboBox cbFileTyle;
		private System.Windows.Forms.NumericUpDown nudFileTylePoint;
		private System.Windows.Forms.NumericUpDown nudLineMax;
		private System.Windows.Forms.RadioButton rbTylefix;
		private System.Windows.Forms.RadioButton rbTylenull;
		private System.Windows.Forms.RadioButton rbTyledel;
		private System.Windows.Forms.Label lFonts;
		private System.Windows.Forms.Label lSample;
		private System.Windows.Forms.Panel pZImage;
		private System.Windows.Forms.Label lZImage;
		private System.Windows.Forms.Label lYImage;
		private System.Windows.Forms.Panel pYImage;
		private System.Windows.Forms.Label lImage;
		private System.Windows.Forms.GroupBox gbAnyWorksKeys;
		private System.Windows.Forms.Panel pKeys;
		private System.Windows.Forms.CheckBox cbAnyKeysOne;
		private System.Windows.Forms.NumericUpDown nudAnyKeysOneLeng;
		private System.Windows.Forms.CheckBox cbAnyKeysOneFyle;
		private System.Windows.Forms.TextBox tbAnyKeysOneFile;
		private System.Windows.Forms.RadioButton rbAnyKeysOne;
		private System.Windows.Forms.RadioButton rbAnyKeysFile;
		private System.Windows.Forms.Button bAnyKeysFile;
		private System.Windows.Forms.Button bFyleSave;
		private System.Windows.Forms.Label lAnyKeysFile;
		private System.Windows.Forms.ComboBox cbAnyKeysFileBackColor;
		private System.Windows.Forms.Label lAnyKeysStrokeLeng;
		private System.Windows.Forms.NumericUpDown nudAnyKeysStrokeLeng;
		private System.Windows.Forms.CheckBox cbAnyKeysDailyUse;
		private System.Windows.Forms.CheckBox cbAnyKeysPsyCompare;
		private System.Windows.Forms.CheckBox cbAnyKeysSpell;
		private System.Windows.Forms.CheckBox cbAnyKeysQuestion;
		private System.Windows.Forms.CheckBox cbAnyKeysNum;
		private System.Windows.Forms.Label lAnyKeysSpell;
		private System.Windows.Forms.ListBox lbAnyKeysQA;
		private System.Windows.Forms.Label lAnyKeysQuestionKey;
		private System.Windows.Forms.PictureBox picAnyKeysFyle;
		private System.Windows.Forms.Button bAnyKeysQuestionAdd;
		private System.Windows.Forms.Label lAnyKeysQuestion;
		private System.Windows.Forms.Button bAnyKeysQuestionEdit;
		private System.Windows.Forms.Button bAnyKeysQuestionDelete;
		private System.Windows.Forms.Label lAnyKeysAnswer;
		private System.Windows.Forms.Label lInWorksKeysFile;
		private System.Windows.Forms.Label lInWorksKeysFileHelp;
		private System.Windows.Forms.Button bInWorksKeysFile;
		private System.Windows.Forms.Label lInWorksKeysContensFyleHelp;
		private System.Windows.Forms.Button bInWorksKeysFileEdit;
		private System.Windows.Forms.Label lInWorksKeysDicHelp;
		private System.Windows.Forms.Button bInWorksKeysDic;
		private System.Windows.Forms.Panel pInWorksKeysHelp;
		private System.Windows.Forms.Panel pInWorksKeysDic;
		private System.Windows.Forms.Panel pInWorksKeysContxt;
		private System.Windows.Forms.Panel pInWorksKeysEtc;
		private System.Windows.Forms.Button bInWorksTopMojiColor;
		private System.Windows.Forms.Label lInWorksTopMojiColor;
		private System.Windows.Forms.Button bInWorksBakColor;
		private System.Windows.Forms.Label lInWorksBakColor;
		private System.Windows.Forms.Button bInWorksMojiColor;
		private System.Windows.Forms.Label lInWorksMojiColor;
		private System.Windows.Forms.Button bInWorksLineColor;
		private System.Windows.Forms.Label lInWorksLineColor;
		private System.Windows.Forms.Button bInWorksSelectColor;
		private System.Windows.Forms.Label lInWorksSelectColor;
		private System.Windows.Forms.Button bInWorksCursorColor;
		private System.Windows.Forms.Label lInWorksCursorColor;
		private System.Windows.Forms.Label lInWorksStrokeCount;
		private System.Windows.Forms.Label lInWorksStrokeLengMin;
		private System.Windows.Forms.Label lInWorksStroke2mCount;
		private System.Windows.Forms.Label lInWorksStroke2mCount5;
		private System.Windows.Forms.Label lInWorksStroke2mCount3;
		private System.Windows.Forms.Label lInWorksStroke2mCount9bf;
		private System.Windows.Forms.NumericUpDown nudInWorksKeysPntMin;
		private System.Windows.Forms.Panel pInWorksKeysPnt;
		private System.Windows.Forms.Label lInWorksStroke2cmCount0;
		private System.Windows.Forms.Label lInWorksStroke2cmCount50;
		private System.Windows.Forms.Label lInWorksStroke2cmCount30;
		private System.Windows.Forms.Label lInWorksKeysPntMin;
		private System.Windows.Forms.Panel pInWorksKeysCountStrokeLeng;
		private System.Windows.Forms.CheckBox cbStartData;
		private System.Windows.Forms.CheckBox cbStartOption;
		private System.Windows.Forms.Label lProfileHelp;
		private System.Windows.Forms.Label lWindowsSizeHelp;
		private System.Windows.Forms.Button bProfileFile;
		private System.Windows.Forms.Button bProfileNew;
		private System.Windows.Forms.Button bProfileSave;
		private System.Windows.Forms.Button bProfileDelete;
		private System.Windows.Forms.Panel pProfileHelp;
		private System.Windows.Forms.ListBox lbInWorksKeysDicSentense;
		private System.Windows.Forms.ListBox lbInWorksKeysDicWord;
		private System.Windows.Forms.Label lInWorksKeysOneKeyHelp;
		private System.Windows.Forms.Label lInWorksKeysContensFyleHelp2;
		private System.Windows.Forms.Button bQALengFile;
		private System.Windows.Forms.Button bQALengFileEdit;
		private System.Windows.Forms.Button bQALengFileHelp;
		private System.Windows.Forms.Button bQALengAdd;
		private System.Windows.Forms.Button bQALengDelete;
		private System.Windows.Forms.Label lQALengFile;
		private System.Windows.Forms.TextBox tbPrfile;
		private System.Windows.Forms.CheckedListBox cbStartFyle;
		private System.Windows.Forms.Button bStartFyle;
		private System.Windows.Forms.Label lQAleng;
		private System.Windows.Forms.Panel pQALengFioe;
		private System.Windows.Forms.Button bImport;
		private System.Windows.Forms.Button bExport;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// This holds the designer-created non-visual components, and Dispose releases them as a
		/// group. It stays null when the designer creates none.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// frmOption クラスの新しいインスタンスを初期化します。
		/// </summary>
		public frmOption(frmFirstEditor ff)
		{
			// This call must run before any other statement in the constructor, because every
			// control field declared above is null until it returns.
			InitializeComponent();
			// This assignment must come after InitializeComponent, because calvitiaEDTDownload is
			// created there and is null until then. The value is built by joining four literals,
			// and the editor control receives it as one string.
			this.calvitiaEDTDownload.dfgERTdf = "/dFcd"+ "486._"+ "2345_BB_,"+ "L "; 
			// The owning editor form is kept so the dialog can refer back to it. No null check is
			// made, so a null argument is stored as it is.
			this.frco = ff;
			// The tree built by InitializeComponent must have at least one root node with at least
			// one child. Otherwise this indexer throws ArgumentOutOfRangeException and the dialog
			// cannot be constructed. The stored node is the first child of the first root, not the
			// root itself.
			this.tnFirst = this.tvW.Nodes[0].Nodes[0];
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// A true disposing value means the call came from Dispose(), so managed components may
			// still be released. When the finalizer calls with false, only base.Dispose runs.
			if( disposing )
			{
				// The field starts as null and is only set if the designer code creates a
				// container, so it may still be null here.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// This line runs for both values of disposing, so the base form always releases its
			// own handle and controls.
			base.Dispose( disposing );
		}

	}
}
