namespace SydeVel.API
{
	/// <summary>
	/// Query 'constants' for SearchObjects.SearchMode
	/// </summary>
	public enum SearchMode
	{
		/// <summary>
		/// The same values are declared in SydeVel.MetadataRepository, so keep both in step.
		/// </summary>
		ImpactAnalysis = 0,
		Keyword        = 1,
		Document       = 2
	}

	/// <summary>
	/// Query 'constants' for SearchObjects.QueryMode
	/// </summary>
	public enum ObjectsQueryMode
	{
		CurrentView = 1,
		HistoricalView = 2,
		ChangeHistory = 3,
		RealTimeLookup = 4
	}	
}
