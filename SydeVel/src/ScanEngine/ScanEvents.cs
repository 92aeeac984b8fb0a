using SydeVel.Notifications;
using SydeVel.Logging;

namespace SydeVel.ScanEngine {
    /// <summary>
    ///     The ScanEvents class is the master class for raising events from the
    /// Scanning engine.
    /// </summary>
    public class ScanEvents : InfiniteMarshalByRefObjectBase
    {
        /// <summary>
        /// Plain delegate fields, not events: any holder can assign, combine or invoke them
        /// directly.
        /// </summary>
        public cRaiseErrorEventHandler RaiseError;
        public ObjectCountEventHandler ObjectCount;
        public ProgressMessageEventHandler ProgressMessage;
        public ProgressPercentEventHandler ProgressPercent;
        public ResetProgressEventHandler ResetProgress;
    }
}
