// Stand-in for vbAccelerator.Components.Shell.ShellLink, the outside wrapper of the Windows shell's
// IShellLink that the options dialog uses to make shortcuts (frmOption.FontStyleButtons.cs, frmOption.ToolbarPage.cs). No
// registry serves it. Only what the dialog uses is here: ShortCutFile, Target, Save() and
// Dispose(). Save() writes a plain freedesktop-style entry (text) at ShortCutFile that starts
// Target.
using System;
using System.IO;
using System.Text;

namespace vbAccelerator.Components.Shell
{
	public class ShellLink : IDisposable
	{
		private string shortCutFile = "";
		private string target = "";

		/// <summary>
		/// The file the shortcut is written to.
		/// </summary>
		public string ShortCutFile
		{
			get { return shortCutFile; }
			set { shortCutFile = value; }
		}

		/// <summary>
		/// The program the shortcut starts.
		/// </summary>
		public string Target
		{
			get { return target; }
			set { target = value; }
		}

		/// <summary>
		/// Writes the shortcut. A missing folder throws, as the shell's Save does.
		/// </summary>
		public void Save()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("[Desktop Entry]\n");
			sb.Append("Type=Application\n");
			sb.Append("Name=" + Path.GetFileNameWithoutExtension(shortCutFile.Replace('\\', '/')) + "\n");
			sb.Append("Exec=\"" + target + "\"\n");
			File.WriteAllText(shortCutFile, sb.ToString(), new UTF8Encoding(false));
		}

		public void Dispose()
		{
		}
	}
}
