/*
 * Declares handler delegates for editor key-down and key-up events sharing one argument type.
 */
using System;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	public delegate void EditorKeyDownEventHandler(object sender, EditorKeyEventArgs e);
	public delegate void EditorKeyUpEventHandler(object sender, EditorKeyEventArgs e);
}
