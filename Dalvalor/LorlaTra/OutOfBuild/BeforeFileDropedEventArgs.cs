using System;

namespace Dalvalor.LorlaTra
{
	// The copy of this class that stays out of the build (the one in EventArgs.cs / EditorEvents.cs is built).
	/// <summary>
	/// BeforeFileDropedEventArgs の概要の説明です。
	/// </summary>
	public class BeforeFileDropedEventArgs:EventArgs
	{
		/// <summary>
		/// ドロップされた拡張子（小文字）を表す
		/// </summary>
		private string file_ext_ = "";
		/// <summary>
		/// FileExt and FilePath start as empty strings, not null.
		/// </summary>
		public string FileExt {
			get {
				return file_ext_;
			}
			set {
				file_ext_ = value;
			}
		}
		
		/// <summary>
		/// ドロップされたファイルのパス
		/// </summary>
		private string file_path_ = "";
		public string FilePath {
			get {
				return file_path_;
			}
			set {
				file_path_ = value;
			}
		}

		/// <summary>
		/// 読み込みを行うかどうか。
		/// true:行う／false:行わない
		/// </summary>
		private bool flg_for_read_file_ = false;
		/// <summary>
		/// Starts as false, so it means "do not read" until set to true.
		/// </summary>
		public bool Flg4ReadFile {
			get {
				return flg_for_read_file_;
			}
			set {
				flg_for_read_file_ = value;
			}
		}
	}
}
