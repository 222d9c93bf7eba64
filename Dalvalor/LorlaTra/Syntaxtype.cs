/*
 * Lists the languages for syntax highlighting, with None as the first value, zero.
 */
namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// シンタックスハイライトの種類を表す列挙型
	/// </summary>
	public enum Syntaxtype {
		None,
		Java,
		SQLServerSQL,
		OracleSQL,
		CSharp,
		CPlus,
		C,
		Delphi,
		VisualBasic,
		HTML,
		JavaServerPages,
		XML,
		Cobol,
		DB2,
		PostgreSQL,
		MySQL,
		Bat,
		VBScript,
		JavaScript,
		Perl,
		Ruby,
		Python,
		ActiveServerPages
	}
}
