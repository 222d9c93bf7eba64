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
    /// Unchecks every encoding item, then checks the one matching the current encoding, so at most
    /// one item shows a radio mark. An encoding with no menu item leaves all of them unchecked.
    /// </summary>
    void mnuCharCode_Popup(System.Object sender, System.EventArgs e){
      mnuCodeShiftJis.Checked=false; mnuCodeShiftJis.RadioCheck=false;
      mnuCodeJis.Checked=false; mnuCodeJis.RadioCheck=false;
      mnuCodeUnicode.Checked=false; mnuCodeUnicode.RadioCheck=false;
      mnuCodeEuc.Checked=false; mnuCodeEuc.RadioCheck=false;
      mnuCodeUtf7.Checked=false; mnuCodeUtf7.RadioCheck=false;
      mnuCodeUtf8.Checked=false; mnuCodeUtf8.RadioCheck=false;
      mnuCodeBigEndian.Checked=false; mnuCodeBigEndian.RadioCheck=false;
      if(this.js.Encoding==EncodingKind.ShiftJIS){mnuCodeShiftJis.Checked=true; mnuCodeShiftJis.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.JIS){mnuCodeJis.Checked=true; mnuCodeJis.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.UNICODE){mnuCodeUnicode.Checked=true; mnuCodeUnicode.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.EUC){mnuCodeEuc.Checked=true; mnuCodeEuc.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.UNICODE_UTF7){mnuCodeUtf7.Checked=true; mnuCodeUtf7.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.UNICODE_UTF8){mnuCodeUtf8.Checked=true; mnuCodeUtf8.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.UNICODE_BIG_ENDIAN){mnuCodeBigEndian.Checked=true; mnuCodeBigEndian.RadioCheck=true;}
    }
    /// <summary>
    /// Each menu item sets its encoding and the label in status panel 2. A sender that is not one
    /// of these items changes nothing.
    /// </summary>
    void mnuCharCodeItem_Click(System.Object sender, System.EventArgs e){
      bool flag=false;
      if(sender==mnuCodeShiftJis){
        if(this.js.Encoding!=EncodingKind.ShiftJIS){flag=true;}
        this.js.Encoding=EncodingKind.ShiftJIS;
        this.es.Panels[2].Text="ShiftJIS";
      }
      else if(sender==mnuCodeJis){
        if(this.js.Encoding!=EncodingKind.JIS){flag=true;}
        this.js.Encoding=EncodingKind.JIS;
        this.es.Panels[2].Text="JIS";
      }
      else if(sender==mnuCodeUnicode){
        if(this.js.Encoding!=EncodingKind.UNICODE){flag=true;}
        this.js.Encoding=EncodingKind.UNICODE;
        this.es.Panels[2].Text="Unicode";
      }
      else if(sender==mnuCodeEuc){
        if(this.js.Encoding!=EncodingKind.EUC){flag=true;}
        this.js.Encoding=EncodingKind.EUC;
        this.es.Panels[2].Text="EUC";
      }
      else if(sender==mnuCodeUtf7){
        if(this.js.Encoding!=EncodingKind.UNICODE_UTF7){flag=true;}
        this.js.Encoding=EncodingKind.UNICODE_UTF7;
        this.es.Panels[2].Text="UTF-7";
      }
      else if(sender==mnuCodeUtf8){
        if(this.js.Encoding!=EncodingKind.UNICODE_UTF8){flag=true;}
        this.js.Encoding=EncodingKind.UNICODE_UTF8;
        this.es.Panels[2].Text="UTF-8";
      }
      else if(sender==mnuCodeBigEndian){
        if(this.js.Encoding!=EncodingKind.UNICODE_BIG_ENDIAN){flag=true;}
        this.js.Encoding=EncodingKind.UNICODE_BIG_ENDIAN;
        this.es.Panels[2].Text="Unicode(B)";
      }
      // Reload is offered only when the encoding actually changed and a file is open. Choosing the
      // already active encoding, or any encoding for an unsaved buffer, only updates the status
      // panel.
      if(flag&&this.js.FileName!=""){
        DialogResult ret = MessageBox.Show(this,"このファイルを読み直しますか？","1Editor" ,MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if(ret==DialogResult.Yes){
          // The encoding is set before this call, so the reread decodes with the newly chosen
          // encoding.
          this.js.OpenFile(false,"");
          SetStatusText();
          // Reopening can change the read-only state, so the toolbar button is resynced
          // afterwards.
          this.tbbReadOnly.Pushed=this.js.ReadOnly;
        }
      }
    }
    /// <summary>
    /// Syncs the line-ending radio marks with the editor's current setting. Any other NewLineKind
    /// leaves the marks as they were.
    /// </summary>
    void mnuNewLineCode_Popup(System.Object sender, System.EventArgs e){
      if(this.js.NewLine==NewLineKind.CRLF){
        mnuNewLineCrLf.Checked=true; mnuNewLineCrLf.RadioCheck=true;
        mnuNewLineCr.Checked=false; mnuNewLineCr.RadioCheck=false;
        mnuNewLineLf.Checked=false; mnuNewLineLf.RadioCheck=false;
      }
      else if(this.js.NewLine==NewLineKind.CR){
        mnuNewLineCrLf.Checked=false; mnuNewLineCrLf.RadioCheck=false;
        mnuNewLineCr.Checked=true; mnuNewLineCr.RadioCheck=true;
        mnuNewLineLf.Checked=false; mnuNewLineLf.RadioCheck=false;
      }
      else if(this.js.NewLine==NewLineKind.LF){
        mnuNewLineCrLf.Checked=false; mnuNewLineCrLf.RadioCheck=false;
        mnuNewLineCr.Checked=false; mnuNewLineCr.RadioCheck=false;
        mnuNewLineLf.Checked=true; mnuNewLineLf.RadioCheck=true;
      }
    }
    /// <summary>
    /// Changes only the line-ending setting and status panel 3. The text is not reread.
    /// </summary>
    void mnuNewLineCodeItem_Click(System.Object sender, System.EventArgs e){
      if(sender==mnuNewLineCrLf){
        this.js.NewLine=NewLineKind.CRLF;
        this.es.Panels[3].Text="CRLF";
      }
      else if(sender==mnuNewLineCr){
        this.js.NewLine=NewLineKind.CR;
        this.es.Panels[3].Text="CR";
      }
      else if(sender==mnuNewLineLf){
        this.js.NewLine=NewLineKind.LF;
        this.es.Panels[3].Text="LF";
      }
    }
    /// <summary>
    /// After the file is read again: the caret position in panel 0 and the newline code that was
    /// read in panel 3.
    /// </summary>
    void SetStatusText(){
      this.es.Panels[0].Text="行: "+this.js.CurrentLine.ToString().PadRight(8,' ')+"列: "+this.js.CaretPosition.ToString().PadRight(8,' ');
      this.es.Panels[3].Text=this.js.NewLine.ToString();
    }
    void mnuSortItem_Click(System.Object sender, System.EventArgs e){
      // The boolean picks the sort direction. True comes from mnuSortAscending, false from mnuSortDescending.
      if(sender==mnuSortAscending){
        this.js.SortSelectedText(true);
      }
      else if(sender==mnuSortDescending){
        this.js.SortSelectedText(false);
      }
    }
    void mnuConvertItem_Click(System.Object sender, System.EventArgs e){
      if(sender==mnuConvertUpper){
        this.js.ConvertSelectedText(StringConvert.UpperCase);
      }
      else if(sender==mnuConvertLower){
        this.js.ConvertSelectedText(StringConvert.LowerCase);
      }
      else if(sender==mnuConvertHiragana){
        this.js.ConvertSelectedText(StringConvert.Hiragana);
      }
      else if(sender==mnuConvertKatakana){
        this.js.ConvertSelectedText(StringConvert.Katakana);
      }
      else if(sender==mnuConvertHankaku){
        this.js.ConvertSelectedText(StringConvert.Narrow);
      }
      else if(sender==mnuConvertZenkaku){
        this.js.ConvertSelectedText(StringConvert.Wide);
      }
    }
    void mnuBookmarkPrev_Click(System.Object sender, System.EventArgs e){
      int[] bm=this.js.BookmarkList;
      ArrayList al=new ArrayList();
      al.AddRange(bm);
      al.Sort();
      al.CopyTo(bm);
      // The array is sorted in place, so BookmarkList order is changed too if the property returns
      // its own array rather than a copy. Scanning from the end finds the nearest bookmark above
      // the current line. If none lies above, nothing happens; there is no wrap to the last
      // bookmark.
      for(int i=bm.Length-1;i>=0;i--){
        if(bm[i]<this.js.CurrentLine){
          this.js.JumpTo(bm[i],0);
          return;
        }
      }
    }
    void mnuBookmarkNext_Click(System.Object sender, System.EventArgs e){
      int[] bm=this.js.BookmarkList;
      ArrayList al=new ArrayList();
      al.AddRange(bm);
      al.Sort();
      al.CopyTo(bm);
      // Sorted ascending, so the first bookmark greater than the current line is the nearest one
      // below. Bookmarks on the current line are skipped, and past the last bookmark nothing
      // happens.
      for(int i=0;i<bm.Length;i++){
        if(bm[i]>this.js.CurrentLine){
          this.js.JumpTo(bm[i],0);
          return;
        }
      }
    }
    /// <summary>
    /// Every colour setting is stored as a signed ARGB integer, with a default of "-1". That
    /// default gives FromArgb(-1), which is opaque white. A value that is not an integer makes
    /// int.Parse throw.
    /// </summary>
    void mnuSyntaxDelphi_Click(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.Delphi;
      string ret="";
      ret=ReadConfig("DLColor","-1","Comment");
      this.js.DelphiMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      // The single-line and multi-line comment colours share one "Comment" setting.
      this.js.DelphiSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("DLColor","-1","Keyword");
      this.js.DelphiKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("DLColor","-1","QuotedStr");
      this.js.DelphiSingleQuoteColor=Color.FromArgb(int.Parse(ret));
    }
    void mnuNewEditor_Click(System.Object sender, System.EventArgs e){
      // Starts a second instance of this executable. The current window stays open.
      System.Diagnostics.Process.Start(Application.ExecutablePath);
    }
    void SetJAVA(System.Object sender, System.EventArgs e){
      // Writes the value "2" under the JAVA key in the "color" section. Nothing in the editor
      // changes immediately.
      WriteConfig("color","2","JAVA");
    }
    void mnuShowRuler_Click(System.Object sender, System.EventArgs e){
      this.js.ShowRuler=!this.js.ShowRuler;
    }
    void mnuShowLeftbar_Click(System.Object sender, System.EventArgs e){
      this.js.ShowLeftbar=!this.js.ShowLeftbar;
    }
    void mnuShowStatusBar_Click(System.Object sender, System.EventArgs e){
      this.es.Visible=!this.es.Visible;
      // The size grip mark in the editor is shown only while the status bar is hidden, so exactly
      // one of the two shows a grip.
      this.js.SizeNWSEMark=!this.es.Visible;
    }
    void mnuShowToolBar_Click(System.Object sender, System.EventArgs e){
      this.kw.Visible=!this.kw.Visible;
    }
    void frmFirstEditor_Closed(System.Object sender, System.EventArgs e){
      // The position is not saved while minimized, because the minimized bounds would restore the
      // window off screen or at icon size.
      if(SavePosition&&WindowState!=FormWindowState.Minimized){
        WriteConfig("Location",Left+","+Top,"Window");
        WriteConfig("Size",Width+","+Height,"Window");
      }
      ArrayList al=new ArrayList();
      if(this.js.FindWordList!=null){
        al.AddRange(this.js.FindWordList);
        // Only the first 20 entries of each history are kept. For example, 25 search words are
        // written as entries 0 to 19.
        if(al.Count>20){al.RemoveRange(20,al.Count-20);}
        WtiteFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\FindWords",al);
      }
      // The same list is reused for replace words, so it must be cleared first; otherwise the find
      // words would be written into the ReplaceWords file.
      al.Clear();
      if(this.js.ReplaceWordList!=null){
        al.AddRange(this.js.ReplaceWordList);
        if(al.Count>20){al.RemoveRange(20,al.Count-20);}
        WtiteFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\ReplaceWords",al);
      }
    }
    void mnuGrep_Click(System.Object sender, System.EventArgs e){
      frmGrep frm=new frmGrep();
      frm.StartPosition=FormStartPosition.CenterScreen;
      frm.ShowDialog(this);
    }
    void mnuMacroRun_Click(System.Object sender, System.EventArgs e){
      frmRunMacro frm=new frmRunMacro(this);
      frm.ShowDialog(this);
    }
    void mnuAbout_Click(System.Object sender, System.EventArgs e){
      frmAbout about=new frmAbout();
      about.ShowDialog(this);
    }
    void mnuMacroEditor_Click(System.Object sender, System.EventArgs e){
      // At most five macro editors may be open at once. MacroEditorCount is raised here; lowering
      // it on close must happen elsewhere, or the limit is reached permanently.
      if(this.MacroEditorCount>=5){
        MessageBox.Show(this,"マクロエディタは最大 5個 しか起動できません","1Editor");
        return;
      }
      frmMacroEditor frm=new frmMacroEditor(this);
      frm.Show();
      // MacroEditorMax only grows. It counts every editor ever opened, not the ones open now.
      this.MacroEditorCount++;this.MacroEditorMax++;
    }
    /// <summary>
    /// Runs a macro with word-list popups off, then restores the previous setting. If Init or Main
    /// throws, the restore step is skipped and WordList stays false.
    /// </summary>
    internal void MacroRun(IMacro mc,string Command,string args){
      bool worrd=this.js.WordList;
      this.js.WordList=false;
      if(mc!=null){
        ArrayList arg=new ArrayList();
        // Element 0 is always the command name. Arguments follow, split on single spaces, with
        // blank pieces dropped. For example, "a  b" gives { Command, "a", "b" }.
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
        mc.Init(this,ar);
        mc.Main();
        ArrayList err=mc.GetError();
        // Only a generic message is shown. The entries in err are not displayed.
        if(err.Count>0){
          MessageBox.Show("エラー");
        }
      }
      this.js.WordList=worrd;
    }
    void mnuSyntaxCSharp_Click(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.CSharp;
      string ret="";
      ret=ReadConfig("CSColor","-1","Prepro");
      this.js.CSharpPreProWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CSColor","-1","Comment");
      this.js.CSharpMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      this.js.CSharpSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CSColor","-1","Keyword");
      this.js.CSharpKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CSColor","-1","QuotedStr");
      this.js.CSharpDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.js.CSharpSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      // Styles are stored as a comma-separated list such as "Bold, Italic". The style is reset to
      // Regular first, so the flags OR-ed in below do not pile up across calls. Unknown words are
      // ignored, so "Bold,Strike" gives Bold only.
      ret=ReadConfig("CSStyle","Regular","Keyword");
      this.js.CSharpKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.CSharpKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.CSharpKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.CSharpKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    void mnuSyntaxVB_Click(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.VisualBasic;
      string ret="";
      ret=ReadConfig("VBColor","-1","Comment");
      this.js.VBSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("VBColor","-1","Keyword");
      this.js.VBKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("VBColor","-1","QuotedStr");
      this.js.VBDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("VBStyle","Regular","Keyword");
      this.js.VBKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.VBKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.VBKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.VBKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    void mnuSyntaxHtml_Click(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.HTML;
      string ret="";
      ret=ReadConfig("HColor","-1","Comment");
      this.js.HTMLMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("HColor","-1","Keyword1");
      this.js.HTMLKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("HColor","-1","Keyword2");
      this.js.HTMLKeyWordColor2=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("HColor","-1","QuotedStr");
      this.js.HTMLDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.js.HTMLSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("HStyle","Regular","Keyword1");
      this.js.HTMLKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.HTMLKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.HTMLKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.HTMLKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      // HTML keeps a second, independent keyword style under the "Keyword2" key.
      ret=ReadConfig("HStyle","Regular","Keyword2");
      this.js.HTMLKeyWordStyle2=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.HTMLKeyWordStyle2|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.HTMLKeyWordStyle2|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.HTMLKeyWordStyle2|=FontStyle.Underline;
          }
        }
      }
    }
    void mnuSyntaxCpp_Click(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.CPlus;
      string ret="";
      ret=ReadConfig("CppColor","-1","Comment");
      this.js.CPPMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      this.js.CPPSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CppColor","-1","Prepro");
      this.js.CPPPreProWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CppColor","-1","Keyword1");
      this.js.CPPKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CppColor","-1","Keyword2");
      this.js.CPPMSKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CppColor","-1","QuotedStr");
      this.js.CPPDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.js.CPPSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      // Each of the three C++ style keys is parsed separately, with the same reset-then-OR rule.
      ret=ReadConfig("CppStyle","Regular","Prepro");
      this.js.CPPPreProKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.CPPPreProKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.CPPPreProKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.CPPPreProKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      ret=ReadConfig("CppStyle","Regular","Keyword1");
      this.js.CPPKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.CPPKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.CPPKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.CPPKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      ret=ReadConfig("CppStyle","Regular","Keyword2");
      this.js.CPPMSKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.CPPMSKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.CPPMSKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.CPPMSKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    void mnuSyntaxXml_Click(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.XML;
      string ret="";
      ret=ReadConfig("XColor","-1","Comment");
      this.js.XMLMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("XColor","-1","Keyword1");
      this.js.XMLKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("XColor","-1","Keyword2");
      this.js.XMLKeyWordColor2=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("XColor","-1","QuotedStr");
      this.js.XMLDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.js.XMLSingleQuoteColor=Color.FromArgb(int.Parse(ret));
    }
    void mnuSyntaxCobol_Click(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.Cobol;
      string ret="";
      ret=ReadConfig("CBLColor","-1","Comment");
      this.js.CobolSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CBLColor","-1","Keyword");
      this.js.CobolKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CBLColor","-1","QuotedStr");
      this.js.CobolDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.js.CobolSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CBLStyle","Regular","Keyword");
      this.js.CobolKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.CobolKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.CobolKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.CobolKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    void mnuSyntaxC_Click(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.C;
      string ret="";
      ret=ReadConfig("CColor","-1","Comment");
      this.js.CMultiLineCommentColor=Color.FromArgb(int.Parse(ret));
      this.js.CSingleLineCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CColor","-1","Prepro");
      this.js.CPreProWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CColor","-1","Keyword1");
      this.js.CKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CColor","-1","Keyword2");
      this.js.CFuncKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CColor","-1","QuotedStr");
      this.js.CDoubleQuoteColor=Color.FromArgb(int.Parse(ret));
      this.js.CSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("CStyle","Regular","Prepro");
      this.js.CPreProKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.CPreProKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.CPreProKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.CPreProKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      ret=ReadConfig("CStyle","Regular","Keyword1");
      this.js.CKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.CKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.CKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.CKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      ret=ReadConfig("CStyle","Regular","Keyword2");
      this.js.CFuncKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.CFuncKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.CFuncKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.CFuncKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    void mnuSyntaxOracle_Click(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.OracleSQL;
      string ret="";
      // Oracle syntax reads the "PColor" and "PStyle" sections.
      ret=ReadConfig("PColor","-1","Comment");
      this.js.OracleMultiCommentColor=Color.FromArgb(int.Parse(ret));
      this.js.OracleSingleCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("PColor","-1","Keyword1");
      this.js.OracleKeyWord1Color=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("PColor","-1","Keyword2");
      this.js.OracleFuncKeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("PColor","-1","QuotedStr");
      this.js.OracleSingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("PStyle","Regular","Keyword1");
      this.js.OracleKeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.OracleKeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.OracleKeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.OracleKeyWordStyle|=FontStyle.Underline;
          }
        }
      }
      ret=ReadConfig("PStyle","Regular","Keyword2");
      this.js.OracleFuncWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.OracleFuncWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.OracleFuncWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.OracleFuncWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
    void mnuSyntaxDb2_Click(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.DB2;
      string ret="";
      ret=ReadConfig("DColor","-1","Comment");
      this.js.DB2MultiCommentColor=Color.FromArgb(int.Parse(ret));
      this.js.DB2SingleCommentColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("DColor","-1","Keyword1");
      this.js.DB2KeyWordColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("DColor","-1","QuotedStr");
      this.js.DB2SingleQuoteColor=Color.FromArgb(int.Parse(ret));
      ret=ReadConfig("DStyle","Regular","Keyword1");
      this.js.DB2KeyWordStyle=FontStyle.Regular;
      if(ret!="Regular"){
        string[] rets=ret.Split(',');
        foreach(string r in rets){
          if(r.Trim()=="Bold"){
            this.js.DB2KeyWordStyle|=FontStyle.Bold;
          }
          else if(r.Trim()=="Italic"){
            this.js.DB2KeyWordStyle|=FontStyle.Italic;
          }
          else if(r.Trim()=="Underline"){
            this.js.DB2KeyWordStyle|=FontStyle.Underline;
          }
        }
      }
    }
  }
}
