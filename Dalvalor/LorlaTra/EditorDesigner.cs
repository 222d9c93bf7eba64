/*
 * Empty ComponentDesigner subclass; every design-time behaviour comes from the base class.
 */
using System.ComponentModel.Design;

internal class EditorDesigner : System.ComponentModel.Design.ComponentDesigner
{
	public EditorDesigner()
	{
	}
}
