/*
 * Holds the editor form's entry point and much of its menu, toolbar and settings plumbing.
 * Settings live in 1Editor.xml beside the executable and go through ReadConfig and WriteConfig,
 * which reload the whole file on each call. The toolbar layout and the recent-files list live in
 * Shift_JIS text files under the save folder, handled by ReadFile and WtiteFile. Menu handlers act
 * on the one editor control exposed as EditorComp, and the popup handlers copy its current state
 * (syntax, highlight, view marks, undo and clipboard availability) into check marks and enabled
 * flags just before each menu opens. Opening a file picks a syntax from its extension by clicking
 * the matching syntax menu item, so that item's own handler applies the syntax.
 */
using System ;
using Dalvalor.LorlaTra ;
using System.Windows.Forms ;
using System.Drawing ;
namespace Dalvalor {
	public partial class frmFirstEditor : System.Windows.Forms.Form{
		/// <summary>
		/// The clipboard calls in mnuEdit_Popup need a single-threaded apartment. Visual styles are
		/// enabled before the form and its controls are built.
		/// </summary>
		[STAThread]
		private static void Main() {
			Application.EnableVisualStyles();
			// Pumps any messages already queued before the main loop starts.
			Application.DoEvents() ;
			// Run blocks until this form closes, so closing the main form ends the program.
			Application.Run(new frmFirstEditor());
		}
#region 版の固定など
		/// <summary>
		/// Reads the toolbar config from the config file and loads the buttons.
		/// </summary>
		internal void LoadToolBar(){
			// The toolbar shows only when the ToolBar setting is exactly "1". Any other text,
			// including the default "0" used when no matching element exists, hides it. A missing
			// 1Editor.xml makes ReadConfig throw out of this method.
			string rs =ReadConfig("ToolBar","0","FirstEditor");
			// The visible toolbar is rebuilt from scratch each time, so calling this again does
			// not duplicate buttons. Mono takes a button out of the toolbar it stood in when it is
			// added to another, so tb's buttons go back to it first (.NET kept them there).
			foreach (ToolBarButton tbb in new System.Collections.ArrayList(toolBar1.Buttons)) {
				// Only buttons with a Tag are handed back, so the untagged separators created
				// below are dropped. The Contains test keeps a button from being added to the pool
				// twice.
				if (tbb.Tag != null && !toolBarDumy.Buttons.Contains(tbb)) toolBarDumy.Buttons.Add(tbb);
			}
			toolBar1.Buttons.Clear ();
			if (rs == "1") {
				//Load the buttons of the Toolbar
				System.Collections.ArrayList rst;
				// Each line of save\Toolbar is either a button Tag or "-" for a separator, in
				// display order, and any other line is ignored. A missing file makes ReadFile
				// throw out of this method.
				ReadFile(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\save\Toolbar",out rst);
				if (rst.Count > 0) {
					int rt ;
					for (int i = 0 ; i < rst.Count ; i ++) {
						// TagIndex returns the button's position in the toolBarDumy pool, or
						// 999999 when no pool button has that Tag. For example, a line "New"
						// matching a pool button tagged "New" at index 0 adds that button.
						rt =  TagIndex(rst[i].ToString ());
						if (rt != 999999) {
							toolBar1.Buttons.Add (toolBarDumy.Buttons[rt]);
						}
						else if (rst[i].ToString() == "-"){
							ToolBarButton tbb = new ToolBarButton();
							tbb.Style = ToolBarButtonStyle.Separator ;
							toolBar1.Buttons.Add(tbb);
						}

					}
				}
				toolBar1.Visible = true ;
			}
			else {
				toolBar1.Visible = false ;
			}
		}
		/// <summary>
		/// Linear search that compares each pool button's Tag text with Tagstr and returns the
		/// first match. The sentinel 999999 has to stay outside the range of real indices because
		/// the caller compares against it. Every pool button needs a non-null Tag, or ToString
		/// throws.
		/// </summary>
		private int TagIndex(string Tagstr){
			int rt = 999999;
			for (int i = 0 ;i <  toolBarDumy.Buttons.Count;i++) {
				if (toolBarDumy.Buttons[i].Tag.ToString () == Tagstr) {
					return i ;
				}
			}
			return rt ;
		}
		/// <summary>
		/// Chooses highlighting from the current file's extension by clicking the matching syntax
		/// menu item, so that item's own Click handler does the switching. The extension is
		/// lower-cased first, so "Main.CS" gives ".cs" and clicks mnuSyntaxCSharp. Both ".txt" and
		/// unlisted extensions leave the current syntax as it is. FileName has to be set before
		/// this runs.
		/// </summary>
		private void ProofOfConcepts(){
			System.IO.FileInfo rn = new System.IO.FileInfo(FileName);
			string rs = rn.Extension.ToLower ();
			if (rs == ".txt"){
				return ;
			}
			else if (rs == ".java" || rs == ".jsl"){
				mnuSyntaxJava.PerformClick ();
			}
			else if (rs == ".cs"){
				mnuSyntaxCSharp.PerformClick ();
			}
			else if (rs == ".c"){
				mnuSyntaxC.PerformClick ();
			}
			else if (rs == ".cpp" || rs == ".cxx" || rs == ".h"){
				mnuSyntaxCpp.PerformClick ();
			}
			else if (rs == ".vb" || rs == ".frm" || rs == ".bas"){
				mnuSyntaxVB.PerformClick ();
			}
			else if (rs == ".pas" || rs == ".dpr"){
				mnuSyntaxDelphi.PerformClick ();
			}
			else if (rs == ".sql"){
				// The extension alone can't name a SQL dialect, so EditorComp.SQL picks one. A
				// value other than the four tested here clicks nothing.
				if (EditorComp.SQL == SqlIs.Oracle) {
					mnuSyntaxOracle.PerformClick ();
				}
				else if (EditorComp.SQL == SqlIs.SqlServer) {
					mnuSyntaxSqlServer.PerformClick ();					
				}
				else if (EditorComp.SQL == SqlIs.DB2) {
					mnuSyntaxDb2.PerformClick ();					
				}
				else if (EditorComp.SQL == SqlIs.PostgreSQL) {
					mnuSyntaxPostgre.PerformClick ();					
				}
			}
			else if (rs == ".html" || rs == ".htm") {
				mnuSyntaxHtml.PerformClick ();
			}
			else if (rs == ".xml") {
				mnuSyntaxXml.PerformClick ();
			}
			else if (rs == ".vbs") {
				mnuSyntaxVBScript.PerformClick ();
			}
			else if (rs == ".js") {
				mnuSyntaxJavaScript.PerformClick ();
			}
			else if (rs == ".jsp") {
				mnuSyntaxJsp.PerformClick ();
			}
			else if (rs == ".bat") {
				mnuSyntaxBat.PerformClick ();
			}
			else if (rs == ".pl") {
				mnuSyntaxPerl.PerformClick ();
			}
			else if (rs == ".py") {
				mnuSyntaxPython.PerformClick ();
			}
			else if (rs == ".rb") {
				mnuSyntaxRuby.PerformClick ();
			}
			else if (rs == ".cbl") {
				mnuSyntaxCobol.PerformClick ();
			}
		}

		/// <summary>
		/// Every message reaches the base handler unchanged.
		/// </summary>
		protected override void WndProc(ref Message m) {
			switch (m.Msg) {
				default:
					base.WndProc(ref m);
					break;
			}
		}
		/// <summary>
		/// Offers the listed shortcuts to OnShortCut subscribers before normal key processing. When
		/// a subscriber sets Handled, base processing receives e.MyKeys instead of the pressed
		/// keyData. If no subscriber sets Handled, if no one subscribes, or if the key is not
		/// listed, the original key goes to base as usual.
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
						// The sender is passed as null, so handlers must not rely on it.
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
		/// <summary>
		/// Wraps the shortCutEvent delegate field so that ProcessCmdKey can test it for null and
		/// invoke it directly.
		/// </summary>
		public event ShortCutEventHandler OnShortCut {
			add  {shortCutEvent += value ;}
			remove {shortCutEvent -= value ;}
		}
#endregion

		/// <summary>
		/// Maps the current syntax to a 1-based FilterIndex in EditorConst.FileFilter. Its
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
			else if (EditorComp.Syntax == Syntaxtype.CPlus) {
				return 5 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.VisualBasic) {
				return 6 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Delphi) {
				return 7 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.PostgreSQL || EditorComp.Syntax == Syntaxtype.SQLServerSQL || EditorComp.Syntax == Syntaxtype.OracleSQL || EditorComp.Syntax == Syntaxtype.DB2) {
				return 8 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.HTML) {
				return 9 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.XML) {
				return 10 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.VBScript) {
				return 11 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.JavaScript) {
				return 12 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.JavaServerPages) {
				return 13 ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Bat) {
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
			else if (EditorComp.Syntax == Syntaxtype.Cobol) {
				return 18 ;
			}
			else {
				// FilterIndex is 1-based, so 1 selects the first entry of EditorConst.FileFilter.
				return 1 ;
			}
		}
#region タイトルの表示など
		/// <summary>
		/// Reattaches mainMenu1 only when the form has no menu, so calling it while a menu is
		/// attached changes nothing.
		/// </summary>
		internal void TitlePrefix(){
			if (this.Menu == null) {
				this.Menu = mainMenu1 ;
			}
		}
		internal void SetText(bool SelText){
			// An empty FileName means an unsaved new document, shown with the "untitled" caption.
			// Otherwise titleShowsFileNameOnly picks the full path or the bare file name, e.g. "C:\src\a.cs"
			// becomes "a.cs".
			if (FileName == "") {
				// EditorConst.TitleText is appended in every branch, so it is the common suffix of
				// the caption.
				this.Text = "無題" + EditorConst.TitleText;
			}
			else if (!titleShowsFileNameOnly) {
				this.Text = FileName + EditorConst.TitleText;
			}
			else {
				this.Text = System.IO.Path.GetFileName(FileName) + EditorConst.TitleText; 
			}
			return ;			
		}
#endregion

#region 全画面そうさ
		/// <summary>
		/// Closes and disposes stb, gives the form back the menu that full screen took away, then
		/// restores the location and size held in newpoint and newsize.
		/// </summary>
		internal void UnMaximize(){
			stb.Close();
			stb.Dispose();
			TitlePrefix ();
			Location = newpoint ;
			this.Size = newsize ;
		}
#endregion

		/// <summary>
		/// A bookmark number that isn't set is ignored rather than passed to JumpTo.
		/// </summary>
		internal void GotoBookmark(int Marknum){
			if (EditorComp.isBookmark (Marknum) == true) {
				EditorComp.JumpTo (Marknum , 0);
			}
		}

		internal void doEditormark(bool OnOff){
			EditorComp.ConvertSpaceTab (OnOff);
			return;
		}

		

		/// <summary>
		/// Writes one string value into a subkey of HKEY_CLASSES_ROOT, opened writable. Any
		/// exception is swallowed, such as a lack of rights to write there, so callers get no sign
		/// of failure. OpenSubKey returns null for a subkey that doesn't exist, and the exception
		/// that follows is swallowed too, so nothing is created. The finally block closes the key
		/// even when SetValue throws.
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
		/// Reads every line of a Shift_JIS text file into ret, without line terminators. An empty
		/// file gives an empty list. ret is assigned before the file is opened, but a missing file
		/// still throws out of the method.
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
		/// Overwrites the file with the items as Shift_JIS text, joined by CRLF with no trailing
		/// newline. For example, ["a","b"] writes "a\r\nb". A null or empty list leaves an empty
		/// file. Reading the file back with ReadFile loses a trailing empty item: ["a",""] writes
		/// "a\r\n", which reads back as ["a"].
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
		/// Loads 1Editor.xml and returns the text of an element named node. If exactly one such
		/// element exists and its parent is FirstEditor, that element wins whatever nparent says.
		/// Otherwise the first element whose parent is named nparent is used, and Default is
		/// returned only when none matches. For example, when JColor appears under several parents,
		/// as mnuSyntaxJava_Click expects, ReadConfig("JColor","-1","Comment") skips the first test
		/// and returns the element under Comment. A missing or malformed file throws.
		/// </summary>
		public static string ReadConfig(string node , string Default , string  nparent) {
			System.Xml.XmlDocument r = new System.Xml.XmlDocument ();
			// The folder is the executable path up to and including its last backslash. For
			// example, C:\tools\ed.exe gives C:\tools\1Editor.xml.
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
		/// Collects the text of every findword element, in document order and under any parent. Any
		/// load or parse error returns Default. A file with no findword elements returns an empty
		/// array, not Default.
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
		/// Uses the same lookup as ReadConfig: a single element under FirstEditor is set, otherwise
		/// the first element under nparent. When nothing matches, no element is created, but the
		/// file is still saved. Each call loads and saves the whole document, so several settings
		/// written in a row each make a full round trip.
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
		/// <summary>
		/// LineCount, BookmarkList and FileName read straight through to the editor control, so
		/// they always reflect its current state and keep none of their own.
		/// </summary>
		public int LineCount {get{return EditorComp.LineCount;}}
		public int[] BookmarkList{get{return EditorComp.BookmarkList;}}
		public string FileName {get{return EditorComp.FileName;}}
		public Dalvalor.LorlaTra.LorlaTra EditorComp{get{return lorlaTra1;}}
#region "フォントパネルメニューの位置調節など"
		/// <summary>
		/// Owner-drawn items report their own size. The width is the item's text measured in the
		/// system menu font with the hotkey prefix shown, which is how MenuItem_DrawItem draws it.
		/// The height is left as the event supplied it.
		/// </summary>
		private void MenuItem_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e){
			System.Windows.Forms.MenuItem myitem;
			myitem = (System.Windows.Forms.MenuItem)sender;
			string menuitem;
			menuitem = myitem.Text;
			System.Drawing.StringFormat fmt;
			fmt = new System.Drawing.StringFormat();
			fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			e.ItemWidth = (int)e.Graphics.MeasureString(menuitem, System.Windows.Forms.SystemInformation.MenuFont, int.MaxValue, fmt).Width;
		}

		/// <summary>
		/// Selected or hot-lit items get a SlateBlue fill with an orange frame and
		/// highlight-coloured text, and other items get the control colour with menu text. The text
		/// is centred vertically with integer division. For example, bounds 22 pixels high and a
		/// 14-pixel font give an offset of (22-14)/2 = 4.
		/// </summary>
		private void MenuItem_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e){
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
			vertoffset = (e.Bounds.Height - System.Windows.Forms.SystemInformation.MenuFont.Height) / 2;
			// The text starts 8 pixels to the right of the item's left edge.
			e.Graphics.DrawString(myitem.Text, System.Windows.Forms.SystemInformation.MenuFont, MenuBrush, e.Bounds.Left + 8, e.Bounds.Top + vertoffset, fmt);
		} 

