/*
 * Control designer that adds one settings verb to the designer's verb list, built lazily on first
 * access.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

internal class LorlaTraDesigner : System.Windows.Forms.Design.ControlDesigner
{
	DesignerVerbCollection verbs = null;
	public override DesignerVerbCollection Verbs
	{
		get
		{
			// Created once and cached, so repeated reads return the same collection.
			if (verbs == null)
			{
				verbs = new DesignerVerbCollection();
				verbs.Add(new DesignerVerb("LorlaTraの設定...", new EventHandler(AttributeConfigurator_Designer)));
			}
				
			return verbs;
		}
	}
	private void AttributeConfigurator_Designer(Object sender, EventArgs e)
	{
		MessageBox.Show("まだ未実装");
	}
}
