/*
 * Lets the user choose an Excel workbook, a worksheet and a header-row setting, map worksheet
 * columns to the name, description, comment, body, object type and property fields, and store
 * those choices in the scanner arguments. When the form opens, it fills the object type list from
 * the repository and, if the arguments already hold a file path, reloads the workbook and restores
 * the saved selections. Every worksheet or header change runs GetWorksheetData, which clears the
 * mapping controls and refills them with the sheet's column names. Preview and Ok both build a
 * MetaObjectMapping from the current selections. The shared Excel application is created on the
 * first load and disposed when the form closes.
 */
namespace MSExcelAdapter
{
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using SydeVel.Adapter;
    using SydeVel.Adapter.DataModel;
    using SydeVel.API;
    using SydeVel.MetaModel;
    using SydeVel.ScanEngine;
    using SydeVel.Utilities;
    using OLEDBImportAdapter;

    using System;

    public partial class ScannerConn : Form
    {
        #region class constants
        /// <summary>
        /// Keys into ScanArgs.CustomProperties; btnOk_Click writes all four and the constructor
        /// reads them back when editing an existing scan.
        /// </summary>
        public static readonly string EXCEL_FILE_PATH = "ExcelFilePath";
        public static readonly string EXCEL_WORKSHEET = "ExcelWorksheet";
        public static readonly string MAPPING_CONFIG = "MappingConfig";
        public static readonly string HAS_HEADER_ROW = "HasHeaderRow";
        #endregion

        #region instance fields
        /// <summary>
        /// Path last loaded or accepted on leaving the path box; tbExcelFilePath_Leave compares it
        /// with the box to decide whether Load is needed again.
        /// </summary>
        private string mCurrentExcelFile = string.Empty;
        /// <summary>
        /// Created on the first Load, reused for later loads, and disposed in
        /// ExcelFileDialog_FormClosing.
        /// </summary>
        private ExcelApplication mExcelApp;
        /// <summary>
        /// Stays false until a workbook loads, so toggling the header checkbox earlier does not
        /// query Excel.
        /// </summary>
        private bool mDocumentLoaded;
        private BindingRangeList<string> mWorksheets = new BindingRangeList<string>();

        /// <summary>
        /// Each mapping control has its own list with the same column names, so each control keeps
        /// its own selection; index 0 of each combo list is the "Not Mapped" entry added by
        /// ResetComboBox.
        /// </summary>
        private BindingRangeList<string> mNames = new BindingRangeList<string>();
        private BindingRangeList<string> mDescriptions = new BindingRangeList<string>();
        private BindingRangeList<string> mComments = new BindingRangeList<string>();
        private BindingRangeList<string> mBodyLongTexts = new BindingRangeList<string>();
        private BindingRangeList<string> mProperties = new BindingRangeList<string>();
        /// <summary>
        /// Index 0 is a placeholder entry, so a SelectedIndex of 1 or more means a real repository
        /// type was chosen.
        /// </summary>
        private BindingRangeList<ObjectType> mObjectTypes = new BindingRangeList<ObjectType>(); 

        /// <summary>
        /// Supplies the saved settings on open and receives the new settings when Ok succeeds.
        /// </summary>
        private IScannerArguments mScannerArgs;

        private Repository mRepository;
        #endregion

        #region constructors and destructor