		/// <summary>
		/// The items of the menu bar itself: measured and drawn like the other items, without
		/// the left margin of the drop-down entries.
		/// </summary>
		private void TopMenu_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e){
			System.Windows.Forms.MenuItem myitem = (System.Windows.Forms.MenuItem)sender;
			System.Drawing.StringFormat fmt = new System.Drawing.StringFormat();
			fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			e.ItemWidth = (int)e.Graphics.MeasureString(myitem.Text, System.Windows.Forms.SystemInformation.MenuFont, int.MaxValue, fmt).Width;
		}

		/// <summary>
		/// Unlike the drop-down items, the text is centred both ways within the bounds, and the
		/// frame stays one pixel inside the right and bottom edges.
		/// </summary>
		private void TopMenu_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e){
			System.Windows.Forms.MenuItem myitem = (System.Windows.Forms.MenuItem)sender;
			System.Drawing.Brush MenuBrush;
			if ((e.State & System.Windows.Forms.DrawItemState.Selected) > 0 || (e.State & System.Windows.Forms.DrawItemState.HotLight) > 0) {
				e.Graphics.FillRectangle(Brushes.SlateBlue, e.Bounds);
				e.Graphics.DrawRectangle(Pens.Orange, e.Bounds.Left , e.Bounds.Top , e.Bounds.Width - 1 , e.Bounds.Height - 1);
				MenuBrush = new SolidBrush(SystemColors.HighlightText);
			}
			else {
				e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Control, e.Bounds);
				MenuBrush = new SolidBrush(SystemColors.MenuText);
			}
			System.Drawing.StringFormat fmt = new System.Drawing.StringFormat();
			fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			fmt.Alignment = System.Drawing.StringAlignment.Center;
			fmt.LineAlignment = System.Drawing.StringAlignment.Center;
			e.Graphics.DrawString(myitem.Text, System.Windows.Forms.SystemInformation.MenuFont, MenuBrush, e.Bounds, fmt);
		}
