/// <summary>
/// Accepts only 21-character strings with set characters at seven fixed indexes.
/// </summary>
internal class FormatValidator
{
	/// <summary>
	/// 文字列がPSDの識別番号か判定する
	/// </summary>
	public bool IsValid(string id)
	{
		// Null or other lengths fail before indexing.
		if (id == null || id.Length != 21)          return false;
		
		if (id[1] == 'd'
			&& id[2] == 'F'
			&& id[5] == '4'
			&& id[7] == '6'
			&& id[9] == '_'
			&& id[14] == '_'
			&& id[17] == '_'
			&& id.Length == 21)
			return true;
		return false;
	}
}
