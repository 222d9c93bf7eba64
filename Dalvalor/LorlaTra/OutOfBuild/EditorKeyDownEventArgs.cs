using System;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	// The copy of this class that stays out of the build (the one in EventArgs.cs / EditorEvents.cs is built).
	/// <summary>
	/// EditorKeyDownEventArgs の概要の説明です。
	/// </summary>
	public class EditorKeyEventArgs:EventArgs
	{
		private ControlModifier modifier_;
		public ControlModifier Modifier {
			get {
				return modifier_;
			}
			set {
				modifier_ = value;
			}
		}
		
		private Keys key_code_;
		public Keys KeyCode {
			get {
				return key_code_;
			}
			set {
				key_code_ = value;
			}
		}
		
		/// <summary>
		/// Starts as false until someone assigns it.
		/// </summary>
		private bool handled_ = false;
		public bool Handled {
			get {
				return handled_;
			}
			set {
				handled_ = value;
			}
		}
		
		/// <summary>
		/// Starts at -1, which is outside any valid string index, until assigned.
		/// </summary>
		private int insert_position_ = -1;
		public int InsertPosition {
			get {
				return insert_position_;
			}
			set {
				insert_position_ = value;
			}
		}
	}
}
