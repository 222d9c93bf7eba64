namespace Dalvalor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The small window over the full-screen editor; its button leads back to the normal window.
    /// </summary>
    public class WinForm : Form
    {
        private frmFirstEditor editor;
        private Button btnBack;
        private Container components = null;

        public WinForm(frmFirstEditor f)
        {
            this.InitializeComponent();
            this.editor = f;
            // UnMaximize closes the window the editor holds as stb, which is this one.
            this.editor.stb = this;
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
            this.btnBack = new Button();
            base.SuspendLayout();
            this.btnBack.Dock = DockStyle.Fill;
            this.btnBack.FlatStyle = FlatStyle.System;
            this.btnBack.Name = "btnBack";
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "全画面表示を終了";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x98, 0x1c);
            base.Controls.Add(this.btnBack);
            base.ControlBox = false;
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "WinForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "全画面表示";
            base.Load += new EventHandler(this.WinForm_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Sits at the top right of the screen the editor fills.
        /// </summary>
        private void WinForm_Load(object sender, EventArgs e)
        {
            Rectangle area = Screen.FromControl(this.editor).WorkingArea;
            base.Location = new Point(area.Right - base.Width - 0x10, area.Top + 0x10);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The reverse of entering full screen: the border and the normal state come back,
            // then UnMaximize closes this window and restores the editor's location and size.
            this.editor.FormBorderStyle = FormBorderStyle.Sizable;
            this.editor.WindowState = FormWindowState.Normal;
            this.editor.UnMaximize();
        }
    }
}
