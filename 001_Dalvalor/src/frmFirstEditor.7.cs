using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Resources;
using System.Diagnostics;
using Dalvalor;

namespace Dalvalor
{
	/// <summary>
	/// FirstEditor の概要の説明です。
	/// </summary>
	public partial class frmFirstEditor : System.Windows.Forms.Form
	{
		private void tsbAutoSaveNow_Click(object sender, System.EventArgs e)
		{
			//オートセーブ
			string appath="";
			string filepath="";
			appath=ReadConfig("Custom","","AutoSave");
			// There is no file name and no backup folder, so there is nowhere to write and nothing
			// is saved.
			if((this.axEditor1.FileName=="")&&(appath==""))
			{
				return;
			}else if((this.axEditor1.FileName=="")&&(appath!=""))
			{
				DirectoryInfo di=new DirectoryInfo(appath);
				if(di.Exists==false)
				{
					return;
				}
				
				// Uses the first free slot from 1 to 10. When all ten exist, the loop below drops
				// slot 1 and moves slots 2 to 10 down by one, so the newest copy always goes into
				// slot 10.
				for(int i=1;i<=10;i++)
				{
					if(File.Exists(appath+"\\Untitled.bak"+i.ToString())==false)
					{
						filepath=appath+"\\Untitled.bak"+i.ToString();
						break;
					}
				}

				if(filepath=="")
				{
					File.Delete(appath+"\\Untitled.bak1");
					for(int i=2;i<=10;i++)
					{
						if(File.Exists(appath+"\\Untitled.bak"+i.ToString()))
						{
							File.Copy(appath+"\\Untitled.bak"+i.ToString(),appath+"\\Untitled.bak"+(i-1).ToString(),true);
							File.Delete(appath+"\\Untitled.bak"+i.ToString());
						}
					}

					filepath=appath+"\\Untitled.bak10";
				}	
			}else if((this.axEditor1.FileName!="")&&(appath!=""))
			{
				DirectoryInfo di=new DirectoryInfo(appath);
				if(di.Exists==false)
				{
					return;
				}

				// Takes only the file name without its folder, so backups of files from different
				// folders that share a name fill the same ten slots.
				int a=this.axEditor1.FileName.LastIndexOf("\\");
				string file=this.axEditor1.FileName.Substring(a+1,this.axEditor1.FileName.Length-a-1);	

				for(int i=1;i<=10;i++)
				{
					if(File.Exists(appath+"\\"+file+".bak"+i.ToString())==false)
					{
						filepath=appath+"\\"+file+".bak"+i.ToString();
						break;
					}
				}

				if(filepath=="")
				{
					File.Delete(appath+"\\"+file+".bak1");
					for(int i=2;i<=10;i++)
					{
						if(File.Exists(appath+"\\"+file+".bak"+i.ToString()))
						{
							File.Copy(appath+"\\"+file+".bak"+i.ToString(),appath+"\\"+file+".bak"+(i-1).ToString(),true);
							File.Delete(appath+"\\"+file+".bak"+i.ToString());
						}
					}
					
					filepath=appath+"\\"+file+".bak10";
				}
							
			}else if((this.axEditor1.FileName!="")&&(appath==""))
			{
				// With no backup folder set, the MKDir setting chooses where backups go: "0" puts
				// them next to the file, and any other value puts them in an AutoSave subfolder
				// beside it.
				string currentAppath=ReadConfig("MKDir","0","AutoSave");

				if(currentAppath=="0")
				{
					for(int i=1;i<=10;i++)
					{
						if(File.Exists(this.axEditor1.FileName+".bak"+i.ToString())==false)
						{
							filepath=this.axEditor1.FileName+".bak"+i.ToString();
							break;
						}
					}

					if(filepath=="")
					{
						File.Delete(this.axEditor1.FileName+".bak1");
						for(int i=2;i<=10;i++)
						{
							if(File.Exists(this.axEditor1.FileName+".bak"+i.ToString()))
							{
								File.Copy(this.axEditor1.FileName+".bak"+i.ToString(),this.axEditor1.FileName+".bak"+(i-1).ToString(),true);
								File.Delete(this.axEditor1.FileName+".bak"+i.ToString());
							}
						}

						filepath=this.axEditor1.FileName+".bak10";
					}

				}else
				{
					int a=this.axEditor1.FileName.LastIndexOf("\\");
					string file=this.axEditor1.FileName.Substring(a+1,this.axEditor1.FileName.Length-a-1);
					string path=this.axEditor1.FileName.Substring(0,a+1);
				
					DirectoryInfo di=new DirectoryInfo(path+"AutoSave");
					if(di.Exists==false)
					{
						Directory.CreateDirectory(path+"AutoSave");
					}

					// This path ends up with a doubled backslash, because the base path already
					// ends in one. Windows treats a doubled separator as a single one.
					path=path+"\\AutoSave\\";

					for(int i=1;i<=10;i++)
					{
						if(File.Exists(path+file+".bak"+i.ToString())==false)
						{
							filepath=path+file+".bak"+i.ToString();
							break;
						}
					}

					if(filepath=="")
					{
						File.Delete(path+file+".bak1");
						for(int i=2;i<=10;i++)
						{
							if(File.Exists(path+file+".bak"+i.ToString()))
							{
								File.Copy(path+file+".bak"+i.ToString(),path+file+".bak"+(i-1).ToString(),true);
								File.Delete(path+file+".bak"+i.ToString());
							}
						}
					
						filepath=path+file+".bak10";
					}

					
				}
				
				

			}

			string encoding="";
			// The writer's encoding follows the document's, and any kind not listed here falls
			// back to euc-jp.
			if(axEditor1.Encoding==0)
			{
				encoding="Shift_JIS";
			}else if(axEditor1.Encoding==Dalvalor.LorlaTra.EncodingKind.JIS)
			{
				encoding="iso-2022-jp";
			}else if(axEditor1.Encoding==Dalvalor.LorlaTra.EncodingKind.Unicode)
			{
				encoding="Unicode";
			}
			else if(axEditor1.Encoding==Dalvalor.LorlaTra.EncodingKind.UTF7)
			{
				encoding="utf-7";
			}
			else if(axEditor1.Encoding==Dalvalor.LorlaTra.EncodingKind.UTF8)
			{
				encoding="utf-8";
			}
			else if(axEditor1.Encoding==Dalvalor.LorlaTra.EncodingKind.ReverseUnicode)
			{
				encoding="unicodeFFFE";//ReverseUnicode
			}
			else
			{
				encoding="euc-jp";
			}
			
			string enter="";
			if(axEditor1.NewLine==0)
			{
				enter="\r\n";
			}else if(axEditor1.NewLine==Dalvalor.LorlaTra.NewLineKind.LF)
			{
				enter="\n";
			}else
			{
				enter="\r";
			}
			
			StreamWriter sw=new StreamWriter(filepath,false,System.Text.Encoding.GetEncoding(encoding));
			// A line break goes after every line except the last, so the saved copy does not gain
			// an extra line break at the end.
			for(int i=0;i<axEditor1.Lines.Length-1;i++)
			{
				sw.Write(axEditor1.Lines[i]+enter);
			}
			
			//最後の改行は字が残るので、廃棄
			sw.Write(axEditor1.Lines[axEditor1.Lines.Length-1]);
			
			
			sw.Close();
		}

