// Stand-in for 1EditorTray.exe, the tray helper that the options dialog starts from 1Editor.exe's
// folder and links into the Startup folder (frmOption.ToolbarPage.cs, buttonEnableTray_Click). The repo does
// not hold the real program. This one shows nothing and exits at once.
namespace Dalvalor.Tray
{
	static class Program
	{
		static int Main(string[] args)
		{
			return 0;
		}
	}
}
