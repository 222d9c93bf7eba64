using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// Older names that some files use for the fields in LorlaTra.CS.cs. Each one hands on to
	/// that field, so both names read and write the same value.
	/// </summary>
	public sealed partial class LorlaTra
	{
		// 入力補完
		private ArrayList words { get { return suggestionItems; } }
		private ArrayList InitCalcHintWordSet { get { return suggestionItems; } }
		private Panel panel4 { get { return completionPanel; } set { completionPanel = value; } }
		private Panel CCandICMenu { get { return completionPanel; } }
		private Panel iv { get { return completionPanel; } }
		private string StrPictureICText { get { return completionPrefix; } set { completionPrefix = value; } }
		private int StrPictureICMoji { get { return completionStart; } set { completionStart = value; } }
		private string[] CCInformation { get { return completionWords; } }
		private string[] namespaceTable { set { completionWords = value; } }
		private bool isCodeCompletionICInformationUsed { get { return completionFlag1; } }
		private bool wordbool { get { return completionFlag1; } set { completionFlag1 = value; } }
		private bool referencing { get { return completionFlag2; } }
		private bool wordbool2 { get { return completionFlag2; } set { completionFlag2 = value; } }
		private Assembly[] GacAllAssemblys { get { return referencedAssemblies; } set { referencedAssemblies = value; } }
		private Assembly[] namespaceSource { get { return referencedAssemblies; } }
		private Assembly[] TCinBox { get { return referencedAssemblies; } }
		// 候補リストのサイズ変更: マウスを押したときのサイズ(pnt)と位置(down)
		private bool Resizeflag { get { return pointerFlag; } set { pointerFlag = value; } }
		private Point pnt { get { return lastMousePoint; } set { lastMousePoint = value; } }
		private Point down { get { return mouseDownPoint; } set { mouseDownPoint = value; } }

		// 言語
		private Syntaxtype st { get { return syntaxType; } set { syntaxType = value; } }
		private SqlIs m_sqlIs { get { return sqlDialect; } }
		private SqlIs SQLKind { set { sqlDialect = value; } }

		// 検索・置換
		private FindOption FindOption_ { get { return findOption; } set { findOption = value; } }
		private string m_LastFindStr { get { return findText; } set { findText = value; } }
		private string[] FindWordArray { get { return openBrackets; } set { openBrackets = value; } }
		private string[] ReplaceWordArray { get { return closeBrackets; } set { closeBrackets = value; } }
		private string[] m_FindStr { get { return openBrackets; } }
		private string[] m_ReplaceStr { get { return closeBrackets; } }
		private EditorFileState m_SearchReplaceDlg { get { return fileState; } set { fileState = value; } }

		// ファイル
		private EncodingKind FileEncoding { get { return encodingKind; } set { encodingKind = value; } }
		private string EncodeWeb { get { return encodingName; } set { encodingName = value; } }
		private NewLineKind Newlinekind { get { return newLineKind; } set { newLineKind = value; } }
		private string NewLineCode { get { return newLineString; } set { newLineString = value; } }
		private bool m_fileWatch { get { return isWatchingFile; } }
		private bool FileReloadState { get { return isWatchingFile; } set { isWatchingFile = value; } }
		private DateTime m_ForeDate { set { lastWriteTime = value; } }
		private DateTime oldTimeStamp { get { return lastWriteTime; } set { lastWriteTime = value; } }
		private SaveFileDialog saveFileDialog1 { get { return saveFileDialog; } set { saveFileDialog = value; } }
		private SaveFileDialog m_svfDlg { get { return saveFileDialog; } }
		private OpenFileDialog openFileDialog1 { get { return openFileDialog; } set { openFileDialog = value; } }
		private string strLicense { set { licenseKey = value; } }

		// キー操作
		private bool homeGoesToFirstColumn { get { return showSeparator; } set { showSeparator = value; } }
		private bool ct { get { return showSeparator; } }
		private byte pageUpDownLines { get { return wheelStepColumns; } set { wheelStepColumns = value; } }
		private int cw { get { return wheelStepColumns; } }
		private bool autoCalcLines { get { return optionFlag1; } set { optionFlag1 = value; } }
		private bool cx { get { return optionFlag1; } }
		private bool halfPage { get { return optionFlag2; } set { optionFlag2 = value; } }
		private bool cy { get { return optionFlag2; } }
		// 自動インデント
		private bool _AutoIndent;
		private bool hi { get { return _AutoIndent; } }
		// Ctrlキーが押されている間 1 (ドラッグ中のコピー/移動の切り替え)
		private int hr;
		private int arrowFlag { get { return hr; } set { hr = value; } }

		// 基準線
		private bool BaseLineVisible { get { return completionFlag3; } }
		private int BaseLinePos { get { return completionValue1; } set { completionValue1 = value; } }
		private int BaseLine { get { return completionValue2; } set { completionValue2 = value; } }

		// ルーラー: 1 桁番号, 2 目盛り, 3 キャレット位置のマーク
		private Color rulerStrColor1 { get { return gutterColor1; } set { gutterColor1 = value; } }
		private Color rulerStrColor2 { get { return gutterColor2; } set { gutterColor2 = value; } }
		private Color rulerStrColor3 { get { return gutterColor3; } set { gutterColor3 = value; } }
		private Color RulerNumberColor { get { return gutterColor1; } }
		private Color RulerTickColor { get { return gutterColor2; } }
		private Color RulerCaretColor { get { return gutterColor3; } }

		// 色
		private Color javaSingleLineCommentColor { get { return directiveColor2; } set { directiveColor2 = value; } }
		private Color javaSingleQuoteColor { get { return styleColor; } set { styleColor = value; } }
		private Color javaScriptSingleLineCommentColor { get { return TertiaryTextColor3; } set { TertiaryTextColor3 = value; } }
		private Color javaScriptSingleQuoteColor { get { return QuinaryTextColor; } set { QuinaryTextColor = value; } }
		private Color rubySingleQuoteColor { get { return TwentiethAccentColor; } set { TwentiethAccentColor = value; } }
		private Color cppSingleLineCommentColor { get { return tokenColor; } set { tokenColor = value; } }
		private Color SqlSvrManyMultiCommentCol { get { return NumberColor2; } set { NumberColor2 = value; } }
		private Color DB2MultiCommentCol { get { return StringColor3; } set { StringColor3 = value; } }
		private Color DelphiSingleLineCmtColor { get { return ThirdTextColor; } set { ThirdTextColor = value; } }
		private Color DelphiDblQuoteColor { get { return FourthTextColor; } set { FourthTextColor = value; } }
	}
}
