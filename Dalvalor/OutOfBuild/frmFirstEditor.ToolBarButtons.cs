/*
 * Menu and toolbar event handlers for the editor form. A toolbar click is matched to its button
 * and passed on to a menu's Click handler. Popup handlers forward to Click handlers, passing a
 * menu item as sender. menuHColor1_Click and menuH_Popup rebuild the check marks of the highlight
 * and syntax menus from the editor control lorlaTra1's current HighLight and Syntax values. The
 * handlers keep no state of their own: they only read and set the form's tsb*, menu* and lorlaTra1
 * fields.
 */
using System;
using System.Windows.Forms;

namespace Dalvalor
{
	// Out of the build: frmFirstEditor.ToolsAndToolbar.cs drove 27 toolbar buttons (tsb*) and menu items (menuH*,
	// menuHColor*, menuHighRight*) that frmFirstEditor.Designer.cs does not create, so these handlers had
	// nothing to serve. The built toolbar handler is toolBar_ButtonClick.
	public partial class frmFirstEditor : System.Windows.Forms.Form
	{
		#region toolBar button operation

		/// <summary>
		/// Compares e.Button by reference along one if/else chain, so the first equal button wins
		/// and a button missing from the chain does nothing. Most branches reuse a menu's Click
		/// handler with null for sender and e, so the action runs as if that menu item had been
		/// chosen.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// tsbNew is the only branch that passes a real sender, its menu item menuFNew.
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
				// Pushed is read back after the toggle has run, so the button shows the editor's
				// actual ReadOnly value rather than just flipping on each click; if lorlaTra1 ends
				// up read-only, the button shows pushed.
				tsbReadOnly.Pushed=lorlaTra1.ReadOnly;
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
		/// Opening this menu runs menuFHojuBmp_Click with menuHojuBmp as sender and the popup's own
		/// EventArgs.
		/// </summary>
		private void menuET_Popup(object sender, System.EventArgs e)
		{
			menuFHojuBmp_Click(menuHojuBmp,e);
		}

		/// <summary>
		/// Opening this menu runs menuFInsert_Click with menuDNote as sender.
		/// </summary>
		private void menuED_Popup(object sender, System.EventArgs e)
		{
			menuFInsert_Click(menuDNote,e);
		}

		/// <summary>
		/// All three highlight items are cleared before one is checked, so only one mark remains
		/// even when the style has changed since the last opening.
		/// </summary>
		private void menuHColor1_Click(object sender, System.EventArgs e)
		{
			menuHighLightHtml.Checked=false;
			menuHighLightHtml.RadioCheck=false;
			menuHighLightXml.Checked=false;
			menuHighLightXml.RadioCheck=false;
			menuHighLightText.Checked=false;
			menuHighLightText.RadioCheck=false;
			
			// html and xml each have their own item; every other HighlightStyle value falls
			// through to the text item.
			if(lorlaTra1.HighLight==Dalvalor.LorlaTra.HighlightStyle.html)
			{
				menuHighLightHtml.Checked=true;
				menuHighLightHtml.RadioCheck=true;
			}
			else if(lorlaTra1.HighLight==Dalvalor.LorlaTra.HighlightStyle.xml)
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

		/// <summary>
		/// Each Popup handler in this group forwards to a fixed Click handler with a fixed menu
		/// item as sender; for example, menuHColor2's popup runs menuHColor3_Click with menuHColor2
		/// as sender.
		/// </summary>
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
			// menuHColor7, 8, 9, 11 and 12 all reach menuFInsert_Click, and the sender passed is
			// the only argument that differs between these calls.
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

		/// <summary>
		/// Every item under menuHighRight loses both Checked and RadioCheck first, so at most one
		/// item is marked after the syntax has changed between openings.
		/// </summary>
		private void menuH_Popup(object sender, System.EventArgs e)
		{
			foreach(MenuItem mi in menuHighRight.MenuItems)
			{
				mi.Checked=false;
				mi.RadioCheck=false;
			}
			
			// Each Syntaxtype value maps to one fixed menuHighRight item, and the item numbers do
			// not follow the order of the tests: cpp marks menuHighRight2, while c marks
			// menuHighRight15.
			if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.asp)
			{
				menuHighRight8.Checked=true;
				menuHighRight8.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.apa)
			{
				menuHighRight9.Checked=true;
				menuHighRight9.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.as_)
			{
				menuHighRight14.Checked=true;
				menuHighRight14.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.c)
			{
				menuHighRight15.Checked=true;
				menuHighRight15.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.cpp)
			{
				menuHighRight2.Checked=true;
				menuHighRight2.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.css)
			{
				menuHighRight16.Checked=true;
				menuHighRight16.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.chclassic)
			{
				menuHighRight11.Checked=true;
				menuHighRight11.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.chpro)
			{
				menuHighRight12.Checked=true;
				menuHighRight12.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.chvsa)
			{
				menuHighRight17.Checked=true;
				menuHighRight17.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.htm)
			{
				menuHighRight1.Checked=true;
				menuHighRight1.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.vbs)
			{
				menuHighRight18.Checked=true;
				menuHighRight18.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.java)
			{
				menuHighRight19.Checked=true;
				menuHighRight19.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.lotus)
			{
				menuHighRight20.Checked=true;
				menuHighRight20.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.mycss)
			{
				menuHighRight21.Checked=true;
				menuHighRight21.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.none)
			{
				menuHighRight3.Checked=true;
				menuHighRight3.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.perl)
			{
				menuHighRight10.Checked=true;
				menuHighRight10.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.php)
			{
				menuHighRight6.Checked=true;
				menuHighRight6.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.shell)
			{
				menuHighRight13.Checked=true;
				menuHighRight13.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.sql)
			{
				menuHighRight7.Checked=true;
				menuHighRight7.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.xml)
			{
				menuHighRight4.Checked=true;
				menuHighRight4.RadioCheck=true;
			}else if(lorlaTra1.Syntax==Dalvalor.LorlaTra.Syntaxtype.user)
			{
			}else
			{
				// Any Syntaxtype value not tested above marks menuHighRight5. user is matched
				// earlier by an empty branch, so for user every item stays unmarked.
				menuHighRight5.Checked=true;
				menuHighRight5.RadioCheck=true;
			}
			
		}
		
		/// <summary>
		/// Opening this item's submenu runs menuHighRegister_Click with null sender and args.
		/// </summary>
		private void menuHighRight20_Popup(object sender, System.EventArgs e)
		{
			menuHighRegister_Click(null,null);
		}

		#endregion

		// The two lines of menuTool_Popup (frmFirstEditor.ToolsAndToolbar.cs, built as mnuTools_Popup) that switched
		// the tools toolbar button tsbTool, which frmFirstEditor.Designer.cs does not create either: the first
		// stood before the tool list was rebuilt, the second in the branch with no registered tools.
		private void menuTool_Popup(object sender, System.EventArgs e)
		{
			this.tsbTool.Enabled=true;
				this.tsbTool.Enabled=false;
		}
	}
}
