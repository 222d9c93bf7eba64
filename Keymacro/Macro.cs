/*
 * Records keystrokes typed into the host editor and plays them back, either from memory or from a
 * text file. The host runs Macro through Main, which opens the Form1 tool window; Macro's internal
 * methods pass the editor's event hooks and commands through to the form. Pressing Start installs
 * recording handlers that add every accepted key down, key press and shortcut to KeyMacro as a
 * '\a'-separated string record, and Stop removes them. Playback installs a second pair of
 * handlers, then feeds each record to DoKeyMacro. DoKeyMacro stores the key in a field and asks
 * the editor to raise a key event, which the playback handler fills with that stored key; an empty
 * string ends playback by removing those handlers.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Dalvalor;
using Dalvalor.LorlaTra;

/// <summary>
/// Adapter class: every internal method forwards one call to the inherited Editor or Command
/// object, so Form1 can drive the editor through the reference it receives in its constructor.
/// </summary>
public class Macro : EditorMacro
{
    /// <summary>
    /// Shows the form without blocking, with the editor as its owner, and returns at once; after
    /// that the form works only through the handlers it installs.
    /// </summary>
    public override object Main()
    {
        Editor.Activate();
        //２□	フォーム立ち上げ
        Form1 f = new Form1(this);
        Editor.SetOwner(f);
        f.Show();

        return null;
    }

    //呼び出しへのインターフェイスです
    //呼び出しへのインターフェイスは、
    //アクセス修飾子を、internalにします。

    /*
         //登録
         //LorlaTraを使用するときは、このコードからでないと、
         //イベントが作動しない
         **/

    internal void InstallKeyDownEvent(EditorKeyDownEventHandler kde)
    {
        Editor.InstallKeyDownEvent(kde);
    }

    internal void InstallKeyPressEvent(EditorKeyPressEventHandler kpe)
    {
        Editor.InstallKeyPressEvent(kpe);
    }

    //解除
    internal void UnInstallKeyDownEvent(EditorKeyDownEventHandler kde)
    {
        Editor.UnInstallKeyDownEvent(kde);
    }

    internal void UnInstallKeyPressEvent(EditorKeyPressEventHandler kpe)
    {
        Editor.UnInstallKeyPressEvent(kpe);
    }

    //登録
    internal void InstallShortCutEvent(Dalvalor.frmFirstEditor.ShortCutEventHandler sce)
    {
        Editor.InstallShortCutEvent(sce);
    }

    //解除
    internal void UnInstallShortCutEvent(Dalvalor.frmFirstEditor.ShortCutEventHandler sce)
    {
        Editor.UnInstallShortCutEvent(sce);
    }

    //キーマクロ再生用
    internal void Activate()
    {
        // A minimized editor is first restored to normal size, then activated, so playback and
        // recording act on a visible editor window.
        if (Editor.WindowState == FormWindowState.Minimized)
        {
            Editor.WindowState = FormWindowState.Normal;
        }
        Editor.Activate();
    }

    /// <summary>
    /// Raises the editor's key-down handling; during playback EditorKeyDown2 is installed and
    /// supplies the actual key from Form1._Keys.
    /// </summary>
    internal void DoKeyDown()
    {
        Editor.DoEditorKeyDown();
    }

    internal void DoKeyPress()
    {
        // Same as DoKeyDown, but for key presses; EditorKeyPress2 supplies the character from
        // Form1._KeyChar.
        Editor.DoEditorKeyPress();
    }

    internal void DoKeyUp()
    {
        Editor.DoEditorKeyUp();
    }

    internal void SetShiftDown()
    {
        Editor.SetShiftDown();
    }

    internal void ResetShiftDown()
    {
        Editor.ResetShiftDown();
    }

    internal void InitSelect()
    {
        Editor.InitSelect();
    }

    //Ctrl+A
    internal void SelectAll()
    {
        Command.SelectAll();
    }

    //Ctrl+S
    internal void Save()
    {
        Command.Save();
    }

    //Ctrl+O
    internal void Open()
    {
        Command.Open();
    }

    //Ctrl+Z
    internal void Undo()
    {
        Command.Undo();
    }

    //Ctrl+Y
    internal void Redo()
    {
        Command.Redo();
    }

    //Ctrl+X
    internal void Cut()
    {
        Command.Cut();
    }

    //Ctrl+C
    internal void Copy()
    {
        Command.Copy();
    }

    //Ctrl+V
    internal void Paste()
    {
        Command.Paste();
    }

    //Ctrl+Shift+X
    internal void DeleteLine()
    {
        Command.DeleteLine();
    }

    //Ctrl+Shift+D
    internal void DupLcateLine()
    {
        Command.DuplicateLine();
    }

    /// <summary>
    /// FindDLG and ReplaceDLG both open the same find/replace dialog, so the recorded Ctrl+F and
    /// Ctrl+R replay identically.
    /// </summary>
    internal void FindDLG()
    {
        Command.ShowFindReplaceDialog();
    }

    internal void FindNext()
    {
        Command.FindNext();
    }

    internal void FindPre()
    {
        Command.FindPrevious();
    }

    internal void ReplaceDLG()
    {
        Command.ShowFindReplaceDialog();
    }

    internal void JumptoDLG()
    {
        Command.ShowJumpDialpg();
    }

    internal void ShowMacEditor()
    {
    }

    //登録・解除
    internal void SetRemoveBookmark()
    {
        Command.SetRemoveBookmark();
    }

    //前のブックマークに移動する
    internal void GoPreviousBookmark()
    {
        Command.GoPreviousBookmark();
    }

    //次のブックマークに移動する
    internal void GoNextBookmark()
    {
        Command.GoNextBookmark();
    }

    //ブックマーク一覧。
    internal void BookmarkList()
    {
        Command.BookmarkList();
    }

    //全消去。
    internal void ClearBookmark()
    {
        Command.ClearBookmark();
    }

    internal void Comment()
    {
        Command.Comment();
    }

    internal void UnComment()
    {
        Command.UnComment();
    }
}

