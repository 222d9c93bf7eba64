using System;
using System.IO;

namespace Dalvalor.LorlaTra
{
	// The copy of this class that stays out of the build (the one in EventArgs.cs / EditorEvents.cs is built).
	/// <summary>
	/// ReadFileEventArgs の概要の説明です。
	/// </summary>
	public class ReadFileEventArgs:EventArgs
	{
		private string read_file_path_ = "";
		public string PathOfReadFile {
			get {
				return read_file_path_;
			}
			set {
				read_file_path_ = value;
			}
		}
		
		/// <summary>
		/// Null until assigned. This class never opens or disposes the reader.
		/// </summary>
		private StreamReader stream_ = null;
		public StreamReader Stream {
			get {
				return stream_;
			}
			set {
				stream_ = value;
			}
		}
	}
}
