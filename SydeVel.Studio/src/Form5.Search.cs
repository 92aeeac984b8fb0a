using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using SydeVel.API;
using SydeVel.MetaModel;
using SydeVel.Studio.NavigationHandlers;
using SydeVel.Studio.User_Controls.HTMLHelpers;
using SydeVel.Studio.User_Controls.TreeHelpers;

namespace SydeVel.Studio
{
    /// <summary>
    /// Form5's Search pane (the search criteria panel and its results tree), the Web Preview's
    /// mode switches and linked-documents menu, and the History tab of the Artifact Details.
    /// What they do is told in the Messages and Log Entries panes through the form's
    /// IProcessingEvents members.
    /// </summary>
    public partial class Form5
    {
        #region Search

        /// <summary>
        /// Find Now. With any of the four criteria filled in, an SQL search of the current objects
        /// whose name, description, comments and a property value hold what each filled field
        /// says. Otherwise a keyword search for the Search Objects text in the names, descriptions
        /// and comments: within the catalog when a catalog or one of its object types is selected
        /// in the Metadata Navigator, within the object type when an object type is selected,
        /// else over every object type. The results are listed by object type.
        /// </summary>
        private void buttonX2_FindNow_Click(object sender, EventArgs e)
        {
            SearchEngine search = new SearchEngine();
            List<MetadataObject> found = new List<MetadataObject>();
            Cursor = Cursors.WaitCursor;
            try
            {
                List<string> conditions = new List<string>();
                List<object> values = new List<object>();
                AddSearchCondition(conditions, values, "ObjectName LIKE ?", textBoxX1.Text);
                AddSearchCondition(conditions, values, "Description LIKE ?", textBoxX2.Text);
                AddSearchCondition(conditions, values, "Comments LIKE ?", textBoxX3.Text);
                AddSearchCondition(conditions, values, "Serogate IN (SELECT ParentObject FROM MetadataProperties WHERE PropertyValue LIKE ?)", textBoxX4.Text);

                if (conditions.Count > 0)
                {
                    found.AddRange(search.SQLSearch("WHERE " + string.Join(" AND ", conditions), ObjectsQueryMode.CurrentView, values.ToArray()).Cast<MetadataObject>());
                }
                else
                {
                    string keyword = textBoxDropDown1.Text.Trim();
                    object scope = null;
                    DevComponents.AdvTree.Node selected = metadataNavigationTree1.NavigatorTree.SelectedNode;
                    if (selected != null && selected.Tag is AdvTreeTagItem)
                        scope = ((AdvTreeTagItem)selected.Tag).oObject;

                    ObjectType scopeType = scope as ObjectType;
                    IEnumerable<ObjectType> types = scopeType != null ? new[] { scopeType }
                        : REPOS.GetObjectTypesDetail(new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)).Cast<ObjectType>();
                    Catalog catalog = scope as Catalog;
                    string source = catalog != null ? catalog.MetadataSourceName : scopeType != null ? scopeType.TaxonomyParentDataSource : null;
                    string catalogName = catalog != null ? catalog.Name : scopeType != null ? scopeType.TaxonomyParentCatalog : null;

                    foreach (ObjectType type in types)
                    {
                        MetadataObjects objects = string.IsNullOrEmpty(catalogName)
                            ? search.KeywordSearch(keyword, type.ID, SearchMode.Keyword)
                            : search.CatalogSearch(keyword, type.ID, source, catalogName, SearchMode.Keyword);
                        found.AddRange(objects.Cast<MetadataObject>());
                    }
                }
            }
            catch (Exception ex)
            {
                cRaiseErrorEvent(ex.Message, 0, "Search");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            ShowSearchResults(found);
        }

        private static void AddSearchCondition(List<string> conditions, List<object> values, string condition, string text)
        {
            if (text.Trim().Length == 0)
                return;
            conditions.Add(condition);
            values.Add("%" + text.Trim() + "%");
        }

        /// <summary>
        /// Lists the found objects in the results tree, under a node for each object type; when
        /// none was found the tree says so.
        /// </summary>
        private void ShowSearchResults(List<MetadataObject> found)
        {
            columnHeader4.Text = "Object Name";
            columnHeader5.Text = "Description";
            columnHeader6.Text = "Metadata Source.Catalog";

            advTree2.BeginUpdate();
            advTree2.Nodes.Clear();
            foreach (IGrouping<string, MetadataObject> type in found.GroupBy(o => o.ObjectTypeName))
            {
                DevComponents.AdvTree.Node typeNode = new DevComponents.AdvTree.Node(type.Key + " (" + type.Count() + ")");
                foreach (MetadataObject o in type)
                {
                    DevComponents.AdvTree.Node objectNode = new DevComponents.AdvTree.Node(o.Name);
                    objectNode.Cells.Add(new Cell(o.Description));
                    objectNode.Cells.Add(new Cell(o.MetadataSource + "." + o.MetadataCatalog));
                    objectNode.Tag = o;
                    typeNode.Nodes.Add(objectNode);
                }
                typeNode.Expanded = true;
                advTree2.Nodes.Add(typeNode);
            }
            if (found.Count == 0)
                advTree2.Nodes.Add(new DevComponents.AdvTree.Node("No metadata objects were found."));
            advTree2.EndUpdate();

            ProgressMessageEvent(found.Count == 0 ? "Search: no metadata objects were found." : "Search: " + found.Count + " metadata objects found.");
        }

