/*
 * Tool window that is a single RichTextBox filling the client area, exposed through the internal
 * richTextOutput_Err field so code in the same assembly can put text in it; it does not appear in
 * the taskbar.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dalvalor
{
	/// <summary>
	/// frmOutputErr の概要の説明です。
	/// </summary>
	public class frmOutputErr : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.RichTextBox richTextOutput_Err;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmOutputErr()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.richTextOutput_Err = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// richTextOutput_Err
			// 
			this.richTextOutput_Err.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextOutput_Err.Location = new System.Drawing.Point(0, 0);
			this.richTextOutput_Err.Name = "richTextOutput_Err";
			this.richTextOutput_Err.Size = new System.Drawing.Size(682, 170);
			this.richTextOutput_Err.TabIndex = 0;
			this.richTextOutput_Err.Text = "";
			// 
			// frmOutputErr
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(682, 170);
			this.Controls.Add(this.richTextOutput_Err);
			this.FormBorderStyle =System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "frmOutputErr";
			this.ShowInTaskbar = false;
			this.Text = "標準出力、エラー";
			this.ResumeLayout(false);

		}
	}
}
