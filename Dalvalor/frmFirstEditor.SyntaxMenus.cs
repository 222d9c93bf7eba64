/*
 * Menu and window event handlers for the editor's main form, each acting on the lorlaTra1 editor
 * control, the status bar or the tool bar. Just before the encoding and newline submenus open,
 * their Popup handlers set the radio checks from the control's current values. The matching click
 * handlers write the chosen value back to the control and show it in status panel 2 or 3. The
 * syntax handlers switch the control's highlighting language, then load its colors and keyword
 * font styles from configuration through ReadConfig, so stored settings apply each time a language
 * is picked. Bookmark, sort, convert and macro handlers forward to control methods, and the Closed
 * handler saves window geometry and the find and replace histories.
 */
using Dalvalor;
using System;
using System.IO;
using System.Collections;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Dalvalor.LorlaTra;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
namespace Dalvalor{
  /// <summary>
  /// 1Editor のメインフォームクラス
  /// </summary>
  public partial class frmFirstEditor : System.Windows.Forms.Form{

    /// <summary>
    /// Clears the check and radio mark on all seven encoding items, then marks the one matching
    /// lorlaTra1.Encoding, so at most one item shows as selected. If the encoding matches none of
    /// the seven, every item stays unchecked.
    /// </summary>
    void mnuCharCode_Popup(System.Object sender, System.EventArgs e){
      mnuCodeShiftJis.Checked=false; mnuCodeShiftJis.RadioCheck=false;
      mnuCodeJis.Checked=false; mnuCodeJis.RadioCheck=false;
      mnuCodeUnicode.Checked=false; mnuCodeUnicode.RadioCheck=false;
      mnuCodeEuc.Checked=false; mnuCodeEuc.RadioCheck=false;
      mnuCodeUtf7.Checked=false; mnuCodeUtf7.RadioCheck=false;
      mnuCodeUtf8.Checked=false; mnuCodeUtf8.RadioCheck=false;
      mnuCodeBigEndian.Checked=false; mnuCodeBigEndian.RadioCheck=false;
      if(this.lorlaTra1.Encoding==EncodingKind.ShiftJIS){mnuCodeShiftJis.Checked=true; mnuCodeShiftJis.RadioCheck=true;}
      if(this.lorlaTra1.Encoding==EncodingKind.JIS){mnuCodeJis.Checked=true; mnuCodeJis.RadioCheck=true;}
      if(this.lorlaTra1.Encoding==EncodingKind.UNICODE){mnuCodeUnicode.Checked=true; mnuCodeUnicode.RadioCheck=true;}
      if(this.lorlaTra1.Encoding==EncodingKind.EUC){mnuCodeEuc.Checked=true; mnuCodeEuc.RadioCheck=true;}
      if(this.lorlaTra1.Encoding==EncodingKind.UNICODE_UTF7){mnuCodeUtf7.Checked=true; mnuCodeUtf7.RadioCheck=true;}
      if(this.lorlaTra1.Encoding==EncodingKind.UNICODE_UTF8){mnuCodeUtf8.Checked=true; mnuCodeUtf8.RadioCheck=true;}
      if(this.lorlaTra1.Encoding==EncodingKind.UNICODE_BIG_ENDIAN){mnuCodeBigEndian.Checked=true; mnuCodeBigEndian.RadioCheck=true;}
    }
    /// <summary>
    /// Shared click handler for the encoding items, told apart by comparing sender with each menu
    /// field. flag becomes true only when the picked encoding differs from the current one, so
    /// choosing the already active item never triggers the reload prompt.
    /// </summary>
    void mnuCharCodeItem_Click(System.Object sender, System.EventArgs e){
      bool flag=false;
      if(sender==mnuCodeShiftJis){
        if(this.lorlaTra1.Encoding!=EncodingKind.ShiftJIS){flag=true;}
        this.lorlaTra1.Encoding=EncodingKind.ShiftJIS;
        // Panel 2 of the status bar holds the encoding label, and it is rewritten even when the
        // encoding did not change.
        this.statusBar1.Panels[2].Text="ShiftJIS";
      }
      else if(sender==mnuCodeJis){
        if(this.lorlaTra1.Encoding!=EncodingKind.JIS){flag=true;}
        this.lorlaTra1.Encoding=EncodingKind.JIS;
        this.statusBar1.Panels[2].Text="JIS";
      }
      else if(sender==mnuCodeUnicode){
        if(this.lorlaTra1.Encoding!=EncodingKind.UNICODE){flag=true;}
        this.lorlaTra1.Encoding=EncodingKind.UNICODE;
        this.statusBar1.Panels[2].Text="Unicode";
      }
      else if(sender==mnuCodeEuc){
        if(this.lorlaTra1.Encoding!=EncodingKind.EUC){flag=true;}
        this.lorlaTra1.Encoding=EncodingKind.EUC;
        this.statusBar1.Panels[2].Text="EUC";
      }
      else if(sender==mnuCodeUtf7){
        if(this.lorlaTra1.Encoding!=EncodingKind.UNICODE_UTF7){flag=true;}
        this.lorlaTra1.Encoding=EncodingKind.UNICODE_UTF7;
        this.statusBar1.Panels[2].Text="UTF-7";
      }
      else if(sender==mnuCodeUtf8){
        if(this.lorlaTra1.Encoding!=EncodingKind.UNICODE_UTF8){flag=true;}
        this.lorlaTra1.Encoding=EncodingKind.UNICODE_UTF8;
        this.statusBar1.Panels[2].Text="UTF-8";
      }
      else if(sender==mnuCodeBigEndian){
        if(this.lorlaTra1.Encoding!=EncodingKind.UNICODE_BIG_ENDIAN){flag=true;}
        this.lorlaTra1.Encoding=EncodingKind.UNICODE_BIG_ENDIAN;
        this.statusBar1.Panels[2].Text="Unicode(B)";
      }
      // The reload question is asked only when the encoding really changed and the control's
      // FileName is non-empty, meaning the text came from a file that can be read again.
      if(flag&&this.lorlaTra1.FileName!=""){
        DialogResult ret = MessageBox.Show(this,"このファイルを読み直しますか？","1Editor" ,MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if(ret==DialogResult.Yes){
          // After OpenFile, SetStatusText refreshes the line, column and newline panels from the
          // reloaded text, and the read-only toolbar button is synced with the control's ReadOnly
          // state.
          this.lorlaTra1.OpenFile(false,"");
          SetStatusText();
          this.tbbReadOnly.Pushed=this.lorlaTra1.ReadOnly;
        }
      }
    }
    /// <summary>
    /// Marks the newline item matching lorlaTra1.NewLine; each branch sets all three items, so
    /// exactly one is checked whenever NewLine is CRLF, CR or LF. For any other value the marks are
    /// left as they were.
    /// </summary>
    void mnuNewLineCode_Popup(System.Object sender, System.EventArgs e){
      if(this.lorlaTra1.NewLine==NewLineKind.CRLF){
        mnuNewLineCrLf.Checked=true; mnuNewLineCrLf.RadioCheck=true;
        mnuNewLineCr.Checked=false; mnuNewLineCr.RadioCheck=false;
        mnuNewLineLf.Checked=false; mnuNewLineLf.RadioCheck=false;
      }
      else if(this.lorlaTra1.NewLine==NewLineKind.CR){
        mnuNewLineCrLf.Checked=false; mnuNewLineCrLf.RadioCheck=false;
        mnuNewLineCr.Checked=true; mnuNewLineCr.RadioCheck=true;
        mnuNewLineLf.Checked=false; mnuNewLineLf.RadioCheck=false;
      }
      else if(this.lorlaTra1.NewLine==NewLineKind.LF){
        mnuNewLineCrLf.Checked=false; mnuNewLineCrLf.RadioCheck=false;
        mnuNewLineCr.Checked=false; mnuNewLineCr.RadioCheck=false;
        mnuNewLineLf.Checked=true; mnuNewLineLf.RadioCheck=true;
      }
    }
    /// <summary>
    /// Sets the newline kind on the control and writes its label to status panel 3. There is no
    /// reload prompt here, unlike the encoding handler.
    /// </summary>
    void mnuNewLineCodeItem_Click(System.Object sender, System.EventArgs e){
      if(sender==mnuNewLineCrLf){
        this.lorlaTra1.NewLine=NewLineKind.CRLF;
        this.statusBar1.Panels[3].Text="CRLF";
      }
      else if(sender==mnuNewLineCr){
        this.lorlaTra1.NewLine=NewLineKind.CR;
        this.statusBar1.Panels[3].Text="CR";
      }
      else if(sender==mnuNewLineLf){
        this.lorlaTra1.NewLine=NewLineKind.LF;
        this.statusBar1.Panels[3].Text="LF";
      }
    }
    /// <summary>
    /// After the file is read again: the caret position in panel 0 and the newline code that was
    /// read in panel 3.
    /// </summary>
    void SetStatusText(){
      this.statusBar1.Panels[0].Text="行: "+this.lorlaTra1.CurrentLine.ToString().PadRight(8,' ')+"列: "+this.lorlaTra1.CaretPosition.ToString().PadRight(8,' ');
      // The enum name is shown as is, so the CRLF, CR and LF values produce the same labels the
      // newline click handler writes.
      this.statusBar1.Panels[3].Text=this.lorlaTra1.NewLine.ToString();
    }
    void mnuSortItem_Click(System.Object sender, System.EventArgs e){
      // The boolean picks the sort direction. True comes from mnuSortAscending, false from mnuSortDescending.
      if(sender==mnuSortAscending){
        this.lorlaTra1.SortSelectedText(true);
      }
      else if(sender==mnuSortDescending){
        this.lorlaTra1.SortSelectedText(false);
      }
    }
    /// <summary>
    /// Maps each conversion menu item to a StringConvert value and lets the control convert the
    /// selected text. A sender matching none of the six items does nothing.
    /// </summary>
    void mnuConvertItem_Click(System.Object sender, System.EventArgs e){
      if(sender==mnuConvertUpper){
        this.lorlaTra1.ConvertSelectedText(StringConvert.UpperCase);
      }
      else if(sender==mnuConvertLower){
        this.lorlaTra1.ConvertSelectedText(StringConvert.LowerCase);
      }
      else if(sender==mnuConvertHiragana){
        this.lorlaTra1.ConvertSelectedText(StringConvert.Hiragana);
      }
      else if(sender==mnuConvertKatakana){
        this.lorlaTra1.ConvertSelectedText(StringConvert.Katakana);
      }
      else if(sender==mnuConvertHankaku){
        this.lorlaTra1.ConvertSelectedText(StringConvert.Narrow);
      }
      else if(sender==mnuConvertZenkaku){
        this.lorlaTra1.ConvertSelectedText(StringConvert.Wide);
      }
    }
    void mnuBookmarkPrev_Click(System.Object sender, System.EventArgs e){
      int[] bm=this.lorlaTra1.BookmarkList;
      ArrayList al=new ArrayList();
      // The values are sorted through an ArrayList and copied back into bm, because the scan needs
      // ascending order and the list may come in any order.
      al.AddRange(bm);
      al.Sort();
      al.CopyTo(bm);
      for(int i=bm.Length-1;i>=0;i--){
        if(bm[i]<this.lorlaTra1.CurrentLine){
          this.lorlaTra1.JumpTo(bm[i],0);
          return;
        }
      }
    }
    void mnuBookmarkNext_Click(System.Object sender, System.EventArgs e){
      int[] bm=this.lorlaTra1.BookmarkList;
      ArrayList al=new ArrayList();
      al.AddRange(bm);
      al.Sort();
      al.CopyTo(bm);
      for(int i=0;i<bm.Length;i++){
        if(bm[i]>this.lorlaTra1.CurrentLine){
          this.lorlaTra1.JumpTo(bm[i],0);
          return;
        }
      }
    }
    /// <summary>
    /// Switches the control to Delphi highlighting, then loads colors from the "DLColor" section.
    /// Each value must be an integer string for int.Parse, or a FormatException escapes the
    /// handler. If "-1" comes back, Color.FromArgb(-1) sets all 32 bits and gives opaque white.
    /// </summary>
    void mnuSyntaxDelphi_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.Syntax=Syntaxtype.Delphi;
      string ret="";
      ret=ReadConfig("DLColor","-1","Comment");
      // One "Comment" value colors both multi-line and single-line comments.
      this.lorlaTra1.DelphiMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.DelphiSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("DLColor","-1","Keyword");
      this.lorlaTra1.DelphiKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("DLColor","-1","QuotedStr");
      this.lorlaTra1.DelphiSingleQuoteColor=Color.FromArgb(int.Parse(ret));
    }
    /// <summary>
    /// Launches a second copy of the same executable as its own process. It shares no in-memory
    /// state with this window.
    /// </summary>
    void mnuNewEditor_Click(System.Object sender, System.EventArgs e){
      System.Diagnostics.Process.Start(Application.ExecutablePath);
    }
    /// <summary>
    /// Only writes the "color" setting with value "2" to the "JAVA" section; the control's current
    /// syntax and colors are not changed here.
    /// </summary>
    void SetJAVA(System.Object sender, System.EventArgs e){
      WriteConfig("color","2","JAVA");
    }
    void mnuShowRuler_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.ShowRuler=!this.lorlaTra1.ShowRuler;
    }
    void mnuShowLeftbar_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.ShowLeftbar=!this.lorlaTra1.ShowLeftbar;
    }
    /// <summary>
    /// The control's SizeNWSEMark is kept as the opposite of the status bar's visibility, so the
    /// mark is on exactly when the status bar is hidden.
    /// </summary>
    void mnuShowStatusBar_Click(System.Object sender, System.EventArgs e){
      this.statusBar1.Visible=!this.statusBar1.Visible;
      this.lorlaTra1.SizeNWSEMark=!this.statusBar1.Visible;
    }
    void mnuShowToolBar_Click(System.Object sender, System.EventArgs e){
      this.toolBar1.Visible=!this.toolBar1.Visible;
    }
    /// <summary>
    /// Runs when the form has closed and saves state for the next start. Position and size are
    /// written only when SavePosition is set and the window is not minimized, since a minimized
    /// form reports the geometry of its minimized state instead of the normal window.
    /// </summary>
    void frmFirstEditor_Closed(System.Object sender, System.EventArgs e){
      if(SavePosition&&WindowState!=FormWindowState.Minimized){
        // Stored as "Left,Top" and "Width,Height" text, for example "100,50" and "800,600", under
        // the "Window" section.
        WriteConfig("Location",Left+","+Top,"Window");
        WriteConfig("Size",Width+","+Height,"Window");
      }
      // One ArrayList is reused for both histories, so it is cleared between them; otherwise the
      // replace file would also get the find words.
      ArrayList al=new ArrayList();
      if(this.lorlaTra1.FindWordList!=null){
        al.AddRange(this.lorlaTra1.FindWordList);
        // Keeps only the first 20 entries: with 25 find words, RemoveRange(20, 5) drops the last
        // five before writing to the save folder next to the executable.
        if(al.Count>20){al.RemoveRange(20,al.Count-20);}
        WtiteFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\FindWords",al);
      }
      al.Clear();
      if(this.lorlaTra1.ReplaceWordList!=null){
        al.AddRange(this.lorlaTra1.ReplaceWordList);
        if(al.Count>20){al.RemoveRange(20,al.Count-20);}
        WtiteFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\ReplaceWords",al);
      }
    }
    /// <summary>
    /// Opens the grep dialog modally, centered on the screen, with this form as owner.
    /// </summary>
    void mnuGrep_Click(System.Object sender, System.EventArgs e){
      frmGrep frm=new frmGrep();
      frm.StartPosition=FormStartPosition.CenterScreen;
      frm.ShowDialog(this);
    }
    void mnuMacroRun_Click(System.Object sender, System.EventArgs e){
      // The macro dialog receives this form, so it can reach back into the editor, for example
      // through MacroRun.
      frmRunMacro frm=new frmRunMacro(this);
      frm.ShowDialog(this);
    }
    void mnuAbout_Click(System.Object sender, System.EventArgs e){
      frmAbout about=new frmAbout();
      about.ShowDialog(this);
    }
    /// <summary>
    /// At most 5 macro editors are allowed, counted by MacroEditorCount. Each new, non-modal editor
    /// raises both MacroEditorCount and MacroEditorMax by one.
    /// </summary>
    void mnuMacroEditor_Click(System.Object sender, System.EventArgs e){
      if(this.MacroEditorCount>=5){
        MessageBox.Show(this,"マクロエディタは最大 5個 しか起動できません","1Editor");
        return;
      }
      frmMacroEditor frm=new frmMacroEditor(this);
      frm.Show();
      this.MacroEditorCount++;this.MacroEditorMax++;
    }
    /// <summary>
    /// Runs a macro against this form with the control's WordList flag turned off, then restores
    /// the saved flag. The restore also happens when mc is null.
    /// </summary>
    internal void MacroRun(IMacro mc,string Command,string args){
      bool worrd=this.lorlaTra1.WordList;
      this.lorlaTra1.WordList=false;
      if(mc!=null){
        // Builds the macro's argument array with Command first, followed by the space-separated
        // tokens of args. Empty tokens are skipped, so Command "Run" with args "a  b" gives
        // {"Run", "a", "b"}.
        ArrayList arg=new ArrayList();
        arg.Add(Command);
        if(args!=""&&args!=null){
          string[] ss=args.Split(' ');
          foreach(string s in ss){
            if(s.Trim()!=""){
              arg.Add(s);
            }
          }
        }
        string[] ar=new string[arg.Count];
        arg.CopyTo(ar);
        // Init must come before Main, because Init hands the macro this form and its arguments.
        mc.Init(this,ar);
        mc.Main();
        // Any collected error shows one generic message box; the individual errors are not
        // displayed.
        ArrayList err=mc.GetError();
        if(err.Count>0){
          MessageBox.Show("エラー");
        }
      }
      this.lorlaTra1.WordList=worrd;
    }
    /// <summary>
    /// Switches to C# highlighting and loads colors from "CSColor" and the keyword style from
    /// "CSStyle". One "Comment" value serves both comment kinds, and one "QuotedStr" value serves
    /// both double and single quotes.
    /// </summary>
    void mnuSyntaxCSharp_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.Syntax=Syntaxtype.CSharp;
      string ret="";
      ret=ReadConfig("CSColor","-1","Prepro");
      this.lorlaTra1.CSharpPreProWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CSColor","-1","Comment");
      this.lorlaTra1.CSharpMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.CSharpSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CSColor","-1","Keyword");
      this.lorlaTra1.CSharpKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CSColor","-1","QuotedStr");
      this.lorlaTra1.CSharpDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.CSharpSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CSStyle","Regular","Keyword");
      // The style is reset to Regular before the flags are ORed in. Without the reset, flags from
      // an earlier selection would persist, because the |= lines only add bits.
      this.lorlaTra1.CSharpKeyWordStyle=FontStyle.Regular;
      // Any result other than exactly "Regular" is split on commas and trimmed, so "Bold,
      // Underline" gives Bold | Underline. Unknown words are ignored, and an unknown-only value
      // leaves Regular.
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.CSharpKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.CSharpKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.CSharpKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    /// <summary>
    /// Switches to Visual Basic highlighting using the "VBColor" and "VBStyle" sections. Only
    /// single-line comment and double-quote colors are set, plus the keyword color and style.
    /// </summary>
    void mnuSyntaxVB_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.Syntax=Syntaxtype.VisualBasic;
      string ret="";
      ret=ReadConfig("VBColor","-1","Comment");
      this.lorlaTra1.VBSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("VBColor","-1","Keyword");
      this.lorlaTra1.VBKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("VBColor","-1","QuotedStr");
      this.lorlaTra1.VBDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("VBStyle","Regular","Keyword");
      this.lorlaTra1.VBKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.VBKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.VBKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.VBKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    /// <summary>
    /// Switches to HTML highlighting using "HColor" and "HStyle". Keyword1 and Keyword2 each have
    /// their own color and their own style, parsed the same way, while "QuotedStr" colors both
    /// kinds of quotes.
    /// </summary>
    void mnuSyntaxHtml_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.Syntax=Syntaxtype.HTML;
      string ret="";
      ret=ReadConfig("HColor","-1","Comment");
      this.lorlaTra1.HTMLMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("HColor","-1","Keyword1");
      this.lorlaTra1.HTMLKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("HColor","-1","Keyword2");
      this.lorlaTra1.HTMLKeyWordColor2=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("HColor","-1","QuotedStr");
      this.lorlaTra1.HTMLDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.HTMLSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("HStyle","Regular","Keyword1");
      this.lorlaTra1.HTMLKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.HTMLKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.HTMLKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.HTMLKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      // The second keyword style is reset and parsed on its own, so Keyword1 and Keyword2 can
      // differ, for example Bold and Italic.
      ret=ReadConfig("HStyle","Regular","Keyword2");
      this.lorlaTra1.HTMLKeyWordStyle2=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.HTMLKeyWordStyle2|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.HTMLKeyWordStyle2|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.HTMLKeyWordStyle2|=FontStyle.Underline;
          }
        }
      }
    }
    /// <summary>
    /// Switches to C++ highlighting using "CppColor" and "CppStyle". Keyword2 feeds the control's
    /// CPPMS keyword color and style. Styles are parsed separately for Prepro, Keyword1 and
    /// Keyword2, each starting from Regular.
    /// </summary>
    void mnuSyntaxCpp_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.Syntax=Syntaxtype.CPlus;
      string ret="";
      ret=ReadConfig("CppColor","-1","Comment");
      this.lorlaTra1.CPPMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.CPPSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CppColor","-1","Prepro");
      this.lorlaTra1.CPPPreProWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CppColor","-1","Keyword1");
      this.lorlaTra1.CPPKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CppColor","-1","Keyword2");
      this.lorlaTra1.CPPMSKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CppColor","-1","QuotedStr");
      this.lorlaTra1.CPPDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.CPPSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CppStyle","Regular","Prepro");
      this.lorlaTra1.CPPPreProKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.CPPPreProKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.CPPPreProKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.CPPPreProKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      ret=ReadConfig("CppStyle","Regular","Keyword1");
      this.lorlaTra1.CPPKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.CPPKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.CPPKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.CPPKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      ret=ReadConfig("CppStyle","Regular","Keyword2");
      this.lorlaTra1.CPPMSKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.CPPMSKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.CPPMSKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.CPPMSKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    /// <summary>
    /// Switches to XML highlighting using "XColor". Only colors are loaded; no keyword styles are
    /// read for XML, so earlier style settings on the control are not touched.
    /// </summary>
    void mnuSyntaxXml_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.Syntax=Syntaxtype.XML;
      string ret="";
      ret=ReadConfig("XColor","-1","Comment");
      this.lorlaTra1.XMLMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("XColor","-1","Keyword1");
      this.lorlaTra1.XMLKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("XColor","-1","Keyword2");
      this.lorlaTra1.XMLKeyWordColor2=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("XColor","-1","QuotedStr");
      this.lorlaTra1.XMLDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.XMLSingleQuoteColor=Color.FromArgb(int.Parse(ret));
    }
    /// <summary>
    /// Switches to COBOL highlighting using "CBLColor" and "CBLStyle". The "QuotedStr" color
    /// applies to both double and single quotes, and only the keyword has a configurable style.
    /// </summary>
    void mnuSyntaxCobol_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.Syntax=Syntaxtype.Cobol;
      string ret="";
      ret=ReadConfig("CBLColor","-1","Comment");
      this.lorlaTra1.CobolSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CBLColor","-1","Keyword");
      this.lorlaTra1.CobolKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CBLColor","-1","QuotedStr");
      this.lorlaTra1.CobolDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.CobolSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CBLStyle","Regular","Keyword");
      this.lorlaTra1.CobolKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.CobolKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.CobolKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.CobolKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    /// <summary>
    /// Switches to C highlighting using "CColor" and "CStyle". Keyword2 feeds the CFunc keyword
    /// color and style, and the Prepro, Keyword1 and Keyword2 styles are each reset to Regular and
    /// then parsed.
    /// </summary>
    void mnuSyntaxC_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.Syntax=Syntaxtype.C;
      string ret="";
      ret=ReadConfig("CColor","-1","Comment");
      this.lorlaTra1.CMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.CSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CColor","-1","Prepro");
      this.lorlaTra1.CPreProWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CColor","-1","Keyword1");
      this.lorlaTra1.CKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CColor","-1","Keyword2");
      this.lorlaTra1.CFuncKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CColor","-1","QuotedStr");
      this.lorlaTra1.CDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.CSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CStyle","Regular","Prepro");
      this.lorlaTra1.CPreProKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.CPreProKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.CPreProKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.CPreProKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      ret=ReadConfig("CStyle","Regular","Keyword1");
      this.lorlaTra1.CKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.CKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.CKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.CKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      ret=ReadConfig("CStyle","Regular","Keyword2");
      this.lorlaTra1.CFuncKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.CFuncKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.CFuncKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.CFuncKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    /// <summary>
    /// Switches to Oracle SQL highlighting. "Comment" colors both comment kinds, and only single
    /// quotes get a quote color; Keyword1 and Keyword2 each get their own color and style.
    /// </summary>
    void mnuSyntaxOracle_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.Syntax=Syntaxtype.OracleSQL;
      string ret="";
      // Oracle syntax reads the "PColor" and "PStyle" sections.
      ret=ReadConfig("PColor","-1","Comment");
      this.lorlaTra1.OracleMultiCommentColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.OracleSingleCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("PColor","-1","Keyword1");
      this.lorlaTra1.OracleKeyWord1Color=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("PColor","-1","Keyword2");
      this.lorlaTra1.OracleFuncKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("PColor","-1","QuotedStr");
      this.lorlaTra1.OracleSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("PStyle","Regular","Keyword1");
      this.lorlaTra1.OracleKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.OracleKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.OracleKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.OracleKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      ret=ReadConfig("PStyle","Regular","Keyword2");
      this.lorlaTra1.OracleFuncWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.OracleFuncWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.OracleFuncWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.OracleFuncWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    /// <summary>
    /// Switches to DB2 highlighting using "DColor" and "DStyle". Unlike Oracle, there is only one
    /// keyword group, so "Keyword1" supplies both the keyword color and the keyword style.
    /// </summary>
    void mnuSyntaxDb2_Click(System.Object sender, System.EventArgs e){
      this.lorlaTra1.Syntax=Syntaxtype.DB2;
      string ret="";
      ret=ReadConfig("DColor","-1","Comment");
      this.lorlaTra1.DB2MultiCommentColor=Color.FromArgb(int.Parse(ret));
      this.lorlaTra1.DB2SingleCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("DColor","-1","Keyword1");
      this.lorlaTra1.DB2KeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("DColor","-1","QuotedStr");
      this.lorlaTra1.DB2SingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("DStyle","Regular","Keyword1");
      this.lorlaTra1.DB2KeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.lorlaTra1.DB2KeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.lorlaTra1.DB2KeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.lorlaTra1.DB2KeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
  }
}
