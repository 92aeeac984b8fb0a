/*
 * Declares a processing-events contract and a publisher/listener pair of interfaces.
 */
namespace SydeVel.Notifications 
{
	# region IListeners

	/// <summary>
	/// Each event is also exposed as a read-only property of the same delegate type.
	/// </summary>
	public interface IProcessingEvents
	{
		// basic
		event cRaiseErrorEventHandler cRaiseError;
		event ObjectCountEventHandler ObjectCount;
		event ProgressMessageEventHandler ProgressMessage;
		event ProgressPercentEventHandler ProgressPercent;
		event ResetProgressEventHandler ResetProgress;
		
		// properties
		cRaiseErrorEventHandler cRaiseErrorEvent{get;}
		ObjectCountEventHandler ObjectCountEvent{get;}
		ProgressMessageEventHandler ProgressMessageEvent{get;}
		ProgressPercentEventHandler ProgressPercentEvent{get;}
		ResetProgressEventHandler ResetProgressEvent{get;}
	}

	#endregion

	#region IListenable

	public interface IEventListener
	{
		/// <summary>
		/// The publisher is passed in, so one listener can tell apart the publishers it is
		/// registered with.
		/// </summary>
		void OnNotification(IEventPublisher publisher);
	}

	public interface IEventPublisher
	{
		void RegisterListener(IEventListener listener);

		void UnregisterListener(IEventListener listener);

		void NotifyListeners();
	}

	#endregion
}
