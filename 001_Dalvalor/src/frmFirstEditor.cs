using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

namespace Dalvalor
{
	/// <summary>
	/// frmFirstEditor 的摘要说明。
	/// </summary>
	public partial class frmFirstEditor : System.Windows.Forms.Form
	{
		#region ...
		private bool blnByGuiInsert = false;
		private IntPtr[] m_nWindowHandle;
		private int m_numWindowCount;
		/// <summary>
		/// A private lock object that nothing outside this class can reach, so locking on it never
		/// contends with code that locks on the form itself.
		/// </summary>
		private object m_oWindowLocker = new object();
		internal bool IsErrVisible = false;
		frmOutputErr frmOutErr = null;

		public int MacroEditorCount = 0;
		public int MacroEditorMax = 100;
		private KeyStates nStatusControl;
		/// <summary>
		/// Held as a byte, so values run from 0 to 255. Adding more than 256 themes would wrap
		/// around.
		/// </summary>
		internal byte numTheme = 0;

		// 界面设置
		// 窗口设置
		private Point p = new Point(0, 0);
		/// <summary>
		/// The parameterless Size starts at 0 by 0 until something assigns it.
		/// </summary>
		private Size s = new Size();
		// 显示设置
		private Image picBookMarked = Dalvalor.My.Resources.Resources.m_ico_BookMarked.ToBitmap();
		private Image picInsertScript = Dalvalor.My.Resources.Resources.m_ico_InsertScript.ToBitmap();
		// 功能设置
		public WinForm frmFind;
		public bool SavePosition = false;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.StatusBar staMy;
		private System.Windows.Forms.StatusBarPanel pnlInfo;
		internal System.Windows.Forms.MainMenu mnuEditor;
		private System.Windows.Forms.MenuItem mniTNew;
		private System.Windows.Forms.MenuItem mniTOpen;
		private System.Windows.Forms.MenuItem mniTSave;
		private System.Windows.Forms.MenuItem mniExit;
		private System.Windows.Forms.MenuItem mniTTrunk;
		private System.Windows.Forms.MenuItem mniEdit;
		private System.Windows.Forms.MenuItem mniEdit_Undo;
		private System.Windows.Forms.MenuItem mniEdit_Redo;
		private System.Windows.Forms.MenuItem mniEdit_Cut;
		private System.Windows.Forms.MenuItem mniEdit_Copy;
		private System.Windows.Forms.MenuItem mniEdit_Paste;
		private System.Windows.Forms.MenuItem mniEdit_Delete;
		private System.Windows.Forms.MenuItem mniFind;
		private System.Windows.Forms.MenuItem mniFind_Find;
		private System.Windows.Forms.MenuItem mniEdit_SelectedAll;
		private System.Windows.Forms.MenuItem mniETime;
		private System.Windows.Forms.MenuItem mniEWhite;
		private System.Windows.Forms.MenuItem MenuItem3;
		private System.Windows.Forms.MenuItem mniFind_FindPrev;
		private System.Windows.Forms.MenuItem mniFind_Replace;
		private System.Windows.Forms.MenuItem mniFind_GoTo;
		private System.Windows.Forms.MenuItem MenuItem7;
		private System.Windows.Forms.MenuItem mniFind_Mark;
		private System.Windows.Forms.MenuItem mniFind_ClearMark;
		private System.Windows.Forms.MenuItem mniFind_MarkLine;
		private System.Windows.Forms.MenuItem mniFind_ClearMarkLine;
		private System.Windows.Forms.MenuItem mniFind_NextMark;
		private System.Windows.Forms.MenuItem mniFind_PrevMark;
		private System.Windows.Forms.MenuItem MenuItem14;
		private System.Windows.Forms.MenuItem mniFind_FindInDirectory;
		private System.Windows.Forms.MenuItem mniFind_NextErr;
		private System.Windows.Forms.MenuItem mniFind_PrevErr;
		private System.Windows.Forms.MenuItem mniFormat;
		private System.Windows.Forms.MenuItem mniFormat_WordWrap;
		private System.Windows.Forms.MenuItem mniFormat_Font;
		private System.Windows.Forms.MenuItem mniFormat_Paint;
		private System.Windows.Forms.MenuItem MenuItem21;
		private System.Windows.Forms.MenuItem mniFormat_Typeface;
		private System.Windows.Forms.MenuItem mniFormat_Fold;
		private System.Windows.Forms.MenuItem mniFormat_Unfold;
		private System.Windows.Forms.MenuItem mniFormat_Fold1;
		private System.Windows.Forms.MenuItem mniFormat_Unfold1;
		private System.Windows.Forms.MenuItem mniFormat_FormatFunc;
		private System.Windows.Forms.MenuItem mniView;
		private System.Windows.Forms.MenuItem mniView_Errors;
		private System.Windows.Forms.MenuItem mniTools;
		private System.Windows.Forms.MenuItem mniTools_TaskList;
		private System.Windows.Forms.MenuItem mniOption;
		private System.Windows.Forms.ContextMenu mnuPopup;
		private System.Windows.Forms.MenuItem mniPopup_ToolHistory;
		private System.Windows.Forms.MenuItem mniPopup_ToolHistory_Clear;
		private System.Windows.Forms.MenuItem mniPopup_DebugHistory;
		private System.Windows.Forms.MenuItem mniPopup_DebugHistory_Debug;
		private System.Windows.Forms.MenuItem mniPopup_DebugHistory_Step;
		private System.Windows.Forms.MenuItem mniPopup_DebugHistory_Unit;
		private System.Windows.Forms.MenuItem mniPopup_DebugHistory_Clear;
		private System.Windows.Forms.MenuItem mniFormat_Indent;
		private System.Windows.Forms.StatusBarPanel pnlTitle;
		private System.Windows.Forms.ProgressBar pgbTitle;
		private System.Windows.Forms.MenuItem mniFormat_TabIndent;
		private System.Windows.Forms.MenuItem mniFormat_RetreatIndent;
		private System.Windows.Forms.MenuItem MenuItem53;
		private System.Windows.Forms.MenuItem mniCall;
		private System.Windows.Forms.MenuItem mniCall_Compile;
		private System.Windows.Forms.MenuItem MenuItem59;
		private System.Windows.Forms.MenuItem MenuItem27;
		private System.Windows.Forms.MenuItem MenuItem28;
		private System.Windows.Forms.MenuItem mniTSaveAs;
		private System.Windows.Forms.MenuItem mniFormat_UnfoldAsTree;
		private System.Windows.Forms.MenuItem mniView_ToolHistory;
		private System.Windows.Forms.MenuItem mniView_DebugHistory;
		private System.Windows.Forms.MenuItem MenuItem55;
		private System.Windows.Forms.MenuItem mniView_Information;
		private System.Windows.Forms.MenuItem mniView_Find;
		private System.Windows.Forms.MenuItem MenuItem57;
		private System.Windows.Forms.MenuItem mniOption_ShowBackup;
		private System.Windows.Forms.MenuItem mniOption_FormatMirror;
		private System.Windows.Forms.MenuItem mniHelp;
		private System.Windows.Forms.MenuItem mniHelp_Editor;
		private System.Windows.Forms.MenuItem mniOption_Editor;
		private System.Windows.Forms.MenuItem mniOption_Format;
		private System.Windows.Forms.MenuItem mniOption_Compile;
		private System.Windows.Forms.MenuItem mniOption_SyntaxCheck;
		private System.Windows.Forms.MenuItem mniOption_ShortCut;
		private System.Windows.Forms.MenuItem mniOption_UIPermit;
		private System.Windows.Forms.MenuItem mniHelp_About;
		private System.Windows.Forms.MenuItem MenuItem45;
		private System.Windows.Forms.MenuItem mniView_TcList;
		private System.Windows.Forms.MenuItem mniOption_Other;
		private System.Windows.Forms.MenuItem MenuItem96;
		private System.Windows.Forms.MenuItem MenuItem16;
		private System.Windows.Forms.MenuItem MenuItem18;
		internal System.Windows.Forms.ImageList imlBookMarked;
		private System.Windows.Forms.MenuItem MenuItem20;
		private System.Windows.Forms.MenuItem mniHelp_Help;
		private System.Windows.Forms.MenuItem mniHelp_DemeterLanguage;
		private System.Windows.Forms.MenuItem MenuItem17;
		private System.Windows.Forms.MenuItem MenuItem22;
		private System.Windows.Forms.MenuItem MenuItem23;
		private System.Windows.Forms.MenuItem MenuItem24;
		private System.Windows.Forms.MenuItem MenuItem25;
		private System.Windows.Forms.MenuItem MenuItem26;
		private System.Windows.Forms.MenuItem mniSkin;
		private System.Windows.Forms.MenuItem MenuItem29;
		private System.Windows.Forms.MenuItem MenuItem30;
		private System.Windows.Forms.MenuItem MenuItem31;
		private System.Windows.Forms.MenuItem MenuItem32;
		private System.Windows.Forms.MenuItem MenuItem34;
		private System.Windows.Forms.MenuItem MenuItem35;
		private System.Windows.Forms.MenuItem MenuItem36;
		private System.Windows.Forms.MenuItem MenuItem37;
		private System.Windows.Forms.MenuItem MenuItem38;
		private System.Windows.Forms.MenuItem MenuItem39;
		private System.Windows.Forms.MenuItem MenuItem40;
		private System.Windows.Forms.MenuItem MenuItem41;
		private System.Windows.Forms.MenuItem MenuItem42;
		private System.Windows.Forms.MenuItem MenuItem43;
		private System.Windows.Forms.MenuItem MenuItem44;
		private System.Windows.Forms.MenuItem MenuItem46;
		private System.Windows.Forms.MenuItem MenuItem48;
		private System.Windows.Forms.MenuItem mniSkinWindowLight;
		private Dalvalor.LorlaTra.LorlaTra txtEditor;
		private System.Windows.Forms.MenuItem mniSkinWindowLightOne;
		private System.Windows.Forms.MenuItem mniSkinWindowLightTwo;
		private System.Windows.Forms.MenuItem mniSkinWindowLightThree;
		private System.Windows.Forms.MenuItem mniSkinWindowLightFour;
		private System.Windows.Forms.MenuItem mniSkinWindowLightFive;
		private System.Windows.Forms.MenuItem mniSkinWindowLightSix;
		private System.Windows.Forms.MenuItem mniSkinWindowLightSeven;
		private System.Windows.Forms.MenuItem mniSkinWindowLightEight;
		private System.Windows.Forms.MenuItem mniSkinBluePurple;
		private System.Windows.Forms.MenuItem mniSkinDarkRed;
		private System.Windows.Forms.MenuItem mniSkinAutumn;
		private System.Windows.Forms.OpenFileDialog dlgFile;
		private System.Windows.Forms.SaveFileDialog dlgSaveAs;
		private System.Windows.Forms.MenuItem mniSkinDarkBlue;
		private System.Windows.Forms.MenuItem mniSkinGreenHouse;
		private System.Windows.Forms.MenuItem mniSkinBlackDark;
		private System.Windows.Forms.MenuItem mniSkinBlackDark2;
		private System.Windows.Forms.MenuItem mniSkinBlackDark3;
		private System.Windows.Forms.MenuItem mniSkinBlackDark4;
		private System.Windows.Forms.MenuItem mniSkinBlack;
		private System.Windows.Forms.MenuItem mniSkinBrown;
		private System.Windows.Forms.MenuItem mniSkinWeddingGreen;
		private System.Windows.Forms.MenuItem mniSkinZhiYuanQingRou;
		private System.Windows.Forms.MenuItem mniSkinZhiYuanFuTao;
		private System.Windows.Forms.MenuItem mniSkinEmotion;
		private System.Windows.Forms.MenuItem mniSkinTuHuaNan;
		private System.Windows.Forms.MenuItem mniSkinMotherCountry;
		private System.Windows.Forms.MenuItem mniSkinChinaFlag;
		private System.Windows.Forms.MenuItem mniSkinOrchid;
		private System.Windows.Forms.MenuItem mniSkinWinterDream;
		private System.Windows.Forms.MenuItem mniSkinSkyCloud;
		private System.Windows.Forms.MenuItem mniSkinSapientHouse;
		private System.Windows.Forms.MenuItem mniSkinBlackHouse;
		private System.Windows.Forms.MenuItem mniSkinCornflower;
		private System.Windows.Forms.MenuItem mniSkinMikuColor;
		private System.Windows.Forms.MenuItem mniSkinWindow;
		private System.Windows.Forms.MenuItem mniSkinWindowDepth;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthOne;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthTwo;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthThree;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthFour;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthFive;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthSix;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthSeven;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthEight;
		private System.Windows.Forms.MenuItem mniSkinBluePurpleAndYellow;
		private System.Windows.Forms.MenuItem mniSkinDarkRedAndBlue;
		private System.Windows.Forms.MenuItem mniSkinAutumnAndBlue;
		private System.Windows.Forms.MenuItem mniSkinDarkBlueAndOrange;
		private System.Windows.Forms.MenuItem mniSkinGreenHouseAndViolet;
		internal System.Windows.Forms.Timer tmrDeleteBackuup;
		private System.Windows.Forms.MenuItem mniSkinBlackDark2AndRed;
		private System.Windows.Forms.MenuItem mniSkinBlackDark3Rainbow;
		private System.Windows.Forms.MenuItem mniSkinBlackDark4Blue;
		private System.Windows.Forms.MenuItem mniSkinBlackAndRainbow;
		private System.Windows.Forms.MenuItem mniSkinBrownAndBeees;
		private System.Windows.Forms.MenuItem mniSkinWeddingGreenAndPink;
		private System.Windows.Forms.MenuItem mniSkinZhiYuanQingRouAndPink;
		private System.Windows.Forms.MenuItem mniSkinZhiYuanFuTaoAndBlue;
		private System.Windows.Forms.MenuItem mniSkinOpenDisk;
		private System.Windows.Forms.StatusBarPanel pnlColLn;
		private System.Windows.Forms.StatusBarPanel pnlIME;
		private System.Windows.Forms.ToolBar tlbFormat;
		internal System.Windows.Forms.ToolBar tlbToolBar;
		private System.Windows.Forms.ToolBarButton tbbNone;
		private System.Windows.Forms.ToolBarButton tbbNewFile;
		private System.Windows.Forms.ToolBarButton tbbOpenFile;
		private System.Windows.Forms.ToolBarButton tbbSaveFile;
		private System.Windows.Forms.ToolBarButton tbbNone2;
		private System.Windows.Forms.ToolBarButton tbbAddBookMark;
		private System.Windows.Forms.ToolBarButton tbbPrevBookMark;
		private System.Windows.Forms.ToolBarButton tbbNextBookMark;
		private System.Windows.Forms.ToolBarButton tbbNone3;
		private System.Windows.Forms.ToolBarButton tbbFont;
		private System.Windows.Forms.ToolBarButton tbbColor;
		private System.Windows.Forms.ToolBarButton tbbInsertScript;
		private System.Windows.Forms.ToolBarButton tbbScriptPath;
		private System.Windows.Forms.ToolBarButton tbbScriptPath2;
		private System.Windows.Forms.ToolBarButton tbbScriptPath3;
		private System.Windows.Forms.ToolBarButton tbbScriptPath4;
		private System.Windows.Forms.ToolBarButton tbbScriptPath5;
		private System.Windows.Forms.ToolBarButton tbbScriptPath6;
		private System.Windows.Forms.ToolBarButton tbbScriptPath7;
		private System.Windows.Forms.ToolBarButton tbbScriptPath8;
		private System.Windows.Forms.ToolBarButton tbbScriptPath9;
		private System.Windows.Forms.ToolBarButton tbbScriptPath10;
		private System.Windows.Forms.ToolBarButton tbbMore;
		private System.Windows.Forms.ToolBarButton tbbHelp;
		private System.Windows.Forms.ToolBarButton tbbExtra1;
		private System.Windows.Forms.ToolBarButton tbbExtra2;
		private System.Windows.Forms.ToolBarButton tbbExtra3;
		private System.Windows.Forms.ToolBarButton tbbExtra4;
		private System.Windows.Forms.ToolBarButton tbbExtra5;
		private System.Windows.Forms.ContextMenu mnuPopup_ErrList;
		private System.Windows.Forms.MenuItem mniSkinEmotionAndBlue;
		private System.Windows.Forms.ContextMenu mnuPopup_ToolHistory;
		private System.Windows.Forms.ContextMenu mnuPopup_DebugHistory;
		private System.Windows.Forms.ContextMenu mnuPopup_Word;
		private System.Windows.Forms.ContextMenu mnuPopup_MarkLine;
		private System.Windows.Forms.ContextMenu mnuPopup_FastFormat;
		private System.Windows.Forms.ContextMenu mnuPopup_Skin;
		private System.Windows.Forms.MenuItem mniSkinTuHuaNanAndViolet;
		private System.Windows.Forms.MenuItem mniSkinMotherCountryAndRed;
		private System.Windows.Forms.MenuItem mniSkinChinaFlagAndRed;
		private System.Windows.Forms.MenuItem mniSkinOrchidAndViolet;
		private System.Windows.Forms.MenuItem mniSkinWinterDreamAndBlue;
		private System.Windows.Forms.MenuItem mniSkinSkyCloudAndBlue;
		private System.Windows.Forms.MenuItem mniSkinSapientHouseAndGreen;
		private System.Windows.Forms.MenuItem mniSkinBlackHouseAndBlue;
		private System.Windows.Forms.MenuItem mniSkinCornflowerAndBlue;
		private System.Windows.Forms.MenuItem mniSkinSomeColor;
		private System.Windows.Forms.MenuItem mniSkinWindowLightOneAndBlueWind;
		private System.Windows.Forms.MenuItem mniSkinWindowLightTwoAndStrageLight;
		private System.Windows.Forms.MenuItem mniSkinWindowLightThreeAndMatrix;
		private System.Windows.Forms.MenuItem mniSkinWindowLightFourAndOriginalWood;
		private System.Windows.Forms.MenuItem mniSkinWindowLightFiveForViolet;
		private System.Windows.Forms.MenuItem mniSkinWindowLightSixForSanpai;
		private System.Windows.Forms.MenuItem mniSkinWindowLightSevenForBluebell;
		private System.Windows.Forms.MenuItem mniSkinWindowLightEightForOrange;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthOneForBlueWind;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthTwoForStrageLight;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthThreeForMatrix;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthFourForOriginalWood;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthFiveForViolet;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthSixForSanpai;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthSevenForBluebell;
		private System.Windows.Forms.MenuItem mniSkinWindowDepthEightForOrange;
		private System.Windows.Forms.MenuItem mniPopup_Word;
		private System.Windows.Forms.MenuItem mniPopup_Word_Clear;
		private System.Windows.Forms.MenuItem mniEdit_FastFormat_UCAMmode;
		private System.Windows.Forms.MenuItem mniPopup_Cut;
		private System.Windows.Forms.MenuItem mniPopup_Copy;
		private System.Windows.Forms.MenuItem mniPopup_Paste;
		private System.Windows.Forms.MenuItem mniPopup_Delete;
		private System.Windows.Forms.ToolBarButton tbbSoftInfo;
		private System.Windows.Forms.MenuItem MenuItem49;
		private System.Windows.Forms.MenuItem mniPopup_SelectedAll;
		private System.Windows.Forms.MenuItem MenuItem51;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine;
		private System.Windows.Forms.MenuItem mniPopup_ClearMarkLine;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Lighter;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Lighter_Red;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Lighter_Blue;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Lighter_Purple;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Lighter_Brown;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Lighter_Green;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Thinker;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Thinker_Red;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Thinker_Blue;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Thinker_Purple;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Thinker_Brown;
		private System.Windows.Forms.MenuItem mniPopup_MarkLine_Thinker_Green;
		private System.Diagnostics.Process prcConvert;
		private System.Windows.Forms.MenuItem mniScript;
		private System.Windows.Forms.MenuItem mniUpdate;
		private System.Windows.Forms.Timer tmrRestart;
		private System.Windows.Forms.MenuItem MenuItem99;
		private ShortCutEventHandler m_evtShortCut;
		#endregion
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
		#region Destructor
		/// <summary>
		/// Releases the designer-created components only when disposing is true, which means
		/// Dispose was called explicitly. On the finalizer path those managed objects may already
		/// have been finalized, so they are left alone. base.Dispose runs last, after this form's
		/// own components are released, and on both paths.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// components stays null when the designer added nothing that needs a container, so
				// it must be checked before use.
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion
	}
}