public class Form1 : Form
{
    /// <summary>
    /// Position, 0 to 3, of the moving "&gt;" in the title bar while recording; timer1_Tick wraps
    /// it to 0 when it reaches txt.Length.
    /// </summary>
    private byte cnt;	//文字位置
    /// <summary>
    /// Four one-character cells that timer1_Tick rebuilds on each tick and joins into the title.
    /// </summary>
    private String[] txt;	//文字列追加のため

    private Macro mac;

    /// <summary>
    /// Recorded macro, one string per event with five '\a'-separated fields: type ("0" key down,
    /// "1" key press, "2" shortcut), Ctrl flag, Shift flag, a field always written as "0", and the
    /// key name or character; for example, Shift+Left gives "0\a0\a1\a0\aLeft".
    /// </summary>
    private System.Collections.ArrayList KeyMacro;	//キーマクロ
    /// <summary>
    /// Key that EditorKeyDown2 injects during playback; DoKeyMacro sets it before each DoKeyDown
    /// call.
    /// </summary>
    private Keys _Keys;
    /// <summary>
    /// Character that EditorKeyPress2 injects during playback; DoKeyMacro sets it before each
    /// DoKeyPress call.
    /// </summary>
    private char _KeyChar;
    private Keys _ShortCutKeys;

    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.Button buttonStart;
    private System.Windows.Forms.Button buttonStop;
    private System.Windows.Forms.Button buttonSave;
    private System.Windows.Forms.Button buttonRunFromFile;
    private System.Windows.Forms.Button buttonRun;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;

