/*
 * Owns the progress and error events of a bulk processing run and hands itself to a BulkProcessing
 * engine created in the constructor. The read-only properties return each event's current
 * delegate, which is null while nothing is subscribed, so code outside this class can raise the
 * events.
 */
namespace SydeVel.Notifications
{
    public class SydeVelEventBase : IProcessingEvents{ 
        public SydeVel.ScanEngine.BulkProcessing BulkProcessEngine;
        public event ObjectCountEventHandler ObjectCount;
        public event ProgressPercentEventHandler ProgressPercent;
        public event ResetProgressEventHandler ResetProgress;
        public event ProgressMessageEventHandler ProgressMessage;
        public event cRaiseErrorEventHandler cRaiseError;


        public ProgressPercentEventHandler ProgressPercentEvent { get { return ProgressPercent; } }
        public ProgressMessageEventHandler ProgressMessageEvent { get { return ProgressMessage; } }
        public cRaiseErrorEventHandler cRaiseErrorEvent {  get { return cRaiseError;  } }
        public ResetProgressEventHandler ResetProgressEvent { get { return ResetProgress; } }
        public ObjectCountEventHandler ObjectCountEvent { get { return ObjectCount; } }

        public SydeVelEventBase()
        {
            this.BulkProcessEngine = new ScanEngine.BulkProcessing(this);
        }
    }

}
