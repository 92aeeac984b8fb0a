using System;
using SydeVel.ApplicationFramework;

namespace SydeVel.Studio
{
    /// <summary>
    /// The start page's tiles (listViewExGettingStarted): each opens what its text says, through
    /// the ribbon's handlers and panes; the help tiles show their page of the Include folder in the
    /// Web Preview.
    /// </summary>
    public partial class Form5
    {
        private void listViewExGettingStarted_ItemActivate(object sender, EventArgs e)
        {
            if (listViewExGettingStarted.SelectedItems.Count == 0)
                return;
            switch (listViewExGettingStarted.SelectedItems[0].Text)
            {
                case "Documentation and Help":
                    ShowHelpPage("DocumentationAndHelp.htm");
                    break;
                case "Connection to a Repository":
                    buttonItemRepositoryConnectionManager_Click(sender, e);
                    break;
                case "Quick Start Tips":
                    ShowHelpPage("QuickStartTips.htm");
                    break;
                case "SydeVel Website":
                    buttonItemPortal_Click(sender, e);
                    break;
                case "Metadata Modeling":
                    dockContainerItemRepositoryDesigner.Visible = true;
                    dockContainerItemRepositoryDesigner.Selected = true;
                    break;
                case "Taxonomy Management":
                    buttonItemTaxonomy_Click(sender, e);
                    break;
                case "Product Configuration":
                    ButtonItemSettings_Click(sender, e);
                    break;
                case "Import and Scan Metadata":
                    buttonItemMainScanWizard_Click(buttonItemMainScanWizard, e);
                    break;
            }
        }

        /// <summary>
        /// Shows a page of the Include folder in the Web Preview of the Artifact Details.
        /// </summary>
        private void ShowHelpPage(string page)
        {
            dockContainerItemObjectDetails.Visible = true;
            dockContainerItemObjectDetails.Selected = true;
            tabControlPreviewWindow.SelectedTab = tabItemWebPreview;
            htmlEditorControl_HTMLPreview.NavigateToUrl(Configuration.IncludeFolder + page);
        }
    }
}
