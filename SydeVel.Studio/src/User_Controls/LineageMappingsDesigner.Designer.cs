using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using SydeVel.Studio.User_Controls;
using System.Collections.Generic;
using SydeVel.MetaModel;
using System.ComponentModel;

namespace SydeVel.Studio.User_Controls
{

    public class LineageMappingsDesigner : UserControl
    {
        public MetadataObject oobject { get { return _oobject; } set { _oobject = value; } }
        private MetadataObject _oobject;
        public API.Repository Repository { get { return _Repository; } set { _Repository = value; } }
        private API.Repository _Repository;

        public Object LineageDiagram { get { return treeGX1; } }
        private Object _LineageDiagram;

        public LineageMappingsDesigner()
        {
            InitializeComponent();
        }

        private void toolStripMappingDesigner_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            InitializeMappings();
        }

        private void toolStripDropDownButtonLayout_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void toolStripDropDownButtonLayoutType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void trackBarMappingDesigner_ValueChanged(object sender, EventArgs e)
        {

        }

        private void ToolStripButtonMappingDesignerSave_Click(object sender, EventArgs e)
        {


        }

        private void ToolStripButtonMappingDesignerPrint_Click(object sender, EventArgs e)
        {
            printPreviewDialog1.Bounds = Bounds;
            printPreviewDialog1.ShowDialog();

        }

        private void contextMenuStripDesigner_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Point point;

            int x = (e.PageBounds.Width - treeGX1.TreeSize.Width) / 2;
            int y = (e.PageBounds.Height - this.treeGX1.TreeSize.Height) / 2;
            point = new System.Drawing.Point(x, y);

            if ((point.X > 0) && (point.Y > 0))
            {
                e.Graphics.TranslateTransform(point.X, point.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
            }

            treeGX1.PaintTo(e.Graphics, false, e.PageBounds);

        }

