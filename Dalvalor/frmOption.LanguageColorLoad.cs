using System;
using System.Drawing;
using System.Windows.Forms;


namespace Dalvalor
{
    public partial class frmOption : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox listBox1 { get { return this.listSyurui; } }
        private System.Windows.Forms.PictureBox Bold { get { return this.pictureBold; } }
        private System.Windows.Forms.PictureBox Italic { get { return this.pictureItalic; } }
        private System.Windows.Forms.PictureBox Underline { get { return this.pictureUnderLine; } }
        private Dalvalor.LorlaTra.LorlaTra javaEditContrl1 { get { return this.lorlaTra1; } }
        private System.Windows.Forms.Label Jcolor { get { return this.label42; } }

        /// <summary>
        /// Handles a press on the element list. It first resets the three style buttons. It then
        /// loads the saved colour of the chosen element into javaEditContrl1 and the Jcolor swatch,
        /// using the language selected in treeView1, and for elements that have a font style it
        /// loads that style too. A node must be selected in treeView1, because every branch reads
        /// SelectedNode.Text, and a null node throws NullReferenceException at the first
        /// comparison. Each language gives each index its own meaning, so the items in listBox1
        /// must stay in the order that each branch below expects.
        /// </summary>
        private void listSyurui_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // This holds each string read from the settings in turn: first the colour number,
            // then, for styled elements, the style text. Once the style is read, the colour text
            // is gone, so any further use of the colour has to sit above the style read.
            string intname = "";
            // The value -1 means no item is chosen. Returning here happens before any reset, so
            // the buttons and the swatch keep showing the previous element.
            if (listBox1.SelectedIndex == -1) return;

            // This clears the sunken look left by the previous element. The parsing loops below
            // only ever set Fixed3D and never None, so without this reset a flag from an earlier
            // element would still look pressed.
            Bold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            Italic.BorderStyle = System.Windows.Forms.BorderStyle.None;
            Underline.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The buttons start disabled, and each branch turns them on only for elements that
            // have a font style. Comments, quoted strings, unknown languages and unknown indexes
            // therefore leave all three disabled and flat.
            Bold.Enabled = false;
            Italic.Enabled = false;
            Underline.Enabled = false;

            Bold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            Italic.BorderStyle = System.Windows.Forms.BorderStyle.None;
            Underline.BorderStyle = System.Windows.Forms.BorderStyle.None;

