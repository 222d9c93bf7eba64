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
    [System.Runtime.InteropServices.DllImport("user32", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    static extern int GetWindowText(IntPtr hwnd, System.Text.StringBuilder lpString, int cch);
    [System.Runtime.InteropServices.DllImport("user32")]
    static extern int EnumWindows(EnumCallback cb, int y);
    [System.Runtime.InteropServices.DllImport("user32")]
    static extern int IsWindowVisible(IntPtr hwnd);
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    static extern bool SetWindowPos(IntPtr hWnd, Int32 hWndInsertAfter, Int32 x, Int32 y, Int32 cx, Int32 cy, UInt32 uFlags);

    /// <summary>
    /// Unchecks every encoding item, then checks the one matching the current encoding, so at most
    /// one item shows a radio mark. An encoding with no menu item leaves all of them unchecked.
    /// </summary>
    void SetEncodingMenu(System.Object sender, System.EventArgs e){
      ho.Checked=false; ho.RadioCheck=false;
      hw.Checked=false; hw.RadioCheck=false;
      hs.Checked=false; hs.RadioCheck=false;
      ht.Checked=false; ht.RadioCheck=false;
      cj.Checked=false; cj.RadioCheck=false;
      ck.Checked=false; ck.RadioCheck=false;
      cl.Checked=false; cl.RadioCheck=false;
      if(this.js.Encoding==EncodingKind.SHIFTJIS){ho.Checked=true; ho.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.JIS){hw.Checked=true; hw.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.UNICODE){hs.Checked=true; hs.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.EUC){ht.Checked=true; ht.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.UTF7){cj.Checked=true; cj.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.UTF8){ck.Checked=true; ck.RadioCheck=true;}
      if(this.js.Encoding==EncodingKind.UNICODEBIG){cl.Checked=true; cl.RadioCheck=true;}
    }
    /// <summary>
    /// Each menu item sets its encoding and the label in status panel 2. A sender that is not one
    /// of these items changes nothing.
    /// </summary>
    void Encoding(System.Object sender, System.EventArgs e){
      bool flag=false;
      if(sender==ho){
        if(this.js.Encoding!=EncodingKind.SHIFTJIS){flag=true;}
        this.js.Encoding=EncodingKind.SHIFTJIS;
        this.es.Panels[2].Text="ShiftJIS";
      }
      else if(sender==hw){
        if(this.js.Encoding!=EncodingKind.JIS){flag=true;}
        this.js.Encoding=EncodingKind.JIS;
        this.es.Panels[2].Text="JIS";
      }
      else if(sender==hs){
        if(this.js.Encoding!=EncodingKind.UNICODE){flag=true;}
        this.js.Encoding=EncodingKind.UNICODE;
        this.es.Panels[2].Text="Unicode";
      }
      else if(sender==ht){
        if(this.js.Encoding!=EncodingKind.EUC){flag=true;}
        this.js.Encoding=EncodingKind.EUC;
        this.es.Panels[2].Text="EUC";
      }
      else if(sender==cj){
        if(this.js.Encoding!=EncodingKind.UTF7){flag=true;}
        this.js.Encoding=EncodingKind.UTF7;
        this.es.Panels[2].Text="UTF-7";
      }
      else if(sender==ck){
        if(this.js.Encoding!=EncodingKind.UTF8){flag=true;}
        this.js.Encoding=EncodingKind.UTF8;
        this.es.Panels[2].Text="UTF-8";
      }
      else if(sender==cl){
        if(this.js.Encoding!=EncodingKind.UNICODEBIG){flag=true;}
        this.js.Encoding=EncodingKind.UNICODEBIG;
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
          this.lu.Pushed=this.js.ReadOnly;
        }
      }
    }
    /// <summary>
    /// Syncs the line-ending radio marks with the editor's current setting. Any other NewLineKind
    /// leaves the marks as they were.
    /// </summary>
    void SetlbNewLine(System.Object sender, System.EventArgs e){
      if(this.js.NewLine==NewLineKind.CRLF){
        hr.Checked=true; hr.RadioCheck=true;
        hu.Checked=false; hu.RadioCheck=false;
        hv.Checked=false; hv.RadioCheck=false;
      }
      else if(this.js.NewLine==NewLineKind.CR){
        hr.Checked=false; hr.RadioCheck=false;
        hu.Checked=true; hu.RadioCheck=true;
        hv.Checked=false; hv.RadioCheck=false;
      }
      else if(this.js.NewLine==NewLineKind.LF){
        hr.Checked=false; hr.RadioCheck=false;
        hu.Checked=false; hu.RadioCheck=false;
        hv.Checked=true; hv.RadioCheck=true;
      }
    }
    /// <summary>
    /// Changes only the line-ending setting and status panel 3. The text is not reread.
    /// </summary>
    void NewLine(System.Object sender, System.EventArgs e){
      if(sender==hr){
        this.js.NewLine=NewLineKind.CRLF;
        this.es.Panels[3].Text="CRLF";
      }
      else if(sender==hu){
        this.js.NewLine=NewLineKind.CR;
        this.es.Panels[3].Text="CR";
      }
      else if(sender==hv){
        this.js.NewLine=NewLineKind.LF;
        this.es.Panels[3].Text="LF";
      }
    }
    void StringSort(System.Object sender, System.EventArgs e){
      // The boolean picks the sort direction. True comes from jh, false from ji.
      if(sender==jh){
        this.js.SortSelectedText(true);
      }
      else if(sender==ji){
        this.js.SortSelectedText(false);
      }
    }
    void StringToggle(System.Object sender, System.EventArgs e){
      if(sender==jd){
        this.js.ConvertSelectedText(StringConvert.Upper);
      }
      else if(sender==je){
        this.js.ConvertSelectedText(StringConvert.Lower);
      }
      else if(sender==hz){
        this.js.ConvertSelectedText(StringConvert.Reverse);
      }
      else if(sender==jc){
        this.js.ConvertSelectedText(StringConvert.Toggle);
      }
      else if(sender==jf){
        this.js.ConvertSelectedText(StringConvert.Hankaku);
      }
      else if(sender==jg){
        this.js.ConvertSelectedText(StringConvert.Zenkaku);
      }
    }
    void PreLine(System.Object sender, System.EventArgs e){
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
    void NextLine(System.Object sender, System.EventArgs e){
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
    void DelphiSyntax(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.DELPHI;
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
    void Renew(System.Object sender, System.EventArgs e){
      // Starts a second instance of this executable. The current window stays open.
      System.Diagnostics.Process.Start(Application.ExecutablePath);
    }
    void SetJAVA(System.Object sender, System.EventArgs e){
      // Writes the value "2" under the JAVA key in the "color" section. Nothing in the editor
      // changes immediately.
      WriteConfig("color","2","JAVA");
    }
    void EventVertLine(System.Object sender, System.EventArgs e){
      this.js.ShowRuler=!this.js.ShowRuler;
    }
    void EventLeftBar(System.Object sender, System.EventArgs e){
      this.js.ShowLeftbar=!this.js.ShowLeftbar;
    }
    void EventStatus(System.Object sender, System.EventArgs e){
      this.es.Visible=!this.es.Visible;
      // The size grip mark in the editor is shown only while the status bar is hidden, so exactly
      // one of the two shows a grip.
      this.js.SizeNWSEMark=!this.es.Visible;
    }
    void EventToolBar(System.Object sender, System.EventArgs e){
      this.kw.Visible=!this.kw.Visible;
    }
    void EventClose(System.Object sender, System.EventArgs e){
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
    void EventGrep(System.Object sender, System.EventArgs e){
      frmGrep frm=new frmGrep();
      frm.StartPosition=FormStartPosition.CenterScreen;
      frm.ShowDialog(this);
    }
    void EventMacroRun(System.Object sender, System.EventArgs e){
      frmRunMacro frm=new frmRunMacro(this);
      frm.ShowDialog(this);
    }
    void EventMacroAbout(System.Object sender, System.EventArgs e){
      frmAbout about=new frmAbout();
      about.ShowDialog(this);
    }
    void EventMacroEditor(System.Object sender, System.EventArgs e){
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
    void SetlbCSharp(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.CSHARP;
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
    void SetlbVB(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.VBSCRIPT;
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
    void SetlbHTML(System.Object sender, System.EventArgs e){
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
    void SetlbRuby(System.Object sender, System.EventArgs e){
    }
    void SetlbCPP(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.CPP;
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
    void SetlbRPG(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.RPG2;
    }
    void SetlbXML(System.Object sender, System.EventArgs e){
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
    void SetlbCOBOL(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.COBOL;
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
    void SetlbC(System.Object sender, System.EventArgs e){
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
    void SetlbFORTRAN(System.Object sender, System.EventArgs e){
      this.js.Syntax=Syntaxtype.FORTRAN90;
      string ret="";
      // FORTRAN syntax reads the "PColor" and "PStyle" sections and sets the Oracle-named
      // properties of the editor.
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
    void DB2Syntax(System.Object sender, System.EventArgs e){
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
