/*
 * Declares the state and some of the window-level plumbing of a partial UserControl text editor: a
 * large set of Color and FontStyle fields, caret, selection, completion and file fields, and
 * private delegate fields for its events. Win32 caret functions are imported so the caret of the
 * inner MainEditor window can be hidden and destroyed directly. On Load the control checks a key,
 * then hooks its parent form's Activated and Deactivate events. Deactivation hides the caret,
 * drops transient mouse, key and loading state and closes the suggestion popup, while activation
 * enables a timer only if MainEditor had focus. Dispose destroys the thread's caret before
 * releasing the component container.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Dalvalor.EditorBase;
using Dalvalor.LorlaTra.BookMarks;

namespace Dalvalor.LorlaTra
{
	using System;

	[Designer(typeof(LorlaTraDesigner))]
	public sealed partial class LorlaTra : UserControl, ICloneable
	{
		/// <summary>
		/// The Color and FontStyle fields in this run are plain value fields, so until something
		/// assigns them a Color reads as Color.Empty and a FontStyle as Regular (0), and any code
		/// that reads one early gets those defaults.
		/// </summary>
		private string tabMarker;
		private string OtherLineMarker;
		private string CurrentLineMarker;
		private string spaceMarker;
		private string ideographicSpaceMarker;
		private Color bracketBorderColor;
		private Color BracketFillColor;
		private Color textColor;
		private Color CurrentLineMarkerColor;
		private Color tabMarkerColor;
		private Color spaceMarkerColor;
		private Color IdeographicSpaceColor;
		private Color OtherLineMarkerColor;
		private bool homeGoesToFirstColumn;
		private Color SeparatorColor;
		private byte wheelStepLines;
		private byte pageUpDownLines;
		private bool autoCalcLines;
		private bool halfPage;
		private Color LineNumberColor2;
		private Color rulerNumberColor;
		private Color rulerTickColor;
		private Color rulerCaretColor;
		private string placeholderText;
		private bool RefreshEditorOnScroll;
		private SqlIs sqlDialect;
		private Color keywordColor2;
		private Color directiveColor;
		private Color conditionalTextColor;
		private Color javaSingleLineCommentColor;
		private Color disabledTextColor;
		private Color javaSingleQuoteColor;
		private FontStyle baseStyle;
		private Color PrimaryTextColor;
		private Color SecondaryTextColor2;
		private Color TertiaryTextColor2;
		private Color javaScriptSingleLineCommentColor;
		private Color QuaternaryTextColor;
		private Color javaScriptSingleQuoteColor;
		private FontStyle PlainFontStyle;
		private FontStyle AlternateFontStyle;
		private Color boldTokenColor;
		private Color commentTokenColor;
		private Color emphasisTokenColor;
		private Color plainTokenColor;
		private Color cppSingleLineCommentColor;
		private Color quotedTokenColor;
		private Color FirstAccentColor;
		private FontStyle boldFontStyle;
		private FontStyle emphasisFontStyle;
		private FontStyle commentFontStyle;
		private Color SecondAccentColor;
		private Color TertiaryTextColor;
		private Color FourthAccentColor;
		private Color FifthAccentColor;
		private Color HeadingColor;
		private Color BaseTextColor;
		private Color BaseStringColor;
		private FontStyle BoldMarkupStyle;
		private FontStyle ItalicMarkupStyle;
		private FontStyle UnderlineMarkupStyle;
		private Color BaseCommentColor;
		private Color BaseNumberColor;
		private Color KeywordColor;
		private Color emphasisColor;
		private Color NumberColor;
		private FontStyle BoldBlockStyle;
		private FontStyle ItalicBlockStyle;
		private Color EleventhAccentColor;
		private Color TwelfthAccentColor;
		private Color ThirteenthAccentColor;
		private Color ForeColor2;
		private Color BackColor2;
		private Color BookmarkColor;
		private Color CurrentLineColor;
		private Color ReadingBackColor;
		private Color highlightColor;
		private FontStyle baseFontStyle;
		private Color selectionColor;
		private Color SelectionTextColor;
		private Color MatchHighlightColor;
		private Color CommentColor4;
		private FontStyle keywordFontStyle;
		private FontStyle commentFontStyle2;
		private Color MarginColor2;
		private Color secondStyleColor;
		private Color identifierColor;
		private Color alternatePlainColor;
		private Color commentColor2;
		private FontStyle BoldSymbolStyle;
		private FontStyle ItalicSymbolStyle;
		private Color KeywordTextColor;
		private Color FunctionTextColor;
		private Color CommentTextColor;
		private Color FifteenthAccentColor;
		private Color SixteenthAccentColor;
		private FontStyle BoldEmphasisStyle;
		private FontStyle ItalicEmphasisStyle;
		private Color FirstMarkupColor;
		private Color EighteenthAccentColor;
		private Color NineteenthAccentColor;
		private Color CombinedMarkupColor;
		private Color rubySingleQuoteColor;
		private FontStyle BoldUnderlineStyle;
		private FontStyle ItalicUnderlineStyle;
		private Color boldTextColor;
		private Color SelectionColor2;
		private FontStyle defaultStyle;
		private Color SelectionTextColor2;
		private Color HighlightColor2;
		private Color HighlightTextColor;
		private Color ErrorColor2;
		private FontStyle TextFontStyle;
		private Color keywordColor;
		private Color CommentColor;
		private Color SelectionColor4;
		private Color LineNumberColor;
		private Color MarginColor;
		private Color ErrorColor;
		private FontStyle fontStyle;
		private Color KeywordColor2;
		private Color StringColor;
		private Color CommentColor2;
		private Color sqlServerMultiCommentColor;
		private Color OperatorColor;
		private Color IdentifierColor;
		private FontStyle PlainFontStyle2;
		private FontStyle KeywordFontStyle;
		private FontStyle StringFontStyle;
		private Color FirstHighlightColor;
		private Color SecondHighlightColor;
		private Color commentColor;
		private Color DimmedTextColor;
		private Color DefaultTextColor;
		private FontStyle HighlightFontStyle;
		private FontStyle AlternateFontStyle2;
		private Color ModeBeginColor;
		private Color ModeEndColor;
		private Color ModeResetColor;
		private Color ModeFlagColor;
		private Color ModeToggleColor;
		private FontStyle normalFontStyle;
		private FontStyle alternateFontStyle;
		private Color KeywordColor3;
		private Color db2MultiCommentColor;
		private Color CommentColor3;
		private Color EndTagColor;
		private FontStyle EditorFontStyle;
		private Color ActiveTextColor;
		private Color SecondaryTextColor;
		private Color delphiSingleLineCommentColor;
		private Color delphiDoubleQuoteColor;
		private Color EmphasisTextColor;
		private FontStyle TextFontStyle2;
		private Color BorderColor;
		private Color ShadowColor;
		private Color plainTextColor;
		private Color markupColor;
		private Color numberColor;
		private Color stringColor;
		private Color KeywordColor4;
		private Color markerColor;
		private Color TextColor;
		private Color CommentColor5;
		private Color FirstCategoryColor;
		private Color SecondCategoryColor;
		private BookMark BookMarkItem;
		private CaretShape caretShape;
		private int caretYOffset;
		private Point mouseDownPoint;
		private Point lastMousePoint;
		private bool isResizingList;
		/// <summary>
		/// An untyped ArrayList, so whatever reads the suggestion items must cast each element back
		/// to its real type.
		/// </summary>
		private ArrayList suggestionItems;
		private int suggestionIndex;
		private bool IsCompletionVisible;
		private string completionPrefix;
		private int completionPrefixCursor;
		private string[] completionWords;
		private bool wordListEnabled;
		private bool memberListEnabled;
		private Assembly[] referencedAssemblies;
		private bool baseLineVisible;
		private int baseLinePos;
		private int baseLineX;
		private bool isReadOnly;
		private string licenseKey;
		private string LicenseKey2;
		private string[] findWords;
		private string[] replaceWords;
		private int openBracketLine;
		private int openBracketColumn;
		private int closeBracketLine;
		private int closeBracketColumn;
		private FindOption findOption;
		private string findText;
		private bool useSpacesForTab;
		private EncodingKind encodingKind;
		private string encodingName;
		private NewLineKind newLineKind;
		private string newLineString;
		private EditorFileState findDialog;
		private bool isWatchingFile;
		private DateTime lastWriteTime;
		private bool ShowEndOfFile;
		private bool ShowContinuationMarker;
		private bool ShowTabs;
		private bool ShowIdeographicSpaces;
		private bool ShowSpaces;
		private bool isModified;
		private Color SelectionColor3;
		private ContextMenu EditorContextMenu;
		private MenuItem CutMenuItem;
		private MenuItem CopyMenuItem;
		private MenuItem PasteMenuItem;
		private Panel EditorHostPanel;
		/// <summary>
		/// The Forms Timer is named in full because System.Threading, also imported, has its own
		/// Timer class; this one raises Tick on the UI thread, so its handler may touch controls
		/// directly.
		/// </summary>
		private System.Windows.Forms.Timer RefreshTimer;
		private ImageList BookmarkImages;
		private LineRenderer lineDrawer;
		private LineWidthDelegate lineWidthMeasurer;
		private bool isHighlighting;
		private Syntaxtype syntaxType;
		private SyntaxDefinitions tokenizer;
		private EditHistory editHistory;
		private int lastColumn;
		private Cursor NormalCursor;
		private Cursor DragCursor;
		private SaveFileDialog saveFileDialog;
		private OpenFileDialog openFileDialog;
		private string filePath;
		private bool IsReadOnlyOverride;
		private bool NeedsCaretUpdate;
		private int maxVisibleLines;
		private bool IsLoading;
		private bool IsSaving;
		private Size lastSize;
		private int anchorLine;
		private int anchorRow;
		private int selectionStartLine;
		private int selectionStartColumn;
		private int selectionEndColumn;
		private int selectionEndLine;
		private int selectionEndLineStartColumn;
		private int selectionEndEndX;
		private int selectionStartX;
		private int anchorLine2;
		private int anchorColumn;
		private bool hasSelection;
		private Font editorFont;
		private Color guideColor;
		private ArrayList selectedLines;
		private Size CaretSize;
		private Point caretLocation;
		private Panel suggestionPanel;
		private MyListBox SuggestListBox;
		private System.Windows.Forms.Timer HideTimer;
		private Panel completionPanel;
		private MyListBox CompletionListBox;
		private Button CompletionButton;
		private System.Windows.Forms.Timer ActivationTimer;
		private Label StatusLabel;
		private Dalvalor.EditorBase.EditorBase LeftEditor;
		private bool IsDragging;
		private bool HasSkippedEmptyLine;
		private LineBuffer document;
		private bool IsScrollingInternally;
		private bool IsKeyHandled;
		private bool sizeGripVisible;
		private bool IsScrollTracking;
		private string[] cachedLines;
		private int caretRow;
		private int caretLine;
		private int caretColumn;
		private int TopLine;
		private int PreviousScrollValue;
		private int tabWidth;
		private string tabString;
		private HighlightStyle highlightStyle;
		private Panel LeftPanel;
		private Panel RightPanel;
		private Panel BottomPanel;
		private Dalvalor.EditorBase.EditorBase MainEditor;
		private Dalvalor.EditorBase.EditorBase GutterEditor;
		private VScrollBar verticalScrollBar;
		private HScrollBar horizontalScrollBar;
		private IContainer Components;
		/// <summary>
		/// These private delegate fields hold the multicast handlers for the control's events; each
		/// stays null until a handler is attached, so a caller must check for null before invoking
		/// one.
		/// </summary>
		private CaretposChangeEventHandler caretPositionChanged;
		private ReadFileEventHandler ReadFile2;
		private BeforeReadFileEventHandler BeforeReadFile2;
		private AfterReadFileEventHandler AfterReadFile2;
		private WriteFileEventHandler WriteFile2;
		private BeforeWriteFileEventHandler BeforeWriteFile2;
		private AfterWriteFileEventHandler AfterWriteFile2;
		private EditorKeyDownEventHandler EditorKeyDown2;
		private EditorKeyUpEventHandler EditorKeyUp2;
		private EditorKeyPressEventHandler EditorKeyPress2;
		private BeforeFileDropedEventHandler BeforeFileDroped2;
		private AfterFileDropedEventHandler AfterFileDroped2;

		/// <summary>
		/// The Win32 caret belongs to the calling thread, and there is only one per thread:
		/// CreateCaret replaces any caret that already exists, and the int results are Win32 BOOLs
		/// where nonzero means success.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "CreateCaret")]
		private static extern int CreateCaret(IntPtr hWnd, IntPtr hBitmap, int width, int height);

		/// <summary>
		/// Takes no window handle, because it destroys whatever caret the current thread owns,
		/// whichever window created it.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "DestroyCaret")]
		private static extern int DestroyCaret();

		[DllImport("user32.dll", EntryPoint = "SetCaretPos")]
		private static extern int SetCaretPos(int x, int y);

		/// <summary>
		/// ShowCaret undoes one HideCaret; hiding is cumulative, so each HideCaret needs its own
		/// ShowCaret before the caret appears again.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "ShowCaret")]
		private static extern int ShowCaret(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "HideCaret")]
		private static extern int HideCaret(IntPtr hWnd);

		/// <summary>
		/// The time argument is in milliseconds and flags takes the Win32 AW_ animation bits; the
		/// call returns false if the animation could not run.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "AnimateWindow")]
		private static extern bool AnimateWindow(IntPtr hWnd, uint time, uint flags);

		/// <summary>
		/// Fits the AppDomain.UnhandledException signature, and ExceptionObject is typed as object,
		/// so a thrown value that is not an Exception passes the as-cast as null and this handler
		/// then does nothing. For an Exception it shows a fixed message together with the
		/// exception's Message, then calls Application.Exit.
		/// </summary>
		private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Exception exception = e.ExceptionObject as Exception;
			if (exception != null)
			{
				MessageBox.Show("予期しないエラーが起きました、アプリケーションを終了します\n\n" + exception.Message);
				System.Windows.Forms.Application.Exit();
			}
		}

		public object Clone()
		{
			return null;
		}

		private void OnEditorLoad(object sender, EventArgs e)
		{
			
			FormatValidator validator = new FormatValidator();
			// The DesignMode test lets the forms designer host the control with no valid key.
			// Application.Exit only asks the message loops to close and then returns, so the
			// handler hookups below still run after it.
			if (!base.DesignMode && !validator.IsValid(LicenseKey2))
				System.Windows.Forms.Application.Exit();
			
			// Removing each handler before adding it keeps exactly one subscription even if Load
			// fires more than once; removing a delegate that was never added does nothing.
			// ParentForm is used without a null check, so the control must sit inside a Form by
			// the time Load fires.
			ParentForm.Deactivate -= new EventHandler(OnParentDeactivate);
			ParentForm.Deactivate += new EventHandler(OnParentDeactivate);
			ParentForm.Activated -= new EventHandler(OnParentActivated);
			ParentForm.Activated += new EventHandler(OnParentActivated);

			((Control)MainEditor).Location = new System.Drawing.Point(((Control)GutterEditor).Width , 0);
		
		}

		private void OnParentActivated(object sender, EventArgs e)
		{
		
		
			// The timer is enabled only when MainEditor still held focus as the form came back; if
			// focus had moved to another control, nothing is restarted.
			if (((Control)MainEditor).Focused)
			{
				ActivationTimer.Enabled = true;
			}
		}

		private void OnParentDeactivate(object sender, EventArgs e)
		{
			// The caret is hidden as soon as the form loses activation. Because HideCaret calls
			// add up, each one needs a matching ShowCaret before the caret shows again.
			HideCaret(MainEditor.Handle);
			// A selection is dropped only when a loading or saving flag was set at deactivation
			// time; at any other time the selection survives the switch.
			if (IsLoading||IsSaving)
			{
				if (hasSelection)
				{
					hasSelection = false;
					selectedLines.Clear();
					
				}
			}
			
			// All transient mouse, key and scroll flags, the click counter and the read-only
			// override are reset on every deactivation, so nothing half-finished carries over when
			// the user returns to the form.
			IsLoading = false;
			IsSaving = false;
			IsDragging = false;
			IsScrollingInternally = false;
			IsKeyHandled = false;
			clickCount = 0;
			IsReadOnlyOverride = false;
			// An open suggestion popup is closed, its index is reset to 0 and the completion flag
			// cleared, so the next popup starts at its first item. Focus then goes back to
			// MainEditor.
			if (((Control)suggestionPanel).Visible)
			{
				((Control)suggestionPanel).Visible = false;
				suggestionIndex = 0;
				IsCompletionVisible = false;
				((Control)MainEditor).Focus();
			}
			
		}

		/// <summary>
		/// With disposing true, the thread's caret is destroyed and the component container
		/// released. On the finalizer path (disposing false), or when Components is null, neither
		/// happens and only the base class cleans up.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && this.Components != null)
			{
				DestroyCaret();
				((IDisposable)this.Components).Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