        /// <summary>
        /// Order matters when editing: the workbook must load before a worksheet can be selected,
        /// and selecting a worksheet or changing the header checkbox runs GetWorksheetData, which
        /// clears the mappings, so LoadObjectMapping has to run last.
        /// </summary>
        public ScannerConn(IScannerArguments argsWrapper, Repository repository)
        {
            InitializeComponent();

            // store the args
            this.mScannerArgs = argsWrapper;

            // store the repository
            this.mRepository = repository;

            // disable the Ok and Preview buttons
            this.btnOk.Enabled = false;
            // These buttons stay disabled until a name column and an object type are both chosen,
            // as checked in the two SelectedIndexChanged handlers.
            this.btnPreview.Enabled = false;

            // bind the list boxes
            this.cmboWorksheets.DataSource = this.mWorksheets;
            this.cmboWorksheets.DisplayMember = "Value";

            this.cmboName.DataSource = this.mNames;
            this.cmboName.DisplayMember = "Value";

            this.cmboDescription.DataSource = this.mDescriptions;
            this.cmboDescription.DisplayMember = "Value";

            this.cmboComments.DataSource = this.mComments;
            this.cmboComments.DisplayMember = "Value";

            this.cmboBodyLongText.DataSource = this.mBodyLongTexts;
            this.cmboBodyLongText.DisplayMember = "Value";

            this.lbProperties.DataSource = this.mProperties;
            this.lbProperties.DisplayMember = "Value";

            // bind object type options
            this.mObjectTypes.Add(new ObjectType { Name = "Select an object type" });
            // Only types that are not deleted are listed, after the placeholder entry.
            this.mObjectTypes.AddRange(this.mRepository.GetObjectTypesDetail(new RepositoryQueryResultArgs { DeletedResultsBehavior = RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted }));

            this.cmboObjectType.DataSource = this.mObjectTypes;
            this.cmboObjectType.DisplayMember = "Name";
            
            // hook up the metadata source and catalog
            this.tbMetadataSourceName.Text = argsWrapper.ScanArgs.DataSource;
            // The custom property read next is treated as an existing configuration when it holds
            // a non-blank path.
            this.tbMetadataCatalogName.Text = argsWrapper.ScanArgs.Catalog;
            
            // hook up controsl with the scanner arguments
            this.tbExcelFilePath.Text = argsWrapper.ScanArgs.CustomProperties[EXCEL_FILE_PATH];

            // if this is an edit, load the excel connection controls
            if (!string.IsNullOrWhiteSpace(this.tbExcelFilePath.Text))
            {
                // load the document
                this.btnLoad_Click(null, null);

                // set the selected worksheet
                this.cmboWorksheets.SelectedItem = argsWrapper.ScanArgs.CustomProperties[EXCEL_WORKSHEET];

                // set the header row checkbox
                this.cbHeaderRow.Checked = bool.Parse(argsWrapper.ScanArgs.CustomProperties[HAS_HEADER_ROW]);

                // gets the object mapping for this instance
                MetaObjectMapping objMapping = MetaObjectMapping.FromJSON(argsWrapper.ScanArgs.CustomProperties[MAPPING_CONFIG]);
                // bool.Parse above accepts the "True"/"False" text that btnOk_Click stores with
                // bool.ToString, and MAPPING_CONFIG holds JSON written by
                // MetaObjectMapping.ToJSON.
                this.LoadObjectMapping(objMapping);
            }
        }

        /// <summary>
        /// Reverses GetObjectMapping by selecting each stored value in its control; Property
        /// entries are added to the list box selection, so several properties can end up selected.
        /// </summary>
        private void LoadObjectMapping(MetaObjectMapping objectMap)
        {
            ListBox.SelectedObjectCollection propSelectionCollection = new ListBox.SelectedObjectCollection(this.lbProperties);

            // load up boxes
            foreach (MetaObjectMap map in objectMap)
            {
                switch (map.MapType)
                {
                    case MetaObjectMapType.Name:
                        this.cmboName.SelectedItem = map.Value;
                        break;
                    case MetaObjectMapType.Description:
                        this.cmboDescription.SelectedItem = map.Value;
                        break;
                    case MetaObjectMapType.Comment:
                        this.cmboComments.SelectedItem = map.Value;
                        break;
                    case MetaObjectMapType.Body:
                        this.cmboBodyLongText.SelectedItem = map.Value;
                        break;
                    case MetaObjectMapType.ObjectType:
                        // Finds the first type whose Name matches; for example, if the stored name
                        // is the third repository type, it is at index 3 because the placeholder
                        // is index 0, and if nothing matches, match stays 0 and the placeholder is
                        // selected.
                        int cnt = -1;
                        int match = 0;
                        foreach (ObjectType type in this.mObjectTypes)
                        {
                            cnt++;
                            if (map.Value == type.Name)
                            {
                                match = cnt;
                                break;
                            }
                        }
                        this.cmboObjectType.SelectedIndex = match;
                        break;
                    case MetaObjectMapType.Property:
                        propSelectionCollection.Add(map.Value);
                        break;
                }
            }
        }

        /// <summary> Resets the object mapping controls to the default
        /// values </ summary>
        private void ResetObjectMappingControls()
        {
            // The same text is added as entry 0 of each combo list, so an unmapped field is
            // recorded with this string as its value.
            string val = "Not Mapped";

            this.ResetComboBoxes(val);
            this.ResetListBoxes();
        }

        /// <summary>
        /// Changes the bound list rather than the combo items, so the DataSource must be an IList
        /// that allows Clear and Add.
        /// </summary>
        private void ResetComboBox(ComboBox comboBox, string defaultValue)
        {
            ((IList)comboBox.DataSource).Clear();
            ((IList)comboBox.DataSource).Add(defaultValue);
        }

