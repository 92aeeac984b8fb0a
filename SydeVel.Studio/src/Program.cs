/*
 * Runs the Windows Forms application with a Form5 as its main window, after hooking a handler for
 * exceptions nothing else catches. That handler shows a trimmed message, writes it through
 * SydeVel.IO.FileSystem.Write, logs the full exception and resets the cursor.
 */
namespace SydeVel.Studio
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            AppDomain currentdDomain = AppDomain.CurrentDomain;

            // The handler is hooked before Application.Run, so failures while the form runs reach
            // it.
            currentdDomain.UnhandledException += new UnhandledExceptionEventHandler(currentdDomain_UnhandledException);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new Form5(false));
        }

        private static void currentdDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;

            // Replacing commas with spaces keeps the length, so the cut stays in range: a
            // 120-character message shows 50 characters, and a 10-character one shows all 10.
            System.Windows.Forms.MessageBox.Show(ex.Message.ToString().Replace(",", " ").Substring(0, Math.Min(50, ex.Message.Length)), "General Application Error Check Logs.");

            SydeVel.IO.FileSystem.Write(234001,
             ex.Message.ToString().Replace(",", " ").Substring(0, Math.Min(50, ex.Message.Length)),
             "Application Error. SydeVel.Studio.");

            CriticalErrorHandlerLog(ex, "SydeVel.Studio");

            Cursor.Current = Cursors.Default;
        }

        private static void CriticalErrorHandlerLog(Exception e,
            string Source)
        {
            SydeVel.Logging.Logger oLogX = new SydeVel.Logging.Logger(typeof(Program).ToString());

            oLogX.WriteError(e);
        }
    }
}
