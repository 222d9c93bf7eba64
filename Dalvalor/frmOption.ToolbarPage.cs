/*
 * Toolbar, color and shortcut handlers for the options form. Toolbar items move as strings between
 * listToolbar, the available entries, and 文字登録済み一覧, the registered entries; double-clicks reuse
 * the add and remove handlers, and saving writes the registered list beside the executable and has
 * mainForm reload it. Each color button keeps its picked color in its own BackColor. The shortcut
 * handlers save .lnk files with ShellLink into the Quick Launch or Startup folder, and the tray
 * handlers also launch the tray executable or delete its startup shortcut.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace Dalvalor
{
	public partial class frmOption : System.Windows.Forms.Form
	{
		/// <summary>
		/// Alias for listToolbar2; every registered-list handler below works through it.
		/// </summary>
		private System.Windows.Forms.ListBox 文字登録済み一覧 { get { return this.listToolbar2; } }

		private void listSyurui_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Reuses the mouse-up handling for keyboard selection changes, with a null sender and
			// null event args.
			listSyurui_MouseUp(null,null);
		}
		private void btnSpaceColor_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = colorDialog1.ShowDialog (this) ;
			// Cancel leaves the button color as it was; the shared colorDialog1 keeps the last
			// chosen color between buttons.
			if ( dr == DialogResult.OK )
				btnSpaceColor.BackColor = colorDialog1.Color ;
		}
		private void btnTabColor_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = colorDialog1.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				btnTabColor.BackColor = colorDialog1.Color ;
		}
		private void btnZenkakuColor_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = colorDialog1.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				btnZenkakuColor.BackColor = colorDialog1.Color ;
		}
		private void btnNewLineColor_Click(object sender, System.EventArgs e)
		{
			DialogResult dr ;
			dr = colorDialog1.ShowDialog (this) ;
			if ( dr == DialogResult.OK )
				btnNewLineColor.BackColor = colorDialog1.Color ;
		}

		/// <summary>
		/// ツリーコントロールが展開前に呼び出される
		/// </summary>
		private void treeView1_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
		}

		private void btnQuickLaunch_Click(object sender, System.EventArgs e)
		{
			// The shortcut is saved under the Quick Launch subfolder of the roaming
			// application-data folder.
			string specialFolders= Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) ;
			try
			{
				vbAccelerator.Components.Shell.ShellLink slink = new vbAccelerator.Components.Shell.ShellLink() ;
				
				// コピー先の絶対パスを作る
				slink.ShortCutFile = specialFolders+
					"\\Microsoft\\Internet Explorer\\Quick Launch\\1Editor.lnk" ;
				// The shortcut targets the full path of the running executable.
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


		/// <summary>
		/// 登録ボタンが押されてツールバー設定を実行
		/// </summary>
		private void btnAddToolButton_Click(object sender, System.EventArgs e)
		{
			// With nothing selected in the available list there is nothing to add.
			if (listToolbar.SelectedIndex == -1)
				return ;
			// Forces a selection so the insert below lands after a real entry instead of at -1 +
			// 1.
			if (文字登録済み一覧.Items.Count > 0 && 文字登録済み一覧.SelectedIndex == -1)
				文字登録済み一覧.SelectedIndex = 0 ;

			// The text is read before RemoveAt, because removing the item changes SelectedItem.
			string 選択先 = listToolbar.SelectedItem.ToString () ;
			listToolbar.Items.RemoveAt (listToolbar.SelectedIndex) ;
			if ( 文字登録済み一覧.Items.Count == 0 )
			{
				文字登録済み一覧.Items.Add ( 選択先 );
				文字登録済み一覧.SelectedIndex = 0 ;

			}
			else
			{
				// Inserts right after the current selection and selects it, e.g. selection 2 puts
				// the item at 3 and selection becomes 3.
				文字登録済み一覧.Items.Insert (文字登録済み一覧.SelectedIndex + 1 , 選択先 ) ;
				文字登録済み一覧.SelectedIndex++ ;
			}


		}

		/// <summary>
		/// 一覧内でダブルクリックした時に 登録する
		/// </summary>
		private void listToolbar_DoubleClick(object sender, System.EventArgs e)
		{
			btnAddToolButton_Click (null,null);
		}

		/// <summary>
		/// 登録済み一覧でダブルクリックした時に解除
		/// </summary>
		private void listToolbar2_DoubleClick(object sender, System.EventArgs e)
		{
			btnDeleteToolBarButton_Click (null,null); 
		}
		
		/// <summary>
		/// ツールバーの設定解除処理
		/// </summary>
		private void btnDeleteToolBarButton_Click(object sender, System.EventArgs e)
		{

			if (文字登録済み一覧.SelectedIndex == -1)
				return ;

			string 選択先 = 文字登録済み一覧.SelectedItem.ToString () ;
			文字登録済み一覧.Items.RemoveAt (文字登録済み一覧.SelectedIndex) ;

			// A "-" separator is dropped without being returned, since the separator button can
			// create any number of them.
			if ( 選択先 == "-" )
				return ;

			// Returned entries go to the end of the available list and become selected.
			listToolbar.Items.Insert (listToolbar.Items.Count , 選択先 ) ;
			listToolbar.SelectedIndex = listToolbar.Items.Count -1 ;

		}

		/// <summary>
		/// ツールバー区切り設定
		/// </summary>
		private void btnAddDeleteSeperetor_Click(object sender, System.EventArgs e)
		{
			// There is no selection check: at SelectedIndex -1 the separator goes to index 0 and
			// index 0 becomes selected.
			文字登録済み一覧.Items.Insert (文字登録済み一覧.SelectedIndex + 1 , "-") ;
			文字登録済み一覧.SelectedIndex++ ; 
		}

		/// <summary>
		/// 上げるボタン
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			if (文字登録済み一覧.SelectedIndex == -1)
				return ;
			if ( 文字登録済み一覧.SelectedIndex == 0 || 文字登録済み一覧.Items.Count  == 1)
				return ;
			string 選択先 = 文字登録済み一覧.SelectedItem.ToString () ;
			// The index is kept because RemoveAt changes the selection.
			int 保持位置 = 文字登録済み一覧.SelectedIndex ;
			文字登録済み一覧.Items.RemoveAt (文字登録済み一覧.SelectedIndex) ;
			// E.g. an item at 3 is removed, selection set to 2, the item inserted at 2 pushes the
			// old 2 down to 3, then 2 is reselected.
			文字登録済み一覧.SelectedIndex = 保持位置 - 1 ;
			文字登録済み一覧.Items.Insert (文字登録済み一覧.SelectedIndex , 選択先 ) ;
			文字登録済み一覧.SelectedIndex = 保持位置 - 1 ;

		}

		/// <summary>
		/// 下げるボタン
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			if (文字登録済み一覧.SelectedIndex == -1)
				return ;
			if ( 文字登録済み一覧.SelectedIndex == 文字登録済み一覧.Items.Count - 1  || 文字登録済み一覧.Items.Count  == 1)
				return ;
			string 選択先 = 文字登録済み一覧.SelectedItem.ToString () ;
			int 保持位置 = 文字登録済み一覧.SelectedIndex ;
			文字登録済み一覧.Items.RemoveAt (文字登録済み一覧.SelectedIndex) ;
			// E.g. an item at 1 in four is removed, selection set to 1, the item inserted at 2,
			// and the increment selects 2, the moved item.
			文字登録済み一覧.SelectedIndex = 保持位置 ;
			文字登録済み一覧.Items.Insert (文字登録済み一覧.SelectedIndex + 1 , 選択先 ) ;
			文字登録済み一覧.SelectedIndex ++ ;
		}

		/// <summary>
		/// OKボタン
		/// </summary>
		private void btnSaveToolbar_Click(object sender, System.EventArgs e)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList() ;
			// Items are copied in display order, separators included.
			list.AddRange (文字登録済み一覧.Items);
			// The file has to be written before LoadToolBar, which makes the main form rebuild its
			// toolbar.
			frmFirstEditor.WtiteFile (System.IO.Path.GetDirectoryName (Application.ExecutablePath) + "\\save\\Toolbar" , list) ;
			mainForm.LoadToolBar  ();
			
			MessageBox.Show (this,"設定しました" ,"1Editor") ;
			
		}

		private void buttonEnableTray_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process p = new System.Diagnostics.Process () ;
			// Starts the tray program at once; Dispose releases only the Process object, not the
			// started process.
			p.StartInfo.FileName = System.IO.Path.GetDirectoryName (Application.ExecutablePath) + "\\1EditorTray.exe";    
			p.Start(); 
			p.Dispose() ;
			
			// A shortcut in the Startup folder launches the tray program at each logon.
			string specialFolders= Environment.GetFolderPath( Environment.SpecialFolder.Startup ) ;
			try
			{
				vbAccelerator.Components.Shell.ShellLink slink = new vbAccelerator.Components.Shell.ShellLink() ;
				
				// コピー先の絶対パスを作る
				slink.ShortCutFile = specialFolders+
					"\\1EditorTray.lnk" ;
				slink.Target = System.IO.Path.GetDirectoryName (Application.ExecutablePath) + "\\1EditorTray.exe";
				//ショートカットを作成
				slink.Save();
				//後片付け
				slink.Dispose() ;
			
				MessageBox.Show (this,"有効にしました" ,"1Editor") ;
			}
			catch(Exception)
			{
				MessageBox.Show ("エラーが発生しました") ;
			}
		}

		private void buttonDisableTray_Click(object sender, System.EventArgs e)
		{
			string specialFolders= Environment.GetFolderPath( Environment.SpecialFolder.Startup ) ;
			// Deleting the shortcut only stops future logon launches; a running tray process keeps
			// running, as the message says.
			File.Delete (specialFolders+ "\\1EditorTray.lnk");
			MessageBox.Show (this,"無効にしました、現在実行中の場合手動で終了してください" ,"1Editor") ;
		}
	}
}
