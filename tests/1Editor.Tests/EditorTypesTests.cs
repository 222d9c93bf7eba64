/*
 * Unit tests for the editor's small helper types: each test calls a type directly with fixed input
 * and checks the result, with no form or file involved.
 */
using System.Linq;
using System.Reflection;
using Dalvalor.LorlaTra;
using Dalvalor.LorlaTra.BookMarks;
using Dalvalor.LorlaTra.Reflects;
using Xunit;

namespace Dalvalor.Tests
{
	// The editor's own small types: keyword sets, namespace listing, bookmarks, full-width check.
	public class EditorTypesTests
	{
		[Fact]
		public void SyntaxDefinitionsHoldTheKeywordsOfTheChosenLanguageOnly()
		{
			var defs = new SyntaxDefinitions();
			defs.InitializeLanguage(Syntaxtype.Java);
			// Keyword lookup is case-sensitive: "class" matches, "Class" does not.
			Assert.True(defs.IsJavaKeyword("class"));
			Assert.False(defs.IsJavaKeyword("Class"));
			Assert.Equal("//", defs.JavaLineComment());
			defs.InitializeLanguage(Syntaxtype.CSharp);
			// After switching to CSharp, the Java keyword array is null rather than the earlier
			// set.
			Assert.Null(defs.JavaKeywordArray());
		}

		[Fact]
		public void TokenizerKeepsAnEscapedQuoteAsOneToken()
		{
			var defs = new SyntaxDefinitions();
			defs.InitializeLanguage(Syntaxtype.Java);
			string[] tokens = defs.TokenizeJava("s = \"a\\\"b\"; // c");
			Assert.Contains("\\\"", tokens);
			Assert.Contains("//", tokens);
			// Joining the tokens gives back the input exactly, so the tokenizer neither drops nor
			// adds characters.
			Assert.Equal("s = \"a\\\"b\"; // c", string.Concat(tokens));
		}

		[Fact]
		public void ReflectListsEachNamespaceOnceSorted()
		{
			string[] names = Reflect.GetNameSpaces(new[] { typeof(System.Windows.Forms.Form).Assembly });
			Assert.Contains("System.Windows.Forms", names);
			Assert.Equal(names.Distinct().OrderBy(n => n, System.StringComparer.CurrentCulture), names);
			// An empty assembly array gives null, not an empty array.
			Assert.Null(Reflect.GetNameSpaces(new Assembly[0]));
		}

		[Fact]
		public void BookMarkAddTogglesAndStopsAtTwentyOneLines()
		{
			var marks = new BookMark();
			marks.Add(3);
			Assert.True(marks.isBookmark(3));
			marks.Add(3);
			Assert.False(marks.isBookmark(3));
			for (int line = 0; line < 30; line++) marks.Add(line);
			Assert.Equal(21, marks.BookmarkCount);
			Assert.False(marks.isBookmark(25));
		}

		[Fact]
		public void DoubleByteCheckerTellsFullWidthFromHalfWidth()
		{
			Assert.True(DoubleByteChecker.IsDoubleByteCharacter("あ"));
			Assert.False(DoubleByteChecker.IsDoubleByteCharacter("a"));
			Assert.False(DoubleByteChecker.IsDoubleByteCharacter("ab"));
		}
	}
}