    public Form1(Macro m)
    {
        InitializeComponent();	//コンポーネントの初期化。

        mac = m;		//Macroクラスへの参照

        // The recording list starts empty; _Keys and _KeyChar have no meaning until DoKeyMacro
        // assigns them during playback.
        cnt = 0;
        txt = new String[4];
        KeyMacro = new System.Collections.ArrayList();
        //動的な配列
        _Keys = 0;
        _KeyChar = '0';
        _ShortCutKeys = 0;
        mac.Activate();	//エディタをアクティブに
    }

    /// <summary>
    /// Only Stop starts disabled, and the 700 ms timer stays off until Start enables it.
    /// </summary>
    private void InitializeComponent()
    {
        this.buttonStart = new System.Windows.Forms.Button();
        this.buttonStop = new System.Windows.Forms.Button();
        this.timer1 = new System.Windows.Forms.Timer();
        this.buttonSave = new System.Windows.Forms.Button();
        this.buttonRunFromFile = new System.Windows.Forms.Button();
        this.buttonRun = new System.Windows.Forms.Button();
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.SuspendLayout();
        // 
        // buttonStart
        // 
        this.buttonStart.Location = new System.Drawing.Point(6, 8);
        this.buttonStart.Name = "buttonStart";
        this.buttonStart.Size = new System.Drawing.Size(112, 24);
        this.buttonStart.TabIndex = 0;
        this.buttonStart.Text = "記録開始";
        this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
        // 
        // buttonStop
        // 
        this.buttonStop.Enabled = false;
        this.buttonStop.Location = new System.Drawing.Point(122, 8);
        this.buttonStop.Name = "buttonStop";
        this.buttonStop.Size = new System.Drawing.Size(112, 24);
        this.buttonStop.TabIndex = 1;
        this.buttonStop.Text = "記録停止";
        this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
        // 
        // timer1
        // 
        this.timer1.Interval = 700;
        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        // 
        // buttonSave
        // 
        this.buttonSave.Location = new System.Drawing.Point(238, 8);
        this.buttonSave.Name = "buttonSave";
        this.buttonSave.Size = new System.Drawing.Size(112, 24);
        this.buttonSave.TabIndex = 2;
        this.buttonSave.Text = "保存...";
        this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
        // 
        // buttonRunFromFile
        // 
        this.buttonRunFromFile.Location = new System.Drawing.Point(472, 8);
        this.buttonRunFromFile.Name = "buttonRunFromFile";
        this.buttonRunFromFile.Size = new System.Drawing.Size(112, 24);
        this.buttonRunFromFile.TabIndex = 4;
        this.buttonRunFromFile.Text = "読み込んで実行...";
        this.buttonRunFromFile.Click += new System.EventHandler(this.buttonRunFromFile_Click);
        // 
        // buttonRun
        // 
        this.buttonRun.Location = new System.Drawing.Point(355, 8);
        this.buttonRun.Name = "buttonRun";
        this.buttonRun.Size = new System.Drawing.Size(112, 24);
        this.buttonRun.TabIndex = 3;
        this.buttonRun.Text = "実行";
        this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
        // 
        // Form1
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
        this.ClientSize = new System.Drawing.Size(590, 40);
        this.Controls.Add(this.buttonRun);
        this.Controls.Add(this.buttonRunFromFile);
        this.Controls.Add(this.buttonSave);
        this.Controls.Add(this.buttonStop);
        this.Controls.Add(this.buttonStart);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Form1";
        this.ShowInTaskbar = false;
        this.Text = "キーマクロ";
        this.Closed += new System.EventHandler(this.Form1_Closed);
        this.ResumeLayout(false);
    }

