/*
 * Lets the user pick a syntax-highlighting color for one element of one language and applies it in
 * three places at once. The language comes from the text of the selected node in treeView1, the
 * element from the index selected in listSyurui, and the color from a ColorDialog. Each accepted
 * choice is saved through frmFirstEditor.WriteConfig as the color's ARGB integer text. It is then
 * assigned to the matching properties of both mainForm.EditorComp and lorlaTra1, and shown as the
 * background of label42. Nothing changes when the list has no selection, the dialog is not
 * accepted, or the node text or index matches no branch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Dalvalor
{
	public partial class frmOption : System.Windows.Forms.Form
	{
		#region 색상바꾸기
		/// <summary>
		/// Dispatches in two levels: first an exact, case-sensitive string match on the tree node
		/// text, then an integer match on the list index. An index means different things per
		/// language: index 0 is Prepro for Java and C# but Comment for C++ and C. So the items
		/// listed for each language must stay in the order these branches expect, since the code
		/// never reads the item text itself.
		/// </summary>
		private void btnColorForAllLang_Click(object sender, System.EventArgs e)
		{
			// -1 means no element is chosen; returning here means the color dialog is never
			// opened, so there is neither a color to store nor an index to dispatch on.
			if(listSyurui.SelectedIndex==-1)
			{
				return;
			}
			// A new dialog is made on every click, so it opens with its own default color rather
			// than the element's current one; it is disposed at the end of the method.
			ColorDialog dialog=new ColorDialog();
			// ShowDialog(this) blocks with this form as owner; any result other than OK, such as
			// Cancel or closing the dialog, skips every write below.
			if(dialog.ShowDialog(this)==DialogResult.OK)
			{
				// "Java || J#" is the node's display text, compared as plain characters, not a
				// logical expression; renaming a tree node without changing the matching string
				// here makes its whole branch unreachable without any error.
				if(this.treeView1.SelectedNode.Text=="Java || J#")
				{
					if(this.listSyurui.SelectedIndex==0)
					{
						// Every branch keeps the same order: persist first, then update the
						// editor, the preview label and lorlaTra1. ToArgb packs alpha, red, green
						// and blue into one signed int, so the stored text can be negative:
						// Color.Red is 0xFFFF0000, written as "-65536". The first argument differs
						// per language and the third per element, so these exact strings decide
						// which stored entry is overwritten.
						frmFirstEditor.WriteConfig("JColor",dialog.Color.ToArgb().ToString(),"Prepro");
						// mainForm and lorlaTra1 are used without a check and must be set
						// whenever this list can be double-clicked.
						mainForm.EditorComp.JavaPreProWordColor=dialog.Color;
						// label42 only shows the choice; it is set in every branch, so it always
						// shows the last accepted color, whatever the language.
						label42.BackColor=dialog.Color;
						// lorlaTra1 gets the same property names as EditorComp in every branch;
						// leaving out either assignment when editing a branch would let the two
						// show different colors for the same element.
						lorlaTra1.JavaPreProWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						// One "Comment" entry drives both the multi-line and the single-line
						// comment color, so the two cannot be given different colors from this
						// handler.
						frmFirstEditor.WriteConfig("JColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.JavaMultiLineCommentColor=dialog.Color;
						mainForm.EditorComp.JavaSingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.JavaMultiLineCommentColor=dialog.Color;
						lorlaTra1.JavaSingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						// Java, Visual Basic, Bat, COBOL, Delphi and C# store their keyword color
						// under "Keyword", while the other languages use numbered keys such as
						// "Keyword1" and "Keyword2".
						frmFirstEditor.WriteConfig("JColor",dialog.Color.ToArgb().ToString(),"Keyword");
						mainForm.EditorComp.JavaKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.JavaKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						// Quoted strings share one entry: the double-quote and single-quote colors
						// both take the chosen value.
						frmFirstEditor.WriteConfig("JColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.JavaDoubleQuoteColor=dialog.Color;
						mainForm.EditorComp.JavaSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.JavaDoubleQuoteColor=dialog.Color;
						lorlaTra1.JavaSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Visual Basic")
				{
					// Visual Basic handles three elements, starting with Comment at index 0; an
					// index of 3 or more matches no branch and nothing is written.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("VBColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.VBSingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.VBSingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("VBColor",dialog.Color.ToArgb().ToString(),"Keyword");
						mainForm.EditorComp.VBKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.VBKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						// For Visual Basic the quoted-string choice is applied only to the
						// double-quote properties.
						frmFirstEditor.WriteConfig("VBColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.VBDoubleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.VBDoubleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Bat")
				{
					// Bat handles only indexes 0 and 1, comment and keyword.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("BatColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.BatSingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.BatSingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("BatColor",dialog.Color.ToArgb().ToString(),"Keyword");
						mainForm.EditorComp.BatKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.BatKeyWordColor=dialog.Color;
					}
				}
                else if (this.treeView1.SelectedNode.Text == "COBOL")
                {
                    // Section keys such as "CBLColor" are written out per branch rather than
                    // derived from the node text, so a new language needs both its node text and
                    // its key added here.
                    if (this.listSyurui.SelectedIndex == 0)
                    {
                        frmFirstEditor.WriteConfig("CBLColor", dialog.Color.ToArgb().ToString(), "Comment");
                        mainForm.EditorComp.CobolSingleLineCommentColor = dialog.Color;
                        label42.BackColor = dialog.Color;
                        lorlaTra1.CobolSingleLineCommentColor = dialog.Color;
                    }
                    else if (this.listSyurui.SelectedIndex == 1)
                    {
                        frmFirstEditor.WriteConfig("CBLColor", dialog.Color.ToArgb().ToString(), "Keyword");
                        mainForm.EditorComp.CobolKeyWordColor = dialog.Color;
                        label42.BackColor = dialog.Color;
                        lorlaTra1.CobolKeyWordColor = dialog.Color;
                    }
                    else if (this.listSyurui.SelectedIndex == 2)
                    {
                        frmFirstEditor.WriteConfig("CBLColor", dialog.Color.ToArgb().ToString(), "QuotedStr");
                        mainForm.EditorComp.CobolDoubleQuoteColor = dialog.Color;
                        mainForm.EditorComp.CobolSingleQuoteColor = dialog.Color;
                        label42.BackColor = dialog.Color;
                        lorlaTra1.CobolDoubleQuoteColor = dialog.Color;
                        lorlaTra1.CobolSingleQuoteColor = dialog.Color;
                    }
                }
				else if(this.treeView1.SelectedNode.Text=="Delphi")
				{
					// Delphi lists Comment, Keyword and QuotedStr; its quoted-string choice sets
					// only the single-quote color.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("DLColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.DelphiMultiLineCommentColor=dialog.Color;
						mainForm.EditorComp.DelphiSingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.DelphiMultiLineCommentColor=dialog.Color;
						lorlaTra1.DelphiSingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("DLColor",dialog.Color.ToArgb().ToString(),"Keyword");
						mainForm.EditorComp.DelphiKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.DelphiKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("DLColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.DelphiSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.DelphiSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="C++")
				{
					// C++ handles five elements, with Comment at 0 and Prepro at 1, the reverse of
					// the Java order; index 4 is QuotedStr.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("CppColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.CPPMultiLineCommentColor=dialog.Color;
						mainForm.EditorComp.CPPSingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CPPMultiLineCommentColor=dialog.Color;
						lorlaTra1.CPPSingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("CppColor",dialog.Color.ToArgb().ToString(),"Prepro");
						mainForm.EditorComp.CPPPreProWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CPPPreProWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("CppColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						mainForm.EditorComp.CPPKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CPPKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						// C++ keeps two keyword groups: "Keyword1" drives CPPKeyWordColor and
						// "Keyword2" drives CPPMSKeyWordColor, so the suffix of a stored key does
						// not follow the property name.
						frmFirstEditor.WriteConfig("CppColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						mainForm.EditorComp.CPPMSKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CPPMSKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==4)
					{
						frmFirstEditor.WriteConfig("CppColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.CPPDoubleQuoteColor=dialog.Color;
						mainForm.EditorComp.CPPSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CPPDoubleQuoteColor=dialog.Color;
						lorlaTra1.CPPSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="JavaScript")
				{
					// JavaScript has four elements; its "Keyword2" entry maps to
					// JavaScriptOBJKeyWordColor.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("JSColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.JavaScriptMultiLineCommentColor=dialog.Color;
						mainForm.EditorComp.JavaScriptSingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.JavaScriptMultiLineCommentColor=dialog.Color;
						lorlaTra1.JavaScriptSingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("JSColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						mainForm.EditorComp.JavaScriptKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.JavaScriptKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("JSColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						mainForm.EditorComp.JavaScriptOBJKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.JavaScriptOBJKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("JSColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.JavaScriptDoubleQuoteColor=dialog.Color;
						mainForm.EditorComp.JavaScriptSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.JavaScriptDoubleQuoteColor=dialog.Color;
						lorlaTra1.JavaScriptSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Ruby")
				{
					// Ruby, Python and Perl share one layout: Comment at 0, Keyword1 at 1,
					// Keyword2 at 2 bound to the property ending in 2, and QuotedStr at 3 setting
					// both quote colors.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("RColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.RubySingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.RubySingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("RColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						mainForm.EditorComp.RubyKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.RubyKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("RColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						mainForm.EditorComp.RubyKeyWordColor2=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.RubyKeyWordColor2=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("RColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.RubyDoubleQuoteColor=dialog.Color;
						mainForm.EditorComp.RubySingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.RubyDoubleQuoteColor=dialog.Color;
						lorlaTra1.RubySingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Python")
				{
					// Python uses the Ruby layout under the "PyColor" key.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("PyColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.PythonSingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PythonSingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("PyColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						mainForm.EditorComp.PythonKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PythonKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("PyColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						mainForm.EditorComp.PythonKeyWordColor2=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PythonKeyWordColor2=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("PyColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.PythonDoubleQuoteColor=dialog.Color;
						mainForm.EditorComp.PythonSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PythonDoubleQuoteColor=dialog.Color;
						lorlaTra1.PythonSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Perl")
				{
					// Perl uses the Ruby layout under the "PerColor" key.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("PerColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.PerlSingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PerlSingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("PerColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						mainForm.EditorComp.PerlKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PerlKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("PerColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						mainForm.EditorComp.PerlKeyWordColor2=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PerlKeyWordColor2=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("PerColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.PerlDoubleQuoteColor=dialog.Color;
						mainForm.EditorComp.PerlSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PerlDoubleQuoteColor=dialog.Color;
						lorlaTra1.PerlSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="C")
				{
					// The match on "C" is exact, so it never catches "C++" or "C#", which have
					// their own branches, and the order of these else-if tests does not change
					// which one runs.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("CColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.CMultiLineCommentColor=dialog.Color;
						mainForm.EditorComp.CSingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CMultiLineCommentColor=dialog.Color;
						lorlaTra1.CSingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("CColor",dialog.Color.ToArgb().ToString(),"Prepro");
						mainForm.EditorComp.CPreProWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CPreProWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("CColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						mainForm.EditorComp.CKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						// For C, "Keyword2" maps to CFuncKeyWordColor, and QuotedStr sits at index
						// 4 after it.
						frmFirstEditor.WriteConfig("CColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						mainForm.EditorComp.CFuncKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CFuncKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==4)
					{
						frmFirstEditor.WriteConfig("CColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.CDoubleQuoteColor=dialog.Color;
						mainForm.EditorComp.CSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CDoubleQuoteColor=dialog.Color;
						lorlaTra1.CSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="C#")
				{
					// C# follows the Java order: Prepro, Comment, Keyword, QuotedStr.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("CSColor",dialog.Color.ToArgb().ToString(),"Prepro");
						mainForm.EditorComp.CSharpPreProWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CSharpPreProWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("CSColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.CSharpMultiLineCommentColor=dialog.Color;
						mainForm.EditorComp.CSharpSingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CSharpMultiLineCommentColor=dialog.Color;
						lorlaTra1.CSharpSingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("CSColor",dialog.Color.ToArgb().ToString(),"Keyword");
						mainForm.EditorComp.CSharpKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CSharpKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("CSColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.CSharpDoubleQuoteColor=dialog.Color;
						mainForm.EditorComp.CSharpSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.CSharpDoubleQuoteColor=dialog.Color;
						lorlaTra1.CSharpSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Transact-SQL")
				{
					// Transact-SQL handles five elements and is the only language here stored
					// under "Keyword3", bound to SQLServerFuncKeyWordColor; index 4 sets only the
					// single-quote color.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("TColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.SQLServerMultiCommentColor=dialog.Color;
						mainForm.EditorComp.SQLServerSingleCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.SQLServerMultiCommentColor=dialog.Color;
						lorlaTra1.SQLServerSingleCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("TColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						mainForm.EditorComp.SQLServerKeyWord1Color=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.SQLServerKeyWord1Color=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("TColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						mainForm.EditorComp.SQLServerKeyWord2Color=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.SQLServerKeyWord2Color=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("TColor",dialog.Color.ToArgb().ToString(),"Keyword3");
						mainForm.EditorComp.SQLServerFuncKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.SQLServerFuncKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==4)
					{
						frmFirstEditor.WriteConfig("TColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.SQLServerSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.SQLServerSingleQuoteColor=dialog.Color;
					}
				}
                else if (this.treeView1.SelectedNode.Text == "PL/SQL")
                {
                    // PL/SQL handles four elements; its "Keyword2" entry is bound to
                    // OracleFuncKeyWordColor, and the quoted-string choice sets only the
                    // single-quote color.
                    if (this.listSyurui.SelectedIndex == 0)
                    {
                        frmFirstEditor.WriteConfig("PColor", dialog.Color.ToArgb().ToString(), "Comment");
                        mainForm.EditorComp.OracleMultiCommentColor = dialog.Color;
                        mainForm.EditorComp.OracleSingleCommentColor = dialog.Color;
                        label42.BackColor = dialog.Color;
                        lorlaTra1.OracleMultiCommentColor = dialog.Color;
                        lorlaTra1.OracleSingleCommentColor = dialog.Color;
                    }
                    else if (this.listSyurui.SelectedIndex == 1)
                    {
                        frmFirstEditor.WriteConfig("PColor", dialog.Color.ToArgb().ToString(), "Keyword1");
                        mainForm.EditorComp.OracleKeyWord1Color = dialog.Color;
                        label42.BackColor = dialog.Color;
                        lorlaTra1.OracleKeyWord1Color = dialog.Color;
                    }
                    else if (this.listSyurui.SelectedIndex == 2)
                    {
                        frmFirstEditor.WriteConfig("PColor", dialog.Color.ToArgb().ToString(), "Keyword2");
                        mainForm.EditorComp.OracleFuncKeyWordColor = dialog.Color;
                        label42.BackColor = dialog.Color;
                        lorlaTra1.OracleFuncKeyWordColor = dialog.Color;
                    }
                    else if (this.listSyurui.SelectedIndex == 3)
                    {
                        frmFirstEditor.WriteConfig("PColor", dialog.Color.ToArgb().ToString(), "QuotedStr");
                        mainForm.EditorComp.OracleSingleQuoteColor = dialog.Color;
                        label42.BackColor = dialog.Color;
                        lorlaTra1.OracleSingleQuoteColor = dialog.Color;
                    }
                }
				else if(this.treeView1.SelectedNode.Text=="VBScript")
				{
					// VBScript handles four elements; its quoted-string choice sets only the
					// double-quote color.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("VBSColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.VBScriptSingleLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.VBScriptSingleLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("VBSColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						mainForm.EditorComp.VBScriptKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.VBScriptKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("VBSColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						mainForm.EditorComp.VBScriptKeyWordColor2=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.VBScriptKeyWordColor2=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("VBSColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.VBScriptDoubleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.VBScriptDoubleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="HTML")
				{
					// For HTML the comment choice sets only the multi-line comment color, while
					// quotes set both double- and single-quote colors.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("HColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.HTMLMultiLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.HTMLMultiLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("HColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						mainForm.EditorComp.HTMLKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.HTMLKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("HColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						mainForm.EditorComp.HTMLKeyWordColor2=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.HTMLKeyWordColor2=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("HColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.HTMLDoubleQuoteColor=dialog.Color;
						mainForm.EditorComp.HTMLSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.HTMLDoubleQuoteColor=dialog.Color;
						lorlaTra1.HTMLSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="XML")
				{
					// XML follows the HTML four-element layout under the "XColor" key.
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("XColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.XMLMultiLineCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.XMLMultiLineCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("XColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						mainForm.EditorComp.XMLKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.XMLKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("XColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						mainForm.EditorComp.XMLKeyWordColor2=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.XMLKeyWordColor2=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("XColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.XMLDoubleQuoteColor=dialog.Color;
						mainForm.EditorComp.XMLSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.XMLDoubleQuoteColor=dialog.Color;
						lorlaTra1.XMLSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="PostgreSQL")
				{
					// PostgreSQL follows the PL/SQL layout: Comment, Keyword1, Keyword2 bound to
					// the function-keyword color, and single-quote strings, under "PgColor".
					if(this.listSyurui.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("PgColor",dialog.Color.ToArgb().ToString(),"Comment");
						mainForm.EditorComp.PostgreMultiCommentColor=dialog.Color;
						mainForm.EditorComp.PostgreSingleCommentColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PostgreMultiCommentColor=dialog.Color;
						lorlaTra1.PostgreSingleCommentColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("PgColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						mainForm.EditorComp.PostgreKeyWord1Color=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PostgreKeyWord1Color=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("PgColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						mainForm.EditorComp.PostgreFuncKeyWordColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PostgreFuncKeyWordColor=dialog.Color;
					}
					else if(this.listSyurui.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("PgColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						mainForm.EditorComp.PostgreSingleQuoteColor=dialog.Color;
						label42.BackColor=dialog.Color;
						lorlaTra1.PostgreSingleQuoteColor=dialog.Color;
					}
				}
                else if (this.treeView1.SelectedNode.Text == "DB2")
                {
                    // DB2 handles three elements and is the last language tested; any other node
                    // text leaves settings, editor and preview unchanged.
                    if (this.listSyurui.SelectedIndex == 0)
                    {
                        frmFirstEditor.WriteConfig("DColor", dialog.Color.ToArgb().ToString(), "Comment");
                        mainForm.EditorComp.DB2MultiCommentColor = dialog.Color;
                        mainForm.EditorComp.DB2SingleCommentColor = dialog.Color;
                        label42.BackColor = dialog.Color;
                        lorlaTra1.DB2MultiCommentColor = dialog.Color;
                        lorlaTra1.DB2SingleCommentColor = dialog.Color;
                    }
                    else if (this.listSyurui.SelectedIndex == 1)
                    {
                        frmFirstEditor.WriteConfig("DColor", dialog.Color.ToArgb().ToString(), "Keyword1");
                        mainForm.EditorComp.DB2KeyWordColor = dialog.Color;
                        label42.BackColor = dialog.Color;
                        lorlaTra1.DB2KeyWordColor = dialog.Color;
                    }
                    else if (this.listSyurui.SelectedIndex == 2)
                    {
                        frmFirstEditor.WriteConfig("DColor", dialog.Color.ToArgb().ToString(), "QuotedStr");
                        mainForm.EditorComp.DB2SingleQuoteColor = dialog.Color;
                        label42.BackColor = dialog.Color;
                        lorlaTra1.DB2SingleQuoteColor = dialog.Color;
                    }
                }
			}
			// Runs whether the dialog was accepted or not, and only after the chosen color has
			// been copied into every target.
			dialog.Dispose();
		}
		#endregion
	}
}
