/*
 * Gathers five public delegate fields for scan code to call when it reports errors, object counts,
 * progress messages, percentages and resets. Each field is null until a caller assigns it, so it
 * must be checked before invoking.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using System.Security.Cryptography;

using SydeVel.Notifications;
using SydeVel.Logging;
using SydeVel.Security;
using SydeVel.MetaModel;
using SydeVel.Utilities;

namespace SydeVel.ScanEngine
{
    public class ScanEvents : InfiniteMarshalByRefObjectBase
    {
        public cRaiseErrorEventHandler RaiseError;
        public ObjectCountEventHandler ObjectCount;
        public SydeVel.Notifications.ProgressMessageEventHandler ProgressMessage;
        public ProgressPercentEventHandler ProgressPercent;
        public ResetProgressEventHandler ResetProgress;

        public ScanEvents() { }
    }
}