    private void buttonStart_Click(object sender, System.EventArgs e)
    {
        // Clearing first makes a new recording replace the previous one instead of adding to it.
        KeyMacro.Clear();

        timer1.Enabled = true;
        // Run, Run-from-file and Save are disabled while the recording handlers are active, so
        // playback events cannot be recorded into the same list.
        buttonStart.Enabled = false;
        buttonRun.Enabled = false;
        buttonRunFromFile.Enabled = false;
        buttonSave.Enabled = false;
        buttonStop.Enabled = true;
        buttonStop.Focus();

        mac.Activate();
        //フォーカスを移す
        //次回の再生のためにアクティブに
        mac.InstallKeyDownEvent(new EditorKeyDownEventHandler(this.EditorKeyDown));
        //登録
        mac.InstallKeyPressEvent(new EditorKeyPressEventHandler(this.EditorKeyPress));
        //登録
        mac.InstallShortCutEvent(new Dalvalor.frmFirstEditor.ShortCutEventHandler(this.OnShortCutEvent));
        //登録
    }

    private void buttonStop_Click(object sender, System.EventArgs e)
    {
        timer1.Enabled = false;
        buttonStop.Enabled = false;
        buttonRun.Enabled = true;
        buttonRunFromFile.Enabled = true;
        buttonSave.Enabled = true;
        buttonStart.Enabled = true;
        this.Text = "キーマクロ";

        mac.UnInstallKeyDownEvent(new EditorKeyDownEventHandler(this.EditorKeyDown));
        //解除
        mac.UnInstallKeyPressEvent(new EditorKeyPressEventHandler(this.EditorKeyPress));
        //解除
        mac.UnInstallShortCutEvent(new Dalvalor.frmFirstEditor.ShortCutEventHandler(this.OnShortCutEvent));
        //解除

        //コールバックの入っているウインドウを終了するときは、
        //解除していないと呼び出し先がないので終了しない。
    }

    /// <summary>
    /// Title animation: with cnt = 2 the cells become " ", " ", "&gt;", " ", so the title reads "
    /// &gt; 記録中"; cnt then goes to 3, and on the following tick 4 is reset to 0.
    /// </summary>
    private void timer1_Tick(object sender, System.EventArgs e)
    {
        this.Text = "";
        if (cnt == txt.Length) { cnt = 0; }

        for (int i = 0; i < txt.Length; i++)
        {
            if (i == cnt) { txt[i] = ">"; }
            else { txt[i] = " "; }
            this.Text += txt[i];	//文字追加
        }
        this.Text += "記録中";

        cnt++;
    }

    /// <summary>
    /// Plays back the in-memory recording and does nothing when it is empty; the final
    /// DoKeyMacro("") removes the playback handlers.
    /// </summary>
    private void buttonRun_Click(object sender, System.EventArgs e)
    {
        if (KeyMacro.Count <= 0) { return; }

        mac.Activate();
        //フォーカスを移す
        mac.InstallKeyDownEvent(new EditorKeyDownEventHandler(this.EditorKeyDown2));
        //呼び出し先の登録
        mac.InstallKeyPressEvent(new EditorKeyPressEventHandler(this.EditorKeyPress2));
        //呼び出し先の登録

        try
        {
            for (int i = 0; i < KeyMacro.Count; i++)
            {
                // ToString returns the string record stored in the ArrayList.
                DoKeyMacro(KeyMacro[i].ToString());
            }
            DoKeyMacro("");
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(this, "エラーが発生しました", "キーマクロ");
        }
    }

    private void buttonSave_Click(object sender, System.EventArgs e)
    {
        // With nothing recorded, the user sees a message and no file dialog opens.
        if (KeyMacro.Count <= 0)
        {
            MessageBox.Show(this, "保存するものがありません", "キーマクロ");
            return;
        }

        this.saveFileDialog1.Filter = "キーマクロファイル(*.keymac)|*.keymac";
        if (this.saveFileDialog1.ShowDialog(this) == DialogResult.Cancel) { return; }
        // Shift_JIS is used so that recorded Japanese characters survive the round trip through
        // buttonRunFromFile, which reads with the same encoding.
        StreamWriter sr = new StreamWriter(this.saveFileDialog1.FileName, false, System.Text.Encoding.GetEncoding("Shift_JIS"));

        try
        {
            // Records are separated by "\r\n", with no break after the last one, so each line read
            // back is exactly one record.
            for (int i = 0; i < KeyMacro.Count - 1; i++)
            {
                sr.Write(KeyMacro[i].ToString() + "\r\n");
                //string が入っている
            }
            sr.Write(KeyMacro[KeyMacro.Count - 1].ToString());
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(this, "エラーが発生しました", "キーマクロ");
        }
        finally
        {
            sr.Close();
        }
    }

