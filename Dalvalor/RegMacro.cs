/*
 * Keeps the list of registered macros in step with the save\RegMacros file beside the executable.
 * Each entry is one string that joins a macro file path and its argument text. The list is read
 * from that file when the form loads. Every add or delete then rewrites the whole file from the
 * list box items, so the box and the file match after each change. The browse button only fills
 * the file-name box; nothing is stored until Add is pressed. Closing the form disposes it, so each
 * use needs a new instance.
 */
namespace Dalvalor
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class RegMacro : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtMacroFile;
        private TextBox txtArgs;
        private Button button1;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnClose;
        private ListBox lstMacros;
        private Container components = null;

        public RegMacro()
        {
            this.InitializeComponent();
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
            this.txtArgs = new TextBox();
            this.btnAdd = new Button();
            this.label3 = new Label();
            this.lstMacros = new ListBox();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x33, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル名";
            this.txtMacroFile.Location = new Point(80, 0x12);
            this.txtMacroFile.Name = "txtMacroFile";
            this.txtMacroFile.Size = new Size(0x100, 0x13);
            this.txtMacroFile.TabIndex = 0;
            this.txtMacroFile.Text = "";
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Location = new Point(0x156, 0x10);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x30, 0x18);
            this.button1.TabIndex = 1;
            this.button1.Text = "参照...";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x1d, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "引数";
            this.txtArgs.Location = new Point(80, 0x2c);
            this.txtArgs.Name = "txtArgs";
            this.txtArgs.Size = new Size(0x100, 0x13);
            this.txtArgs.TabIndex = 2;
            this.txtArgs.Text = "";
            this.btnAdd.FlatStyle = FlatStyle.System;
            this.btnAdd.Location = new Point(0x18f, 14);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x68, 0x18);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "登録";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x4c);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x44, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "登録済マクロ";
            this.lstMacros.HorizontalScrollbar = true;
            this.lstMacros.IntegralHeight = false;
            this.lstMacros.ItemHeight = 12;
            this.lstMacros.Location = new Point(20, 0x60);
            this.lstMacros.Name = "lstMacros";
            this.lstMacros.Size = new Size(0x170, 0x78);
            this.lstMacros.TabIndex = 4;
            this.btnDelete.FlatStyle = FlatStyle.System;
            this.btnDelete.Location = new Point(0x18f, 0x60);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x68, 0x18);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "削除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.FlatStyle = FlatStyle.System;
            this.btnClose.Location = new Point(0x18f, 0xc0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x68, 0x18);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.AcceptButton = this.btnAdd;
            base.CancelButton = this.btnClose;
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x20a, 0xe4);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtMacroFile);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtArgs);
            base.Controls.Add(this.btnAdd);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.lstMacros);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnClose);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "RegMacro";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "マクロの登録";
            base.Load += new EventHandler(this.RegMacro_Load);
            base.Closed += new EventHandler(this.RegMacro_Closed);
            base.ResumeLayout(false);
        }

        private void RegMacro_Load(object sender, EventArgs e)
        {
            // A missing list file means no macro is registered yet.
            string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\save\\RegMacros";
            if (File.Exists(path))
            {
                ArrayList list;
                // The entries go into the box in the order ReadFile returns them.
                frmFirstEditor.ReadFile(path, out list);
                this.lstMacros.Items.AddRange(list.ToArray());
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The filter only narrows what the dialog shows; any path can still be typed into the
            // box by hand.
            dialog.Filter = "1Editorマクロ(*.mexe)|*.mexe";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.txtMacroFile.Text = dialog.FileName;
            }
            // The dialog is disposed whether it ended with OK or with Cancel.
            dialog.Dispose();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Without a file name there is nothing to register.
            if (this.txtMacroFile.Text.Trim() == "")
            {
                // Focus goes back to the empty box, and nothing is added or saved.
                this.txtMacroFile.Focus();
                return;
            }
            // "file | args": frmRunMacro splits the entry at '|' and trims the spaces around it.
            this.lstMacros.Items.Add(this.txtMacroFile.Text.Trim() + " | " + this.txtArgs.Text.Trim());
            // Entries are not checked for duplicates, so the same macro can be listed twice. A
            // file with no arguments is stored as "a.mexe | ".
            this.SaveList();
            // Both boxes are cleared after the save. Because btnAdd is the AcceptButton, pressing
            // Enter runs this handler again for the next entry.
            this.txtMacroFile.Text = "";
            this.txtArgs.Text = "";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the list and the file are left
            // unchanged.
            if (this.lstMacros.SelectedIndex < 0)
            {
                return;
            }
            this.lstMacros.Items.RemoveAt(this.lstMacros.SelectedIndex);
            this.SaveList();
        }

        /// <summary>
        /// Writes the list back to save\RegMacros, one entry a line.
        /// </summary>
        private void SaveList()
        {
            // The items are copied into a new ArrayList in display order, which is the order the
            // lines are written.
            ArrayList list = new ArrayList(this.lstMacros.Items);
            frmFirstEditor.WtiteFile(Path.GetDirectoryName(Application.ExecutablePath) + "\\save\\RegMacros", list);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void RegMacro_Closed(object sender, EventArgs e)
        {
            // Disposing on Closed releases the controls, so a closed instance cannot be shown
            // again.
            base.Dispose();
        }
    }
}
