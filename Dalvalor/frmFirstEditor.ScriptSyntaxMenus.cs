namespace Dalvalor
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Text;
    using Dalvalor.LorlaTra;

    public partial class frmFirstEditor : Form
    {
        /// <summary>
        /// Removing before adding keeps exactly one subscription per handler, so calling this
        /// repeatedly never fires the handler twice. Removing a handler that is not attached does
        /// nothing.
        /// </summary>
        public void SetShortCutEvent(ShortCutEventHandler a)
        {
            this.shortCutEvent -= a;
            this.shortCutEvent += a;
        }

        public void ResetShortCutEvent(ShortCutEventHandler a)
        {
            this.shortCutEvent -= a;
        }

        /// <summary>
        /// Uses the same remove-then-add pattern as SetShortCutEvent, so a second call does not add
        /// a duplicate subscriber.
        /// </summary>
        public void SetKeyDownEvent(EditorKeyDownEventHandler a)
        {
            this.js.EditorKeyDown -= a;
            this.js.EditorKeyDown += a;
        }

        public void ResetKeyDownEvent(EditorKeyDownEventHandler a)
        {
            this.js.EditorKeyDown -= a;
        }

        /// <summary>
        /// Uses the same remove-then-add pattern, so the key-press handler is attached at most once
        /// through this method.
        /// </summary>
        public void SetKeyPressEvent(EditorKeyPressEventHandler a)
        {
            this.js.EditorKeyPress -= a;
            this.js.EditorKeyPress += a;
        }

        public void ResetKeyPressEvent(EditorKeyPressEventHandler a)
        {
            this.js.EditorKeyPress -= a;
        }

        public void DoEditorKeyDown()
        {
            this.js.DoKeyDown();
        }

        public void DoEditorKeyPress()
        {
            this.js.DoKeyPress();
        }

        public void DoEditorKeyUp()
        {
            this.js.DoKeyUp();
        }

        public void SetShiftDown()
        {
            this.js.SetShiftDown();
        }

        public void ResetShiftDown()
        {
            this.js.ResetShiftDown();
        }

        public void InitSelect()
        {
            this.js.InitSelect();
        }

        public ContextMenu EditorContextMenu
        {
            get
            {
                return this.js.ContextMenu;
            }
            set
            {
                this.js.ContextMenu = value;
            }
        }

        /// <summary>
        /// Switching to Normal detaches the vi handlers and switching to VI attaches them. Any
        /// other value changes no subscriptions.
        /// </summary>
        public KeyStates KeyState
        {
            get
            {
                return this.ek;
            }
            set
            {
                this.ek = value;
                switch (value)
                {
                    case KeyStates.Normal:
                        this.js.EditorKeyDown -= new EditorKeyDownEventHandler(this.ViModeKeyDown);
                        this.js.EditorKeyPress -= new EditorKeyPressEventHandler(this.ViModeKeyPress);
                        return;

                    // Unlike the Set methods above, this adds without removing first. Each
                    // assignment of VI therefore attaches one more copy of each vi handler.
                    case KeyStates.VI:
                        this.js.EditorKeyDown += new EditorKeyDownEventHandler(this.ViModeKeyDown);
                        this.js.EditorKeyPress += new EditorKeyPressEventHandler(this.ViModeKeyPress);
                        return;
                }
            }
        }

        /// <summary>
        /// In vi mode J is turned into a Down key press, and every other key passes through with
        /// its own code. For example, Shift+J becomes Keys.Down | Keys.Shift.
        /// </summary>
        private void ViModeKeyDown(object sender, EditorKeyEventArgs e)
        {
            Keys keyCode = e.kea.KeyCode;
            if (e.kea.KeyCode == Keys.J)
            {
                keyCode = Keys.Down;
            }
            // Only one modifier is carried over, checked in the order Shift, Control, Alt.
            // Ctrl+Shift+J therefore becomes Keys.Down | Keys.Shift only.
            if (e.kea.Shift)
            {
                keyCode |= Keys.Shift;
            }
            else if (e.kea.Control)
            {
                keyCode |= Keys.Control;
            }
            else if (e.kea.Alt)
            {
                keyCode |= Keys.Alt;
            }
            // KeyEventArgs takes its Shift, Control and Alt properties from the modifier bits
            // OR-ed in above, so the editor sees the rebuilt key with its modifier.
            KeyEventArgs args = new KeyEventArgs(keyCode);
            e.kea = args;
            // Handled is set for every key in vi mode, not only for J.
            e.Handled = true;
        }

        /// <summary>
        /// This pairs with ViModeKeyDown. Once J has been turned into Down, its character must not
        /// also be typed, so 'j' and 'J' are replaced by '\0'.
        /// </summary>
        private void ViModeKeyPress(object sender, EditorKeyPressEventArgs e)
        {
            char keyChar = '\0';
            keyChar = e.kpea.KeyChar;
            // Lower-casing makes Shift+J (typed as 'J') suppressed as well.
            if (e.kpea.KeyChar.ToString().ToLower() == "j")
            {
                keyChar = '\0';
            }
            KeyPressEventArgs args = new KeyPressEventArgs(keyChar);
            e.kpea = args;
            e.Handled = true;
        }

        /// <summary>
        /// Each syntax handler first switches the highlighter, then reloads its colours and font
        /// styles from the saved settings. A change made in the settings therefore takes effect the
        /// next time the syntax is chosen.
        /// </summary>
        private void mnuSyntaxPostgre_Click(object sender, EventArgs e)
        {
            js.Syntax = Dalvalor.LorlaTra.Syntaxtype.PostgreSQL;
            String Color = "";

            // The stored value is a signed ARGB integer. The default "-1" is 0xFFFFFFFF, which
            // FromArgb turns into opaque white. A value that is not an integer makes Int32.Parse
            // throw, and nothing here catches it.
            Color = ReadConfig("PgColor", "-1", "Comment");
            // One setting colours both multi-line and single-line comments.
            js.PostgreMultiCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            js.PostgreSingleCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PgColor", "-1", "Keyword1");
            js.PostgreKeyWord1Color = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PgColor", "-1", "Keyword2");
            js.PostgreFuncKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PgColor", "-1", "QuotedStr");
            js.PostgreSingleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            // The style setting is a comma-separated list such as "Bold, Italic", which gives Bold
            // | Italic. Tokens are trimmed, matching is case-sensitive, and unknown tokens are
            // ignored.
            String Style = ReadConfig("PgStyle", "Regular", "Keyword1");
            // Resetting to Regular first stops flags from an earlier selection of this syntax from
            // piling up across calls.
            js.PostgreKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.PostgreKeyWordStyle = js.PostgreKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.PostgreKeyWordStyle = js.PostgreKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.PostgreKeyWordStyle = js.PostgreKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            Style = ReadConfig("PgStyle", "Regular", "Keyword2");
            js.PostgreFuncWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.PostgreFuncWordStyle = js.PostgreFuncWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.PostgreFuncWordStyle = js.PostgreFuncWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.PostgreFuncWordStyle = js.PostgreFuncWordStyle | FontStyle.Underline;
                    }
                }
            }
        }

        /// <summary>
        /// The batch syntax has a single keyword group, so only one colour pair and one style are
        /// read.
        /// </summary>
        private void mnuSyntaxBat_Click(object sender, EventArgs e)
        {
            js.Syntax = Dalvalor.LorlaTra.Syntaxtype.Bat;
            String Color = ReadConfig("BatColor", "-1", "Comment");
            js.BatSingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("BatColor", "-1", "Keyword");
            js.BatKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));


            String Style = ReadConfig("BatStyle", "Regular", "Keyword");
            js.BatKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.BatKeyWordStyle = js.BatKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.BatKeyWordStyle = js.BatKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.BatKeyWordStyle = js.BatKeyWordStyle | FontStyle.Underline;
                    }
                }
            }
        }

        private void mnuSyntaxVBScript_Click(object sender, EventArgs e)
        {
            js.Syntax = Dalvalor.LorlaTra.Syntaxtype.VBScript;
            String Color = "";

            Color = ReadConfig("VBSColor", "-1", "Comment");
            js.VBScriptSingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("VBSColor", "-1", "Keyword1");
            js.VBScriptKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("VBSColor", "-1", "Keyword2");
            js.VBScriptKeyWordColor2 = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("VBSColor", "-1", "QuotedStr");
            js.VBScriptDoubleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            String Style = ReadConfig("VBSStyle", "Regular", "Keyword1");
            js.VBScriptKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.VBScriptKeyWordStyle = js.VBScriptKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.VBScriptKeyWordStyle = js.VBScriptKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.VBScriptKeyWordStyle = js.VBScriptKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            Style = ReadConfig("VBSStyle", "Regular", "Keyword2");
            js.VBScriptKeyWordStyle2 = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.VBScriptKeyWordStyle2 = js.VBScriptKeyWordStyle2 | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.VBScriptKeyWordStyle2 = js.VBScriptKeyWordStyle2 | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.VBScriptKeyWordStyle2 = js.VBScriptKeyWordStyle2 | FontStyle.Underline;
                    }
                }
            }
        }

        private void mnuSyntaxJavaScript_Click(object sender, EventArgs e)
        {
            js.Syntax = Dalvalor.LorlaTra.Syntaxtype.JavaScript;
            String Color = "";

            Color = ReadConfig("JSColor", "-1", "Comment");

            // The comment colour applies to both JavaScript comment kinds, and the quoted-string
            // colour below applies to both quote kinds.
            js.JavaScriptMultiLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            js.JavaScriptSingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("JSColor", "-1", "Keyword1");
            js.JavaScriptKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("JSColor", "-1", "Keyword2");
            js.JavaScriptOBJKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("JSColor", "-1", "QuotedStr");
            js.JavaScriptDoubleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            js.JavaScriptSingleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            String Style = ReadConfig("JSStyle", "Regular", "Keyword1");
            js.JavaScriptKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.JavaScriptKeyWordStyle = js.JavaScriptKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.JavaScriptKeyWordStyle = js.JavaScriptKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.JavaScriptKeyWordStyle = js.JavaScriptKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            Style = ReadConfig("JSStyle", "Regular", "Keyword2");
            js.JavaScriptOBJKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.JavaScriptOBJKeyWordStyle = js.JavaScriptOBJKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.JavaScriptOBJKeyWordStyle = js.JavaScriptOBJKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.JavaScriptOBJKeyWordStyle = js.JavaScriptOBJKeyWordStyle | FontStyle.Underline;
                    }
                }
            }
        }

        private void mnuSyntaxPerl_Click(object sender, EventArgs e)
        {
            js.Syntax = Dalvalor.LorlaTra.Syntaxtype.Perl;
            String Color;

            Color = ReadConfig("PerColor", "-1", "Comment");
            js.PerlSingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PerColor", "-1", "Keyword1");
            js.PerlKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PerColor", "-1", "Keyword2");
            js.PerlKeyWordColor2 = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PerColor", "-1", "QuotedStr");
            // The quoted-string colour is shared by double and single quotes.
            js.PerlDoubleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            js.PerlSingleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            String Style = ReadConfig("PerStyle", "Regular", "Keyword1");
            js.PerlKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.PerlKeyWordStyle = js.PerlKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.PerlKeyWordStyle = js.PerlKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.PerlKeyWordStyle = js.PerlKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            Style = ReadConfig("PerStyle", "Regular", "Keyword2");
            js.PerlKeyWordStyle2 = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.PerlKeyWordStyle2 = js.PerlKeyWordStyle2 | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.PerlKeyWordStyle2 = js.PerlKeyWordStyle2 | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.PerlKeyWordStyle2 = js.PerlKeyWordStyle2 | FontStyle.Underline;
                    }
                }
            }

        }

        private void mnuSyntaxRuby_Click(object sender, EventArgs e)
        {
            js.Syntax = Dalvalor.LorlaTra.Syntaxtype.Ruby;
            String Color;

            Color = ReadConfig("RColor", "-1", "Comment");
            js.RubySingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("RColor", "-1", "Keyword1");
            js.RubyKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("RColor", "-1", "Keyword2");
            js.RubyKeyWordColor2 = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("RColor", "-1", "QuotedStr");
            js.RubyDoubleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            js.RubySingleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            String Style = ReadConfig("RStyle", "Regular", "Keyword1");
            js.RubyKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.RubyKeyWordStyle = js.RubyKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.RubyKeyWordStyle = js.RubyKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.RubyKeyWordStyle = js.RubyKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            Style = ReadConfig("RStyle", "Regular", "Keyword2");
            js.RubyKeyWordStyle2 = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.RubyKeyWordStyle2 = js.RubyKeyWordStyle2 | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.RubyKeyWordStyle2 = js.RubyKeyWordStyle2 | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.RubyKeyWordStyle2 = js.RubyKeyWordStyle2 | FontStyle.Underline;
                    }
                }
            }

        }

        private void mnuSyntaxPython_Click(object sender, EventArgs e)
        {
            js.Syntax = Dalvalor.LorlaTra.Syntaxtype.Python;
            String Color;

            Color = ReadConfig("PyColor", "-1", "Comment");
            js.PythonSingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PyColor", "-1", "Keyword1");
            js.PythonKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PyColor", "-1", "Keyword2");
            js.PythonKeyWordColor2 = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PyColor", "-1", "QuotedStr");
            js.PythonDoubleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            js.PythonSingleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            String Style = ReadConfig("PyStyle", "Regular", "Keyword1");
            js.PythonKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.PythonKeyWordStyle = js.PythonKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.PythonKeyWordStyle = js.PythonKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.PythonKeyWordStyle = js.PythonKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            Style = ReadConfig("PyStyle", "Regular", "Keyword2");
            js.PythonKeyWordStyle2 = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        js.PythonKeyWordStyle2 = js.PythonKeyWordStyle2 | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        js.PythonKeyWordStyle2 = js.PythonKeyWordStyle2 | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        js.PythonKeyWordStyle2 = js.PythonKeyWordStyle2 | FontStyle.Underline;
                    }
                }
            }

        }


        /// <summary>
        /// JSP and ASP keep no colour settings of their own, so only the syntax is switched.
        /// </summary>
        private void mnuSyntaxJsp_Click(object sender, EventArgs e)
        {
            js.Syntax = Dalvalor.LorlaTra.Syntaxtype.JavaServerPages;
        }

        private void mnuSyntaxAsp_Click(object sender, EventArgs e)
        {
            js.Syntax = Dalvalor.LorlaTra.Syntaxtype.ActiveServerPages;
        }

        private void miReserved1_Click(object sender, EventArgs e)
        {
        }

        private void mnuFormatSource_Click(object sender, EventArgs e)
        {
            frmSourceFormat f1;
            f1 = new frmSourceFormat(this);
            f1.Show();
        }

        /// <summary>
        /// Lines are numbered from 1 here. JumpTo(1, 0) goes to the start of the first line, and
        /// LineCount below goes to the start of the last line.
        /// </summary>
        private void mnuGotoTop_Click(object sender, EventArgs e)
        {
            js.JumpTo(1, 0);
        }

        private void mnuGotoEnd_Click(object sender, EventArgs e)
        {
            js.JumpTo(js.LineCount, 0);
        }

        private void mnuNumbering_Click(object sender, EventArgs e)
        {
            js.PutNumbers();
        }

        private void mnuModeVi_Click(object sender, EventArgs e)
        {
            this.KeyState = Dalvalor.KeyStates.VI;
        }

        private void mnuMacroRunSource_Click(object sender, EventArgs e)
        {
            IMacro AyImacro = null;
            frmMacroEditor.RunMacroSource(js.Text, this, AyImacro, js.FileName, null, el);
        }

        private void mnuMacroRegister_Click(object sender, EventArgs e)
        {
            RegMacro f;
            f = new RegMacro();
            f.ShowDialog(this);
        }

        private void miReserved2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The submenu is rebuilt on every popup. Clearing it first stops entries from piling up on
        /// each opening.
        /// </summary>
        private void mnuFile_Popup(object sender, EventArgs e)
        {
            fc.Enabled = true;
            fc.Text = "開き直す(&R)";
            this.fc.MenuItems.Clear();
            // The setting is the number of recent files to show, defaulting to 10. Zero or a
            // negative value disables the menu. A value that is not an integer makes Int32.Parse
            // throw.
            string s = ReadConfig("RecentFiles", "10", "FirstEditor");
            if (Int32.Parse(s) > 0)
            {
                int j;
                ArrayList gid;
                ReadFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "save" + @"\" + "RecentFiles", out gid);
                if (gid.Count == 0)
                {
                    fc.Enabled = false;
                    fc.Text = "開き直す(&R)なし";
                    return;
                }
                // The array holds 20 entries, so the count is capped at 20 below to stay within
                // it.
                MenuItem[] parent_child = new MenuItem[20];
                j = Int32.Parse(s);
                if (j > 20) { j = 20; }
                for (int i = 0; i < j; i++)
                {
                    // A stored list shorter than the configured count ends the loop early.
                    if (i >= gid.Count) { break; }
                    parent_child[i] = new MenuItem();
                    parent_child[i].Index = i;
                    parent_child[i].Text = gid[i].ToString();
                    parent_child[i].MeasureItem += new MeasureItemEventHandler(this.MenuItem_MeasureItem);
                    parent_child[i].OwnerDraw = true;
                    parent_child[i].DrawItem += new DrawItemEventHandler(this.MenuItem_DrawItem);
                    parent_child[i].Click += new EventHandler(this.miRecentFile_Click);
                    this.fc.MenuItems.Add(parent_child[i]);
                }
                MenuItem parent = new MenuItem();
                // A Text of "-" makes a Windows Forms menu item draw as a separator.
                parent.Text = "-";
                this.fc.MenuItems.Add(parent);
                MenuItem parent_1 = new MenuItem();
                parent_1.Text = "履歴クリア(&C)";
                parent_1.MeasureItem += new MeasureItemEventHandler(this.MenuItem_MeasureItem);
                parent_1.OwnerDraw = true;
                parent_1.DrawItem += new DrawItemEventHandler(this.MenuItem_DrawItem);
                parent_1.Click += new EventHandler(this.miClearRecent_Click);
                this.fc.MenuItems.Add(parent_1);
            }
            else
            {
                fc.Enabled = false;
                fc.Text = "開き直す(&R)なし";
                return;
            }
        }

        /// <summary>
        /// The item's text is used directly as the path to open.
        /// </summary>
        private void miRecentFile_Click(object sender, EventArgs e)
        {
            string filename = (sender as MenuItem).Text;
            // Unsaved changes are offered for saving before the current buffer is replaced.
            // Answering No discards them.
            if (js.Modified == true)
            {
                if (MessageBox.Show("変更した内容を保存しますか？", "1Editor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.kf.Filter = "テキストファイル (*.txt)|*.txt|すべて (*.*)|*.*";
                    // An empty FileName means the buffer has never been saved, so a path is asked
                    // for first. Cancelling the dialog skips the save and still opens the chosen
                    // file.
                    if (js.FileName == "")
                    {
                        if (this.kf.ShowDialog() == DialogResult.OK)
                        {
                            js.FileName = this.kf.FileName;
                            // A failure while saving to a newly chosen path is ignored, and the
                            // open still goes ahead. Saving to an existing path is not wrapped
                            // here, so its failure reaches the outer catch.
                            try
                            {
                                js.SaveFile(false);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        js.SaveFile(false);
                    }
                }
            }
            try
            {
                js.FileName = filename;
                js.OpenFile(false, "");
                this.ProofOfConcepts();
                this.SetText(true);
                this.tbbReadOnly.Pushed = js.ReadOnly;
                bool enabled = this.ks.Enabled;
                this.ks.Enabled = false;
                this.ks.Enabled = enabled;
                // After a successful open, the history is rewritten with this file first and the
                // older entries after it, with duplicates dropped. For example, opening b with
                // history [a, b, c] gives [b, a, c].
                ArrayList gid;
                ArrayList haz = new ArrayList();
                ReadFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "save" + @"\" + "RecentFiles", out gid);
                haz.Add(filename);
                for (int i = 0; i < gid.Count; i++)
                {
                    if (haz.Contains(gid[i].ToString()) == false)
                    {
                        haz.Add(gid[i].ToString());
                    }
                }
                WtiteFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "save" + @"\" + "RecentFiles", haz);
            }
            catch (Exception)
            {
                // Any failure in opening the file or updating the history ends up in this one
                // message.
                MessageBox.Show(this, "ファイルを開けません", "1Editor");
            }
        }

        private void miClearRecent_Click(object sender, EventArgs e)
        {
            // The default button is the second one (No), so pressing Enter by accident keeps the
            // history.
            if (MessageBox.Show(this, "履歴をクリアしますか？", "1Editor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Writing an empty list empties the history. The next popup then finds no entries
                // and disables the menu.
                ArrayList gid = new ArrayList();
                WtiteFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "save" + @"\" + "RecentFiles", gid);
            }
        }

        private void mnuProperties_Click(object sender, EventArgs e)
        {
            Property f = new Property();
            f.tbFile.Text = js.FileName;
            f.ShowDialog(this);
        }
        private void mnuImport_Click(object sender, EventArgs e)
        {
            frmImport f = new frmImport(this);
            f.ShowDialog(this);
        }

        private void mnuDeleteLine_Click(object sender, EventArgs e)
        {
            js.DeleteLine(js.CurrentLine - 1);
            js.DeleteLine(js.CurrentLine - 1); //ここ２回必要。
        }

        /// <summary>
        /// CurrentLine is 1-based and GetLine takes a 0-based index, hence the -1. The line's text
        /// is copied first, a new line is inserted at CurrentLine, and the copy is pasted into it.
        /// </summary>
        private void mnuDuplicateLine_Click(object sender, EventArgs e)
        {
            string s = js.GetLine(js.CurrentLine - 1);
            js.InsertLine(js.CurrentLine);
            js.PasteText(s);
        }
    }
}