        /// <summary>
        /// A found object shows in the Properties pane.
        /// </summary>
        private void advTree2_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            MetadataObject found = e.Node == null ? null : e.Node.Tag as MetadataObject;
            if (found == null)
                return;
            dockContainerItemProperties.Visible = true;
            dockContainerItemProperties.Selected = true;
            ShowInPropertiesPane(REPOS.GetMetadataObject(found.ID) ?? found);
        }

        #endregion

        #region Web preview

        private Navigation.PreviewMode previewMode = Navigation.PreviewMode.HTMLPreview;

        /// <summary>
        /// Web Preview Mode: on, the preview is browsed (read only, its links followed); off, its
        /// markup is edited with the editor's toolbar, and the Artifact Properties tab shows the
        /// selected artifact in the Properties Editor. The two switches are kept in step.
        /// </summary>
        private void switchButtonItemWebPreviewMode_ValueChanged(object sender, EventArgs e)
        {
            bool preview = ((SwitchButtonItem)sender).Value;
            switchButtonItem2.Value = preview;
            switchButtonItem3.Value = preview;
            htmlEditorControl_HTMLPreview.ReadOnly = preview;
            htmlEditorControl_HTMLPreview.ToolbarVisible = !preview;
            Navigation.PreviewMode mode = preview ? Navigation.PreviewMode.HTMLPreview : Navigation.PreviewMode.PropertiesEditor;
            if (mode == previewMode)
                return;
            previewMode = mode;
            tabItemArtifactProperties.Visible = !preview;
            tabControlPreviewWindow.SelectedTab = preview ? tabItemWebPreview : tabItemArtifactProperties;
            if (!preview && oobject != null)
                ShowInArtifactProperties(oobject);
        }

        /// <summary>
        /// The Properties Editor of the Artifact Properties tab edits the artifact, its properties
        /// read as the navigator reads them.
        /// </summary>
        private void ShowInArtifactProperties(MetadataObject artifact)
        {
            propertiesEditor1.MetadataObject = artifact;
            propertiesEditor1.RepositoryQueryResultArgs = metadataNavigationTree1.QueryResultArgs;
            propertiesEditor1.InitializeProperties();
        }

        /// <summary>
        /// The Properties Editor saved the artifact: its preview, its history and the Properties
        /// pane show it as saved.
        /// </summary>
        private void propertiesEditor1_ObjectChanged(string origin, MetadataObject mdObject)
        {
            oobject = mdObject;
            ProgressMessageEvent(origin + ": " + mdObject.Name + " was saved.");
            if (metadataPropertiesEditor1.Object is MetadataObject && ((MetadataObject)metadataPropertiesEditor1.Object).ID == mdObject.ID)
                ShowInPropertiesPane(mdObject);
            if (tabControlPreviewWindow.SelectedTab == tabItemHistory)
                ShowChangeHistory(mdObject);
            ShowWebPreview();
        }

        /// <summary>
        /// Remove Link: the linked document whose link the preview's menu was opened on is taken
        /// from the artifact, and the preview shown again.
        /// </summary>
        private void Popup_LinkedDocuments_RemoveLink_Click(object sender, EventArgs e)
        {
            string link = htmlEditorControl_HTMLPreview.SelectedLink;
            if (oobject == null || link == null)
                return;
            foreach (Property document in oobject.PropertyCollection)
            {
                string[] parts = document.Value.Split('|');
                if (document.PropertyType == PropertyTypes.LinkedDocument && parts.Length > 1 && parts[1] == link)
                {
                    REPOS.Delete_Property(document);
                    ProgressMessageEvent("Web Preview: the link " + document.Name + " was removed from " + oobject.Name + ".");
                    break;
                }
            }
            Popup_LinkedDocuments_Refresh_Click(sender, e);
        }

        /// <summary>
        /// Refresh: the artifact is read again and its preview shown again.
        /// </summary>
        private void Popup_LinkedDocuments_Refresh_Click(object sender, EventArgs e)
        {
            if (oobject == null)
                return;
            oobject = REPOS.GetMetadataObject(oobject.ID) ?? oobject;
            ShowWebPreview();
        }

        /// <summary>
        /// The web preview shows the artifact held; a failure goes to the Log Entries pane.
        /// </summary>
        private void ShowWebPreview()
        {
            try
            {
                new Browser().ShowObjectDetailsHTML(oobject, htmlEditorControl_HTMLPreview);
            }
            catch (Exception ex)
            {
                cRaiseErrorEvent(ex.Message, 0, "Web Preview");
            }
        }

        #endregion

        #region Change history

