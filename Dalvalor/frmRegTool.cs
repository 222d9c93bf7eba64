namespace Dalvalor
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class frmRegTool : Form
    {
        private IContainer components = null;
        /// <summary>
        /// True means a new entry: Load reads nothing and btnAdd_Click names the file from a count.
        /// False, the constructor default, means editing the file named by menuFilename.
        /// </summary>
        public bool newTool;
        public string menuFilename;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button button1;
        private Label label4;
        private Label label5;
        private GroupBox groupBox1;
        private Label label6;
        private Button button2;
        private ComboBox combWindowStyle;
        private Button btnAdd;
        private TextBox txtMenuText;
        private TextBox txtArgs;
        private TextBox txtExeName;
        private TextBox txtDir;
        private CheckBox checkBoxAutoAppendThisFile;
        private CheckBox checkBoxWait;
        private CheckBox checkBoxStdOutput;
        private CheckBox checkBoxStdInput;
        private Label label7;

        /// <summary>
        /// These defaults leave the form in edit mode with an empty file name, so a caller has to
        /// set one of the two fields before showing it.
        /// </summary>
        public frmRegTool()
        {
            this.InitializeComponent();
            this.newTool = false;
            this.menuFilename = "";
        }

        /// <summary>
        /// The chosen full path replaces txtExeName; if the dialog is cancelled, the existing text
        /// is kept. The dialog is disposed in both cases.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog1 = new OpenFileDialog();
            dialog1.Filter = "すべてのファイル|*.*";
            if (dialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtExeName.Text = dialog1.FileName;
            }
            dialog1.Dispose();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Menu text and program path are required. Focus moves to the first empty one and
            // nothing is written.
            if (this.txtMenuText.Text.Trim() == "")
            {
                MessageBox.Show(this, "メニューテキストが未入力です", "1Editor");
                this.txtMenuText.Focus();
            }
            else if (this.txtExeName.Text.Trim() == "")
            {
                MessageBox.Show(this, "実行ファイル名が未入力です", "1Editor");
                this.txtExeName.Focus();
            }
            else
            {
                // Lines are added in a fixed order (MenuTitle, ExeFile, Arguments, Directory,
                // Window, Output, Error, Wait, ShortCut, ThisFile), and frmRegTool_Load reads them
                // back by index 0 to 9.
                ArrayList list1 = new ArrayList();
                string item = "";
                // Only ordinary whitespace is trimmed here, so quotes typed into the menu text are
                // kept.
                item = "MenuTitle=" + this.txtMenuText.Text.Trim();
                list1.Add(item);
                // Half-width spaces, full-width spaces and quotes are trimmed from both ends, then
                // one pair of quotes is added. Load relies on this pair when it strips the value.
                item = "ExeFile=\"" + this.txtExeName.Text.Trim(new char[] { ' ', '　', '"' }) + "\"";
                list1.Add(item);
                item = "Arguments=";
                if (this.txtArgs.Text.Trim() == "")
                {
                    // An empty value is stored as a single space. Load treats that space as
                    // meaning no value.
                    item = item + " ";
                }
                else
                {
                    item = item + this.txtArgs.Text.Trim();
                }
                list1.Add(item);
                item = "Directory=";
                if (this.txtDir.Text.Trim() == "")
                {
                    item = item + " ";
                }
                else
                {
                    // Directory gets the same trimming as ExeFile, but no quotes are added back,
                    // so Load strips only the 10-character key "Directory=".
                    item = item + this.txtDir.Text.Trim(new char[] { ' ', '　', '"' });
                }
                list1.Add(item);
                item = "Window=";
                // The combo list is a DropDownList with three items, and Load sets index 0, so one
                // of these branches normally applies. Without any of them, the line stays as bare
                // "Window=".
                if (this.combWindowStyle.SelectedIndex == 0)
                {
                    item = item + "Normal";
                }
                else if (this.combWindowStyle.SelectedIndex == 1)
                {
                    item = item + "Minimized";
                }
                else if (this.combWindowStyle.SelectedIndex == 2)
                {
                    item = item + "Hidden";
                }
                list1.Add(item);
                item = "Output=";
                // Output and Error are only stored as 1 when Wait is on. Capturing output needs
                // the editor to wait for the program.
                if (this.checkBoxWait.Checked)
                {
                    if (this.checkBoxStdOutput.Checked)
                    {
                        item = item + "1";
                    }
                    else
                    {
                        item = item + "0";
                    }
                }
                else
                {
                    item = item + "0";
                }
                list1.Add(item);
                item = "Error=";
                // The Error flag comes from checkBoxStdInput, whose caption is about standard
                // error output.
                if (this.checkBoxWait.Checked)
                {
                    if (this.checkBoxStdInput.Checked)
                    {
                        item = item + "1";
                    }
                    else
                    {
                        item = item + "0";
                    }
                }
                else
                {
                    item = item + "0";
                }
                list1.Add(item);
                item = "Wait=";
                if (this.checkBoxWait.Checked)
                {
                    item = item + "1";
                }
                else
                {
                    item = item + "0";
                }
                list1.Add(item);
                // ShortCut is always written with a placeholder space. This keeps the later
                // ThisFile line at index 9.
                item = "ShortCut= ";
                list1.Add(item);
                item = "ThisFile=";
                if (this.checkBoxAutoAppendThisFile.Checked)
                {
                    item = item + "1";
                }
                else
                {
                    item = item + "0";
                }
                list1.Add(item);
                // This is used only to count existing .menu files for a new entry. GetFiles throws
                // if the folder does not exist.
                DirectoryInfo info1 = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath) + @"\save\usertools");
                if (this.newTool)
                {
                    // The new name is the file count plus one. For example, with 1.menu and 2.menu
                    // present, the count is 2 and the entry is written to 3.menu.
                    FileInfo[] infoArray1 = info1.GetFiles("*.menu");
                    frmFirstEditor.WtiteFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\save\usertools\" + ((int)(infoArray1.Length + 1)).ToString() + ".menu", list1);
                }
                else
                {
                    // In edit mode the entry replaces the contents of the file it was loaded from.
                    frmFirstEditor.WtiteFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\save\usertools\" + this.menuFilename, list1);
                }
                // The form closes after writing; its Closed handler disposes it.
                base.Close();
            }
        }

        /// <summary>
        /// Cancel closes without writing anything, so an edited entry keeps its saved contents.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Waiting pins the window style to Normal and enables the capture options. Turning waiting
        /// off clears both capture boxes, so no stale flags are saved.
        /// </summary>
        private void checkBoxWait_CheckStateChanged(object sender, EventArgs e)
        {
            // The capture group is usable only while Wait is checked. InitializeComponent also
            // starts it disabled.
            this.groupBox1.Enabled = this.checkBoxWait.Checked;
            if (this.checkBoxWait.Checked)
            {
                this.combWindowStyle.SelectedIndex = 0;
                this.combWindowStyle.Enabled = false;
            }
            else
            {
                this.combWindowStyle.Enabled = true;
                this.checkBoxStdOutput.Checked = false;
                this.checkBoxStdInput.Checked = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form disposes itself once closed, so an instance cannot be shown a second time.
        /// </summary>
        private void frmRegTool_Closed(object sender, EventArgs e)
        {
            base.Dispose();
        }

        private void frmRegTool_Load(object sender, EventArgs e)
        {
            // Set before reading the file so that a new entry, or an empty file, starts at Normal.
            this.combWindowStyle.SelectedIndex = 0;
            if (this.newTool)
            {
                // A new entry keeps every box empty and every check box clear, and the button
                // reads as add.
                this.btnAdd.Text = "追加";
            }
            else
            {
                ArrayList list1;
                // ReadFile fills list1 with one element per stored line, and the code below
                // indexes it by position.
                frmFirstEditor.ReadFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\save\usertools\" + this.menuFilename, out list1);
                // An empty file leaves the fields at their defaults. A non-empty one must hold all
                // ten lines in the saved order.
                if (list1.Count > 0)
                {
                    string str = "";
                    // Each stored line is read back by its fixed position and a fixed key length,
                    // so the line order written in btnAdd_Click must not change. "MenuTitle=" is
                    // 10 characters, so Substring(10) leaves only the value.
                    str = list1[0].ToString().Substring(10, list1[0].ToString().Length - 10);
                    this.txtMenuText.Text = str;
                    // "ExeFile=\"" is 9 characters and the value ends with a closing quote, so the
                    // length is reduced by 10. For ExeFile="a.exe" (15 characters), this takes 5
                    // characters from index 9, giving a.exe.
                    str = list1[1].ToString().Substring(9, list1[1].ToString().Length - 10);
                    this.txtExeName.Text = str;
                    // "Arguments=" is 10 characters. The stored placeholder "Arguments= " is 11
                    // characters, so Substring(10, 1) returns the single space tested next.
                    str = list1[2].ToString().Substring(10, list1[2].ToString().Length - 10);
                    // A single space is the placeholder written for an empty value, so it leaves
                    // the box blank.
                    if (str != " ")
                    {
                        this.txtArgs.Text = str;
                    }
                    // "Directory=" is also 10 characters, and the same single-space placeholder
                    // rule applies.
                    str = list1[3].ToString().Substring(10, list1[3].ToString().Length - 10);
                    if (str != " ")
                    {
                        this.txtDir.Text = str;
                    }
                    // Any Window value other than Normal or Minimized selects Hidden.
                    str = list1[4].ToString().Substring(7, list1[4].ToString().Length - 7);
                    if (str == "Normal")
                    {
                        this.combWindowStyle.SelectedIndex = 0;
                    }
                    else if (str == "Minimized")
                    {
                        this.combWindowStyle.SelectedIndex = 1;
                    }
                    else
                    {
                        this.combWindowStyle.SelectedIndex = 2;
                    }
                    // Line 8 (ShortCut) is skipped on load. The Wait flag at index 7 decides
                    // whether the Output and Error flags at 5 and 6 are read at all.
                    str = list1[7].ToString().Substring(5, list1[7].ToString().Length - 5);
                    if (str == "1")
                    {
                        // Checking this box fires checkBoxWait_CheckStateChanged, which resets the
                        // window style to Normal. This overrides the value read just above,
                        // matching the rule applied when saving.
                        this.checkBoxWait.Checked = true;
                        // "Output=" is 7 characters. Output and Error are read only when Wait is
                        // 1; otherwise both boxes stay clear, matching the disabled group.
                        str = list1[5].ToString().Substring(7, list1[5].ToString().Length - 7);
                        if (str == "1")
                        {
                            this.checkBoxStdOutput.Checked = true;
                        }
                        // "Error=" is 6 characters. Its flag goes to checkBoxStdInput, the same
                        // box btnAdd_Click reads when it writes Error.
                        str = list1[6].ToString().Substring(6, list1[6].ToString().Length - 6);
                        if (str == "1")
                        {
                            this.checkBoxStdInput.Checked = true;
                        }
                    }
                    // "ThisFile=" is 9 characters, and this flag is read whatever the Wait
                    // setting.
                    str = list1[9].ToString().Substring(9, list1[9].ToString().Length - 9);
                    if (str == "1")
                    {
                        this.checkBoxAutoAppendThisFile.Checked = true;
                    }
                }
                // Any existing entry, including an empty file, shows the button as modify.
                this.btnAdd.Text = "修正";
            }
        }

        /// <summary>
        /// Builds and places the controls and wires the click, Wait, Load and Closed handlers. The
        /// three combo items are added in the order that indexes 0, 1 and 2 stand for in save and
        /// load. MaxLength caps the menu text at 50, the program path and folder at 400, and the
        /// arguments at 200 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtMenuText = new TextBox();
            this.txtArgs = new TextBox();
            this.label2 = new Label();
            this.txtExeName = new TextBox();
            this.label3 = new Label();
            this.button1 = new Button();
            this.txtDir = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.combWindowStyle = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.checkBoxStdOutput = new CheckBox();
            this.checkBoxStdInput = new CheckBox();
            this.label6 = new Label();
            this.checkBoxWait = new CheckBox();
            this.button2 = new Button();
            this.btnAdd = new Button();
            this.checkBoxAutoAppendThisFile = new CheckBox();
            this.label7 = new Label();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x43, 0x20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4e, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "メニューテキスト";
            this.txtMenuText.Location = new Point(0x98, 30);
            this.txtMenuText.MaxLength = 50;
            this.txtMenuText.Name = "txtMenuText";
            this.txtMenuText.Size = new Size(0x98, 0x13);
            this.txtMenuText.TabIndex = 0;
            this.txtMenuText.Text = "";
            this.txtArgs.Location = new Point(0x98, 110);
            this.txtArgs.MaxLength = 200;
            this.txtArgs.Name = "txtArgs";
            this.txtArgs.Size = new Size(0xa8, 0x13);
            this.txtArgs.TabIndex = 3;
            this.txtArgs.Text = "";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x20, 0x70);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x71, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "コマンドラインパラメータ";
            this.txtExeName.Location = new Point(0x98, 70);
            this.txtExeName.MaxLength = 400;
            this.txtExeName.Name = "txtExeName";
            this.txtExeName.Size = new Size(0xa8, 0x13);
            this.txtExeName.TabIndex = 1;
            this.txtExeName.Text = "";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x51, 0x48);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x40, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "実行ファイル";
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Location = new Point(0x147, 0x44);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x40, 0x18);
            this.button1.TabIndex = 2;
            this.button1.Text = "参照...";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.txtDir.Location = new Point(0x98, 150);
            this.txtDir.MaxLength = 400;
            this.txtDir.Name = "txtDir";
            this.txtDir.Size = new Size(0xa8, 0x13);
            this.txtDir.TabIndex = 5;
            this.txtDir.Text = "";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(80, 0x98);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x41, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "作業フォルダ";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x3c, 0xc0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x55, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "ウィンドウスタイル";
            this.combWindowStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combWindowStyle.Items.AddRange(new object[] { "通常", "最小", "非表示" });
            this.combWindowStyle.Location = new Point(0x98, 190);
            this.combWindowStyle.Name = "combWindowStyle";
            this.combWindowStyle.Size = new Size(0x40, 20);
            this.combWindowStyle.TabIndex = 6;
            this.groupBox1.Controls.Add(this.checkBoxStdOutput);
            this.groupBox1.Controls.Add(this.checkBoxStdInput);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Enabled = false;
            this.groupBox1.FlatStyle = FlatStyle.System;
            this.groupBox1.Location = new Point(0x30, 232);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x19b, 104);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.checkBoxStdOutput.FlatStyle = FlatStyle.System;
            this.checkBoxStdOutput.Location = new Point(0x20, 0x32);
            this.checkBoxStdOutput.Name = "checkBoxStdOutput";
            this.checkBoxStdOutput.Size = new Size(0x88, 0x10);
            this.checkBoxStdOutput.TabIndex = 0;
            this.checkBoxStdOutput.Text = "標準出力を取得する";
            this.checkBoxStdInput.FlatStyle = FlatStyle.System;
            this.checkBoxStdInput.Location = new Point(0x20, 0x4a);
            this.checkBoxStdInput.Name = "checkBoxStdInput";
            this.checkBoxStdInput.Size = new Size(0xa0, 0x10);
            this.checkBoxStdInput.TabIndex = 1;
            this.checkBoxStdInput.Text = "標準エラー出力を取得する";
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.DarkBlue;
            this.label6.Location = new Point(0x18, 0x18);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x155, 15);
            this.label6.TabIndex = 6;
            this.label6.Text = "*このオプションを有効にすると、プログラム終了までエディタが使えません";
            this.checkBoxWait.FlatStyle = FlatStyle.System;
            this.checkBoxWait.Location = new Point(0x40, 0xe5);
            this.checkBoxWait.Name = "checkBoxWait";
            this.checkBoxWait.Size = new Size(120, 0x18);
            this.checkBoxWait.TabIndex = 7;
            this.checkBoxWait.Text = "実行終了まで待機";
            this.checkBoxWait.CheckedChanged += new EventHandler(this.checkBoxWait_CheckStateChanged);
            this.button2.FlatStyle = FlatStyle.System;
            this.button2.Location = new Point(0x200, 0x3b);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x58, 0x18);
            this.button2.TabIndex = 10;
            this.button2.Text = "キャンセル";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.btnAdd.FlatStyle = FlatStyle.System;
            this.btnAdd.Location = new Point(0x200, 0x1b);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x58, 0x18);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "追加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.checkBoxAutoAppendThisFile.FlatStyle = FlatStyle.System;
            this.checkBoxAutoAppendThisFile.Location = new Point(0x147, 0x67);
            this.checkBoxAutoAppendThisFile.Name = "checkBoxAutoAppendThisFile";
            this.checkBoxAutoAppendThisFile.Size = new Size(0xc1, 40);
            this.checkBoxAutoAppendThisFile.TabIndex = 4;
            this.checkBoxAutoAppendThisFile.Text = "作業中ファイル名自動追加(パラメータの末尾に追加されます)";
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.DarkBlue;
            this.label7.Location = new Point(220, 0xc0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0xef, 15);
            this.label7.TabIndex = 6;
            this.label7.Text = "*すべてのプログラムに対して有効、とは限りません";
            this.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x27a, 0x167);
            base.Controls.Add(this.btnAdd);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.checkBoxWait);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.combWindowStyle);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.txtMenuText);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtArgs);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtExeName);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtDir);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.checkBoxAutoAppendThisFile);
            base.Controls.Add(this.label7);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmRegTool";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ツール";
            base.Load += new EventHandler(this.frmRegTool_Load);
            base.Closed += new EventHandler(this.frmRegTool_Closed);
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