#endregion
#region "セパレートメニューの位置調整など"
		/// <summary>
		/// Separators are a fixed 8 pixels high, whatever the menu font.
		/// </summary>
		private void Separator_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e){
			e.ItemHeight = 8;
		}
		private void Separator_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e){
			// The line runs at the vertical middle, from 27 pixels right of the left edge to x =
			// Bounds.Width. For example, Top 100 and Height 8 put it at y 104.
			e.Graphics.DrawLine(new System.Drawing.Pen(SystemColors.GrayText , 1f) , e.Bounds.Left + 27 , e.Bounds.Top + e.Bounds.Height / 2 , e.Bounds.Width , e.Bounds.Top + e.Bounds.Height / 2) ;
		}
#endregion

#region 鑑賞パネルの表示更新


		/// <summary>
		/// Rewrites the first status-bar panel on every caret move. Row, column and e.WordCount are
		/// each padded on the right to at least 8 characters, so the labels shift less as the
		/// numbers grow. For example, row 12 becomes "12" followed by six spaces, and longer
		/// numbers are not cut.
		/// </summary>
		private void lorlaTra1_CaretPositionChanged(object sender, Dalvalor.LorlaTra.CaretPositionChangeEventArgs e) {
			System.Windows.Forms.StatusBarPanel sbp = statusBar1.Panels[0];
			string[] str = new string[6]{"行: " , e.Row.ToString ().PadRight (8,' ') , "列: " , e.Column.ToString().PadRight (8,' ') , "文字: " , e.WordCount.ToString().PadRight (8,' ')};
			sbp.Text = str[0] + str[1] + str[2] + str[3] + str[4] + str[5] ;
		}
