using System ;
using Dalvalor.LorlaTra ;
using System.Windows.Forms ;
using System.Drawing ;
namespace Dalvalor {
	public partial class frmFirstEditor : System.Windows.Forms.Form{
		/// <summary>
		/// Windows Forms, the clipboard and the common file dialogs need a single-threaded
		/// apartment, so the entry point must stay STA.
		/// </summary>
		[STAThread]
		private static void Main() {
			Application.EnableVisualStyles();
			Application.DoEvents() ;
			Application.Run(new frmFirstEditor());
		}
#region 版の固定など
		/// <summary>
		/// Reads the toolbar config from the config file and loads the buttons.
		/// </summary>
		internal void LoadToolBar(){
			// The toolbar is shown only when the config value is exactly "1". Any other value, or
			// a missing entry (default "0"), hides it.
			string rs =ReadConfig("ToolBar","0","FirstEditor");
			// The visible toolbar is rebuilt from scratch each time, so calling this again does
			// not duplicate buttons.
			frmFirstEditor.tbV.Buttons.Clear ();
			if (rs == "1") {
				//Load the buttons of the Toolbar
				System.Collections.ArrayList rst;
				// Each line of the saved file is either a button Tag or "-" for a separator. Lines
				// matching neither are skipped silently.
				ReadFile(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\save\Toolbar",out rst);
				if (rst.Count > 0) {
					int rt ;
					for (int i = 0 ; i < rst.Count ; i ++) {
						rt =  TagIndex(rst[i].ToString ());
						if (rt != 999999) {
							// The visible toolbar reuses the button objects of tb, located by Tag,
							// rather than creating new buttons.
							frmFirstEditor.tbV.Buttons.Add (frmFirstEditor.tb.Buttons[rt]);
						}
						else if (rst[i].ToString() == "-"){
							ToolBarButton tbb = new ToolBarButton();
							tbb.Style = ToolBarButtonStyle.Separator ;
							frmFirstEditor.tbV.Buttons.Add(tbb);
						}

					}
				}
				frmFirstEditor.tbV.Visible = true ;
			}
			else {
				frmFirstEditor.tbV.Visible = false ;
			}
		}
		/// <summary>
		/// Returns the index of the first tb button whose Tag text equals Tagstr. The sentinel
		/// 999999 means no match, so callers must test for it before indexing.
		/// </summary>
		private int TagIndex(string Tagstr){
			int rt = 999999;
			for (int i = 0 ;i <  frmFirstEditor.tb.Buttons.Count;i++) {
				// Every tb button must have a non-null Tag, or ToString throws here.
				if (frmFirstEditor.tb.Buttons[i].Tag.ToString () == Tagstr) {
					return i ;
				}
			}
			return rt ;
		}
		/// <summary>
		/// Picks the syntax from the file extension by clicking the matching syntax menu item, so
		/// the item's own click handler applies colours and styles. Matching is case-insensitive
		/// because of ToLower. ".txt" and unlisted extensions leave the current syntax unchanged.
		/// </summary>
		private void ProofOfConcepts(){
			System.IO.FileInfo rn = new System.IO.FileInfo(FileName);
			string rs = rn.Extension.ToLower ();
			if (rs == ".txt"){
				return ;
			}
			else if (rs == ".java" || rs == ".jsl"){
				java.PerformClick ();
			}
			else if (rs == ".cs"){
				cs.PerformClick ();
			}
			else if (rs == ".c"){
				c.PerformClick ();
			}
			else if (rs == ".cpp" || rs == ".cxx" || rs == ".h"){
				cpp.PerformClick ();
			}
			else if (rs == ".vb" || rs == ".frm" || rs == ".bas"){
				vb.PerformClick ();
			}
			else if (rs == ".pas" || rs == ".dpr"){
				pas.PerformClick ();
			}
			else if (rs == ".sql"){
				// ".sql" has no syntax of its own here. The dialect comes from EditorComp.SQL, and
				// a value outside these four leaves the syntax unchanged.
				if (EditorComp.SQL == SqlIs.Oracle) {
					oracle.PerformClick ();
				}
				else if (EditorComp.SQL == SqlIs.ANSI92) {
					ansi92.PerformClick ();					
				}
				else if (EditorComp.SQL == SqlIs.Access) {
					access.PerformClick ();					
				}
				else if (EditorComp.SQL == SqlIs.MySQL) {
					mysql.PerformClick ();					
				}
			}
			else if (rs == ".html" || rs == ".htm") {
				html.PerformClick ();
			}
			else if (rs == ".xml") {
				xml.PerformClick ();
			}
			else if (rs == ".vbs") {
				vbs.PerformClick ();
			}
			else if (rs == ".js") {
				js.PerformClick ();
			}
			else if (rs == ".jsp") {
				jsp.PerformClick ();
			}
			else if (rs == ".bat") {
				bat.PerformClick ();
			}
			else if (rs == ".pl") {
				perl.PerformClick ();
			}
			else if (rs == ".py") {
				python.PerformClick ();
			}
			else if (rs == ".rb") {
				ruby.PerformClick ();
			}
			else if (rs == ".cbl") {
				cbl.PerformClick ();
			}
		}

		protected override void WndProc(ref Message m) {
			switch (m.Msg) {
				default:
					base.WndProc(ref m);
					break;
			}
		}
		/// <summary>
		/// The listed shortcuts are offered to OnShortCut subscribers first. If a subscriber marks
		/// one handled, the key it puts in MyKeys is processed instead of the original one.
		/// Unhandled or unlisted keys fall through to normal processing.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData){
			switch (keyData) {
				case Keys.Control | Keys.A :
				case Keys.Control | Keys.O :
				case Keys.Control | Keys.S :
				case Keys.Control | Keys.P :
				case Keys.Control | Keys.Shift | Keys.P :
				case Keys.Control | Keys.Z :
				case Keys.Control | Keys.Y :
				case Keys.Control | Keys.X :
				case Keys.Control | Keys.C :
				case Keys.Control | Keys.V :
				case Keys.Control | Keys.Shift | Keys.X :
				case Keys.Control | Keys.Shift | Keys.D :
				case Keys.Control | Keys.F :
				case Keys.F3 :
				case Keys.Shift | Keys.F3 :
				case Keys.Control | Keys.R :
				case Keys.Control | Keys.J :
				case Keys.Control | Keys.Shift | Keys.S :
				case Keys.Control | Keys.Shift | Keys.K :
				case Keys.Control | Keys.Shift | Keys.N :
				case Keys.Control | Keys.Shift | Keys.B :
				case Keys.Control | Keys.Shift | Keys.C :
				case Keys.Control | Keys.Shift | Keys.M :
				case Keys.Control | Keys.Shift | Keys.U :
					if (shortCutEvent != null) {
						ShortCutEventArgs e = new ShortCutEventArgs(keyData);
						// The event is raised with a null sender, so handlers must not rely on
						// sender.
						shortCutEvent(null , e);
						if (e.Handled == true) {
							return base.ProcessCmdKey(ref msg, e.MyKeys);
						}

					}
					break;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
#endregion

#region ショートカットキーの実装など
		public delegate void ShortCutEventHandler(object sender , ShortCutEventArgs e);
		public event ShortCutEventHandler OnShortCut {
			add  {shortCutEvent += value ;}
			remove {shortCutEvent -= value ;}
		}
#endregion

		/// <summary>
		/// Maps the current syntax to a 1-based FilterIndex in ResString.Text_FileDlgFilter. Its
		/// order must match that filter string. All four SQL dialects share index 8, and any other
		/// syntax falls back to 1.
		/// </summary>
		private int EditorIndex(){
			if (EditorComp.Syntax == Syntaxtype.Java) {
				return 2 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.CSharp) {
				return 3 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.C) {
				return 4 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.CPPP) {
				return 5 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.VB) {
				return 6 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Pascal) {
				return 7 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.MySQL || EditorComp.Syntax == Syntaxtype.ANSI92 || EditorComp.Syntax == Syntaxtype.Oracle || EditorComp.Syntax == Syntaxtype.Access) {
				return 8 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.HTML) {
				return 9 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.XML) {
				return 10 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.VBS) {
				return 11 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.JS) {
				return 12 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.JSP) {
				return 13 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.BAT) {
				return 14 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Perl) {
				return 15 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Python) {
				return 16 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Ruby) {
				return 17 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.COBOL) {
				return 18 ;
			}
			else {
				return 1 ;
			}
		}
#region タイトルの表示など
		internal void TitlePrefix(){
			if (this.Menu == null) {
				this.Menu = mnu ;
			}
		}
		internal void SetText(bool SelText){
			// An empty FileName means an unsaved new document, shown with the "untitled" caption.
			// Otherwise shortTitle picks the full path or the bare file name, e.g. "C:\src\a.cs"
			// becomes "a.cs".
			if (FileName == "") {
				this.Text = "無題" + ResString.Text_Title;
			}
			else if (!shortTitle) {
				this.Text = FileName + ResString.Text_Title;
			}
			else {
				this.Text = System.IO.Path.GetFileName(FileName) + ResString.Text_Title; 
			}
			return ;			
		}
#endregion

#region 全画面そうさ
		/// <summary>
		/// Closes and disposes stb, then restores the location and size held in newpoint and
		/// newsize.
		/// </summary>
		internal void UnMaximize(){
			stb.Close();
			stb.Dispose();
			Location = newpoint ;
			this.Size = newsize ;
		}
#endregion

		internal void GotoBookmark(int Marknum){
			// Jumps to column 0 of the bookmark, and only when that bookmark is set.
			if (EditorComp.isBookmark (Marknum) == true) {
				EditorComp.JumpTo (Marknum , 0);
			}
		}

		internal void doEditormark(bool OnOff){
			EditorComp.ConvertSpaceTab (OnOff);
			return;
		}

		

		/// <summary>
		/// Writes a string value under HKEY_CLASSES_ROOT. Any failure, including a missing subkey
		/// or no write access, is swallowed, so callers get no signal that nothing was written.
		/// </summary>
		public static void RegistryAccess(string subkey , string entry , string val){
			Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey (subkey , true);
			try {
				rk.SetValue (entry , val);
				rk.Close ();
			}
			catch (System.Exception) {
			}
			finally {
				if (rk != null) {
					rk.Close ();
				}
			}
		}

		/// <summary>
		/// Reads the whole file as Shift_JIS, one list entry per line, with line breaks removed. A
		/// missing file throws to the caller.
		/// </summary>
		public static void ReadFile(string FileName , out System.Collections.ArrayList ret ){
			System.IO.StreamReader sr = null ;
			ret = new System.Collections.ArrayList ();
			sr = new System.IO.StreamReader(FileName , System.Text.Encoding.GetEncoding("Shift_JIS")); 
			string rn ;
			while ((rn = sr.ReadLine()) != null) {
				ret.Add (rn);
			}
			sr.Close () ;
		}
		/// <summary>
		/// Overwrites the file in Shift_JIS. Entries are joined with CRLF and no newline follows
		/// the last one, so ["a","b"] writes "a\r\nb" and ReadFile returns the same two entries. A
		/// null or empty list leaves an empty file.
		/// </summary>
		public static void WtiteFile(string FileName , System.Collections.ArrayList al){
			System.IO.StreamWriter sw = new System.IO.StreamWriter (FileName , false , System.Text.Encoding.GetEncoding("Shift_JIS"));
			if (al == null ||al.Count == 0 ) {
				sw.Write ("");
			}
			else {
				for (int i = 0 ; i < al.Count - 1 ;i++) {
					sw.Write (al[i].ToString() + "\r\n");
				}
				sw.Write (al[al.Count - 1].ToString ());
			}
			sw.Close ();
		}
		/// <summary>
		/// Reads 1Editor.xml beside the executable. If exactly one element has this tag and its
		/// parent is FirstEditor, that element wins whatever nparent is. Otherwise the first
		/// element whose parent is named nparent is used, and Default only when none matches. A
		/// missing or malformed file throws.
		/// </summary>
		public static string ReadConfig(string node , string Default , string  nparent) {
			System.Xml.XmlDocument r = new System.Xml.XmlDocument ();
			r.Load (System.Windows.Forms.Application.ExecutablePath.Substring (0 , System.Windows.Forms.Application.ExecutablePath.LastIndexOf ('\\') + 1 ) + "1Editor.xml");
			System.Xml.XmlNodeList nl = r.GetElementsByTagName (node);
			if (nl.Count == 1 && nl.Item (0).ParentNode.Name == "FirstEditor" ) {
				return nl.Item (0).InnerText ;
			}
			foreach (System.Xml.XmlNode tmp in nl) {
				if (tmp.ParentNode.Name == nparent) {
					return tmp.InnerText ;
				}
			}
			return Default ;
		}
		/// <summary>
		/// Collects the text of every "findword" element in document order. Any load or parse
		/// failure returns Default instead.
		/// </summary>
		private string[] ReadConfig(string[] Default) {
			try {
				System.Collections.ArrayList arr1 = new System.Collections.ArrayList ();
				System.Xml.XmlDocument r = new System.Xml.XmlDocument ();
				r.Load (System.Windows.Forms.Application.ExecutablePath.Substring (0 , System.Windows.Forms.Application.ExecutablePath.LastIndexOf ('\\') + 1 ) + "1Editor.xml");
				System.Xml.XmlNodeList nl = r.GetElementsByTagName ("findword");
				foreach (System.Xml.XmlNode tmp in nl) {
					arr1.Add (tmp.InnerText);
				}
				if (arr1 == null) {
					return Default ;
				}
				string[] ret1 = new string[arr1.Count] ;
				arr1.CopyTo (ret1);
				return ret1 ;
			}
			catch (System.Exception) {
				return Default ;
			}
		}
		private void WriteConfig(string text){

		}

		/// <summary>
		/// Uses the same lookup as ReadConfig(node, ...). When no element matches, nothing is
		/// created and the file is saved back unchanged.
		/// </summary>
		public static void  WriteConfig(string node , string val , string nparent) {
			System.Xml.XmlDocument r = new System.Xml.XmlDocument ();
			r.Load (System.Windows.Forms.Application.ExecutablePath.Substring (0 , System.Windows.Forms.Application.ExecutablePath.LastIndexOf ('\\') + 1 ) + "1Editor.xml");
			System.Xml.XmlNodeList nl = r.GetElementsByTagName (node);
			if (nl.Count == 1 && nl.Item (0).ParentNode.Name == "FirstEditor" ) {
				nl.Item (0).InnerText = val ;
			}
			else {
				foreach (System.Xml.XmlNode tmp in nl) {
					if (tmp.ParentNode.Name == nparent) {
						tmp.InnerText = val ;
						break ;
					}
				}
			}
			r.Save (System.Windows.Forms.Application.ExecutablePath.Substring (0 , System.Windows.Forms.Application.ExecutablePath.LastIndexOf ('\\') + 1 ) + "1Editor.xml");
		}
		public int LineCount {get{return EditorComp.LineCount;}}
		public int[] BookmarkList{get{return EditorComp.BookmarkList;}}
		public string FileName {get{return EditorComp.FileName;}}
		public Dalvalor.LorlaTra.LorlaTra EditorComp{get{return EditorComp1;}}
#region "フォントパネルメニューの位置調節など"
		private void UserForm_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e){
			System.Windows.Forms.MenuItem myitem;
			myitem = (System.Windows.Forms.MenuItem)sender;
			string menuitem;
			menuitem = myitem.Text;
			System.Drawing.StringFormat fmt;
			fmt = new System.Drawing.StringFormat();
			// Measures with the same hotkey setting used when drawing, so the width matches the
			// text actually painted.
			fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			e.ItemWidth = (int)e.Graphics.MeasureString(menuitem, System.Windows.Forms.SystemInformation.MenuFont, int.MaxValue, fmt).Width;
		}

		private void UserForm_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e){
			System.Windows.Forms.MenuItem myitem;
			myitem = (System.Windows.Forms.MenuItem)sender;
			System.Drawing.Brush MenuBrush;
			if ((e.State & System.Windows.Forms.DrawItemState.Selected) > 0 || (e.State & System.Windows.Forms.DrawItemState.HotLight) > 0) {
				e.Graphics.FillRectangle(Brushes.SlateBlue, e.Bounds);
				e.Graphics.FillRectangle(Brushes.SlateBlue, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
				e.Graphics.DrawRectangle(Pens.Orange, e.Bounds.Left , e.Bounds.Top , e.Bounds.Width - 1 , e.Bounds.Height );
				MenuBrush = new SolidBrush(SystemColors.HighlightText);
			}
			else {
				e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Control, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height + 1);
				MenuBrush = new SolidBrush(SystemColors.MenuText);
			}
			System.Drawing.StringFormat fmt;
			fmt = new System.Drawing.StringFormat();
			fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			int vertoffset;
			// Centres the text vertically. For example, a 20 px item with a 12 px menu font gives
			// an offset of 4.
			vertoffset = (e.Bounds.Height - System.Windows.Forms.SystemInformation.MenuFont.Height) / 2;
			e.Graphics.DrawString(myitem.Text, System.Windows.Forms.SystemInformation.MenuFont, MenuBrush, e.Bounds.Left + 8, e.Bounds.Top + vertoffset, fmt);
		} 
#endregion
#region "セパレートメニューの位置調整など"
		private void SEP_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e){
			// Separators get a fixed 8 px height, and the line is drawn at half of it, starting 27
			// px from the left edge.
			e.ItemHeight = 8;
		}
		private void SEP_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e){
			e.Graphics.DrawLine(new System.Drawing.Pen(SystemColors.GrayText , 1f) , e.Bounds.Left + 27 , e.Bounds.Top + e.Bounds.Height / 2 , e.Bounds.Width , e.Bounds.Top + e.Bounds.Height / 2) ;
		}