		private void axEditor1_OnEndFileDrop(object sender, Dalvalor.LorlaTra.AfterFileDropedEventArgs e)
		{
			
			this.OpenFileComplete(true);
			// Turning the toolbar off and back to its old state makes it refresh after the file
			// loads.
			bool oldChanged=toolBar1.Enabled;
			toolBar1.Enabled=false;
			toolBar1.Enabled=oldChanged;
			
			
			//最近使用したファイル
			string str=ReadConfig("RecentFiles","10","FirstEditor");
			// A setting of more than 20 is capped at 20. Zero or less turns off the recent-files
			// list, and a value that is not a number throws.
			int a=int.Parse(str);
			if(a>20)
			{
				a=20;
			}
			
			if(a> 0)
			{
			ArrayList alstMRUFile;
			ArrayList alstNew=new ArrayList();
			ReadFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\RecentFiles",out alstMRUFile);

			// The file just opened goes first and any earlier entry for it is skipped, so the list
			// stays free of duplicates with the newest file at the top. The list is never cut to
			// the number set above.
			alstNew.Add(this.axEditor1.FileName);

			for(int i=0;i<alstMRUFile.Count;i++)
			{
				if(alstNew.Contains(alstMRUFile[i].ToString())==false)
				{
					alstNew.Add(alstMRUFile[i].ToString());
				}
			}
			
			WtiteFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\RecentFiles",alstNew);
			}

			this.editor_ContentChanged();
		}

