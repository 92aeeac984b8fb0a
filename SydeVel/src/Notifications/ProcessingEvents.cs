/*
 * Declares a change-notification delegate and a COM dispatch interface whose five methods match
 * the progress and error delegates.
 */
namespace SydeVel.Notifications 
{
	using System.Runtime.InteropServices;

	#region Delegates

	public delegate void ChangeNotificationEventHandler(string User, string ObjectName, string TimeStamp);

	#endregion

	#region COM Declaration

	/// <summary>
	/// COM clients bind to this interface by the fixed GUID and DispIds, so changing them breaks
	/// existing bindings.
	/// </summary>
	[GuidAttribute("59F3E527-B469-4e7a-8881-61F32C24C067"),
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICOMScanEvents
	{
		[DispId(1)]void ObjectCount(int nObjectRunningCount);
		[DispId(2)]void ProgressPercent(int nPercent);
		[DispId(3)]void ResetProgress(int nMax);
		[DispId(4)]void ProgressMessage(string szMessage);
		[DispId(5)]void cRaiseError(string szMessage, int nNumber, string szSource);
	}

	#endregion
}
