using System;
using System.Data;
using System.Windows.Forms;
using SydeVel.API;
using SydeVel.Logging;

namespace SydeVel.Studio.Dialogs
{
    /// <summary>
    /// Shows the log rows (ScanErrorHistory) of one scan of the scan history. The scan control
    /// writes number 0 for warnings, 1 for progress and summary messages and above 1 for errors;
    /// the filter mode picks among them.
    /// </summary>
    public class FormLogViewer : Form
    {
        private DataTable _LogRows;
        private LOG_VIEWER_MODE _Mode = LOG_VIEWER_MODE.SHOW_ALL;

        /// <summary>
        /// Key of the ScanningHistory row whose log is shown.
        /// </summary>
        public long ParentScan { get; set; }

        /// <summary>
        /// Caption naming the scan, shown as the window title.
        /// </summary>
        public string DisplayCaption
        {
            get { return Text; }
            set { Text = value; }
        }

        public FormLogViewer()
        {
            InitializeComponent();
        }

        private void FormLogViewer_Load(object sender, EventArgs e)
        {
            RefreshLog();
        }

        private void RefreshLog()
        {
            Repository rep = new Repository();
            rep.DbManager.CreateParameters(1);
            rep.DbManager.AddParameters(0, "ParentScan", ParentScan);
            DataSet ds = rep.DbManager.ExecuteDataSet(CommandType.Text, "SELECT * FROM ScanErrorHistory WHERE ParentScan = ? ORDER BY Serogate");
            _LogRows = ds.Tables[0];
            ApplyFilter();
        }

        private void ApplyFilter()
        {
            DataView view = new DataView(_LogRows);
            switch (_Mode)
            {
                case LOG_VIEWER_MODE.SHOW_ERRORS:
                    view.RowFilter = "ErrorNumber > 1";
                    break;
                case LOG_VIEWER_MODE.SHOW_WARNINGS:
                    view.RowFilter = "ErrorNumber = 0";
                    break;
                case LOG_VIEWER_MODE.SHOW_SUMMARY:
                    view.RowFilter = "ErrorNumber = 1";
                    break;
            }
            dataGridViewLog.DataSource = view;
            toolStripButtonLogViewer_ShowSummary.Checked = _Mode == LOG_VIEWER_MODE.SHOW_SUMMARY;
            toolStripButtonLogViewer_ShowErrors.Checked = _Mode == LOG_VIEWER_MODE.SHOW_ERRORS;
            toolStripButtonLogViewer_ShowWarnings.Checked = _Mode == LOG_VIEWER_MODE.SHOW_WARNINGS;
            toolStripButtonLogViewer_ShowAll.Checked = _Mode == LOG_VIEWER_MODE.SHOW_ALL;
            toolStripLabelCount.Text = view.Count + " of " + _LogRows.Rows.Count + " log entries";
        }

        private void toolStripButtonLogViewer_Refresh_Click(object sender, EventArgs e)
        {
            RefreshLog();
        }

        private void toolStripButtonLogViewer_ShowSummary_Click(object sender, EventArgs e)
        {
            _Mode = LOG_VIEWER_MODE.SHOW_SUMMARY;
            ApplyFilter();
        }

        private void toolStripButtonLogViewer_ShowErrors_Click(object sender, EventArgs e)
        {
            _Mode = LOG_VIEWER_MODE.SHOW_ERRORS;
            ApplyFilter();
        }

        private void toolStripButtonLogViewer_ShowWarnings_Click(object sender, EventArgs e)
        {
            _Mode = LOG_VIEWER_MODE.SHOW_WARNINGS;
            ApplyFilter();
        }

