#region Using Directives

using System.Xml.Serialization;
using SydeVel.Logging;
using SydeVel.DataAccess;
using System.Xml.Schema;

#endregion

namespace SydeVel.MetadataRepository
{
	/// <summary>
	/// Query 'constants' for SearchObjects.SearchMode
	/// </summary>
	public enum SearchMode
	{
		/// <summary>
		/// Mirrors SydeVel.API.SearchMode value for value, so a cast between the two relies on
		/// matching numbers.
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
		/// <summary>
		/// Starts at 1, so a zero value names no mode.
		/// </summary>
		CurrentView = 1,
		HistoricalView = 2,
		ChangeHistory = 3,
		RealTimeLookup = 4
	}
}
