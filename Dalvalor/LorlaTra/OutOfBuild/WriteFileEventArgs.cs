using System;
using System.IO;

namespace Dalvalor.LorlaTra
{
	// The copy of this class that stays out of the build (the one in EventArgs.cs / EditorEvents.cs is built).
	/// <summary>
	/// WriteFileEventArgs の概要の説明です。
	/// </summary>
	public class WriteFileEventArgs:EventArgs
	{
		private string write_file_path_ = "";
		public string PathOfWriteFile {
			get {
				return write_file_path_;
			}
			set {
				write_file_path_ = value;
			}
		}
		
		/// <summary>
		/// Null until assigned. This class never opens, flushes or disposes the writer.
		/// </summary>
		private StreamWriter stream_ = null;
		public StreamWriter Stream {
			get {
				return stream_;
			}
			set {
				stream_ = value;
			}
		}
	}
}
