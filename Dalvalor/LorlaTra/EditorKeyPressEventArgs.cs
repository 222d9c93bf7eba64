/*
 * Declares the handler delegate for editor key-press events and their arguments.
 */
using System;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	public delegate void EditorKeyPressEventHandler(object sender, EditorKeyPressEventArgs e);
}
