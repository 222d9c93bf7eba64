namespace Dalvalor
{
	/// <summary>
	/// キー操作のモード（frmFirstEditor.KeyState）
	/// </summary>
	public enum KeyStates
	{
		/// <summary>
		/// 通常
		/// </summary>
		Normal,
		/// <summary>
		/// vi
		/// </summary>
		VI
	}
}
