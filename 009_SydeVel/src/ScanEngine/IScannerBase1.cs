/*
 * Describes a scanner's full surface. It raises progress and error events, and each event has a
 * getter returning its delegate. It keeps running counts of objects, scanned objects, deletions,
 * errors and warnings. It also holds a status, a scan ID, a log string, and timing as start and
 * finish DateTimes with TimeSpans for total and running time.
 */
using System;
using SydeVel.Notifications;

namespace SydeVel.ScanEngine
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly, unlike the public scanner
    /// interfaces.
    /// </summary>
    interface IScannerBase1
    {
        event cRaiseErrorEventHandler cRaiseError;

        cRaiseErrorEventHandler cRaiseErrorEvent { get; }

        int CurrentObjectCount { get; set; }

        int CurrentScanObjectCount { get; set; }

        int DeletedCount { get; set; }

        /// <summary>
        /// Each parameter and scan method comes in two overloads taken by ref, one for System.Array
        /// and one for object[].
        /// </summary>
        bool GetUserParams(ref System.Array UserParams);

        bool GetUserParams(ref object[] UserParams);

        event ObjectCountEventHandler ObjectCount;

        ObjectCountEventHandler ObjectCountEvent { get; }

        event ProgressMessageEventHandler ProgressMessage;

        ProgressMessageEventHandler ProgressMessageEvent { get; }

        event ProgressPercentEventHandler ProgressPercent;

        ProgressPercentEventHandler ProgressPercentEvent { get; }

        SydeVel.API.Repository Repository { get; }

        MetadataMapper RepositoryMapper { get; }

        event ResetProgressEventHandler ResetProgress;

        ResetProgressEventHandler ResetProgressEvent { get; }

        ScannerArguments ScanArgs { get; set; }

        int ScanErrors { get; set; }

        int ScanID { get; set; }

        string ScanLog { get; set; }

        int ScanMetadata(ref System.Array ScannerArgs);

        int ScanMetadata(ref object[] szScannerArgs);

        Scanner ScannerObject { get; set; }

        TimeSpan ScanRunningElapsedTime { get; }

        ScannerBase.ScanningStatus ScanStatus { get; set; }

        TimeSpan ScanTime { get; }

        DateTime ScanTimeFinished { get; set; }

        DateTime ScanTimeStarted { get; set; }

        int ScanWarnings { get; set; }

        bool SetUserParams(ref System.Array UserParams);

        bool SetUserParams(ref object[] UserParams);
    }
}
