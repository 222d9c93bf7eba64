/*
 * Connects the editor form's menus and keyboard hooks to the embedded lorlaTra1 editor control.
 * Public helpers attach or detach outside key and shortcut handlers, and the KeyState property
 * switches a VI mode in which two handlers rewrite key events before the control uses them. Each
 * syntax menu item sets the control's language and then loads that language's colours and keyword
 * font styles from configuration. The File menu popup builds a reopen submenu from a RecentFiles
 * list kept in a save folder beside the executable. Picking an entry opens that file and rewrites
 * the list with it first, and the clear command writes an empty list.
 */
namespace Dalvalor
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Text;
    using Dalvalor.LorlaTra;

    public partial class frmFirstEditor : Form
    {
        /// <summary>
        /// Removing before adding keeps exactly one subscription per handler, so calling this
        /// repeatedly never fires the handler twice. Removing a handler that is not attached does
        /// nothing.
        /// </summary>
        public void SetShortCutEvent(ShortCutEventHandler a)
        {
            this.shortCutEvent -= a;
            this.shortCutEvent += a;
        }

        /// <summary>
        /// Undoes SetShortCutEvent; when the handler was attached only through SetShortCutEvent, it
        /// has at most one subscription, so one call detaches it fully.
        /// </summary>
        public void ResetShortCutEvent(ShortCutEventHandler a)
        {
            this.shortCutEvent -= a;
        }

        /// <summary>
        /// Same remove-then-add pattern, applied to the editor control's key-down event. Re-adding
        /// also moves the handler to the end of the invocation list, so after this call it runs
        /// after every handler attached earlier, including the VI-mode handler when that is active.
        /// </summary>
        public void SetKeyDownEvent(EditorKeyDownEventHandler a)
        {
            this.lorlaTra1.EditorKeyDown -= a;
            this.lorlaTra1.EditorKeyDown += a;
        }

        public void ResetKeyDownEvent(EditorKeyDownEventHandler a)
        {
            this.lorlaTra1.EditorKeyDown -= a;
        }

        /// <summary>
        /// Key-press counterpart of SetKeyDownEvent, with the same single subscription and the same
        /// move to the end of the invocation list.
        /// </summary>
        public void SetKeyPressEvent(EditorKeyPressEventHandler a)
        {
            this.lorlaTra1.EditorKeyPress -= a;
            this.lorlaTra1.EditorKeyPress += a;
        }

        public void ResetKeyPressEvent(EditorKeyPressEventHandler a)
        {
            this.lorlaTra1.EditorKeyPress -= a;
        }

        /// <summary>
        /// These Do methods and the Shift and selection helpers below only forward to the editor
        /// control, so other code can drive its key handling without reaching lorlaTra1 directly.
        /// </summary>
        public void DoEditorKeyDown()
        {
            this.lorlaTra1.DoKeyDown();
        }

        public void DoEditorKeyPress()
        {
            this.lorlaTra1.DoKeyPress();
        }

        public void DoEditorKeyUp()
        {
            this.lorlaTra1.DoKeyUp();
        }

        public void SetShiftDown()
        {
            this.lorlaTra1.SetShiftDown();
        }

        public void ResetShiftDown()
        {
            this.lorlaTra1.ResetShiftDown();
        }

        public void InitSelect()
        {
            this.lorlaTra1.InitSelect();
        }

        /// <summary>
        /// Reads and replaces the editor control's own context menu; the form keeps no copy, so the
        /// getter returns whatever the control currently holds.
        /// </summary>
        public ContextMenu EditorContextMenu
        {
            get
            {
                return this.lorlaTra1.ContextMenu;
            }
            set
            {
                this.lorlaTra1.ContextMenu = value;
            }
        }

        /// <summary>
        /// Stores the mode and rewires the VI handlers on the editor control. Removing them with
        /// freshly created delegates works because delegates compare equal when they share target
        /// and method. Any value other than Normal or VI only updates the stored field.
        /// </summary>
        public KeyStates KeyState
        {
            get
            {
                return this.keyStates;
            }
            set
            {
                this.keyStates = value;
                switch (value)
                {
                    // Leaving VI mode detaches both rewriting handlers; removing a handler that is
                    // not attached does nothing, so setting Normal twice causes no error.
                    case KeyStates.Normal:
                        this.lorlaTra1.EditorKeyDown -= new EditorKeyDownEventHandler(this.ViModeKeyDown);
                        this.lorlaTra1.EditorKeyPress -= new EditorKeyPressEventHandler(this.ViModeKeyPress);
                        return;

                    // As in the Set methods above, each handler is removed before it is added, so
                    // assigning VI again attaches no second copy.
                    case KeyStates.VI:
                        this.lorlaTra1.EditorKeyDown -= new EditorKeyDownEventHandler(this.ViModeKeyDown);
                        this.lorlaTra1.EditorKeyPress -= new EditorKeyPressEventHandler(this.ViModeKeyPress);
                        this.lorlaTra1.EditorKeyDown += new EditorKeyDownEventHandler(this.ViModeKeyDown);
                        this.lorlaTra1.EditorKeyPress += new EditorKeyPressEventHandler(this.ViModeKeyPress);
                        return;
                }
            }
        }

        /// <summary>
        /// Rewrites each key-down in VI mode: J becomes Down and every other key keeps its code.
        /// Fresh KeyEventArgs replace the originals, so later readers of e.kea see the rewritten
        /// key. Handled is set for every key, not only for J.
        /// </summary>
        private void ViModeKeyDown(object sender, EditorKeyEventArgs e)
        {
            Keys keyCode = e.kea.KeyCode;
            // Only the key code is compared, so J with or without modifiers maps to Down.
            if (e.kea.KeyCode == Keys.J)
            {
                keyCode = Keys.Down;
            }
            // Because of the else-if chain, at most one modifier is carried over, checked in the
            // order Shift, Control, Alt; for example Ctrl+Shift+J becomes Down|Shift. KeyEventArgs
            // takes key data, so the OR-ed flag makes the new args report that modifier as held.
            if (e.kea.Shift)
            {
                keyCode |= Keys.Shift;
            }
            else if (e.kea.Control)
            {
                keyCode |= Keys.Control;
            }
            else if (e.kea.Alt)
            {
                keyCode |= Keys.Alt;
            }
            // A new object is needed because KeyEventArgs exposes its key code and modifiers as
            // read-only.
            KeyEventArgs args = new KeyEventArgs(keyCode);
            e.kea = args;
            e.Handled = true;
        }

        /// <summary>
        /// Key-press side of VI mode: the lower-cased comparison catches both j and J and swaps
        /// them for the null character. Any other character passes through unchanged in new args,
        /// and Handled is set in every case.
        /// </summary>
        private void ViModeKeyPress(object sender, EditorKeyPressEventArgs e)
        {
            char keyChar = '\0';
            keyChar = e.kpea.KeyChar;
            if (e.kpea.KeyChar.ToString().ToLower() == "j")
            {
                keyChar = '\0';
            }
            KeyPressEventArgs args = new KeyPressEventArgs(keyChar);
            e.kpea = args;
            e.Handled = true;
        }

        /// <summary>
        /// Switches the control to PostgreSQL highlighting, then loads colours and keyword styles
        /// from the PgColor and PgStyle settings. The syntax is set before any value is parsed. If
        /// a setting is not an integer, Int32.Parse throws out of the handler, and the new syntax
        /// keeps only the colours assigned up to that point.
        /// </summary>
        private void mnuSyntaxPostgre_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.PostgreSQL;
            String Color = "";

            // Each colour is a signed 32-bit ARGB integer: -1 is 0xFFFFFFFF, which FromArgb turns
            // into opaque white, and -16777216 (0xFF000000) is opaque black. The single Comment
            // value feeds both the multi-line and the single-line comment colours.
            Color = ReadConfig("PgColor", "-1", "Comment");
            lorlaTra1.PostgreMultiCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            lorlaTra1.PostgreSingleCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PgColor", "-1", "Keyword1");
            lorlaTra1.PostgreKeyWord1Color = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PgColor", "-1", "Keyword2");
            lorlaTra1.PostgreFuncKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            // In this syntax only single-quoted strings get the QuotedStr colour.
            Color = ReadConfig("PgColor", "-1", "QuotedStr");
            lorlaTra1.PostgreSingleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            // Style settings are comma-separated FontStyle names. The property is reset to Regular
            // first, so flags from an earlier setting never carry over, and then each trimmed
            // token is OR-ed in; for example "Bold, Underline" gives Bold|Underline. Matching is
            // case-sensitive, so tokens such as "bold" or "Strikeout" are ignored.
            String Style = ReadConfig("PgStyle", "Regular", "Keyword1");
            lorlaTra1.PostgreKeyWordStyle = FontStyle.Regular;
            // Only the exact text "Regular" skips parsing; "Regular,Bold" is still split and
            // yields Bold, because the Regular token matches none of the three names.
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.PostgreKeyWordStyle = lorlaTra1.PostgreKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.PostgreKeyWordStyle = lorlaTra1.PostgreKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.PostgreKeyWordStyle = lorlaTra1.PostgreKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            // The second keyword group is parsed the same way into the function-keyword style.
            Style = ReadConfig("PgStyle", "Regular", "Keyword2");
            lorlaTra1.PostgreFuncWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.PostgreFuncWordStyle = lorlaTra1.PostgreFuncWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.PostgreFuncWordStyle = lorlaTra1.PostgreFuncWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.PostgreFuncWordStyle = lorlaTra1.PostgreFuncWordStyle | FontStyle.Underline;
                    }
                }
            }
        }

        /// <summary>
        /// Batch syntax reads only a comment colour and one keyword colour and style, from BatColor
        /// and BatStyle. As in the other handlers, the syntax is set before parsing, so a bad
        /// number leaves the new syntax with only part of its colours.
        /// </summary>
        private void mnuSyntaxBat_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.Bat;
            String Color = ReadConfig("BatColor", "-1", "Comment");
            lorlaTra1.BatSingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("BatColor", "-1", "Keyword");
            lorlaTra1.BatKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));


            String Style = ReadConfig("BatStyle", "Regular", "Keyword");
            lorlaTra1.BatKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.BatKeyWordStyle = lorlaTra1.BatKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.BatKeyWordStyle = lorlaTra1.BatKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.BatKeyWordStyle = lorlaTra1.BatKeyWordStyle | FontStyle.Underline;
                    }
                }
            }
        }

        /// <summary>
        /// VBScript uses two keyword colours and two keyword styles, and its QuotedStr value
        /// colours double-quoted strings only. Style strings follow the same comma-separated rules
        /// as in the PostgreSQL handler.
        /// </summary>
        private void mnuSyntaxVBScript_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.VBScript;
            String Color = "";

            Color = ReadConfig("VBSColor", "-1", "Comment");
            lorlaTra1.VBScriptSingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("VBSColor", "-1", "Keyword1");
            lorlaTra1.VBScriptKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("VBSColor", "-1", "Keyword2");
            lorlaTra1.VBScriptKeyWordColor2 = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("VBSColor", "-1", "QuotedStr");
            lorlaTra1.VBScriptDoubleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            String Style = ReadConfig("VBSStyle", "Regular", "Keyword1");
            lorlaTra1.VBScriptKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.VBScriptKeyWordStyle = lorlaTra1.VBScriptKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.VBScriptKeyWordStyle = lorlaTra1.VBScriptKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.VBScriptKeyWordStyle = lorlaTra1.VBScriptKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            Style = ReadConfig("VBSStyle", "Regular", "Keyword2");
            lorlaTra1.VBScriptKeyWordStyle2 = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.VBScriptKeyWordStyle2 = lorlaTra1.VBScriptKeyWordStyle2 | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.VBScriptKeyWordStyle2 = lorlaTra1.VBScriptKeyWordStyle2 | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.VBScriptKeyWordStyle2 = lorlaTra1.VBScriptKeyWordStyle2 | FontStyle.Underline;
                    }
                }
            }
        }

        /// <summary>
        /// JavaScript reads JSColor and JSStyle. As in PostgreSQL, one Comment value colours both
        /// comment kinds, and here one QuotedStr value colours both double- and single-quoted
        /// strings.
        /// </summary>
        private void mnuSyntaxJavaScript_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.JavaScript;
            String Color = "";

            Color = ReadConfig("JSColor", "-1", "Comment");

            lorlaTra1.JavaScriptMultiLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            lorlaTra1.JavaScriptSingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("JSColor", "-1", "Keyword1");
            lorlaTra1.JavaScriptKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("JSColor", "-1", "Keyword2");
            lorlaTra1.JavaScriptOBJKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("JSColor", "-1", "QuotedStr");
            lorlaTra1.JavaScriptDoubleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            lorlaTra1.JavaScriptSingleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            // The Keyword1 style goes to plain keywords; Keyword2 below goes to the object
            // keywords.
            String Style = ReadConfig("JSStyle", "Regular", "Keyword1");
            lorlaTra1.JavaScriptKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.JavaScriptKeyWordStyle = lorlaTra1.JavaScriptKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.JavaScriptKeyWordStyle = lorlaTra1.JavaScriptKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.JavaScriptKeyWordStyle = lorlaTra1.JavaScriptKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            Style = ReadConfig("JSStyle", "Regular", "Keyword2");
            lorlaTra1.JavaScriptOBJKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.JavaScriptOBJKeyWordStyle = lorlaTra1.JavaScriptOBJKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.JavaScriptOBJKeyWordStyle = lorlaTra1.JavaScriptOBJKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.JavaScriptOBJKeyWordStyle = lorlaTra1.JavaScriptOBJKeyWordStyle | FontStyle.Underline;
                    }
                }
            }
        }

        /// <summary>
        /// Perl, Ruby and Python share one shape: a comment colour, two keyword colours and styles,
        /// and one QuotedStr colour applied to both quote kinds, each read from that language's own
        /// Color and Style settings.
        /// </summary>
        private void mnuSyntaxPerl_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.Perl;
            String Color;

            Color = ReadConfig("PerColor", "-1", "Comment");
            lorlaTra1.PerlSingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PerColor", "-1", "Keyword1");
            lorlaTra1.PerlKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PerColor", "-1", "Keyword2");
            lorlaTra1.PerlKeyWordColor2 = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PerColor", "-1", "QuotedStr");
            lorlaTra1.PerlDoubleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            lorlaTra1.PerlSingleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            String Style = ReadConfig("PerStyle", "Regular", "Keyword1");
            lorlaTra1.PerlKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.PerlKeyWordStyle = lorlaTra1.PerlKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.PerlKeyWordStyle = lorlaTra1.PerlKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.PerlKeyWordStyle = lorlaTra1.PerlKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            Style = ReadConfig("PerStyle", "Regular", "Keyword2");
            lorlaTra1.PerlKeyWordStyle2 = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.PerlKeyWordStyle2 = lorlaTra1.PerlKeyWordStyle2 | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.PerlKeyWordStyle2 = lorlaTra1.PerlKeyWordStyle2 | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.PerlKeyWordStyle2 = lorlaTra1.PerlKeyWordStyle2 | FontStyle.Underline;
                    }
                }
            }

        }

        /// <summary>
        /// Ruby form of the Perl handler, reading RColor and RStyle.
        /// </summary>
        private void mnuSyntaxRuby_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.Ruby;
            String Color;

            Color = ReadConfig("RColor", "-1", "Comment");
            lorlaTra1.RubySingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("RColor", "-1", "Keyword1");
            lorlaTra1.RubyKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("RColor", "-1", "Keyword2");
            lorlaTra1.RubyKeyWordColor2 = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("RColor", "-1", "QuotedStr");
            lorlaTra1.RubyDoubleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            lorlaTra1.RubySingleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            String Style = ReadConfig("RStyle", "Regular", "Keyword1");
            lorlaTra1.RubyKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.RubyKeyWordStyle = lorlaTra1.RubyKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.RubyKeyWordStyle = lorlaTra1.RubyKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.RubyKeyWordStyle = lorlaTra1.RubyKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            Style = ReadConfig("RStyle", "Regular", "Keyword2");
            lorlaTra1.RubyKeyWordStyle2 = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.RubyKeyWordStyle2 = lorlaTra1.RubyKeyWordStyle2 | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.RubyKeyWordStyle2 = lorlaTra1.RubyKeyWordStyle2 | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.RubyKeyWordStyle2 = lorlaTra1.RubyKeyWordStyle2 | FontStyle.Underline;
                    }
                }
            }

        }

        /// <summary>
        /// Python form of the Perl handler, reading PyColor and PyStyle.
        /// </summary>
        private void mnuSyntaxPython_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.Python;
            String Color;

            Color = ReadConfig("PyColor", "-1", "Comment");
            lorlaTra1.PythonSingleLineCommentColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PyColor", "-1", "Keyword1");
            lorlaTra1.PythonKeyWordColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PyColor", "-1", "Keyword2");
            lorlaTra1.PythonKeyWordColor2 = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            Color = ReadConfig("PyColor", "-1", "QuotedStr");
            lorlaTra1.PythonDoubleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));
            lorlaTra1.PythonSingleQuoteColor = System.Drawing.Color.FromArgb(Int32.Parse(Color));

            String Style = ReadConfig("PyStyle", "Regular", "Keyword1");
            lorlaTra1.PythonKeyWordStyle = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.PythonKeyWordStyle = lorlaTra1.PythonKeyWordStyle | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.PythonKeyWordStyle = lorlaTra1.PythonKeyWordStyle | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.PythonKeyWordStyle = lorlaTra1.PythonKeyWordStyle | FontStyle.Underline;
                    }
                }
            }

            Style = ReadConfig("PyStyle", "Regular", "Keyword2");
            lorlaTra1.PythonKeyWordStyle2 = FontStyle.Regular;
            if (Style != "Regular")
            {
                String[] Split;
                Split = Style.Split(',');
                foreach (String Ay in Split)
                {
                    if (Ay.Trim() == "Bold")
                    {
                        lorlaTra1.PythonKeyWordStyle2 = lorlaTra1.PythonKeyWordStyle2 | FontStyle.Bold;
                    }
                    else if (Ay.Trim() == "Italic")
                    {
                        lorlaTra1.PythonKeyWordStyle2 = lorlaTra1.PythonKeyWordStyle2 | FontStyle.Italic;
                    }
                    else if (Ay.Trim() == "Underline")
                    {
                        lorlaTra1.PythonKeyWordStyle2 = lorlaTra1.PythonKeyWordStyle2 | FontStyle.Underline;
                    }
                }
            }

        }


        /// <summary>
        /// JSP and ASP keep no colour settings of their own, so only the syntax is switched.
        /// </summary>
        private void mnuSyntaxJsp_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.JavaServerPages;
        }

        private void mnuSyntaxAsp_Click(object sender, EventArgs e)
        {
            lorlaTra1.Syntax = Dalvalor.LorlaTra.Syntaxtype.ActiveServerPages;
        }

        private void miReserved1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the source-format window modelessly and passes it this form, so the editor stays
        /// usable while the window is open; each click creates a new window.
        /// </summary>
        private void mnuFormatSource_Click(object sender, EventArgs e)
        {
            frmSourceFormat f1;
            f1 = new frmSourceFormat(this);
            f1.Show();
        }

        private void mnuGotoTop_Click(object sender, EventArgs e)
        {
            lorlaTra1.JumpTo(1, 0);
        }

        /// <summary>
        /// Targets line LineCount at column 0, the same column as the top command.
        /// </summary>
        private void mnuGotoEnd_Click(object sender, EventArgs e)
        {
            lorlaTra1.JumpTo(lorlaTra1.LineCount, 0);
        }

        private void mnuNumbering_Click(object sender, EventArgs e)
        {
            lorlaTra1.PutNumbers();
        }

        /// <summary>
        /// The KeyState setter attaches the rewriting handlers, so choosing this item again
        /// attaches no second copy.
        /// </summary>
        private void mnuModeVi_Click(object sender, EventArgs e)
        {
            this.KeyState = Dalvalor.KeyStates.VI;
        }

        /// <summary>
        /// Runs the whole editor text as macro source through frmMacroEditor, passing this form, a
        /// null IMacro, the current file name and the form's macroLanguage value.
        /// </summary>
        private void mnuMacroRunSource_Click(object sender, EventArgs e)
        {
            IMacro AyImacro = null;
            frmMacroEditor.RunMacroSource(lorlaTra1.Text, this, AyImacro, lorlaTra1.FileName, null, macroLanguage);
        }

        /// <summary>
        /// Shows the macro registration dialog modally over this form.
        /// </summary>
        private void mnuMacroRegister_Click(object sender, EventArgs e)
        {
            RegMacro f;
            f = new RegMacro();
            f.ShowDialog(this);
        }

        private void miReserved2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the reopen submenu each time the File menu opens. The enabled state and caption
        /// are restored first, because an earlier popup may have disabled the item, and the old
        /// children are cleared so entries never pile up. The RecentFiles setting gives how many
        /// entries to show: zero or less disables the item, and a non-numeric value makes
        /// Int32.Parse throw.
        /// </summary>
        private void mnuFile_Popup(object sender, EventArgs e)
        {
            mnuReopen.Enabled = true;
            mnuReopen.Text = "開き直す(&R)";
            this.mnuReopen.MenuItems.Clear();
            string s = ReadConfig("RecentFiles", "10", "FirstEditor");
            if (Int32.Parse(s) > 0)
            {
                int j;
                ArrayList gid;
                // The list is read from a RecentFiles file in the save folder next to the
                // executable. An empty list disables the item with the no-entries caption instead
                // of showing an empty submenu.
                ReadFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "save" + @"\" + "RecentFiles", out gid);
                if (gid.Count == 0)
                {
                    mnuReopen.Enabled = false;
                    mnuReopen.Text = "開き直す(&R)なし";
                    return;
                }
                // The array has 20 slots, so the count is capped at 20 to stay in range. For
                // example, a setting of 30 shows at most 20 entries, a setting of 5 with 12 stored
                // paths shows 5, and a setting of 10 with 3 stored paths stops after 3 at the
                // break.
                MenuItem[] parent_child = new MenuItem[20];
                j = Int32.Parse(s);
                if (j > 20) { j = 20; }
                for (int i = 0; i < j; i++)
                {
                    if (i >= gid.Count) { break; }
                    // Each entry's text is the stored path itself, which miRecentFile_Click later
                    // reads back as the file to open. Because OwnerDraw is true, the item is sized
                    // and painted only by the MeasureItem and DrawItem handlers attached to it.
                    parent_child[i] = new MenuItem();
                    parent_child[i].Index = i;
                    parent_child[i].Text = gid[i].ToString();
                    parent_child[i].MeasureItem += new MeasureItemEventHandler(this.MenuItem_MeasureItem);
                    parent_child[i].OwnerDraw = true;
                    parent_child[i].DrawItem += new DrawItemEventHandler(this.MenuItem_DrawItem);
                    parent_child[i].Click += new EventHandler(this.miRecentFile_Click);
                    this.mnuReopen.MenuItems.Add(parent_child[i]);
                }
                // The "-" caption makes a plain separator; unlike the entries and the clear
                // command after it, the separator is not owner-drawn.
                MenuItem parent = new MenuItem();
                parent.Text = "-";
                this.mnuReopen.MenuItems.Add(parent);
                MenuItem parent_1 = new MenuItem();
                parent_1.Text = "履歴クリア(&C)";
                parent_1.MeasureItem += new MeasureItemEventHandler(this.MenuItem_MeasureItem);
                parent_1.OwnerDraw = true;
                parent_1.DrawItem += new DrawItemEventHandler(this.MenuItem_DrawItem);
                parent_1.Click += new EventHandler(this.miClearRecent_Click);
                this.mnuReopen.MenuItems.Add(parent_1);
            }
            else
            {
                mnuReopen.Enabled = false;
                mnuReopen.Text = "開き直す(&R)なし";
                return;
            }
        }

        /// <summary>
        /// Opens a recent file chosen from the submenu, using the clicked item's text as the path.
        /// If there are unsaved changes, the user is asked first. No opens the file without saving;
        /// Yes saves to the current name or, if there is none, to a name picked in the save dialog.
        /// </summary>
        private void miRecentFile_Click(object sender, EventArgs e)
        {
            string filename = (sender as MenuItem).Text;
            if (lorlaTra1.Modified == true)
            {
                if (MessageBox.Show("変更した内容を保存しますか？", "1Editor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Only the no-name branch below shows saveFileDialog1, so this filter matters
                    // only there.
                    this.saveFileDialog1.Filter = "テキストファイル (*.txt)|*.txt|すべて (*.*)|*.*";
                    if (lorlaTra1.FileName == "")
                    {
                        if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            lorlaTra1.FileName = this.saveFileDialog1.FileName;
                            // A failed save shows a message and the chosen file is not opened,
                            // so the changes stay in the editor.
                            try
                            {
                                lorlaTra1.SaveFile(false);
                            }
                            catch (Exception)
                            {
                                MessageBox.Show(this, "保存できませんでした", "1Editor");
                                return;
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            lorlaTra1.SaveFile(false);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(this, "保存できませんでした", "1Editor");
                            return;
                        }
                    }
                }
            }
            // Errors from opening the file and errors while rewriting the recent list both end in
            // the same cannot-open message.
            try
            {
                lorlaTra1.FileName = filename;
                lorlaTra1.OpenFile(false, "");
                this.ProofOfConcepts();
                this.SetText(true);
                // The read-only toolbar button is synced with the ReadOnly state of the newly
                // loaded file.
                this.tbbReadOnly.Pushed = lorlaTra1.ReadOnly;
                // Setting a Windows Forms timer's Enabled to false and back restarts its interval
                // count; a timer that was disabled stays disabled.
                bool enabled = this.timer2.Enabled;
                this.timer2.Enabled = false;
                this.timer2.Enabled = enabled;
                // Moves the opened path to the front of the recent list: the path is added first,
                // then the older entries follow in order unless already present. For example, [b,
                // a, c] becomes [a, b, c] after opening a. ArrayList.Contains compares strings
                // exactly, so paths that differ only in case stay separate entries. The list is
                // not trimmed here; only the popup limits how many entries are shown.
                ArrayList gid;
                ArrayList haz = new ArrayList();
                ReadFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "save" + @"\" + "RecentFiles", out gid);
                haz.Add(filename);
                for (int i = 0; i < gid.Count; i++)
                {
                    if (haz.Contains(gid[i].ToString()) == false)
                    {
                        haz.Add(gid[i].ToString());
                    }
                }
                WtiteFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "save" + @"\" + "RecentFiles", haz);
            }
            catch (Exception)
            {
                MessageBox.Show(this, "ファイルを開けません", "1Editor");
            }
        }

        /// <summary>
        /// The confirmation uses No as the default button. A Yes writes an empty list, so the next
        /// File popup finds no entries and disables the reopen item.
        /// </summary>
        private void miClearRecent_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "履歴をクリアしますか？", "1Editor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ArrayList gid = new ArrayList();
                WtiteFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "save" + @"\" + "RecentFiles", gid);
            }
        }

        /// <summary>
        /// Shows the properties dialog modally, with the current file name filled into its tbFile
        /// text box.
        /// </summary>
        private void mnuProperties_Click(object sender, EventArgs e)
        {
            Property f = new Property();
            f.tbFile.Text = lorlaTra1.FileName;
            f.ShowDialog(this);
        }
        /// <summary>
        /// The import dialog gets this form as a constructor argument and is shown modally over it.
        /// </summary>
        private void mnuImport_Click(object sender, EventArgs e)
        {
            frmImport f = new frmImport(this);
            f.ShowDialog(this);
        }

        private void mnuDeleteLine_Click(object sender, EventArgs e)
        {
            lorlaTra1.DeleteLine(lorlaTra1.CurrentLine - 1);
            lorlaTra1.DeleteLine(lorlaTra1.CurrentLine - 1); //ここ２回必要。
        }

        /// <summary>
        /// Copies the current line: its text is captured before InsertLine runs, so the copy
        /// reflects the line as it was, and PasteText then inserts that text.
        /// </summary>
        private void mnuDuplicateLine_Click(object sender, EventArgs e)
        {
            string s = lorlaTra1.GetLine(lorlaTra1.CurrentLine - 1);
            lorlaTra1.InsertLine(lorlaTra1.CurrentLine);
            lorlaTra1.PasteText(s);
        }
    }
}
