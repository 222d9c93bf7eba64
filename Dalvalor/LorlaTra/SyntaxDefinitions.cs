/*
 * Supplies two things for syntax colouring: word tables that say whether a word is a keyword,
 * function, tag or other listed name of the chosen language, and Tokenize methods that cut one
 * line into comment markers, escape pairs, quotes and runs of plain text. The tables exist only
 * after InitializeLanguage, which clears every field and then runs one branch of an if chain for
 * its Syntaxtype argument. The Is* lookups and *Array copies read those tables, and the marker
 * getters return the strings set in the same branch. The tokenizers compare against their own
 * literals and share only objTempArragList, so they work before any language is chosen.
 */
using System;

namespace Dalvalor
{
	namespace LorlaTra
	{

		/// <summary>
		/// Holds keyword lists and comment and quote markers for every supported language, plus one
		/// tokenizer per language. InitializeLanguage fills only the fields of the chosen language
		/// and leaves every other list null, so the lookups and array getters of any other language
		/// throw until InitializeLanguage is called again with that language.
		/// </summary>
		internal class SyntaxDefinitions
		{

			//字串暫存區
			string[] tempWords;
			/// <summary>
			/// Every Tokenize method clears and refills this one list, then copies it into a new
			/// array. One instance must therefore never run two tokenizers at once, but callers can
			/// keep the returned arrays, because later calls do not change them.
			/// </summary>
			System.Collections.ArrayList objTempArragList = new System.Collections.ArrayList ();

			//Java
			string javaKeywordText;
			/// <summary>
			/// This is a plain string array in the order of the source text. It is never sorted, so
			/// IsJavaKeyword scans it linearly instead of using BinarySearch like the other
			/// languages.
			/// </summary>
			string[] javaKeywords;
			/// <summary>
			/// The Java markers are set only in the shared Java, HTML, XML, JSP and ASP branch, and
			/// the Java getters return them unchanged. TokenizeJava compares against its own
			/// literals, so editing these strings changes what callers are told but not how a line
			/// is split.
			/// </summary>
			string javaLineComment;
			string javaBlockCommentStart;
			string javaBlockCommentEnd;
			/// <summary>
			/// The Java branch sets this to false, and afterwards only SetJavaCaseSensitive changes
			/// it. JavaCaseSensitive is the one method in this class that returns it.
			/// </summary>
			bool javaCaseSensitive;
			string javaCharQuote;
			string javaStringQuote;
			bool javaReservedFlag;
			/// <summary>
			/// InitializeLanguage replaces this public list instead of clearing it. The reset sets
			/// it to null, and the Java branch then creates a new empty list. A caller that kept
			/// the old reference still holds the old list. After any selection outside the Java
			/// group, the field stays null.
			/// </summary>
			public System.Collections.ArrayList JavaTokenList;

			//C++
			string cppKeywordText;
			/// <summary>
			/// This list is filled from the third and last text that the C++ branch assigns to
			/// cppKeywordText. CppKeywords and IsCppKeyword read it, and both throw a
			/// NullReferenceException while it is null.
			/// </summary>
			System.Collections.ArrayList cppKeywords;
			/// <summary>
			/// Directive names are stored without the leading "#". IsCppPreprocessor therefore
			/// finds "include" but not "#include", and a caller has to strip the hash before
			/// asking.
			/// </summary>
			System.Collections.ArrayList cppPreprocessor;
			System.Collections.ArrayList cppMsKeywords;
			/// <summary>
			/// These three C++ marker strings are what the C++ getters return. TokenizeCpp splits
			/// the same three markers, but it uses literals of its own.
			/// </summary>
			string cppLineComment;
			string cppBlockCommentStart;
			string cppBlockCommentEnd;
			bool cppCaseSensitive;
			string cppCharQuote;
			string cppStringQuote;
			public System.Collections.ArrayList CppTokenList;

			//JavaScript
			string jsKeywordText;
			/// <summary>
			/// The text that fills this list names "for" and "continue" twice each, and no Contains
			/// check removes the repeats. BinarySearch returns a non-negative index for either
			/// copy, so IsJsKeyword gives the same answer, but the list holds more entries than
			/// there are distinct words.
			/// </summary>
			System.Collections.ArrayList jsKeywords;
			/// <summary>
			/// Holds browser object and class names with their capitals, such as "Math" and
			/// "RegExp". It is filled from the second text assigned to jsKeywordText.
			/// </summary>
			System.Collections.ArrayList jsObjects;
			string jsLineComment;
			string jsBlockCommentStart;
			string jsBlockCommentEnd;
			bool jsCaseSensitive;
			string jsCharQuote;
			string jsStringQuote;
			public System.Collections.ArrayList JsTokenList;

			//C
			string cKeywordText;
			System.Collections.ArrayList cKeywords;
			/// <summary>
			/// Same layout as cppPreprocessor: directive words without "#". "define" is found and
			/// "#define" is not.
			/// </summary>
			System.Collections.ArrayList cPreprocessor;
			/// <summary>
			/// Names of C standard-library functions. IsCLibrary searches them with exact case, and
			/// CLibraryArray copies them out in sorted order.
			/// </summary>
			System.Collections.ArrayList cLibrary;
			string cLineComment;
			string cBlockCommentStart;
			string cBlockCommentEnd;
			bool cCaseSensitive;
			string cCharQuote;
			string cStringQuote;
			public System.Collections.ArrayList CTokenList;

			//VisualBasic
			string vbKeywordText;
			/// <summary>
			/// Visual Basic has only this table and two quote strings. No comment markers are
			/// stored for it, and TokenizeVb splits quotes only.
			/// </summary>
			System.Collections.ArrayList vbKeywords;
			string vbCharQuote;
			string vbStringQuote;

			//VBScript
			string vbScriptKeywordText;
			/// <summary>
			/// Both VBScript lists come from vbScriptKeywordText, which is overwritten between
			/// them. After the branch the field holds only the function text.
			/// </summary>
			System.Collections.ArrayList vbScriptKeywords;
			System.Collections.ArrayList vbScriptFunctions;
			string vbScriptCharQuote;
			string vbScriptStringQuote;

			//Perl
			string perlKeywordText;
			/// <summary>
			/// Perl keeps two lists. perlKeywords holds control words and the three standard
			/// filehandle names. perlFunctions holds built-in function names with repeats removed.
			/// </summary>
			System.Collections.ArrayList perlKeywords;
			System.Collections.ArrayList perlFunctions;
			/// <summary>
			/// perlLineComment holds "#" and is returned by PerlLineComment. TokenizePerl splits
			/// every "#" through its own literal and does not read this field.
			/// </summary>
			string perlLineComment;
			string perlStringQuote;
			string perlCharQuote;

			//Python
			string pythonKeywordText;
			/// <summary>
			/// pythonKeywords holds statement words and the constants None, True, False,
			/// NotImplemented and Ellipsis. pythonBuiltins holds built-in functions, method names
			/// such as "readline" and "writelines", and double-underscore attribute names.
			/// </summary>
			System.Collections.ArrayList pythonKeywords;
			System.Collections.ArrayList pythonBuiltins;
			string pythonLineComment;
			string pythonStringQuote;
			string pythonCharQuote;

			//Ruby
			string rubyKeywordText;
			/// <summary>
			/// Ruby keeps keywords apart from built-ins. The built-in list mixes function names
			/// such as "puts", constants such as "ARGV" and class names such as "Hash".
			/// </summary>
			System.Collections.ArrayList rubyKeywords;
			System.Collections.ArrayList rubyBuiltins;
			string rubyLineComment;
			string rubyStringQuote;
			string rubyCharQuote;

			//Bat
			string batchCommandText;
			/// <summary>
			/// Holds command names that a batch line may start with, together with words such as
			/// "errorlevel", "exist" and the comparison words "equ" and "geq". All of them answer
			/// true through IsBatchCommand.
			/// </summary>
			System.Collections.ArrayList batchCommands;
			string batchRemKeyword;

			//Cobol
			string cobolKeywordText;
			/// <summary>
			/// cobolSpecialNames holds hyphenated names and cobolReserved holds single words. Both
			/// are searched with the word lower-cased, so "WORKING-STORAGE" finds the entry
			/// "working-storage".
			/// </summary>
			System.Collections.ArrayList cobolSpecialNames;
			System.Collections.ArrayList cobolReserved;
			/// <summary>
			/// cobolCommentMarker holds "*" and is returned by CobolCommentMarker. TokenizeCobol
			/// splits "*" through a literal of its own.
			/// </summary>
			string cobolCommentMarker;
			string cobolStringQuote;
			string cobolCharQuote;

			//C#
			string csharpKeywordText;
			/// <summary>
			/// C# keeps one keyword list, and its comment and quote markers have the same values as
			/// the Java ones.
			/// </summary>
			System.Collections.ArrayList csharpKeywords;
			string csharpLineComment;
			string csharpBlockCommentStart;
			string csharpBlockCommentEnd;
			bool csharpCaseSensitive;
			string csharpCharQuote;
			string csharpStringQuote;
			public System.Collections.ArrayList CSharpTokenList;

			//HTML
			string htmlKeywordText;
			/// <summary>
			/// htmlTags holds element names and htmlAttributes holds attribute and event-handler
			/// names such as "onclick". Both are read with the word lower-cased, so "TABLE" finds
			/// "table".
			/// </summary>
			System.Collections.ArrayList htmlTags;
			System.Collections.ArrayList htmlAttributes;
			string htmlCommentStart;
			string htmlCommentEnd;
			bool htmlCaseSensitive;
			string htmlCharQuote;
			string htmlStringQuote;
			/// <summary>
			/// This field is public and nothing in this class reads it. It stays false unless a
			/// caller sets it.
			/// </summary>
			public bool KeepWhitespace = false;
			/// <summary>
			/// Like the other token lists, this one is replaced by a new empty list each time the
			/// HTML group branch runs, and it is null after any other selection.
			/// </summary>
			public System.Collections.ArrayList HtmlTokenList;

			//SQLServer
			string sqlServerKeywordText;
			/// <summary>
			/// SQL Server keeps three lists: statement words and type names, logical operator words
			/// such as "between" and "like", and built-in functions. Each is filled from
			/// sqlServerKeywordText, which is overwritten between them.
			/// </summary>
			System.Collections.ArrayList sqlServerKeywords;
			System.Collections.ArrayList sqlServerOperators;
			System.Collections.ArrayList sqlServerFunctions;
			string sqlServerLineComment;
			string sqlServerBlockCommentStart;
			string sqlServerBlockCommentEnd;
			bool sqlServerCaseSensitive;
			string sqlServerCharQuote;
			bool sqlServerIdentifierFlag;
			public System.Collections.ArrayList SqlServerTokenList;

			//Oracle
			string oracleKeywordText;
			/// <summary>
			/// Oracle keeps keywords and functions only. Both are searched lower-cased, and neither
			/// list has its repeats removed.
			/// </summary>
			System.Collections.ArrayList oracleKeywords;
			System.Collections.ArrayList oracleFunctions;
			string oracleLineComment;
			string oracleBlockCommentStart;
			string oracleBlockCommentEnd;
			bool oracleCaseSensitive;
			string oracleCharQuote;
			public System.Collections.ArrayList OracleTokenList;

			//PostgreSQL
			string postgresKeywordText;
			/// <summary>
			/// The PostgreSQL keywords include type names such as "int4" and system column names
			/// such as "xmin". Repeats are removed before sorting, so PostgresKeywordArray holds
			/// each word once.
			/// </summary>
			System.Collections.ArrayList postgresKeywords;
			System.Collections.ArrayList postgresFunctions;
			string postgresLineComment;
			string postgresBlockCommentStart;
			string postgresBlockCommentEnd;
			bool postgresCaseSensitive;
			string postgresCharQuote;
			public System.Collections.ArrayList PostgresTokenList;

			//DB2
			string db2KeywordText;
			/// <summary>
			/// IsDb2Keyword lower-cases before its BinarySearch, so "SELECT" and "Select" both find
			/// the entry "select".
			/// </summary>
			System.Collections.ArrayList db2Keywords;
			System.Collections.ArrayList db2Reserved;
			string db2LineComment;
			string db2BlockCommentStart;
			string db2BlockCommentEnd;
			bool db2CaseSensitive;
			string db2CharQuote;
			public System.Collections.ArrayList Db2TokenList;

			//Delphi
			string delphiKeywordText;
			System.Collections.ArrayList delphiKeywords;
			/// <summary>
			/// Delphi has three comment forms, "{ }", "(* *)" and "//", plus the "{$ }" directive
			/// form. These fields hold their markers for callers, and TokenizeDelphi splits the
			/// markers with its own literals.
			/// </summary>
			string delphiBraceOpen;
			string delphiBraceClose;
			string delphiParenCommentStart;
			string delphiParenCommentEnd;
			string delphiDirectiveStart;
			string delphiDirectiveEnd;
			string delphiCharQuote;
			string delphiStringQuote;
			bool delphiCaseSensitive;
			bool delphiReservedFlag;
			string delphiLineComment;
			public System.Collections.ArrayList DelphiTokenList;
			public System.Collections.ArrayList DelphiSymbolList;

			//JavaServerPages
			string jspKeywordText;
			System.Collections.ArrayList jspDirectives;
			/// <summary>
			/// These are the markers that TokenizeJsp splits as "&lt;%" and "%&gt;". An opener such
			/// as "&lt;%=" or "&lt;%@" comes out as "&lt;%" followed by a text token that starts
			/// with "=" or "@".
			/// </summary>
			string jspScriptletStart;
			string jspScriptletEnd;
			string jspCommentStart;
			string jspCommentEnd;
			string jspBlockCommentStart;
			string jspBlockCommentEnd;
			string jspCharQuote;
			string jspStringQuote;
			bool jspCaseSensitive;
			string jspLineComment;
			public System.Collections.ArrayList JspTokenList;
			public System.Collections.ArrayList JspSymbolList;

			//ActiveServerPages
			string aspKeywordText;
			System.Collections.ArrayList aspBlockKeywords;
			/// <summary>
			/// The ASP markers are the same strings as the JSP ones. TokenizeAsp splits the same
			/// set as TokenizeJsp: HTML comment markers, "&lt;%", "%&gt;" and quotes.
			/// </summary>
			string aspScriptletStart;
			string aspScriptletEnd;
			string aspCommentStart;
			string aspCommentEnd;
			string aspBlockCommentStart;
			string aspBlockCommentEnd;
			string aspCharQuote;
			string aspStringQuote;
			bool aspCaseSensitive;
			string aspLineComment;
			public System.Collections.ArrayList AspTokenList;
			public System.Collections.ArrayList AspSymbolList;

