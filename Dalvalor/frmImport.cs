/*
 * Dialog that inserts a whole file's text into the editor it was opened from. The path is typed or
 * picked with the browse button, then checked, read in the editor's current encoding and pasted by
 * the insert button. Closing the dialog in any way disposes it, so each use needs a new instance.
 */
namespace Dalvalor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class frmImport : Form
    {
        /// <summary>
        /// Supplies the encoding used to read the file and receives the pasted text.
        /// </summary>
        private frmFirstEditor editor;
        private Label label1;
        private TextBox txtFile;
        private Button button1;
        private Button btnImport;
        private Button btnCancel;
        private Container components = null;

        public frmImport(frmFirstEditor f)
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
            this.txtFile = new TextBox();
            this.button1 = new Button();
            this.btnImport = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x33, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル名";
            this.txtFile.Location = new Point(80, 0x12);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(0xf0, 0x13);
            this.txtFile.TabIndex = 0;
            this.txtFile.Text = "";
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Location = new Point(0x146, 0x10);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x30, 0x18);
            this.button1.TabIndex = 1;
            this.button1.Text = "参照...";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.btnImport.FlatStyle = FlatStyle.System;
            this.btnImport.Location = new Point(0xd8, 0x38);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(0x58, 0x18);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "挿入";
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new Point(0x13a, 0x38);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x58, 0x18);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnImport;
            base.CancelButton = this.btnCancel;
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x1a0, 0x5c);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtFile);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.btnImport);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmImport";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ファイルの挿入";
            base.Closed += new EventHandler(this.frmImport_Closed);
            base.ResumeLayout(false);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "すべてのファイル|*.*";
            // Only OK replaces the path; a cancelled browse keeps whatever was already typed.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.txtFile.Text = dialog.FileName;
            }
            // A new file dialog is created on each click, so it is disposed here.
            dialog.Dispose();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // A missing file is selected for retyping and the dialog stays open.
            if ((this.txtFile.Text.Trim() == "") || !File.Exists(this.txtFile.Text.Trim()))
            {
                this.txtFile.SelectAll();
                this.txtFile.Focus();
                return;
            }
            // The file is read in the editor's encoding and goes in at the caret, replacing any
            // selection.
            string text = File.ReadAllText(this.txtFile.Text.Trim(), frmConvert.GetEncoding(this.editor.EditorComp.Encoding));
            this.editor.EditorComp.PasteText(text);
            // Closing raises Closed, which disposes this form.
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void frmImport_Closed(object sender, EventArgs e)
        {
            // After this runs the form cannot be shown again.
            base.Dispose();
        }
    }
}