    /// <summary>
    /// Plays a saved file line by line through the same playback handlers as buttonRun_Click,
    /// without changing the in-memory KeyMacro.
    /// </summary>
    private void buttonRunFromFile_Click(object sender, System.EventArgs e)
    {
        this.openFileDialog1.Filter = "キーマクロファイル(*.keymac)|*.keymac";
        if (this.openFileDialog1.ShowDialog(this) == DialogResult.Cancel) { return; }

        mac.Activate();
        //フォーカスを移す
        mac.InstallKeyDownEvent(new EditorKeyDownEventHandler(this.EditorKeyDown2));
        //呼び出し先の登録
        mac.InstallKeyPressEvent(new EditorKeyPressEventHandler(this.EditorKeyPress2));
        //呼び出し先の登録

        StreamReader sr = new StreamReader(this.openFileDialog1.FileName, System.Text.Encoding.GetEncoding("Shift_JIS"));
        string sLine = "";

        try
        {
            while ((sLine = sr.ReadLine()) != null)
            {
                DoKeyMacro(sLine);
            }
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(this, "エラーが発生しました", "キーマクロ");
        }
        finally
        {
            //途中で失敗しても再生用の呼び出し先を解除します
            DoKeyMacro("");
            sr.Close();
        }
    }

    private void Form1_Closed(object sender, System.EventArgs e)
    {
        mac.UnInstallKeyDownEvent(new EditorKeyDownEventHandler(this.EditorKeyDown));
        //解除
        mac.UnInstallKeyPressEvent(new EditorKeyPressEventHandler(this.EditorKeyPress));
        //解除
        mac.UnInstallShortCutEvent(new Dalvalor.frmFirstEditor.ShortCutEventHandler(this.OnShortCutEvent));
        //解除
        //コールバックの入っているウインドウを終了するときは、
        //解除していないと呼び出し先がないので終了しない。
    }

