/*
 * Switches the settings page shown in the option dialog and writes shell open commands for file
 * extensions. treeView1_AfterSelect first hides the settings panels, then matches the clicked
 * node's exact text to show at most one panel and set cnpms, and finally asks panel1 to repaint.
 * The two group nodes 全般 and 言語別 skip the hiding and record nothing. Every language page reuses
 * pnlForAllLang, lorlaTra1 and listSyurui: it sets a syntax, refills the category list, loads
 * sample source, then selects each category once through lstImportan_SelectedIndexChanged, ending
 * on index 0. btnAssoc_Click checks the typed extension, then writes one open command per checked
 * item of lstExtenson.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using Microsoft.Win32;
using Dalvalor.LorlaTra;
namespace Dalvalor
{
	public partial class frmOption : System.Windows.Forms.Form
	{
		/// <summary>
		/// Last tree node selected other than the group nodes 全般 and 言語別; in this file it is
		/// written only at the end of treeView1_AfterSelect.
		/// </summary>
		private System.Windows.Forms.TreeNode tnnn;

		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) 
		{
			// The group nodes skip this reset, so clicking 全般 or 言語別 leaves the previous page
			// visible. Every other node hides all fourteen panels first, so a node whose text
			// matches no branch below ends with no panel shown and cnpms unchanged.
			if (e.Node.Text != "全般" && 
				e.Node.Text != "言語別")
			{
				pnlCodeAssist.Visible = false;
				pnlGeneralFontAndColor.Visible = false;
				pnlPrint.Visible = false;
				pnlGeneralShow.Visible = false;
				pnlLanguage.Visible = false;
				pnlKeyboard.Visible = false;
				pnlGeneralOthers.Visible = false;
				pnlForAllLang.Visible = false;
				pnlAutoSave.Visible = false;
				pnlMacro.Visible = false;
				panelTray.Visible = false;
				pnlLanguageCustom.Visible = false;
				pnlToolbarAndContextmenu.Visible = false;
				pnlGeneralRegist.Visible = false;
			}
			// Each branch compares the node's full text exactly and case-sensitively, so changing
			// a node's text without changing its literal here stops that page from opening.
			if (e.Node.Text == "コードアシスタント")
			{
				cnpms = "コードアシスタント";
				pnlCodeAssist.Visible = true;
			}
			else if (e.Node.Text == "JavaServerPages")
			{
				// Only cnpms is set, so after the reset above no panel is visible for this node.
				cnpms = "JavaServerPages の設定 (現バージョンでは設定を変更できません)";
			}
			else if (e.Node.Text == "全般")
			{
			}
			else if (e.Node.Text == "フォント＆色")
			{
				cnpms = "フォント＆色";
				pnlGeneralFontAndColor.Visible = true;
			}
			else if (e.Node.Text == "表示")
			{
				cnpms = "表示";
				pnlGeneralShow.Visible = true;
			}
			else if (e.Node.Text == "ツールバー")
			{
				// Both lists are emptied and rebuilt from the file on every visit. Selecting this
				// node again therefore never doubles the entries, but it does drop any arrangement
				// that was not written back to the file.
				listToolbar.Items.Clear();
				listToolbar2.Items.Clear();
				// listToolbar shows the unused commands in the order of these adds.
				ArrayList tools = new ArrayList();
				tools.Add("新規作成");
				tools.Add("開く");
				tools.Add("インポート");
				tools.Add("保存");
				tools.Add("印刷");
				tools.Add("印刷プレビュー");
				tools.Add("元に戻す");
				tools.Add("やり直し");
				tools.Add("切り取り");
				tools.Add("コピー");
				tools.Add("貼り付け");
				tools.Add("全選択");
				tools.Add("行削除");
				tools.Add("ブックマーク設定、解除");
				tools.Add("前のブックマーク");
				tools.Add("次のブックマーク");
				tools.Add("ブックマーククリア");
				tools.Add("コメント");
				tools.Add("コメント解除");
				tools.Add("インデント解除");
				tools.Add("インデント");
				tools.Add("変換");
				tools.Add("ソース整形");
				tools.Add("書き込み禁止、解除");
				tools.Add("検索、置換");
				tools.Add("Grep");
				tools.Add("行強調");
				tools.Add("ファイル認識");
				tools.Add("マクロ");
				tools.Add("設定");

				ArrayList arryList = new ArrayList();
				// Reads the saved toolbar names from save\Toolbar beside the executable. The
				// resulting arryList then decides the contents of both lists below.
				frmFirstEditor.ReadFile(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\save\\Toolbar", out arryList);

				// A tool goes to listToolbar only when its exact, case-sensitive name is not in the
				// saved list. So a matching name never appears in both lists. Saved names that are
				// not in tools still go to listToolbar2, kept in file order.
				for(int i = 0; i < tools.Count; i++)
				{
					if (!arryList.Contains(tools[i].ToString()))
						listToolbar.Items.Add(tools[i].ToString());
				}
				if (arryList.Count > 0)
					listToolbar2.Items.AddRange(arryList.ToArray());

				// Setting SelectedIndex to 0 on an empty list throws, hence the count checks. An
				// empty saved list leaves listToolbar2 empty and puts all thirty tools in
				// listToolbar.
				if (listToolbar.Items.Count > 0)
					listToolbar.SelectedIndex = 0;

				if (listToolbar2.Items.Count > 0)
					listToolbar2.SelectedIndex = 0;

				// These run only after the lists are filled. If ReadFile throws, the reset above
				// has already hidden every panel, and cnpms, the repaint and tnnn are left
				// untouched.
				cnpms = "ツールバー";
				pnlToolbarAndContextmenu.Visible = true;
			}
			else if (e.Node.Text == "その他")
			{
				cnpms = "その他";
				pnlGeneralOthers.Visible = true;
			}
			else if (e.Node.Text == "登録")
			{
				cnpms = "登録";
				pnlGeneralRegist.Visible = true;
			}
			else if (e.Node.Text == "言語別")
			{
			}
			else if (e.Node.Text == "Java || J#")
			{
				// Every language page shares pnlForAllLang. Only the syntax, the category list and
				// the sample text in lorlaTra1 differ.
				lorlaTra1.Syntax = Syntaxtype.Java;

				// The literal "Java || J#" above is plain node text, not an operator. listSyurui
				// is cleared because every language page refills it, and the index walk below
				// assumes exactly these four items.
				listSyurui.Items.Clear();
				listSyurui.Items.Add("プリプロセッサ");
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "#if Dubug\n#endif\n// コメント \n/* コメント */\npublic class Class1\r\n{\r\n"
					+ "\tprivate String fString = \"JAVA\";\r\n\tprivate char fchar = 'J';\r\n}\r\n";

				// Walks the categories from the last index down to 0 and runs the shared handler
				// once for each, so every category is visited and index 0 stays selected. The
				// starting index must be the item count minus one. Here four items give 3, 2, 1,
				// 0. A higher start throws ArgumentOutOfRangeException, and a lower one skips the
				// last category.
				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Java の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "JavaScript")
			{
				lorlaTra1.Syntax = Syntaxtype.JavaScript;

				// Same four-item layout and 3-to-0 walk as the Java page, but with two keyword
				// groups and no preprocessor entry.
				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "// コメント\n/* コメント */\n"
					+ "var c; c = 'a';\nvar i;\nfor(i=1; i<10; i++){\n\tdocument.write(\"test<br>\");\n}";

				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "JavaScript の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Ruby")
			{
				lorlaTra1.Syntax = Syntaxtype.Ruby;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "require 'ABC'\n# コメント\nclass ClassA\n"
					+ "  def initialize\n    @elemNames = {}\n  end\n"
					+ "	print \"Hello World\"" 
					+ "\nend";

				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Ruby の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Python")
			{
				lorlaTra1.Syntax = Syntaxtype.Python;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "#コメント\nimport sys\n\nclass ClassA:\n\tdef __init__(self):\n"
					+ "\tself.elemNames = {}" 
					+ "\n\tbool a\n\tprint \"Hello World\"";

				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Python の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Perl")
			{
				lorlaTra1.Syntax = Syntaxtype.Perl;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "#!/usr/local/bin/perl\n\nsub SubA {\n\t"
					+ "@xx = (\"aa\", \"bb\");" 
                    + "\n\t$c = 'c';\n\t$hel = \"Hello World\";\n\tprintf($hel);\n}";

				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Perl の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Visual Basic")
			{
				lorlaTra1.Syntax = Syntaxtype.VisualBasic;

				// Three categories here, so the walk below starts at index 2.
				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "Class AAA\n\t' コメント\n"
					+ "	Public Function Method() As String" 
					+ "\n		AAA = \"戻り値\"\n    End Function\nEnd Class\n";

				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Visual Basic の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Bat")
			{
				lorlaTra1.Syntax = Syntaxtype.Bat;

				// Only two categories, so the walk covers indices 1 and 0.
				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード");

				lorlaTra1.Text = "rem コメント\nSET VAR = \"あああ\"\n"
					+ "IF %VAR% = \"\"\n	goto label1";

				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "バッチ の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "COBOL")
			{
				lorlaTra1.Syntax = Syntaxtype.Cobol;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "* コメント\nIDENTIFICATION  DIVISION.\nPROGRAM-ID.     PRG1.\n"
					+ "FILE-CONTROL.\n    SELECT file1 ASSIGN TO \"./file.dat\"\n";

				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "COBOL の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Delphi")
			{
				lorlaTra1.Syntax = Syntaxtype.Delphi;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント＆コンパイラディレクテブ");
				listSyurui.Items.Add("キーワード");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "{$APPTYPE CONSOLE}\n(*$DEFINE ABC*)\nprogram AAA;\nuses Windows,SysUtils;\nbegin\n"
					+ "\t{ コメント }\n\t(* コメント *)\n\tWriteln('プログラム開始'); // コメント\nend.";
				// CaretRight runs after the sample text is set and before the category walk; the
				// HTML and XML pages use the same order.
				lorlaTra1.CaretRight();
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Delphi の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "C++")
			{
				// Five categories, so the walk starts at index 4.
				lorlaTra1.Syntax = Syntaxtype.CPlus;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("プリプロセッサ");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "#include <iostream> // コメント\nusing namespace std;\n/* コメント */\nint main(){\n"
					+ "\tchar A = 'A';" 
					+ "\n\tcout << \"Hello world.\" << endl;\n\treturn 0;\n}\nMicrosoft拡張類  __cdecl __sealed ...";

				listSyurui.SelectedIndex = 4;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "C++ の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "C")
			{
				lorlaTra1.Syntax = Syntaxtype.C;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("プリプロセッサ");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "#include <stdio.h> // コメント\n/* コメント */\nint main(){\n"
					+ "\tchar A = 'A';" 
					+ "\n\tprintf(\"Hello world.\");\n\treturn 0;\n}\n";

				listSyurui.SelectedIndex = 4;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "C の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "C#")
			{
				lorlaTra1.Syntax = Syntaxtype.CSharp;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("プリプロセッサ");
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "#if Dubug\n#endif\n// コメント \n/* コメント */\npublic class Class1\r\n{\r\n"
					+ "\tprivate string fString = \"C#\";" 
					+ "\r\n\tprivate char fchar = 'C';\r\n}\r\n";

				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "C# の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Transact-SQL")
			{
				// Five categories with three keyword groups; the walk starts at index 4.
				lorlaTra1.Syntax = Syntaxtype.SQLServerSQL;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("キーワード３");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "/* コメント */\r\n-- コメント\r\nSELECT\r\n  COUNT(*)\r\n"
					+ "FROM\r\n  AAA\r\nWHERE\r\n"
					+ "  AAA.BB = 'test' AND AAA.C = 'TEST2'";

				listSyurui.SelectedIndex = 4;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Transact-SQL の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "PL/SQL")
			{
				// Uses the same sample SQL as the Transact-SQL page, with four categories and a
				// walk from index 3.
				lorlaTra1.Syntax = Syntaxtype.OracleSQL;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "/* コメント */\r\n-- コメント\r\nSELECT\r\n  COUNT(*)\r\nFROM\r\n  AAA\r\nWHERE\r\n"
					+ "  AAA.BB = 'test' AND AAA.C = 'TEST2'";

				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "PL/SQL の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "VBScript")
			{
				lorlaTra1.Syntax = Syntaxtype.VBScript;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "Option Explicit 'コメント\nDim str, obj\nSet objWSH = CreateObject(\"WScript.Shell\")\nstr = InputBox(\"入力してください\")\n"
					+ "IF str <> \"\" Then\n\tMsgBox str\nEnd IF";

				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "VBScript の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "HTML")
			{
				lorlaTra1.Syntax = Syntaxtype.HTML;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "<html>\n<!-- コメント -->\n"
					+ "<body onload=\"Load\" style=\"\">\n"
                    + "Hello World\n</body>\n</html>";
				lorlaTra1.CaretRight();
				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "HTML の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "XML")
			{
				lorlaTra1.Syntax = Syntaxtype.XML;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "<?xml version=\"1.0\"?>\n<!-- コメント -->\n<Person Telephone=\"000000\">\n\t<Name>dalvalor</Name>\n</Person>";
				lorlaTra1.CaretRight();
				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "XML の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "PostgreSQL")
			{
				// Same categories and sample text as the PL/SQL page; only the syntax and cnpms
				// differ.
				lorlaTra1.Syntax = Syntaxtype.PostgreSQL;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード１");
				listSyurui.Items.Add("キーワード２");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "/* コメント */\r\n-- コメント\r\nSELECT\r\n  COUNT(*)\r\nFROM\r\n  AAA\r\nWHERE\r\n"
					+ "  AAA.BB = 'test' AND AAA.C = 'TEST2'";

				listSyurui.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "PostgreSQL の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "DB2")
			{
				// Same sample SQL again, with three categories and a walk from index 2.
				lorlaTra1.Syntax = Syntaxtype.DB2;

				listSyurui.Items.Clear();
				listSyurui.Items.Add("コメント");
				listSyurui.Items.Add("キーワード");
				listSyurui.Items.Add("囲まれた文字");

				lorlaTra1.Text = "/* コメント */\r\n-- コメント\r\nSELECT\r\n  COUNT(*)\r\nFROM\r\n  AAA\r\nWHERE\r\n"
					+ "  AAA.BB = 'test' AND AAA.C = 'TEST2'";

				listSyurui.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				listSyurui.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "DB2 の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "マクロ")
			{
				cnpms = "マクロ";
				pnlMacro.Visible = true;
			}
			else if (e.Node.Text == "キーボード")
			{
				cnpms = "キーボード";
				pnlKeyboard.Visible = true;
			}
			else if (e.Node.Text == "印刷")
			{
				cnpms = "印刷";
				pnlPrint.Visible = true;
			}
			else if (e.Node.Text == "ファイル自動保存")
			{
				cnpms = "ファイル自動保存";
				pnlAutoSave.Visible = true;
			}
			else if (e.Node.Text == "カスタム")
			{
				// For this node and the 常駐 node below, cnpms differs from the node text.
				cnpms = "カスタム言語設定";
				pnlLanguageCustom.Visible = true;
			}
			else if (e.Node.Text == "常駐")
			{
				cnpms = "常駐設定";
				panelTray.Visible = true;
			}

			// Asks panel1 to repaint now that cnpms may have changed.
			panel1.Invalidate();

			// Group nodes are not recorded, so tnnn keeps the last real page node while a group
			// node is selected.
			if (e.Node.Text != "全般" && e.Node.Text != "言語別")
			{
				tnnn = e.Node;
			}
		}


		/// <summary>
		/// The language pages call the element list's handler by this name.
		/// </summary>
		private void lstImportan_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Every call in this file passes a null sender, and this method always passes null
			// event args, so on these calls listSyurui_MouseUp must not read either one.
			listSyurui_MouseUp(sender, null);
		}

		private void btnAssoc_Click(object sender, System.EventArgs e) 
		{
			// Lowercased first, so "TXT" passes the check as "txt".
			string exts = txtExtenson.Text.ToLower();
			string ext = "";

			// Any character outside a to z rejects the text: ".txt" fails on the dot and "mp3"
			// fails on the 3. Empty text has no characters, so it passes.
			for(int i = 0; i < exts.Length; i++)
			{
				if (exts[i] < 'a' || exts[i] > 'z')
				{
					// Returns before any registry write and leaves focus on txtExtenson.
					MessageBox.Show(this, "不正な拡張子です", "1Editor");
					txtExtenson.Focus();
					return;
				}
			}

			// One key is written per checked item of lstExtenson.
			for(int i = 0; i < lstExtenson.CheckedItems.Count; i++)
			{
				// Drops the first character of the item text, so ".txt" becomes "txt". A
				// one-character item gives an empty ext. An empty item makes Substring throw,
				// because its length argument is -1.
				ext = lstExtenson.CheckedItems[i].ToString().Substring(1, lstExtenson.CheckedItems[i].ToString().Length - 1);
                // Passes the key path ext + "file\shell\open\command" (for example
                // txtfile\shell\open\command), an empty string, and a command line made of the
                // quoted executable path followed by the quoted %1, which Windows replaces with
                // the opened file's path.
                frmFirstEditor.RegistryAccess(ext + "file\\shell\\open\\command", "", "\"" + Application.ExecutablePath + "\" \"%1\"");
			}
		}
	}
}