        /// <summary>
        /// Only the four single-column combos are reset; the object type combo keeps its repository
        /// types across worksheet changes.
        /// </summary>
        private void ResetComboBoxes(string defaultValue)
        {
            this.ResetComboBox(cmboName, defaultValue);
            this.ResetComboBox(cmboDescription, defaultValue);
            this.ResetComboBox(cmboComments, defaultValue);
            this.ResetComboBox(cmboBodyLongText, defaultValue);
        }

        /// <summary> Resets the list box to an empty state </ summary>
        private void ResetListBox(ListBox listBox)
        {
            ((IList)listBox.DataSource).Clear();
        }

        /// <summary> Resets the list boxes to an empty state </ summary>
        private void ResetListBoxes()
        {
            // The property list gets no default entry because an empty selection means no
            // properties are mapped.
            this.ResetListBox(lbProperties);
        }
        
        /// <summary>
        /// Adds the same column names to all five lists, after the default entry in the combos.
        /// </summary>
        private void AddRangeToObjectBindingLists(IEnumerable items)
        {
            this.mNames.AddRange(items);
            this.mDescriptions.AddRange(items);
            this.mComments.AddRange(items);
            this.mBodyLongTexts.AddRange(items);
            this.mProperties.AddRange(items);

            // Clears the list box selection after the refill so no property is mapped until the
            // user selects one.
            this.lbProperties.SelectedIndex = -1;
        }
        #endregion

        #region control event handlers

        private void tbExcelFilePath_Leave(object sender, EventArgs e)
        {
            // if the box is empty, there is nothing to do
            if (string.IsNullOrWhiteSpace(this.tbExcelFilePath.Text))
            {
                // Nothing more is done here, so mCurrentExcelFile and the Load button keep their
                // current state.
                return;
            }

            // if the the path indicated is a UNC path
            // or it is the full path, then it is kept as
            // is, the else the path is relative and needs 
            // to be rationalized.
            if (this.tbExcelFilePath.Text.StartsWith("\\\\")
                || this.tbExcelFilePath.Text.Substring(1).StartsWith(":\\"))
            {
                // the path is already full
            }
            else
            {
                // A relative path such as "book.xlsx" is resolved against the process's current
                // directory; a UNC path or a path like "C:\book.xlsx" (Substring(1) begins with
                // ":\") is left as it is.
                try
                {
                    // update the text box to the full name
                    this.tbExcelFilePath.Text = Path.GetFullPath(this.tbExcelFilePath.Text);
                }
                catch (Exception)
                {
                    // Text that is not a valid path is left as typed.
                }
            }

            // if the current file is different, set the
            // the current workbook name and enable the 
            // load worksheet button
            if (this.mCurrentExcelFile.ToUpper() != this.tbExcelFilePath.Text.ToUpper())
            {
                // The comparison ignores case, so "c:\A.xlsx" and "C:\a.xlsx" count as the same
                // file and Load is not enabled again.
                this.mCurrentExcelFile = this.tbExcelFilePath.Text;

                this.btnLoad.Enabled = true;
            }
        }

        #region form buttons

        private void btnFileBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The first filter entry lists both .xls and .xlsx workbooks, and the second shows
                // all files.
                dlg.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx|All Files (*.*)|*.*";

                // start in the root of the fixed drive
                dlg.InitialDirectory = DriveInfo.GetDrives().Where(drive => drive.DriveType == DriveType.Fixed).First().Name;
                
