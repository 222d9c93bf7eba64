/*
 * Drives the editor's two completion popups and some related UI: the ruler painter, a timer that
 * polls the open file for outside changes, and acceptance of dropped files. A timer tick opens the
 * member list when the character before the caret is "." and the word list otherwise. Each popup
 * takes focus, and the popup key handlers here pass keys on to the main editor's handlers so
 * typing continues in the text. Choosing an entry selects the text to replace on the caret line
 * and calls InsertText. Both popups use one set of resize-drag fields.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using Dalvalor.LorlaTra.Reflects;

namespace Dalvalor.LorlaTra {
	public sealed partial class LorlaTra:UserControl ,ICloneable {
		//ルーラーを再描画するイベントハンドラ
		private void DrawRuler(object sender, PaintEventArgs e) {
			Graphics g= e.Graphics;
			//下端に線を描く
			ControlPaint.DrawBorder3D(g,new Rectangle(0,0,LeftEditor.Width,LeftEditor.Height), Border3DStyle.Bump, Border3DSide.Bottom);
			var font= new Font("ＭＳ ゴシック", document.Font.Size);
			// WordLength is the pixel width of one half-width column, and each mark is centred by
			// subtracting half of it.
			int WordLength= MeasureTextWidth("A",0); //1桁の文字幅を求める
			string ColumnBarString="";
			int CloumnLength=0;
			int ColumnNumber=1;
			// Each pass draws one mark at the left edge of column i+1, where CloumnLength is the
			// width of the i columns before it, shifted by the horizontal scroll. Columns 10, 20 …
			// 90 get the numbers 1 to 9, columns 5, 15 … 95 get "+", and all others, including
			// column 100, get "-".
			for (int i=0;i<100;i++) {	//100桁ぶん用意してあげる
				if ((i+1)%10==0 && i!=99) {	//10の倍数
					g.DrawString(ColumnNumber.ToString(),font,new SolidBrush(rulerNumberColor),(GutterEditor.Width- horizontalScrollBar.Value
																								+CloumnLength-WordLength/2+1),1);
					ColumnNumber++;
				} else {
					if ((i+1)%5==0 && i!=99) {	//5の倍数
						//"+"
						g.DrawString("+",font,new SolidBrush(rulerTickColor),GutterEditor.Width- horizontalScrollBar.Value+CloumnLength-MeasureTextWidth("A",0)/2+1,2);
					} else {
						//"-"
						g.DrawString("-",font,new SolidBrush(rulerTickColor),GutterEditor.Width- horizontalScrollBar.Value+CloumnLength-WordLength/2+1,2);
					}
				}
				// Builds a string of i+1 "A"s and measures it, giving the width of the columns
				// drawn so far for the next pass.
				ColumnBarString="";
				for (int j=0;j<=i;j++) {
					ColumnBarString+="A";
				}
				CloumnLength=MeasureTextWidth(ColumnBarString,0);
			}
			//キャレットまでの文字列が100桁未満なら、キャレット位置にマークを描く
			if (ExpandTabs(document.Lines[caretLine-1].ToString().Substring(0,caretColumn)).Length<100) {
				CloumnLength=0;
				ColumnBarString="";
				// Converts the characters left of the caret into a run of "A"s: a double-byte
				// character counts two, a tab counts tabWidth, and anything else counts one. For
				// "a\tあ" with tabWidth 4 that is 1+4+2 = 7 "A"s.
				for (int r=0;r<caretColumn;r++) {	//キャレットの左にある文字を桁数に換算する
					if (DoubleByteChecker.IsDoubleByteCharacter(document.Lines[caretLine-1].ToString().Substring(r,1))) {
						ColumnBarString+="AA";
					} else if (document.Lines[caretLine-1].ToString().Substring(r,1)=="\t") {
						for (int i=0;i<tabWidth;i++) {
							ColumnBarString+="A";
						}
					} else {
						ColumnBarString+="A";
					}
				}
				CloumnLength=MeasureTextWidth(ColumnBarString,0);
				//キャレット位置のマークを付ける
				Point[] p={new Point(GutterEditor.Width-horizontalScrollBar.Value+CloumnLength+WordLength/2-1
									,document.Font.Height/2+2),
					new Point(GutterEditor.Width-horizontalScrollBar.Value+CloumnLength-1
									,document.Font.Height+4),
					new Point(GutterEditor.Width- horizontalScrollBar.Value+
									CloumnLength+WordLength-1,document.Font.Height+4)};
				g.FillPolygon(new SolidBrush(rulerCaretColor),p);
			}
			font.Dispose();		//フォントを破棄
		}

		public delegate void AfterReadFileEventHandler(object Sender);
		public delegate void AfterWriteFileEventHandler(object Sender);
		public delegate void BeforeReadFileEventHandler(object Sender);
		public delegate void BeforeWriteFileEventHandler(object Sender);
		public delegate void CaretposChangeEventHandler(object Sender, CaretPositionChangeEventArgs e);
		private delegate void LineRenderer(Graphics g, Font f, Color AllColor, string str, int x, int y, int real);
		private delegate int LineWidthDelegate(string str, int rLineNumber);

		//タイマによるファイル更新の確認
		private void CheckFileChanged(object sender, EventArgs e) {
			// Compares the stored time with the file's current last-write time on every tick. The
			// timer is switched off first so that no further tick runs while the modal prompt
			// below is open.
			if (lastWriteTime != new FileInfo(filePath).LastWriteTime) {	//ファイルの更新をタイマーが確認
				RefreshTimer.Enabled=false;
				// Closes the word list and resets its state before the prompt, so no popup is left
				// over the reloaded text.
				if (suggestionPanel.Visible==true) {
					suggestionPanel.Visible=false;
					suggestionIndex=0;
					IsCompletionVisible=false;
					MainEditor.Focus();
				}
				// On Yes the text is cleared and the file is loaded again, with the before and
				// after events around the load. On No only the new time is recorded.
				if (MessageBox.Show(ParentForm,"編集中ファイルが変更されました、再読込しますか？","",
					MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes) {
					/*初期化*/
					InitializeTxtData();
					//読み込み前のイベント
					try {
						if (BeforeReadFile2!=null)
							BeforeReadFile2(this);
						//ファイルを読み込み
						document.LoadFromFile(filePath,ReadFile2);
						//読み込み後のイベント
						if (AfterReadFile2!=null)
							AfterReadFile2(this);
					} catch (Exception) {
						// If loading throws, the timer resumes but lastWriteTime keeps its old
						// value, so the next tick finds the change again and asks once more.
						RefreshTimer.Enabled=true;
						return;
					}
					//拡張子確認機構
					string ext="";
					ext=Path.GetExtension(filePath);
					if (ext!="") {
						// Only the exact extension ".java" selects Java. The comparison is
						// case-sensitive, so ".JAVA" and every other extension give
						// Syntaxtype.None.
						if(ext ==".java" ) {
							Syntax = Syntaxtype.Java;
							placeholderText = "Java";
						} else {
							Syntax = Syntaxtype.None;
							placeholderText = "";
						}
					} else {
						Syntax = Syntaxtype.None;
						placeholderText = "";
					}
					if (!RefreshEditorOnScroll) placeholderText = "";
					//カーソルを初期化
					LayoutEditor(null,null);
					caretLocation.X=0;
					caretLocation.Y=0;
					//描画を開始する行番号を最初の行にする
					SetCaretPos(0,caretYOffset);
					//保存フラグを保存する
					editHistory.SaveUndoRedo();
					MainEditor.Invalidate();
					GutterEditor.Invalidate();
				}
				//ファイルの更新時刻を取得
				lastWriteTime=new FileInfo(filePath).LastWriteTime;
				RefreshTimer.Enabled=true;
			}
		}

		//ドラッグされたら
		private void HandleDragEnter(object sender, DragEventArgs e) {
			// Dragging over the control closes the word list first. Only file drops are accepted,
			// and they are accepted as a copy.
			if (suggestionPanel.Visible==true) {
				suggestionPanel.Visible=false;
				suggestionIndex=0;
				IsCompletionVisible=false;
				MainEditor.Focus();
			}
			//ドラッグ中のデータがファイルを表しているかどうか調べる
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
			} else {
				//ファイル以外そのまま無視
				e.Effect = DragDropEffects.None;
			}
		}

		//ドラッグ中にマウスが動いたら
		private void HandleDragOver(object sender, DragEventArgs e) {
			// Applies the same checks as HandleDragEnter on each move.
			if (suggestionPanel.Visible==true) {
				suggestionPanel.Visible=false;
				suggestionIndex=0;
				IsCompletionVisible=false;
				MainEditor.Focus();
			}
			//ドラッグ中のデータがファイルかどうか調べる
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
			} else {
				//ファイル以外そのまま無視
				e.Effect = DragDropEffects.None;
			}
		}
		
		//マウスが動いたとき
		private void ResizePopupOnMouseMove(object sender, MouseEventArgs e) {
			//右端ならサイズ変更カーソル
			if (e.X>= suggestionPanel.Width-16){
				suggestionPanel.Cursor=Cursors.SizeNWSE;
			} else {
				suggestionPanel.Cursor=Cursors.Default;
			}
			if (e.Button==MouseButtons.Left && isResizingList) {
				// The new size is the size at mouse-down (lastMousePoint) plus how far the pointer
				// has moved since the down point (mouseDownPoint).
				suggestionPanel.Width=(lastMousePoint.X+(e.X-mouseDownPoint.X));
				suggestionPanel.Height = (lastMousePoint.Y + (e.Y - mouseDownPoint.Y));
				// Width and height are held to 50–300 pixels, and reaching either bound also ends
				// the drag. Example: lastMousePoint.X 120, mouseDownPoint.X 110 and e.X 300 give
				// 310, which is set to 300 and stops resizing.
				if (suggestionPanel.Width<50) {	//横の大きさに対して最小を設定
					suggestionPanel.Width=50;
					isResizingList=false;
					suggestionPanel.Cursor=Cursors.Default;
				} else if (suggestionPanel.Width>300) {	//横の大きさに対して最大を設定
					suggestionPanel.Width=300;
					isResizingList=false;
					suggestionPanel.Cursor=Cursors.Default;
				}
				if ((suggestionPanel.Height)<50) {
					suggestionPanel.Height=50;	//最小サイズを固定値で設定
					isResizingList=false;
					suggestionPanel.Cursor=Cursors.Default;
				} else if ((suggestionPanel.Height)>300) {
					suggestionPanel.Height=300;	//最大サイズを固定値で設定
					isResizingList=false;
					suggestionPanel.Cursor=Cursors.Default;
				}
			}
		}
		
		private void OnNoOp(object sender, EventArgs e) {

		}

		//マウスボタンが離されたとき
		private void EndPopupResize(object sender, MouseEventArgs e) {
			// Clearing the flag on release stops later moves from resizing until a new drag
			// begins.
			isResizingList=false;
		}

		//マウスポインタが重なった時
		private void ResetPopupCursor(object sender, MouseEventArgs e) {
			suggestionPanel.Cursor=Cursors.Default;
		}

		//座標と行数で候補リストを表示する
		void ShowCompletionList(int x,int y) {
			// Shows word completion for the text being typed before the caret. The list is the
			// entries of suggestionItems whose start matches that text, ignoring case.
			ArrayList C = new ArrayList();	//文字列格納用の配列
            
			string w = null;
		
			// The popup is hidden and reset first, so every early return below leaves no list
			// showing.
			SuggestListBox.Items.Clear();	//起動する度にリストを初期化
			suggestionPanel.Visible=false;	//インテリセンスを隠す
			suggestionIndex=0;	//情報を初期化
			IsCompletionVisible=false;
		
			//デリミタ文字列を設定ファイル読み込みしておく
			string delimiters = Defaults.Default.Delimiters;

			//文字列の単語分割に使用
			string[] words=new string[255];
			char[] delimitersChars = delimiters.ToCharArray();	//デリミタを格納

				try {
				
				//Delphiファイルだったら"{$"が立ち上がるように設定
				if (Syntax ==Syntaxtype.Delphi && caretColumn>=2) {
				
					// In Delphi text, if the two characters before the caret are "{$", that pair
					// is the word to complete. A failed Substring just leaves w null.
					try{
						//{$の部分で表示する
						if (document.Lines[caretLine-1].ToString().Substring(caretColumn-2,2)=="{$") {
							w="{$";
						}
						//例外の場合
					}catch( Exception) {
					}
				}
				if(w==null) { 	//"{$"でないとき
					// Otherwise the line up to the caret is split on the delimiters, and the last
					// piece is the partial word. Example: "x = obj.pri" with "." and space as
					// delimiters gives w = "pri".
					words=document.Lines[caretLine-1].ToString().Substring(0,caretColumn).Split(delimitersChars); //デリミタで区切る
					w=words[words.Length-1];	//区切った文字列のうち,最後(右端)の文字列が入力途中の文字列
					// Completion is skipped when the caret sits inside a word, that is, when a
					// character follows the caret and IsAllDelimiters rejects it.
					if (caretColumn!=document.Lines[caretLine-1].ToString().Length && !IsAllDelimiters(document.Lines[caretLine-1].ToString().Substring(caretColumn,1))) {
						return;
					}
				}
			
				//文字列が存在しないとき
				if(w.Length==0) {
					return;
				}
			} catch(Exception) { //配列の範囲外エラー
				return;
			}
			//候補リストから前方一致する単語を集める
			for (int i = 0; i < suggestionItems.Count; i++) {
				if (IsCompletionVisible) {
					IsCompletionVisible=false;
					break;
				}
				try {
					// Each suggestionItems entry is prefix-matched against w, ignoring case. An
					// entry shorter than w makes Substring throw, which is caught, so that entry
					// is skipped. For w "pri", "private" and "Print" match and "pr" is skipped.
					if (suggestionItems[i].ToString().Substring(0,w.Length).ToLower().Equals(w.ToLower())) {
						C.Add(suggestionItems[i]);
				}
				} catch (Exception) {
				}
			}
				
			//ArrayListをリストボックスに代入
			if (C.Count > 0) {
				for (int ia=0;ia<C.Count;ia++) {	//リストボックスに追加
					SuggestListBox.Items.Add(C[ia].ToString());
				}
				//リストの表示位置をカーソル位置に移動
				suggestionPanel.Location = new Point(x + GutterEditor.Width - horizontalScrollBar.Value, y);
				suggestionPanel.Visible =true;			//インテリセンス表示
				// suggestionIndex holds the pixel width of the partial word while the list is
				// open, and it is reset to 0 whenever the list closes.
				suggestionIndex =MeasureTextWidth(w,0);		//入力途中の文字列の横幅
				SuggestListBox.Focus();		//インテリセンスにフォーカス
				SuggestListBox.SelectedIndex = 0;	//インテリセンスの最初の候補を選択する
				MainEditor.Invalidate();			//エディタを再描画
			} else {		//表示する文字列がないとき
				suggestionPanel.Visible=false;	//インテリセンスを隠して
				suggestionIndex=0;
				IsCompletionVisible=false;
				MainEditor.Focus();		//メインウィンドウにカーソルを移す
			}
		}

		//座標と行数で参照型のメンバの候補を表示する
		void ShowMemberList(int x,int y) {
			// Member completion. Each completionWords entry that starts with "qualifier." adds its
			// next segment up to the following "." or the end of the entry. Reflected members of
			// the type are then added as well.
			if (Syntax ==Syntaxtype.None) {
				return;
			}

			// The list is emptied before the empty-check, so with no completionWords it stays
			// empty and no panel is shown.
			CompletionListBox.Items.Clear();			//イベント起動の度に初期化

			if (completionWords==null || completionWords.Length == 0) {	//completionWordsが空のとき
				return;
			}

			//completionWordsが空でないとき
			if (completionWords!=null) {
				string str=this.GetQualifierPrefix();	//入力途中の文字列の最後の"."を含む部分を取る(これが参照型)
                int cnt = 0;
				for (int i=0;i<completionWords.Length;i++) {	//completionWords内の検索
					//入力文字列を含むとき(str.Length<=completionWords[i].Length)
					//and入力途中の文字列と型名称が一致した(str=completionWords[i].Substring(0,str.Length)つまり(completionWords[i]=str.abc)参照型に続く文字列を部分一致検索)
					if (str.Length<=completionWords[i].Length &&	str ==completionWords[i].Substring(0,str.Length)) {
						cnt=1;
						// cnt grows until it reaches the end of the entry or the next ".", and
						// that many characters after str form the next segment. For str "System.",
						// the entry "System.IO.File" stops with cnt 2 and gives "IO", while
						// "System.Console" runs to the end and gives "Console".
						while (true) {
							if (str.Length+cnt >= completionWords[i].Length) break;//参照型に続くデリミタの位置を送る
							//or参照型の後ろに"."が"ある"
							if (completionWords[i].Substring(str.Length+cnt,1)=="."){
                                break;
                            }
							cnt++;
						}
						//参照型に続く名称をリストボックスに表示
						if (!CompletionListBox.Items.Contains(completionWords[i].Substring(str.Length,cnt))) {
							CompletionListBox.Items.Add(completionWords[i].Substring(str.Length,cnt));
						}
					}
				}
				//型のメソッドやフィールドを候補に追加
				Reflect.GetTypeOnly(referencedAssemblies,str,CompletionListBox);
			}

			//候補が無ければおわり
			if (CompletionListBox.Items.Count<=0) {
				return;
			}
			// Sorting is switched on after both sources have added their items. The filter text
			// and its cursor start empty, ready for the list key handlers to build on.
			CompletionListBox.Sorted=true;
			completionPanel.Location = new Point(x + GutterEditor.Width - horizontalScrollBar.Value, y);
			completionPrefix="";
			completionPrefixCursor=0;
			completionPanel.Visible=true;
			CompletionListBox.Focus();
		}

		//"."の参照型の部分を取り出す
		private string GetQualifierPrefix() {
			string aa="";
			string ac="";

			// With the caret at column 0 or 1 there is nothing before the "." to read, so only "."
			// is returned.
			if (caretColumn-2<0) {	//キャレットの位置が先頭付近のとき
				return ".";
			}
			// Starts at caretColumn-2 to skip the "." just typed at caretColumn-1. It prepends
			// characters leftwards until it reaches a half-width space, a full-width space or the
			// line start. For "x = foo.bar." with the caret after the last ".", it collects
			// "foo.bar" and returns "foo.bar.".
			for (int i=caretColumn-2;i>=0;i--) {	//"スペース"もしくは"(全角スペース)"までの文字列を格納していく
				ac=document.Lines[caretLine-1].ToString().Substring(i,1);
				if (ac ==" "||	ac =="　") break;
				aa=document.Lines[caretLine-1].ToString().Substring(i,1)+aa;
			}
			aa+=".";
			//検索された文字列
			return aa;
		}

		//入力後のタイマーで候補を表示する
		private void OnAutoCompleteTimerTick(object sender, EventArgs e) {
			// The timer is stopped at once, so each start of it leads to at most one popup.
			HideTimer.Enabled = false;
			//読み取り専用なら何もせずに帰る
			if (isReadOnly) {
				return;
			}
			//単語の候補も参照型の候補も使わないとき
			if (!wordListEnabled && !memberListEnabled) {
					return;
			}
			// While the member panel is showing, it is left alone and no new list opens.
			if (completionPanel.Visible) {
				return;
			}

			// The member list is chosen when the character just before the caret is "." and member
			// lists are enabled. Otherwise the word list is tried, if it is enabled. Both popups
			// open one label height below the caret.
			if (caretColumn>0 && memberListEnabled && document.Lines[caretLine-1].ToString().Substring(caretColumn-1,1)=="."){
				//参照型のメンバを表示
				ShowMemberList(caretLocation.X, caretLocation.Y + document.LabelHeight);
			}

			//単語の候補を使用
			else if(wordListEnabled){
					ShowCompletionList(caretLocation.X, caretLocation.Y + document.LabelHeight);
				}
	    }

		//候補リスト上のキー入力
		private void OnEditorKeyDown(object sender, KeyEventArgs e) {
			//↑↓Returnキーが押されたとき
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return) {
				//候補が選択されていれば，挿入処理に飛ぶ
				if (e.KeyCode == Keys.Return && SuggestListBox.SelectedIndex!=-1) {
					InsertSelectedTemplate(null,null);
				}
			} else {	//(↑↓Return)以外が押されたとき
				//メインウィンドウのキー入力処理に飛ぶ
				HandleKeyDown2(null,new KeyEventArgs(e.KeyCode));
			}
		}

		//キー入力が押されたとき
		private void OnEditorKeyPress(object sender, KeyPressEventArgs e) {
			//Tabキー
			if (e.KeyChar==(char) 9) {
				InsertSelectedTemplate(null,null);
				return;
			}

			OnKeyPress(null,new KeyPressEventArgs(e.KeyChar));
		}


		private void OnEditorKeyDownNoOp(object sender, KeyEventArgs e) {

		}

		private void OnEmptyEvent(object sender, EventArgs e) {

		}

		//選択した候補を挿入する
		private void InsertSelectedTemplate(object sender, EventArgs e) {
			//初めて起動する時のみのための static メンバ変数の初期化
			if (DelphiTemplates.Templates == null){
				Hashtable w = new Hashtable(70, 0.5f);
				w.Add("array宣言", 0);
				w.Add("type class宣言", 1);
				w.Add("type GUID生成", 2);
				w.Add("case宣言", 3);
				w.Add("for宣言", 4);
				w.Add("function宣言", 5);
				w.Add("if宣言", 6);
				w.Add("program宣言", 7);
				w.Add("procedure宣言", 8);
				w.Add("property宣言", 9);
				w.Add("repeat宣言", 10);
				w.Add("try except宣言", 11);
				w.Add("try except finally宣言", 12);
				w.Add("unit宣言", 13);
				w.Add("while宣言", 14);
				w.Add("with宣言", 15);
				w.Add("begin end宣言", 16);

				w.Add("library宣言", 17);
				w.Add("Package宣言", 18);

				w.Add("real(-5.0 x 10^324 .. 1.7 x 10^308)", 19);
				w.Add("Integer(-2147483648..2147483647)", 20);
				w.Add("Longint(-2147483648..2147483647)", 21);
				w.Add("Shortint(-128..127)", 22);
				w.Add("Byte(0..255)", 23);
				w.Add("Word(0..65535)", 24);
				w.Add("Cardinal(0..4294967295)", 25);
				w.Add("Smallint(-32768..32767)", 26);
				w.Add("Int64(-2^63..2^631)", 27);
				w.Add("Longword(0..4294967295)", 28);
				w.Add("real48(-2.9 x 10^39 .. 1.7 x 10^38)", 29);
				w.Add("Single(-1.5 x 10^45 .. 3.4 x 10^38)", 30);
				w.Add("Double(-5.0 x 10^324 .. 1.7 x 10^308)", 31);
				w.Add("Extended(-3.6 x 10^4951 .. 1.1 x 10^4932)", 32);
				w.Add("Comp(-2^63+1 .. 2^63 1)", 33);
				w.Add("Currency(-922337203685477.5808 .. 922337203685477.5807)", 34);

				DelphiTemplates.Templates = w;
			}

			string sel=null;
			sel=SuggestListBox.SelectedItem.ToString();
			//テンプレートだったら
			if(sel.StartsWith("{$", StringComparison.Ordinal)) {
				selectedLines.Clear();
				selectedLines.Add(caretLine);	//取り消しのため caretLineを保存しておく
				hasSelection=true;
				anchorLine2=caretLine;
				anchorColumn=caretColumn-2;
				selectionStartLine=caretLine;
				selectionStartColumn=caretColumn-2;
				selectionEndColumn=caretColumn;
			} else { 	//テンプレートでないとき
				SelectWordAtCaret(null,new EventArgs());	//置き換えなどの処理
			}
			
			//Delphiのシンタックスの時
			if (Syntax ==Syntaxtype.Delphi){
				string str= sel;
				object value;
				if (str!=null){
					if((value = DelphiTemplates.Templates[str])!=null){
					switch ((int) value) {
					case 0://array宣言
						sel ="array[0..] of ;";
						break;
					case 1://type class宣言
						sel ="T = class(T)\n\r"+
							"private\n\r"+
							"protected\n\r"+
							"public\n\r"+
							"constructor Create; override;\n\r"+
							"destructor Destroy; override;\n\r"+
							"published\n\r"+
							"end;\n\r";
						break;
					case 2://type GUID宣言
						// The GUID, library and Package labels map to empty text.
						sel ="";
						break;
					case 3://case宣言
						sel ="case  of\n\r"+
							"else ;\n\r"+
							"end;";
						break;
					case 4://for宣言
						sel ="for  :=  to  do\n\r"+
							"begin\n\r"+
							"end;";
						break;
					case 5://function宣言
						sel ="function (): ;\n\r"+
							"begin\n\r"+
							"end;";
						break;
					case 6://if宣言
						sel ="if  then\n\r"+
							"begin\n\r"+
							"end;";
						break;
					case 7://program宣言
						sel ="program ;\n\r\n\r"+
							"uses\n\r\n\r"+
							"begin\n\r\n\r"+
							"end.";
						break;
					case 8://procedure宣言
						sel ="procedure (): ;\n\r"+
							"begin\n\r"+
							"end;";
						break;
					case 9://property宣言
						sel ="property :  read  write ;";
						break;
					case 10://repeat宣言
						sel ="repeat\n\r"+
							"until ;";
						break;
					case 11://try except宣言
						sel ="try\n\r"+
							"except\n\r"+
							"end;";
						break;
					case 12://try except finally宣言
						sel ="try\n\r"+
							"try\n\r"+
							"except\n\r"+
							"end;\n\r"+
							"finally\n\r"+
							"end;";
						break;
					case 13://unit宣言
						sel ="unit ;\n\r\n\r"+
							"interface\n\r\n\r"+
							"implementation\n\r\n\r"+
							"initialization\n\r\n\r"+
							"finalization\n\r\n\r"+
							"end.";
						break;
					case 14://while宣言
						sel ="while  do\n\r"+
							"begin\n\r"+
							"end;";
						break;
					case 15://with宣言
						sel ="with  do\n\r"+
							"begin\n\r"+
							"end;";
						break;
					case 16://begin end宣言
						sel ="begin\n\r"+
							"end;";
						break;
					case 17://library宣言
						sel ="";
						break;
					case 18://Package宣言
						sel ="";
						break;
					case 19://Real
						sel ="real";
						break;
					case 20://Integer
						sel ="Integer";
						break;
					case 21://Longint
						sel ="Longint";
						break;
					case 22://Shortint
						sel ="Shortint";
						break;
					case 23://Byte
						sel ="Byte";
						break;
					case 24://Word
						sel ="Word";
						break;
					case 25://Cardinal
						sel ="Cardinal";
						break;
					case 26://Smallint
						sel ="Smallint";
						break;
					case 27://Int64
						sel ="Int64";
						break;
					case 28://Longword
						sel ="Longword";
						break;
					case 29://real48
						sel ="real48";
						break;
					case 30://Single
						sel ="Single";
						break;
					case 31://Double
						sel ="Double";
						break;
					case 32://Extended
						sel ="Extended";
						break;
					case 33://Comp
						sel ="Comp";
						break;
					case 34://Currency
						sel ="Currency";
						break;
					}
				}
				}
			}

			// The list is hidden and focus goes back to the editor before InsertText replaces the
			// selection with sel.
			suggestionPanel.Visible=false;
			suggestionIndex=0;
			IsCompletionVisible=false;
			MainEditor.Focus();
			InsertText(sel);	//メインウィンドウにテキスト挿入
		}

		//キーが押されたとき(メンバ候補にフォーカスがあるとき)
		private void OnListKeyDown(object sender, KeyEventArgs e) {
			//↑↓Return Deleteが押されたとき
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return || e.KeyCode == Keys.Delete) {
				// Return with a selected entry commits it. With no selection, the panel closes and
				// Return goes on to the editor.
				if (e.KeyCode == Keys.Return) {
					if (CompletionListBox.SelectedIndex!=-1) {
						//選択済みのとき
						CommitListSelection(null,null);
					} else {
						//候補を閉じてエディタに戻す
						completionPanel.Visible=false;
						MainEditor.Focus();
						HandleKeyDown2(null,new KeyEventArgs(e.KeyCode));
					}
				} else if (e.KeyCode == Keys.Delete) {
					// Delete removes the character after the filter cursor, when there is one, so
					// filter "abc" with cursor 1 becomes "ac". It then reselects the first entry
					// whose start matches the shorter filter, ignoring case, and passes Delete to
					// the editor so both texts change together.
					if (completionPrefixCursor<completionPrefix.Length) {
						completionPrefix=completionPrefix.Substring(0,completionPrefixCursor).ToString()+completionPrefix.Substring(completionPrefixCursor+1,completionPrefix.Length-completionPrefixCursor-1).ToString();
					}
					CompletionListBox.ClearSelected();
					for (int i=0;i<CompletionListBox.Items.Count;i++) {
						if (CompletionListBox.Items[i].ToString().Length>=completionPrefix.Length && completionPrefix.ToLower() ==CompletionListBox.Items[i].ToString().Substring(0,completionPrefix.Length).ToLower()) {
							CompletionListBox.SelectedIndex=i;
							break;
						}
					}
					HandleKeyDown2(null,new KeyEventArgs(e.KeyCode));
				}
			} else {	//(↑↓Return Delete)以外が押されたとき(メインウィンドウに移す)
				//左右
				if (e.KeyCode ==Keys.Left) {
					completionPrefixCursor--;
					if (completionPrefixCursor<0) {
						completionPanel.Visible=false;
						MainEditor.Focus();
					}
				} else if (e.KeyCode ==Keys.Right) {
					completionPrefixCursor++;
					if (completionPrefixCursor>completionPrefix.Length) {
						completionPanel.Visible=false;
						MainEditor.Focus();
					}
				} else if (e.KeyCode ==Keys.Space) {
					completionPanel.Visible=false;
					MainEditor.Focus();
				}
				HandleKeyDown2(null,new KeyEventArgs(e.KeyCode));
			}
			// Up, Down and Back stay unhandled for the list box's own processing, and every other
			// key is marked handled here.
			if (e.KeyCode!=Keys.Up && e.KeyCode!=Keys.Down && e.KeyCode!=Keys.Back) e.Handled=true;
		}

		//キー入力が押されたとき(メンバ候補にフォーカスがあるとき)入力に合わせて候補を絞り込む
		private void FilterListOnKeyPress(object sender, KeyPressEventArgs e) {
			//tabは何もしない
			if (e.KeyChar == (char) 9) {//変換候補使用中にTabで挿入されないようにする
				return;
			}
				//.を候補表示中に挿入するとき
			if (e.KeyChar == '.') {
				completionPanel.Visible=false;
				MainEditor.Focus();
				OnKeyPress(null,new KeyPressEventArgs(e.KeyChar));
				e.Handled=true;
				return;
			}
			if (e.KeyChar==(char) 8) {	//BackSpaceで文字を削除
				// Backspace with no filter text before the cursor closes the list without passing the
				// key on.
				if (completionPrefix=="" || completionPrefixCursor<=0) {	//削除する文字がないとき
					completionPanel.Visible=false;
					MainEditor.Focus();
					return;
				}
				//カーソル位置の前の文字を削除
				if (completionPrefixCursor ==completionPrefix.Length) {
					completionPrefix=completionPrefix.Remove(completionPrefix.Length-1,1);
				} else {
					completionPrefix=completionPrefix.Substring(0,completionPrefixCursor-1).ToString()+completionPrefix.Substring(completionPrefixCursor,completionPrefix.Length-completionPrefixCursor).ToString();
				}
				completionPrefixCursor--;
				CompletionListBox.ClearSelected();
				// を含む選択
				for (int i=0;i<CompletionListBox.Items.Count;i++) {
					if (CompletionListBox.Items[i].ToString().Length>=completionPrefix.Length && completionPrefix.ToLower() ==CompletionListBox.Items[i].ToString().Substring(0,completionPrefix.Length).ToLower()) {
						CompletionListBox.SelectedIndex=i;
						break;
					}
				}
			} else {	//その他の文字は入力
				// Any other character is inserted at the filter cursor, which then moves right by
				// one.
				if (completionPrefixCursor ==completionPrefix.Length) {
					completionPrefix+=e.KeyChar.ToString();
				} else {
					completionPrefix=completionPrefix.Substring(0,completionPrefixCursor).ToString()+e.KeyChar.ToString()+completionPrefix.Substring(completionPrefixCursor,completionPrefix.Length-completionPrefixCursor).ToString();
				}
				completionPrefixCursor++;
			}

			// Selects the first entry whose start matches the filter, ignoring case. With no match
			// nothing stays selected, so Return in OnListKeyDown closes the panel instead of
			// committing.
			CompletionListBox.ClearSelected();
			//リストからcompletionPrefixの文字列を含む候補を選択
			for (int i=0;i<CompletionListBox.Items.Count;i++) {
				if (CompletionListBox.Items[i].ToString().Length>=completionPrefix.Length && completionPrefix.ToLower() ==CompletionListBox.Items[i].ToString().Substring(0,completionPrefix.Length).ToLower()) {
					CompletionListBox.SelectedIndex=i;
					break;
				}
			}
			// The character is also typed into the editor, so the filter text follows what has
			// been typed since the list opened. Handled stops the list box from acting on the key
			// itself.
			OnKeyPress(null,new KeyPressEventArgs(e.KeyChar));

			//キー入力を渡さない(処理済み)
			e.Handled=true;
		}

		//選択したメンバ候補の挿入
		private void CommitListSelection(object sender, EventArgs e) {
			string sel=null;
			if (CompletionListBox.SelectedIndex!=-1) {	//選択した候補を格納
				sel = CompletionListBox.SelectedItem.ToString();

				//入力途中の文字列を選択
				selectedLines.Clear();
				selectedLines.Add(caretLine);
				hasSelection=true;
				anchorLine2=caretLine;
				// Selects the filter text already typed before the caret, from caretColumn minus
				// its length up to caretColumn, so InsertText replaces it with the full name.
				// Example: "Wri" typed with the caret at column 11 selects columns 8 to 11, which
				// become "WriteLine".
				anchorColumn=caretColumn-completionPrefix.Length;
				selectionStartLine=caretLine;
				selectionStartColumn=caretColumn-completionPrefix.Length;
				selectionEndColumn=caretColumn;

				completionPanel.Visible=false;
				MainEditor.Focus();

				//メインウィンドウにテキスト挿入
				InsertText(sel);
			}
		}
		
		private void OnEmptyTick(object sender, EventArgs eve) {
		}

		//タイマーでエディタにフォーカスを戻す
		private void FocusEditorAfterDelay(object sender, EventArgs e) {
			// The timer is stopped first, so the focus change runs once per start.
			ActivationTimer.Enabled=false;
			//メインウィンドウにフォーカスを移す
			CompletionButton.Focus();
			MainEditor.Focus();	//フォーカスをもう一度セットしないと,クリックしても機能しない
		}


		//枠とサイズグリップを描く
		private void PaintPopupSizeGrip(object sender, PaintEventArgs e) {
			// Paints through CreateGraphics instead of e.Graphics: it clears the panel, draws a
			// raised border and draws a 16 by 16 grip in the bottom-right corner. The Graphics is
			// disposed here because this method created it.
			Graphics g = suggestionPanel.CreateGraphics();
			g.Clear(suggestionPanel.BackColor);
			ControlPaint.DrawBorder3D(g,suggestionPanel.ClientRectangle, Border3DStyle.Raised);
			ControlPaint.DrawSizeGrip(g, Color.MediumPurple, suggestionPanel.ClientSize.Width - 16, suggestionPanel.ClientSize.Height - 16, 16, 16);
			g.Dispose();
		}
		
		private void OnEmptyClick(object sender, EventArgs e) {

		}
		
		//メンバ候補が描かれるとき
		private void PaintListSizeGrip(object sender, PaintEventArgs e) {
			// Paints the member panel the same way PaintPopupSizeGrip paints the word list.
			Graphics g = completionPanel.CreateGraphics();
			g.Clear(completionPanel.BackColor);
			ControlPaint.DrawBorder3D(g,completionPanel.ClientRectangle, Border3DStyle.Raised);
			ControlPaint.DrawSizeGrip(g, Color.MediumPurple, completionPanel.ClientSize.Width - 16, completionPanel.ClientSize.Height - 16, 16, 16);
			g.Dispose();
		}
		
		private void OnEmptyChanged(object sender, EventArgs e) {
			
		}
		
		//メンバ候補の大きさを変えるとき
		private void ResizeListOnMouseMove(object sender, MouseEventArgs e) {
			//右端ならサイズ変更カーソル
			if (e.X>=completionPanel.Width-16) {
				completionPanel.Cursor=Cursors.SizeNWSE;
			} else {
				completionPanel.Cursor=Cursors.Default;
			}

			//大きさの最大／最小値を設定
			if (e.Button==MouseButtons.Left && isResizingList) {
				completionPanel.Width=(lastMousePoint.X+(e.X-mouseDownPoint.X));
				completionPanel.Height = (lastMousePoint.Y + (e.Y - mouseDownPoint.Y));
				if (completionPanel.Width<50) {
					completionPanel.Width=50;
					isResizingList=false;
					completionPanel.Cursor=Cursors.Default;
				} else if (completionPanel.Width>300) {
					completionPanel.Width=300;
					isResizingList=false;
					completionPanel.Cursor=Cursors.Default;
				}
				if (completionPanel.Height<50) {
					completionPanel.Height=50;
					isResizingList=false;
					completionPanel.Cursor=Cursors.Default;
				} else if (completionPanel.Height>300) {
					completionPanel.Height=300;
					isResizingList=false;
					completionPanel.Cursor=Cursors.Default;
				}
			}
		}
		
		//マウスボタンが離されたとき
		private void EndListResize(object sender, MouseEventArgs e) {
			isResizingList=false;
		}
		
		//マウスポインタが重なったとき
		private void ResetListCursor(object sender, MouseEventArgs e) {
			completionPanel.Cursor=Cursors.Default;
		}

		private void OnEmptyPaint(object sender, PaintEventArgs e) {

		}
	}
}
