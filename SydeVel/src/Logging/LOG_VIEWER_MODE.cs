namespace SydeVel.Logging 
{
	#region Using Directives


	#endregion

	/// <summary> 
	/// An enumeration of the log viewer modes that will be supported for filtering 
	/// on operator selection.
	/// </summary> 
	public enum LOG_VIEWER_MODE 
	{
		/// <summary>
		/// Starts at 1, so zero names no mode. SHOW_ALL is 4, not the highest value.
		/// </summary>
		SHOW_ERRORS				= 1,
		SHOW_WARNINGS			= 2,
		SHOW_SUMMARY			= 3,
		SHOW_ALL				= 4,
		SHOW_PROCESSING_RULES	= 5
	}
}
