using System;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// Carries a Keys code rather than the char that Windows Forms KeyPressEventArgs carries.
	/// </summary>
	public delegate void EditorKeyPressEventHandler(object sender, EditorKeyPressEventArgs e);

	/// <summary>
	/// EditorKeyPressEventArgs の概要の説明です。
	/// </summary>
	public class EditorKeyPressEventArgs:EventArgs
	{
		private Keys key_code_;
		public Keys KeyCode {
			get {
				return key_code_;
			}
			set {
				key_code_ = value;
			}
		}
		
		private bool handled_ = false;
		public bool Handled {
			get {
				return handled_;
			}
			set {
				handled_ = value;
			}
		}
	}
}
