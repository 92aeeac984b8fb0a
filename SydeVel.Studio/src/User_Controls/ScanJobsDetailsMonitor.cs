using System;
using System.Data;
using System.Windows.Forms;
using SydeVel.API;

namespace SydeVel.Studio.User_Controls
{
    /// <summary>
    /// Lists the repository's scan jobs and their state, newest first; Refresh reads them again.
    /// </summary>
    public class ScanJobsDetailsMonitor : UserControl
    {
        private readonly DataGridView dataGridViewScanJobs = new DataGridView();

        public ScanJobsDetailsMonitor()
        {
            ToolStrip toolStripScanJobs = new ToolStrip();
            toolStripScanJobs.Items.Add("Refresh", null, (sender, e) => RefreshScanJobs());
            dataGridViewScanJobs.Dock = DockStyle.Fill;
            dataGridViewScanJobs.ReadOnly = true;
            dataGridViewScanJobs.AllowUserToAddRows = false;
            Controls.Add(dataGridViewScanJobs);
            Controls.Add(toolStripScanJobs);
            VisibleChanged += (sender, e) => { if (Visible && dataGridViewScanJobs.DataSource == null) RefreshScanJobs(); };
        }

        public void RefreshScanJobs()
        {
            DataSet scanJobs = new Repository().DbManager.ExecuteDataSet(CommandType.Text, "SELECT * FROM ScanJobs ORDER BY Serogate DESC");
            dataGridViewScanJobs.DataSource = scanJobs.Tables[0];
        }
    }
}
