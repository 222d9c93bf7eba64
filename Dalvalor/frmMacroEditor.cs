/*
 * Provides a macro editor window: a LorlaTra editor control holds C# or VB macro source, and
 * compiled code is either run against the main editor or written out as a ".mexe" file. The C# and
 * VB menu items (CRad, VBRad) set the syntax highlighting and also choose the compiler for every
 * compile. CompileAndRun and CompileAndOut fill listView1 with compiler errors, and a double-click
 * on a row jumps to that line. Most insert-menu handlers paste an API snippet at the caret and
 * often select its parameter list. The shared frmFirstEditor instance supplies MacroRun,
 * configuration reads and the counters used to number editor windows.
 */
namespace Dalvalor
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	using System.Text;
	using System.IO;
	using System.Collections;
	using System.CodeDom.Compiler;
	using Dalvalor.LorlaTra;

	/// <summary>
	/// One instance exists per open macro editor window. Each takes a reference to the main editor
	/// in its constructor and releases itself in frmMacroEditor_Closed.
	/// </summary>
	public class frmMacroEditor : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// The owning main editor, set once in the constructor. It is the target for MacroRun, and
		/// its MacroEditorCount and MacroEditorMax fields drive the window title in Load and the
		/// counter reset in Closed.
		/// </summary>
		private frmFirstEditor maineditor;
		/// <summary>
		/// Returned by the MAC property. The compile paths in this class pass it on as a value
		/// argument and keep the compiled macro in their own parameter.
		/// </summary>
		private IMacro m = null;
		/// <summary>
		/// The source editor control. Its Text is what gets compiled, and its FileName is passed to
		/// MacroRun as the document name.
		/// </summary>
		private Dalvalor.LorlaTra.LorlaTra lorlaTra1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.StatusBar statusBar1;
		/// <summary>
		/// Holds the executable name used by the compile-to-file command. It is reset to
		/// "Macro1.mexe" on New and set to the source file's base name after Open or Save As.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuItem22;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.MenuItem menuItem24;
		private System.Windows.Forms.MenuItem menuItem25;
		private System.Windows.Forms.MenuItem menuItem26;
		private System.Windows.Forms.MenuItem 挿入ToolStripMenuItem;
		private System.Windows.Forms.MenuItem menuItem27;
		private System.Windows.Forms.MenuItem menuItem28;
		private System.Windows.Forms.MenuItem menuItem29;
		private System.Windows.Forms.MenuItem menuItem30;
		private System.Windows.Forms.MenuItem menuItem31;
		private System.Windows.Forms.MenuItem menuItem32;
		private System.Windows.Forms.MenuItem menuItem33;
		private System.Windows.Forms.MenuItem menuItem34;
		private System.Windows.Forms.MenuItem menuItem35;
		private System.Windows.Forms.MenuItem menuItem36;
		private System.Windows.Forms.MenuItem menuItem37;
		private System.Windows.Forms.MenuItem menuItem38;
		private System.Windows.Forms.MenuItem menuItem39;
		private System.Windows.Forms.MenuItem menuItem40;
		private System.Windows.Forms.MenuItem menuItem41;
		private System.Windows.Forms.MenuItem menuItem42;
		private System.Windows.Forms.MenuItem menuItem43;
		private System.Windows.Forms.MenuItem menuItem44;
		private System.Windows.Forms.MenuItem menuItem45;
		private System.Windows.Forms.MenuItem menuItem46;
		private System.Windows.Forms.MenuItem menuItem47;
		private System.Windows.Forms.MenuItem menuItem48;
		private System.Windows.Forms.MenuItem menuItem49;
		private System.Windows.Forms.MenuItem menuItem50;
		private System.Windows.Forms.MenuItem menuItem51;
		private System.Windows.Forms.MenuItem menuItem52;
		private System.Windows.Forms.MenuItem menuItem53;
		private System.Windows.Forms.MenuItem menuItem54;
		private System.Windows.Forms.MenuItem menuItem55;
		private System.Windows.Forms.MenuItem menuItem56;
		private System.Windows.Forms.MenuItem menuItem57;
		private System.Windows.Forms.MenuItem menuItem58;
		private System.Windows.Forms.MenuItem menuItem59;
		private System.Windows.Forms.MenuItem menuItem60;
		private System.Windows.Forms.MenuItem menuItem61;
		private System.Windows.Forms.MenuItem menuItem62;
		private System.Windows.Forms.MenuItem menuItem63;
		private System.Windows.Forms.MenuItem menuItem64;
		private System.Windows.Forms.MenuItem menuItem65;
		private System.Windows.Forms.MenuItem menuItem66;
		private System.Windows.Forms.MenuItem menuItem67;
		private System.Windows.Forms.MenuItem menuItem68;
		private System.Windows.Forms.MenuItem menuItem69;
		private System.Windows.Forms.MenuItem menuItem70;
		private System.Windows.Forms.MenuItem menuItem71;
		private System.Windows.Forms.MenuItem menuItem72;
		private System.Windows.Forms.MenuItem menuItem73;
		private System.Windows.Forms.MenuItem menuItem74;
		private System.Windows.Forms.MenuItem menuItem75;
		private System.Windows.Forms.MenuItem menuItem76;
		private System.Windows.Forms.MenuItem menuItem77;
		private System.Windows.Forms.MenuItem menuItem78;
		private System.Windows.Forms.MenuItem menuItem79;
		private System.Windows.Forms.MenuItem menuItem80;
		private System.Windows.Forms.MenuItem menuItem81;
		private System.Windows.Forms.MenuItem menuItem82;
		private System.Windows.Forms.MenuItem menuItem83;
		private System.Windows.Forms.MenuItem menuItem84;
		private System.Windows.Forms.MenuItem menuItem85;
		private System.Windows.Forms.MenuItem menuItem86;
		private System.Windows.Forms.MenuItem menuItem87;
		private System.Windows.Forms.MenuItem menuItem88;
		private System.Windows.Forms.MenuItem menuItem89;
		private System.Windows.Forms.MenuItem menuItem90;
		private System.Windows.Forms.MenuItem menuItem91;
		private System.Windows.Forms.MenuItem menuItem92;
		private System.Windows.Forms.MenuItem menuItem93;
		private System.Windows.Forms.MenuItem menuItem94;
		private System.Windows.Forms.MenuItem menuItem95;
		private System.Windows.Forms.MenuItem menuItem96;
		private System.Windows.Forms.MenuItem menuItem97;
		private System.Windows.Forms.MenuItem menuItem98;
		private System.Windows.Forms.MenuItem menuItem99;
		private System.Windows.Forms.MenuItem menuItem100;
		private System.Windows.Forms.MenuItem menuItem101;
		private System.Windows.Forms.MenuItem menuItem102;
		private System.Windows.Forms.MenuItem menuItem103;
		private System.Windows.Forms.MenuItem menuItem104;
		private System.Windows.Forms.MenuItem menuItem105;
		private System.Windows.Forms.MenuItem menuItem106;
		private System.Windows.Forms.MenuItem menuItem107;
		private System.Windows.Forms.MenuItem menuItem108;
		private System.Windows.Forms.MenuItem menuItem109;
		private System.Windows.Forms.MenuItem menuItem110;
		private System.Windows.Forms.MenuItem menuItem111;
		private System.Windows.Forms.MenuItem menuItem112;
		private System.Windows.Forms.MenuItem menuItem113;
		private System.Windows.Forms.MenuItem menuItem114;
		private System.Windows.Forms.MenuItem menuItem115;
		private System.Windows.Forms.MenuItem menuItem116;
		private System.Windows.Forms.MenuItem menuItem117;
		private System.Windows.Forms.MenuItem menuItem118;
		private System.Windows.Forms.MenuItem menuItem119;
		private System.Windows.Forms.MenuItem menuItem120;
		private System.Windows.Forms.MenuItem menuItem121;
		private System.Windows.Forms.MenuItem menuItem122;
		private System.Windows.Forms.MenuItem menuItem123;
		private System.Windows.Forms.MenuItem menuItem124;
		private System.Windows.Forms.MenuItem menuItem125;
		private System.Windows.Forms.MenuItem menuItem126;
		private System.Windows.Forms.MenuItem menuItem127;
		private System.Windows.Forms.MenuItem menuItem128;
		private System.Windows.Forms.MenuItem menuItem129;
		private System.Windows.Forms.MenuItem menuItem130;
		private System.Windows.Forms.MenuItem menuItem131;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Lists compiler errors, one row per error. Column 0 holds the line number and column 1
		/// holds the message.
		/// </summary>
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// Run-time argument picker. Because it is a DropDownList, its Text is always one of the
		/// entries that combArgs_DropDown loads.
		/// </summary>
		private System.Windows.Forms.ComboBox combArgs;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.MenuItem menuItem132;
		private System.Windows.Forms.MenuItem menuItem133;
		private System.Windows.Forms.MenuItem menuItem134;
		private System.Windows.Forms.MenuItem menuItem135;
		private System.Windows.Forms.MenuItem menuItem136;
		private System.Windows.Forms.MenuItem menuItem137;
		private System.Windows.Forms.MenuItem menuItem138;
		private System.Windows.Forms.MenuItem menuItem139;
		private System.Windows.Forms.MenuItem menuItem140;
		private System.Windows.Forms.MenuItem menuItem141;
		private System.Windows.Forms.MenuItem menuItem142;
		private System.Windows.Forms.MenuItem menuItem143;
		private System.Windows.Forms.MenuItem menuItem145;
		private System.Windows.Forms.MenuItem menuItem148;
		private System.Windows.Forms.MenuItem menuItem149;
		private System.Windows.Forms.MenuItem menuItem150;
		private System.Windows.Forms.MenuItem menuItem151;
		private System.Windows.Forms.MenuItem menuItem152;
		private System.Windows.Forms.MenuItem menuItem153;
		private System.Windows.Forms.MenuItem menuItem154;
		private System.Windows.Forms.MenuItem menuItem155;
		private System.Windows.Forms.MenuItem menuItem156;
		private System.Windows.Forms.MenuItem menuItem157;
		private System.Windows.Forms.MenuItem menuItem158;
		private System.Windows.Forms.MenuItem menuItem159;
		private System.Windows.Forms.MenuItem menuItem160;
		private System.Windows.Forms.MenuItem menuItem161;
		private System.Windows.Forms.MenuItem menuItem162;
		private System.Windows.Forms.MenuItem menuItem163;
		private System.Windows.Forms.MenuItem menuItem164;
		private System.Windows.Forms.MenuItem menuItem165;
		private System.Windows.Forms.MenuItem menuItem166;
		private System.Windows.Forms.MenuItem menuItem167;
		private System.Windows.Forms.MenuItem menuItem168;
		private System.Windows.Forms.MenuItem menuItem169;
		private System.Windows.Forms.MenuItem menuItem170;
		private System.Windows.Forms.MenuItem menuItem171;
		private System.Windows.Forms.MenuItem menuItem172;
		private System.Windows.Forms.MenuItem menuItem173;
		private System.Windows.Forms.MenuItem menuItem174;
		private System.Windows.Forms.MenuItem menuItem175;
		private System.Windows.Forms.MenuItem menuItem176;
		private System.Windows.Forms.MenuItem menuItem177;
		private System.Windows.Forms.MenuItem menuItem178;
		private System.Windows.Forms.MenuItem menuItem179;
		private System.Windows.Forms.MenuItem menuItem180;
		private System.Windows.Forms.MenuItem menuItem181;
		private System.Windows.Forms.MenuItem menuItem182;
		private System.Windows.Forms.MenuItem menuItem183;
		private System.Windows.Forms.MenuItem menuItem184;
		private System.Windows.Forms.MenuItem menuItem185;
		private System.Windows.Forms.MenuItem menuItem186;
		private System.Windows.Forms.MenuItem menuItem191;
		private System.Windows.Forms.MenuItem menuItem192;
		private System.Windows.Forms.MenuItem menuItem193;
		private System.Windows.Forms.MenuItem menuItem267;
		private System.Windows.Forms.MenuItem menuItem278;
		/// <summary>
		/// Checked means C#. Every compile path tests only CRad.Checked, so VB is chosen whenever
		/// it is false.
		/// </summary>
		private System.Windows.Forms.MenuItem CRad;
		private System.Windows.Forms.MenuItem VBRad;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;


		public frmMacroEditor(frmFirstEditor feditor)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// statusBarPanel1 shows the outcome of the last compile, or is blank. statusBarPanel2
			// is Panels[1], which lorlaTra1_CaretPositionChanged fills with the caret row and
			// column.
			this.statusBarPanel1.BorderStyle=StatusBarPanelBorderStyle.None;
			this.statusBarPanel1.Width=300;
			this.statusBarPanel1.Text="";

			this.statusBarPanel2.BorderStyle=StatusBarPanelBorderStyle.None;
			this.statusBarPanel2.Width=150;
			this.statusBarPanel2.Text="";

			// These controls are re-parented onto the status bar and placed from its right edge.
			// With the designer width of 832, textBox1 sits at x=704, label2 at 624, combArgs at
			// 506 and label3 at 434. The Bottom|Right anchors keep that spacing when the form is
			// resized.
			textBox1.Parent=statusBar1;
			textBox1.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;

			textBox1.Location=new Point(this.statusBar1.Width-textBox1.Width-16,(int)4);

			label2.Parent=statusBar1;
			label2.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
			label2.Location=new Point(this.statusBar1.Width-textBox1.Width-label2.Width-16,(int)8);

			combArgs.Parent=statusBar1;
			combArgs.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
			// The 22-pixel margin instead of 16 leaves a 6-pixel gap between combArgs and label2.
			combArgs.Location=new Point(this.statusBar1.Width-textBox1.Width-combArgs.Width-label2.Width-22,(int)4);

			label3.Parent=statusBar1;
			label3.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
			label3.Location=new Point(this.statusBar1.Width-textBox1.Width-label2.Width-combArgs.Width-label3.Width-22,(int)8);


			

			// The reference is stored before Load runs, because frmMacroEditor_Load reads the
			// window counters from it.
			maineditor=feditor;

			string sntaxtext="";
			sntaxtext +="/dFcd486._";
			sntaxtext +="2345_BB_,";
			sntaxtext +="L ";
			lorlaTra1.LicenseKey=sntaxtext;

			#region スケルトンソース

			// The starting text is the C# skeleton. It derives from Dalvalor.EditorMacro and overrides
			// Main, and the default C# language selection matches it.
			lorlaTra1.Text="class Macro : Dalvalor.EditorMacro"+"\r\n"
				+"{" +"\r\n"
				+"\t" +"public override object Main()" + "\r\n"
				+"\t" +"{" + "\r\n"
				+"\t\t" +"//このコマンドを実行しなければ" + "\r\n"
				+"\t\t" +"//マクロ実行時エディタがアクティブにならないことがあります" + "\r\n"
				+"\t\t" +"//Editor.Activate();" +"\r\n"
				+ "\r\n"
				+"\t\t" +"//TODO" + "\r\n"
				+ "\r\n"
				+"\t\t" +"//通常は null を返す" + "\r\n"
				+"\t\t" +"return null;" + "\r\n"
				+"\t" +"}" + "\r\n"
				+"}";
			#endregion
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lorlaTra1 = new Dalvalor.LorlaTra.LorlaTra();
			this.panel1 = new System.Windows.Forms.Panel();
			this.combArgs = new System.Windows.Forms.ComboBox();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem26 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.menuItem134 = new System.Windows.Forms.MenuItem();
			this.menuItem25 = new System.Windows.Forms.MenuItem();
			this.menuItem32 = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.menuItem98 = new System.Windows.Forms.MenuItem();
			this.menuItem28 = new System.Windows.Forms.MenuItem();
			this.menuItem29 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem30 = new System.Windows.Forms.MenuItem();
			this.menuItem33 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem42 = new System.Windows.Forms.MenuItem();
			this.menuItem43 = new System.Windows.Forms.MenuItem();
			this.menuItem44 = new System.Windows.Forms.MenuItem();
			this.menuItem45 = new System.Windows.Forms.MenuItem();
			this.menuItem46 = new System.Windows.Forms.MenuItem();
			this.menuItem47 = new System.Windows.Forms.MenuItem();
			this.menuItem48 = new System.Windows.Forms.MenuItem();
			this.menuItem49 = new System.Windows.Forms.MenuItem();
			this.menuItem50 = new System.Windows.Forms.MenuItem();
			this.menuItem51 = new System.Windows.Forms.MenuItem();
			this.menuItem52 = new System.Windows.Forms.MenuItem();
			this.menuItem53 = new System.Windows.Forms.MenuItem();
			this.menuItem54 = new System.Windows.Forms.MenuItem();
			this.menuItem55 = new System.Windows.Forms.MenuItem();
			this.menuItem56 = new System.Windows.Forms.MenuItem();
			this.menuItem57 = new System.Windows.Forms.MenuItem();
			this.menuItem58 = new System.Windows.Forms.MenuItem();
			this.menuItem59 = new System.Windows.Forms.MenuItem();
			this.menuItem60 = new System.Windows.Forms.MenuItem();
			this.menuItem61 = new System.Windows.Forms.MenuItem();
			this.menuItem62 = new System.Windows.Forms.MenuItem();
			this.menuItem63 = new System.Windows.Forms.MenuItem();
			this.menuItem64 = new System.Windows.Forms.MenuItem();
			this.menuItem65 = new System.Windows.Forms.MenuItem();
			this.menuItem66 = new System.Windows.Forms.MenuItem();
			this.menuItem67 = new System.Windows.Forms.MenuItem();
			this.menuItem68 = new System.Windows.Forms.MenuItem();
			this.menuItem69 = new System.Windows.Forms.MenuItem();
			this.menuItem70 = new System.Windows.Forms.MenuItem();
			this.menuItem71 = new System.Windows.Forms.MenuItem();
			this.menuItem72 = new System.Windows.Forms.MenuItem();
			this.menuItem162 = new System.Windows.Forms.MenuItem();
			this.menuItem163 = new System.Windows.Forms.MenuItem();
			this.menuItem160 = new System.Windows.Forms.MenuItem();
			this.menuItem165 = new System.Windows.Forms.MenuItem();
			this.menuItem73 = new System.Windows.Forms.MenuItem();
			this.menuItem74 = new System.Windows.Forms.MenuItem();
			this.menuItem75 = new System.Windows.Forms.MenuItem();
			this.menuItem76 = new System.Windows.Forms.MenuItem();
			this.menuItem77 = new System.Windows.Forms.MenuItem();
			this.menuItem78 = new System.Windows.Forms.MenuItem();
			this.menuItem79 = new System.Windows.Forms.MenuItem();
			this.menuItem80 = new System.Windows.Forms.MenuItem();
			this.menuItem81 = new System.Windows.Forms.MenuItem();
			this.menuItem82 = new System.Windows.Forms.MenuItem();
			this.menuItem83 = new System.Windows.Forms.MenuItem();
			this.menuItem84 = new System.Windows.Forms.MenuItem();
			this.menuItem85 = new System.Windows.Forms.MenuItem();
			this.menuItem86 = new System.Windows.Forms.MenuItem();
			this.menuItem87 = new System.Windows.Forms.MenuItem();
			this.menuItem88 = new System.Windows.Forms.MenuItem();
			this.menuItem89 = new System.Windows.Forms.MenuItem();
			this.menuItem90 = new System.Windows.Forms.MenuItem();
			this.menuItem91 = new System.Windows.Forms.MenuItem();
			this.menuItem92 = new System.Windows.Forms.MenuItem();
			this.menuItem93 = new System.Windows.Forms.MenuItem();
			this.menuItem94 = new System.Windows.Forms.MenuItem();
			this.menuItem95 = new System.Windows.Forms.MenuItem();
			this.menuItem96 = new System.Windows.Forms.MenuItem();
			this.menuItem97 = new System.Windows.Forms.MenuItem();
			this.menuItem99 = new System.Windows.Forms.MenuItem();
			this.menuItem100 = new System.Windows.Forms.MenuItem();
			this.menuItem101 = new System.Windows.Forms.MenuItem();
			this.menuItem102 = new System.Windows.Forms.MenuItem();
			this.menuItem103 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem145 = new System.Windows.Forms.MenuItem();
			this.menuItem149 = new System.Windows.Forms.MenuItem();
			this.menuItem150 = new System.Windows.Forms.MenuItem();
			this.menuItem151 = new System.Windows.Forms.MenuItem();
			this.menuItem152 = new System.Windows.Forms.MenuItem();
			this.menuItem153 = new System.Windows.Forms.MenuItem();
			this.menuItem154 = new System.Windows.Forms.MenuItem();
			this.menuItem164 = new System.Windows.Forms.MenuItem();
			this.menuItem155 = new System.Windows.Forms.MenuItem();
			this.menuItem166 = new System.Windows.Forms.MenuItem();
			this.menuItem156 = new System.Windows.Forms.MenuItem();
			this.menuItem157 = new System.Windows.Forms.MenuItem();
			this.menuItem158 = new System.Windows.Forms.MenuItem();
			this.menuItem159 = new System.Windows.Forms.MenuItem();
			this.menuItem167 = new System.Windows.Forms.MenuItem();
			this.menuItem148 = new System.Windows.Forms.MenuItem();
			this.menuItem161 = new System.Windows.Forms.MenuItem();
			this.menuItem168 = new System.Windows.Forms.MenuItem();
			this.menuItem267 = new System.Windows.Forms.MenuItem();
			this.menuItem278 = new System.Windows.Forms.MenuItem();
			this.menuItem170 = new System.Windows.Forms.MenuItem();
			this.menuItem171 = new System.Windows.Forms.MenuItem();
			this.menuItem169 = new System.Windows.Forms.MenuItem();
			this.menuItem36 = new System.Windows.Forms.MenuItem();
			this.menuItem191 = new System.Windows.Forms.MenuItem();
			this.menuItem192 = new System.Windows.Forms.MenuItem();
			this.menuItem193 = new System.Windows.Forms.MenuItem();
			this.menuItem178 = new System.Windows.Forms.MenuItem();
			this.menuItem179 = new System.Windows.Forms.MenuItem();
			this.menuItem180 = new System.Windows.Forms.MenuItem();
			this.menuItem181 = new System.Windows.Forms.MenuItem();
			this.menuItem182 = new System.Windows.Forms.MenuItem();
			this.menuItem183 = new System.Windows.Forms.MenuItem();
			this.挿入ToolStripMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem41 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItem38 = new System.Windows.Forms.MenuItem();
			this.menuItem39 = new System.Windows.Forms.MenuItem();
			this.menuItem104 = new System.Windows.Forms.MenuItem();
			this.menuItem174 = new System.Windows.Forms.MenuItem();
			this.menuItem175 = new System.Windows.Forms.MenuItem();
			this.menuItem176 = new System.Windows.Forms.MenuItem();
			this.menuItem177 = new System.Windows.Forms.MenuItem();
			this.menuItem184 = new System.Windows.Forms.MenuItem();
			this.menuItem185 = new System.Windows.Forms.MenuItem();
			this.menuItem186 = new System.Windows.Forms.MenuItem();
			this.menuItem105 = new System.Windows.Forms.MenuItem();
			this.menuItem172 = new System.Windows.Forms.MenuItem();
			this.menuItem173 = new System.Windows.Forms.MenuItem();
			this.menuItem106 = new System.Windows.Forms.MenuItem();
			this.menuItem107 = new System.Windows.Forms.MenuItem();
			this.menuItem108 = new System.Windows.Forms.MenuItem();
			this.menuItem109 = new System.Windows.Forms.MenuItem();
			this.menuItem110 = new System.Windows.Forms.MenuItem();
			this.menuItem111 = new System.Windows.Forms.MenuItem();
			this.menuItem112 = new System.Windows.Forms.MenuItem();
			this.menuItem113 = new System.Windows.Forms.MenuItem();
			this.menuItem114 = new System.Windows.Forms.MenuItem();
			this.menuItem115 = new System.Windows.Forms.MenuItem();
			this.menuItem116 = new System.Windows.Forms.MenuItem();
			this.menuItem117 = new System.Windows.Forms.MenuItem();
			this.menuItem118 = new System.Windows.Forms.MenuItem();
			this.menuItem119 = new System.Windows.Forms.MenuItem();
			this.menuItem120 = new System.Windows.Forms.MenuItem();
			this.menuItem121 = new System.Windows.Forms.MenuItem();
			this.menuItem122 = new System.Windows.Forms.MenuItem();
			this.menuItem123 = new System.Windows.Forms.MenuItem();
			this.menuItem124 = new System.Windows.Forms.MenuItem();
			this.menuItem125 = new System.Windows.Forms.MenuItem();
			this.menuItem126 = new System.Windows.Forms.MenuItem();
			this.menuItem127 = new System.Windows.Forms.MenuItem();
			this.menuItem128 = new System.Windows.Forms.MenuItem();
			this.menuItem129 = new System.Windows.Forms.MenuItem();
			this.menuItem130 = new System.Windows.Forms.MenuItem();
			this.menuItem131 = new System.Windows.Forms.MenuItem();
			this.menuItem132 = new System.Windows.Forms.MenuItem();
			this.menuItem133 = new System.Windows.Forms.MenuItem();
			this.menuItem135 = new System.Windows.Forms.MenuItem();
			this.menuItem136 = new System.Windows.Forms.MenuItem();
			this.menuItem137 = new System.Windows.Forms.MenuItem();
			this.menuItem138 = new System.Windows.Forms.MenuItem();
			this.menuItem139 = new System.Windows.Forms.MenuItem();
			this.menuItem140 = new System.Windows.Forms.MenuItem();
			this.menuItem141 = new System.Windows.Forms.MenuItem();
			this.menuItem142 = new System.Windows.Forms.MenuItem();
			this.menuItem143 = new System.Windows.Forms.MenuItem();
			this.menuItem40 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.CRad = new System.Windows.Forms.MenuItem();
			this.VBRad = new System.Windows.Forms.MenuItem();
			this.menuItem34 = new System.Windows.Forms.MenuItem();
			this.menuItem35 = new System.Windows.Forms.MenuItem();
			this.menuItem37 = new System.Windows.Forms.MenuItem();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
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
			this.lorlaTra1.BaseLinePosition = ((byte)(80));
			this.lorlaTra1.BatKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.BatKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.BatSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.BorderStyle = System.Windows.Forms.BorderStyle.None;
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
			this.lorlaTra1.CSharpKeyWordColor = System.Drawing.Color.Orchid;
			this.lorlaTra1.CSharpKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.CSharpMultiLineCommentColor = System.Drawing.Color.Tan;
			this.lorlaTra1.CSharpPreProWordColor = System.Drawing.Color.Brown;
			this.lorlaTra1.CSharpSingleLineCommentColor = System.Drawing.Color.Tan;
			this.lorlaTra1.CSharpSingleQuoteColor = System.Drawing.Color.Blue;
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
			this.lorlaTra1.EditorCaretShape = Dalvalor.LorlaTra.CaretShape.Vertical;
			this.lorlaTra1.EditorFont = new System.Drawing.Font("ＭＳ ゴシック", 10F);
			this.lorlaTra1.Encoding = Dalvalor.LorlaTra.EncodingKind.UNICODE;
			this.lorlaTra1.EofColor = System.Drawing.Color.Olive;
			this.lorlaTra1.EOFMark = false;
			this.lorlaTra1.FileName = "";
			this.lorlaTra1.FindWordList = null;
			this.lorlaTra1.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F);
			this.lorlaTra1.HalfPage = false;
			this.lorlaTra1.HighLight = Dalvalor.LorlaTra.HighlightStyle.None;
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
			this.lorlaTra1.LeftbarColor = System.Drawing.SystemColors.ControlDark;
			this.lorlaTra1.LeftBarStrColor = System.Drawing.SystemColors.WindowText;
			this.lorlaTra1.Lines = new string[] {
        "LorlaTra"};
			this.lorlaTra1.Location = new System.Drawing.Point(2, 2);
			this.lorlaTra1.Name = "lorlaTra1";
			this.lorlaTra1.NewLine = Dalvalor.LorlaTra.NewLineKind.CRLF;
			this.lorlaTra1.NewLineColor = System.Drawing.Color.Olive;
			this.lorlaTra1.NewLineMark = false;
			this.lorlaTra1.OracleFuncKeyWordColor = System.Drawing.Color.DeepPink;
			this.lorlaTra1.OracleFuncWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.OracleKeyWord1Color = System.Drawing.Color.Navy;
			this.lorlaTra1.OracleKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.OracleMultiCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.OracleSingleCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.OracleSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.PageUpDownLines = ((byte)(4));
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
			this.lorlaTra1.SelectionColor = System.Drawing.Color.ForestGreen;
			this.lorlaTra1.ShowBaseLine = false;
			this.lorlaTra1.ShowLeftbar = false;
			this.lorlaTra1.ShowRuler = false;
			this.lorlaTra1.ShowSyntaxString = false;
			this.lorlaTra1.ShowWordListTime = 500;
			this.lorlaTra1.Size = new System.Drawing.Size(828, 468);
			this.lorlaTra1.SizeNWSEMark = false;
			this.lorlaTra1.SoftTab = false;
			this.lorlaTra1.SpaceColor = System.Drawing.Color.Olive;
			this.lorlaTra1.SpaceMark = false;
			this.lorlaTra1.SQL = Dalvalor.LorlaTra.SqlIs.MySql;
			this.lorlaTra1.SQLServerFuncKeyWordColor = System.Drawing.Color.DeepPink;
			this.lorlaTra1.SQLServerFuncWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.SQLServerKeyWord1Color = System.Drawing.Color.Navy;
			this.lorlaTra1.SQLServerKeyWord2Color = System.Drawing.Color.MediumSlateBlue;
			this.lorlaTra1.SQLServerKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.SQLServerKeyWordStyle2 = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.SQLServerMultiCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.SQLServerSingleCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.SQLServerSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.CSharp;
			this.lorlaTra1.SyntaxStringColor = System.Drawing.Color.Olive;
			this.lorlaTra1.TabColor = System.Drawing.Color.Olive;
			this.lorlaTra1.TabIndex = 0;
			this.lorlaTra1.TabMark = false;
			this.lorlaTra1.TabSpace = ((byte)(4));
			this.lorlaTra1.VBDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.VBKeyWordColor = System.Drawing.Color.PaleVioletRed;
			this.lorlaTra1.VBKeyWordStyle = System.Drawing.FontStyle.Bold;
			this.lorlaTra1.VBPreProWordColor = System.Drawing.Color.Brown;
			this.lorlaTra1.VBScriptDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.VBScriptKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.VBScriptKeyWordColor2 = System.Drawing.Color.Silver;
			this.lorlaTra1.VBScriptKeyWordStyle = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.VBScriptKeyWordStyle2 = System.Drawing.FontStyle.Regular;
			this.lorlaTra1.VBScriptSingleLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.VBSingleLineCommentColor = System.Drawing.Color.Tan;
			this.lorlaTra1.WheelLines = ((byte)(4));
			this.lorlaTra1.WordList = false;
			this.lorlaTra1.WordList2 = false;
			this.lorlaTra1.XMLDoubleQuoteColor = System.Drawing.Color.Blue;
			this.lorlaTra1.XMLKeyWordColor = System.Drawing.Color.Navy;
			this.lorlaTra1.XMLKeyWordColor2 = System.Drawing.Color.Maroon;
			this.lorlaTra1.XMLMultiLineCommentColor = System.Drawing.Color.SeaGreen;
			this.lorlaTra1.XMLSingleQuoteColor = System.Drawing.Color.Brown;
			this.lorlaTra1.ZenkakuColor = System.Drawing.Color.Olive;
			this.lorlaTra1.ZenkakuMark = false;
			this.lorlaTra1.BeforeFileDroped += new Dalvalor.LorlaTra.BeforeFileDropedEventHandler(this.lorlaTra1_BeforeFileDroped);
			this.lorlaTra1.CaretPositionChanged += new Dalvalor.LorlaTra.LorlaTra.CaretposChangeEventHandler(this.lorlaTra1_CaretPositionChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lorlaTra1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.DockPadding.All = ((int)(2));
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(832, 472);
			this.panel1.TabIndex = 3;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// combArgs
			// 
			this.combArgs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combArgs.DropDownWidth = 320;
			this.combArgs.Location = new System.Drawing.Point(488, 568);
			this.combArgs.Name = "combArgs";
			this.combArgs.Size = new System.Drawing.Size(112, 20);
			this.combArgs.TabIndex = 1;
			this.combArgs.DropDown += new System.EventHandler(this.combArgs_DropDown);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 569);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1,
            this.statusBarPanel2});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(832, 24);
			this.statusBar1.TabIndex = 4;
			this.statusBar1.Text = "statusBar1";
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Text = "statusBarPanel1";
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.Location = new System.Drawing.Point(696, 572);
			this.textBox1.MaxLength = 30;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(112, 19);
			this.textBox1.TabIndex = 2;
			this.textBox1.Text = "Macro1.mexe";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem3,
            this.menuItem5,
            this.menuItem2,
            this.menuItem34});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem7,
            this.menuItem8,
            this.menuItem9,
            this.menuItem26,
            this.menuItem10});
			this.menuItem1.Text = "ファイル(&F)";
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 0;
			this.menuItem7.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.menuItem7.Text = "新規作成(&N)";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 1;
			this.menuItem8.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.menuItem8.Text = "開く(&O)...";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 2;
			this.menuItem9.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuItem9.Text = "保存(&S)";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// menuItem26
			// 
			this.menuItem26.Index = 3;
			this.menuItem26.Text = "名前付けて保存(&A)...";
			this.menuItem26.Click += new System.EventHandler(this.saveFileDialog1_ClickOK);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 4;
			this.menuItem10.Text = "終了(&X)";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem4,
            this.menuItem12});
			this.menuItem3.Text = "実行(&R)";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 0;
			this.menuItem4.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.menuItem4.Text = "実行(&R)";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 1;
			this.menuItem12.Shortcut = System.Windows.Forms.Shortcut.CtrlF5;
			this.menuItem12.Text = "コンパイル(&C)";
			this.menuItem12.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 2;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem6,
            this.menuItem15,
            this.menuItem16,
            this.menuItem14,
            this.menuItem36,
            this.挿入ToolStripMenuItem,
            this.menuItem20,
            this.menuItem22,
            this.menuItem38,
            this.menuItem39,
            this.menuItem40,
            this.menuItem17});
			this.menuItem5.Text = "コマンド挿入(&I)";
			this.menuItem5.Select += new System.EventHandler(this.menuItem13_Select);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 0;
			this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem31,
            this.menuItem134,
            this.menuItem25,
            this.menuItem32,
            this.menuItem23,
            this.menuItem24,
            this.menuItem27,
            this.menuItem98,
            this.menuItem28,
            this.menuItem29});
			this.menuItem6.Text = "Editor";
			this.menuItem6.Select += new System.EventHandler(this.eventHandler_Select);
			// 
			// menuItem31
			// 
			this.menuItem31.Index = 0;
			this.menuItem31.Text = "Activate";
			this.menuItem31.Click += new System.EventHandler(this.menuItem31_Click);
			this.menuItem31.Select += new System.EventHandler(this.menuItem31_Select);
			// 
			// menuItem134
			// 
			this.menuItem134.Index = 1;
			this.menuItem134.Text = "Contextmenu";
			this.menuItem134.Click += new System.EventHandler(this.menuItem134_Click);
			// 
			// menuItem25
			// 
			this.menuItem25.Index = 2;
			this.menuItem25.Text = "InstallKeyDownEvent";
			this.menuItem25.Click += new System.EventHandler(this.menuItem25_Click);
			// 
			// menuItem32
			// 
			this.menuItem32.Index = 3;
			this.menuItem32.Text = "InstallKeyPressEvent";
			this.menuItem32.Click += new System.EventHandler(this.menuItem32_Click);
			// 
			// menuItem23
			// 
			this.menuItem23.Index = 4;
			this.menuItem23.Text = "Location";
			this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click);
			this.menuItem23.Select += new System.EventHandler(this.menuItem23_Select);
			// 
			// menuItem24
			// 
			this.menuItem24.Index = 5;
			this.menuItem24.Text = "SetOwner";
			this.menuItem24.Click += new System.EventHandler(this.menuItem24_Click);
			this.menuItem24.Select += new System.EventHandler(this.menuItem24_Select);
			// 
			// menuItem27
			// 
			this.menuItem27.Index = 6;
			this.menuItem27.Text = "Size";
			this.menuItem27.Click += new System.EventHandler(this.menuItem27_Click);
			this.menuItem27.Select += new System.EventHandler(this.menuItem27_Select);
			// 
			// menuItem98
			// 
			this.menuItem98.Index = 7;
			this.menuItem98.Text = "UnInstallKeyDownEvent";
			this.menuItem98.Click += new System.EventHandler(this.menuItem98_Click);
			// 
			// menuItem28
			// 
			this.menuItem28.Index = 8;
			this.menuItem28.Text = "UnInstallKeyPressEvent";
			this.menuItem28.Click += new System.EventHandler(this.menuItem28_Click);
			// 
			// menuItem29
			// 
			this.menuItem29.Index = 9;
			this.menuItem29.Text = "WindowState";
			this.menuItem29.Click += new System.EventHandler(this.menuItem29_Click);
			this.menuItem29.Select += new System.EventHandler(this.menuItem29_Select);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 1;
			this.menuItem15.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem30,
            this.menuItem33});
			this.menuItem15.Text = "Window";
			this.menuItem15.Select += new System.EventHandler(this.eventHandler_Select);
			// 
			// menuItem30
			// 
			this.menuItem30.Index = 0;
			this.menuItem30.Text = "ScrollH";
			this.menuItem30.Click += new System.EventHandler(this.menuItem30_Click);
			this.menuItem30.Select += new System.EventHandler(this.menuItem63_Select);
			// 
			// menuItem33
			// 
			this.menuItem33.Index = 1;
			this.menuItem33.Text = "ScrollV";
			this.menuItem33.Click += new System.EventHandler(this.menuItem33_Click);
			this.menuItem33.Select += new System.EventHandler(this.menuItem64_Select);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 2;
			this.menuItem16.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem42,
            this.menuItem52,
            this.menuItem76,
            this.menuItem84,
            this.menuItem96,
            this.menuItem100,
            this.menuItem101});
			this.menuItem16.Text = "Command";
			this.menuItem16.Select += new System.EventHandler(this.eventHandler_Select);
			// 
			// menuItem42
			// 
			this.menuItem42.Index = 0;
			this.menuItem42.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem43,
            this.menuItem44,
            this.menuItem45,
            this.menuItem46,
            this.menuItem47,
            this.menuItem48,
            this.menuItem49,
            this.menuItem50,
            this.menuItem51});
			this.menuItem42.Text = "ファイル";
			// 
			// menuItem43
			// 
			this.menuItem43.Index = 0;
			this.menuItem43.Text = "New()";
			this.menuItem43.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem44
			// 
			this.menuItem44.Index = 1;
			this.menuItem44.Text = "NewEditor()";
			this.menuItem44.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem45
			// 
			this.menuItem45.Index = 2;
			this.menuItem45.Text = "Open()";
			this.menuItem45.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem46
			// 
			this.menuItem46.Index = 3;
			this.menuItem46.Text = "Import()";
			this.menuItem46.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem47
			// 
			this.menuItem47.Index = 4;
			this.menuItem47.Text = "Save()";
			this.menuItem47.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem48
			// 
			this.menuItem48.Index = 5;
			this.menuItem48.Text = "SaveAs()";
			this.menuItem48.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem49
			// 
			this.menuItem49.Index = 6;
			this.menuItem49.Text = "Print()";
			this.menuItem49.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem50
			// 
			this.menuItem50.Index = 7;
			this.menuItem50.Text = "PrintPreview()";
			this.menuItem50.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem51
			// 
			this.menuItem51.Index = 8;
			this.menuItem51.Text = "Close()";
			this.menuItem51.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem52
			// 
			this.menuItem52.Index = 1;
			this.menuItem52.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem53,
            this.menuItem54,
            this.menuItem55,
            this.menuItem56,
            this.menuItem57,
            this.menuItem58,
            this.menuItem59,
            this.menuItem60,
            this.menuItem61,
            this.menuItem62,
            this.menuItem63,
            this.menuItem64,
            this.menuItem65,
            this.menuItem66,
            this.menuItem67,
            this.menuItem68,
            this.menuItem69,
            this.menuItem70,
            this.menuItem71,
            this.menuItem72,
            this.menuItem162,
            this.menuItem163,
            this.menuItem160,
            this.menuItem165,
            this.menuItem73,
            this.menuItem74,
            this.menuItem75});
			this.menuItem52.Text = "編集";
			// 
			// menuItem53
			// 
			this.menuItem53.Index = 0;
			this.menuItem53.Text = "Undo()";
			this.menuItem53.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem54
			// 
			this.menuItem54.Index = 1;
			this.menuItem54.Text = "Redo()";
			this.menuItem54.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem55
			// 
			this.menuItem55.Index = 2;
			this.menuItem55.Text = "Cut()";
			this.menuItem55.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem56
			// 
			this.menuItem56.Index = 3;
			this.menuItem56.Text = "CutAdd()";
			this.menuItem56.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem57
			// 
			this.menuItem57.Index = 4;
			this.menuItem57.Text = "Copy()";
			this.menuItem57.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem58
			// 
			this.menuItem58.Index = 5;
			this.menuItem58.Text = "CopyAdd()";
			this.menuItem58.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem59
			// 
			this.menuItem59.Index = 6;
			this.menuItem59.Text = "Paste()";
			this.menuItem59.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem60
			// 
			this.menuItem60.Index = 7;
			this.menuItem60.Text = "SelectAll()";
			this.menuItem60.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem61
			// 
			this.menuItem61.Index = 8;
			this.menuItem61.Text = "DeleteLine()";
			this.menuItem61.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem62
			// 
			this.menuItem62.Index = 9;
			this.menuItem62.Text = "DuplicateLine()";
			this.menuItem62.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem63
			// 
			this.menuItem63.Index = 10;
			this.menuItem63.Text = "SetRemoveBookmark()";
			this.menuItem63.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem64
			// 
			this.menuItem64.Index = 11;
			this.menuItem64.Text = "GoPreviousBookmark()";
			this.menuItem64.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem65
			// 
			this.menuItem65.Index = 12;
			this.menuItem65.Text = "GoNextBookmark()";
			this.menuItem65.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem66
			// 
			this.menuItem66.Index = 13;
			this.menuItem66.Text = "BookmarkList()";
			this.menuItem66.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem67
			// 
			this.menuItem67.Index = 14;
			this.menuItem67.Text = "ClearBookmark()";
			this.menuItem67.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem68
			// 
			this.menuItem68.Index = 15;
			this.menuItem68.Text = "Comment()";
			this.menuItem68.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem69
			// 
			this.menuItem69.Index = 16;
			this.menuItem69.Text = "UnComment()";
			this.menuItem69.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem70
			// 
			this.menuItem70.Index = 17;
			this.menuItem70.Text = "Indent()";
			this.menuItem70.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem71
			// 
			this.menuItem71.Index = 18;
			this.menuItem71.Text = "UnIndent()";
			this.menuItem71.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem72
			// 
			this.menuItem72.Index = 19;
			this.menuItem72.Text = "SetNumberToLine()";
			this.menuItem72.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem162
			// 
			this.menuItem162.Index = 20;
			this.menuItem162.Text = "SetEncoding(EditorEncoding enc)";
			this.menuItem162.Click += new System.EventHandler(this.menuItem162_Click);
			// 
			// menuItem163
			// 
			this.menuItem163.Index = 21;
			this.menuItem163.Text = "SetNewLine(NewLine nl)";
			this.menuItem163.Click += new System.EventHandler(this.menuItem163_Click);
			// 
			// menuItem160
			// 
			this.menuItem160.Index = 22;
			this.menuItem160.Text = "Convert(ConvertTo ct)";
			this.menuItem160.Click += new System.EventHandler(this.menuItem160_Click);
			// 
			// menuItem165
			// 
			this.menuItem165.Index = 23;
			this.menuItem165.Text = "Sort(bool ASC)";
			this.menuItem165.Click += new System.EventHandler(this.menuItem165_Click);
			// 
			// menuItem73
			// 
			this.menuItem73.Index = 24;
			this.menuItem73.Text = "ShowSourceFormatDialog()";
			this.menuItem73.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem74
			// 
			this.menuItem74.Index = 25;
			this.menuItem74.Text = "ShowTabSpaceDialog()";
			this.menuItem74.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem75
			// 
			this.menuItem75.Index = 26;
			this.menuItem75.Text = "SetReadOnly()";
			this.menuItem75.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem76
			// 
			this.menuItem76.Index = 2;
			this.menuItem76.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem77,
            this.menuItem78,
            this.menuItem79,
            this.menuItem80,
            this.menuItem81,
            this.menuItem82,
            this.menuItem83});
			this.menuItem76.Text = "検索";
			// 
			// menuItem77
			// 
			this.menuItem77.Index = 0;
			this.menuItem77.Text = "ShowFindReplaceDialog()";
			this.menuItem77.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem78
			// 
			this.menuItem78.Index = 1;
			this.menuItem78.Text = "FindNext()";
			this.menuItem78.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem79
			// 
			this.menuItem79.Index = 2;
			this.menuItem79.Text = "FindPrevious()";
			this.menuItem79.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem80
			// 
			this.menuItem80.Index = 3;
			this.menuItem80.Text = "ShowGrep()";
			this.menuItem80.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem81
			// 
			this.menuItem81.Index = 4;
			this.menuItem81.Text = "ShowJumpDialpg()";
			this.menuItem81.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem82
			// 
			this.menuItem82.Index = 5;
			this.menuItem82.Text = "GoFirst()";
			this.menuItem82.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem83
			// 
			this.menuItem83.Index = 6;
			this.menuItem83.Text = "GoLast()";
			this.menuItem83.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem84
			// 
			this.menuItem84.Index = 3;
			this.menuItem84.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem85,
            this.menuItem86,
            this.menuItem87,
            this.menuItem88,
            this.menuItem89,
            this.menuItem90,
            this.menuItem91,
            this.menuItem92,
            this.menuItem93,
            this.menuItem94,
            this.menuItem95});
			this.menuItem84.Text = "表示";
			// 
			// menuItem85
			// 
			this.menuItem85.Index = 0;
			this.menuItem85.Text = "SetLineHighLight(LineHighLight highLight)";
			this.menuItem85.Click += new System.EventHandler(this.setLineHighLightToolStripMenuItem_Click);
			// 
			// menuItem86
			// 
			this.menuItem86.Index = 1;
			this.menuItem86.Text = "ShowTabMark()";
			this.menuItem86.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem87
			// 
			this.menuItem87.Index = 2;
			this.menuItem87.Text = "ShowNewLineMark()";
			this.menuItem87.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem88
			// 
			this.menuItem88.Index = 3;
			this.menuItem88.Text = "ShowEofMark()";
			this.menuItem88.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem89
			// 
			this.menuItem89.Index = 4;
			this.menuItem89.Text = "ShowWideMark()";
			this.menuItem89.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem90
			// 
			this.menuItem90.Index = 5;
			this.menuItem90.Text = "ShowNarrowMark()";
			this.menuItem90.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem91
			// 
			this.menuItem91.Index = 6;
			this.menuItem91.Text = "SetFileType(FileTypes ft)";
			this.menuItem91.Click += new System.EventHandler(this.setFileTypeToolStripMenuItem_Click);
			// 
			// menuItem92
			// 
			this.menuItem92.Index = 7;
			this.menuItem92.Text = "ShowToolBar()";
			this.menuItem92.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem93
			// 
			this.menuItem93.Index = 8;
			this.menuItem93.Text = "ShowRuler()";
			this.menuItem93.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem94
			// 
			this.menuItem94.Index = 9;
			this.menuItem94.Text = "ShowLeftBar()";
			this.menuItem94.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem95
			// 
			this.menuItem95.Index = 10;
			this.menuItem95.Text = "ShowStatusBar()";
			this.menuItem95.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem96
			// 
			this.menuItem96.Index = 4;
			this.menuItem96.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem97,
            this.menuItem99});
			this.menuItem96.Text = "マクロ";
			// 
			// menuItem97
			// 
			this.menuItem97.Index = 0;
			this.menuItem97.Text = "ShowExecuteMacroDialog()";
			this.menuItem97.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem99
			// 
			this.menuItem99.Index = 1;
			this.menuItem99.Text = "ShowRegMacroDialog()";
			this.menuItem99.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem100
			// 
			this.menuItem100.Enabled = false;
			this.menuItem100.Index = 5;
			this.menuItem100.Text = "挿入";
			// 
			// menuItem101
			// 
			this.menuItem101.Index = 6;
			this.menuItem101.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem102,
            this.menuItem103});
			this.menuItem101.Text = "ツール";
			// 
			// menuItem102
			// 
			this.menuItem102.Index = 0;
			this.menuItem102.Text = "ShowRegToolDialog()";
			this.menuItem102.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem103
			// 
			this.menuItem103.Index = 1;
			this.menuItem103.Text = "ShowConfigurationDailog()";
			this.menuItem103.Click += new System.EventHandler(this.fileCommand_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 3;
			this.menuItem14.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem145,
            this.menuItem149,
            this.menuItem150,
            this.menuItem151,
            this.menuItem152,
            this.menuItem153,
            this.menuItem154,
            this.menuItem164,
            this.menuItem155,
            this.menuItem166,
            this.menuItem156,
            this.menuItem157,
            this.menuItem158,
            this.menuItem159,
            this.menuItem167,
            this.menuItem148,
            this.menuItem161,
            this.menuItem168,
            this.menuItem267,
            this.menuItem278,
            this.menuItem170,
            this.menuItem171,
            this.menuItem169});
			this.menuItem14.Text = "Document";
			this.menuItem14.Select += new System.EventHandler(this.eventHandler_Select);
			// 
			// menuItem145
			// 
			this.menuItem145.Index = 0;
			this.menuItem145.Text = "ClearSelection";
			this.menuItem145.Click += new System.EventHandler(this.menuItem145_Click);
			// 
			// menuItem149
			// 
			this.menuItem149.Index = 1;
			this.menuItem149.Text = "CopyToClipboard";
			this.menuItem149.Click += new System.EventHandler(this.menuItem149_Click);
			// 
			// menuItem150
			// 
			this.menuItem150.Index = 2;
			this.menuItem150.Text = "DeleteLeft";
			this.menuItem150.Click += new System.EventHandler(this.menuItem150_Click);
			// 
			// menuItem151
			// 
			this.menuItem151.Index = 3;
			this.menuItem151.Text = "DeleteLine";
			this.menuItem151.Click += new System.EventHandler(this.menuItem151_Click);
			// 
			// menuItem152
			// 
			this.menuItem152.Index = 4;
			this.menuItem152.Text = "DivideLine";
			this.menuItem152.Click += new System.EventHandler(this.menuItem152_Click);
			// 
			// menuItem153
			// 
			this.menuItem153.Index = 5;
			this.menuItem153.Text = "DeleteRight";
			this.menuItem153.Click += new System.EventHandler(this.menuItem153_Click);
			// 
			// menuItem154
			// 
			this.menuItem154.Index = 6;
			this.menuItem154.Text = "DeleteSelection";
			this.menuItem154.Click += new System.EventHandler(this.menuItem154_Click);
			// 
			// menuItem164
			// 
			this.menuItem164.Index = 7;
			this.menuItem164.Text = "Encoding";
			this.menuItem164.Click += new System.EventHandler(this.menuItem164_Click);
			// 
			// menuItem155
			// 
			this.menuItem155.Index = 8;
			this.menuItem155.Text = "FileName";
			this.menuItem155.Click += new System.EventHandler(this.menuItem155_Click);
			// 
			// menuItem166
			// 
			this.menuItem166.Index = 9;
			this.menuItem166.Text = "FileType";
			this.menuItem166.Click += new System.EventHandler(this.menuItem166_Click);
			// 
			// menuItem156
			// 
			this.menuItem156.Index = 10;
			this.menuItem156.Text = "GetLine";
			this.menuItem156.Click += new System.EventHandler(this.menuItem156_Click);
			// 
			// menuItem157
			// 
			this.menuItem157.Index = 11;
			this.menuItem157.Text = "InsertLine";
			this.menuItem157.Click += new System.EventHandler(this.menuItem157_Click);
			// 
			// menuItem158
			// 
			this.menuItem158.Index = 12;
			this.menuItem158.Text = "InsertText";
			this.menuItem158.Click += new System.EventHandler(this.menuItem158_Click);
			// 
			// menuItem159
			// 
			this.menuItem159.Index = 13;
			this.menuItem159.Text = "LineCount";
			this.menuItem159.Click += new System.EventHandler(this.menuItem159_Click);
			// 
			// menuItem167
			// 
			this.menuItem167.Index = 14;
			this.menuItem167.Text = "LineHighLight";
			this.menuItem167.Click += new System.EventHandler(this.menuItem167_Click);
			// 
			// menuItem148
			// 
			this.menuItem148.Index = 15;
			this.menuItem148.Text = "LoadFile";
			this.menuItem148.Click += new System.EventHandler(this.menuItem148_Click);
			// 
			// menuItem161
			// 
			this.menuItem161.Index = 16;
			this.menuItem161.Text = "Modified";
			this.menuItem161.Click += new System.EventHandler(this.menuItem161_Click);
			// 
			// menuItem168
			// 
			this.menuItem168.Index = 17;
			this.menuItem168.Text = "NewLine";
			this.menuItem168.Click += new System.EventHandler(this.menuItem168_Click);
			// 
			// menuItem267
			// 
			this.menuItem267.Index = 18;
			this.menuItem267.Text = "PasteFromClipboard";
			this.menuItem267.Click += new System.EventHandler(this.menuItem267_Click);
			// 
			// menuItem278
			// 
			this.menuItem278.Index = 19;
			this.menuItem278.Text = "ReadOnly";
			this.menuItem278.Click += new System.EventHandler(this.menuItem278_Click);
			// 
			// menuItem170
			// 
			this.menuItem170.Index = 20;
			this.menuItem170.Text = "SelectText";
			this.menuItem170.Click += new System.EventHandler(this.menuItem170_Click);
			// 
			// menuItem171
			// 
			this.menuItem171.Index = 21;
			this.menuItem171.Text = "SelectedText";
			this.menuItem171.Click += new System.EventHandler(this.menuItem171_Click);
			// 
			// menuItem169
			// 
			this.menuItem169.Index = 22;
			this.menuItem169.Text = "Text";
			this.menuItem169.Click += new System.EventHandler(this.menuItem169_Click);
			// 
			// menuItem36
			// 
			this.menuItem36.Index = 4;
			this.menuItem36.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem191,
            this.menuItem192,
            this.menuItem193,
            this.menuItem178,
            this.menuItem179,
            this.menuItem180,
            this.menuItem181,
            this.menuItem182,
            this.menuItem183});
			this.menuItem36.Text = "Caret";
			// 
			// menuItem191
			// 
			this.menuItem191.Index = 0;
			this.menuItem191.Text = "CurrentLineNumber";
			this.menuItem191.Click += new System.EventHandler(this.menuItem191_Click);
			// 
			// menuItem192
			// 
			this.menuItem192.Index = 1;
			this.menuItem192.Text = "CurrentPosition";
			this.menuItem192.Click += new System.EventHandler(this.menuItem192_Click);
			// 
			// menuItem193
			// 
			this.menuItem193.Index = 2;
			this.menuItem193.Text = "CaretShape";
			this.menuItem193.Click += new System.EventHandler(this.menuItem193_Click);
			// 
			// menuItem178
			// 
			this.menuItem178.Index = 3;
			this.menuItem178.Text = "Down";
			this.menuItem178.Click += new System.EventHandler(this.menuItem178_Click);
			// 
			// menuItem179
			// 
			this.menuItem179.Index = 4;
			this.menuItem179.Text = "GoTo";
			this.menuItem179.Click += new System.EventHandler(this.menuItem179_Click);
			// 
			// menuItem180
			// 
			this.menuItem180.Index = 5;
			this.menuItem180.Text = "Left";
			this.menuItem180.Click += new System.EventHandler(this.menuItem180_Click);
			// 
			// menuItem181
			// 
			this.menuItem181.Index = 6;
			this.menuItem181.Text = "Right";
			this.menuItem181.Click += new System.EventHandler(this.menuItem181_Click);
			// 
			// menuItem182
			// 
			this.menuItem182.Index = 7;
			this.menuItem182.Text = "Up";
			this.menuItem182.Click += new System.EventHandler(this.menuItem182_Click);
			// 
			// menuItem183
			// 
			this.menuItem183.Index = 8;
			this.menuItem183.Text = "Word";
			this.menuItem183.Click += new System.EventHandler(this.menuItem183_Click);
			// 
			// 挿入ToolStripMenuItem
			// 
			this.挿入ToolStripMenuItem.Index = 5;
			this.挿入ToolStripMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem41});
			this.挿入ToolStripMenuItem.Text = "Config";
			this.挿入ToolStripMenuItem.Visible = false;
			this.挿入ToolStripMenuItem.Select += new System.EventHandler(this.eventHandler_Select);
			// 
			// menuItem41
			// 
			this.menuItem41.Index = 0;
			this.menuItem41.Text = "未";
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 6;
			this.menuItem20.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem21});
			this.menuItem20.Text = "Parameter";
			// 
			// menuItem21
			// 
			this.menuItem21.Index = 0;
			this.menuItem21.Text = "Items";
			this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click);
			// 
			// menuItem22
			// 
			this.menuItem22.Index = 7;
			this.menuItem22.Text = "RunMacro";
			this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
			this.menuItem22.Select += new System.EventHandler(this.eventHandler_Select);
			// 
			// menuItem38
			// 
			this.menuItem38.Index = 8;
			this.menuItem38.Text = "-";
			// 
			// menuItem39
			// 
			this.menuItem39.Index = 9;
			this.menuItem39.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem104,
            this.menuItem105,
            this.menuItem106,
            this.menuItem128,
            this.menuItem132,
            this.menuItem140});
			this.menuItem39.Text = "定数";
			// 
			// menuItem104
			// 
			this.menuItem104.Index = 0;
			this.menuItem104.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem174,
            this.menuItem175,
            this.menuItem176,
            this.menuItem177,
            this.menuItem184,
            this.menuItem185,
            this.menuItem186});
			this.menuItem104.Text = "EditorEncoding";
			// 
			// menuItem174
			// 
			this.menuItem174.Index = 0;
			this.menuItem174.Text = "Unicode";
			this.menuItem174.Click += new System.EventHandler(this.menuItem174_Click);
			// 
			// menuItem175
			// 
			this.menuItem175.Index = 1;
			this.menuItem175.Text = "ShiftJIS";
			this.menuItem175.Click += new System.EventHandler(this.menuItem175_Click);
			// 
			// menuItem176
			// 
			this.menuItem176.Index = 2;
			this.menuItem176.Text = "JIS";
			this.menuItem176.Click += new System.EventHandler(this.menuItem176_Click);
			// 
			// menuItem177
			// 
			this.menuItem177.Index = 3;
			this.menuItem177.Text = "UTF7";
			this.menuItem177.Click += new System.EventHandler(this.menuItem177_Click);
			// 
			// menuItem184
			// 
			this.menuItem184.Index = 4;
			this.menuItem184.Text = "UTF8";
			this.menuItem184.Click += new System.EventHandler(this.menuItem184_Click);
			// 
			// menuItem185
			// 
			this.menuItem185.Index = 5;
			this.menuItem185.Text = "Unicode(BigEndian)";
			this.menuItem185.Click += new System.EventHandler(this.menuItem185_Click);
			// 
			// menuItem186
			// 
			this.menuItem186.Index = 6;
			this.menuItem186.Text = "EUC";
			this.menuItem186.Click += new System.EventHandler(this.menuItem186_Click);
			// 
			// menuItem105
			// 
			this.menuItem105.Index = 1;
			this.menuItem105.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem172,
            this.menuItem173});
			this.menuItem105.Text = "CaretShapes";
			// 
			// menuItem172
			// 
			this.menuItem172.Index = 0;
			this.menuItem172.Text = "Normal";
			this.menuItem172.Click += new System.EventHandler(this.menuItem172_Click);
			// 
			// menuItem173
			// 
			this.menuItem173.Index = 1;
			this.menuItem173.Text = "BRIEF";
			this.menuItem173.Click += new System.EventHandler(this.menuItem173_Click);
			// 
			// menuItem106
			// 
			this.menuItem106.Index = 2;
			this.menuItem106.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem107,
            this.menuItem108,
            this.menuItem109,
            this.menuItem110,
            this.menuItem111,
            this.menuItem112,
            this.menuItem113,
            this.menuItem114,
            this.menuItem115,
            this.menuItem116,
            this.menuItem117,
            this.menuItem118,
            this.menuItem119,
            this.menuItem120,
            this.menuItem121,
            this.menuItem122,
            this.menuItem123,
            this.menuItem124,
            this.menuItem125,
            this.menuItem126,
            this.menuItem127});
			this.menuItem106.Text = "FileTypes";
			// 
			// menuItem107
			// 
			this.menuItem107.Index = 0;
			this.menuItem107.Text = "Text";
			this.menuItem107.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem108
			// 
			this.menuItem108.Index = 1;
			this.menuItem108.Text = "Java";
			this.menuItem108.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem109
			// 
			this.menuItem109.Index = 2;
			this.menuItem109.Text = "SQLServer";
			this.menuItem109.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem110
			// 
			this.menuItem110.Index = 3;
			this.menuItem110.Text = "Oracle";
			this.menuItem110.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem111
			// 
			this.menuItem111.Index = 4;
			this.menuItem111.Text = "DB2";
			this.menuItem111.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem112
			// 
			this.menuItem112.Index = 5;
			this.menuItem112.Text = "PostgreSQL";
			this.menuItem112.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem113
			// 
			this.menuItem113.Index = 6;
			this.menuItem113.Text = "Csharp";
			this.menuItem113.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem114
			// 
			this.menuItem114.Index = 7;
			this.menuItem114.Text = "CPP";
			this.menuItem114.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem115
			// 
			this.menuItem115.Index = 8;
			this.menuItem115.Text = "C";
			this.menuItem115.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem116
			// 
			this.menuItem116.Index = 9;
			this.menuItem116.Text = "Delphi";
			this.menuItem116.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem117
			// 
			this.menuItem117.Index = 10;
			this.menuItem117.Text = "VisualBasic";
			this.menuItem117.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem118
			// 
			this.menuItem118.Index = 11;
			this.menuItem118.Text = "COBOL";
			this.menuItem118.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem119
			// 
			this.menuItem119.Index = 12;
			this.menuItem119.Text = "JavaScript";
			this.menuItem119.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem120
			// 
			this.menuItem120.Index = 13;
			this.menuItem120.Text = "Perl";
			this.menuItem120.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem121
			// 
			this.menuItem121.Index = 14;
			this.menuItem121.Text = "Ruby";
			this.menuItem121.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem122
			// 
			this.menuItem122.Index = 15;
			this.menuItem122.Text = "Python";
			this.menuItem122.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem123
			// 
			this.menuItem123.Index = 16;
			this.menuItem123.Text = "HTML";
			this.menuItem123.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem124
			// 
			this.menuItem124.Index = 17;
			this.menuItem124.Text = "XML";
			this.menuItem124.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem125
			// 
			this.menuItem125.Index = 18;
			this.menuItem125.Text = "VBScript";
			this.menuItem125.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem126
			// 
			this.menuItem126.Index = 19;
			this.menuItem126.Text = "Bat";
			this.menuItem126.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem127
			// 
			this.menuItem127.Index = 20;
			this.menuItem127.Text = "JavaServerPages";
			this.menuItem127.Click += new System.EventHandler(this.CommandFileType);
			// 
			// menuItem128
			// 
			this.menuItem128.Index = 3;
			this.menuItem128.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem129,
            this.menuItem130,
            this.menuItem131});
			this.menuItem128.Text = "LineHighLight";
			// 
			// menuItem129
			// 
			this.menuItem129.Index = 0;
			this.menuItem129.Text = "FillBack";
			this.menuItem129.Click += new System.EventHandler(this.menuItem340_Click);
			// 
			// menuItem130
			// 
			this.menuItem130.Index = 1;
			this.menuItem130.Text = "UnderLine";
			this.menuItem130.Click += new System.EventHandler(this.menuItem340_Click);
			// 
			// menuItem131
			// 
			this.menuItem131.Index = 2;
			this.menuItem131.Text = "None";
			this.menuItem131.Click += new System.EventHandler(this.menuItem340_Click);
			// 
			// menuItem132
			// 
			this.menuItem132.Index = 4;
			this.menuItem132.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem133,
            this.menuItem135,
            this.menuItem136,
            this.menuItem137,
            this.menuItem138,
            this.menuItem139});
			this.menuItem132.Text = "ConvertTo";
			// 
			// menuItem133
			// 
			this.menuItem133.Index = 0;
			this.menuItem133.Text = "UpperCase";
			this.menuItem133.Click += new System.EventHandler(this.menuItem347_Click);
			// 
			// menuItem135
			// 
			this.menuItem135.Index = 1;
			this.menuItem135.Text = "LowerCase";
			this.menuItem135.Click += new System.EventHandler(this.menuItem347_Click);
			// 
			// menuItem136
			// 
			this.menuItem136.Index = 2;
			this.menuItem136.Text = "Wide";
			this.menuItem136.Click += new System.EventHandler(this.menuItem347_Click);
			// 
			// menuItem137
			// 
			this.menuItem137.Index = 3;
			this.menuItem137.Text = "Narrow";
			this.menuItem137.Click += new System.EventHandler(this.menuItem347_Click);
			// 
			// menuItem138
			// 
			this.menuItem138.Index = 4;
			this.menuItem138.Text = "Hiragana";
			this.menuItem138.Click += new System.EventHandler(this.menuItem347_Click);
			// 
			// menuItem139
			// 
			this.menuItem139.Index = 5;
			this.menuItem139.Text = "Katakana";
			this.menuItem139.Click += new System.EventHandler(this.menuItem347_Click);
			// 
			// menuItem140
			// 
			this.menuItem140.Index = 5;
			this.menuItem140.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem141,
            this.menuItem142,
            this.menuItem143});
			this.menuItem140.Text = "NewLine";
			// 
			// menuItem141
			// 
			this.menuItem141.Index = 0;
			this.menuItem141.Text = "CRLF";
			this.menuItem141.Click += new System.EventHandler(this.newLineChange_Click);
			// 
			// menuItem142
			// 
			this.menuItem142.Index = 1;
			this.menuItem142.Text = "CR";
			this.menuItem142.Click += new System.EventHandler(this.newLineChange_Click);
			// 
			// menuItem143
			// 
			this.menuItem143.Index = 2;
			this.menuItem143.Text = "LF";
			this.menuItem143.Click += new System.EventHandler(this.newLineChange_Click);
			// 
			// menuItem40
			// 
			this.menuItem40.Index = 10;
			this.menuItem40.Text = "-";
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 11;
			this.menuItem17.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem18,
            this.menuItem19});
			this.menuItem17.Text = "キーイベントハンドラ";
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 0;
			this.menuItem18.Text = "KeyDown";
			this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 1;
			this.menuItem19.Text = "KeyPress";
			this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.CRad,
            this.VBRad});
			this.menuItem2.Text = "言語(&L)";
			// 
			// CRad
			// 
			this.CRad.Checked = true;
			this.CRad.Index = 0;
			this.CRad.RadioCheck = true;
			this.CRad.Text = "C#(&C)";
			this.CRad.Click += new System.EventHandler(this.C_Click);
			// 
			// VBRad
			// 
			this.VBRad.Index = 1;
			this.VBRad.Text = "VB(&B)";
			this.VBRad.Click += new System.EventHandler(this.VB_Click);
			// 
			// menuItem34
			// 
			this.menuItem34.Index = 4;
			this.menuItem34.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem35,
            this.menuItem37});
			this.menuItem34.Text = "マクロスケルトン(&S)";
			// 
			// menuItem35
			// 
			this.menuItem35.Index = 0;
			this.menuItem35.Text = "C#(&C)";
			this.menuItem35.Click += new System.EventHandler(this.CSharpEDefaultcode_Click);
			// 
			// menuItem37
			// 
			this.menuItem37.Index = 1;
			this.menuItem37.Text = "VB(&B)";
			this.menuItem37.Click += new System.EventHandler(this.VBScriptDefalutcode_Click);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 472);
			this.splitter1.MinExtra = 10;
			this.splitter1.MinSize = 100;
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(832, 6);
			this.splitter1.TabIndex = 6;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.listView1);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 478);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(832, 91);
			this.panel2.TabIndex = 7;
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(0, 16);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(832, 75);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "行番号";
			this.columnHeader1.Width = 52;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "メッセージ";
			this.columnHeader2.Width = 802;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.DarkGray;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(832, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "コンパイラ エラーメッセージ";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(608, 576);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 8;
			this.label2.Text = "実行ファイル名";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(400, 576);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "実行時引数";
			// 
			// frmMacroEditor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(832, 593);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.combArgs);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusBar1);
			this.Menu = this.mainMenu1;
			this.Name = "frmMacroEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "マクロエディタ";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMacroEditor_Closing);
			this.Load += new System.EventHandler(this.frmMacroEditor_Load);
			this.Closed += new System.EventHandler(this.frmMacroEditor_Closed);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Exposes the IMacro field m.
		/// </summary>
		public IMacro MAC
		{
			// The getter has no side effects. It returns whatever the field holds, which starts as
			// null.
			get
			{
				return m;
			}
		}

		//実行
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			// Handler for Run (F5). Extra assembly references are read from the "UserASMB" list in
			// the save folder beside the executable. When that list is empty, null is passed
			// instead of the empty list.
			ArrayList	aryList;
			frmFirstEditor.ReadFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\" + "UserASMB", out aryList);
			if (aryList.Count>0)
			{
				CompileAndRun(lorlaTra1.Text, maineditor, m, aryList);
				return;
			}
			CompileAndRun(lorlaTra1.Text, maineditor, m, null);
		}

		/// <summary>
		/// Compiles source with the language from CRad, shows any errors, and on success hands the
		/// compiled IMacro to editor.MacroRun. The macro parameter is overwritten with the compiled
		/// instance before it is used, so the value passed in only matters as a declared type.
		/// </summary>
		private void CompileAndRun(string source, frmFirstEditor editor, IMacro macro, ArrayList assemblies)
		{
			CompilerResults results;
			string exePath=Path.GetDirectoryName(Application.ExecutablePath);
			// GetDirectoryName returns no trailing separator except at a drive root. The check
			// keeps the path from becoming "C:\\1Editor.exe" in that case.
			if (!exePath.EndsWith(@"\")) exePath = exePath + @"\";
			// The path of "1Editor.exe" beside the running program is passed to every
			// CompileScript call in this class.
			exePath=exePath+"1Editor.exe";

			if (CRad.Checked)
			{
				// The false flag and empty output path mean the result is compiled for immediate
				// use, not written to disk. CompileAndOut passes true and a real path for that
				// case.
				results=Scripting.CompileScript(source, exePath, Scripting.Languages.CSharp, false, "", assemblies);
			}
			else
			{
				results=Scripting.CompileScript(source, exePath, Scripting.Languages.VB, false, "", assemblies);
			}

			// Old errors are cleared before each compile, so the list only ever shows the latest
			// result.
			listView1.Items.Clear();
			if (results.Errors.Count==0)
			{
				// FindInterface is asked for a type implementing "IMacro" in the compiled
				// assembly, and the result is cast so that MacroRun can call it.
				macro=(IMacro)Scripting.FindInterface(results.CompiledAssembly, "IMacro");
				// Success text is written only on the error-free path. The error branch overwrites
				// it with the compile-error text, so the panel always reflects the latest attempt.
				this.statusBarPanel1.Text="正常終了";
			}
			else
			{
				foreach (CompilerError err in results.Errors)
				{
					// Column 0 holds the line number as text. listView1_DoubleClick parses it back
					// with int.Parse to jump to that line.
					ListViewItem item=listView1.Items.Add(err.Line.ToString());
					item.SubItems.Add(err.ErrorText);
				}
				this.statusBarPanel1.Text="コンパイルエラー";
				// On compile errors the method returns before MacroRun, so a failed compile
				// never runs anything.
				return;
			}
			// The arguments come from the run-time argument combo box. Its blank first entry
			// passes an empty string.
			editor.MacroRun(macro, lorlaTra1.FileName, combArgs.Text);
		}

		/// <summary>
		/// Used to run a macro from source outside this form. A language of 0 selects C#, and any
		/// other value selects VB. Only the first error is reported, by line number in a message
		/// box, and nothing runs on failure.
		/// </summary>
		internal static void RunMacroSource(string source, frmFirstEditor editor, IMacro macro, string fileName, ArrayList assemblies, byte language)
		{
			CompilerResults results;
			string exePath=Path.GetDirectoryName(Application.ExecutablePath);
			if (!exePath.EndsWith(@"\")) exePath = exePath + @"\";
			exePath=exePath+"1Editor.exe";

			// The language is chosen from the caller's byte rather than from this form's menu,
			// because the method is static and has no form state.
			if (language==0)
			{
				results=Scripting.CompileScript(source, exePath, Scripting.Languages.CSharp, false, "", assemblies);
			}
			else
			{
				results=Scripting.CompileScript(source, exePath, Scripting.Languages.VB, false, "", assemblies);
			}

			// Errors from this path do not reach any list view. Only the line number of the first
			// error is shown.
			if (results.Errors.Count==0)
			{
				macro=(IMacro)Scripting.FindInterface(results.CompiledAssembly, "IMacro");
			}
			else
			{
				MessageBox.Show(results.Errors[0].Line.ToString()+"行目でコンパイラエラーが発生しました");
				return;
			}
			// Run-time arguments are always empty on this path.
			editor.MacroRun(macro, fileName, "");
		}

		/// <summary>
		/// Same compile as CompileAndRun, but with the output flag set so the assembly is written
		/// to outputPath instead of being executed.
		/// </summary>
		private void CompileAndOut(string source, string outputPath, ArrayList assemblies)
		{
			CompilerResults results;
			string exePath=Path.GetDirectoryName(Application.ExecutablePath);
			if (!exePath.EndsWith(@"\")) exePath = exePath + @"\";
			exePath=exePath+"1Editor.exe";

			if (CRad.Checked)
			{
				results=Scripting.CompileScript(source, exePath, Scripting.Languages.CSharp, true, outputPath, assemblies);
			}
			else
			{
				results=Scripting.CompileScript(source, exePath, Scripting.Languages.VB, true, outputPath, assemblies);
			}

			// The error list is cleared before the result is examined, as in CompileAndRun, so
			// rows from an earlier run or compile never mix with these.
			listView1.Items.Clear();
			// No assembly lookup is done on success: the file at outputPath is the only product.
			// The method also never calls MacroRun.
			if (results.Errors.Count==0)
			{
				this.statusBarPanel1.Text="正常終了";
				return;
			}
			foreach (CompilerError err in results.Errors)
			{
				ListViewItem item=listView1.Items.Add(err.Line.ToString());
				item.SubItems.Add(err.ErrorText);
			}
			this.statusBarPanel1.Text="コンパイルエラー";
		}

		/// <summary>
		/// Runs after Closing has allowed the close. Closing has already handled the save prompt,
		/// so this handler only updates the shared counters.
		/// </summary>
		private void frmMacroEditor_Closed(object sender, System.EventArgs e)
		{
			// MacroEditorCount tracks open macro editors. When the last one closes, MacroEditorMax
			// is reset so the next window opens without a number suffix.
			maineditor.MacroEditorCount--;
			// Example: with two editors open, closing one leaves the count at 1 and MacroEditorMax
			// unchanged. The next window then still gets a numbered title.
			if (maineditor.MacroEditorCount==0) maineditor.MacroEditorMax=0;

			//編集エディタを終了するときに、閉じられないマクロ編集フォームを
			//閉じるために、Disposeを行う
			this.Dispose();
		}

		/// <summary>
		/// The whole client area is cleared before the border is drawn, so leftover pixels from a
		/// resize do not remain in the padding strip.
		/// </summary>
		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draws a raised 3D border in the 2-pixel padding that panel1 keeps around the docked
			// editor.
			Graphics grp=panel1.CreateGraphics();
			grp.Clear(panel1.BackColor);

			ControlPaint.DrawBorder3D(grp,panel1.ClientRectangle,Border3DStyle.Raised);
			grp.Dispose();
		}

		//コンパイル
		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			// An empty name box falls back to the editor's file name. The method aborts only if
			// both are empty.
			if (textBox1.Text=="")
			{
				// FileName can be a full path. In that case the name box receives the whole path,
				// which is then appended to the output folder below.
				textBox1.Text=lorlaTra1.FileName;
			}

			if (textBox1.Text=="") 
			{
				MessageBox.Show("実行ファイル名を入力してください");
				textBox1.Focus();
				return;
			}

			// A configured BinPath takes priority. When it is empty, the output goes to
			// "Macros\bin\" under the executable's folder. In both cases a trailing backslash is
			// ensured before the file name is appended.
			string strFolder=frmFirstEditor.ReadConfig("BinPath" , "" , "Macro");
			// The "BinPath" key is read from the "Macro" section with an empty default. An empty
			// result therefore means "not configured".
			if (strFolder=="")
			{
				strFolder=Path.GetDirectoryName(Application.ExecutablePath);
				if (!strFolder.EndsWith(@"\")) strFolder = strFolder + @"\";
				strFolder=strFolder+"Macros\\bin\\";
			}
			else
			{
				if (!strFolder.EndsWith(@"\")) strFolder = strFolder + @"\";
			}

			// Existence is checked on the folder path alone, before the file name is added, so a
			// missing folder is reported separately from a name clash.
			DirectoryInfo dir = new DirectoryInfo(strFolder);

			// Compilation is refused when the output folder does not exist. The folder is not
			// created here.
			if (!dir.Exists)
			{
				MessageBox.Show("マクロ実行ファイルを出力できません、出力先を指定してください");
				return;
			}
			// textBox1 has a MaxLength of 30, which limits only what is typed by hand. Values
			// filled in by code are not limited.
			strFolder=strFolder + textBox1.Text;
			// The extension is added only when missing. For example, "Macro1" becomes
			// "Macro1.mexe", while "Macro1.mexe" stays unchanged.
			if (!strFolder.EndsWith(".mexe")) strFolder=strFolder+".mexe";


			// An existing file is never overwritten. The user must delete it or choose another
			// name.
			if (File.Exists(strFolder)) 
			{
				MessageBox.Show(this,"ファイルがすでに存在するため、実行ファイルを出力できません\n "+strFolder,"1Editor");
				return;
			}


			// Uses the same "UserASMB" reference list as Run. An empty list becomes null in the
			// same way, so output and run builds see the same references.
			ArrayList	aryList;
			frmFirstEditor.ReadFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\" + "UserASMB", out aryList);
			if (aryList.Count>0)
			{
				CompileAndOut(lorlaTra1.Text, strFolder, aryList);
			}
			else
			{
				CompileAndOut(lorlaTra1.Text, strFolder, null);
			}

			// The rename runs even if CompileAndOut reported errors. It is skipped only when no
			// ".dll" file exists, so a failed VB build leaves nothing to rename.
			if (VBRad.Checked)
			{
				if (File.Exists(strFolder+".dll"))
				{
					// VB output is written with ".dll" appended to the requested path. The file is
					// copied under the ".mexe" name and the ".dll" is then removed. File.Copy
					// throws if the ".mexe" already exists. The File.Exists check earlier in this
					// method returns before reaching this point.
					File.Copy(strFolder+".dll",strFolder);
					File.Delete(strFolder+".dll");
				}
			}
		}

		/// <summary>
		/// Opening the insert menu clears the last compile status, so an old success or error
		/// message does not stay next to newly inserted code.
		/// </summary>
		private void menuItem13_Select(object sender, System.EventArgs e)
		{
			this.statusBarPanel1.Text="";
		}

		private void menuItem22_Click(object sender, System.EventArgs e)
		{
			// Focus is moved back from the menu to the editor first, so the paste lands at the
			// editor's caret and typing can continue straight away.
			if (!lorlaTra1.Focused) lorlaTra1.Focus();
			lorlaTra1.PasteText("RunMacro(string mac, string param);");
			// After PasteText the caret sits just past the closing ");", so the offsets count back
			// from it. "string mac, string param" is 24 characters and ");" is 2, so the range
			// CaretPosition-26 to CaretPosition-2 selects exactly the parameter list. The user can
			// then type over it.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-26,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}
		private void menuItem21_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused) lorlaTra1.Focus();
			lorlaTra1.PasteText("Parameter.Items");
		}

		private void menuItem191_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Caret.CurrentLineNumber");
		}

		private void menuItem192_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Caret.CurrentPosition");
		}

		private void menuItem193_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Caret.CaretShape");
		}

		private void menuItem178_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Caret.Down();");
		}

		private void menuItem179_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Caret.GoTo(int line, int pos);");
			// Selects the 17-character "int line, int pos" between "(" and ");". The 19 is 17 plus
			// the 2 characters of ");". Any change to the pasted text needs both offsets
			// recounted.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-19,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem180_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Caret.Left();");
		}

		private void menuItem181_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Caret.Right();");
		}

		private void menuItem182_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Caret.Up();");
		}

		private void menuItem183_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Caret.Word");
		}

		private void menuItem145_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.ClearSelection();");
		}

		private void menuItem149_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.CopyToClipboard();");
		}

		private void menuItem150_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.DeleteLeft();");
		}

		private void menuItem151_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.DeleteLine(int lineNumber);");
			// The offsets work out as follows: "int lineNumber" is 14 characters and ");" is 2, so
			// the range runs from CaretPosition-16 to CaretPosition-2.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-16,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem152_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.DivideLine();");
		}

		private void menuItem153_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.DeleteRight();");
		}

		private void menuItem154_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.DeleteSelection();");
		}

		private void menuItem155_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.FileName");
		}

		private void menuItem156_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.GetLine(int lineNumber)");
			// This snippet has no trailing semicolon, so only ")" follows the selection. The range
			// CaretPosition-15 to CaretPosition-1 covers the 14 characters of "int lineNumber".
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-15,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-1);
		}

		private void menuItem157_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.InsertLine(int index);");
			// "int index" is 9 characters, plus 2 for ");", which gives the start offset of 11.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-11,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem158_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.InsertText(string str);");
			// "string str" is 10 characters, plus 2 for ");", which gives 12. The end offset of 2
			// leaves the closing characters unselected.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-12,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem159_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.LineCount");
		}

		private void menuItem161_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.Modified");
		}

		private void menuItem267_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.PasteFromClipboard();");
		}

		private void menuItem278_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.ReadOnly");
		}

		private void menuItem170_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.SelectText(int line1, int pos1, int line2, int pos2);");
			// Selects "int line1, int pos1, int line2, int pos2" (40 characters) plus the 2 of
			// ");", which is why the offset is 42.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-42,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem171_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.SelectedText");
		}

		private void menuItem169_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.Text");
		}

		private void menuItem30_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Window.ScrollH(bool left);");
			// "bool left" is 9 characters, so the selection starts 11 back from the caret.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-11,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem33_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Window.ScrollV(bool up);");
			// "bool up" is 7 characters, so the selection starts 9 back from the caret.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-9,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem31_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Editor.Activate();");
		}

		private void menuItem23_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Editor.Location");
		}

		private void menuItem24_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Editor.SetOwner(System.Windows.Forms.Form frm);");
			// "System.Windows.Forms.Form frm" is 29 characters, plus the 2 of ");", which gives
			// 31.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-31,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem27_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Editor.Size");
		}

		private void menuItem29_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Editor.WindowState");
		}

		/// <summary>
		/// Runs once when the window first loads, after the constructor. Both the title suffix and
		/// the editor options from the configuration file are applied here rather than in the
		/// constructor.
		/// </summary>
		private void frmMacroEditor_Load(object sender, System.EventArgs e)
		{
			// The local m here shadows the IMacro field of the same name. It holds the count used
			// for the title suffix. With MacroEditorMax at 2, the title becomes "マクロエディタ (3)".
			int m=maineditor.MacroEditorMax;
			int cnt=maineditor.MacroEditorCount;
			// With MacroEditorMax at 0, the title stays plain "マクロエディタ". Only later windows get a
			// "(n)" suffix.
			if (m>0) 
			{
				this.Text=this.Text +" ("+(m+1).ToString()+")";
			}

			string confkey="";
			// Each setting is stored as the string "1" for on. Any other value, including the "0"
			// default, means off.
			confkey=frmFirstEditor.ReadConfig("LeftBar","0","Macro");
			lorlaTra1.ShowLeftbar=(confkey=="1");
			confkey=frmFirstEditor.ReadConfig("AutoIndent","0","Macro");
			lorlaTra1.AutoIndent=(confkey=="1");
			confkey=frmFirstEditor.ReadConfig("SoftTab","0","Macro");
			lorlaTra1.SoftTab=(confkey=="1");

			// The key name is read exactly as spelled. Renaming it would stop existing settings
			// from being found.
			confkey=frmFirstEditor.ReadConfig("HihtLight","0","Macro");
			// Any value other than "1" leaves HighLight at the designer value None. The setting is
			// never turned off explicitly here.
			if (confkey=="1")
			{
				lorlaTra1.HighLight=HighlightStyle.FillBack;
			}


		}

		private void menuItem31_Select(object sender, System.EventArgs e)
		{
	
		}

		private void menuItem23_Select(object sender, System.EventArgs e)
		{
		}

		private void menuItem24_Select(object sender, System.EventArgs e)
		{

		}

		private void menuItem27_Select(object sender, System.EventArgs e)
		{
	

		}

		private void menuItem29_Select(object sender, System.EventArgs e)
		{
		}

		private void menuItem63_Select(object sender, System.EventArgs e)
		{
		
		}

		private void menuItem64_Select(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Rows come only from CompilerError.Line converted to text, so the int.Parse call receives
		/// a number as long as rows are added only by the compile methods.
		/// </summary>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking empty space selects nothing, so the guard avoids indexing an empty
			// selection.
			if (listView1.SelectedItems.Count==0) return;
			// The first column's text is the compiler error line. JumpTo moves to column 0 of that
			// line.
			lorlaTra1.JumpTo(int.Parse(listView1.Items[listView1.SelectedIndices[0]].SubItems[0].Text),0);
		}

		/// <summary>
		/// Handler for New (Ctrl+N). It offers to save a modified document, then clears the editor,
		/// the error list and the status text, and resets the output name.
		/// </summary>
		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			// Clearing the dialog's file name first means a cancelled save dialog hands back an
			// empty name rather than a name from an earlier save.
			saveFileDialog1.FileName="";

			//現在編集ファイルが存在し、かつ編集中のとき、フォームを閉じなければ保存の問い合わせをする
			if (lorlaTra1.Modified)
			{
				// The save prompt appears only for an unnamed file. A named, modified file is
				// saved without asking. If the save dialog is cancelled, FileName stays empty and
				// no save happens.
				if ((lorlaTra1.FileName=="") && MessageBox.Show(this,"変更した内容を保存しますか？", "1Editor", MessageBoxButtons.YesNo)==DialogResult.Yes)
				{
					saveFileDialog1.Filter="C#(*.cs)|*.cs";
					saveFileDialog1.ShowDialog(this);
					lorlaTra1.FileName=saveFileDialog1.FileName;
				}
				// This also saves a document that already had a name, with no prompt. That save
				// happens whether or not the question was asked.
				if (lorlaTra1.FileName!="") lorlaTra1.SaveFile(false);

			}

			// The new document's syntax is reset from the language menu, so highlighting matches
			// the compiler that will be used.
			lorlaTra1.NewFile(false);
			this.statusBarPanel1.Text="";
			this.listView1.Items.Clear();
			// The output name goes back to the default, the same value the designer gives
			// textBox1.
			textBox1.Text="Macro1.mexe";
			lorlaTra1.Focus();
			if (CRad.Checked)
			{
				lorlaTra1.Syntax=Dalvalor.LorlaTra.Syntaxtype.CSharp;
			}
			else if (VBRad.Checked)
			{
				lorlaTra1.Syntax=Dalvalor.LorlaTra.Syntaxtype.VisualBasic;
			}

		}

		/// <summary>
		/// Handler for Open (Ctrl+O). Unlike New, it asks about saving even when the document
		/// already has a name, and it saves only to the file picked in the dialog.
		/// </summary>
		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.FileName="";
			openFileDialog1.FileName="";
			//現在編集ファイルが存在し、かつ編集中のとき、フォームを閉じなければ保存の問い合わせをする
			if (lorlaTra1.Modified)
			{
				// saveFileDialog1.FileName was cleared above. It is non-empty below only if the
				// user answered Yes and picked a file.
				if (MessageBox.Show(this,"変更した内容を保存しますか？", "1Editor", MessageBoxButtons.YesNo)==DialogResult.Yes)
				{
					saveFileDialog1.Filter="C#(*.cs)|*.cs";
					saveFileDialog1.ShowDialog(this);
				}
				if (saveFileDialog1.FileName!="")
				{
					lorlaTra1.FileName=saveFileDialog1.FileName;
					lorlaTra1.SaveFile(false);
				}

			}
			// The open filter accepts both .cs and .vb. The language menu is not changed by the
			// chosen extension, so the user must set C# or VB separately before compiling.
			openFileDialog1.Filter="C#(*.cs)|*.cs|VB(*.vb)|*.vb";
			openFileDialog1.ShowDialog(this);
			// OpenFileDialog leaves FileName empty on cancel, so the current document is kept.
			if (openFileDialog1.FileName!="")
			{
				lorlaTra1.FileName=openFileDialog1.FileName;
				// The document is loaded from the FileName just assigned. The status text and
				// error list are cleared only after a file has actually been chosen.
				lorlaTra1.OpenFile(false,"");
				this.statusBarPanel1.Text="";
				this.listView1.Items.Clear();
				
				FileInfo fi=new FileInfo(lorlaTra1.FileName);
				textBox1.Text=fi.Name;
				// The executable name box gets the file name without its extension. For example,
				// "test.cs" gives "test", which compile later turns into "test.mexe".
				if (fi.Extension.Length>0)
				{
					textBox1.Text=fi.Name.Substring(0,fi.Name.Length-fi.Extension.Length);
				}
			}
			lorlaTra1.Focus();
		}

		/// <summary>
		/// Handler for Save (Ctrl+S), also called from Closing. An unmodified document is not
		/// written again.
		/// </summary>
		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			if (lorlaTra1.Modified)
			{
				// An unnamed document goes through the Save As dialog instead of SaveFile.
				if (lorlaTra1.FileName=="")
				{
					saveFileDialog1_ClickOK(null,null);
					return;
				}
				lorlaTra1.SaveFile(false);
			}
		}

		/// <summary>
		/// Handler for Save As, and the path Save takes for an unnamed document. The sender and
		/// EventArgs are never read, which is why callers can pass null for both.
		/// </summary>
		private void saveFileDialog1_ClickOK(object sender, System.EventArgs e)
		{
			// The name is cleared so that a cancelled dialog leaves it empty. The non-empty check
			// below then skips the save and leaves FileName as it was.
			saveFileDialog1.FileName="";
			saveFileDialog1.Filter="C#(*.cs)|*.cs|VB(*.vb)|*.vb";
			saveFileDialog1.ShowDialog(this);
			if (saveFileDialog1.FileName!="")
			{
				lorlaTra1.FileName=saveFileDialog1.FileName;
				lorlaTra1.SaveFile(false);
				// The output name box is updated after saving, in the same way as in Open.
				// Example: saving as "tool.vb" sets textBox1 to "tool".
				FileInfo fi=new FileInfo(lorlaTra1.FileName);
				textBox1.Text=fi.Name;
				if (fi.Extension.Length>0)
				{
					textBox1.Text=fi.Name.Substring(0,fi.Name.Length-fi.Extension.Length);
				}
			}


		}

		/// <summary>
		/// Cancelling this event keeps the window open, so frmMacroEditor_Closed and its counter
		/// update run only for closes that go through.
		/// </summary>
		private void frmMacroEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (lorlaTra1.Modified)
			{
				DialogResult dlgres= MessageBox.Show(this, "変更した内容を保存しますか？", "1Editor", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				// A Yes answer saves through menuItem9_Click. If that opens Save As and the user
				// cancels it, the form still closes. Only Cancel in this prompt keeps the form
				// open.
				if (dlgres==DialogResult.Yes) menuItem9_Click(null,null);
				if (dlgres==DialogResult.Cancel) e.Cancel=true;
			}
		}

		/// <summary>
		/// Handler for Exit. Close raises Closing first, so the save prompt also applies here.
		/// </summary>
		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void combArgs_DropDown(object sender, System.EventArgs e)
		{
			// The list is rebuilt from the RunTimeArgs save file on every drop-down, so edits to
			// that file appear without reopening the form. The leading empty entry allows running
			// with no arguments.
			combArgs.Items.Clear();
			combArgs.Items.Add("");
			ArrayList aryList;
			frmFirstEditor.ReadFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\" + "RunTimeArgs",out aryList);
			if (aryList.Count>0)
			{
				// Entries are taken as the file's lines without filtering. Duplicates or blank
				// lines in RunTimeArgs appear as separate choices.
				combArgs.Items.AddRange(aryList.ToArray());
			}

		}

		private void lorlaTra1_CaretPositionChanged(object arg1, Dalvalor.LorlaTra.CaretPositionChangeEventArgs arg2)
		{
			// Index 1 is statusBarPanel2, the second panel added to statusBar1 by the designer
			// code.
			StatusBarPanel sbp=this.statusBar1.Panels[1];
			// Both numbers are padded to 8 characters so the panel text does not shift as the
			// values grow. For example, row 12 shows as "行: 12      ".
			sbp.Text ="行: " + arg2.Row.ToString().PadRight(8,' ')+"列: " + arg2.Column.ToString().PadRight(8,' ');
			return; 
  
		}

		/// <summary>
		/// Pastes the C# macro skeleton at the caret, so any existing text stays in place.
		/// </summary>
		private void CSharpEDefaultcode_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();



			string strsouce="";

			// Pastes the same C# skeleton as the constructor, at the caret rather than replacing
			// the document.
			strsouce +=@"class Macro : Dalvalor.EditorMacro";
			strsouce += "\r\n"+ @"{";
			strsouce += "\r\n"+ @"	public override object Main()";
			strsouce += "\r\n"+ @"	{";
			strsouce += "\r\n"+ @"		//このコマンドを実行しなければ";
			strsouce += "\r\n"+ @"		//マクロ実行時エディタがアクティブにならないことがあります";
			strsouce += "\r\n"+ @"		//Editor.Activate();" + "\r\n";
			strsouce += "\r\n"+ @"		//TODO" + "\r\n";
			strsouce += "\r\n"+ @"		//通常は null を返す";
			strsouce += "\r\n"+ @"		return null;";
			strsouce += "\r\n"+ @"	}";
			strsouce += "\r\n"+ @"}";

			lorlaTra1.PasteText(strsouce);
		}

		/// <summary>
		/// Pastes the VB macro skeleton at the caret. It does not switch the language menu, so VB
		/// must also be selected before compiling this text.
		/// </summary>
		private void VBScriptDefalutcode_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();



			string strsouce="";
			// The VB skeleton returns Nothing by assigning it to Main, which is the VB equivalent
			// of the C# version's return null.
			strsouce +=@"Class Macro";
			strsouce += "\r\n"+ @"	Inherits Dalvalor.EditorMacro"+ "\r\n";
			strsouce += "\r\n"+ @"	Public Overrides Function Main() As Object";
			strsouce += "\r\n"+ @"		'このコマンドを実行しなければ";
			strsouce += "\r\n"+ @"		'マクロ実行時エディタがアクティブにならないことがあります";
			strsouce += "\r\n"+ @"		'Editor.Activate()" + "\r\n";
			strsouce += "\r\n"+ @"		'TODO" + "\r\n";
			strsouce += "\r\n"+ @"		' 通常は Null を返す";
			strsouce += "\r\n"+ @"		Main = Nothing";
			strsouce += "\r\n"+ @"    End Function";
			strsouce += "\r\n"+ @"End Class";



			lorlaTra1.PasteText(strsouce);

		}

		/// <summary>
		/// Switching language changes only the highlighting and compiler choice. The current text
		/// is neither converted nor replaced.
		/// </summary>
		private void C_Click(object sender, System.EventArgs e)
		{
			// Both items are updated together because compile and run read CRad.Checked alone to
			// choose C#. VB is used whenever it is false.
			VBRad.Checked=false;
			VBRad.RadioCheck=false;
			CRad.Checked=true;
			CRad.RadioCheck=true;

			// Highlighting follows the chosen language so the editor matches what will be
			// compiled.
			lorlaTra1.Syntax=Syntaxtype.CSharp;
		}

		/// <summary>
		/// The mirror of C_Click. After this, CRad.Checked is false, so every compile path picks
		/// the VB branch.
		/// </summary>
		private void VB_Click(object sender, System.EventArgs e)
		{
			CRad.Checked=false;
			CRad.RadioCheck=false;
			VBRad.Checked=true;
			VBRad.RadioCheck=true;

			lorlaTra1.Syntax=Syntaxtype.VisualBasic;
		}

		private void lorlaTra1_BeforeFileDroped(object sender, Dalvalor.LorlaTra.BeforeFileDropedEventArgs e)
        {
			// All file drops onto the macro editor are rejected. Files are opened only through the
			// File menu.
			e.Allow = false;
        }

		private void menuItem164_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.Encoding");
		}

		private void menuItem172_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("CaretShapes.Normal");
		}

		private void menuItem173_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("CaretShapes.BRIEF");
		}

		/// <summary>
		/// The constants handlers below all paste a fixed "EditorEncoding." member name and select
		/// nothing afterwards.
		/// </summary>
		private void menuItem174_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("EditorEncoding.Unicode");
		}

		private void menuItem166_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.FileType");
		}

		private void menuItem168_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.NewLine");
		}

		private void menuItem167_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.LineHighLight");
		}

		private void menuItem175_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("EditorEncoding.ShiftJIS");
		}

		private void menuItem176_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("EditorEncoding.JIS");
		}

		private void menuItem177_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("EditorEncoding.UTF7");
		}

		private void menuItem184_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("EditorEncoding.UTF8");
		}

		private void menuItem185_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			// The menu item is labelled "Unicode(BigEndian)", but the member pasted is "UnicodeB".
			// Unlike the shared handlers, this one does not use the menu text.
			lorlaTra1.PasteText("EditorEncoding.UnicodeB");
		}

		private void menuItem186_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("EditorEncoding.EUC");
		}

		private void CommandFileType(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			// The menu text is used as the enum member name. For example, the "Java" item pastes
			// "FileTypes.Java". Renaming an item changes the generated code.
			lorlaTra1.PasteText("FileTypes."+((MenuItem)sender).Text);
		}

		private void menuItem340_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			// Shared by the FillBack, UnderLine and None items. The item text must match the
			// LineHighLight member name.
			lorlaTra1.PasteText("LineHighLight."+((MenuItem)sender).Text);
		}

		private void menuItem347_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			// Shared by all ConvertTo items. Each item's text is pasted as the member name.
			lorlaTra1.PasteText("ConvertTo."+((MenuItem)sender).Text);
		}

		/// <summary>
		/// Shared by the Command items in the File, Edit, Search, Display, Macro and Tool submenus.
		/// Items whose text holds typed parameters use their own handlers, which also select those
		/// parameters.
		/// </summary>
		private void fileCommand_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			// The clicked menu item's text becomes the call, so each item's Text must be a valid
			// member call. For example, "Undo()" pastes "Command.Undo();".
			lorlaTra1.PasteText("Command." + ((MenuItem)sender).Text+";");
		}

		private void menuItem162_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Command.SetEncoding(EditorEncoding enc);");
			// "EditorEncoding enc" is 18 characters, plus 2 for ");", which gives 20.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-20,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem163_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Command.SetNewLine(NewLine nl);");
			// "NewLine nl" is 10 characters, so the selection starts 12 back from the caret.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-12,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem160_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Command.Convert(ConvertTo ct);");
			// "ConvertTo ct" is 12 characters, so the selection starts 14 back from the caret.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-14,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem165_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Command.Sort(bool ASC);");
			// "bool ASC" is 8 characters, so the selection starts 10 back from the caret.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-10,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void setLineHighLightToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Command.SetLineHighLight(LineHighLight highLight);");
			// "LineHighLight highLight" is 23 characters, plus 2 for ");", which gives 25.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-25,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void setFileTypeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Command.SetFileType(FileTypes ft);");
			// "FileTypes ft" is 12 characters, so the selection starts 14 back from the caret.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-14,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void menuItem148_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Document.LoadFile(string fname);");
			// "string fname" is 12 characters, so the selection starts 14 back from the caret.
			// Unlike most Document entries, this one selects its argument.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-14,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

		private void newLineChange_Click(object sender, System.EventArgs e)
		{
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			// Shared by the CRLF, CR and LF items. The item text is pasted after "NewLine.".
			lorlaTra1.PasteText("NewLine."+((MenuItem)sender).Text);
		}

		private void eventHandler_Select(object sender, System.EventArgs e)
		{
		
		}

        private void menuItem25_Click(object sender, System.EventArgs e)
        {
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Editor.InstallKeyDownEvent(Dalvalor.LorlaTra.EditorKeyDownEventHandler kde);");
			// Selects the 44-character parameter "Dalvalor.LorlaTra.EditorKeyDownEventHandler kde"
			// before ");". The pasted string and the offset must change together.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-46,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

        private void menuItem32_Click(object sender, System.EventArgs e)
        {
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Editor.InstallKeyPressEvent(Dalvalor.LorlaTra.EditorKeyPressEventHandler kpe);");
			// The KeyPress handler type name is one character longer than the KeyDown one, so the
			// offset here is 47 rather than 46.
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-47,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		}

        private void menuItem98_Click(object sender, System.EventArgs e)
        {
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Editor.UnInstallKeyDownEvent(Dalvalor.LorlaTra.EditorKeyDownEventHandler kde);");
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-46,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		
        }

        private void menuItem28_Click(object sender, System.EventArgs e)
        {
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("Editor.UnInstallKeyPressEvent(Dalvalor.LorlaTra.EditorKeyPressEventHandler kpe);");
			lorlaTra1.SelectText(lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-47,lorlaTra1.CurrentLine,lorlaTra1.CaretPosition-2);
		
        }

        /// <summary>
        /// Pastes an empty method whose second parameter is EditorKeyPressEventArgs. Nothing is
        /// selected afterwards, and the stub lands wherever the caret is.
        /// </summary>
        private void menuItem19_Click(object sender, System.EventArgs e)
        {
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("private void EditorKeyPress(object sender, Dalvalor.LorlaTra.EditorKeyPressEventArgs e){}");

		}

        /// <summary>
        /// Pastes an empty method taking EditorKeyEventArgs, the key-down counterpart of the
        /// KeyPress stub. As with that stub, the user must place the caret at class level first.
        /// </summary>
        private void menuItem18_Click(object sender, System.EventArgs e)
        {
			if (!lorlaTra1.Focused)lorlaTra1.Focus();
			lorlaTra1.PasteText("private void EditorKeyDown(object sender, Dalvalor.LorlaTra.EditorKeyEventArgs e){}");

		}

        /// <summary>
        /// Pastes the ContextMenu property reference. The menu label is "Contextmenu", but the
        /// pasted casing is "ContextMenu".
        /// </summary>
        private void menuItem134_Click(object sender, System.EventArgs e)
        {
            if (!lorlaTra1.Focused)lorlaTra1.Focus();
            lorlaTra1.PasteText("Editor.ContextMenu");
        }

    }
}
