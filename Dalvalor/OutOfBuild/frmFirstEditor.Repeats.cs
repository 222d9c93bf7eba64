using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Dalvalor
{
	// Out of the build: the second copies of frmFirstEditor members that stood in more than one of
	// its files (the built copy of each is named above it), and a handler for an item that the
	// designer does not create.
	public partial class frmFirstEditor : System.Windows.Forms.Form
	{
		// frmFirstEditor.cs: the user32 imports (built: the block in frmFirstEditor.ApplySettings.cs).
		#region [DllImport]

		/// <summary>
		/// The callback delegate passed here must stay reachable until EnumWindows returns;
		/// otherwise the garbage collector can free it while native code is still calling it. The
		/// callback returns nonzero to continue and zero to stop. lParam is handed to every
		/// callback call unchanged.
		/// </summary>
		[DllImport("user32", EntryPoint = "EnumWindows")]
		private static extern int EnumWindows_(EnumWindowCallBack callback, int lParam);

		/// <summary>
		/// CharSet.Auto binds to the Unicode entry point on NT-based Windows. The StringBuilder
		/// needs a capacity of at least maxCount. The return value is the number of characters
		/// copied, excluding the terminator, and is 0 both for an empty title and on failure.
		/// </summary>
		[DllImport("user32", EntryPoint = "GetWindowText", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern int GetWindowText_(IntPtr hWnd, System.Text.StringBuilder text, int maxCount);

		/// <summary>
		/// Nonzero only reflects the visible style of the window and its parents; a window that is
		/// fully covered by others still counts as visible.
		/// </summary>
		[DllImport("user32", EntryPoint = "IsWindowVisible")]
		private static extern int IsWindowVisible_(IntPtr hWnd);

		/// <summary>
		/// Windows may refuse to bring another window forward, for example when this process is not
		/// in the foreground, and then returns 0. Callers should not treat a successful call as
		/// guaranteed.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
		private static extern int SetForegroundWindow_(IntPtr hWnd);

		/// <summary>
		/// nCmdShow takes the SW_ constants. The return value tells whether the window was visible
		/// before the call, not whether the call succeeded.
		/// </summary>
		[DllImport("User32.Dll", EntryPoint = "ShowWindow")]
		private static extern int ShowWindow_(IntPtr hWnd, int nCmdShow);

		/// <summary>
		/// hWndInsertAfter is declared as int so the special placement values, such as -1 for
		/// topmost, can be passed directly. uFlags takes the SWP_ flags, and those flags decide
		/// whether X, Y, cx and cy are used at all.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetWindowPos")]
		private static extern bool SetWindowPos_(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		#endregion
		// frmFirstEditor.SyntaxMenus.cs: the user32 imports (built: the block in frmFirstEditor.ApplySettings.cs).
    [System.Runtime.InteropServices.DllImport("user32", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    static extern int GetWindowText(IntPtr hwnd, System.Text.StringBuilder lpString, int cch);
    [System.Runtime.InteropServices.DllImport("user32")]
    static extern int EnumWindows(EnumCallback cb, int y);
    [System.Runtime.InteropServices.DllImport("user32")]
    static extern int IsWindowVisible(IntPtr hwnd);
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    static extern bool SetWindowPos(IntPtr hWnd, Int32 hWndInsertAfter, Int32 x, Int32 y, Int32 cx, Int32 cy, UInt32 uFlags);
		// frmFirstEditor.ScriptSyntaxMenus.cs: the user32 imports (built: the block in frmFirstEditor.ApplySettings.cs).
        [DllImport("user32", EntryPoint = "EnumWindows")]
        private static extern int EnumWindows(dv callback, int lParam);
        [DllImport("user32", EntryPoint = "GetWindowText", CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);
        [DllImport("user32", EntryPoint = "IsWindowVisible")]
        private static extern int IsWindowVisible(IntPtr hWnd);
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern int SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32.Dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint flags);
		// frmFirstEditor.FileEditViewMenus.cs: the shortcut delegate (built: frmFirstEditor.KeyMacro.cs).
		public delegate void ShortCutEventHandler(object sender , ShortCutEventArgs e);
		// frmFirstEditor.FileEditViewMenus.cs: Closed (built: frmFirstEditor_Closed in frmFirstEditor.SyntaxMenus.cs).
		private void frmFirstEditor_Closed(object sender, System.EventArgs e) {
			this.Close ();
		}
		// frmFirstEditor.ApplySettings.cs: new file (built: mnuNewPlain_Click in frmFirstEditor.ApplySettings.cs).
        private void miNewFile_Click(object sender, System.EventArgs e)
        {
            lorlaTra1.Clear(false);
            lorlaTra1.ClearUndo();
            // Setting this flag makes the next timer tick run OpenParameters again, so the saved
            // settings are reapplied to the new document.
            this.openParametersPending = true;
            this.mk.Enabled = true;
        }
		// frmFirstEditor.ApplySettings.cs: the delayed start tick (built: timer1_Tick in frmFirstEditor.KeyMacro.cs).
        /// <summary>
        /// Runs OpenParameters once each time the flag is set.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (this.openParametersPending == true)
            {
                // The flag is cleared before the work starts. A later tick, or an exception thrown
                // during loading, then cannot start a second run.
                this.openParametersPending = false;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    OpenParameters(null, null);
                }
                finally
                {
                    // Restored in finally so the wait cursor does not stay if loading throws.
                    this.Cursor = Cursors.Default;
                }
            }
        }
		// frmFirstEditor.SyntaxMenus.cs: the empty Ruby handler (built: mnuSyntaxRuby_Click in frmFirstEditor.ScriptSyntaxMenus.cs).
    void SetlbRuby(System.Object sender, System.EventArgs e){
    }
		// frmFirstEditor.ScriptSyntaxMenus.cs: no syntax (built: mnuSyntaxNone_Click in frmFirstEditor.ApplySettings.cs).
        /// <summary>
        /// Plain text needs no colours, so only the syntax is switched.
        /// </summary>
        private void miSyntaxText_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.Text;
        }
		// frmFirstEditor.SyntaxMenus.cs: a handler for an RPG syntax item that frmFirstEditor.Designer.cs does not create
		// (and a Syntaxtype member that the editor control does not have).
    void SetlbRPG(System.Object sender, System.EventArgs e){
      this.lorlaTra1.Syntax=Syntaxtype.RPG2;
    }
	}
}
