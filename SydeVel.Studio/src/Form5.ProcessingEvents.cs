using System;
using System.Windows.Forms;
using SydeVel.ApplicationFramework;
using SydeVel.Notifications;

namespace SydeVel.Studio
{
    /// <summary>
    /// Form5's start and its IProcessingEvents members: progress messages go to the Messages
    /// pane and errors to the Log Entries pane.
    /// </summary>
    public partial class Form5 : Form, IProcessingEvents
    {
        public Form5(bool isWebVersion)
        {
            GlobalSettings.IsWebVersion = isWebVersion;
            InitializeComponent();
            ProgressMessage += message => AppendLine(textBoxMessages, message);
            cRaiseError += (message, number, source) => AppendLine(textBoxApplicationLogs, source + " (" + number + "): " + message);
        }

        private void AppendLine(TextBox pane, string text)
        {
            if (pane.InvokeRequired)
            {
                pane.BeginInvoke(new Action<TextBox, string>(AppendLine), pane, text);
                return;
            }
            pane.AppendText(DateTime.Now.ToString("T") + "  " + text + Environment.NewLine);
        }

        public event cRaiseErrorEventHandler cRaiseError { add { i += value; } remove { i -= value; } }
        public event ObjectCountEventHandler ObjectCount { add { c += value; } remove { c -= value; } }
        public event ProgressMessageEventHandler ProgressMessage { add { h += value; } remove { h -= value; } }
        public event ProgressPercentEventHandler ProgressPercent { add { f += value; } remove { f -= value; } }
        public event ResetProgressEventHandler ResetProgress { add { g += value; } remove { g -= value; } }

        public cRaiseErrorEventHandler cRaiseErrorEvent { get { return i; } }
        public ObjectCountEventHandler ObjectCountEvent { get { return c; } }
        public ProgressMessageEventHandler ProgressMessageEvent { get { return h; } }
        public ProgressPercentEventHandler ProgressPercentEvent { get { return f; } }
        public ResetProgressEventHandler ResetProgressEvent { get { return g; } }
    }
}
