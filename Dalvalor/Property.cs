/*
 * Shows one file's size, creation, write and access times, and its main attribute flags. The
 * caller creates the form, writes the path into tbFile and then shows it. The file is read only
 * when the form loads.
 */
namespace Dalvalor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class Property : Form
    {
        /// <summary>
        /// Set by the caller to the file to show before the dialog opens.
        /// </summary>
        public TextBox tbFile;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label lblSize;
        private Label lblCreated;
        private Label lblModified;
        private Label lblAccessed;
        private Label lblAttributes;
        private Button btnOK;
        /// <summary>
        /// Nothing is ever added to this container, so it stays null; Dispose checks for that.
        /// </summary>
        private Container components = null;

        public Property()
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

        /// <summary>
        /// Captions sit at x 0x12 and values at x 0x60, in rows 0x18 apart from y 0x34 down. btnOK
        /// is both the accept and cancel button, so Enter and Esc each close with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbFile = new TextBox();
            this.label2 = new Label();
            this.lblSize = new Label();
            this.label3 = new Label();
            this.lblCreated = new Label();
            this.label4 = new Label();
            this.lblModified = new Label();
            this.label5 = new Label();
            this.lblAccessed = new Label();
            this.label6 = new Label();
            this.lblAttributes = new Label();
            this.btnOK = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x33, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル名";
            this.tbFile.Location = new Point(0x60, 0x12);
            this.tbFile.Name = "tbFile";
            this.tbFile.ReadOnly = true;
            this.tbFile.Size = new Size(0x130, 0x13);
            this.tbFile.TabIndex = 1;
            this.tbFile.Text = "";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x33, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "サイズ";
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new Point(0x60, 0x34);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new Size(0x100, 15);
            this.lblSize.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x4c);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x33, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "作成日時";
            this.lblCreated.AutoSize = true;
            this.lblCreated.Location = new Point(0x60, 0x4c);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new Size(0x100, 15);
            this.lblCreated.TabIndex = 5;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x12, 100);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x33, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "更新日時";
            this.lblModified.AutoSize = true;
            this.lblModified.Location = new Point(0x60, 100);
            this.lblModified.Name = "lblModified";
            this.lblModified.Size = new Size(0x100, 15);
            this.lblModified.TabIndex = 7;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x12, 0x7c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x40, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "アクセス日時";
            this.lblAccessed.AutoSize = true;
            this.lblAccessed.Location = new Point(0x60, 0x7c);
            this.lblAccessed.Name = "lblAccessed";
            this.lblAccessed.Size = new Size(0x100, 15);
            this.lblAccessed.TabIndex = 9;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x12, 0x94);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x33, 15);
            this.label6.TabIndex = 10;
            this.label6.Text = "属性";
            this.lblAttributes.AutoSize = true;
            this.lblAttributes.Location = new Point(0x60, 0x94);
            this.lblAttributes.Name = "lblAttributes";
            this.lblAttributes.Size = new Size(0x100, 15);
            this.lblAttributes.TabIndex = 11;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.FlatStyle = FlatStyle.System;
            this.btnOK.Location = new Point(0x138, 0xb0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x58, 0x18);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnOK;
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x1a0, 0xd4);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.tbFile);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.lblSize);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.lblCreated);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.lblModified);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.lblAccessed);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.lblAttributes);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Property";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "プロパティ";
            base.Load += new EventHandler(this.Property_Load);
            base.Closed += new EventHandler(this.Property_Closed);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// tbFile is filled in after the constructor, so the file is read when the dialog opens.
        /// An untitled or deleted file shows only a note in place of its size.
        /// </summary>
        private void Property_Load(object sender, EventArgs e)
        {
            if ((this.tbFile.Text == "") || !File.Exists(this.tbFile.Text))
            {
                this.lblSize.Text = "(ファイルがありません)";
                this.lblCreated.Text = "";
                this.lblModified.Text = "";
                this.lblAccessed.Text = "";
                this.lblAttributes.Text = "";
                return;
            }
            FileInfo info = new FileInfo(this.tbFile.Text);
            // "#,0" groups thousands, so 1234567 shows as "1,234,567 バイト" and an empty file as "0
            // バイト".
            this.lblSize.Text = info.Length.ToString("#,0") + " バイト";
            // The times are local and use the current culture's default pattern.
            this.lblCreated.Text = info.CreationTime.ToString();
            this.lblModified.Text = info.LastWriteTime.ToString();
            this.lblAccessed.Text = info.LastAccessTime.ToString();
            // Each set flag adds its name plus a space, and TrimEnd drops the last space: ReadOnly
            // with Archive gives "読み取り専用 アーカイブ". Flags other than these four are not shown, and a
            // file with none of them gets an empty label.
            string attributes = "";
            if ((info.Attributes & FileAttributes.ReadOnly) != 0)
            {
                attributes += "読み取り専用 ";
            }
            if ((info.Attributes & FileAttributes.Hidden) != 0)
            {
                attributes += "隠しファイル ";
            }
            if ((info.Attributes & FileAttributes.System) != 0)
            {
                attributes += "システム ";
            }
            if ((info.Attributes & FileAttributes.Archive) != 0)
            {
                attributes += "アーカイブ ";
            }
            this.lblAttributes.Text = attributes.TrimEnd(new char[] { ' ' });
        }

        private void Property_Closed(object sender, EventArgs e)
        {
            // ShowDialog leaves a closed form undisposed, so the form disposes itself here and
            // cannot be shown again.
            base.Dispose();
        }
    }
}
