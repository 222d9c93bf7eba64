namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// Sqlの種類を表す列挙型
	/// </summary>
	public enum SqlIs {
		/// <summary>
		/// Oracle
		/// </summary>
		Oracle,
		/// <summary>
		/// Microsoft SqlServer
		/// </summary>
		SqlServer,
		/// <summary>
		/// IBM DB2
		/// </summary>
		DB2,
		/// <summary>
		/// MySQL
		/// </summary>
		MySql,
		/// <summary>
		/// PostgreSQL
		/// </summary>
		PostgreSQL
	}
}
