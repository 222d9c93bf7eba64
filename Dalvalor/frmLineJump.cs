/*
 * Modal dialog that asks for a line number within the editor's range. The caller shows it, then
 * reads LineNumber. OK stores a valid line and sets DialogResult, which ends the modal loop, and
 * Cancel sets it too.
 */
namespace Dalvalor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmLineJump : Form
    {
        private frmFirstEditor editor;
        /// <summary>
        /// The chosen line, 1-based; -1 until OK accepts a line, so a cancelled dialog jumps
        /// nowhere.
        /// </summary>
        public int LineNumber;
        private Label label1;
        private TextBox txtLine;
        private Button btnOK;
        private Button btnCancel;
        private Container components = null;

        public frmLineJump(frmFirstEditor f)
        {
            this.InitializeComponent();
            this.editor = f;
            this.LineNumber = -1;
            // The line count is read once here, so with 250 lines the label ends in "(1 - 250)"
            // even if the text changes later.
            this.label1.Text = "行番号 (1 - " + this.editor.LineCount.ToString() + ")";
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
            this.txtLine = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x60, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "行番号";
            this.txtLine.Location = new Point(20, 0x26);
            this.txtLine.MaxLength = 10;
            this.txtLine.Name = "txtLine";
            this.txtLine.Size = new Size(0x88, 0x13);
            this.txtLine.TabIndex = 0;
            this.txtLine.Text = "";
            this.btnOK.FlatStyle = FlatStyle.System;
            this.btnOK.Location = new Point(0xb0, 0x10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x58, 0x18);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new Point(0xb0, 0x30);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x58, 0x18);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x11a, 0x58);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtLine);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmLineJump";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "指定行へ移動";
            base.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only a whole number from 1 to the editor's line count is taken; anything else is
            // selected for retyping and the dialog stays open.
            int line;
            // With 250 lines, "12" is accepted, while "0", "251" and "abc" are rejected. A
            // ten-digit entry such as "9999999999" fails TryParse because it is beyond int range.
            if (!int.TryParse(this.txtLine.Text.Trim(), out line) || (line < 1) || (line > this.editor.LineCount))
            {
                this.txtLine.SelectAll();
                this.txtLine.Focus();
                return;
            }
            this.LineNumber = line;
            // Setting DialogResult is what closes a dialog opened with ShowDialog.
            base.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.LineNumber = -1;
            base.DialogResult = DialogResult.Cancel;
        }
    }
}
