using System.Drawing;
using System.IO;

namespace Dalvalor.My.Resources
{
	/// <summary>
	/// frmFirstEditor のアイコン（m_ico_BookMarked, m_ico_InsertScript）。
	/// The art is missing, so both are blank (transparent) 16x16 placeholder icons.
	/// </summary>
	internal static class Resources
	{
		internal static Icon m_ico_BookMarked
		{
			get { return BlankIcon(); }
		}

		internal static Icon m_ico_InsertScript
		{
			get { return BlankIcon(); }
		}

		/// <summary>
		/// A 16x16, 32-bit ICO file held in memory: header, one directory entry, the bitmap header,
		/// 16x16 transparent pixels and the AND mask.
		/// </summary>
		private static Icon BlankIcon()
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter w = new BinaryWriter(ms);
			w.Write((short)0); w.Write((short)1); w.Write((short)1);
			w.Write((byte)16); w.Write((byte)16); w.Write((byte)0); w.Write((byte)0);
			w.Write((short)1); w.Write((short)32); w.Write(40 + 16 * 16 * 4 + 16 * 4); w.Write(22);
			w.Write(40); w.Write(16); w.Write(32); w.Write((short)1); w.Write((short)32);
			w.Write(0); w.Write(16 * 16 * 4 + 16 * 4); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
			w.Write(new byte[16 * 16 * 4 + 16 * 4]);
			w.Flush();
			ms.Position = 0;
			return new Icon(ms);
		}
	}
}
