/*
 * Shows the stored highlighting colour, and where one exists the stored font style, for one syntax
 * element of one language when the mouse is released over listSyurui. Two inputs pick the setting:
 * the exact text of treeView1's selected node chooses the language block, and listSyurui's index
 * chooses the element within it. Each setting comes from frmFirstEditor.ReadConfig as a string.
 * The colour is parsed with Int32.Parse and Color.FromArgb and written to a property of lorlaTra1
 * and to label42's background. A style string is split on commas and combined into a FontStyle,
 * and it also sets how the bold, italic and underline picture boxes look.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Dalvalor
{
    public partial class frmOption : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles a press on the element list. It first resets the three style buttons. It then
        /// loads the saved colour of the chosen element into lorlaTra1 and the label42 swatch,
        /// using the language selected in treeView1, and for elements that have a font style it
        /// loads that style too. A node must be selected in treeView1, because every branch reads
        /// SelectedNode.Text, and a null node throws NullReferenceException at the first
        /// comparison. Each language gives each index its own meaning, so the items in listBox1
        /// must stay in the order that each branch below expects.
        /// </summary>
        private void listSyurui_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Scratch holder for each string returned by ReadConfig. In branches that have a style
            // it is overwritten: first by the colour text, then by the style text, so every parse
            // has to finish before the second read.
            string intname = "";
            // With no row selected, SelectedIndex is -1 and nothing is touched. The picture boxes
            // and label42 keep whatever the previous selection left in them.
            if (listSyurui.SelectedIndex == -1) return;

            // The flat borders have to be set before any branch runs. A style read that returns
            // "Regular", or that lists only some flags, sets only the matching borders to Fixed3D,
            // so any sunken border left from the previous element would otherwise stay visible.
            pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.None;
            pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The buttons start disabled on every call, and only branches that go on to read a
            // style turn them back on. Elements with colour only, and any language or index that
            // no branch matches, therefore leave all three buttons inactive.
            pictureBold.Enabled = false;
            pictureItalic.Enabled = false;
            pictureUnderLine.Enabled = false;

            pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.None;
            pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.None;

            // Node texts are compared with ==, which is exact and case-sensitive, so "Java || J#"
            // must match the tree node character for character. A node text that no branch lists
            // falls through every else-if and the method ends with only the reset applied.
            if (treeView1.SelectedNode.Text == "Java || J#")
            {
                // In this language, rows 0 and 2 are the two elements that carry a style. They
                // share one block so that both enable the buttons and run the same style parsing
                // after their different colour reads.
                if (listSyurui.SelectedIndex == 0 || listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    if (listSyurui.SelectedIndex == 0)
                    {   
                        // The colour key for this row is Prepro in the JColor group. If the
                        // returned text is "-1", Int32.Parse gives -1, whose bits are 0xFFFFFFFF,
                        // and Color.FromArgb turns that into alpha, red, green and blue all 255:
                        // opaque white.
                        intname = frmFirstEditor.ReadConfig("JColor","-1","Prepro");
                        // Int32.Parse throws FormatException for text that is not an integer and
                        // OverflowException for text outside the Int32 range. Either one stops the
                        // handler before the swatch is updated, and because the buttons were
                        // enabled above, they stay enabled with flat borders.
                        this.lorlaTra1.JavaPreProWordColor = Color.FromArgb(System.Int32.Parse(intname));
                        this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    }
                    else
                    {
                        //keyword
                        intname = frmFirstEditor.ReadConfig("JColor","-1","Keyword");
                        // The same string is parsed again for label42, so the preview control and
                        // the swatch always receive the same ARGB value for this row.
                        this.lorlaTra1.JavaKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                        this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    }
                    // Rows 0 and 2 both read their style from key Keyword of JStyle and both write
                    // it into JavaKeyWordStyle. So whichever of the two rows is chosen, the
                    // buttons show one shared stored style.
                    intname = frmFirstEditor.ReadConfig("JStyle","Regular","Keyword");
                    // FontStyle is a flags enum with Regular equal to 0. Setting Regular first
                    // clears any flags left from an earlier call, so the |= steps below build the
                    // style only from the text just read.
                    this.lorlaTra1.JavaKeyWordStyle = FontStyle.Regular;
                    // A result of exactly "Regular" skips the parsing. The method then reaches its
                    // end through the else-if chain with all three borders flat, which gives the
                    // same outcome as the return inside the block.
                    if (intname != "Regular")
                    {
                        // Example: "Bold, Underline" splits into "Bold" and " Underline". After
                        // trimming, JavaKeyWordStyle becomes Bold | Underline, the bold and
                        // underline boxes become Fixed3D, and the italic box stays flat.
                        foreach (string str in intname.Split(','))
                        {
                            // Trim removes the spaces around each part, but the comparison still
                            // depends on letter case, so "bold" matches nothing. Unknown parts are
                            // skipped without error, and a repeated part such as "Bold,Bold" only
                            // ORs the same flag twice.
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.JavaKeyWordStyle |= FontStyle.Bold;
                                // The Fixed3D border is how a button looks pressed. It marks each
                                // flag that was found in the stored style.
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.JavaKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.JavaKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        // Once the style is applied, returning here ends the handler, so no later
                        // language test runs for this mouse-up.
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    // One Comment key feeds both the multi-line and the single-line comment
                    // colour, so both kinds of Java comment are previewed with one value.
                    intname = frmFirstEditor.ReadConfig("JColor","-1","Comment");
                    this.lorlaTra1.JavaMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.JavaSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    // Key QuotedStr supplies one colour that goes to both the double-quote and the
                    // single-quote properties.
                    intname = frmFirstEditor.ReadConfig("JColor","-1","QuotedStr");
                    this.lorlaTra1.JavaDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.JavaSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Visual Basic")
            {   
                // In this language the rows are in a different order: 0 is comment, 1 is keyword
                // and 2 is quoted text. An index shared with another language can therefore point
                // at a different kind of element here.
                if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // The colour comes from key Keyword in the VBColor group, and the style read
                    // below uses the same key in VBStyle. The colour and style of this element are
                    // stored side by side under matching keys.
                    intname = frmFirstEditor.ReadConfig("VBColor","-1","Keyword");
                    this.lorlaTra1.VBKeyWordColor  = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("VBStyle","Regular","Keyword");
                    // Resetting to Regular before the loop makes the result depend only on the
                    // stored text, not on flags left in VBKeyWordStyle by an earlier selection.
                    this.lorlaTra1.VBKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.VBKeyWordStyle |= FontStyle.Bold;
                                // The border change sits next to each flag, so the preview style
                                // and the pressed look of the three boxes stay in step.
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.VBKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.VBKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 0)
                {   
                    // This language writes only a single-line comment colour. No multi-line
                    // property is set from the Comment key.
                    intname = frmFirstEditor.ReadConfig("VBColor","-1","Comment");
                    this.lorlaTra1.VBSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    // Quoted text here sets only the double-quote colour. There is no single-quote
                    // assignment in this branch.
                    intname = frmFirstEditor.ReadConfig("VBColor","-1","QuotedStr");
                    this.lorlaTra1.VBDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Bat")
            {
                // Only two rows are handled for this language. Index 2 or higher matches no inner
                // branch and exits with the buttons disabled and label42 still showing the
                // previous colour.
                if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("BatColor","-1","Keyword");
                    this.lorlaTra1.BatKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    // Style text "Regular" is tested below as an exact whole string. Something
                    // like "Regular, Bold" is not treated as regular and is split, and only its
                    // Bold part sets a flag.
                    intname = frmFirstEditor.ReadConfig("BatStyle","Regular","Keyword");
                    this.lorlaTra1.BatKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.BatKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.BatKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.BatKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 0)
                {                 
                    // Row 0 sets the single-line comment colour from BatColor's Comment key. There
                    // is no multi-line counterpart in this block.
                    intname = frmFirstEditor.ReadConfig("BatColor","-1","Comment");
                    this.lorlaTra1.BatSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "COBOL")
            {
                // COBOL follows the comment, keyword, quoted-text order, and only the keyword row
                // at index 1 carries a style.
                if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("CBLColor","-1","Keyword");
                    this.lorlaTra1.CobolKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    // Key Keyword in CBLStyle holds the style text parsed below into
                    // CobolKeyWordStyle.
                    intname = frmFirstEditor.ReadConfig("CBLStyle","Regular","Keyword");
                    this.lorlaTra1.CobolKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.CobolKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.CobolKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.CobolKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 0)
                {

                    // The comment colour goes only to CobolSingleLineCommentColor.
                    intname = frmFirstEditor.ReadConfig("CBLColor","-1","Comment");
                    this.lorlaTra1.CobolSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    intname = frmFirstEditor.ReadConfig("CBLColor","-1","QuotedStr");
                    // Like the Java quoted-text row, one QuotedStr value is applied to both the
                    // double-quote and the single-quote colours.
                    this.lorlaTra1.CobolDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.CobolSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Delphi")
            {
                // Delphi has no styled rows in this handler. None of its three branches enables
                // the buttons, so they stay greyed out after the reset.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("DLColor","-1","Comment");
                    this.lorlaTra1.DelphiMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.DelphiSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    // The keyword row loads only a colour. DelphiKeyWordStyle is not read or
                    // changed here, whatever is stored for it elsewhere.
                    intname = frmFirstEditor.ReadConfig("DLColor","-1","Keyword");
                    this.lorlaTra1.DelphiKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    intname = frmFirstEditor.ReadConfig("DLColor","-1","QuotedStr");
                    // The quoted-text colour is written only to the single-quote property.
                    this.lorlaTra1.DelphiSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "C++")
            {
                // C++ lists five rows: comment, preprocessor, keyword set 1, keyword set 2 and
                // quoted text at indices 0 to 4. Rows 1 to 3 carry styles.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("CppColor","-1","Comment");
                    this.lorlaTra1.CPPMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.CPPSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // Unlike the Java and C# blocks, the preprocessor row keeps its own style key,
                    // Prepro in CppStyle. Here it reads into CPPPreProKeyWordStyle, separate from
                    // the keyword styles.
                    intname = frmFirstEditor.ReadConfig("CppColor","-1","Prepro");
                    this.lorlaTra1.CPPPreProWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CppStyle","Regular","Prepro");
                    this.lorlaTra1.CPPPreProKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.CPPPreProKeyWordStyle |= FontStyle.Bold;
                                // A stored value of "Bold,Italic" gives CPPPreProKeyWordStyle =
                                // Bold | Italic and pushes in the bold and italic boxes, while
                                // underline stays flat.
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.CPPPreProKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.CPPPreProKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // Keyword set 1 pairs key Keyword1 in CppColor with the same key in CppStyle,
                    // and fills CPPKeyWordColor and CPPKeyWordStyle.
                    intname = frmFirstEditor.ReadConfig("CppColor","-1","Keyword1");
                    this.lorlaTra1.CPPKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CppStyle","Regular","Keyword1");
                    this.lorlaTra1.CPPKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.CPPKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.CPPKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.CPPKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // Keyword set 2 reads key Keyword2 and writes to the CPPMS properties, so
                    // these words get their own colour and style apart from set 1.
                    intname = frmFirstEditor.ReadConfig("CppColor","-1","Keyword2");
                    this.lorlaTra1.CPPMSKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CppStyle","Regular","Keyword2");
                    this.lorlaTra1.CPPMSKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.CPPMSKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.CPPMSKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.CPPMSKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 4)
                {
                    // Index 4 is the last C++ row. Its single QuotedStr value sets both quote
                    // colours.
                    intname = frmFirstEditor.ReadConfig("CppColor","-1","QuotedStr");
                    this.lorlaTra1.CPPDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.CPPSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "JavaScript")
            {
                // JavaScript uses the four-row order: comment, keyword 1, keyword 2, quoted text.
                // Rows 1 and 2 carry styles.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("JSColor","-1","Comment");
                    this.lorlaTra1.JavaScriptMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.JavaScriptSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // Keyword 1 reads key Keyword1 from JSColor for the colour and from JSStyle
                    // for the style parsed below.
                    intname = frmFirstEditor.ReadConfig("JSColor","-1","Keyword1");
                    this.lorlaTra1.JavaScriptKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("JSStyle","Regular","Keyword1");
                    this.lorlaTra1.JavaScriptKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.JavaScriptKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.JavaScriptKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.JavaScriptKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("JSColor","-1","Keyword2");
                    // The second keyword set fills the OBJ colour and style properties, which are
                    // kept apart from the first set's properties.
                    this.lorlaTra1.JavaScriptOBJKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("JSStyle","Regular","Keyword2");
                    this.lorlaTra1.JavaScriptOBJKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.JavaScriptOBJKeyWordStyle |= FontStyle.Bold;
                                // The border is set inside each matching branch, so a style text
                                // containing no recognised flag leaves all three boxes flat even
                                // though the buttons are enabled.
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.JavaScriptOBJKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.JavaScriptOBJKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    // Both quote colours take the same QuotedStr value.
                    intname = frmFirstEditor.ReadConfig("JSColor","-1","QuotedStr");
                    this.lorlaTra1.JavaScriptDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.JavaScriptSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Ruby")
            {
                // Ruby has the same four-row order as JavaScript, but its comment row writes only
                // a single-line colour.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("RColor","-1","Comment");
                    this.lorlaTra1.RubySingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // The colour and the style of the first keyword set both use key Keyword1, in
                    // the RColor and RStyle groups.
                    intname = frmFirstEditor.ReadConfig("RColor","-1","Keyword1");
                    this.lorlaTra1.RubyKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("RStyle","Regular","Keyword1");
                    this.lorlaTra1.RubyKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.RubyKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.RubyKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.RubyKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("RColor","-1","Keyword2");
                    // The second keyword set uses the properties ending in 2, which hold a colour
                    // and a style separate from RubyKeyWordColor and RubyKeyWordStyle.
                    this.lorlaTra1.RubyKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("RStyle","Regular","Keyword2");
                    // As in each styled branch, the property is cleared to Regular before the loop
                    // ORs in flags, so flags from an earlier selection cannot carry over.
                    this.lorlaTra1.RubyKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.RubyKeyWordStyle2 |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.RubyKeyWordStyle2 |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.RubyKeyWordStyle2 |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    // The one QuotedStr value goes to both the double-quote and the single-quote
                    // colours.
                    intname = frmFirstEditor.ReadConfig("RColor","-1","QuotedStr");
                    this.lorlaTra1.RubyDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.RubySingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Python")
            {
                // Python uses the same row order and the same kinds of property as Ruby, under the
                // PyColor and PyStyle groups.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("PyColor","-1","Comment");
                    this.lorlaTra1.PythonSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PyColor","-1","Keyword1");
                    // If the stored colour text is "-16777216", its bits are 0xFF000000, and
                    // FromArgb gives opaque black: alpha 255 with red, green and blue all 0.
                    this.lorlaTra1.PythonKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PyStyle","Regular","Keyword1");
                    this.lorlaTra1.PythonKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.PythonKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.PythonKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.PythonKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PyColor","-1","Keyword2");
                    // The second Python keyword set has its own colour and style properties,
                    // ending in 2, read from key Keyword2.
                    this.lorlaTra1.PythonKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PyStyle","Regular","Keyword2");
                    this.lorlaTra1.PythonKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.PythonKeyWordStyle2 |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.PythonKeyWordStyle2 |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.PythonKeyWordStyle2 |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    // Quoted text sets both quote colours from one stored integer.
                    intname = frmFirstEditor.ReadConfig("PyColor","-1","QuotedStr");
                    this.lorlaTra1.PythonDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.PythonSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Perl")
            {
                // Perl has the same four-row layout as Ruby and Python, under the PerColor and
                // PerStyle groups.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("PerColor","-1","Comment");
                    this.lorlaTra1.PerlSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PerColor","-1","Keyword1");
                    // The colour of the first keyword set comes from key Keyword1. The same key in
                    // PerStyle supplies the style text.
                    this.lorlaTra1.PerlKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PerStyle","Regular","Keyword1");
                    this.lorlaTra1.PerlKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.PerlKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.PerlKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.PerlKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PerColor","-1","Keyword2");
                    // The second keyword set writes PerlKeyWordColor2 and, below,
                    // PerlKeyWordStyle2.
                    this.lorlaTra1.PerlKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PerStyle","Regular","Keyword2");
                    this.lorlaTra1.PerlKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.PerlKeyWordStyle2 |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.PerlKeyWordStyle2 |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.PerlKeyWordStyle2 |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    // Both quote colour properties receive the QuotedStr value.
                    intname = frmFirstEditor.ReadConfig("PerColor","-1","QuotedStr");
                    this.lorlaTra1.PerlDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.PerlSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "C")
            {
                // C has the same five-row layout as C++: comment, preprocessor, keyword 1, keyword
                // 2 and quoted text.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("CColor","-1","Comment");
                    this.lorlaTra1.CMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.CSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // The preprocessor row reads key Prepro from both CColor and CStyle, and keeps
                    // its style in CPreProKeyWordStyle apart from the keyword styles.
                    intname = frmFirstEditor.ReadConfig("CColor","-1","Prepro");
                    this.lorlaTra1.CPreProWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CStyle","Regular","Prepro");
                    this.lorlaTra1.CPreProKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.CPreProKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.CPreProKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.CPreProKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // Keyword set 1 uses key Keyword1 and fills CKeyWordColor and CKeyWordStyle.
                    intname = frmFirstEditor.ReadConfig("CColor","-1","Keyword1");
                    this.lorlaTra1.CKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CStyle","Regular","Keyword1");
                    this.lorlaTra1.CKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.CKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.CKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.CKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("CColor","-1","Keyword2");
                    // Keyword set 2 is written to the CFunc properties, with key Keyword2
                    // supplying both colour and style.
                    this.lorlaTra1.CFuncKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("CStyle","Regular","Keyword2");
                    this.lorlaTra1.CFuncKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.CFuncKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.CFuncKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.CFuncKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 4)
                {
                    // Index 4, quoted text, sets both quote colours.
                    intname = frmFirstEditor.ReadConfig("CColor","-1","QuotedStr");
                    this.lorlaTra1.CDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.CSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "C#")
            {
                // C# repeats the Java layout: rows 0 and 2 are the styled preprocessor and keyword
                // rows, row 1 is comment and row 3 is quoted text.
                if (listSyurui.SelectedIndex == 0 || listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    if (listSyurui.SelectedIndex == 0)
                    {   
                        // Row 0 reads the Prepro colour from CSColor. The style step after this
                        // if/else is the same for rows 0 and 2.
                        intname = frmFirstEditor.ReadConfig("CSColor","-1","Prepro");
                        this.lorlaTra1.CSharpPreProWordColor = Color.FromArgb(System.Int32.Parse(intname));
                        this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    }
                    else
                    {
                        //keyword
                        intname = frmFirstEditor.ReadConfig("CSColor","-1","Keyword");
                        this.lorlaTra1.CSharpKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                        this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    }
                    // Both styled rows read key Keyword from CSStyle into CSharpKeyWordStyle.
                    // Choosing either row shows the same style on the buttons.
                    intname = frmFirstEditor.ReadConfig("CSStyle","Regular","Keyword");
                    this.lorlaTra1.CSharpKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.CSharpKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.CSharpKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.CSharpKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    // The Comment value fills both the multi-line and the single-line C# comment
                    // colours.
                    intname = frmFirstEditor.ReadConfig("CSColor","-1","Comment");
                    this.lorlaTra1.CSharpMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.CSharpSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    // The quoted-text value sets both quote colours.
                    intname = frmFirstEditor.ReadConfig("CSColor","-1","QuotedStr");
                    this.lorlaTra1.CSharpDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.CSharpSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "Transact-SQL")
            {
                // Transact-SQL has five rows: comment, keyword 1, keyword 2, keyword 3 and quoted
                // text. The three keyword rows each carry a style.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("TColor","-1","Comment");
                    this.lorlaTra1.SQLServerMultiCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.SQLServerSingleCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("TColor","-1","Keyword1");
                    // The first keyword colour goes to SQLServerKeyWord1Color, and its style,
                    // below, to SQLServerKeyWordStyle.
                    this.lorlaTra1.SQLServerKeyWord1Color = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("TStyle","Regular","Keyword1");
                    this.lorlaTra1.SQLServerKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.SQLServerKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.SQLServerKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.SQLServerKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("TColor","-1","Keyword2");
                    // The second keyword set is kept in SQLServerKeyWord2Color and
                    // SQLServerKeyWordStyle2, under key Keyword2.
                    this.lorlaTra1.SQLServerKeyWord2Color = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("TStyle","Regular","Keyword2");
                    this.lorlaTra1.SQLServerKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.SQLServerKeyWordStyle2 |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.SQLServerKeyWordStyle2 |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.SQLServerKeyWordStyle2 |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // Key Keyword3 feeds the Func colour and the SQLServerFuncWordStyle property.
                    // This is the only language here that reads a third keyword key.
                    intname = frmFirstEditor.ReadConfig("TColor","-1","Keyword3");
                    this.lorlaTra1.SQLServerFuncKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("TStyle","Regular","Keyword3");
                    this.lorlaTra1.SQLServerFuncWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.SQLServerFuncWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.SQLServerFuncWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.SQLServerFuncWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 4)
                {
                    intname = frmFirstEditor.ReadConfig("TColor","-1","QuotedStr");
                    // Quoted text sets only the single-quote colour. No double-quote property is
                    // assigned in this branch.
                    this.lorlaTra1.SQLServerSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "PL/SQL")
            {
                // PL/SQL has four rows: comment, keyword 1, keyword 2 and quoted text, with the
                // two keyword rows carrying styles.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("PColor","-1","Comment");
                    this.lorlaTra1.OracleMultiCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.OracleSingleCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // Keyword 1 writes OracleKeyWord1Color, and its style goes to
                    // OracleKeyWordStyle through key Keyword1 in PStyle.
                    intname = frmFirstEditor.ReadConfig("PColor","-1","Keyword1");
                    this.lorlaTra1.OracleKeyWord1Color = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PStyle","Regular","Keyword1");
                    this.lorlaTra1.OracleKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.OracleKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.OracleKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.OracleKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // Keyword 2 maps to the Oracle Func colour and style properties.
                    intname = frmFirstEditor.ReadConfig("PColor","-1","Keyword2");
                    this.lorlaTra1.OracleFuncKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PStyle","Regular","Keyword2");
                    this.lorlaTra1.OracleFuncWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.OracleFuncWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.OracleFuncWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.OracleFuncWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("PColor","-1","QuotedStr");
                    // Only the single-quote colour is set from QuotedStr.
                    this.lorlaTra1.OracleSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "VBScript")
            {
                // VBScript uses the four-row order, writing a single-line comment colour and, at
                // index 3, a double-quote colour only.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("VBSColor","-1","Comment");
                    this.lorlaTra1.VBScriptSingleLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // Keyword set 1 reads key Keyword1 from VBSColor and VBSStyle.
                    intname = frmFirstEditor.ReadConfig("VBSColor","-1","Keyword1");
                    this.lorlaTra1.VBScriptKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("VBSStyle","Regular","Keyword1");
                    this.lorlaTra1.VBScriptKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.VBScriptKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.VBScriptKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.VBScriptKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("VBSColor","-1","Keyword2");
                    // The second keyword set has its own properties, ending in 2, for colour and
                    // style.
                    this.lorlaTra1.VBScriptKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("VBSStyle","Regular","Keyword2");
                    this.lorlaTra1.VBScriptKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.VBScriptKeyWordStyle2 |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.VBScriptKeyWordStyle2 |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.VBScriptKeyWordStyle2 |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("VBSColor","-1","QuotedStr");
                    // Only VBScriptDoubleQuoteColor is set here. There is no single-quote
                    // assignment.
                    this.lorlaTra1.VBScriptDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "HTML")
            {
                // HTML uses the four-row order. Its comment row writes only the multi-line comment
                // colour.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("HColor","-1","Comment");
                    this.lorlaTra1.HTMLMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // The colour of the first keyword set comes from key Keyword1 in HColor, and
                    // the style from the same key in HStyle.
                    intname = frmFirstEditor.ReadConfig("HColor","-1","Keyword1");
                    this.lorlaTra1.HTMLKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("HStyle","Regular","Keyword1");
                    this.lorlaTra1.HTMLKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.HTMLKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.HTMLKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.HTMLKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("HColor","-1","Keyword2");
                    // The second keyword set writes HTMLKeyWordColor2 and HTMLKeyWordStyle2.
                    this.lorlaTra1.HTMLKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("HStyle","Regular","Keyword2");
                    this.lorlaTra1.HTMLKeyWordStyle2 = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.HTMLKeyWordStyle2 |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.HTMLKeyWordStyle2 |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.HTMLKeyWordStyle2 |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("HColor","-1","QuotedStr");
                    // Both quote colours are taken from the QuotedStr value.
                    this.lorlaTra1.HTMLDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.HTMLSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "XML")
            {
                // XML loads colours only. None of its four rows enables the buttons or reads a
                // style, so they stay disabled and flat.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("XColor","-1","Comment");
                    this.lorlaTra1.XMLMultiLineCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    // Both keyword rows, this one and index 2, set only a colour. The keyword
                    // style properties are not touched.
                    intname = frmFirstEditor.ReadConfig("XColor","-1","Keyword1");
                    this.lorlaTra1.XMLKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    intname = frmFirstEditor.ReadConfig("XColor","-1","Keyword2");
                    this.lorlaTra1.XMLKeyWordColor2 = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("XColor","-1","QuotedStr");
                    // The single QuotedStr value fills both quote colour properties.
                    this.lorlaTra1.XMLDoubleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.XMLSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "PostgreSQL")
            {
                // PostgreSQL has four rows: comment, keyword 1, keyword 2 and quoted text. The two
                // keyword rows carry styles.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("PgColor","-1","Comment");
                    this.lorlaTra1.PostgreMultiCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.PostgreSingleCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // Keyword 1 fills PostgreKeyWord1Color and, below, PostgreKeyWordStyle from
                    // key Keyword1.
                    intname = frmFirstEditor.ReadConfig("PgColor","-1","Keyword1");
                    this.lorlaTra1.PostgreKeyWord1Color = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PgStyle","Regular","Keyword1");
                    this.lorlaTra1.PostgreKeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.PostgreKeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.PostgreKeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.PostgreKeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    intname = frmFirstEditor.ReadConfig("PgColor","-1","Keyword2");
                    // Keyword 2 maps to the Postgre Func colour and style properties.
                    this.lorlaTra1.PostgreFuncKeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("PgStyle","Regular","Keyword2");
                    this.lorlaTra1.PostgreFuncWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.PostgreFuncWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.PostgreFuncWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.PostgreFuncWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 3)
                {
                    intname = frmFirstEditor.ReadConfig("PgColor","-1","QuotedStr");
                    // Only the single-quote colour is set.
                    this.lorlaTra1.PostgreSingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
            }
            else if (treeView1.SelectedNode.Text == "DB2")
            {
                // DB2 has three rows: comment, keyword and quoted text. Only the keyword row at
                // index 1 carries a style.
                if (listSyurui.SelectedIndex == 0)
                {
                    intname = frmFirstEditor.ReadConfig("DColor","-1","Comment");
                    this.lorlaTra1.DB2MultiCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.lorlaTra1.DB2SingleCommentColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    return;
                }
                else if (listSyurui.SelectedIndex == 1)
                {
                    pictureBold.Enabled = true; pictureItalic.Enabled = true; pictureUnderLine.Enabled = true;
                    // The keyword colour and style both use key Keyword1, in the DColor and DStyle
                    // groups.
                    intname = frmFirstEditor.ReadConfig("DColor","-1","Keyword1");
                    this.lorlaTra1.DB2KeyWordColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                    intname = frmFirstEditor.ReadConfig("DStyle","Regular","Keyword1");
                    this.lorlaTra1.DB2KeyWordStyle = FontStyle.Regular;
                    if (intname != "Regular")
                    {
                        foreach (string str in intname.Split(','))
                        {
                            if (str.Trim()=="Bold")
                            {
                                this.lorlaTra1.DB2KeyWordStyle |= FontStyle.Bold;
                                this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Italic")
                            {
                                this.lorlaTra1.DB2KeyWordStyle |= FontStyle.Italic;
                                this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                            else if (str.Trim()=="Underline")
                            {
                                this.lorlaTra1.DB2KeyWordStyle |= FontStyle.Underline;
                                this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            }
                        }
                        return;
                    }
                }
                else if (listSyurui.SelectedIndex == 2)
                {
                    // This last branch has no return. None is needed, because it is the final
                    // statement the method reaches.
                    intname = frmFirstEditor.ReadConfig("DColor","-1","QuotedStr");
                    this.lorlaTra1.DB2SingleQuoteColor = Color.FromArgb(System.Int32.Parse(intname));
                    this.label42.BackColor = Color.FromArgb(System.Int32.Parse(intname));
                }
            }
        }

    }
}
