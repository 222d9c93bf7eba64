using System;
using System.Linq;
using System.Reflection;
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

		// Mono shows a file dialog as a form of its own (CommonDialog.form) with its own controls.
		public static Form FormOf(CommonDialog dialog)
		{
			return (Form)typeof(CommonDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
		}

		// Types the file name into a shown file dialog and presses its OK button.
		public static void ChooseFile(FileDialog dialog, string file)
		{
			((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
			((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
		}

		// Runs the action while a timer answers the first message box with the given result and
		// returns its text (Mono shows MessageBox as a form of its own, MessageBoxForm, with the
		// text in msgbox_text).
		public static string AnswerMessageBox(DialogResult answer, Action action)
		{
			string shown = null;
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
				if (box == null) return;
				timer.Stop();
				shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
				box.DialogResult = answer;
			};
			timer.Start();
			action();
			timer.Dispose();
			return shown;
		}
	}
}
