/*
 * Fills and edits the mappings tab for the form's current object, oobject, using a tree and a
 * grid. Under the tree's root, child 0 lists target mappings, child 3 lists source mappings and
 * child 2 holds the object's type, catalog and source. The grid has one row per mapping property:
 * column 0 is the direction, 1 the name, 3 the lineage verb, and 4 to 7 the mapped object's
 * catalog, name, type and parent. InitializeMappings rebuilds both from the repository, and a drop
 * on the tree adds an unsaved row through MapDroppedItems. Save All replaces every stored mapping
 * with the grid's rows and reloads, and each cell swap goes through SetMappingCell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.Tree;
using SydeVel.API;
using SydeVel.DataAccess;
using SydeVel.Notifications;
using SydeVel.MetaModel;
using Entities = SydeVel.MetaModel;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.Wizards;

namespace SydeVel.Studio
{
    public partial class Form5 : Form, IProcessingEvents
    {
        public void InitializeMappings()
        {
            #region init mappings
            // With no current object the tab is only disabled, and the tree and grid keep whatever
            // they showed before.
            if (oobject == null)
            {
                treeGX1.Enabled = false;
                this.dataGridViewMappings.Enabled = false;
                toolStripMappingDesigner.Enabled = false;
                return;
            }
            else
            {
                this.treeGX1.Enabled = true; ;
                this.dataGridViewMappings.Enabled = true;
                toolStripMappingDesigner.Enabled = true;
            }

            Entities.Properties OProps = new Entities.Properties();
            Entities.MetadataObject OMDO = new Entities.MetadataObject();
            Entities.Catalog OCatalog = new Entities.Catalog();
            Node MappingAttribute = new Node();

            // Only the mapping lists under children 0, 1 and 3 are emptied. Child 2's nested
            // labels are overwritten below instead, so the tree must already have at least four
            // children under the root and a chain three deep under child 2.
            treeGX1.Nodes[0].Nodes[0].Nodes.Clear();
            treeGX1.Nodes[0].Nodes[1].Nodes.Clear();
            treeGX1.Nodes[0].Nodes[3].Nodes.Clear();

            // The leading space on each label matches the other node texts, which treeGX1_DragOver
            // compares with the space included.
            treeGX1.Nodes[0].Text = " " + this.oobject.Name;
            treeGX1.Nodes[0].Nodes[2].Nodes[0].Text = " " + this.oobject.ObjectTypeName;
            treeGX1.Nodes[0].Nodes[2].Nodes[0].Nodes[0].Text = " " + this.oobject.MetadataCatalog;

            treeGX1.Nodes[0].Nodes[2].Nodes[0].Nodes[0].Nodes[0].Text = " " + this.oobject.MetadataSource;

            treeGX1.Update();
            treeGX1.Refresh();

            this.dataGridViewMappings.Rows.Clear();
            // The direction and verb cells are made editable per row below. .NET then makes their
            // read-only columns editable; Mono keeps such cells read-only, so it is done here.
            dataGridViewTextBoxColumn1.ReadOnly = false;
            dataGridViewButtonColumn1.ReadOnly = false;
            // The verb table is fetched once and bound as the DataSource of every verb combo on
            // this load. "VocabularyTerm" serves as both the stored value and the shown text.
            DataSet dSetVerbs = new DataAccessLayer().FetchMetadataVerbs(DomainMappingTypes.LineageVerbs);


            // Only non-deleted target mapping properties are read here; the source ones follow
            // after this loop.
            OProps = REPOS.GetProperties(oobject.ID, oobject.ObjectTypeID, Entities.PropertyTypes.TargetMapping, false, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));

            for (int i = 0; i < OProps.Count; i++)
            {
                // Rows.Add puts the property ID into column 0, but that cell is swapped for the
                // direction combo at once, so the ID is never shown; the row's Tag carries the
                // property instead. The grid is empty after Clear, so the new row's index is i.
                dataGridViewMappings.Rows.Add(OProps[i].ID);
                DataGridViewTextBoxCell NewCell = new DataGridViewTextBoxCell();
                DataGridViewComboBoxCell cc0 = new DataGridViewComboBoxCell();
                cc0.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                cc0.Items.AddRange(new object[] { "TargetMapping", "SourceMapping"});
                // The combo is placed in the row before its Value is set. PropertyType.ToString()
                // yields "TargetMapping" or "SourceMapping", which match the two items.
                SetMappingCell(0, i, cc0);
                dataGridViewMappings[0, i].ReadOnly = false;
                cc0.Value = OProps[i].PropertyType.ToString();
                NewCell = new DataGridViewTextBoxCell();
                SetMappingCell(1, i, NewCell);
                dataGridViewMappings[1, i].Value = OProps[i].Name;
                DataGridViewComboBoxCell cc = new DataGridViewComboBoxCell();
                cc.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                SetMappingCell(3, i, cc);
                dataGridViewMappings[3, i].ReadOnly = false;
                cc.DataSource = dSetVerbs.Tables[0];
                cc.ValueMember = "VocabularyTerm";
                cc.DisplayMember = "VocabularyTerm";

                // The property's stored lineage verbs are read by its ID. The first term is shown,
                // and the collection is kept on the property so that Save All can take its
                // VocabularyId.
                Entities.Vocabularies ovocabs = REPOS.GetVocabularies(DomainMappingTypes.LineageVerbs, OProps[i].ID);
                if (ovocabs.Count > 0)
                {
                    cc.Value = ovocabs[0].VocabularyTerm;
                    OProps[i].Vocabularies = ovocabs;

                }

                // A mapping property's Value holds the mapped object's ID as text.
                OMDO = REPOS.GetMetadataObject(Convert.ToInt32(OProps[i].Value));

                // A null result means the mapped object is gone. Columns 3 to 7 then show "Target
                // Deleted" in red, and no tree node is added for it.
                if (OMDO != null)
                {
                    dataGridViewMappings[4, i].Value = OMDO.MetadataCatalog;
                    dataGridViewMappings[5, i].Value = OMDO.Name;
                    dataGridViewMappings[6, i].Value = OMDO.ObjectTypeName;
                    dataGridViewMappings[7, i].Value = OMDO.Parent;
                    MappingAttribute = new Node();
                    // For example, type "Column", parent "Orders" and name "Id" give the label "
                    // Column.Orders.Id".
                    MappingAttribute.Text = " " + OMDO.ObjectTypeName + "." + OMDO.Parent + "." + OMDO.Name;
                    MappingAttribute.Tag = OMDO;
                    MappingAttribute.ContextMenu = contextMenuStripDesigner;
                    treeGX1.Nodes[0].Nodes[0].Nodes.Add(MappingAttribute);
                    treeGX1.Nodes[0].Nodes[0].Collapse();
                }
                else
                {
                    dataGridViewMappings[3, i].Value = "Target Deleted";
                    dataGridViewMappings[3, i].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[4, i].Value = "Target Deleted";
                    dataGridViewMappings[4, i].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[5, i].Value = "Target Deleted";
                    dataGridViewMappings[5, i].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[6, i].Value = "Target Deleted";
                    dataGridViewMappings[6, i].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[7, i].Value = "Target Deleted";
                    dataGridViewMappings[7, i].Style.ForeColor = System.Drawing.Color.Red;
                }
                // The row's Tag holds the Property itself, which Save All and Delete read back.
                dataGridViewMappings.Rows[i].Tag = OProps[i];
            }

            // The row count is taken after the target rows are in, so source row i lands at i +
            // TGTCounter. For example, with 3 target rows the first source row is row 3.
            int TGTCounter = dataGridViewMappings.RowCount;

            // This repeats the target pass for source mappings, except that tree nodes go under
            // root child 3 and missing objects are marked "Source Deleted".
            OProps = REPOS.GetProperties(oobject.ID, oobject.ObjectTypeID, Entities.PropertyTypes.SourceMapping, false, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));

            for (int i = 0; i < OProps.Count; i++)
            {
                dataGridViewMappings.Rows.Add(OProps[i].ID);
                DataGridViewTextBoxCell NewCell = new DataGridViewTextBoxCell();
                DataGridViewComboBoxCell cc0 = new DataGridViewComboBoxCell();
                cc0.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                cc0.Items.AddRange(new object[] { "TargetMapping", "SourceMapping" });
                SetMappingCell(0, i + TGTCounter, cc0);
                dataGridViewMappings[0, i + TGTCounter].ReadOnly = false;
                cc0.Value = OProps[i].PropertyType.ToString();


                NewCell = new DataGridViewTextBoxCell();
                SetMappingCell(1, i + TGTCounter, NewCell);
                dataGridViewMappings[1, i + TGTCounter].Value = OProps[i].Name;
                DataGridViewComboBoxCell cc = new DataGridViewComboBoxCell();
                cc.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                SetMappingCell(3, i + TGTCounter, cc);
                dataGridViewMappings[3, i + TGTCounter].ReadOnly = false;
                cc.DataSource = dSetVerbs.Tables[0];
                cc.ValueMember = "VocabularyTerm";
                cc.DisplayMember = "VocabularyTerm";

                Entities.Vocabularies ovocabs = REPOS.GetVocabularies(DomainMappingTypes.LineageVerbs, OProps[i].ID);
                if (ovocabs.Count > 0)
                {
                    cc.Value = ovocabs[0].VocabularyTerm;
                    OProps[i].Vocabularies = ovocabs;

                }


                OMDO = REPOS.GetMetadataObject(Convert.ToInt32(OProps[i].Value));

                if (OMDO != null)
                {
                    dataGridViewMappings[4, i + TGTCounter].Value = OMDO.MetadataCatalog;
                    dataGridViewMappings[5, i + TGTCounter].Value = OMDO.Name;
                    dataGridViewMappings[6, i + TGTCounter].Value = OMDO.ObjectTypeName;
                    dataGridViewMappings[7, i + TGTCounter].Value = OMDO.Parent;
                    MappingAttribute = new Node();
                    MappingAttribute.Text = " " + OMDO.ObjectTypeName + "." + OMDO.Parent + "." + OMDO.Name;
                    MappingAttribute.Tag = OMDO;
                    MappingAttribute.ContextMenu = contextMenuStripDesigner;
                    treeGX1.Nodes[0].Nodes[3].Nodes.Add(MappingAttribute);
                    treeGX1.Nodes[0].Nodes[3].Collapse();
                }
                else
                {
                    dataGridViewMappings[3, i + TGTCounter].Value = "Source Deleted";
                    dataGridViewMappings[3, i + TGTCounter].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[4, i + TGTCounter].Value = "Source Deleted";
                    dataGridViewMappings[4, i + TGTCounter].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[5, i + TGTCounter].Value = "Source Deleted";
                    dataGridViewMappings[5, i + TGTCounter].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[6, i + TGTCounter].Value = "Source Deleted";
                    dataGridViewMappings[6, i + TGTCounter].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[7, i + TGTCounter].Value = "Source Deleted";
                    dataGridViewMappings[7, i + TGTCounter].Style.ForeColor = System.Drawing.Color.Red;
                }
                dataGridViewMappings.Rows[i + TGTCounter].Tag = OProps[i];
            }

            #endregion init mappings
        }

        private void toolStripButtonMappingsSort_Click(object sender, EventArgs e)
        {
            // Sorting on column 0 orders rows by the direction text, so "SourceMapping" rows come
            // before "TargetMapping" rows.
            dataGridViewMappings.Sort(dataGridViewMappings.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
        }

        //load data mapping
        private void toolStripButtonMappingRefresh_Click(object sender, EventArgs e)
        {
            // Reloading discards grid edits, added rows and removed rows that were not saved.
            InitializeMappings();
        }

        //load save all data mapping
        private void toolStripButtonMappingsSaveAll_Click(object sender, EventArgs e)
        {
            Entities.Property OProp = new Entities.Property();
            // Every current target mapping property is marked deleted first, so afterwards the
            // grid rows are the only mappings written back. A row removed from the grid therefore
            // stays deleted.
            Entities.Properties OProps = REPOS.GetProperties(oobject.ID, oobject.ObjectTypeID, PropertyTypes.TargetMapping, false, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
            Dictionary<long, long> d = new Dictionary<long, long>();

            for (int i = 0; i < OProps.Count; i++)
            {
                OProps[i].Deleted = true;
                REPOS.Delete_Property(OProps[i]);
            }
            // The same clearing is repeated for the source mappings.
            OProps = REPOS.GetProperties(oobject.ID, oobject.ObjectTypeID, PropertyTypes.SourceMapping, false, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));

            for (int i = 0; i < OProps.Count; i++)
            {
                OProps[i].Deleted = true;
                REPOS.Delete_Property(OProps[i]);
            }

            OProp = new Entities.Property();

            foreach (DataGridViewRow dgvDataGridViewRow in dataGridViewMappings.Rows)
            {
                OProp = new Property();
                // OProp is the same object as the row's Tag, so the type and name set here are
                // what UpdateMetadataProperty receives.
                OProp = (Property)dgvDataGridViewRow.Tag;
                // Any direction text other than "SourceMapping" is saved as TargetMapping.
                OProp.PropertyType = (dgvDataGridViewRow.Cells[0].Value.ToString() == "SourceMapping") ? PropertyTypes.SourceMapping : PropertyTypes.TargetMapping;
                OProp.Name = dgvDataGridViewRow.Cells[1].Value.ToString();
                REPOS.UpdateMetadataProperty((Property)dgvDataGridViewRow.Tag, true, true);
                // Only whether the verb cell holds a value is checked. The ID sent comes from the
                // property's first vocabulary entry, not from the text in the cell.
                if (dgvDataGridViewRow.Cells[3].Value != null)
                {
                    // A property without vocabularies gets one default MetadataVocabulary, whose
                    // VocabularyId is then sent.
                    if (OProp.Vocabularies == null)
                    {
                        OProp.Vocabularies = new Vocabularies();
                        OProp.Vocabularies.Add(new MetadataVocabulary());
                    }


                    // Each entry maps a property ID to the verb ID that will be stored for it.
                    d.Add(OProp.ID, OProp.Vocabularies[0].VocabularyId);
                }
            }
            // All verb links go to the repository in one call after every row is written, and the
            // reload then shows what was stored.
            REPOS.UpdateControlledVocabularyVerbs(DomainMappingTypes.LineageVerbs, d);
            InitializeMappings();
        }

        private void toolStripButtonMappingWizard_Click(object sender, EventArgs e)
        {
            // The wizard gets the current object's ID and runs modally. The grid is not reloaded
            // when it closes.
            MappingWizard mm = new MappingWizard();
            mm.CurrentObjectId = oobject.ID;
            mm.ShowDialog();

        }

        private void toolStripButtonMappingDelete_Click(object sender, EventArgs e)
        {
            // This scans the tree's top-level nodes for one whose tagged object or catalog ID
            // equals the selected row's mapped ID, and removes the first match. The row is then
            // removed from the grid only; the repository changes at the next Save All. At least
            // one row must be selected, and only the first selected row is used.
            foreach (Node node in treeGX1.Nodes)
            {
                if (node.Tag is Entities.MetadataObject)
                {
                    if (Convert.ToInt32(((Property)dataGridViewMappings.SelectedRows[0].Tag).Value) == ((Entities.MetadataObject)node.Tag).ID)
                    {
                        node.Remove();
                        break;
                    }
                }
                else if (node.Tag is Entities.Catalog)
                {
                    if (Convert.ToInt32(((Property)dataGridViewMappings.SelectedRows[0].Tag).Value) == ((Entities.Catalog)node.Tag).ID)
                    {
                        node.Remove();
                        break;
                    }
                }
            }

            dataGridViewMappings.Rows.RemoveAt(dataGridViewMappings.SelectedRows[0].Index);
        }

        private void treeGX1_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is offered on entry, and DragOver then narrows it for each position.
            e.Effect = DragDropEffects.Copy;
        }

        private void treeGX1_DragOver(object sender, DragEventArgs e)
        {
            TreeGX treeGX = (TreeGX)sender;

            // Scroll is the default effect. Copy is allowed only while an AdvTree node is dragged
            // over one of the three category labels, matched by their text including the leading
            // space.
            e.Effect = DragDropEffects.Scroll;

            if (e.Data.GetData(typeof(DevComponents.AdvTree.Node)) != null)
            {
                // make location in client cordinates..
                Point screenPoint = new Point(e.X, e.Y);
                // e.X and e.Y are screen coordinates, so they are converted before the hit test.
                Point pt = treeGX.PointToClient(screenPoint);

                // get node that's under this point..
                Node destNode = treeGX.GetNodeAt(pt);

                if (destNode != null)
                {
                    if (destNode.Text == " Target Mappings" || destNode.Text == " Source Mappings" || destNode.Text == " Child Mappings")
                    {
                        e.Effect = DragDropEffects.Copy;
                        // select node that's under the mouse about to receive a drop..
                        treeGX.SelectedNode = destNode;
                    }
                }
            }
        }


        private void treeGX1_DragDrop(object sender, DragEventArgs e)
        {
            TreeGX treeGX = (TreeGX)sender;
            Point screenPoint = new Point(e.X, e.Y);
            Point pt = treeGX.PointToClient(screenPoint);

            // here the drop node is found..
            Node node = treeGX.GetNodeAt(pt);

            DevComponents.AdvTree.Node NewNode = new DevComponents.AdvTree.Node();
            // The dragged node's Tag is an AdvTreeTagItem whose oObject is the entity being
            // mapped.
            NewNode = (DevComponents.AdvTree.Node)e.Data.GetData(typeof(DevComponents.AdvTree.Node));

            // This local oobject hides the form's field; MapDroppedItems links new properties to
            // this.oobject, the form's own object.
            object oobject = ((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)NewNode.Tag).oObject;

            // When an object type is dropped, the dialog asks once for a verb and a description,
            // and each checked child is mapped with them. The dialog shows even when no child is
            // checked, and nothing is mapped unless it returns OK.
            if (oobject != null && oobject is Entities.ObjectType)
            {

                MappingMetadataDialog md = new MappingMetadataDialog();
                md.ShowDialog();

                Entities.ObjectType ItemNodeObject = (Entities.ObjectType)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)NewNode.Tag).oObject;
                
                foreach (DevComponents.AdvTree.Node nd in NewNode.Nodes)
                {
                    // Only checked children are read: a type not yet opened holds an untagged
                    // "loading..." placeholder.
                    if (nd.Checked && md.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        Entities.MetadataObject PickerNodeObject = (Entities.MetadataObject)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)nd.Tag).oObject;
                        MapDroppedItems(node, PickerNodeObject, md.MappingVerb, md.MappingDescription);
                    }

                }
            }
            else if (oobject != null && oobject is Entities.MetadataObject)
            {

                // A single metadata object is mapped with verb 0 and an empty description, so
                // MapDroppedItems falls back to its default name.
                Entities.MetadataObject PickerNodeObject = (Entities.MetadataObject)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)NewNode.Tag).oObject;

                MapDroppedItems(node, PickerNodeObject);
            }
        }

        private void MapDroppedItems(Node node, Entities.MetadataObject PickerNodeObject, long MappingVerb = 0, string MappingDescription = "")
        {

            // The mapping is skipped when any direct child of the drop node already carries an
            // object with the same ID. A repeated drop therefore changes nothing.
            bool ExistsVal = false;
            Node MappingCategory;
            long gKey;

            foreach (Node mnode in node.Nodes)
            {
                if (mnode.Tag is Entities.MetadataObject)
                {
                    gKey = ((Entities.MetadataObject)mnode.Tag).ID;
                    if (gKey == PickerNodeObject.ID)
                        ExistsVal = true;
                }
            }

            if (!ExistsVal)
            {
                Entities.MetadataObject o = PickerNodeObject;
                // The tree node uses the same " Type.Parent.Name" label and context menu as the
                // nodes built by InitializeMappings.
                MappingCategory = new Node();
                MappingCategory.Text = " " + o.ObjectTypeName + "." + o.Parent + "." + o.Name;
                MappingCategory.Tag = o;
                MappingCategory.ContextMenu = contextMenuStripDesigner;
                node.Nodes.Add(MappingCategory);
                node.Expand();
                node.Invalidate();



                DataSet dSetVerbs = new DataAccessLayer().FetchMetadataVerbs(DomainMappingTypes.LineageVerbs);

                Entities.Property OProp = new Entities.Property();

                // The placeholder text fills column 0 and is then replaced. The new row holds a
                // fresh Property that exists only in the grid until Save All writes it.
                int RowIndex = dataGridViewMappings.Rows.Add("Enter Mapping Description");
                DataGridViewTextBoxCell NewCell = new DataGridViewTextBoxCell();
                // Column 0 first gets a plain text cell. If the drop node's Name is neither
                // "TargetMap" nor "SrcMap", that cell keeps the placeholder text, column 1 is left
                // unchanged and PropertyType keeps its default.
                SetMappingCell(0, RowIndex, NewCell);

                if (node.Name == "TargetMap")
                {
                    OProp.PropertyType = Entities.PropertyTypes.TargetMapping;
                    DataGridViewComboBoxCell cc0 = new DataGridViewComboBoxCell();
                    cc0.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    cc0.Items.AddRange(new object[] { "TargetMapping", "SourceMapping" });
                    SetMappingCell(0, RowIndex, cc0);
                    dataGridViewMappings[0, RowIndex].ReadOnly = false;
                    cc0.Value = "TargetMapping";
                    // NewCell left the row when the combo replaced it in column 0, so it can be
                    // reused for the name in column 1.
                    SetMappingCell(1, RowIndex, NewCell);
                    // "Target Mapping" is used when the dialog gave no description or a single
                    // object was dropped.
                    if (String.IsNullOrEmpty(MappingDescription))
                        MappingDescription = "Target Mapping";
                    dataGridViewMappings[1, RowIndex].Value = MappingDescription;
                    OProp.Name = MappingDescription;
                }
                else if (node.Name == "SrcMap")
                {
                    OProp.PropertyType = Entities.PropertyTypes.SourceMapping;
                    DataGridViewComboBoxCell cc1 = new DataGridViewComboBoxCell();
                    cc1.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    cc1.Items.AddRange(new object[] { "TargetMapping", "SourceMapping" });
                    SetMappingCell(0, RowIndex, cc1);
                    dataGridViewMappings[0, RowIndex].ReadOnly = false;
                    cc1.Value = "SourceMapping";
                    SetMappingCell(1, RowIndex, NewCell);
                    if (String.IsNullOrEmpty(MappingDescription))
                        MappingDescription = "Source Mapping";
                    dataGridViewMappings[1, RowIndex].Value = MappingDescription;
                    OProp.Name = MappingDescription;
                }
                if (o != null)
                {
                    DataGridViewComboBoxCell cc = new DataGridViewComboBoxCell();
                    cc.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    SetMappingCell(3, RowIndex, cc);
                    dataGridViewMappings[3, RowIndex].ReadOnly = false;
                    cc.DataSource = dSetVerbs.Tables[0];
                    cc.ValueMember = "VocabularyTerm";
                    cc.DisplayMember = "VocabularyTerm";
                    // The verb row is found by its "Serogate" key. Item 1 of that row is the term
                    // and item 0 is the ID. When no row matches, as can happen with the default
                    // verb 0, the term stays empty and the ID stays 0.
                    DataRow[] Vocs = dSetVerbs.Tables[0].Select("Serogate=" + MappingVerb.ToString());
                    string vp = string.Empty;
                    long lv = 0;
                    if (Vocs.Count() > 0)
                    {
                        vp = Vocs[0].ItemArray[1].ToString();
                        lv = Convert.ToInt32(Vocs[0].ItemArray[0]);
                    }
                    cc.Value = vp;

                    // The property carries exactly the one chosen verb, which Save All reads as
                    // Vocabularies[0].
                    OProp.Vocabularies = new Entities.Vocabularies();
                    OProp.Vocabularies.Add(new MetadataVocabulary(vp, lv));

                    dataGridViewMappings[4, RowIndex].Value = o.MetadataCatalog;
                    dataGridViewMappings[5, RowIndex].Value = o.Name;
                    dataGridViewMappings[6, RowIndex].Value = o.ObjectTypeName;
                    dataGridViewMappings[7, RowIndex].Value = o.Parent;

                    // The property belongs to the form's object, given by GUID and ID. Its Value
                    // stores the mapped object's ID as text, which is how InitializeMappings and
                    // Delete read it back.
                    OProp.ParentGUID = this.oobject.GUID;
                    OProp.ParentObject = this.oobject.ID;
                    OProp.Value = o.ID.ToString();
                    dataGridViewMappings.Rows[RowIndex].Tag = OProp;
                }
            }
        }

        /// <summary>
        /// Puts the cell in place of the grid's cell at column, row, as dataGridViewMappings[column,
        /// row] = cell does in .NET: Mono's indexer inserts it before the cell there instead, and
        /// keeps a replaced current cell (which Rows.Add makes current and edits) current.
        /// </summary>
        private void SetMappingCell(int column, int row, DataGridViewCell cell)
        {
            // If the cell being replaced is the current one, its pending edit is discarded and the
            // grid is left with no current cell before the swap.
            if (dataGridViewMappings.CurrentCellAddress == new Point(column, row))
            {
                dataGridViewMappings.CancelEdit();
                dataGridViewMappings.CurrentCell = null;
            }
            // Removing before inserting keeps the row's cell count unchanged and puts the new cell
            // exactly at column, with the later cells staying in their columns.
            dataGridViewMappings.Rows[row].Cells.RemoveAt(column);
            dataGridViewMappings.Rows[row].Cells.Insert(column, cell);
        }
    }
}