        /// <summary>
        /// An artifact selected in the Metadata Navigator has a History tab; when the tab is in
        /// front it shows the artifact's history.
        /// </summary>
        private void metadataNavigationTree1_NavigationSelectedIndexChangedHistory(DevComponents.AdvTree.Node oNode)
        {
            MetadataObject selected = oNode != null && oNode.Tag is AdvTreeTagItem ? ((AdvTreeTagItem)oNode.Tag).oObject as MetadataObject : null;
            if (selected == null)
                return;
            tabItemHistory.Visible = true;
            toolStrip4.Visible = true;
            if (tabControlPreviewWindow.SelectedTab == tabItemHistory)
                ShowChangeHistory(selected);
        }

        private void tabControlPreviewWindow_SelectedTabChanged(object sender, EventArgs e)
        {
            if (tabControlPreviewWindow.SelectedTab == tabItemHistory && oobject != null)
                ShowChangeHistory(oobject);
        }

        private void toolStripButtonChangeHistoryRefresh_Click(object sender, EventArgs e)
        {
            if (oobject != null)
                ShowChangeHistory(oobject);
        }

        /// <summary>
        /// Sort: the history by its timestamps, ascending, then descending at the next click.
        /// </summary>
        private void toolStripButton21_Click(object sender, EventArgs e)
        {
            dataGridViewChangeHistory.Sort(dataGridViewTextBoxColumn27,
                dataGridViewChangeHistory.SortOrder == SortOrder.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        /// <summary>
        /// Lists the artifact's change sets (its organic history) and the snapshots that hold it,
        /// each at its time.
        /// </summary>
        private void ShowChangeHistory(MetadataObject artifact)
        {
            dataGridViewChangeHistory.Rows.Clear();
            listViewHistoryProperties.Items.Clear();
            try
            {
                foreach (MetadataObject change in REPOS.GetOrganicHistoryObjects(artifact.ID, new RepositoryQueryResultArgs()))
                {
                    DateTime time;
                    int row = dataGridViewChangeHistory.Rows.Add(DateTime.TryParse(change.Change_Info.TimeStamp, out time) ? (object)time : change.Change_Info.TimeStamp,
                        ChangeEvent(change.Change_Info.NewItem, change.Change_Info.DeletedItem), change.ChangedBy, change.Change_Info.Status, change.Change_Info.ActionedBy, change.Change_Info.ChangeComments);
                    dataGridViewChangeHistory.Rows[row].Tag = change;
                }
                foreach (SnapshotObject snapshot in new SearchEngine().MetaMartSQLSearch("", artifact.ObjectTypeID.ToString(), artifact.Name, artifact.MetadataCatalog, "", "", "", "", ""))
                {
                    if (snapshot.ID != artifact.ID)
                        continue;
                    int row = dataGridViewChangeHistory.Rows.Add(snapshot.SnapshotDate, "Snapshot", snapshot.ChangedBy, "", "", "");
                    dataGridViewChangeHistory.Rows[row].Tag = snapshot;
                }
                // The first row was selected as it was added, before it had its change.
                dataGridViewChangeHistory_SelectionChanged(this, EventArgs.Empty);
                ProgressMessageEvent("History: " + dataGridViewChangeHistory.Rows.Count + " changes and snapshots of " + artifact.Name + ".");
            }
            catch (Exception ex)
            {
                cRaiseErrorEvent(ex.Message, 0, "History");
            }
        }

        private static string ChangeEvent(string newItem, string deletedItem)
        {
            return newItem == "1" ? "New" : deletedItem == "1" ? "Deleted" : "Changed";
        }

        /// <summary>
        /// The selected point in time: the artifact's description and comments as they were, then
        /// the properties of the change set (a snapshot holds no properties).
        /// </summary>
        private void dataGridViewChangeHistory_SelectionChanged(object sender, EventArgs e)
        {
            listViewHistoryProperties.Items.Clear();
            if (dataGridViewChangeHistory.SelectedRows.Count == 0)
                return;
            MetadataObject then = dataGridViewChangeHistory.SelectedRows[0].Tag as MetadataObject;
            if (then == null)
                return;
            string objectEvent = then is SnapshotObject ? "Snapshot" : ChangeEvent(then.Change_Info.NewItem, then.Change_Info.DeletedItem);
            listViewHistoryProperties.Items.Add(new ListViewItem(new[] { "Description", objectEvent, then.Description }));
            listViewHistoryProperties.Items.Add(new ListViewItem(new[] { "Comments", objectEvent, then.Comments }));
            if (then is SnapshotObject)
                return;
            try
            {
                foreach (Property property in REPOS.GetPropertiesFromHistory(then.ID, then.Change_Info.IndexKey))
                    listViewHistoryProperties.Items.Add(new ListViewItem(new[] { property.Name, ChangeEvent(property.Change_Info.NewItem, property.Change_Info.DeletedItem), property.Value }));
            }
            catch (Exception ex)
            {
                cRaiseErrorEvent(ex.Message, 0, "History");
            }
        }

        #endregion
    }
}
