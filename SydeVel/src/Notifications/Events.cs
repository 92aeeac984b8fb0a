/*
 * Declares the delegate types for progress, object counts, error raising and object-definition
 * changes. Each returns void and takes only ints and strings, so handlers need no other types from
 * this code.
 */
namespace SydeVel.Notifications 
{
	#region Using Directives


	#endregion

	#region Event Arguments

	#region ProgressPercent

	public delegate void ProgressPercentEventHandler(int nPercent);

	#endregion

	#region ProgressMessage

	public delegate void ProgressMessageEventHandler(string szMessage);

	#endregion

	#region ObjectCount

	public delegate void ObjectCountEventHandler(int nObjectCount);

	#endregion

	#region ResetProgress

	/// <summary>
	/// Corresponds to the 'ResetProgress' event
	/// </summary>
	public delegate void ResetProgressEventHandler(int nMax);

	#endregion

	#region OverallProgressPercent

	public delegate void OverallProgressPercentEventHandler(int nPercent);

	#endregion

	#region ResetOverallProgress

	public delegate void ResetOverallProgressEventHandler(int nMax);

	#endregion

	#region RaiseErrorCOM

	/// <summary>
	/// Carries a message, a numeric level and a source; ErrorLevel names the only level defined
	/// here.
	/// </summary>
	public delegate void cRaiseErrorEventHandler(string szMessage, int nNumber, string szSource);

	/// <summary>
	/// The nNumber an adapter raises: ScanControl counts 0 as a warning.
	/// </summary>
	public enum ErrorLevel
	{
		Warning = 0
	}

	#endregion

	#region ObjectDefinitionChanged

	/// <summary>
	/// Passes a message, a user name and a source, all as strings.
	/// </summary>
	public delegate void ObjectDefinitionChangedEventHandler(string szMessage, string UserName, string szSource);

	#endregion

	#endregion
}