            // Tree node texts are matched exactly and case-sensitively, and that includes the
            // literal "Java || J#". If a node is renamed without updating its string here, that
            // language loads nothing. The Java index order is 0 preprocessor words, 1 comments, 2
            // keywords and 3 quoted strings.
            if (treeView1.SelectedNode.Text == "Java || J#")
            {
                // Preprocessor words and keywords share the step that enables the buttons and the
                // style step that follows. Only the colour key and the colour property differ
                // between them.
                if (listBox1.SelectedIndex == 0 || listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    if (listBox1.SelectedIndex == 0)
                    {   
                        intname = frmFirstEditor.ReadConfig("JColor","-1","Prepro");
                        // Int32.Parse throws FormatException on text that is not a whole number
                        // and OverflowException outside the Int32 range. It throws before the
                        // assignment takes place, so a bad entry leaves the preview colours as
                        // they were, although the buttons have already been reset above. FromArgb
                        // reads the number as 0xAARRGGBB. For example, -16776961 is 0xFF0000FF,
                        // which is opaque blue, and -65536 is 0xFFFF0000, which is opaque red. If
                        // the "-1" handed to ReadConfig comes back, it is 0xFFFFFFFF, which is
                        // opaque white.
                        this.javaEditContrl1.JavaPreProWordColor = Color.FromArgb(System.Int32.Parse(intname));
                        // The swatch takes the same colour as the editor property, so what the
                        // user sees matches the preview.
                        this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    }
                    else
                    {
                        //keyword
                        intname = frmFirstEditor.ReadConfig("JColor","-1","Keyword");
                        this.javaEditContrl1.JavaKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                        this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    }
                    // Whichever of the two entries is chosen, the style comes from the Keyword
                    // entry and goes into JavaKeyWordStyle. The buttons therefore show the same
                    // flags for both entries.
                    intname = frmFirstEditor.ReadConfig("JStyle","Regular","Keyword");
                    // The style is set back to Regular (0) before any flags are ORed in. Without
                    // this, a flag left in the property from an earlier load would stay set even
                    // when the saved text no longer names it.
                    this.javaEditContrl1.JavaKeyWordStyle = FontStyle.Regular;
                    // "Regular" means no flags at all. The style has already been reset and the
                    // buttons are already flat, so the loop is skipped.
                    if (intname != "Regular")
                    {
                        // The text is split on commas and each part is trimmed because a combined
                        // FontStyle written out with ToString takes the form "Bold, Italic", with
                        // a space after each comma. Matching is exact and case-sensitive, so
                        // "bold" or "Strikeout" match no branch and are skipped. A repeated name
                        // sets the same bit twice and changes nothing. An empty string splits into
                        // one empty part, which leaves the style Regular and every button flat. A
                        // null string would throw NullReferenceException at Split. For example,
                        // "Bold, Underline" gives Bold (1) | Underline (4) = 5 and sinks the Bold
                        // and Underline buttons.
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.JavaKeyWordStyle |= FontStyle.Bold;
                                // A Fixed3D border gives the button a sunken look. This is how the
                                // dialog shows that a flag is set. A flat border means the flag is
                                // clear.
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.JavaKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.JavaKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        // Nothing follows the language chain. Returning here ends the handler the
                        // same way as falling through when the style is Regular. Code added after
                        // the chain would run only when a branch does not return, for example
                        // after a Regular style.
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    // One saved comment colour is applied to both multi-line and single-line
                    // comments for Java.
                    intname = frmFirstEditor.ReadConfig("JColor","-1","Comment");
                    this.javaEditContrl1.JavaMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.JavaSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    // One saved quoted-string colour is applied to both double-quoted and
                    // single-quoted strings.
                    intname = frmFirstEditor.ReadConfig("JColor","-1","QuotedStr");
                    this.javaEditContrl1.JavaDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.JavaSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Visual Basic")
            {   
                // The Visual Basic index order is 0 comments, 1 keywords and 2 quoted strings.
                // Only keywords have a font style, so only this entry enables the buttons.
                if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("VBColor","-1","Keyword");
                    this.javaEditContrl1.VBKeyWordColor  = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    // This style key is separate from the colour key. A keyword can have a saved
                    // colour but no saved style, in which case the style is handled as Regular.
                    intname = frmFirstEditor.ReadConfig("VBStyle","Regular","Keyword");
                    // The style is reset before ORing for the same reason as in the Java branch,
                    // so that flags do not pile up from earlier loads.
                    this.javaEditContrl1.VBKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.VBKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.VBKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.VBKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 0)
                {   
                    // Visual Basic has only a single-line comment colour, so only one editor
                    // property is set here.
                    intname = frmFirstEditor.ReadConfig("VBColor","-1","Comment");
                    this.javaEditContrl1.VBSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    intname = frmFirstEditor.ReadConfig("VBColor","-1","QuotedStr");
                    // Only the double-quoted string colour is set for Visual Basic.
                    this.javaEditContrl1.VBDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Bat")
            {
                // The Bat order is 0 comments and 1 keywords. Any higher index matches no branch,
                // so the buttons stay disabled and nothing is loaded.
                if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("BatColor","-1","Keyword");
                    this.javaEditContrl1.BatKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("BatStyle","Regular","Keyword");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.BatKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.BatKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.BatKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.BatKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 0)
                {                 
                    // Bat comments are single-line only, so one property gets the colour.
                    intname = frmFirstEditor.ReadConfig("BatColor","-1","Comment");
                    this.javaEditContrl1.BatSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "COBOL")
            {
                // The COBOL order is 0 comments, 1 keywords and 2 quoted strings. Keywords are the
                // only COBOL entry with a font style.
                if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("CBLColor","-1","Keyword");
                    this.javaEditContrl1.CobolKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CBLStyle","Regular","Keyword");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.CobolKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.CobolKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.CobolKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.CobolKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 0)
                {

                    // COBOL comments are single-line only, so one property gets the colour.
                    intname = frmFirstEditor.ReadConfig("CBLColor","-1","Comment");
                    this.javaEditContrl1.CobolSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    intname = frmFirstEditor.ReadConfig("CBLColor","-1","QuotedStr");
                    // COBOL double-quoted and single-quoted strings share one saved colour.
                    this.javaEditContrl1.CobolDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.CobolSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Delphi")
            {
                // The Delphi order is 0 comments, 1 keywords and 2 quoted strings. No Delphi entry
                // enables the buttons, so Delphi keywords show a colour only and no style is read.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("DLColor","-1","Comment");
                    // One colour drives both multi-line and single-line Delphi comments.
                    this.javaEditContrl1.DelphiMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.DelphiSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    intname = frmFirstEditor.ReadConfig("DLColor","-1","Keyword");
                    this.javaEditContrl1.DelphiKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    intname = frmFirstEditor.ReadConfig("DLColor","-1","QuotedStr");
                    // Only single-quoted strings get a colour for Delphi.
                    this.javaEditContrl1.DelphiSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "C++")
            {
                // The C++ order is 0 comments, 1 preprocessor words, 2 Keyword1, 3 Keyword2 and 4
                // quoted strings. Indexes 1 to 3 each have their own style entry and their own
                // style property.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("CppColor","-1","Comment");
                    // One colour drives both multi-line and single-line C++ comments.
                    this.javaEditContrl1.CPPMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.CPPSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("CppColor","-1","Prepro");
                    this.javaEditContrl1.CPPPreProWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    // Here the style key matches the colour key (Prepro), and the flags go into
                    // CPPPreProKeyWordStyle, which is separate from the keyword style.
                    intname = frmFirstEditor.ReadConfig("CppStyle","Regular","Prepro");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.CPPPreProKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.CPPPreProKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.CPPPreProKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.CPPPreProKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    // Keyword1 feeds CPPKeyWordColor and CPPKeyWordStyle. Keyword2 below feeds the
                    // CPPMS properties, so each set keeps its own colour and flags.
                    intname = frmFirstEditor.ReadConfig("CppColor","-1","Keyword1");
                    this.javaEditContrl1.CPPKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CppStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.CPPKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.CPPKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.CPPKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.CPPKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("CppColor","-1","Keyword2");
                    this.javaEditContrl1.CPPMSKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CppStyle","Regular","Keyword2");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.CPPMSKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.CPPMSKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.CPPMSKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.CPPMSKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 4)
                {
                    intname = frmFirstEditor.ReadConfig("CppColor","-1","QuotedStr");
                    // C++ double-quoted and single-quoted strings share one saved colour.
                    this.javaEditContrl1.CPPDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.CPPSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "JavaScript")
            {
                // The JavaScript order is 0 comments, 1 Keyword1, 2 Keyword2 and 3 quoted strings.
                // Both keyword sets have their own style.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("JSColor","-1","Comment");
                    // One colour drives both multi-line and single-line JavaScript comments.
                    this.javaEditContrl1.JavaScriptMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.JavaScriptSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("JSColor","-1","Keyword1");
                    this.javaEditContrl1.JavaScriptKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("JSStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.JavaScriptKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.JavaScriptKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.JavaScriptKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.JavaScriptKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("JSColor","-1","Keyword2");
                    // Keyword2 goes into the OBJ properties, which are separate from the Keyword1
                    // colour and style.
                    this.javaEditContrl1.JavaScriptOBJKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("JSStyle","Regular","Keyword2");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.JavaScriptOBJKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.JavaScriptOBJKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.JavaScriptOBJKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.JavaScriptOBJKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("JSColor","-1","QuotedStr");
                    // JavaScript double-quoted and single-quoted strings share one saved colour.
                    this.javaEditContrl1.JavaScriptDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.JavaScriptSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Ruby")
            {
                // The Ruby order is 0 comments, 1 Keyword1, 2 Keyword2 and 3 quoted strings.
                // Keyword2 writes the properties whose names end in 2.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("RColor","-1","Comment");
                    this.javaEditContrl1.RubySingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("RColor","-1","Keyword1");
                    this.javaEditContrl1.RubyKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("RStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.RubyKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.RubyKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.RubyKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.RubyKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("RColor","-1","Keyword2");
                    this.javaEditContrl1.RubyKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("RStyle","Regular","Keyword2");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.RubyKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.RubyKeyWordStyle2 |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.RubyKeyWordStyle2 |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.RubyKeyWordStyle2 |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("RColor","-1","QuotedStr");
                    // Ruby double-quoted and single-quoted strings share one saved colour.
                    this.javaEditContrl1.RubyDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.RubySingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Python")
            {
                // The Python order is 0 comments, 1 Keyword1, 2 Keyword2 and 3 quoted strings.
                // Keyword2 writes the properties whose names end in 2.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("PyColor","-1","Comment");
                    this.javaEditContrl1.PythonSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PyColor","-1","Keyword1");
                    this.javaEditContrl1.PythonKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PyStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.PythonKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.PythonKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.PythonKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.PythonKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PyColor","-1","Keyword2");
                    this.javaEditContrl1.PythonKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PyStyle","Regular","Keyword2");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.PythonKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.PythonKeyWordStyle2 |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.PythonKeyWordStyle2 |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.PythonKeyWordStyle2 |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("PyColor","-1","QuotedStr");
                    // Python double-quoted and single-quoted strings share one saved colour.
                    this.javaEditContrl1.PythonDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.PythonSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Perl")
            {
                // The Perl order is 0 comments, 1 Keyword1, 2 Keyword2 and 3 quoted strings.
                // Keyword2 writes the properties whose names end in 2.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("PerColor","-1","Comment");
                    this.javaEditContrl1.PerlSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PerColor","-1","Keyword1");
                    this.javaEditContrl1.PerlKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PerStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.PerlKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.PerlKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.PerlKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.PerlKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PerColor","-1","Keyword2");
                    this.javaEditContrl1.PerlKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PerStyle","Regular","Keyword2");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.PerlKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.PerlKeyWordStyle2 |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.PerlKeyWordStyle2 |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.PerlKeyWordStyle2 |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("PerColor","-1","QuotedStr");
                    // Perl double-quoted and single-quoted strings share one saved colour.
                    this.javaEditContrl1.PerlDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.PerlSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "C")
            {
                // The C order follows the C++ order: 0 comments, 1 preprocessor words, 2 Keyword1,
                // 3 Keyword2 and 4 quoted strings. Indexes 1 to 3 have their own style entries.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("CColor","-1","Comment");
                    // One colour drives both multi-line and single-line C comments.
                    this.javaEditContrl1.CMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.CSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("CColor","-1","Prepro");
                    this.javaEditContrl1.CPreProWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CStyle","Regular","Prepro");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.CPreProKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.CPreProKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.CPreProKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.CPreProKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("CColor","-1","Keyword1");
                    this.javaEditContrl1.CKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.CKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.CKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.CKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.CKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("CColor","-1","Keyword2");
                    // Keyword2 feeds the CFunc properties, which are separate from CKeyWordColor
                    // and CKeyWordStyle.
                    this.javaEditContrl1.CFuncKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CStyle","Regular","Keyword2");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.CFuncKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.CFuncKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.CFuncKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.CFuncKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 4)
                {
                    intname = frmFirstEditor.ReadConfig("CColor","-1","QuotedStr");
                    // C double-quoted and single-quoted strings share one saved colour.
                    this.javaEditContrl1.CDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.CSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "C#")
            {
                // The C# index order is the same as Java's: 0 preprocessor words, 1 comments, 2
                // keywords and 3 quoted strings.
                if (listBox1.SelectedIndex == 0 || listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    if (listBox1.SelectedIndex == 0)
                    {   
                        intname = frmFirstEditor.ReadConfig("CSColor","-1","Prepro");
                        this.javaEditContrl1.CSharpPreProWordColor = Color.FromArgb(System.Int32.Parse(intname));
                        this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    }
                    else
                    {
                        //keyword
                        intname = frmFirstEditor.ReadConfig("CSColor","-1","Keyword");
                        this.javaEditContrl1.CSharpKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                        this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    }
                    // As in the Java branch, both the preprocessor and the keyword entry read the
                    // Keyword style entry and write CSharpKeyWordStyle.
                    intname = frmFirstEditor.ReadConfig("CSStyle","Regular","Keyword");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.CSharpKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.CSharpKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.CSharpKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.CSharpKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    intname = frmFirstEditor.ReadConfig("CSColor","-1","Comment");
                    this.javaEditContrl1.CSharpMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.CSharpSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("CSColor","-1","QuotedStr");
                    this.javaEditContrl1.CSharpDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.CSharpSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Transact-SQL")
            {
                // The Transact-SQL order is 0 comments, 1 Keyword1, 2 Keyword2, 3 Keyword3 and 4
                // quoted strings. Three entries have a style, each with its own key and property.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("TColor","-1","Comment");
                    // One colour drives both multi-line and single-line Transact-SQL comments.
                    this.javaEditContrl1.SQLServerMultiCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.SQLServerSingleCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("TColor","-1","Keyword1");
                    this.javaEditContrl1.SQLServerKeyWord1Color = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("TStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.SQLServerKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.SQLServerKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.SQLServerKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.SQLServerKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("TColor","-1","Keyword2");
                    this.javaEditContrl1.SQLServerKeyWord2Color = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("TStyle","Regular","Keyword2");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.SQLServerKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.SQLServerKeyWordStyle2 |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.SQLServerKeyWordStyle2 |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.SQLServerKeyWordStyle2 |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("TColor","-1","Keyword3");
                    this.javaEditContrl1.SQLServerFuncKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("TStyle","Regular","Keyword3");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.SQLServerFuncWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.SQLServerFuncWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.SQLServerFuncWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.SQLServerFuncWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 4)
                {
                    intname = frmFirstEditor.ReadConfig("TColor","-1","QuotedStr");
                    // Only single-quoted strings get a colour for Transact-SQL.
                    this.javaEditContrl1.SQLServerSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "PL/SQL")
            {
                // The PL/SQL order is 0 comments, 1 Keyword1, 2 Keyword2 and 3 quoted strings.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("PColor","-1","Comment");
                    // One colour drives both multi-line and single-line PL/SQL comments.
                    this.javaEditContrl1.OracleMultiCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.OracleSingleCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PColor","-1","Keyword1");
                    this.javaEditContrl1.OracleKeyWord1Color = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.OracleKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.OracleKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.OracleKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.OracleKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PColor","-1","Keyword2");
                    this.javaEditContrl1.OracleFuncKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PStyle","Regular","Keyword2");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.OracleFuncWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.OracleFuncWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.OracleFuncWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.OracleFuncWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("PColor","-1","QuotedStr");
                    // Only single-quoted strings get a colour for PL/SQL.
                    this.javaEditContrl1.OracleSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "VBScript")
            {
                // The VBScript order is 0 comments, 1 Keyword1, 2 Keyword2 and 3 quoted strings.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("VBSColor","-1","Comment");
                    // VBScript comments are single-line only, so one property gets the colour.
                    this.javaEditContrl1.VBScriptSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("VBSColor","-1","Keyword1");
                    this.javaEditContrl1.VBScriptKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("VBSStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.VBScriptKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.VBScriptKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.VBScriptKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.VBScriptKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("VBSColor","-1","Keyword2");
                    this.javaEditContrl1.VBScriptKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("VBSStyle","Regular","Keyword2");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.VBScriptKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.VBScriptKeyWordStyle2 |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.VBScriptKeyWordStyle2 |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.VBScriptKeyWordStyle2 |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("VBSColor","-1","QuotedStr");
                    // Only double-quoted strings get a colour for VBScript.
                    this.javaEditContrl1.VBScriptDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "HTML")
            {
                // The HTML order is 0 comments, 1 Keyword1, 2 Keyword2 and 3 quoted strings. HTML
                // has only a multi-line comment colour.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("HColor","-1","Comment");
                    this.javaEditContrl1.HTMLMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("HColor","-1","Keyword1");
                    this.javaEditContrl1.HTMLKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("HStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.HTMLKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.HTMLKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.HTMLKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.HTMLKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("HColor","-1","Keyword2");
                    this.javaEditContrl1.HTMLKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("HStyle","Regular","Keyword2");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.HTMLKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.HTMLKeyWordStyle2 |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.HTMLKeyWordStyle2 |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.HTMLKeyWordStyle2 |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("HColor","-1","QuotedStr");
                    // HTML double-quoted and single-quoted strings share one saved colour.
                    this.javaEditContrl1.HTMLDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.HTMLSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "XML")
            {
                // The XML order is 0 comments, 1 Keyword1, 2 Keyword2 and 3 quoted strings. No XML
                // entry enables the buttons, so XML elements show a colour only.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("XColor","-1","Comment");
                    this.javaEditContrl1.XMLMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    intname = frmFirstEditor.ReadConfig("XColor","-1","Keyword1");
                    this.javaEditContrl1.XMLKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    intname = frmFirstEditor.ReadConfig("XColor","-1","Keyword2");
                    this.javaEditContrl1.XMLKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("XColor","-1","QuotedStr");
                    // XML double-quoted and single-quoted strings share one saved colour.
                    this.javaEditContrl1.XMLDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.XMLSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "PostgreSQL")
            {
                // The PostgreSQL order is 0 comments, 1 Keyword1, 2 Keyword2 and 3 quoted strings.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("PgColor","-1","Comment");
                    // One colour drives both multi-line and single-line PostgreSQL comments.
                    this.javaEditContrl1.PostgreMultiCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.PostgreSingleCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PgColor","-1","Keyword1");
                    this.javaEditContrl1.PostgreKeyWord1Color = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PgStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.PostgreKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.PostgreKeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.PostgreKeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.PostgreKeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PgColor","-1","Keyword2");
                    this.javaEditContrl1.PostgreFuncKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PgStyle","Regular","Keyword2");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.PostgreFuncWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.PostgreFuncWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.PostgreFuncWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.PostgreFuncWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("PgColor","-1","QuotedStr");
                    // Only single-quoted strings get a colour for PostgreSQL.
                    this.javaEditContrl1.PostgreSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "DB2")
            {
                // The DB2 order is 0 comments, 1 keywords and 2 quoted strings. Keywords are the
                // only DB2 entry with a style.
                if (listBox1.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("DColor","-1","Comment");
                    // One colour drives both multi-line and single-line DB2 comments.
                    this.javaEditContrl1.DB2MultiCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.javaEditContrl1.DB2SingleCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listBox1.SelectedIndex == 1)
                {
                    Bold.Enabled = true; Italic.Enabled = true; Underline.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("DColor","-1","Keyword1");
                    this.javaEditContrl1.DB2KeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("DStyle","Regular","Keyword1");
                    // The style is reset to Regular before the saved flags are ORed in.
                    this.javaEditContrl1.DB2KeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.javaEditContrl1.DB2KeyWordStyle |= FontStyle.Bold;
                                this.Bold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.javaEditContrl1.DB2KeyWordStyle |= FontStyle.Italic;
                                this.Italic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.javaEditContrl1.DB2KeyWordStyle |= FontStyle.Underline;
                                this.Underline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listBox1.SelectedIndex == 2)
                {
                    intname = frmFirstEditor.ReadConfig("DColor","-1","QuotedStr");
                    // Only single-quoted strings get a colour for DB2.
                    this.javaEditContrl1.DB2SingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.Jcolor.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                }
            }
        }

    }
}