        private void toolStripButtonLogViewer_ShowAll_Click(object sender, EventArgs e)
        {
            _Mode = LOG_VIEWER_MODE.SHOW_ALL;
            ApplyFilter();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private ToolStrip toolStripLogViewer;
        private ToolStripButton toolStripButtonLogViewer_Refresh;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton toolStripButtonLogViewer;
        private ToolStripMenuItem toolStripButtonLogViewer_ShowSummary;
        private ToolStripMenuItem toolStripButtonLogViewer_ShowErrors;
        private ToolStripMenuItem toolStripButtonLogViewer_ShowWarnings;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripButtonLogViewer_ShowAll;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel toolStripLabelCount;
        private DataGridView dataGridViewLog;
        private DataGridViewTextBoxColumn columnTimeStamp;
        private DataGridViewTextBoxColumn columnNumber;
        private DataGridViewTextBoxColumn columnMessage;
        private DataGridViewTextBoxColumn columnSource;
        private Panel panelButtons;
        private DevComponents.DotNetBar.ButtonX buttonClose;

        private void InitializeComponent()
        {
            this.toolStripLogViewer = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonLogViewer_Refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLogViewer = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButtonLogViewer_ShowSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonLogViewer_ShowErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonLogViewer_ShowWarnings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLogViewer_ShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelCount = new System.Windows.Forms.ToolStripLabel();
            this.dataGridViewLog = new System.Windows.Forms.DataGridView();
            this.columnTimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonClose = new DevComponents.DotNetBar.ButtonX();
            this.toolStripLogViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripLogViewer
            // 
            this.toolStripLogViewer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLogViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLogViewer_Refresh,
            this.toolStripSeparator1,
            this.toolStripButtonLogViewer,
            this.toolStripSeparator3,
            this.toolStripLabelCount});
            this.toolStripLogViewer.Location = new System.Drawing.Point(0, 0);
            this.toolStripLogViewer.Name = "toolStripLogViewer";
            this.toolStripLogViewer.Size = new System.Drawing.Size(784, 25);
            this.toolStripLogViewer.TabIndex = 0;
            // 
            // toolStripButtonLogViewer_Refresh
            // 
            this.toolStripButtonLogViewer_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLogViewer_Refresh.Name = "toolStripButtonLogViewer_Refresh";
            this.toolStripButtonLogViewer_Refresh.Size = new System.Drawing.Size(50, 22);
            this.toolStripButtonLogViewer_Refresh.Text = "Refresh";
            this.toolStripButtonLogViewer_Refresh.Click += new System.EventHandler(this.toolStripButtonLogViewer_Refresh_Click);
            // 
            // toolStripButtonLogViewer
            // 
            this.toolStripButtonLogViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLogViewer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLogViewer_ShowSummary,
            this.toolStripButtonLogViewer_ShowErrors,
            this.toolStripButtonLogViewer_ShowWarnings,
            this.toolStripSeparator2,
            this.toolStripButtonLogViewer_ShowAll});
            this.toolStripButtonLogViewer.Name = "toolStripButtonLogViewer";
            this.toolStripButtonLogViewer.Size = new System.Drawing.Size(105, 22);
            this.toolStripButtonLogViewer.Text = "Log Filter Mode";
            // 
            // toolStripButtonLogViewer_ShowSummary
            // 
            this.toolStripButtonLogViewer_ShowSummary.Name = "toolStripButtonLogViewer_ShowSummary";
            this.toolStripButtonLogViewer_ShowSummary.Size = new System.Drawing.Size(207, 22);
            this.toolStripButtonLogViewer_ShowSummary.Text = "Show Summary";
            this.toolStripButtonLogViewer_ShowSummary.Click += new System.EventHandler(this.toolStripButtonLogViewer_ShowSummary_Click);
            // 
            // toolStripButtonLogViewer_ShowErrors
            // 
            this.toolStripButtonLogViewer_ShowErrors.Name = "toolStripButtonLogViewer_ShowErrors";
            this.toolStripButtonLogViewer_ShowErrors.Size = new System.Drawing.Size(207, 22);
            this.toolStripButtonLogViewer_ShowErrors.Text = "Show Errors Only";
            this.toolStripButtonLogViewer_ShowErrors.Click += new System.EventHandler(this.toolStripButtonLogViewer_ShowErrors_Click);
            // 
            // toolStripButtonLogViewer_ShowWarnings
            // 
            this.toolStripButtonLogViewer_ShowWarnings.Name = "toolStripButtonLogViewer_ShowWarnings";
            this.toolStripButtonLogViewer_ShowWarnings.Size = new System.Drawing.Size(207, 22);
            this.toolStripButtonLogViewer_ShowWarnings.Text = "Show Warnings Only";
            this.toolStripButtonLogViewer_ShowWarnings.Click += new System.EventHandler(this.toolStripButtonLogViewer_ShowWarnings_Click);
            // 
            // toolStripButtonLogViewer_ShowAll
            // 
            this.toolStripButtonLogViewer_ShowAll.Checked = true;
            this.toolStripButtonLogViewer_ShowAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonLogViewer_ShowAll.Name = "toolStripButtonLogViewer_ShowAll";
            this.toolStripButtonLogViewer_ShowAll.Size = new System.Drawing.Size(207, 22);
            this.toolStripButtonLogViewer_ShowAll.Text = "Show All";
            this.toolStripButtonLogViewer_ShowAll.Click += new System.EventHandler(this.toolStripButtonLogViewer_ShowAll_Click);
            // 
            // toolStripLabelCount
            // 
            this.toolStripLabelCount.Name = "toolStripLabelCount";
            this.toolStripLabelCount.Size = new System.Drawing.Size(0, 22);
            // 
            // dataGridViewLog
            // 
            this.dataGridViewLog.AllowUserToAddRows = false;
            this.dataGridViewLog.AllowUserToDeleteRows = false;
            this.dataGridViewLog.AutoGenerateColumns = false;
            this.dataGridViewLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnTimeStamp,
            this.columnNumber,
            this.columnMessage,
            this.columnSource});
            this.dataGridViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLog.Location = new System.Drawing.Point(0, 25);
            this.dataGridViewLog.Name = "dataGridViewLog";
            this.dataGridViewLog.ReadOnly = true;
            this.dataGridViewLog.RowHeadersVisible = false;
            this.dataGridViewLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLog.Size = new System.Drawing.Size(784, 400);
            this.dataGridViewLog.TabIndex = 1;
            // 
            // columnTimeStamp
            // 
            this.columnTimeStamp.DataPropertyName = "ErrorTimeStamp";
            this.columnTimeStamp.HeaderText = "Time";
            this.columnTimeStamp.Name = "columnTimeStamp";
            this.columnTimeStamp.ReadOnly = true;
            this.columnTimeStamp.Width = 140;
            // 
            // columnNumber
            // 
            this.columnNumber.DataPropertyName = "ErrorNumber";
            this.columnNumber.HeaderText = "Number";
            this.columnNumber.Name = "columnNumber";
            this.columnNumber.ReadOnly = true;
            this.columnNumber.Width = 60;
            // 
            // columnMessage
            // 
            this.columnMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnMessage.DataPropertyName = "ErrorMessage";
            this.columnMessage.HeaderText = "Message";
            this.columnMessage.Name = "columnMessage";
            this.columnMessage.ReadOnly = true;
            // 
            // columnSource
            // 
            this.columnSource.DataPropertyName = "ErrorSource";
            this.columnSource.HeaderText = "Source";
            this.columnSource.Name = "columnSource";
            this.columnSource.ReadOnly = true;
            this.columnSource.Width = 160;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 425);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(784, 40);
            this.panelButtons.TabIndex = 2;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(696, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormLogViewer
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(784, 465);
            this.Controls.Add(this.dataGridViewLog);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.toolStripLogViewer);
            this.Name = "FormLogViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scan Log";
            this.Load += new System.EventHandler(this.FormLogViewer_Load);
            this.toolStripLogViewer.ResumeLayout(false);
            this.toolStripLogViewer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
