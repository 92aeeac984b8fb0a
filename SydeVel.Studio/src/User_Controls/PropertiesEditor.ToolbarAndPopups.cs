/*
 * Handles the properties editor's toolbar buttons and popup menu items, with saving as the main
 * path. Saving takes a clone of the current metadata object and copies the keyword description and
 * comments from the first root node's children. It rebuilds the custom properties from the third
 * root node's children, and asks the data layer whether each property is new, changed or
 * unchanged. It then updates the repository, submits the change as pending, reloads the object,
 * notifies listeners and rebuilds the tree. The sort and filter buttons keep their check marks
 * exclusive, store a mode field and rebuild through InitializeProperties, while most popup items
 * forward to a refresh or show method.
 */
#region
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using SydeVel.DataAccess;
using SydeVel.MetaModel;
using System.ComponentModel;
using SydeVel.Studio.Dialogs;
#endregion

namespace SydeVel.Studio.User_Controls {
    #region "Class Code ( PropertiesEditor )"
    public partial class PropertiesEditor : UserControl {
        /// <summary>
        /// Signature taking an origin label and the affected metadata object; after a successful
        /// save the control raises ObjectChanged with "Properties Editor" and the reloaded object.
        /// </summary>
        public delegate void ObjectChangedDelegate(string origin, MetadataObject mdObject);

