/*
 * Rewrites the open file on disk from one text encoding to another and tells the editor which
 * encoding now applies. Both combo boxes and both name arrays use the same index order as
 * EncodingKind. A selected index is therefore cast straight to an EncodingKind and then mapped
 * through GetEncoding to a System.Text.Encoding. The dialog starts with both boxes on the editor's
 * current encoding, so converting without changing either rewrites the file in the same encoding.
 */
namespace Dalvalor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public class frmConvert : Form
    {
        /// <summary>
        /// Web names of the encodings, in the order of EncodingKind (ShiftJIS, JIS, UNICODE, EUC,
        /// UTF7, UTF8, big-endian UNICODE), the same names the editor reads and writes with.
        /// </summary>
        private static readonly string[] encodeWebs = new string[] { "Shift_JIS", "iso-2022-jp", "Unicode", "euc-jp", "utf-7", "utf-8", "unicodeFFFE" };
        /// <summary>
        /// These are the names shown in both combo boxes; entry i belongs with encodeWebs[i].
        /// </summary>
        private static readonly string[] encodeNames = new string[] { "ShiftJIS", "JIS", "Unicode", "EUC", "UTF-7", "UTF-8", "Unicode(B)" };
        private frmFirstEditor editor;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtFile;
        private ComboBox combFrom;
        private ComboBox combTo;
        private Button btnConvert;
        private Button btnCancel;
        private Container components = null;

        public frmConvert(frmFirstEditor f)
        {
            this.InitializeComponent();
            this.editor = f;
            this.combFrom.Items.AddRange(encodeNames);
            this.combTo.Items.AddRange(encodeNames);
            // The open file and the encoding the editor read it with.
            this.txtFile.Text = this.editor.FileName;
            // The cast to int selects the matching name; for example, EUC at index 3 selects
            // "EUC".
            this.combFrom.SelectedIndex = (int)this.editor.EditorComp.Encoding;
            this.combTo.SelectedIndex = (int)this.editor.EditorComp.Encoding;
        }

        /// <summary>
        /// The System.Text.Encoding for an EncodingKind.
        /// </summary>
        internal static Encoding GetEncoding(Dalvalor.LorlaTra.EncodingKind kind)
        {
            // The kind indexes the web-name array, so index 5 gives "utf-8"; a value outside 0 to
            // 6 throws IndexOutOfRangeException.
            return Encoding.GetEncoding(encodeWebs[(int)kind]);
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
            this.label2 = new Label();
            this.combFrom = new ComboBox();
            this.label3 = new Label();
            this.combTo = new ComboBox();
            this.btnConvert = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x33, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル名";
            this.txtFile.Location = new Point(0x60, 0x12);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new Size(0x130, 0x13);
            this.txtFile.TabIndex = 0;
            this.txtFile.Text = "";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x40, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "変換前";
            this.combFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combFrom.Location = new Point(0x60, 0x30);
            this.combFrom.Name = "combFrom";
            this.combFrom.Size = new Size(0x78, 20);
            this.combFrom.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x50);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x40, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "変換後";
            this.combTo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combTo.Location = new Point(0x60, 0x4c);
            this.combTo.Name = "combTo";
            this.combTo.Size = new Size(0x78, 20);
            this.combTo.TabIndex = 2;
            this.btnConvert.FlatStyle = FlatStyle.System;
            this.btnConvert.Location = new Point(0xe8, 0x30);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new Size(0x58, 0x18);
            this.btnConvert.TabIndex = 3;
            this.btnConvert.Text = "変換";
            this.btnConvert.Click += new EventHandler(this.btnConvert_Click);
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new Point(0x148, 0x30);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x48, 0x18);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnConvert;
            base.CancelButton = this.btnCancel;
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x1a0, 0x74);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtFile);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.combFrom);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.combTo);
            base.Controls.Add(this.btnConvert);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmConvert";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文字コード変換";
            base.Closed += new EventHandler(this.frmConvert_Closed);
            base.ResumeLayout(false);
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            // An untitled buffer has no file to convert.
            if ((this.txtFile.Text == "") || !File.Exists(this.txtFile.Text))
            {
                MessageBox.Show(this, "ファイルが保存されていません", "1Editor");
                return;
            }
            Dalvalor.LorlaTra.EncodingKind from = (Dalvalor.LorlaTra.EncodingKind)this.combFrom.SelectedIndex;
            Dalvalor.LorlaTra.EncodingKind to = (Dalvalor.LorlaTra.EncodingKind)this.combTo.SelectedIndex;
            // The file on disk is rewritten in the new encoding, and the editor takes that
            // encoding so that its next save keeps it.
            string text = File.ReadAllText(this.txtFile.Text, GetEncoding(from));
            // The whole text is read into memory before the write, so the same path serves as both
            // source and target. Text decoded with a "from" encoding that does not match the file
            // is written out as it was decoded.
            File.WriteAllText(this.txtFile.Text, text, GetEncoding(to));
            this.editor.EditorComp.Encoding = to;
            // Closing raises Closed, and that handler disposes the form.
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void frmConvert_Closed(object sender, EventArgs e)
        {
            // Disposing on Closed means each conversion needs a new instance of the dialog.
            base.Dispose();
        }
    }
}
