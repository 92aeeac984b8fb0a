/*
 * Exposes five processing events in two ways: as subscribable events, and as read-only properties.
 * Each property returns a delegate of the same type as its event. The delegate types come from the
 * Notifications delegate declarations.
 */
namespace SydeVel.Notifications
{
    public interface IProcessingEvents
    {
        event cRaiseErrorEventHandler cRaiseError;

        event ObjectCountEventHandler ObjectCount;

        event ProgressMessageEventHandler ProgressMessage;

        event ProgressPercentEventHandler ProgressPercent;

        event ResetProgressEventHandler ResetProgress;

        SydeVel.Notifications.cRaiseErrorEventHandler cRaiseErrorEvent { get; }

        SydeVel.Notifications.ObjectCountEventHandler ObjectCountEvent{ get; }

        SydeVel.Notifications.ProgressMessageEventHandler ProgressMessageEvent{ get; }
        
        SydeVel.Notifications.ProgressPercentEventHandler ProgressPercentEvent{ get; }

        SydeVel.Notifications.ResetProgressEventHandler ResetProgressEvent{ get; }
   }
}
