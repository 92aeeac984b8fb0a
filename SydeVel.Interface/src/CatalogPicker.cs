using System;
using System.Windows.Forms;
using SydeVel.API;
using SydeVel.MetaModel;

namespace SydeVel.Interface
{
    /// <summary>
    /// Picks a metadata catalog of the repository: the metadata sources with their catalogs below
    /// them. The adapters' settings dialogs (ScannerConn) copy DataSourceName and CatalogName into
    /// their source and catalog boxes.
    /// </summary>
    public class CatalogPicker : Form
    {
        private TreeView treeCatalogs;
        private Button btnOk;
        private Button btnCancel;

        public string DataSourceName { get; set; }
        public string CatalogName { get; set; }

        public CatalogPicker()
        {
            treeCatalogs = new TreeView() { Dock = DockStyle.Top, Height = 300, HideSelection = false };
            btnOk = new Button() { Text = "OK", DialogResult = DialogResult.OK, Left = 150, Top = 310, Width = 75 };
            btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 235, Top = 310, Width = 75 };
            Text = "Select a Metadata Catalog";
            ClientSize = new System.Drawing.Size(320, 345);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.Add(treeCatalogs);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);

            foreach (MetadataSource source in new Repository().GetMetadataSourcesCatalogs(new RepositoryQueryResultArgs()))
            {
                TreeNode sourceNode = treeCatalogs.Nodes.Add(source.Name);
                foreach (Catalog catalog in source.MetadataCatalogs)
                {
                    sourceNode.Nodes.Add(catalog.MetadataCatalogName).Tag = catalog;
                }
            }
            treeCatalogs.ExpandAll();
            treeCatalogs.AfterSelect += treeCatalogs_AfterSelect;
        }

        private void treeCatalogs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only a catalog node names both; a source node leaves the last catalog picked.
            Catalog catalog = e.Node.Tag as Catalog;
            if (catalog != null)
            {
                DataSourceName = catalog.MetadataSourceName;
                CatalogName = catalog.MetadataCatalogName;
            }
        }
    }
}
