/*
 * Editing commands of the editor control. They work on the shared document line buffer, the
 * selection fields (selectedLines, hasSelection and the selection start and end values), the caret
 * fields (caretLine, caretColumn, caretRow, caretLocation) and editHistory. Many public commands
 * first close the completion popup, and many return at once in read-only mode; they then either
 * rewrite lines directly with document.ReplaceLine, pushing one history entry per changed line, or
 * replay keystrokes through HandleKeyDown2 so the usual key handling applies. After a direct edit
 * the caret and selection fields are rebuilt, the native caret is moved with SetCaretPos and
 * ShowCaret, layout is redone, panels are invalidated and caretPositionChanged is raised. Line
 * numbers in selectedLines and caretLine are 1-based, while document.Lines is indexed from 0.
 */
#region Using

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Dalvalor.LorlaTra.Reflects;

#endregion

namespace Dalvalor.LorlaTra
{
    public sealed partial class LorlaTra : System.Windows.Forms.UserControl
        , ICloneable
    {
        #region Methods

        //全行を選択し、キャレットを最終行の末尾へ移動する
        private void RefreshEditorLayout()
        {
            // Selects every line and puts the caret after the last character of the final line,
            // scrolled to the bottom. First an open completion popup is hidden, its index reset to
            // 0 and focus returned to MainEditor; the same four steps open many public commands
            // below, so each of them starts with the popup closed.
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            // With no lines there is nothing to select, and the Lines[LineCount - 1] lookups
            // further down would fail.
            if (document.LineCount == 0)
            {
                return;
            }
            // IsScrollTracking is switched off while the scroll bar is moved in code, and is
            // restored afterwards from this saved value.
            bool oldMiniEnabled = IsScrollTracking; // 'ミニスクロールの有無を退避

            //■■全行数を全行選択(イベント実行)■■
            selectedLines.Clear();
            // selectedLines holds 1-based line numbers, so a 3-line document yields the entries 1,
            // 2 and 3.
            for (int cnt = 1; cnt <= document.LineCount; cnt++)
            {
                selectedLines.Add(cnt);
            }
            hasSelection = true;

            //画面に表示している最後の行  
            caretLine = document.LineCount;

            //画面に表示できる行数,選択されている行が最後になるようにする
            if (verticalScrollBar.Enabled == false)
            {
                // caretRow is the caret's row inside the visible area. Without a vertical scroll
                // bar the first line is row 0, so in a 5-line document the last line is row 4.
                // Otherwise the scroll value is subtracted, read here before the bar is moved
                // below.
                caretRow = caretLine - 1;
            }
            else
            {
                caretRow = caretLine - verticalScrollBar.Value - 1;
            }

            //■■縦スクロールバーを最下行へ移動(イベント実行)■■
            if (verticalScrollBar.Enabled)
            {
                IsScrollTracking = false; // 'ミニスクロールの固定化を開始
                // Setting Value in code does not raise the Scroll event, so OnVerticalScroll is
                // called directly with a ThumbTrack event to bring the view to the new top
                // position.
                verticalScrollBar.Value = verticalScrollBar.Maximum;
                OnVerticalScroll(null, new ScrollEventArgs(ScrollEventType.ThumbTrack, verticalScrollBar.Value));
                IsScrollingInternally = false; // 'ミニスクロールの固定化を終了
                IsScrollTracking = oldMiniEnabled; // 'ミニスクロールの固定化を元に戻す
            }
            else
            {
                // When every line fits on screen, the view simply starts at the first line.
                TopLine = 0;
            }

            //■■最終行の最後のカーソル位置■■
            caretColumn = document.Lines[document.LineCount - 1].ToString().Length;

            //バックアップ
            lastColumn = caretColumn;

            //■■カーソルの開始位置と終了位置を初期化＆再設定■■
            anchorLine2 = 1;
            anchorColumn = 0;
            selectionStartLine = 1;
            selectionStartColumn = 0;
            selectionEndColumn = document.Lines[0].ToString().Length;
            selectionEndLine = document.LineCount;
            selectionEndLineStartColumn = 0;
            selectionEndEndX = document.Lines[document.LineCount - 1].ToString().Length;

            //■■キャレット(文字の縦棒)の位置を初期化(単純に考えればキャレットの移動量が異常な値になるため)■■
            caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);
            caretLocation.Y = document.LabelHeight * caretRow;

            //■■横スクロールバーを最左へ移動(イベント実行)■■
            if (horizontalScrollBar.Enabled)
            {
                // Only the horizontal value is reset here; no scroll handler is called for it.
                horizontalScrollBar.Value = 0;
            }

            //キャレットを移動位置から再描画する。
            SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);

