using System;

namespace Dalvalor.LorlaTra
{
	// The copy of this class that stays out of the build (the one in EventArgs.cs / EditorEvents.cs is built).
	/// <summary>
	/// AfterFileDropedEventArgs の概要の説明です。
	/// </summary>
	public class AfterFileDropedEventArgs:EventArgs
	{
		/// <summary>
		/// 読み込みに成功した場合はtrue，失敗場合はfalseを表す
		/// </summary>
		private bool read_flg_ = false;
		/// <summary>
		/// Starts as false until someone assigns it.
		/// </summary>
		public bool ReadFlg {
			get {
				return read_flg_;
			}
			set {
				read_flg_ = value;
			}
		}
		
		/// <summary>
		/// 読み込んだファイルの拡張子を表す（小文字）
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
		/// 読み込んだファイルのパスを表す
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
		
	}
}
