/*
 * Saves the options dialog's choices and applies them to the running editor. On OK, each control's
 * value is written through frmFirstEditor.WriteConfig as a key and value under a named group (the
 * third argument). Most settings are also pushed straight into mainForm's EditorComp, status bar,
 * toolbar or timer, so they take effect at once. The macro assembly list and the run-time argument
 * list are saved as separate files through WtiteFile. Cancel closes the form without writing
 * anything, and panel1's paint handler draws a bold caption.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dalvalor
{
    public partial class frmOption : Form
    {
        /// <summary>
        /// Works in one pass with no validation step. Each group writes its config keys and then
        /// sets the matching live property, so a throw partway through leaves the keys before it
        /// written and the ones after it untouched. Booleans are stored as "1" or "0".
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string useAssistant = "";
            // WaitingTime is written only while the assistant is on. Turning it off keeps the last
            // stored delay in the config.
            if (this.checkBoxKeywordComplete.Checked)
            {
                useAssistant = "1";
                // The control holds seconds and the config and editor hold milliseconds. For
                // example, 1.5 becomes 1500, stored as "1500" and set as ShowWordListTime 1500.
                Dalvalor.frmFirstEditor.WriteConfig("WaitingTime", ((double)this.txtAutoSS1.Value * 1000).ToString(), "CodeAssistant");
                this.mainForm.EditorComp.ShowWordListTime = (int)((double)this.txtAutoSS1.Value * 1000);
                this.mainForm.EditorComp.WordList = true;
            }
            else
            {
                useAssistant = "0";
                this.mainForm.EditorComp.WordList = false;
            }
            Dalvalor.frmFirstEditor.WriteConfig("Use", useAssistant, "CodeAssistant");
            // Colours are stored as the signed 32-bit ARGB integer from ToArgb. For example,
            // opaque white (0xFFFFFFFF) is stored as "-1". Each colour is read from the BackColor
            // of its picker button.
            Dalvalor.frmFirstEditor.WriteConfig("ForeColor", this.btnColor.BackColor.ToArgb().ToString(), "FirstEditor");
            this.mainForm.EditorComp.ForeColor = this.btnColor.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("SelectionColor", this.btnSelectionColor.BackColor.ToArgb().ToString(), "FirstEditor");
            this.mainForm.EditorComp.SelectionColor = this.btnSelectionColor.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("BackColor", this.btnBackColor.BackColor.ToArgb().ToString(), "FirstEditor");
            this.mainForm.EditorComp.BackColor = this.btnBackColor.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("LeftBarBack", this.btnLeftbarBack.BackColor.ToArgb().ToString(), "LeftBarColor");
            this.mainForm.EditorComp.LeftbarColor = this.btnLeftbarBack.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("LeftBarFore", this.btnLeftbarFore.BackColor.ToArgb().ToString(), "LeftBarColor");
            this.mainForm.EditorComp.LeftBarStrColor = this.btnLeftbarFore.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("RulerBack", this.btnRulerBack.BackColor.ToArgb().ToString(), "RulerColor");
            this.mainForm.EditorComp.RulerColor = this.btnRulerBack.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("RulerFore", this.btnRulerFore.BackColor.ToArgb().ToString(), "RulerColor");
            // A single ruler text colour is saved, but the editor has three ruler text colour
            // properties, so all three get the same value.
            this.mainForm.EditorComp.RulerStrColor1 = this.btnRulerFore.BackColor;
            this.mainForm.EditorComp.RulerStrColor2 = this.btnRulerFore.BackColor;
            this.mainForm.EditorComp.RulerStrColor3 = this.btnRulerFore.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("ModeColor", this.btnModeStrColor.BackColor.ToArgb().ToString(), "Show");
            this.mainForm.EditorComp.SyntaxStringColor = this.btnModeStrColor.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("NewLineColor", this.btnNewLineColor.BackColor.ToArgb().ToString(), "FirstEditor");
            this.mainForm.EditorComp.NewLineColor = this.btnNewLineColor.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("HighlightColor", this.btnLineHighlightColor.BackColor.ToArgb().ToString(), "FirstEditor");
            this.mainForm.EditorComp.HighlightColor = this.btnLineHighlightColor.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("EofColor", this.btnEofColor.BackColor.ToArgb().ToString(), "FirstEditor");
            this.mainForm.EditorComp.EofColor = this.btnEofColor.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("TabColor", this.btnTabColor.BackColor.ToArgb().ToString(), "FirstEditor");
            this.mainForm.EditorComp.TabColor = this.btnTabColor.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("SpaceColor", this.btnSpaceColor.BackColor.ToArgb().ToString(), "FirstEditor");
            this.mainForm.EditorComp.SpaceColor = this.btnSpaceColor.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("ZenkakuColor", this.btnZenkakuColor.BackColor.ToArgb().ToString(), "FirstEditor");
            this.mainForm.EditorComp.ZenkakuColor = this.btnZenkakuColor.BackColor;
            // Bracket colours use the keys "IN" and "Out" in the "Bracket" section.
            Dalvalor.frmFirstEditor.WriteConfig("IN", this.btnBracketInColor.BackColor.ToArgb().ToString(), "Bracket");
            this.mainForm.EditorComp.BrakectInColor = this.btnBracketInColor.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("Out", this.btnBracketOutColor.BackColor.ToArgb().ToString(), "Bracket");
            this.mainForm.EditorComp.BrakectOutColor = this.btnBracketOutColor.BackColor;

            // The recent-files count is only stored here. Nothing on the main form is updated from
            // it in this handler.
            Dalvalor.frmFirstEditor.WriteConfig("RecentFiles", this.textResentFiles.Value.ToString(), "FirstEditor");

            Dalvalor.frmFirstEditor.WriteConfig("TabSize", this.textTab.Value.ToString(), "FirstEditor");
            this.mainForm.EditorComp.TabSpace = (int)this.textTab.Value;
            // The font size is stored as the raw combo text before it is parsed.
            Dalvalor.frmFirstEditor.WriteConfig("Size", this.combFontSize.Text, "Font");
            Dalvalor.frmFirstEditor.WriteConfig("Name", this.combFont.Text, "Font");
            // int.Parse needs whole-number text such as "10". Text like "10.5" or an empty box
            // throws here, after the font keys are already written and before any later setting is
            // saved or applied.
            this.mainForm.EditorComp.EditorFont = new System.Drawing.Font(this.combFont.Text, (float)int.Parse(this.combFontSize.Text));
            if (this.checkBoxStatusbar.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("StatusBar", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("StatusBar", "0", "FirstEditor");
            }
            this.mainForm.statusBar1.Visible = this.checkBoxStatusbar.Checked;
            // The size-grip mark on the editor is the inverse of the status bar. It shows only
            // when the status bar is hidden.
            this.mainForm.EditorComp.SizeNWSEMark = !this.checkBoxStatusbar.Checked;
            if (this.checkBoxLeftbar.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("LeftBar", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("LeftBar", "0", "FirstEditor");
            }
            this.mainForm.EditorComp.ShowLeftbar = this.checkBoxLeftbar.Checked;
            if (this.checkBoxToolbar.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("ToolBar", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("ToolBar", "0", "FirstEditor");
            }
            this.mainForm.toolBar1.Visible = this.checkBoxToolbar.Checked;
            if (this.checkBoxRuler.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Ruler", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Ruler", "0", "FirstEditor");
            }
            this.mainForm.EditorComp.ShowRuler = this.checkBoxRuler.Checked;
            // SavePosition is both persisted and set on the main form.
            if (this.checkBoxPositionSize.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("SavePosition", "1", "Window");
                this.mainForm.SavePosition = true;
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("SavePosition", "0", "Window");
                this.mainForm.SavePosition = false;
            }
            // The encoding is stored as the combo's own text. Any text not matched below,
            // including an empty one, is applied as ShiftJIS but still saved as typed.
            Dalvalor.frmFirstEditor.WriteConfig("Encoding", this.combEncode.Text, "FirstEditor");
            LorlaTra.EncodingKind encoding;
            if (this.combEncode.Text == "UNICODE")
            {
                encoding = LorlaTra.EncodingKind.UNICODE;
                // Status bar panel 2 shows the encoding and panel 3 shows the newline kind, so
                // statusBar1 needs at least four panels.
                this.mainForm.statusBar1.Panels[2].Text = "Unicode";
            }
            else if (this.combEncode.Text == "JIS")
            {
                encoding = LorlaTra.EncodingKind.JIS;
                this.mainForm.statusBar1.Panels[2].Text = "JIS";
            }
            else if (this.combEncode.Text == "EUC")
            {
                encoding = LorlaTra.EncodingKind.EUC;
                this.mainForm.statusBar1.Panels[2].Text = "EUC";
            }
            else if (this.combEncode.Text == "UNICODE_UTF7")
            {
                encoding = LorlaTra.EncodingKind.UNICODE_UTF7;
                this.mainForm.statusBar1.Panels[2].Text = "UTF-7";
            }
            else if (this.combEncode.Text == "UNICODE_UTF8")
            {
                encoding = LorlaTra.EncodingKind.UNICODE_UTF8;
                this.mainForm.statusBar1.Panels[2].Text = "UTF-8";
            }
            else if (this.combEncode.Text == "UNICODE_BIG_ENDIAN")
            {
                encoding = LorlaTra.EncodingKind.UNICODE_BIG_ENDIAN;
                this.mainForm.statusBar1.Panels[2].Text = "Unicode(B)";
            }
            else
            {
                encoding = LorlaTra.EncodingKind.ShiftJIS;
                this.mainForm.statusBar1.Panels[2].Text = "ShiftJIS";
            }
            this.mainForm.EditorComp.Encoding = encoding;
            // This "NewLine" key in the FirstEditor group holds the line-ending kind. The
            // "NewLine" key in the Show group, further down, is the newline-mark toggle.
            Dalvalor.frmFirstEditor.WriteConfig("NewLine", this.combNewLine.Text, "FirstEditor");
            LorlaTra.NewLineKind newLine;
            // As with encoding, any text other than "CR" or "LF" falls through to CRLF.
            if (this.combNewLine.Text == "CR")
            {
                newLine = LorlaTra.NewLineKind.CR;
                this.mainForm.statusBar1.Panels[3].Text = "CR";
            }
            else if (this.combNewLine.Text == "LF")
            {
                newLine = LorlaTra.NewLineKind.LF;
                this.mainForm.statusBar1.Panels[3].Text = "LF";
            }
            else
            {
                newLine = LorlaTra.NewLineKind.CRLF;
                this.mainForm.statusBar1.Panels[3].Text = "CRLF";
            }
            this.mainForm.EditorComp.NewLine = newLine;
            // The highlight style is stored by index. Index 0 is FillBack, 1 is UnderLine, and any
            // other index, including -1 for no selection, is None.
            Dalvalor.frmFirstEditor.WriteConfig("Highlight", this.combLineStyle.SelectedIndex.ToString(), "FirstEditor");
            if (this.combLineStyle.SelectedIndex == 0)
            {
                this.mainForm.EditorComp.HighLight = LorlaTra.HighlightStyle.FillBack;
            }
            else if (this.combLineStyle.SelectedIndex == 1)
            {
                this.mainForm.EditorComp.HighLight = LorlaTra.HighlightStyle.UnderLine;
            }
            else
            {
                this.mainForm.EditorComp.HighLight = LorlaTra.HighlightStyle.None;
            }
            if (this.checkBoxAutoIndent.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoIndent", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoIndent", "0", "FirstEditor");
            }
            this.mainForm.EditorComp.AutoIndent = this.checkBoxAutoIndent.Checked;
            // This and the following Show-group toggles each pair a stored flag with one editor
            // mark property. Hankaku maps to SpaceMark, and Mode maps to ShowSyntaxString.
            if (this.checkBoxNewLine.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("NewLine", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("NewLine", "0", "Show");
            }
            this.mainForm.EditorComp.NewLineMark = this.checkBoxNewLine.Checked;
            if (this.checkBoxEof.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("EOF", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("EOF", "0", "Show");
            }
            this.mainForm.EditorComp.EOFMark = this.checkBoxEof.Checked;
            if (this.checkBoxTab.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Tab", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Tab", "0", "Show");
            }
            this.mainForm.EditorComp.TabMark = this.checkBoxTab.Checked;
            if (this.checkBoxShowMode.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Mode", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Mode", "0", "Show");
            }
            this.mainForm.EditorComp.ShowSyntaxString = this.checkBoxShowMode.Checked;
            if (this.checkBoxHankaku.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Hankaku", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Hankaku", "0", "Show");
            }
            this.mainForm.EditorComp.SpaceMark = this.checkBoxHankaku.Checked;
            if (this.checkBoxZenkaku.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Zenkaku", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Zenkaku", "0", "Show");
            }
            this.mainForm.EditorComp.ZenkakuMark = this.checkBoxZenkaku.Checked;
            // The "BRIEF" key stores the caret choice: checked gives the Horizontal shape,
            // unchecked gives Vertical.
            if (this.checkBoxBRIEF.Checked)
            {
                this.mainForm.EditorComp.EditorCaretShape = LorlaTra.CaretShape.Horizontal;
                Dalvalor.frmFirstEditor.WriteConfig("BRIEF", "1", "FirstEditor");
            }
            else
            {
                this.mainForm.EditorComp.EditorCaretShape = LorlaTra.CaretShape.Vertical;
                Dalvalor.frmFirstEditor.WriteConfig("BRIEF", "0", "FirstEditor");
            }
            // The macro binary path is only stored here.
            Dalvalor.frmFirstEditor.WriteConfig("BinPath", this.txtMacroBinPath.Text, "Macro");
            // One ArrayList is reused for both files. The Clear between them keeps the macro
            // assembly entries out of the RunTimeArgs file.
            System.Collections.ArrayList items = new System.Collections.ArrayList();
            items.AddRange(this.listMacroUsrASMB.Items);
            // Both files go under a "save" folder beside the executable, named UserASMB and
            // RunTimeArgs.
            Dalvalor.frmFirstEditor.WtiteFile(Path.GetDirectoryName(Application.ExecutablePath) + "\\save\\UserASMB", items);
            items.Clear();
            items.AddRange(this.listParam.Items);
            Dalvalor.frmFirstEditor.WtiteFile(Path.GetDirectoryName(Application.ExecutablePath) + "\\save\\RunTimeArgs", items);
            // The macro warning flag is persisted only and has no live property here.
            if (this.checkBoxMacWarn.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Warning", "1", "Macro");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Warning", "0", "Macro");
            }
            if (this.checkBoxSoftTab.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("SoftTab", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("SoftTab", "0", "FirstEditor");
            }
            this.mainForm.EditorComp.SoftTab = this.checkBoxSoftTab.Checked;
            if (this.checkBoxHOMEKEYFIRST.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("HomeKeyFirst", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("HomeKeyFirst", "0", "FirstEditor");
            }
            this.mainForm.EditorComp.HomeGoFirst = this.checkBoxHOMEKEYFIRST.Checked;
            // A missing selection (-1) is written as "0". Any real index is written as itself.
            if (this.comboBoxSQLIS.SelectedIndex == -1)
            {
                Dalvalor.frmFirstEditor.WriteConfig("SqlUSE", "0", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("SqlUSE", this.comboBoxSQLIS.SelectedIndex.ToString(), "FirstEditor");
            }
            // Indices 0 to 2 pick a dialect. Any other index, 3 (PostgreSQL) or -1 for no
            // selection, picks PostgreSQL, as the main form does when it reads SqlUSE.
            if (this.comboBoxSQLIS.SelectedIndex == 0)
            {
                this.mainForm.EditorComp.SQL = LorlaTra.SqlIs.Oracle;
            }
            else if (this.comboBoxSQLIS.SelectedIndex == 1)
            {
                this.mainForm.EditorComp.SQL = LorlaTra.SqlIs.SqlServer;
            }
            else if (this.comboBoxSQLIS.SelectedIndex == 2)
            {
                this.mainForm.EditorComp.SQL = LorlaTra.SqlIs.DB2;
            }
            else
            {
                this.mainForm.EditorComp.SQL = LorlaTra.SqlIs.PostgreSQL;
            }
            // The decimal-to-byte cast is explicit, so a value above 255 would throw
            // OverflowException after WheelLine is already stored.
            Dalvalor.frmFirstEditor.WriteConfig("WheelLine", this.txtWheelLine.Value.ToString(), "FirstEditor");
            this.mainForm.EditorComp.WheelLines = (byte)this.txtWheelLine.Value;
            // The page-up/down behaviour is one of three modes. Full page stores AutoOnePage=1 and
            // half page stores AutoHalfPage=1, and both of those make the editor compute the line
            // count. Any other choice is treated as custom.
            if (this.radioFullPage.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoOnePage", "1", "PageUpDownLine");
                Dalvalor.frmFirstEditor.WriteConfig("AutoHalfPage", "0", "PageUpDownLine");
                this.mainForm.EditorComp.AutoCalcLines = true;
                this.mainForm.EditorComp.HalfPage = false;
            }
            else if (this.radioHalfPage.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoOnePage", "0", "PageUpDownLine");
                Dalvalor.frmFirstEditor.WriteConfig("AutoHalfPage", "1", "PageUpDownLine");
                this.mainForm.EditorComp.AutoCalcLines = true;
                this.mainForm.EditorComp.HalfPage = true;
            }
            else
            {
                // In custom mode both auto flags are stored as 0 and the fixed count goes into
                // Custom. AutoCalcLines is turned off, and HalfPage is left as it was.
                Dalvalor.frmFirstEditor.WriteConfig("AutoOnePage", "0", "PageUpDownLine");
                Dalvalor.frmFirstEditor.WriteConfig("AutoHalfPage", "0", "PageUpDownLine");
                Dalvalor.frmFirstEditor.WriteConfig("Custom", this.txtPageUpDownLine.Value.ToString(), "PageUpDownLine");
                this.mainForm.EditorComp.AutoCalcLines = false;
                // Like WheelLines, this count is cast to byte, so it must fit in 0 to 255.
                this.mainForm.EditorComp.PageUpDownLines = (byte)this.txtPageUpDownLine.Value;
            }
            // AutoSave has two targets. Saving to the same folder records the MKDir flag and
            // blanks Custom. Saving to a separate folder records the chosen folder in Custom and
            // leaves MKDir untouched.
            if (this.cbAutoSave.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Yes", "1", "AutoSave");
                if (this.radioSaveSameDIR.Checked)
                {
                    Dalvalor.frmFirstEditor.WriteConfig("SameFolder", "1", "AutoSave");
                    if (this.checkBoxAutoMKDir.Checked)
                    {
                        Dalvalor.frmFirstEditor.WriteConfig("MKDir", "1", "AutoSave");
                    }
                    else
                    {
                        Dalvalor.frmFirstEditor.WriteConfig("MKDir", "0", "AutoSave");
                    }
                    Dalvalor.frmFirstEditor.WriteConfig("Custom", "", "AutoSave");
                }
                else
                {
                    Dalvalor.frmFirstEditor.WriteConfig("SameFolder", "0", "AutoSave");
                    Dalvalor.frmFirstEditor.WriteConfig("Custom", this.txtAutoSaveDir.Text, "AutoSave");
                }
                // The interval is entered in minutes and stored in milliseconds. For example, 5
                // minutes gives 5 × 60 × 1000 = 300000.
                Dalvalor.frmFirstEditor.WriteConfig("Interval", (this.ARGBInterval.Value * 60 * 1000).ToString(), "AutoSave");
                // The timer is stopped, given its new interval and started again. This restarts
                // the countdown from the new interval.
                this.mainForm.timer2.Enabled = false;
                // The int cast applies to Value alone, so the multiplication is done in int
                // arithmetic on the truncated minute count.
                this.mainForm.timer2.Interval = (int)this.ARGBInterval.Value * 60 * 1000 ;
                this.mainForm.timer2.Enabled = true;
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Yes", "0", "AutoSave");
                // With auto-save off the timer is only disabled. Its old interval stays until
                // auto-save is next turned on.
                this.mainForm.timer2.Enabled = false;
            }
            // The macro language is stored and applied by combo index.
            Dalvalor.frmFirstEditor.WriteConfig("MainEditorLang", this.combMacroLang.SelectedIndex.ToString(), "Macro");
            this.mainForm.macroLanguage = (byte)this.combMacroLang.SelectedIndex;
            // These four Macro-group flags are only persisted and are not applied to any editor
            // here. The highlight key is spelled "HihtLight", so code that reads it must use the
            // same spelling.
            if (this.checkBoxMEditorLeftbar.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("LeftBar", "1", "Macro");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("LeftBar", "0", "Macro");
            }
            if (this.checkBoxMEditorAutoIndent.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoIndent", "1", "Macro");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoIndent", "0", "Macro");
            }
            if (this.checkBoxMEditorSoftTab.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("SoftTab", "1", "Macro");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("SoftTab", "0", "Macro");
            }
            if (this.checkBoxMEditorHighLight.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("HihtLight", "1", "Macro");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("HihtLight", "0", "Macro");
            }
            if (this.checkBoxShortFileName.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("UseShortFileName", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("UseShortFileName", "0", "FirstEditor");
            }
            // titleShowsFileNameOnly is set before SetText(true) runs, so SetText already sees the
            // new choice.
            this.mainForm.titleShowsFileNameOnly = this.checkBoxShortFileName.Checked;
            // This runs only after every setting above has been stored and applied.
            this.mainForm.SetText(true);
            // Closes the dialog only after every key and file write above has finished.
            base.Close();
        }
        /// <summary>
        /// Writes no config key or file and changes no main-form state. Edits made in the dialog's
        /// controls are dropped when it closes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        /// <summary>
        /// Draws the cnpms text in bold white, 10 pixels from the left and centred vertically. The
        /// offset uses integer division. For example, a 40-pixel panel and a 15-pixel font height
        /// give (40 − 15) / 2 = 12.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // A bold copy of the form's font is built on every paint, keeping the form font's
            // family and size.
            Font boldFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
            graphics.DrawString(this.cnpms, boldFont, new SolidBrush(Color.White), 10f, (float)((this.panel1.Height - boldFont.Height) / 2));
        }
    }
}
