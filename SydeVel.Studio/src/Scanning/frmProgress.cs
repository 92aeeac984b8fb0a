/*
 * A progress dialog for a metadata scan running on ScanThread: closing it hides the form and
 * raises ScanFinished, and its Close button aborts that thread before closing.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SydeVel.ScanEngine;

namespace SydeVel.Studio.Scanning
{
    public delegate void _ScanFinished();
    public partial class frmProgress : Form
    {
        public event _ScanFinished ScanFinished;

        public Thread ScanThread;
        public ScanControl ScanControl;
        public bool IsWizard = false;

        public frmProgress()
        {
            InitializeComponent();
        }

        private void frmProgress_Load(object sender, EventArgs e)
        {

        }



        private void frmProgress_Closed(object sender, EventArgs e)
        {
            TopMost = false;
            this.Visible = false;
            ScanFinished();
        }

        /// <summary>
        /// Aborts the scan thread first, then closes, which runs frmProgress_Closed; if Abort
        /// throws, Close is skipped and only the error message appears.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                ScanThread.Abort();
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
    }
}
