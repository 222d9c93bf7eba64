/*
 * Applies user settings from ReadConfig to the lorlaTra1 editor and the form, and handles the
 * form's menu, context-menu, progress and resize events. OpenParameters does most of the work. It
 * picks the text encoding, opens a file named on the command line, and updates the saved
 * recent-file list. It then loads assemblies for the second code assistant, applies colours, fonts
 * and editing behaviour, restores the find and replace histories, builds the code template and
 * offers to run a start-up macro. mnuSaveAs_Click updates the recent-file list in the same way.
 * OpenParameters and mnuInsert_Click share the codeTemplate field, and whichever runs first
 * creates it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using CodeTemplates;

namespace Dalvalor
{
	public partial class frmFirstEditor : System.Windows.Forms.Form
	{
        /// <summary>
        /// Win32 user32 entry points bound through P/Invoke. EnumWindows calls the given callback
        /// once for each top-level window, passing lParam through, until the callback returns zero.
        /// </summary>
        [DllImport("user32", EntryPoint = "EnumWindows")]
        private static extern int EnumWindows(frmFirstEditor.EnumWindowsCallback lpEnumFunc, int lParam);
        [DllImport("user32", EntryPoint = "GetWindowText", CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, System.Text.StringBuilder lpString, int nMaxCount);
        [DllImport("user32", EntryPoint = "IsWindowVisible")]
        private static extern int IsWindowVisible(IntPtr hWnd);
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern int SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32.Dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Switches the editor to SQL Server syntax and reloads that mode's colours and font styles
        /// from the settings. The mode is set before the colours so each later assignment targets
        /// SQL Server highlighting.
        /// </summary>
        private void mnuSyntaxSqlServer_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.SQLServerSQL;

            //色
            string cColor = "";
            // Each colour is read as a signed ARGB integer. The default "-1" has every bit set, so
            // Color.FromArgb gives opaque white (A, R, G and B all 255). A non-numeric value makes
            // int.Parse throw out of the handler.
            cColor = ReadConfig("TColor", "-1", "Comment");
            // Multi-line and single-line comments share one stored colour, so both are set from
            // the same value.
            lorlaTra1.SQLServerMultiCommentColor = Color.FromArgb(int.Parse(cColor));
            lorlaTra1.SQLServerSingleCommentColor = Color.FromArgb(int.Parse(cColor));
            cColor = ReadConfig("TColor", "-1", "Keyword1");
            lorlaTra1.SQLServerKeyWord1Color = Color.FromArgb(int.Parse(cColor));
            cColor = ReadConfig("TColor", "-1", "Keyword2");
            lorlaTra1.SQLServerKeyWord2Color = Color.FromArgb(int.Parse(cColor));
            cColor = ReadConfig("TColor", "-1", "Keyword3");
            lorlaTra1.SQLServerFuncKeyWordColor = Color.FromArgb(int.Parse(cColor));
            cColor = ReadConfig("TColor", "-1", "QuotedStr");
            lorlaTra1.SQLServerSingleQuoteColor = Color.FromArgb(int.Parse(cColor));

            //文字スタイル
            string cStyle = "";
            // The style starts as Regular and any other stored text is read as a comma list of
            // flags. For example "Bold, Italic" splits into "Bold" and " Italic", each token is
            // trimmed, and the result is Bold | Italic. Tokens other than Bold, Italic and
            // Underline are ignored, so an unknown list leaves Regular.
            cStyle = ReadConfig("TStyle", "Regular", "Keyword1");
            lorlaTra1.SQLServerKeyWordStyle = FontStyle.Regular;
            if (cStyle != "Regular")
            {
                string[] s = cStyle.Split(',');
                foreach (string s1 in s)
                {
                    if (s1.Trim() == "Bold")
                    {
                        lorlaTra1.SQLServerKeyWordStyle = lorlaTra1.SQLServerKeyWordStyle | FontStyle.Bold;
                    }
                    else if (s1.Trim() == "Italic")
                    {
                        lorlaTra1.SQLServerKeyWordStyle = lorlaTra1.SQLServerKeyWordStyle | FontStyle.Italic;
                    }
                    else if (s1.Trim() == "Underline")
                    {
                        lorlaTra1.SQLServerKeyWordStyle = lorlaTra1.SQLServerKeyWordStyle | FontStyle.Underline;
                    }
                }
            }
            // The same parsing is repeated for the second keyword group, writing
            // SQLServerKeyWordStyle2.
            cStyle = ReadConfig("TStyle", "Regular", "Keyword2");
            lorlaTra1.SQLServerKeyWordStyle2 = FontStyle.Regular;
            if (cStyle != "Regular")
            {
                string[] s = cStyle.Split(',');
                foreach (string s1 in s)
                {
                    if (s1.Trim() == "Bold")
                    {
                        lorlaTra1.SQLServerKeyWordStyle2 = lorlaTra1.SQLServerKeyWordStyle2 | FontStyle.Bold;
                    }
                    else if (s1.Trim() == "Italic")
                    {
                        lorlaTra1.SQLServerKeyWordStyle2 = lorlaTra1.SQLServerKeyWordStyle2 | FontStyle.Italic;
                    }
                    else if (s1.Trim() == "Underline")
                    {
                        lorlaTra1.SQLServerKeyWordStyle2 = lorlaTra1.SQLServerKeyWordStyle2 | FontStyle.Underline;
                    }
                }
            }
            // The "Keyword3" setting feeds the function-word style, matching how its colour was
            // set to SQLServerFuncKeyWordColor above.
            cStyle = ReadConfig("TStyle", "Regular", "Keyword3");
            lorlaTra1.SQLServerFuncWordStyle = FontStyle.Regular;
            if (cStyle != "Regular")
            {
                string[] s = cStyle.Split(',');
                foreach (string s1 in s)
                {
                    if (s1.Trim() == "Bold")
                    {
                        lorlaTra1.SQLServerFuncWordStyle = lorlaTra1.SQLServerFuncWordStyle | FontStyle.Bold;
                    }
                    else if (s1.Trim() == "Italic")
                    {
                        lorlaTra1.SQLServerFuncWordStyle = lorlaTra1.SQLServerFuncWordStyle | FontStyle.Italic;
                    }
                    else if (s1.Trim() == "Underline")
                    {
                        lorlaTra1.SQLServerFuncWordStyle = lorlaTra1.SQLServerFuncWordStyle | FontStyle.Underline;
                    }
                }
            }
        }

        /// <summary>
        /// Turns off syntax highlighting. Colours and styles set by other modes are left on the
        /// control as they were.
        /// </summary>
        private void mnuSyntaxNone_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.None;
        }

        /// <summary>
        /// Opens the options form as a modal dialog owned by this window and hidden from the
        /// taskbar. It gets this form, presumably so it can call back into it.
        /// </summary>
        private void mnuOptions_Click(object sender, EventArgs e)
        {
            Form frmOption = new frmOption(this);
            frmOption.ShowInTaskbar = false;
            frmOption.Owner = this;
            frmOption.ShowDialog();
            return;
        }

        private void miOption2_Click(object sender, EventArgs e)
        {
            // The context-menu option item reuses the main menu handler. The null arguments are
            // harmless because that handler never reads sender or e.
            mnuOptions_Click(null, null);
        }

        /// <summary>
        /// Refreshes the context menu each time it opens. Cut, copy and quote-copy need a
        /// selection, and paste needs text on the clipboard.
        /// </summary>
        private void ctxEditor_Popup(object sender, EventArgs e)
        {
            bool bok = true;
            ctxCut.Enabled = lorlaTra1.TextSelected;
            ctxCopy.Enabled = lorlaTra1.TextSelected;
            // If GetDataObject returns null, an empty DataObject stands in and reports no string
            // data, so Paste is disabled instead of throwing.
            ctxPaste.Enabled = ((Clipboard.GetDataObject() ?? new DataObject()).GetDataPresent(typeof(string)) == bok);
            ctxQuoteCopy.Enabled = lorlaTra1.TextSelected;
        }

        /// <summary>
        /// The progress bar is shown only while the editor reads or writes a file. The Before and
        /// After events bracket the per-line ReadFile and WriteFile events that move it.
        /// </summary>
        private void lorlaTra1_BeforeReadFile(Object obj)
        {
            this.progressBar1.Visible = true;
        }
        private void lorlaTra1_AfterReadFile(Object obj)
        {
            this.progressBar1.Visible = false;
        }
        private void lorlaTra1_BeforeWriteFile(Object obj)
        {
            this.progressBar1.Visible = true;
        }
        private void lorlaTra1_AfterWriteFile(Object obj)
        {
            this.progressBar1.Visible = false;
        }


        /// <summary>
        /// Applies every stored editor setting at startup, in a fixed order. The encoding comes
        /// first so a file named on the command line is decoded with it, and the code template
        /// comes after all settings. Several int.Parse calls sit outside any try, so a malformed
        /// stored number throws out of this method.
        /// </summary>
        private void OpenParameters(object sender, EventArgs e)
        {
            string s = "";
            string s1 = "";
            string s2 = "";

            // The encoding name sets both the editor encoding and the text in status bar panel 2.
            s = ReadConfig("Encoding", "", "FirstEditor");
            if (s != "")
            {
                if (s == "UNICODE")
                {
                    lorlaTra1.Encoding = LorlaTra.EncodingKind.UNICODE;
                    this.statusBar1.Panels[2].Text = "Unicode";
                }
                else if (s == "JIS")
                {
                    lorlaTra1.Encoding = LorlaTra.EncodingKind.JIS;
                    this.statusBar1.Panels[2].Text = "JIS";
                }
                else if (s == "EUC")
                {
                    lorlaTra1.Encoding = LorlaTra.EncodingKind.EUC;
                    this.statusBar1.Panels[2].Text = "EUC";
                }
                else if (s == "UNICODE_UTF7")
                {
                    lorlaTra1.Encoding = LorlaTra.EncodingKind.UNICODE_UTF7;
                    this.statusBar1.Panels[2].Text = "UTF-7";
                }
                else if (s == "UNICODE_UTF8")
                {
                    lorlaTra1.Encoding = LorlaTra.EncodingKind.UNICODE_UTF8;
                    this.statusBar1.Panels[2].Text = "UTF-8";
                }
                else if (s == "UNICODE_BIG_ENDIAN")
                {
                    lorlaTra1.Encoding = LorlaTra.EncodingKind.UNICODE_BIG_ENDIAN;
                    this.statusBar1.Panels[2].Text = "Unicode(B)";
                }
                else
                {
                    // Any name not listed above, such as a misspelled one, falls back to ShiftJIS,
                    // the same as an empty setting.
                    lorlaTra1.Encoding = LorlaTra.EncodingKind.ShiftJIS;
                    this.statusBar1.Panels[2].Text = "ShiftJIS";
                }
            }
            else
            {
                // No stored encoding also means ShiftJIS.
                lorlaTra1.Encoding = LorlaTra.EncodingKind.ShiftJIS;
                this.statusBar1.Panels[2].Text = "ShiftJIS";
            }

            // GetCommandLineArgs puts the executable at index 0. Index 1 is a file to open and
            // index 2 a line number to jump to.
            string[] args = System.Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                try
                {
                    // FileName must be set before OpenFile, which opens whatever name the editor
                    // currently holds.
                    lorlaTra1.FileName = args[1];
                    lorlaTra1.OpenFile(false, "");
                    SetText(true);
                    // The recent-file list is cut to its count, which is capped at 20. Zero or a
                    // negative value skips updating the recent-file list.
                    s = ReadConfig("RecentFiles", "10", "FirstEditor");
                    // Example: with a count of 3, opening a.txt when the list holds b.txt, a.txt,
                    // c.txt, d.txt gives a.txt, b.txt, c.txt, d.txt, which is then cut to a.txt,
                    // b.txt, c.txt.
                    int x = int.Parse(s);
                    if (x > 20)
                    {
                        x = 20;
                    }
                    if (x > 0)
                    {
                        // The opened file is added first, so it becomes the newest entry. Older
                        // entries are copied after it only if they are not already present; the
                        // check is an exact, case-sensitive string match.
                        ArrayList aList = new ArrayList();
                        ArrayList list1;

                        ReadFile(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\save\RecentFiles", out list1);
                        aList.Add(lorlaTra1.FileName);
                        for (int i = 0; i < list1.Count; i++)
                        {
                            if (!(aList.Contains(list1[i].ToString())))
                            {
                                aList.Add(list1[i].ToString());
                            }
                        }
                        // Entries beyond the count are dropped from the end, so the oldest files
                        // go first.
                        if (aList.Count > x) { aList.RemoveRange(x, aList.Count - x); }
                        WtiteFile(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\save\RecentFiles", aList);
                    }
                }
                catch (Exception)
                {
                    // A failure anywhere in the open or recent-file update clears the file name
                    // and openParametersPending, then reports the error. Startup continues with
                    // the remaining settings.
                    lorlaTra1.FileName = "";
                    this.openParametersPending = false;
                    MessageBox.Show(this, "ファイルを開けません", "1Editor");
                }
            }
            // The jump runs even if the open above failed. Its int.Parse is outside that try, so a
            // non-numeric line argument is not caught there.
            if (args.Length > 2)
            {
                lorlaTra1.JumpTo(int.Parse(args[2]), 0);
            }

            this.statusBar1.Panels[0].Text = "行: " + "1".PadRight(8, ' ') + "列: " + "1".PadRight(8, ' ') + "文字: " + "1".PadRight(8, ' ');

            // The second code assistant needs assemblies to read namespaces from. They come from a
            // saved selection if there is one, and otherwise from System.dll and Mscorlib.dll.
            s = ReadConfig("Use", "0", "CodeAssistant2");
            if (s == "1")
            {
                lorlaTra1.WordList2 = true;
                ArrayList alDllTable = new ArrayList();
                string[] sa = null;
                CheckedListBox cLstParse = new CheckedListBox();
                // This path is relative, so it resolves against the current working directory, not
                // the executable folder used for the other save files.
                ReadFile(@".\save\Namespace", out alDllTable);
                if (alDllTable != null)
                {
                    // NamespaceDllTable is called once on the empty list before any items are
                    // checked, and again after. The second call's result names the assemblies to
                    // load.
                    frmOption.NamespaceDllTable(cLstParse);
                    for (int i = 0; i < alDllTable.Count; i++)
                    {
                        // Each saved line is an item index to tick. An index that is not numeric
                        // or is out of range throws here.
                        cLstParse.SetItemChecked(int.Parse(alDllTable[i].ToString()), true);
                    }
                    sa = frmOption.NamespaceDllTable(cLstParse);
                }
                if (sa != null)
                {
                    System.Reflection.Assembly[] allSassembly = new System.Reflection.Assembly[sa.Length];
                    for (int i = 0; i < sa.Length; i++)
                    {
                        // Each name is loaded from the Framework folder under the stored
                        // DOTNET_PATH. An empty DOTNET_PATH leaves the path starting with a
                        // backslash.
                        allSassembly[i] = System.Reflection.Assembly.LoadFile(ReadConfig("DOTNET_PATH", "", "FirstEditor") + @"\Framework\v1.1.4322\" + sa[i]);
                    }
                    lorlaTra1.Assemblys = allSassembly;
                    lorlaTra1.LoadNamespaces();
                }
                else
                {
                    // Reached when no selection was read, so sa stayed null. The two core
                    // assemblies are loaded instead.
                    System.Reflection.Assembly[] allSassembly = new System.Reflection.Assembly[2];
                    allSassembly[0] = System.Reflection.Assembly.LoadFile(ReadConfig("DOTNET_PATH", "", "FirstEditor") + @"\Framework\v1.1.4322\System.dll");
                    allSassembly[1] = System.Reflection.Assembly.LoadFile(ReadConfig("DOTNET_PATH", "", "FirstEditor") + @"\Framework\v1.1.4322\Mscorlib.dll");
                    lorlaTra1.Assemblys = allSassembly;
                    lorlaTra1.LoadNamespaces();
                }
            }

            s = ReadConfig("Use", "0", "CodeAssistant");
            // The first code assistant is a plain on or off switch, separate from the second.
            lorlaTra1.WordList = (s == "1");

            // Every colour below follows one rule: an empty setting keeps a system or fixed
            // default, and any other value is parsed as an ARGB integer.
            s = ReadConfig("ForeColor", "", "FirstEditor");
            if (s != "")
            {
                lorlaTra1.ForeColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.ForeColor = SystemColors.ControlText;
            }
            s = ReadConfig("BackColor", "", "FirstEditor");
            if (s != "")
            {
                lorlaTra1.BackColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.BackColor = SystemColors.Window;
            }
            //支持色
            s = ReadConfig("SelectionColor", "", "FirstEditor");
            if (s != "")
            {
                lorlaTra1.SelectionColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                // Selection is the one colour whose default is a fixed Color.Green instead of a
                // system colour.
                lorlaTra1.SelectionColor = Color.Green;
            }
            //行番号エリア
            s = ReadConfig("LeftBarBack", "", "LeftBarColor");
            if (s != "")
            {
                lorlaTra1.LeftbarColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.LeftbarColor = SystemColors.ControlText;
            }
            s = ReadConfig("LeftBarFore", "", "LeftBarColor");
            if (s != "")
            {
                lorlaTra1.LeftBarStrColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.LeftBarStrColor = SystemColors.ControlText;
            }
            s = ReadConfig("ModeColor", "", "Show");
            if (s != "")
            {
                lorlaTra1.SyntaxStringColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.SyntaxStringColor = SystemColors.ControlText;
            }
            //ルーラーエリア
            s = ReadConfig("RulerBack", "", "RulerColor");
            if (s != "")
            {
                lorlaTra1.RulerColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.RulerColor = SystemColors.ControlText;
            }
            s = ReadConfig("RulerFore", "", "RulerColor");
            if (s != "")
            {
                // All three ruler text colours take the same stored value.
                lorlaTra1.RulerStrColor1 = Color.FromArgb(int.Parse(s));
                lorlaTra1.RulerStrColor2 = Color.FromArgb(int.Parse(s));
                lorlaTra1.RulerStrColor3 = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.RulerStrColor1 = SystemColors.ControlText;
                lorlaTra1.RulerStrColor2 = SystemColors.ControlText;
                lorlaTra1.RulerStrColor3 = SystemColors.ControlText;
            }
            //改行マーク
            s = ReadConfig("NewLineColor", "", "FirstEditor");
            if (s != "")
            {
                lorlaTra1.NewLineColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.NewLineColor = SystemColors.ControlText;
            }
            //タブマーク
            s = ReadConfig("TabColor", "", "FirstEditor");
            if (s != "")
            {
                lorlaTra1.TabColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.TabColor = SystemColors.ControlText;
            }
            //半角スペースマーク
            s = ReadConfig("SpaceColor", "", "FirstEditor");
            if (s != "")
            {
                lorlaTra1.SpaceColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.SpaceColor = SystemColors.ControlText;
            }
            //全角スペースマーク
            s = ReadConfig("ZenkakuColor", "", "FirstEditor");
            if (s != "")
            {
                lorlaTra1.ZenkakuColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.ZenkakuColor = SystemColors.ControlText;
            }
            //EOFマーク
            s = ReadConfig("EofColor", "", "FirstEditor");
            if (s != "")
            {
                lorlaTra1.EofColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.EofColor = SystemColors.ControlText;
            }
            //行ジャンプマーク
            s = ReadConfig("HighlightColor", "", "FirstEditor");
            if (s != "")
            {
                lorlaTra1.HighlightColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.HighlightColor = SystemColors.ControlText;
            }
            //  【】の色
            s = ReadConfig("IN", "", "Bracket");
            if (s != "")
            {
                lorlaTra1.BrakectInColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.BrakectInColor = SystemColors.ControlText;
            }
            s = ReadConfig("Out", "", "Bracket");
            if (s != "")
            {
                lorlaTra1.BrakectOutColor = Color.FromArgb(int.Parse(s));
            }
            else
            {
                lorlaTra1.BrakectOutColor = SystemColors.ControlText;
            }
            //編集用フォント
            s = ReadConfig("Size", "10", "Font");
            s1 = ReadConfig("Name", "ＭＳ 明朝", "Font");
            if (s1 == "")
            {
                s1 = "ＭＳ 明朝";
            }
            // The size is parsed as an integer, so a stored "10.5" makes int.Parse throw even
            // though Font accepts fractional sizes.
            lorlaTra1.EditorFont = new Font(s1, (float)int.Parse(s));

            //左端
            s = ReadConfig("LeftBar", "0", "FirstEditor");
            lorlaTra1.ShowLeftbar = (s == "1");
            //ルーラ
            s = ReadConfig("Ruler", "0", "FirstEditor");
            lorlaTra1.ShowRuler = (s == "1");
            //ステータスバー
            s = ReadConfig("StatusBar", "0", "FirstEditor");
            // Hiding the status bar turns on the editor's SizeNWSEMark. It is not switched off
            // here when the bar is shown.
            this.statusBar1.Visible = (s == "1");
            if (this.statusBar1.Visible == false)
            {
                lorlaTra1.SizeNWSEMark = true;
            }
            //画面の位置とサイズ
            s = ReadConfig("SavePosition", "0", "Window");
            // Location and size are stored as "x,y" and "width,height" and split on the comma. A
            // value without a comma fails on index 1.
            if (s == "1")
            {
                this.SavePosition = true;
                s = ReadConfig("Location", "0,0", "Window");
                string[] s2a = s.Split(',');
                this.Location = new Point(int.Parse(s2a[0]), int.Parse(s2a[1]));
                s = ReadConfig("Size", "20,20", "Window");
                s2a = s.Split(',');
                this.Size = new Size(int.Parse(s2a[0]), int.Parse(s2a[1]));
            }

            //改行コード
            s = ReadConfig("NewLine", "CRLF", "FirstEditor");
            // The line-ending choice also labels status bar panel 3. Anything other than CR or LF
            // means CRLF.
            if (s == "CR")
            {
                lorlaTra1.NewLine = LorlaTra.NewLineKind.CR;
                this.statusBar1.Panels[3].Text = "CR";
            }
            else if (s == "LF")
            {
                lorlaTra1.NewLine = LorlaTra.NewLineKind.LF;
                this.statusBar1.Panels[3].Text = "LF";
            }
            else
            {
                lorlaTra1.NewLine = LorlaTra.NewLineKind.CRLF;
                this.statusBar1.Panels[3].Text = "CRLF";
            }

            //行ジャンプ開始方法
            s = ReadConfig("Highlight", "2", "FirstEditor");
            // "0" and "1" choose a highlight style; any other value, including the default "2",
            // gives None.
            if (s == "0")
            {
                lorlaTra1.HighLight = LorlaTra.HighlightStyle.FillBack;
            }
            else if (s == "1")
            {
                lorlaTra1.HighLight = LorlaTra.HighlightStyle.UnderLine;
            }
            else
            {
                lorlaTra1.HighLight = LorlaTra.HighlightStyle.None;
            }

            //自動インデント
            s = ReadConfig("AutoIndent", "0", "FirstEditor");
            lorlaTra1.AutoIndent = (s == "1");

            //改行コードの表示
            s = ReadConfig("NewLine", "0", "Show");
            lorlaTra1.NewLineMark = (s == "1");

            //EOFマークの表示
            s = ReadConfig("EOF", "0", "Show");
            lorlaTra1.EOFMark = (s == "1");

            //タブマークの表示
            s = ReadConfig("Tab", "1", "Show");
            lorlaTra1.TabMark = (s == "1");

            //モード表示
            s = ReadConfig("Mode", "0", "Show");
            lorlaTra1.ShowSyntaxString = (s == "1");

            s = ReadConfig("Hankaku", "0", "Show");
            lorlaTra1.SpaceMark = (s == "1");

            s = ReadConfig("Zenkaku", "0", "Show");
            lorlaTra1.ZenkakuMark = (s == "1");

            //タブサイズ
            s = ReadConfig("TabSize", "4", "FirstEditor");
            lorlaTra1.TabSpace = int.Parse(s);
            //キャレットの形状
            s = ReadConfig("BRIEF", "0", "FirstEditor");
            if (s == "1")
            {
                lorlaTra1.EditorCaretShape = LorlaTra.CaretShape.Horizontal;
            }
            else
            {
                lorlaTra1.EditorCaretShape = LorlaTra.CaretShape.Vertical;
            }
            //ソフトタブ固定
            s = ReadConfig("SoftTab", "0", "FirstEditor");
            lorlaTra1.SoftTab = (s == "1");

            //ホームキーを先頭に移動
            s = ReadConfig("HomeKeyFirst", "0", "FirstEditor");
            lorlaTra1.HomeGoFirst = (s == "1");

            //ソフトウェア
            s = ReadConfig("SqlUSE", "0", "FirstEditor");
            // "0" to "2" pick Oracle, SQL Server and DB2, and any other value, even a typo,
            // selects PostgreSQL.
            if (s == "0")
            {
                lorlaTra1.SQL = LorlaTra.SqlIs.Oracle;
            }
            else if (s == "1")
            {
                lorlaTra1.SQL = LorlaTra.SqlIs.SqlServer;
            }
            else if (s == "2")
            {
                lorlaTra1.SQL = LorlaTra.SqlIs.DB2;
            }
            else
            {
                lorlaTra1.SQL = LorlaTra.SqlIs.PostgreSQL;
            }

            //マウスホイールで移動する行数
            s = ReadConfig("WheelLine", "4", "FirstEditor");
            // Wheel steps outside 0 to 10 fall back to 4. For example "15" becomes "4" before
            // byte.Parse.
            if (int.Parse(s) < 0 || int.Parse(s) > 10)
            {
                s = "4";
            }
            lorlaTra1.WheelLines = byte.Parse(s);

            //PageUpPageDownの動作
            s = ReadConfig("AutoOnePage", "0", "PageUpDownLine");
            s1 = ReadConfig("AutoHalfPage", "0", "PageUpDownLine");
            s2 = ReadConfig("Custom", "0", "PageUpDownLine");
            // The checks run in priority order. With nothing set, or with AutoOnePage on, a full
            // page is computed; AutoHalfPage gives half a page; anything else uses the custom
            // count.
            if (s == "0" && s1 == "0" && s2 == "0")
            {
                lorlaTra1.AutoCalcLines = true;
                lorlaTra1.HalfPage = false;
            }
            else if (s == "1")
            {
                lorlaTra1.AutoCalcLines = true;
                lorlaTra1.HalfPage = false;
            }
            else if (s1 == "1")
            {
                lorlaTra1.AutoCalcLines = true;
                lorlaTra1.HalfPage = true;
            }
            else
            {
                lorlaTra1.AutoCalcLines = false;
                // Custom counts outside 4 to 100 fall back to 4. For example AutoOnePage "2" with
                // Custom "0" reaches this branch and gets 4 lines.
                if ((int.Parse(s2) >= 4 && int.Parse(s2) <= 100))
                {
                    lorlaTra1.PageUpDownLines = byte.Parse(s2);
                }
                else
                {
                    lorlaTra1.PageUpDownLines = 4;
                }
            }

            //自動バックアップ
            s = ReadConfig("Yes", "0", "AutoSave");
            // Automatic backup runs timer2 only when enabled. Otherwise the timer is stopped, so
            // it does not keep running from an earlier call.
            if (s == "1")
            {
                s = ReadConfig("Interval", "0", "AutoSave");
                int x = int.Parse(s);
                // Intervals outside 60000 to 1800000 fall back to 60000. For example a stored
                // 30000 becomes 60000.
                if (x < 60000 || x > 1800000)
                {
                    x = 60000;
                }
                this.timer2.Interval = x;
                this.timer2.Enabled = true;
            }
            else
            {
                this.timer2.Enabled = false;
            }

            //マクロ言語
            s = ReadConfig("MainEditorLang", "0", "Macro");
            // Only "0" selects macro language 0, and every other value selects 1.
            if (s == "0")
            {
                this.macroLanguage = 0;
            }
            else
            {
                this.macroLanguage = 1;
            }
            //コード補助ワード取得時間
            s = ReadConfig("Use", "0", "CodeAssistant");
            if (s == "1")
            {
                s1 = ReadConfig("WaitingTime", "1.0", "CodeAssistant");
                // The waiting time is parsed as a double and truncated, so "1.9" gives 1. It is
                // applied only when the first code assistant is on.
                lorlaTra1.ShowWordListTime = (int)double.Parse(s1);
            }
            //検索語履歴
            ArrayList ary = new ArrayList();
            // Only the first 20 saved search words are handed to the editor. An empty file leaves
            // the editor's list unchanged.
            ReadFile(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\save\FindWords", out ary);
            if (ary.Count > 0)
            {
                if (ary.Count > 20)
                {
                    ary.RemoveRange(20, ary.Count - 20);
                }
                string[] saTmp;
                saTmp = new string[ary.Count];
                // CopyTo into a string array needs every element to be a string, or it throws.
                ary.CopyTo(saTmp);
                lorlaTra1.FindWordList = saTmp;
            }
            //置換語履歴
            ReadFile(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\save\ReplaceWords", out ary);
            if (ary.Count > 0)
            {
                if (ary.Count > 20)
                {
                    ary.RemoveRange(20, ary.Count - 20);
                }
                string[] saTmp;
                saTmp = new string[ary.Count];
                ary.CopyTo(saTmp);
                lorlaTra1.ReplaceWordList = saTmp;
            }

            //その他
            s = ReadConfig("UseShortFileName", "0", "FirstEditor");
            // This flag is read before TitlePrefix and SetText, which build the window title
            // afterwards.
            this.titleShowsFileNameOnly = (s == "1");

            TitlePrefix();
            SetText(true);

            // The code template is created after all editor settings are applied, unless the Insert
            // menu has already built it (mnuInsert_Click).
            if (codeTemplate == null)
            {
                codeTemplate = new CodeTemplate(mnuInsert, lorlaTra1);
            }

            // Start-up macros are .mexe files in Macros\StartUp under the executable folder.
            // GetFiles throws if that folder does not exist, and that is not caught here.
            string[] sStartUpMacroParam = System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Macros\StartUp", "*.mexe");
            if (sStartUpMacroParam.Length > 0)
            {
                s = ReadConfig("Warning", "1", "Macro");
                // With the warning on (the default), the macro runs only after an explicit Yes,
                // and No is the default button. Declining returns, which skips only the macro
                // because every other setting is already applied.
                if (s == "1" && MessageBox.Show(this, "マクロを実行します、よろしいですか？" + "\n\n" + "注意！" + "\n" + "マクロにウィルスが含まれている場合がありますので、   " + "\n" + "出どころ不明のマクロは実行しないでください", "1Editor",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2
                   ) != DialogResult.Yes)
                {
                    return;
                }

                // Only the first file GetFiles returns is run, and its own path is passed as the
                // single parameter.
                string s3 = sStartUpMacroParam[0];
                ArrayList sMacroParam = new ArrayList();
                sMacroParam.Add(s3);
                string[] sa = new string[sMacroParam.Count];
                sMacroParam.CopyTo(sa);
                try
                {
                    // The macro assembly must define a type named Macro with a parameterless
                    // constructor, an Init taking this form and the parameter array, and a
                    // parameterless Main. Init runs before Main on the same instance.
                    System.Reflection.Assembly oCalc = System.Reflection.Assembly.LoadFrom(s3);
                    Object oCalcClass = oCalc.CreateInstance("Macro");
                    Type typ = oCalc.GetType("Macro");
                    System.Reflection.MethodInfo m = typ.GetMethod("Init");
                    m.Invoke(oCalcClass, new object[] { this, sa });
                    m = typ.GetMethod("Main");
                    m.Invoke(oCalcClass, null);
                }
                catch (Exception)
                {
                    // Any failure, from loading to a missing type or method or an exception inside
                    // the macro, clears openParametersPending and names the macro file in an error
                    // message.
                    this.openParametersPending = false;
                    MessageBox.Show(this, "マクロ：" + s3 + "\n" + "の実行時、エラーが発生しました", "1Editor");
                }
            }
        }

        /// <summary>
        /// The Insert menu holds the code templates, built by OpenParameters once the window is
        /// up; clicked before that, it builds them itself.
        /// </summary>
        private void mnuInsert_Click(object sender, EventArgs e)
        {
            if (codeTemplate == null)
            {
                codeTemplate = new CodeTemplate(mnuInsert, lorlaTra1);
            }
        }

        private void frmFirstEditor_Resize(object sender, EventArgs e)
        {
            // Centres the progress bar horizontally over status bar panel 1 and vertically in the
            // bar. For example, with panel 0 at 200, panel 1 at 150 and the bar 100 wide, x = 200
            // + (150 - 100) / 2 = 225.
            this.progressBar1.Location = new Point(statusBar1.Panels[0].Width + (statusBar1.Panels[1].Width - this.progressBar1.Width) / 2, this.statusBar1.Top + (this.statusBar1.Height - (this.progressBar1.Height)) / 2);
        }

        private void lorlaTra1_WriteFile(object sender, LorlaTra.WriteFileEventArgs e)
        {
            // Maximum is set before Value because ProgressBar throws if Value falls outside
            // Minimum to Maximum.
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = e.LineCount;
            this.progressBar1.Value = e.CurrentLineNumber;
        }

        /// <summary>
        /// Reading moves the bar the same way as writing, using the line count and current line
        /// from the event.
        /// </summary>
        private void lorlaTra1_ReadFile(object sender, LorlaTra.ReadFileEventArgs e)
        {
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = e.LineCount;
            this.progressBar1.Value = e.CurrentLineNumber;
        }

        /// <summary>
        /// Save As sets the new name on the editor before saving, then refreshes the title and puts
        /// the file first in the recent list. Cancelling the dialog does nothing.
        /// </summary>
        private void mnuSaveAs_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.saveFileDialog1.Filter = EditorConst.FileFilter;
                this.saveFileDialog1.FilterIndex = EditorIndex();
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    lorlaTra1.FileName = this.saveFileDialog1.FileName;
                    // Any exception in this block is reported as a save failure, including a bad
                    // recent-file count or a failed list write after a successful save.
                    lorlaTra1.SaveFile(false);
                    SetText(true);
                    // Recent files are updated the same way as at startup: newest first, no
                    // duplicates, cut to the count, at most 20 allowed.
                    string s = ReadConfig("RecentFiles", "10", "FirstEditor");
                    int x = int.Parse(s);
                    if (x > 20)
                    {
                        x = 20;
                    }
                    if (x > 0)
                    {
                        ArrayList aList = new ArrayList();
                        ArrayList list1;
                        ReadFile(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\save\RecentFiles", out list1);
                        aList.Add(lorlaTra1.FileName);
                        for (int i = 0; i < list1.Count; i++)
                        {
                            if (!(aList.Contains(list1[i].ToString())))
                            {
                                aList.Add(list1[i].ToString());
                            }
                        }
                        if (aList.Count > x) { aList.RemoveRange(x, aList.Count - x); }
                        WtiteFile(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\save\RecentFiles", aList);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("ファイルを保存できませんでした");
            }
        }

        /// <summary>
        /// Flips the half-width space mark and keeps the menu check in step with the editor's
        /// actual state.
        /// </summary>
        private void mnuSpaceMark_Click(object sender, System.EventArgs e)
        {
            if (lorlaTra1.SpaceMark == true)
            {
                lorlaTra1.SpaceMark = false;
            }
            else
            {
                lorlaTra1.SpaceMark = true;
            }
            this.mnuSpaceMark.Checked = lorlaTra1.SpaceMark;
        }

        /// <summary>
        /// The border style tells which mode is active: a sizable border means windowed, so the
        /// click enters full screen, and otherwise it leaves.
        /// </summary>
        private void mnuFullScreen_Click(object sender, System.EventArgs e)
        {
            if (this.FormBorderStyle == FormBorderStyle.Sizable)
            {
                // The windowed position and size are saved before maximizing so the return path
                // can restore them.
                newpoint = this.Location;
                newsize = this.Size;
                this.FormBorderStyle = FormBorderStyle.None;
                this.Menu = null;
                this.WindowState = FormWindowState.Maximized;
                stb = new WinForm(this);
                stb.Owner = this;
                stb.Show();
                lorlaTra1.Invalidate();
                this.Activate();
            }
            else
            {
                // Restoring the border and normal state comes before UnMaximize, which finishes
                // the return to windowed mode.
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
                UnMaximize();
            }
        }

        private void miSetTemp_Click(object sender, System.EventArgs e)
        {

        }

        private void mnuRedo_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.Redo();
        }

        private void mnuAppendCopy_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.CopyAddToClipboard(true);
        }

        private void mnuAppendCut_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.CutAddToClipboard(true);
        }

        private void miAddMark_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.AddBookmark(2);
        }

        /// <summary>
        /// Starts a blank document and offers first to save unsaved changes. NewFile runs whether
        /// the user answers No, cancels the save dialog or saves, so declining loses the changes.
        /// </summary>
        private void mnuNewPlain_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (lorlaTra1.Modified)
                {
                    if (MessageBox.Show("変更した内容を保存しますか？", "1Editor", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        this.saveFileDialog1.Filter = EditorConst.FileFilter;
                        this.saveFileDialog1.FilterIndex = EditorIndex();
                        if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            lorlaTra1.FileName = this.saveFileDialog1.FileName;
                            lorlaTra1.SaveFile(false);
                        }
                    }
                }
                lorlaTra1.NewFile(false);
                SetText(true);
                // The read-only toolbar button is released for the new document.
                this.tbbReadOnly.Pushed = false;
            }
            catch (Exception)
            {
                MessageBox.Show("ファイルを保存できませんでした");
            }
        }

        /// <summary>
        /// The line dialog is modal. A LineNumber of -1 means no line was chosen, so no jump
        /// happens.
        /// </summary>
        private void mnuGotoLine_Click(object sender, System.EventArgs e)
        {
            frmLineJump frmJump = new frmLineJump(this);
            frmJump.Owner = this;
            frmJump.ShowDialog();
            if (frmJump.LineNumber != -1)
            {
                lorlaTra1.JumpTo(frmJump.LineNumber, 0);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its LineNumber has been read.
            frmJump.Dispose();
        }

        private void mnuFindNext_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.FindForWard();
        }

        private void mnuFindPrev_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.FindBackWard();
        }

        /// <summary>
        /// Sets a bookmark on the caret's current line.
        /// </summary>
        private void mnuBookmarkToggle_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.AddBookmark(lorlaTra1.CurrentLine);
        }

        private void mnuBookmarkClear_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.ClearBookmark();
        }

        private void mnuBookmarkList_Click(object sender, System.EventArgs e)
        {
            // The bookmark list is modeless and centred on screen, so the user can keep editing
            // while it is open.
            Form frmBookmark = new frmBookmark(this);
            frmBookmark.Owner = this;
            frmBookmark.StartPosition = FormStartPosition.CenterScreen;
            frmBookmark.Show();
        }

        private void mnuIndentSelection_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.doIndent();
        }

        private void mnuUnindentSelection_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.UnIndent();
        }

        private void mnuCommentSelection_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.toComment();
        }

        private void mnuUncommentSelection_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.UnComment();
        }

        /// <summary>
        /// Flips the editor's read-only state, then updates the icons, menu text and toolbar button
        /// to match.
        /// </summary>
        private void mnuReadOnly_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.ReadOnly = (lorlaTra1.ReadOnly == true) ? false : true;
            if (lorlaTra1.ReadOnly == true)
            {//書き込み禁止
                // The icon pairs are fixed indexes into imageList1 (102 and 104 when read-only, 63
                // and 65 otherwise). Reordering that list changes which images appear.
                this.bookmarkIcon = this.imageList1.Images[102];
                this.insertScriptIcon = this.imageList1.Images[104];
                this.mnuReadOnly.Text = "書き込み可能にする(&O)";
            }
            else
            {//書き込み可能
                this.bookmarkIcon = this.imageList1.Images[63];
                this.insertScriptIcon = this.imageList1.Images[65];
                this.mnuReadOnly.Text = "書き込み禁止にする(&O)";
            }
            // The toolbar button is pushed while the editor is read-only.
            tbbReadOnly.Pushed = lorlaTra1.ReadOnly;
        }

        private void mnuTabSpace_Click(object sender, System.EventArgs e)
        {
            // The tab and space dialog is modal and is disposed once it closes.
            Form frmSpaceTab = new frmSpaceTab(this);
            frmSpaceTab.Owner = this;
            frmSpaceTab.StartPosition = FormStartPosition.CenterScreen;
            frmSpaceTab.ShowDialog();
            frmSpaceTab.Dispose();
        }

    }
}