            //エディタを再描画する
            ShowCaret(MainEditor.Handle);
            // MainEditor, GutterEditor and LeftEditor are all invalidated, so the selection
            // highlight and the side panels repaint together.
            MainEditor.Invalidate();
            GutterEditor.Invalidate();
            LeftEditor.Invalidate();
            if (!(caretPositionChanged == null))
            {
                // Listeners get the 1-based line, the character column and MeasureColumn's value
                // for the same position; the event is raised only when a handler is attached.
                caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
            }
        }
        
        //アンドゥする
        //このメソッドは「元に戻す」を実行する
        public void Undo()
        {
            // Forwards to Undo_Click, so callers get the same behaviour as that handler; Redo
            // below does the same with Redo_Click.
            Undo_Click();
        }
        //リドゥする
        //このメソッドは「やり直し」を実行する
        public void Redo()
        {
            Redo_Click();
        }
        //アンドゥ/リドゥデータをクリアする
        //このメソッドはファイルを新規作成する場合に使われるのが一般的
        public void ClearUndo()
        {
            // In read-only mode the history is kept as it is; otherwise editHistory.Init discards
            // the stored undo and redo data.
            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }
            //■■アンドゥ/リドゥデータをクリア■■
            editHistory.Init();
        }

		//ブックマークを追加する
        public void AddBookmark(int line)
        {
            // The line value is handed to BookMarkItem unchanged, without a range check here.
            // Afterwards only the gutter is invalidated, since a bookmark changes no text.
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            BookMarkItem.Add(line); // ブックマークを追加する
            this.GutterEditor.Invalidate();
        }

		//ブックマークを削除する
        public void RemoveBookmark(int line)
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            // Removal goes through BookMarkItem.Remove with the same unchecked line value, and the
            // gutter is repainted afterwards.
            BookMarkItem.Remove(line); // ブックマークを削除する
            this.GutterEditor.Invalidate();
        }

		//ブックマークをクリアする
        public void ClearBookmark()
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            // Drops every bookmark in one call, then repaints the gutter.
            BookMarkItem.Clear(); // ブックマークをクリアする
            this.GutterEditor.Invalidate();
        }

		//指定した行がブックマークに挿入されているか調べる
        public bool isBookmark(int b)
        {
            // A pure query on BookMarkItem: no popup handling, no state change and no repaint.
            return (BookMarkItem.isBookmark(b));
        }

        public void IndexOfBookmark(int line)
        {
        }
		
		//“インデント”を実行する
        public void doIndent()
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }
            // The command acts only when more than one line is selected; with one line or none it
            // ends after closing the popup. Sorting makes the lines run top to bottom, so history
            // entries are pushed in line order.
            if (selectedLines.Count > 1)
            {
                //小さい数字から順に並び変える
                selectedLines.Sort();
                //指定行の先頭にスペースを挿入する
                string tmp = "";
                for (int k = 0; k < selectedLines.Count; k++)
                {
                    // Empty lines are skipped, so they get no leading whitespace and no history
                    // entry; one entry is pushed per non-empty selected line.
                    if (document.Lines[(int)(selectedLines[k]) - 1].ToString().Length > 0)
                    {
                        //■■document.TextVを使っているのはテキストが空の物は処理する必要がないから(処理を軽くする)■■
                        if (useSpacesForTab)
                        {
                            tmp = "";
                            // With useSpacesForTab, tabWidth spaces are built. For tabWidth 4,
                            // "foo" becomes "    foo", and those four spaces are the text stored
                            // in the history.
                            for (int sp = 0; sp < tabWidth; sp++)
                            {
                                tmp += " ";
                            }
                            // ReplaceLine takes the 0-based index, the new text and the old text.
                            // PushStrCmd records the inserted string with kind 5, the 1-based
                            // line, column 0 and the 0-based index, together with both scroll
                            // values, lastColumn and TopLine as they were at the time of the edit.
                            document.ReplaceLine((int)(selectedLines[k]) - 1, tmp + document.Lines[(int)(selectedLines[k]) - 1].ToString(), document.Lines[(int)(selectedLines[k]) - 1].ToString());
                            editHistory.PushStrCmd(tmp, 5, (int)(selectedLines[k]), 0, (int)(selectedLines[k]) - 1, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
                        }
                        else
                        {
                            // Tab mode inserts a single tab character and records it in the same
                            // way.
                            document.ReplaceLine((int)(selectedLines[k]) - 1, "\t" + document.Lines[(int)(selectedLines[k]) - 1].ToString(), document.Lines[(int)(selectedLines[k]) - 1].ToString());
                            editHistory.PushStrCmd("\t", 5, (int)(selectedLines[k]), 0, (int)(selectedLines[k]) - 1, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
                        }
                    }
                }
                // HasSkippedEmptyLine chooses the caret column: the end of selectionEndLine when
                // set, column 0 otherwise. In both cases the selection's column fields are rebuilt
                // from the line lengths after the edit, because the inserted text has changed
                // them.
                if (HasSkippedEmptyLine)
                {
                    //カーソルの位置の初期化
                    selectionStartColumn = 0;
                    // selectionEndColumn is taken from the length of the selection's first line,
                    // and selectionEndEndX from the length of its last line.
                    selectionEndColumn = document.Lines[selectionStartLine - 1].ToString().Length;
                    selectionEndLineStartColumn = 0;
                    selectionEndEndX = document.Lines[selectionEndLine - 1].ToString().Length;
                    caretColumn = document.Lines[selectionEndLine - 1].ToString().Length;
                    anchorColumn = caretColumn;
                    //Backup
                    lastColumn = caretColumn;
                }
                else
                {
                    //カーソルの位置の初期化
                    selectionStartColumn = 0;
                    selectionEndColumn = document.Lines[selectionStartLine - 1].ToString().Length;
                    selectionEndLineStartColumn = 0;
                    selectionEndEndX = document.Lines[selectionEndLine - 1].ToString().Length;
                    // The caret goes to column 0, and anchorColumn and lastColumn are set to the
                    // same value.
                    caretColumn = 0;
                    anchorColumn = caretColumn;
                    //Backup
                    lastColumn = caretColumn;
                }
                //キャレットの位置を算出する
                caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);

                //キャレットを移動位置から再描画する。
                SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);

                // The native caret is placed at the recomputed X and then shown; caretLocation.Y
                // is kept because the caret's row has not changed.
                ShowCaret(MainEditor.Handle);
                //エディタを再描画する
                this.LayoutEditor(null, null);
                // Layout is redone first, because line lengths changed, and then the text area is
                // repainted.
                MainEditor.Invalidate();

                if (!(caretPositionChanged == null))
                {
                    //■■エディタを再描画するイベントを発生させる■■
                    caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
                }
                // The modified flag is set and the left panel repainted after listeners have been
                // told the new caret position.
                isModified = true; //変更フラグ(テキストの内容が変更したもの)
                LeftEditor.Invalidate();
            }
        }

		//“インデント解除”を実行する
        public void UnIndent()
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }

            // Uses the same multi-line rule and top-to-bottom order as doIndent, but removes one
            // leading character from each line instead of adding text.
            if (selectedLines.Count > 1)
            {
                //小さい数字から順に並び変える
                selectedLines.Sort();
                for (int k = 0; k < selectedLines.Count; k++)
                {
                    if (document.Lines[(int)(selectedLines[k]) - 1].ToString().Length > 0)
                    {
                        //■■document.TextVを使っているのはテキストが空の物は処理する必要がないから(処理を軽くする)■■
                        //指定行の先頭にスペースが挿入されていたら
                        if (document.Lines[(int)(selectedLines[k]) - 1].ToString().Substring(0, 1) == "\t")
                        {
                            // Only one character is removed per line and per call, either a tab or
                            // a single space. With space indentation "    x" becomes "   x", so
                            // four calls are needed to remove a width-4 level.
                            document.ReplaceLine((int)(selectedLines[k]) - 1, document.Lines[(int)(selectedLines[k]) - 1].ToString().Remove(0, 1), document.Lines[(int)(selectedLines[k]) - 1].ToString());
                            // The removed character is recorded with kind 2 and column 1, whereas
                            // insertions use kind 5 and column 0.
                            editHistory.PushStrCmd("\t", 2, (int)(selectedLines[k]), 1, (int)(selectedLines[k]) - 1, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
                        }
                        else if (document.Lines[(int)(selectedLines[k]) - 1].ToString().Substring(0, 1) == " ")
                        {
                            document.ReplaceLine((int)(selectedLines[k]) - 1, document.Lines[(int)(selectedLines[k]) - 1].ToString().Remove(0, 1), document.Lines[(int)(selectedLines[k]) - 1].ToString());
                            // The space case mirrors the tab case, with " " as the recorded text.
                            editHistory.PushStrCmd(" ", 2, (int)(selectedLines[k]), 1, (int)(selectedLines[k]) - 1, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
                        }
                    }
                }
                // The caret and selection fields are rebuilt by the same rules as in doIndent.
                if (HasSkippedEmptyLine)
                {
                    //カーソルの位置の初期化
                    selectionStartColumn = 0;
                    selectionEndColumn = document.Lines[selectionStartLine - 1].ToString().Length;
                    selectionEndLineStartColumn = 0;
                    selectionEndEndX = document.Lines[selectionEndLine - 1].ToString().Length;
                    caretColumn = document.Lines[selectionEndLine - 1].ToString().Length;
                    anchorColumn = caretColumn;
                    //Backup
                    lastColumn = caretColumn;
                }
                else
                {
                    //カーソルの位置の初期化
                    selectionStartColumn = 0;
                    selectionEndColumn = document.Lines[selectionStartLine - 1].ToString().Length;
                    selectionEndLineStartColumn = 0;
                    selectionEndEndX = document.Lines[selectionEndLine - 1].ToString().Length;
                    caretColumn = 0;
                    anchorColumn = caretColumn;
                    //Backup
                    lastColumn = caretColumn;
                }
                //キャレットの位置を算出する
                caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);

                //キャレットを移動位置から再描画する。
                SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);

                ShowCaret(MainEditor.Handle);
                //エディタを再描画する
                this.LayoutEditor(null, null);
                MainEditor.Invalidate();

                if (!(caretPositionChanged == null))
                {
                    //■■エディタを再描画するイベントを発生させる■■
                    caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
                }
                isModified = true; //変更フラグ(テキストの内容が変更したもの)
                LeftEditor.Invalidate();
            }
        }

		//“コメント”を実行する
        public void toComment()
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }
            if (syntaxType == Syntaxtype.None)
            {
                return; //構文形式が設定されていないので抜ける
            }
            if (selectedLines.Count > 1)
            {
                //小さい数字から順に並び変える
                selectedLines.Sort();
                //指定行の先頭にコメント記号を挿入する
                string cmt = "";
                // The marker depends on the syntax type: "//" for Java, C#, C++, C, JavaScript and
                // Delphi; "'" for the Basic variants; "--" for the SQL dialects; "rem " with its
                // trailing space for batch files; and "#" for Perl, Ruby and Python.
                switch (syntaxType)
                {
                    case Syntaxtype.Java:
                    case Syntaxtype.CSharp:
                    case Syntaxtype.CPlus:
                    case Syntaxtype.C:
                    case Syntaxtype.JavaScript:
                        cmt = "//";
                        break;

                    case Syntaxtype.VisualBasic:
                    case Syntaxtype.VBScript:
                        cmt = "'";
                        break;

                    case Syntaxtype.SQLServerSQL:
                    case Syntaxtype.OracleSQL:
                    case Syntaxtype.DB2:
                    case Syntaxtype.PostgreSQL:
                        cmt = "--";
                        break;

                    case Syntaxtype.Delphi:
                        cmt = "//";
                        break;

                    case Syntaxtype.Bat:
                        cmt = "rem ";
                        break;

                    case Syntaxtype.Perl:
                    case Syntaxtype.Ruby:
                    case Syntaxtype.Python:
                        cmt = "#";
                        break;
                }
                for (int k = 0; k < selectedLines.Count; k++)
                {
                    // Only non-empty lines get the marker, and it is placed directly before the
                    // text, so "x = 1" becomes "//x = 1". Each insert is recorded with kind 5,
                    // like an indent.
                    if (document.Lines[(int)(selectedLines[k]) - 1].ToString().Length > 0)
                    {
                        document.ReplaceLine((int)(selectedLines[k]) - 1, cmt + document.Lines[(int)(selectedLines[k]) - 1].ToString(), document.Lines[(int)(selectedLines[k]) - 1].ToString());
                        editHistory.PushStrCmd(cmt, 5, (int)(selectedLines[k]), 0, (int)(selectedLines[k]) - 1, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
                    }
                }
                if (HasSkippedEmptyLine)
                {
                    //カーソルの位置の初期化
                    selectionStartColumn = 0;
                    selectionEndColumn = document.Lines[selectionStartLine - 1].ToString().Length;
                    selectionEndLineStartColumn = 0;
                    selectionEndEndX = document.Lines[selectionEndLine - 1].ToString().Length;
                    caretColumn = document.Lines[selectionEndLine - 1].ToString().Length;
                    anchorColumn = caretColumn;
                    //Backup
                    lastColumn = caretColumn;
                }
                else
                {
                    //カーソルの位置の初期化
                    selectionStartColumn = 0;
                    selectionEndColumn = document.Lines[selectionStartLine - 1].ToString().Length;
                    selectionEndLineStartColumn = 0;
                    selectionEndEndX = document.Lines[selectionEndLine - 1].ToString().Length;
                    caretColumn = 0;
                    anchorColumn = caretColumn;
                    //Backup
                    lastColumn = caretColumn;
                }
                //キャレットの位置を算出する
                caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);

                //キャレットを移動位置から再描画する。
                SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);

                ShowCaret(MainEditor.Handle);
                //エディタを再描画する
                this.LayoutEditor(null, null);
                MainEditor.Invalidate();

                if (!(caretPositionChanged == null))
                {
                    //■■エディタを再描画するイベントを発生させる■■
                    caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
                }
                isModified = true; //変更フラグ(テキストの内容が変更したもの)
                LeftEditor.Invalidate();
            }
        }

		//“コメント解除”を実行する
        public void UnComment()
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }
            if (syntaxType == Syntaxtype.None)
            {
                return; //構文形式が設定されていないので抜ける
            }
            if (selectedLines.Count > 1)
            {
                //小さい数字から順に並び変える
                selectedLines.Sort();
                string cmt = "";
                switch (syntaxType)
                {
                    case Syntaxtype.Java:
                    case Syntaxtype.CSharp:
                    case Syntaxtype.CPlus:
                    case Syntaxtype.C:
                    case Syntaxtype.JavaScript:
                        cmt = "//";
                        break;
                    case Syntaxtype.VisualBasic:
                    case Syntaxtype.VBScript:
                        cmt = "'";
                        break;
                    case Syntaxtype.SQLServerSQL:
                    case Syntaxtype.OracleSQL:
                    case Syntaxtype.DB2:
                    case Syntaxtype.PostgreSQL:
                        cmt = "--";
                        break;
                    case Syntaxtype.Delphi:
                        cmt = "//";
                        break;
                    case Syntaxtype.Bat:
                        cmt = "rem ";
                        break;
                    case Syntaxtype.Perl:
                    case Syntaxtype.Ruby:
                    case Syntaxtype.Python:
                        cmt = "#";
                        break;
                }
                for (int k = 0; k < selectedLines.Count; k++)
                {
                    // The length test comes first so Substring cannot read past a short line. A
                    // line changes only when it starts with the exact marker: with "rem ", the
                    // line "rem x" becomes "x" while "remark" is left alone.
                    if (document.Lines[(int)(selectedLines[k]) - 1].ToString().Length >= cmt.Length && document.Lines[(int)(selectedLines[k]) - 1].ToString().Substring(0, cmt.Length) == cmt)
                    {
                        document.ReplaceLine((int)(selectedLines[k]) - 1, document.Lines[(int)(selectedLines[k]) - 1].ToString().Remove(0, cmt.Length), document.Lines[(int)(selectedLines[k]) - 1].ToString());
                        // The removed marker is recorded with kind 4 and column 0, unlike the
                        // one-character removals of UnIndent.
                        editHistory.PushStrCmd(cmt, 4, (int)(selectedLines[k]), 0, (int)(selectedLines[k]) - 1, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
                    }
                }
                if (HasSkippedEmptyLine)
                {
                    //カーソルの位置の初期化
                    selectionStartColumn = 0;
                    selectionEndColumn = document.Lines[selectionStartLine - 1].ToString().Length;
                    selectionEndLineStartColumn = 0;
                    selectionEndEndX = document.Lines[selectionEndLine - 1].ToString().Length;
                    caretColumn = document.Lines[selectionEndLine - 1].ToString().Length;
                    anchorColumn = caretColumn;
                    //Backup
                    lastColumn = caretColumn;
                }
                else
                {
                    //カーソルの位置の初期化
                    selectionStartColumn = 0;
                    selectionEndColumn = document.Lines[selectionStartLine - 1].ToString().Length;
                    selectionEndLineStartColumn = 0;
                    selectionEndEndX = document.Lines[selectionEndLine - 1].ToString().Length;
                    caretColumn = 0;
                    anchorColumn = caretColumn;
                    //Backup
                    lastColumn = caretColumn;
                }
                //キャレットの位置を算出する
                caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);

                //キャレットを移動位置から再描画する。
                SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);

                ShowCaret(MainEditor.Handle);
                //エディタを再描画する
                this.LayoutEditor(null, null);
                MainEditor.Invalidate();

                if (!(caretPositionChanged == null))
                {
                    //■■エディタを再描画するイベントを発生させる■■
                    caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
                }
                isModified = true; //変更フラグ(テキストの内容が変更したもの)
                LeftEditor.Invalidate();
            }
        }

		//選択テキストに行番号を付ける
        public void PutNumbers()
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }
            if (selectedLines.Count > 1)
            {
                //小さい数字から順に並び変える
                selectedLines.Sort();
                //指定行の先頭に行番号を挿入する
                for (int k = 0; k < selectedLines.Count; k++)
                {
                    if (document.Lines[(int)(selectedLines[k]) - 1].ToString().Length > 0)
                    {
                        //■■document.TextVを使っているのはテキストが空の物は処理する必要がないから(処理を軽くする)■■
                        document.ReplaceLine((int)(selectedLines[k]) - 1, (k + 1).ToString() + "." + document.Lines[(int)(selectedLines[k]) - 1].ToString(), document.Lines[(int)(selectedLines[k]) - 1].ToString());
                        // The whole prefix, such as "12.", is recorded as a single insert at
                        // column 0 with kind 5.
                        editHistory.PushStrCmd((k + 1).ToString() + ".", 5, (int)(selectedLines[k]), 0, (int)(selectedLines[k]) - 1, verticalScrollBar.Value, horizontalScrollBar.Value, lastColumn, TopLine);
                    }
                }
                if (HasSkippedEmptyLine)
                {
                    //カーソルの位置の初期化
                    selectionStartColumn = 0;
                    selectionEndColumn = document.Lines[selectionStartLine - 1].ToString().Length;
                    selectionEndLineStartColumn = 0;
                    selectionEndEndX = document.Lines[selectionEndLine - 1].ToString().Length;
                    caretColumn = document.Lines[selectionEndLine - 1].ToString().Length;
                    anchorColumn = caretColumn;
                    //Backup
                    lastColumn = caretColumn;
                }
                else
                {
                    //カーソルの位置の初期化
                    selectionStartColumn = 0;
                    selectionEndColumn = document.Lines[selectionStartLine - 1].ToString().Length;
                    selectionEndLineStartColumn = 0;
                    selectionEndEndX = document.Lines[selectionEndLine - 1].ToString().Length;
                    caretColumn = 0;
                    anchorColumn = caretColumn;
                    //Backup
                    lastColumn = caretColumn;
                }
                //キャレットの位置を算出する
                caretLocation.X = GetTextWidth(document.Lines[caretLine - 1].ToString().Substring(0, caretColumn), caretLine);

                //キャレットを移動位置から再描画する。
                SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);

                ShowCaret(MainEditor.Handle);
                //エディタを再描画する
                this.LayoutEditor(null, null);
                MainEditor.Invalidate();

                if (!(caretPositionChanged == null))
                {
                    //■■エディタを再描画するイベントを発生させる■■
                    caretPositionChanged(this, new CaretPositionChangeEventArgs(caretLine, caretColumn, MeasureColumn(caretLine, caretColumn)));
                }
                isModified = true; //変更フラグ(テキストの内容が変更したもの)
                LeftEditor.Invalidate();
            }
        }

		//スペースからタブ、または、タブからスペースに変換をする
        public void ConvertSpaceTab(bool SpaceToTab)
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }

            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }
            // Text is the whole editor content; an empty editor is left untouched.
            if (Text == "")
            {
                return; // 空の文字列に出来ないので終了
            }

            string sp = "";
            string[] txt = null;
            // The selection is dropped because the buffer is replaced below, and the old line
            // numbers and columns would no longer fit.
            if (hasSelection == true)
            {
                hasSelection = false;
                selectedLines.Clear();
            }
            // sp is one tab's worth of spaces, tabWidth characters long.
            for (int k = 1; k <= tabWidth; k++)
            {
                sp += " ";
            }
            txt = document.LinesArray();
            string[] modifText = new string[txt.Length];
            if (SpaceToTab == true)
            {
                for (int k = 0; k < document.LineCount; k++)
                {
                    // String.Replace works left to right on non-overlapping matches. With tabWidth
                    // 4, a run of 6 spaces becomes a tab followed by 2 spaces, and a run of 3
                    // spaces stays as it is.
                    modifText[k] = txt[k].Replace(sp, "\t");
                }
            }
            else
            {
                for (int k = 0; k < document.LineCount; k++)
                {
                    // In the other direction every tab becomes exactly tabWidth spaces whatever
                    // its column, so with width 4 "a\tb" becomes "a    b".
                    modifText[k] = txt[k].Replace("\t", sp);
                }
            }
            //テキストバッファの初期化
            sToG();
            // The whole buffer is rebuilt from the converted lines rather than edited line by
            // line, so no per-line history entries are pushed.
            document.Init();
            document.SetLines(new System.Collections.ArrayList(modifText));

            if (document.Lines.Count == 0)
            {
                // An empty result still leaves one empty line, so later lookups of Lines[caretLine
                // - 1] have a line to read.
                document.Lines.Add("");
            }

            MainEditor.Width = document.Width;
            this.LayoutEditor(null, null);
            this.JumpTo(1, 0);

            // The undo history is cleared, so neither the earlier edits nor this conversion can be
            // undone afterwards.
            editHistory.Init();
            isModified = true; //ソースコードの内容が変更したのでフラグを立てる
        }

		//選択テキストをソートする
        public void SortSelectedText(bool ASC)
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }
            // Only a selection inside one line is sorted: the method returns when nothing is
            // selected or when selectedLines holds more than one line.
            if (hasSelection == false || selectedLines.Count > 1)
            {
                return;
            }
            string curText1 = GetSelectedText();
            char[] a = new char[curText1.Length];
            curText1.CopyTo(0, a, 0, curText1.Length);

            char myTemp = '\0';
            // A single character needs no sorting.
            if (a.Length == 1)
            {
                return;
            }

            int I;
            int J;
            int k;
            int Q;
            if (ASC)
            {
                for (I = 0; I <= a.Length - 1; I++)
                {
                    for (J = I; J <= a.Length - 1; J++)
                    {
                        if (a[I] > a[J])
                        {
                            myTemp = a[I];
                            a[I] = a[J];
                            a[J] = myTemp;
                        }
                    }
                }
            }
            else
            {
                // The descending branch uses the same scheme with the comparison reversed, so
                // "cab" becomes "cba".
                for (k = 0; k <= a.Length - 1; k++)
                {
                    for (Q = k; Q <= a.Length - 1; Q++)
                    {
                        if (a[k] < a[Q])
                        {
                            myTemp = a[k];
                            a[k] = a[Q];
                            a[Q] = myTemp;
                        }
                    }
                }
            }
            StringBuilder it = new StringBuilder(a.Length);
            for (int i = 0; i < a.Length; i++)
            {
                it.Append(a[i]);
            }
            // The sorted characters are passed to InsertText as the replacement text.
            InsertText(it.ToString());
        }

		//選択テキストを変換する
        public void ConvertSelectedText(StringConvert Conversion)
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }

            // As with sorting, only a selection within a single line is converted.
            if (hasSelection == false || selectedLines.Count > 1)
            {
                return;
            }
            string curText1 = GetSelectedText();
            string temp = "";
            switch (Conversion)
            {
                case StringConvert.ProperCase: //先頭語尾文字上は大字　二語目以上は小文字変換 「DONT」→「Dont」
                    try
                    {
                        // StrConv is given the current culture's LCID. If the conversion throws,
                        // the text is kept as it was, so InsertText still receives a value.
                        temp = Microsoft.VisualBasic.Strings.StrConv(curText1, VbStrConv.ProperCase, System.Windows.Forms.Application.CurrentCulture.LCID);
                    }
                    catch (Exception)
                    {
                        temp = curText1;
                    }
                    break;
                case StringConvert.UpperCase: //すべて大文字に変換
                    try
                    {
                        temp = Microsoft.VisualBasic.Strings.StrConv(curText1, VbStrConv.Uppercase, System.Windows.Forms.Application.CurrentCulture.LCID);
                    }
                    catch (Exception)
                    {
                        temp = curText1;
                    }
                    break;
                case StringConvert.LowerCase: //すべて小文字に変換
                    try
                    {
                        temp = Microsoft.VisualBasic.Strings.StrConv(curText1, VbStrConv.Lowercase, System.Windows.Forms.Application.CurrentCulture.LCID);
                    }
                    catch (Exception)
                    {
                        temp = curText1;
                    }
                    break;
                case StringConvert.Wide:
                    //半角円存在するとエラー
                    if (curText1.IndexOf("\\") != -1)
                    {
                        // Every backslash is replaced before widening, so the converted text shows
                        // the full-width yen sign where a backslash was.
                        curText1 = curText1.Replace("\\", "￥");
                    }
                    try
                    {
                        temp = Microsoft.VisualBasic.Strings.StrConv(curText1, VbStrConv.Wide, System.Windows.Forms.Application.CurrentCulture.LCID);
                    }
                    catch (Exception)
                    {
                        temp = curText1;
                    }
                    break;
                case StringConvert.Narrow:
                    try
                    {
                        temp = Microsoft.VisualBasic.Strings.StrConv(curText1, VbStrConv.Narrow, System.Windows.Forms.Application.CurrentCulture.LCID);
                    }
                    catch (Exception)
                    {
                        temp = curText1;
                    }
                    break;
                case StringConvert.Hiragana:
                    try
                    {
                        temp = Microsoft.VisualBasic.Strings.StrConv(curText1, VbStrConv.Hiragana, System.Windows.Forms.Application.CurrentCulture.LCID);
                    }
                    catch (Exception)
                    {
                        temp = curText1;
                    }
                    break;
                case StringConvert.Katakana:
                    try
                    {
                        temp = Microsoft.VisualBasic.Strings.StrConv(curText1, VbStrConv.Katakana, System.Windows.Forms.Application.CurrentCulture.LCID);
                    }
                    catch (Exception)
                    {
                        temp = curText1;
                    }
                    break;
            }

            // Each branch leaves either the converted string or the unchanged original in temp,
            // and that string goes to InsertText.
            InsertText(temp);
        }

        //指定行(index)削除
        public void DeleteLine(int index)
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }
            // index is 0-based, so valid values run from 0 to LineCount - 1; any other value
            // throws rather than being ignored.
            if (index < 0 || index > document.LineCount - 1)
            {
                throw new ArgumentOutOfRangeException();
            }
            if (document.Lines[index].ToString() == "")
            {
                //指定行へスクロールさせる
                JumpTo(index + 1, 0);
                if (index == 0)
                {
                    this.HandleKeyDown2(null, new KeyEventArgs(Keys.Down));
                }
                //指定行を削除する
                this.HandleKeyDown2(null, new KeyEventArgs(Keys.Back));
                return;
            }
            JumpTo(index + 1, 0);
            // A non-empty line has its full text selected, from column 0 to its length, and
            // Backspace is then sent to delete that selection.
            this.SelectRegion(caretLine, 0, caretLine, document.Lines[caretLine - 1].ToString().Length);
            this.HandleKeyDown2(null, new KeyEventArgs(Keys.Back));
        }

        //指定した区間を選択する
        public void SelectText(int index1, int pos1, int index2, int pos2)
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            this.SelectRegion(index1, pos1, index2, pos2);
        }

        //指定行(index)に空白行の追加
        public void InsertLine(int index)
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }
            // Unlike DeleteLine, index may equal LineCount here, meaning the position after the
            // last line.
            if (index < 0 || index > document.LineCount)
            {
                throw new ArgumentOutOfRangeException();
            }
            if (index == document.LineCount)
            {
                // At the end position the caret goes to the end of the last line and Return is
                // sent, adding a blank line below it.
                JumpTo(index, document.Lines[index - 1].ToString().Length);
                this.HandleKeyDown2(null, new KeyEventArgs(Keys.Return));
                return;
            }
            JumpTo(index + 1, 0);
            // Otherwise Return is sent at the start of line index + 1, which pushes that line's
            // text down, and the caret is put back at line index + 1, column 0. For index 0 the
            // caret ends on a blank first line.
            this.HandleKeyDown2(null, new KeyEventArgs(Keys.Return));
            JumpTo(index + 1, 0);
        }

        //指定行(index)のテキストを取得します
        public string GetLine(int index)
        {
            // Same 0-based range rule as DeleteLine; the text is returned without touching the
            // caret or the selection.
            if (index < 0 || index > document.LineCount - 1)
            {
                throw new ArgumentOutOfRangeException();
            }
            return document.Lines[index].ToString();
        }

        //全テキストクリアを行います
        public void Clear(bool setChange)
        {
            if (isReadOnly)
            {
                return; // '読み取り専用なので何もしない
            }
            // The content is cleared by selecting everything and inserting an empty string.
            // isModified then ends up equal to setChange: false when a fresh document is wanted,
            // true when the caller wants the clear to count as a change.
            SelectAll();
            this.InsertText("");
            isModified = false;
            if (setChange)
            {
                isModified = true;
            }
        }

        //ネームスペースのロード
        public void LoadNamespaces()
        {
            // completionWords is replaced by the namespaces Reflect.GetNameSpaces gathers from
            // referencedAssemblies, so those assemblies need to be set before this call.
            completionWords = Reflect.GetNameSpaces(referencedAssemblies);
        }

        //キャレットの位置から一文字を単純に取得
        public char CharFromCaret()
        {
            char findChar = '\0';
            // caretLine is 1-based and caretColumn is a character index. At or past the end of the
            // line there is no character, and '\0' is returned.
            if (caretColumn < document.Lines[caretLine - 1].ToString().Length)
            {
                findChar = document.Lines[caretLine - 1].ToString()[caretColumn];
            }
            return findChar;
        }

        //キャレットの位置から一文字単純取得する(全角文字コード対応版)
        public int CodeFromCaret()
        {
            // 999999999 is returned when there is no character at the caret, or when the encoding
            // is neither ShiftJIS nor UNICODE.
            int findCode = 999999999;
            if (caretColumn < document.Lines[caretLine - 1].ToString().Length)
            {
                switch (Encoding)
                {
                    case EncodingKind.ShiftJIS:
                        // Strings.Asc converts through the current code page, while AscW below
                        // returns the UTF-16 code unit unchanged.
                        findCode = Microsoft.VisualBasic.Strings.Asc(document.Lines[caretLine - 1].ToString()[caretColumn].ToString());
                        break;
                    case EncodingKind.UNICODE:
                        findCode = Microsoft.VisualBasic.Strings.AscW(document.Lines[caretLine - 1].ToString()[caretColumn].ToString());
                        break;
                    default:
                        findCode = 999999999;
                        break;
                }
            }
            return findCode;
        }
		
		//キャレットを上へ移動
        public void CaretUp()
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            // Caret moves are sent as key events to HandleKeyDown2, so they follow the same rules
            // as the arrow keys; the other three caret methods work the same way.
            HandleKeyDown2(null, new KeyEventArgs(Keys.Up));
        }
        //キャレットを下へ移動
        public void CaretDown()
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            HandleKeyDown2(null, new KeyEventArgs(Keys.Down));
        }
        //キャレットを左へ移動
        public void CaretLeft()
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            HandleKeyDown2(null, new KeyEventArgs(Keys.Left));
        }
        //キャレットを右へ移動
        public void CaretRight()
        {
            if (suggestionPanel.Visible)
            {
                suggestionPanel.Visible = false;
                suggestionIndex = 0;
                IsCompletionVisible = false;
                MainEditor.Focus();
            }
            HandleKeyDown2(null, new KeyEventArgs(Keys.Right));
        }

        //エディタを縦スクロールさせる
        //true  上へスクロールした場合
        //false 下へスクロールした場合
        public bool ScrollVertical(bool up)
        {
            // Returns true only when the scroll value actually changed. With the bar disabled, or
            // already at its limit, it returns false.
            if (verticalScrollBar.Enabled == false)
            {
                return false;
            }
            bool ans = false;
            // Both flags are set before the bar moves; only IsScrollingInternally is cleared again
            // at the end.
            IsScrollTracking = false;// 'ミニスクロールの固定化を開始
            IsScrollingInternally = true;
            if (verticalScrollBar.Enabled)
            {
                if (up == false)
                {
                    if (verticalScrollBar.Value < verticalScrollBar.Maximum)
                    {
                        // One step is one line. OnVerticalScroll is called directly because
                        // changing Value in code does not raise the Scroll event.
                        verticalScrollBar.Value += 1;
                        this.OnVerticalScroll(null, new ScrollEventArgs(ScrollEventType.SmallIncrement, verticalScrollBar.Value));
                        ans = true;
                    }
                    // At the bottom limit the caret's row is recomputed from the scroll value:
                    // caretLine 50 with Value 40 gives row 9.
                    if (verticalScrollBar.Value == verticalScrollBar.Maximum) caretRow = caretLine - verticalScrollBar.Value - 1;
                }
                else
                {
                    if (verticalScrollBar.Value > 0)
                    {
                        verticalScrollBar.Value -= 1;
                        this.OnVerticalScroll(null, new ScrollEventArgs(ScrollEventType.SmallDecrement, verticalScrollBar.Value));
                        ans = true;
                    }
                    // At the top Value is 0, so the row equals caretLine - 1.
                    if (verticalScrollBar.Value == 0) caretRow = caretLine - 1;
                }
            }

            //■■キャレット(文字の縦棒)の位置を初期化(単純に考えればキャレットの移動量が異常な値になるため)■■
            caretLocation.Y = caretRow * document.LabelHeight;

            //キャレットを移動位置から再描画する。
            SetCaretPos(caretLocation.X, caretLocation.Y + caretYOffset);

            // The native caret has just been placed at caretRow times the line height and is now
            // shown. When caretRow was not recomputed above, the caret keeps its previous screen
            // row.
            ShowCaret(MainEditor.Handle);
            IsScrollingInternally = false; // enlargeからスクロール操作に移行(ミニスクロール可能)
            return ans;
        }

        //エディタを横スクロールさせる
        //true  左へスクロールした場合
        //false 右へスクロールした場合
        public bool ScrollHorizontal(bool left)
        {
            // Same contract as ScrollVertical: one step left or right, true only when Value
            // changed, with SyncEditorPosition applying the new value to the view.
            if (horizontalScrollBar.Enabled == false)
            {
                return false;
            }
            if (left)
            {
                if (horizontalScrollBar.Value > 0)
                {
                    horizontalScrollBar.Value -= 1;
                    this.SyncEditorPosition(null, null);
                    return true;
                }
                return false;
            }
            if (horizontalScrollBar.Value < horizontalScrollBar.Maximum)
            {
                horizontalScrollBar.Value += 1;
                this.SyncEditorPosition(null, null);
                return true;
            }
            return false;
        }

        //選択をクリアーする
        public void ClearSelection()
        {
            // Only the selection state is dropped and the text area repainted; the caret, the text
            // and the history are untouched.
            hasSelection = false;
            selectedLines.Clear();
            this.MainEditor.Invalidate();
        }
        //エディタを再描画する
        public void MyRefresh()
        {
            // Control.Refresh repaints at once, unlike the Invalidate calls elsewhere, which wait
            // for the next paint cycle.
            MainEditor.Refresh();
        }

        //選択されているテキストを削除する
        public void DeleteSelection()
        {
            if (hasSelection)
            {
                // Backspace is sent only when a selection exists, so without one no character is
                // deleted; DeleteLeft below sends it unconditionally.
                this.HandleKeyDown2(null, new KeyEventArgs(Keys.Back));
            }
        }

        //キャレットより左を削除する
        public void DeleteLeft()
        {
            this.HandleKeyDown2(null, new KeyEventArgs(Keys.Back));
        }
        //キャレットより右を削除する
        public void DeleteRight()
        {
            // Delete goes through the same key handler as the Delete key, removing to the right of
            // the caret.
            this.HandleKeyDown2(null, new KeyEventArgs(Keys.Delete));
        }
		
        //誤った括弧の色
        public Color BrakectOutColor
        {
            // Backed by bracketBorderColor. The setter repaints only on a real change, so
            // assigning the same colour triggers no redraw.
            get { return bracketBorderColor; }
            set
            {
                if (value != bracketBorderColor)
                {
                    bracketBorderColor = value;
                    this.MainEditor.Invalidate();
                }
            }
        }

        //有効な括弧の色
        public Color BrakectInColor
        {
            // Backed by BracketFillColor, with the same repaint-only-on-change rule.
            get { return BracketFillColor; }
            set
            {
                if (BracketFillColor != value)
                {
                    BracketFillColor = value;
                    this.MainEditor.Invalidate();
                }
            }
        }

        //文字列の色
        public Color SyntaxStringColor
        {
            // Stores into textColor; an unchanged value returns before any repaint.
            get { return textColor; }
            set
            {
                if (value == textColor)
                {
                    return; // '変更無しなので抜ける
                }
                textColor = value;
                this.MainEditor.Invalidate();
            }
        }

        //EOFの色
        public Color EofColor
        {
            // Backed by CurrentLineMarkerColor; the text area is invalidated only when the colour
            // differs.
            get { return CurrentLineMarkerColor; }
            set
            {
                if (CurrentLineMarkerColor == value)
                {
                    return; // '変更なしなので以下の処理を実行しない
                }
                CurrentLineMarkerColor = value;
                this.MainEditor.Invalidate();
            }
        }

        //タブコードの色
        public Color TabColor
        {
            // Backed by tabMarkerColor; assigning the current colour returns early without a
            // repaint.
            get { return tabMarkerColor; }
            set
            {
                if (tabMarkerColor == value)
                {
                    return; //変更なしなので抜ける
                }
                tabMarkerColor = value;
                this.MainEditor.Invalidate();
            }
        }
        #endregion
    }
}
