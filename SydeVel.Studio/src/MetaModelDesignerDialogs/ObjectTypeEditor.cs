/*
 * Shows one object type's custom properties in a grid and lets the user add, delete, reorder, sort
 * and save them, with the selected property's attributes edited in the side editor.
 * LoadObjectTypeProperties reads the properties from the repository into
 * ObjectType.CustomProperties and rebuilds the grid, storing each CustomProperty object in its
 * row's Tag. SelectionChanged passes that Tag to metadataPropertiesEditor1 and sets which of its
 * fields are read-only for the property type. Save, delete and the side editor's change event all
 * work through the row Tags, so the Tags are the shared state between the grid, the editor and the
 * repository. ObjectType must be assigned before the form loads, because Load and every handler
 * read it. A toolbar button also opens the workflow rule-set editor for the type, then saves the
 * rules and runs them once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Workflow.Activities.Rules;
using System.Windows.Forms;
using System.Workflow.Activities.Rules.Design;
using System.Reflection;
using System.IO;
using DevComponents.DotNetBar;
using SydeVel.RulesEngine;
using SydeVel.ApplicationFramework;
using SydeVel.DataAccess;
using SydeVel.MetaModel;
using SydeVel.API;
using SydeVel.MetaModel.Generics;
using SydeVel.Studio.Security;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.Wizards;
using SydeVel.Studio.User_Controls;
using SydeVel.Studio.User_Controls.UITypeEditors;
using CustomProperty = SydeVel.MetaModel.CustomProperty;
using PropertyInfo = System.Reflection.PropertyInfo;

namespace SydeVel.Studio.MetaModelDesignerDialogs
{
    public partial class ObjectTypeEditor : Form
    {
        /// <summary>
        /// The string that the property grid's boolean conversion treats as true. Any other text
        /// converts to false.
        /// </summary>
        private const string Text_Yes = "Yes";
        private const string Text_No = "No";
        /// <summary>
        /// Backing field for ObjectType. Handlers use the field and the property interchangeably,
        /// so both refer to the same object.
        /// </summary>
        private ObjectType _ObjectType;
        /// <summary>
        /// One repository instance per dialog. It is used to read, delete and update properties, to
        /// update the object type on Close, and, through its DAL, to check whether a property is in
        /// use.
        /// </summary>
        private Repository REPOS = new Repository();
        /// <summary>
        /// Public so a caller can set it before showing the form. Load reads it to decide which
        /// controls are enabled or visible.
        /// </summary>
        public UserMode CurrentMode = UserMode.ReadOnly;
        /// <summary>
        /// Holds the description as it was when the form loaded. On Close it is compared with the
        /// text box to decide whether the object type is written back.
        /// </summary>
        private string OldMetadataDescription;
        /// <summary>
        /// Must be set before ShowDialog. Load, the property wizards and the rules editor all read
        /// the object type's ID and Name from here.
        /// </summary>
        public ObjectType ObjectType
        {
            get { return _ObjectType; }
            set { _ObjectType = value; }
        }

        /// <summary>
        /// The editor's change event is subscribed after InitializeComponent because
        /// metadataPropertiesEditor1 exists only after that call.
        /// </summary>
        public ObjectTypeEditor()
        {
            InitializeComponent();
            metadataPropertiesEditor1.OnCustomPropertyPropertiesChanged += metadataPropertiesEditor1_OnCustomPropertyPropertiesChanged;
        }

        /// <summary>
        /// The edited CustomProperty replaces the selected row's Tag, so a later save or delete
        /// works on the edited object. If no row is selected, the grid does not pick up the change.
        /// </summary>
        private void metadataPropertiesEditor1_OnCustomPropertyPropertiesChanged(SydeVel.MetaModel.CustomProperty customProperty)
        {
            if (dataGridViewObjectTypeProperties.SelectedRows.Count > 0)
                dataGridViewObjectTypeProperties.SelectedRows[0].Tag = customProperty;
        }

        /// <summary>
        /// Existing bindings are cleared first because adding a second binding for the same Text
        /// property throws. Whenever ObjectType is set, Load resets CurrentMode to ReadOnly before
        /// the mode checks, so a mode assigned by the caller is replaced in that case.
        /// </summary>
        private void ObjectTypeEditor_Load(object sender, EventArgs e)
        {
            textBoxMetadataDescription.DataBindings.Clear();
            if (ObjectType != null)
            {
                // The label and the read-only name box both show the type name. The grid caption
                // is built as "<name> - Defined Custom Properties".
                labelCustomProperties.Text = ObjectType.Name + " - Defined Custom Properties";
                textBoxObjectTypeName.Text = _ObjectType.Name;
                // Captured before the text box is bound, so this holds the stored description and
                // not a value typed by the user.
                OldMetadataDescription = ObjectType.MetadataDescription;
                checkBoxStronglyDefinedTaxonomy.Checked = ObjectType.TaxonomyIsStronglyDefined;
                LoadObjectTypeProperties();
                CurrentMode = UserMode.ReadOnly;
            }
            // In ReadOnly mode the description box is enabled for typing and the taxonomy check
            // box is hidden.
            if (CurrentMode == UserMode.ReadOnly)
            {
                buttonItemDeleteCustomProperty.Enabled = true;
                buttonItemDeleteCustomProperty.Enabled = true;

                textBoxMetadataDescription.Enabled = true;
                checkBoxStronglyDefinedTaxonomy.Visible = false;
            }
            // Expert users cannot edit the description column (index 2) or delete properties from
            // the context menu. The taxonomy check box shows the stored flag.
            if (CurrentMode == UserMode.ExpertUser)
            {
                dataGridViewObjectTypeProperties.Columns[2].ReadOnly = true;
                PopupObjectTypeProperties_Delete.Enabled = false;
                checkBoxStronglyDefinedTaxonomy.Visible = true;
                checkBoxStronglyDefinedTaxonomy.Checked = ObjectType.TaxonomyIsStronglyDefined;
            }
            // Edit mode makes the description column editable and enables delete. The taxonomy box
            // is forced to checked whatever the stored flag is.
            if (CurrentMode == UserMode.EditMode)
            {
                dataGridViewObjectTypeProperties.Columns[2].ReadOnly = false;
                PopupObjectTypeProperties_Delete.Enabled = true;
                checkBoxStronglyDefinedTaxonomy.Checked = true;
                checkBoxStronglyDefinedTaxonomy.Visible = true;
            }

            // The two-way binding writes text-box edits into ObjectType.MetadataDescription, by
            // default when the box is validated. buttonOK_Click relies on this binding, because it
            // writes the object itself and not the text.
            textBoxMetadataDescription.DataBindings.Add("Text", ObjectType, "MetadataDescription");
        }

        private void buttonCanel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The write happens only when the text differs from the loaded description. For example,
        /// "Orders" edited to "Orders v2" triggers UpdateObjectType, while an unchanged box skips
        /// it. The form closes in both cases.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxMetadataDescription.Text != OldMetadataDescription)
                REPOS.UpdateObjectType(_ObjectType);
            this.Close();
        }

        #region ObjectType Properties

        /// <summary>
        /// The wizard runs modally. The grid is reloaded whatever the wizard returns, so it shows
        /// exactly what the repository now holds.
        /// </summary>
        private void toolStripButtonObjectTypeProperties_New_Click(object sender, EventArgs e)
        {
            PropertyBuilderWizard pbWizard = new PropertyBuilderWizard();
            pbWizard.ObjectType = ObjectType;
            pbWizard.ShowDialog(this);
            LoadObjectTypeProperties();
        }

        /// <summary>
        /// Works only on the first selected row. A property still used by artifacts is refused with
        /// an error before any confirmation is asked. A confirmed delete goes by the property's ID
        /// and is followed by a full reload.
        /// </summary>
        private void toolStripButtonObjectTypeProperties_Delete_Click(object sender, EventArgs e)
        {
            if (dataGridViewObjectTypeProperties.SelectedRows.Count > 0)
            {
                string propertyName = ((CustomProperty)dataGridViewObjectTypeProperties.SelectedRows[0].Tag).Name;
                long ID = ((CustomProperty)dataGridViewObjectTypeProperties.SelectedRows[0].Tag).ID;
                DataAccessLayer DAL = new DataAccessLayer();
                if (DAL.CustomPropertyInUse((CustomProperty)dataGridViewObjectTypeProperties.SelectedRows[0].Tag) == true)
                {
                    MessageBox.Show("This Custom Property is in Use by Artifact(s) in the Repository! You will need to delete and purge those objects in order to remove the Custom Property.", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DialogResult result = MessageBox.Show("Are you sure you want to delete the property '" + propertyName + "'?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    REPOS.Delete_ObjectTypeProperty(ID);
                    LoadObjectTypeProperties();
                }
            }
        }

        /// <summary>
        /// Row index l and collection index l always match, because the rows are cleared and then
        /// added in collection order. The cell writes by position and the Tag assignments depend on
        /// that match.
        /// </summary>
        private void LoadObjectTypeProperties()
        {
            // Properties are re-read from the repository with DeletedMode.ExcludeDeleted and replace the
            // type's collection. Any unsaved grid edits, order changes or Tag changes are lost on
            // every reload.
            ObjectType.CustomProperties = REPOS.GetCustomProperties(0, _ObjectType.ID, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));

            // Clearing first makes the first added row index 0, which keeps the rows in step with
            // the loop counter.
            dataGridViewObjectTypeProperties.Rows.Clear();
            for (int l = 0; l < ObjectType.CustomProperties.Count; l++)
            {
                // The one-element array fills only the name column. The type, description and
                // Required cells are written by index below.
                dataGridViewObjectTypeProperties.Rows.Add(new[] { ObjectType.CustomProperties[l].Name });
                // The Tag is the same object held in ObjectType.CustomProperties, so changes made
                // through a row's Tag also change the collection entry.
                dataGridViewObjectTypeProperties.Rows[l].Tag = ObjectType.CustomProperties[l];
                // The columns give each row its text and check-box cells. Mono's grid inserts a
                // cell assigned through the indexer instead of replacing the one there, so no cell is
                // assigned here.
                // A stored type above zero is shown by its enum name. Otherwise the type is
                // inferred: exactly one valid value means a text property, and anything else,
                // including zero values, means a valid-values list. The inferred type is set only
                // in memory and persists only if the row is saved later.
                if ((long)ObjectType.CustomProperties[l].CustomPropertyType > 0)
                    dataGridViewObjectTypeProperties[1, l].Value = ObjectType.CustomProperties[l].CustomPropertyType.ToString();
                else if (ObjectType.CustomProperties[l].ValidValues.Length == 1)
                {
                    dataGridViewObjectTypeProperties[1, l].Value = "TEXT Property";
                    ((CustomProperty)dataGridViewObjectTypeProperties.Rows[l].Tag).CustomPropertyType = CustomPropertyTypes.TextProperty;
                }
                else
                {
                    dataGridViewObjectTypeProperties[1, l].Value = "Valid Values List";
                    ((CustomProperty)dataGridViewObjectTypeProperties.Rows[l].Tag).CustomPropertyType = CustomPropertyTypes.ValidValueListDropDown;
                }
                // Column 2 is the editable description. Save copies it back into the Tag.
                dataGridViewObjectTypeProperties[2, l].Value = ObjectType.CustomProperties[l].MetadataDescription;
                // Column 3 is the Required check box, which is hidden in the designer.
                dataGridViewObjectTypeProperties[3, l].Value = ObjectType.CustomProperties[l].ValueRequired;
                //select first row if available
                if (dataGridViewObjectTypeProperties.Rows.Count > 0)
                {
                    // Row 0 is selected again on each pass, so the selection stays on the first
                    // row while rows are added.
                    dataGridViewObjectTypeProperties.Rows[0].Selected = true;
                    metadataPropertiesEditor1.Focus();
                }
            }
            // After the loop, the current cell is moved to the first cell and the selection
            // handler is called directly, so the side editor shows the first property. With no
            // rows, the side editor is left as it was.
            if (dataGridViewObjectTypeProperties.Rows.Count > 0)
            {
                dataGridViewObjectTypeProperties.Refresh();
                dataGridViewObjectTypeProperties.CurrentCell = dataGridViewObjectTypeProperties.Rows[0].Cells[0];
                dataGridViewObjectTypeProperties_SelectionChanged(this, new EventArgs());
            }
        }

        private void toolStripButtonObjectTypeProperties_Refresh_Click(object sender, EventArgs e)
        {
            LoadObjectTypeProperties();
        }

        /// <summary>
        /// Sorts only the grid rows by the name column, and each Tag moves with its row. The
        /// collection and the repository keep their order, so the next reload shows the stored
        /// order again.
        /// </summary>
        private void toolStripButtonObjectTypeProperties_Sort_Click(object sender, EventArgs e)
        {
            dataGridViewObjectTypeProperties.Sort(dataGridViewObjectTypeProperties.Columns[0], ListSortDirection.Ascending);
        }

        private void PopupObjectTypeProperties_Refresh_Click(object sender, EventArgs e)
        {
            LoadObjectTypeProperties();
        }

        /// <summary>
        /// Uses the toolbar delete handler, so the in-use check and the confirmation apply to the
        /// menu command too.
        /// </summary>
        private void PopupObjectTypeProperties_Delete_Click(object sender, EventArgs e)
        {
            toolStripButtonObjectTypeProperties_Delete_Click(this, new EventArgs());
        }

        /// <summary>
        /// EndEdit commits a cell that is still being edited, so its text is read. Each row's
        /// description is copied into its Tag and saved. The result counts as success if any update
        /// returns an ID above zero. For example, three rows returning 12, 0 and 15 show the
        /// success message. The final reload discards grid order and any unsaved state.
        /// </summary>
        private void toolStripButtonObjectTypeProperties_Save_Click(object sender, EventArgs e)
        {
            bool result = false;
            dataGridViewObjectTypeProperties.EndEdit();
            for (int l = 0; l < dataGridViewObjectTypeProperties.Rows.Count; l++)
            {
                // Rows without a Tag are skipped and do not count toward the result.
                if ((CustomProperty)dataGridViewObjectTypeProperties.Rows[l].Tag != null)
                {
                    ((CustomProperty)dataGridViewObjectTypeProperties.Rows[l].Tag).MetadataDescription =
                        Convert.ToString(dataGridViewObjectTypeProperties.Rows[l].Cells[2].Value);

                    long ID = REPOS.UpdateObjectTypeProperty((CustomProperty)dataGridViewObjectTypeProperties.Rows[l].Tag);
                    if (ID > 0)
                        result = true;
                }
            }


            if (result)
            {
                MessageBox.Show("Custom Properties Updated Successfully!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("There was an problem updating Custom Properties at this time! You may also check the logs for more information", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            LoadObjectTypeProperties();
        }

        /// <summary>
        /// Any cell edit enables the save button on the top bar.
        /// </summary>
        private void dataGridViewObjectTypeProperties_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            buttonItemSaveCustomProperty.Enabled = true;
        }

        /// <summary>
        /// Shows the first selected row's property in a details dialog titled with the type name.
        /// The menu's Opening handler cancels when no row is selected, so a row is there when this
        /// runs from the menu.
        /// </summary>
        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PropertyDetails PD = new PropertyDetails();
            PD.Property = (CustomProperty)dataGridViewObjectTypeProperties.SelectedRows[0].Tag;
            PD.Text = "Object Type - " + ObjectType.Name;
            PD.ShowDialog(this);
        }

        private void PopupObjectTypeProperties_MoveUp_Click(object sender, EventArgs e)
        {
            // Cell values are copied, as strings, into the re-inserted row, and its Tag goes with
            // it. For example, a row at index 3 is removed and reinserted at index 2. The
            // Opening handler disables Move Up for index 0, so the index stays at zero or above.
            int rowIndex = dataGridViewObjectTypeProperties.SelectedRows[0].Index;
            string[] rowData = new string[dataGridViewObjectTypeProperties.SelectedRows[0].Cells.Count];
            for (int l = 0; l < dataGridViewObjectTypeProperties.SelectedRows[0].Cells.Count; l++)
            {
                rowData[l] = dataGridViewObjectTypeProperties.SelectedRows[0].Cells[l].Value.ToString();
            }
            object tag = dataGridViewObjectTypeProperties.SelectedRows[0].Tag;
            dataGridViewObjectTypeProperties.Rows.RemoveAt(dataGridViewObjectTypeProperties.SelectedRows[0].Index);
            rowIndex--;
            dataGridViewObjectTypeProperties.Rows.Insert(rowIndex, rowData);
            dataGridViewObjectTypeProperties.Rows[rowIndex].Tag = tag;
            // Because the grid allows only one selected row, selecting the moved row also
            // deselects the others and updates the side editor through SelectionChanged.
            dataGridViewObjectTypeProperties.Rows[rowIndex].Selected = true;
        }

        /// <summary>
        /// Reordering changes only the grid, because save copies only the description into each
        /// Tag. Removal comes before insertion, so the target index is counted in the shortened
        /// list. For example, with rows A, B, C and B selected at index 1, removing B leaves A, C,
        /// and inserting at index 2 gives A, C, B.
        /// </summary>
        private void PopupObjectTypeProperties_MoveDown_Click(object sender, EventArgs e)
        {
            int rowIndex = dataGridViewObjectTypeProperties.SelectedRows[0].Index;
            string[] rowData = new string[dataGridViewObjectTypeProperties.SelectedRows[0].Cells.Count];
            for (int l = 0; l < dataGridViewObjectTypeProperties.SelectedRows[0].Cells.Count; l++)
            {
                rowData[l] = dataGridViewObjectTypeProperties.SelectedRows[0].Cells[l].Value.ToString();
            }
            object tag = dataGridViewObjectTypeProperties.SelectedRows[0].Tag;
            dataGridViewObjectTypeProperties.Rows.RemoveAt(dataGridViewObjectTypeProperties.SelectedRows[0].Index);
            // The Opening handler disables Move Down on the last row, so index + 1 is at most the
            // row count after removal, which Insert accepts.
            rowIndex++;
            dataGridViewObjectTypeProperties.Rows.Insert(rowIndex, rowData);
            dataGridViewObjectTypeProperties.Rows[rowIndex].Tag = tag;
            dataGridViewObjectTypeProperties.Rows[rowIndex].Selected = true;
        }

        private void dataGridViewObjectTypeProperties_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        /// <summary>
        /// With no selected row the menu is cancelled and does not open. Move Up is disabled on the
        /// first row and Move Down on the last. With a single row, both are disabled.
        /// </summary>
        private void PopupObjectTypeProperties_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (dataGridViewObjectTypeProperties.SelectedRows.Count > 0)
            {
                if (dataGridViewObjectTypeProperties.SelectedRows[0].Index == 0)
                    this.PopupObjectTypeProperties_MoveUp.Enabled = false;
                else this.PopupObjectTypeProperties_MoveUp.Enabled = true;

                if (dataGridViewObjectTypeProperties.SelectedRows[0].Index == dataGridViewObjectTypeProperties.Rows.Count - 1)
                    this.PopupObjectTypeProperties_MoveDown.Enabled = false;
                else this.PopupObjectTypeProperties_MoveDown.Enabled = true;
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// A right click on a cell selects that row before the context menu opens, so menu commands
        /// act on the clicked property. Clicks on headers or empty space leave the selection
        /// unchanged.
        /// </summary>
        private void dataGridViewObjectTypeProperties_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTest = dataGridViewObjectTypeProperties.HitTest(e.X, e.Y);
                if (hitTest.Type == DataGridViewHitTestType.Cell)
                {
                    if (!dataGridViewObjectTypeProperties.Rows[hitTest.RowIndex].Selected)
                    {
                        dataGridViewObjectTypeProperties.ClearSelection();
                        dataGridViewObjectTypeProperties.Rows[hitTest.RowIndex].Selected = true;
                    }
                }
            }
            // A left press on a cell starts a move drag that carries the cell's value as a string.
            // Nothing is started when that value is null or not text (the Required check box).
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hitTest = dataGridViewObjectTypeProperties.HitTest(e.X, e.Y);
                // HitTest returns -1 for the row and column when the point is outside any cell, so
                // these checks restrict dragging to real cells.
                if (hitTest.RowIndex >= 0 && hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                {
                    string DragObject = dataGridViewObjectTypeProperties.Rows[hitTest.RowIndex].Cells[hitTest.ColumnIndex].Value as string;
                    if (DragObject != null)
                    {
                        if (!dataGridViewObjectTypeProperties.Rows[hitTest.RowIndex].Selected)
                        {
                            dataGridViewObjectTypeProperties.ClearSelection();
                            dataGridViewObjectTypeProperties.Rows[hitTest.RowIndex].Selected = true;
                        }

                        // DoDragDrop does not return until the drag ends, so the rest of the mouse
                        // handling waits for the drop or its cancellation.
                        dataGridViewObjectTypeProperties.DoDragDrop(DragObject, System.Windows.Forms.DragDropEffects.Move);
                    }
                }
            }
        }

        /// <summary>
        /// Every drag entering the grid is offered a move, whatever data it carries.
        /// </summary>
        private void dataGridViewObjectTypeProperties_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// While a drag is over the grid, the row that HitTest reports for the drag position
        /// becomes the only selected row.
        /// </summary>
        private void dataGridViewObjectTypeProperties_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            DataGridView.HitTestInfo hitTest = dataGridViewObjectTypeProperties.HitTest(e.X, e.Y);
            if (hitTest.RowIndex >= 0 && hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                if (!dataGridViewObjectTypeProperties.Rows[hitTest.RowIndex].Selected)
                {
                    dataGridViewObjectTypeProperties.ClearSelection();
                    dataGridViewObjectTypeProperties.Rows[hitTest.RowIndex].Selected = true;
                }
        }

        private void dataGridViewObjectTypeProperties_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
        }

        private void dataGridViewObjectTypeProperties_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridViewObjectTypeProperties_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        private void dataGridViewObjectTypeProperties_CellMouseMove(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
        }

        private void dataGridViewObjectTypeProperties_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        #endregion
        #region PropertyGrid Events

        private void advPropertyGrid_PropertyEditor_ConvertPropertyValueToString(object sender, ConvertValueEventArgs e)
        {
        }

        /// <summary>
        /// Only boolean properties are handled here: the exact text "Yes" becomes true and any
        /// other text becomes false. Other property types keep IsConverted false, so the grid
        /// converts them in its usual way.
        /// </summary>
        private void advPropertyGrid_PropertyEditor_ConvertFromStringToPropertyValue(object sender, ConvertValueEventArgs e)
        {
            if (e.PropertyDescriptor.PropertyType == typeof(bool))
            {
                if (e.StringValue == Text_Yes)
                {
                    e.TypedValue = true;
                }
                else
                {
                    e.TypedValue = false;
                }
                e.IsConverted = true;
            }
        }

        /// <summary>
        /// For each property type the grid's settings are cleared, InputMask and/or ValidValues are
        /// made read-only, and then the property is handed to the editor and the editor is
        /// initialized. The settings are added before Initialize so that the editor is built with
        /// them.
        /// </summary>
        private void dataGridViewObjectTypeProperties_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewObjectTypeProperties.SelectedRows.Count > 0)
            {
                CustomProperty property = (CustomProperty)dataGridViewObjectTypeProperties.SelectedRows[0].Tag;
                if (property != null)
                    switch (property.CustomPropertyType)
                    {
                        // Plain text properties have neither a mask nor a value list, so both
                        // fields are locked.
                        case CustomPropertyTypes.TextProperty:
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
                            PropertySettings ps0 = new PropertySettings("InputMask");
                            ps0.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(ps0);
                            PropertySettings ps = new PropertySettings("ValidValues");
                            ps.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                            metadataPropertiesEditor1.CustomProperty = property;
                            metadataPropertiesEditor1.Initialize(MetadataPropertiesEditor.DomainPropertyTypesToDisplay.CustomProperties, SecurityDisableFlags.none);
                            break;
                        // The mask stays editable only while no artifact uses the property,
                        // because the repository check locks it once the property is in use.
                        case CustomPropertyTypes.TextPropertyWithMask:
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
                            PropertySettings ps2 = new PropertySettings("ValidValues");
                            ps2.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(ps2);
                            if (REPOS.DAL.CustomPropertyInUse(property))
                            {
                                PropertySettings ps1 = new PropertySettings("InputMask");
                                ps1.ReadOnly = true;
                                metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(ps1);
                            }
                            metadataPropertiesEditor1.CustomProperty = property;
                            metadataPropertiesEditor1.Initialize(MetadataPropertiesEditor.DomainPropertyTypesToDisplay.CustomProperties, SecurityDisableFlags.none);
                            break;
                        // For a valid-values list only the mask is locked, so the list of values
                        // stays editable.
                        case CustomPropertyTypes.ValidValueListDropDown:
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
                            PropertySettings ps3 = new PropertySettings("InputMask");
                            ps3.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(ps3);
                            metadataPropertiesEditor1.CustomProperty = property;
                            metadataPropertiesEditor1.Initialize(MetadataPropertiesEditor.DomainPropertyTypesToDisplay.CustomProperties, SecurityDisableFlags.none);
                            break;
                        case CustomPropertyTypes.CategoryList:
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
                            PropertySettings ps4 = new PropertySettings("InputMask");
                            ps4.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(ps4);
                            PropertySettings ps5 = new PropertySettings("ValidValues");
                            ps5.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(ps5);
                            metadataPropertiesEditor1.CustomProperty = property;
                            metadataPropertiesEditor1.Initialize(MetadataPropertiesEditor.DomainPropertyTypesToDisplay.CustomProperties, SecurityDisableFlags.none);
                            break;
                        // The property's InputMask holds a serialized DateTimePickerConfig. Its
                        // format settings configure the DefaultValue date editor, and DateTimeType
                        // is converted to an integer and cast to the picker's format enum.
                        case CustomPropertyTypes.DateTimePicker:
                            SydeVel.Interface.PropertyEditorControls.DateTimePickerConfig dtpconfig = new SydeVel.Interface.PropertyEditorControls.DateTimePickerConfig();
                            dtpconfig = (SydeVel.Interface.PropertyEditorControls.DateTimePickerConfig)SydeVel.IO.Serialization.Deserialize(property.InputMask, typeof(SydeVel.Interface.PropertyEditorControls.DateTimePickerConfig));
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
                            PropertySettings ps6 = new PropertySettings("InputMask");
                            ps6.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(ps6);
                            PropertySettings ps7 = new PropertySettings("ValidValues");
                            ps7.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(ps7);
                            PropertySettings defaultValueProp = new PropertySettings("DefaultValue");
                            PropertyDateTimeEditor dateTimeEditor = new PropertyDateTimeEditor();
                            dateTimeEditor.CustomFormat = dtpconfig.CustomFormat;
                            dateTimeEditor.Format = (DevComponents.Editors.eDateTimePickerFormat)Convert.ToInt32(dtpconfig.DateTimeType);
                            defaultValueProp.ValueEditor = dateTimeEditor;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(defaultValueProp);
                            metadataPropertiesEditor1.CustomProperty = property;
                            metadataPropertiesEditor1.Initialize(MetadataPropertiesEditor.DomainPropertyTypesToDisplay.CustomProperties, SecurityDisableFlags.none);
                            break;
                        case CustomPropertyTypes.OverrideableTimedSensitiveDateProperty:
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
                            PropertySettings ps10 = new PropertySettings("InputMask");
                            ps10.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(ps10);
                            PropertySettings ps11 = new PropertySettings("ValidValues");
                            ps11.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(ps11);
                            metadataPropertiesEditor1.CustomProperty = property;
                            metadataPropertiesEditor1.Initialize(MetadataPropertiesEditor.DomainPropertyTypesToDisplay.CustomProperties, SecurityDisableFlags.none);
                            break;
                        // Besides locking both text fields, the default value of a numeric
                        // property is edited with an integer editor limited to the range 0 to
                        // 32767.
                        case CustomPropertyTypes.Numeric:
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
                            PropertySettings p15 = new PropertySettings("ValidValues");
                            p15.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(p15);
                            PropertySettings p17 = new PropertySettings("InputMask");
                            p17.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(p17);
                            PropertySettings p16 = new PropertySettings("DefaultValue");
                            p16.ValueEditor = new PropertyIntegerEditor(0, 32767);
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(p16);
                            metadataPropertiesEditor1.CustomProperty = property;
                            metadataPropertiesEditor1.Initialize(MetadataPropertiesEditor.DomainPropertyTypesToDisplay.CustomProperties, SecurityDisableFlags.none);
                            break;
                        case CustomPropertyTypes.Base64ImageType:
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
                            PropertySettings p12 = new PropertySettings("InputMask");
                            p12.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(p12);
                            PropertySettings p13 = new PropertySettings("ValidValues");
                            p13.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(p13);
                            metadataPropertiesEditor1.CustomProperty = property;
                            metadataPropertiesEditor1.Initialize(MetadataPropertiesEditor.DomainPropertyTypesToDisplay.CustomProperties, SecurityDisableFlags.none);
                            break;
                        case CustomPropertyTypes.ExtendedLookupProperty:
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
                            PropertySettings p18 = new PropertySettings("InputMask");
                            p18.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(p18);
                            PropertySettings p19 = new PropertySettings("ValidValues");
                            p19.ReadOnly = true;
                            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Add(p19);
                            metadataPropertiesEditor1.CustomProperty = property;
                            metadataPropertiesEditor1.Initialize(MetadataPropertiesEditor.DomainPropertyTypesToDisplay.CustomProperties, SecurityDisableFlags.none);
                            break;
                        default:
                            metadataPropertiesEditor1.CustomProperty = property;
                            metadataPropertiesEditor1.Initialize(MetadataPropertiesEditor.DomainPropertyTypesToDisplay.CustomProperties, SecurityDisableFlags.none);
                            break;
                    }
            }
        }

        /// <summary>
        /// Creates a simple property through the input-mask form for this object type, then reloads
        /// the grid so the new property appears.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            FormInputMask formInputMask = new FormInputMask();
            formInputMask.ObjectType = ObjectType;
            formInputMask.ShowDialog(this);
            LoadObjectTypeProperties();
        }

        /// <summary>
        /// Supplies an editor only for the DefaultValue field, chosen by the selected row's
        /// property type. Other types and fields leave EditorSpecified false, so the grid uses its
        /// own editor.
        /// </summary>
        private void advPropertyGrid1_ProvideUITypeEditor(object sender, DevComponents.DotNetBar.ProvideUITypeEditorEventArgs e)
        {
            CustomPropertyTypes cpType = ((CustomProperty)dataGridViewObjectTypeProperties.SelectedRows[0].Tag).CustomPropertyType;
            if (e.PropertyName == "DefaultValue")
            {
                if (cpType == CustomPropertyTypes.CategoryList)
                {
                    e.UITypeEditor = new CategoriesPickerUIEditor();
                    e.EditorSpecified = true;
                }
                if (cpType == CustomPropertyTypes.TextPropertyWithMask)
                {
                    e.UITypeEditor = new MaskedValueEditor();
                    e.EditorSpecified = true;
                }
                if (cpType == CustomPropertyTypes.ValidValueListDropDown)
                {
                    e.UITypeEditor = new DropDownListPropertyEditor();
                    e.EditorSpecified = true;
                }
                if (cpType == CustomPropertyTypes.TextProperty)
                {
                    e.UITypeEditor = new DevComponents.DotNetBar.Design.TextMarkupUIEditor();
                    e.EditorSpecified = true;
                }
            }
        }


        private void buttonX1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses reflection to write each public property name and value of the artifact to the
        /// console, one line per property.
        /// </summary>
        private static void PrintProperties(RuleArtifact myOrder)
        {
            Type myType = myOrder.GetType();
            PropertyInfo[] myPropInfo = myType.GetProperties();
            foreach (PropertyInfo p in myPropInfo)
            {
                Console.WriteLine("{0}= {1}", p.Name, p.GetValue(myOrder, null));
            }
        }

        /// <summary>
        /// Looks up the rule dialog's child controls by name and re-anchors them, so the rules list
        /// and panel stretch when the dialog, now sizable, is resized. The Controls name indexer
        /// returns null for an unknown name, so a name missing from the dialog throws here. The
        /// minimum size is 580 by 440.
        /// </summary>
        private void MakeRuleSetDialogResizable(RuleSetDialog ruleSetDialog)
        {
            ruleSetDialog.Text = "SydeVel Processing Rules Set for Object Type [" + _ObjectType.Name + "]";
            ruleSetDialog.Controls["pictureBoxHeader"].Visible = true;
            ruleSetDialog.Controls["pictureBoxHeader"].BackgroundImage = ControlResources.TYPEMaster;
            ruleSetDialog.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            ruleSetDialog.HelpButton = false;
            ruleSetDialog.MaximizeBox = true;
            ruleSetDialog.MinimumSize = new System.Drawing.Size(580, 440);
            ruleSetDialog.Controls["okCancelTableLayoutPanel"].Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ruleSetDialog.Controls["rulesGroupBox"].Controls["panel1"].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ruleSetDialog.Controls["rulesGroupBox"].Controls["panel1"].Controls["chainingBehaviourComboBox"].Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ruleSetDialog.Controls["rulesGroupBox"].Controls["panel1"].Controls["chainingLabel"].Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ruleSetDialog.Controls["rulesGroupBox"].Controls["panel1"].Controls["rulesListView"].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Opens the mask editor modally, owned by this form.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            MaskEditor dlgMaskEditor = new MaskEditor();
            dlgMaskEditor.ShowDialog(this);
        }

        private void warningBox1_OptionsClick(object sender, EventArgs e)
        {
        }

        private void buttonItemProcessingRules_Click(object sender, EventArgs e)
        {
            // A failure to load, save or execute the rules ends the action with an error message.
            try
            {
                RulesManager RMGR = new RulesManager();
                //set the rules engine context
                MetadataObject meta = new MetadataObject();
                meta.ObjectTypeID = _ObjectType.ID;
                meta.ObjectTypeName = _ObjectType.Name;
                MetadataObject objMetaObject = new MetadataObject();
                objMetaObject.ObjectTypeID = _ObjectType.ID;
                RuleArtifact objRuleArtifact = new RuleArtifact(objMetaObject, REPOS);
                RuleSet rSet = null;
                // The dialog edits rules written against the RuleArtifact type, starting from the
                // rule set stored for this object type's ID.
                RuleSetDialog ruleSetDialog = new RuleSetDialog(typeof(RuleArtifact), null, RMGR.GetRuleSet(_ObjectType.ID));
                MakeRuleSetDialogResizable(ruleSetDialog);
                DialogResult dlgResult = ruleSetDialog.ShowDialog(); ;

                // If the user cancels, nothing is saved or run and the stored rules stay as they
                // were.
                if (dlgResult == DialogResult.OK)
                {
                    rSet = ruleSetDialog.RuleSet;
                    rSet.Description = "Integration Rule";
                    rSet.Name = _ObjectType.Name;
                    // The rule set is saved first, under the object type's name, and then executed
                    // once. That run uses an artifact whose metadata object carries only the
                    // ObjectTypeID.
                    // SaveRules logs its own failure and returns 0.
                    if (RMGR.SaveRules(objRuleArtifact, rSet, ObjectType.ID) == 0)
                        MessageBox.Show("There was an problem saving the Rules at this time! You may also check the logs for more information", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    RMGR.ExecuteRules(rSet, ref objRuleArtifact);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The help path is built by plain concatenation, so IncludeFolder must end with a path
        /// separator. A missing file makes the StreamReader throw, and this method does not catch
        /// it.
        /// </summary>
        private void buttonItem1_Click(object sender, EventArgs e)
        {
            TextEdit dlgEdit = new TextEdit();
            dlgEdit.IsReadOnly = true;
            dlgEdit.Text = "Metadata Integation Rules Engine Help";
            StreamReader reader = new StreamReader(Configuration.IncludeFolder + "RulesEngineHelp.htm");
            string txt = reader.ReadToEnd();
            reader.Close();
            dlgEdit.LongText = txt;
            dlgEdit.ShowDialog();
        }

        /// <summary>
        /// The hidden toolbar's save button runs the same save as the save button on the top bar.
        /// </summary>
        private void buttonSaveAllChanges_Click(object sender, EventArgs e)
        {
            toolStripButtonObjectTypeProperties_Save_Click(sender, e);
        }

        /// <summary>
        /// Sets the changed field on the selected row's property by reflection, using the field
        /// name as the property name, and writes the property to the repository at once, without
        /// waiting for Save. A name that CustomProperty lacks makes GetProperty return null, and
        /// SetValue then throws.
        /// </summary>
        private void advPropertyGrid1_ValidatePropertyValue(object sender, ValidatePropertyValueEventArgs e)
        {
            CustomProperty property = (CustomProperty)dataGridViewObjectTypeProperties.SelectedRows[0].Tag;
            PropertyInfo info = typeof(CustomProperty).GetProperty(e.PropertyName);
            info.SetValue(property, e.NewValue, null);
            REPOS.UpdateObjectTypeProperty(property);
        }

        private void categoriesDropDownPicker1_Click(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
