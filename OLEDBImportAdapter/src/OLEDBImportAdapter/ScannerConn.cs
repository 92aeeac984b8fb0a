/*
 * Shows a dialog where the user sets up an OLE DB connection, picks a table and maps its columns
 * onto metadata object fields (name, description, comments, body, properties) and a repository
 * object type, then writes these choices into the scanner arguments. Each mapping combo box and
 * the property list are bound to their own BindingRangeList, so code changes the lists, not the
 * controls' items. When a saved connection string exists, the constructor restores state in a
 * fixed order: tables, then the selected table, then its columns, then the saved mapping. The
 * mapping can only match items already in the column lists. Changing the table or the connection
 * reloads the columns through GetColumnInfo. Preview and OK both build the mapping from the
 * current selections with GetObjectMapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SydeVel.ApplicationFramework;
using SydeVel.Interface;
using SydeVel.Utilities;
using SydeVel.API;
using    SydeVel.Adapter.DataModel;
using SydeVel.ScanEngine;
using SydeVel.MetaModel;

namespace OLEDBImportAdapter
{
    public class ScannerConn : Form
    {
        /// <summary>
        /// Keys into ScanArgs.CustomProperties. The constructor reads them and btnOk_Click writes
        /// them, so both sides must keep using the same keys.
        /// </summary>
        public static readonly string OLEDB_CONNSTRING = "OleDbConnString";
        public static readonly string OLEDB_TABLE = "OleDbTable";
        public static readonly string MAPPING_CONFIG = "MappingConfig";

        /// <summary>
        /// Held with normal ";" separators while the form is open. A null or whitespace value means
        /// no connection is set up: the constructor then skips loading, and btnOk_Click refuses to
        /// save.
        /// </summary>
        private string mConnectionString;
        private readonly IScannerArguments mScannerArgs;
        /// <summary>
        /// Holds one "Schema.Name" string per table, built in GetTableInfo.
        /// </summary>
        private readonly BindingRangeList<string> mTableInfos = new BindingRangeList<string>();
        /// <summary>
        /// These five lists all get the same column names from AddRangeToObjectBindingLists.
        /// ResetComboBox puts "Not Mapped" at index 0 of the four combo lists, which is why index 0
        /// means unmapped.
        /// </summary>
        private readonly BindingRangeList<string> mNames = new BindingRangeList<string>();
        private readonly BindingRangeList<string> mDescriptions = new BindingRangeList<string>();
        private readonly BindingRangeList<string> mComments = new BindingRangeList<string>();
        private readonly BindingRangeList<string> mBodyLongTexts = new BindingRangeList<string>();
        private readonly BindingRangeList<string> mProperties = new BindingRangeList<string>();
        /// <summary>
        /// Index 0 is always the placeholder added in the constructor, and repository types follow
        /// it. The enable checks treat SelectedIndex &gt;= 1 as a real type.
        /// </summary>
        private readonly BindingRangeList<ObjectType> mObjectTypes = new BindingRangeList<ObjectType>();
        private Repository mRepository;
        private IContainer components;
        private Label lblProperties;
        private ListBox lbProperties;
        private ComboBox cmboBodyLongText;
        private ComboBox cmboName;
        private Label lblBodyLongText;
        private ComboBox cmboComments;
        private Label lblComments;
        private ComboBox cmboDescription;
        private Label lblDescription;
        private Label lblObjectName;
        private Label lblTable;
        private ComboBox cmboTables;
        private GroupBox gbObjectMapping;
        private GroupBox gbObjectType;
        private ComboBox cmboObjectType;
        private Label lblObjectType;
        private Button btnPreview;
        private ErrorProvider mErrorProvider;
        private Button btnCancel;
        private Button btnOk;
        private Panel pnlHeader;
        private Label lblOleDb;
        private Button bntMetaBrowse;
        private Label lblMetadataCatalogName;
        private Label lblMetadataSourceName;
        private TextBox tbMetadataCatalogName;
        private TextBox tbMetadataSourceName;
        private CheckBox cbFullLoad;
        private Label lblConnectionInfo;
        private Button btnConfigure;
        private TextBox textBox1;
        private RichTextBox richTextBox1;
        private GroupBox groupBox1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TextBox textBoxConnection;

        public ScannerConn(IScannerArguments argsWrapper, Repository repository)
        {
            InitializeComponent();
            this.mScannerArgs = argsWrapper;
            this.mRepository = repository;

            btnOk.Enabled = false;
            btnPreview.Enabled = false;
            cmboTables.DataSource = mTableInfos;
            cmboTables.DisplayMember = @"Name";
            cmboName.DataSource = mNames;
            cmboName.DisplayMember = @"Value";
            cmboDescription.DataSource = mDescriptions;
            cmboDescription.DisplayMember = @"Value";
            cmboComments.DataSource = mComments;
            cmboComments.DisplayMember = @"Value";
            cmboBodyLongText.DataSource = mBodyLongTexts;
            cmboBodyLongText.DisplayMember = @"Value";
            lbProperties.DataSource = mProperties;
            lbProperties.DisplayMember = @"Value";
            // The placeholder goes in first so that its index is 0, ahead of the repository types.
            mObjectTypes.Add(new ObjectType { Name = "Select an object type" });
            mObjectTypes.AddRange(mRepository.GetObjectTypesDetail(new RepositoryQueryResultArgs { DeletedResultsBehavior = RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted }));
            cmboObjectType.DataSource = mObjectTypes;
            cmboObjectType.DisplayMember = @"Name";
            

            tbMetadataSourceName.Text = argsWrapper.ScanArgs.DataSource;
            tbMetadataCatalogName.Text = argsWrapper.ScanArgs.Catalog;

            var connectionString = argsWrapper.ScanArgs.CustomProperties[OLEDB_CONNSTRING];
            if (!string.IsNullOrWhiteSpace(connectionString))
            {
                // Saved strings separate their parts with ":::" (written by btnOk_Click). For
                // example, "Provider=P:::Data Source=D" becomes "Provider=P;Data Source=D".
                connectionString = connectionString.Replace(@":::", @";");
            }
            this.mConnectionString = connectionString;
            if (!string.IsNullOrWhiteSpace(mConnectionString))
            {
                try
                {
                    // The order matters: the table must be in mTableInfos before it can be
                    // selected, and the columns must be loaded before LoadObjectMapping can select
                    // them.
                    GetTableInfo();
                    cmboTables.SelectedItem = argsWrapper.ScanArgs.CustomProperties[OLEDB_TABLE];
                    GetColumnInfo();

                    //
                    // initialize mapping from saved config
                    //
                    var mapping = MetaObjectMapping.FromJSON(argsWrapper.ScanArgs.CustomProperties[MAPPING_CONFIG]);
                    LoadObjectMapping(mapping);
                }
                catch (Exception ex)
                {
                    // Any failure while restoring is only reported. The form still opens with
                    // whatever had loaded up to that point.
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Fills the tables combo with "Schema.Name" entries. Exceptions propagate to the caller.
        /// </summary>
        private void GetTableInfo()
        {
            // A connection is opened just for reading the table list and is disposed when the
            // using block ends.
            using (var conn = new OleDbConnection(mConnectionString))
            {
                conn.Open();
                // Clearing first means a reconfigured connection replaces the old table list
                // instead of adding to it.
                mTableInfos.Clear();
                mTableInfos.AddRange(TableInfos.GetTableInfos(conn).
                                     Select(tableInfo => tableInfo.Schema + "." + tableInfo.Name).
                                     ToList());
            }
        }

        //
        // setting the gui assumes that the metadata mapping being loaded is valid for the selected table
        // it probably won't work well if that is not true
        //
        private void LoadObjectMapping(MetaObjectMapping objectMapping)
        {
            // Adding a value to this collection selects the matching item in lbProperties, so each
            // saved Property entry becomes a selected row.
            var shadowListBox = new ListBox.SelectedObjectCollection(lbProperties);

            foreach (var mo in objectMapping)
            {
                switch (mo.MapType)
                {
                    case MetaObjectMapType.Name: cmboName.SelectedItem = mo.Value; break;
                    case MetaObjectMapType.Description: cmboDescription.SelectedItem = mo.Value; break;
                    case MetaObjectMapType.Comment : cmboComments.SelectedItem = mo.Value; break;
                    case MetaObjectMapType.Body: cmboBodyLongText.SelectedItem = mo.Value; break;
                    case MetaObjectMapType.ObjectType:
                        // Index of the saved object type name in mObjectTypes. If no name matches,
                        // the placeholder is selected.
                        var idx = -1;
                        var found = false;
                        foreach (var type in mObjectTypes)
                        {
                            ++idx;
                            if (mo.Value == type.Name)
                            {
                                found = true;
                                break;
                            }
                        }
                        // Example: with mObjectTypes = [placeholder, "Table", "View"] and a saved
                        // "View", idx stops at 2 and found is true, so index 2 is selected. An
                        // unknown name leaves found false, and index 0 is selected.
                        cmboObjectType.SelectedIndex = found ? idx : 0; break;
                    case MetaObjectMapType.Property: shadowListBox.Add(mo.Value); break;
                }
            }
        }

        private void ResetObjectMappingControls()
        {
            // "Not Mapped" becomes the first entry of every combo list. It is also the value
            // GetObjectMapping records for a field the user leaves unmapped.
            var notMappedString = "Not Mapped";
            ResetComboBoxes(notMappedString);
            ResetListBoxes();
        }

        /// <summary>
        /// Relies on the DataSource set in the constructor, because the cast needs an IList. Clear
        /// followed by Add leaves exactly one entry, the default.
        /// </summary>
        private void ResetComboBox(ComboBox comboBox, string defaultValue)
        {
            ((IList)comboBox.DataSource).Clear();
            ((IList)comboBox.DataSource).Add(defaultValue);
        }

        private void ResetComboBoxes(string defaultValue)
        {
            ResetComboBox(cmboName, defaultValue);
            ResetComboBox(cmboDescription, defaultValue);
            ResetComboBox(cmboComments, defaultValue);
            ResetComboBox(cmboBodyLongText, defaultValue);
        }

        /// <summary>
        /// The property list gets no placeholder, so an empty selection means no properties are
        /// mapped.
        /// </summary>
        private void ResetListBox(ListBox listBox)
        {
            ((IList)listBox.DataSource).Clear();
        }

        private void ResetListBoxes()
        {
            ResetListBox(lbProperties);
        }

        /// <summary>
        /// Callers pass a materialized list, so each of the five AddRange calls adds the same names
        /// in the same order.
        /// </summary>
        private void AddRangeToObjectBindingLists(IEnumerable items)
        {
            mNames.AddRange(items);
            mDescriptions.AddRange(items);
            mComments.AddRange(items);
            mBodyLongTexts.AddRange(items);
            mProperties.AddRange(items);
            // Clears any selection left in the multi-select property list after the rebind, so no
            // property starts out mapped.
            lbProperties.SelectedIndex = -1;
        }

        #region User Events

        private void cmboTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The finally block always restores the cursor, even when loading the columns
                // throws.
                Cursor.Current = Cursors.WaitCursor;
                GetColumnInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void GetColumnInfo()
        {
            // The reset runs before the load, so each combo list ends up as "Not Mapped" followed
            // by the columns. Column i therefore sits at index i+1.
            ResetObjectMappingControls();
            using (var conn = new OleDbConnection(mConnectionString))
            {
                conn.Open();
                AddRangeToObjectBindingLists(ColumnInfos.
                                             GetColumnInfos(conn, (string)cmboTables.SelectedValue).
                                             Select(columnInfo => columnInfo.Name).
                                             ToList());
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Passes 0 when "Load all data" is checked and 50 otherwise.
                var previewRowLimit = (cbFullLoad.Checked) ? 0 : 50;
                var objectMapping = GetObjectMapping();
                var objectPreview = new MetaObjectPreview(OLEDBImportProcessor.GetMetaObjects(mConnectionString, (string)cmboTables.SelectedItem, objectMapping, previewRowLimit));
                // The mapping is emptied once GetMetaObjects has used it, before the preview
                // dialog is shown.
                objectMapping.Clear();
                objectPreview.ShowDialog();
                // OK is enabled only after a preview finishes without an exception.
                btnOk.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private MetaObjectMapping GetObjectMapping()
        {
            // Adds one entry for each of the four combos and one for the object type, then one per
            // selected property. With two properties selected, the mapping has 7 entries. Unmapped
            // combos contribute "Not Mapped".
            var objectMapping = new MetaObjectMapping();

            objectMapping.Add(new MetaObjectMap() { MapType = MetaObjectMapType.Name, Value = (string)cmboName.SelectedItem });
            objectMapping.Add(new MetaObjectMap() { MapType = MetaObjectMapType.Description, Value = (string)cmboDescription.SelectedItem });
            objectMapping.Add(new MetaObjectMap() { MapType = MetaObjectMapType.Comment, Value = (string)cmboComments.SelectedItem });
            objectMapping.Add(new MetaObjectMap() { MapType = MetaObjectMapType.Body, Value = (string)cmboBodyLongText.SelectedItem });
            objectMapping.Add(new MetaObjectMap() { MapType = MetaObjectMapType.ObjectType, Value = ((ObjectType)cmboObjectType.SelectedItem).Name });
            foreach (var prop in lbProperties.SelectedItems)
            {
                objectMapping.Add(new MetaObjectMap() {MapType = MetaObjectMapType.Property, Value = (string)prop});
            }

            return objectMapping;
        }

        private void bntMetaBrowse_Click(object sender, EventArgs e)
        {
            using (var catalogPicker = new CatalogPicker())
            {
                // Both Cancel and OK copy the picker's names into the text boxes. Any other result
                // leaves the text boxes unchanged.
                switch (catalogPicker.ShowDialog())
                {
                    case DialogResult.Cancel:
                        tbMetadataSourceName.Text = catalogPicker.DataSourceName;
                        tbMetadataCatalogName.Text = catalogPicker.CatalogName;
                        break;
                    case DialogResult.OK:
                        tbMetadataSourceName.Text = catalogPicker.DataSourceName;
                        tbMetadataCatalogName.Text = catalogPicker.CatalogName;
                        break;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The checks run in order: source, then catalog, then connection. The first one that
            // fails marks its control and returns with the form still open. Each check that passes
            // clears its own error marker.
            if (string.IsNullOrWhiteSpace(tbMetadataSourceName.Text))
            {
                mErrorProvider.SetError(tbMetadataSourceName, "Metadata Source is required");
                return;
            }
            mErrorProvider.SetError(tbMetadataSourceName, "");
            
            if (string.IsNullOrWhiteSpace(tbMetadataCatalogName.Text))
            {
                mErrorProvider.SetError(tbMetadataCatalogName, "Metadata Catalog is required");
                return;
            }
            mErrorProvider.SetError(tbMetadataCatalogName, "");

            if (string.IsNullOrWhiteSpace(mConnectionString))
            {
                mErrorProvider.SetError(btnConfigure, "Ole Db Connection is required");
                return;
            }
            mErrorProvider.SetError(btnConfigure, "");

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var mappingConfig = MetaObjectMapping.ToJSON(GetObjectMapping());
                // Mapping JSON longer than 4000 characters is rejected and nothing is saved. Each
                // selected property adds an entry to the JSON, so selecting fewer properties is
                // the way to shorten it.
                if (mappingConfig.Length > 4000)
                {
                    MessageBox.Show(@"Please select fewer properties");
                    return;
                }

                mScannerArgs.ScanArgs.DataSource = tbMetadataSourceName.Text;
                mScannerArgs.ScanArgs.Catalog = tbMetadataCatalogName.Text;
                var toSave = mConnectionString;
                if (!string.IsNullOrWhiteSpace(toSave))
                {
                    // The inverse of the constructor's ":::" to ";" replacement, so the string can
                    // be loaded again.
                    toSave = toSave.Replace(";", ":::");
                }
                mScannerArgs.ScanArgs.CustomProperties[OLEDB_CONNSTRING] = toSave;
                mScannerArgs.ScanArgs.CustomProperties[OLEDB_TABLE] = (string)cmboTables.SelectedItem;
                mScannerArgs.ScanArgs.CustomProperties[MAPPING_CONFIG] = mappingConfig;
                // Closing with OK tells the caller that ScanArgs now holds the new settings.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmboName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Not Mapped" in cmboName and the placeholder in cmboObjectType, so both
            // must be at 1 or above before Preview and OK are enabled.
            if (cmboObjectType.SelectedIndex >= 1 && cmboName.SelectedIndex >= 1)
            {
                btnOk.Enabled = true;
                btnPreview.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
                btnPreview.Enabled = false;
            }
        }

        private void cmboObjectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as cmboName_SelectedIndexChanged, so the buttons stay correct whichever of
            // the two combos changes last.
            if (cmboObjectType.SelectedIndex >= 1 && cmboName.SelectedIndex >= 1)
            {
                btnOk.Enabled = true;
                btnPreview.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
                btnPreview.Enabled = false;
            }
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // Kept so that the tables and columns are reloaded only when the prompt returns a
            // different string.
            var savedConnection = mConnectionString;
            if (string.IsNullOrWhiteSpace(mConnectionString))
            {
                // The prompt's result always replaces mConnectionString, even when it returns
                // nothing.
                mConnectionString = DataLinksDialog.Prompt();
            }
            else
            {
                mConnectionString = DataLinksDialog.Prompt(mConnectionString);
            }

            if (!string.IsNullOrWhiteSpace(mConnectionString))
            {
                if (savedConnection != mConnectionString)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        GetTableInfo();
                        // GetTableInfo runs first, so the table combo has a selection when
                        // GetColumnInfo reads it.
                        GetColumnInfo();
                        // Shows the connection as server.database. For example, server "S1" and
                        // database "D1" display as "S1.D1".
                        var connection = string.Format("{0}.{1}", Configuration.GetServerName(mConnectionString), Configuration.GetDbName(mConnectionString));
                        textBoxConnection.Text = connection;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns mErrorProvider, before the base form
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the event handlers. btnCancel, set as CancelButton with
        /// DialogResult.Cancel, closes the form without saving. The other buttons act only through
        /// their Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblProperties = new Label();
            this.lbProperties = new ListBox();
            this.cmboBodyLongText = new ComboBox();
            this.cmboName = new ComboBox();
            this.lblBodyLongText = new Label();
            this.cmboComments = new ComboBox();
            this.lblComments = new Label();
            this.cmboDescription = new ComboBox();
            this.lblDescription = new Label();
            this.lblObjectName = new Label();
            this.lblTable = new Label();
            this.cmboTables = new ComboBox();
            this.gbObjectMapping = new GroupBox();
            this.gbObjectType = new GroupBox();
            this.cmboObjectType = new ComboBox();
            this.lblObjectType = new Label();
            this.btnPreview = new Button();
            this.mErrorProvider = new ErrorProvider(this.components);
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.pnlHeader = new Panel();
            this.textBox1 = new TextBox();
            this.richTextBox1 = new RichTextBox();
            this.lblOleDb = new Label();
            this.bntMetaBrowse = new Button();
            this.lblMetadataCatalogName = new Label();
            this.lblMetadataSourceName = new Label();
            this.tbMetadataCatalogName = new TextBox();
            this.tbMetadataSourceName = new TextBox();
            this.cbFullLoad = new CheckBox();
            this.btnConfigure = new Button();
            this.lblConnectionInfo = new Label();
            this.groupBox1 = new GroupBox();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.textBoxConnection = new TextBox();
            this.gbObjectMapping.SuspendLayout();
            this.gbObjectType.SuspendLayout();
            ((ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProperties
            // 
            this.lblProperties.AutoSize = true;
            this.lblProperties.Location = new Point(419, 20);
            this.lblProperties.Name = "lblProperties";
            this.lblProperties.Size = new Size(88, 17);
            this.lblProperties.TabIndex = 17;
            this.lblProperties.Text = "Properties:";
            // 
            // lbProperties
            // 
            this.lbProperties.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbProperties.FormattingEnabled = true;
            this.lbProperties.ItemHeight = 16;
            this.lbProperties.Location = new Point(419, 47);
            this.lbProperties.Name = "lbProperties";
            this.lbProperties.SelectionMode = SelectionMode.MultiExtended;
            this.lbProperties.Size = new Size(228, 212);
            this.lbProperties.TabIndex = 13;
            // 
            // cmboBodyLongText
            // 
            this.cmboBodyLongText.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmboBodyLongText.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmboBodyLongText.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmboBodyLongText.FormattingEnabled = true;
            this.cmboBodyLongText.Location = new Point(136, 152);
            this.cmboBodyLongText.Name = "cmboBodyLongText";
            this.cmboBodyLongText.Size = new Size(247, 24);
            this.cmboBodyLongText.TabIndex = 12;
            this.cmboBodyLongText.Text = "Not Mapped";
            // 
            // cmboName
            // 
            this.cmboName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmboName.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmboName.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmboName.FormattingEnabled = true;
            this.cmboName.Location = new Point(136, 50);
            this.cmboName.Name = "cmboName";
            this.cmboName.Size = new Size(247, 24);
            this.cmboName.TabIndex = 9;
            this.cmboName.Text = "Not Mapped";
            this.cmboName.SelectedIndexChanged += new EventHandler(this.cmboName_SelectedIndexChanged);
            // 
            // lblBodyLongText
            // 
            this.lblBodyLongText.AutoSize = true;
            this.lblBodyLongText.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBodyLongText.Location = new Point(9, 155);
            this.lblBodyLongText.Name = "lblBodyLongText";
            this.lblBodyLongText.Size = new Size(121, 17);
            this.lblBodyLongText.TabIndex = 16;
            this.lblBodyLongText.Text = "Body (Long Text):";
            // 
            // cmboComments
            // 
            this.cmboComments.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmboComments.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmboComments.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmboComments.FormattingEnabled = true;
            this.cmboComments.Location = new Point(136, 118);
            this.cmboComments.Name = "cmboComments";
            this.cmboComments.Size = new Size(247, 24);
            this.cmboComments.TabIndex = 11;
            this.cmboComments.Text = "Not Mapped";
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblComments.Location = new Point(9, 121);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new Size(78, 17);
            this.lblComments.TabIndex = 14;
            this.lblComments.Text = "Comments:";
            // 
            // cmboDescription
            // 
            this.cmboDescription.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmboDescription.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmboDescription.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmboDescription.FormattingEnabled = true;
            this.cmboDescription.Location = new Point(136, 84);
            this.cmboDescription.Name = "cmboDescription";
            this.cmboDescription.Size = new Size(247, 24);
            this.cmboDescription.TabIndex = 10;
            this.cmboDescription.Text = "Not  Mapped";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new Point(9, 84);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(83, 17);
            this.lblDescription.TabIndex = 12;
            this.lblDescription.Text = "Description:";
            // 
            // lblObjectName
            // 
            this.lblObjectName.AutoSize = true;
            this.lblObjectName.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectName.Location = new Point(9, 53);
            this.lblObjectName.Name = "lblObjectName";
            this.lblObjectName.Size = new Size(49, 17);
            this.lblObjectName.TabIndex = 10;
            this.lblObjectName.Text = "Name:";
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.Location = new Point(17, 61);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new Size(48, 17);
            this.lblTable.TabIndex = 19;
            this.lblTable.Text = "Table:";
            // 
            // cmboTables
            // 
            this.cmboTables.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmboTables.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmboTables.FormattingEnabled = true;
            this.cmboTables.Location = new Point(179, 58);
            this.cmboTables.Name = "cmboTables";
            this.cmboTables.Size = new Size(513, 24);
            this.cmboTables.TabIndex = 7;
            this.cmboTables.SelectedIndexChanged += new EventHandler(this.cmboTables_SelectedIndexChanged);
            // 
            // gbObjectMapping
            // 
            this.gbObjectMapping.Controls.Add(this.gbObjectType);
            this.gbObjectMapping.Controls.Add(this.lblProperties);
            this.gbObjectMapping.Controls.Add(this.lbProperties);
            this.gbObjectMapping.Controls.Add(this.cmboBodyLongText);
            this.gbObjectMapping.Controls.Add(this.cmboName);
            this.gbObjectMapping.Controls.Add(this.lblBodyLongText);
            this.gbObjectMapping.Controls.Add(this.cmboComments);
            this.gbObjectMapping.Controls.Add(this.lblComments);
            this.gbObjectMapping.Controls.Add(this.cmboDescription);
            this.gbObjectMapping.Controls.Add(this.lblDescription);
            this.gbObjectMapping.Controls.Add(this.lblObjectName);
            this.gbObjectMapping.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.gbObjectMapping.Location = new Point(20, 93);
            this.gbObjectMapping.Name = "gbObjectMapping";
            this.gbObjectMapping.Size = new Size(672, 284);
            this.gbObjectMapping.TabIndex = 9;
            this.gbObjectMapping.TabStop = false;
            this.gbObjectMapping.Text = "Object Mappings";
            // 
            // gbObjectType
            // 
            this.gbObjectType.Controls.Add(this.cmboObjectType);
            this.gbObjectType.Controls.Add(this.lblObjectType);
            this.gbObjectType.Location = new Point(12, 196);
            this.gbObjectType.Name = "gbObjectType";
            this.gbObjectType.Size = new Size(401, 63);
            this.gbObjectType.TabIndex = 18;
            this.gbObjectType.TabStop = false;
            this.gbObjectType.Text = "Object Type";
            // 
            // cmboObjectType
            // 
            this.cmboObjectType.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmboObjectType.FormattingEnabled = true;
            this.cmboObjectType.Items.AddRange(new object[] { "Select a type" });
            this.cmboObjectType.Location = new Point(54, 22);
            this.cmboObjectType.Name = "cmboObjectType";
            this.cmboObjectType.Size = new Size(311, 24);
            this.cmboObjectType.TabIndex = 14;
            this.cmboObjectType.Text = "Select a type";
            this.cmboObjectType.SelectedIndexChanged += new EventHandler(this.cmboObjectType_SelectedIndexChanged);
            // 
            // lblObjectType
            // 
            this.lblObjectType.AutoSize = true;
            this.lblObjectType.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectType.Location = new Point(8, 25);
            this.lblObjectType.Name = "lblObjectType";
            this.lblObjectType.Size = new Size(40, 17);
            this.lblObjectType.TabIndex = 0;
            this.lblObjectType.Text = "Type";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new Point(724, 125);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(96, 26);
            this.btnPreview.TabIndex = 16;
            this.btnPreview.Text = "&Preview...";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(629, 560);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(106, 26);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(750, 560);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(106, 26);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlHeader.BackColor = Color.White;
            this.pnlHeader.Controls.Add(this.textBox1);
            this.pnlHeader.Controls.Add(this.richTextBox1);
            this.pnlHeader.Controls.Add(this.lblOleDb);
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Margin = new Padding(2, 3, 2, 3);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(867, 61);
            this.pnlHeader.TabIndex = 24;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.White;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new Point(126, 30);
            this.textBox1.Margin = new Padding(2, 3, 2, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(571, 19);
            this.textBox1.TabIndex = 7;
            this.textBox1.TabStop = false;
            this.textBox1.Text = " This Adapter  will load tabular metadata from SQL or Oracle databases";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.White;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new Point(126, 5);
            this.richTextBox1.Margin = new Padding(2, 3, 2, 3);
            this.richTextBox1.Multiline = false;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = RichTextBoxScrollBars.ForcedHorizontal;
            this.richTextBox1.Size = new Size(571, 25);
            this.richTextBox1.TabIndex = 6;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = " SydeVel Database Import Adapter";
            // 
            // lblOleDb
            // 
            this.lblOleDb.AutoSize = true;
            this.lblOleDb.Font = new Font("Verdana", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblOleDb.ForeColor = Color.DarkOrange;
            this.lblOleDb.Location = new Point(4, 10);
            this.lblOleDb.Name = "lblOleDb";
            this.lblOleDb.Size = new Size(117, 36);
            this.lblOleDb.TabIndex = 3;
            this.lblOleDb.Text = "OleDb";
            // 
            // bntMetaBrowse
            // 
            this.bntMetaBrowse.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntMetaBrowse.Location = new Point(736, 18);
            this.bntMetaBrowse.Margin = new Padding(2, 3, 2, 3);
            this.bntMetaBrowse.Name = "bntMetaBrowse";
            this.bntMetaBrowse.Size = new Size(88, 26);
            this.bntMetaBrowse.TabIndex = 3;
            this.bntMetaBrowse.Text = "&Browse...";
            this.bntMetaBrowse.UseVisualStyleBackColor = true;
            this.bntMetaBrowse.Click += new EventHandler(this.bntMetaBrowse_Click);
            // 
            // lblMetadataCatalogName
            // 
            this.lblMetadataCatalogName.AutoSize = true;
            this.lblMetadataCatalogName.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMetadataCatalogName.Location = new Point(368, 24);
            this.lblMetadataCatalogName.Margin = new Padding(2, 0, 2, 0);
            this.lblMetadataCatalogName.Name = "lblMetadataCatalogName";
            this.lblMetadataCatalogName.Size = new Size(160, 17);
            this.lblMetadataCatalogName.TabIndex = 29;
            this.lblMetadataCatalogName.Text = "Metadata Catalog Name";
            // 
            // lblMetadataSourceName
            // 
            this.lblMetadataSourceName.AutoSize = true;
            this.lblMetadataSourceName.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMetadataSourceName.Location = new Point(9, 25);
            this.lblMetadataSourceName.Margin = new Padding(2, 0, 2, 0);
            this.lblMetadataSourceName.Name = "lblMetadataSourceName";
            this.lblMetadataSourceName.Size = new Size(157, 17);
            this.lblMetadataSourceName.TabIndex = 28;
            this.lblMetadataSourceName.Text = "Metadata Source Name";
            // 
            // tbMetadataCatalogName
            // 
            this.tbMetadataCatalogName.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbMetadataCatalogName.Location = new Point(537, 21);
            this.tbMetadataCatalogName.Margin = new Padding(2, 3, 2, 3);
            this.tbMetadataCatalogName.Name = "tbMetadataCatalogName";
            this.tbMetadataCatalogName.Size = new Size(185, 23);
            this.tbMetadataCatalogName.TabIndex = 2;
            // 
            // tbMetadataSourceName
            // 
            this.tbMetadataSourceName.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbMetadataSourceName.Location = new Point(174, 22);
            this.tbMetadataSourceName.Margin = new Padding(2, 3, 2, 3);
            this.tbMetadataSourceName.Name = "tbMetadataSourceName";
            this.tbMetadataSourceName.Size = new Size(185, 23);
            this.tbMetadataSourceName.TabIndex = 1;
            // 
            // cbFullLoad
            // 
            this.cbFullLoad.AutoSize = true;
            this.cbFullLoad.Location = new Point(708, 98);
            this.cbFullLoad.Name = "cbFullLoad";
            this.cbFullLoad.Size = new Size(112, 21);
            this.cbFullLoad.TabIndex = 15;
            this.cbFullLoad.Text = "Load all data";
            this.cbFullLoad.UseVisualStyleBackColor = true;
            // 
            // btnConfigure
            // 
            this.btnConfigure.Location = new Point(724, 23);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new Size(96, 26);
            this.btnConfigure.TabIndex = 5;
            this.btnConfigure.Text = "&Configure...";
            this.btnConfigure.UseVisualStyleBackColor = true;
            this.btnConfigure.Click += new EventHandler(this.btnConfigure_Click);
            // 
            // lblConnectionInfo
            // 
            this.lblConnectionInfo.AutoSize = true;
            this.lblConnectionInfo.Location = new Point(17, 28);
            this.lblConnectionInfo.Name = "lblConnectionInfo";
            this.lblConnectionInfo.Size = new Size(152, 17);
            this.lblConnectionInfo.TabIndex = 18;
            this.lblConnectionInfo.Text = "Database Connection :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMetadataSourceName);
            this.groupBox1.Controls.Add(this.lblMetadataCatalogName);
            this.groupBox1.Controls.Add(this.bntMetaBrowse);
            this.groupBox1.Controls.Add(this.tbMetadataCatalogName);
            this.groupBox1.Controls.Add(this.tbMetadataSourceName);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new Point(16, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(843, 54);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Specify Repository Location";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new Point(16, 132);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(843, 418);
            this.tabControl1.TabIndex = 31;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBoxConnection);
            this.tabPage1.Controls.Add(this.gbObjectMapping);
            this.tabPage1.Controls.Add(this.btnConfigure);
            this.tabPage1.Controls.Add(this.cbFullLoad);
            this.tabPage1.Controls.Add(this.cmboTables);
            this.tabPage1.Controls.Add(this.lblConnectionInfo);
            this.tabPage1.Controls.Add(this.lblTable);
            this.tabPage1.Controls.Add(this.btnPreview);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(835, 389);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // textBoxConnection
            // 
            this.textBoxConnection.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxConnection.Location = new Point(179, 25);
            this.textBoxConnection.Margin = new Padding(2, 3, 2, 3);
            this.textBoxConnection.Name = "textBoxConnection";
            this.textBoxConnection.ReadOnly = true;
            this.textBoxConnection.Size = new Size(513, 23);
            this.textBoxConnection.TabIndex = 20;
            // 
            // ScannerConn
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(867, 596);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScannerConn";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Database Import Adapter";
            this.gbObjectMapping.ResumeLayout(false);
            this.gbObjectMapping.PerformLayout();
            this.gbObjectType.ResumeLayout(false);
            this.gbObjectType.PerformLayout();
            ((ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
