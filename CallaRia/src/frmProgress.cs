/*
 * Progress window whose public bars and log box InstallationHelper writes to directly. The Close
 * button closes it, and the Closed handler then hides it and clears TopMost.
 */
using System;
using System.Windows.Forms;

namespace CallaRia
{
    public partial class frmProgress : Form
    {
        public frmProgress()
        {
            InitializeComponent();
        }

        private void frmProgress_Load(object sender, EventArgs e)
        {
            
        }

        private void frmProgress_Closed(object sender, EventArgs e)
        {
            this.TopMost = false;
            this.Visible = false;
        }
        public bool IsWizard = false;

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