#endregion

#region フォームの各イベント
		/// <summary>
		/// Builds the toolbar, then leaves the settings and the command line to OpenParameters on
		/// the first timer1 tick, once the window is up.
		/// </summary>
		private void frmFirstEditor_Load(object sender, System.EventArgs e) {
			LoadToolBar ();
			this.openParametersPending = true ;
			timer1.Enabled = true ;
		}

		private void frmFirstEditor_Activated(object sender, System.EventArgs e) {
			// Typing goes to the editor whenever the window comes back to the front.
			EditorComp.Focus ();
		}

		/// <summary>
		/// Yes saves through the normal save handler, and Cancel keeps the form open, as does a
		/// save that is cancelled or fails. No leaves without saving.
		/// </summary>
		private void frmFirstEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// A value of 0 is DialogResult.None. It stays that way when nothing is modified and no
			// question is asked, so closing goes ahead.
			DialogResult result = 0 ;
			if (EditorComp.Modified == true) {
				result = MessageBox.Show (this , "変更した内容を保存しますか？" , "1Editor" , MessageBoxButtons.YesNoCancel  , MessageBoxIcon.Question  , MessageBoxDefaultButton.Button1 );
				if (result == DialogResult.Yes) {
					this.mnuSave_Click (null , null);
					// mnuSave_Click returns nothing, so a Modified flag that is still set is what
					// signals a cancelled or failed save.
					e.Cancel = EditorComp.Modified ;
				}
				else if (result == DialogResult.Cancel) {
					e.Cancel = true ;
				}
			}
		}
