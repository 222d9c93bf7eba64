// Out of the build: members of the first commit's frmOption that the one class cannot hold.
// - From frmOption.PageSelection.cs: its heading field cnpms (frmOption.cs declares the heading), and its
//   own declarations of the dialog's controls: frmOption.cs declares the controls that
//   frmOption.Designer.cs creates, under frmOption.Designer.cs's names (pnlPropF = pnlCodeAssist, pnlF =
//   pnlGeneralFontAndColor, pnlV = pnlGeneralShow, pnlToolbar = pnlToolbarAndContextmenu, pnlP =
//   pnlGeneralOthers, pnlRegistry = pnlGeneralRegist, pnlJavaInfo = pnlForAllLang, pnlJavaInfo2 =
//   pnlAutoSave, pnlJavaPC = pnlMacro, pnlHotkey = pnlKeyboard, pnlInsert = pnlPrint, pnlCustom =
//   pnlLanguageCustom, pnlResident = panelTray, pnlS = pnlLanguage, pnlOpT = panel1, lstAll =
//   listToolbar, lstSel = listToolbar2, txtExt = txtExtenson, lstExt = lstExtenson, label2 = label2).
//   Button1, btnFColor, label238 and their colour dialog dlgColor are not created by
//   frmOption.Designer.cs, so their handlers stay out with them.
// - From frmOption.ToolbarPage.cs: the handlers for the swatches 色_END_ZENHANK21 and 色_SYN_*, which
//   frmOption.Designer.cs does not create, and ButtonFirstEditorAdd2_Click, a second copy of the
//   desktop shortcut (btnDesktop_Click in frmOption.FontStyleButtons.cs).
using System;
using System.Windows.Forms;

namespace Dalvalor
{
	public partial class frmOption : System.Windows.Forms.Form
	{
		// frmOption.PageSelection.cs
		/// <summary>
		/// Heading text of the current page. Each branch sets it before pnlOpT is invalidated.
		/// Grouping nodes leave it as it was.
		/// </summary>
		private string cnpms;

		private System.Windows.Forms.Panel pnlPropF;
		private System.Windows.Forms.ColorDialog dlgColor;
		private System.Windows.Forms.Button Button1;
		private System.Windows.Forms.Button btnFColor;
		private System.Windows.Forms.Panel pnlHotkey;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pnlV;
		private System.Windows.Forms.Panel pnlS;
		private System.Windows.Forms.Panel pnlJavaInfo;
		private System.Windows.Forms.Panel pnlJavaInfo2;
		private System.Windows.Forms.Panel pnlInsert;
		private System.Windows.Forms.Panel pnlF;
		private System.Windows.Forms.Panel pnlJavaPC;
		private System.Windows.Forms.Panel pnlRegistry;
		private System.Windows.Forms.Panel pnlP;
		private System.Windows.Forms.Label label238;
		private System.Windows.Forms.Panel pnlCustom;
		private System.Windows.Forms.Panel pnlToolbar;
		private System.Windows.Forms.ListBox lstAll;
		private System.Windows.Forms.ListBox lstSel;
		private System.Windows.Forms.TextBox txtExt;
		private System.Windows.Forms.CheckedListBox lstExt;
		private System.Windows.Forms.Panel pnlResident;
		private System.Windows.Forms.Panel pnlOpT;

		/// <summary>
		/// The colour changes only when the dialog returns OK. Cancel keeps the button's current
		/// colour. dlgColor is shared with Button1_Click, so each dialog opens with the colour last
		/// picked in either one.
		/// </summary>
		private void btnFColor_Click(object sender, System.EventArgs e) 
		{
			DialogResult ret;
			ret = dlgColor.ShowDialog(this);
			if (ret == DialogResult.OK)
			{
				btnFColor.BackColor = dlgColor.Color;
			}
		}

		/// <summary>
		/// Same rule as btnFColor_Click, applied to Button1.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e) 
		{
			DialogResult ret;
			ret = dlgColor.ShowDialog(this);
			if (ret == DialogResult.OK)
			{
				Button1.BackColor = dlgColor.Color;
			}
		}

		// frmOption.ToolbarPage.cs
		private void 文字色_END_ZENHANK21_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = 色.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				色_END_ZENHANK21.BackColor = 色.Color ;
		}

		#region 文字色設定
		private void インポート文字色ボタン_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = 色.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				色_SYN_IMPORTCOLOR.BackColor = 色.Color ;
		}
		private void コメント文字色ボタン_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = 色.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				色_SYN_COMMENTCOLOR.BackColor = 色.Color ;
		}
		private void クォート文字色ボタン_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = 色.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				色_SYN_QUOTECOLOR.BackColor = 色.Color ;
		}
		private void 予約語5文字色ボタン_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = 色.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				色_SYN_COLOR5.BackColor = 色.Color ;
		}
		private void 予約語4文字色ボタン_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = 色.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				色_SYN_COLOR4.BackColor = 色.Color ;
		}
		private void 予約語3文字色ボタン_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = 色.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				色_SYN_COLOR3.BackColor = 色.Color ;
		}
		private void 予約語2文字色ボタン_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = 色.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				色_SYN_COLOR2.BackColor = 色.Color ;
		}
		private void 予約語1文字色ボタン_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = 色.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				色_SYN_COLOR1.BackColor = 色.Color ;
		}
		#endregion

		private void ButtonFirstEditorAdd2_Click(object sender, System.EventArgs e)
		{
			// デスクトップに 1Editor を登録
			string specialFolders= Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory ) ;
			try
			{
				vbAccelerator.Components.Shell.ShellLink slink = new vbAccelerator.Components.Shell.ShellLink() ;
				
				// コピー先の絶対パスを作る
				slink.ShortCutFile = specialFolders+ "\\1Editor.lnk" ;
				slink.Target = Application.ExecutablePath ;
				//ショートカットを作成
				slink.Save();
				//後片付け
				slink.Dispose() ;
			
				MessageBox.Show (this,"登録しました" ,"1Editor") ;
			}
			catch(Exception)
			{
				MessageBox.Show ("エラーが発生しました") ;
			}
		}
	}
}