		private void axEditor1_OnBeginFileDrop(object sender, Dalvalor.LorlaTra.BeforeFileDropedEventArgs e)
		{
			try
			{
				if(this.axEditor1.Modified)
				{
					DialogResult result=MessageBox.Show(this,"変更した内容を保存しますか？","1Editor",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
					if(result==DialogResult.Yes)
					{
						// An untitled document is saved through the save dialog. If the user
						// cancels, the old content is not saved.
						if(this.axEditor1.FileName=="")
						{
							dlg.Filter=CMN.filters;
							dlg.FilterIndex=getFilterNumber();
							if(dlg.ShowDialog()==DialogResult.OK)
							{
								this.axEditor1.FileName=dlg.FileName;
								this.axEditor1.SaveFile(false);
								// NewFile runs after saving so the editor is cleared before the
								// dropped file loads.
								this.axEditor1.NewFile(false);
							}
						}else
						{
							this.axEditor1.SaveFile(false);
						}
					}
				}
			}catch(Exception)
			{
				System.Windows.Forms.MessageBox.Show("保存できませんでした");
			}
		}

		private void MenuItem1_Click(object sender, System.EventArgs e)
		{
			frmConvert fc=new frmConvert(this);
			fc.ShowDialog(this);			
		}
		
		//ツールメニュー
		//ツールメニュー用関数
		private void menuTool_Popup(object sender, System.EventArgs e)
		{
			DirectoryInfo di=new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\usertools");
			FileInfo[] fis=di.GetFiles("*.menu");
			
			this.tsbTool.Enabled=true;
			this.menuTool.MenuItems.Clear();
			
			
			// With no registered tools, a single disabled "未登録" item is shown and the toolbar
			// button is turned off.
			if(fis.Length==0)
			{
				MenuItem mi=new MenuItem();
				mi.Text="未登録";
				mi.Index=0;
				mi.OwnerDraw=true;
				mi.MeasureItem += new MeasureItemEventHandler(this.menu_MeasureItem);
				mi.DrawItem += new DrawItemEventHandler(this.menu_DrawItem);
				mi.Enabled=false;
				this.menuTool.MenuItems.Add(mi);
				this.tsbTool.Enabled=false;
				return;
			}
				
			
			MenuItem[] mis=new MenuItem[fis.Length];
			ArrayList ale=new ArrayList();
			
			foreach(FileInfo fi in fis)
			{
				ale.Add(fi.Name);
			}
			
			// Sorting by name sets the menu order. Names are compared as strings, so "10.menu"
			// comes before "2.menu".
			ale.Sort();
			
			string mfi="";
			
			for(int i=0;i<ale.Count;i++)
			{
				mfi=Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\usertools\\"+ale[i].ToString();
				ArrayList lsResult;
				ReadFile(mfi,out lsResult);
				if(lsResult.Count>0)
				{
					mis[i]=new MenuItem();
					// The first line of a tool file holds the menu caption after a 10-character
					// label. A file with no lines gets no item, which leaves a gap in the Index
					// numbering.
					mis[i].Text=lsResult[0].ToString().Substring(10,lsResult[0].ToString().Length-10);
					mis[i].Index=i;
					mis[i].OwnerDraw=true;
					mis[i].MeasureItem += new MeasureItemEventHandler(this.menu_MeasureItem);
					mis[i].DrawItem += new DrawItemEventHandler(this.menu_DrawItem);
					mis[i].Click += new EventHandler(this.menuTool_Click);
					mis[i].Enabled=true;
					
					this.menuTool.MenuItems.Add(mis[i]);
				}
			}

		}

		private void menuTool_Click(object sender,EventArgs e)//ツールメニュー用関数
		{
			// Tool files are named by 1-based position, so "1.menu" is the first item. This relies
			// on the sorted names in menuTool_Popup matching that numbering and on none of them
			// being skipped.
			string fi=((sender as MenuItem).Index+1).ToString()+".menu";
			
			ArrayList ale;
			ReadFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\usertools\\"+fi,out ale);

			if(ale.Count>0)
			{
				Process p=new Process();
				// Each line in a tool file has a fixed-length label before its value, and
				// Substring removes it. Line 1, for example, has an 8-character label before the
				// program path.
				p.StartInfo.FileName=ale[1].ToString().Substring(8,ale[1].ToString().Length-8);
				
				string a=ale[2].ToString().Substring(10,ale[2].ToString().Length-10);
				// A single space stands for an empty field. Leading spaces are trimmed off real
				// arguments.
				if(a!=" ")
				{
					p.StartInfo.Arguments=a.TrimStart(' ');
				}
				
				a=ale[9].ToString().Substring(9,ale[9].ToString().Length-9);
				// A flag of 1 on line 9 adds the current file name, quoted, after the other
				// arguments.
				if(a=="1")
				{
					p.StartInfo.Arguments+=" \""+this.axEditor1.FileName+"\"";
				}
				
				a=ale[3].ToString().Substring(10,ale[3].ToString().Length-10);
				if(a!=" ")
				{
					p.StartInfo.WorkingDirectory=a;
				}

				a=ale[4].ToString().Substring(7,ale[4].ToString().Length-7);
				if(a!=" ")
				{
					if(a=="Normal")
					{
						p.StartInfo.WindowStyle=ProcessWindowStyle.Normal;
					}else if(a=="Minimized")
					{
						p.StartInfo.WindowStyle=ProcessWindowStyle.Minimized;
					}else if(a=="Hidden")
					{
						p.StartInfo.WindowStyle=ProcessWindowStyle.Hidden;
					}
				}

				// Redirecting stdout and stderr requires UseShellExecute to be false. The value
				// read here is checked again after Start.
				a=ale[7].ToString().Substring(5,ale[7].ToString().Length-5);
				if(a=="1")
				{
					p.StartInfo.UseShellExecute=false;
					p.StartInfo.RedirectStandardOutput=true;
					p.StartInfo.RedirectStandardError=true;
				}
				
				p.Start();

				if(a=="1")
				{
					bool b=false;
					string logStr="プログラム:"+ale[1].ToString().Substring(8,ale[1].ToString().Length-8)+"\n";
					// The variable a is reused here, so the check at 416 has to run before this
					// line overwrites it.
					a=ale[5].ToString().Substring(7,ale[5].ToString().Length-7);
					if(a=="1")
					{
						logStr+="出力:\n";
						// Stdout is read to the end before stderr. Both reads and WaitForExit
						// block the UI thread until the tool closes its streams.
						logStr+=p.StandardOutput.ReadToEnd();
						b=true;
					}
					a=ale[6].ToString().Substring(6,ale[6].ToString().Length-6);
					if(a=="1")
					{
						logStr+="エラー:\n";
						logStr+=p.StandardError.ReadToEnd();
						b=true;
					}
					// Waits for the tool to end after its output has been read, so the log is
					// complete before it is shown.
					p.WaitForExit();

					if(b)
					{
						// If the output window was never created or has been disposed, the catch
						// creates a new one and shows it.
						try
						{
							ofrm.Owner=this;
							ofrm.txtText.Text=logStr;
							ofrm.Show();
						}catch(Exception)
						{
							ofrm=new frmOutputErr();
							ofrm.Owner=this;
							ofrm.txtText.Text=logStr;
							ofrm.Show();
						}

					}
				}
			}else
			{
				MessageBox.Show("エラーが発生しました。");				
			}
			
		}

		private void menuTEntry_Click(object sender, System.EventArgs e)
		{
			frmRegTool frt=new frmRegTool();
			frt.newTool=true;
			
			frt.ShowDialog(this);			
			
		}

		private void menuTToolList_Click(object sender, System.EventArgs e)
		{
			frmToolList ftl=new frmToolList();
			
			ftl.ShowDialog(this);
		}
		
		
		

		#region toolBar button operation

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button==this.tsbNew)
			{
				//新規作成
				menuFNew_Click(this.menuFNew,null);
			}else if(e.Button==this.tsbOpen)
			{
				//開く					
				this.menuFOpen_Click(null,null);
			}else if(e.Button==this.tsbReOpen)
			{
				menuFReOpen_Click(null,null);
			}else if(e.Button==this.tsbSave)
			{
				//保存						
				this.menuFSave_Click(null,null);
			}else if(e.Button==this.tsbPirint)
			{
				//印刷
				MessageBox.Show(this,"現バージョンでは印刷はできません、バージョンアップをお待ちください","1Editor");				
			}else if(e.Button==this.tsbPreview)
			{
				//印刷プレビュー
				MessageBox.Show(this,"現バージョンでは印刷はできません、バージョンアップをお待ちください","1Editor");
			}
			else if(e.Button==this.tsbLeftAlign)
			{
				//左寄せ
				menuFLAlign_Click(null,null);
			}else if(e.Button==this.tsbRightAlign)
			{
				//右寄せ
				menuFRAlign_Click(null,null);
			}else if(e.Button==this.tsbCenter)
			{
				//センター
				menuFCAlign_Click(null,null);
			}else if(e.Button==this.tsbJust)
			{
				//右・左寄せ
				menuFJAlign_Click(null,null);
			}else if(e.Button==this.tsbNote)
			{
				//単精度メモ
				menuFNote_Click(null,null);
			}else if(e.Button==this.tsbDoubleNote)
			{
				//重精度メモ
				menuFDNote_Click(null,null);
			}else if(e.Button==this.tsbDCTag)
			{
				//二倍タグ
				menuFDCTag_Click(null,null);
			}else if(e.Button==this.tsbReTag)
			{
				//参照タグ
				menuFRTag_Click(null,null);
			}else if(e.Button==this.tsbHtmlTag)
			{
				//HTMLタグ
				menuFHTag_Click(null,null);
			}else if(e.Button==this.tsbCSSTag)
			{
				//CSSタグ
				menuFCSSTag_Click(null,null);
			}else if(e.Button==this.tsbNowTime)
			{
				//現在の日時
				menuFTime_Click(null,null);
			}else if(e.Button==this.tsbBR)
			{
				//<br>
				MenuFTagBr_Click(null,null);
			}else if(e.Button==this.tsbPTag)
			{
				menuFPTag_Click(null,null);
			}else if(e.Button==this.tsbNbspTag)
			{
				menuFNbspTag_Click(null,null);
			}else if(e.Button==this.tsbHrTag)
			{
				menuFHrTag_Click(null,null);
			}else if(e.Button==this.tsbHTMLPreview)
			{
				//ＨＴＭＬプレビュー
				menuFPreview_Click(null,null);
			}else if(e.Button==this.tsbReadOnly)
			{
				//読み取り専用
				tsbReadOnly_Click(null,null);
				// The button's pressed state is read back from the editor, so it stays in step
				// even if the toggle did not take effect.
				tsbReadOnly.Pushed=axEditor1.ReadOnly;
			}	else if(e.Button==this.tsbBracket)
			{
				//括弧入力
				menuHojuSheard_Click(null,null);
			}else if(e.Button==this.tsbSearch)
			{
				menuESearch_Click(null,null);
			}else if(e.Button==this.tsbReplace)
			{
				menuEReplace_Click(null,null);
			}
			else if(e.Button==this.tsbRegularExpression)
			{
				//正規表現
				tsbRegularExpression_Click(null,null);
			}


		}

