using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.Tree;
using SydeVel.ApplicationFramework;
using SydeVel.HTMLEditor.Editor;
using SydeVel.MetaModel;
using Entities = SydeVel.MetaModel;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.User_Controls;
using SydeVel.Studio.User_Controls.HTMLHelpers;
using SydeVel.Studio.User_Controls.TreeHelpers;

namespace SydeVel.Studio
{
    /// <summary>
    /// Form5's handlers of the lineage mapping tab (designer toolbar, mapping grid and the mapping
    /// nodes' context menu), of the Object Picker and Repository Designer panes, of the Web Preview
    /// and of the Data Dictionary pane.
    /// </summary>
    public partial class Form5
    {
        #region Lineage mapping designer

        /// <summary>Font size of the mapping nodes at 100% zoom, taken the first time the zoom moves.</summary>
        private float mappingDesignerFontSize;

        /// <summary>
        /// Fills the designer's Layout list with the diagram flows and its Layout Type list with the
        /// connector types, the tree's present ones selected. The designer sets up both lists
        /// empty: this is to run once when the form loads.
        /// </summary>
        private void InitializeMappingDesignerLayouts()
        {
            toolStripDropDownButtonLayout.Items.Clear();
            foreach (eDiagramFlow flow in Enum.GetValues(typeof(eDiagramFlow)))
                toolStripDropDownButtonLayout.Items.Add(flow);
            toolStripDropDownButtonLayout.SelectedItem = treeGX1.DiagramLayoutFlow;

            toolStripDropDownButtonLayoutType.Items.Clear();
            foreach (eNodeConnectorType connectorType in Enum.GetValues(typeof(eNodeConnectorType)))
                toolStripDropDownButtonLayoutType.Items.Add(connectorType);
            toolStripDropDownButtonLayoutType.SelectedItem = treeGX1.NodesConnector.ConnectorType;
        }

