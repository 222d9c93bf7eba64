using System;
using System.Linq;
using System.Windows.Forms;

namespace Dalvalor.Tests
{
	// Drives a dialog that the program shows modally, as a person would: a timer of its own waits
	// until a form of the type is shown, stops, and acts on it (a nested dialog needs a timer of
	// its own, since Mono does not tick a timer again while its handler runs).
	static class ShownDialogs
	{
		public static void WhenShown<T>(Action<T> act) where T : Form
		{
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				timer.Dispose();
				act(form);
			};
			timer.Start();
		}
	}
}
