using System.Windows.Forms;

namespace Dalvalor.EditorBase
{
	public class EditorBase : UserControl
	{
	}
}