        private void toolStripDropDownButtonLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toolStripDropDownButtonLayout.SelectedItem == null)
                return;
            treeGX1.DiagramLayoutFlow = (eDiagramFlow)toolStripDropDownButtonLayout.SelectedItem;
            treeGX1.RecalcLayout();
        }

        private void toolStripDropDownButtonLayoutType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toolStripDropDownButtonLayoutType.SelectedItem == null)
                return;
            treeGX1.NodesConnector.ConnectorType = (eNodeConnectorType)toolStripDropDownButtonLayoutType.SelectedItem;
            treeGX1.Invalidate();
        }

        /// <summary>
        /// Zoom: the slider's 0 to 100 scale the mapping nodes (their style's font) and the spacing
        /// between them from 100% to 200%.
        /// </summary>
        private void trackBarMappingDesigner_ValueChanged(object sender, EventArgs e)
        {
            if (mappingDesignerFontSize == 0)
                mappingDesignerFontSize = elementStyle1.Font.Size;
            float zoom = 1f + trackBarMappingDesigner.Value / 100f;

            elementStyle1.Font = new Font(elementStyle1.Font.FontFamily, mappingDesignerFontSize * zoom, elementStyle1.Font.Style, GraphicsUnit.Point);
            treeGX1.NodeHorizontalSpacing = (int)(0x10 * zoom);
            treeGX1.NodeVerticalSpacing = (int)(0x10 * zoom);
            treeGX1.RecalcLayout();
        }

        /// <summary>
        /// Saves the mapping diagram as a picture, through the PNG save dialog.
        /// </summary>
        private void ToolStripButtonMappingDesignerSave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;

            Size size = treeGX1.TreeSize;
            using (Bitmap diagram = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height)))
            {
                using (Graphics g = Graphics.FromImage(diagram))
                {
                    treeGX1.PaintTo(g, true, new Rectangle(Point.Empty, diagram.Size));
                }
                diagram.Save(saveFileDialog1.FileName, ImageFormat.Png);
            }
        }

        private void ToolStripButtonMappingDesignerPrint_Click(object sender, EventArgs e)
        {
            PrintDocument printDocument1 = new PrintDocument();
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            printPreviewDialog1.Document = printDocument1;

            printPreviewDialog1.Bounds = Bounds;
            printPreviewDialog1.ShowDialog();
        }

        /// <summary>
        /// Prints the diagram centred on the page when it fits, else from the page's corner.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Point point;

            int x = (e.PageBounds.Width - treeGX1.TreeSize.Width) / 2;
            int y = (e.PageBounds.Height - treeGX1.TreeSize.Height) / 2;
            point = new Point(x, y);

            if ((point.X > 0) && (point.Y > 0))
            {
                e.Graphics.TranslateTransform(point.X, point.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
            }

            treeGX1.PaintTo(e.Graphics, false, e.PageBounds);
        }

        /// <summary>
        /// The grid row holding the mapping that a mapping node of the designer shows: the row
        /// whose property points at the node's object, in the direction of the node's branch.
        /// </summary>
        private DataGridViewRow MappingRowOfNode(Node node)
        {
            Entities.MetadataObject mapped = node.Tag as Entities.MetadataObject;
            if (mapped == null)
                return null;
            PropertyTypes direction = (node.Parent != null && node.Parent.Name == "SrcMap") ? PropertyTypes.SourceMapping : PropertyTypes.TargetMapping;

            foreach (DataGridViewRow row in dataGridViewMappings.Rows)
            {
                Property mapping = row.Tag as Property;
                if (mapping != null && mapping.PropertyType == direction && mapping.Value == mapped.ID.ToString())
                    return row;
            }
            return null;
        }

        /// <summary>
        /// The mapping nodes' menu. Properties shows the mapping and the object it maps to; Remove
        /// Mapping takes the node and its grid row away, which Save All then writes.
        /// </summary>
        private void contextMenuStripDesigner_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Node node = treeGX1.SelectedNode;
            if (node == null)
                return;
            DataGridViewRow row = MappingRowOfNode(node);

            if (e.ClickedItem == toolStripMenuItemDesignerProperties)
            {
                if (row == null)
                    return;
                contextMenuStripDesigner.Close();
                new Browser().ShowPropertyViewer(oobject, (Property)row.Tag, this);
            }
            else if (e.ClickedItem == toolStripMenuItemDesingerRemoveNode)
            {
                node.Remove();
                if (row != null)
                    dataGridViewMappings.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Keeps the row's mapping property in step with its Description and Mapping Verb cells;
        /// Save All writes the verb from the property's vocabulary. Both cells are read whichever
        /// cell changed.
        /// </summary>
        private void dataGridViewMappings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = dataGridViewMappings.Rows[e.RowIndex];
            Property mapping = row.Tag as Property;
            if (mapping == null)
                return;

            if (row.Cells[1].Value != null)
                mapping.Name = row.Cells[1].Value.ToString();

            // The verb cell holds the verb's term, picked or loaded.
            DataGridViewComboBoxCell verbCell = row.Cells[3] as DataGridViewComboBoxCell;
            DataTable verbs = verbCell == null ? null : verbCell.DataSource as DataTable;
            if (verbs == null || verbCell.Value == null)
                return;
            foreach (DataRow verb in verbs.Rows)
            {
                if (verb["Serogate"].ToString() == verbCell.Value.ToString() || verb["VocabularyTerm"].ToString() == verbCell.Value.ToString())
                {
                    mapping.Vocabularies = new Vocabularies();
                    mapping.Vocabularies.Add(new MetadataVocabulary(verb["VocabularyTerm"].ToString(), Convert.ToInt64(verb["Serogate"])));
                    break;
                }
            }
        }

        /// <summary>
        /// A choice in a direction or verb list is committed at once, so CellValueChanged sees it.
        /// </summary>
        private void dataGridViewMappings_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewMappings.IsCurrentCellDirty && dataGridViewMappings.CurrentCell is DataGridViewComboBoxCell)
            {
                dataGridViewMappings.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// The verb cell of a mapping whose object is gone says so, which is no verb of its list;
        /// the grid keeps such values as they are instead of raising them.
        /// </summary>
        private void dataGridViewMappings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Directions and verbs are picked from their lists only.
        /// </summary>
        private void dataGridViewMappings_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox list = e.Control as ComboBox;
            if (list != null)
            {
                list.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

        #endregion

        #region Object Picker and Repository Designer

        /// <summary>
        /// A picked item's properties show in the Properties pane.
        /// </summary>
        private void metadataNavigationTreeObjectPicker_NodeMouseClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            AdvTreeTagItem tag = e.Node.Tag as AdvTreeTagItem;
            if (tag != null && tag.oObject != null)
                ShowInPropertiesPane(tag.oObject);
        }

        /// <summary>
        /// Pressing on an object or an object type drags the node onto the mapping designer, whose
        /// DragOver and DragDrop read it as an AdvTree node. A press let go without a drop was a
        /// click, which the drag took from the tree: it is handled as one here.
        /// </summary>
        private void metadataNavigationTreeObjectPicker_NodeMouseDown(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.Clicks > 1)
                return;
            AdvTreeTagItem tag = e.Node.Tag as AdvTreeTagItem;
            if (tag == null || !(tag.oObject is Entities.MetadataObject || tag.oObject is Entities.ObjectType))
                return;

            if (metadataNavigationTreeObjectPicker.NavigatorTree.DoDragDrop(e.Node, DragDropEffects.Copy) == DragDropEffects.None)
                metadataNavigationTreeObjectPicker_NodeMouseClick(sender, e);
        }

        /// <summary>
        /// The clicked object type, category or domain of the designer shows in the Properties pane.
        /// </summary>
        private void metaModelDesigner1_NodeMouseClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            AdvTreeTagItem tag = e.Node.Tag as AdvTreeTagItem;
            if (tag != null && tag.oObject != null)
                ShowInPropertiesPane(tag.oObject);
        }

        #endregion

        #region Web preview

        /// <summary>
        /// The links of the preview page (Browser.ShowObjectDetailsHTML): "ArtifactBody|id" shows
        /// the artifact's long text, "MetadataCatalog|id" and "MetadataSource|id" show the catalog
        /// or source in the Properties pane, "#" anchors only carry tooltips, and a linked
        /// document opens outside the Studio. The Include folder's pages load as they are.
        /// </summary>
        private void htmlEditorControl_HTMLPreview_HtmlNavigation(object sender, HtmlNavigationEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Url))
                return;

            string url = Uri.UnescapeDataString(e.Url);
            string[] link = url.Substring(url.LastIndexOfAny(new char[] { '/', '\\' }) + 1).Split('|');
            long id;
            if (link.Length == 2 && long.TryParse(link[1].Trim(), out id))
            {
                switch (link[0])
                {
                    case "ArtifactBody":
                        e.Cancel = true;
                        Entities.MetadataObject artifact = REPOS.GetMetadataObject(id);
                        if (artifact != null)
                        {
                            using (BodyEditor bodyViewer = new BodyEditor())
                            {
                                bodyViewer.isReadOnly = true;
                                bodyViewer.Value = artifact.Body;
                                bodyViewer.ShowDialog(this);
                            }
                        }
                        return;
                    case "MetadataCatalog":
                        e.Cancel = true;
                        Entities.Catalog catalog = REPOS.GetMetadataCatalog(id);
                        if (catalog != null)
                            ShowLinkedItemProperties(catalog);
                        return;
                    case "MetadataSource":
                        e.Cancel = true;
                        Entities.MetadataSource source = REPOS.GetMetadataSource(id);
                        if (source != null)
                            ShowLinkedItemProperties(source);
                        return;
                }
            }

            if (url.Contains("#"))
            {
                e.Cancel = true;
                return;
            }
            if (url == "about:blank" || url.StartsWith(Configuration.IncludeFolder, StringComparison.OrdinalIgnoreCase))
                return;

            e.Cancel = true;
            try
            {
                Process document = new Process();
                document.StartInfo.UseShellExecute = true;
                document.StartInfo.FileName = url;
                document.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Unable to open " + url + "\r\n" + ex.Message, tabItemWebPreview.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A catalog or source linked from the preview page shows in the Properties pane.
        /// </summary>
        private void ShowLinkedItemProperties(object item)
        {
            dockContainerItemProperties.Visible = true;
            dockContainerItemProperties.Selected = true;
            ShowInPropertiesPane(item);
        }

        #endregion

        #region Data dictionary

        /// <summary>The data dictionary the grid edits, as read from the repository.</summary>
        private DataSet dataSetDataDictionary;

        /// <summary>
        /// Loads the repository's data dictionary into the grid, through the navigator's binding
        /// source. For the Home tab's Data Dictionary button, when it shows the pane.
        /// </summary>
        private void InitializeDataDictionary()
        {
            dataSetDataDictionary = REPOS.GetDataDictionaryDataSetDD();
            BindingSource dictionary = new BindingSource(dataSetDataDictionary, dataSetDataDictionary.Tables[0].TableName);
            bindingNavigatorDataDictionary.BindingSource = dictionary;
            dataGridViewDataDictionary.DataSource = dictionary;
            // The repository gives each new entry its key.
            dataGridViewDataDictionary.Columns["Serogate"].Visible = false;
            // Entries are added with the navigator's Add New: Mono's grid fails on its own new-row line.
            dataGridViewDataDictionary.AllowUserToAddRows = false;
        }

        /// <summary>
        /// The row's edit goes into the data set, where Save All finds it by its row state.
        /// </summary>
        private void dataGridViewDataDictionary_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (bindingNavigatorDataDictionary.BindingSource != null)
                bindingNavigatorDataDictionary.BindingSource.EndEdit();
        }

        /// <summary>
        /// Writes the added, changed and deleted entries to the repository, then reloads them so
        /// the new entries carry their keys.
        /// </summary>
        private void buttonItemSaveAllDataDictionaryChanges_Click(object sender, EventArgs e)
        {
            if (dataSetDataDictionary == null)
                return;
            dataGridViewDataDictionary.EndEdit();
            bindingNavigatorDataDictionary.BindingSource.EndEdit();

            REPOS.UpdateDataDictionary(dataSetDataDictionary);
            InitializeDataDictionary();
        }

        #endregion
    }
}