#endregion

#region ファイルメニューのイベントハンドラ
		/// <summary>
		/// Offers to save unsaved changes, then shows the open dialog and loads the chosen file.
		/// After loading it sets the syntax from the extension, the caption and the read-only
		/// button, and moves the file to the front of the recent-files list. The prompt offers only
		/// Yes and No. A failed save is reported by the inner handler, and the open dialog still
		/// follows. Cancelling the open dialog leaves the current text in place.
		/// </summary>
		private void mnuOpen_Click(object sender, System.EventArgs e) {
			try {
				try {
					if (EditorComp.Modified == true) {
						if (MessageBox.Show ("変更した内容を保存しますか？" , "1Editor" , MessageBoxButtons.YesNo , MessageBoxIcon.Question , MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ) {
							if (EditorComp.FileName == "") {
								saveFileDialog1.Filter = EditorConst.FileFilter ;
								saveFileDialog1.FilterIndex = EditorIndex () ;
								if (saveFileDialog1.ShowDialog () == DialogResult.OK){
									EditorComp.FileName = saveFileDialog1.FileName ;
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
				openFileDialog1.Filter = EditorConst.FileFilter ;
				// The open dialog starts on the filter of the current syntax. For example, C#
				// gives index 3.
				openFileDialog1.FilterIndex = EditorIndex ();
				if (openFileDialog1.ShowDialog ()  == DialogResult.OK){
					EditorComp.FileName = openFileDialog1.FileName ;
					EditorComp.OpenFile (false , "");
					// ProofOfConcepts reads FileName, so it has to come after the assignment
					// above.
					this.ProofOfConcepts();
					this.SetText (true);
					tbbReadOnly.Pushed = EditorComp.ReadOnly ;
					bool tr = toolBar1.Enabled;
					toolBar1.Enabled = false ;
					toolBar1.Enabled = tr ;
					// The recent-files setting is capped at 20 and cuts the list. Zero or a negative
					// value skips the list update, and a non-numeric value throws to the outer handler.
					string rr = frmFirstEditor.ReadConfig ("RecentFiles" , "10" , "FirstEditor");
					int re = int.Parse (rr);
					if (re > 20) {
						re = 20 ;
					}
					if (re > 0){
						System.Collections.ArrayList al , al2 ;
						al2 = new System.Collections.ArrayList ();
						// A missing RecentFiles file throws here. The outer handler then reports
						// the open as failed, although the document has already been loaded.
						frmFirstEditor.ReadFile (System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\save\RecentFiles",out al);
						// The opened file goes first, and older entries follow in their saved
						// order, skipping any already in the list. For example, [b, a, c] and
						// opening a gives [a, b, c], which is cut to [a, b] when re is 2. Contains
						// compares strings exactly, so paths that differ only in letter case are
						// both kept.
						al2.Add (EditorComp.FileName);
						for (int i = 0 ;  i < al.Count ; i++) {
							if (al2.Contains(al[i].ToString()) == false) {
								al2.Add (al[i].ToString ());
							}
						}
						if (al2.Count > re) {
							al2.RemoveRange (re , al2.Count - re);
						}
						frmFirstEditor.WtiteFile (System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\save\RecentFiles",al2);
					}
				}
			}
			catch (System.Exception) {
				MessageBox.Show ("ファイルを開けませんでした");
			}
		}


		/// <summary>
		/// An untitled document asks for a name first, and cancelling that dialog ends the handler
		/// without saving. Any other document is saved to its FileName straight away. Errors show a
		/// message instead of propagating, which is why frmFirstEditor_Closing checks Modified
		/// afterwards.
		/// </summary>
		private void mnuSave_Click(object sender, System.EventArgs e) {
			try {
				if (EditorComp.FileName == "") {
					saveFileDialog1.Filter = EditorConst.FileFilter ;
					saveFileDialog1.FilterIndex = EditorIndex ();
					if (saveFileDialog1.ShowDialog () == DialogResult.Cancel) {
						return ;
					}
					else {
						EditorComp.FileName = saveFileDialog1.FileName ;
					}
				}
				EditorComp.SaveFile (false);
				this.SetText (true);
			}
			catch (System.Exception) {
				MessageBox.Show ("ファイルを保存できませんでした");
			}
		}

		private void mnuExit_Click(object sender, System.EventArgs e) {
			// Closing asks about unsaved changes (frmFirstEditor_Closing).
			this.Close ();
		}
#endregion

#region 編集メニューのイベントハンドラ
		/// <summary>
		/// Recomputes the enabled states each time the Edit menu opens, since they depend on the
		/// editor and clipboard at that moment. Paste is enabled only when the clipboard holds
		/// text. A null GetDataObject is replaced by an empty DataObject, so the test gives false
		/// instead of throwing. Select All is disabled when the text is empty.
		/// </summary>
		private void mnuEdit_Popup(object sender, System.EventArgs e) {
			bool b = true;
			mnuUndo.Enabled = EditorComp.CanUndo;
			mnuRedo.Enabled = EditorComp.CanRedo ;
			mnuAppendCut.Enabled = EditorComp.TextSelected ;
			mnuAppendCopy.Enabled = EditorComp.TextSelected ;
			mnuCopy.Enabled = EditorComp.TextSelected ;
			mnuCut.Enabled = EditorComp.TextSelected ;
			mnuPaste.Enabled = (Clipboard.GetDataObject() ?? new DataObject()).GetDataPresent(typeof(System.String)) == b;
			mnuSelectAll.Enabled = (EditorComp.Text != "");
		}
		private void mnuUndo_Click(object sender, System.EventArgs e) {
			EditorComp.Undo ();
		}
		private void mnuCut_Click(object sender, System.EventArgs e) {
			EditorComp.CutToClipboard ();
		}

		private void mnuCopy_Click(object sender, System.EventArgs e) {
			EditorComp.CopyToClipboard ();
		}

		private void mnuPaste_Click(object sender, System.EventArgs e) {
			EditorComp.PasteFromClipboard ();
		}

		private void mnuSelectAll_Click(object sender, System.EventArgs e) {
			EditorComp.SelectAll (); 
		}

		/// <summary>
		/// Find and Replace both open the same combined search-and-replace dialog.
		/// </summary>
		private void mnuFind_Click(object sender, System.EventArgs e) {
			EditorComp.ShowSearchReplaceDlg ();
		}
		private void mnuReplace_Click(object sender, System.EventArgs e) {
			EditorComp.ShowSearchReplaceDlg ();
		}

		/// <summary>
		/// Clicking the top-level Edit item refreshes the same states that its popup does.
		/// </summary>
		private void mnuEdit_Click(object sender, System.EventArgs e) {
			mnuEdit_Popup (sender , e);
		}
#endregion

#region 表示メニューのイベントハンドラ

		/// <summary>
		/// The check marks are read back from the editor and the two bars each time the View menu
		/// opens, so changes made elsewhere show up.
		/// </summary>
		private void mnuView_Popup(object sender, System.EventArgs e) {
			mnuTabMark.Checked = EditorComp.TabMark ;
			mnuNewLineMark.Checked = EditorComp.NewLineMark ;
			mnuEofMark.Checked = EditorComp.EOFMark ;
			mnuZenkakuMark.Checked = EditorComp.ZenkakuMark ;
			mnuSpaceMark.Checked = EditorComp.SpaceMark ;
			mnuShowRuler.Checked = EditorComp.ShowRuler ;
			mnuShowLeftbar.Checked = EditorComp.ShowLeftbar ;
			mnuShowStatusBar.Checked = statusBar1.Visible ;
			mnuShowToolBar.Checked = toolBar1.Visible ;
		}
		/// <summary>
		/// Each mark toggle flips the editor property and then shows the value read back from the
		/// editor, not the value just assigned.
		/// </summary>
		private void mnuTabMark_Click(object sender, System.EventArgs e) {
			if (EditorComp.TabMark == true) {
				EditorComp.TabMark = false ;
			}
			else {
				EditorComp.TabMark = true ;
			}
			mnuTabMark.Checked = EditorComp.TabMark ;
		}

		private void mnuNewLineMark_Click(object sender, System.EventArgs e) {
			if (EditorComp.NewLineMark == true) {
				EditorComp.NewLineMark = false ;
			}
			else {
				EditorComp.NewLineMark = true ;
			}
			mnuNewLineMark.Checked = EditorComp.NewLineMark ; 
		}

		private void mnuEofMark_Click(object sender, System.EventArgs e) {
			if (EditorComp.EOFMark == true) {
				EditorComp.EOFMark = false ;
			}
			else {
				EditorComp.EOFMark = true ;
			}
			mnuEofMark.Checked = EditorComp.EOFMark ;
		}

		private void mnuZenkakuMark_Click(object sender, System.EventArgs e) {
			if (EditorComp.ZenkakuMark == true) {
				EditorComp.ZenkakuMark = false ;
			}
			else {
				EditorComp.ZenkakuMark = true ;
			}
			mnuZenkakuMark.Checked = EditorComp.ZenkakuMark ;
		}

		/// <summary>
		/// Mirrors HighLight into the three radio items. FillBack and UnderLine have their own items,
		/// and every other value checks mnuHighlightNone.
		/// </summary>
		private void mnuHighlight_Popup(object sender, System.EventArgs e) {
			if (EditorComp.HighLight == HighlightStyle.FillBack) {
				mnuHighlightFill.Checked = true ;
				mnuHighlightFill.RadioCheck = true ;
				mnuHighlightUnderline.Checked = false  ;
				mnuHighlightUnderline.RadioCheck = false ;
				mnuHighlightNone.Checked = false  ;
				mnuHighlightNone.RadioCheck = false ;
			}
			else if (EditorComp.HighLight == HighlightStyle.UnderLine) {
				mnuHighlightFill.Checked = false ;
				mnuHighlightFill.RadioCheck = false ;
				mnuHighlightUnderline.Checked = true  ;
				mnuHighlightUnderline.RadioCheck = true ;
				mnuHighlightNone.Checked = false  ;
				mnuHighlightNone.RadioCheck = false ;
			}
			else {
				mnuHighlightFill.Checked = false ;
				mnuHighlightFill.RadioCheck = false ;
				mnuHighlightUnderline.Checked = false  ;
				mnuHighlightUnderline.RadioCheck = false ;
				mnuHighlightNone.Checked = true  ;
				mnuHighlightNone.RadioCheck = true ;
			}
		}

		/// <summary>
		/// The radio marks are not set here. mnuHighlight_Popup sets them from HighLight the next
		/// time the menu opens.
		/// </summary>
		private void mnuHighlightUnderline_Click(object sender, System.EventArgs e) {
			EditorComp.HighLight = HighlightStyle.UnderLine ;
		}

		private void mnuHighlightFill_Click(object sender, System.EventArgs e) {
			EditorComp.HighLight = HighlightStyle.FillBack ;
		}

		private void mnuHighlightNone_Click(object sender, System.EventArgs e) {
			EditorComp.HighLight = HighlightStyle.None ;
		}

		/// <summary>
		/// The toolbar's highlight drop-down shows the same radio marks as the Highlight menu.
		/// </summary>
		private void ctxToolHighlight_Popup(object sender, System.EventArgs e) {
			mnuHighlight_Popup (sender , e);
			ctxToolHighlightFill.Checked = mnuHighlightFill.Checked ;
			ctxToolHighlightFill.RadioCheck = mnuHighlightFill.RadioCheck ;
			ctxToolHighlightUnderline.Checked = mnuHighlightUnderline.Checked ;
			ctxToolHighlightUnderline.RadioCheck = mnuHighlightUnderline.RadioCheck ;
			ctxToolHighlightNone.Checked = mnuHighlightNone.Checked ;
			ctxToolHighlightNone.RadioCheck = mnuHighlightNone.RadioCheck ;
		}
		/// <summary>
		/// First clears the check and radio marks of every item in the submenu at index 8 of
		/// top-level item 3. That position must hold the syntax items, or the wrong items are
		/// cleared. Then it marks the item matching EditorComp.Syntax and falls back to
		/// mnuSyntaxNone for any syntax not tested.
		/// </summary>
		private void mnuSyntax_Popup(object sender, System.EventArgs e) {
			foreach (MenuItem tmp in ((System.Windows.Forms.Menu)((System.Windows.Forms.Menu)mainMenu1.MenuItems[3]).MenuItems[8]).MenuItems) {
				tmp.Checked = false ;
				tmp.RadioCheck = false ;
			}
			if (EditorComp.Syntax == Syntaxtype.Java) {
				mnuSyntaxJava.Checked = true ;
				mnuSyntaxJava.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.PostgreSQL) {
				mnuSyntaxPostgre.Checked = true ;
				mnuSyntaxPostgre.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Delphi) {
				mnuSyntaxDelphi.Checked = true ;
				mnuSyntaxDelphi.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.VisualBasic) {
				mnuSyntaxVB.Checked = true ;
				mnuSyntaxVB.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.CSharp) {
				mnuSyntaxCSharp.Checked = true ;
				mnuSyntaxCSharp.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.HTML) {
				mnuSyntaxHtml.Checked = true ;
				mnuSyntaxHtml.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.CPlus) {
				mnuSyntaxCpp.Checked = true ;
				mnuSyntaxCpp.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.JavaServerPages) {
				mnuSyntaxJsp.Checked = true ;
				mnuSyntaxJsp.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.XML) {
				mnuSyntaxXml.Checked = true ;
				mnuSyntaxXml.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Cobol) {
				mnuSyntaxCobol.Checked = true ;
				mnuSyntaxCobol.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.C) {
				mnuSyntaxC.Checked = true ;
				mnuSyntaxC.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.SQLServerSQL) {
				mnuSyntaxSqlServer.Checked = true ;
				mnuSyntaxSqlServer.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.OracleSQL) {
				mnuSyntaxOracle.Checked = true ;
				mnuSyntaxOracle.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.DB2) {
				mnuSyntaxDb2.Checked = true ;
				mnuSyntaxDb2.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Bat) {
				mnuSyntaxBat.Checked = true;
				mnuSyntaxBat.RadioCheck = true;
			}
			else if (EditorComp.Syntax == Syntaxtype.VBScript) {
				mnuSyntaxVBScript.Checked = true ;
				mnuSyntaxVBScript.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.JavaScript) {
				mnuSyntaxJavaScript.Checked = true ;
				mnuSyntaxJavaScript.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Perl) {
				mnuSyntaxPerl.Checked = true ;
				mnuSyntaxPerl.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Ruby) {
				mnuSyntaxRuby.Checked = true ;
				mnuSyntaxRuby.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.Python) {
				mnuSyntaxPython.Checked = true ;
				mnuSyntaxPython.RadioCheck = true ;
			}
			else if (EditorComp.Syntax == Syntaxtype.PostgreSQL)
			{
				mnuSyntaxPostgre.Checked = true ;
				mnuSyntaxPostgre.RadioCheck = true;
			}
			else {
				mnuSyntaxNone.Checked = true ;
				mnuSyntaxNone.RadioCheck = true ;
			}
		}

		/// <summary>
		/// The toolbar's syntax drop-down marks the same syntax as the Syntax menu; its items carry
		/// the same texts as the menu's.
		/// </summary>
		private void ctxToolSyntax_Popup(object sender, System.EventArgs e) {
			// Items are matched by Text, so a toolbar item whose text matches no menu item keeps
			// its old marks.
			mnuSyntax_Popup (sender , e);
			foreach (MenuItem ctx in ctxToolSyntax.MenuItems) {
				foreach (MenuItem tmp in mnuSyntax.MenuItems) {
					if (tmp.Text == ctx.Text) {
						ctx.Checked = tmp.Checked ;
						ctx.RadioCheck = tmp.RadioCheck ;
					}
				}
			}
		}

		/// <summary>
		/// Switches to Java and reloads its colours and keyword style from the JColor and JStyle
		/// elements, looked up by parent name. Each colour is stored as a signed ARGB integer and
		/// parsed with int.Parse, so a non-numeric value throws out of the handler. The Comment
		/// colour is used for both comment kinds, and the QuotedStr colour for both quote kinds.
		/// </summary>
		private void mnuSyntaxJava_Click(object sender, System.EventArgs e) {
			EditorComp.Syntax = Syntaxtype.Java ;
			string nl = ReadConfig ("JColor" , "-1" , "Prepro");
			EditorComp.JavaPreProWordColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			nl = ReadConfig ("JColor" , "-1" , "Comment");
			EditorComp.JavaMultiLineCommentColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			EditorComp.JavaSingleLineCommentColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			nl = ReadConfig ("JColor" , "-1" , "Keyword");
			EditorComp.JavaKeyWordColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			nl = ReadConfig ("JColor" , "-1" , "QuotedStr");
			EditorComp.JavaDoubleQuoteColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			EditorComp.JavaSingleQuoteColor = System.Drawing.Color.FromArgb (int.Parse (nl));
			nl = ReadConfig ("JStyle" , "Regular" , "Keyword");
			// The keyword style is reset to Regular before flags are added, so a style from an
			// earlier call doesn't carry over.
			EditorComp.JavaKeyWordStyle = System.Drawing.FontStyle.Regular ;
			if (nl != "Regular") {
				// The setting is split at commas and each word is trimmed. For example, "Bold,
				// Italic" ORs Bold and Italic together. Words other than the three tested, such as
				// "Strikeout", are ignored.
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
