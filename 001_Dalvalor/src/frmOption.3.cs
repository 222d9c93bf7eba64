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
        /// Writes every setting to the configuration and applies it to the open editor as it goes,
        /// then closes. Nothing is validated first, so if a step throws, the settings before it are
        /// already written and applied and the dialog stays open.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Boolean settings throughout are stored as "1" or "0".
            string useAssistant = "";
            if (this.xd.Checked)
            {
                useAssistant = "1";
                // Stored and applied in thousandths, e.g. 1.5 becomes 1500. The int cast truncates
                // any remainder.
                Dalvalor.frmFirstEditor.WriteConfig("WaitingTime", ((double)this.aau.Value * 1000).ToString(), "CodeAssistant");
                this.wn.EditorComp.ShowWordListTime = (int)((double)this.aau.Value * 1000);
                this.wn.EditorComp.WordList = true;
            }
            else
            {
                useAssistant = "0";
                this.wn.EditorComp.WordList = false;
            }
            // "Use" is written in both branches. WaitingTime is written only when enabled, so a
            // disabled assistant keeps its last time.
            Dalvalor.frmFirstEditor.WriteConfig("Use", useAssistant, "CodeAssistant");
            // Colours come from each swatch's BackColor and are stored as signed ARGB integers,
            // e.g. opaque white is "-1".
            Dalvalor.frmFirstEditor.WriteConfig("ForeColor", this.xf.BackColor.ToArgb().ToString(), "FirstEditor");
            this.wn.EditorComp.ForeColor = this.xf.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("SelectionColor", this.yc.BackColor.ToArgb().ToString(), "FirstEditor");
            this.wn.EditorComp.SelectionColor = this.yc.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("BackColor", this.xh.BackColor.ToArgb().ToString(), "FirstEditor");
            this.wn.EditorComp.BackColor = this.xh.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("LeftBarBack", this.abg.BackColor.ToArgb().ToString(), "LeftBarColor");
            this.wn.EditorComp.LeftbarColor = this.abg.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("LeftBarFore", this.abh.BackColor.ToArgb().ToString(), "LeftBarColor");
            this.wn.EditorComp.LeftBarStrColor = this.abh.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("RulerBack", this.abl.BackColor.ToArgb().ToString(), "RulerColor");
            this.wn.EditorComp.RulerColor = this.abl.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("RulerFore", this.abn.BackColor.ToArgb().ToString(), "RulerColor");
            // All three ruler text colours take the single RulerFore colour, and only that one key
            // is stored.
            this.wn.EditorComp.RulerStrColor1 = this.abn.BackColor;
            this.wn.EditorComp.RulerStrColor2 = this.abn.BackColor;
            this.wn.EditorComp.RulerStrColor3 = this.abn.BackColor;
            // "ModeColor" in "Show" is the colour used for the syntax string.
            Dalvalor.frmFirstEditor.WriteConfig("ModeColor", this.abp.BackColor.ToArgb().ToString(), "Show");
            this.wn.EditorComp.SyntaxStringColor = this.abp.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("NewLineColor", this.abw.BackColor.ToArgb().ToString(), "FirstEditor");
            this.wn.EditorComp.NewLineColor = this.abw.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("HighlightColor", this.abu.BackColor.ToArgb().ToString(), "FirstEditor");
            this.wn.EditorComp.HighlightColor = this.abu.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("EofColor", this.aca.BackColor.ToArgb().ToString(), "FirstEditor");
            this.wn.EditorComp.EofColor = this.aca.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("TabColor", this.aby.BackColor.ToArgb().ToString(), "FirstEditor");
            this.wn.EditorComp.TabColor = this.aby.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("SpaceColor", this.ace.BackColor.ToArgb().ToString(), "FirstEditor");
            this.wn.EditorComp.SpaceColor = this.ace.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("ZenkakuColor", this.acc.BackColor.ToArgb().ToString(), "FirstEditor");
            this.wn.EditorComp.ZenkakuColor = this.acc.BackColor;
            // Bracket colours use the keys "IN" and "OUT" in the "Bracket" section.
            Dalvalor.frmFirstEditor.WriteConfig("IN", this.acn.BackColor.ToArgb().ToString(), "Bracket");
            this.wn.EditorComp.BrakectInColor = this.acn.BackColor;
            Dalvalor.frmFirstEditor.WriteConfig("OUT", this.aco.BackColor.ToArgb().ToString(), "Bracket");
            this.wn.EditorComp.BrakectOutColor = this.aco.BackColor;

            // Only stored. The open editor is not changed here.
            Dalvalor.frmFirstEditor.WriteConfig("RecentFiles", this.ye.Value.ToString(), "FirstEditor");

            Dalvalor.frmFirstEditor.WriteConfig("TabSize", this.yq.Value.ToString(), "FirstEditor");
            this.wn.EditorComp.TabSpace = (int)this.yq.Value;
            Dalvalor.frmFirstEditor.WriteConfig("Size", this.xk.Text, "Font");
            Dalvalor.frmFirstEditor.WriteConfig("Name", this.xn.Text, "Font");
            // int.Parse throws FormatException for a size such as "10.5" or an empty box. "Size"
            // and "Name" were already written just above, so the stored font can differ from the
            // applied one.
            this.wn.EditorComp.EditorFont = new System.Drawing.Font(this.xn.Text, (float)int.Parse(this.xk.Text));
            if (this.xq.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("StatusBar", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("StatusBar", "0", "FirstEditor");
            }
            this.wn.es.Visible = this.xq.Checked;
            // The size-grip mark is shown only while the status bar is hidden.
            this.wn.EditorComp.SizeNWSEMark = !this.xq.Checked;
            if (this.xp.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("LeftBar", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("LeftBar", "0", "FirstEditor");
            }
            this.wn.EditorComp.ShowLeftbar = this.xp.Checked;
            if (this.xr.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("ToolBar", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("ToolBar", "0", "FirstEditor");
            }
            this.wn.kw.Visible = this.xr.Checked;
            if (this.xo.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Ruler", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Ruler", "0", "FirstEditor");
            }
            this.wn.EditorComp.ShowRuler = this.xo.Checked;
            // This key lives in the "Window" section, not "FirstEditor".
            if (this.yf.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("SavePosition", "1", "Window");
                this.wn.SavePosition = true;
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("SavePosition", "0", "Window");
                this.wn.SavePosition = false;
            }
            // The combo text is stored as is. Any text other than the six names, including empty,
            // is applied as ShiftJIS. Panel 2 gets a display label, so "UNICODE_UTF8" is stored
            // but "UTF-8" is shown.
            Dalvalor.frmFirstEditor.WriteConfig("Encoding", this.xt.Text, "FirstEditor");
            LorlaTra.EncodingKind encoding;
            if (this.xt.Text == "UNICODE")
            {
                encoding = LorlaTra.EncodingKind.UNICODE;
                this.wn.es.Panels[2].Text = "Unicode";
            }
            else if (this.xt.Text == "JIS")
            {
                encoding = LorlaTra.EncodingKind.JIS;
                this.wn.es.Panels[2].Text = "JIS";
            }
            else if (this.xt.Text == "EUC")
            {
                encoding = LorlaTra.EncodingKind.EUC;
                this.wn.es.Panels[2].Text = "EUC";
            }
            else if (this.xt.Text == "UNICODE_UTF7")
            {
                encoding = LorlaTra.EncodingKind.UTF7;
                this.wn.es.Panels[2].Text = "UTF-7";
            }
            else if (this.xt.Text == "UNICODE_UTF8")
            {
                encoding = LorlaTra.EncodingKind.UTF8;
                this.wn.es.Panels[2].Text = "UTF-8";
            }
            else if (this.xt.Text == "UNICODE_BIG_ENDIAN")
            {
                encoding = LorlaTra.EncodingKind.UNICODE_BIG_ENDIAN;
                this.wn.es.Panels[2].Text = "Unicode(B)";
            }
            else
            {
                encoding = LorlaTra.EncodingKind.ShiftJIS;
                this.wn.es.Panels[2].Text = "ShiftJIS";
            }
            this.wn.EditorComp.Encoding = encoding;
            // This "NewLine" key in "FirstEditor" holds the line-ending text. The "NewLine" key in
            // "Show" further down is the separate mark flag. Anything but "CR" or "LF" is applied
            // as CRLF.
            Dalvalor.frmFirstEditor.WriteConfig("NewLine", this.xv.Text, "FirstEditor");
            LorlaTra.NewLineKind newLine;
            if (this.xv.Text == "CR")
            {
                newLine = LorlaTra.NewLineKind.CR;
                this.wn.es.Panels[3].Text = "CR";
            }
            else if (this.xv.Text == "LF")
            {
                newLine = LorlaTra.NewLineKind.LF;
                this.wn.es.Panels[3].Text = "LF";
            }
            else
            {
                newLine = LorlaTra.NewLineKind.CRLF;
                this.wn.es.Panels[3].Text = "CRLF";
            }
            this.wn.EditorComp.NewLine = newLine;
            // The raw index is stored, so no selection is written as "-1". Only 0 and 1 pick a
            // colour. Every other index is applied as Normal.
            Dalvalor.frmFirstEditor.WriteConfig("Highlight", this.yg.SelectedIndex.ToString(), "FirstEditor");
            if (this.yg.SelectedIndex == 0)
            {
                this.wn.EditorComp.HighLight = LorlaTra.HighlightStyle.Yellow;
            }
            else if (this.yg.SelectedIndex == 1)
            {
                this.wn.EditorComp.HighLight = LorlaTra.HighlightStyle.Black;
            }
            else
            {
                this.wn.EditorComp.HighLight = LorlaTra.HighlightStyle.Normal;
            }
            if (this.yi.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoIndent", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoIndent", "0", "FirstEditor");
            }
            this.wn.EditorComp.AutoIndent = this.yi.Checked;
            if (this.yj.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("NewLine", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("NewLine", "0", "Show");
            }
            this.wn.EditorComp.NewLineMark = this.yj.Checked;
            if (this.yl.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("EOF", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("EOF", "0", "Show");
            }
            this.wn.EditorComp.EOFMark = this.yl.Checked;
            if (this.yk.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Tab", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Tab", "0", "Show");
            }
            this.wn.EditorComp.TabMark = this.yk.Checked;
            if (this.ym.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Mode", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Mode", "0", "Show");
            }
            this.wn.EditorComp.ShowSyntaxString = this.ym.Checked;
            if (this.yo.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Hankaku", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Hankaku", "0", "Show");
            }
            this.wn.EditorComp.SpaceMark = this.yo.Checked;
            if (this.yn.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Zenkaku", "1", "Show");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Zenkaku", "0", "Show");
            }
            this.wn.EditorComp.ZenkakuMark = this.yn.Checked;
            // The "BRIEF" key stores the caret choice: checked gives the Wordstar shape, unchecked
            // gives Regular.
            if (this.yy.Checked)
            {
                this.wn.EditorComp.EditorCaretShape = LorlaTra.CaretShape.Wordstar;
                Dalvalor.frmFirstEditor.WriteConfig("BRIEF", "1", "FirstEditor");
            }
            else
            {
                this.wn.EditorComp.EditorCaretShape = LorlaTra.CaretShape.Regular;
                Dalvalor.frmFirstEditor.WriteConfig("BRIEF", "0", "FirstEditor");
            }
            Dalvalor.frmFirstEditor.WriteConfig("BinPath", this.zf.Text, "Macro");
            // One list is reused for both files. Clear keeps the assembly list from leaking into
            // RunTimeArgs. Both files go into a "save" folder beside the executable.
            System.Collections.ArrayList items = new System.Collections.ArrayList();
            items.AddRange(this.zc.Items);
            Dalvalor.frmFirstEditor.WtiteFile(Path.GetDirectoryName(Application.ExecutablePath) + "\\save\\UserASMB", items);
            items.Clear();
            items.AddRange(this.zq.Items);
            Dalvalor.frmFirstEditor.WtiteFile(Path.GetDirectoryName(Application.ExecutablePath) + "\\save\\RunTimeArgs", items);
            if (this.zr.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Warning", "1", "Macro");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Warning", "0", "Macro");
            }
            if (this.zs.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("SoftTab", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("SoftTab", "0", "FirstEditor");
            }
            this.wn.EditorComp.SoftTab = this.zs.Checked;
            if (this.zt.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("HomeKeyFirst", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("HomeKeyFirst", "0", "FirstEditor");
            }
            this.wn.EditorComp.HomeGoFirst = this.zt.Checked;
            if (this.zu.SelectedIndex == -1)
            {
                Dalvalor.frmFirstEditor.WriteConfig("SqlUSE", "0", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("SqlUSE", this.zu.SelectedIndex.ToString(), "FirstEditor");
            }
            // Indices 0 to 2 pick a dialect. Any other index, including -1 for no selection, turns
            // SQL highlighting off.
            if (this.zu.SelectedIndex == 0)
            {
                this.wn.EditorComp.SQL = LorlaTra.SqlIs.ORACLE;
            }
            else if (this.zu.SelectedIndex == 1)
            {
                this.wn.EditorComp.SQL = LorlaTra.SqlIs.TSQL;
            }
            else if (this.zu.SelectedIndex == 2)
            {
                this.wn.EditorComp.SQL = LorlaTra.SqlIs.JET;
            }
            else
            {
                this.wn.EditorComp.SQL = LorlaTra.SqlIs.NONE;
            }
            Dalvalor.frmFirstEditor.WriteConfig("WheelLine", this.zv.Value.ToString(), "FirstEditor");
            this.wn.EditorComp.WheelLines = (byte)this.zv.Value;
            // Exactly one paging mode is stored. "Custom" is written only in the custom branch, so
            // an earlier custom count survives switching to auto. HalfPage is left as it was in
            // that branch.
            if (this.zx.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoOnePage", "1", "PageUpDownLine");
                Dalvalor.frmFirstEditor.WriteConfig("AutoHalfPage", "0", "PageUpDownLine");
                this.wn.EditorComp.AutoCalcLines = true;
                this.wn.EditorComp.HalfPage = false;
            }
            else if (this.zy.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoOnePage", "0", "PageUpDownLine");
                Dalvalor.frmFirstEditor.WriteConfig("AutoHalfPage", "1", "PageUpDownLine");
                this.wn.EditorComp.AutoCalcLines = true;
                this.wn.EditorComp.HalfPage = true;
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoOnePage", "0", "PageUpDownLine");
                Dalvalor.frmFirstEditor.WriteConfig("AutoHalfPage", "0", "PageUpDownLine");
                Dalvalor.frmFirstEditor.WriteConfig("Custom", this.zw.Value.ToString(), "PageUpDownLine");
                this.wn.EditorComp.AutoCalcLines = false;
                this.wn.EditorComp.PageUpDownLines = (byte)this.zw.Value;
            }
            // When autosave is off, only "Yes" is written. SameFolder, MKDir, Custom and Interval
            // keep their earlier values.
            if (this.aaj.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("Yes", "1", "AutoSave");
                if (this.aan.Checked)
                {
                    Dalvalor.frmFirstEditor.WriteConfig("SameFolder", "1", "AutoSave");
                    if (this.aal.Checked)
                    {
                        Dalvalor.frmFirstEditor.WriteConfig("MKDir", "1", "AutoSave");
                    }
                    else
                    {
                        Dalvalor.frmFirstEditor.WriteConfig("MKDir", "0", "AutoSave");
                    }
                    // The same-folder mode clears any custom folder. MKDir is written only in this
                    // mode.
                    Dalvalor.frmFirstEditor.WriteConfig("Custom", "", "AutoSave");
                }
                else
                {
                    Dalvalor.frmFirstEditor.WriteConfig("SameFolder", "0", "AutoSave");
                    Dalvalor.frmFirstEditor.WriteConfig("Custom", this.aam.Text, "AutoSave");
                }
                // Stored in milliseconds, e.g. 5 becomes 300000.
                Dalvalor.frmFirstEditor.WriteConfig("Interval", (this.aak.Value * 60 * 1000).ToString(), "AutoSave");
                // Disabling before the interval changes and re-enabling after restarts the
                // countdown from the new interval.
                this.wn.ks.Enabled = false;
                this.wn.ks.Interval = (int)this.aak.Value * 60 * 1000 ;
                this.wn.ks.Enabled = true;
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("Yes", "0", "AutoSave");
                this.wn.ks.Enabled = false;
            }
            Dalvalor.frmFirstEditor.WriteConfig("MainEditorLang", this.aas.SelectedIndex.ToString(), "Macro");
            this.wn.el = (byte)this.aas.SelectedIndex;
            // These macro flags share key names with the "FirstEditor" ones but go to the "Macro"
            // section. They are only stored, not applied to the open editor.
            if (this.aaw.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("LeftBar", "1", "Macro");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("LeftBar", "0", "Macro");
            }
            if (this.aax.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoIndent", "1", "Macro");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("AutoIndent", "0", "Macro");
            }
            if (this.aay.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("SoftTab", "1", "Macro");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("SoftTab", "0", "Macro");
            }
            if (this.aaz.Checked)
            {
                // The key is written with exactly this spelling, so any change to it writes a
                // different entry.
                Dalvalor.frmFirstEditor.WriteConfig("HihtLight", "1", "Macro");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("HihtLight", "0", "Macro");
            }
            if (this.acl.Checked)
            {
                Dalvalor.frmFirstEditor.WriteConfig("UseShortFileName", "1", "FirstEditor");
            }
            else
            {
                Dalvalor.frmFirstEditor.WriteConfig("UseShortFileName", "0", "FirstEditor");
            }
            this.wn.ei = this.acl.Checked;
            // These run only after every setting above has been stored and applied.
            this.wn.a(true);
            this.wn.c();
            base.Close();
        }
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Closes without writing or applying anything.
            base.Close();
        }
        private void HeaderPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Font boldFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
            // Centres the text vertically with integer division, e.g. a 40-pixel header and a
            // 15-pixel font give y = 12.
            graphics.DrawString(this.wo, boldFont, new SolidBrush(Color.White), 10f, (float)((this.adg.Height - boldFont.Height) / 2));
        }
    }
}
