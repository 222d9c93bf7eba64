/*
 * Builds a two-level owner-drawn menu under a parent menu supplied by the caller: fifteen
 * top-level language entries, with a 41-entry submenu hung under the HTML entry. Every entry,
 * top-level or nested, is wired to the same two handlers: FieldData_MeasureItem sizes it and
 * FieldData_DrawItem paints it, so a change to either one changes every entry at once. All fifteen
 * top-level entries are created disabled. Most HTML submenu entries send their click to
 * productName_Click, which shows the clicked entry's text in a message box. The editor reference
 * kept by the constructor is read only by the two insertion handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Dalvalor.LorlaTra;

namespace CodeTemplates
{
	public class CodeTemplate
	{
		#region メンバ
		/// <summary>
		/// Editor passed into the constructor. It is stored without a null check and is
		/// dereferenced only inside miA_Click and miAbbr_Click, so a null editor fails only when
		/// one of those runs.
		/// </summary>
		private Dalvalor.LorlaTra.LorlaTra _editor;

		MenuItem miHTML;
		MenuItem miDialog;
		MenuItem cs;
		MenuItem miHTMLskeleton;
		MenuItem miTokushu;
		MenuItem miSoft;
		MenuItem miAuthor;
		MenuItem miSalut;
		MenuItem miZipcode;
		MenuItem miAppear;
		MenuItem miClear;
		MenuItem miA;
		MenuItem miAbbr;
		MenuItem miAcronym;
		MenuItem miB;
		MenuItem miBdo;
		MenuItem miBig;
		MenuItem miBlockquote;
		MenuItem miBody;
		MenuItem miBr;
		MenuItem miButton;
		MenuItem miCaption;
		MenuItem miCol;
		MenuItem miColgroup;
		MenuItem miDd;
		MenuItem miDel;
		MenuItem miDfn;
		MenuItem miDiv;
		MenuItem miDl;
		MenuItem miDt;
		MenuItem miEm;
		MenuItem miFieldset;

		MenuItem miCS;
		MenuItem miC;
		MenuItem miCpp;
		MenuItem miDelphi;
		MenuItem miJavaScript;
		MenuItem miSQL;
		MenuItem miPerl;
		MenuItem miRuby;
		MenuItem miPython;
		MenuItem miXML;
		MenuItem miWSH;
		MenuItem miCSS;

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CodeTemplate( MenuItem parentMenu, Dalvalor.LorlaTra.LorlaTra edit)
		{
			// The parentMenu argument must not be null, because the final AddRange call
			// dereferences it. The editor is only stored here and is not touched during
			// construction.
			_editor = edit;

			#region 言語メニュー

			// Java
			MenuItem miJava = new MenuItem();
			// Java is held in a local rather than a field, so after the constructor returns it can
			// be reached only through parentMenu. Each top-level Index value equals the entry's
			// position in the final AddRange array (Java 0 through CSS 14).
			miJava.Index = 0;
			miJava.Text = "Java";
			// OwnerDraw true means the menu system raises MeasureItem and DrawItem for this entry
			// instead of drawing it natively, so both handlers must be attached or the entry has
			// no size and no painting.
			miJava.OwnerDraw = true;
			miJava.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miJava.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			// Like every other top-level entry, this one starts disabled, and nothing in this
			// class enables it later.
			miJava.Enabled = false;
			// C#
			miCS = new MenuItem();
			miCS.Index = 1;
			miCS.Text = "C#";
			miCS.OwnerDraw = true;
			miCS.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miCS.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miCS.Enabled = false;
			// HTML
			miHTML = new MenuItem();
			miHTML.Index = 2;
			miHTML.Text = "HTML";
			miHTML.OwnerDraw = true;
			miHTML.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miHTML.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			// The HTML entry is also disabled, even though the submenu built below is attached to
			// it.
			miHTML.Enabled = false;

			// HTMLメニュー
			// HTML　スケルトン
			miHTMLskeleton = new MenuItem();
			// Submenu numbering restarts at 0 because these Index values count positions inside
			// miHTML, not inside parentMenu.
			miHTMLskeleton.Index = 0;
			miHTMLskeleton.Text = "HTMLスケルトン生成";
			miHTMLskeleton.OwnerDraw = true;
			miHTMLskeleton.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miHTMLskeleton.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			// Only the skeleton entry uses clickSkeleton. The other submenu entries with a Click
			// handler share productName_Click.
			miHTMLskeleton.Click += new EventHandler(this.clickSkeleton);

			// 特殊文字 
			miTokushu = new MenuItem();
			miTokushu.Index = 1;
			miTokushu.Text = "特殊文字";
			miTokushu.OwnerDraw = true;
			miTokushu.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			// This entry gets measure and draw handlers but no Click handler, so selecting it runs
			// no code from this class.
			miTokushu.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);

			// 属性
			miSoft = new MenuItem();
			miSoft.Index = 2;
			miSoft.Text = "属性";
			miSoft.OwnerDraw = true;
			miSoft.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miSoft.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			// Shared click handler. It shows the sender's Text, so the message depends only on
			// which entry was clicked.
			miSoft.Click += new EventHandler(productName_Click);

			// 著者
			miAuthor = new MenuItem();
			miAuthor.Index = 3;
			// With empty Text, DrawItem paints only the background, MeasureItem gives the entry
			// the bare 46-pixel width allowance, and a click shows an empty message box. The same
			// holds for every later entry whose Text is set to "".
			miAuthor.Text = "";
			miAuthor.OwnerDraw = true;
			miAuthor.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miAuthor.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miAuthor.Click += new EventHandler(productName_Click);

			// 挨拶
			miSalut = new MenuItem();
			miSalut.Index = 4;
			miSalut.Text = "";
			miSalut.OwnerDraw = true;
			miSalut.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miSalut.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miSalut.Click += new EventHandler(productName_Click);

			// 郵便番号
			miZipcode = new MenuItem();
			miZipcode.Index = 5;
			miZipcode.Text = "";
			miZipcode.OwnerDraw = true;
			miZipcode.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miZipcode.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miZipcode.Click += new EventHandler(productName_Click);

			// 見えない文字列の表示
			miAppear = new MenuItem();
			miAppear.Index = 6;
			miAppear.Text = "";
			miAppear.OwnerDraw = true;
			miAppear.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miAppear.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miAppear.Click += new EventHandler(productName_Click);

			// クリア
			miClear = new MenuItem();
			miClear.Index = 7;
			miClear.Text = "";
			miClear.OwnerDraw = true;
			miClear.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miClear.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miClear.Click += new EventHandler(productName_Click);


			// A
			miA = new MenuItem();
			miA.Index = 8;
			miA.Text = "";
			miA.OwnerDraw = true;
			miA.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miA.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miA.Click += new EventHandler(productName_Click);

			// Abbr
			miAbbr = new MenuItem();
			miAbbr.Index = 9;
			miAbbr.Text = "";
			miAbbr.OwnerDraw = true;
			miAbbr.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miAbbr.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miAbbr.Click += new EventHandler(productName_Click);

			// Acronym
			miAcronym = new MenuItem();
			miAcronym.Index = 10;
			miAcronym.Text = "";
			miAcronym.OwnerDraw = true;
			miAcronym.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miAcronym.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miAcronym.Click += new EventHandler(productName_Click);

			// B
			miB = new MenuItem();
			miB.Index = 11;
			miB.Text = "";
			miB.OwnerDraw = true;
			miB.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miB.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miB.Click += new EventHandler(productName_Click);

			// bdo
			miBdo = new MenuItem();
			miBdo.Index = 12;
			miBdo.Text = "";
			miBdo.OwnerDraw = true;
			miBdo.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miBdo.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miBdo.Click += new EventHandler(productName_Click);

			// Big
			miBig = new MenuItem();
			miBig.Index = 13;
			miBig.Text = "";
			miBig.OwnerDraw = true;
			miBig.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miBig.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miBig.Click += new EventHandler(productName_Click);

			// Blockquote
			miBlockquote = new MenuItem();
			miBlockquote.Index = 14;
			miBlockquote.Text = "";
			miBlockquote.OwnerDraw = true;
			miBlockquote.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miBlockquote.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miBlockquote.Click += new EventHandler(productName_Click);

			// Body
			miBody = new MenuItem();
			miBody.Index = 15;
			miBody.Text = "";
			miBody.OwnerDraw = true;
			miBody.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miBody.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miBody.Click += new EventHandler(productName_Click);

			// Br
			miBr = new MenuItem();
			miBr.Index = 16;
			miBr.Text = "";
			miBr.OwnerDraw = true;
			miBr.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miBr.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miBr.Click += new EventHandler(productName_Click);

			// Button
			miButton = new MenuItem();
			miButton.Index = 17;
			miButton.Text = "";
			miButton.OwnerDraw = true;
			miButton.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miButton.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miButton.Click += new EventHandler(productName_Click);

			// Caption
			miCaption = new MenuItem();
			miCaption.Index = 18;
			miCaption.Text = "";
			miCaption.OwnerDraw = true;
			miCaption.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miCaption.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miCaption.Click += new EventHandler(productName_Click);

			// Col
			miCol = new MenuItem();
			miCol.Index = 19;
			miCol.Text = "";
			miCol.OwnerDraw = true;
			miCol.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miCol.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miCol.Click += new EventHandler(productName_Click);

			// Colgroup
			miColgroup = new MenuItem();
			miColgroup.Index = 20;
			miColgroup.Text = "";
			miColgroup.OwnerDraw = true;
			miColgroup.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miColgroup.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miColgroup.Click += new EventHandler(productName_Click);

			// Dd
			miDd = new MenuItem();
			miDd.Index = 21;
			miDd.Text = "";
			miDd.OwnerDraw = true;
			miDd.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miDd.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miDd.Click += new EventHandler(productName_Click);

			// Del
			miDel = new MenuItem();
			miDel.Index = 22;
			miDel.Text = "";
			miDel.OwnerDraw = true;
			miDel.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miDel.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miDel.Click += new EventHandler(productName_Click);

			// Dfn
			miDfn = new MenuItem();
			miDfn.Index = 23;
			miDfn.Text = "";
			miDfn.OwnerDraw = true;
			miDfn.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miDfn.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miDfn.Click += new EventHandler(productName_Click);

			// Div
			miDiv = new MenuItem();
			miDiv.Index = 24;
			miDiv.Text = "";
			miDiv.OwnerDraw = true;
			miDiv.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miDiv.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miDiv.Click += new EventHandler(productName_Click);

			// Dl
			miDl = new MenuItem();
			miDl.Index = 25;
			miDl.Text = "";
			miDl.OwnerDraw = true;
			miDl.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miDl.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miDl.Click += new EventHandler(productName_Click);

			// Dt
			miDt = new MenuItem();
			miDt.Index = 26;
			miDt.Text = "";
			miDt.OwnerDraw = true;
			miDt.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miDt.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miDt.Click += new EventHandler(productName_Click);

			// Em
			miEm = new MenuItem();
			miEm.Index = 27;
			miEm.Text = "";
			miEm.OwnerDraw = true;
			miEm.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miEm.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miEm.Click += new EventHandler(productName_Click);

			// Fieldset
			miFieldset = new MenuItem();
			miFieldset.Index = 28;
			miFieldset.Text = "";
			miFieldset.OwnerDraw = true;
			miFieldset.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miFieldset.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miFieldset.Click += new EventHandler(productName_Click);

			// Form
			MenuItem miForm = new MenuItem();
			miForm.Index = 29;
			miForm.Text = "";
			miForm.OwnerDraw = true;
			miForm.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miForm.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miForm.Click += new EventHandler(productName_Click);

			// From here to the end of the submenu, the entries are locals with the same wiring as
			// the field-backed ones above. Their Index values keep counting up to 40 in step with
			// the AddRange order.
			MenuItem miFontDel = new MenuItem();
			miFontDel.Index = 30;
			miFontDel.Text = "";
			miFontDel.OwnerDraw = true;
			miFontDel.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miFontDel.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miFontDel.Click += new EventHandler(productName_Click);
			MenuItem miGaiji = new MenuItem();
			miGaiji.Index = 31;
			miGaiji.Text = "";
			miGaiji.OwnerDraw = true;
			miGaiji.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miGaiji.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miGaiji.Click += new EventHandler(productName_Click);
			MenuItem miGaijiDel = new MenuItem();
			miGaijiDel.Index = 32;
			miGaijiDel.Text = "";
			miGaijiDel.OwnerDraw = true;
			miGaijiDel.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miGaijiDel.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miGaijiDel.Click += new EventHandler(productName_Click);
			MenuItem miH1 = new MenuItem();
			miH1.Index = 33;
			miH1.Text = "";
			miH1.OwnerDraw = true;
			miH1.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miH1.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miH1.Click += new EventHandler(productName_Click);
			MenuItem miH2 = new MenuItem();
			miH2.Index = 34;
			miH2.Text = "";
			miH2.OwnerDraw = true;
			miH2.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miH2.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miH2.Click += new EventHandler(productName_Click);
			MenuItem miH3 = new MenuItem();
			miH3.Index = 35;
			miH3.Text = "";
			miH3.OwnerDraw = true;
			miH3.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miH3.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miH3.Click += new EventHandler(productName_Click);
			MenuItem miH4 = new MenuItem();
			miH4.Index = 36;
			miH4.Text = "";
			miH4.OwnerDraw = true;
			miH4.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miH4.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miH4.Click += new EventHandler(productName_Click);
			MenuItem miH5 = new MenuItem();
			miH5.Index = 37;
			miH5.Text = "";
			miH5.OwnerDraw = true;
			miH5.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miH5.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miH5.Click += new EventHandler(productName_Click);
			MenuItem miH6 = new MenuItem();
			miH6.Index = 38;
			miH6.Text = "";
			miH6.OwnerDraw = true;
			miH6.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miH6.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miH6.Click += new EventHandler(productName_Click);
			MenuItem miHead = new MenuItem();
			miHead.Index = 39;
			miHead.Text = "";
			miHead.OwnerDraw = true;
			miHead.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miHead.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miHead.Click += new EventHandler(productName_Click);
			MenuItem miHr = new MenuItem();
			miHr.Index = 40;
			miHr.Text = "";
			miHr.OwnerDraw = true;
			miHr.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miHr.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miHr.Click += new EventHandler(productName_Click);


			// The array order sets the display order of the 41 submenu entries and matches the
			// Index values assigned above, from 0 for the skeleton entry to 40 for the last one.
			// Inserting an entry in the middle means renumbering every later Index to keep the two
			// in agreement.
			miHTML.MenuItems.AddRange(new MenuItem[] {	 miHTMLskeleton
														 , miTokushu
														 , miSoft
														 , miAuthor
														 , miSalut
														 , miZipcode
														 , miAppear
														 , miClear
														 , miA
														 , miAbbr
														 , miAcronym
														 , miB
														 , miBdo
														 , miBig
														 , miBlockquote
														 , miBody
														 , miBr
														 , miButton
														 , miCaption
														 , miCol
														 , miColgroup
														 , miDd
														 , miDel
														 , miDfn
														 , miDiv
														 , miDl
														 , miDt
														 , miEm
														 , miFieldset
														 , miForm
														 , miFontDel
														 , miGaiji
														 , miGaijiDel
														 , miH1
														 , miH2
														 , miH3
														 , miH4
														 , miH5
														 , miH6
														 , miHead
														 , miHr
													 });
			// SQL
			miSQL = new MenuItem();
			// Top-level numbering resumes at 3, right after HTML at 2, because the submenu built
			// in between used its own sequence.
			miSQL.Index = 3;
			miSQL.Text = "SQL";
			miSQL.OwnerDraw = true;
			miSQL.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miSQL.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miSQL.Enabled = false;
			// C
			miC = new MenuItem();
			miC.Index = 4;
			miC.Text = "C言語";
			miC.OwnerDraw = true;
			miC.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miC.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miC.Enabled = false;
			// C++
			miCpp = new MenuItem();
			miCpp.Index = 5;
			miCpp.Text = "C++";
			miCpp.OwnerDraw = true;
			miCpp.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miCpp.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miCpp.Enabled = false;
			// Delphi
			miDelphi = new MenuItem();
			miDelphi.Index = 6;
			miDelphi.Text = "Delphi";
			miDelphi.OwnerDraw = true;
			miDelphi.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miDelphi.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miDelphi.Enabled = false;
			// Delphi
			MenuItem miDelphi2 = new MenuItem();
			// A second top-level entry also labelled Delphi, at position 7. Because it is a local,
			// it is reachable afterwards only through parentMenu.
			miDelphi2.Index = 7;
			miDelphi2.Text = "Delphi";
			miDelphi2.OwnerDraw = true;
			miDelphi2.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miDelphi2.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miDelphi2.Enabled = false;
			// JavaScript
			miJavaScript = new MenuItem();
			miJavaScript.Index = 8;
			miJavaScript.Text = "JavaScript";
			miJavaScript.OwnerDraw = true;
			miJavaScript.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miJavaScript.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miJavaScript.Enabled = false;
			// Perl
			miPerl = new MenuItem();
			miPerl.Index = 9;
			miPerl.Text = "Perl";
			miPerl.OwnerDraw = true;
			miPerl.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miPerl.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miPerl.Enabled = false;
			// Ruby
			miRuby = new MenuItem();
			miRuby.Index = 10;
			miRuby.Text = "Ruby";
			miRuby.OwnerDraw = true;
			miRuby.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miRuby.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miRuby.Enabled = false;
			// Python
			miPython = new MenuItem();
			miPython.Index = 11;
			miPython.Text = "Python";
			miPython.OwnerDraw = true;
			miPython.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miPython.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miPython.Enabled = false;
			// XML
			miXML = new MenuItem();
			miXML.Index = 12;
			miXML.Text = "XML";
			miXML.OwnerDraw = true;
			miXML.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miXML.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miXML.Enabled = false;
			// WindowsScriptHost
			miWSH = new MenuItem();
			miWSH.Index = 13;
			miWSH.Text = "WindowsScriptHost";
			miWSH.OwnerDraw = true;
			miWSH.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miWSH.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miWSH.Enabled = false;
			// CSS
			miCSS = new MenuItem();
			miCSS.Index = 14;
			miCSS.Text = "CSS";
			miCSS.OwnerDraw = true;
			miCSS.MeasureItem += new MeasureItemEventHandler(this.FieldData_MeasureItem);
			miCSS.DrawItem += new DrawItemEventHandler(this.FieldData_DrawItem);
			miCSS.Enabled = false;




			// The entries are attached to the caller's menu in this order. The class creates new
			// MenuItem objects on every construction, so building a second CodeTemplate on the
			// same parent appends a second full set of fifteen entries.
			parentMenu.MenuItems.AddRange(new MenuItem[] { 
																miJava,
																miCS,
																miHTML,
																miSQL,
																miC,
																miCpp,
																miDelphi,
																miDelphi2,
																miJavaScript,
																miPerl,
																miRuby,
																miPython,
																miXML,
																miWSH,
																miCSS
														  });
			#endregion


		}


		#region 挿入
		/// <summary>
		/// Passes a fixed string to the editor's PasteText. This and miAbbr_Click are the only
		/// members that use _editor.
		/// </summary>
		private void miA_Click(object sender, EventArgs e)
		{
			_editor.PasteText("if");
		}
		private void miAbbr_Click(object sender, EventArgs e)
		{
			_editor.PasteText("else");
		}
		#endregion


		#region 描画
		/// <summary>
		/// 描画処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FieldData_DrawItem(Object sender, DrawItemEventArgs e)
		{
			// サンプルを描画して、MenuItem.Selected, DrawState.Focus
			MenuItem item = (MenuItem)sender;
			Brush textBrush;
			// The highlighted branch is taken when either the Selected flag or the Focus flag is
			// set in the state bitmask; any other state uses the plain branch.
			if (((e.State & DrawItemState.Selected) > 0)
				|| ((e.State & DrawItemState.Focus) > 0))
			{
				e.Graphics.FillRectangle(Brushes.SlateBlue, e.Bounds);
				e.Graphics.FillRectangle(Brushes.SlateBlue, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height - 1);
				// Width and height are reduced by 1 because DrawRectangle strokes one pixel past
				// the given size. Without the reduction, the right and bottom edges of the orange
				// border would fall outside e.Bounds.
				e.Graphics.DrawRectangle(Pens.Orange, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width - 1, e.Bounds.Height - 1);
				// Highlighted text takes the system highlight-text colour so it reads against the
				// SlateBlue fill.
				textBrush = new SolidBrush(SystemColors.HighlightText);
			}
			else
			{
				// The unselected background is always DarkGray, whatever the system menu colour
				// is, while the text colour still comes from SystemColors.MenuText.
				e.Graphics.FillRectangle(new SolidBrush(Color.DarkGray), e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
				textBrush = new SolidBrush(SystemColors.MenuText);
			}
			StringFormat sFormat = new StringFormat();
			// Vertical offset that centres the text line in the item. For example, with a bounds
			// height of 19 and a menu font height of 12, (19 - 12) / 2 gives 3 by integer
			// division, so the text starts 3 pixels below the top.
			int DiffHeight = (e.Bounds.Height - SystemInformation.MenuFont.Height) / 2;
			// Text starts 8 pixels in from the left edge. The 46-pixel allowance added in
			// FieldData_MeasureItem leaves room for this inset plus trailing space.
			e.Graphics.DrawString(item.Text, SystemInformation.MenuFont, textBrush,
				e.Bounds.Left+8, e.Bounds.Top + DiffHeight, sFormat);
		}

		/// <summary>
		/// サイズを指定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FieldData_MeasureItem(Object sender, MeasureItemEventArgs e)
		{
			// Every entry gets a fixed height of 19 pixels, whatever the menu font size. A larger
			// system menu font could exceed it, in which case the centring offset in
			// FieldData_DrawItem becomes negative and the text starts above the top edge.
			e.ItemHeight = 19;

			MenuItem item = (MenuItem)sender;
			string text = item.Text;
			StringFormat sFormat = new StringFormat();
			// Width is the unwrapped text width plus 46 pixels; int.MaxValue as the layout width
			// keeps MeasureString from wrapping. The cast truncates, so a measured width of 50.6
			// yields (int)96.6 = 96. An empty Text still gets at least the 46-pixel allowance.
			e.ItemWidth = (int) (e.Graphics.MeasureString(text, SystemInformation.MenuFont,
				int.MaxValue, sFormat).Width+46);
		}

		#endregion

		private void productName_Click(object o, EventArgs e)
		{
			// The sender is cast straight to MenuItem. This works because the handler is attached
			// only to MenuItem Click events, but attaching it to any other control would throw
			// InvalidCastException here.
			System.Windows.Forms.MessageBox.Show(((MenuItem)(o)).Text);
		}

		private void clickSkeleton(object o, EventArgs e)
		{
		}
	}
}
