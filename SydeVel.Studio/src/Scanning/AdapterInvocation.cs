/*
 * Runs an adapter's get or set user-parameter step for a scan control, then shows a prompt asking
 * whether to cancel, save the settings to the repository, or start a scan, and acts on that
 * choice. The scan arguments are read from the control once, passed by reference through the
 * adapter call and the scan run, and then persisted. Errors are shown in a message box that names
 * the scanner type. The wait cursor is reset on every path.
 */
using System;
using System.Windows.Forms;
using SydeVel.ScanEngine;

namespace SydeVel.Studio.Scanning
{
    public static class AdapterInvocation
    {
        /// <summary>
        /// Returns false when the adapter call fails or the prompt is cancelled, and true
        /// otherwise. On an exception it returns whatever the adapter call had already produced.
        /// </summary>
        public static bool InvokeAdapter(ScanControl scanControl, AdapterInvocationType adapterInvocationType, IWin32Window sender  )
        {
            // get the args
            // get user params          

            bool returnValue=false;
            ScannerArguments scanArgs = scanControl.ScanArgs;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // An invocation type not listed here leaves returnValue false, so no prompt
                // appears and false is returned.
                switch (adapterInvocationType)
                {
                    case (AdapterInvocationType.GetUserParams):

                        // Because of ref, the adapter may replace scanArgs, and the later save and
                        // scan use the replaced arguments.
                        returnValue=scanControl.GetUserParams(ref scanArgs);
                        break;
                    case (AdapterInvocationType.SetUserParams):

                        returnValue = scanControl.SetUserParams(ref scanArgs);
                        break;
                }
                if (returnValue)
                {

                    ScanActionPrompt ih = new ScanActionPrompt();
                    ih.ScanControl = scanControl;
                    
                    ih.ShowDialog(sender);
                    if (ih.ScanActionDialogResult == ScanAction.Cancel)
                    {
                        return false;
                    }
                    else if (ih.ScanActionDialogResult == ScanAction.SaveToServer)
                    {
                        scanControl.PersistScanSettings(scanArgs);
                        MessageBox.Show(sender, "Scan configuration changes for this Catalog have been saved to the repository. To schedule the scanning, use the Enterprise Control Center or Auto-Scan Utility.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (ih.ScanActionDialogResult == ScanAction.Start)
                    {
                        ScanningGUIHandler scannerInvocation = new ScanningGUIHandler();
                        // One full-logging checkbox drives both repository logging and log-file
                        // writing.
                        scanControl.WriteRepositoryScanLogs = ih.checkBoxX1_FullLogging.Checked;
                        scanControl.WriteScanLogFiles = ih.checkBoxX1_FullLogging.Checked;
                        scannerInvocation.RunScanGUIMode(ref scanArgs, scanControl, sender);

                        // Saving after the run keeps any changes the scan made to scanArgs through
                        // ref.
                        scanControl.PersistScanSettings(scanArgs);
                    }
                }
                return returnValue;
            }
            catch (Exception ex)
            {

                // This catch also covers failures in the prompt, save or scan, yet every error
                // gets the same adapter-registration hint.
                string errorMessage = ex.Message + "\r\nVerify that the Adapter is registered! " + scanControl.ScannerObject.ScannerType;
                MessageBox.Show(sender, errorMessage, "Unable to Load Adapter. Verify that the Adapter is registered. " + scanControl.ScannerObject.ScannerType, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return returnValue;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }
    }
}