                // Only OK fills the path box; any other result leaves the current path unchanged.
                switch (dlg.ShowDialog())
                {
                    case DialogResult.OK:
                        this.tbExcelFilePath.Text = dlg.FileName;
                        this.btnLoad.Enabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Also called directly with null arguments from the constructor when an existing path is
        /// restored.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // indicate an excel file must be set before
            // the workbook can be loaded
            if (string.IsNullOrWhiteSpace(this.tbExcelFilePath.Text))
            {
                this.mErrorProvider.SetError(this.tbExcelFilePath, "Select a file to load");
                return;
            }
            else
            {
                // An empty message removes the error icon left by an earlier failed attempt.
                this.mErrorProvider.SetError(this.tbExcelFilePath, "");
            }

            try
            {
                // Lazy initialize the excel application
                if (this.mExcelApp == null)
                {
                    this.mExcelApp = new ExcelApplication();
                }

                // load the documen
                this.mExcelApp.OpenWorkbook(this.tbExcelFilePath.Text);

                // get the worksheets
                this.mWorksheets.Clear();
                // Clearing and refilling the bound list can change the worksheet selection, which
                // raises cmboWorksheets_SelectedIndexChanged; the explicit GetWorksheetData call
                // below fills the columns for whatever sheet ends up selected.
                this.mWorksheets.AddRange(this.mExcelApp.GetWorksheets());

                // get the selected worksheet
                this.GetWorksheetData();

                // Set only after a load succeeds; if an exception is caught, the flag keeps its
                // earlier value and Load stays enabled.
                this.mDocumentLoaded = true;

                // disable the load button
                this.btnLoad.Enabled = false;

                // indicate the current file is loaded
                this.mCurrentExcelFile = this.tbExcelFilePath.Text;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // A COMException is reported as a problem with the Excel installation; any other
                // exception shows its full text.
                MessageBox.Show("Error loading Excel application, ensure it is correclty installed on this computer");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Header mode changes the column names returned for the sheet, so the mapping lists are
        /// rebuilt and earlier selections are cleared.
        /// </summary>
        private void cbHeaderRow_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.mDocumentLoaded)
            {
                return;
            }

            this.GetWorksheetData();
        }

        private void ExcelFileDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Excel application is released only if a Load created it.
            if (this.mExcelApp != null)
                this.mExcelApp.Dispose();
        }

        #endregion

        #region combo changed events