        public void InitializeMappings()
        {
            if (oobject == null)
            { treeGX1.Enabled = false; dataGridViewMappings.Enabled = false; toolStripMappingDesigner.Enabled = false; return; }
            else { treeGX1.Enabled = true; dataGridViewMappings.Enabled = true; toolStripMappingDesigner.Enabled = true; }

            MetaModel.Properties Mappings = new MetaModel.Properties();
            MetadataObject mdo = new MetadataObject();

            Catalog cag = new Catalog();
            DevComponents.Tree.Node NewNode = new DevComponents.Tree.Node();

            treeGX1.Nodes[0].Nodes[0].Nodes.Clear();
            treeGX1.Nodes[0].Nodes[1].Nodes.Clear();
            treeGX1.Nodes[0].Nodes[3].Nodes.Clear();

            treeGX1.Nodes[0].Text = " " + oobject.Name;
            treeGX1.Nodes[0].Nodes[2].Nodes[0].Text = " " + oobject.ObjectTypeName;
            treeGX1.Nodes[0].Nodes[2].Nodes[0].Nodes[0].Text = " " + oobject.MetadataCatalog;
            treeGX1.Nodes[0].Nodes[2].Nodes[0].Nodes[0].Nodes[0].Text = " " + oobject.MetadataSource;

            treeGX1.Update(); treeGX1.Refresh();

            dataGridViewMappings.Rows.Clear();

            System.Data.DataSet ds = new DataAccess.DataAccessLayer().FetchMetadataVerbs(DomainMappingTypes.LineageVerbs);
            Mappings = Repository.GetProperties(oobject.ID, oobject.ObjectTypeID, PropertyTypes.TargetMapping, false, new API.RepositoryQueryResultArgs(default(API.RepositoryQueryResultArgs.DeletedMode)));

            for (int i = 0; i < Mappings.Count; i++)
            {
                dataGridViewMappings.Rows.Add(Mappings[i].ID);

                // Map Direction Cell
                DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();

                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                cell.Items.AddRange(new object[] { "TargetMapping", "SourceMapping" });

                dataGridViewMappings[0, i] = cell;
                dataGridViewMappings[0, i].ReadOnly = false;
                ((DataGridViewComboBoxCell)cell).Value = Mappings[i].PropertyType.ToString();

                cell0 = new DataGridViewTextBoxCell();
                dataGridViewMappings[1, i] = cell0;
                dataGridViewMappings[1, i].Value = Mappings[i].Name;

                // Mapping Verb Cell
                DataGridViewComboBoxCell cell2 = new DataGridViewComboBoxCell();
                cell2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                dataGridViewMappings[3, i] = cell2;
                dataGridViewMappings[3, i].ReadOnly = false;

                cell2.DataSource = ds.Tables[0];
                cell2.ValueMember = "VocabularyTerm";
                cell2.DisplayMember = "VocabularyTerm";

                Vocabularies vocabularies = Repository.GetVocabularies(DomainMappingTypes.LineageVerbs, (long)Mappings[i].ID);

                if (vocabularies.Count > 0)
                {
                    cell2.Value = vocabularies[0].VocabularyTerm;
                    Mappings[i].Vocabularies = vocabularies;
                }

                // Target Object Catalog 
                mdo = Repository.GetMetadataObject(Convert.ToInt32(Mappings[i].Value));

                if (mdo != null)
                {

                    dataGridViewMappings[4, i].Value = mdo.MetadataCatalog;

                    dataGridViewMappings[5, i].Value = mdo.Name;

                    dataGridViewMappings[6, i].Value = mdo.ObjectTypeName;

                    dataGridViewMappings[7, i].Value = mdo.Parent;

                    NewNode = new DevComponents.Tree.Node();
                    NewNode.Text = " " + mdo.ObjectTypeName + "." + mdo.Parent + "." + mdo.Name;
                    NewNode.Tag = mdo;
                    NewNode.ContextMenu = contextMenuStripDesigner;

                    treeGX1.Nodes[0].Nodes[0].Nodes.Add(NewNode);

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
                dataGridViewMappings.Rows[i].Tag = Mappings[i];

                dataGridViewMappings.Refresh();
            }

            int CellCount = dataGridViewMappings.RowCount;

            Mappings = Repository.GetProperties(oobject.ID, oobject.ObjectTypeID, PropertyTypes.SourceMapping, false, new API.RepositoryQueryResultArgs(default(API.RepositoryQueryResultArgs.DeletedMode)));

            for (int i = 0; i < Mappings.Count; i++)
            {

                dataGridViewMappings.Rows.Add(Mappings[i].ID);

                DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                cell.Items.AddRange(new object[] { "TargetMapping", "SourceMapping" });

                dataGridViewMappings[0, i + CellCount] = cell;
                dataGridViewMappings[0, i + CellCount].ReadOnly = false;
                ((DataGridViewComboBoxCell)cell).Value = Mappings[i].PropertyType.ToString();

                cell0 = new DataGridViewTextBoxCell();
                dataGridViewMappings[1, i + CellCount] = cell0;
                dataGridViewMappings[1, i + CellCount].Value = Mappings[i].Name;

                DataGridViewComboBoxCell cell2 = new DataGridViewComboBoxCell();
                cell2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                dataGridViewMappings[3, i + CellCount] = cell2;
                dataGridViewMappings[3, i + CellCount].ReadOnly = false;

                cell2.DataSource = ds.Tables[0];
                cell2.ValueMember = "VocabularyTerm";
                cell2.DisplayMember = "VocabularyTerm";
                Vocabularies vocabularies = Repository.GetVocabularies(DomainMappingTypes.LineageVerbs, (long)Mappings[i].ID);

                if (vocabularies.Count > 0)
                {
                    cell2.Value = vocabularies[0].VocabularyTerm;
                    Mappings[i].Vocabularies = vocabularies;
                }

                // Source Object Catalog 
                mdo = Repository.GetMetadataObject(Convert.ToInt32(Mappings[i].Value));

                if (mdo != null)
                {
                    dataGridViewMappings[4, i + CellCount].Value = mdo.MetadataCatalog;
                    dataGridViewMappings[5, i + CellCount].Value = mdo.Name;
                    dataGridViewMappings[6, i + CellCount].Value = mdo.ObjectTypeName;
                    dataGridViewMappings[7, i + CellCount].Value = mdo.Parent;

                    NewNode = new DevComponents.Tree.Node();
                    NewNode.Text = " " + mdo.ObjectTypeName + "." + mdo.Parent + "." + mdo.Name;

                    NewNode.Tag = mdo;
                    NewNode.ContextMenu = contextMenuStripDesigner;

                    treeGX1.Nodes[0].Nodes[3].Nodes.Add(NewNode);

                    treeGX1.Nodes[0].Nodes[3].Collapse();

                }
                else
                {
                    dataGridViewMappings[3, i + CellCount].Value = "Source Deleted";
                    dataGridViewMappings[3, i + CellCount].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[4, i + CellCount].Value = "Source Deleted";
                    dataGridViewMappings[4, i + CellCount].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[5, i + CellCount].Value = "Source Deleted";
                    dataGridViewMappings[5, i + CellCount].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[6, i + CellCount].Value = "Source Deleted";
                    dataGridViewMappings[6, i + CellCount].Style.ForeColor = System.Drawing.Color.Red;

                    dataGridViewMappings[7, i + CellCount].Value = "Source Deleted";
                    dataGridViewMappings[7, i + CellCount].Style.ForeColor = System.Drawing.Color.Red;

                }

                dataGridViewMappings.Rows[i + CellCount].Tag = Mappings[i];
                dataGridViewMappings.Refresh();
            }

        }

        private void toolStripButtonMappingsSort_Click(object sender, EventArgs e)
        {
            dataGridViewMappings.Sort(dataGridViewMappings.Columns[0], ListSortDirection.Ascending);
        }

        private void toolStripButtonMappingRefresh_Click(object sender, EventArgs e)
        {
            InitializeMappings();
        }

        private void toolStripButtonMappingsSaveAll_Click(object sender, EventArgs e)
        {}

        private void toolStripButtonMappingWizard_Click(object sender, EventArgs e)
        {
            Wizards.MappingWizard mappingDialog = new SydeVel.Studio.Wizards.MappingWizard();

            mappingDialog.CurrentObjectId = _oobject.ID;
            mappingDialog.ShowDialog();
        }

        private void treeGX1_DragOver(object sender, DragEventArgs e)
        {

        }

        private void treeGX1_DragDrop(object sender, DragEventArgs e)
        {

        }


        private void MapDroppedItems(DevComponents.Tree.Node node, MetadataObject PickerNodeObject, long MappingVerb = 0, string MappingDescription = "")
        {

            bool ExistingNode = false;
            long tag = 0;

            foreach (DevComponents.Tree.Node n in node.Nodes)
            {
                if (n.Tag is MetadataObject)
                {

                    tag = ((MetadataObject)n.Tag).ID;

                    if (tag == PickerNodeObject.ID)
                    { ExistingNode = true; }
                }
            }

            if (ExistingNode == false)
            {
                MetadataObject mdo = PickerNodeObject;

                DevComponents.Tree.Node NewNode = new DevComponents.Tree.Node();
                NewNode.Text = " " + mdo.ObjectTypeName + "." + mdo.Parent + "." + mdo.Name;
                NewNode.Tag = mdo;
                NewNode.ContextMenu = contextMenuStripDesigner;

                node.Nodes.Add(NewNode);

                node.Expand();
                node.Invalidate();


                DataSet ds = new DataAccess.DataAccessLayer().FetchMetadataVerbs(DomainMappingTypes.LineageVerbs);

                SydeVel.MetaModel.Property Mapping = new MetaModel.Property();

                int RowNumber = dataGridViewMappings.Rows.Add("Enter Mapping Description");

                DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
                dataGridViewMappings[0, RowNumber] = cell0;

                if (node.Name == "TargetMap")
                {
                    Mapping.PropertyType = PropertyTypes.TargetMapping;

                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    cell.Items.AddRange(new object[] { "TargetMapping", "SourceMapping" });

                    dataGridViewMappings[0, RowNumber] = cell;
                    dataGridViewMappings[0, RowNumber].ReadOnly = false;
                    ((DataGridViewComboBoxCell)cell).Value = "TargetMapping";

                    dataGridViewMappings[1, RowNumber] = cell0;
                    if (String.IsNullOrEmpty(MappingDescription)) { MappingDescription = "Target Mapping"; }

                    dataGridViewMappings[1, RowNumber].Value = MappingDescription;
                    Mapping.Name = MappingDescription;
                   
                }
                else if (node.Name == "SrcMap")
                {
                    Mapping.PropertyType = PropertyTypes.SourceMapping;

                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    cell.Items.AddRange(new object[] { "TargetMapping", "SourceMapping" });

                    dataGridViewMappings[0, RowNumber] = cell;
                    dataGridViewMappings[0, RowNumber].ReadOnly = false;
                    ((DataGridViewComboBoxCell)cell).Value = "SourceMapping";
                    dataGridViewMappings[1, RowNumber] = cell0;
                    if (String.IsNullOrEmpty(MappingDescription)) { MappingDescription = "Source Mapping"; }
                    dataGridViewMappings[1, RowNumber].Value = MappingDescription;
                    Mapping.Name = MappingDescription;

                }

                if (mdo != null)
                {

                    DataGridViewComboBoxCell cell2 = new DataGridViewComboBoxCell();
                    cell2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    dataGridViewMappings[3, RowNumber] = cell2;
                    dataGridViewMappings[3, RowNumber].ReadOnly = false;

                    cell2.DataSource = ds.Tables[0];
                    cell2.ValueMember = "VocabularyTerm";
                    cell2.DisplayMember = "VocabularyTerm";

                    System.Data.DataRow[] Row = ds.Tables[0].Select("Serogate=" + MappingVerb.ToString());
                    string VocabularyTerm = string.Empty;
                    long Serogate = 0;

                    if (Row.Count() > 0)
                    {
                        VocabularyTerm = Row[0].ItemArray[1].ToString();
                        Serogate = Convert.ToInt32(Row[0].ItemArray[0]);
                    }

                    cell2.Value = VocabularyTerm;
                    Mapping.Vocabularies = new Vocabularies();
                    Mapping.Vocabularies.Add(new MetadataVocabulary(VocabularyTerm, Serogate));

                    dataGridViewMappings[4, RowNumber].Value = mdo.MetadataCatalog;
                    dataGridViewMappings[5, RowNumber].Value = mdo.Name;
                    dataGridViewMappings[6, RowNumber].Value = mdo.ObjectTypeName;
                    dataGridViewMappings[7, RowNumber].Value = mdo.Parent;

                    Mapping.ParentGUID = oobject.GUID;
                    Mapping.ParentObject = oobject.ID;
                    Mapping.Value = mdo.ID.ToString();

                    dataGridViewMappings.Rows[RowNumber].Tag = Mapping;

                }
            }

        }

        private void MapDroppedCatalog(DevComponents.Tree.Node node, Catalog PickerNodeObject, long MappingVerb = 0, string MappingDescription = "")
        {

            bool ExistingNode = false;
            long tag = 0;
            
            foreach (DevComponents.Tree.Node n in node.Nodes)
            {               

                    tag = ((MetadataObject)n.Tag).ID;

                if (tag == PickerNodeObject.ID)
                { ExistingNode = true; }
               
            }

            if (ExistingNode == false)
            {
                Catalog mdo = PickerNodeObject;

                DevComponents.Tree.Node NewNode = new DevComponents.Tree.Node();
                NewNode.Text = " Catalog." + mdo.Name + "." + mdo.MetadataSourceName + ".";
                NewNode.Tag = mdo;
                NewNode.ContextMenu = contextMenuStripDesigner;

                node.Nodes.Add(NewNode);

                node.Expand();
                node.Invalidate();


                DataSet ds = new DataAccess.DataAccessLayer().FetchMetadataVerbs(DomainMappingTypes.LineageVerbs);

                SydeVel.MetaModel.Property Mapping = new MetaModel.Property();

                int RowNumber = dataGridViewMappings.Rows.Add("Enter Mapping Description");

                DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
                dataGridViewMappings[0, RowNumber] = cell0;

                if (node.Name == "TargetMap")
                {

                    Mapping.PropertyType = PropertyTypes.TargetMapping;

                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    cell.Items.AddRange(new object[] { "TargetMapping", "SourceMapping" });

                    dataGridViewMappings[0, RowNumber] = cell;
                    dataGridViewMappings[0, RowNumber].ReadOnly = false;
                    ((DataGridViewComboBoxCell)cell).Value = "TargetMapping";
                  
                    dataGridViewMappings[1, RowNumber] = cell0;
                    if (String.IsNullOrEmpty(MappingDescription)) { MappingDescription = "Target Catalog Mapping"; }

                    dataGridViewMappings[1, RowNumber].Value = MappingDescription;
                    Mapping.Name = MappingDescription;

                }
                else if (node.Name == "SrcMap")
                {
                    Mapping.PropertyType = PropertyTypes.SourceMapping;

                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    cell.Items.AddRange(new object[] { "TargetMapping", "SourceMapping" });

                    dataGridViewMappings[0, RowNumber] = cell;
                    dataGridViewMappings[0, RowNumber].ReadOnly = false;
                    ((DataGridViewComboBoxCell)cell).Value = "SourceMapping";
                   
                    dataGridViewMappings[1, RowNumber] = cell0;
                    if (String.IsNullOrEmpty(MappingDescription)) { MappingDescription = "Source Catalog Mapping"; }
                    dataGridViewMappings[1, RowNumber].Value = MappingDescription;
                    Mapping.Name = MappingDescription;

                }

                if (mdo != null)
                {

                    DataGridViewComboBoxCell cell2 = new DataGridViewComboBoxCell();
                    cell2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    dataGridViewMappings[3, RowNumber] = cell2;
                    dataGridViewMappings[3, RowNumber].ReadOnly = false;

                    cell2.DataSource = ds.Tables[0];
                    cell2.ValueMember = "VocabularyTerm";
                    cell2.DisplayMember = "VocabularyTerm";

                    string VocabularyTerm = "Catalog Mapping";
                    long Serogate = 100;

                    cell2.Value = "Catalog Mapping";
                    Mapping.Vocabularies = new Vocabularies();
                    Mapping.Vocabularies.Add(new MetadataVocabulary(VocabularyTerm, Serogate));
                    cell2.ReadOnly = true;

                    dataGridViewMappings[4, RowNumber].Value = mdo.Name;
                    dataGridViewMappings[5, RowNumber].Value = "(All Catalog Objects)";
                    dataGridViewMappings[6, RowNumber].Value = "Metadata Catalog";
                    dataGridViewMappings[7, RowNumber].Value = mdo.MetadataSourceName;

                    dataGridViewMappings[5, RowNumber].Style.ForeColor = System.Drawing.Color.Blue;

                    Mapping.ParentGUID = oobject.GUID;
                    Mapping.ParentObject = oobject.ID;
                    Mapping.Value = mdo.ID.ToString();

                    dataGridViewMappings.Rows[RowNumber].Tag = Mapping;

                }
            }

        }

        private void dataGridViewMappings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridViewMappings_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

        }

