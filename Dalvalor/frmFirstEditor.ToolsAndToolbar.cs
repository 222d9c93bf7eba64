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
		private void timer2_Tick(object sender, System.EventArgs e)
		{
			//オートセーブ
			string appath="";
			string filepath="";
			// The AutoSave "Custom" setting is a backup folder; empty means none is set. Together
			// with whether the text has a file name, it picks one of four cases below, and an
			// untitled text with no folder is not saved at all.
			appath=ReadConfig("Custom","","AutoSave");
			if((this.lorlaTra1.FileName=="")&&(appath==""))
			{
				return;
			}else if((this.lorlaTra1.FileName=="")&&(appath!=""))
			{
				// An untitled text is backed up as Untitled.bak1 to Untitled.bak10 in the
				// configured folder. If the folder is missing, nothing is written.
				DirectoryInfo di=new DirectoryInfo(appath);
				if(di.Exists==false)
				{
					return;
				}
				
				// Takes the lowest-numbered free slot, so backups fill .bak1 upward until all ten
				// exist.
				for(int i=1;i<=10;i++)
				{
					if(File.Exists(appath+"\\Untitled.bak"+i.ToString())==false)
					{
						filepath=appath+"\\Untitled.bak"+i.ToString();
						break;
					}
				}

				// With all ten slots taken, the oldest (.bak1) is deleted and each .bak i is moved
				// down to i-1, freeing .bak10 for the new copy. For example, .bak2 becomes .bak1
				// and .bak10 becomes .bak9.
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
			}else if((this.lorlaTra1.FileName!="")&&(appath!=""))
			{
				DirectoryInfo di=new DirectoryInfo(appath);
				if(di.Exists==false)
				{
					return;
				}

				// Everything after the last directory separator is the bare file name, so the
				// backup goes into the configured folder as name.bak1 to name.bak10.
				int a=this.lorlaTra1.FileName.LastIndexOf(Path.DirectorySeparatorChar);
				string file=this.lorlaTra1.FileName.Substring(a+1,this.lorlaTra1.FileName.Length-a-1);	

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
							
			}else if((this.lorlaTra1.FileName!="")&&(appath==""))
			{
				// With no backup folder set, the AutoSave "MKDir" setting (default "0") decides
				// the location. "0" writes the backups right beside the file, and any other value
				// uses an AutoSave folder in the file's own directory.
				string currentAppath=ReadConfig("MKDir","0","AutoSave");

				if(currentAppath=="0")
				{
					for(int i=1;i<=10;i++)
					{
						if(File.Exists(this.lorlaTra1.FileName+".bak"+i.ToString())==false)
						{
							filepath=this.lorlaTra1.FileName+".bak"+i.ToString();
							break;
						}
					}

					if(filepath=="")
					{
						File.Delete(this.lorlaTra1.FileName+".bak1");
						for(int i=2;i<=10;i++)
						{
							if(File.Exists(this.lorlaTra1.FileName+".bak"+i.ToString()))
							{
								File.Copy(this.lorlaTra1.FileName+".bak"+i.ToString(),this.lorlaTra1.FileName+".bak"+(i-1).ToString(),true);
								File.Delete(this.lorlaTra1.FileName+".bak"+i.ToString());
							}
						}

						filepath=this.lorlaTra1.FileName+".bak10";
					}

				}else
				{
					int a=this.lorlaTra1.FileName.LastIndexOf(Path.DirectorySeparatorChar);
					string file=this.lorlaTra1.FileName.Substring(a+1,this.lorlaTra1.FileName.Length-a-1);
					string path=this.lorlaTra1.FileName.Substring(0,a+1);
				
					// The AutoSave folder is created on first use, so this case never returns
					// early the way a missing configured folder does.
					DirectoryInfo di=new DirectoryInfo(path+"AutoSave");
					if(di.Exists==false)
					{
						Directory.CreateDirectory(path+"AutoSave");
					}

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

			// Maps the control's encoding kind to a .NET encoding name for Encoding.GetEncoding.
			// Value 0 gives Shift_JIS, and any kind not listed falls through to euc-jp.
			string encoding="";
			if(lorlaTra1.Encoding==0)
			{
				encoding="Shift_JIS";
			}else if(lorlaTra1.Encoding==Dalvalor.LorlaTra.EncodingKind.JIS)
			{
				encoding="iso-2022-jp";
			}else if(lorlaTra1.Encoding==Dalvalor.LorlaTra.EncodingKind.UNICODE)
			{
				encoding="Unicode";
			}
			else if(lorlaTra1.Encoding==Dalvalor.LorlaTra.EncodingKind.UNICODE_UTF7)
			{
				encoding="utf-7";
			}
			else if(lorlaTra1.Encoding==Dalvalor.LorlaTra.EncodingKind.UNICODE_UTF8)
			{
				encoding="utf-8";
			}
			else if(lorlaTra1.Encoding==Dalvalor.LorlaTra.EncodingKind.UNICODE_BIG_ENDIAN)
			{
				encoding="unicodeFFFE";//ReverseUnicode
			}
			else
			{
				encoding="euc-jp";
			}
			
			// The newline written between lines follows the control's setting: 0 gives CRLF, LF
			// gives "\n", and anything else gives a bare "\r".
			string enter="";
			if(lorlaTra1.NewLine==0)
			{
				enter="\r\n";
			}else if(lorlaTra1.NewLine==Dalvalor.LorlaTra.NewLineKind.LF)
			{
				enter="\n";
			}else
			{
				enter="\r";
			}
			
			// Passing false for append overwrites whatever the chosen slot held. Lines are joined
			// with the chosen newline, so three lines A, B and C are written as A+nl+B+nl+C.
			StreamWriter sw=new StreamWriter(filepath,false,System.Text.Encoding.GetEncoding(encoding));
			for(int i=0;i<lorlaTra1.Lines.Length-1;i++)
			{
				sw.Write(lorlaTra1.Lines[i]+enter);
			}
			
			//最後の改行は字が残るので、廃棄
			sw.Write(lorlaTra1.Lines[lorlaTra1.Lines.Length-1]);
			
			
			sw.Close();
		}

		private void lorlaTra1_AfterFileDroped(object sender, Dalvalor.LorlaTra.AfterFileDropedEventArgs e)
		{
			
			// The toolbar's Enabled value is set to false and then back to what it was, so its
			// final state is unchanged.
			this.SetText(true);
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

			// The file just opened goes first and any earlier entry for it is skipped, so the list
			// stays free of duplicates with the newest file at the top. The list is then cut to the
			// number set above.
			alstNew.Add(this.lorlaTra1.FileName);

			// Example with a=3, an old list [B, A, C, D] and A just opened: A goes first, the
			// later A is skipped, giving [A, B, C, D], which is then cut to [A, B, C].
			for(int i=0;i<alstMRUFile.Count;i++)
			{
				if(alstNew.Contains(alstMRUFile[i].ToString())==false)
				{
					alstNew.Add(alstMRUFile[i].ToString());
				}
			}
			
			if(alstNew.Count>a)
			{
				alstNew.RemoveRange(a,alstNew.Count-a);
			}
			WtiteFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\RecentFiles",alstNew);
			}

			this.ProofOfConcepts();
		}

		/// <summary>
		/// Runs before a drop replaces the text. It only offers to save and never touches e, so the
		/// drop goes ahead whether the user answers Yes, No, or cancels the save dialog.
		/// </summary>
		private void lorlaTra1_BeforeFileDroped(object sender, Dalvalor.LorlaTra.BeforeFileDropedEventArgs e)
		{
			try
			{
				if(this.lorlaTra1.Modified)
				{
					DialogResult result=MessageBox.Show(this,"変更した内容を保存しますか？","1Editor",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
					if(result==DialogResult.Yes)
					{
						// An untitled text needs a file name first. If the save dialog is
						// cancelled nothing is saved, and the drop still proceeds.
						if(this.lorlaTra1.FileName=="")
						{
							saveFileDialog1.Filter=EditorConst.FileFilter;
							saveFileDialog1.FilterIndex=EditorIndex();
							if(saveFileDialog1.ShowDialog()==DialogResult.OK)
							{
								// The chosen name is assigned before SaveFile, which writes to
								// lorlaTra1.FileName. NewFile(false) then runs on the control.
								this.lorlaTra1.FileName=saveFileDialog1.FileName;
								this.lorlaTra1.SaveFile(false);
								this.lorlaTra1.NewFile(false);
							}
						}else
						{
							this.lorlaTra1.SaveFile(false);
						}
					}
				}
			}catch(Exception)
			{
				// Any exception from the dialog or the save ends up here as a single generic
				// message.
				System.Windows.Forms.MessageBox.Show("保存できませんでした");
			}
		}

		private void mnuConvertCharCode_Click(object sender, System.EventArgs e)
		{
			// The convert dialog is modal and gets this form through its constructor.
			frmConvert mnuReopen=new frmConvert(this);
			mnuReopen.ShowDialog(this);			
		}
		
		//ツールメニュー
		//ツールメニュー用関数
		private void mnuTools_Popup(object sender, System.EventArgs e)
		{
			// The submenu is rebuilt from the disk on every popup, so tools added or removed
			// through the registration forms show up the next time it opens.
			DirectoryInfo di=new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\usertools");
			FileInfo[] fis=di.GetFiles("*.menu");
			
			this.mnuUserTools.MenuItems.Clear();
			
			
			// With no registered tools, a single disabled "未登録" item is shown.
			if(fis.Length==0)
			{
				MenuItem mi=new MenuItem();
				mi.Text="未登録";
				mi.Index=0;
				mi.OwnerDraw=true;
				mi.MeasureItem += new MeasureItemEventHandler(this.MenuItem_MeasureItem);
				mi.DrawItem += new DrawItemEventHandler(this.MenuItem_DrawItem);
				mi.Enabled=false;
				this.mnuUserTools.MenuItems.Add(mi);
				return;
			}
				
			
			MenuItem[] mis=new MenuItem[fis.Length];
			ArrayList ale=new ArrayList();
			
			foreach(FileInfo fi in fis)
			{
				ale.Add(fi.Name);
			}
			
			// Sorting the file names fixes the menu order, whatever order GetFiles returned.
			ale.Sort();
			
			string mfi="";
			
			for(int i=0;i<ale.Count;i++)
			{
				mfi=Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\usertools\\"+ale[i].ToString();
				ArrayList lsResult;
				ReadFile(mfi,out lsResult);
				// Tool files with no lines are skipped. The menu text is the first line with its
				// first 10 characters dropped, and Tag keeps the file name for menuTool_Click.
				if(lsResult.Count>0)
				{
					mis[i]=new MenuItem();
					mis[i].Text=lsResult[0].ToString().Substring(10,lsResult[0].ToString().Length-10);
					mis[i].Index=i;
					mis[i].Tag=ale[i].ToString();
					mis[i].OwnerDraw=true;
					mis[i].MeasureItem += new MeasureItemEventHandler(this.MenuItem_MeasureItem);
					mis[i].DrawItem += new DrawItemEventHandler(this.MenuItem_DrawItem);
					mis[i].Click += new EventHandler(this.menuTool_Click);
					mis[i].Enabled=true;
					
					this.mnuUserTools.MenuItems.Add(mis[i]);
				}
			}

		}

		private void menuTool_Click(object sender,EventArgs e)//ツールメニュー用関数
		{
			// Each item carries the name of the tool file it was built from in menuTool_Popup.
			string fi=(sender as MenuItem).Tag.ToString();
			
			ArrayList ale;
			ReadFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\usertools\\"+fi,out ale);

			if(ale.Count>0)
			{
				Process p=new Process();
				p.StartInfo.FileName=ale[1].ToString().Substring(8,ale[1].ToString().Length-8).Trim('"');
				
				string a=ale[2].ToString().Substring(10,ale[2].ToString().Length-10);
				// A value of a single space stands for "not set" in the argument, directory and
				// window-style lines.
				if(a!=" ")
				{
					p.StartInfo.Arguments=a.TrimStart(' ');
				}
				
				a=ale[9].ToString().Substring(9,ale[9].ToString().Length-9);
				if(a=="1")
				{
					p.StartInfo.Arguments+=" \""+this.lorlaTra1.FileName+"\"";
				}
				
				a=ale[3].ToString().Substring(10,ale[3].ToString().Length-10);
				if(a!=" ")
				{
					p.StartInfo.WorkingDirectory=a;
				}

				// Only the exact strings Normal, Minimized and Hidden change the window style; any
				// other value keeps the default.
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
					// Both streams are always drained, stderr on its own thread, so the tool never
					// blocks on a full pipe.
					string errStr="";
					System.Threading.Thread errThread=new System.Threading.Thread(delegate(){ errStr=p.StandardError.ReadToEnd(); });
					errThread.Start();
					string outStr=p.StandardOutput.ReadToEnd();
					errThread.Join();
					a=ale[5].ToString().Substring(7,ale[5].ToString().Length-7);
					if(a=="1")
					{
						logStr+="出力:\n";
						// The reads above and WaitForExit block the UI thread until the tool
						// closes its streams.
						logStr+=outStr;
						b=true;
					}
					a=ale[6].ToString().Substring(6,ale[6].ToString().Length-6);
					if(a=="1")
					{
						logStr+="エラー:\n";
						logStr+=errStr;
						b=true;
					}
					p.WaitForExit();

					if(b)
					{
						// The shared ofrm output window is reused when it can be. If using it
						// throws, a new frmOutputErr is created and shown.
						try
						{
							ofrm.Owner=this;
							ofrm.richTextOutput_Err.Text=logStr;
							ofrm.Show();
						}catch(Exception)
						{
							ofrm=new frmOutputErr();
							ofrm.Owner=this;
							ofrm.richTextOutput_Err.Text=logStr;
							ofrm.Show();
						}

					}
				}
			}else
			{
				MessageBox.Show("エラーが発生しました。");				
			}
			
		}

		/// <summary>
		/// Opens the tool registration form in its new-tool mode, modal to this form.
		/// </summary>
		private void mnuUserToolAdd_Click(object sender, System.EventArgs e)
		{
			frmRegTool frt=new frmRegTool();
			frt.newTool=true;
			
			frt.ShowDialog(this);			
			
		}

		/// <summary>
		/// Opens the tool list form, modal to this form.
		/// </summary>
		private void mnuUserToolList_Click(object sender, System.EventArgs e)
		{
			frmToolList ftl=new frmToolList();
			
			ftl.ShowDialog(this);
		}
		
		
		


		#region toolBar button operation
		/// <summary>
		/// Each toolbar button hands on to its menu item's handler. Print has no handler yet, and the
		/// drop-down buttons with no command of their own open their drop-down menu.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button==this.tbbNew)
			{
				mnuNewPlain_Click(sender,e);
			}else if(e.Button==this.tbbOpen)
			{
				mnuOpen_Click(sender,e);
			}else if(e.Button==this.tbbImport)
			{
				mnuImport_Click(sender,e);
			}else if(e.Button==this.tbbSave)
			{
				mnuSave_Click(sender,e);
			}else if(e.Button==this.tbbPrint||e.Button==this.tbbPrintPreview)
			{
				MessageBox.Show(this,"現バージョンでは印刷はできません、バージョンアップをお待ちください","1Editor");
			}else if(e.Button==this.tbbUndo)
			{
				mnuUndo_Click(sender,e);
			}else if(e.Button==this.tbbRedo)
			{
				mnuRedo_Click(sender,e);
			}else if(e.Button==this.tbbCut)
			{
				mnuCut_Click(sender,e);
			}else if(e.Button==this.tbbCopy)
			{
				mnuCopy_Click(sender,e);
			}else if(e.Button==this.tbbPaste)
			{
				mnuPaste_Click(sender,e);
			}else if(e.Button==this.tbbSelectAll)
			{
				mnuSelectAll_Click(sender,e);
			}else if(e.Button==this.tbbDeleteLine)
			{
				mnuDeleteLine_Click(sender,e);
			}else if(e.Button==this.tbbBookmark)
			{
				mnuBookmarkToggle_Click(sender,e);
			}else if(e.Button==this.tbbBookmarkPrev)
			{
				mnuBookmarkPrev_Click(sender,e);
			}else if(e.Button==this.tbbBookmarkNext)
			{
				mnuBookmarkNext_Click(sender,e);
			}else if(e.Button==this.tbbBookmarkClear)
			{
				mnuBookmarkClear_Click(sender,e);
			}else if(e.Button==this.tbbComment)
			{
				mnuCommentSelection_Click(sender,e);
			}else if(e.Button==this.tbbUncomment)
			{
				mnuUncommentSelection_Click(sender,e);
			}else if(e.Button==this.tbbUnindent)
			{
				mnuUnindentSelection_Click(sender,e);
			}else if(e.Button==this.tbbIndent)
			{
				mnuIndentSelection_Click(sender,e);
			}else if(e.Button==this.tbbFormatSource)
			{
				mnuFormatSource_Click(sender,e);
			}else if(e.Button==this.tbbReadOnly)
			{
				mnuReadOnly_Click(sender,e);
			}else if(e.Button==this.tbbFind)
			{
				mnuFind_Click(sender,e);
			}else if(e.Button==this.tbbGrep)
			{
				mnuGrep_Click(sender,e);
			}else if(e.Button==this.tbbMacro)
			{
				mnuMacroRun_Click(sender,e);
			}else if(e.Button==this.tbbOptions)
			{
				mnuOptions_Click(sender,e);
			}else if(e.Button.DropDownMenu!=null)
			{
				//変換、行の強調、ファイル認識
				((ContextMenu)e.Button.DropDownMenu).Show((ToolBar)sender,new System.Drawing.Point(e.Button.Rectangle.Left,e.Button.Rectangle.Bottom));
			}
		}

		//ツールバーのドロップダウンメニュー（メニューの同じ項目へ）
		private void ctxToolNewEditor_Click(object sender, System.EventArgs e)
		{
			mnuNewEditor_Click(sender,e);
		}

		private void ctxToolAppendCut_Click(object sender, System.EventArgs e)
		{
			mnuAppendCut_Click(sender,e);
		}

		private void ctxToolAppendCopy_Click(object sender, System.EventArgs e)
		{
			mnuAppendCopy_Click(sender,e);
		}

		// mnuConvertItem_Click tells the conversions apart by the menu item it is given.
		private void ctxToolUpper_Click(object sender, System.EventArgs e)
		{
			mnuConvertItem_Click(mnuConvertUpper,e);
		}

		private void ctxToolLower_Click(object sender, System.EventArgs e)
		{
			mnuConvertItem_Click(mnuConvertLower,e);
		}

		private void ctxToolZenkaku_Click(object sender, System.EventArgs e)
		{
			mnuConvertItem_Click(mnuConvertZenkaku,e);
		}

		private void ctxToolHankaku_Click(object sender, System.EventArgs e)
		{
			mnuConvertItem_Click(mnuConvertHankaku,e);
		}

		private void ctxToolHiragana_Click(object sender, System.EventArgs e)
		{
			mnuConvertItem_Click(mnuConvertHiragana,e);
		}

		private void ctxToolKatakana_Click(object sender, System.EventArgs e)
		{
			mnuConvertItem_Click(mnuConvertKatakana,e);
		}

		private void ctxToolHighlightFill_Click(object sender, System.EventArgs e)
		{
			mnuHighlightFill_Click(sender,e);
		}

		private void ctxToolHighlightUnderline_Click(object sender, System.EventArgs e)
		{
			mnuHighlightUnderline_Click(sender,e);
		}

		private void ctxToolHighlightNone_Click(object sender, System.EventArgs e)
		{
			mnuHighlightNone_Click(sender,e);
		}

		private void ctxToolMacroEditor_Click(object sender, System.EventArgs e)
		{
			mnuMacroEditor_Click(sender,e);
		}
		#endregion

		#region ウィンドウメニュー
		/// <summary>
		/// Called by EnumWindows once per top-level window. Returning 1 keeps the enumeration
		/// going, so every window is checked.
		/// </summary>
		private int MENUIEnum(IntPtr hWnd,int lParam)
		{
			//タスクからのウィンドウを取得する
			System.Text.StringBuilder sb = new System.Text.StringBuilder(4096);
			// Only visible windows whose title ends with the editor's suffix are listed, up to
			// hWnoLength 24. Each window's handle goes into iHwnd at the same position as its menu
			// item.
			if(IsWindowVisible(hWnd)!= 0 && GetWindowText(hWnd, sb, 4096)!= 0 &&
				sb.ToString().EndsWith("- 1Editor "+"　")==true && hWnoLength<=24)
			{
				iHwnd[hWnoLength]=hWnd;//1つのメニューを増加
				
				MenuItem mi=new MenuItem();
				// The menu text is the title with its last 11 characters removed.
				mi.Text=sb.ToString().Substring(0,sb.Length-11);

				mi.OwnerDraw=true;
				mi.MeasureItem += new MeasureItemEventHandler(this.MenuItem_MeasureItem);
				mi.DrawItem += new DrawItemEventHandler(this.MenuItem_DrawItem);
				mi.Click += new EventHandler(this.MenuIClick);
				
				// The entry for this form's own window is checked.
				if(Handle==hWnd)
				{
					mi.Checked=true;
				}

				// Items go into the top-level menu at position 7, the one mnuWindow_Popup clears
				// before each enumeration.
				this.mainMenu1.MenuItems[7].MenuItems.Add(mi);
				hWnoLength=hWnoLength+1;
			}
			return 1;
		}

		private void mnuWindow_Popup(object sender, System.EventArgs e)
		{
			// The count and all handles are reset first, so windows closed since the last popup
			// leave no stale entries behind.
			hWnoLength=0;
			for(int i=0;i<iHwnd.Length;i++)
			{
				iHwnd[i]=System.IntPtr.Zero;
			}
			
			ArrayList lstdelete=new ArrayList();

			
			// Walks back from the last item to the last "-" separator, collecting the window items
			// added by the previous popup. Indices are gathered from highest to lowest, so
			// removing them in that order never shifts an index still waiting to be removed.
			int s=this.mainMenu1.MenuItems[7].MenuItems.Count-1;
			while(this.mainMenu1.MenuItems[7].MenuItems[s].Text!="-")
			{
				lstdelete.Add(this.mainMenu1.MenuItems[7].MenuItems[s].Index);
				s--;
			}
			
			for(int i=0;i<lstdelete.Count;i++)
			{
				this.mainMenu1.MenuItems[7].MenuItems.RemoveAt(int.Parse(lstdelete[i].ToString()));
			}
			
			// The fixed items stay above the separator, and MENUIEnum appends the current windows
			// below it.
			EnumWindows(new EnumWindowsCallback(MENUIEnum),0);			
		}

		private void MenuIClick(object sender, EventArgs e)
		{
			// With a single window listed there is nothing else to switch to.
			if(hWnoLength==1)
			{
				return;
			}
			
			// Menu position minus 13 gives the iHwnd slot, so the first listed window must sit at
			// position 13. For example, the item at position 15 selects iHwnd[2].
			SetForegroundWindow(iHwnd[(sender as MenuItem).Index-13]); 
		}
		
		/// <summary>
		/// Acts on every window found at the last popup of the window menu, this one included. The
		/// maximize and restore handlers below do the same.
		/// </summary>
		private void mnuMinimizeAll_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<hWnoLength;i++)
			{
				//最小化
				ShowWindow(iHwnd[i],6);
			}
		}

		private void mnuMaximizeAll_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<hWnoLength;i++)
			{
				//最大化
				ShowWindow(iHwnd[i],3);
			}
		}

		private void mnuArrange_Click(object sender, System.EventArgs e)
		{
		}

		private void mnuRestoreAll_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<hWnoLength;i++)
			{
				//元のサイズに戻す
				ShowWindow(iHwnd[i],9);
			}
		}

		/// <summary>
		/// The Checked state of the menu item records whether the window is pinned, and each click
		/// flips it. The current Left, Top, Width and Height are passed along with the change.
		/// </summary>
		private void mnuTopMost_Click(object sender, System.EventArgs e)
		{
			if(mnuTopMost.Checked==false)
			{
				//最前面に固定
				SetWindowPos(Handle,-1,Left,Top,Width,Height,3);
				mnuTopMost.Checked=true;
			}
			else
			{
				//最前面固定を解除
				SetWindowPos(Handle,-2,Left,Top,Width,Height,3);
				mnuTopMost.Checked=false;
			}
		}

		private void mnuQuoteCopy_Click(object sender, System.EventArgs e)
		{
			// With an empty selection nothing is copied and the clipboard keeps its old contents.
			if(lorlaTra1.SelectedText.Length==0)
			{
				return;
			}
			
			// CRs are removed so that CRLF, LF and a mixed selection all split the same way on LF.
			string strrs=lorlaTra1.SelectedText.Replace("\r","");
			
			string[] strEnt=strrs.Split("\n".ToCharArray());
			
			System.Text.StringBuilder sbTemp=new StringBuilder();
			
			// Each line gets a "> " prefix, and the lines are joined with CRLF. "a\r\nb" becomes
			// "> a\r\n> b"; a selection that ends in a newline yields a final line of just "> ".
			for(int i=0;i<strEnt.Length-1;i++)
			{
				sbTemp.Append("> "+strEnt[i]+"\r\n");
			}
			
			sbTemp.Append("> "+strEnt[strEnt.Length-1]);
			
			System.Windows.Forms.Clipboard.SetDataObject(sbTemp.ToString());
			
		}

		
		#endregion

		/// <summary>
		/// The shared process1 component is reused: this handler and mnuMacroLibrary_Click each set
		/// its FileName just before starting it.
		/// </summary>
		private void mnuHelpOnline_Click(object sender, System.EventArgs e)
		{
			//チュートリアル
			process1.StartInfo.FileName="http://www.editor-support.example/help/";
			
			process1.Start();
		}

		private void mnuMacroLibrary_Click(object sender, System.EventArgs e)
		{
			//マクロ
			process1.StartInfo.FileName="http://www.editor-support.example/macros/";
			
			process1.Start();
		}

		/// <summary>
		/// Sets the file name before OpenFile, which reads from it, then refreshes the form state
		/// the same way a drop does.
		/// </summary>
		internal bool LoadFile(string path)
		{
			try
			{
				this.lorlaTra1.FileName=path;
				this.lorlaTra1.OpenFile(false,"");
				this.ProofOfConcepts();
				this.SetText(true);

				// Keeps the read-only toolbar button in step with the state of the newly opened
				// file.
				tbbReadOnly.Pushed=lorlaTra1.ReadOnly;
			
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

					alstNew.Add(this.lorlaTra1.FileName);

					for(int i=0;i<alstMRUFile.Count;i++)
					{
						if(alstNew.Contains(alstMRUFile[i].ToString())==false)
						{
							alstNew.Add(alstMRUFile[i].ToString());
						}
					}
			
					if(alstNew.Count>a)
					{
						alstNew.RemoveRange(a,alstNew.Count-a);
					}
					WtiteFile(Path.GetDirectoryName(Application.ExecutablePath)+"\\save\\RecentFiles",alstNew);
				}
			
				// Any exception, including a RecentFiles setting that is not a number, makes
				// LoadFile return false. Steps finished before the exception, such as the new
				// FileName, are not undone.
				return true;
			}catch(Exception)
			{
				return false;
			}
		}

	}
}
