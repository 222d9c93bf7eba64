using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// The licence key's other name, which hands on to the field in LorlaTra.CS.cs, and two
	/// fields that other files use and LorlaTra.CS.cs does not declare.
	/// </summary>
	public sealed partial class LorlaTra
	{
		// ファイル
		private string strLicense { set { licenseKey = value; } }

		// キー操作
		// 自動インデント
		private bool autoIndent;
		// Ctrlキーが押されている間 1 (ドラッグ中のコピー/移動の切り替え)
		private int ctrlKeyHeld;
	}
}
