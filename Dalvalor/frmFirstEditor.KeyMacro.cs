/*
 * Runs a key macro for the main editor form: it loads Keymacro.mexe from the executable's folder
 * as an assembly, then invokes Init and Main on its Macro type. It also handles a timer tick that
 * runs one pending OpenParameters call, and declares editor constants and the user-defined
 * shortcut event types.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using Dalvalor.LorlaTra;
using CodeTemplates;

namespace Dalvalor
{
	/// <summary>
	/// メインフォーム
	/// </summary>
	public partial class frmFirstEditor : System.Windows.Forms.Form {

		/// <summary>
		/// キーマクロを実行します.
		/// </summary>
		private void mnuKeyMacro_Click(object sender, System.EventArgs e)
		{
			string macroPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Keymacro.mexe";

			// The argument array always holds exactly one element, the macro path.
			ArrayList argList = new ArrayList();
			argList.Add(macroPath);
			string[] args = new string[argList.Count];
			argList.CopyTo(args);

			try
			{
				// Any failure lands in the catch below, including a missing file, a missing Macro
				// type or method (null lookups), or an exception thrown by the macro itself.
				Assembly asm = Assembly.LoadFrom(macroPath);
				object macro = asm.CreateInstance("Macro");
				Type macroType = asm.GetType("Macro");
				MethodInfo method = macroType.GetMethod("Init");
				// Init must run before Main; it receives this form and the argument array.
				method.Invoke(macro, new object[] { this, args });
				// Main is invoked with no arguments, so it must take no parameters.
				method = macroType.GetMethod("Main");
				method.Invoke(macro, null);
			}
			catch (Exception)
			{
				MessageBox.Show(this, "マクロ：" + macroPath + "\nの実行時、エラーが発生しました", "1Editor");
			}
		}

		/// <summary>
		/// 遅延処理用タイマーのイベントです.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disabling first makes each tick a one-shot; the timer must be re-enabled to run
			// again.
			timer1.Enabled = false;
			if (openParametersPending)
			{
				// The flag is cleared before OpenParameters runs, so a request raised during it arms a new run.
				openParametersPending = false;
				try
				{
					this.Cursor = Cursors.WaitCursor;
					OpenParameters(null, null);
				}
				finally
				{
					// Restores the cursor even when OpenParameters throws.
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// FileFilter alternates description and pattern separated by '|', as file dialog filters
		/// expect, ending with a catch-all pair.
		/// </summary>
		private struct EditorConst {
			// 背景のイメージ
			static public readonly string[] BackImages = null;
			// タイトルバーにセットする文字列
			static public readonly string TitleText = " - 1Editor 　";
			// ファイルダイアログ（開く、保存用のフィルタ）
			static public readonly string FileFilter = "テキストファイル(*.txt)|*.txt|" +
				"Java(*.java;*.jsl)|*.java;*.jsl|" +
				"C#(*.cs)|*.cs|" +
				"C言語(*.c)|*.c|" +
				"C++(*.cpp;*.cxx;*.h)|*.cpp;*.cxx;*.h|" +
				"Visual Basic(*.vb;*.frm;*.bas)|*.vb;*.frm;*.bas|" +
				"Delphi(*.pas;*.dpr)|*.pas;*.dpr|" +
				"SQL(*.sql)|*.sql|" +
				"HTML(*.html;*.htm)|*.html;*.htm|" +
				"XML(*.xml)|*.xml|" +
				"VBScript(*.vbs)|*.vbs|" +
				"JavaScript(*.js)|*.js|" +
				"JavaServerPages(*.jsp)|*.jsp|" +
				"バッチ(*.bat)|*.bat|" +
				"Perl(*.pl)|*.pl|" +
				"Python(*.py)|*.py|" +
				"Ruby(*.rb)|*.rb|" +
				"COBOL(*.cbl)|*.cbl|" +
				"すべて(*.*)|*.*";
		}

		/// <summary>
		/// ユーザ定義ショートカットトイベントのハンドラです.
		/// </summary>
		public delegate void ShortCutEventHandler(object sender, ShortCutEventArgs e);

		#region private delegate int EnumWindowsCallback(IntPtr hWnd, int lParam);
		private delegate int EnumWindowsCallback(IntPtr hWnd, int lParam);
		#endregion

		/// <summary>
		/// ユーザ定義ショートカットトイベントの引数を保持するクラスです.
		/// </summary>
		public class ShortCutEventArgs : EventArgs
		{
			/// <summary>
			///  ショートカットキー
			/// </summary>
			public Keys MyKeys;
			/// <summary>
			/// 処理済みならtrue
			/// </summary>
			public bool Handled;
			/// <summary>
			/// ショートカットキーを指定して、EventArgsの新しいインスタンスを初期化します。
			/// </summary>
			/// <param name="k">ショートカットキー</param>
			public ShortCutEventArgs(Keys k)
			{
				// Handled starts false so a new event counts as unprocessed until a handler sets
				// it.
				MyKeys = k;
				Handled = false;
			}	
		}
	}
}
