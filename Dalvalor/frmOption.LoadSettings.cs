/*
 * Fills the options dialog with saved settings when it loads, and builds the namespace-to-DLL
 * table used by the member auto-complete list. frmOption_Load stacks every settings panel on one
 * spot and fills checkedListBox1 and the encoding combo. It then reads each setting through
 * frmFirstEditor.ReadConfig (a key plus a section name) and two saved line files through
 * frmFirstEditor.ReadFile, and copies the values into the controls. NamespaceDllTable has two
 * modes: it fills an empty CheckedListBox with namespace names, or it turns the checked rows of a
 * filled one into a list of DLL names. Both modes depend on the list rows staying in the table's
 * order.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Dalvalor.LorlaTra;
namespace Dalvalor {
	public partial class frmOption : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs once when the form loads. The order matters: combo items must be added before their
		/// Text or SelectedIndex is set from config, and the tree node is selected last, once every
		/// control holds its loaded value.
		/// </summary>
		private void frmOption_Load(object sender, System.EventArgs e)
		{
			// configValue is reused for almost every read. secondValue and thirdValue only come
			// into play where one choice is spread over several keys, such as the page-up/down and
			// autosave groups.
			string configValue= "";
			string secondValue= "";
			string thirdValue= "";
			// The form icon is taken from image 77 of mainForm.imageList1.
			base.Icon=System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(((System.Windows.Forms.ImageList) this.mainForm.imageList1).Images[77]).GetHicon());
			// The fourteen panels below all get this size and the same location (208, 56 in
			// decimal), so they overlap exactly in one content area.
			System.Drawing.Size panelSize= new System.Drawing.Size(0x212, 0x150);
			((System.Windows.Forms.Control) this.pnlCodeAssist).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlCodeAssist).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlForAllLang).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlForAllLang).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlLanguageCustom).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlLanguageCustom).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlMacro).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlMacro).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlKeyboard).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlKeyboard).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlGeneralFontAndColor).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlGeneralFontAndColor).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlGeneralShow).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlGeneralShow).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlAutoSave).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlAutoSave).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlGeneralRegist).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlGeneralRegist).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlToolbarAndContextmenu).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlToolbarAndContextmenu).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlGeneralOthers).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlGeneralOthers).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlPrint).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlPrint).Size=panelSize;
			((System.Windows.Forms.Control) this.panelTray).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.panelTray).Size=panelSize;
			((System.Windows.Forms.Control) this.pnlLanguage).Location=new System.Drawing.Point(0xD0, 0x38);
			((System.Windows.Forms.Control) this.pnlLanguage).Size=panelSize;
			// checkedListBox1 is still empty at this point, so this call fills it with the namespace
			// names and returns null. Calling it again once the list has items returns DLL names
			// instead of adding rows.
			frmOption.NamespaceDllTable(this.checkedListBox1);
			// Names come from the enum in its declaration order. Later, combEncode.Text is set to
			// a stored name, so a stored value only selects a row if it matches one of these
			// names.
			string[] encodingNames= System.Enum.GetNames(typeof(Dalvalor.LorlaTra.EncodingKind));
			int index;
			for (index=0; index < encodingNames.Length; index++) {
				this.combEncode.Items.Add((object) encodingNames[index]);
			}
			// Colours are stored as a single signed integer and rebuilt with Color.FromArgb(int),
			// which reads it as packed alpha, red, green and blue. For example "-16777216" gives
			// opaque black. An empty value selects a fixed fallback colour. A value that is not an
			// integer makes int.Parse throw.
			configValue=((frmFirstEditor.ReadConfig("ForeColor", "", "FirstEditor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnColor).BackColor=System.Drawing.SystemColors.ControlText;
			}
			configValue=((frmFirstEditor.ReadConfig("ModeColor", "", "Show")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnModeStrColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnModeStrColor).BackColor=System.Drawing.SystemColors.ControlText;
			}
			// Same pattern, but the fallback is the system window colour rather than ControlText.
			configValue=((frmFirstEditor.ReadConfig("BackColor", "", "FirstEditor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnBackColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnBackColor).BackColor=System.Drawing.SystemColors.Window;
			}
			// The selection colour has its own fallback of Color.Green. The remaining colour
			// buttons fall back to ControlText.
			configValue=((frmFirstEditor.ReadConfig("SelectionColor", "", "FirstEditor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnSelectionColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnSelectionColor).BackColor=System.Drawing.Color.Green;
			}
			// The two left-bar colours live in their own LeftBarColor section rather than
			// FirstEditor.
			configValue=((frmFirstEditor.ReadConfig("LeftBarBack", "", "LeftBarColor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnLeftbarBack).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnLeftbarBack).BackColor=System.Drawing.SystemColors.ControlText;
			}
			configValue=((frmFirstEditor.ReadConfig("LeftBarFore", "", "LeftBarColor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnLeftbarFore).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnLeftbarFore).BackColor=System.Drawing.SystemColors.ControlText;
			}
			// The ruler colours follow the same pattern under the RulerColor section.
			configValue=((frmFirstEditor.ReadConfig("RulerBack", "", "RulerColor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnRulerBack).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnRulerBack).BackColor=System.Drawing.SystemColors.ControlText;
			}
			configValue=((frmFirstEditor.ReadConfig("RulerFore", "", "RulerColor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnRulerFore).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnRulerFore).BackColor=System.Drawing.SystemColors.ControlText;
			}
			configValue=((frmFirstEditor.ReadConfig("NewLineColor", "", "FirstEditor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnNewLineColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnNewLineColor).BackColor=System.Drawing.SystemColors.ControlText;
			}
			configValue=((frmFirstEditor.ReadConfig("TabColor", "", "FirstEditor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnTabColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnTabColor).BackColor=System.Drawing.SystemColors.ControlText;
			}
			configValue=((frmFirstEditor.ReadConfig("SpaceColor", "", "FirstEditor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnSpaceColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnSpaceColor).BackColor=System.Drawing.SystemColors.ControlText;
			}
			configValue=((frmFirstEditor.ReadConfig("ZenkakuColor", "", "FirstEditor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnZenkakuColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnZenkakuColor).BackColor=System.Drawing.SystemColors.ControlText;
			}
			configValue=((frmFirstEditor.ReadConfig("EofColor", "", "FirstEditor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnEofColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnEofColor).BackColor=System.Drawing.SystemColors.ControlText;
			}
			configValue=((frmFirstEditor.ReadConfig("HighlightColor", "", "FirstEditor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnLineHighlightColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnLineHighlightColor).BackColor=System.Drawing.SystemColors.ControlText;
			}
			// The two bracket colours are read from the Bracket section, with keys "IN" and "Out"
			// exactly as written.
			configValue=((frmFirstEditor.ReadConfig("IN", "", "Bracket")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnBracketInColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnBracketInColor).BackColor=System.Drawing.SystemColors.ControlText;
			}
			configValue=((frmFirstEditor.ReadConfig("Out", "", "Bracket")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.btnBracketOutColor).BackColor=System.Drawing.Color.FromArgb(int.Parse(configValue));
			}
			else {
				((System.Windows.Forms.Control) this.btnBracketOutColor).BackColor=System.Drawing.SystemColors.ControlText;
			}
			// If the stored text matches no combEncode item, the combo simply shows that text.
			// Index 0 is used only when nothing is stored.
			configValue=((frmFirstEditor.ReadConfig("Encoding", "", "FirstEditor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.combEncode).Text=configValue;
			}
			else {
				this.combEncode.SelectedIndex=0;
			}
			// This "NewLine" key is in the FirstEditor section and fills a combo. A key with the
			// same name in the Show section drives checkBoxNewLine further down.
			configValue=((frmFirstEditor.ReadConfig("NewLine", "", "FirstEditor")));
			if (configValue != "") {
				((System.Windows.Forms.Control) this.combNewLine).Text=configValue;
			}
			else {
				this.combNewLine.SelectedIndex=0;
			}
			// Font size and font name are copied straight into the combo text with no parsing, so
			// any stored text is shown as-is.
			configValue=((frmFirstEditor.ReadConfig("Size", "10", "Font")));
			((System.Windows.Forms.Control) this.combFontSize).Text=configValue;
			configValue=((frmFirstEditor.ReadConfig("Name", "ＭＳ 明朝", "Font")));
			((System.Windows.Forms.Control) this.combFont).Text=configValue;
			// Only the exact string "1" turns keyword completion on. Any other value, including
			// empty, leaves it off.
			configValue=((frmFirstEditor.ReadConfig("Use", "0", "CodeAssistant")));
			if (configValue == "1") {
				this.checkBoxKeywordComplete.Checked=true;
			}
			else {
				this.checkBoxKeywordComplete.Checked=false;
			}
			// The stored waiting time is divided by 1000 before display. For example "1500" shows
			// as 1.5, and "1.0" shows as 0.001. double.Parse uses the current culture, so the
			// decimal separator in the stored text must match it.
			configValue=((frmFirstEditor.ReadConfig("WaitingTime", "1.0", "CodeAssistant")));
			((System.Windows.Forms.Control) this.txtAutoSS1).Text=(double.Parse(configValue) / 1000).ToString();
			// An empty value gives 5 recent files. Otherwise the stored integer is used unchanged.
			configValue=((frmFirstEditor.ReadConfig("RecentFiles", "", "FirstEditor")));
			if (configValue != "") {
				this.textResentFiles.Value=new decimal(int.Parse(configValue));
			}
			else {
				this.textResentFiles.Value=new decimal(5);
			}
			// The tab size is parsed without a guard, so the stored value must be an integer.
			configValue=((frmFirstEditor.ReadConfig("TabSize", "4", "FirstEditor")));
			this.textTab.Value=new decimal(int.Parse(configValue));
			// From here on, most on/off flags use the same rule: checked only when the stored
			// value is exactly "1".
			configValue=((frmFirstEditor.ReadConfig("LeftBar", "0", "FirstEditor")));
			this.checkBoxLeftbar.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("ToolBar", "0", "FirstEditor")));
			this.checkBoxToolbar.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("Ruler", "0", "FirstEditor")));
			this.checkBoxRuler.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("StatusBar", "0", "FirstEditor")));
			this.checkBoxStatusbar.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("SavePosition", "0", "Window")));
			this.checkBoxPositionSize.Checked=configValue == "1";
			// Highlight is the only combo index read inside try/catch. A non-numeric value
			// (FormatException) or an index the combo cannot select both fall back to index 2.
			configValue=((frmFirstEditor.ReadConfig("Highlight", "2", "FirstEditor")));
			try {
				this.combLineStyle.SelectedIndex=int.Parse(configValue);
			}
			catch (System.Exception) {
				this.combLineStyle.SelectedIndex=2;
			}
			configValue=((frmFirstEditor.ReadConfig("AutoIndent", "0", "FirstEditor")));
			this.checkBoxAutoIndent.Checked=configValue == "1";
			// This is a different key from the "NewLine" read above because it sits in the Show
			// section.
			configValue=((frmFirstEditor.ReadConfig("NewLine", "0", "Show")));
			this.checkBoxNewLine.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("EOF", "0", "Show")));
			this.checkBoxEof.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("Tab", "1", "Show")));
			this.checkBoxTab.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("Mode", "0", "Show")));
			this.checkBoxShowMode.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("Hankaku", "0", "Show")));
			this.checkBoxHankaku.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("Zenkaku", "0", "Show")));
			this.checkBoxZenkaku.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("BRIEF", "0", "FirstEditor")));
			this.checkBoxBRIEF.Checked=configValue == "1";
			// The macro binary path is copied into the text box without any check.
			configValue=((frmFirstEditor.ReadConfig("BinPath", "", "Macro")));
			((System.Windows.Forms.Control) this.txtMacroBinPath).Text=configValue;
			// lines is filled by ReadFile's out parameter and then reused for the second file,
			// which replaces the first list.
			ArrayList lines;
			// Each saved list lives in a file under a "save" folder next to the executable. One
			// entry from the file becomes one list item, and an empty result adds nothing.
			frmFirstEditor.ReadFile((Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)) + "\\save\\UserASMB", out lines);
			if (lines.Count > 0) {
				this.listMacroUsrASMB.Items.AddRange(lines.ToArray());
			}
			// The run-time argument file is loaded the same way into listParam.
			frmFirstEditor.ReadFile((Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)) + "\\save\\RunTimeArgs", out lines);
			if (lines.Count > 0) {
				this.listParam.Items.AddRange(lines.ToArray());
			}
			// The macro warning is stored as "1" or another value and follows the same exact-"1"
			// rule.
			configValue=((frmFirstEditor.ReadConfig("Warning", "1", "Macro")));
			this.checkBoxMacWarn.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("SoftTab", "0", "FirstEditor")));
			this.checkBoxSoftTab.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("HomeKeyFirst", "0", "FirstEditor")));
			this.checkBoxHOMEKEYFIRST.Checked=configValue == "1";
			// Unlike Highlight, this index is parsed and assigned with no catch, so the stored
			// value must be an integer that combBoxSQLIS can select.
			configValue=((frmFirstEditor.ReadConfig("SqlUSE", "0", "FirstEditor")));
			this.comboBoxSQLIS.SelectedIndex=int.Parse(configValue);
			// The wheel line count is kept within 0 to 10. For example a stored "15" or "-1" is
			// replaced by "4" before it reaches txtWheelLine.
			configValue=((frmFirstEditor.ReadConfig("WheelLine", "4", "FirstEditor")));
			if (int.Parse(configValue) < 0 || int.Parse(configValue) > 10) {
				configValue="4";
			}
			this.txtWheelLine.Value=new decimal(int.Parse(configValue));
			// Page up/down behaviour is spread over three keys and decoded as one choice.
			configValue=((frmFirstEditor.ReadConfig("AutoOnePage", "0", "PageUpDownLine")));
			secondValue=((frmFirstEditor.ReadConfig("AutoHalfPage", "0", "PageUpDownLine")));
			thirdValue=((frmFirstEditor.ReadConfig("Custom", "0", "PageUpDownLine")));
			// All three at "0" means full page. AutoOnePage "1" wins next, then AutoHalfPage "1".
			// Anything else falls to the custom case.
			if (configValue == "0" && secondValue == "0" && thirdValue == "0") {
				this.radioFullPage.Checked=true;
			}
			else if (configValue == "1") {
				this.radioFullPage.Checked=true;
			}
			else if (secondValue == "1") {
				this.radioHalfPage.Checked=true;
			}
			else {
				// The custom line count is kept within 4 to 100 and otherwise becomes 4. For
				// example AutoOnePage "2" with the other two at "0" reaches here with Custom "0",
				// and shows 4 lines.
				this.radioPageCustom.Checked=true;
				if (int.Parse(thirdValue) >= 4 && int.Parse(thirdValue) <= 0x64) {
					this.txtPageUpDownLine.Value=new decimal(int.Parse(thirdValue));
				}
				else {
					this.txtPageUpDownLine.Value=new decimal(4);
				}
			}
			// Only "0" turns autosave off. Any other stored value, even empty, turns it on and
			// enables panel3.
			configValue=((frmFirstEditor.ReadConfig("Yes", "0", "AutoSave")));
			if (configValue == "0") {
				this.cbAutoSave.Checked=false;
				((System.Windows.Forms.Control) this.panel3).Enabled=false;
			}
			else {
				this.cbAutoSave.Checked=true;
				((System.Windows.Forms.Control) this.panel3).Enabled=true;
			}
			// The stored interval is divided by 60 and then by 1000 using integer division. For
			// example "300000" gives 5. A result outside 1 to 30, including "0", which gives 0,
			// becomes 5.
			configValue=((frmFirstEditor.ReadConfig("Interval", "0", "AutoSave")));
			int minutes;
			minutes=int.Parse(configValue) / 60 / 0x3E8;
			if (minutes < 1 || minutes > 30) {
				minutes=5;
			}
			this.ARGBInterval.Value=new decimal(minutes);
			// A non-empty Custom folder selects the custom-folder radio and shows the path.
			// Otherwise the same-folder radio is selected.
			configValue=((frmFirstEditor.ReadConfig("SameFolder", "", "AutoSave")));
			secondValue=((frmFirstEditor.ReadConfig("Custom", "", "AutoSave")));
			if (secondValue != "") {
				this.radioAutoSaveCustom.Checked=true;
				((System.Windows.Forms.Control) this.txtAutoSaveDir).Text=secondValue;
			}
			else {
				this.radioSaveSameDIR.Checked=true;
				// MKDir is read only when no custom folder is saved. Otherwise checkBoxAutoMKDir keeps
				// its initial state.
				thirdValue=((frmFirstEditor.ReadConfig("MKDir", "0", "AutoSave")));
				this.checkBoxAutoMKDir.Checked=thirdValue == "1";
			}
			// MainEditorLang is two-way: "0" selects the first entry and any other value the
			// second.
			configValue=((frmFirstEditor.ReadConfig("MainEditorLang", "0", "Macro")));
			if (configValue == "0") {
				this.combMacroLang.SelectedIndex=0;
			}
			else {
				this.combMacroLang.SelectedIndex=1;
			}
			// These four macro-editor flags are read from the Macro section and are separate from
			// the main editor's keys with the same names.
			configValue=((frmFirstEditor.ReadConfig("LeftBar", "0", "Macro")));
			this.checkBoxMEditorLeftbar.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("AutoIndent", "0", "Macro")));
			this.checkBoxMEditorAutoIndent.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("SoftTab", "0", "Macro")));
			this.checkBoxMEditorSoftTab.Checked=configValue == "1";
			// The key "HihtLight" is used exactly as spelled here, and it must match the key used
			// when the value is saved.
			configValue=((frmFirstEditor.ReadConfig("HihtLight", "0", "Macro")));
			this.checkBoxMEditorHighLight.Checked=configValue == "1";
			configValue=((frmFirstEditor.ReadConfig("UseShortFileName", "0", "FirstEditor")));
			this.checkBoxShortFileName.Checked=configValue == "1";
			// The first root node must already have at least one child, or this index throws.
			// Selecting that child happens after all values are loaded.
			this.treeView1.Nodes[0].Expand();
			this.treeView1.SelectedNode=this.treeView1.Nodes[0].Nodes[0];
		}

		/// <summary>
		/// Two modes, chosen by whether clbx already has items. When it is empty, the namespace
		/// names are added as rows and null is returned. When it has items, a string array of DLL
		/// names for the checked rows is returned.
		/// </summary>
		public static string[] NamespaceDllTable(CheckedListBox clbx)
		{
			// namespaces and dllNames are parallel lists: the entry at index n of dllNames gives
			// the DLLs for the namespace at index n, separated by spaces. New pairs must be added
			// together so the indices stay aligned.
			ArrayList namespaces= new ArrayList();
			ArrayList dllNames= new ArrayList();
			namespaces.Add("Microsoft.CSharp");
			dllNames.Add("Cscompmgd.dll System.dll");
			namespaces.Add("Microsoft.JScript");
			dllNames.Add("Microsoft.JScript.dll");
			namespaces.Add("Microsoft.VisualBasic");
			dllNames.Add("System.dll");
			namespaces.Add("Microsoft.Vsa");
			dllNames.Add("Microsoft.Vsa.dll");
			namespaces.Add("Microsoft.Win32");
			dllNames.Add("System.dll Mscorlib.dll");
			namespaces.Add("System");
			dllNames.Add("System.dll Mscorlib.dll");
			namespaces.Add("System.CodeDom");
			dllNames.Add("System.dll");
			namespaces.Add("System.CodeDom.Compiler");
			dllNames.Add("System.dll");
			namespaces.Add("System.Collections");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Collections.Specialized");
			dllNames.Add("System.dll");
			namespaces.Add("System.ComponentModel");
			dllNames.Add("System.dll");
			namespaces.Add("System.ComponentModel.Design");
			dllNames.Add("System.dll System.Design.dll");
			namespaces.Add("System.ComponentModel.Design.Serialization");
			dllNames.Add("System.Design.dll System.dll");
			namespaces.Add("System.Configuration");
			dllNames.Add("System.dll");
			namespaces.Add("System.Configuration.Assemblies");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Configuration.Install");
			dllNames.Add("System.Configuration.Install.dll");
			namespaces.Add("System.Data");
			dllNames.Add("System.Data.dll");
			namespaces.Add("System.Data.Common");
			dllNames.Add("System.Data.dll");
			namespaces.Add("System.Data.Odbc");
			dllNames.Add("System.Data.dll");
			namespaces.Add("System.Data.OleDb");
			dllNames.Add("System.Data.dll");
			namespaces.Add("System.Data.OracleClient");
			dllNames.Add("System.Data.Oracleclient.dll");
			namespaces.Add("System.Data.SqlClient");
			dllNames.Add("System.Data.dll");
			namespaces.Add("System.Data.SqlServerCe");
			dllNames.Add("System.Data.Sqlserverce.dll");
			namespaces.Add("System.Data.SqlTypes");
			dllNames.Add("System.Data.dll");
			namespaces.Add("System.Diagnostics");
			dllNames.Add("System.dll");
			namespaces.Add("System.Diagnostics.SymbolStore");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.DirectoryServices");
			dllNames.Add("System.Directoryservices.dll");
			namespaces.Add("System.Drawing");
			dllNames.Add("System.Drawing.dll");
			namespaces.Add("System.Drawing.Design");
			dllNames.Add("System.Drawing.Design.dll System.Drawing.dll");
			namespaces.Add("System.Drawing.Drawing2D");
			dllNames.Add("System.Drawing.dll");
			namespaces.Add("System.Drawing.Imaging");
			dllNames.Add("System.Drawing.dll");
			namespaces.Add("System.Drawing.Printing");
			dllNames.Add("System.Drawing.dll");
			namespaces.Add("System.Drawing.Text");
			dllNames.Add("System.Drawing.dll");
			namespaces.Add("System.EnterpriseServices");
			dllNames.Add("System.Enterpriseservices.dll");
			namespaces.Add("System.EnterpriseServices.CompensatingResourceManager");
			dllNames.Add("System.Enterpriseservices.dll");
			namespaces.Add("System.EnterpriseServices.Internal");
			dllNames.Add("System.Enterpriseservices.dll");
			namespaces.Add("System.Globalization");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.IO");
			dllNames.Add("Mscorlib.dll System.dll");
			namespaces.Add("System.IO.IsolatedStorage");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Management");
			dllNames.Add("System.Management.dll");
			namespaces.Add("System.Management.Instrumentation");
			dllNames.Add("System.Management.dll");
			namespaces.Add("System.Messaging");
			dllNames.Add("System.Messaging.dll");
			namespaces.Add("System.Net");
			dllNames.Add("System.dll");
			namespaces.Add("System.Net.Sockets");
			dllNames.Add("System.dll System.Net.Irda.dll");
			namespaces.Add("System.Reflection");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Reflection.Emit");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Resources");
			dllNames.Add("Mscorlib.dll System.Windows.Forms.dll");
			namespaces.Add("System.Runtime.CompilerServices");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.InteropServices");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.InteropServices.Expando");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Remoting");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Remoting.Activation");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Remoting.Channels");
			dllNames.Add("Mscorlib.dll System.Runtime.Remoting.dll");
			namespaces.Add("System.Runtime.Remoting.Channels.Http");
			dllNames.Add("System.Runtime.Remoting.dll");
			namespaces.Add("System.Runtime.Remoting.Channels.Tcp");
			dllNames.Add("System.Runtime.Remoting.dll");
			namespaces.Add("System.Runtime.Remoting.Contexts");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Remoting.Lifetime");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Remoting.Messaging");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Remoting.Metadata");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Remoting.Metadata.W3cXsd2001");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Remoting.MetadataServices");
			dllNames.Add("System.Runtime.Remoting.dll");
			namespaces.Add("System.Runtime.Remoting.Proxies");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Remoting.Services");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Serialization");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Serialization.Formatters");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Serialization.Formatters.Binary");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Runtime.Serialization.Formatters.Soap");
			dllNames.Add("System.Runtime.Serialization.Formatters.Soap.dll");
			namespaces.Add("System.Security");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Security.Cryptography");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Security.Cryptography.X509Certificates");
			dllNames.Add("Mscorlib.dll System.dll");
			namespaces.Add("System.Security.Cryptography.Xml");
			dllNames.Add("System.Security.dll");
			namespaces.Add("System.Security.Permissions");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Security.Policy");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Security.Principal");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.ServiceProcess");
			dllNames.Add("System.Serviceprocess.dll");
			namespaces.Add("System.Text");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Text.RegularExpressions");
			dllNames.Add("System.dll");
			namespaces.Add("System.Threading");
			dllNames.Add("Mscorlib.dll");
			namespaces.Add("System.Timers");
			dllNames.Add("System.dll");
			namespaces.Add("System.Web");
			dllNames.Add("System.dll System.Web.dll");
			namespaces.Add("System.Web.Caching");
			dllNames.Add("System.Web.dll");
			namespaces.Add("System.Web.Configuration");
			dllNames.Add("System.Web.dll");
			namespaces.Add("System.Web.Hosting");
			dllNames.Add("System.Web.dll");
			namespaces.Add("System.Web.Mail");
			dllNames.Add("System.Web.dll");
			namespaces.Add("System.Web.Security");
			dllNames.Add("System.Web.dll");
			namespaces.Add("System.Web.Services");
			dllNames.Add("System.Web.Services.dll");
			namespaces.Add("System.Web.Services.Description");
			dllNames.Add("System.Web.Services.dll");
			namespaces.Add("System.Web.Services.Discovery");
			dllNames.Add("System.Web.Services.dll");
			namespaces.Add("System.Web.Services.Protocols");
			dllNames.Add("System.Web.Services.dll");
			namespaces.Add("System.Web.SessionState");
			dllNames.Add("System.Web.dll");
			namespaces.Add("System.Web.UI");
			dllNames.Add("System.Web.dll");
			namespaces.Add("System.Web.UI.Design");
			dllNames.Add("System.Design.dll");
			namespaces.Add("System.Web.UI.Design.WebControls");
			dllNames.Add("System.Design.dll");
			namespaces.Add("System.Web.UI.HtmlControls");
			dllNames.Add("System.Web.dll");
			namespaces.Add("System.Web.UI.WebControls");
			dllNames.Add("System.Web.dll");
			namespaces.Add("System.Windows.Forms");
			dllNames.Add("System.Windows.Forms.dll");
			namespaces.Add("System.Windows.Forms.Design");
			dllNames.Add("System.Design.dll");
			namespaces.Add("System.Xml");
			dllNames.Add("System.Xml.dll");
			namespaces.Add("System.Xml.Schema");
			dllNames.Add("System.Xml.dll");
			namespaces.Add("System.Xml.Serialization");
			dllNames.Add("System.Xml.dll");
			namespaces.Add("System.Xml.XPath");
			dllNames.Add("System.Xml.dll");
			namespaces.Add("System.Xml.Xsl");
			dllNames.Add("System.Xml.dll");
			ArrayList dllList;
			int i;
			string[] parts;
			int j;
			string[] result;
			int k;
			// This branch assumes the list rows were added by this method in this order. A checked
			// index is looked up directly in dllNames, so any other row order maps rows to the
			// wrong DLLs.
			if (clbx.Items.Count > 0) {
				dllList=new ArrayList();
				// System.dll and Mscorlib.dll are always first in the result, even when nothing is
				// checked. In that case the array holds only these two.
				dllList.Add("System.dll");
				dllList.Add("Mscorlib.dll");
				for (i=0; i < clbx.CheckedIndices.Count; i++) {
					// Each entry is split on single spaces, and a name is added only if it is not
					// already in the list. The comparison is case-sensitive, so entries must use
					// the same casing. For example checking System.Drawing.Design and System.Xml
					// gives System.dll, Mscorlib.dll, System.Drawing.Design.dll,
					// System.Drawing.dll and System.Xml.dll.
					string dlls= dllNames[clbx.CheckedIndices[i]].ToString();
					char[] separator= new char[1];
					separator[0]=' ';
					parts=dlls.Split(separator);
					for (j=0; j < parts.Length; j++) {
						if (!(dllList.Contains(parts[j]))) {
							dllList.Add(parts[j]);
						}
					}
				}
				// The list is copied into a string array of exactly its length.
				result=new string[dllList.Count];
				dllList.CopyTo((System.Array) result);
				return result;
			}
			// This is reached only when clbx is empty. It adds every namespace name in table
			// order, which is the order the checked-index lookup above relies on.
			for (k=0; k < namespaces.Count; k++) {
				clbx.Items.Add((object) namespaces[k].ToString());
			}
			return null;
		}

		/// <summary>
		/// checkedListBox1 is enabled only while checkBoxMemberAutoComplete is checked.
		/// </summary>
		private void checkBoxMemberAutoComplete_CheckedChanged(object sender, System.EventArgs e)
		{
			// Comparing Checked with true gives the same result as using Checked directly, so the
			// list's Enabled state simply follows the checkbox.
			bool checkedState= true;
			((System.Windows.Forms.Control) this.checkedListBox1).Enabled=this.checkBoxMemberAutoComplete.Checked == checkedState;
		}
	}
}
