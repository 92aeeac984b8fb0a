namespace SydeVel.DataAccess 
{
	#region Using Directives


	#endregion
	/// <summary>
	/// Enumeration of support and reserved providers
	/// </summary>
	public enum DataProvider 
	{
		/// <summary>
		/// Oracle is 0, so the default value of this type is Oracle.
		/// </summary>
		Oracle      = 0,
		SqlServer   = 1,
		OleDb       = 2,
		Odbc        = 3
	}
}
