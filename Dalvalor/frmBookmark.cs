/*
 * A tool window beside the editor that lists the editor's bookmarks and jumps to the chosen one.
 * Each time it is activated, it copies the bookmark lines, sorts them and rebuilds the list. This
 * keeps list index i matched to marks[i]. A jump reads the line at the selected index from marks
 * and passes it to the editor.
 */
namespace Dalvalor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmBookmark : Form
    {
        private frmFirstEditor editor;
        /// <summary>
        /// The bookmarked lines (1-based) in the order the list shows them.
        /// </summary>
        private int[] marks;
        private ListBox lstBookmarks;
        private Button btnJump;
        private Button btnClose;
        private Container components = null;

        public frmBookmark(frmFirstEditor f)
        {
            this.InitializeComponent();
            this.editor = f;
            // The array stays empty until the first activation, so marks is never null when a jump
            // reads it.
            this.marks = new int[0];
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
            this.lstBookmarks = new ListBox();
            this.btnJump = new Button();
            this.btnClose = new Button();
            base.SuspendLayout();
            this.lstBookmarks.HorizontalScrollbar = true;
            this.lstBookmarks.IntegralHeight = false;
            this.lstBookmarks.ItemHeight = 12;
            this.lstBookmarks.Location = new Point(12, 12);
            this.lstBookmarks.Name = "lstBookmarks";
            this.lstBookmarks.Size = new Size(0x130, 0xb4);
            this.lstBookmarks.TabIndex = 0;
            this.lstBookmarks.DoubleClick += new EventHandler(this.btnJump_Click);
            this.btnJump.FlatStyle = FlatStyle.System;
            this.btnJump.Location = new Point(0x148, 12);
            this.btnJump.Name = "btnJump";
            this.btnJump.Size = new Size(0x58, 0x18);
            this.btnJump.TabIndex = 1;
            this.btnJump.Text = "ジャンプ";
            this.btnJump.Click += new EventHandler(this.btnJump_Click);
            this.btnClose.FlatStyle = FlatStyle.System;
            this.btnClose.Location = new Point(0x148, 0x2c);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x58, 0x18);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.AcceptButton = this.btnJump;
            base.CancelButton = this.btnClose;
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x1ac, 0xcc);
            base.Controls.Add(this.lstBookmarks);
            base.Controls.Add(this.btnJump);
            base.Controls.Add(this.btnClose);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmBookmark";
            base.ShowInTaskbar = false;
            this.Text = "ブックマーク一覧";
            base.Activated += new EventHandler(this.frmBookmark_Activated);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The window stays open beside the editor, so the list is reread each time it comes to
        /// the front: one entry per bookmark, in line order, with the line's text.
        /// </summary>
        private void frmBookmark_Activated(object sender, EventArgs e)
        {
            this.marks = this.editor.BookmarkList;
            // The sort must come before the list is filled, so that list position and array
            // position refer to the same line.
            Array.Sort(this.marks);
            this.lstBookmarks.Items.Clear();
            foreach (int line in this.marks)
            {
                string text = "";
                if (line >= 1 && line <= this.editor.LineCount)
                {
                    text = this.editor.EditorComp.GetLine(line - 1);
                }
                this.lstBookmarks.Items.Add(line.ToString() + ": " + text);
            }
            if (this.lstBookmarks.Items.Count > 0)
            {
                // Selecting the first entry lets Enter, through AcceptButton, jump at once.
                this.lstBookmarks.SelectedIndex = 0;
            }
        }

        private void btnJump_Click(object sender, EventArgs e)
        {
            if (this.lstBookmarks.SelectedIndex < 0)
            {
                return;
            }
            // A double-click on the list also runs this handler. The line is passed 1-based, as it
            // is stored.
            this.editor.GotoBookmark(this.marks[this.lstBookmarks.SelectedIndex]);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
