/*
 * Fills the properties tree for the current _MetadataObject from repository queries made through
 * REPOS. The tree's top-level nodes 0 to 6 are fixed groups: keyword rows, read-only source
 * properties, custom properties, body, linked documents, mappings and built-in system rows.
 * UpdateADVTree rebuilds everything: it clears the groups, resets the value editors and loads
 * custom properties. In normal mode it then sends each fetched property to a Show* method chosen
 * by its PropertyType, rebuilds the keyword and system rows and sorts every group. Each Refresh*
 * method re-queries one property type and rebuilds only its group, using the same Show* method, so
 * a row looks the same whichever path built it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Schedule;
using System.Security.Cryptography;
using ColorCode;
using ColorCode.Common;
using SydeVel.MetaModel;
using SydeVel.IO;
using SydeVel.Utilities;

namespace SydeVel.Studio.User_Controls
{
    /// <summary>
    /// PropertiesEditor allows editing of repository metadata details such as custom properties, indexers, description, keywords, comments.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public partial class PropertiesEditor : UserControl
    {
        /// <summary>
        /// Updates the ADVTREE.
        /// </summary>
        private void UpdateADVTree()
        {
            // Fetches every property of the current object in one call, using the navigator's
            // query args. The loop below sorts them into groups by type, whereas each Refresh*
            // method queries a single type.
            MetaModel.Properties Properties = new MetaModel.Properties();
            int x = 0;
            Properties = REPOS.GetProperties(_MetadataObject.ID, _NavigatorRepositoryQueryResultArgs);

            Node node = new Node();
            
            advTreeProperties.SelectionBox = false;
            advTreeProperties.SelectionFocusAware = false;
            advTreeProperties.GridRowLines = true;

            // The tree must already hold the fixed top-level group nodes 0 to 6. Groups 1 to 5 are
            // emptied here because the Show* methods only append rows. Group 0 and group 6 are
            // cleared later by their own rebuild steps, which run only in normal mode.
            advTreeProperties.Nodes[1].Nodes.Clear();
            advTreeProperties.Nodes[2].Nodes.Clear();
            advTreeProperties.Nodes[3].Nodes.Clear();
            advTreeProperties.Nodes[4].Nodes.Clear();
            advTreeProperties.Nodes[5].Nodes.Clear();

            // Blanks every value editor so a value from the previously shown row is not carried
            // over to the newly loaded object.
            textBoxX_AdvTree.Text = "";
            comboBoxExAdvTree.Text = "";
            maskedTextBoxAdvTree.Text = "";
            integerInputAdvTree.Text = null;
            checkBoxX1AdvTree.Checked = false;
            dateTimeInputAdvTree.Text = "";

            advTreeProperties.FullRowSelect = true;
            advTreeProperties.SelectionPerCell = false;
            advTreeProperties.SelectionBox = false;

            advTreeProperties.Enabled = true;

            toolStrip_PropertyEditor.Enabled = true;

            // The label joins source, catalog and name with dots, so source "DW", catalog "Sales"
            // and name "Orders" give "DW.Sales.Orders". Mapping rows use a bracketed form instead.
            toolStripLabelObjectName.Text = _MetadataObject.MetadataSource + "." + _MetadataObject.MetadataCatalog + "." + _MetadataObject.Name;

            MetaModel.MetadataObject oMetadataObject = new MetaModel.MetadataObject();

            // Custom properties load before the mode check, so group 2 is filled in both modes.
            RefreshCustomProperties();

            // In custom-properties mode every group except 0 and 2 is hidden and the method
            // returns. The property loop, keyword rows, system rows and sorting below do not run,
            // and groups 0 and 2 keep whatever visibility they already had.
            if (_CustomPropertiesMode == true)
            {                
                advTreeProperties.Nodes[1].Visible = false;
                advTreeProperties.Nodes[3].Visible = false;
                advTreeProperties.Nodes[4].Visible = false;
                advTreeProperties.Nodes[5].Visible = false;
                advTreeProperties.Nodes[6].Visible = false;
                
                return;
            }
            else
            {
                // Normal mode shows all seven groups again, undoing the hiding done by an earlier
                // custom-mode call.
                advTreeProperties.Nodes[0].Visible = true;
                advTreeProperties.Nodes[1].Visible = true;
                advTreeProperties.Nodes[2].Visible = true;
                advTreeProperties.Nodes[3].Visible = true;
                advTreeProperties.Nodes[4].Visible = true;
                advTreeProperties.Nodes[5].Visible = true;
                advTreeProperties.Nodes[6].Visible = true;
                
            }
            
            // Each property goes to the Show* method for its PropertyType, which appends a row to
            // that type's group. Source and target mappings both land in group 5.
            // KeywordDescription entries add nothing here because RefreshKeywordMetadata builds
            // the keyword rows from the object itself. A type not listed adds no row.
            for (int i = 0; i < Properties.Count; i++)
            {
                x++;
                // BeginUpdate and EndUpdate wrap each property, so the tree holds off repainting
                // while that property's row is built and added.
                advTreeProperties.BeginUpdate();
                node = new Node();
                node.Tag = Properties[i];
                                
                switch (Properties[i].PropertyType)
                {                    
                    case PropertyTypes.SourceProperty:
                        ShowReadOnly(Properties[i]);
                        break;

                    case PropertyTypes.SourceMapping:
                        ShowSourceMapping(Properties[i]);
                        break;

                    case PropertyTypes.TargetMapping:
                        ShowTargetMapping(Properties[i]);
                        break;

                    case PropertyTypes.MetadataBody:
                        ShowBody(Properties[i]);
                        break;

                    case PropertyTypes.LinkedDocument:
                        ShowLink(Properties[i]);
                        break;

                    case PropertyTypes.KeywordDescription:

                        break;
                }
                advTreeProperties.EndUpdate();                
            }
            // Runs after the loop and clears group 0 itself before adding its two rows.
            RefreshKeywordMetadata();

            /*Add System Properties*/
            node = new Node();
            // Group 6 holds one built-in row per shown field of _MetadataObject. Each row is
            // tagged with a BultInProperty carrying a description, and all rows are regenerated
            // from the object on every call rather than taken from the repository query.
            advTreeProperties.Nodes[6].Nodes.Clear();

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "<b>Object Name</b>";
            // The name is wrapped in bold markup in both the label and the value cell, while the
            // tagged Property keeps the plain name.
            node.Cells.Add(new Cell("<b>" + _MetadataObject.Name + "</b>"));
            var oProperty = new Property("Object Name", _MetadataObject.Name, PropertyTypes.BultInProperty, "Name of the Object/Artifact within the repository.");
            // The read-only styles go on both cells, then CurrentCellSelectedStyle replaces the
            // selected style of the name cell a few lines later. Only that cell's normal style
            // therefore stays read-only. Every system row below repeats this pattern.
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "ID";
            node.Cells.Add(new Cell(_MetadataObject.ID.ToString()));
            oProperty = new Property("ID", _MetadataObject.ID.ToString(), PropertyTypes.BultInProperty, "Internal ID of the Object within the repository.");
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "GUID";
            node.Cells.Add(new Cell(_MetadataObject.GUID));
            oProperty = new Property("GUID", _MetadataObject.GUID, PropertyTypes.BultInProperty, "Global Unique Identifier within the repository.");
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "Object Type";
            node.Cells.Add(new Cell(_MetadataObject.ObjectTypeName));
            oProperty = new Property("Object Type", _MetadataObject.ObjectTypeName, PropertyTypes.BultInProperty, "Object Type name of the object within the repository.");
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "Object Type Id";
            node.Cells.Add(new Cell(_MetadataObject.ObjectTypeID.ToString()));
            oProperty = new Property("Object Type Id", _MetadataObject.ObjectTypeID.ToString(), PropertyTypes.BultInProperty, "Object Type ID of the object within the repository.");
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "Metadata Source";
            node.Cells.Add(new Cell(_MetadataObject.MetadataSource));
            oProperty = new Property("Metadata Source", _MetadataObject.MetadataSource, PropertyTypes.BultInProperty, "Metadata Source Name for the the object within the repository.");
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "Metadata Catalog";
            node.Cells.Add(new Cell(_MetadataObject.MetadataCatalog));
            oProperty = new Property("Metadata Catalog", _MetadataObject.MetadataCatalog, PropertyTypes.BultInProperty, "Metadata Catalog Name for the the object within the repository.");
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "Last Updated";
            node.Cells.Add(new Cell(_MetadataObject.LastUpdated));
            oProperty = new Property("Last Updated", _MetadataObject.LastUpdated, PropertyTypes.BultInProperty, "Last Updated within the repository Timestamp.");
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "Changed By";
            node.Cells.Add(new Cell(_MetadataObject.ChangedBy));
            oProperty = new Property("Changed by", _MetadataObject.ChangedBy, PropertyTypes.BultInProperty, "Object Last changed by within the repsoitory.");
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "Deleted Flag";
            // The cell shows Yes or No, while the Property value keeps Boolean.ToString(). A
            // deleted object therefore shows "Yes" but carries the value "True".
            if (_MetadataObject.Deleted == true)
            {
                node.Cells.Add(new Cell("Yes"));
            }
            else
            {
                node.Cells.Add(new Cell("No"));
            }
            oProperty = new Property("Deleted", _MetadataObject.Deleted.ToString(), PropertyTypes.BultInProperty, "Deleted flag within the repository.");
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            // The row label is "Parent" but the tagged Property is named "Parent Object Name". In
            // the same way, the Deleted Flag row tags a Property named "Deleted".
            node.Text = "Parent";
            node.Cells.Add(new Cell(_MetadataObject.Parent));
            oProperty = new Property("Parent Object Name", _MetadataObject.Parent, PropertyTypes.BultInProperty, "Parent Object Name of relative within the physical taxonomy within the repository.");
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "Parent ID";
            node.Cells.Add(new Cell(_MetadataObject.ParentId.ToString()));
            oProperty = new Property("Parent ID", _MetadataObject.ParentId.ToString(), PropertyTypes.BultInProperty, "Parent Object Id references the parent object within the repository.");
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "Parent GUID";
            // When ParentGUID is null, the row shows "Not Available" and gets no read-only styles.
            // It keeps the tree's default look apart from the selected style of the name cell.
            if (_MetadataObject.ParentGUID != null)
            {
                node.Cells.Add(new Cell(_MetadataObject.ParentGUID.ToString()));
                oProperty = new Property("Parent GUID", _MetadataObject.ParentGUID.ToString(), PropertyTypes.BultInProperty, "Parent Object Global Unique Identifier references the parent object.");
                node.Cells[0].StyleSelected = _ReadOnlyStyle;
                node.Cells[0].StyleNormal = _ReadOnlyStyle;
                node.Cells[1].StyleSelected = _ReadOnlyStyle;
                node.Cells[1].StyleNormal = _ReadOnlyStyle;
                node.Tag = oProperty;
            }
            else
            {
                node.Cells.Add(new Cell("Not Available"));
                oProperty = new Property("Parent GUID", "Not Available", PropertyTypes.BultInProperty, "Parent Object Global Unique Identifier references the parent object.");
                node.Tag = oProperty;
            }
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 1;
            node.Text = "Taxonomy Behavior";
            // Any ParentId above zero counts as a strong taxonomy, and zero or a negative ID as
            // simple. For ParentId 12 the cell reads "Strong Taxonomy" and the Property value
            // "Strongly Defined Taxonomy". For ParentId 0 both read "Simple Taxonomy".
            if (_MetadataObject.ParentId > 0)
            {
                node.Cells.Add(new Cell("Strong Taxonomy"));
            }
            else
            {
                node.Cells.Add(new Cell("Simple Taxonomy"));
            }
            if (_MetadataObject.ParentId > 0)
            {
                oProperty = new Property("Taxonomy Behavior", "Strongly Defined Taxonomy", PropertyTypes.BultInProperty, "Determines if Parent Ids are used in the taxonomy.");
            }
            else
            {
                oProperty = new Property("Taxonomy Behavior", "Simple Taxonomy", PropertyTypes.BultInProperty, "Determines if Parent Ids are used in the taxonomy.");
            }
            node.Cells[0].StyleSelected = _ReadOnlyStyle;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Tag = oProperty;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[6].Nodes.Add(node);
            
            // Sorting runs last, after every group has its rows. Each group gets its own
            // PropertyComparer built from the current _PropertySortMode.
            advTreeProperties.Nodes[0].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            advTreeProperties.Nodes[1].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            advTreeProperties.Nodes[2].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            advTreeProperties.Nodes[3].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            advTreeProperties.Nodes[4].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            advTreeProperties.Nodes[5].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            advTreeProperties.Nodes[6].Nodes.Sort(new PropertyComparer(_PropertySortMode));

        }

        /// <summary>
        /// Refreshes the keyword metadata.
        /// </summary>
        private void RefreshKeywordMetadata()
        {
            // Group 0 always gets exactly two rows, comments and description, both read from
            // _MetadataObject rather than from the property query. Clearing first keeps repeated
            // calls from stacking duplicate rows.
            advTreeProperties.Nodes[0].Nodes.Clear();

            Node node = new Node();
            node = new Node();
            node.Text = "Keyword Comments";
            node.ImageIndex = 68;
            node.Cells.Add(new Cell(_MetadataObject.Comments));
            // Comments are tagged as PropertyTypes.KeywordComments and the description as
            // PropertyTypes.KeywordDescription. Code reading the Tag tells the two keyword rows apart by
            // that type.
            Property OProperty = new Property("Keyword Comments", _MetadataObject.Comments, PropertyTypes.KeywordComments);
            node.Tag = OProperty;
            // Both keyword rows share the PopupMenuKeyword context menu.
            node.ContextMenu = PopupMenuKeyword;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[0].Nodes.Add(node);

            node = new Node();
            node.ImageIndex = 68;
            node.Text = "Keyword Description";
            node.Cells.Add(new Cell(_MetadataObject.Description));
            OProperty = new Property("Keyword Description", _MetadataObject.Description, PropertyTypes.KeywordDescription);
            node.Tag = OProperty;
            node.ContextMenu = PopupMenuKeyword;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[0].Nodes.Add(node);
        }

        /// <summary>
        /// Refreshes the target mapping.
        /// </summary>
        private void RefreshTargetMapping()
        {
            // Re-queries only the TargetMapping properties of the current object and rebuilds
            // group 5 from them.
            MetaModel.Properties Properties = new MetaModel.Properties();
            Properties = REPOS.GetProperties(_MetadataObject.ID, _MetadataObject.ObjectTypeID, PropertyTypes.TargetMapping, true, _NavigatorRepositoryQueryResultArgs);
            // When the query returns nothing, group 5 is left exactly as it was. When it returns
            // rows, clearing group 5 also removes any source-mapping rows, because both mapping
            // kinds share that group.
            if (Properties.Count > 0)
            {
                advTreeProperties.Nodes[5].Nodes.Clear();
                for (int i = 0; i < Properties.Count; i++)
                {
                    // The rows are built by ShowSourceMapping, which produces the same image,
                    // label, cell format, menu and target group as ShowTargetMapping.
                    ShowSourceMapping(Properties[i]);
                }
                advTreeProperties.Nodes[5].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            }
        }

        /// <summary>
        /// Shows the target mapping.
        /// </summary>
        /// <param name="Oproperty">The oproperty.</param>
        private void ShowTargetMapping(MetaModel.Property Oproperty)
        {
            Node node = new Node();
            node.Tag = Oproperty;
            node.ImageIndex = 42;
            node.Text = Oproperty.Name;
            // The property value holds the mapped object's repository ID as text, and it is
            // trimmed before parsing. " 42 " therefore looks up object 42, while a non-numeric
            // value makes Convert.ToInt32 throw FormatException.
            MetaModel.MetadataObject OMetadataObject = REPOS.GetMetadataObject(Convert.ToInt32(Oproperty.Value.Trim()));
            // The mapped object is shown as [Source].[Catalog].[Name], for example
            // "[DW].[Sales].[Orders]". The Tag keeps the Property with the raw ID.
            String MappedTo = "[" + OMetadataObject.MetadataSource + "].[" + OMetadataObject.MetadataCatalog + "].[" + OMetadataObject.Name + "]";
            node.Cells.Add(new Cell(MappedTo));
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            node.ContextMenu = PopupMappings;
            advTreeProperties.Nodes[5].Nodes.Add(node);
        }

        /// <summary>
        /// Refreshes the source mapping.
        /// </summary>
        private void RefreshSourceMapping()
        {
            // Follows the same pattern as RefreshTargetMapping, for SourceMapping properties:
            // group 5 is rebuilt only when the query returns at least one row.
            MetaModel.Properties Properties = new MetaModel.Properties();
            Properties = REPOS.GetProperties(_MetadataObject.ID, _MetadataObject.ObjectTypeID, PropertyTypes.SourceMapping, true, _NavigatorRepositoryQueryResultArgs);
            if (Properties.Count > 0)
            {
                advTreeProperties.Nodes[5].Nodes.Clear();
                for (int i = 0; i < Properties.Count; i++)
                {
                    ShowSourceMapping(Properties[i]);
                }
                advTreeProperties.Nodes[5].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            }
        }

        /// <summary>
        /// Shows the source mapping.
        /// </summary>
        /// <param name="Oproperty">The oproperty.</param>
        private void ShowSourceMapping(MetaModel.Property Oproperty)
        {
            // Builds the same row as ShowTargetMapping, with one repository lookup per row, keyed
            // by the numeric ID held in the property value.
            Node node = new Node();
            node.Tag = Oproperty;
            node.ImageIndex = 42;
            node.Text = Oproperty.Name;
            MetaModel.MetadataObject OMetadataObject;
            OMetadataObject = REPOS.GetMetadataObject(Convert.ToInt32(Oproperty.Value.Trim()));
            String MappedTo = "[" + OMetadataObject.MetadataSource + "].[" + OMetadataObject.MetadataCatalog + "].[" + OMetadataObject.Name + "]";
            node.Cells.Add(new Cell(MappedTo));
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            node.ContextMenu = PopupMappings;
            advTreeProperties.Nodes[5].Nodes.Add(node);
        }

        /// <summary>
        /// Refreshes the read only.
        /// </summary>
        private void RefreshReadOnly()
        {
            // Rebuilds group 1 from SourceProperty rows; an empty result leaves the group
            // untouched.
            MetaModel.Properties Properties = new MetaModel.Properties();
            Properties = REPOS.GetProperties(_MetadataObject.ID, _MetadataObject.ObjectTypeID, PropertyTypes.SourceProperty, true, _NavigatorRepositoryQueryResultArgs);
            if (Properties.Count > 0)
            {
                advTreeProperties.Nodes[1].Nodes.Clear();
                for (int i = 0; i < Properties.Count; i++)
                {
                    ShowReadOnly(Properties[i]);
                }
                advTreeProperties.Nodes[1].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            }
        }

        /// <summary>
        /// Shows the read only.
        /// </summary>
        /// <param name="Oproperty">The oproperty.</param>
        private void ShowReadOnly(MetaModel.Property Oproperty)
        {                             
            Node node = new Node();
            node.Tag = Oproperty;
            node.ImageIndex = 30;
            node.Text = Oproperty.Name;
            node.Cells.Add(new Cell(Oproperty.Value));
            // The selected style of the name cell is set twice, and the later
            // CurrentCellSelectedStyle wins. The read-only look therefore applies to the normal
            // state of both cells and to the selected value cell.
            node.Cells[0].StyleSelected = _ReadOnlyStyleSelected;
            node.Cells[0].StyleNormal = _ReadOnlyStyle;
            node.Cells[1].StyleSelected = _ReadOnlyStyle;
            node.Cells[1].StyleNormal = _ReadOnlyStyle;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            // These rows get a full-row background and the PopupMenuReadOnlyProperties menu, which
            // set them apart from the editable groups.
            node.FullRowBackground = true;
            node.ContextMenu = PopupMenuReadOnlyProperties;
            advTreeProperties.Nodes[1].Nodes.Add(node);
        }

        /// <summary>
        /// Refreshes the body.
        /// </summary>
        private void RefreshBody()
        {
            // Rebuilds group 3 from MetadataBody properties and clears it only when the query
            // returns rows.
            MetaModel.Properties Properties = new MetaModel.Properties();
            Properties = REPOS.GetProperties(_MetadataObject.ID, _MetadataObject.ObjectTypeID, PropertyTypes.MetadataBody, true, _NavigatorRepositoryQueryResultArgs);
            if (Properties.Count > 0)
            {
                advTreeProperties.Nodes[3].Nodes.Clear();
                for (int i = 0; i < Properties.Count; i++)
                {
                    ShowBody(Properties[i]);
                }
                advTreeProperties.Nodes[3].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            }
        }

        /// <summary>
        /// Appends a body row to group 3 with the full value in its cell and PopupBody as its menu;
        /// no read-only styles are applied.
        /// </summary>
        private void ShowBody(MetaModel.Property Oproperty)
        {
            Node node = new Node();
            node.Tag = Oproperty;
            node.ImageIndex = 67;
            node.Text = Oproperty.Name;
            node.Cells.Add(new Cell(Oproperty.Value));
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            node.ContextMenu = PopupBody;
            advTreeProperties.Nodes[3].Nodes.Add(node);
        }


        /// <summary>
        /// Refreshes the custom properties.
        /// </summary>
        private void RefreshCustomProperties()
        {

            // Custom properties are queried with their own args set to DeletedMode.ExcludeDeleted,
            // not the navigator args the other groups use.
            CustomProperties Cproperty = new CustomProperties();
            Cproperty = REPOS.GetCustomProperties(_MetadataObject.ID, _MetadataObject.ObjectTypeID, new API.RepositoryQueryResultArgs(API.RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
            // Group 2 is cleared only when at least one custom property comes back; otherwise its
            // rows stay as they were.
            if (Cproperty.Count > 0)
            {
                 advTreeProperties.Nodes[2].Nodes.Clear();
                 for (int i = 0; i < Cproperty.Count; i++)
                {
                    ShowCustomProperty(Cproperty[i]);
                }
                advTreeProperties.Nodes[2].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            }
        }

        /// <summary>
        /// Unlike the other rows, this Tag holds the CustomProperty itself rather than a Property,
        /// so code reading it must cast to that type. The shown value comes from the
        /// CustomProperty's inner property.
        /// </summary>
        private void ShowCustomProperty(CustomProperty OCustomProperty)
        {
            Node node = new Node();

            // Brackets its own add with BeginUpdate and EndUpdate, because RefreshCustomProperties
            // calls it outside any update block.
            advTreeProperties.BeginUpdate();
            node = new Node();
            node.Tag = OCustomProperty;
            node.ImageIndex = 39;
            node.Text = OCustomProperty.Name;
            node.Cells.Add(new Cell(OCustomProperty.property.Value));
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            node.Tag = OCustomProperty;
            // A deleted custom property is still listed, but its row is disabled.
            if (OCustomProperty.Deleted == true)
            {
                node.Enabled = false;
            }
            node.ContextMenu = PopupMenuCustomProperties;
            advTreeProperties.Nodes[2].Nodes.Add(node);
            advTreeProperties.EndUpdate();
        }

        /// <summary>
        /// Refreshes the links.
        /// </summary>
        private void RefreshLinks()
        {
            // Rebuilds group 4 from LinkedDocument properties, again only when the result is
            // non-empty.
            MetaModel.Properties properties = new MetaModel.Properties();
            properties = REPOS.GetProperties(_MetadataObject.ID, _MetadataObject.ObjectTypeID, PropertyTypes.LinkedDocument, true, _NavigatorRepositoryQueryResultArgs);
            if (properties.Count > 0)
            {
                advTreeProperties.Nodes[4].Nodes.Clear();
                for (int i = 0; i < properties.Count; i++)
                {
                    ShowLink(properties[i]);
                }
                advTreeProperties.Nodes[4].Nodes.Sort(new PropertyComparer(_PropertySortMode));
            }
        }

        /// <summary>
        /// Shows the link.
        /// </summary>
        /// <param name="Oproperty">The o property.</param>
        private void ShowLink(MetaModel.Property Oproperty)
        {
            Node node = new Node();
            node.Tag = Oproperty;
            node.ImageIndex = 69;
            // The value is split on '|' and only the first segment is shown. "Design Notes|more"
            // shows "Design Notes", a value without '|' shows in full, and the complete value
            // stays on the Tag.
            String[] s = Oproperty.Value.Split("|".ToCharArray());
            node.Text = Oproperty.Name;
            node.Cells.Add(new Cell(s[0]));
            // Deleted links remain in the list, but their rows are disabled.
            if (Oproperty.Deleted == true)
            {
                node.Enabled = false;
            }
            node.ContextMenu = PopupMenuLinks;
            node.Cells[0].StyleSelected = CurrentCellSelectedStyle;
            advTreeProperties.Nodes[4].Nodes.Add(node);
        }
    }
}
