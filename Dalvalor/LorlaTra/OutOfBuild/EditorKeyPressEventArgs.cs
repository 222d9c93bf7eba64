using System;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	// The copy of this class that stays out of the build (the one in EventArgs.cs / EditorEvents.cs is built).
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