#endregion

#region 鑑賞パネルの表示更新


		private void EditorComp_CaretPositionChange(object sender, Dalvalor.LorlaTra.CaretPositionChangeEventArgs e) {
			System.Windows.Forms.StatusBarPanel sbp = sb.Panels[0];
			// Each number is padded to 8 characters so the status text keeps a steady layout as
			// values grow. For example, row 12 gives "12" followed by six spaces.
			string[] str = new string[6]{"行: " , e.Row.ToString ().PadRight (8,' ') , "列: " , e.Column.ToString().PadRight (8,' ') , "文字: " , e.WordCount.ToString().PadRight (8,' ')};
			sbp.Text = str[0] + str[1] + str[2] + str[3] + str[4] + str[5] ;
		}
#endregion

#region フォームの各イベント
		private void frmFirstEditor_Closed(object sender, System.EventArgs e) {
			this.Close ();
		}

		/// <summary>
		/// Yes saves through the normal save handler, and Cancel keeps the form open. No leaves
		/// without saving.
		/// </summary>
		private void frmFirstEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			DialogResult result = 0 ;
			if (EditorComp.Modified == true) {
				result = MessageBox.Show (this , "変更した内容を保存しますか？" , "1Editor" , MessageBoxButtons.YesNoCancel  , MessageBoxIcon.Question  , MessageBoxDefaultButton.Button1 );
				if (result == DialogResult.Yes) {
					this.nsave_Click (null , null);
				}
				else if (result == DialogResult.Cancel) {
					e.Cancel = true ;
				}
			}
		}
