/*
 * Shows the program's assembly name and version in a fixed dialog. The values are read when the
 * form loads, and the form disposes itself once it is closed.
 */
namespace Dalvalor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    public class frmAbout : Form
    {
        private Label lblName;
        private Label lblVersion;
        private Button btnOK;
        private Container components = null;

        public frmAbout()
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
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            base.SuspendLayout();
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font(this.Font.FontFamily, 12f, FontStyle.Bold);
            this.lblName.Location = new Point(0x18, 0x18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(0x80, 0x14);
            this.lblName.TabIndex = 0;
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(0x18, 0x38);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(0x80, 15);
            this.lblVersion.TabIndex = 1;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.FlatStyle = FlatStyle.System;
            this.btnOK.Location = new Point(0xa0, 0x58);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x58, 0x18);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnOK;
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x108, 0x7c);
            base.Controls.Add(this.lblName);
            base.Controls.Add(this.lblVersion);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmAbout";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            base.Load += new EventHandler(this.frmAbout_Load);
            base.Closed += new EventHandler(this.frmAbout_Closed);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Name and version come from this program's own assembly, not from whichever program
        /// started it.
        /// </summary>
        private void frmAbout_Load(object sender, EventArgs e)
        {
            AssemblyName name = typeof(frmAbout).Assembly.GetName();
            this.lblName.Text = name.Name;
            this.lblVersion.Text = "バージョン " + name.Version.ToString();
        }

        private void frmAbout_Closed(object sender, EventArgs e)
        {
            // Disposing on Closed means every showing needs a new instance.
            base.Dispose();
        }
    }
}