		/// <summary>
		/// Several popup handlers in this region call a click handler for a different item, passing
		/// that item in as the sender.
		/// </summary>
		private void menuET_Popup(object sender, System.EventArgs e)
		{
			menuFHojuBmp_Click(menuHojuBmp,e);
		}

		private void menuED_Popup(object sender, System.EventArgs e)
		{
			menuFInsert_Click(menuDNote,e);
		}

		private void menuHColor1_Click(object sender, System.EventArgs e)
		{
			menuHighLightHtml.Checked=false;
			menuHighLightHtml.RadioCheck=false;
			menuHighLightXml.Checked=false;
			menuHighLightXml.RadioCheck=false;
			menuHighLightText.Checked=false;
			menuHighLightText.RadioCheck=false;
			
			// Only one of the three highlight items is ticked. Any style other than html or xml
			// counts as text.
			if(axEditor1.HighLight==Dalvalor.LorlaTra.HighlightStyle.html)
			{
				menuHighLightHtml.Checked=true;
				menuHighLightHtml.RadioCheck=true;
			}
			else if(axEditor1.HighLight==Dalvalor.LorlaTra.HighlightStyle.xml)
			{
				menuHighLightXml.Checked=true;
				menuHighLightXml.RadioCheck=true;
			}
			else
			{
				menuHighLightText.Checked=true;
				menuHighLightText.RadioCheck=true;
			}
			

		}

