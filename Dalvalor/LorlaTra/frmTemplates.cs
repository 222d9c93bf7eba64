/*
 * Lists the template names of the editor that is active in the owner form, and inserts the chosen
 * one into that editor. Load and InsertSelected each look the editor up again through FindEditor,
 * so Owner must be set before the form is shown. With no owner or no editor, the list stays empty
 * and Enter or double-click does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// テンプレートの選択（Ctrl+T）: 持ち主のフォームで今使っているエディタの Delphi のテンプレート
	/// （DelphiTemplates で展開される「～宣言」）を一覧にし、選んだもの（ダブルクリックか Enter）を
	/// そのエディタのキャレットの所へ入れて閉じる。Esc で何もせずに閉じる。
	/// </summary>
	public class frmTemplates : Form
	{
		private ListBox lstTemplates;

		public frmTemplates()
		{
			lstTemplates = new ListBox();
			lstTemplates.Dock = DockStyle.Fill;
			// Without this, the docked list would snap its height to whole rows and could leave a
			// gap at the bottom.
			lstTemplates.IntegralHeight = false;
			lstTemplates.DoubleClick += new EventHandler(lstTemplates_DoubleClick);
			lstTemplates.KeyDown += new KeyEventHandler(lstTemplates_KeyDown);

			ClientSize = new Size(200, 240);
			Controls.Add(lstTemplates);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "テンプレート";
			Load += new EventHandler(frmTemplates_Load);
		}

		private void frmTemplates_Load(object sender, EventArgs e)
		{
			LorlaTra editor = FindEditor();
			if (editor != null)
			{
				lstTemplates.Items.AddRange(editor.TemplateNames());
			}
			if (lstTemplates.Items.Count > 0)
			{
				// Preselecting the first row lets Enter insert it at once; an empty list keeps
				// SelectedIndex at -1, which InsertSelected treats as nothing chosen.
				lstTemplates.SelectedIndex = 0;
			}
		}

		private void lstTemplates_DoubleClick(object sender, EventArgs e)
		{
			InsertSelected();
		}

		private void lstTemplates_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				InsertSelected();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		private void InsertSelected()
		{
			LorlaTra editor = FindEditor();
			if (editor == null || lstTemplates.SelectedIndex == -1)
			{
				return;
			}
			editor.InsertTemplate(lstTemplates.SelectedItem.ToString());
			// The form closes only after an insertion, so with nothing selected it stays open.
			Close();
		}

		/// <summary>
		/// 持ち主のフォームで今アクティブなエディタ。ActiveControl は入れ子のコンテナごとに
		/// 持たれるので、内側へたどりながら、それぞれの親にエディタがないかを見る。
		/// </summary>
		private LorlaTra FindEditor()
		{
			Control control = Owner == null ? null : Owner.ActiveControl;
			while (control != null)
			{
				// Walking up the parents finds the editor even when the focused control is nested
				// inside it.
				for (Control parent = control; parent != null; parent = parent.Parent)
				{
					if (parent is LorlaTra)
					{
						return (LorlaTra)parent;
					}
				}
				ContainerControl container = control as ContainerControl;
				// A control that is not a container ends the descent, and the method returns null.
				control = container == null ? null : container.ActiveControl;
			}
			return null;
		}
	}
}
