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
		/// The last page node selected in the tree. Grouping nodes never overwrite it.
		/// </summary>
		private System.Windows.Forms.TreeNode tnnn;

		/// <summary>
		/// Shows the page for the selected node by matching its exact text. A label that matches no
		/// branch still hides every panel and repaints the heading.
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) 
		{
			// The grouping nodes 全般 and 言語別 have no page. They skip this hide step and every
			// branch below, so whatever panel was already shown stays visible.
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
			if (e.Node.Text == "コードアシスタント")
			{
				cnpms = "コードアシスタント";
				pnlCodeAssist.Visible = true;
			}
			else if (e.Node.Text == "JavaServerPages")
			{
				// No panel is made visible here. After the hide step above, this page shows only
				// its heading.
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
				// Both lists are cleared first because this branch runs every time the page is
				// selected. Without the clear, items would pile up on each visit.
				listToolbar.Items.Clear();
				listToolbar2.Items.Clear();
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
				// ReadFile fills arryList with the saved selection from save\Toolbar in the
				// executable's folder.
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
				// the sample text in edtSample differ.
				edtSample.Syntax = Syntaxtype.Java;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("プリプロセッサ");
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "#if Dubug\n#endif\n// コメント \n/* コメント */\npublic class Class1\r\n{\r\n"
					+ "\tprivate String fString = \"JAVA\";\r\n\tprivate char fchar = 'J';\r\n}\r\n";

				// Each category is selected from the last index down to 0, and the handler is
				// called after every step. This way each category passes through the handler once
				// and the first one is left selected. The handler gets a null sender and null
				// args. The starting index must be the item count minus one: four items here, so
				// 3. A higher index throws ArgumentOutOfRangeException.
				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Java の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "JavaScript")
			{
				edtSample.Syntax = Syntaxtype.JavaScript;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "// コメント\n/* コメント */\n"
					+ "var c; c = 'a';\nvar i;\nfor(i=1; i<10; i++){\n\tdocument.write(\"test<br>\");\n}";

				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "JavaScript の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Ruby")
			{
				edtSample.Syntax = Syntaxtype.Ruby;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "require 'ABC'\n# コメント\nclass ClassA\n"
					+ "  def initialize\n    @elemNames = {}\n  end\n"
					+ "	print \"Hello World\"" 
					+ "\nend";

				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Ruby の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Python")
			{
				edtSample.Syntax = Syntaxtype.Python;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "#コメント\nimport sys\n\nclass ClassA:\n\tdef __init__(self):\n"
					+ "\tself.elemNames = {}" 
					+ "\n\tbool a\n\tprint \"Hello World\"";

				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Python の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Perl")
			{
				edtSample.Syntax = Syntaxtype.Perl;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "#!/usr/local/bin/perl\n\nsub SubA {\n\t"
					+ "@xx = (\"aa\", \"bb\");" 
                    + "\n\t$c = 'c';\n\t$hel = \"Hello World\";\n\tprintf($hel);\n}";

				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Perl の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Visual Basic")
			{
				edtSample.Syntax = Syntaxtype.VisualBasic;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "Class AAA\n\t' コメント\n"
					+ "	Public Function Method() As String" 
					+ "\n		AAA = \"戻り値\"\n    End Function\nEnd Class\n";

				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Visual Basic の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Bat")
			{
				edtSample.Syntax = Syntaxtype.Bat;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード");

				edtSample.Text = "rem コメント\nSET VAR = \"あああ\"\n"
					+ "IF %VAR% = \"\"\n	goto label1";

				// Only two categories, so the walk starts at 1.
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "バッチ の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "COBOL")
			{
				edtSample.Syntax = Syntaxtype.Cobol;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "* コメント\nIDENTIFICATION  DIVISION.\nPROGRAM-ID.     PRG1.\n"
					+ "FILE-CONTROL.\n    SELECT file1 ASSIGN TO \"./file.dat\"\n";

				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "COBOL の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Delphi")
			{
				edtSample.Syntax = Syntaxtype.Delphi;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント＆コンパイラディレクテブ");
				lstImportan.Items.Add("キーワード");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "{$APPTYPE CONSOLE}\n(*$DEFINE ABC*)\nprogram AAA;\nuses Windows,SysUtils;\nbegin\n"
					+ "\t{ コメント }\n\t(* コメント *)\n\tWriteln('プログラム開始'); // コメント\nend.";
				edtSample.CaretRight();
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Delphi の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "C++")
			{
				edtSample.Syntax = Syntaxtype.CPlus;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("プリプロセッサ");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "#include <iostream> // コメント\nusing namespace std;\n/* コメント */\nint main(){\n"
					+ "\tchar A = 'A';" 
					+ "\n\tcout << \"Hello world.\" << endl;\n\treturn 0;\n}\nMicrosoft拡張類  __cdecl __sealed ...";

				// Five categories here, so the walk starts at 4.
				lstImportan.SelectedIndex = 4;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "C++ の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "C")
			{
				edtSample.Syntax = Syntaxtype.C;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("プリプロセッサ");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "#include <stdio.h> // コメント\n/* コメント */\nint main(){\n"
					+ "\tchar A = 'A';" 
					+ "\n\tprintf(\"Hello world.\");\n\treturn 0;\n}\n";

				lstImportan.SelectedIndex = 4;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "C の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "C#")
			{
				edtSample.Syntax = Syntaxtype.CSharp;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("プリプロセッサ");
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "#if Dubug\n#endif\n// コメント \n/* コメント */\npublic class Class1\r\n{\r\n"
					+ "\tprivate string fString = \"C#\";" 
					+ "\r\n\tprivate char fchar = 'C';\r\n}\r\n";

				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "C# の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "Transact-SQL")
			{
				edtSample.Syntax = Syntaxtype.SQLServerSQL;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("キーワード３");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "/* コメント */\r\n-- コメント\r\nSELECT\r\n  COUNT(*)\r\n"
					+ "FROM\r\n  AAA\r\nWHERE\r\n"
					+ "  AAA.BB = 'test' AND AAA.C = 'TEST2'";

				lstImportan.SelectedIndex = 4;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "Transact-SQL の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "PL/SQL")
			{
				edtSample.Syntax = Syntaxtype.OracleSQL;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "/* コメント */\r\n-- コメント\r\nSELECT\r\n  COUNT(*)\r\nFROM\r\n  AAA\r\nWHERE\r\n"
					+ "  AAA.BB = 'test' AND AAA.C = 'TEST2'";

				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "PL/SQL の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "VBScript")
			{
				edtSample.Syntax = Syntaxtype.VBScript;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "Option Explicit 'コメント\nDim str, obj\nSet objWSH = CreateObject(\"WScript.Shell\")\nstr = InputBox(\"入力してください\")\n"
					+ "IF str <> \"\" Then\n\tMsgBox str\nEnd IF";

				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "VBScript の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "HTML")
			{
				edtSample.Syntax = Syntaxtype.HTML;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "<html>\n<!-- コメント -->\n"
					+ "<body onload=\"Load\" style=\"\">\n"
                    + "Hello World\n</body>\n</html>";
				edtSample.CaretRight();
				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "HTML の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "XML")
			{
				edtSample.Syntax = Syntaxtype.XML;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "<?xml version=\"1.0\"?>\n<!-- コメント -->\n<Person Telephone=\"000000\">\n\t<Name>dalvalor</Name>\n</Person>";
				edtSample.CaretRight();
				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "XML の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "PostgreSQL")
			{
				edtSample.Syntax = Syntaxtype.PostgreSQL;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード１");
				lstImportan.Items.Add("キーワード２");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "/* コメント */\r\n-- コメント\r\nSELECT\r\n  COUNT(*)\r\nFROM\r\n  AAA\r\nWHERE\r\n"
					+ "  AAA.BB = 'test' AND AAA.C = 'TEST2'";

				lstImportan.SelectedIndex = 3;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
				lstImportan_SelectedIndexChanged(null, null);
				cnpms = "PostgreSQL の設定";
				pnlForAllLang.Visible = true;
			}
			else if (e.Node.Text == "DB2")
			{
				edtSample.Syntax = Syntaxtype.DB2;

				lstImportan.Items.Clear();
				lstImportan.Items.Add("コメント");
				lstImportan.Items.Add("キーワード");
				lstImportan.Items.Add("囲まれた文字");

				edtSample.Text = "/* コメント */\r\n-- コメント\r\nSELECT\r\n  COUNT(*)\r\nFROM\r\n  AAA\r\nWHERE\r\n"
					+ "  AAA.BB = 'test' AND AAA.C = 'TEST2'";

				lstImportan.SelectedIndex = 2;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 1;
				lstImportan_SelectedIndexChanged(null, null);
				lstImportan.SelectedIndex = 0;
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

			// The same grouping rule applies here: tnnn is never set to 全般 or 言語別.
			if (e.Node.Text != "全般" && e.Node.Text != "言語別")
			{
				tnnn = e.Node;
			}
		}

		private System.Windows.Forms.ListBox lstImportan { get { return this.listSyurui; } }
		private Dalvalor.LorlaTra.LorlaTra edtSample { get { return this.lorlaTra1; } }

		/// <summary>
		/// The language pages call the element list's handler by this name.
		/// </summary>
		private void lstImportan_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			listSyurui_MouseUp(sender, null);
		}

		private void btnAssoc_Click(object sender, System.EventArgs e) 
		{
			// The text is lowercased first, so "JAVA" is checked as "java". Every character must
			// be a to z. Digits, dots and other letters are rejected, so "mp3" or ".java" fail.
			// Empty text passes because the loop does not run.
			string exts = txtExtenson.Text.ToLower();
			string ext = "";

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
				// Drops the first character of the item, e.g. ".java" becomes "java". An empty
				// item throws ArgumentOutOfRangeException.
				ext = lstExtenson.CheckedItems[i].ToString().Substring(1, lstExtenson.CheckedItems[i].ToString().Length - 1);
                // Writes under the key ext + "file\shell\open\command", e.g.
                // "javafile\shell\open\command". The executable path and %1 are each quoted so
                // that paths containing spaces stay a single argument.
                frmFirstEditor.RegistryAccess(ext + "file\\shell\\open\\command", "", "\"" + Application.ExecutablePath + "\" \"%1\"");
			}
		}
	}
}
