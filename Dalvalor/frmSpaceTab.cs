/*
 * Dialog that asks which way to convert between tabs and spaces and shows the editor's tab width.
 * Its convert button hands the choice to the editor and closes the dialog with OK, while cancel
 * closes it without touching the text.
 */
namespace Dalvalor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmSpaceTab : Form
    {
        private frmFirstEditor editor;
        private RadioButton rbTabToSpace;
        private RadioButton rbSpaceToTab;
        private Label label1;
        private Button btnOK;
        private Button btnCancel;
        private Container components = null;

        public frmSpaceTab(frmFirstEditor f)
        {
            this.InitializeComponent();
            this.editor = f;
            // The width is read once, here, so the label does not follow a tab width changed while
            // the dialog is open.
            this.label1.Text = "タブ幅: " + this.editor.EditorComp.TabSpace.ToString();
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
            this.rbTabToSpace = new RadioButton();
            this.rbSpaceToTab = new RadioButton();
            this.label1 = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.rbTabToSpace.Checked = true;
            this.rbTabToSpace.FlatStyle = FlatStyle.System;
            this.rbTabToSpace.Location = new Point(20, 0x10);
            this.rbTabToSpace.Name = "rbTabToSpace";
            this.rbTabToSpace.Size = new Size(0x90, 0x18);
            this.rbTabToSpace.TabIndex = 0;
            this.rbTabToSpace.TabStop = true;
            this.rbTabToSpace.Text = "タブ → スペース";
            this.rbSpaceToTab.FlatStyle = FlatStyle.System;
            this.rbSpaceToTab.Location = new Point(20, 0x2c);
            this.rbSpaceToTab.Name = "rbSpaceToTab";
            this.rbSpaceToTab.Size = new Size(0x90, 0x18);
            this.rbSpaceToTab.TabIndex = 1;
            this.rbSpaceToTab.Text = "スペース → タブ";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x16, 0x4e);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x40, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "タブ幅";
            this.btnOK.FlatStyle = FlatStyle.System;
            this.btnOK.Location = new Point(0xb8, 0x10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x58, 0x18);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "変換";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new Point(0xb8, 0x30);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x58, 0x18);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x120, 0x6c);
            base.Controls.Add(this.rbTabToSpace);
            base.Controls.Add(this.rbSpaceToTab);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSpaceTab";
            base.ShowInTaskbar = false;
            this.Text = "タブ - スペース変換";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Passes true only for space-to-tab. The default tab-to-space choice passes false, which
        /// turns each tab into TabSpace spaces.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The editor converts the whole text by its own tab width (ConvertSpaceTab).
            this.editor.doEditormark(this.rbSpaceToTab.Checked);
            // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
            base.DialogResult = DialogResult.OK;
        }
    }
}
