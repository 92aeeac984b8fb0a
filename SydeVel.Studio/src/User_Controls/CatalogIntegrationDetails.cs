using System.Windows.Forms;
using SydeVel.MetaModel;

namespace SydeVel.Studio.User_Controls
{
    /// <summary>
    /// Shows a catalog's integration settings (source, provider, scan options) read-only.
    /// </summary>
    public class CatalogIntegrationDetails : UserControl
    {
        private readonly PropertyGrid propertyGridCatalog = new PropertyGrid();
        private Catalog catalog;

        public CatalogIntegrationDetails()
        {
            propertyGridCatalog.Dock = DockStyle.Fill;
            propertyGridCatalog.ToolbarVisible = false;
            propertyGridCatalog.Enabled = true;
            Controls.Add(propertyGridCatalog);
        }

        public Catalog Catalog
        {
            get { return catalog; }
            set
            {
                catalog = value;
                propertyGridCatalog.SelectedObject = value;
            }
        }
    }
}
