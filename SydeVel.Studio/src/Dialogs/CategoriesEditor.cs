/*
 * Shows one of two pages for a metadata source, an object type or a semantics item: its general
 * settings, or the categories mapped to it. The caller sets Mode and then DataSource or ObjectType
 * before the form loads. The Load handler picks the page, title and icon from Mode, shows the
 * matching panel through the tree click handler, binds Description and Comments to DataSource and
 * fills the grid from the repository. The link opens a CategoryPicker and maps the chosen category
 * to the current item; the context menu removes a mapping or reloads the grid. OK saves DataSource
 * except in TypeCategories mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SydeVel.API;
using SydeVel.MetaModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydeVel.Studio.Dialogs
{
    /// <summary>
    /// CategoriesEditor.Designer
    /// CategoriesEditor
    /// </summary>
    public partial class CategoriesEditor : Form
    {
        /// <summary>
        /// Must be set before the form loads in every mode except TypeCategories, because Load
        /// reads its Name, ID, LastUpdated and ChangedBy, and the grid query and mapping use
        /// DataSource.ID.
        /// </summary>
        public MetadataSource DataSource;
        /// <summary>
        /// Read only in TypeCategories mode, where its ID keys both the category query and any new
        /// mapping.
        /// </summary>
        public ObjectType ObjectType;

        /// <summary>
        /// Must be set before the form loads. It chooses the starting page, title and icon, the
        /// DomainMappingTypes value passed to the repository, and whether OK saves anything.
        /// </summary>
        public DisplayMode Mode = DisplayMode.MetadataSourceProperties;

        /// <summary>
        /// MetadataSourceProperties, MetadataSourceCategories and SemanticsCategories work on
        /// DataSource. TypeCategories works on ObjectType.
        /// </summary>
        public enum DisplayMode
        {
            MetadataSourceProperties,
            MetadataSourceCategories,
            TypeCategories,
            SemanticsCategories
        }

        public CategoriesEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load by the designer and run again by the link handler after each new mapping,
        /// so every step here must be safe to repeat. The size and location overrides put the group
        /// box and the categories panel in the same spot at (194,40), so only one of them is shown
        /// at a time.
        /// </summary>
        private void DataSourceProperties_Load(object sender,
                                               System.EventArgs e)
        {
            /////////////////////
            // Resize the panels
            groupBoxGeneralSettings.Size = new System.Drawing.Size(586, 316);
            groupBoxGeneralSettings.Location = new System.Drawing.Point(194, 40);

            panelCategories.Size = new System.Drawing.Size(586, 316);
            panelCategories.Location = new System.Drawing.Point(194, 40);

            //////////////////////////////////////
            // Regular General Settings Visibility
            groupBoxGeneralSettings.Visible = true;
            panelCategories.Visible = false;

            // Nodes[0] is the "General Settings" node and Nodes[1] is the "Categories" node, in
            // the order the designer adds them. SemanticsCategories reuses the metadata source
            // title and icon.
            switch (Mode)
            {
                case DisplayMode.MetadataSourceProperties:
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    this.Text = "Metadata Source Properties";
                    Icon = Utilities.GDI.ImageToIcon(ControlResources.MetadataSourceIcon);
                    break;

                case DisplayMode.MetadataSourceCategories:
                    treeView1.SelectedNode = treeView1.Nodes[1];
                    this.Text = "Metadata Source Categories";
                    Icon = Utilities.GDI.ImageToIcon(ControlResources.MetadataSourceIcon);
                    break;

                case DisplayMode.TypeCategories:
                    treeView1.SelectedNode = treeView1.Nodes[1];
                    this.Text = "Object Type Categories";
                    Icon = Utilities.GDI.ImageToIcon(ControlResources.TYPEMaster);
                    break;

                case DisplayMode.SemanticsCategories:
                    treeView1.SelectedNode = treeView1.Nodes[1];
                    this.Text = "Metadata Source Categories";
                    Icon = Utilities.GDI.ImageToIcon(ControlResources.MetadataSourceIcon);
                    break;

                default:
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    this.Text = "Metadata Source Properties";
                    Icon = Utilities.GDI.ImageToIcon(ControlResources.MetadataSourceIcon);
                    break;
            }

            // Setting SelectedNode in code does not raise NodeMouseClick. A synthetic event
            // carrying the selected node is therefore passed straight to the handler so the
            // matching panel appears. The handler reads only e.Node, so the button and coordinates
            // do not matter.
            TreeNodeMouseClickEventArgs n = new TreeNodeMouseClickEventArgs(treeView1.SelectedNode, MouseButtons.Right, 0,
                0,
                0);

            treeView1_NodeMouseClick(this, n);

            ///////////
            // Clean-up
            this.Size = new System.Drawing.Size(799, 439);

            ////////////////////////////////
            // Show the appropriate controls
            LinkLabelManageCategories.Visible = true;
                                                
            // TypeCategories is left out because it has no DataSource; in that mode the settings
            // fields keep their designer state.
            if (Mode == DisplayMode.MetadataSourceCategories ||
                Mode == DisplayMode.MetadataSourceProperties ||
                Mode == DisplayMode.SemanticsCategories)
            {
                ////////////////////////////
                // Set the General Settings
                textBoxMetadataSource.Text = DataSource.Name;
                textBoxObjectID.Text = DataSource.ID.ToString();
                // DateTime.ToString() formats the value with the current culture.
                textBoxLastChanged.Text = Convert.ToDateTime(DataSource.LastUpdated).ToString();
                textBoxChangedBy.Text = DataSource.ChangedBy;

                // WinForms throws if two bindings target the same property of a control. Any
                // existing Text binding is removed first so this block survives the repeat call
                // from the link handler.
                if (textBoxDescription.DataBindings["Text"] != null)
                {
                    textBoxDescription.DataBindings.Remove(textBoxDescription.DataBindings["Text"]);
                }

                // Edits in the box are written back into DataSource.Description, which is the
                // object buttonOK_Click passes to UpdateDataSource.
                textBoxDescription.DataBindings.Add("Text", DataSource, "Description");

                if (textBoxComments.DataBindings["Text"] != null)
                {
                    textBoxComments.DataBindings.Remove(textBoxComments.DataBindings["Text"]);
                }

                textBoxComments.DataBindings.Add("Text", DataSource, "Comments");
            }

            ////////////////////////////////////////////////////////////
            // Insert default item (metadata) and initialize the grid
            initializeCategoriesTable();
        }

        /// <summary>
        /// Rebuilds the grid from scratch, using categories mapped to the current item with deleted
        /// ones excluded. Row 0 is always a fixed "Repository Metadata" row whose icon cell Tag is
        /// DomainTypes.Repository rather than a Category. Every later row carries its Category in
        /// the Tag of cell 0, and the remove handler relies on that.
        /// </summary>
        private void initializeCategoriesTable()
        {
            Repository r = new Repository();

            // Stays empty if Mode matches none of the branches, leaving only the built-in row.
            Categories nCategories = new Categories();

            if (Mode == DisplayMode.MetadataSourceCategories ||
                Mode == DisplayMode.MetadataSourceProperties)
            {
                nCategories = r.GetItemsCategories(DomainMappingTypes.MetadataSource,
                                                   DataSource.ID,
                                                   new RepositoryQueryResultArgs(
                                                       RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
            }
            else if (Mode == DisplayMode.TypeCategories)
            {
                nCategories = r.GetItemsCategories(DomainMappingTypes.ObjectType,
                                                   ObjectType.ID,
                                                   new RepositoryQueryResultArgs(
                                                       RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
            }
            else if (Mode == DisplayMode.SemanticsCategories)
            {
                nCategories = r.GetItemsCategories(DomainMappingTypes.Semantics,
                                                   DataSource.ID,
                                                   new RepositoryQueryResultArgs(
                                                       RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
            }

            // Initialize the table and add item type rows
            dataGridViewMetadataSourceCategories.Rows.Clear();
            // Clearing first matters because Refresh, Remove and the link handler all call this
            // method again.
            dataGridViewMetadataSourceCategories.Rows.Add();

            dataGridViewMetadataSourceCategories.Rows[0].Cells[0].Value = icons.Images[36];
            dataGridViewMetadataSourceCategories[0, 0].Tag = DomainTypes.Repository;

            DataGridViewTextBoxCell _metadataTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewMetadataSourceCategories[1, 0] = _metadataTextBoxCell;
            dataGridViewMetadataSourceCategories[1, 0].Value = " Repository Metadata";
            dataGridViewMetadataSourceCategories[1, 0].ReadOnly = true;

            _metadataTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewMetadataSourceCategories[2, 0] = _metadataTextBoxCell;
            dataGridViewMetadataSourceCategories[2, 0].Value = "Built-In Repository Category";
            dataGridViewMetadataSourceCategories[2, 0].ReadOnly = true;

            // Index of the next row to fill. Because row 0 is the built-in row, three categories
            // land in rows 1 to 3 and nRows ends at 4.
            int nRows = 1; // We've added one row already

            foreach (Category c in nCategories)
            {
                dataGridViewMetadataSourceCategories.Rows.Add();

                dataGridViewMetadataSourceCategories.Rows[nRows].Cells[0].Value = icons.Images[36];
                dataGridViewMetadataSourceCategories[0, nRows].Tag = c;

                _metadataTextBoxCell = new DataGridViewTextBoxCell();
                dataGridViewMetadataSourceCategories[1, nRows] = _metadataTextBoxCell;
                // The leading space matches the indent of " Repository Metadata" in row 0.
                dataGridViewMetadataSourceCategories[1, nRows].Value = " " + c.Name;
                dataGridViewMetadataSourceCategories[1, nRows].ReadOnly = true;

                _metadataTextBoxCell = new DataGridViewTextBoxCell();
                dataGridViewMetadataSourceCategories[2, nRows] = _metadataTextBoxCell;
                dataGridViewMetadataSourceCategories[2, nRows].Value = c.Description;
                dataGridViewMetadataSourceCategories[2, nRows].ReadOnly = true;

                nRows++;
            }
        }


        /// <summary>
        /// Only closes the form. Values the bindings have already pushed into DataSource are not
        /// reverted here.
        /// </summary>
        private void buttonCanel_Click(object sender,
                                       EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// In TypeCategories mode nothing is saved and the dialog just closes; mappings in every
        /// mode are written as soon as they are picked. Otherwise a return value above 0 counts as
        /// success, which shows a message and closes. Zero or less shows an error and keeps the
        /// dialog open so the user can retry.
        /// </summary>
        private void buttonOK_Click(object sender,
                                    EventArgs e)
        {
            long intRetVal = 0;

            if (Mode != DisplayMode.TypeCategories) // Save Metadata Source properties,
                                                    // but not for Object Types
            {
                // database controller
                Repository repository = new Repository();
                intRetVal = repository.UpdateDataSource(DataSource);
            }
            else
            {
                this.Close();
                return;
            }

            if (intRetVal > 0)
            {
                MessageBox.Show("Metadata Source Updated Successfully!",
                                Application.ProductName.ToString(),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                MessageBox.Show(
                    "There was an problem updating Metadata Source at this time!. Check to see if the Category already exists. You may also check the logs for more information",
                    Application.ProductName.ToString(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Chooses the page by the node's Text rather than its index, so renaming a designer node
        /// silently stops its page from switching. Any text not listed leaves the layout unchanged.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender,
                                              TreeNodeMouseClickEventArgs e)
        {
            switch (e.Node.Text)
            {
                case "General Settings":
                    groupBoxGeneralSettings.Visible = true;

                    panelCategories.Visible = false;
                    panelLinkNewCategories.Visible = false;
                    LinkLabelManageCategories.Visible = true;
                    pictureBox1.Visible = false;
                    break;

                case "Categories":
                case "TypeCategories":
                    groupBoxGeneralSettings.Visible = false;

                    panelCategories.Visible = true;
                    LinkLabelManageCategories.Visible = true;
                    pictureBox1.Visible = true;
                    panelLinkNewCategories.Visible = true;
                    // Places the link panel 4 pixels under the categories panel. With the panel at
                    // (194,40) and 316 high, Bottom is 356, so the link sits at (194,360).
                    panelLinkNewCategories.Location = new Point(panelCategories.Left, panelCategories.Bottom + 4);

                    this.Size = new System.Drawing.Size(799, 439);
                    break;

                default:
                    break;
            }

            return;
        }

        /// <summary>
        /// Sets the picker's mapping type from Mode and shows it modally. A positive
        /// SelectedCategory.ID counts as a pick and is mapped to the current item through
        /// UpdateDomainMap. An ID of zero or less changes nothing.
        /// </summary>
        private void LinkLabelManageCategories_LinkClicked(object sender,
                                                           LinkLabelLinkClickedEventArgs e)
        {
            // apply mapping
            CategoryPicker dlg = new CategoryPicker();

            if (Mode == DisplayMode.MetadataSourceCategories ||
                Mode == DisplayMode.MetadataSourceProperties)
            {
                dlg.CategoryMappingType = DomainMappingTypes.MetadataSource;
            }
            else if (Mode == DisplayMode.TypeCategories)
            {
                dlg.CategoryMappingType = DomainMappingTypes.ObjectType;
            }
            else if (Mode == DisplayMode.SemanticsCategories)
            {
                dlg.CategoryMappingType = DomainMappingTypes.Semantics;
            }

            dlg.InitializeData();
            dlg.ShowDialog(this);

            long IDSelected = dlg.SelectedCategory.ID;

            if (IDSelected > 0)
            {
                Repository r = new Repository();

                if (Mode == DisplayMode.MetadataSourceCategories ||
                    Mode == DisplayMode.MetadataSourceProperties)
                {
                    r.UpdateDomainMap(new ILDomainMap(dlg.SelectedCategory.ID,
                                                      dlg.SelectedCategory.Name,
                                                      DataSource.ID,
                                                      DomainMappingTypes.MetadataSource,
                                                      dlg.SelectedCategory.Guid));
                }
                else if (Mode == DisplayMode.TypeCategories)
                {
                    r.UpdateDomainMap(new ILDomainMap(dlg.SelectedCategory.ID,
                                                      dlg.SelectedCategory.Name, ObjectType.ID,
                                                      DomainMappingTypes.ObjectType,
                                                      dlg.SelectedCategory.Guid));
                }
                else if (Mode == DisplayMode.SemanticsCategories)
                {
                    r.UpdateDomainMap(new ILDomainMap(dlg.SelectedCategory.ID,
                                                      dlg.SelectedCategory.Name,
                                                      DataSource.ID,
                                                      DomainMappingTypes.Semantics,
                                                      dlg.SelectedCategory.Guid));
                }


                ////////////////////////////
                // Reset the General Settings
                DataSourceProperties_Load(this, EventArgs.Empty);

                /////////////////////////////////////
                // Run in case there was no mappings
                groupBoxGeneralSettings.Visible = false;

                panelCategories.Visible = true;
                LinkLabelManageCategories.Visible = true;
                pictureBox1.Visible = true;
                panelLinkNewCategories.Visible = true;
                panelLinkNewCategories.Location = new Point(panelCategories.Left, panelCategories.Bottom + 4);

                this.Size = new System.Drawing.Size(799, 439);

                // Reloads the grid so the new mapping appears as a row.
                initializeCategoriesTable();
            }
        }

        private void MetadataSource_Manage_Categories_LinkClicked(object sender,
                                                                  LinkLabelLinkClickedEventArgs e)
        {
            CategoryPicker dlg = new CategoryPicker();

            if (Mode == DisplayMode.MetadataSourceCategories ||
                Mode == DisplayMode.MetadataSourceProperties)
            {
                dlg.CategoryMappingType = DomainMappingTypes.MetadataSource;
            }
            else if (Mode == DisplayMode.TypeCategories)
            {
                dlg.CategoryMappingType = DomainMappingTypes.ObjectType;
            }

            dlg.InitializeData();
            dlg.ShowDialog(this);

            if (dlg.SelectedCategory != null)
            {
                MessageBox.Show(dlg.SelectedCategory.Name + " Selected");
                MessageBox.Show(dlg.SelectedCategories.Count.ToString());
            }
        }


        /// <summary>
        /// Reloads the grid from the repository, dropping any changes made elsewhere since the last
        /// load.
        /// </summary>
        private void contextMenuStrip_MetadataSourceCategories_Refresh_Click(object sender,
                                                                             EventArgs e)
        {
            initializeCategoriesTable();
        }

        /// <summary>
        /// Acts only when a selected row's icon cell holds a Category, so the built-in row 0 with
        /// its DomainTypes tag can never be removed. MultiSelect is off in the designer, so
        /// SelectedRows[0] is the only selected row. The mapping is deleted by the Category's own
        /// Tag, converted with Convert.ToInt32, and the grid is then rebuilt.
        /// </summary>
        private void contextMenuStrip_MetadataSourceCategories_RemoveFromCategory_Click(object sender, EventArgs e)
        {
            if (dataGridViewMetadataSourceCategories.SelectedRows.Count > 0 &&
                dataGridViewMetadataSourceCategories.SelectedRows[0].Cells[0].Tag is Category)
            {
                Category selectedCategory = (Category) dataGridViewMetadataSourceCategories.SelectedRows[0]
                    .Cells[0].Tag;

                Repository r = new Repository();
                r.Delete_DomainMapping(Convert.ToInt32(selectedCategory.Tag));

                initializeCategoriesTable();
            }
        }
    }
}
