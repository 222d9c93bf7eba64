using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Dalvalor
{
	public partial class frmOption : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lsOption { get { return this.listSyurui; } }
		private System.Windows.Forms.Label pel { get { return this.label42; } }
		private Dalvalor.LorlaTra.LorlaTra fpForm { get { return this.lorlaTra1; } }
		private frmFirstEditor activeEditor { get { return this.wn; } }

		#region 색상바꾸기
		/// <summary>
		/// Handles a double-click on the element list by asking for a colour, saving it and
		/// applying it to the open editor, the swatch and the preview. The language comes from the
		/// selected tree node's text and the element from the list index, so each language's list
		/// must be filled in the same order that its branch below tests.
		/// </summary>
		private void btnColorForAllLang_Click(object sender, System.EventArgs e)
		{
			// A double-click on empty list space leaves SelectedIndex at -1. Returning here means
			// no colour dialog opens when there is no element to apply it to.
			if(lsOption.SelectedIndex==-1)
			{
				return;
			}
			ColorDialog dialog=new ColorDialog();
			// Cancel skips every branch, so neither the settings nor any control change.
			if(dialog.ShowDialog(this)==DialogResult.OK)
			{
				// Matching is on the exact node text, case included. If a tree node is renamed
				// without changing its literal here, its elements do nothing after the dialog
				// closes. A node must be selected, since its Text is read without a check.
				if(this.treeView1.SelectedNode.Text=="Java || J#")
				{
					// For Java the list runs Prepro, Comment, Keyword, QuotedStr. In every
					// language, an index past the last branch changes nothing.
					if(this.lsOption.SelectedIndex==0)
					{
						// ToArgb packs alpha, red, green and blue into a signed int, so opaque
						// colours are stored as negative numbers: opaque red, 0xFFFF0000, is
						// written as "-65536". Whatever reads the setting back must parse it as an
						// int. The setting is written before any control changes, so if the write
						// throws, nothing on screen is updated.
						frmFirstEditor.WriteConfig("JColor",dialog.Color.ToArgb().ToString(),"Prepro");
						// activeEditor and fpForm are used without a check and must be set
						// whenever this list can be double-clicked.
						activeEditor.EditorComp.JavaPreProWordColor=dialog.Color;
						// The swatch shows the colour just chosen, not a value read back from the
						// settings.
						pel.BackColor=dialog.Color;
						// The preview holds its own colours, separate from the editor. Leaving
						// this out keeps the sample in the previous colour while the editor shows
						// the new one.
						fpForm.JavaPreProWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("JColor",dialog.Color.ToArgb().ToString(),"Comment");
						// One list entry sets both the multi-line and the single-line comment
						// colour under a single "Comment" setting, so this dialog always gives the
						// two the same colour.
						activeEditor.EditorComp.JavaMultiLineCommentColor=dialog.Color;
						activeEditor.EditorComp.JavaSingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.JavaMultiLineCommentColor=dialog.Color;
						fpForm.JavaSingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("JColor",dialog.Color.ToArgb().ToString(),"Keyword");
						activeEditor.EditorComp.JavaKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.JavaKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("JColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						// Double- and single-quoted strings share one "QuotedStr" setting and one
						// colour.
						activeEditor.EditorComp.JavaDoubleQuoteColor=dialog.Color;
						activeEditor.EditorComp.JavaSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.JavaDoubleQuoteColor=dialog.Color;
						fpForm.JavaSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Visual Basic")
				{
					// Visual Basic has no Prepro entry, so Comment is index 0 and the list has
					// three entries. Only the single-line comment colour exists here.
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("VBColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.VBSingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.VBSingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("VBColor",dialog.Color.ToArgb().ToString(),"Keyword");
						activeEditor.EditorComp.VBKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.VBKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						// Only the double-quote colour is set for Visual Basic strings.
						frmFirstEditor.WriteConfig("VBColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.VBDoubleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.VBDoubleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Bat")
				{
					// Bat has just two entries, Comment and Keyword, and no string colour.
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("BatColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.BatSingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.BatSingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("BatColor",dialog.Color.ToArgb().ToString(),"Keyword");
						activeEditor.EditorComp.BatKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.BatKeyWordColor=dialog.Color;
					}
				}
                else if (this.treeView1.SelectedNode.Text == "COBOL")
                {
                    if (this.lsOption.SelectedIndex == 0)
                    {
                        frmFirstEditor.WriteConfig("CBLColor", dialog.Color.ToArgb().ToString(), "Comment");
                        activeEditor.EditorComp.CobolSingleLineCommentColor = dialog.Color;
                        pel.BackColor = dialog.Color;
                        fpForm.CobolSingleLineCommentColor = dialog.Color;
                    }
                    else if (this.lsOption.SelectedIndex == 1)
                    {
                        frmFirstEditor.WriteConfig("CBLColor", dialog.Color.ToArgb().ToString(), "Keyword");
                        activeEditor.EditorComp.CobolKeyWordColor = dialog.Color;
                        pel.BackColor = dialog.Color;
                        fpForm.CobolKeyWordColor = dialog.Color;
                    }
                    else if (this.lsOption.SelectedIndex == 2)
                    {
                        frmFirstEditor.WriteConfig("CBLColor", dialog.Color.ToArgb().ToString(), "QuotedStr");
                        activeEditor.EditorComp.CobolDoubleQuoteColor = dialog.Color;
                        activeEditor.EditorComp.CobolSingleQuoteColor = dialog.Color;
                        pel.BackColor = dialog.Color;
                        fpForm.CobolDoubleQuoteColor = dialog.Color;
                        fpForm.CobolSingleQuoteColor = dialog.Color;
                    }
                }
				else if(this.treeView1.SelectedNode.Text=="Delphi")
				{
					// For Delphi, Comment is index 0. Quoted strings at index 2 set only the
					// single-quote colour.
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("DLColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.DelphiMultiLineCommentColor=dialog.Color;
						activeEditor.EditorComp.DelphiSingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.DelphiMultiLineCommentColor=dialog.Color;
						fpForm.DelphiSingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("DLColor",dialog.Color.ToArgb().ToString(),"Keyword");
						activeEditor.EditorComp.DelphiKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.DelphiKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("DLColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.DelphiSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.DelphiSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="C++")
				{
					// In C++, Comment comes first and Prepro second, the reverse of Java and C#.
					// There are five entries.
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("CppColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.CPPMultiLineCommentColor=dialog.Color;
						activeEditor.EditorComp.CPPSingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CPPMultiLineCommentColor=dialog.Color;
						fpForm.CPPSingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("CppColor",dialog.Color.ToArgb().ToString(),"Prepro");
						activeEditor.EditorComp.CPPPreProWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CPPPreProWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						// The setting names Keyword1 and Keyword2 do not follow the property names
						// (CPPKeyWordColor and CPPMSKeyWordColor). Renaming either side means
						// changing both the writer here and whatever reads the setting.
						frmFirstEditor.WriteConfig("CppColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						activeEditor.EditorComp.CPPKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CPPKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("CppColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						activeEditor.EditorComp.CPPMSKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CPPMSKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==4)
					{
						frmFirstEditor.WriteConfig("CppColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.CPPDoubleQuoteColor=dialog.Color;
						activeEditor.EditorComp.CPPSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CPPDoubleQuoteColor=dialog.Color;
						fpForm.CPPSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="JavaScript")
				{
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("JSColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.JavaScriptMultiLineCommentColor=dialog.Color;
						activeEditor.EditorComp.JavaScriptSingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.JavaScriptMultiLineCommentColor=dialog.Color;
						fpForm.JavaScriptSingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						// JavaScript uses numbered keyword settings, unlike Java, and Keyword2
						// maps to the object keyword colour.
						frmFirstEditor.WriteConfig("JSColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						activeEditor.EditorComp.JavaScriptKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.JavaScriptKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("JSColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						activeEditor.EditorComp.JavaScriptOBJKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.JavaScriptOBJKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("JSColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.JavaScriptDoubleQuoteColor=dialog.Color;
						activeEditor.EditorComp.JavaScriptSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.JavaScriptDoubleQuoteColor=dialog.Color;
						fpForm.JavaScriptSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Ruby")
				{
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("RColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.RubySingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.RubySingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						// Ruby, Python and Perl share one layout: Comment, Keyword1, Keyword2,
						// QuotedStr. Keyword2 goes to the ...KeyWordColor2 property.
						frmFirstEditor.WriteConfig("RColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						activeEditor.EditorComp.RubyKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.RubyKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("RColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						activeEditor.EditorComp.RubyKeyWordColor2=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.RubyKeyWordColor2=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("RColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.RubyDoubleQuoteColor=dialog.Color;
						activeEditor.EditorComp.RubySingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.RubyDoubleQuoteColor=dialog.Color;
						fpForm.RubySingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Python")
				{
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("PyColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.PythonSingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PythonSingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("PyColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						activeEditor.EditorComp.PythonKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PythonKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("PyColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						activeEditor.EditorComp.PythonKeyWordColor2=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PythonKeyWordColor2=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("PyColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.PythonDoubleQuoteColor=dialog.Color;
						activeEditor.EditorComp.PythonSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PythonDoubleQuoteColor=dialog.Color;
						fpForm.PythonSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Perl")
				{
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("PerColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.PerlSingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PerlSingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("PerColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						activeEditor.EditorComp.PerlKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PerlKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("PerColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						activeEditor.EditorComp.PerlKeyWordColor2=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PerlKeyWordColor2=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("PerColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.PerlDoubleQuoteColor=dialog.Color;
						activeEditor.EditorComp.PerlSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PerlDoubleQuoteColor=dialog.Color;
						fpForm.PerlSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="C")
				{
					// C uses the C++ order of five entries. Keyword2 maps to the function keyword
					// colour.
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("CColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.CMultiLineCommentColor=dialog.Color;
						activeEditor.EditorComp.CSingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CMultiLineCommentColor=dialog.Color;
						fpForm.CSingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("CColor",dialog.Color.ToArgb().ToString(),"Prepro");
						activeEditor.EditorComp.CPreProWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CPreProWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("CColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						activeEditor.EditorComp.CKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("CColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						activeEditor.EditorComp.CFuncKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CFuncKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==4)
					{
						frmFirstEditor.WriteConfig("CColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.CDoubleQuoteColor=dialog.Color;
						activeEditor.EditorComp.CSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CDoubleQuoteColor=dialog.Color;
						fpForm.CSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="C#")
				{
					// C# follows the Java order, with Prepro first and Comment second, and saves a
					// plain "Keyword" setting rather than "Keyword1".
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("CSColor",dialog.Color.ToArgb().ToString(),"Prepro");
						activeEditor.EditorComp.CSharpPreProWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CSharpPreProWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("CSColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.CSharpMultiLineCommentColor=dialog.Color;
						activeEditor.EditorComp.CSharpSingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CSharpMultiLineCommentColor=dialog.Color;
						fpForm.CSharpSingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("CSColor",dialog.Color.ToArgb().ToString(),"Keyword");
						activeEditor.EditorComp.CSharpKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CSharpKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("CSColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.CSharpDoubleQuoteColor=dialog.Color;
						activeEditor.EditorComp.CSharpSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.CSharpDoubleQuoteColor=dialog.Color;
						fpForm.CSharpSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="Transact-SQL")
				{
					// Transact-SQL has three keyword groups, saved as Keyword1 to Keyword3, and
					// Keyword3 goes to the function colour. Quoted strings are at index 4.
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("TColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.SQLServerMultiCommentColor=dialog.Color;
						activeEditor.EditorComp.SQLServerSingleCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.SQLServerMultiCommentColor=dialog.Color;
						fpForm.SQLServerSingleCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("TColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						activeEditor.EditorComp.SQLServerKeyWord1Color=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.SQLServerKeyWord1Color=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("TColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						activeEditor.EditorComp.SQLServerKeyWord2Color=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.SQLServerKeyWord2Color=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("TColor",dialog.Color.ToArgb().ToString(),"Keyword3");
						activeEditor.EditorComp.SQLServerFuncKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.SQLServerFuncKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==4)
					{
						frmFirstEditor.WriteConfig("TColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						// Only the single-quote colour is set for Transact-SQL strings.
						activeEditor.EditorComp.SQLServerSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.SQLServerSingleQuoteColor=dialog.Color;
					}
				}
                else if (this.treeView1.SelectedNode.Text == "PL/SQL")
                {
                    // PL/SQL has one keyword group plus functions, saved as Keyword2. Quoted
                    // strings set only the single-quote colour.
                    if (this.lsOption.SelectedIndex == 0)
                    {
                        frmFirstEditor.WriteConfig("PColor", dialog.Color.ToArgb().ToString(), "Comment");
                        activeEditor.EditorComp.OracleMultiCommentColor = dialog.Color;
                        activeEditor.EditorComp.OracleSingleCommentColor = dialog.Color;
                        pel.BackColor = dialog.Color;
                        fpForm.OracleMultiCommentColor = dialog.Color;
                        fpForm.OracleSingleCommentColor = dialog.Color;
                    }
                    else if (this.lsOption.SelectedIndex == 1)
                    {
                        frmFirstEditor.WriteConfig("PColor", dialog.Color.ToArgb().ToString(), "Keyword1");
                        activeEditor.EditorComp.OracleKeyWord1Color = dialog.Color;
                        pel.BackColor = dialog.Color;
                        fpForm.OracleKeyWord1Color = dialog.Color;
                    }
                    else if (this.lsOption.SelectedIndex == 2)
                    {
                        frmFirstEditor.WriteConfig("PColor", dialog.Color.ToArgb().ToString(), "Keyword2");
                        activeEditor.EditorComp.OracleFuncKeyWordColor = dialog.Color;
                        pel.BackColor = dialog.Color;
                        fpForm.OracleFuncKeyWordColor = dialog.Color;
                    }
                    else if (this.lsOption.SelectedIndex == 3)
                    {
                        frmFirstEditor.WriteConfig("PColor", dialog.Color.ToArgb().ToString(), "QuotedStr");
                        activeEditor.EditorComp.OracleSingleQuoteColor = dialog.Color;
                        pel.BackColor = dialog.Color;
                        fpForm.OracleSingleQuoteColor = dialog.Color;
                    }
                }
				else if(this.treeView1.SelectedNode.Text=="VBScript")
				{
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("VBSColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.VBScriptSingleLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.VBScriptSingleLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("VBSColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						activeEditor.EditorComp.VBScriptKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.VBScriptKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("VBSColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						activeEditor.EditorComp.VBScriptKeyWordColor2=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.VBScriptKeyWordColor2=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						// VBScript quoted strings set only the double-quote colour.
						frmFirstEditor.WriteConfig("VBSColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.VBScriptDoubleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.VBScriptDoubleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="HTML")
				{
					// HTML and XML comments set only the multi-line comment colour. There is no
					// single-line one to keep in step.
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("HColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.HTMLMultiLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.HTMLMultiLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("HColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						activeEditor.EditorComp.HTMLKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.HTMLKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("HColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						activeEditor.EditorComp.HTMLKeyWordColor2=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.HTMLKeyWordColor2=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("HColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.HTMLDoubleQuoteColor=dialog.Color;
						activeEditor.EditorComp.HTMLSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.HTMLDoubleQuoteColor=dialog.Color;
						fpForm.HTMLSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="XML")
				{
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("XColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.XMLMultiLineCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.XMLMultiLineCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("XColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						activeEditor.EditorComp.XMLKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.XMLKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("XColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						activeEditor.EditorComp.XMLKeyWordColor2=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.XMLKeyWordColor2=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("XColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.XMLDoubleQuoteColor=dialog.Color;
						activeEditor.EditorComp.XMLSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.XMLDoubleQuoteColor=dialog.Color;
						fpForm.XMLSingleQuoteColor=dialog.Color;
					}
				}
				else if(this.treeView1.SelectedNode.Text=="PostgreSQL")
				{
					// PostgreSQL matches the PL/SQL layout: Keyword2 is the function colour, and
					// strings use only the single-quote colour.
					if(this.lsOption.SelectedIndex==0)
					{
						frmFirstEditor.WriteConfig("PgColor",dialog.Color.ToArgb().ToString(),"Comment");
						activeEditor.EditorComp.PostgreMultiCommentColor=dialog.Color;
						activeEditor.EditorComp.PostgreSingleCommentColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PostgreMultiCommentColor=dialog.Color;
						fpForm.PostgreSingleCommentColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==1)
					{
						frmFirstEditor.WriteConfig("PgColor",dialog.Color.ToArgb().ToString(),"Keyword1");
						activeEditor.EditorComp.PostgreKeyWord1Color=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PostgreKeyWord1Color=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==2)
					{
						frmFirstEditor.WriteConfig("PgColor",dialog.Color.ToArgb().ToString(),"Keyword2");
						activeEditor.EditorComp.PostgreFuncKeyWordColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PostgreFuncKeyWordColor=dialog.Color;
					}
					else if(this.lsOption.SelectedIndex==3)
					{
						frmFirstEditor.WriteConfig("PgColor",dialog.Color.ToArgb().ToString(),"QuotedStr");
						activeEditor.EditorComp.PostgreSingleQuoteColor=dialog.Color;
						pel.BackColor=dialog.Color;
						fpForm.PostgreSingleQuoteColor=dialog.Color;
					}
				}
                else if (this.treeView1.SelectedNode.Text == "DB2")
                {
                    // DB2 has three entries and one keyword group, which is still saved as
                    // "Keyword1". Its strings set only the single-quote colour.
                    if (this.lsOption.SelectedIndex == 0)
                    {
                        frmFirstEditor.WriteConfig("DColor", dialog.Color.ToArgb().ToString(), "Comment");
                        activeEditor.EditorComp.DB2MultiCommentColor = dialog.Color;
                        activeEditor.EditorComp.DB2SingleCommentColor = dialog.Color;
                        pel.BackColor = dialog.Color;
                        fpForm.DB2MultiCommentColor = dialog.Color;
                        fpForm.DB2SingleCommentColor = dialog.Color;
                    }
                    else if (this.lsOption.SelectedIndex == 1)
                    {
                        frmFirstEditor.WriteConfig("DColor", dialog.Color.ToArgb().ToString(), "Keyword1");
                        activeEditor.EditorComp.DB2KeyWordColor = dialog.Color;
                        pel.BackColor = dialog.Color;
                        fpForm.DB2KeyWordColor = dialog.Color;
                    }
                    else if (this.lsOption.SelectedIndex == 2)
                    {
                        frmFirstEditor.WriteConfig("DColor", dialog.Color.ToArgb().ToString(), "QuotedStr");
                        activeEditor.EditorComp.DB2SingleQuoteColor = dialog.Color;
                        pel.BackColor = dialog.Color;
                        fpForm.DB2SingleQuoteColor = dialog.Color;
                    }
                }
			}
			// Reached on both the OK and the Cancel path, so the dialog is released either way.
			dialog.Dispose();
		}
		#endregion
	}
}
