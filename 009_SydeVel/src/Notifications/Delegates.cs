/*
 * Declares the delegate signatures for scan progress, object counts, error reports and object
 * change notifications. The reset handlers take a maximum and the percent handlers take a
 * percentage. ChangeNotification passes its timestamp as a string rather than as a DateTime.
 */
using SydeVel.Notifications;

namespace SydeVel.Notifications
{
    public delegate void cRaiseErrorEventHandler(string szMessage, int nNumber, string szSource);

    public delegate void ResetProgressEventHandler(int nMax);

    public delegate void ResetOverallProgressEventHandler(int nMax);

    public delegate void ProgressMessageEventHandler(string szMessage);

    public delegate void ObjectCountEventHandler(int nObjectCount);

    public delegate void ProgressPercentEventHandler(int nPercent);

    public delegate void OverallProgressPercentEventHandler(int nPercent);

    public delegate void ObjectDefinitionChangedEventHandler(string szMessage, string UserName, string szSource);

    public delegate void ChangeNotificationEventHandler(string User, string ObjectName, string TimeStamp);
}