        private void dataGridViewMappings_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {

        }

        private void dataGridViewMappings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void comboBox_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = ((ComboBox)sender).SelectedIndex;
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SydeVel.Studio.User_Controls.LineageMappingsDesigner));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainerLineageMappings = new System.Windows.Forms.SplitContainer();
            this.treeGX1 = new DevComponents.Tree.TreeGX();
            this.node1 = new DevComponents.Tree.Node();
            this.TargetMap = new DevComponents.Tree.Node();
            this.ParentChildMap = new DevComponents.Tree.Node();
            this.ParentMap = new DevComponents.Tree.Node();
            this.ParentCatalogNode = new DevComponents.Tree.Node();
            this.node15 = new DevComponents.Tree.Node();
            this.node18 = new DevComponents.Tree.Node();
            this.node2 = new DevComponents.Tree.Node();
            this.elementStyle1 = new DevComponents.Tree.ElementStyle();
            this.SrcMap = new DevComponents.Tree.Node();
            this.node3 = new DevComponents.Tree.Node();
            this.node4 = new DevComponents.Tree.Node();
            this.node5 = new DevComponents.Tree.Node();
            this.node6 = new DevComponents.Tree.Node();
            this.nodeConnector2 = new DevComponents.Tree.NodeConnector();
            this.nodeConnector1 = new DevComponents.Tree.NodeConnector();
            this.elementStyle3 = new DevComponents.Tree.ElementStyle();
            this.elementStyle2 = new DevComponents.Tree.ElementStyle();
            this.toolStripMappingDesigner = new DevComponents.DotNetBar.Bar();
            this.buttonItemMappingDesignerRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingDesignerSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingDesignerSaveAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingDesignerPrint = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripDropDownButtonLayout = new DevComponents.DotNetBar.ComboBoxItem();
            this.toolStripDropDownButtonLayoutType = new DevComponents.DotNetBar.ComboBoxItem();
            this.trackBarMappingDesigner = new DevComponents.DotNetBar.SliderItem();
            this.dataGridViewMappings = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Catalog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Objectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParentObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripMappingList = new DevComponents.DotNetBar.Bar();
            this.buttonItemMappingWizard = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingsSort = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingsSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingsDelete = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuStripDesigner = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDesignerProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDesignerSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDesingerRemoveNode = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLineageMappings)).BeginInit();
            this.splitContainerLineageMappings.Panel1.SuspendLayout();
            this.splitContainerLineageMappings.Panel2.SuspendLayout();
            this.splitContainerLineageMappings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolStripMappingDesigner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMappings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolStripMappingList)).BeginInit();
            this.contextMenuStripDesigner.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerLineageMappings
            // 
            this.splitContainerLineageMappings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLineageMappings.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLineageMappings.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerLineageMappings.Name = "splitContainerLineageMappings";
            this.splitContainerLineageMappings.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLineageMappings.Panel1
            // 
            this.splitContainerLineageMappings.Panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splitContainerLineageMappings.Panel1.Controls.Add(this.treeGX1);
            this.splitContainerLineageMappings.Panel1.Controls.Add(this.toolStripMappingDesigner);
            // 
            // splitContainerLineageMappings.Panel2
            // 
            this.splitContainerLineageMappings.Panel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splitContainerLineageMappings.Panel2.Controls.Add(this.dataGridViewMappings);
            this.splitContainerLineageMappings.Panel2.Controls.Add(this.toolStripMappingList);
            this.splitContainerLineageMappings.Size = new System.Drawing.Size(915, 612);
            this.splitContainerLineageMappings.SplitterDistance = 299;
            this.splitContainerLineageMappings.SplitterWidth = 5;
            this.splitContainerLineageMappings.TabIndex = 1;
            // 
            // treeGX1
            // 
            this.treeGX1.AllowDrop = true;
            this.treeGX1.AutoScrollMinSize = new System.Drawing.Size(925, 96);
            this.treeGX1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.treeGX1.ColorSchemeStyle = DevComponents.Tree.eColorSchemeStyle.Office2007;
            this.treeGX1.CommandBackColorGradientAngle = 90;
            this.treeGX1.CommandMouseOverBackColor2SchemePart = DevComponents.Tree.eColorSchemePart.ItemCheckedBackground2;
            this.treeGX1.CommandMouseOverBackColorGradientAngle = 90;
            this.treeGX1.DiagramLayoutFlow = DevComponents.Tree.eDiagramFlow.TopToBottom;
            this.treeGX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGX1.DragDropEnabled = false;
            this.treeGX1.ExpandLineColorSchemePart = DevComponents.Tree.eColorSchemePart.BarDockedBorder;
            this.treeGX1.LicenseKey = "EB364C34-3CE3-4cd6-BB1B-13513ABE0D62";
            this.treeGX1.Location = new System.Drawing.Point(0, 32);
            this.treeGX1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeGX1.Name = "treeGX1";
            this.treeGX1.NodeHorizontalSpacing = 16;
            this.treeGX1.Nodes.AddRange(new DevComponents.Tree.Node[] {
            this.node1,
            this.node3,
            this.node4,
            this.node5,
            this.node6});
            this.treeGX1.NodesConnector = this.nodeConnector2;
            this.treeGX1.NodeStyle = this.elementStyle1;
            this.treeGX1.NodeVerticalSpacing = 16;
            this.treeGX1.PathSeparator = ";";
            this.treeGX1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.treeGX1.RootConnector = this.nodeConnector1;
            this.treeGX1.Size = new System.Drawing.Size(915, 267);
            this.treeGX1.Styles.Add(this.elementStyle1);
            this.treeGX1.Styles.Add(this.elementStyle3);
            this.treeGX1.Styles.Add(this.elementStyle2);
            this.treeGX1.SuspendPaint = false;
            this.treeGX1.TabIndex = 15;
            this.treeGX1.Text = "treeGX1";
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.ImageIndex = 32;
            this.node1.Name = "node1";
            this.node1.Nodes.AddRange(new DevComponents.Tree.Node[] {
            this.TargetMap,
            this.ParentChildMap,
            this.ParentMap,
            this.SrcMap});
            this.node1.Style = this.elementStyle1;
            this.node1.StyleSelected = this.elementStyle1;
            this.node1.Text = " This Object";
            // 
            // TargetMap
            // 
            this.TargetMap.Expanded = true;
            this.TargetMap.ImageIndex = 42;
            this.TargetMap.Name = "TargetMap";
            this.TargetMap.Text = " Target Mappings";
            // 
            // ParentChildMap
            // 
            this.ParentChildMap.Expanded = true;
            this.ParentChildMap.ImageIndex = 38;
            this.ParentChildMap.Name = "ParentChildMap";
            this.ParentChildMap.Text = " Child Mappings";
            this.ParentChildMap.Visible = false;
            // 
            // ParentMap
            // 
            this.ParentMap.Name = "ParentMap";
            this.ParentMap.Nodes.AddRange(new DevComponents.Tree.Node[] {
            this.ParentCatalogNode});
            this.ParentMap.Style = this.elementStyle1;
            this.ParentMap.Text = " Parent Mappings";
            this.ParentMap.Visible = false;
            // 
            // ParentCatalogNode
            // 
            this.ParentCatalogNode.Expanded = true;
            this.ParentCatalogNode.ImageIndex = 33;
            this.ParentCatalogNode.Name = "ParentCatalogNode";
            this.ParentCatalogNode.Nodes.AddRange(new DevComponents.Tree.Node[] {
            this.node15});
            this.ParentCatalogNode.Style = this.elementStyle1;
            this.ParentCatalogNode.Text = "Parent Object Type";
            // 
            // node15
            // 
            this.node15.Expanded = true;
            this.node15.Image = ((System.Drawing.Image)(resources.GetObject("node15.Image")));
            this.node15.Name = "node15";
            this.node15.Nodes.AddRange(new DevComponents.Tree.Node[] {
            this.node18});
            this.node15.Style = this.elementStyle1;
            this.node15.Text = "Parent Catalog";
            // 
            // node18
            // 
            this.node18.Image = ((System.Drawing.Image)(resources.GetObject("node18.Image")));
            this.node18.Name = "node18";
            this.node18.Nodes.AddRange(new DevComponents.Tree.Node[] {
            this.node2});
            this.node18.Style = this.elementStyle1;
            this.node18.Text = "Parent DataSource";
            // 
            // node2
            // 
            this.node2.Expanded = true;
            this.node2.Image = ((System.Drawing.Image)(resources.GetObject("node2.Image")));
            this.node2.Name = "node2";
            this.node2.Style = this.elementStyle1;
            this.node2.Text = " Category";
            // 
            // elementStyle1
            // 
            this.elementStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle1.BackColor2SchemePart = DevComponents.Tree.eColorSchemePart.BarBackground2;
            this.elementStyle1.BackColorGradientAngle = 90;
            this.elementStyle1.BorderBottom = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle1.BorderBottomWidth = 1;
            this.elementStyle1.BorderColorSchemePart = DevComponents.Tree.eColorSchemePart.BarDockedBorder;
            this.elementStyle1.BorderLeft = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle1.BorderLeftWidth = 1;
            this.elementStyle1.BorderRight = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle1.BorderRightWidth = 1;
            this.elementStyle1.BorderTop = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle1.BorderTopWidth = 1;
            this.elementStyle1.CornerDiameter = 4;
            this.elementStyle1.CornerType = DevComponents.Tree.eCornerType.Rounded;
            this.elementStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.PaddingBottom = 3;
            this.elementStyle1.PaddingLeft = 3;
            this.elementStyle1.PaddingRight = 3;
            this.elementStyle1.PaddingTop = 3;
            this.elementStyle1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            // 
            // SrcMap
            // 
            this.SrcMap.Expanded = true;
            this.SrcMap.ImageIndex = 42;
            this.SrcMap.Name = "SrcMap";
            this.SrcMap.Style = this.elementStyle1;
            this.SrcMap.Text = " Source Mappings";
            // 
            // node3
            // 
            this.node3.Name = "node3";
            this.node3.Text = "Node3 ";
            // 
            // node4
            // 
            this.node4.Name = "node4";
            this.node4.Text = "Node 4";
            // 
            // node5
            // 
            this.node5.Name = "node5";
            this.node5.Text = "Node 5";
            // 
            // node6
            // 
            this.node6.Name = "node6";
            this.node6.Text = "Node 6";
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.EndCap = DevComponents.Tree.eConnectorCap.Ellipse;
            this.nodeConnector2.LineWidth = 5;
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.ConnectorType = DevComponents.Tree.eNodeConnectorType.Line;
            this.nodeConnector1.EndCap = DevComponents.Tree.eConnectorCap.Ellipse;
            this.nodeConnector1.LineWidth = 5;
            // 
            // elementStyle3
            // 
            this.elementStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle3.BackColorGradientAngle = 90;
            this.elementStyle3.BorderBottom = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle3.BorderBottomWidth = 1;
            this.elementStyle3.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle3.BorderLeft = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle3.BorderLeftWidth = 1;
            this.elementStyle3.BorderRight = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle3.BorderRightWidth = 1;
            this.elementStyle3.BorderTop = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle3.BorderTopWidth = 1;
            this.elementStyle3.CornerDiameter = 4;
            this.elementStyle3.CornerType = DevComponents.Tree.eCornerType.Rounded;
            this.elementStyle3.Description = "Blue";
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.PaddingBottom = 3;
            this.elementStyle3.PaddingLeft = 3;
            this.elementStyle3.PaddingRight = 3;
            this.elementStyle3.PaddingTop = 3;
            this.elementStyle3.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.BorderBottom = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle2.BorderBottomWidth = 1;
            this.elementStyle2.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle2.BorderLeft = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle2.BorderLeftWidth = 1;
            this.elementStyle2.BorderRight = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle2.BorderRightWidth = 1;
            this.elementStyle2.BorderTop = DevComponents.Tree.eStyleBorderType.Solid;
            this.elementStyle2.BorderTopWidth = 1;
            this.elementStyle2.CornerDiameter = 4;
            this.elementStyle2.CornerType = DevComponents.Tree.eCornerType.Rounded;
            this.elementStyle2.Description = "Blue";
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 3;
            this.elementStyle2.PaddingLeft = 3;
            this.elementStyle2.PaddingRight = 3;
            this.elementStyle2.PaddingTop = 3;
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // toolStripMappingDesigner
            // 
            this.toolStripMappingDesigner.AntiAlias = true;
            this.toolStripMappingDesigner.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStripMappingDesigner.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStripMappingDesigner.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMappingDesignerRefresh,
            this.buttonItemMappingDesignerSave,
            this.buttonItemMappingDesignerSaveAll,
            this.buttonItemMappingDesignerPrint,
            this.toolStripDropDownButtonLayout,
            this.toolStripDropDownButtonLayoutType,
            this.trackBarMappingDesigner});
            this.toolStripMappingDesigner.Location = new System.Drawing.Point(0, 0);
            this.toolStripMappingDesigner.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.toolStripMappingDesigner.Name = "toolStripMappingDesigner";
            this.toolStripMappingDesigner.Size = new System.Drawing.Size(915, 32);
            this.toolStripMappingDesigner.Stretch = true;
            this.toolStripMappingDesigner.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolStripMappingDesigner.TabIndex = 0;
            this.toolStripMappingDesigner.TabStop = false;
            this.toolStripMappingDesigner.Text = "bar2";
            // 
            // buttonItemMappingDesignerRefresh
            // 
            this.buttonItemMappingDesignerRefresh.Image = ControlResources.refresh;
            this.buttonItemMappingDesignerRefresh.Name = "buttonItemMappingDesignerRefresh";
            this.buttonItemMappingDesignerRefresh.Text = "buttonItem17";
            this.buttonItemMappingDesignerRefresh.Tooltip = "Refresh";
            // 
            // buttonItemMappingDesignerSave
            // 
            this.buttonItemMappingDesignerSave.Image = ControlResources.saveHS;
            this.buttonItemMappingDesignerSave.Name = "buttonItemMappingDesignerSave";
            this.buttonItemMappingDesignerSave.Text = "buttonItem44";
            this.buttonItemMappingDesignerSave.Tooltip = "Save as .png image file";
            // 
            // buttonItemMappingDesignerSaveAll
            // 
            this.buttonItemMappingDesignerSaveAll.Image = ControlResources.SaveAll;
            this.buttonItemMappingDesignerSaveAll.Name = "buttonItemMappingDesignerSaveAll";
            this.buttonItemMappingDesignerSaveAll.Text = "buttonItem45";
            this.buttonItemMappingDesignerSaveAll.Tooltip = "Save all Mappings";
            // 
            // buttonItemMappingDesignerPrint
            // 
            this.buttonItemMappingDesignerPrint.Image = ControlResources.PrintHS;
            this.buttonItemMappingDesignerPrint.Name = "buttonItemMappingDesignerPrint";
            this.buttonItemMappingDesignerPrint.Text = "buttonItem17";
            this.buttonItemMappingDesignerPrint.Tooltip = "Print Diagram";
            // 
            // toolStripDropDownButtonLayout
            // 
            this.toolStripDropDownButtonLayout.DropDownHeight = 106;
            this.toolStripDropDownButtonLayout.ItemHeight = 21;
            this.toolStripDropDownButtonLayout.Name = "toolStripDropDownButtonLayout";
            this.toolStripDropDownButtonLayout.Stretch = true;
            // 
            // toolStripDropDownButtonLayoutType
            // 
            this.toolStripDropDownButtonLayoutType.DropDownHeight = 106;
            this.toolStripDropDownButtonLayoutType.ItemHeight = 21;
            this.toolStripDropDownButtonLayoutType.Name = "toolStripDropDownButtonLayoutType";
            this.toolStripDropDownButtonLayoutType.Stretch = true;
            // 
            // trackBarMappingDesigner
            // 
            this.trackBarMappingDesigner.LabelWidth = 45;
            this.trackBarMappingDesigner.Name = "trackBarMappingDesigner";
            this.trackBarMappingDesigner.Text = "Zoom ";
            this.trackBarMappingDesigner.Value = 0;
            this.trackBarMappingDesigner.Width = 236;
            // 
            // dataGridViewMappings
            // 
            this.dataGridViewMappings.AllowUserToAddRows = false;
            this.dataGridViewMappings.AllowUserToDeleteRows = false;
            this.dataGridViewMappings.AllowUserToResizeRows = false;
            this.dataGridViewMappings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewMappings.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewMappings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewMappings.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMappings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMappings.ColumnHeadersHeight = 25;
            this.dataGridViewMappings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Image,
            this.dataGridViewButtonColumn1,
            this.Catalog,
            this.Objectname,
            this.ObjectType,
            this.ParentObject});
            this.dataGridViewMappings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMappings.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewMappings.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewMappings.Location = new System.Drawing.Point(0, 25);
            this.dataGridViewMappings.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridViewMappings.MultiSelect = false;
            this.dataGridViewMappings.Name = "dataGridViewMappings";
            this.dataGridViewMappings.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewMappings.RowHeadersVisible = false;
            this.dataGridViewMappings.RowHeadersWidth = 141;
            this.dataGridViewMappings.RowTemplate.Height = 20;
            this.dataGridViewMappings.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewMappings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMappings.Size = new System.Drawing.Size(915, 283);
            this.dataGridViewMappings.StandardTab = true;
            this.dataGridViewMappings.TabIndex = 87;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.HeaderText = "Mapping Direction";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 150;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Mapping Description";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 250;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // Image
            // 
            this.Image.FillWeight = 32.72462F;
            this.Image.HeaderText = "";
            this.Image.Image = ((System.Drawing.Image)(resources.GetObject("Image.Image")));
            this.Image.MinimumWidth = 22;
            this.Image.Name = "Image";
            this.Image.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "Mapping Verb";
            this.dataGridViewButtonColumn1.MinimumWidth = 125;
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Catalog
            // 
            this.Catalog.HeaderText = "Catalog";
            this.Catalog.MinimumWidth = 125;
            this.Catalog.Name = "Catalog";
            this.Catalog.ReadOnly = true;
            // 
            // Objectname
            // 
            this.Objectname.HeaderText = "Object Name";
            this.Objectname.MinimumWidth = 125;
            this.Objectname.Name = "Objectname";
            this.Objectname.ReadOnly = true;
            // 
            // ObjectType
            // 
            this.ObjectType.HeaderText = "Object Type";
            this.ObjectType.MinimumWidth = 100;
            this.ObjectType.Name = "ObjectType";
            this.ObjectType.ReadOnly = true;
            // 
            // ParentObject
            // 
            this.ParentObject.HeaderText = "Parent Object";
            this.ParentObject.MinimumWidth = 100;
            this.ParentObject.Name = "ParentObject";
            this.ParentObject.ReadOnly = true;
            // 
            // toolStripMappingList
            // 
            this.toolStripMappingList.AntiAlias = true;
            this.toolStripMappingList.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStripMappingList.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStripMappingList.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMappingWizard,
            this.buttonItemMappingsSort,
            this.buttonItemMappingRefresh,
            this.buttonItemMappingsSave,
            this.buttonItemMappingsDelete});
            this.toolStripMappingList.Location = new System.Drawing.Point(0, 0);
            this.toolStripMappingList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.toolStripMappingList.Name = "toolStripMappingList";
            this.toolStripMappingList.Size = new System.Drawing.Size(915, 25);
            this.toolStripMappingList.Stretch = true;
            this.toolStripMappingList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolStripMappingList.TabIndex = 88;
            this.toolStripMappingList.TabStop = false;
            this.toolStripMappingList.Text = "bar1";
            // 
            // buttonItemMappingWizard
            // 
            this.buttonItemMappingWizard.Image = ControlResources.NewCardHS;
            this.buttonItemMappingWizard.Name = "buttonItemMappingWizard";
            this.buttonItemMappingWizard.Text = "buttonItem15";
            this.buttonItemMappingWizard.Tooltip = "Mapping Wizard";
            // 
            // buttonItemMappingsSort
            // 
            this.buttonItemMappingsSort.Image = ControlResources.SortHS;
            this.buttonItemMappingsSort.Name = "buttonItemMappingsSort";
            this.buttonItemMappingsSort.Text = "buttonItem15";
            this.buttonItemMappingsSort.Tooltip = "Sort";
            // 
            // buttonItemMappingRefresh
            // 
            this.buttonItemMappingRefresh.Image = ControlResources.refresh;
            this.buttonItemMappingRefresh.Name = "buttonItemMappingRefresh";
            this.buttonItemMappingRefresh.Text = "buttonItem17";
            this.buttonItemMappingRefresh.Tooltip = "Refresh";
            // 
            // buttonItemMappingsSave
            // 
            this.buttonItemMappingsSave.Image = ControlResources.SaveAll;
            this.buttonItemMappingsSave.Name = "buttonItemMappingsSave";
            this.buttonItemMappingsSave.Tooltip = "Save all Mappings";
            // 
            // buttonItemMappingsDelete
            // 
            this.buttonItemMappingsDelete.Image = ControlResources.DeleteHS;
            this.buttonItemMappingsDelete.Name = "buttonItemMappingsDelete";
            this.buttonItemMappingsDelete.Text = "buttonItem19";
            this.buttonItemMappingsDelete.Tooltip = "Delete selected mapping from list";
            // 
            // contextMenuStripDesigner
            // 
            this.contextMenuStripDesigner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDesignerProperties,
            this.toolStripDesignerSeparator1,
            this.toolStripMenuItemDesingerRemoveNode});
            this.contextMenuStripDesigner.Name = "contextMenuStripDesigner";
            this.contextMenuStripDesigner.Size = new System.Drawing.Size(197, 58);
            // 
            // toolStripMenuItemDesignerProperties
            // 
            this.toolStripMenuItemDesignerProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDesignerProperties.Image")));
            this.toolStripMenuItemDesignerProperties.Name = "toolStripMenuItemDesignerProperties";
            this.toolStripMenuItemDesignerProperties.Size = new System.Drawing.Size(196, 24);
            this.toolStripMenuItemDesignerProperties.Text = "Properties";
            // 
            // toolStripDesignerSeparator1
            // 
            this.toolStripDesignerSeparator1.Name = "toolStripDesignerSeparator1";
            this.toolStripDesignerSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // toolStripMenuItemDesingerRemoveNode
            // 
            this.toolStripMenuItemDesingerRemoveNode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDesingerRemoveNode.Image")));
            this.toolStripMenuItemDesingerRemoveNode.Name = "toolStripMenuItemDesingerRemoveNode";
            this.toolStripMenuItemDesingerRemoveNode.Size = new System.Drawing.Size(196, 24);
            this.toolStripMenuItemDesingerRemoveNode.Text = "Remove Mapping";
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // LineageMappingsDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerLineageMappings);
            this.Name = "LineageMappingsDesigner";
            this.Size = new System.Drawing.Size(915, 612);
            this.splitContainerLineageMappings.Panel1.ResumeLayout(false);
            this.splitContainerLineageMappings.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLineageMappings)).EndInit();
            this.splitContainerLineageMappings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolStripMappingDesigner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMappings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolStripMappingList)).EndInit();
            this.contextMenuStripDesigner.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Windows Form Designer generated code


        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.SplitContainer splitContainerLineageMappings;

        private DevComponents.Tree.Node node1;
        private DevComponents.Tree.Node TargetMap;
        private DevComponents.Tree.Node ParentChildMap;
        private DevComponents.Tree.Node ParentMap;
        private DevComponents.Tree.Node ParentCatalogNode;
        private DevComponents.Tree.Node node15;
        private DevComponents.Tree.Node node18;
        private DevComponents.Tree.Node node2;
        private DevComponents.Tree.ElementStyle elementStyle1;
        private DevComponents.Tree.Node SrcMap;
        private DevComponents.Tree.Node node3;
        private DevComponents.Tree.Node node4;
        private DevComponents.Tree.Node node5;
        private DevComponents.Tree.Node node6;
        private DevComponents.Tree.NodeConnector nodeConnector2;
        private DevComponents.Tree.NodeConnector nodeConnector1;
        private DevComponents.Tree.ElementStyle elementStyle3;
        private DevComponents.Tree.ElementStyle elementStyle2;

      
        private DevComponents.DotNetBar.Bar toolStripMappingDesigner;
        private DevComponents.DotNetBar.ButtonItem buttonItemMappingDesignerRefresh;
        private DevComponents.DotNetBar.ButtonItem buttonItemMappingDesignerSave;
        private DevComponents.DotNetBar.ButtonItem buttonItemMappingDesignerSaveAll;
        private DevComponents.DotNetBar.ButtonItem buttonItemMappingDesignerPrint;
        private DevComponents.DotNetBar.ComboBoxItem toolStripDropDownButtonLayout;
        private DevComponents.DotNetBar.ComboBoxItem toolStripDropDownButtonLayoutType;
        private DevComponents.DotNetBar.SliderItem trackBarMappingDesigner;
        #endregion

        private System.Windows.Forms.DataGridView dataGridViewMappings;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Catalog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Objectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParentObject;
        private DevComponents.DotNetBar.Bar toolStripMappingList;
        private DevComponents.DotNetBar.ButtonItem buttonItemMappingWizard;
        private DevComponents.DotNetBar.ButtonItem buttonItemMappingsSort;
        private DevComponents.DotNetBar.ButtonItem buttonItemMappingRefresh;
        private DevComponents.DotNetBar.ButtonItem buttonItemMappingsSave;
        private DevComponents.DotNetBar.ButtonItem buttonItemMappingsDelete;
        private ContextMenuStrip contextMenuStripDesigner;
        private ToolStripMenuItem toolStripMenuItemDesignerProperties;
        private ToolStripSeparator toolStripDesignerSeparator1;
        private ToolStripMenuItem toolStripMenuItemDesingerRemoveNode;
        private PrintPreviewDialog printPreviewDialog1;
        private DevComponents.Tree.TreeGX treeGX1;

    }
}
