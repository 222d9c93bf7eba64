/*
 * Uses reflection over a caller-supplied array of assemblies to browse namespaces and the names
 * defined in them. GetNameSpaces returns a sorted array of distinct namespace names. The other two
 * methods take a namespace name written with a trailing dot and append matching names to a given
 * ListBox without clearing it first. All methods are static and share no state.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;

namespace Dalvalor.LorlaTra.Reflects
{
	/// <summary>
	/// メソッド情報取得クラス
	/// </summary>
	public class Reflect
	{
		#region サーバー上のすべての名前空間の一覧を取得する

		/// <summary>
		/// サーバー上のすべての名前空間の一覧を取得する
		/// </summary>
		/// <returns>取得した名前空間が格納された文字列配列</returns>
		public static string[] GetNameSpaces( Assembly[] asmb )
		{
			ArrayList ar = new ArrayList();
			Type[] tp = null;

			// A null or empty assembly array gives null, the same result as finding no namespaces
			// or hitting any exception.
			if( asmb == null || asmb.Length == 0 ) return null;

			try
			{
				// アセンブリの取得
				for( int i=0; i<asmb.Length; i++ )
				{
					// アセンブリ内に宣言されているすべての型を取得

					tp = asmb[i].GetTypes();

					// 名前空間を取得し、ArrayList へ追加する
					for( int j=0; j<tp.Length; j++ )
					{
						// Types outside any namespace report null and are skipped, so the result
						// holds only named namespaces.
						if( !ar.Contains(tp[j].Namespace) &&
							tp[j].Namespace != null	)
							ar.Add( tp[j].Namespace );
					}
				}

				// 配列に格納して、ソートし、返却
				if( ar.Count > 0 )
				{
					string[] s_ret = new string[ar.Count];
					// Sorting happens before the copy so the returned array is in ordinal string
					// order as ArrayList compares it.
					ar.Sort();
					ar.CopyTo( s_ret, 0 );
					
					return s_ret;
				} 
				else
				{
					return null;
				}
			}
			catch( Exception e )
			{
				Debug.WriteLine( e.Message+"\n"+e.StackTrace );
				return null;
			}
		}
		#endregion

		#region 指定した名前空間に属するすべてのメンバを取得する

		/// <summary>
		/// 指定した名前空間に属するすべてのメンバを取得する
		/// </summary>
		public static void GetAllMembers( Assembly[] asmb, string namespc, string tp, ListBox lsb )
		{
			Type[] tps = null;

			if( asmb == null || asmb.Length == 0 ) return;

			try
			{
				// アセンブリの取得
				for( int i=0; i<asmb.Length; i++ )
				{
					// アセンブリ内に宣言されているすべての型を取得
					tps = asmb[i].GetTypes();

					for( int j=0; j<tps.Length; j++ )
					{
						// The namespace plus "." must equal namespc exactly, so "System.IO."
						// matches types in System.IO but not System.IO.Compression; a type with no
						// namespace matches ".".
						if( tps[j].Namespace + "." == namespc )
						{
							foreach( MemberInfo mi in tps[j].GetEvents() )
							{
								// Only public members are listed, and names are deduplicated
								// against the whole ListBox, so overloaded methods and names
								// repeated across types appear once.
								if( !lsb.Items.Contains( mi.Name ) )
									lsb.Items.Add( mi.Name );
							}
							foreach( MemberInfo mi in tps[j].GetFields() )
							{
								if( !lsb.Items.Contains( mi.Name ) )
									lsb.Items.Add( mi.Name );
							}
							foreach( MemberInfo mi in tps[j].GetMethods() )
							{
								if( !lsb.Items.Contains( mi.Name ) )
									lsb.Items.Add( mi.Name );
							}
							foreach( MemberInfo mi in tps[j].GetNestedTypes() )
							{
								if( !lsb.Items.Contains( mi.Name ) )
									lsb.Items.Add( mi.Name );
							}
							foreach( MemberInfo mi in tps[j].GetProperties() )
							{
								if( !lsb.Items.Contains( mi.Name ) )
									lsb.Items.Add( mi.Name );
							}
						}
					}
				}
			}
			catch( Exception e )
			{
				Debug.WriteLine( e.Message+"\n"+e.StackTrace );
			}
		}
		#endregion

		#region 指定した名前空間に属するすべてのクラスを取得する

		/// <summary>
		/// 指定した名前空間に属するすべてのクラスを取得する
		/// </summary>
		public static void GetTypeOnly( Assembly[] asmb, string namespc, ListBox lsb )
		{
			Type[] tps = null;

			if( asmb == null || asmb.Length == 0 ) return;

			// アセンブリ内に宣言されているすべての型を取得
			for( int i=0; i<asmb.Length; i++ )
			{
				// Unlike the other two methods, there is no try block here, so any exception from
				// GetTypes reaches the caller.
				tps = asmb[i].GetTypes();
				for( int j=0; j<tps.Length; j++ )
				{
					if( tps[j].Namespace + "." == namespc )
					{
						// No duplicate check here, so a type name defined in two assemblies is
						// added twice.
						lsb.Items.Add( tps[j].Name );
					}
				}
			}
		}
		#endregion
	}
}
