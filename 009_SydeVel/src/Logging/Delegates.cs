/*
 * Declares log viewer filter modes and a delegate for reporting a critical error with its sender,
 * exception and source.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SydeVel.Logging
{
    public enum LOG_VIEWER_MODE
    {
        SHOW_ERRORS = 1,
        SHOW_WARNINGS = 2,
        SHOW_SUMMARY = 3,
        SHOW_ALL = 4,
    }

    [ComVisible(false)]
    public delegate void CriticalErrorLogHandlerDelegate(object Sender, Exception e, string Source);
}
