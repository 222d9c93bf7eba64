/*
 * Handles the clicks and check changes of an options form: colour pickers, three font-style
 * toggles, two string lists, and shortcut creation. Each colour button opens the shared
 * colorDialog1 and keeps an accepted colour as its own BackColor. The style toggles record their
 * pressed state in their label border. Every toggle click rebuilds one FontStyle from all three,
 * saves it with frmFirstEditor.WriteConfig under the language picked in treeView1 and the group
 * picked in listSyurui, then copies it into mainForm.EditorComp and lorlaTra1. The list handlers
 * add non-empty, not yet listed text and remove the selected row, and the shortcut handlers save a
 * .lnk pointing at the running executable.
 */
using Dalvalor.LorlaTra;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Dalvalor
{
	public partial class frmOption : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every colour handler below follows this pattern. It shows colorDialog1 owned by this
		/// form and, on OK, stores the colour in the clicked button's BackColor, the only place
		/// this code keeps the choice.
		/// </summary>
		private void btnSelectionColor_Click(object sender, System.EventArgs e)
		{ 
			// One colorDialog1 serves every button, and its Color is never set before showing. The
			// dialog therefore opens on the colour last accepted through any of these buttons, not
			// on this button's current colour.
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			// Only an OK result copies the chosen colour onto btnSelectionColor. Cancelling keeps
			// the current background.
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnSelectionColor.BackColor = this.colorDialog1.Color;
			}
		}

		/// <summary>
		/// Same shared-dialog pattern as btnSelectionColor_Click. The result lands on btnColor
		/// only.
		/// </summary>
		private void btnColor_Click(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnColor.BackColor = this.colorDialog1.Color;
			}
		}

		private void btnBackColor_Click(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnBackColor.BackColor = this.colorDialog1.Color;
			}
		}

		/// <summary>
		/// The ruler and left-bar colours each use a back and a fore button, so the two are chosen
		/// independently.
		/// </summary>
		private void btnRulerBack_Click(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnRulerBack.BackColor = this.colorDialog1.Color;
			}
		}

		private void btnRulerFore_Click(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnRulerFore.BackColor = this.colorDialog1.Color;
			}
		}

		private void btnLeftbarBack_Click(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnLeftbarBack.BackColor = this.colorDialog1.Color;
			}
		}

		private void btnLeftbarFore_Click(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnLeftbarFore.BackColor = this.colorDialog1.Color;
			}
		}

		/// <summary>
		/// The remaining handlers differ only in the button that receives the colour, so a new
		/// colour setting needs its own copy of this pattern.
		/// </summary>
		private void btnModeStrColor_Click(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnModeStrColor.BackColor = this.colorDialog1.Color;
			}
		}

		private void btnLineHighlightColor_Click(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnLineHighlightColor.BackColor = this.colorDialog1.Color;
			}
		}

		private void btnEofColor_Click(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnEofColor.BackColor = this.colorDialog1.Color;
			}
		}

		private void btnBracketInColor_Click(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnBracketInColor.BackColor = this.colorDialog1.Color;
			}
		}

		private void btnBracketOutColor_Click(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.colorDialog1.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.btnBracketOutColor.BackColor = this.colorDialog1.Color;
			}
		}

		/// <summary>
		/// Shared handler for the three style labels. The sender is compared with each label, so
		/// one handler serves pictureBold, pictureUnderLine and pictureItalic. A sender matching
		/// none of them flips nothing, but the current combination is still saved and applied.
		/// </summary>
		private void pictureBold_Click(object sender, System.EventArgs e)
		{ 
			// The style is rebuilt from all three toggles on every click, so it starts at Regular.
			// With the pictureBold and pictureItalic toggles on, it becomes Bold | Italic, which is
			// saved as "Bold, Italic".
			System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
			// A label with a Fixed3D border counts as pressed; None counts as released. Only the
			// sender flips, so the other toggles keep their state.
			if (sender == this.pictureBold)
			{
				if (this.pictureBold.BorderStyle == System.Windows.Forms.BorderStyle.None)
				{
					this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				}
				else
				{
					this.pictureBold.BorderStyle = System.Windows.Forms.BorderStyle.None;
				}
			}
			if (sender == this.pictureUnderLine)
			{
				if (this.pictureUnderLine.BorderStyle == System.Windows.Forms.BorderStyle.None)
				{
					this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				}
				else
				{
					this.pictureUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.None;
				}
			}
			if (sender == this.pictureItalic)
			{
				if (this.pictureItalic.BorderStyle == System.Windows.Forms.BorderStyle.None)
				{
					this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				}
				else
				{
					this.pictureItalic.BorderStyle = System.Windows.Forms.BorderStyle.None;
				}
			}
			// FontStyle is a flags enum (Bold 1, Italic 2, Underline 4), so OR-ing builds the mix.
			// All three pressed gives 7, whose ToString is "Bold, Italic, Underline". None pressed
			// leaves Regular (0), saved as "Regular".
			if (this.pictureBold.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
			{
				fontStyle = (System.Drawing.FontStyle.Bold | fontStyle);
			}
			if (this.pictureUnderLine.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
			{
				fontStyle = (System.Drawing.FontStyle.Underline | fontStyle);
			}
			if (this.pictureItalic.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
			{
				fontStyle = (System.Drawing.FontStyle.Italic | fontStyle);
			}
			// Dispatch is by exact, case-sensitive match on the node text, including the literal
			// "Java || J#". Text matching no branch writes nothing and applies nothing.
			if (!(this.treeView1.SelectedNode.Text == "Java || J#"))
			{
				if (!(this.treeView1.SelectedNode.Text == "Visual Basic"))
				{
					if (!(this.treeView1.SelectedNode.Text == "Bat"))
					{
						if (!(this.treeView1.SelectedNode.Text == "COBOL"))
						{
							if (!(this.treeView1.SelectedNode.Text == "C++"))
							{
								if (!(this.treeView1.SelectedNode.Text == "JavaScript"))
								{
									if (!(this.treeView1.SelectedNode.Text == "Ruby"))
									{
										if (!(this.treeView1.SelectedNode.Text == "Python"))
										{
											if (!(this.treeView1.SelectedNode.Text == "C"))
											{
												if (!(this.treeView1.SelectedNode.Text == "C#"))
												{
													if (!(this.treeView1.SelectedNode.Text == "Transact-SQL"))
													{
														// The tests run from Java down to Transact-SQL in
														// nested negations. Only when all of them fail do
														// the remaining languages, PL/SQL through DB2, get
														// tested in an else-if chain.
														if (this.treeView1.SelectedNode.Text == "PL/SQL")
														{
															// For languages with several keyword groups, listSyurui
															// index 0 matches no branch, so nothing is saved or
															// applied.
															if (this.listSyurui.SelectedIndex == 1)
															{
																// Each branch writes the config key first, then
																// gives mainForm.EditorComp and lorlaTra1 the same value
																// so both stay in step.
																frmFirstEditor.WriteConfig("PStyle", fontStyle.ToString().Trim(), "Keyword1");
																// Entry Keyword1 maps to OracleKeyWordStyle, but
																// Keyword2 maps to OracleFuncWordStyle, so entry
																// names and property names do not pair by suffix.
																this.mainForm.EditorComp.OracleKeyWordStyle = fontStyle;
																this.lorlaTra1.OracleKeyWordStyle = fontStyle;
															}
															else if (this.listSyurui.SelectedIndex == 2)
															{
																// The first argument stays "PStyle" and only the
																// third argument changes, so both PL/SQL groups are
																// stored side by side under one name.
																frmFirstEditor.WriteConfig("PStyle", fontStyle.ToString().Trim(), "Keyword2");
																this.mainForm.EditorComp.OracleFuncWordStyle = fontStyle;
																this.lorlaTra1.OracleFuncWordStyle = fontStyle;
																return;
															}
														}
														else if (this.treeView1.SelectedNode.Text == "VBScript")
														{
															// VBScript, like HTML, Perl, Python and Ruby, sends
															// group 2 to a property ending in "2" rather than to
															// a FuncWord property.
															if (this.listSyurui.SelectedIndex == 1)
															{
																frmFirstEditor.WriteConfig("VBSStyle", fontStyle.ToString().Trim(), "Keyword1");
																this.mainForm.EditorComp.VBScriptKeyWordStyle = fontStyle;
																this.lorlaTra1.VBScriptKeyWordStyle = fontStyle;
															}
															else if (this.listSyurui.SelectedIndex == 2)
															{
																frmFirstEditor.WriteConfig("VBSStyle", fontStyle.ToString().Trim(), "Keyword2");
																this.mainForm.EditorComp.VBScriptKeyWordStyle2 = fontStyle;
																this.lorlaTra1.VBScriptKeyWordStyle2 = fontStyle;
																return;
															}
														}
														else if (this.treeView1.SelectedNode.Text == "HTML")
														{
															if (this.listSyurui.SelectedIndex == 1)
															{
																frmFirstEditor.WriteConfig("HStyle", fontStyle.ToString().Trim(), "Keyword1");
																this.mainForm.EditorComp.HTMLKeyWordStyle = fontStyle;
																this.lorlaTra1.HTMLKeyWordStyle = fontStyle;
															}
															else if (this.listSyurui.SelectedIndex == 2)
															{
																frmFirstEditor.WriteConfig("HStyle", fontStyle.ToString().Trim(), "Keyword2");
																this.mainForm.EditorComp.HTMLKeyWordStyle2 = fontStyle;
																this.lorlaTra1.HTMLKeyWordStyle2 = fontStyle;
																return;
															}
														}
														else if (this.treeView1.SelectedNode.Text == "PostgreSQL")
														{
															if (this.listSyurui.SelectedIndex == 1)
															{
																// Like PL/SQL, the second PostgreSQL group goes to a
																// FuncWord property, PostgreFuncWordStyle.
																frmFirstEditor.WriteConfig("PgStyle", fontStyle.ToString().Trim(), "Keyword1");
																this.mainForm.EditorComp.PostgreKeyWordStyle = fontStyle;
																this.lorlaTra1.PostgreKeyWordStyle = fontStyle;
															}
															else if (this.listSyurui.SelectedIndex == 2)
															{
																frmFirstEditor.WriteConfig("PgStyle", fontStyle.ToString().Trim(), "Keyword2");
																this.mainForm.EditorComp.PostgreFuncWordStyle = fontStyle;
																this.lorlaTra1.PostgreFuncWordStyle = fontStyle;
																return;
															}
														}
														else if (this.treeView1.SelectedNode.Text == "Perl")
														{
															// Perl handles indexes 1 and 2 only; other indexes
															// save nothing.
															if (this.listSyurui.SelectedIndex == 1)
															{
																frmFirstEditor.WriteConfig("PerStyle", fontStyle.ToString().Trim(), "Keyword1");
																this.mainForm.EditorComp.PerlKeyWordStyle = fontStyle;
																this.lorlaTra1.PerlKeyWordStyle = fontStyle;
															}
															else if (this.listSyurui.SelectedIndex == 2)
															{
																frmFirstEditor.WriteConfig("PerStyle", fontStyle.ToString().Trim(), "Keyword2");
																this.mainForm.EditorComp.PerlKeyWordStyle2 = fontStyle;
																this.lorlaTra1.PerlKeyWordStyle2 = fontStyle;
															}
														}
														else if (this.treeView1.SelectedNode.Text == "DB2")
														{
															// DB2 is the last name in the chain. Any node text
															// not matched by now writes nothing and applies
															// nothing.
															if (this.listSyurui.SelectedIndex == 1)
															{
																// DB2 handles only index 1. Any other index leaves
																// its style untouched.
																frmFirstEditor.WriteConfig("DStyle", fontStyle.ToString().Trim(), "Keyword1");
																this.mainForm.EditorComp.DB2KeyWordStyle = fontStyle;
																this.lorlaTra1.DB2KeyWordStyle = fontStyle;
															}
														}
													}
													else
													{
														// Transact-SQL offers three groups. Index 3 writes
														// Keyword3 and sets SQLServerFuncWordStyle, while
														// index 0 or any index above 3 saves nothing.
														if (this.listSyurui.SelectedIndex == 1)
														{
															frmFirstEditor.WriteConfig("TStyle", fontStyle.ToString().Trim(), "Keyword1");
															this.mainForm.EditorComp.SQLServerKeyWordStyle = fontStyle;
															this.lorlaTra1.SQLServerKeyWordStyle = fontStyle;
														}
														else if (this.listSyurui.SelectedIndex == 2)
														{
															frmFirstEditor.WriteConfig("TStyle", fontStyle.ToString().Trim(), "Keyword2");
															this.mainForm.EditorComp.SQLServerKeyWordStyle2 = fontStyle;
															this.lorlaTra1.SQLServerKeyWordStyle2 = fontStyle;
														}
														else if (this.listSyurui.SelectedIndex == 3)
														{
															frmFirstEditor.WriteConfig("TStyle", fontStyle.ToString().Trim(), "Keyword3");
															this.mainForm.EditorComp.SQLServerFuncWordStyle = fontStyle;
															this.lorlaTra1.SQLServerFuncWordStyle = fontStyle;
															return;
														}
													}
												}
												else
												{
													// Single-group languages (Java, Visual Basic, Bat,
													// COBOL, C#) ignore listSyurui and always write the
													// plain "Keyword" entry.
													frmFirstEditor.WriteConfig("CSStyle", fontStyle.ToString().Trim(), "Keyword");
													// Only the single CSharpKeyWordStyle is set, and the
													// value is the same one just written under CSStyle.
													this.mainForm.EditorComp.CSharpKeyWordStyle = fontStyle;
													this.lorlaTra1.CSharpKeyWordStyle = fontStyle;
												}
											}
											else
											{
												// For C and C++, index 1 is the preprocessor group,
												// so Keyword1 and Keyword2 sit one index later than
												// in the other languages.
												if (this.listSyurui.SelectedIndex == 1)
												{
													frmFirstEditor.WriteConfig("CStyle", fontStyle.ToString().Trim(), "Prepro");
													this.mainForm.EditorComp.CPreProKeyWordStyle = fontStyle;
													this.lorlaTra1.CPreProKeyWordStyle = fontStyle;
												}
												else if (this.listSyurui.SelectedIndex == 2)
												{
													frmFirstEditor.WriteConfig("CStyle", fontStyle.ToString().Trim(), "Keyword1");
													this.mainForm.EditorComp.CKeyWordStyle = fontStyle;
													this.lorlaTra1.CKeyWordStyle = fontStyle;
												}
												else if (this.listSyurui.SelectedIndex == 3)
												{
													// Index 3 writes the entry Keyword2, one below the
													// index, because Prepro took index 1. It sets
													// CFuncKeyWordStyle.
													frmFirstEditor.WriteConfig("CStyle", fontStyle.ToString().Trim(), "Keyword2");
													this.mainForm.EditorComp.CFuncKeyWordStyle = fontStyle;
													this.lorlaTra1.CFuncKeyWordStyle = fontStyle;
													return;
												}
											}
										}
										else
										{
											// Python: index 1 goes to PythonKeyWordStyle and index
											// 2 to PythonKeyWordStyle2, under PyStyle.
											if (this.listSyurui.SelectedIndex == 1)
											{
												frmFirstEditor.WriteConfig("PyStyle", fontStyle.ToString().Trim(), "Keyword1");
												this.mainForm.EditorComp.PythonKeyWordStyle = fontStyle;
												this.lorlaTra1.PythonKeyWordStyle = fontStyle;
											}
											else if (this.listSyurui.SelectedIndex == 2)
											{
												frmFirstEditor.WriteConfig("PyStyle", fontStyle.ToString().Trim(), "Keyword2");
												this.mainForm.EditorComp.PythonKeyWordStyle2 = fontStyle;
												this.lorlaTra1.PythonKeyWordStyle2 = fontStyle;
												return;
											}
										}
									}
									else
									{
										// Ruby mirrors Python, using RStyle and the
										// RubyKeyWordStyle/RubyKeyWordStyle2 pair.
										if (this.listSyurui.SelectedIndex == 1)
										{
											frmFirstEditor.WriteConfig("RStyle", fontStyle.ToString().Trim(), "Keyword1");
											this.mainForm.EditorComp.RubyKeyWordStyle = fontStyle;
											this.lorlaTra1.RubyKeyWordStyle = fontStyle;
										}
										else if (this.listSyurui.SelectedIndex == 2)
										{
											frmFirstEditor.WriteConfig("RStyle", fontStyle.ToString().Trim(), "Keyword2");
											this.mainForm.EditorComp.RubyKeyWordStyle2 = fontStyle;
											this.lorlaTra1.RubyKeyWordStyle2 = fontStyle;
											return;
										}
									}
								}
								else
								{
									// The second JavaScript group is stored in
									// JavaScriptOBJKeyWordStyle under the entry Keyword2.
									if (this.listSyurui.SelectedIndex == 1)
									{
										frmFirstEditor.WriteConfig("JSStyle", fontStyle.ToString().Trim(), "Keyword1");
										this.mainForm.EditorComp.JavaScriptKeyWordStyle = fontStyle;
										this.lorlaTra1.JavaScriptKeyWordStyle = fontStyle;
									}
									else if (this.listSyurui.SelectedIndex == 2)
									{
										frmFirstEditor.WriteConfig("JSStyle", fontStyle.ToString().Trim(), "Keyword2");
										this.mainForm.EditorComp.JavaScriptOBJKeyWordStyle = fontStyle;
										this.lorlaTra1.JavaScriptOBJKeyWordStyle = fontStyle;
										return;
									}
								}
							}
							else
							{
								// C++ keeps the same three-slot layout as C, with its own CppStyle
								// entries. Its third group sets CPPMSKeyWordStyle.
								if (this.listSyurui.SelectedIndex == 1)
								{
									frmFirstEditor.WriteConfig("CppStyle", fontStyle.ToString().Trim(), "Prepro");
									this.mainForm.EditorComp.CPPPreProKeyWordStyle = fontStyle;
									this.lorlaTra1.CPPPreProKeyWordStyle = fontStyle;
								}
								else if (this.listSyurui.SelectedIndex == 2)
								{
									frmFirstEditor.WriteConfig("CppStyle", fontStyle.ToString().Trim(), "Keyword1");
									this.mainForm.EditorComp.CPPKeyWordStyle = fontStyle;
									this.lorlaTra1.CPPKeyWordStyle = fontStyle;
								}
								else if (this.listSyurui.SelectedIndex == 3)
								{
									frmFirstEditor.WriteConfig("CppStyle", fontStyle.ToString().Trim(), "Keyword2");
									this.mainForm.EditorComp.CPPMSKeyWordStyle = fontStyle;
									this.lorlaTra1.CPPMSKeyWordStyle = fontStyle;
									return;
								}
							}
						}
						else
						{
							// COBOL has one group, so listSyurui is not read and the entry is
							// always Keyword.
							frmFirstEditor.WriteConfig("CBLStyle", fontStyle.ToString().Trim(), "Keyword");
							this.mainForm.EditorComp.CobolKeyWordStyle = fontStyle;
							this.lorlaTra1.CobolKeyWordStyle = fontStyle;
						}
					}
					else
					{
						// Bat also has a single group, saved as BatStyle/Keyword.
						frmFirstEditor.WriteConfig("BatStyle", fontStyle.ToString().Trim(), "Keyword");
						this.mainForm.EditorComp.BatKeyWordStyle = fontStyle;
						this.lorlaTra1.BatKeyWordStyle = fontStyle;
					}
				}
				else
				{
					// Visual Basic writes VBStyle/Keyword and sets VBKeyWordStyle on both targets.
					frmFirstEditor.WriteConfig("VBStyle", fontStyle.ToString().Trim(), "Keyword");
					this.mainForm.EditorComp.VBKeyWordStyle = fontStyle;
					this.lorlaTra1.VBKeyWordStyle = fontStyle;
				}
			}
			else
			{
				// The "Java || J#" node is the first text tested, which is why its branch is the
				// outermost else.
				frmFirstEditor.WriteConfig("JStyle", fontStyle.ToString().Trim(), "Keyword");
				this.mainForm.EditorComp.JavaKeyWordStyle = fontStyle;
				this.lorlaTra1.JavaKeyWordStyle = fontStyle;
			}
		}

		/// <summary>
		/// Adds the path in txtASMB to listMacroUsrASMB, but only if the file exists at the moment
		/// of the click.
		/// </summary>
		private void btnAddMacroLib_Click(object sender, System.EventArgs e)
		{
			// An empty box also fails File.Exists, so it shows the invalid-file message.
			if (!File.Exists(this.txtASMB.Text))
			{
				// The message box has no owner or title. The text box keeps the rejected path so
				// it can be corrected.
				System.Windows.Forms.MessageBox.Show("ファイルは有効ではありません");
				return;
			}
			if (this.txtASMB.Text == "")
			{
				return;
			}
			// Duplicates are skipped by exact string equality. Paths that differ only in case or
			// form are added again.
			if (!this.listMacroUsrASMB.Items.Contains(this.txtASMB.Text))
			{
				// The list stores the path string exactly as typed or browsed.
				this.listMacroUsrASMB.Items.Add(this.txtASMB.Text);
			}
			// The box is cleared even when the path was already listed.
			this.txtASMB.Text = "";
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, so the click does nothing then.
			if (this.listMacroUsrASMB.SelectedIndex != -1)
			{
				// Removing a row shifts the later rows up. Deleting index 1 of three rows moves
				// the old index 2 to 1.
				this.listMacroUsrASMB.Items.RemoveAt(this.listMacroUsrASMB.SelectedIndex);
			}
		}

		/// <summary>
		/// Fills txtASMB from a file picker whose first filter shows .dll files and whose second
		/// shows all files.
		/// </summary>
		private void btnSansyo_Click(object sender, System.EventArgs e)
		{
			// The dialog is created per click and shown without an owner, unlike colorDialog1
			// above.
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "アセンブリ(*.dll)|*.dll|すべてのファイル(*.*)|*.*";
			// This only fills the text box. The path joins the list when AddAssembly runs.
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// FileName is the full path, so the later File.Exists check in
				// btnAddMacroLib_Click needs no base folder.
				this.txtASMB.Text = openFileDialog.FileName;
			}
			// The dialog is disposed on both the OK and the cancel path.
			openFileDialog.Dispose();
		}

		/// <summary>
		/// Mirrors btnAddMacroLib_Click for txtParam and listParam, with the same exact-match
		/// duplicate check.
		/// </summary>
		private void btnAddParam_Click(object sender, System.EventArgs e)
		{
			// Entries are not checked against the file system; only empty text is refused.
			if (this.txtParam.Text == "")
			{
				return;
			}
			if (!this.listParam.Items.Contains(this.txtParam.Text))
			{
				this.listParam.Items.Add(this.txtParam.Text);
			}
			// The box is cleared after a duplicate too, matching the assembly list.
			this.txtParam.Text = "";
		}

		private void btnDeleteParam_Click(object sender, System.EventArgs e)
		{
			// A value of -1 means no row is selected, so RemoveAt is reached only with a valid
			// index.
			if (this.listParam.SelectedIndex != -1)
			{
				this.listParam.Items.RemoveAt(this.listParam.SelectedIndex);
			}
		}

		private void checkBoxAutoSave_CheckStateChanged(object sender, System.EventArgs e)
		{
			// panel3 stays enabled exactly while cbAutoSave is checked.
			this.panel3.Enabled = this.cbAutoSave.Checked;
		}

		/// <summary>
		/// Saves a shortcut named 1Editor.lnk in the current user's desktop folder.
		/// </summary>
		private void btnDesktop_Click(object sender, System.EventArgs e)
		{
			string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
			try
			{
				vbAccelerator.Components.Shell.ShellLink shellLink = new vbAccelerator.Components.Shell.ShellLink();
				// The path is joined with a literal backslash, giving the Desktop folder path
				// followed by \1Editor.lnk.
				shellLink.ShortCutFile = folderPath + "\\1Editor.lnk";
				// The shortcut targets the running executable, so it points wherever this copy was
				// launched from.
				shellLink.Target = Application.ExecutablePath;
				shellLink.Save();
				shellLink.Dispose();
				// The success message is owned by this form, while the error message below has no
				// owner.
				System.Windows.Forms.MessageBox.Show(this, "登録しました", "1Editor");
			}
			catch (System.Exception)
			{
				// Any exception from creating, saving or disposing the link ends up here. Only a
				// generic error message is shown, and the exception details are dropped.
				System.Windows.Forms.MessageBox.Show("エラーが発生しました");
			}
		}

		/// <summary>
		/// Same steps as btnDesktop_Click, but the shortcut goes into the Start-menu Programs
		/// folder, inside a 1Editor subfolder when checkBoxNewGroup is checked.
		/// </summary>
		private void btnStartMenu_Click(object sender, System.EventArgs e)
		{
			// Programs is the current user's Start-menu Programs folder.
			string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Programs);
			try
			{
				vbAccelerator.Components.Shell.ShellLink shellLink = new vbAccelerator.Components.Shell.ShellLink();
				if (this.checkBoxNewGroup.Checked)
				{
					// CreateDirectory does nothing if the folder already exists, so repeated
					// clicks do not fail here.
					Directory.CreateDirectory(folderPath + "\\1Editor");
					// With the subfolder, the link ends up at Programs\1Editor\1Editor.lnk.
					// Without it, the link sits directly in Programs.
					shellLink.ShortCutFile = folderPath + "\\1Editor\\1Editor.lnk";
				}
				else
				{
					shellLink.ShortCutFile = folderPath + "\\1Editor.lnk";
				}
				// The target is set after the shortcut path in both cases, so both cases save the
				// same target.
				shellLink.Target = Application.ExecutablePath;
				shellLink.Save();
				shellLink.Dispose();
				System.Windows.Forms.MessageBox.Show(this, "登録しました", "1Editor");
			}
			catch (System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("エラーが発生しました");
			}
		}

		/// <summary>
		/// Puts the same shortcut into the SendTo folder, so Explorer's "Send to" menu lists it.
		/// </summary>
		private void btnSendTo_Click(object sender, System.EventArgs e)
		{
			// SendTo is the current user's "Send to" menu folder.
			string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.SendTo);
			try
			{
				vbAccelerator.Components.Shell.ShellLink shellLink = new vbAccelerator.Components.Shell.ShellLink();
				shellLink.ShortCutFile = folderPath + "\\1Editor.lnk";
				shellLink.Target = Application.ExecutablePath;
				// Save runs before Dispose. If Save throws, the catch below shows the error
				// message and no success message appears.
				shellLink.Save();
				shellLink.Dispose();
				System.Windows.Forms.MessageBox.Show(this, "登録しました", "1Editor");
			}
			catch (System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("エラーが発生しました");
			}
		}
	}
}
