/*
 * A dialog for viewing and editing one catalog's settings. The caller assigns Catalog before
 * showing the form, and the setter builds the ScanControl that the log page reads. Load moves
 * every page group box to one spot and fills the General page. It binds the text boxes, checkboxes
 * and retention input to the catalog's properties, and fills the two publication combo boxes from
 * the PublicationMode enum. Clicking a tree node shows one group box, and the log and adapter
 * pages reload their grids on each visit. Apply copies the combo choices into the catalog and
 * saves it through Repository. Double-clicking an adapter, or clicking the launch link, builds a
 * fresh ScanControl and collects adapter parameters. It then saves or runs the scan and disposes
 * that control in its finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SydeVel;
using SydeVel.MetadataRepository;
using SydeVel.MetaModel;
using SydeVel.MetaModel.Extensions;
using SydeVel.Security;
using SydeVel.Security.Roles;
using SydeVel.ScanEngine;
using SydeVel.Studio.Scanning;
using SydeVel.Studio.Wizards;
using SydeVel.Utilities;
using SydeVel.DataAccess;
using SydeVel.API;
using SydeVel.Studio.Security;


namespace SydeVel.Studio.Dialogs
{
    public partial class CatalogSettings : System.Windows.Forms.Form
    {

         #region Fields

        #region General Settings Fields

        /// <summary>
        /// The catalog being edited. The bindings made in Load write control edits into this same
        /// object as the user types, before Apply is pressed.
        /// </summary>
        private SydeVel.MetaModel.Catalog _Catalog;

        #endregion

        #region Scanning Settings Fields

        /// <summary>
        /// Null until a row in the adapter grid is double-clicked. The Catalog setter and the
        /// launch link both pass it to ScanControl, so before any double-click they pass null.
        /// </summary>
        private SydeVel.ScanEngine.Scanner _SelectedAdapter;
   
        /// <summary>
        /// Shared by SetUserParams, InitializeScannerArguments, RunScanGUIMode and
        /// PersistScanSettings. It is passed by ref, so any of them may replace the instance, and
        /// the saved settings come from whatever it holds last.
        /// </summary>
        private SydeVel.ScanEngine.ScannerArguments mScannerArguments;
        /// <summary>
        /// Set by the Catalog setter and replaced by each scan handler, which disposes it in its
        /// finally block. RefreshScanHistory and the log viewer caption read its ScannerObject.
        /// </summary>
        private SydeVel.ScanEngine.ScanControl ScanningControl;
        private SydeVel.Studio.Scanning.frmProgress progress;

        private System.TimeSpan ElapsedTime;

        #endregion

        #endregion
        #region Properties

        /// <summary>
        /// Must be assigned before the form is shown, because Load reads it and closes the form
        /// when it is null.
        /// </summary>
        public SydeVel.MetaModel.Catalog Catalog
        {
            get { return _Catalog; }
            set {
                _Catalog = value;
                if (_Catalog != null)
                {
                    // A null catalog is stored without creating a control. A non-null one gets a
                    // control built with the adapter chosen so far, which is null on first
                    // assignment.
                    ScanningControl = new SydeVel.ScanEngine.ScanControl(_Catalog, _SelectedAdapter);
                }
            }
        }

 
        #endregion

        #region CTORs

        /// <summary>
        /// Only builds the designer controls. All catalog-dependent setup waits for Load.
        /// </summary>
        public CatalogSettings()
        {
            InitializeComponent();
        }
        #endregion
        #region Member Methods
        /// <summary>
        /// Runs once when the form first shows. It overrides the designer's scattered layout, fills
        /// read-only fields, binds the editable ones, and loads roles for display.
        /// </summary>
        private void CatalogSettings_Load(object sender, EventArgs e)
        {
            
            if (_Catalog != null)
            {
                Text = "Catalog Settings - " + _Catalog.Name;

                // Every page group box is given the same location (188, 42), so they overlap. The
                // tree click handler then shows exactly one of them by toggling Visible.
                groupBoxGeneralSettings.Size = new System.Drawing.Size(786, 416);
                groupBoxGeneralSettings.Location = new System.Drawing.Point(188, 42);


                groupBoxTaxonomy.Size = new System.Drawing.Size(786, 293);
                groupBoxTaxonomy.Location = new System.Drawing.Point(188, 42);


                groupBoxLoadSettings.Size = new System.Drawing.Size(786, 293);
                groupBoxLoadSettings.Location = new System.Drawing.Point(188, 42);

                //integration log

                groupBoxScanHistory.Size = new System.Drawing.Size(886, 393);
                groupBoxScanHistory.Location = new System.Drawing.Point(188, 42);


                // Dock Fill makes the grid take the group box's client area, so the size and
                // location set just before it no longer apply.
                dataGridViewScanHistory.Size = new System.Drawing.Size(786, 393);
                dataGridViewScanHistory.Location = new System.Drawing.Point(188, 42);
                dataGridViewScanHistory.Dock = DockStyle.Fill;
                groupBoxScanHistory.Visible = false;

                //adapters
                groupBoxAdapters.Size = new System.Drawing.Size(886, 393);
                groupBoxAdapters.Location = new System.Drawing.Point(188, 42);

                dataGridViewScanners.Size = new System.Drawing.Size(786, 393);
                dataGridViewScanners.Location = new System.Drawing.Point(188, 42);
                dataGridViewScanners.Dock = DockStyle.Fill;
                // The adapter grid stays hidden until the Configured Adapters page sets it
                // visible.
                dataGridViewScanners.Visible = false;

                groupBoxPermissions.Size = new System.Drawing.Size(786, 393);
                groupBoxPermissions.Location = new System.Drawing.Point(188, 42);


                //general settings is the initial default settings.
                groupBoxGeneralSettings.Visible = true;
                groupBoxTaxonomy.Visible = false;
                groupBoxLoadSettings.Visible = false;
                groupBoxScanHistory.Visible = false;
                groupBoxPermissions.Visible = false;
                groupBoxAdapters.Visible = false;
                // Selects the first node, General Settings, to match the visible page.
                // RefreshScanHistory checks SelectedNode.Text, so it needs a selection.
                treeView1.SelectedNode = treeView1.Nodes[0];


                // Replaces the designer's larger client size with a fixed form size, then centres
                // the resized form.
                Size = new System.Drawing.Size(1086, 600);
                CenterToScreen();


                ///General Settings
                textBoxMetadataSource.Text = Catalog.MetadataSourceName;
                // These five fields are disabled in the designer and set once here without
                // bindings, so they only display the catalog's values.
                textBoxObjectID.Text = Catalog.ID.ToString();
                textBoxProviderType.Text = Catalog.Provider;
                textBoxLastChanged.Text = Convert.ToDateTime(Catalog.LastUpdated).ToString();
                textBoxChangedBy.Text = Catalog.ChangedBy;

                //databindings
                //we need a two way updater

                if (textBoxSteward.DataBindings["Text"] != null)
                    textBoxSteward.DataBindings.Remove(textBoxSteward.DataBindings["text"]);

                 // ControlBindingsCollection.Add throws if the property is already bound, so any
                 // existing Text binding is removed first. With the default update mode, edited
                 // text is written to the catalog property when the control validates.
                 textBoxSteward.DataBindings.Add("Text", Catalog, "DataSteward");


                  if (textBoxTelephone.DataBindings["Text"] != null)
                    textBoxTelephone.DataBindings.Remove(textBoxTelephone.DataBindings["text"]);

                 textBoxTelephone.DataBindings.Add("Text", Catalog, "Phone");

                   if (textBoxEmail.DataBindings["Text"] != null)
                    textBoxEmail.DataBindings.Remove(textBoxEmail.DataBindings["text"]);

                 textBoxEmail.DataBindings.Add("Text", Catalog, "Email");

                   if (textBoxDescription.DataBindings["Text"] != null)
                    textBoxDescription.DataBindings.Remove(textBoxDescription.DataBindings["text"]);

                 textBoxDescription.DataBindings.Add("Text", Catalog, "Description");

                   if (textBoxComments.DataBindings["Text"] != null)
                    textBoxComments.DataBindings.Remove(textBoxComments.DataBindings["text"]);

                 textBoxComments.DataBindings.Add("Text", Catalog, "Comments");

                   if (checkBoxAllowRepeatingTypes.DataBindings["Checked"] != null)
                    checkBoxAllowRepeatingTypes.DataBindings.Remove(checkBoxAllowRepeatingTypes.DataBindings["Boolean"]);

                 // Checked bindings work like the text ones: toggling the box sets the bound
                 // boolean property on the catalog.
                 checkBoxAllowRepeatingTypes.DataBindings.Add("Checked", Catalog, "AllowRepeatingTypesinTaxonomy");

                   if (checkBoxStronglyDefinedTaxonomy.DataBindings["Checked"] != null)
                    checkBoxStronglyDefinedTaxonomy.DataBindings.Remove(checkBoxStronglyDefinedTaxonomy.DataBindings["Checked"]);

                 checkBoxStronglyDefinedTaxonomy.DataBindings.Add("Checked", Catalog, "IsStronglyDefinedTaxonomy");

                   if (checkBoxEnableChangeMgmt.DataBindings["Checked"] != null)
                    checkBoxEnableChangeMgmt.DataBindings.Remove(checkBoxEnableChangeMgmt.DataBindings["Checked"]);

                 checkBoxEnableChangeMgmt.DataBindings.Add("Checked", Catalog, "RequiresApproval");

                   if (checkBoxAutoApproveChanges.DataBindings["Checked"] != null)
                    checkBoxAutoApproveChanges.DataBindings.Remove(checkBoxAutoApproveChanges.DataBindings["Checked"]);

                 checkBoxAutoApproveChanges.DataBindings.Add("Checked", Catalog, "AutoApproveChanges");

                   if (checkBoxAutoScan.DataBindings["Checked"] != null)
                    checkBoxAutoScan.DataBindings.Remove(checkBoxAutoScan.DataBindings["Checked"]);

                 checkBoxAutoScan.DataBindings.Add("Checked", Catalog, "Rescan");

                   if (checkBoxCheckForDeletions.DataBindings["Checked"] != null)
                    checkBoxCheckForDeletions.DataBindings.Remove(checkBoxCheckForDeletions.DataBindings["Checked"]);

                 checkBoxCheckForDeletions.DataBindings.Add("Checked", Catalog, "CheckForDeletionsOnRescan");

                   if (checkBoxPurgeDeleted.DataBindings["Checked"] != null)
                    checkBoxPurgeDeleted.DataBindings.Remove(checkBoxPurgeDeleted.DataBindings["Checked"]);

                 checkBoxPurgeDeleted.DataBindings.Add("Checked", Catalog, "PurgeDeletedOnRescan");

                   if (checkBoxPurgeNonPending.DataBindings["Checked"] != null)
                    checkBoxPurgeNonPending.DataBindings.Remove(checkBoxPurgeNonPending.DataBindings["Checked"]);

                 checkBoxPurgeNonPending.DataBindings.Add("Checked", Catalog, "PurgeChangeHistoryOnRescan");

                   if (checkBoxUseThesaurus.DataBindings["Checked"] != null)
                    checkBoxUseThesaurus.DataBindings.Remove(checkBoxUseThesaurus.DataBindings["Checked"]);

                 checkBoxUseThesaurus.DataBindings.Add("Checked", Catalog, "UseThesuarus");

                   if (integerInputChangeRentention.DataBindings["Value"] != null)
                    integerInputChangeRentention.DataBindings.Remove(integerInputChangeRentention.DataBindings["Value"]);

                 // Binds the up-down integer input's Value to ChangeRetention, so the retention
                 // days are edited in place on the catalog.
                 integerInputChangeRentention.DataBindings.Add("Value", Catalog, "ChangeRetention");


                 // Drops the three fixed items from the designer. Both lists come from the enum's
                 // descriptions instead.
                 comboBoxEx_DefaultPublicationMode.Items.Clear();
                 comboBoxEx_PublicationMode.Items.Clear();

                 // Maps each enum member's description text to its integer value. For example, a
                 // member with description "Design" and value 1 gives the entry "Design" → 1.
                 // Dictionary.Add throws if two members share a description. Enum.GetValues lists
                 // members in order of their values.
                 Dictionary<string,int> itemSource = new Dictionary<string,int>();
                 foreach (PublicationMode value in Enum.GetValues(typeof(PublicationMode)))
                 {
                     itemSource.Add(value.GetDescriptionAttribute(), (int)value);
                 }

                 // A BindingSource over the dictionary lists KeyValuePair items. Key is the text
                 // shown and Value is the integer returned as SelectedValue, which Apply casts
                 // back to PublicationMode.
                 comboBoxEx_DefaultPublicationMode.DisplayMember = "Key";
                 comboBoxEx_DefaultPublicationMode.ValueMember = "Value";
                 // Each combo gets its own BindingSource so their selections are independent.
                 // Sharing one source would share its current position and move both together.
                 comboBoxEx_DefaultPublicationMode.DataSource = new BindingSource(itemSource, null);

                 comboBoxEx_PublicationMode.DisplayMember = "Key";
                 comboBoxEx_PublicationMode.ValueMember = "Value";
                 comboBoxEx_PublicationMode.DataSource = new BindingSource(itemSource, null);

                 // The combo boxes open on the catalog's own modes, so OK without a choice keeps them.
                 comboBoxEx_DefaultPublicationMode.SelectedValue = (int)Catalog.DefaultPublicationMode;
                 comboBoxEx_PublicationMode.SelectedValue = (int)Catalog.PublicationMode;


                //permissions
                SydeVel.Security.Roles.CatalogRoles perms = new Settings().GetCatalogRoles(_Catalog);

                // The role checkboxes are disabled in the designer, so this page only displays
                // roles. When DenyAllPermissions is true the three feature boxes are cleared;
                // otherwise each box mirrors its flag.
                if (perms.DenyAllPermissions)
                {
                    checkBoxX_ModifyCatalog.Checked = false;
                    checkBoxX_ObjectModeling.Checked = false;
                    checkBoxX_Rescanning.Checked = false;
                }
                else
                {
                    checkBoxX_DenyAccess.Checked = perms.DenyAllPermissions;
                    checkBoxX_ModifyCatalog.Checked = perms.ModifyObjectsPermissions;
                    checkBoxX_ObjectModeling.Checked = perms.ObjectModelingEnabled;
                    checkBoxX_Rescanning.Checked = perms.ReScanningEnabled;
                }

            }
            else
            {
                // Without a catalog nothing can be shown or bound, so the user is told and the
                // form closes during Load.
                MessageBox.Show(this, "Catalog not properly initialized. Cannot display Catalog Settings.");
                this.Close();
            }


          
        }

        /// <summary>
        /// Switches pages. It first hides the launch link and scanner label, which only the log
        /// page turns back on through RefreshScanHistory.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Catalog_Scanning_Wizard.Visible = false;
            lblScannerType.Visible = false;
            // Matching is on the node's display text, so the case labels must stay identical to
            // the node texts set in the designer.
            switch (e.Node.Text) 
            { 
                case "General Settings": 
                    groupBoxGeneralSettings.Visible = true; 
                    groupBoxTaxonomy.Visible = false; 
                    groupBoxLoadSettings.Visible = false;
                    groupBoxAdapters.Visible = false;
                    groupBoxScanHistory.Visible = false;
                    groupBoxPermissions.Visible = false;
                    pictureBox1.Visible = false;
                    linkLabel1.Visible = false;
                    break;

                case "Taxonomy Behavior":
                    groupBoxGeneralSettings.Visible = false;
                    groupBoxTaxonomy.Visible = true; 
                    groupBoxLoadSettings.Visible = false;
                    groupBoxAdapters.Visible = false;
                    groupBoxScanHistory.Visible = false;
                    groupBoxPermissions.Visible = false;
                    pictureBox1.Visible = false;
                    linkLabel1.Visible = false;
                    break;

                case "Load Settings":
                    groupBoxGeneralSettings.Visible = false;
                    groupBoxTaxonomy.Visible = false;
                    groupBoxLoadSettings.Visible = true;
                    groupBoxAdapters.Visible = false;
                    groupBoxScanHistory.Visible = false;
                    groupBoxPermissions.Visible = false;
                    pictureBox1.Visible = false;
                    linkLabel1.Visible = false;
                    break;

                case "Integration Log":
                    groupBoxGeneralSettings.Visible = false;
                    groupBoxTaxonomy.Visible = false;
                    groupBoxLoadSettings.Visible = false;
                    groupBoxAdapters.Visible = false;
                    groupBoxScanHistory.Visible = true;
                    groupBoxPermissions.Visible = false;
                    pictureBox1.Visible = true;
                    pictureBox1.BringToFront();
                    linkLabel1.Visible = false;
                    // RefreshScanHistory does nothing unless the selected node's text is
                    // Integration Log, so the clicked node is made the selection before the call.
                    treeView1.SelectedNode = e.Node;
                    RefreshScanHistory();
                    break;

                case "Configured Adapters":
                    groupBoxGeneralSettings.Visible = false;
                    groupBoxTaxonomy.Visible = false;
                    groupBoxLoadSettings.Visible = false;
                    groupBoxScanHistory.Visible = false;
                    groupBoxAdapters.Visible = true;
                    groupBoxPermissions.Visible = false;
                    dataGridViewScanners.Visible = true;
                    linkLabel1.Visible = false;
                    treeView1.SelectedNode = e.Node;
                    // The adapter rows are fetched again on every visit, so the grid reflects the
                    // repository at the time of the click.
                    InitializeAdapterList();
                    break;

                case "Permissions":
                    groupBoxGeneralSettings.Visible = false;
                    groupBoxTaxonomy.Visible = false;
                    groupBoxLoadSettings.Visible = false;
                    groupBoxScanHistory.Visible = false;
                    groupBoxAdapters.Visible = false;
                    groupBoxPermissions.Visible = true;
                    pictureBox1.Visible = false;
                    linkLabel1.Visible = true;
                    break;


                // Node texts other than the six above leave the visible page unchanged.
                default:
                    break;
            
            
            
            
            }
        }

        #region UI Event Proceedures
        /// <summary>
        /// Closes without calling the repository. Edits already pushed into the catalog by the
        /// bindings remain on that object.
        /// </summary>
        private void buttonCanel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the catalog. Only the two publication modes need copying here; every other edited
        /// value is already in the catalog through the bindings.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            long result;
            Repository rep = new Repository();
            // SelectedValue is the boxed int from the dictionary, and unboxing it to
            // PublicationMode needs a selection. Load sets one from the catalog.
            _Catalog.DefaultPublicationMode = (PublicationMode)comboBoxEx_DefaultPublicationMode.SelectedValue;
            _Catalog.PublicationMode = (PublicationMode)comboBoxEx_PublicationMode.SelectedValue;

            // A positive result counts as success and closes the form. Zero or less shows the
            // error and keeps the form open, so the user can change values and apply again.
            result = rep.UpdateCatalog(Catalog);
            //assumes a success
            if (result > 0)
            {
                MessageBox.Show("Catalog Updated Successfully!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
            else
            {
                MessageBox.Show("There was an problem updating Catalog at this time!. Check to see if the Catalog already exists. You may also check the logs for more information", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
        #endregion

        #endregion
        #region Scanning Methods



        /// <summary>
        /// Launches the scan flow for the adapter last chosen in the adapter grid. It follows the
        /// same steps as the adapter grid's double-click handler.
        /// </summary>
        private void Catalog_Scanning_Wizard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The adapter grid's double-click disposed its control: a new one for the same adapter.
                ScanningControl = new SydeVel.ScanEngine.ScanControl(_Catalog, _SelectedAdapter);

                //if the scanner object was found (scanner adapters are registered which means they have an associated name)
                if (ScanningControl.ScannerObject != null)
                {
                    // SetUserParams shows the adapter's parameter UI on the arguments passed by
                    // ref. It returns false when the user cancels, which skips the rest.
                    mScannerArguments = ScanningControl.ScanArgs;
                    bool result = ScanningControl.SetUserParams(ref mScannerArguments);

                    //if the user didn't hit cancel
                    if (result)
                    {
                        ScanningControl.InitializeScannerArguments(mScannerArguments);

                        // The prompt's choice is read after the modal dialog closes. Cancel
                        // returns at once, but the finally block still disposes the control.
                        ScanActionPrompt prompt = new ScanActionPrompt();
                        prompt.ScanControl = ScanningControl;

                        //shows a dialog to the user
                        prompt.ShowDialog(this);

                        //if the user selected cancel. Unlikely to happen but trapping anyways.
                        if (prompt.ScanActionDialogResult == ScanAction.Cancel)
                            return;

                        // SaveToServer only stores the arguments; ConfigureAndRun runs the scan
                        // first and stores the arguments afterwards.
                        if (prompt.ScanActionDialogResult == ScanAction.SaveToServer)
                        {
                            ScanningControl.PersistScanSettings(mScannerArguments);
                            MessageBox.Show(this, "Scan configuration changes for this Catalog have been saved to the repository. To schedule the scanning, use the Enterprise Control Center or Auto-Scan Utility.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        else if (prompt.ScanActionDialogResult == ScanAction.ConfigureAndRun)
                        {
                            ScanningGUIHandler gui = new ScanningGUIHandler();
                            // The arguments are passed by ref, so the handler may replace them. The settings
                            // are persisted only after the run returns.
                            gui.RunScanGUIMode(ref mScannerArguments, ScanningControl, this);
                            ScanningControl.PersistScanSettings(mScannerArguments);

                        }

                    }

                }

            }

            catch (Exception ex)
            {
                // Any failure, from building the control to running the scan, ends up here as one
                // message box. The registration hint is appended to the exception text.
                string strMessage = ex.Message + "\r\nVerify that the scanner is properly registered!";
                MessageBox.Show(this, strMessage, "Unable to Load Scanner", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit, including the early return after Cancel. The control built
                // at the top of the try is disposed, so later reads of ScanningControl see a
                // disposed instance.
                ScanningControl.Dispose();
            }

        }
        #endregion

       

        /// <summary>
        /// Replaces the grid's default comparison: the first column compares as dates, and the
        /// others compare as strings.
        /// </summary>
        private void dataGridViewScanHistory_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            //if the column is "scan date" use datetime comparer

            if (e.Column.Index == 0)
            {
                // The cell text has a leading space added in RefreshScanHistory, which
                // DateTime.Parse skips. Parsing uses the current culture, so it matches the
                // ToString used to fill the cell, and rows order by time rather than by text.
                DateTime first = System.DateTime.Parse(dataGridViewScanHistory[0, e.RowIndex1].Value.ToString());
                DateTime second = System.DateTime.Parse(dataGridViewScanHistory[0, e.RowIndex2].Value.ToString());

                e.SortResult = System.DateTime.Compare(first, second);

            }
            else
            {
                // String.Compare here is culture-sensitive text comparison of the two cell values.
                e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            }

            // Without Handled the grid ignores SortResult and applies its own comparison.
            e.Handled = true;

        }
        /// <summary>
        /// Reloads the log grid. It has an effect only while the Integration Log node is selected.
        /// </summary>
        private void toolStripButton_Refresh_Click(object sender, EventArgs e)
        {
            RefreshScanHistory();

        }

        /// <summary>
        /// Chooses between two link modes. With a scanner object, it shows the launch link and
        /// scanner type and reloads history rows. Without one, it turns the same link into an
        /// import link.
        /// </summary>
        private void RefreshScanHistory()
        {
            if (treeView1.SelectedNode.Text == "Integration Log")
            {
                if (ScanningControl.ScannerObject != null)
                {
                    //add a ctrl here to launch the metadata scan workflow
                    //allows for a quick launch

                    Catalog_Scanning_Wizard.Location = new System.Drawing.Point(groupBoxScanHistory.Left, groupBoxScanHistory.Bottom + 4);
                    Catalog_Scanning_Wizard.Visible = true;
                    // An earlier visit without an adapter made the link the import link.
                    Catalog_Scanning_Wizard.Text = "Launch Last Known Configured Adapter";
                    // Removing a handler that is not attached does nothing, so this detaches the
                    // import handler only if an earlier visit attached it.
                    Catalog_Scanning_Wizard.Click -= new EventHandler(Catalog_Scanning_Wizard_ImportClick);
                    lblScannerType.Visible = true;
                    lblScannerType.Location = new System.Drawing.Point(Catalog_Scanning_Wizard.Right, Catalog_Scanning_Wizard.Top);
                    lblScannerType.Text = ScanningControl.ScannerObject.ScannerType.ToString();
                    Repository rep = new Repository();
                    DataAccessLayer dal = new DataAccessLayer();

                    // Only the first table is read. When it is null or has no rows, the grid is
                    // not cleared and keeps whatever it showed before.
                    DataSet ds = dal.FetchScanHistory(Catalog);
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        dataGridViewScanHistory.Rows.Clear();
                        // The grid is emptied and rows are appended in order, so this counter
                        // equals the index of the row just added.
                        int rowIndex = 0;
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            // Adding one value creates a row whose first cell holds the timestamp.
                            // The Serogate value goes into that cell's Tag, and the double-click
                            // handler reads it as the parent scan id.
                            dataGridViewScanHistory.Rows.Add(" " + row["ScanTimeStamp"].ToString());
                            //save the associated scan parent id in the tag
                            dataGridViewScanHistory[0, rowIndex].Tag = row["Serogate"];

                            // Each cell in columns 1 to 6 is replaced with a new text box cell and
                            // then filled. Columns 3 to 6 get their own style, so only those
                            // counts are right-aligned.
                            DataGridViewTextBoxCell assettype = new DataGridViewTextBoxCell();
                            dataGridViewScanHistory[1, rowIndex] = assettype;
                            dataGridViewScanHistory[1, rowIndex].Value = row["ScannerType"].ToString();
                            dataGridViewScanHistory[1, rowIndex].ReadOnly = true;

                            DataGridViewTextBoxCell category = new DataGridViewTextBoxCell();
                            dataGridViewScanHistory[2, rowIndex] = category;
                            dataGridViewScanHistory[2, rowIndex].Value = row["ScanStatus"].ToString();
                            dataGridViewScanHistory[2, rowIndex].ReadOnly = true;

                            DataGridViewTextBoxCell errrorcount = new DataGridViewTextBoxCell();
                            errrorcount.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dataGridViewScanHistory[3, rowIndex] = errrorcount;
                            dataGridViewScanHistory[3, rowIndex].Value = row["ScanErrorsCount"].ToString();
                            dataGridViewScanHistory[3, rowIndex].ReadOnly = true;

                            DataGridViewTextBoxCell warningCt = new DataGridViewTextBoxCell();
                            warningCt.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dataGridViewScanHistory[4, rowIndex] = warningCt;
                            dataGridViewScanHistory[4, rowIndex].Value = row["ScanWarningsCount"].ToString();
                            dataGridViewScanHistory[4, rowIndex].ReadOnly = true;

                            DataGridViewTextBoxCell et = new DataGridViewTextBoxCell();
                            et.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dataGridViewScanHistory[5, rowIndex] = et;
                            dataGridViewScanHistory[5, rowIndex].Value = row["ScanElapsedTime"].ToString();
                            dataGridViewScanHistory[5, rowIndex].ReadOnly = true;


                            DataGridViewTextBoxCell objcount = new DataGridViewTextBoxCell();
                            objcount.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dataGridViewScanHistory[6, rowIndex] = objcount;
                            dataGridViewScanHistory[6, rowIndex].Value = row["ScanObjectCount"].ToString();
                            dataGridViewScanHistory[6, rowIndex].ReadOnly = true;


                            rowIndex++;
                        }

                    }
                }
                else
                {
                    //no. provide access to make the manual metadata scanner activate
                    Catalog_Scanning_Wizard.Location = new System.Drawing.Point(groupBoxScanHistory.Left, groupBoxScanHistory.Bottom + 4);
                    Catalog_Scanning_Wizard.Visible = true;
                    Catalog_Scanning_Wizard.Text = "Import Metadata...";
                    // Detaching before attaching keeps exactly one subscription, however many
                    // times this branch runs. Without it, each visit would add another handler and
                    // open the wizard once per visit.
                    Catalog_Scanning_Wizard.Click -= new EventHandler(Catalog_Scanning_Wizard_ImportClick);
                    Catalog_Scanning_Wizard.Click += new EventHandler(Catalog_Scanning_Wizard_ImportClick);
                }
            }
        }

        /// <summary>
        /// Opens the scanning wizard in import mode, prefilled with this catalog's name and
        /// metadata source.
        /// </summary>
        private void Catalog_Scanning_Wizard_ImportClick(object sender, EventArgs e)
        {
            FormScanningWizard wizard = new FormScanningWizard();
            wizard.WizardLaunchMode = FormScanningWizard.LaunchMode.Import;


            wizard.Args.Catalog = Catalog.Name;
            wizard.Args.DataSource = Catalog.MetadataSourceName;

            wizard.ShowDialog(this);

        }

        /// <summary>
        /// Opens the log viewer for the double-clicked scan. A RowIndex of -1 is the header row and
        /// is ignored.
        /// </summary>
        private void dataGridViewScanHistory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Convert.ToInt32 turns the Tag set in RefreshScanHistory into the parent scan
                    // id. The caption joins the source, catalog, scanner type and the row's
                    // timestamp text. Any exception from this call or the viewer is swallowed by
                    // the empty catch.
                    FormLogViewer logViewer = new FormLogViewer() { ParentScan = Convert.ToInt32(dataGridViewScanHistory[0, e.RowIndex].Tag), DisplayCaption = Catalog.MetadataSourceName + "." + Catalog.Name + " - " + ScanningControl.ScannerObject.ScannerType + " - " + dataGridViewScanHistory[0, e.RowIndex].Value.ToString() };
                    logViewer.ShowDialog(this);
                }
                catch (Exception)
                {
                    //this error is thrown when the double-clicked row doesn't have a valid Parent ID Tag
                    //no need to do anythign else.
                }

                finally
                {
                    this.Cursor = Cursors.Default;
                }


            }
        }

        /// <summary>
        /// Rebuilds the adapter grid from the repository's list for this catalog's ID, one row per
        /// adapter, in list order.
        /// </summary>
        private void InitializeAdapterList()
        {
            AdaptersScanningRepository adptrRep = new AdaptersScanningRepository();
            // An empty list leaves the grid with no rows after the Clear below.
            Scanners sc = adptrRep.GetCatalogAdapters(Catalog.ID);

            dataGridViewScanners.Rows.Clear();
            
            //1. if database and text adapter - load pictures
            for (int rowIndex = 0; rowIndex < sc.Count; rowIndex++)
            {

               dataGridViewScanners.Rows.Add();

                    // Every row shows image 16 of imageList_Scanning. The Scanner object is kept
                    // in the first cell's Tag for the double-click handler.
                    dataGridViewScanners.Rows[rowIndex].Cells[0].Value = imageList_Scanning.Images[16];
                    dataGridViewScanners[0, rowIndex].Tag = sc[rowIndex];

                    DataGridViewTextBoxCell t = new DataGridViewTextBoxCell();
                    dataGridViewScanners[1, rowIndex] = t;
                    dataGridViewScanners[1, rowIndex].Value = " " + sc[rowIndex].ScannerType;
                    dataGridViewScanners[1, rowIndex].ReadOnly = true;

                    DataGridViewTextBoxCell d = new DataGridViewTextBoxCell();
                    dataGridViewScanners[2, rowIndex] = d;
                    dataGridViewScanners[2, rowIndex].Value = sc[rowIndex].Description;
                    dataGridViewScanners[2, rowIndex].ReadOnly = true;

                    DataGridViewTextBoxCell v = new DataGridViewTextBoxCell();
                    dataGridViewScanners[3, rowIndex] = v;
                    dataGridViewScanners[3, rowIndex].Value = sc[rowIndex].Version;
                    dataGridViewScanners[3, rowIndex].ReadOnly = true;

                    DataGridViewTextBoxCell b = new DataGridViewTextBoxCell();
                    dataGridViewScanners[4, rowIndex] = b;
                    dataGridViewScanners[4, rowIndex].Value = sc[rowIndex].EngineBuild;
                    dataGridViewScanners[4, rowIndex].ReadOnly = true;

            }
        }
        /// <summary>
        /// Opens role management for catalog roles, but only when the security check for
        /// SecurityManagement passes. Otherwise nothing happens.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //make sure we have rights to do this operation.
            if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.SecurityManagement, true, 0))
            {
                UserManagement mgr = new UserManagement();
                // The login is built from the current thread principal's identity name, with null
                // as its second argument.
                mgr.UserName = new Login(Thread.CurrentPrincipal.Identity.Name, null);
                mgr.CurrentRoleType = RoleType.CatalogRole;
                mgr.ShowDialog();

            }
        }

        /// <summary>
        /// Double-clicking an adapter remembers it in _SelectedAdapter, so the launch link reuses
        /// it later. It then runs the parameter, prompt and save-or-run flow with a new
        /// ScanControl.
        /// </summary>
        private void dataGridViewScanners_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                try
                {
                    // The Scanner stored in the image cell's Tag by InitializeAdapterList.
                    _SelectedAdapter = ((Scanner)dataGridViewScanners[0, e.RowIndex].Tag);
                    ScanningControl = new SydeVel.ScanEngine.ScanControl(_Catalog, _SelectedAdapter);

                    if (ScanningControl.ScannerObject != null)
                    {
                        mScannerArguments = ScanningControl.ScanArgs;
                        bool result = ScanningControl.SetUserParams(ref mScannerArguments);

                        //if the user didn't hit cancel
                        if (result)
                        {
                            // An adapter may hand back its own arguments object; the entries are
                            // copied into the control's, which the save and the scan read.
                            ScanningControl.InitializeScannerArguments(mScannerArguments);

                            ScanActionPrompt prompt = new ScanActionPrompt();
                            prompt.ScanControl = ScanningControl;

                            //shows a dialog to the user
                            prompt.ShowDialog(this);

                            //if the user selected cancel. Unlikely to happen but trapping anyways.
                            if (prompt.ScanActionDialogResult == ScanAction.Cancel)
                                return;

                            if (prompt.ScanActionDialogResult == ScanAction.SaveToServer)
                            {
                                ScanningControl.PersistScanSettings(mScannerArguments);
                                MessageBox.Show(this, "Scan configuration changes for this Catalog have been saved to the repository. To schedule the scanning, use the Enterprise Control Center or Auto-Scan Utility.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            }
                            else if (prompt.ScanActionDialogResult == ScanAction.ConfigureAndRun)
                            {
                                ScanningGUIHandler gui = new ScanningGUIHandler();
                                gui.RunScanGUIMode(ref mScannerArguments, ScanningControl, this);
                                ScanningControl.PersistScanSettings(mScannerArguments);

                            }

                        }

                    }

                }


                catch (Exception ex)
                {
                    string strMessage = ex.Message + "\r\nVerify that the scanner is properly registered!";
                    MessageBox.Show(this, strMessage, "Unable to Load Scanner", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                finally
                {
                    
                    // The null check matters because this finally block also runs when the cast or
                    // constructor above throws. In that case ScanningControl may still hold an
                    // earlier control or nothing.
                    if (ScanningControl != null)
                    {
                        ScanningControl.Dispose();
                    }
                }
            }
        }

    }
}