			/// <summary>
			/// Resets every language's fields and then builds the tables for language o. Keyword
			/// texts are split on single spaces, so two spaces in a row produce an empty-string
			/// entry. Every ArrayList that is checked with BinarySearch is sorted right after it is
			/// filled; a list added to without a following Sort would make its Is* lookups return
			/// wrong answers.
			/// </summary>
			public void InitializeLanguage( Syntaxtype o )
			{

				// The only separator is one space. Tabs or newlines inside a keyword text would
				// stay inside the words.
				string str_Split =" ";
				// Built once and reused by every Split in this method. Split is called without
				// options, so it keeps empty entries, and a space at the start or end of a text
				// would also give one.
				char[] ch_Split = str_Split.ToCharArray ();

				// The reset runs before any branch, so choosing a new language drops the tables of
				// the old one. After selecting Java and then C, javaKeywords is null again and
				// IsJavaKeyword throws a NullReferenceException.
				javaKeywordText="";
				javaKeywords=null;
				JavaTokenList=null;
				javaLineComment="";
				javaBlockCommentStart="";
				javaBlockCommentEnd="";
				javaCharQuote="";
				javaStringQuote="";
				cppKeywordText="";
				cppMsKeywords=null;
				// tempWords is scratch space for every split below. Once the method returns, it
				// holds only the words of the last split that the chosen branch made, and no other
				// method reads it.
				tempWords=null;
				cppPreprocessor=null;
				cppKeywords=null;
				cppBlockCommentStart="";
				cppBlockCommentEnd="";
				cppLineComment="";
				cppCharQuote="";
				cppStringQuote="";
				CppTokenList=null;
				cKeywordText="";
				cKeywords=null;
				cPreprocessor=null;
				cLibrary=null;
				cLineComment="";
				cBlockCommentStart="";
				cBlockCommentEnd="";
				cCaseSensitive=false;
				cCharQuote="";
				cStringQuote="";
				CTokenList=null;
				jsKeywordText="";
				jsKeywords=null;
				jsObjects=null;
				jsLineComment="";
				jsBlockCommentStart="";
				jsBlockCommentEnd="";
				jsCaseSensitive=false;
				jsCharQuote="";
				jsStringQuote="";
				JsTokenList=null;
				vbKeywordText="";
				vbKeywords=null;
				vbCharQuote="";
				vbStringQuote="";
				vbScriptKeywordText="";
				vbScriptKeywords=null;
				vbScriptFunctions=null;
				vbScriptCharQuote="";
				vbScriptStringQuote="";
				batchCommandText="";
				batchCommands=null;
				batchRemKeyword="";
				cobolKeywordText="";
				cobolSpecialNames=null;
				cobolReserved=null;
				cobolCommentMarker="";
				cobolStringQuote="";
				cobolCharQuote="";
				csharpKeywordText="";
				csharpKeywords=null;
				csharpLineComment="";
				csharpBlockCommentStart="";
				csharpBlockCommentEnd="";
				csharpCharQuote="";
				csharpStringQuote="";
				CSharpTokenList=null;
				htmlKeywordText="";
				htmlTags=null;
				htmlAttributes=null;
				htmlCommentStart="";
				htmlCommentEnd="";
				htmlCharQuote="";
				htmlStringQuote="";
				HtmlTokenList=null;
				sqlServerKeywords=null;
				sqlServerOperators=null;
				sqlServerFunctions=null;
				SqlServerTokenList=null;
				sqlServerKeywordText=null;
				sqlServerLineComment="";
				sqlServerBlockCommentStart="";
				sqlServerBlockCommentEnd="";
				sqlServerCharQuote="";
				oracleKeywordText="";
				oracleKeywords=null;
				oracleFunctions=null;
				oracleLineComment="";
				oracleBlockCommentStart="";
				oracleBlockCommentEnd="";
				oracleCaseSensitive=false;
				oracleCharQuote="";
				OracleTokenList=null;
				postgresKeywordText="";
				postgresKeywords=null;
				postgresFunctions=null;
				postgresLineComment="";
				postgresBlockCommentStart="";
				postgresBlockCommentEnd="";
				postgresCaseSensitive=false;
				postgresCharQuote="";
				PostgresTokenList=null;
				db2KeywordText="";
				db2Keywords=null;
				db2Reserved=null;
				db2LineComment="";
				db2BlockCommentStart="";
				db2BlockCommentEnd="";
				db2CaseSensitive=false;
				db2CharQuote="";
				Db2TokenList=null;
				delphiKeywordText="";
				delphiKeywords=null;
				delphiBraceOpen="";
				delphiBraceClose="";
				delphiParenCommentStart="";
				delphiParenCommentEnd="";
				delphiDirectiveStart="";
				delphiDirectiveEnd="";
				delphiLineComment="";
				delphiCharQuote="";
				delphiStringQuote="";
				DelphiTokenList=null;
				DelphiSymbolList=null;
				jspKeywordText="";
				jspDirectives=null;
				jspScriptletStart="";
				jspScriptletEnd="";
				jspCommentStart="";
				jspCommentEnd="";
				jspBlockCommentStart="";
				jspBlockCommentEnd="";
				jspLineComment="";
				jspCharQuote="";
				jspStringQuote="";
				JspTokenList=null;
				JspSymbolList=null;
				aspKeywordText="";
				aspBlockKeywords=null;
				aspScriptletStart="";
				aspScriptletEnd="";
				aspCommentStart="";
				aspCommentEnd="";
				aspBlockCommentStart="";
				aspBlockCommentEnd="";
				aspLineComment="";
				aspCharQuote="";
				aspStringQuote="";
				AspTokenList=null;
				AspSymbolList=null;
				perlKeywordText="";
				perlKeywords=null;
				perlFunctions=null;
				perlLineComment="";
				perlStringQuote="";
				perlCharQuote="";
				pythonKeywordText="";
				pythonKeywords=null;
				pythonBuiltins=null;
				pythonLineComment="";
				pythonStringQuote="";
				pythonCharQuote="";
				rubyKeywordText="";
				rubyKeywords=null;
				rubyBuiltins=null;
				rubyLineComment="";
				rubyStringQuote="";
				rubyCharQuote="";

				// When o is zero, the method returns with everything just reset: strings empty and
				// lists null. Any Is* or *Array call afterwards throws a NullReferenceException.
				if (o == 0)
				{
					return;
				}

				// Java, HTML, XML, JSP and ASP all share this branch, so choosing any one of them
				// loads the Java, HTML, JSP and ASP tables together. The embedded-language pages
				// rely on all of them being present at the same time.
				if (o == Dalvalor.LorlaTra.Syntaxtype.Java || o==Dalvalor.LorlaTra.Syntaxtype.HTML|| o==Dalvalor.LorlaTra.Syntaxtype.XML || o==Dalvalor.LorlaTra.Syntaxtype.JavaServerPages ||  o==Dalvalor.LorlaTra.Syntaxtype.ActiveServerPages)
				{
					// The if chain has no final else. A Syntaxtype value that none of the branches
					// names leaves every field as the reset made it, just as zero does. This Java
					// text repeats "new", "throws" and "instanceof" and adds directive words such
					// as "region" and "define", and all of them become array entries.
					javaKeywordText ="abstract boolean break byte case char const default double else false finally for if import instanceof int long new package protected short static switch this throws catch class continue do extends final float goto implements interface native new null private public return super synchronized throw throws transient try void while region endregion endif elif warning error line define undef volatile instanceof";
					// The Java keywords stay in text order and keep any duplicates. This is fine
					// for the linear scan in IsJavaKeyword but would not suit BinarySearch.
					javaKeywords = javaKeywordText.Split(ch_Split);
					javaLineComment="//";
					javaBlockCommentStart="/*";
					javaBlockCommentEnd="*/";
					javaCaseSensitive=false ;
					javaCharQuote="'";
					javaStringQuote="\"";
					javaReservedFlag =false;
					JavaTokenList=new System.Collections.ArrayList();

					// This text names "doctype" twice and also contains words such as "public",
					// "http" and "equiv", so IsHtmlTag answers true for them too. No Contains
					// check runs, so both "doctype" copies stay in the list.
					htmlKeywordText="a abbr acronym address applet area b base basefont doctype public bdo blockquote big body br button caption center cite code col colgroup dd del dfn dir div dl dt em fieldset font form frame frameset h1 h2 h3 h4 h5 h6 hr head html i iframe img input ins isindex kbd label legend li link map menu meta noframes noscript object ol optgroup option p param pre q s samp script select small span strike strong style sub sup table tbody td textarea tfoot th thead title tr tt u ul var http equiv doctype";
					tempWords = htmlKeywordText.Split(ch_Split);

					// The order of the Add calls does not matter, because Sort reorders the whole
					// list right after the loop.
					htmlTags=new System.Collections.ArrayList();
					for(int i=0;i<tempWords.Length;i++)
					{
						htmlTags.Add(tempWords[i]);
					}
					// IsHtmlTag lower-cases its argument before the BinarySearch. Every entry here
					// must therefore be lower case and the list must stay sorted.
					htmlTags.Sort();

					// Several attributes appear twice, for example "alt", "type", "codebase" and
					// "longdesc". All copies are added, and after Sort they sit next to each
					// other, which a BinarySearch hit on either copy tolerates.
					htmlKeywordText="id class lang title style name href hreflang type rel rev charset target tabindex accesskey url width height code object codebase alt align hspace vspace alt shape coords nohref dir cite background bgcolor text link alink vlink value type disabled char span valign datetime size color face action method enctype longdesc src noresize scrolling frameborder marginwidth marginheight rows cols noshade profile longdesc border usemap readonly accept checked maxlength prompt for rel rev media content scheme standby declare codetype data classid archive codebase start compact label selected valuetype language defer multiple cellpadding cellspacing rules frame summary charoff nowrap colspan rowspan axis abbr scope headers onload onunload onchange onsubmit onreset onselect onblur onfocus onkeydown onkeypress onkeyup onclick ondblclick onmousedown onmousemove onmouseout onmouseover onmouseup";
					tempWords = htmlKeywordText.Split(ch_Split);

					htmlAttributes=new System.Collections.ArrayList();
					for(int i=0;i<tempWords.Length;i++)
					{
						htmlAttributes.Add(tempWords[i]);
					}
					// This list is read the same way as htmlTags: lower-cased input, BinarySearch,
					// so the list must stay sorted.
					htmlAttributes.Sort();

					// The HTML comment markers are the same strings as the JSP and ASP ones.
					// TokenizeHtml splits "<!--" and "-->" but leaves the "<" and ">" of ordinary
					// tags inside text runs.
					htmlCommentStart="<!--";
					htmlCommentEnd="-->";
					htmlCaseSensitive= false;
					htmlCharQuote="'";
					htmlStringQuote="\"";
					HtmlTokenList=new System.Collections.ArrayList();

					// The text mixes words such as "request" and "session" with camel-case words
					// such as "contentType" and "isErrorPage". All of them go into the one
					// jspDirectives list.
					jspKeywordText="out request response session application config pageContext page import contentType isThreadSafe buffer autoflush extends info errorPage isErrorPage language";
					jspDirectives=new System.Collections.ArrayList();

					tempWords = jspKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						jspDirectives.Add(tempWords[i]);
					}
					// IsJspDirective does not lower-case its argument, so a match needs the exact
					// case, as in "pageContext".
					jspDirectives.Sort(); 

					jspScriptletStart="<%";
					jspScriptletEnd="%>";
					jspCommentStart="<!--";
					jspCommentEnd="-->";
					jspBlockCommentStart="/*";
					jspBlockCommentEnd="*/";
					jspLineComment="//";
					jspCharQuote="'";
					jspStringQuote="\"";
					jspCaseSensitive=false;
					JspTokenList=new System.Collections.ArrayList();
					JspSymbolList=new System.Collections.ArrayList();

					// The ASP block-keyword list has a single entry, "if". IsAspBlockKeyword
					// compares with exact case.
					aspKeywordText ="if";
					aspBlockKeywords=new System.Collections.ArrayList();

					// The text has no space, so Split returns a one-element array and the loop
					// adds just "if".
					tempWords = aspKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						aspBlockKeywords.Add(tempWords[i]);
					}
					aspBlockKeywords.Sort();
            
					aspScriptletStart="<%";
					aspScriptletEnd="%>";
					aspCommentStart="<!--";
					aspCommentEnd="-->";
					aspBlockCommentStart="/*";
					aspBlockCommentEnd="*/";
					aspLineComment="//";
					aspCharQuote="'";
					aspStringQuote="\"";
					aspCaseSensitive=false;
					AspTokenList=new System.Collections.ArrayList();
					AspSymbolList=new System.Collections.ArrayList();
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.CPlus)
				{
					// This text names "__except" and "__finally" twice each. The loop below has no
					// Contains check, so both copies stay, and after Sort they are next to each
					// other in CppMsKeywordArray.
					cppKeywordText ="__abstract __alignof __asm __assume __based __box __cdecl __declspec __delegate __event __except __fastcall __finally __forceinline __gc __hook __identifier __inline __int8 __int16 __int32 __int64 __interface __leave __m64 __m128 __m128d __m128i __multiple_inheritance __nogc __noop __pin __property __raise __sealed __stdcall __super __try __except __finally __unhook __uuidof __value __if_exists __if_not_exists __single_inheritance __try_cast __wchar_t __virtual_inheritance";

					// The Microsoft-specific "__" keywords go in their own list, so the editor can
					// colour them apart from standard C++ keywords.
					cppMsKeywords=new System.Collections.ArrayList();
					tempWords = cppKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						cppMsKeywords.Add(tempWords[i]);
					}
					cppMsKeywords.Sort();

					// cppKeywordText is reused as scratch space for three lists in turn. After
					// this branch it holds only the last text assigned to it.
					cppKeywordText ="define error import undef elif if include using else ifdef line endif ifndef pragma";

					// Some words, such as "if", "else" and "using", are in both this list and
					// cppKeywords, so IsCppPreprocessor and IsCppKeyword both return true for
					// them.
					cppPreprocessor=new System.Collections.ArrayList();
					tempWords = cppKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						cppPreprocessor.Add(tempWords[i]);
					}
					cppPreprocessor.Sort();

					// The two spaces after "const" yield an empty-string entry in cppKeywords.
					cppKeywordText ="bool break case catch char class const  continue default delete do double else enum explicit extern false float for friend goto if inline int long mutable namespace new operator private protected public register return short signed sizeof static struct switch template this throw true typedef typeid typename union unsigned using virtual void volatile while asm try wchar_t const_cast dynamic_cast static_cast reinterpret_cast using";