        /// <summary>
        /// The tree's first root node must have at least two children and its third root node must
        /// exist, or the indexing below throws before anything is saved.
        /// </summary>
        private void toolStripButton_SaveAllChanges_Click(object sender, EventArgs e) {
            var mdObj = new MetadataObject();
            // Edits go to mdObj, and _MetadataObject is only replaced by the reload after a
            // successful update.
            mdObj = _MetadataObject.Clone();
            // Only custom properties are added to this collection, and it becomes the object's
            // whole PropertyCollection.
            var props = new MetaModel.Properties();
            var propObj = new Property();
            // Normal Properties
            propObj = new Property();

            // Each keyword child node's cell is read as the keyword property its Tag carries, in
            // whichever order the sort left them. A property whose stored Value is empty is saved
            // as "Not Indicated" instead of the cell text.
            if ( advTreeProperties.Nodes[0].Nodes[0].Tag != null ) {
                propObj = (Property)advTreeProperties.Nodes[0].Nodes[0].Tag;
                if ( propObj.Name == "Keyword Description" ) {
                    // The test reads the stored Value on the Tag, not the cell. If the Tag's Value
                    // is "" and the cell shows "Draft", the description is saved as "Not
                    // Indicated".
                    mdObj.Description = (propObj.Value.Length > 0) ? advTreeProperties.Nodes[0].Nodes[0].Cells[1].Text : "Not Indicated";
                }
                if ( propObj.Name == "Keyword Comments" ) {
                    mdObj.Comments = (propObj.Value.Length > 0) ? advTreeProperties.Nodes[0].Nodes[0].Cells[1].Text : "Not Indicated";
                }
            }

            // The same checks run on the second child, so both fields are filled whichever order
            // the nodes are in; a null Tag leaves that field at its cloned value.
            if ( advTreeProperties.Nodes[0].Nodes[1].Tag != null ) {
                propObj = (Property)advTreeProperties.Nodes[0].Nodes[1].Tag;
                if ( propObj.Name == "Keyword Description" ) {
                    mdObj.Description = (propObj.Value.Length > 0) ? advTreeProperties.Nodes[0].Nodes[1].Cells[1].Text : "Not Indicated";
                }
                if ( propObj.Name == "Keyword Comments" ) {
                    mdObj.Comments = (propObj.Value.Length > 0) ? advTreeProperties.Nodes[0].Nodes[1].Cells[1].Text : "Not Indicated";
                }
            }

            // Custom Properties
            for ( int i = 0 ; i < advTreeProperties.Nodes[2].Nodes.Count ; i++ ) {
                propObj = new Property();
                propObj = ( (CustomProperty)advTreeProperties.Nodes[2].Nodes[i].Tag ).property;
                propObj.ParentObject = _MetadataObject.ID;
                propObj.PropertyType = PropertyTypes.UserDefined;
                propObj.Name = advTreeProperties.Nodes[2].Nodes[i].Text;
                propObj.Value = advTreeProperties.Nodes[2].Nodes[i].Cells[1].Text;

                props.Add(propObj);
            }

            mdObj.PropertyCollection = props;
            // The object itself is flagged as changed, never as new or deleted, whatever happened
            // to its properties.
            mdObj.Change_Info.ChangeComments = "Updated Properties";
            mdObj.Change_Info.ChangedItem = "1";
            mdObj.Change_Info.DeletedItem = "0";
            mdObj.Change_Info.NewItem = "0";

            // Value is filled by reference on each pass, so it always holds the stored value for
            // the property just queried.
            string Value = "";
            long HitCount = 0;

            foreach (Property prop in mdObj.PropertyCollection) {
                var da = new DataAccessLayer();
                HitCount = da.FetchPropertyKeyValue(prop, ref Value);

                // A hit count of zero means nothing is stored for this key, so the property is
                // new. Otherwise the stored and edited values are compared: stored "A" and cell
                // "B" gives "Changed Property", while "A" and "A" gives "Un-changed Property".
                if (HitCount == 0) {
                    prop.Change_Info.NewItem = "1";
                    prop.Change_Info.ChangeComments = "New Property";
                } else if (Value != prop.Value) {
                    prop.Change_Info.ChangedItem = "1";
                    prop.Change_Info.ChangeComments = "Changed Property";
                } else {
                    prop.Change_Info.ChangeComments = "Un-changed Property";
                }
            }

            // A result above zero counts as success. The object is reloaded before listeners are
            // notified and before the tree is rebuilt, so both see the stored state rather than
            // the edited copy.
            if ( REPOS.UpdateObject(mdObj) > 0 ) {
                REPOS.SubmitChangeObject(mdObj, ChangeInfo.ChangeStatus.StatusPending);

                _MetadataObject = REPOS.GetMetadataObject(_MetadataObject.ID);

                // With no subscribers the null-conditional call does nothing.
                ObjectChanged?.Invoke("Properties Editor", _MetadataObject);

                InitializeProperties();
                // The dirty flag is cleared only after the tree has been rebuilt from the reloaded
                // object.
                SetDirty(false);
                MessageBox.Show("Properties have been updated!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                // On failure the tree and dirty flag are left untouched, so the edits stay on
                // screen for another attempt.
                MessageBox.Show("There was a problem updating Properties! Please check the logs.", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The three sort buttons act as a radio group. Each one unchecks the other two, stores its
        /// mode and rebuilds the tree so the new order takes effect.
        /// </summary>
        private void toolStripButtonPropertiesEditor_SortMode_Ascending_Click(object sender, EventArgs e) {
            toolStripButtonPropertiesEditor_SortMode_Ascending.Checked = true;
            toolStripButtonPropertiesEditor_SortMode_Descending.Checked = false;
            toolStripButtonPropertiesEditor_SortMode_Ordinality.Checked = false;

            _PropertySortMode = PropertySortMode.Ascending;
            InitializeProperties();
        }

        private void toolStripButtonPropertiesEditor_SortMode_Descending_Click(object sender, EventArgs e) {
            toolStripButtonPropertiesEditor_SortMode_Ascending.Checked = false;
            toolStripButtonPropertiesEditor_SortMode_Descending.Checked = true;
            toolStripButtonPropertiesEditor_SortMode_Ordinality.Checked = false;

            _PropertySortMode = PropertySortMode.Descending;
            InitializeProperties();
        }

        private void toolStripButtonPropertiesEditor_SortMode_Ordinality_Click(object sender, EventArgs e) {
            toolStripButtonPropertiesEditor_SortMode_Ascending.Checked = false;
            toolStripButtonPropertiesEditor_SortMode_Descending.Checked = false;
            toolStripButtonPropertiesEditor_SortMode_Ordinality.Checked = true;

            _PropertySortMode = PropertySortMode.Ordinality;
            InitializeProperties();
        }

        /// <summary>
        /// The two filter buttons toggle _CustomPropertiesMode the same way, and the rebuild
        /// applies the filter.
        /// </summary>
        private void toolStripButtonPropertiesEditor_FilterMode_ShowAll_Click(object sender, EventArgs e) {
            toolStripButtonPropertiesEditor_FilterMode_ShowAll.Checked = true;
            toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode.Checked = false;

            _CustomPropertiesMode = false;
            InitializeProperties();
        }

        private void toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode_Click(object sender, EventArgs e) {
            toolStripButtonPropertiesEditor_FilterMode_ShowAll.Checked = false;
            toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode.Checked = true;

            _CustomPropertiesMode = true;
            InitializeProperties();
        }

        private void toolStripButton_PropertiesEditor_Click(object sender, EventArgs e) {
            ShowPropertiesEditor();
        }

        private void PopupMenuKeyword_Editor_Click(object sender, EventArgs e) {
            // The editor opens modeless and owned by this control, so this handler returns at once
            // and later saves here do not wait for it.
            var keywordEditor = new KeywordEditor();
            keywordEditor.MetadataObject = _MetadataObject;
            keywordEditor.Show(this);
        }

        private void RedirectToNodeDoubleClickHandler() {
            // Builds right-button event args for the selected node at zero coordinates, so every
            // "details" or "preview" popup item runs the same code as a double-click on that node.
            var handler = new TreeNodeMouseEventArgs(advTreeProperties.SelectedNode, MouseButtons.Right, 0, 0, 0, 0);
            advTreeProperties_NodeDoubleClick(this, handler);
        }

        private void PopupMenuKeyword_Preview_Click(object sender, EventArgs e) {
            RedirectToNodeDoubleClickHandler();
        }

        private void PopupMenuKeyword_Refresh_Click(object sender, EventArgs e) {
            RefreshKeywordMetadata();
        }

        private void PopupMenuLinks_LinkProperties_Click(object sender, EventArgs e) {
            RedirectToNodeDoubleClickHandler();
        }

        private void PopupMenuLinks_Refresh_Click(object sender, EventArgs e) {
            RefreshLinks();
        }

        private void PopupMenuCustomProperties_Manage_Click(object sender, EventArgs e) {
            ShowPropertiesEditor();
        }

        private void PopupMenuCustomProperties_createSimpleTextProperty_Click(object sender, EventArgs e) {
            ShowSimpleTextProperty();
        }

        private void PopupMenuCustomProperties_PropertyWizard_Click(object sender, EventArgs e) {
            ShowCustomPropertyWizard();
        }

        private void PopupMenuCustomProperties_Refresh_Click(object sender, EventArgs e) {
            RefreshCustomProperties();
        }

        private void PopupMenuCustomProperties_Details_Click(object sender, EventArgs e) {
            RedirectToNodeDoubleClickHandler();
        }

        private void PopupMenuReadOnlyProperties_Refresh_Click(object sender, EventArgs e) {
            RefreshReadOnly();
        }

        private void PopupMenuReadOnlyProperties_Details_Click(object sender, EventArgs e) {
            RedirectToNodeDoubleClickHandler();
        }

        private void PopupMenuLinks_ManageLinks_Click(object sender, EventArgs e) {
            ShowSeeAlsoLinks();
        }

        private void PopupBody_Details_Click(object sender, EventArgs e) {
            RedirectToNodeDoubleClickHandler();
        }

        private void PopupBody_Refresh_Click(object sender, EventArgs e) {
            RefreshBody();
        }

        private void PopupBody_BodyEditor_Click(object sender, EventArgs e) {
            ShowBodyEditor();
        }

        /// <summary>
        /// Both mapping directions are refreshed, target first, because one popup covers them both.
        /// </summary>
        private void PopupMappings_Refresh_Click(object sender, EventArgs e) {
            RefreshTargetMapping();
            RefreshSourceMapping();
        }

        private void PopupMappings_Details_Click(object sender, EventArgs e) {
            RedirectToNodeDoubleClickHandler();
        }

        /// <summary>
        /// The object's mappings are edited in the Studio's Mapping Designer.
        /// </summary>
        private void PopupMappings_MappingEditor_Click(object sender, EventArgs e) {
            StudioInstance.metadataNavigationTree1_InitializeMapperContextMenuClick(_MetadataObject);
        }

        /// <summary>
        /// Releases the designer's component container only on explicit disposal, then lets the
        /// base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion

}
