/*
 * Reindents the whole editor text by brace depth. Each line loses its leading spaces and tabs and
 * gets one indent unit for every '{' left unmatched on earlier lines. The indent unit, and the
 * label that shows it, come from the editor's SoftTab and TabSpace settings, read again each time
 * the window is activated or the button is pressed. The result replaces the editor's Text in a
 * single assignment.
 */
namespace Dalvalor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class frmSourceFormat : Form
    {
        private frmFirstEditor editor;
        private Label label1;
        private Label lblIndent;
        private Button btnFormat;
        private Button btnClose;
        private Container components = null;

        public frmSourceFormat(frmFirstEditor f)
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
            this.lblIndent = new Label();
            this.btnFormat = new Button();
            this.btnClose = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xd8, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "括弧 { } の深さで各行のインデントを付け直します";
            this.lblIndent.AutoSize = true;
            this.lblIndent.Location = new Point(0x12, 0x30);
            this.lblIndent.Name = "lblIndent";
            this.lblIndent.Size = new Size(0x60, 15);
            this.lblIndent.TabIndex = 1;
            this.lblIndent.Text = "インデント:";
            this.btnFormat.FlatStyle = FlatStyle.System;
            this.btnFormat.Location = new Point(0x110, 0x10);
            this.btnFormat.Name = "btnFormat";
            this.btnFormat.Size = new Size(0x58, 0x18);
            this.btnFormat.TabIndex = 2;
            this.btnFormat.Text = "整形";
            this.btnFormat.Click += new EventHandler(this.btnFormat_Click);
            this.btnClose.FlatStyle = FlatStyle.System;
            this.btnClose.Location = new Point(0x110, 0x30);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x58, 0x18);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.AcceptButton = this.btnFormat;
            base.CancelButton = this.btnClose;
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x174, 0x58);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.lblIndent);
            base.Controls.Add(this.btnFormat);
            base.Controls.Add(this.btnClose);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSourceFormat";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ソースの整形";
            base.Activated += new EventHandler(this.frmSourceFormat_Activated);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The window stays open, so the indent shown follows the editor's current settings.
        /// </summary>
        private void frmSourceFormat_Activated(object sender, EventArgs e)
        {
            if (this.editor.EditorComp.SoftTab)
            {
                this.lblIndent.Text = "インデント: スペース " + this.editor.EditorComp.TabSpace.ToString() + " 個";
            }
            else
            {
                this.lblIndent.Text = "インデント: タブ";
            }
        }

        private void btnFormat_Click(object sender, EventArgs e)
        {
            // One level is a tab, or TabSpace spaces when the editor uses soft tabs.
            string indent = "\t";
            if (this.editor.EditorComp.SoftTab)
            {
                indent = new string(' ', this.editor.EditorComp.TabSpace);
            }
            // The editor's Text always joins its lines with "\r\n".
            string[] lines = this.editor.EditorComp.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            StringBuilder sb = new StringBuilder();
            // Count of '{' left unmatched by the lines before the current one; it never drops
            // below zero, because a surplus '}' is ignored.
            int depth = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].TrimStart(new char[] { ' ', '\t' });
                // A line that starts with a closing brace stands one level out, so "}" and
                // "} else {" line up with the line that opened the block.
                int level = depth;
                if (line.StartsWith("}") && (level > 0))
                {
                    level--;
                }
                // Blank or whitespace-only lines come out empty, with no indentation, but keep
                // their place in the text.
                if (line != "")
                {
                    for (int k = 0; k < level; k++)
                    {
                        sb.Append(indent);
                    }
                    sb.Append(line);
                }
                // Separators go only between lines, so a trailing line break in the input survives
                // as a final empty line.
                if (i < lines.Length - 1)
                {
                    sb.Append("\r\n");
                }
                // Every character is scanned, so braces inside strings or comments count too. For
                // example, "if (x) {" raises depth to 1, the next line gets one indent, and a
                // later "}" line gets none.
                foreach (char c in line)
                {
                    if (c == '{')
                    {
                        depth++;
                    }
                    else if ((c == '}') && (depth > 0))
                    {
                        depth--;
                    }
                }
            }
            this.editor.EditorComp.Text = sb.ToString();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