		private void menuHColor2_Popup(object sender, System.EventArgs e)
		{
			menuHColor3_Click(menuHColor2,e);
		}

		private void menuHColor3_Popup(object sender, System.EventArgs e)
		{
			menuHColor2_Click(menuHColor3,e);
		}

		private void menuHColor4_Popup(object sender, System.EventArgs e)
		{
			menuHColor5_Click(menuHColor4,e);
		}

		private void menuHColor5_Popup(object sender, System.EventArgs e)
		{
			menuHColor4_Click(menuHColor5,e);
		}

		private void menuHColor6_Popup(object sender, System.EventArgs e)
		{
			menuHColor7_Click(menuHColor6,e);
		}

		private void menuHColor7_Popup(object sender, System.EventArgs e)
		{
			menuFInsert_Click(menuHColor7,e);
		}

		private void menuHColor8_Popup(object sender, System.EventArgs e)
		{
			menuFInsert_Click(menuHColor8,e);
		}

		private void menuHColor9_Popup(object sender, System.EventArgs e)
		{
			menuFInsert_Click(menuHColor9,e);
		}


		private void menuHColor11_Popup(object sender, System.EventArgs e)
		{
			menuFInsert_Click(menuHColor12,e);
		}

		private void menuHColor12_Popup(object sender, System.EventArgs e)
		{
			menuFInsert_Click(menuHColor11,e);
		}

