/*
 * Describes a scanner's whole surface: counts of objects, errors, warnings and deletions, plus
 * start and finish times, read-only durations, status, log, arguments and repository access. Each
 * of the five events is paired with a read-only property of the same delegate type. GetUserParams,
 * SetUserParams and ScanMetadata each have two overloads, one taking an Array and one an Object[],
 * both by reference.
 */
using System;
using SydeVel;
using SydeVel.Notifications;

namespace SydeVel.ScanEngine
{
    /// <summary>
    /// No access modifier, so the interface is internal to its assembly.
    /// </summary>
    interface IScannerBase1
    {
        event cRaiseErrorEventHandler cRaiseError;

        cRaiseErrorEventHandler cRaiseErrorEvent { get; }

        int CurrentObjectCount { get; set; }

        int CurrentScanObjectCount { get; set; }

        int DeletedCount { get; set; }

        /// <summary>
        /// A ref parameter needs an exact type match, so an Object[] variable cannot bind to ref
        /// Array; that is why each call has both overloads.
        /// </summary>
        bool GetUserParams(ref Array UserParams);

        bool GetUserParams(ref Object[] UserParams);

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

        int ScanMetadata(ref Array ScannerArgs);

        int ScanMetadata(ref Object[] szScannerArgs);

        Scanner ScannerObject { get; set; }

        TimeSpan ScanRunningElapsedTime { get; }

        ScannerBase.ScanningStatus ScanStatus { get; set; }

        TimeSpan ScanTime { get; }

        DateTime ScanTimeFinished { get; set; }

        DateTime ScanTimeStarted { get; set; }

        int ScanWarnings { get; set; }

        bool SetUserParams(ref Array UserParams);

        bool SetUserParams(ref Object[] UserParams);


    }
}
