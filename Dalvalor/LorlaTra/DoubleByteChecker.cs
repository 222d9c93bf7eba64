using System.Text;

/// <summary>
/// 日本語の文字列を取り扱う為のメソッドを含む静的クラス
/// </summary>
internal class DoubleByteChecker
{
	/// <summary>
	/// 文字列が全角文字か判定する
	/// </summary>
	/// <param name="c">１文字だけ含んでいることが前提</param>
	internal static bool IsDoubleByteCharacter(string c)
	{
		// Empty or multi-character strings count as not double-byte.
		if (c.Length !=1)        return false;
		
		Encoding e = Encoding.GetEncoding("Shift_JIS");

		// Counted in Shift_JIS, so two bytes marks a full-width character.
		if (e.GetByteCount(c) == 2) 
			return true;
		return false;
	}
}