    /// <summary>
    /// Replays one record. Shortcut records call the matching editor command directly. Key-down and
    /// key-press records store the key, raise the editor event through Macro, then send key-up and
    /// reset shift. An empty string is the end-of-playback signal.
    /// </summary>
    private void DoKeyMacro(string s)
    {
        if (s == "")
        {

            mac.UnInstallKeyDownEvent(new EditorKeyDownEventHandler(this.EditorKeyDown2));
            mac.UnInstallKeyPressEvent(new Dalvalor.LorlaTra.EditorKeyPressEventHandler(this.EditorKeyPress2));
            return;
        }

        string sLine = s;
        string[] aMac;
        // A record with fewer than five fields makes aMac[4] throw; the callers' catch blocks
        // report this with a message box.
        aMac = sLine.Split('\a');

        if (aMac[0] == "2")
        {
            // Field 4 is the Keys.ToString() text of the whole combination, so Ctrl+Shift+X
            // arrives as "X, Shift, Control" and maps to DeleteLine.
            if (aMac[4] == "A, Control") { mac.SelectAll(); }
            else if (aMac[4] == "S, Control") { mac.Save(); }
            else if (aMac[4] == "O, Control") { mac.Open(); }
            else if (aMac[4] == "Z, Control") { mac.Undo(); }
            else if (aMac[4] == "Y, Control") { mac.Redo(); }
            else if (aMac[4] == "X, Control") { mac.Cut(); }
            else if (aMac[4] == "C, Control") { mac.Copy(); }
            else if (aMac[4] == "V, Control") { mac.Paste(); }
            else if (aMac[4] == "X, Shift, Control") { mac.DeleteLine(); }
            else if (aMac[4] == "D, Shift, Control") { mac.DupLcateLine(); }
            else if (aMac[4] == "F, Control") { mac.FindDLG(); }
            else if (aMac[4] == "F3") { mac.FindNext(); }
            else if (aMac[4] == "F3, Shift") { mac.FindPre(); }
            else if (aMac[4] == "R, Control") { mac.ReplaceDLG(); }
            else if (aMac[4] == "J, Control") { mac.JumptoDLG(); }
            else if (aMac[4] == "S, Shift, Control") { mac.ShowMacEditor(); }
            else if (aMac[4] == "K, Shift, Control") { mac.SetRemoveBookmark(); }
            else if (aMac[4] == "P, Shift, Control") { mac.GoPreviousBookmark(); }
            else if (aMac[4] == "N, Shift, Control") { mac.GoNextBookmark(); }
            else if (aMac[4] == "B, Shift, Control") { mac.BookmarkList(); }
            else if (aMac[4] == "C, Shift, Control") { mac.ClearBookmark(); }
            else if (aMac[4] == "M, Shift, Control") { mac.Comment(); }
            else if (aMac[4] == "U, Shift, Control") { mac.UnComment(); }
            // Shortcuts run as commands rather than key events, so they return early, before the
            // key-up and shift reset.
            return;
        }
        else if (aMac[0] == "0")
        {
            // Reset so an unrecognized name does not reuse the previous key; "Prior", "Next" and
            // "Return" are alternative names that Keys.ToString can produce for PageUp, PageDown
            // and Enter.
            _Keys = 0;
            if (aMac[4] == "Left") { _Keys = Keys.Left; }
            else if (aMac[4] == "Right") { _Keys = Keys.Right; }
            else if (aMac[4] == "Up") { _Keys = Keys.Up; }
            else if (aMac[4] == "Down") { _Keys = Keys.Down; }
            else if (aMac[4] == "Home") { _Keys = Keys.Home; }
            else if (aMac[4] == "End") { _Keys = Keys.End; }
            else if (aMac[4] == "PageUp" || aMac[4] == "Prior") { _Keys = Keys.PageUp; }
            else if (aMac[4] == "PageDown" || aMac[4] == "Next") { _Keys = Keys.PageDown; }
            else if (aMac[4] == "Enter" || aMac[4] == "Return") { _Keys = Keys.Enter; }
            else if (aMac[4] == "Back") { _Keys = Keys.Back; }
            else if (aMac[4] == "Delete") { _Keys = Keys.Delete; }
            else if (aMac[4] == "Escape") { _Keys = Keys.Escape; }
            // For example, "0\a1\a0\a0\aHome" yields Keys.Control | Keys.Home.
            if (aMac[1] == "1") { _Keys = Keys.Control | _Keys; }
            if (aMac[2] == "1")
            {
                mac.InitSelect();
                //キー押下時のシフトキーの状態と、実際のシフトキーの状態に差が出来てしまうので
                //先に差が出来る事態を避けます。
                _Keys = Keys.Shift | _Keys;
            }
            mac.DoKeyDown();
        }
        else if (aMac[0] == "1")
        {
            // Uses the first character of field 4; an empty field throws, and the caller's catch
            // handles it.
            _KeyChar = aMac[4][0];
            mac.DoKeyPress();
        }

        // Both key-down and key-press records end here, so shift is never left active for the next
        // record.
        mac.DoKeyUp();
        mac.ResetShiftDown();
    }
    //ショートカットキーが押されたら作動します
    private void OnShortCutEvent(Object sender, Dalvalor.frmFirstEditor.ShortCutEventArgs e)
    {
        //ショートカットキーが押されたときに呼ばれる
        string s = "2" + "\a" + "0" + "\a" + "0" + "\a" + "0" + "\a";
        // Modifier fields stay "0" because MyKeys already carries them, for example "A, Control"
        // for Ctrl+A.
        s += e.MyKeys.ToString();
        KeyMacro.Add(s);
        //動的な配列
    }

