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
		private void SelectBackColor(object sender, System.EventArgs e)
		{ 
			System.Windows.Forms.DialogResult dialogResult = this.xe.ShowDialog(this);
			// Only an OK result copies the chosen colour onto yc. Cancelling keeps the current
			// background.
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.yc.BackColor = this.xe.Color;
			}
		}

		private void ToggleFontStyle(object sender, System.EventArgs e)
		{ 
			// The style is rebuilt from all three toggles on every click, so it starts at Regular.
			// With the yw and yx toggles on, it becomes Bold | Italic, which is saved as "Bold,
			// Italic".
			System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
			// A label with a Fixed3D border counts as pressed; None counts as released. Only the
			// sender flips, so the other toggles keep their state.
			if (sender == this.yw)
			{
				if (this.yw.BorderStyle == System.Windows.Forms.BorderStyle.None)
				{
					this.yw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				}
				else
				{
					this.yw.BorderStyle = System.Windows.Forms.BorderStyle.None;
				}
			}
			if (sender == this.abd)
			{
				if (this.abd.BorderStyle == System.Windows.Forms.BorderStyle.None)
				{
					this.abd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				}
				else
				{
					this.abd.BorderStyle = System.Windows.Forms.BorderStyle.None;
				}
			}
			if (sender == this.yx)
			{
				if (this.yx.BorderStyle == System.Windows.Forms.BorderStyle.None)
				{
					this.yx.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				}
				else
				{
					this.yx.BorderStyle = System.Windows.Forms.BorderStyle.None;
				}
			}
			if (this.yw.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
			{
				fontStyle = (System.Drawing.FontStyle.Bold | fontStyle);
			}
			if (this.abd.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
			{
				fontStyle = (System.Drawing.FontStyle.Underline | fontStyle);
			}
			if (this.yx.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
			{
				fontStyle = (System.Drawing.FontStyle.Italic | fontStyle);
			}
			// Dispatch is by exact, case-sensitive match on the node text, including the literal
			// "Java || J#". Text matching no branch writes nothing and applies nothing.
			if (!(this.ws.SelectedNode.Text == "Java || J#"))
			{
				if (!(this.ws.SelectedNode.Text == "Visual Basic"))
				{
					if (!(this.ws.SelectedNode.Text == "Bat"))
					{
						if (!(this.ws.SelectedNode.Text == "COBOL"))
						{
							if (!(this.ws.SelectedNode.Text == "C++"))
							{
								if (!(this.ws.SelectedNode.Text == "JavaScript"))
								{
									if (!(this.ws.SelectedNode.Text == "Ruby"))
									{
										if (!(this.ws.SelectedNode.Text == "Python"))
										{
											if (!(this.ws.SelectedNode.Text == "C"))
											{
												if (!(this.ws.SelectedNode.Text == "C#"))
												{
													if (!(this.ws.SelectedNode.Text == "Transact-SQL"))
													{
														if (this.ws.SelectedNode.Text == "PL/SQL")
														{
															// For languages with several keyword groups, abb
															// index 0 matches no branch, so nothing is saved or
															// applied.
															if (this.abb.SelectedIndex == 1)
															{
																// Each branch writes the config key first, then
																// gives wn.EditorComp and yv the same value so both
																// stay in step.
																frmFirstEditor.WriteConfig("PStyle", fontStyle.ToString().Trim(), "Keyword1");
																this.wn.EditorComp.OracleKeyWordStyle = fontStyle;
																this.yv.OracleKeyWordStyle = fontStyle;
															}
															else if (this.abb.SelectedIndex == 2)
															{
																frmFirstEditor.WriteConfig("PStyle", fontStyle.ToString().Trim(), "Keyword2");
																this.wn.EditorComp.OracleFuncWordStyle = fontStyle;
																this.yv.OracleFuncWordStyle = fontStyle;
																return;
															}
														}
														else if (this.ws.SelectedNode.Text == "VBScript")
														{
															if (this.abb.SelectedIndex == 1)
															{
																frmFirstEditor.WriteConfig("VBSStyle", fontStyle.ToString().Trim(), "Keyword1");
																this.wn.EditorComp.VBScriptKeyWordStyle = fontStyle;
																this.yv.VBScriptKeyWordStyle = fontStyle;
															}
															else if (this.abb.SelectedIndex == 2)
															{
																frmFirstEditor.WriteConfig("VBSStyle", fontStyle.ToString().Trim(), "Keyword2");
																this.wn.EditorComp.VBScriptKeyWordStyle2 = fontStyle;
																this.yv.VBScriptKeyWordStyle2 = fontStyle;
																return;
															}
														}
														else if (this.ws.SelectedNode.Text == "HTML")
														{
															if (this.abb.SelectedIndex == 1)
															{
																frmFirstEditor.WriteConfig("HStyle", fontStyle.ToString().Trim(), "Keyword1");
																this.wn.EditorComp.HTMLKeyWordStyle = fontStyle;
																this.yv.HTMLKeyWordStyle = fontStyle;
															}
															else if (this.abb.SelectedIndex == 2)
															{
																frmFirstEditor.WriteConfig("HStyle", fontStyle.ToString().Trim(), "Keyword2");
																this.wn.EditorComp.HTMLKeyWordStyle2 = fontStyle;
																this.yv.HTMLKeyWordStyle2 = fontStyle;
																return;
															}
														}
														else if (this.ws.SelectedNode.Text == "PostgreSQL")
														{
															if (this.abb.SelectedIndex == 1)
															{
																frmFirstEditor.WriteConfig("PgStyle", fontStyle.ToString().Trim(), "Keyword1");
																this.wn.EditorComp.PostgreKeyWordStyle = fontStyle;
																this.yv.PostgreKeyWordStyle = fontStyle;
															}
															else if (this.abb.SelectedIndex == 2)
															{
																frmFirstEditor.WriteConfig("PgStyle", fontStyle.ToString().Trim(), "Keyword2");
																this.wn.EditorComp.PostgreFuncWordStyle = fontStyle;
																this.yv.PostgreFuncWordStyle = fontStyle;
																return;
															}
														}
														else if (this.ws.SelectedNode.Text == "Perl")
														{
															if (this.abb.SelectedIndex == 1)
															{
																frmFirstEditor.WriteConfig("PerStyle", fontStyle.ToString().Trim(), "Keyword1");
																this.wn.EditorComp.PerlKeyWordStyle = fontStyle;
																this.yv.PerlKeyWordStyle = fontStyle;
															}
															else if (this.abb.SelectedIndex == 2)
															{
																frmFirstEditor.WriteConfig("PerStyle", fontStyle.ToString().Trim(), "Keyword2");
																this.wn.EditorComp.PerlKeyWordStyle2 = fontStyle;
																this.yv.PerlKeyWordStyle2 = fontStyle;
															}
														}
														else if (this.ws.SelectedNode.Text == "DB2")
														{
															if (this.abb.SelectedIndex == 1)
															{
																// DB2 handles only index 1. Any other index leaves
																// its style untouched.
																frmFirstEditor.WriteConfig("DStyle", fontStyle.ToString().Trim(), "Keyword1");
																this.wn.EditorComp.DB2KeyWordStyle = fontStyle;
																this.yv.DB2KeyWordStyle = fontStyle;
															}
														}
													}
													else
													{
														if (this.abb.SelectedIndex == 1)
														{
															frmFirstEditor.WriteConfig("TStyle", fontStyle.ToString().Trim(), "Keyword1");
															this.wn.EditorComp.SQLServerKeyWordStyle = fontStyle;
															this.yv.SQLServerKeyWordStyle = fontStyle;
														}
														else if (this.abb.SelectedIndex == 2)
														{
															frmFirstEditor.WriteConfig("TStyle", fontStyle.ToString().Trim(), "Keyword2");
															this.wn.EditorComp.SQLServerKeyWordStyle2 = fontStyle;
															this.yv.SQLServerKeyWordStyle2 = fontStyle;
														}
														else if (this.abb.SelectedIndex == 3)
														{
															frmFirstEditor.WriteConfig("TStyle", fontStyle.ToString().Trim(), "Keyword3");
															this.wn.EditorComp.SQLServerFuncWordStyle = fontStyle;
															this.yv.SQLServerFuncWordStyle = fontStyle;
															return;
														}
													}
												}
												else
												{
													// Single-group languages (Java, Visual Basic, Bat,
													// COBOL, C#) ignore abb and always write the plain
													// "Keyword" entry.
													frmFirstEditor.WriteConfig("CSStyle", fontStyle.ToString().Trim(), "Keyword");
													this.wn.EditorComp.CSharpKeyWordStyle = fontStyle;
													this.yv.CSharpKeyWordStyle = fontStyle;
												}
											}
											else
											{
												// For C and C++, index 1 is the preprocessor group,
												// so Keyword1 and Keyword2 sit one index later than
												// in the other languages.
												if (this.abb.SelectedIndex == 1)
												{
													frmFirstEditor.WriteConfig("CStyle", fontStyle.ToString().Trim(), "Prepro");
													this.wn.EditorComp.CPreProKeyWordStyle = fontStyle;
													this.yv.CPreProKeyWordStyle = fontStyle;
												}
												else if (this.abb.SelectedIndex == 2)
												{
													frmFirstEditor.WriteConfig("CStyle", fontStyle.ToString().Trim(), "Keyword1");
													this.wn.EditorComp.CKeyWordStyle = fontStyle;
													this.yv.CKeyWordStyle = fontStyle;
												}
												else if (this.abb.SelectedIndex == 3)
												{
													frmFirstEditor.WriteConfig("CStyle", fontStyle.ToString().Trim(), "Keyword2");
													this.wn.EditorComp.CFuncKeyWordStyle = fontStyle;
													this.yv.CFuncKeyWordStyle = fontStyle;
													return;
												}
											}
										}
										else
										{
											if (this.abb.SelectedIndex == 1)
											{
												frmFirstEditor.WriteConfig("PyStyle", fontStyle.ToString().Trim(), "Keyword1");
												this.wn.EditorComp.PythonKeyWordStyle = fontStyle;
												this.yv.PythonKeyWordStyle = fontStyle;
											}
											else if (this.abb.SelectedIndex == 2)
											{
												frmFirstEditor.WriteConfig("PyStyle", fontStyle.ToString().Trim(), "Keyword2");
												this.wn.EditorComp.PythonKeyWordStyle2 = fontStyle;
												this.yv.PythonKeyWordStyle2 = fontStyle;
												return;
											}
										}
									}
									else
									{
										if (this.abb.SelectedIndex == 1)
										{
											frmFirstEditor.WriteConfig("RStyle", fontStyle.ToString().Trim(), "Keyword1");
											this.wn.EditorComp.RubyKeyWordStyle = fontStyle;
											this.yv.RubyKeyWordStyle = fontStyle;
										}
										else if (this.abb.SelectedIndex == 2)
										{
											frmFirstEditor.WriteConfig("RStyle", fontStyle.ToString().Trim(), "Keyword2");
											this.wn.EditorComp.RubyKeyWordStyle2 = fontStyle;
											this.yv.RubyKeyWordStyle2 = fontStyle;
											return;
										}
									}
								}
								else
								{
									if (this.abb.SelectedIndex == 1)
									{
										frmFirstEditor.WriteConfig("JSStyle", fontStyle.ToString().Trim(), "Keyword1");
										this.wn.EditorComp.JavaScriptKeyWordStyle = fontStyle;
										this.yv.JavaScriptKeyWordStyle = fontStyle;
									}
									else if (this.abb.SelectedIndex == 2)
									{
										frmFirstEditor.WriteConfig("JSStyle", fontStyle.ToString().Trim(), "Keyword2");
										this.wn.EditorComp.JavaScriptOBJKeyWordStyle = fontStyle;
										this.yv.JavaScriptOBJKeyWordStyle = fontStyle;
										return;
									}
								}
							}
							else
							{
								if (this.abb.SelectedIndex == 1)
								{
									frmFirstEditor.WriteConfig("CppStyle", fontStyle.ToString().Trim(), "Prepro");
									this.wn.EditorComp.CPPPreProKeyWordStyle = fontStyle;
									this.yv.CPPPreProKeyWordStyle = fontStyle;
								}
								else if (this.abb.SelectedIndex == 2)
								{
									frmFirstEditor.WriteConfig("CppStyle", fontStyle.ToString().Trim(), "Keyword1");
									this.wn.EditorComp.CPPKeyWordStyle = fontStyle;
									this.yv.CPPKeyWordStyle = fontStyle;
								}
								else if (this.abb.SelectedIndex == 3)
								{
									frmFirstEditor.WriteConfig("CppStyle", fontStyle.ToString().Trim(), "Keyword2");
									this.wn.EditorComp.CPPMSKeyWordStyle = fontStyle;
									this.yv.CPPMSKeyWordStyle = fontStyle;
									return;
								}
							}
						}
						else
						{
							frmFirstEditor.WriteConfig("CBLStyle", fontStyle.ToString().Trim(), "Keyword");
							this.wn.EditorComp.CobolKeyWordStyle = fontStyle;
							this.yv.CobolKeyWordStyle = fontStyle;
						}
					}
					else
					{
						frmFirstEditor.WriteConfig("BatStyle", fontStyle.ToString().Trim(), "Keyword");
						this.wn.EditorComp.BatKeyWordStyle = fontStyle;
						this.yv.BatKeyWordStyle = fontStyle;
					}
				}
				else
				{
					frmFirstEditor.WriteConfig("VBStyle", fontStyle.ToString().Trim(), "Keyword");
					this.wn.EditorComp.VBKeyWordStyle = fontStyle;
					this.yv.VBKeyWordStyle = fontStyle;
				}
			}
			else
			{
				frmFirstEditor.WriteConfig("JStyle", fontStyle.ToString().Trim(), "Keyword");
				this.wn.EditorComp.JavaKeyWordStyle = fontStyle;
				this.yv.JavaKeyWordStyle = fontStyle;
			}
		}

		private void AddAssembly(object sender, System.EventArgs e)
		{
			// An empty box also fails File.Exists, so it shows the invalid-file message.
			if (!File.Exists(this.zh.Text))
			{
				System.Windows.Forms.MessageBox.Show("ファイルは有効ではありません");
				return;
			}
			if (this.zh.Text == "")
			{
				return;
			}
			// Duplicates are skipped by exact string equality. Paths that differ only in case or
			// form are added again.
			if (!this.zc.Items.Contains(this.zh.Text))
			{
				this.zc.Items.Add(this.zh.Text);
			}
			// The box is cleared even when the path was already listed.
			this.zh.Text = "";
		}

		private void RemoveAssembly(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, so the click does nothing then.
			if (this.zc.SelectedIndex != -1)
			{
				this.zc.Items.RemoveAt(this.zc.SelectedIndex);
			}
		}

		private void BrowseAssembly(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "アセンブリ(*.dll)|*.dll|すべてのファイル(*.*)|*.*";
			// This only fills the text box. The path joins the list when AddAssembly runs.
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.zh.Text = openFileDialog.FileName;
			}
			// The dialog is disposed on both the OK and the cancel path.
			openFileDialog.Dispose();
		}

		private void AddEntry(object sender, System.EventArgs e)
		{
			// Entries are not checked against the file system; only empty text is refused.
			if (this.zn.Text == "")
			{
				return;
			}
			if (!this.zq.Items.Contains(this.zn.Text))
			{
				this.zq.Items.Add(this.zn.Text);
			}
			this.zn.Text = "";
		}

		private void RemoveEntry(object sender, System.EventArgs e)
		{
			if (this.zq.SelectedIndex != -1)
			{
				this.zq.Items.RemoveAt(this.zq.SelectedIndex);
			}
		}

		private void TogglePanelEnabled(object sender, System.EventArgs e)
		{
			// aai stays enabled exactly while aaj is checked.
			this.aai.Enabled = this.aaj.Checked;
		}

		private void CreateDesktopShortcut(object sender, System.EventArgs e)
		{
			string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
			try
			{
				vbAccelerator.Components.Shell.ShellLink shellLink = new vbAccelerator.Components.Shell.ShellLink();
				shellLink.ShortCutFile = folderPath + "\\1Editor.lnk";
				// The shortcut targets the running executable, so it points wherever this copy was
				// launched from.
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

		private void CreateProgramsShortcut(object sender, System.EventArgs e)
		{
			// Programs is the current user's Start-menu Programs folder.
			string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Programs);
			try
			{
				vbAccelerator.Components.Shell.ShellLink shellLink = new vbAccelerator.Components.Shell.ShellLink();
				if (this.aav.Checked)
				{
					// CreateDirectory does nothing if the folder already exists, so repeated
					// clicks do not fail here.
					Directory.CreateDirectory(folderPath + "\\1Editor");
					shellLink.ShortCutFile = folderPath + "\\1Editor\\1Editor.lnk";
				}
				else
				{
					shellLink.ShortCutFile = folderPath + "\\1Editor.lnk";
				}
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
	}
}