		private void menuH_Popup(object sender, System.EventArgs e)
		{
			foreach(MenuItem mi in menuHighRight.MenuItems)
			{
				mi.Checked=false;
				mi.RadioCheck=false;
			}
			
			// The user syntax leaves every item unticked. Any syntax not listed here ticks
			// menuHighRight5.
			if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.asp)
			{
				menuHighRight8.Checked=true;
				menuHighRight8.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.apa)
			{
				menuHighRight9.Checked=true;
				menuHighRight9.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.as_)
			{
				menuHighRight14.Checked=true;
				menuHighRight14.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.c)
			{
				menuHighRight15.Checked=true;
				menuHighRight15.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.cpp)
			{
				menuHighRight2.Checked=true;
				menuHighRight2.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.css)
			{
				menuHighRight16.Checked=true;
				menuHighRight16.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.chclassic)
			{
				menuHighRight11.Checked=true;
				menuHighRight11.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.chpro)
			{
				menuHighRight12.Checked=true;
				menuHighRight12.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.chvsa)
			{
				menuHighRight17.Checked=true;
				menuHighRight17.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.htm)
			{
				menuHighRight1.Checked=true;
				menuHighRight1.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.vbs)
			{
				menuHighRight18.Checked=true;
				menuHighRight18.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.java)
			{
				menuHighRight19.Checked=true;
				menuHighRight19.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.lotus)
			{
				menuHighRight20.Checked=true;
				menuHighRight20.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.mycss)
			{
				menuHighRight21.Checked=true;
				menuHighRight21.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.none)
			{
				menuHighRight3.Checked=true;
				menuHighRight3.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.perl)
			{
				menuHighRight10.Checked=true;
				menuHighRight10.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.php)
			{
				menuHighRight6.Checked=true;
				menuHighRight6.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.shell)
			{
				menuHighRight13.Checked=true;
				menuHighRight13.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.sql)
			{
				menuHighRight7.Checked=true;
				menuHighRight7.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.xml)
			{
				menuHighRight4.Checked=true;
				menuHighRight4.RadioCheck=true;
			}else if(axEditor1.Syntax==Dalvalor.LorlaTra.Syntaxtype.user)
			{
			}else
			{
				menuHighRight5.Checked=true;
				menuHighRight5.RadioCheck=true;
			}
			
		}
		
		private void menuHighRight20_Popup(object sender, System.EventArgs e)
		{
			menuHighRegister_Click(null,null);
		}

		#endregion

		#region ウィンドウメニュー
		private int MENUIEnum(IntPtr hWnd,int lParam)
		{
			//タスクからのウィンドウを取得する
			System.Text.StringBuilder sb = new System.Text.StringBuilder(4096);
			// Only visible windows with a non-empty title that ends in this editor's title suffix
			// are listed, and at most 25 are taken, one for each slot from 0 to 24 in iHwnd.
			if(IsWindowVisible(hWnd)!= 0 && GetWindowText(hWnd, sb, 4096)!= 0 &&
				sb.ToString().EndsWith("- 1Editor "+"　")==true && hWnoLength<=24)
			{
				iHwnd[hWnoLength]=hWnd;//1つのメニューを増加
				
				MenuItem mi=new MenuItem();
				// Cuts the fixed-length suffix matched above so that only the document part of the
				// title is shown.
				mi.Text=sb.ToString().Substring(0,sb.Length-11);

				mi.OwnerDraw=true;
				mi.MeasureItem += new MeasureItemEventHandler(this.menu_MeasureItem);
				mi.DrawItem += new DrawItemEventHandler(this.menu_DrawItem);
				mi.Click += new EventHandler(this.MenuIClick);
				
				// Ticks the item for this form's own window.
				if(Handle==hWnd)
				{
					mi.Checked=true;
				}

				this.menuWin.MenuItems[7].MenuItems.Add(mi);
				hWnoLength=hWnoLength+1;
			}
			// Returning nonzero makes EnumWindows go on to the next window.
			return 1;
		}

		private void menuWin_Popup(object sender, System.EventArgs e)
		{
			hWnoLength=0;
			for(int i=0;i<iHwnd.Length;i++)
			{
				iHwnd[i]=System.IntPtr.Zero;
			}
			
			ArrayList lstdelete=new ArrayList();

			
			int s=this.menuWin.MenuItems[7].MenuItems.Count-1;
			// Walks back from the end of the submenu and collects every item after the last "-"
			// separator, so the submenu needs at least one separator or the index drops below
			// zero.
			while(this.menuWin.MenuItems[7].MenuItems[s].Text!="-")
			{
				// Indexes are collected from the highest down, so removing them in list order
				// never shifts an index that is still waiting to be removed.
				lstdelete.Add(this.menuWin.MenuItems[7].MenuItems[s].Index);
				s--;
			}
			
			for(int i=0;i<lstdelete.Count;i++)
			{
				this.menuWin.MenuItems[7].MenuItems.RemoveAt(int.Parse(lstdelete[i].ToString()));
			}
			
			// The list is rebuilt on every popup, so items and handles from an earlier opening
			// never stay in the menu.
			EnumWindows(new GetWINEnumProc(MENUIEnum),0);			
		}

		private void MenuIClick(object sender, EventArgs e)
		{
			// With only one editor window listed, there is no other window to switch to.
			if(hWnoLength==1)
			{
				return;
			}
			
			// The clicked item's position in the submenu, less a fixed offset, selects the handle
			// stored for it by MENUIEnum, so the items before the window list must stay in the
			// same number and order as when that offset was set.
			ActiveIndow(iHwnd[(sender as MenuItem).Index-13]); 
		}
		
		private void WindowLineUp_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<hWnoLength;i++)
			{
				//最小化
				StyleSet(iHwnd[i],6);
			}
		}

		private void WindowTopSelf_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<hWnoLength;i++)
			{
				//最大化
				StyleSet(iHwnd[i],3);
			}
		}

		private void WindowGM_Click(object sender, System.EventArgs e)
		{
		}

		private void MenuIConfirm_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<hWnoLength;i++)
			{
				//元のサイズに戻す
				StyleSet(iHwnd[i],9);
			}
		}

		private void WindowTopRe_Click(object sender, System.EventArgs e)
		{
			if(menuWinTopRe.Checked==false)
			{
				//最前面に固定
				SetWindowPos(Handle,-1,Left,Top,Width,Height,3);
				menuWinTopRe.Checked=true;
			}
			else
			{
				//最前面固定を解除
				SetWindowPos(Handle,-2,Left,Top,Width,Height,3);
				menuWinTopRe.Checked=false;
			}
		}

		private void MenuIChoose_Click(object sender, System.EventArgs e)
		{
			// Nothing is copied when there is no selection, so the clipboard keeps what it had.
			if(axEditor1.SelectedText.Length==0)
			{
				return;
			}
			
			// Line breaks are normalised by removing CR and splitting on LF. Each line gets "> "
			// in front, lines are joined with CRLF, and no line break is added after the last
			// line.
			string strrs=axEditor1.SelectedText.Replace("\r","");
			
			string[] strEnt=strrs.Split("\n".ToCharArray());
			
			System.Text.StringBuilder sbTemp=new StringBuilder();
			
			for(int i=0;i<strEnt.Length-1;i++)
			{
				sbTemp.Append("> "+strEnt[i]+"\r\n");
			}
			
			sbTemp.Append("> "+strEnt[strEnt.Length-1]);
			
			System.Windows.Forms.Clipboard.SetDataObject(sbTemp.ToString());
			
		}

		
		#endregion

		private void helpTutorial_Click(object sender, System.EventArgs e)
		{
			//チュートリアル
			process1.StartInfo.FileName="http://www.editor-support.example/help/";
			
			process1.Start();
		}

		private void helpMacros_Click(object sender, System.EventArgs e)
		{
			//マクロ
			process1.StartInfo.FileName="http://www.editor-support.example/macros/";
			
			process1.Start();
		}

		/// <summary>
		/// This returns false on any exception instead of throwing, including a bad recent-files
		/// setting after the file has already opened.
		/// </summary>
		internal bool open(string path)
		{
			try
			{
				this.axEditor1.FileName=path;
				this.axEditor1.OpenFile(false,"");
				this.editor_ContentChanged();
				this.OpenFileComplete(true);

				tsbReadOnly.Pushed=axEditor1.ReadOnly;
			
				bool oldChanged=toolBar1.Enabled;
				toolBar1.Enabled=false;
				toolBar1.Enabled=oldChanged;
			
			
				//最近使用したファイル
				string str=ReadConfig("RecentFiles","10","FirstEditor");
				int a=int.Parse(str);
				if(a>20)
				{
					a=20;
				}
			
				if(a> 0)
				{
					ArrayList alstMRUFile;
					ArrayList alstNew=new ArrayList();
					ReadFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\RecentFiles",out alstMRUFile);

					alstNew.Add(this.axEditor1.FileName);

					for(int i=0;i<alstMRUFile.Count;i++)
					{
						if(alstNew.Contains(alstMRUFile[i].ToString())==false)
						{
							alstNew.Add(alstMRUFile[i].ToString());
						}
					}
			
					WtiteFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\RecentFiles",alstNew);
				}
			
				return true;
			}catch(Exception)
			{
				return false;
			}
		}

	}
}
