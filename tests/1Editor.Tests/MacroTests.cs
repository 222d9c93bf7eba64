using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Dalvalor.Tests
{
	// Macros: the macro editor compiles C# and VB macros (Scripting on CodeDom: mcs, and vbnc from
	// stubs/, put on PATH here) and runs them against the main form; frmRunMacro runs .mexe files; the key
	// macro (Keymacro.mexe) records and plays back keys; Macros\StartUp runs at start. The program
	// reads its files beside Application.ExecutablePath (the test host's), with backslashes that
	// MONO_IOMAP=all maps, as under the README's start command; the setup puts them there.
	public class MacroTests : IDisposable
	{
		static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
		readonly frmFirstEditor main;

		static MacroTests()
		{
			// VB macros run vbnc from PATH: the stand-in in the repo's stubs/ folder.
			string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
			Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
		}

		public MacroTests()
		{
			Directory.CreateDirectory(ExeDir + "\\save");
			File.WriteAllText(ExeDir + "\\save\\UserASMB", "");
			File.WriteAllText(ExeDir + "\\save\\RegMacros", "");
			Directory.CreateDirectory(ExeDir + "\\Macros\\bin");
			// Macros are compiled against 1Editor.exe beside the executable (frmMacroEditor.cs).
			File.Copy(typeof(frmFirstEditor).Assembly.Location, ExeDir + "\\1Editor.exe", true);
			main = new frmFirstEditor();
		}

		public void Dispose()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
			main.Dispose();
			foreach (string f in Directory.GetFiles(ExeDir + "\\Macros\\bin", "test*.mexe")) File.Delete(f);
		}

		static object Field(object target, string name)
		{
			return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}

		static void Click(object target, string handler)
		{
			Run(() => Call(target, handler, null, EventArgs.Empty));
		}

		// A job that fails says so in a message box (under Mono a form, MessageBoxForm): a timer
		// closes it, so the test fails on the job's outcome instead of waiting for an answer.
		static void Run(Action job)
		{
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray()) box.Close();
			};
			timer.Start();
			try
			{
				job();
			}
			finally
			{
				timer.Dispose();
			}
		}

		static MenuItem MenuItem(Menu menu, string text)
		{
			foreach (MenuItem m in menu.MenuItems)
			{
				if (m.Text == text) return m;
				MenuItem found = MenuItem(m, text);
				if (found != null) return found;
			}
			return null;
		}

		// A macro editor whose text is its C# skeleton with body in place of "//TODO".
		frmMacroEditor EditorWith(string body)
		{
			var ed = new frmMacroEditor(main);
			Dalvalor.LorlaTra.LorlaTra text = (Dalvalor.LorlaTra.LorlaTra)Field(ed, "lorlaTra1");
			text.Text = text.Text.Replace("//TODO", body);
			return ed;
		}

		[Fact]
		public void CSharpMacroFromTheSkeletonChangesTheMainText()
		{
			frmMacroEditor ed = EditorWith("Document.Text = \"from C#\";");
			Click(ed, "menuItem4_Click");
			Assert.Equal("from C#", main.EditorComp.Text);
		}

		[Fact]
		public void VBMacroFromTheSkeletonChangesTheMainText()
		{
			var ed = new frmMacroEditor(main);
			Dalvalor.LorlaTra.LorlaTra text = (Dalvalor.LorlaTra.LorlaTra)Field(ed, "lorlaTra1");
			Click(ed, "VB_Click");
			text.Text = "";
			Click(ed, "VBScriptDefalutcode_Click");
			text.Text = text.Text.Replace("'TODO", "Document.Text = \"from VB\"");

			Click(ed, "menuItem4_Click");

			Assert.Equal("from VB", main.EditorComp.Text);
		}

		[Fact]
		public void CompileErrorIsListedWithItsLineAndJumpsThere()
		{
			main.EditorComp.Text = "unchanged";
			frmMacroEditor ed = EditorWith("Document.Text = ;");
			ed.Show();
			Click(ed, "menuItem4_Click");

			ListView list = (ListView)Field(ed, "listView1");
			Assert.Equal("9", list.Items[0].Text);
			Assert.Equal("unchanged", main.EditorComp.Text);
			list.Items[0].Selected = true;
			Click(ed, "listView1_DoubleClick");
			Assert.Equal(9, ((Dalvalor.LorlaTra.LorlaTra)Field(ed, "lorlaTra1")).CurrentLine);
		}

		[Fact]
		public void CompiledMexeRunsFromRunMacroWithItsArguments()
		{
			frmMacroEditor ed = EditorWith("Document.Text = string.Join(\",\", Parameter.Items);");
			((TextBox)Field(ed, "textBox1")).Text = "testArgs";
			Click(ed, "menuItem11_Click");
			string mexe = ExeDir + "\\Macros\\bin\\testArgs.mexe";
			Assert.True(File.Exists(mexe));

			Run(() => Call(new frmRunMacro(main), "RunMacro", mexe, "a  b"));

			Assert.Equal(mexe + ",a,b", main.EditorComp.Text);
		}

		// Run macro opened from the menu, on a file that is no macro: the warning is answered, the
		// error message is shown, and the dialog returns (a guard disposes a dialog that stays).
		[Fact]
		public void RunMacroOnABrokenFileShowsTheErrorAndReturns()
		{
			string broken = ExeDir + "\\Macros\\bin\\testBroken.mexe";
			File.WriteAllText(broken, "no assembly");
			string shown = null;
			var boxes = new Timer { Interval = 100 };
			boxes.Tick += (s, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
				{
					shown = (string)Field(box, "msgbox_text");
					box.DialogResult = DialogResult.Yes;
				}
			};
			var guard = new Timer { Interval = 5000 };
			ShownDialogs.WhenShown<frmRunMacro>(run =>
			{
				((TextBox)Field(run, "txtMacroFile")).Text = broken;
				guard.Tick += (s, e) => { guard.Stop(); shown = "stayed"; run.Dispose(); };
				guard.Start();
				boxes.Start();
				Call(run, "btnEXE_Click", null, EventArgs.Empty);
			});
			Call(main, "mnuMacroRun_Click", null, EventArgs.Empty);
			guard.Dispose();
			boxes.Dispose();

			Assert.Equal("マクロ：" + broken + "\nの実行時、エラーが発生しました", shown);
		}

		[Fact]
		public void RegisteredMacroFillsFileAndArguments()
		{
			File.WriteAllText(ExeDir + "\\save\\RegMacros", "/m/one.mexe | x y\r\n/m/two.mexe");
			var run = new frmRunMacro(main);
			Click(run, "combRegMacros_DropDown");
			ComboBox reg = (ComboBox)Field(run, "combRegMacros");
			Assert.Equal(2, reg.Items.Count);

			reg.SelectedIndex = 0;
			Click(run, "combRegMacros_SelectionChangeCommitted");

			Assert.Equal("/m/one.mexe", ((TextBox)Field(run, "txtMacroFile")).Text);
			Assert.Equal("x y", ((TextBox)Field(run, "txtArgs")).Text);
		}

		[Fact]
		public void EditorsOwnTextRunsAsMacro()
		{
			main.EditorComp.Text = "class Macro : Dalvalor.EditorMacro { public override object Main() { Document.Text = \"ran myself\"; return null; } }";
			Run(() => MenuItem(main.Menu, "エディタ内のソースで実行(&D)").PerformClick());
			Assert.Equal("ran myself", main.EditorComp.Text);
		}

		[Fact]
		public void KeyMacroRecordsTypedKeysAndPlaysThemBack()
		{
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Keymacro.mexe"), ExeDir + "\\Keymacro.mexe", true);
			main.EditorComp.Text = "";
			Run(() => MenuItem(main.Menu, "キーマクロ(&K)...").PerformClick());
			Form keys = Application.OpenForms.Cast<Form>().Single(f => f.Name == "Form1");
			Control typing = (Control)Field(main.EditorComp, "MainEditor");
			MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
			MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);

			((Button)keys.Controls["buttonStart"]).PerformClick();
			keyPress.Invoke(typing, new object[] { new KeyPressEventArgs('a') });
			keyDown.Invoke(typing, new object[] { new KeyEventArgs(Keys.Enter) });
			keyPress.Invoke(typing, new object[] { new KeyPressEventArgs('b') });
			((Button)keys.Controls["buttonStop"]).PerformClick();
			Assert.Equal("a\r\nb", main.EditorComp.Text);
			main.EditorComp.Text = "";
			Run(() => ((Button)keys.Controls["buttonRun"]).PerformClick());

			Assert.Equal("a\r\nb", main.EditorComp.Text);

			// A macro file plays Enter under the name .NET records it by (Return), and one that
			// breaks off at a bad line gives the keyboard back to the editor.
			// (Mono's dialog would start in the folder it was last in, or Desktop, which may be gone.)
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), file = Path.Combine(folder, "bad.keymac");
			Directory.CreateDirectory(folder);
			File.WriteAllText(file, "1\a0\a0\a0\ay\r\n0\a0\a0\a0\aReturn\r\n0");
			main.EditorComp.Text = "";
			FileDialog open = (FileDialog)Field(keys, "openFileDialog1");
			open.InitialDirectory = folder;
			var choose = new Timer { Interval = 100 };
			choose.Tick += (s, e) =>
			{
				if (ShownDialogs.FormOf(open).Visible) ShownDialogs.ChooseFile(open, file);
			};
			choose.Start();
			try { Run(() => ((Button)keys.Controls["buttonRunFromFile"]).PerformClick()); }
			finally { choose.Dispose(); Directory.Delete(folder, true); }
			keyPress.Invoke(typing, new object[] { new KeyPressEventArgs('x') });
			Assert.Equal("y\r\nx", main.EditorComp.Text);
		}

		// The start (OpenParameters) opens the file and line named on its command line, which here
		// is the test host's: it runs in a process of its own, beside 1Editor.exe and its files.
		const string StartSource = @"class Start {
			[System.STAThread]
			static void Main() {
				var main = new Dalvalor.frmFirstEditor();
				main.GetType().GetMethod(""OpenParameters"", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, new object[] { null, System.EventArgs.Empty });
				System.Console.Write(main.EditorComp.Text);
			}
		}";

		[Fact]
		public void StartUpMacroRunsAtStart()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string editor = typeof(frmFirstEditor).Assembly.Location;
			var options = new System.CodeDom.Compiler.CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll", editor }, Path.Combine(dir, "StartTest.exe"));
			options.GenerateExecutable = true;
			Assert.Empty(new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(options, StartSource).Errors);
			string mexe = Path.Combine(dir, "Macros", "StartUp", "test.mexe");
			Directory.CreateDirectory(Path.GetDirectoryName(mexe));
			Scripting.CompileScript("class Macro : Dalvalor.EditorMacro { public override object Main() { Document.Text = \"started\"; return null; } }",
				editor, Scripting.Languages.CSharp, true, mexe, null);
			// Without the warning (Macro/Warning other than 1) the macro runs unasked.
			string config = Path.Combine(dir, "1Editor.xml");
			byte[] xml = File.ReadAllBytes(config);
			var doc = new XmlDocument();
			doc.Load(config);
			doc.SelectSingleNode("//Macro/Warning").InnerText = "0";
			// A code assistant with no waiting time saved takes the default, "1.0".
			doc.SelectSingleNode("//CodeAssistant/Use").InnerText = "1";
			XmlNode wait = doc.SelectSingleNode("//CodeAssistant/WaitingTime");
			wait.ParentNode.RemoveChild(wait);
			doc.Save(config);
			string text;
			try
			{
				var start = new System.Diagnostics.ProcessStartInfo("mono", "StartTest.exe") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
				using (var p = System.Diagnostics.Process.Start(start))
				{
					var output = p.StandardOutput.ReadToEndAsync();
					if (!p.WaitForExit(60000)) p.Kill();
					text = output.Result;
				}
			}
			finally
			{
				File.WriteAllBytes(config, xml);
				File.Delete(mexe);
			}
			Assert.Equal("started", text);
		}
	}
}