    private void EditorKeyPress(Object sender, EditorKeyPressEventArgs e)
    {
        // The flag fields stay "0" because the recorded character itself already reflects shift
        // and case.
        string s = "1" + "\a" + "0" + "\a" + "0" + "\a" + "0" + "\a";
        if (e.kpea.KeyChar == '\r' || e.kpea.KeyChar == '\b' || e.kpea.KeyChar == '\x001b') { return; }
        //特殊キーは必要ないです。Keyで読み込みますので
        s += e.kpea.KeyChar.ToString();
        KeyMacro.Add(s);
    }

    /// <summary>
    /// Only the listed navigation and editing keys are recorded as key downs; typed text comes
    /// through EditorKeyPress, and command combinations come through OnShortCutEvent.
    /// </summary>
    private void EditorKeyDown(Object sender, EditorKeyEventArgs e)
    {
        string s = "0" + "\a";
        if (e.kea.KeyCode != Keys.Left &&
          e.kea.KeyCode != Keys.Right &&
          e.kea.KeyCode != Keys.Up &&
          e.kea.KeyCode != Keys.Down &&
          e.kea.KeyCode != Keys.Home &&
          e.kea.KeyCode != Keys.End &&
          e.kea.KeyCode != Keys.PageUp &&
          e.kea.KeyCode != Keys.PageDown &&
          e.kea.KeyCode != Keys.Enter &&
          e.kea.KeyCode != Keys.Back &&
          e.kea.KeyCode != Keys.Delete &&
          e.kea.KeyCode != Keys.Escape) { return; }

        // Field 1 records Ctrl as "1" or "0", and DoKeyMacro reads it back as the Control
        // modifier.
        if (e.kea.Control)
        {
            if (e.kea.KeyCode == Keys.ControlKey) { return; }
            //こう書かないと、Ctrl+ なんちゃらが Ctrl と認識されてしまって、
            //その後 Ctrlが離れるまで反応しなくなってしまいます。
            s += "1" + "\a";
        }
        else { s += "0" + "\a"; }
        // Field 2 records Shift the same way; on playback it triggers InitSelect and adds the
        // Shift modifier.
        if (e.kea.Shift)
        {
            if (e.kea.KeyCode == Keys.ShiftKey) { return; }
            //こう書かないと、Shift+ なんちゃらが Shift と認識されてしまって、
            //その後 Shiftが離れるまで反応しなくなってしまいます。
            s += "1" + "\a";
        }
        else { s += "0" + "\a"; }

        //スペース用
        s += "0" + "\a";

        // KeyCode excludes modifiers, so field 4 is a bare name such as "Left" that matches
        // DoKeyMacro's list.
        s += e.kea.KeyCode.ToString();
        KeyMacro.Add(s);
    }

    private void OnShortCutEvent2(Object sender, Dalvalor.frmFirstEditor.ShortCutEventArgs e) { }

    /// <summary>
    /// Playback handler: replaces the event's key-press data with the character DoKeyMacro stored
    /// in _KeyChar.
    /// </summary>
    private void EditorKeyPress2(Object sender, EditorKeyPressEventArgs e)
    {
        e.kpea = new KeyPressEventArgs(_KeyChar);
        //e.Handled は押されたキーを通過させるかどうかの bool型の大域変数。
        e.Handled = true;
    }
    /// <summary>
    /// Playback handler: builds the key data from _Keys, including any Control or Shift bits
    /// DoKeyMacro added, and swaps it into the event.
    /// </summary>
    private void EditorKeyDown2(Object sender, EditorKeyEventArgs e)
    {
        KeyEventArgs _kea = new KeyEventArgs(_Keys);
        //KeyEventArgs は KeyDownで呼び出されます。
        e.kea = _kea;
        //e.Handled は押されたキーを通過させるかどうかの bool型の大域変数。
        e.Handled = true;
    }
}
