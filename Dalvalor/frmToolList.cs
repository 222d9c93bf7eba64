namespace Dalvalor
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class frmToolList : Form
    {
        /// <summary>
        /// The tool file names ("1.menu", ...) in the order the list shows them.
        /// </summary>
        private ArrayList toolFiles;
        private ListBox lstTools;
        private Button btnEdit;
        private Button btnDelete;
        private Button btnClose;
        private Container components = null;

        public frmToolList()
        {
            this.InitializeComponent();
            this.toolFiles = new ArrayList();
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
            this.lstTools = new ListBox();
            this.btnEdit = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            base.SuspendLayout();
            this.lstTools.IntegralHeight = false;
            this.lstTools.ItemHeight = 12;
            this.lstTools.Location = new Point(12, 12);
            this.lstTools.Name = "lstTools";
            this.lstTools.Size = new Size(0x110, 0xb4);
            this.lstTools.TabIndex = 0;
            this.lstTools.DoubleClick += new EventHandler(this.btnEdit_Click);
            this.btnEdit.FlatStyle = FlatStyle.System;
            this.btnEdit.Location = new Point(0x128, 12);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(0x58, 0x18);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "修正...";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.FlatStyle = FlatStyle.System;
            this.btnDelete.Location = new Point(0x128, 0x2c);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x58, 0x18);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "削除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.FlatStyle = FlatStyle.System;
            this.btnClose.Location = new Point(0x128, 0xa8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x58, 0x18);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.CancelButton = this.btnClose;
            base.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x18c, 0xcc);
            base.Controls.Add(this.lstTools);
            base.Controls.Add(this.btnEdit);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnClose);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmToolList";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ツール一覧";
            base.Load += new EventHandler(this.frmToolList_Load);
            base.Closed += new EventHandler(this.frmToolList_Closed);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Lists the menu text of each save\usertools\*.menu in the order the tool menu shows
        /// them (names sorted as strings, as in menuTool_Popup).
        /// </summary>
        private void frmToolList_Load(object sender, EventArgs e)
        {
            string path = Path.GetDirectoryName(Application.ExecutablePath) + @"\save\usertools\";
            // Both lists are emptied first because edit and delete call this again on the same
            // form.
            this.toolFiles.Clear();
            this.lstTools.Items.Clear();
            // The folder must already exist, since DirectoryInfo.GetFiles throws for a missing
            // one.
            foreach (FileInfo info in new DirectoryInfo(path).GetFiles("*.menu"))
            {
                this.toolFiles.Add(info.Name);
            }
            // Compared as strings, "10.menu" sorts before "2.menu".
            this.toolFiles.Sort();
            // Exactly one row is added per file, in toolFiles order, which keeps a list index
            // usable as a toolFiles index.
            foreach (string name in this.toolFiles)
            {
                ArrayList list;
                frmFirstEditor.ReadFile(path + name, out list);
                // Line 0 is "MenuTitle=" (10 characters) and the menu text.
                if (list.Count > 0)
                {
                    this.lstTools.Items.Add(list[0].ToString().Substring(10));
                }
                else
                {
                    // An empty file still gets a row, under its file name, so the two lists stay
                    // aligned.
                    this.lstTools.Items.Add(name);
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.lstTools.SelectedIndex < 0)
            {
                return;
            }
            frmRegTool frt = new frmRegTool();
            // Only the bare file name is passed, without the folder.
            frt.menuFilename = this.toolFiles[this.lstTools.SelectedIndex].ToString();
            frt.ShowDialog(this);
            // frmRegTool rewrites the file itself; the list is reread for a changed menu text.
            this.frmToolList_Load(this, EventArgs.Empty);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.lstTools.SelectedIndex < 0)
            {
                return;
            }
            string path = Path.GetDirectoryName(Application.ExecutablePath) + @"\save\usertools\";
            string name = this.toolFiles[this.lstTools.SelectedIndex].ToString();
            File.Delete(path + name);
            // The tool menu runs "N.menu" for its Nth item and frmRegTool adds a new tool as
            // (count + 1).menu, so the files above the deleted one move down by one to keep the
            // numbers 1..count without a gap.
            int number;
            if (int.TryParse(Path.GetFileNameWithoutExtension(name), out number))
            {
                // Example: deleting 2.menu out of 1..3 moves 3.menu to 2.menu and stops at the
                // missing 4.menu. A file name that is not a number is deleted with no renumbering.
                for (int i = number + 1; File.Exists(path + i.ToString() + ".menu"); i++)
                {
                    File.Move(path + i.ToString() + ".menu", path + ((int)(i - 1)).ToString() + ".menu");
                }
            }
            this.frmToolList_Load(this, EventArgs.Empty);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void frmToolList_Closed(object sender, EventArgs e)
        {
            // Because the form is disposed on Closed, a closed instance cannot be shown again.
            base.Dispose();
        }
    }
}