					// "using" also appears twice in this text, so the sorted list holds two
					// adjacent copies.
					cppKeywords=new System.Collections.ArrayList();
					tempWords = cppKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						cppKeywords.Add(tempWords[i]);
					}
					// IsCppKeyword searches without lower-casing. With the default comparer,
					// "Class" is therefore not found here.
					cppKeywords.Sort();

					cppBlockCommentStart="/*";
					cppBlockCommentEnd="*/";		
					cppLineComment="//";
					cppCaseSensitive=false;
					cppCharQuote="'";
					cppStringQuote="\"";
					CppTokenList=new System.Collections.ArrayList();
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.JavaScript)
				{
					// Global function names such as "eval", "isNaN" and "parseInt" go into the
					// keyword list here, not into jsObjects.
					jsKeywordText="true false var null if else for while do break continue for in new this with goto switch case continue function boolean return eval isFinite isNaN parseFloat parseInt escape unescape";
					jsKeywords=new System.Collections.ArrayList();
					tempWords = jsKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						jsKeywords.Add(tempWords[i]);
					}
					// Sort and BinarySearch both use the default comparer, which compares strings
					// with the current culture. If one of them is given another comparer, the
					// other must get the same one, or lookups miss entries that are present.
					jsKeywords.Sort();

					// The JavaScript object names keep their capitals, and IsJsObject searches
					// with exact case, so "math" is not found but "Math" is.
					jsKeywordText="Math Array document Date  Layer event screen window String Form Image History navigator Link Plugin RegExp MimeType Frame location Anchor Applet Text Password Hidden Textarea Checkbox Radio Button Submit Reset Select Option Style Object";

					// The two spaces between "Date" and "Layer" in this text give an empty-string
					// entry, which Sort puts first. IsJsObject with an empty word therefore
					// returns true.
					jsObjects=new System.Collections.ArrayList();
					tempWords = jsKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						jsObjects.Add(tempWords[i]);
					}
					jsObjects.Sort();

					jsBlockCommentStart="/*";
					jsBlockCommentEnd="*/";		
					jsLineComment="//";
					jsCaseSensitive=false;
					jsCharQuote="'";
					jsStringQuote="\"";
					JsTokenList=new System.Collections.ArrayList();
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.VBScript)
				{        
					// This text lists "set" twice and includes "rem", so IsVbScriptKeyword reports
					// "REM" as a keyword once it has been lower-cased. The leading "wsh" names are
					// object names held in the same list.
					vbScriptKeywordText ="wscript wsharguments wshnamed wshunnamed wshnetwork wshcontroller wshremote wshremoteerror wshshell wshshortcut wshspecialfolders wshurlshortcut wshenvironment wshscriptexec explicit or private property get let set public randomize redim rem while wend with xor raise on error option select case set sub true function if then else imp is mod not nothing null and call class const dim do loop empty eqv erase execute executeglobal exit false for each next end";
										
					vbScriptKeywords=new System.Collections.ArrayList();
					tempWords = vbScriptKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						vbScriptKeywords.Add(tempWords[i]);
					}
					// IsVbScriptKeyword lower-cases its input. Entries must be lower case for a
					// match to happen.
					vbScriptKeywords.Sort();

					// vbScriptKeywordText is overwritten here. After the branch it holds the
					// function names, not the keyword text that vbScriptKeywords was filled from.
					vbScriptKeywordText="abs array asc atn cbool cbyte ccur cdate cdbl chr cInt clng cos createobject csng cstr date dateadd datediff datepart dateserial datevalue day eval exp filter fix formatcurrency formatdatetime formatnumber formatpercent getlocale getobject getref hex hour inputbox instr instrrev int isarray isdate isempty isnull isnumeric isobject join lbound lcase left len loadpicture log ltrim mid minute month monthname msgbox now oct replace rgb right rnd round rtrim scriptengine scriptenginebuildversion scriptenginemajorversion scriptengineminorversion second setlocale sgn sin space split sqr strcomp string tan time timer timeserial timevalue trim typename ubound ucase value vartype weekday weekdayname year";
										
					vbScriptFunctions=new System.Collections.ArrayList();
					tempWords = vbScriptKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						vbScriptFunctions.Add(tempWords[i]);
					}
					// The entry "cInt" has an upper-case letter, while IsVbScriptFunction searches
					// with a lower-cased word. A search for "cint" does not equal that entry.
					vbScriptFunctions.Sort();

					vbScriptCharQuote="'";
					vbScriptStringQuote="\"";
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.Perl)
				{
					// The list mixes control words with declaration words such as "my", "local"
					// and "sub". The text has no repeats, so a plain Add loop leaves one copy of
					// each word.
					perlKeywordText="foreach while if else elsif unless until for last next redo STDERR STDOUT STDIN sub return package local my use require goto map eq";

					perlKeywords=new System.Collections.ArrayList();
					tempWords = perlKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						perlKeywords.Add(tempWords[i]);
					}
					// IsPerlKeyword searches with exact case. This is why STDERR, STDOUT and STDIN
					// are kept in capitals here.
					perlKeywords.Sort();

					// Besides repeated names, the text has several double spaces, for example
					// around "do" and "tell", and each gives an empty string. The Contains check
					// keeps just one empty entry, which Sort places first, so IsPerlFunction with
					// an empty word returns true.
					perlKeywordText ="shift unshift pop push sort reverse join split grep keys values each exists delete each  do  open close read syswrite die  tell seek eof stat unlink rename  new bless print chr lc lcfirst uc ucfirst length getc chop chomp index substr sin cos sqrt hex oct int rand srand chdir chmod chown binmode opendir closedir readdir mkdir rmdir telldir open close read printf tell eof stat unlink rename utime eval sysread syswrite system exec time localtime gmtime exit crypt pack gethostbyaddr symlink abs accept alarm atan2 bind binmode caller chop chroot closedir cos dbmclose dbmopen defined delete dump eof exec exp fcntl fileno flock fork formline getlogin getpeername getpgrp getpgrp getppid getpriority getpwnam getgrnam gethostbyname getnetbyname getprotobyname getpwuid getgrgid getservbyname gethostbyaddr getnetbyaddr getprotobynumber getservbyport getpwent getgrent gethostent getnetent getprotoent getservent setpwent setgrent sethostent setnetent setprotoent setservent endpwent endgrent endhostent endnetent endprotoent endservent getsockname getsockopt glob gmtime  import int ioctl join keys kill lc lcfirst link listen log lstat  mkdir msgctl msgget msgrcv msgsnd no oct opendir ord pack pipe pop printf push quotemeta readdir readlink recv ref rename reverse rewinddir rindex rmdir scalar seek seekdir select semctl semget semop send setpgrp setpriority setsockopt shmctl shmget shmread shmwrite shutdown sin sleep socket socketpair splice sprintf sqrt stat study substr symlink syscall sysread syswrite tie times truncate uc ucfirst umask undef unpack untie unshift utime values vec wait waitpid wantarray warn write";
							
					perlFunctions=new System.Collections.ArrayList();
					tempWords = perlKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						// The Perl function text repeats several names, for example "open",
						// "close" and "each". The Contains check keeps one copy of each, at a cost
						// that grows with the square of the list size during setup.
						if (!(perlFunctions.Contains(tempWords[i])))
						{perlFunctions.Add(tempWords[i]);}
					}
					perlFunctions.Sort();

					// Perl has only a line marker. No block-comment fields exist for Perl, and
					// PerlLineComment returns this "#".
					perlLineComment="#";
					perlStringQuote="\"";
					perlCharQuote="'";
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.Python)
				{
					// Python keywords are matched with exact case, so "None", "True" and "False"
					// must keep their capitals.
					pythonKeywordText="and del for is raise assert elif from lambda return break else global not try class except if or while continue exec import pass def finally in print None True False NotImplemented Ellipsis";

					// The keyword text has no repeats, so this loop adds without a Contains check,
					// unlike the built-in loop below.
					pythonKeywords=new System.Collections.ArrayList();
					tempWords = pythonKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						pythonKeywords.Add(tempWords[i]);
					}
					pythonKeywords.Sort();

					// pythonKeywordText is overwritten with the built-in names. After the branch
					// the field no longer holds the keywords that pythonKeywords was filled from.
					pythonKeywordText ="__import__ abs bool buffer callable chr classmethod cmp coerce compile complex delattr dict dir divmod enumerate eval execfile file filter float getattr globals hasattr hash help hex id input int intern isinstance issubclass iter len list locals long map max min object oct open ord pow property range raw_input reduce reload repr round setattr slice staticmethod sum super str tuple type unichr unicode vars xrange zip __iter__ next close flush fileno isatty readline readlines xreadlines seek tell truncate write writelines __dict__ __methods__ __members__ __class__ __bases__";
							
					pythonBuiltins=new System.Collections.ArrayList();
					tempWords = pythonKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						// Duplicates are dropped before sorting, in the same way as for Perl.
						if (!(pythonBuiltins.Contains(tempWords[i])))
						{pythonBuiltins.Add(tempWords[i]);}
					}
					pythonBuiltins.Sort();

					pythonLineComment="#";
					pythonStringQuote="\"";
					pythonCharQuote="'";
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.Ruby)
				{
					// Ruby lookups are exact-case. BEGIN and END are kept in capitals and are
					// different entries from begin and end.
					rubyKeywordText="BEGIN class ensure nil self when END def false not super while alias defined for or then yield and do if redo true begin else in rescue undef break elsif module retry unless case end next return until __FILE__ __LINE__";
							
					// The keyword text has no repeats, so the plain Add loop leaves one copy of
					// each word.
					rubyKeywords=new System.Collections.ArrayList();
					tempWords = rubyKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						rubyKeywords.Add(tempWords[i]);				    
					}
					rubyKeywords.Sort();

					// Ruby lookups are exact-case, so "class" is found by IsRubyKeyword and
					// "Class" by IsRubyBuiltin, with no overlap. Capitalised constants such as
					// "TRUE" and "NIL" are held here, apart from the lower-case keywords.
					rubyKeywordText ="print puts fork gets readline global_variables gsub at_exit autoload binding caller callcc catch chop chomp Array abort eval exec exit load local_variables loop p raise printf proc lambda putc puts fail rand readlines require scan select set_trace_func sleep split sprintf format srand sub syscall system test throw trace_var trap untrace_var TRUE FALSE NIL STDIN STDOUT STDERR ENV ARGF ARGV DATA TOPLEVEL_BINDING RUBY_VERSION RUBY_RELEASE_DATE RUBY_PLATFORM VERSION RELEASE_DATE PLATFORM Continuation Data Exception Dir FalseClass File Hash IO File MatchData Method UnboundMethod Module Class Numeric Integer Bignum Fixnum Float Proc Process Range Regexp String Struct Symbol Thread ThreadGroup Time TrueClass UnboundMethod NilClass Object Exception Interrupt NoMemoryError ScriptError LoadError NameError NotImplementedError SyntaxError SignalException Interrupt StandardError ArgumentError IndexError IOError EOFError LocalJumpError NameError NoMethodError RangeError FloatDomainError RegexpError RuntimeError SecurityError SystemCallError Errno Binding SystemStackError ThreadError TypeError ZeroDivisionError SystemExit fatal";
							
					rubyBuiltins=new System.Collections.ArrayList();
					tempWords = rubyKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						// The Ruby built-in text repeats names such as "puts", "File", "Interrupt"
						// and "NameError". Only the first copy of each is kept.
						if (!(rubyBuiltins.Contains(tempWords[i])))
						{rubyBuiltins.Add(tempWords[i]);}
					}
					rubyBuiltins.Sort();

					rubyLineComment="#";
					rubyStringQuote="\"";
					rubyCharQuote="'";
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.C)
				{
					// The list includes C99 words such as "inline", "restrict" and "_Bool".
					// IsCKeyword searches with exact case, so "_bool" is not found.
					cKeywordText ="auto break case char const continue default do double else enum extern float for goto if inline int long register restrict return short signed sizeof static struct switch typedef union unsigned void volatile while _Bool _Complex _Imaginary";
					cKeywords=new System.Collections.ArrayList();
					tempWords = cKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						cKeywords.Add(tempWords[i]);
					}
					cKeywords.Sort();

					// "if" and "else" are in both this list and cKeywords, so IsCPreprocessor and
					// IsCKeyword both return true for them.
					cKeywordText="include define if elif else endif ifdef ifndef line error pragma";
					cPreprocessor=new System.Collections.ArrayList();
					tempWords = cKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						cPreprocessor.Add(tempWords[i]);
					}
					cPreprocessor.Sort();

					// The double spaces in this text leave empty-string entries in cLibrary.
					cKeywordText="abort abs  acos  asctime  asin  assert  atan  atan2  atexit atof  atoi  atol bsearch btowc cacos cacosf calloc ceil clearerr clock cos cosh ctime difftime div exit exp fabs fclose feof ferror fflush fgetc fgetpos fgets fgewc fgews floor fmod fopen fprintf fputc fputs fputwc fputws fread free freopen frexp fscanf fseek fsetpos ftell fwide fwrite getc getchar getenv gets getwc getwchar gmtime isalnum isalpha iscntrl isdigit isgraph islower isprint ispunct isspace isupper iswalnum iswalpha iswcntrl iswctype iswdigit iswgraph iswlower iswprint iswpunct iswspace iswupper iswxdigit isxdigit labs ldexp ldiv localeconv localtime log log10 longjmp malloc mbrlen mbrtowc mbsinit mbsrtowcs memchr memcmp memcpy memmove memset mktime modf perror pow printf putc putchar puts putwc putwchar qsort  raise rand realloc remove rename rewind scanf setbuf setjmp setlocale setvbuf signal sin sinh sprintf sqrt srand sscanf strcat strchr strcmp strcoll strcpy strcspn strerror strftime strlen strncat strncmp strncpy strpbrk strrchr strspn strstr strtod strtok strtol strtoul strxfrm system tan tanh time tmpfile tmpnam tolower toupper towctrans towlower towupper ungetc ungetwc va_arg va_end va_start vfprintf vprintf vsprintf wcrtomb wcscat wcschr wcscmp wcscoll wcscpy wcscspn wcsftime wcslen wcsncat wcsncmp wcsncpy wcsrtombs wcspbrk wcsrchr wcsspn wcsstr wcstod wcstol wcstok wcstoul wcsxfrm wctob wctrans wctype wmemchr wmemcmp wmemcpy wmemmove wmemset";		
					// All names here are lower case, and IsCLibrary does not lower-case its
					// argument, so "PRINTF" is not found while "printf" is.
					cLibrary=new System.Collections.ArrayList();
					tempWords = cKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						cLibrary.Add(tempWords[i]);
					}
					cLibrary.Sort();

					cBlockCommentStart="/*";
					cBlockCommentEnd="*/";
					cLineComment="//";
					cCaseSensitive=false;
					cCharQuote="'";
					cStringQuote="\"";
					CTokenList=new System.Collections.ArrayList();
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.VisualBasic)
				{
					// IsVbKeyword lower-cases its argument, so every entry here is lower case.
					vbKeywordText="addhandler addressof alias and andalso ansi as assembly auto boolean byref byte byval call case catch cbool cbyte cchar cdate cdec cdbl char cint class clng cobj const cshort csng cstr ctype date decimal declare default delegate dim directcast do double each else elseif end enum erase error event exit false finally for friend function get gettype gosub goto handles if implements imports in inherits integer interface is let lib like long loop me mod module mustinherit mustoverride mybase myclass namespace new next not nothing notinheritable notoverridable object on option optional or orelse overloads overridable overrides paramarray preserve private property protected public raiseevent readonly redim rem removehandler resume return select set shadows shared short single static step stop string structure sub synclock then throw to true try typeof region unicode until variant when externalsource while with withevents writeonly xor";
					// Besides statement words, the text includes conversion functions such as
					// "cint" and "cstr" and the words "rem" and "region", and IsVbKeyword treats
					// them all alike.
					vbKeywords=new System.Collections.ArrayList();
					tempWords = vbKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						vbKeywords.Add(tempWords[i]);
					}
					vbKeywords.Sort();

					vbCharQuote="'";
					vbStringQuote="\"";
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.Bat)
				{
					// IsBatchCommand lower-cases its argument. The list keeps duplicates such as
					// "edit" and "stdin", which BinarySearch tolerates.
					batchCommandText="assoc attrib backup cacls chdir cd chkdsk chkntfs cipher comp compact convert copy defrag del erase deltree dir diskcomp diskcopy diskperf edit edlin expand fc fdisk find findstr format fsutil ftype label mkdir md more mountvol move pax popd pushd rec0ver rename ren replace restore rmdir rd sort sys tree type undelete unformat vol vssadmin winnt winnt32 xcopy at bootconfig break chcp chev cls color ctty date dosonly emm386 forcedos logman logoff mode msherc nlsfunc openfiles pagefileconfig path prncnfg prnjobs prnmngr prnport prnqctl pentnt prompt reg relog reset sc set setver shutdown switch systeminfo taskkill tasklist time title typeperf verify append assign doskey fastopen graftabl graphics join keyb mirror mouse print share subst command cmd dosshell driverquery edit evntcmd eventcreate eventquery exit help loadhigh lh mem ntbooks ntcmdprompt ntsd start usrfnt ver arp atmadm cluster evntcmd finger ftp getmac gpresult gpupdate hostname ipconfig ipxroute irftp lpq nbstat netstat net netsh nslookup pathping ping portuas proxycfg rcp rexec route rsh runas tcmsetup tftp tracert call choice echo endlocal for in do goto if pause rem setlocal shift buffers codepage country device devicehigh devinfo dos drivparm fcbs files install lastdrive libpath shell stacks switches bootcfg change cmstp cprofile cscript diskpart eventtriggers flattemp helpctr ipseccmd lodctr lpr macfile mmc msiexec msinfo32 nbtstat ntbackup pbadmin perfmon prndrvr query rasdial recover regsvr32 rsm schtasks secedit telnet tracerpt unlodctr w32tm debug exe2bin loadfix driveparm echoconfig stdin stderr stdout stdin errorlevel else not exist cmdextversion defined cmdcmdline end geq gtr leq lss neq equ off on tsshutdn Tsprof sfc accounts computer config continue file group helpmsg localgroup name send statistics stop use view logon port user cprofile flattemp logoff msg mstsc process session termserver register reset session shadow tscon tsdiscon tskill";

					// The text repeats other names too, such as "evntcmd", "cprofile", "logoff",
					// "reset" and "session". All copies are added.
					batchCommands=new System.Collections.ArrayList();
					tempWords = batchCommandText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						batchCommands.Add(tempWords[i]);
					}
					batchCommands.Sort();

					// TokenizeBatch looks for the literal "rem" itself and does not read this
					// field.
					batchRemKeyword="rem";
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.Cobol)
				{
					// The COBOL hyphenated names stay as single entries, because only spaces split
					// the text.
					cobolKeywordText="alphabetic-lower alphabetic-upper alphanumeric alphanumeric-edited b-and based-storage b-exor background-color b-not b-less b-or class-id clock-units code-set comp-1 comp-2 comp-3 comp-4 comp-5 comp-n computational-1 computational-2 computational-3 computational-4 computational-5 computational-n com-reg control-character core-index crt-under date-compiled date-written day-of-week db-access-control-key db-data-name db-exception db-record-name db-set-name db-status dead-lock debug-contents debug-item debug-line debug-name debug-sub-1 debug-sub-2 debug-sub-3 decimal-point destination-1 destination-2 destination-3 display-1 display-exit display-n edit-color edit-cursor edit-mode edit-option edit-status end-accept end-add end-call end-compute end-delete end-disable end-display end-divide end-enable end-evaluate end-exec end-if end-invoke end-multiply end-of-page end-perform end-read end-receive end-return end-rewrite end-search end-send end-start end-string end-subtract end-transceive end-unstring end-write exception-object file-control file-limit file-limits foreground-color high-value high-values index-n input-output i-o i-o-control left-justify linage-counter line-counter low-value low-values method-id mode-1 mode-2 mode-3 more-labels multiconversation-mode national-edited numeric-edited object-computer packed-decimal page-counter program-id program-status record-name record-overflow reorg-criteria return-code reverse-video right-justify roll-out saved-area segment-limit session-id shift-in shift-out sort-control sort-core-size sort-file-size sort-merge sort-message sort-mode-size sort-return sort-status source-computer space-fill special-names standard-1 standard-2 sub-queue-1 sub-queue-2 sub-queue-3 sub-schema subschema-name track-area track-limit track-overflow trailing-sign usage-mode when-compiled working-storage write-only zero-fill";

					// A word must keep its hyphens to match. "working-storage" is one entry, so a
					// caller that splits at "-" would search for "working" and "storage"
					// separately.
					cobolSpecialNames=new System.Collections.ArrayList();
					tempWords = cobolKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						cobolSpecialNames.Add(tempWords[i]);
					}
					cobolSpecialNames.Sort();

					// Holds single-word names. "end" is here, while "end-if" and the other "end-"
					// forms are in cobolSpecialNames.
					cobolKeywordText = "accept access actual add address advancing after alphabet all alphabetic also alter alternate any and apply are area areas arithmetic as ascending assign at author auto automatic based before beginning bell binary bit bits cd cbl blank cancel by blink block call bottom boolean cf ch changed character characters class close cobol code collating column comma command commit common communication comp complex computational compute configuration connect constant contained contains content continue control controls converting copy corr corresponding count crp crt currency current cursor data date day db de debugging declaratives default delete delimited delimiter depending descending destination detail device direct disable disconnect disjoining display divide division down duplicate duplicates dynamic egcs egi eject else emi empty enable end ending enter entry environment eol eop eos equal equals erase error esi evaluate every exact examine exceeds exception exclusive exec exit exor extend external factory false fd fetch file files filler final find finish first fladd footing for form endcobol format formatted free from full function generate get giving global go goback greater grid group heading highlight id identification if in include index indexed indicate inherits initial initialize initiate input inspect installation into invalid invariant invoke is japanese job joining just justified kanji keep key label last ld leading left leftline length less limit limited limits linage line lines linkage locally lock lowlight manual member memory merge message method mode modify modules move multicon multiple multiply named national native negative next no nominal none not note null nulls number numeric object occurs of off omitted on only open optional or order organization other otherwise output overflow overline override owner padding page paragraph password perform pf ph pic picture plus pointer position positioning positive prefix present previous printing prior procedure procedures proceed processing program prompt property protected prototype purge queue quote quotes raise raising random range rd read ready realm receive reconnect record recording records redefines reel reference references relation relative release reload remainder remarks removal renames repeated replace replacing report reporting reports repository required rerun reserve reset retaining retrieval return returning reversed rewind rewrite rf rh right rollback rounded run sa same screen sd search section secure security seek segment select selected selective self send sentence separate sequence sequential service session set shared sign simple single size skip1 skip2 skip3 sort source space spaces standard start station stations status stop store string subrange subtract successive suffix sum super suppress symbolic sync synchronized table tally tallying tape tenant tennant terminal terminate test text than then through thru time timeout times title to top trace track tracks trailing transaction transceive true type typedef underline unequal unit universal unlock unstring until up update upon usage use using valid validate value values varying wait when with within words write zero zeroes zeros";

					cobolReserved=new System.Collections.ArrayList();
					tempWords = cobolKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						cobolReserved.Add(tempWords[i]);
					}
					cobolReserved.Sort();

					// The comment marker is a single "*". TokenizeCobol splits out every "*",
					// including multiplication.
					cobolCommentMarker="*";
					// COBOL keeps both quote strings. TokenizeCobol splits each quote, and the
					// doubled form of each, as separate tokens.
					cobolStringQuote="\"";
					cobolCharQuote="'";
				} 
				else if(o==Dalvalor.LorlaTra.Syntaxtype.CSharp) 
				{
					// Directive words such as "region", "elif" and "define" sit in the keyword
					// list without "#". "string" comes last in the text, which makes no difference
					// after Sort.
					csharpKeywordText="abstract event new struct as explicit null switch base extern object this bool false operator throw break finally out true byte fixed override try case float params typeof catch for private uint char foreach protected ulong checked goto public unchecked class if readonly unsafe const implicit ref ushort continue in return using decimal int sbyte virtual default interface sealed volatile delegate internal short void do is sizeof while double lock stackalloc else long static elif endif define undef warning error line region endregion enum namespace string";

					tempWords = csharpKeywordText.Split(ch_Split);

					csharpKeywords =new System.Collections.ArrayList();
					for(int i=0;i<tempWords.Length;i++)
					{
						csharpKeywords.Add(tempWords[i]);
					}
					// IsCSharpKeyword compares with exact case.
					csharpKeywords.Sort();

					csharpLineComment ="//";
					csharpBlockCommentStart="/*";
					csharpBlockCommentEnd="*/";
					csharpCaseSensitive=false;
					csharpCharQuote="'";
					csharpStringQuote="\"";
					CSharpTokenList=new System.Collections.ArrayList();
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.SQLServerSQL)
				{
					// All three lists and the token list are created before any text is split, so
					// each fill loop below only has to Add and then Sort.
					sqlServerKeywords=new System.Collections.ArrayList();
					sqlServerOperators=new System.Collections.ArrayList();
					sqlServerFunctions=new System.Collections.ArrayList();
					SqlServerTokenList=new System.Collections.ArrayList();

					// This text includes the preprocessor-like words and types together. Lookups
					// lower-case their input, so the entries must be lower case.
					sqlServerKeywordText="alter database function procedure table trigger view backup begin end distributed transaction binary varbinary bit break bulk insert char varchar checkpoint close collate commit work constraint containstable continue create default index rule schema statistics current cursor datetime date dbcc deallocate decimal numeric declare delete deny drop dump else if execute fetch filegroup into float real freetext freetexttable from goto grant group by grouping having image int bigint smallint tinyint is kill load max min money smallmoney nchar nvarchar ntext text open opendatasource openquery openrowset openxml print raiserror readtext reconfigure restore filelistonly headeronly labelonly verifyonly return revoke rollback save select set setuser shutdown smalldatetime smallint smallmoney sql_variant stats timestamp truncate union uniqueidentifier update updatetext use waitfor where while writetext order values primary key check unique foreign no action references cascade on instead of temp distinct inner";
					tempWords = sqlServerKeywordText.Split(ch_Split);
					for (int i=0;i<tempWords.Length;i++)
					{
						sqlServerKeywords.Add(tempWords[i]);
					}
					sqlServerKeywords.Sort();

					// IsSqlServerOperator searches these words separately. "in" and "null" are
					// found only through this list, not through IsSqlServerKeyword.
					sqlServerKeywordText="all and any between exists in null like not or some join";
					tempWords = sqlServerKeywordText.Split(ch_Split);
					for (int i=0;i<tempWords.Length;i++)
					{
						sqlServerOperators.Add(tempWords[i]);
					}			
					sqlServerOperators.Sort();

					// "case", "left" and "right" are in this function list. "binary" is a keyword,
					// while "binary_checksum" is a function.
					sqlServerKeywordText="abs acos asin atan atn2 app_name ascii avg var binary_checksum case convert ceiling charindex checksum checksum_agg coalesce collationproperty col_length col_name columnproperty cos cot count count_big current_timestamp current_user cursor_status databaseproperty databasepropertyex datalength dateadd datediff datename datepart day db_id db_name degrees difference exp file_id file_name filegroup_name filegroupproperty fileproperty floor formatmessage fulltextcatalogproperty fulltextserviceproperty getansinull getdate getutcdate host_id host_name ident_current ident_incr ident_seed indexkey_property indexproperty index_col is_member is_srvrolemember isdate isnumeric left len log log10 lower ltrim month newid nullif object_id object_name objectproperty parsename patindex permissions pi power quotename radians rand replace replicate reverse right round rtrim scope_identity serverproperty session_user sessionproperty sign sin soundex space sql_variant_property square sqrt stats_date stdev stdevp str stuff substring sum suser_id suser_name suser_sid suser_sname textptr textvalid typeproperty unicode upper user user_id user_name varp year";
					tempWords = sqlServerKeywordText.Split(ch_Split);
					for (int i=0;i<tempWords.Length;i++)
					{
						sqlServerFunctions.Add(tempWords[i]);
					}
					sqlServerFunctions.Sort();

					// SqlServerLineComment returns this "--". TokenizeSqlServer splits "--"
					// through its own literal wherever it occurs on the line.
					sqlServerLineComment="--";
					// The SQL Server section sets only a character quote, not a string quote.
					sqlServerBlockCommentStart="/*";
					sqlServerBlockCommentEnd="*/";
					sqlServerCaseSensitive=false;
					sqlServerCharQuote="'";
					// This flag is only stored and returned here. Its meaning is up to the caller.
					sqlServerIdentifierFlag= false;
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.OracleSQL)
				{
					oracleKeywords=new System.Collections.ArrayList();
					oracleFunctions=new System.Collections.ArrayList();
					OracleTokenList=new System.Collections.ArrayList();

					// Some words appear twice in this text, for example "trigger", "modify",
					// "archivelog" and "nocopy". All copies are added, and no Contains check
					// removes them.
					oracleKeywordText="access add all alter and any as asc audit between by char check cluster column comment compress connect create current date decimal default delete desc distinct drop else exclusive exists file float for from grant group having identified immediate in increment index initial insert integer intersect into is level like lock long maxextents minus mlslabel mode modify noaudit nocompress not nowait null number of offline on online option or order pctfree prior privileges public raw rename resource revoke row rowid rownum rows select session set share size smallint start successful synonym sysdate table then to trigger uid union unique update user validate values varchar varchar2 view whenever where with xmldata nextval currval real double precision int numeric nchar varying national character link database declare type returning primary key case when profile rollback sets cursor fetch function return loop if exit begin at some under_path merge constraints foreign materialized allocate extent controlfile tablespace temporary reuse off next unlimited logfile datafile logging nologging partition split move modify subpartition coalesce rebuild indexes unusable noparallel parallel pctused initrans maxtrans commit transaction savepoint call analyze associate statistics disassociate truncate explain plan role operator system outline context java dimension indextype package procedure cost segment sequence cache nocache keep mount standby clone open noresetlogs read write only redo undo migrate automatic until allow corruption continue cancel disconnect timeout nodelay delay expire through finish end backup archivelog noarchivelog force columns clear trace activate physical skip protection maximize availability performance register switchover without shutdown wait reset compatibility enable thread global_name none recover managed cascade restrict compile attribute debug settings compute parameters disable monitoring usage nomonitoring references block source class resolver authid definer local fast complete demand rewrite query consider fresh new including excluding change category shrink close advise resumable name constraint stop checkpoint datafiles kill recovery distributed restricted suspend quiesce unquiesce deferred scope memory spfile both sid current_user storage grouping escape using nchar_cs over deferrable initially rely nosort exceptions maxsize minextents freelist groups optimal buffer_pool siblings left outer join right archivelog tempfile member supplemental apply time_zone object id trigger bulk collect use isolation except cube rollup instead contents prebuilt identifier under account password quota globally externally map trust rnps rnds wnps wnds overriding final instantiable nested minimum blocksize management permanent xmlschema store overflow element lob varray retention reject limit location organization pctthreshold external heap noorder nocycle cycle nominvalue minvalue nomaxvalue maxvalue password_verify_function password_grace_time password_lock_time password_reuse_max password_reuse_time password_life_time failed_login_attempts nocopy nocopy ancillary current_time no agent bfile schema named aggregate pipelined deterministic shared maxinstances maxdatafiles maxloghistory maxlogmembers maxlogfiles accessed initialized hashkeys single hash directory certificate roles invalidate triggers validation exchange unused freepools chunk reads minimize nominimize ref novalidate bitmap global tables library estimate range urowid nvarchar2 interval multiset consistent recoverable unrecoverable noreverse snapshot sort uniform each oid full cross natural autoextend before become build binding dba data movement body execute guard list chained mode pragma structure includes constant serializable committed exception notfound restrict_references binary_integer boolean rowtype record entry statement after blob clob";

					tempWords = oracleKeywordText.Split(ch_Split);
					for (int i=0;i<tempWords.Length;i++)
					{
						oracleKeywords.Add(tempWords[i]);
					}
					oracleKeywords.Sort();

					// The function text repeats "round", "trunc" and "translate". The copies stay
					// in oracleFunctions and come out side by side in OracleFunctionArray.
					oracleKeywordText="deref make_ref ref reftohex value avg corr covar_pop covar_samp count cume_dist dense_rank first first_value lag last last_value lead max min ntile percent_rank percentile_cont percentile_disc rank ratio_to_report regr_ row_number stddev stddev_pop stddev_samp sum var_pop var_samp variance abs acos asin atan atan2 bitand ceil cos cosh exp floor ln log mod power round sign sin sinh sqrt tan tanh trunc width_bucket chr concat initcap lower lpad ltrim nls_initcap nls_lower nlssort nls_upper replace rpad rtrim soundex substr translate treat trim upper ascii instr length add_months current_date current_timestamp dbtimezone extract from_tz last_day localtimestamp months_between new_time next_day numtodsinterval numtoyminterval round sessiontimezone sys_extract_utc sysdate systimestamp to_dsinterval to_timestamp to_timestamp_tz to_yminterval trunc asciistr bin_to_num cast chartorowid compose convert decompose hextoraw numtodsinterval numtoyminterval rawtohex rawtonhex rowidtochar rowidtonchar to_char to_clob to_date to_dsinterval to_lob to_multi_byte to_nchar to_nclob to_number to_single_byte to_yminterval translate using unistr bfilename coalesce decode depth dump empty_blob empty_clob existsnode extract extractvalue greatest least nls_charset_decl_len nls_charset_id nls_charset_name nullif nvl nvl2 path sys_connect_by_path sys_context sys_dburigen sys_extract_utc sys_guid sys_typeid sys_xmlagg sys_xmlgen uid updatexml user userenv vsize xmlagg xmlcolattval xmlconcat xmlforest xmlsequence xmltransform";

					tempWords = oracleKeywordText.Split(ch_Split);
					for (int i=0;i<tempWords.Length;i++)
					{	
						oracleFunctions.Add(tempWords[i]);
					}
					oracleFunctions.Sort();

					oracleLineComment="--";
					oracleBlockCommentStart="/*";
					oracleBlockCommentEnd="*/";
					oracleCaseSensitive=false;
					oracleCharQuote="'";
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.PostgreSQL)
				{
					postgresKeywords=new System.Collections.ArrayList();
					postgresFunctions=new System.Collections.ArrayList();
					PostgresTokenList=new System.Collections.ArrayList();

					// The PostgreSQL text repeats words such as "distinct", "character", "lseg"
					// and "path". The Contains filter below keeps one of each.
					postgresKeywordText=
						"is null in between overlaps like ilike similar not and or operator table create drop insert into values copy select from where distinct as order by group left outer join on right having cross inner update set delete view begin commit rollback function returns language cast array case when then else end default check constraint unique primary key references foreign restrict cascade no action only to off alter add column any some rename trigger temporary execute all privileges usage grant public revoke schema authorization full using distinct union intersect except asc desc offset limit oid tableoid xmin cmin xmax cmax ctid at bigint int8 bigserial serial8 bit varying varbit boolean bool box bytea character varchar character char cidr circle date double precision float8 inet integer int  int4 interval line lseg macaddr money numeric path point polygon real float4 smallint int2 serial serial4 text time without zone with timestamp timestamptz decimal sequence lseg path regproc regprocedure regoper regoperator regclass regtype anyarray anyelement cstring internal language_handler record void opaque option index rtree hash for access share exclusive row reindex cluster lock vacuum isnull notnull";
					// The text has a double space before "int4", and repeats such as "distinct",
					// "character", "lseg" and "path". After the Contains filter, one empty string
					// and one copy of each repeat remain.
					tempWords = postgresKeywordText.Split(ch_Split);
					for (int i=0;i<tempWords.Length;i++)
					{
						if (!(postgresKeywords.Contains(tempWords[i])))
						{postgresKeywords.Add(tempWords[i]);}
					}
					postgresKeywords.Sort();

					postgresKeywordText=
						"abs cbrt ceil degrees exp floor ln log mod pi pow radians random round setseed sign sqrt trunc acos asin atan atan2 cos cot sin tan bit_length char_length convert lower octet_length overlay position substring trim upper ascii btrim chr decode encode initcap length lpad ltrim md5 pg_client_encoding quote_ident quote_literal repeat replace rpad rtrim split_part strpos substr to_ascii to_hex translate get_byte set_byte get_bit set_bit to_char to_date to_timestamp to_number age current_date current_time current_timestamp date_part extract isfinite localtime localtimestamp now timeofday date_trunc area box_intersect center diameter height isclosed isopen npoints pclose popen radius width broadcast host masklen set_masklen netmask hostmask network abbrev nextval currval setval coalesce nullif current_database current_schema current_schemas current_user user version current_setting set_config has_table_privilege has_database_privilege has_function_privilege has_language_privilege has_schema_privilege pg_get_viewdef pg_get_ruledef pg_get_indexdef pg_get_triggerdef pg_get_constraintdef pg_get_expr pg_get_userbyid obj_description array_cat array_append array_prepend array_dims array_lower array_upper array_to_string string_to_array avg count max min stddev sum variance exists analyze explain";

					// After the Contains filter each name appears once, so PostgresFunctionArray
					// has no repeats.
					tempWords = postgresKeywordText.Split(ch_Split);
					for (int i=0;i<tempWords.Length;i++)
					{
						if (!(postgresFunctions.Contains(tempWords[i])))
						{postgresFunctions.Add(tempWords[i]);}	
					}
					postgresFunctions.Sort();

					postgresLineComment="--";
					postgresBlockCommentStart="/*";
					postgresBlockCommentEnd="*/";
					postgresCaseSensitive=false;
					postgresCharQuote="'";
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.DB2)
				{
					db2Keywords=new System.Collections.ArrayList();
					db2Reserved=new System.Collections.ArrayList();
					Db2TokenList=new System.Collections.ArrayList();

					// The keyword text ends with a space, so the function names appended on the
					// next line start as a new word and do not join the last keyword.
					db2KeywordText="syscat sysfun sysibm sysstat sysadm dbadm sysctrl sysmaint authorization schema table create public implicit_schema current refresh age query optimization declare global temporary unique view null insert update primary key alter delete add constraint set integrity restrict no action cascade close with open release select into fetch commit database for bit data blob event monitor sql trigger variable redistribute partition group datalink bufferpool tablespace lob connect to reset connection disconnect rollback sqlrules server db2dbdft automatic conditional hold explicit syncpoint onephase twophase none by cube cursor from passthru grant revoke where and or in between of wrapper db2_fenced dbname node option user mapping remote_password nickname char varchar numeric_string double timestamp date float time long vargraphic datalink type function as template index prepare qualifier drop alias synonym funcpath path dynamicrules on bind run definebind definerun invokebind invokerun rename state validate sqlerror nopackage continue order exec begin values clob dbclob execute integer section transform smallint bigint real decimal numeric distinct union all translate wchartype convert graphic datetime permission udt ref control like comparisons attendee_number cast intersect except case client acctng applname userid wrkstnname dbpartitionnum default degree explain mode snapshot maintained types timezone any indexes evaluate explsnap procedure comment resolve conservative sysproc method access when end if else asc desc nulls first last rows range preceding following over treat nextval prevval check while do until sequence start increment maxvalue cycle cache selectivity some exists escape is not having call outer only returns join right full sets grouping rollup inner read optimize langlevel include array describe rowid session deterministic leave restart after disallow left result linktype result_set_locator allocate local return allow locale locator dsnhattr locators dssize lock application dynamic lockmax routine each locksize row associate editproc asutime loop rrn audit elseif encoding microsecond savepoint aux microseconds auxiliary end-exec scratchpad before end-exec1 erase minvalue seconds secqty binary modifies security exception excluding months sensitive new new_table signal called exit simple capture external nocache cardinality fenced nocycle source cascaded nodename specific fieldproc nodenumber file nomaxvalue sqlid ccsid final nominvalue standard noorder character foreign static free stay stogroup cluster numparts stores collection obid style collid general subpages column generated old get old_table go condition goto system contains handler order then continue having out to count hold outer transaction count_big hour overriding trigger create hours package trim cross identity parameter type current if part undo current_date immediate partition union current_lc_ctype in path unique current_path including piecesize until current_server increment plan update current_time index position usage current_timestamp indicator precision user current_timezone inherit prepare using current_user inner primary validproc cursor inout priqty values cycle insensitive privileges variable data insert procedure variant database integrity program vcat day into psid view days is queryno volumes db2general isobid read when db2genrl isolation reads where db2sql iterate recovery while dbinfo jar references with declare java referencing wlm default join release write defaults key rename year definition label repeat years delete language reset descriptor lc_ctype resignal absolute describe module session action destroy names session_user admin destructor national sets aggregate diagnostics natural size are dictionary nchar smallint array domain nclob space asc equals next specifictype assertion every none sqlexception at exec numeric sqlstate bit false object sqlwarning blob first off state boolean float only statement both found operation structure breadth grouping ordinality system_user cascade host output temporary catalog ignore pad terminate class initialize parameters than clob initially partial time collate input postfix timestamp collation int prefix timezone_hour completion integer preorder timezone_minute constraints intersect preserve trailing constructor interval prior translation corresponding large public treat cube last real true current_role lateral recursive under date leading ref unknown deallocate less relative unnest dec level role value decimal limit rollup varchar deferrable localtime scope varying deferred localtimestamp scroll whenever depth map search without deref match section work desc modify sequence zone ";
					// DB2 keywords and functions both end up in db2Keywords. The two texts
					// overlap, for example "bigint" and "decimal", and the Contains filter removes
					// the overlap.
					db2KeywordText+="abs absval acos ascii asin atan atan2 atanh avg bigint blob ceil ceiling char chr clob coalesce concat correlation corr cos cosh cot count count_big covariance covar date day dayname dayofweek dayofweek_iso dayofyear days dbclob dbpartitionnum decimal dec decrypt_bin decrypt_char degrees deref difference digits dlcomment dllinktype dlnewcopy dlpreviouscopy dlreplacecontent dlurlcomplete dlurlcompleteonly dlurlcompletewrite dlurlpath dlurlpathonly dlurlpathwrite dlurlscheme dlurlserver dlvalue double double_precision encrypt event_mon_state exp float floor gethint generate_unique get_routine_sar graphic grouping hashedvalue hex hour identity_val_local insert integer int julian_day lcase lower left length ln locate log log10 long_varchar long_vargraphic ltrim ltrim max microsecond midnight_seconds min minute mod month monthname mqpublish mqread mqreadall mqreceive mqreceiveall mqsend mqsubscribe mqunsubscribe multiply_alt nullif posstr power put_routine_sar quarter radians raise_error rand real rec2xml regr_avgx regr_avgy regr_count regr_intercept regr_icpt regr_r2 regr_slope regr_sxx regr_sxy regr_syy repeat replace right round rtrim second sign sin sinh smallint soundex space sqlcache_snapshot sqrt stddev substr sum table_name table_schema tan tanh time timestamp timestamp_format timestamp_iso timestampdiff to_char to_date translate trunc truncate type_id type_name type_schema ucase upper value varchar varchar_format vargraphic variance var week week_iso year mqreadallclob mqreceiveallclob snapshot_agent snapshot_appl snapshot_appl_info snapshot_bp snapshot_container snapshot_database snapshot_dbm snapshot_dyn_sql snapshot_fcm snapshot_fcmpartition snapshot_lock snapshot_lockwait snapshot_quiescers snapshot_ranges snapshot_statement snapshot_subsect snapshot_switches snapshot_table snapshot_tbs snapshot_tbs_cfg sqlcache_snapshot get_routine_sar put_routine_sar minutes substring";
					// Contains compares with string equality, so only exact repeats are dropped.
					// "ltrim", written twice in the function part, is kept once, while "end-exec"
					// and "end" stay separate entries.
					tempWords = db2KeywordText.Split(ch_Split);
					for (int i=0;i<tempWords.Length;i++)
					{
						// Because of this filter, each word appears in db2Keywords only once, even
						// though the combined text holds many repeats.
						if (!(db2Keywords.Contains(tempWords[i])))
						{db2Keywords.Add(tempWords[i]);}
					}
					db2Keywords.Sort();

					db2LineComment="--";
					db2BlockCommentStart="/*";
					db2BlockCommentEnd="*/";
					db2CaseSensitive=false;
					db2CharQuote="'";
				}
				else if (o==Dalvalor.LorlaTra.Syntaxtype.Delphi)
				{
					// Context words such as "read", "write", "index" and "message" are in the same
					// list as the reserved words, so IsDelphiKeyword answers true for them
					// wherever they occur.
					delphiKeywordText="and else inherited packed then strict array end initialization procedure threadvar as except inline program to asm exports interface property try begin file is raise type case final label record unit class finalization library repeat unsafe const finally mod resourcestring until constructor for nil sealed uses destructor function not set var dispinterface goto object shl while div if of shr with do implementation or static xor downto in out string absolute dynamic message private resident abstract export protected safecall assembler external near public stdcall automated far nodefault published stored cdecl forward overload read varargs contains implements override virtual default index package register write deprecated pascal reintroduce writeonly dispid local platform requires";
					delphiKeywords=new System.Collections.ArrayList();
					tempWords = delphiKeywordText.Split(ch_Split);
					for(int i=0;i<tempWords.Length;i++)
					{
						delphiKeywords.Add(tempWords[i]);
					}
					// IsDelphiKeyword lower-cases its input, so the entries must stay lower case.
					delphiKeywords.Sort();

					// Delphi uses the brace and paren pairs for comments and "//" for line
					// comments. The getters return these strings; they do not control how
					// TokenizeDelphi splits a line.
					delphiBraceOpen="{";
					delphiBraceClose="}";
					delphiParenCommentStart="(*";
					delphiParenCommentEnd="*)";
					// The directive opener "{$" shares its closing "}" with the brace comment.
					delphiDirectiveStart="{$";
					delphiDirectiveEnd="}";
					delphiLineComment="//";
					delphiCharQuote="'";
					delphiStringQuote="\"";
					delphiCaseSensitive=false;
					delphiReservedFlag=false;
					DelphiTokenList=new System.Collections.ArrayList();
					DelphiSymbolList=new System.Collections.ArrayList();
				}
			}

			//Java--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string JavaCharQuote(){return javaCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JavaStringQuote(){return javaStringQuote;}

			/// <summary>
			/// Like all the marker getters, this returns whatever the last InitializeLanguage call
			/// left in the field, without checking which language was chosen.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public string JavaBlockCommentStart(){return javaBlockCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JavaBlockCommentEnd(){return javaBlockCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JavaLineComment(){return javaLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool JavaCaseSensitive(){return javaCaseSensitive;}

			/// <summary>
			/// This changes only the stored flag. The next time the Java group branch runs, the
			/// flag is set back to false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public void SetJavaCaseSensitive(bool value){javaCaseSensitive = value;}

			/// <summary>
			/// A linear scan over the unsorted Java array. The third argument, false, makes the
			/// comparison case-sensitive, and the result is not affected by JavaCaseSensitive.
			/// </summary>
			public bool IsJavaKeyword (string strWord)
			{
				// The scan stops at the first equal entry, so repeated keywords in the array do
				// not change the result. string.Compare with false uses the current culture and
				// does not ignore case.
				foreach(string tempLine in javaKeywords)
				{
					if(string.Compare(strWord,tempLine,false)==0)
					{//相等
						return true;
					}
				} 
				return false;
			}

			/// <summary>
			/// Returns the field itself, not a copy, unlike the other *Array methods, which copy
			/// out of an ArrayList. If a caller writes into this array, IsJavaKeyword sees the
			/// change until the next InitializeLanguage call.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public string[] JavaKeywordArray(){return javaKeywords;}

			/// <summary>
			/// Splits one line into comment markers, escape pairs, quotes and runs of other text.
			/// An empty string yields an empty array, and a one-character string comes back as
			/// itself. Two-character markers are tried before single quotes so that an escaped
			/// quote like \" is kept as one token and does not open a string.
			/// </summary>
			protected internal string[] TokenizeJava(string s)
			{
				// The buffer is a field, so clearing it first is needed; otherwise the tokens of
				// the previous call would come before this line's tokens.
				objTempArragList.Clear();
				string str="";
				// A one-character line is kept out of the loop because the loop's first test,
				// Substring(i,2), needs two characters and would throw. A null line throws a
				// NullReferenceException here.
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						// Substring(i,2) needs two characters from i. The exits at Length-2 and
						// Length-1 below stop the loop before i reaches the last index, where this
						// call would throw.
						if (s.Substring(i,2)=="//")
						{
							// Every marker branch flushes pending text before it adds the marker,
							// so tokens come out in line order, and an empty str is never added. A
							// line that starts with a marker therefore begins with that marker
							// token.
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("//");
							// Skips the second character of the marker that was just emitted.
							i++;
						}
						else if (s.Substring(i,2)=="/*")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("/*");
							i++;
						}
						else if (s.Substring(i,2)=="*/")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("*/");
							i++;
						}
						else if (s.Substring(i,2) == "\\\\")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\\");
							i++;
						}
						else if (s.Substring(i,2) == "\\\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\"");
							i++;
						}
						else if (s.Substring(i,2) == "\\\'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\'");
							i++;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
						// At the second-to-last index, the last character is joined directly onto
						// the pending text and the loop ends. For example, x" gives one token x",
						// and ab gives one token ab.
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "\"")
							{
								objTempArragList.Add(str +"\"");
								break;
							}
							else if(s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str+"'");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1) break;
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//JavaScript--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string JsLineComment(){return jsLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JsBlockCommentStart(){return jsBlockCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JsBlockCommentEnd(){return jsBlockCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool JsCaseSensitive(){return jsCaseSensitive;}

			/// <summary>
			/// Like the other Set*CaseSensitive methods, this only stores the value. The reset and
			/// the JavaScript branch of InitializeLanguage both set the flag back to false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public void SetJsCaseSensitive(bool value){jsCaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JsCharQuote(){return jsCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JsStringQuote(){return jsStringQuote;}

			public bool IsJsKeyword (string strWord)
			{ 
				// BinarySearch depends on jsKeywords having been sorted in InitializeLanguage. The
				// search is case-sensitive.
				return jsKeywords.BinarySearch(strWord) >=0 ;
			}

			public bool IsJsObject (string strWord)
			{ 
				return jsObjects.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// This is the same splitting as TokenizeJava, with the same markers, escape pairs and
			/// end-of-line handling.
			/// </summary>
			protected internal string[] TokenizeJavaScript(string s)
			{
				objTempArragList.Clear();
				string str="";
				// A single character, even a quote or a slash, comes back unchanged as the only
				// token.
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						if (s.Substring(i,2)=="//")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("//");
							i++;
						}
						else if (s.Substring(i,2)=="/*")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("/*");
							i++;
						}
						else if (s.Substring(i,2)=="*/")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("*/");
							i++;
						}
						else if (s.Substring(i,2) == "\\\\")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\\");
							i++;
						}
						else if (s.Substring(i,2) == "\\\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\"");
							i++;
						}
						else if (s.Substring(i,2) == "\\\'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\'");
							i++;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "\"")
							{
								objTempArragList.Add(str +"\"");
								break;
							}
							else if(s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str+"'");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1) break;
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//C++--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string[] CppKeywords()
			{
				// CopyTo fills a new array in the order Sort left, so callers get a sorted
				// snapshot and cannot change cppKeywords through it. The same pattern is used by
				// every *Array method except JavaKeywordArray.
				string[] strReturn = new string[cppKeywords.Count];
				cppKeywords.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] CppPreprocessorArray()
			{
				string[] strReturn = new string[cppPreprocessor.Count];
				cppPreprocessor.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] CppMsKeywordArray()
			{
				string[] strReturn = new string[cppMsKeywords.Count];
				cppMsKeywords.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string CppLineComment(){return cppLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CppBlockCommentStart(){return cppBlockCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CppBlockCommentEnd(){return cppBlockCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool CppCaseSensitive(){return cppCaseSensitive;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetCppCaseSensitive(bool value){cppCaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CppCharQuote(){return cppCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CppStringQuote(){return cppStringQuote;}

			/// <summary>
			/// Besides the exact-case rule, the empty-string entry from the double space in the
			/// keyword text sorts first, so IsCppKeyword with an empty word returns true.
			/// </summary>
			public bool IsCppKeyword (string strWord)
			{ 
				return cppKeywords.BinarySearch(strWord) >=0 ;
			}

			public bool IsCppPreprocessor (string strWord)
			{ 
				return cppPreprocessor.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// The search is exact-case over the double-underscore names, so "__Try" is not found
			/// and "__try" is.
			/// </summary>
			public bool IsCppMsKeyword (string strWord)
			{ 
				return cppMsKeywords.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// This is the same splitting as TokenizeJava. Preprocessor "#" is not split out and
			/// stays part of the text run.
			/// </summary>
			protected internal string[] TokenizeCpp(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						// Example with the characters #include, a space, then a.h in double
						// quotes: the text up to the space is flushed when the first quote is
						// split. At index 12, Length-2, "a.h" is joined to the closing quote, so
						// the tokens are "#include ", a double quote, and a.h with its closing
						// quote attached.
						if (s.Substring(i,2)=="//")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("//");
							i++;
						}
						else if (s.Substring(i,2)=="/*")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("/*");
							i++;
						}
						else if (s.Substring(i,2)=="*/")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("*/");
							i++;
						}
						else if (s.Substring(i,2) == "\\\\")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\\");
							i++;
						}
						else if (s.Substring(i,2) == "\\\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\"");
							i++;
						}
						else if (s.Substring(i,2) == "\\\'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\'");
							i++;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "\"")
							{
								objTempArragList.Add(str +"\"");
								break;
							}
							else if(s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str+"'");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1) break;
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//VBScript--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string[] VbScriptKeywordArray()
			{
				// Returns a sorted copy, so a caller can keep or change the array without touching
				// vbScriptKeywords.
				string[] strReturn = new string[vbScriptKeywords.Count];
				vbScriptKeywords.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] VbScriptFunctionArray()
			{
				string[] strReturn = new string[vbScriptFunctions.Count];
				vbScriptFunctions.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string VbScriptCharQuote(){return vbScriptCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string VbScriptStringQuote(){return vbScriptStringQuote;}

			public bool IsVbScriptKeyword (string strWord)
			{ 
				// The word is lower-cased before the search. VBScript lookups are therefore
				// case-insensitive as long as the entries are lower case.
				return vbScriptKeywords.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// ToLower runs before the search, so a null word throws a NullReferenceException
			/// instead of returning false.
			/// </summary>
			public bool IsVbScriptFunction (string strWord)
			{ 
				return vbScriptFunctions.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// Only quote characters are split out. VBScript has no backslash escapes or comment
			/// markers here, so a ' always becomes its own token.
			/// </summary>
			protected internal string[] TokenizeVbScript(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						// Doubled quotes are not kept together here. For the four characters a,
						// double quote, double quote, b, each quote becomes its own token and b is
						// added at Length-2, giving a, a double quote, a double quote, b.
						if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "\"")
							{
								objTempArragList.Add(str +"\"");
								break;
							}
							else if(s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str+"'");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1) break;
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//Perl--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string[] PerlKeywordArray()
			{
				// Returns a sorted copy of perlKeywords. A call made before a Perl selection
				// throws, because the list is null.
				string[] strReturn = new string[perlKeywords.Count];
				perlKeywords.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] PerlFunctionArray()
			{
				string[] strReturn = new string[perlFunctions.Count];
				perlFunctions.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string PerlLineComment(){return perlLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string PerlStringQuote(){return perlStringQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string PerlCharQuote(){return perlCharQuote;}

			public bool IsPerlKeyword (string strWord)
			{ 
				return perlKeywords.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// perlFunctions holds one empty-string entry that comes from the double spaces in its
			/// text, so IsPerlFunction with an empty word returns true.
			/// </summary>
			public bool IsPerlFunction (string strWord)
			{ 
				return perlFunctions.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// Splits backslash escape pairs, quotes and "#". A "#" is split even inside strings.
			/// Deciding what is a comment is left to the caller.
			/// </summary>
			protected internal string[] TokenizePerl(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						// The backslash pairs are tested before the single quotes, so a backslash
						// followed by a quote becomes one token and does not open or close a
						// string.
						if (s.Substring(i,2) == "\\\\")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\\");
							i++;
						}
						else if (s.Substring(i,2) == "\\\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\"");
							i++;
						}
						else if (s.Substring(i,2) == "\\\'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\'");
							i++;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else if (s.Substring (i ,1)=="#")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							// Example "x # y", five characters: "x " is flushed when "#" at index
							// 2 is split. At index 3, Length-2, the pending space and the final
							// "y" are joined, giving "x ", "#", " y".
							objTempArragList.Add("#");
						}
						else str+= s.Substring(i,1);
						// When the final character is a quote or "#", it is joined onto the
						// pending text in the same way as any other character.
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "\"")
							{
								objTempArragList.Add(str +"\"");
								break;
							}
							else if(s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str+"'");
								break;
							}
							else if(s[i + 1].ToString() == "#")
							{
								objTempArragList.Add(str+"#");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1) break;
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//Python--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string PythonLineComment(){return pythonLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string PythonStringQuote(){return pythonStringQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string PythonCharQuote(){return pythonCharQuote;}

			public bool IsPythonKeyword (string strWord)
			{ 
				return pythonKeywords.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// pythonBuiltins also holds method names such as "readline" and "write", so
			/// IsPythonBuiltin returns true for those words as well.
			/// </summary>
			public bool IsPythonBuiltin (string strWord)
			{ 
				return pythonBuiltins.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// This is the same splitting as TokenizePerl: escapes, quotes and "#".
			/// </summary>
			protected internal string[] TokenizePython(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						if (s.Substring(i,2) == "\\\\")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\\");
							i++;
						}
						else if (s.Substring(i,2) == "\\\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\"");
							i++;
						}
						else if (s.Substring(i,2) == "\\\'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\'");
							i++;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else if (s.Substring (i ,1)=="#")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							// Example: a double quote, "#", a double quote. The first quote and
							// "#" are split, and at index 1, Length-2, the closing quote is added
							// alone because str is empty. The tokens are a quote, #, a quote,
							// which shows that a "#" inside a string still becomes a token.
							objTempArragList.Add("#");
						}
						else str+= s.Substring(i,1);
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "\"")
							{
								objTempArragList.Add(str +"\"");
								break;
							}
							else if(s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str+"'");
								break;
							}
							else if(s[i + 1].ToString() == "#")
							{
								objTempArragList.Add(str+"#");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1) break;
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//Ruby--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string[] RubyKeywordArray()
			{
				// Returns a sorted copy of rubyKeywords. The array has no repeats, because the
				// keyword text has none.
				string[] strReturn = new string[rubyKeywords.Count];
				rubyKeywords.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] RubyBuiltinArray()
			{
				string[] strReturn = new string[rubyBuiltins.Count];
				rubyBuiltins.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string RubyLineComment(){return rubyLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string RubyStringQuote(){return rubyStringQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string RubyCharQuote(){return rubyCharQuote;}

			public bool IsRubyKeyword (string strWord)
			{ 
				return rubyKeywords.BinarySearch(strWord) >=0 ;
			}

			public bool IsRubyBuiltin (string strWord)
			{ 
				return rubyBuiltins.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// This is the same splitting as TokenizePerl: escapes, quotes and "#".
			/// </summary>
			protected internal string[] TokenizeRuby(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						if (s.Substring(i,2) == "\\\\")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\\");
							i++;
						}
						else if (s.Substring(i,2) == "\\\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\"");
							i++;
						}
						else if (s.Substring(i,2) == "\\\'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\'");
							i++;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else if (s.Substring (i ,1)=="#")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							// Example "#x": "#" is split at index 0, which is also Length-2, so
							// "x" is added straight after it and the loop ends. The tokens are #
							// and x.
							objTempArragList.Add("#");
						}
						else str+= s.Substring(i,1);
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "\"")
							{
								objTempArragList.Add(str +"\"");
								break;
							}
							else if(s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str+"'");
								break;
							}
							else if(s[i + 1].ToString() == "#")
							{
								objTempArragList.Add(str+"#");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1) break;
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//C--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string[] CKeywordArray()
			{
				// Returns a sorted copy of cKeywords, taken from the list InitializeLanguage built
				// for the C selection.
				string[] strReturn = new string[cKeywords.Count];
				cKeywords.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] CPreprocessorArray()
			{
				string[] strReturn = new string[cPreprocessor.Count];
				cPreprocessor.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] CLibraryArray()
			{
				string[] strReturn = new string[cLibrary.Count];
				cLibrary.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string CLineComment(){return cLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CBlockCommentStart(){return cBlockCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CBlockCommentEnd(){return cBlockCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool CCaseSensitive(){return cCaseSensitive;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetCCaseSensitive(bool value){cCaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CCharQuote(){return cCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CStringQuote(){return cStringQuote;}

			public bool IsCKeyword (string strWord)
			{ 
				return cKeywords.BinarySearch(strWord) >=0 ;
			}

			public bool IsCPreprocessor (string strWord)
			{ 
				return cPreprocessor.BinarySearch(strWord) >=0 ;
			}

			public bool IsCLibrary (string strWord)
			{ 
				return cLibrary.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// This is the same splitting as TokenizeJava.
			/// </summary>
			protected internal string[] TokenizeC(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						if (s.Substring(i,2)=="//")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("//");
							i++;
						}
						else if (s.Substring(i,2)=="/*")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("/*");
							i++;
						}
						else if (s.Substring(i,2)=="*/")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("*/");
							i++;
						}
						else if (s.Substring(i,2) == "\\\\")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\\");
							i++;
						}
						else if (s.Substring(i,2) == "\\\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\"");
							i++;
						}
						else if (s.Substring(i,2) == "\\\'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							// Example with four characters: apostrophe, backslash, apostrophe,
							// apostrophe. The first apostrophe is split, and the escape pair at
							// index 1 is taken as one token, which moves i to 2. At Length-2 the
							// last apostrophe is added alone. The escaped apostrophe therefore
							// does not close the character literal.
							objTempArragList.Add("\\\'");
							i++;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "\"")
							{
								objTempArragList.Add(str +"\"");
								break;
							}
							else if(s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str+"'");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1) break;
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//VisualBasic--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string[] VbKeywordArray()
			{
				// Returns a sorted copy of vbKeywords, in which every entry is lower case.
				string[] strReturn = new string[vbKeywords.Count];
				vbKeywords.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string VbCharQuote(){return vbCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string VbStringQuote(){return vbStringQuote;}

			public bool IsVbKeyword (string strWord)
			{ 
				// The word is lower-cased, so "Dim" and "DIM" both match the lower-case entry.
				return vbKeywords.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// This is the same quote-only splitting as TokenizeVbScript.
			/// </summary>
			protected internal string[] TokenizeVb(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						// Example "x 'c": "x " is flushed when the apostrophe at index 2 is split,
						// and at Length-2 the "c" is added. The tokens are "x ", an apostrophe,
						// and "c", so the caller sees where a Visual Basic comment may begin.
						if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "\"")
							{
								objTempArragList.Add(str +"\"");
								break;
							}
							else if(s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str+"'");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1) break;
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//Bat--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string[] BatchCommandArray()
			{
				// Returns a sorted copy that includes the repeated command names. Each repeat
				// appears twice, side by side.
				string[] strReturn = new string[batchCommands.Count];
				batchCommands.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string BatchRemKeyword(){return batchRemKeyword;}

			/// <summary>
			/// ToLower runs before the search, so a null word throws a NullReferenceException.
			/// </summary>
			public bool IsBatchCommand (string strWord)
			{ 
				return batchCommands.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// Splits out each exact, lower-case "rem" wherever it occurs, even inside a word:
			/// "premium" gives "p", "rem", "ium". "REM" is not split. This method has no
			/// one-character special case: each character is handled inside the loop.
			/// </summary>
			protected internal string[] TokenizeBatch(string s)
			{
				objTempArragList.Clear();
				string str="";
				// There is no one-character branch. A line of one or two characters goes through
				// the catch for every position, and each character becomes plain text.
				for (int i=0;i<s.Length ;i++) 
				{
					try
					{       
						// Substring(i,3) throws when fewer than three characters remain. The catch
						// then adds the character as plain text, which is how the last two
						// characters of a line are handled.
						if (s.Substring (i ,3)=="rem")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("rem");
							// Together with the loop's own increment, this moves past all three
							// letters of "rem".
							i=i+2;
						}
						else str+= s.Substring(i,1);
					}
					catch(Exception) 
					{
						// Example "rem x": "rem" is split at index 0, and i moves to 3. From there
						// Substring(i,3) throws for each position, so the space and the "x" are
						// appended here. After the loop they are emitted together as " x".
						str+= s.Substring(i,1);
					}
				}

				// The pending text is emitted here because the loop has no end-of-line step of its
				// own.
				if (str!="")
				{
					objTempArragList.Add(str);
				}

				// An empty line never enters the loop and leaves str empty, so the result is an
				// empty array.
				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//Cobol--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string[] CobolSpecialNameArray()
			{
				// Returns a sorted copy of cobolSpecialNames, with the hyphenated names kept
				// whole.
				string[] strReturn = new string[cobolSpecialNames.Count];
				cobolSpecialNames.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] CobolReservedArray()
			{
				string[] strReturn = new string[cobolReserved.Count];
				cobolReserved.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string CobolCommentMarker(){return cobolCommentMarker;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CobolCharQuote(){return cobolCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CobolStringQuote(){return cobolStringQuote;}

			public bool IsCobolSpecialName (string strWord)
			{ 
				return cobolSpecialNames.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// Both COBOL lookups lower-case their argument, so a null word throws a
			/// NullReferenceException.
			/// </summary>
			public bool IsCobolReserved (string strWord)
			{ 
				return cobolReserved.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// Splits doubled quotes, single quotes, double quotes and "*". A doubled quote is
			/// tested before its single form so that '' and "" stay as one token each.
			/// </summary>
			protected internal string[] TokenizeCobol(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						// '' is checked before "*" and ', so an escaped apostrophe does not close
						// a literal.
						if (s.Substring(i,2) == "''")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("''");
							i++;
						}
						else if (s.Substring (i ,1)=="*")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("*");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else if (s.Substring(i,2) == "\"\"")
						{
							// Example with six characters: a double quote, a, two double quotes,
							// b, a double quote. The doubled quote at index 2 becomes one token,
							// and at Length-2 the "b" is flushed before the final quote, giving a
							// quote, a, the doubled quote, b, a quote.
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"\"");
							i++;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else str+= s.Substring(i,1);
						// Unlike the C-style tokenizers, a final quote becomes a token of its own
						// after the pending text. If the pending text is empty, an empty-string
						// token comes before the quote.
						if (i == s.Length - 2)
						{
							// Example "'a''b'": the first apostrophe is split, "a" is flushed by
							// the doubled apostrophe at index 2, and at index 4, Length-2, "b" and
							// the final apostrophe are added separately. The tokens are an
							// apostrophe, a, two apostrophes as one token, b, an apostrophe.
							if (s[i+1].ToString() == "'")
							{
								objTempArragList.Add(str);
								objTempArragList.Add("'");
								break;
							}
							else if(s[i+1].ToString() == "\"")
							{
								objTempArragList.Add(str);
								objTempArragList.Add("\"");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i+1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1)
						{
							if (str=="''")
							{
								objTempArragList.Add("'");
								objTempArragList.Add("'");
								break;
							}
							else if (str=="\"\"")
							{
								objTempArragList.Add("\"");
								objTempArragList.Add("\"");
								break;
							}
							else if (str!="")
							{
								objTempArragList.Add(str);
								break;
							}
							else break;
						}
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//C#--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string[] CSharpKeywordArray()
			{
				// Returns a sorted copy of csharpKeywords. A call made before a C# selection
				// throws, because the list is null.
				string[] strReturn = new string[csharpKeywords.Count];
				csharpKeywords.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string CSharpLineComment(){return csharpLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CSharpBlockCommentStart(){return csharpBlockCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CSharpBlockCommentEnd(){return csharpBlockCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool CSharpCaseSensitive(){return csharpCaseSensitive;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetCSharpCaseSensitive(bool value){csharpCaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CSharpCharQuote(){return csharpCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string CSharpStringQuote(){return csharpStringQuote;}

			public bool IsCSharpKeyword (string strWord)
			{ 
				// The search is exact-case, so "String" does not match "string".
				return csharpKeywords.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// This is the same splitting as TokenizeJava.
			/// </summary>
			protected internal string[] TokenizeCSharp(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						// Example "//x": "//" is taken at index 0, and i moves to 1, which is
						// Length-2, so "x" is added on its own. The tokens are // and x.
						if (s.Substring(i,2)=="//")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("//");
							i++;
						}
						else if (s.Substring(i,2)=="/*")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("/*");
							i++;
						}
						else if (s.Substring(i,2)=="*/")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("*/");
							i++;
						}
						else if (s.Substring(i,2) == "\\\\")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\\");
							i++;
						}
						else if (s.Substring(i,2) == "\\\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\"");
							i++;
						}
						else if (s.Substring(i,2) == "\\\'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\'");
							i++;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "\"")
							{
								objTempArragList.Add(str +"\"");
								break;
							}
							else if(s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str+"'");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1) break;
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//HTML--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string HtmlCommentStart(){return htmlCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string HtmlCommentEnd(){return htmlCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool HtmlCaseSensitive(){return htmlCaseSensitive;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetHtmlCaseSensitive(bool value){htmlCaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string HtmlCharQuote(){return htmlCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string HtmlStringQuote(){return htmlStringQuote;}

			/// <summary>
			/// ToLower runs before the search, so "Table" and "TABLE" both find the lower-case
			/// entry, and a null word throws.
			/// </summary>
			public bool IsHtmlTag (string strWord)
			{ 
				return htmlTags.BinarySearch(strWord.ToLower()) >=0 ;
			}

			public bool IsHtmlAttribute (string strWord)
			{ 
				return htmlAttributes.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// Splits HTML comment markers and quotes. There is no one-character special case. The
			/// catches below handle lines with fewer than four, three or two characters left.
			/// </summary>
			protected internal string[] TokenizeHtml(string s)
			{
				// An empty line never enters the loop, so the result is an empty array. A single
				// character goes through the nested catches and is added at the end.
				objTempArragList.Clear();
				string str="";
				for (int i=0;i<s.Length ;i++) 
				{
					try
					{
						// Substring(i,4) throws in the last three positions. The first catch then
						// retries with the three-character marker "-->".
						if (s.Substring(i,4)=="<!--")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("<!--");
							// Moves past the other three characters of "<!--".
							i+=3;
						}
						else if (s.Substring(i,3)=="-->")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							// Moves past the other two characters of "-->" together with the
							// loop's own increment.
							objTempArragList.Add("-->");
							i+=2;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
					}
					catch(Exception)
					{
						// Here fewer than four characters remain, so "<!--" cannot start at i, but
						// "-->" still can.
						try
						{
							// Example "<!--x-->", eight characters: "<!--" is split at index 0,
							// and "x" collects at index 4. At index 5, Substring(5,4) throws, and
							// this catch finds "-->", which flushes "x". The tokens are <!--, x,
							// -->.
							if (s.Substring(i,3)=="-->")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("-->");
								i+=2;
							}
							else if (s.Substring (i ,1)=="\"")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("\"");
							}
							else if (s.Substring (i ,1)=="'")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("\'");
							}
							else str+= s.Substring(i,1);
						}
						catch(Exception)
						{
							// Here fewer than three characters remain, so only the
							// single-character quote tests can match.
							if (s.Substring (i ,1)=="\"")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("\"");
							}
							else if (s.Substring (i ,1)=="'")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("\'");
							}
							else str+= s.Substring(i,1);
						}
					}
				}

				// Any text still pending at the end of the line is emitted.
				if (str!="")
				{
					// Because the loop has no end-of-line step, text left pending after the last
					// marker, such as "b" in "a'b", is emitted only here.
					objTempArragList.Add(str);
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//SQLServer--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string[] SqlServerKeywordArray()
			{
				// Returns a sorted copy of sqlServerKeywords. A call made before a SQL Server
				// selection throws, because the list is null.
				string[] strReturn = new string[sqlServerKeywords.Count];
				sqlServerKeywords.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] SqlServerOperatorArray()
			{
				string[] strReturn = new string[sqlServerOperators.Count];
				sqlServerOperators.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] SqlServerFunctionArray()
			{
				string[] strReturn = new string[sqlServerFunctions.Count];
				sqlServerFunctions.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string SqlServerLineComment(){return sqlServerLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string SqlServerBlockCommentStart(){return sqlServerBlockCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string SqlServerBlockCommentEnd(){return sqlServerBlockCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool SqlServerCaseSensitive(){return sqlServerCaseSensitive;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetSqlServerCaseSensitive(bool value){sqlServerCaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string SqlServerCharQuote(){return sqlServerCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool SqlServerIdentifierFlag(){return sqlServerIdentifierFlag;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetSqlServerIdentifierFlag(bool value){sqlServerIdentifierFlag = value;}

			public bool IsSqlServerKeyword (string strWord)
			{ 
				// SQL Server lookups lower-case the word, so "SELECT" matches "select".
				return sqlServerKeywords.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// Example: "IN" lower-cases to "in", which is in this list, so IsSqlServerOperator
			/// returns true, while IsSqlServerKeyword returns false for it.
			/// </summary>
			public bool IsSqlServerOperator (string strWord)
			{ 
				return sqlServerOperators.BinarySearch(strWord.ToLower()) >=0 ;
			}

			public bool IsSqlServerFunction (string strWord)
			{ 
				return sqlServerFunctions.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// Splits "--" comments, block comment markers and quotes. '' is tested before ' so
			/// that an escaped quote inside a literal stays one token and does not end the string.
			/// Double quotes are not split.
			/// </summary>
			protected internal string[] TokenizeSqlServer(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						if (s.Substring(i,2)=="--")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("--");
							i++;
						}
						else if (s.Substring(i,2)=="/*")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("/*");
							i++;
						}
						else if (s.Substring(i,2)=="*/")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("*/");
							i++;
						}
						else if (s.Substring(i,2) == "''")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							// Example "'it''s'": the first apostrophe is split, and "it" is
							// flushed when "''" at index 3 is taken as one token. At index 5,
							// Length-2, "s" and the closing apostrophe are added separately,
							// giving ', it, '', s, '.
							objTempArragList.Add("''");
							i++;
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
						// A final ' becomes a separate token after the pending text, which can be
						// an empty string.
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str);
								objTempArragList.Add("'");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1)
						{
							if (str=="''") 
							{
								objTempArragList.Add("'");
								objTempArragList.Add("'");
								break;
							}
							else if (str!="") 
							{
								objTempArragList.Add(str);
								break;
							}
							else break;
						}
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//Oracle--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string OracleLineComment(){return oracleLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string OracleBlockCommentStart(){return oracleBlockCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string OracleBlockCommentEnd(){return oracleBlockCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool OracleCaseSensitive(){return oracleCaseSensitive;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetOracleCaseSensitive(bool value){oracleCaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string OracleCharQuote(){return oracleCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] OracleKeywordArray()
			{
				string[] strReturn = new string[oracleKeywords.Count];
				// This is the same copy as CopyTo(array). The 0 is the starting index in the
				// target array.
				oracleKeywords.CopyTo(strReturn, 0);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] OracleFunctionArray()
			{
				string[] strReturn = new string[oracleFunctions.Count];
				oracleFunctions.CopyTo(strReturn, 0);
				return strReturn;
			}

			/// <summary>
			/// Lookups lower-case the word, so "VARCHAR2" finds "varchar2". A null word throws a
			/// NullReferenceException.
			/// </summary>
			public bool IsOracleKeyword (string strWord)
			{ 
				return oracleKeywords.BinarySearch(strWord.ToLower()) >=0 ;
			}

			public bool IsOracleFunction (string strWord)
			{ 
				return oracleFunctions.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// This is the same splitting as TokenizeSqlServer.
			/// </summary>
			protected internal string[] TokenizeOracle(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						// Example "a--b": "a" collects, and "--" at index 1 flushes it and moves i
						// to 2, which is Length-2, so "b" is added. The tokens are a, --, b.
						if (s.Substring(i,2)=="--")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("--");
							i++;
						}
						else if (s.Substring(i,2)=="/*")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("/*");
							i++;
						}
						else if (s.Substring(i,2)=="*/")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("*/");
							i++;
						}
						else if (s.Substring(i,2) == "''")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("''");
							i++;
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str);
								objTempArragList.Add("'");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1)
						{
							if (str=="''") 
							{
								objTempArragList.Add("'");
								objTempArragList.Add("'");
								break;
							}
							else if (str!="") 
							{
								objTempArragList.Add(str);
								break;
							}
							else break;
						}
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//PostgreSQL--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string[] PostgresKeywordArray()
			{
				// Returns a sorted copy of postgresKeywords, which holds one empty-string entry
				// and no repeated words.
				string[] strReturn = new string[postgresKeywords.Count];
				postgresKeywords.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] PostgresFunctionArray()
			{
				string[] strReturn = new string[postgresFunctions.Count];
				postgresFunctions.CopyTo(strReturn);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string PostgresLineComment(){return postgresLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string PostgresBlockCommentStart(){return postgresBlockCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string PostgresBlockCommentEnd(){return postgresBlockCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool PostgresCaseSensitive(){return postgresCaseSensitive;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetPostgresCaseSensitive(bool value){postgresCaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string PostgresCharQuote(){return postgresCharQuote;}

			/// <summary>
			/// Gives the same contents as PostgresKeywordArray, in a new array.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public string[] PostgresKeywordsCopy()
			{
				string[] strReturn = new string[postgresKeywords.Count];
				postgresKeywords.CopyTo(strReturn, 0);
				return strReturn;
			}

			/// <summary>
			/// Gives the same contents as PostgresFunctionArray, in a new array.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public string[] PostgresFunctionsCopy()
			{
				string[] strReturn = new string[postgresFunctions.Count];
				postgresFunctions.CopyTo(strReturn, 0);
				return strReturn;
			}

			/// <summary>
			/// Because the empty-string entry is present, IsPostgresKeyword with an empty word
			/// returns true.
			/// </summary>
			public bool IsPostgresKeyword (string strWord)
			{ 
				return postgresKeywords.BinarySearch(strWord.ToLower()) >=0 ;
			}

			public bool IsPostgresFunction (string strWord)
			{ 
				return postgresFunctions.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// This is the same as the SQL Server splitting, plus a backslash-escaped quote, \',
			/// which is tested before '' and ' so that it stays one token.
			/// </summary>
			protected internal string[] TokenizePostgres(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						if (s.Substring(i,2)=="--")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("--");
							i++;
						}
						else if (s.Substring(i,2)=="/*")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("/*");
							i++;
						}
						else if (s.Substring(i,2)=="*/")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("*/");
							i++;
						}
						else if (s.Substring(i,2) == "\\\'")
						{
							// The backslash-apostrophe pair is tested before "''" so that it is
							// not combined with a following apostrophe. For the line apostrophe,
							// backslash, apostrophe, apostrophe, the tokens are an apostrophe, the
							// escape pair, an empty string and an apostrophe. Testing "''" first
							// would turn the last two apostrophes into one doubled-quote token.
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\\\'");
							i++;
						}
						else if (s.Substring(i,2) == "''")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("''");
							i++;
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
						// When the last character is an apostrophe, str is added even if it is
						// empty, as in the trace above, so callers can receive empty-string
						// tokens.
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str);
								objTempArragList.Add("'");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1)
						{
							if (str=="''") 
							{
								objTempArragList.Add("'");
								objTempArragList.Add("'");
								break;
							}
							else if (str=="\\'") 
							{
								objTempArragList.Add("\\");
								objTempArragList.Add("'");
								break;
							}
							else if (str!="") 
							{
								objTempArragList.Add(str);
								break;
							}
							else break;
						}
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//DB2--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string Db2LineComment(){return db2LineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string Db2BlockCommentStart(){return db2BlockCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string Db2BlockCommentEnd(){return db2BlockCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool Db2CaseSensitive(){return db2CaseSensitive;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetDb2CaseSensitive(bool value){db2CaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string Db2CharQuote(){return db2CharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] Db2KeywordArray()
			{
				// Returns a sorted copy that holds the keyword and function words together, each
				// once.
				string[] strReturn = new string[db2Keywords.Count];
				db2Keywords.CopyTo(strReturn, 0);
				return strReturn;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] Db2ReservedArray()
			{
				string[] strReturn = new string[db2Reserved.Count];
				db2Reserved.CopyTo(strReturn, 0);
				return strReturn;
			}

			/// <summary>
			/// The argument is lower-cased before the search, so a null word throws a
			/// NullReferenceException.
			/// </summary>
			public bool IsDb2Keyword (string strWord)
			{ 
				return db2Keywords.BinarySearch(strWord.ToLower()) >=0 ;
			}

			public bool IsDb2Reserved (string strWord)
			{ 
				return db2Reserved.BinarySearch(strWord.ToLower()) >=0 ;
			}

			/// <summary>
			/// This is the same splitting as TokenizeSqlServer.
			/// </summary>
			protected internal string[] TokenizeDb2(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						if (s.Substring(i,2)=="--")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("--");
							i++;
						}
						else if (s.Substring(i,2)=="/*")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("/*");
							i++;
						}
						else if (s.Substring(i,2)=="*/")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("*/");
							i++;
						}
						else if (s.Substring(i,2) == "''")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("''");
							i++;
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str);
								objTempArragList.Add("'");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1)
						{
							if (str=="''") 
							{
								objTempArragList.Add("'");
								objTempArragList.Add("'");
								break;
							}
							else if (str!="") 
							{
								objTempArragList.Add(str);
								break;
							}
							else break;
						}
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//delphi--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string DelphiBraceOpen(){return delphiBraceOpen;}

			[System.Runtime.CompilerServices.SpecialName]
			public string DelphiBraceClose(){return delphiBraceClose;}

			[System.Runtime.CompilerServices.SpecialName]
			public string DelphiParenCommentStart(){return delphiParenCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string DelphiParenCommentEnd(){return delphiParenCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public string DelphiDirectiveStart(){return delphiDirectiveStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string DelphiDirectiveEnd(){return delphiDirectiveEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool DelphiCaseSensitive(){return delphiCaseSensitive;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetDelphiCaseSensitive(bool value){delphiCaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string DelphiLineComment(){return delphiLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string DelphiCharQuote(){return delphiCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string DelphiStringQuote(){return delphiStringQuote;}

			/// <summary>
			/// ToLower runs before the search, so "BEGIN" finds "begin", and a null word throws.
			/// </summary>
			public bool IsDelphiKeyword (string strWord)
			{ 
				return delphiKeywords.BinarySearch(strWord.ToLower()) >=0 ;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public string[] SplitDelphiKeywords()
			{
				// This splits delphiKeywordText again instead of copying delphiKeywords, so the
				// result follows the order of the text, not the sorted order, and each call builds
				// a new array.
				string str_Split =" ";
				char[] ch_Split = str_Split.ToCharArray ();
				return delphiKeywordText.Split(ch_Split);
			}

			/// <summary>
			/// Splits "//", "(*", "*)", braces and single quotes. A doubled '' is kept inside the
			/// pending text, because it is an escaped quote in a Pascal string. The directive
			/// opener "{$" comes out as "{" followed by text that starts with "$".
			/// </summary>
			protected internal string[] TokenizeDelphi(string s)
			{
				objTempArragList.Clear();
				string str="";
				if (s.Length ==1)
				{
					objTempArragList.Add(s);
				}
				else
				{
					for (int i=0;i<s.Length ;i++) 
					{
						// "//" is tested before the braces, so a line such as "// {x}" starts with
						// the token // and the braces after it are still split as tokens of their
						// own.
						if (s.Substring(i,2)=="//")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("//");
							i++;
						}
						else if (s.Substring(i,2)=="(*")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("(*");
							i++;
						}
						else if (s.Substring(i,2)=="*)")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("*)");
							i++;
						}
						else if (s.Substring (i ,1)=="}")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("}");
						}
						else if (s.Substring (i ,1)=="{")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("{");
						}
						else if (s.Substring(i,2) == "''")
						{
							// A doubled apostrophe stays inside str, so a Pascal string keeps its
							// escaped quote. For "'it''s'" the tokens are an apostrophe, it''s,
							// and an apostrophe, where SQL Server would give five tokens.
							str+="''";
							i++;
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("'");
						}
						else str+= s.Substring(i,1);
						// Example "{$R x}": "{" is split at index 0, and "$R x" collects. At index
						// 4, Length-2, the final "}" is added after it as its own token, giving {,
						// $R x, }.
						if (i == s.Length - 2)
						{
							if (s[i + 1].ToString() == "'")
							{
								objTempArragList.Add(str);
								objTempArragList.Add("'");
								break;
							}
							else if(s[i + 1].ToString() == "{")
							{
								objTempArragList.Add(str);
								objTempArragList.Add("{");
								break;
							}
							else if(s[i + 1].ToString() == "}")
							{
								objTempArragList.Add(str);
								objTempArragList.Add("}");
								break;
							}
							else
							{
								objTempArragList.Add(str+s[i + 1].ToString());
								break; 
							}
						}
						else if (i >= s.Length || i == s.Length - 1) 
						{
							// This case handles a line that is just "''": the doubled apostrophe
							// fills str, i reaches the last index, and two separate apostrophe
							// tokens are added.
							if (str=="''") 
							{
								objTempArragList.Add("'");
								objTempArragList.Add("'");
								break;
							}
							else if (str!="") 
							{
								objTempArragList.Add(str);
								break;
							}
							else break;
						}
					}
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//JavaServerPages--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string JspScriptletStart(){return jspScriptletStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JspScriptletEnd(){return jspScriptletEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JspCommentStart(){return jspCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JspCommentEnd(){return jspCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JspBlockCommentStart(){return jspBlockCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JspBlockCommentEnd(){return jspBlockCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool JspCaseSensitive(){return jspCaseSensitive;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetJspCaseSensitive(bool value){jspCaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JspLineComment(){return jspLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JspCharQuote(){return jspCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string JspStringQuote(){return jspStringQuote;}

			/// <summary>
			/// The search is exact-case, so "PAGECONTEXT" and "pagecontext" are not found, only
			/// "pageContext".
			/// </summary>
			public bool IsJspDirective (string strWord)
			{ 
				return jspDirectives.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// Splits HTML comment markers, the scriptlet delimiters &lt;% and %&gt;, and quotes.
			/// The nested catches try shorter markers as the end of the line gets closer: four
			/// characters, then three, then two, then one.
			/// </summary>
			protected internal string[] TokenizeJsp(string s)
			{
				// An empty line never enters the loop and gives an empty array. The first try
				// checks four-character markers, and each catch retries the same position with
				// shorter ones.
				objTempArragList.Clear();
				string str="";
				for (int i=0;i<s.Length ;i++) 
				{
					try
					{
						// The longest markers are tested first, so that "<!--" is not split into
						// "<" and "!--".
						if (s.Substring(i,4)=="<!--")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("<!--");
							i+=3;
						}
						else if (s.Substring(i,3)=="-->")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("-->");
							i+=2;
						}
						else if (s.Substring(i,2)=="<%")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							// Example "<%=x%>": "<%" is split at index 0, and "=x" collects
							// through the catches. At index 4, only the innermost try can still
							// take two characters, and it finds "%>", which flushes "=x". The
							// tokens are <%, =x, %>.
							objTempArragList.Add("<%");
							i++;
						}
						else if (s.Substring(i,2)=="%>")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("%>");
							i++;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
					}
					catch(Exception)
					{
						try
						{
							// The throw came from Substring(i,4) before any token was added, so
							// this retry starts the tests for the same position over without
							// undoing anything.
							if (s.Substring(i,3)=="-->")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("-->");
								i+=2;
							}
							else if (s.Substring(i,2)=="<%")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("<%");
								i++;
							}
							else if (s.Substring(i,2)=="%>")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("%>");
								i++;
							}
							else if (s.Substring (i ,1)=="\"")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("\"");
							}
							else if (s.Substring (i ,1)=="'")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("\'");
							}
							else str+= s.Substring(i,1);
						}
						catch(Exception)
						{
							// Here fewer than three characters remain, so only the two-character
							// scriptlet markers or a quote can match.
							try
							{
								if (s.Substring(i,2)=="<%")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("<%");
									i++;
								}
								else if (s.Substring(i,2)=="%>")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("%>");
									i++;
								}
								else if (s.Substring (i ,1)=="\"")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("\"");
								}
								else if (s.Substring (i ,1)=="'")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("\'");
								}
								else str+= s.Substring(i,1);
							}
							catch(Exception)
							{
								// This is the last character of the line, so only a quote can form
								// a token.
								if (s.Substring (i ,1)=="\"")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("\"");
								}
								else if (s.Substring (i ,1)=="'")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("\'");
								}
								else str+= s.Substring(i,1);
							}
						}
					}
				}

				// Text still pending after the last marker or quote, such as "b" in "<%b", is
				// emitted here because the loop has no end-of-line step.
				if (str!="")
				{
					objTempArragList.Add(str);
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}

			//ActiveServerPages--------------------
			[System.Runtime.CompilerServices.SpecialName]
			public string AspScriptletStart(){return aspScriptletStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string AspScriptletEnd(){return aspScriptletEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public string AspCommentStart(){return aspCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string AspCommentEnd(){return aspCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public string AspBlockCommentStart(){return aspBlockCommentStart;}

			[System.Runtime.CompilerServices.SpecialName]
			public string AspBlockCommentEnd(){return aspBlockCommentEnd;}

			[System.Runtime.CompilerServices.SpecialName]
			public bool AspCaseSensitive(){return aspCaseSensitive;}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetAspCaseSensitive(bool value){aspCaseSensitive = value;}

			[System.Runtime.CompilerServices.SpecialName]
			public string AspLineComment(){return aspLineComment;}

			[System.Runtime.CompilerServices.SpecialName]
			public string AspCharQuote(){return aspCharQuote;}

			[System.Runtime.CompilerServices.SpecialName]
			public string AspStringQuote(){return aspStringQuote;}

			public bool IsAspBlockKeyword (string strWord)
			{ 
				// The search is exact-case, so only the lower-case "if" matches.
				return aspBlockKeywords.BinarySearch(strWord) >=0 ;
			}

			/// <summary>
			/// This is the same splitting as TokenizeJsp: comment markers, scriptlet delimiters and
			/// quotes, with a fallback for each shorter remaining length.
			/// </summary>
			protected internal string[] TokenizeAsp(string s)
			{
				// An empty line gives an empty array. The nested tries match the same markers as
				// TokenizeJsp, each level trying shorter markers for the same position.
				objTempArragList.Clear();
				string str="";
				for (int i=0;i<s.Length ;i++) 
				{
					try
					{
						if (s.Substring(i,4)=="<!--")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("<!--");
							// Example "x<!--": Substring(1,4) fits exactly, so "<!--" is split
							// inside the first try, and i moves to 4. The loop then ends, and the
							// tokens are x and <!--.
							i+=3;
						}
						else if (s.Substring(i,3)=="-->")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("-->");
							i+=2;
						}
						else if (s.Substring(i,2)=="<%")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("<%");
							i++;
						}
						else if (s.Substring(i,2)=="%>")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("%>");
							i++;
						}
						else if (s.Substring (i ,1)=="\"")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\"");
						}
						else if (s.Substring (i ,1)=="'")
						{
							if (str!="")
							{
								objTempArragList.Add(str);
								str="";
							}
							objTempArragList.Add("\'");
						}
						else str+= s.Substring(i,1);
					}
					catch(Exception)
					{
						try
						{
							// As in TokenizeJsp, this retry runs only after Substring(i,4) has
							// thrown, which happens within the last three characters of the line.
							if (s.Substring(i,3)=="-->")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("-->");
								i+=2;
							}
							else if (s.Substring(i,2)=="<%")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("<%");
								i++;
							}
							else if (s.Substring(i,2)=="%>")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("%>");
								i++;
							}
							else if (s.Substring (i ,1)=="\"")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("\"");
							}
							else if (s.Substring (i ,1)=="'")
							{
								if (str!="")
								{
									objTempArragList.Add(str);
									str="";
								}
								objTempArragList.Add("\'");
							}
							else str+= s.Substring(i,1);
						}
						catch(Exception)
						{
							try
							{
								if (s.Substring(i,2)=="<%")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("<%");
									i++;
								}
								else if (s.Substring(i,2)=="%>")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("%>");
									i++;
								}
								else if (s.Substring (i ,1)=="\"")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("\"");
								}
								else if (s.Substring (i ,1)=="'")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("\'");
								}
								else str+= s.Substring(i,1);
							}
							catch(Exception)
							{
								if (s.Substring (i ,1)=="\"")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("\"");
								}
								else if (s.Substring (i ,1)=="'")
								{
									if (str!="")
									{
										objTempArragList.Add(str);
										str="";
									}
									objTempArragList.Add("\'");
								}
								else str+= s.Substring(i,1);
							}
						}
					}
				}

				// Text pending after the last marker, such as "y" in "%>y", is emitted here, or it
				// would be lost.
				if (str!="")
				{
					objTempArragList.Add(str);
				}

				string[] strReturn = new string[objTempArragList.Count] ;
				objTempArragList.CopyTo(strReturn);
				return strReturn;
			}
		}
	}
}