        /// <summary>
        /// Any worksheet change discards the current column mappings.
        /// </summary>
        private void cmboWorksheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.GetWorksheetData();
        }

        /// <summary>
        /// Uses the shared mExcelApp, so it depends on a Load having created it.
        /// </summary>
        private void GetWorksheetData()
        {
            // reset the object mapping controls
            this.ResetObjectMappingControls();

            // get the columns names
            this.AddRangeToObjectBindingLists(this.mExcelApp.GetColumnNames((string)this.cmboWorksheets.SelectedValue, this.cbHeaderRow.Checked));
        }
        #endregion

        /// <summary>
        /// Builds meta objects from the sheet with the current mapping and shows them in a modal
        /// preview; a successful preview also enables Ok.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception is shown as a message, and the finally block restores the cursor.
                Cursor.Current = Cursors.WaitCursor;

                // prepare for a full or partial load
                int previewRows = (this.cbFullLoad.Checked) ? 0 : 50;

                // get the data from the active excel sheet
                MetaObjectData data = this.mExcelApp.GetExcelData((string)this.cmboWorksheets.SelectedValue, previewRows, this.cbHeaderRow.Checked);

                // build up the new object mapping
                MetaObjectMapping objectMapping = this.GetObjectMapping();

                // process the data with the object mapping
                MetaObjectPreview preview = new MetaObjectPreview(ExcelProcessor.GetMetaObjects(data, objectMapping));

                // The extracted rows and the mapping are cleared once GetMetaObjects has been
                // called and are not used after this point.
                data.Clear();
                objectMapping.Clear();

                // show the meta objects
                preview.ShowDialog();

                this.btnOk.Enabled = true;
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

        /// <summary>
        /// Always holds five single-value maps plus one Property map per selected list item; for
        /// example, with two properties selected it holds seven entries. Unmapped combos give the
        /// "Not Mapped" text, and the placeholder type gives its placeholder name.
        /// </summary>
        private MetaObjectMapping GetObjectMapping()
        {
            MetaObjectMapping objectMapping = new MetaObjectMapping();

            objectMapping.Add(new MetaObjectMap { MapType = MetaObjectMapType.Name, Value = (string)this.cmboName.SelectedItem });
            objectMapping.Add(new MetaObjectMap { MapType = MetaObjectMapType.Description, Value = (string)this.cmboDescription.SelectedItem });
            objectMapping.Add(new MetaObjectMap { MapType = MetaObjectMapType.Comment, Value = (string)this.cmboComments.SelectedItem });
            objectMapping.Add(new MetaObjectMap { MapType = MetaObjectMapType.Body, Value = (string)this.cmboBodyLongText.SelectedItem });
            objectMapping.Add(new MetaObjectMap { MapType = MetaObjectMapType.ObjectType, Value = ((ObjectType)this.cmboObjectType.SelectedItem).Name });

            foreach (string property in this.lbProperties.SelectedItems)
            {
                objectMapping.Add(new MetaObjectMap { MapType = MetaObjectMapType.Property, Value = property });
            }

            return objectMapping;
        }

        /// <summary>
        /// Opens the catalog picker and may copy its source and catalog names into the two
        /// repository text boxes.
        /// </summary>
        private void bntMetaBrowse_Click(object sender, EventArgs e)
        {
            using (SydeVel.Interface.CatalogPicker catalogPicker = new SydeVel.Interface.CatalogPicker())
            {
                switch (catalogPicker.ShowDialog())
                {
                    case DialogResult.OK:
                    case DialogResult.Cancel:
                        this.tbMetadataSourceName.Text = catalogPicker.DataSourceName;
                        this.tbMetadataCatalogName.Text = catalogPicker.CatalogName;
                        break;
                }
            }
        }

        /// <summary>
        /// Checks the source name, then the catalog name, and stops at the first blank one so that
        /// only one error icon is shown at a time.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // indicate the metadata source name is required
            if (string.IsNullOrWhiteSpace(this.tbMetadataSourceName.Text))
            {
                this.mErrorProvider.SetError(this.tbMetadataSourceName, "Metadata Source is required");
                return;
            }
            else
            {
                this.mErrorProvider.SetError(this.tbMetadataSourceName, "");
            }

            // indicate the metadata catalog name is required
            if (string.IsNullOrWhiteSpace(this.tbMetadataCatalogName.Text))
            {
                this.mErrorProvider.SetError(this.tbMetadataCatalogName, "Metadta Catalog is required");
                return;
            }
            else
            {
                this.mErrorProvider.SetError(this.tbMetadataCatalogName, "");
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                MetaObjectMapping objMapping = this.GetObjectMapping();

                // check the JSON length
                string objMapJson = MetaObjectMapping.ToJSON(objMapping);

                // A mapping whose JSON is longer than 4000 characters is rejected, and the dialog
                // stays open so the user can deselect properties.
                if (4000 < objMapJson.Length)
                {
                    MessageBox.Show("Please select fewer properties");
                    return;
                }

                // save the selections to the args
                this.mScannerArgs.ScanArgs.DataSource = this.tbMetadataSourceName.Text;
                this.mScannerArgs.ScanArgs.Catalog = this.tbMetadataCatalogName.Text;

                this.mScannerArgs.ScanArgs.CustomProperties[EXCEL_FILE_PATH] = this.tbExcelFilePath.Text;
                // SelectedValue here is the worksheet name string that the constructor later
                // assigns back to SelectedItem.
                this.mScannerArgs.ScanArgs.CustomProperties[EXCEL_WORKSHEET] = (string)this.cmboWorksheets.SelectedValue;
                this.mScannerArgs.ScanArgs.CustomProperties[HAS_HEADER_ROW] = this.cbHeaderRow.Checked.ToString();
                this.mScannerArgs.ScanArgs.CustomProperties[MAPPING_CONFIG] = objMapJson;

                // Setting DialogResult before Close lets the caller tell a saved configuration
                // from a cancelled one.
                DialogResult = System.Windows.Forms.DialogResult.OK;

                this.Close();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Index 0 in both combos is a placeholder ("Not Mapped" or the object type prompt), so an
        /// index of 1 or more means a real choice was made.
        /// </summary>
        private void cmboName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // only enable the OK button if there
            // is an object type and the name is set
            if (1 <= this.cmboObjectType.SelectedIndex
                && 1 <= this.cmboName.SelectedIndex)
            {
                this.btnOk.Enabled = true;
                this.btnPreview.Enabled = true;
            }
            else
            {
                this.btnOk.Enabled = false;
                this.btnPreview.Enabled = false;
            }
        }

        /// <summary>
        /// Uses the same rule as cmboName_SelectedIndexChanged, so the order in which the two
        /// choices are made does not matter.
        /// </summary>
        private void cmboObjectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // only enable the OK button if there
            // is an object type and the name is set
            if (1 <= this.cmboObjectType.SelectedIndex
                && 1 <= this.cmboName.SelectedIndex)
            {
                this.btnOk.Enabled = true;
                this.btnPreview.Enabled = true;
            }
            else
            {
                this.btnOk.Enabled = false;
                this.btnPreview.Enabled = false;
            }
        }

        private void tbExcelFilePath_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // this makes the tab key move the TextBox 
            // focus and not just get out of the selection.
            
            if (e.KeyCode == Keys.Tab && tbExcelFilePath.SelectionLength > 0)
            {
                // Collapsing the selection keeps the text, including any appended autocomplete
                // suggestion, and IsInputKey lets the text box receive the Tab key itself.
                this.tbExcelFilePath.SelectionLength = 0;
                e.IsInputKey = true;
            }
        }
    }
}
