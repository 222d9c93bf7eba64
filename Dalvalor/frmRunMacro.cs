/*
 * Lets the user pick a macro assembly and run it against the editor passed to the constructor,
 * with space-separated arguments. The file can come from a browse dialog or from a list of
 * registered entries. Either way the file and argument boxes are filled, and the run button reads
 * them. After an optional confirmation, the file is loaded by reflection, its Macro type is
 * instantiated, and Init then Main are called in that order. Any failure shows one error message,
 * and the dialog closes and disposes itself once the attempt ends.
 */
namespace Dalvalor
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public class frmRunMacro : Form
    {
        /// <summary>
        /// The editor given to the constructor, passed unchanged to the macro's Init as its first
        /// argument.
        /// </summary>
        private frmFirstEditor editor;
        private Label label1;
        private Button button1;
        private Label label2;
        private Label label3;
        private Button btnEXE;
        private TextBox txtMacroFile;
        private TextBox txtArgs;
        private ComboBox combRegMacros;
        private Container components = null;

        public frmRunMacro(frmFirstEditor f)
        {
            this.InitializeComponent();
            this.editor = f;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtMacroFile = new TextBox();
            this.button1 = new Button();
            this.label2 = new Label();
            this.combRegMacros = new ComboBox();
            this.label3 = new Label();
            this.txtArgs = new TextBox();
            this.btnEXE = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x33, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル名";
            this.txtMacroFile.Location = new Point(80, 0x12);
            this.txtMacroFile.MaxLength = 0x23;
            this.txtMacroFile.Name = "txtMacroFile";
            this.txtMacroFile.Size = new Size(0x90, 0x13);
            this.txtMacroFile.TabIndex = 0;
            this.txtMacroFile.Text = "";
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Location = new Point(0xea, 0x10);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x30, 0x18);
            this.button1.TabIndex = 1;
            this.button1.Text = "参照...";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x5c);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x44, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "登録済マクロ";
            this.combRegMacros.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combRegMacros.Location = new Point(20, 0x71);
            this.combRegMacros.Name = "combRegMacros";
            this.combRegMacros.Size = new Size(0x1e6, 20);
            this.combRegMacros.TabIndex = 3;
            this.combRegMacros.DropDown += new EventHandler(this.combRegMacros_DropDown);
            this.combRegMacros.SelectionChangeCommitted += new EventHandler(this.combRegMacros_SelectionChangeCommitted);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x30);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x1d, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "引数";
            this.txtArgs.Location = new Point(80, 0x2c);
            this.txtArgs.Name = "txtArgs";
            this.txtArgs.Size = new Size(0x100, 0x13);
            this.txtArgs.TabIndex = 2;
            this.txtArgs.Text = "";
            this.btnEXE.FlatStyle = FlatStyle.System;
            this.btnEXE.Location = new Point(0x18f, 14);
            this.btnEXE.Name = "btnEXE";
            this.btnEXE.Size = new Size(0x68, 0x18);
            this.btnEXE.TabIndex = 4;
            this.btnEXE.Text = "実行";
            this.btnEXE.Click += new EventHandler(this.btnEXE_Click);
            base.AcceptButton = this.btnEXE;
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x20a, 0x97);
            base.Controls.Add(this.combRegMacros);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.txtMacroFile);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtArgs);
            base.Controls.Add(this.btnEXE);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmRunMacro";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "マクロの実行";
            base.Closed += new EventHandler(this.frmRunMacro_Closed);
            base.ResumeLayout(false);
        }

        private void btnEXE_Click(object f, EventArgs g)
        {
            // The warning is on unless the "Warning" setting under "Macro" reads something other
            // than "1"; answering No keeps the dialog open.
            if (frmFirstEditor.ReadConfig("Warning", "1", "Macro") == "1")
            {
                if (MessageBox.Show(this, "マクロを実行します、よろしいですか？\n\n注意！\nマクロにウィルスが含まれている場合がありますので、   \n出どころ不明のマクロは実行しないでください", "1Editor", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            // The macro runs while the dialog is still up, so its error message has an owner; the
            // dialog closes after it.
            this.RunMacro(this.txtMacroFile.Text, this.txtArgs.Text);
            base.Close();
        }

        private void RunMacro(string fileName, string args)
        {
            // An empty or null name stops here with a message and nothing is loaded; the dialog
            // still closes afterwards, because btnEXE_Click closes it whatever happens here.
            if ((fileName == "") || (fileName == null))
            {
                MessageBox.Show("ファイル名が必要です", "1Editor");
            }
            else
            {
                object[] invokeArgs;
                // Element 0 of the argument array is always the file name, and the typed arguments
                // follow; for "a.mexe" with args " x  y" the array is {"a.mexe", "x", "y"}.
                ArrayList list = new ArrayList();
                if (fileName == "")
                {
                    list.Add("");
                }
                else
                {
                    list.Add(fileName);
                }
                char[] separator = new char[] { ' ' };
                if ((args != "") && (args != null))
                {
                    // Runs of spaces yield empty pieces, which are dropped, so "a  b" gives two
                    // arguments.
                    foreach (string str in args.Split(separator))
                    {
                        if (str.Trim() != "")
                        {
                            list.Add(str);
                        }
                    }
                }
                string[] strArray = new string[list.Count];
                list.CopyTo(strArray);
                try
                {
                    // LoadFrom takes the path as typed, so a relative name resolves against the
                    // process's current directory.
                    Assembly assembly = Assembly.LoadFrom(fileName);
                    // The macro must define a public type named exactly "Macro" with Init and Main
                    // methods; any missing piece, or any exception the macro throws, ends in the
                    // single error message below.
                    object obj2 = assembly.CreateInstance("Macro");
                    Type type = assembly.GetType("Macro");
                    MethodInfo info = type.GetMethod("Init");
                    // Init receives the editor and the argument array, whose first element is the
                    // macro file path; Main is then called with no arguments.
                    invokeArgs = new object[] { this.editor, strArray };
                    info.Invoke(obj2, invokeArgs);
                    // Main is looked up on the same type and invoked on the same instance Init
                    // received, so state Init stores is visible to Main.
                    info = type.GetMethod("Main");
                    info.Invoke(obj2, null);
                }
                catch (Exception)
                {
                    MessageBox.Show(this, "マクロ：" + fileName + "\nの実行時、エラーが発生しました", "1Editor");
                }
            }
        }

        private void button1_Click(object f, EventArgs g)
        {
            // Only the chosen path is copied into the file box; the argument box keeps whatever it
            // held.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "1Editorマクロ(*.mexe)|*.mexe";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtMacroFile.Text = dialog.FileName;
            }
            // The dialog is disposed whether the user chose a file or cancelled.
            dialog.Dispose();
        }

        private void frmRunMacro_Closed(object f, EventArgs g)
        {
            // Disposing on close means this instance cannot be shown again once it has closed.
            base.Dispose();
        }

        private void combRegMacros_DropDown(object f, EventArgs g)
        {
            // The list is reread from the save folder on every drop-down, so edits to that file
            // show without reopening the dialog.
            this.combRegMacros.Items.Clear();
            ArrayList list;
            // The registry file sits in a save folder beside the executable; whatever items
            // ReadFile returns become combo entries as they are.
            string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\save\\RegMacros";
            frmFirstEditor.ReadFile(path, out list);
            // When the list is empty, the box stays empty, because the Clear above has already
            // removed the old entries.
            if (list.Count > 0)
            {
                this.combRegMacros.Items.AddRange(list.ToArray());
            }
        }

        private void combRegMacros_SelectionChangeCommitted(object f, EventArgs g)
        {
            // A registered entry is "file | args"; the file part loses trailing spaces and the
            // args part leading ones. With no '|' the whole entry becomes the file name and the
            // argument box is left as it was.
            string[] strArray = this.combRegMacros.Text.Split(new char[] { '|' });
            // "m.mexe | -v" gives file "m.mexe" and args "-v"; an entry with two or more '|' also
            // falls to the else branch, keeping only the text before the first '|'.
            if (strArray.Length == 2)
            {
                this.txtMacroFile.Text = strArray[0].TrimEnd(new char[] { ' ' });
                this.txtArgs.Text = strArray[1].TrimStart(new char[] { ' ' });
            }
            else
            {
                this.txtMacroFile.Text = strArray[0].TrimEnd(new char[] { ' ' });
            }
        }
    }
}