#endregion

#region ファイルメニューのイベントハンドラ
		private void ninshow_Click(object sender, System.EventArgs e) {
			try {
				// A failed save only shows a message; the open dialog is still shown afterwards.
				try {
					if (EditorComp.Modified == true) {
						if (MessageBox.Show ("変更した内容を保存しますか？" , "1Editor" , MessageBoxButtons.YesNo , MessageBoxIcon.Question , MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ) {
							if (EditorComp.FileName == "") {
								OpenSaveFileDialog.Filter = ResString.Text_FileDlgFilter ;
								OpenSaveFileDialog.FilterIndex = EditorIndex () ;
								if (OpenSaveFileDialog.ShowDialog () == DialogResult.OK){
									EditorComp.FileName = OpenSaveFileDialog.FileName ;
									EditorComp.SaveFile (false);
									EditorComp.NewFile (false );
								}
							}
							else {
								EditorComp.SaveFile (false);
							}
						}
					}
				}
				catch (System.Exception) {
					MessageBox.Show ("保存できませんでした");
				}
				OpenFileDialog.Filter = ResString.Text_FileDlgFilter ;
				OpenFileDialog.FilterIndex = EditorIndex ();
				if (OpenFileDialog.ShowDialog ()  == DialogResult.OK){
					EditorComp.FileName = OpenFileDialog.FileName ;
					EditorComp.OpenFile (false , "");
					// Syntax and title are set only after the file is loaded, because both read
					// EditorComp.FileName.
					this.ProofOfConcepts();
					this.SetText (true);
					_readOnly.Pushed = EditorComp.ReadOnly ;
					bool tr = toolBar.Enabled;
					toolBar.Enabled = false ;
					toolBar.Enabled = tr ;
					// The recent-files setting is capped at 20. Zero or a negative value skips the
					// list update, and a non-numeric value throws to the outer handler.
					string rr = frmFirstEditor.ReadConfig ("RecentFiles" , "10" , "FirstEditor");
					int re = int.Parse (rr);
					if (re > 20) {
						re = 20 ;
					}
					if (re > 0){
						System.Collections.ArrayList al , al2 ;
						al2 = new System.Collections.ArrayList ();
						frmFirstEditor.ReadFile (System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\save\RecentFiles",out al);
						// The opened file goes first and earlier entries follow in their old
						// order, with duplicates dropped by exact, case-sensitive match. For
						// example, opening b with [a,b,c] stored gives [b,a,c].
						al2.Add (EditorComp.FileName);
						for (int i = 0 ;  i < al.Count ; i++) {
							if (al2.Contains(al[i].ToString()) == false) {
								al2.Add (al[i].ToString ());
							}
						}
						frmFirstEditor.WtiteFile (System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\save\RecentFiles",al2);
					}
				}
			}
			catch (System.Exception) {
				MessageBox.Show ("ファイルを開けませんでした");
			}
		}


		private void nsave_Click(object sender, System.EventArgs e) {
			try {
				if (EditorComp.FileName == "") {
					OpenSaveFileDialog.Filter = ResString.Text_FileDlgFilter ;
					OpenSaveFileDialog.FilterIndex = EditorIndex ();
					if (OpenSaveFileDialog.ShowDialog () == DialogResult.Cancel) {
						return ;
					}
					else {
						EditorComp.FileName = OpenSaveFileDialog.FileName ;
					}
				}
				EditorComp.SaveFile (false);
				this.SetText (true);
			}
			catch (System.Exception) {
				MessageBox.Show ("ファイルを保存できませんでした");
			}
		}
#endregion

#region 編集メニューのイベントハンドラ
		private void nhen_Popup(object sender, System.EventArgs e) {
			bool b = true;
			nadda.Enabled = EditorComp.CanUndo;
			nredo.Enabled = EditorComp.CanRedo ;
			nsaisono.Enabled = EditorComp.TextSelected ;
			nsakujyo.Enabled = EditorComp.TextSelected ;
			nkopi.Enabled = EditorComp.TextSelected ;
			nkiri.Enabled = EditorComp.TextSelected ;
			// Paste is enabled only when the clipboard holds text.
			nha.Enabled = Clipboard.GetDataObject().GetDataPresent(typeof(System.String)) == b;
			nallsel.Enabled = (EditorComp.Text != "");
		}
		private void nnadda_Click(object sender, System.EventArgs e) {
			EditorComp.Undo ();
		}
		private void ncut_Click(object sender, System.EventArgs e) {
			EditorComp.CutToClipboard ();
		}

		private void ncopy_Click(object sender, System.EventArgs e) {
			EditorComp.CopyToClipboard ();
		}

		private void npaste_Click(object sender, System.EventArgs e) {
			EditorComp.PasteFromClipboard ();
		}

		private void nallselect_Click(object sender, System.EventArgs e) {
			EditorComp.SelectAll (); 
		}

		private void nsearch_Click(object sender, System.EventArgs e) {
			EditorComp.ShowSearchReplaceDlg ();
		}
		private void nhenkan_Click(object sender, System.EventArgs e) {
			EditorComp.ShowSearchReplaceDlg ();
		}
#endregion

#region 表示メニューのイベントハンドラ

		private void ntemp_Popup(object sender, System.EventArgs e) {
			hyojiko.Checked = EditorComp.TabMark ;
			kaigyoko.Checked = EditorComp.NewLineMark ;
			fairarujimakurkko.Checked = EditorComp.EOFMark ;
			danchonko.Checked = EditorComp.ZenkakuMark ;
			kuhakuko.Checked = EditorComp.SpaceMark ;
			mmori.Checked = EditorComp.ShowRuler ;
			roowaku.Checked = EditorComp.ShowLeftbar ;
			statusbarko.Checked = sb.Visible ;
			ntoolko.Checked = frmFirstEditor.tbV.Visible ;
		}
		private void hyojiko_Click(object sender, System.EventArgs e) {
			if (EditorComp.TabMark == true) {
				EditorComp.TabMark = false ;
			}
			else {
				EditorComp.TabMark = true ;
			}
			hyojiko.Checked = EditorComp.TabMark ;
		}

		private void kaigyoko_Click(object sender, System.EventArgs e) {
			if (EditorComp.NewLineMark == true) {
				EditorComp.NewLineMark = false ;
			}
			else {
				EditorComp.NewLineMark = true ;
			}
			kaigyoko.Checked = EditorComp.NewLineMark ; 
		}

		private void fairarujimakurkko_Click(object sender, System.EventArgs e) {
			if (EditorComp.EOFMark == true) {
				EditorComp.EOFMark = false ;
			}
			else {
				EditorComp.EOFMark = true ;
			}
			fairarujimakurkko.Checked = EditorComp.EOFMark ;
		}

		private void danchonko_Click(object sender, System.EventArgs e) {
			if (EditorComp.ZenkakuMark == true) {
				EditorComp.ZenkakuMark = false ;
			}
			else {
				EditorComp.ZenkakuMark = true ;
			}
			danchonko.Checked = EditorComp.ZenkakuMark ;
		}

		/// <summary>
		/// Mirrors HighLight into the three radio items. Bold and Half have their own items, and
		/// every other value checks ankaku1.
		/// </summary>
		private void ankAOKAKUtyou_Click(object sender, System.EventArgs e) {
			if (EditorComp.HighLight == HighlightStyle.Bold) {
				ankaku.Checked = true ;
				ankaku.RadioCheck = true ;
				anhaba.Checked = false  ;
				anhaba.RadioCheck = false ;
				ankaku1.Checked = false  ;
				ankaku1.RadioCheck = false ;
			}
			else if (EditorComp.HighLight == HighlightStyle.Half) {
				ankaku.Checked = false ;
				ankaku.RadioCheck = false ;
				anhaba.Checked = true  ;
				anhaba.RadioCheck = true ;
				ankaku1.Checked = false  ;
				ankaku1.RadioCheck = false ;
			}
			else {
				ankaku.Checked = false ;
				ankaku.RadioCheck = false ;
				anhaba.Checked = false  ;
				anhaba.RadioCheck = false ;
				ankaku1.Checked = true  ;
				ankaku1.RadioCheck = true ;
			}
		}

		private void anhaba_Click(object sender, System.EventArgs e) {
			EditorComp.HighLight = HighlightStyle.Half ;
		}

		private void ankaku_Click(object sender, System.EventArgs e) {
			EditorComp.HighLight = HighlightStyle.Bold ;
		}

		private void ankaku1_Click(object sender, System.EventArgs e) {
			EditorComp.HighLight = HighlightStyle.Color ;
		}
		private void syntax_Popup(object sender, System.EventArgs e) {
			// Depends on the menu layout: the syntax submenu must stay at position 8 of top-level
			// menu 3. Every item is cleared first so that exactly one ends up checked.
			foreach (MenuItem tmp in ((System.Windows.Forms.Menu)((System.Windows.Forms.Menu)mnu.MenuItems[3]).MenuItems[8]).MenuItems) {
				tmp.Checked = false ;
				tmp.RadioCheck = false ;
			}
			if (EditorComp.Syntax == Syntaxtype.Java) {
				java.Checked = true ;
				java.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.MySQL) {
				mysql.Checked = true ;
				mysql.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Pascal) {
				pas.Checked = true ;
				pas.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.VB) {
				vb.Checked = true ;
				vb.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.CSharp) {
				cs.Checked = true ;
				cs.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.HTML) {
				html.Checked = true ;
				html.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.CPPP) {
				cpp.Checked = true ;
				cpp.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.JSP) {
				jsp.Checked = true ;
				jsp.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.XML) {
				xml.Checked = true ;
				xml.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.COBOL) {
				cbl.Checked = true ;
				cbl.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.C) {
				c.Checked = true ;
				c.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.ANSI92) {
				ansi92.Checked = true ;
				ansi92.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Oracle) {
				oracle.Checked = true ;
				oracle.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Access) {
				access.Checked = true ;
				access.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.BAT) {
				bat.Checked = true;
				bat.RadioCheck = true;
			}
			else if (EditorComp.Syntax == Syntaxtype.VBS) {
				vbs.Checked = true ;
				vbs.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.JS) {
				js.Checked = true ;
				js.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Perl) {
				perl.Checked = true ;
				perl.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Ruby) {
				ruby.Checked = true ;
				ruby.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Python) {
				python.Checked = true ;
				python.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.SQL)
			{
				sql.Checked = true ;
				sql.RadioCheck = true;
			}
			else {
				none.Checked = true ;
				none.RadioCheck = true ;
			}
		}

		/// <summary>
		/// Colours are stored as signed ARGB integers. The default "-1" is 0xFFFFFFFF, opaque
		/// white. A non-numeric value makes int.Parse throw.
		/// </summary>
		private void nonex_Click(object sender, System.EventArgs e) {
			EditorComp.Syntax = Syntaxtype.Java ;
			string nl = ReadConfig ("JColor" , "-1" , "Prepro");
			EditorComp.JavaPreProWordColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			nl = ReadConfig ("JColor" , "-1" , "Comment");
			EditorComp.JavaMultiLineCommentColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			// One Comment colour covers both multi-line and single-line comments.
			EditorComp.JavaSingleLineCommentColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			nl = ReadConfig ("JColor" , "-1" , "Keyword");
			EditorComp.JavaKeyWordColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			nl = ReadConfig ("JColor" , "-1" , "QuotedStr");
			EditorComp.JavaDoubleQuoteColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			// One QuotedStr colour covers both double- and single-quoted strings.
			EditorComp.JavaSingleQuoteColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			nl = ReadConfig ("JStyle" , "Regular" , "Keyword");
			// The style is reset before flags are OR-ed in, so repeated clicks do not pile up
			// styles.
			EditorComp.JavaKeyWordStyle = System.Drawing.FontStyle.Regular ;
			if (nl != "Regular") {
				// The style is a comma list such as "Bold, Italic". Tokens are trimmed, and
				// unknown ones are ignored.
				string[] Tmp = nl.Split(','); 
				foreach (string Tmp2 in Tmp) {
					if (Tmp2.Trim () == "Bold") {
						EditorComp.JavaKeyWordStyle |= FontStyle.Bold ;
					}
					else if (Tmp2.Trim () == "Italic"){
						EditorComp.JavaKeyWordStyle |= FontStyle.Italic ;
					}
					else if (Tmp2.Trim () == "Underline"){
						EditorComp.JavaKeyWordStyle |= FontStyle.Underline ;
					}
				}
			}
		}
#endregion
	}

}
