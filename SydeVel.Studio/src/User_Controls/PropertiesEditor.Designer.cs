using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
#if OTHER_PROGRAM
using SydeVel.Engine;
using SydeVel.Engine.User_Accounts;
using SydeVel.Module.Constants;
using GenTabPage = BelvoLia.TabPages.GenTabPage;
#endif

using SydeVel.Interface;

namespace SydeVel.Studio.User_Controls
{
    public partial class PropertiesEditor : UserControl
    {
#if OTHER_PROGRAM // another program's code and a repeat of PropertiesEditor.cs's fields: only InitializeComponent is built
        /// <summary>
        /// This is a public reference that outside code sets. RefreshInformationEditorContent reads
        /// its GUID whenever a link is loaded.
        /// </summary>
        public ILDocument loadedILDocument=null;         //copy of left frame in tabsframe
        /// <summary>
        /// When this is null, the editor is showing a new or unsaved item. Most actions test it
        /// before doing anything.
        /// </summary>
        private clsFacetmatch loadedLink;
        private GenTabPage oGenTab;

        //=METADATA CELLS POINTERS=
        private Cell pCellT7_KEYWORD;
        private Cell pCellT7_KEYWORDDESC;

        //EDITOR NODEs
        private DevComponents.AdvTree.Node pNodeKeyword;
        private DevComponents.AdvTree.Node pNodeKeywordDescription ;
        private DevComponents.AdvTree.Node pNodeUserDefinedProp;
        private DevComponents.AdvTree.Node pNodeReadOnlyProp;
        private DevComponents.AdvTree.Node pNodeInformationPage;
        private DevComponents.AdvTree.Node pNodeKeywordMappings;
        private DevComponents.AdvTree.Node pNodeLinks;

        public PropertiesEditor()
        {
            InitializeComponent();
        }

   

        private void advTreeProperties_NodeDoubleClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            // A double-click on a CUSTOM row saves and reloads the link. A double-click on the
            // keyword node starts the keyword wizard. Both checks run, and the control is
            // repainted afterwards.
            if (advTreeProperties.SelectedNode.NodeType == "CUSTOM")
                PropertyEditor_toggleEditMode();
            if (e.Node.Name == "nodeKeyword")
            {
                
                oGenTab.Mediator.signalStartAddinFromCommandline(AddInClass.STAND_ALONE_ADDIN_ENGINES_ADDINENGINEKWEDITORWIZARD, "");

            }
            this.Invalidate();


        }

        //REFRESH THE CONTENT OF THE PROPERTIES EDITOR AND ALL ITS COMPONENT BEFORE LOADING ANOTHER FACETMATCH OBJECT
        public void RefreshLinkContent(clsFacetmatch ilink)
        {
            //evaluate if the link has been saved and it requires updating or if it is new and it requires an initializzation. In the second case it sets Loadedlink to null
            bool newLinkFlag = ilink == null || isNewLink(ilink);
            // A link whose BID does not parse as an integer counts as new. It is replaced by null,
            // so the editor clears and locks instead of binding to an unsaved object.
            if (newLinkFlag == true) ilink = null;

            loadedLink = ilink;

            if (ilink != null) UserInterface.UpdateLabel(toolStripLabelObjectName, ilink.Caption() + "; GUID=" + ilink.GUID);
            // The shared selection is updated even when ilink is null, so it never keeps pointing
            // at the link that was loaded before.
            oGenTab.Selection.Link.pProperties = ilink;
            
            // The tree is emptied on every call, for new and saved links alike.
            advTreeProperties.Nodes.Clear();

            //GENERAL CHANGES FOR NEW LINKS
            if (ilink == null)
            {
                // Only the new-link branch touches the toolstrip here; this method never enables
                // it.
                toolStrip_PropertyEditor.Enabled = false;
            }
        }


        //=REFRESH THE PROPERTY EDITOR AND TREEVIEW CONTENT BY RELOADING ALL PROPERTIES SETTING FROM DISK=
        public void RefreshInformationEditorContent()
        {
            //return immediately if Property editor is disabled
            if (LibrarianClass.PropertyEditorDisabled == true) return;

            //Refresh the Loaded link object
            if (loadedLink != null)
            {
                // The old instance is disposed and a fresh one built, rather than reloading it in
                // place.
                loadedLink.Dispose();
                loadedLink = new clsFacetmatch();
                // The log and the connection are attached before the GUID is set and Load runs
                // last; keep that order when adding steps.
                loadedLink.LogEntry = oGenTab.Log;
                loadedLink.Connect(oGenTab.Connection);
                // The GUID comes from loadedILDocument, not from the disposed link. If the two
                // ever differ, the reload follows the document.
                loadedLink.GUID = loadedILDocument.GUID;                         
                loadedLink.Load();
            }

            //Refresh properties from the Loaded ILDocument and re-build the treeView tree
            RefreshLinkContent(loadedLink);
        }

        //=LOADER FUNCTION= it initalizes the whole property editor environment
        private void PropertiesEditor_Load(object sender, EventArgs e)
        {
            // The parent is cast directly, so this control must sit straight inside a GenTabPage
            // or Load throws InvalidCastException. Every handler that uses oGenTab depends on Load
            // having run first.
            oGenTab = (GenTabPage)this.Parent;

            // Post initialization
            pCellT7_KEYWORD = Session.Librarian.XMLDocSettings.getCellbyName("KEYWORD");
            // Both cells are looked up by name once per load and kept for later use.
            pCellT7_KEYWORDDESC = Session.Librarian.XMLDocSettings.getCellbyName("KEYWORDDESC");
        }

        //function used to decide if the current link is a new link or not
        private bool isNewLink(clsFacetmatch ilink)
        {
            int result;
            bool returningvalue;
            // BID is the only test for a saved link. A value such as "42" means saved. An empty or
            // non-numeric value such as "new" means new.
            if (int.TryParse(ilink.getPropValue2("BID"), out result) == false)
                returningvalue = true;
            else
                returningvalue = false;

            return returningvalue;
        }

        //=TREEVIEW HELPER FUNCTION=: Retrieve the keyword's description from the database
        private String getKeyWordDescription(String keywrd)
        {
            SqlDataReader oReader;
            // The keyword is passed as a parameter, never spliced into the SQL text.
            const string SQL_STRING_139_3 = "Select KEYWRDDESCR from KEYWORD where KEYWORD=@keyword";
            const string SQL_STRING_139_2 = "";
            string oSql = SQL_STRING_139_3;

            SqlCommand CMD = new SqlCommand(oSql, oGenTab.Connection);
            // A null keyword is sent as an empty string, so the parameter always has a value.
            CMD.Parameters.AddWithValue("@keyword", keywrd ?? SQL_STRING_139_2);
            oReader = CMD.ExecuteReader();

            string pKeywordDesc = SQL_STRING_139_2;
            // If several rows match, the last non-NULL description wins. With no row, or only NULL
            // values, the result is an empty string.
            while (oReader.Read())
                if (!Convert.IsDBNull(oReader["KEYWRDDESCR"])) pKeywordDesc = (string)oReader["KEYWRDDESCR"];
            oReader.Close();
            oReader.Dispose();
            return pKeywordDesc;
        }


        //The User decided not to modify information through the treeview editor, but switch to the disk-based property editor that is the regular object editor in this program
        private void PropertyEditor_toggleEditMode()
        {
            // The checkbox is cleared first, so the tree editor's check state is not carried into
            // the reloaded view.
            UserInterface.Set_CheckBox(ref checkBoxX1AdvTree, false);
            if (loadedLink != null)
            {
                // The save must come before the refresh. The refresh disposes loadedLink and
                // reloads it from storage, so unsaved edits would be lost.
                loadedLink.Save();
            }
            RefreshInformationEditorContent();
        }


        private void resetBackColorNodesStyle()
        {
        }


        //3#Control Routine: When the user select a CUSTOM property row in the propertyeditor treview determine if the loadedlink property editor contains that property name. If not it add a new line to the property editor
        #region Control Routines of the Link Property Editor
        public void checkLinkLegacyProperties(clsFacetmatch loadedlink)
        {
            // These ten legacy properties are looked up by their upper-cased property names. Any
            // that are missing are added without redrawing. Existing ones keep their values.
            checkLinkLegacyProperty(loadedlink, Session.Librarian.XMLDocSettings.getCellbyName("OBJKEYWD").PropName.ToUpper());
            checkLinkLegacyProperty(loadedlink, Session.Librarian.XMLDocSettings.getCellbyName("OBJKEYWDDESC").PropName.ToUpper());
            checkLinkLegacyProperty(loadedlink, Session.Librarian.XMLDocSettings.getCellbyName("FAMGUID").PropName.ToUpper());
            checkLinkLegacyProperty(loadedlink, Session.Librarian.XMLDocSettings.getCellbyName("OBJGUID").PropName.ToUpper());
            checkLinkLegacyProperty(loadedlink, Session.Librarian.XMLDocSettings.getCellbyName("ENTITY").PropName.ToUpper());
            checkLinkLegacyProperty(loadedlink, Session.Librarian.XMLDocSettings.getCellbyName("MY MODULES").PropName.ToUpper());
            checkLinkLegacyProperty(loadedlink, Session.Librarian.XMLDocSettings.getCellbyName("OBJUNITS").PropName.ToUpper());
            checkLinkLegacyProperty(loadedlink, Session.Librarian.XMLDocSettings.getCellbyName("OBJBID").PropName.ToUpper());
            checkLinkLegacyProperty(loadedlink, Session.Librarian.XMLDocSettings.getCellbyName("INFO_ELM_NOTES").PropName.ToUpper());
            checkLinkLegacyProperty(loadedlink, Session.Librarian.XMLDocSettings.getCellbyName("OBJINFTYP").PropName.ToUpper());
        }

        public bool checkLinkLegacyProperty(clsFacetmatch loadedlink, string PropertyName)
        {
            // This returns true when the property already existed and false when it had to be
            // added.
            CustomProperty cProp = loadedlink.CProps.Get(PropertyName);
            if (cProp == null)
            {
                loadedlink.CProps.AddWithoutDrawing(PropertyName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This is a single flag shared by all row types, not one flag per row.
        /// </summary>
        private bool LockPropertiesEditorStatus = false;
        /// <summary>
        /// The previous lock state is returned so the caller can restore it afterwards. The state
        /// is stored before the switch, so a row type that matches no case still changes it.
        /// </summary>
        public bool lockCurrentPropertyRow(TypePropertiesEditorRow ptypePropertiesEditorRow, bool requestedLockMode)
        {
            bool save_result = LockPropertiesEditorStatus;
            LockPropertiesEditorStatus = requestedLockMode;

            switch (ptypePropertiesEditorRow)
            {
                case TypePropertiesEditorRow.KeywordRow:
                    // Locking the keyword row also locks its description row.
                    pNodeKeyword.Enabled = !LockPropertiesEditorStatus;
                    pNodeKeywordDescription.Enabled = !LockPropertiesEditorStatus;
                    break;
                case TypePropertiesEditorRow.KeywordDescriptionRow:
                    pNodeKeywordDescription.Enabled = !LockPropertiesEditorStatus;
                    break;
                case TypePropertiesEditorRow.CustomPropertyRow:
                    pNodeUserDefinedProp.Enabled = !LockPropertiesEditorStatus;
                    break;
                case TypePropertiesEditorRow.ReadOnlyPropertyRow:
                    pNodeReadOnlyProp.Enabled = !LockPropertiesEditorStatus;
                    break;
                case TypePropertiesEditorRow.InformationPageRow:
                    pNodeInformationPage.Enabled = !LockPropertiesEditorStatus;
                    break;
                case TypePropertiesEditorRow.MappingsRow:
                    pNodeKeywordMappings.Enabled = !LockPropertiesEditorStatus;
                    break;
                case TypePropertiesEditorRow.LinksRow:
                    pNodeLinks.Enabled = !LockPropertiesEditorStatus;
                    break;
            }

            return save_result;

        }
        #endregion

        #region Private Form routines
        private void PopupMenuKeyword_Editor_Click(object sender, EventArgs e)
        {
            oGenTab.Mediator.signalStartAddinFromCommandline(AddInClass.STAND_ALONE_ADDIN_ENGINES_ADDINENGINEKWEDITORWIZARD, "");
        }

        #endregion
        private void toolStripButtonPropertiesEditor_FilterMode_ShowAll_Click(object sender, EventArgs e)
        {
            // The check state is toggled among the items of the same dropdown. The link is handed
            // back to the selection only when one is loaded, and a null link never replaces it.
            using (new HourGlass()) UserInterface.ToggleToolStripSubitemCheckboxes(toolStripButtonPropertiesEditor_FilterMode, sender);
            if (loadedLink != null) oGenTab.Selection.Link.pProperties = loadedLink;
        }

        private void toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode_Click(object sender, EventArgs e)
        {
            using (new HourGlass()) UserInterface.ToggleToolStripSubitemCheckboxes(toolStripButtonPropertiesEditor_FilterMode, sender);
            if (loadedLink != null) oGenTab.Selection.Link.pProperties = loadedLink;
        }

        private void toolStripButtonPropertiesEditor_SortMode_Ascending_Click(object sender, EventArgs e)
        {
            using (new HourGlass()) UserInterface.ToggleToolStripSubitemCheckboxes(toolStripButtonPropertiesEditor_SortMode, sender);
            if (loadedLink != null) oGenTab.Selection.Link.pProperties = loadedLink;
        }

        private void toolStripButtonPropertiesEditor_SortMode_Descending_Click(object sender, EventArgs e)
        {
            using (new HourGlass()) UserInterface.ToggleToolStripSubitemCheckboxes(toolStripButtonPropertiesEditor_SortMode, sender);
            if (loadedLink != null) oGenTab.Selection.Link.pProperties = loadedLink;
        }

        private void toolStripButtonPropertiesEditor_SortMode_Ordinality_Click(object sender, EventArgs e)
        {
            using (new HourGlass()) UserInterface.ToggleToolStripSubitemCheckboxes(toolStripButtonPropertiesEditor_SortMode, sender);
            if (loadedLink != null) oGenTab.Selection.Link.pProperties = loadedLink;
        }
        
        private void toolStripButtonPropertiesEditorRefresh_Click(object sender, EventArgs e)
        {
            RefreshInformationEditorContent();
        }

        #region --TOOLSTRIP EVENT MANAGEMENT--

        private void ToolStripDropDownNew_CustomPropertyWizard_Click(object sender, EventArgs e)
        {
            using (new HourGlass()) PropertyEditor_ExecAddinCustomPropertyToggle(false, "");
        }

        private void ToolStripDropDownNew_MappingWizard_Click(object sender, EventArgs e)
        {
            using (new HourGlass()) PropertyEditor_StartAddinCommandLine("Addin_ProcedureAddins_KeywordReMapperWizard.xml");
        }


        #region Show Addins methods (previously in the Tabspage.cs file were TargetGenTabPage class was used)

        // show the addin generator, not the customproperty toggle
        private void PropertyEditor_ExecAddinCustomPropertyToggle(bool SimulationMode, string pc_namedtask)
        {
            // Happens on a newly created ILDocument
            if (loadedLink == null)
            {
                // A null link means a newly created ILDocument. The method warns and returns
                // before any XML is built.
                MessageBox.Show("You cant start a task as the loaded ILDocument is null"); return;
            }

            // The task XML is built by string concatenation. pc_namedtask and the log entry are
            // inserted as they are, so they must not hold XML markup characters.
            StringWriter tmpeditor = new StringWriter();
            tmpeditor.WriteLine("<ILExec>");
            tmpeditor.WriteLine("<Target name=\"" + Target.EDITOR + "\">");
            tmpeditor.WriteLine("<BCC name=\"" + BCC.EDITOR_EXEC_TASK + "\">");
            // The flag is written as TRUE or FALSE in upper case.
            tmpeditor.WriteLine("<Session.Property name=\"SimulationMode\" >" + SimulationMode.ToString().ToUpper() + "</Session.Property>");
            tmpeditor.WriteLine("<Session.Property name=\"Namedtask\">" + pc_namedtask + "</Session.Property>");
            tmpeditor.WriteLine("<Property name=\"EVENTLOGENTRY\" value=\"" + oGenTab.Log.Entry + "\"/>");
            tmpeditor.WriteLine("</BCC>");
            tmpeditor.WriteLine("</Target>");
            tmpeditor.WriteLine("</ILExec>");

            // Execution runs against the loaded link. The refresh after it reloads the link from
            // storage, so the tree shows whatever the task saved.
            oGenTab.ExecTarget(tmpeditor.ToString(), loadedLink);
            tmpeditor.Dispose();

            // refresh properties from ILDocument and re-build the treeView tree
            RefreshInformationEditorContent();
        }

        // show the addin generator
        public void PropertyEditor_StartAddinCommandLine(string pc_AddinXMLFilename)
        {
            // The command-line editor is created even when the add-in file is missing.
            UserInterface.InstantiateCommandLineEditor();
            using (new HourGlass())
            {
                // A missing file does nothing, with no message. The path is built from the
                // application folder plus Data.
                if (File.Exists(LibrarianClass.ApplicationPath + "/Data/" + pc_AddinXMLFilename))
                {
                    string XMLString = Querykit.Load_File(LibrarianClass.ApplicationPath + "/Data/" + pc_AddinXMLFilename);
                    Debug.WriteLine(XMLString);
                    oGenTab.ExecTarget(XMLString, loadedLink);
                }

            }
        }
        #endregion

        #region========BUTTONS: SIMPLE PROPERTY =MANAGEMENT=

        private void ToolStripDropDownNew_SimpleText_Click(object sender, EventArgs e)
        {
            if (loadedLink != null)
            {
                string pString = "";

                Session.Librarian.XMLDocSettings.addSimpleText();
                // addSimpleText fills LastCellInformation, and the new property name is read from
                // it here. This must happen before XMLUnloadCustomizationPackage runs. The
                // property starts as an empty string.
                loadedLink.CProps.setValue(Session.Librarian.XMLDocSettings.LastCellInformation.PropName.ToUpper(), pString);
                Session.Librarian.XMLDocSettings.XMLUnloadCustomizationPackage();
                //refresh content of loadedilink and tree node
                RefreshInformationEditorContent();
            }
        }

        private void ToolStripDropDownNew_LinkedDocument_Click(object sender, EventArgs e)
        {
            if (loadedLink == null)
            {
                MessageBox.Show("No loaded ILDocument available; The LinkedDocument button cant function", "", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }

            UserInterface.InstantiateSeeAlsoLinkEditor();
            using (new HourGlass())
            {
                // As with the command line, a missing viewer file is skipped without notice.
                if (File.Exists(LibrarianClass.ApplicationPath + "/Data/" + "Addin_ProcedureAddins_TARGET_Ed3LinklistViewer.xml"))
                {
                    string XMLString = Querykit.Load_File(LibrarianClass.ApplicationPath + "/Data/" + "Addin_ProcedureAddins_TARGET_Ed3LinklistViewer.xml");
                    Debug.WriteLine(XMLString);
                    oGenTab.ExecTarget(XMLString, loadedLink);
                }
            }
        }
        #endregion


        private void toolStripButton_PropertiesEditor_Click(object sender, EventArgs e)
        {
            if (loadedLink != null)
            {
                PropertyEditor_BCC_DesignLinkMetadata();
            }
        }

        //ShowLinkMetadataValues
        private void PropertyEditor_BCC_DesignLinkMetadata()
        {
            if (loadedLink == null)
            {
                // The same null guard applies here, even though the toolbar caller already checks
                // for a link.
                MessageBox.Show("You cant start a task as the loaded ILDocument is null"); return;
            }

            StringWriter tmpeditor = new StringWriter();
            tmpeditor.WriteLine("<ILExec>");
            tmpeditor.WriteLine("<Target name=\"" + Target.EDITOR + "\">");
            tmpeditor.WriteLine("<BCC name=\"" + BCC.EDITOR_EXEC_TASK + "\">");
            // This task always runs in simulation mode with a fixed task name. Unlike the toggle
            // variant, no refresh follows.
            tmpeditor.WriteLine("<Session.Property name=\"SimulationMode\" >true</Session.Property>");
            tmpeditor.WriteLine("<Session.Property name=\"Namedtask\">Addin_ProcedureAddins_EditOrViewProperty</Session.Property>");
            tmpeditor.WriteLine("<Property name=\"EVENTLOGENTRY\" value=\"" + oGenTab.Log.Entry + "\"/>");
            tmpeditor.WriteLine("</BCC>");
            tmpeditor.WriteLine("</Target>");
            tmpeditor.WriteLine("</ILExec>");

            oGenTab.ExecTarget(tmpeditor.ToString(), loadedLink);
            tmpeditor.Dispose();
        }



        private void toolStripButton_SaveAllChanges_Click(object sender, EventArgs e)
        {
            if (loadedLink != null)
            {
                //save changes to the description                
                loadedLink.Save();
                // The Save button is disabled only after a save succeeds without throwing. With no
                // link loaded it is left as it was.
                toolStripButton_SaveAllChanges.Enabled = false;
            }
        }

        #endregion

#endif
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesEditor));
            this.toolStrip_PropertyEditor = new System.Windows.Forms.ToolStrip();
            this.ToolStripDropDownNew = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStripDropDownNew_SimpleText = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripDropDownNew_LinkedDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripDropDownNew_CustomPropertyWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripDropDownNew_MappingWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_PropertiesEditor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPropertiesEditor_SortMode = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButtonPropertiesEditor_SortMode_Ascending = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonPropertiesEditor_SortMode_Descending = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonPropertiesEditor_SortMode_Ordinality = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPropertiesEditor_FilterMode = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButtonPropertiesEditor_FilterMode_ShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonPropertiesEditorRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_SaveAllChanges = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelObjectName = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.advTreeProperties = new DevComponents.AdvTree.AdvTree();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.icons = new System.Windows.Forms.ImageList(this.components);
            this.nodeKeyword = new DevComponents.AdvTree.Node();
            this.node1 = new DevComponents.AdvTree.Node();
            this.elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeKeywordDescription = new DevComponents.AdvTree.Node();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle25 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeReadOnly = new DevComponents.AdvTree.Node();
            this.elementStyle21 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeUserDefined = new DevComponents.AdvTree.Node();
            this.elementStyle22 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeBody = new DevComponents.AdvTree.Node();
            this.elementStyle28 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeLinks = new DevComponents.AdvTree.Node();
            this.elementStyle26 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeMappings = new DevComponents.AdvTree.Node();
            this.elementStyle27 = new DevComponents.DotNetBar.ElementStyle();
            this.node_Summary = new DevComponents.AdvTree.Node();
            this.elementStyle10 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle11 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle12 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle13 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle14 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle15 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle16 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle17 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle18 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle19 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle20 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle23 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle24 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle29 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle30 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle31 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle9 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle32 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle33 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle8 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle34 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.textBoxX_AdvTree = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBoxX1AdvTree = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.maskedTextBoxAdvTree = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.integerInputAdvTree = new DevComponents.Editors.IntegerInput();
            this.dateTimeInputAdvTree = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.comboBoxExAdvTree = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.categoriesDropDownPicker1 = new SydeVel.Studio.User_Controls.CategoriesDropDownPicker();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.PopupMenuLinks = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopupMenuLinks_ManageLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.PopupMenuLinks_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMenuLinks_LinkProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMenuCustomProperties = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopupMenuCustomProperties_Manage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.PopupMenuCustomProperties_createSimpleTextProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMenuCustomProperties_PropertyWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.PopupMenuCustomProperties_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMenuCustomProperties_Details = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMenuKeyword = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopupMenuKeyword_Editor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.PopupMenuKeyword_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMenuKeyword_Preview = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMenuReadOnlyProperties = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopupMenuReadOnlyProperties_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMenuReadOnlyProperties_Details = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupBody = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopupBody_BodyEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PopupBody_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupBody_Details = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMappings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopupMappings_MappingEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.PopupMappings_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMappings_Details = new System.Windows.Forms.ToolStripMenuItem();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.toolStrip_PropertyEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputAdvTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputAdvTree)).BeginInit();
            this.PopupMenuLinks.SuspendLayout();
            this.PopupMenuCustomProperties.SuspendLayout();
            this.PopupMenuKeyword.SuspendLayout();
            this.PopupMenuReadOnlyProperties.SuspendLayout();
            this.PopupBody.SuspendLayout();
            this.PopupMappings.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip_PropertyEditor
            // 
            this.toolStrip_PropertyEditor.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.toolStrip_PropertyEditor.Enabled = false;
            this.toolStrip_PropertyEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripDropDownNew,
            this.toolStripSeparator1,
            this.toolStripButton_PropertiesEditor,
            this.toolStripSeparator41,
            this.toolStripButtonPropertiesEditor_SortMode,
            this.toolStripSeparator3,
            this.toolStripButtonPropertiesEditor_FilterMode,
            this.toolStripButtonPropertiesEditorRefresh,
            this.toolStripSeparator40,
            this.toolStripButton_SaveAllChanges,
            this.toolStripLabelObjectName});
            this.toolStrip_PropertyEditor.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip_PropertyEditor.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_PropertyEditor.Name = "toolStrip_PropertyEditor";
            this.toolStrip_PropertyEditor.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip_PropertyEditor.Size = new System.Drawing.Size(812, 25);
            this.toolStrip_PropertyEditor.TabIndex = 101;
            // 
            // ToolStripDropDownNew
            // 
            this.ToolStripDropDownNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripDropDownNew_SimpleText,
            this.ToolStripDropDownNew_LinkedDocument,
            this.toolStripSeparator4,
            this.ToolStripDropDownNew_CustomPropertyWizard,
            this.ToolStripDropDownNew_MappingWizard});
            this.ToolStripDropDownNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripDropDownNew.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripDropDownNew.Image")));
            this.ToolStripDropDownNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripDropDownNew.Name = "ToolStripDropDownNew";
            this.ToolStripDropDownNew.Size = new System.Drawing.Size(68, 22);
            this.ToolStripDropDownNew.Text = "New ";
            this.ToolStripDropDownNew.ToolTipText = "New Item";
            // 
            // ToolStripDropDownNew_SimpleText
            // 
            this.ToolStripDropDownNew_SimpleText.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripDropDownNew_SimpleText.Image")));
            this.ToolStripDropDownNew_SimpleText.Name = "ToolStripDropDownNew_SimpleText";
            this.ToolStripDropDownNew_SimpleText.Size = new System.Drawing.Size(229, 22);
            this.ToolStripDropDownNew_SimpleText.Text = "Simple Text Property";
            this.ToolStripDropDownNew_SimpleText.Click += new System.EventHandler(this.ToolStripDropDownNew_SimpleText_Click);
            // 
            // ToolStripDropDownNew_LinkedDocument
            // 
            this.ToolStripDropDownNew_LinkedDocument.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripDropDownNew_LinkedDocument.Image")));
            this.ToolStripDropDownNew_LinkedDocument.Name = "ToolStripDropDownNew_LinkedDocument";
            this.ToolStripDropDownNew_LinkedDocument.Size = new System.Drawing.Size(229, 22);
            this.ToolStripDropDownNew_LinkedDocument.Text = "See Also Link";
            this.ToolStripDropDownNew_LinkedDocument.Click += new System.EventHandler(this.ToolStripDropDownNew_LinkedDocument_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(226, 6);
            // 
            // ToolStripDropDownNew_CustomPropertyWizard
            // 
            this.ToolStripDropDownNew_CustomPropertyWizard.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripDropDownNew_CustomPropertyWizard.Image")));
            this.ToolStripDropDownNew_CustomPropertyWizard.Name = "ToolStripDropDownNew_CustomPropertyWizard";
            this.ToolStripDropDownNew_CustomPropertyWizard.Size = new System.Drawing.Size(229, 22);
            this.ToolStripDropDownNew_CustomPropertyWizard.Text = "Custom Property Wizard";
            this.ToolStripDropDownNew_CustomPropertyWizard.Click += new System.EventHandler(this.ToolStripDropDownNew_CustomPropertyWizard_Click);
            // 
            // ToolStripDropDownNew_MappingWizard
            // 
            this.ToolStripDropDownNew_MappingWizard.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripDropDownNew_MappingWizard.Image")));
            this.ToolStripDropDownNew_MappingWizard.Name = "ToolStripDropDownNew_MappingWizard";
            this.ToolStripDropDownNew_MappingWizard.Size = new System.Drawing.Size(229, 22);
            this.ToolStripDropDownNew_MappingWizard.Text = "Mapping Wizard";
            this.ToolStripDropDownNew_MappingWizard.Click += new System.EventHandler(this.ToolStripDropDownNew_MappingWizard_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_PropertiesEditor
            // 
            this.toolStripButton_PropertiesEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PropertiesEditor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_PropertiesEditor.Image")));
            this.toolStripButton_PropertiesEditor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_PropertiesEditor.Name = "toolStripButton_PropertiesEditor";
            this.toolStripButton_PropertiesEditor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_PropertiesEditor.Text = "Manage Custom Properties";
            this.toolStripButton_PropertiesEditor.Click += new System.EventHandler(this.toolStripButton_PropertiesEditor_Click);
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            this.toolStripSeparator41.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonPropertiesEditor_SortMode
            // 
            this.toolStripButtonPropertiesEditor_SortMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPropertiesEditor_SortMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPropertiesEditor_SortMode_Ascending,
            this.toolStripButtonPropertiesEditor_SortMode_Descending,
            this.toolStripButtonPropertiesEditor_SortMode_Ordinality});
            this.toolStripButtonPropertiesEditor_SortMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonPropertiesEditor_SortMode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPropertiesEditor_SortMode.Image")));
            this.toolStripButtonPropertiesEditor_SortMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPropertiesEditor_SortMode.Name = "toolStripButtonPropertiesEditor_SortMode";
            this.toolStripButtonPropertiesEditor_SortMode.Size = new System.Drawing.Size(29, 22);
            this.toolStripButtonPropertiesEditor_SortMode.Text = "Navigation Filter Mode";
            this.toolStripButtonPropertiesEditor_SortMode.ToolTipText = "Property Sort Mode";
            // 
            // toolStripButtonPropertiesEditor_SortMode_Ascending
            // 
            this.toolStripButtonPropertiesEditor_SortMode_Ascending.Checked = true;
            this.toolStripButtonPropertiesEditor_SortMode_Ascending.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonPropertiesEditor_SortMode_Ascending.Name = "toolStripButtonPropertiesEditor_SortMode_Ascending";
            this.toolStripButtonPropertiesEditor_SortMode_Ascending.Size = new System.Drawing.Size(151, 22);
            this.toolStripButtonPropertiesEditor_SortMode_Ascending.Text = "Ascending";
            this.toolStripButtonPropertiesEditor_SortMode_Ascending.Click += new System.EventHandler(this.toolStripButtonPropertiesEditor_SortMode_Ascending_Click);
            // 
            // toolStripButtonPropertiesEditor_SortMode_Descending
            // 
            this.toolStripButtonPropertiesEditor_SortMode_Descending.Name = "toolStripButtonPropertiesEditor_SortMode_Descending";
            this.toolStripButtonPropertiesEditor_SortMode_Descending.Size = new System.Drawing.Size(151, 22);
            this.toolStripButtonPropertiesEditor_SortMode_Descending.Text = "Descending";
            this.toolStripButtonPropertiesEditor_SortMode_Descending.Click += new System.EventHandler(this.toolStripButtonPropertiesEditor_SortMode_Descending_Click);
            // 
            // toolStripButtonPropertiesEditor_SortMode_Ordinality
            // 
            this.toolStripButtonPropertiesEditor_SortMode_Ordinality.Name = "toolStripButtonPropertiesEditor_SortMode_Ordinality";
            this.toolStripButtonPropertiesEditor_SortMode_Ordinality.Size = new System.Drawing.Size(151, 22);
            this.toolStripButtonPropertiesEditor_SortMode_Ordinality.Text = "Ordinality";
            this.toolStripButtonPropertiesEditor_SortMode_Ordinality.Click += new System.EventHandler(this.toolStripButtonPropertiesEditor_SortMode_Ordinality_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonPropertiesEditor_FilterMode
            // 
            this.toolStripButtonPropertiesEditor_FilterMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPropertiesEditor_FilterMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPropertiesEditor_FilterMode_ShowAll,
            this.toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode});
            this.toolStripButtonPropertiesEditor_FilterMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonPropertiesEditor_FilterMode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPropertiesEditor_FilterMode.Image")));
            this.toolStripButtonPropertiesEditor_FilterMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPropertiesEditor_FilterMode.Name = "toolStripButtonPropertiesEditor_FilterMode";
            this.toolStripButtonPropertiesEditor_FilterMode.Size = new System.Drawing.Size(29, 22);
            this.toolStripButtonPropertiesEditor_FilterMode.Text = "Properties Filter Mode";
            // 
            // toolStripButtonPropertiesEditor_FilterMode_ShowAll
            // 
            this.toolStripButtonPropertiesEditor_FilterMode_ShowAll.Checked = true;
            this.toolStripButtonPropertiesEditor_FilterMode_ShowAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonPropertiesEditor_FilterMode_ShowAll.Name = "toolStripButtonPropertiesEditor_FilterMode_ShowAll";
            this.toolStripButtonPropertiesEditor_FilterMode_ShowAll.Size = new System.Drawing.Size(230, 22);
            this.toolStripButtonPropertiesEditor_FilterMode_ShowAll.Text = "Show All Properties";
            this.toolStripButtonPropertiesEditor_FilterMode_ShowAll.Click += new System.EventHandler(this.toolStripButtonPropertiesEditor_FilterMode_ShowAll_Click);
            // 
            // toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode
            // 
            this.toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode.Name = "toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode";
            this.toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode.Size = new System.Drawing.Size(230, 22);
            this.toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode.Text = "Show Custom Properties";
            this.toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode.Click += new System.EventHandler(this.toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode_Click);
            // 
            // toolStripButtonPropertiesEditorRefresh
            // 
            this.toolStripButtonPropertiesEditorRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPropertiesEditorRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPropertiesEditorRefresh.Image")));
            this.toolStripButtonPropertiesEditorRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPropertiesEditorRefresh.Name = "toolStripButtonPropertiesEditorRefresh";
            this.toolStripButtonPropertiesEditorRefresh.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPropertiesEditorRefresh.Text = "Refresh";
            this.toolStripButtonPropertiesEditorRefresh.Click += new System.EventHandler(this.toolStripButtonPropertiesEditorRefresh_Click);
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_SaveAllChanges
            // 
            this.toolStripButton_SaveAllChanges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_SaveAllChanges.Enabled = false;
            this.toolStripButton_SaveAllChanges.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_SaveAllChanges.Image")));
            this.toolStripButton_SaveAllChanges.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SaveAllChanges.Name = "toolStripButton_SaveAllChanges";
            this.toolStripButton_SaveAllChanges.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_SaveAllChanges.Text = "Save all Changes";
            this.toolStripButton_SaveAllChanges.Click += new System.EventHandler(this.toolStripButton_SaveAllChanges_Click);
            // 
            // toolStripLabelObjectName
            // 
            this.toolStripLabelObjectName.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelObjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelObjectName.Name = "toolStripLabelObjectName";
            this.toolStripLabelObjectName.Size = new System.Drawing.Size(47, 22);
            this.toolStripLabelObjectName.Text = "Empty";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.advTreeProperties);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_AdvTree);
            this.splitContainer1.Panel2.Controls.Add(this.checkBoxX1AdvTree);
            this.splitContainer1.Panel2.Controls.Add(this.maskedTextBoxAdvTree);
            this.splitContainer1.Panel2.Controls.Add(this.integerInputAdvTree);
            this.splitContainer1.Panel2.Controls.Add(this.dateTimeInputAdvTree);
            this.splitContainer1.Panel2.Controls.Add(this.comboBoxExAdvTree);
            this.splitContainer1.Panel2.Controls.Add(this.categoriesDropDownPicker1);
            this.splitContainer1.Panel2.Controls.Add(this.labelX1);
            this.splitContainer1.Size = new System.Drawing.Size(812, 320);
            this.splitContainer1.SplitterDistance = 278;
            this.splitContainer1.TabIndex = 102;
            // 
            // advTreeProperties
            // 
            this.advTreeProperties.AllowDrop = true;
            this.advTreeProperties.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeProperties.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeProperties.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeProperties.Columns.Add(this.columnHeader1);
            this.advTreeProperties.Columns.Add(this.columnHeader2);
            this.advTreeProperties.Cursor = System.Windows.Forms.Cursors.Default;
            this.advTreeProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeProperties.DragDropEnabled = false;
            this.advTreeProperties.Enabled = false;
            this.advTreeProperties.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTreeProperties.ExpandWidth = 14;
            this.advTreeProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advTreeProperties.GridLinesColor = System.Drawing.SystemColors.Menu;
            this.advTreeProperties.GridRowLines = true;
            this.advTreeProperties.ImageList = this.icons;
            this.advTreeProperties.Indent = 3;
            this.advTreeProperties.LicenseKey = "YOUR-ADVTREE-LICENSE-KEY";
            this.advTreeProperties.Location = new System.Drawing.Point(0, 0);
            this.advTreeProperties.Margin = new System.Windows.Forms.Padding(1);
            this.advTreeProperties.Name = "advTreeProperties";
            this.advTreeProperties.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeKeyword,
            this.nodeReadOnly,
            this.nodeUserDefined,
            this.nodeBody,
            this.nodeLinks,
            this.nodeMappings,
            this.node_Summary});
            this.advTreeProperties.NodeStyle = this.elementStyle6;
            this.advTreeProperties.PathSeparator = ";";
            this.advTreeProperties.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
            this.advTreeProperties.Size = new System.Drawing.Size(812, 278);
            this.advTreeProperties.Styles.Add(this.elementStyle10);
            this.advTreeProperties.Styles.Add(this.elementStyle11);
            this.advTreeProperties.Styles.Add(this.elementStyle12);
            this.advTreeProperties.Styles.Add(this.elementStyle13);
            this.advTreeProperties.Styles.Add(this.elementStyle14);
            this.advTreeProperties.Styles.Add(this.elementStyle15);
            this.advTreeProperties.Styles.Add(this.elementStyle16);
            this.advTreeProperties.Styles.Add(this.elementStyle17);
            this.advTreeProperties.Styles.Add(this.elementStyle18);
            this.advTreeProperties.Styles.Add(this.elementStyle19);
            this.advTreeProperties.Styles.Add(this.elementStyle20);
            this.advTreeProperties.Styles.Add(this.elementStyle21);
            this.advTreeProperties.Styles.Add(this.elementStyle22);
            this.advTreeProperties.Styles.Add(this.elementStyle23);
            this.advTreeProperties.Styles.Add(this.elementStyle24);
            this.advTreeProperties.Styles.Add(this.elementStyle25);
            this.advTreeProperties.Styles.Add(this.elementStyle26);
            this.advTreeProperties.Styles.Add(this.elementStyle27);
            this.advTreeProperties.Styles.Add(this.elementStyle28);
            this.advTreeProperties.Styles.Add(this.elementStyle29);
            this.advTreeProperties.Styles.Add(this.elementStyle30);
            this.advTreeProperties.Styles.Add(this.elementStyle31);
            this.advTreeProperties.Styles.Add(this.elementStyle9);
            this.advTreeProperties.Styles.Add(this.elementStyle32);
            this.advTreeProperties.Styles.Add(this.elementStyle33);
            this.advTreeProperties.Styles.Add(this.elementStyle8);
            this.advTreeProperties.Styles.Add(this.elementStyle5);
            this.advTreeProperties.Styles.Add(this.elementStyle6);
            this.advTreeProperties.Styles.Add(this.elementStyle34);
            this.advTreeProperties.Styles.Add(this.elementStyle1);
            this.advTreeProperties.Styles.Add(this.elementStyle2);
            this.advTreeProperties.Styles.Add(this.elementStyle3);
            this.advTreeProperties.TabIndex = 100;
            this.advTreeProperties.Text = "advTree1";
            this.advTreeProperties.BeforeNodeSelect += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.advTreeProperties_BeforeNodeSelect);
            this.advTreeProperties.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeProperties_AfterNodeSelect);
            this.advTreeProperties.AfterNodeDeselect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeProperties_AfterNodeDeselect);
            this.advTreeProperties.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeProperties_NodeDoubleClick);
            this.advTreeProperties.MarkupLinkClick += new DevComponents.AdvTree.MarkupLinkClickEventHandler(this.advTreeProperties_MarkupLinkClick_1);
            this.advTreeProperties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.advTreeProperties_KeyDown);
            this.advTreeProperties.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.advTreeProperties_KeyPress);
            this.advTreeProperties.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.advTreeProperties_PreviewKeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "Properties";
            this.columnHeader1.Width.Relative = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "Values";
            this.columnHeader2.Width.Relative = 60;
            // 
            // icons
            // 
            this.icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("icons.ImageStream")));
            this.icons.TransparentColor = System.Drawing.Color.Transparent;
            this.icons.Images.SetKeyName(0, " ");
            this.icons.Images.SetKeyName(1, "");
            this.icons.Images.SetKeyName(2, "");
            this.icons.Images.SetKeyName(3, "");
            this.icons.Images.SetKeyName(4, "");
            this.icons.Images.SetKeyName(5, "");
            this.icons.Images.SetKeyName(6, "");
            this.icons.Images.SetKeyName(7, "");
            this.icons.Images.SetKeyName(8, "");
            this.icons.Images.SetKeyName(9, "");
            this.icons.Images.SetKeyName(10, "");
            this.icons.Images.SetKeyName(11, "");
            this.icons.Images.SetKeyName(12, "");
            this.icons.Images.SetKeyName(13, "");
            this.icons.Images.SetKeyName(14, "");
            this.icons.Images.SetKeyName(15, "");
            this.icons.Images.SetKeyName(16, "");
            this.icons.Images.SetKeyName(17, "");
            this.icons.Images.SetKeyName(18, "");
            this.icons.Images.SetKeyName(19, "");
            this.icons.Images.SetKeyName(20, "");
            this.icons.Images.SetKeyName(21, "");
            this.icons.Images.SetKeyName(22, "");
            this.icons.Images.SetKeyName(23, "");
            this.icons.Images.SetKeyName(24, "");
            this.icons.Images.SetKeyName(25, "");
            this.icons.Images.SetKeyName(26, "");
            this.icons.Images.SetKeyName(27, "");
            this.icons.Images.SetKeyName(28, "");
            this.icons.Images.SetKeyName(29, "");
            this.icons.Images.SetKeyName(30, "");
            this.icons.Images.SetKeyName(31, "VSObjectType.bmp");
            this.icons.Images.SetKeyName(32, "Class.png");
            this.icons.Images.SetKeyName(33, "Objects.png");
            this.icons.Images.SetKeyName(34, "SHARING.BMP");
            this.icons.Images.SetKeyName(35, "ShowAllCommentsHS.png");
            this.icons.Images.SetKeyName(36, "Folder_Closed.png");
            this.icons.Images.SetKeyName(37, "Folder_Open.png");
            this.icons.Images.SetKeyName(38, "OrgChartHS.png");
            this.icons.Images.SetKeyName(39, "EditTableHS.png");
            this.icons.Images.SetKeyName(40, "GoToNextHS.png");
            this.icons.Images.SetKeyName(41, "GoToPrevious.png");
            this.icons.Images.SetKeyName(42, "RelationshipsHS.png");
            this.icons.Images.SetKeyName(43, "TextboxHS.png");
            this.icons.Images.SetKeyName(44, "LegendHS.png");
            this.icons.Images.SetKeyName(45, "RecycleBin.png");
            this.icons.Images.SetKeyName(46, "RightsRestrictedHS.png");
            this.icons.Images.SetKeyName(47, "Class.png");
            this.icons.Images.SetKeyName(48, "ClassGreyScale.jpeg");
            this.icons.Images.SetKeyName(49, "TYPEMaster.png");
            this.icons.Images.SetKeyName(50, "TypeMasterGreyScale.jpeg");
            this.icons.Images.SetKeyName(51, "Hierarchy.png");
            this.icons.Images.SetKeyName(52, "HierarchyGreyScale.jpeg");
            this.icons.Images.SetKeyName(53, "Database.png");
            this.icons.Images.SetKeyName(54, "DataBaseGreyScale2.jpeg");
            this.icons.Images.SetKeyName(55, "Server.png");
            this.icons.Images.SetKeyName(56, "ServerGreyScale.jpeg");
            this.icons.Images.SetKeyName(57, "Hierarchy.png");
            this.icons.Images.SetKeyName(58, "HierarchyGreyScale.jpeg");
            this.icons.Images.SetKeyName(59, "Folder_Closed.png");
            this.icons.Images.SetKeyName(60, "FolderClosedGrey.jpeg");
            this.icons.Images.SetKeyName(61, "Folder_Open.png");
            this.icons.Images.SetKeyName(62, "FolderOpenGrey.jpeg");
            this.icons.Images.SetKeyName(63, "DatabaseGear2.png");
            this.icons.Images.SetKeyName(64, "DatabaseGear2GreyScale.jpg");
            this.icons.Images.SetKeyName(65, "DatabaseLink2.gif");
            this.icons.Images.SetKeyName(66, "DatabaseLinkGreyScale.jpeg");
            this.icons.Images.SetKeyName(67, "EditCodeHS.png");
            this.icons.Images.SetKeyName(68, "SearchWebHS.png");
            this.icons.Images.SetKeyName(69, "WebInsertHyperlinkHS.png");
            this.icons.Images.SetKeyName(70, "Mapper.png");
            // 
            // nodeKeyword
            // 
            this.nodeKeyword.Expanded = true;
            this.nodeKeyword.FullRowBackground = true;
            this.nodeKeyword.Name = "nodeKeyword";
            this.nodeKeyword.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1,
            this.nodeKeywordDescription});
            this.nodeKeyword.Style = this.elementStyle3;
            this.nodeKeyword.StyleSelected = this.elementStyle25;
            this.nodeKeyword.Text = "Keyword Metadata";
            // 
            // node1
            // 
            this.node1.FullRowBackground = true;
            this.node1.Name = "node1";
            this.node1.Style = this.elementStyle6;
            this.node1.Text = "Keyword Comments";
            // 
            // elementStyle6
            // 
            this.elementStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle6.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.elementStyle6.Name = "elementStyle6";
            this.elementStyle6.TextColor = System.Drawing.SystemColors.InfoText;
            this.elementStyle6.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // nodeKeywordDescription
            // 
            this.nodeKeywordDescription.Name = "nodeKeywordDescription";
            this.nodeKeywordDescription.Style = this.elementStyle6;
            this.nodeKeywordDescription.Text = "Keyword Description";
            // 
            // elementStyle3
            // 
            this.elementStyle3.BackColor = System.Drawing.Color.White;
            this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.elementStyle3.BackColorGradientAngle = 90;
            this.elementStyle3.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderBottomWidth = 1;
            this.elementStyle3.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle3.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderLeftWidth = 1;
            this.elementStyle3.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderRightWidth = 1;
            this.elementStyle3.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderTopWidth = 1;
            this.elementStyle3.CornerDiameter = 4;
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Description = "Gray";
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.PaddingBottom = 1;
            this.elementStyle3.PaddingLeft = 1;
            this.elementStyle3.PaddingRight = 1;
            this.elementStyle3.PaddingTop = 1;
            this.elementStyle3.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle25
            // 
            this.elementStyle25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle25.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle25.BackColorGradientAngle = 90;
            this.elementStyle25.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle25.BorderBottomWidth = 1;
            this.elementStyle25.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle25.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle25.BorderLeftWidth = 1;
            this.elementStyle25.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle25.BorderRightWidth = 1;
            this.elementStyle25.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle25.BorderTopWidth = 1;
            this.elementStyle25.CornerDiameter = 4;
            this.elementStyle25.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle25.Description = "BlueLight";
            this.elementStyle25.Name = "elementStyle25";
            this.elementStyle25.PaddingBottom = 1;
            this.elementStyle25.PaddingLeft = 1;
            this.elementStyle25.PaddingRight = 1;
            this.elementStyle25.PaddingTop = 1;
            this.elementStyle25.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // nodeReadOnly
            // 
            this.nodeReadOnly.FullRowBackground = true;
            this.nodeReadOnly.Name = "nodeReadOnly";
            this.nodeReadOnly.Style = this.elementStyle21;
            this.nodeReadOnly.StyleSelected = this.elementStyle25;
            this.nodeReadOnly.Text = "Read Only Properties";
            // 
            // elementStyle21
            // 
            this.elementStyle21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle21.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle21.BackColorGradientAngle = 90;
            this.elementStyle21.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle21.BorderBottomWidth = 1;
            this.elementStyle21.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle21.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle21.BorderLeftWidth = 1;
            this.elementStyle21.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle21.BorderRightWidth = 1;
            this.elementStyle21.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle21.BorderTopWidth = 1;
            this.elementStyle21.CornerDiameter = 4;
            this.elementStyle21.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle21.Description = "BlueLight";
            this.elementStyle21.Name = "elementStyle21";
            this.elementStyle21.PaddingBottom = 1;
            this.elementStyle21.PaddingLeft = 1;
            this.elementStyle21.PaddingRight = 1;
            this.elementStyle21.PaddingTop = 1;
            this.elementStyle21.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // nodeUserDefined
            // 
            this.nodeUserDefined.Expanded = true;
            this.nodeUserDefined.FullRowBackground = true;
            this.nodeUserDefined.Name = "nodeUserDefined";
            this.nodeUserDefined.Style = this.elementStyle22;
            this.nodeUserDefined.StyleSelected = this.elementStyle25;
            this.nodeUserDefined.Text = "Custom Properties";
            // 
            // elementStyle22
            // 
            this.elementStyle22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle22.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle22.BackColorGradientAngle = 90;
            this.elementStyle22.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle22.BorderBottomWidth = 1;
            this.elementStyle22.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle22.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle22.BorderLeftWidth = 1;
            this.elementStyle22.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle22.BorderRightWidth = 1;
            this.elementStyle22.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle22.BorderTopWidth = 1;
            this.elementStyle22.CornerDiameter = 4;
            this.elementStyle22.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle22.Description = "BlueLight";
            this.elementStyle22.Name = "elementStyle22";
            this.elementStyle22.PaddingBottom = 1;
            this.elementStyle22.PaddingLeft = 1;
            this.elementStyle22.PaddingRight = 1;
            this.elementStyle22.PaddingTop = 1;
            this.elementStyle22.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // nodeBody
            // 
            this.nodeBody.FullRowBackground = true;
            this.nodeBody.Name = "nodeBody";
            this.nodeBody.Style = this.elementStyle28;
            this.nodeBody.StyleSelected = this.elementStyle25;
            this.nodeBody.Text = "Body";
            // 
            // elementStyle28
            // 
            this.elementStyle28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle28.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle28.BackColorGradientAngle = 90;
            this.elementStyle28.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle28.BorderBottomWidth = 1;
            this.elementStyle28.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle28.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle28.BorderLeftWidth = 1;
            this.elementStyle28.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle28.BorderRightWidth = 1;
            this.elementStyle28.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle28.BorderTopWidth = 1;
            this.elementStyle28.CornerDiameter = 4;
            this.elementStyle28.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle28.Description = "BlueLight";
            this.elementStyle28.Name = "elementStyle28";
            this.elementStyle28.PaddingBottom = 1;
            this.elementStyle28.PaddingLeft = 1;
            this.elementStyle28.PaddingRight = 1;
            this.elementStyle28.PaddingTop = 1;
            this.elementStyle28.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // nodeLinks
            // 
            this.nodeLinks.FullRowBackground = true;
            this.nodeLinks.Name = "nodeLinks";
            this.nodeLinks.Style = this.elementStyle26;
            this.nodeLinks.StyleSelected = this.elementStyle25;
            this.nodeLinks.Text = "See Also Links";
            // 
            // elementStyle26
            // 
            this.elementStyle26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle26.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle26.BackColorGradientAngle = 90;
            this.elementStyle26.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle26.BorderBottomWidth = 1;
            this.elementStyle26.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle26.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle26.BorderLeftWidth = 1;
            this.elementStyle26.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle26.BorderRightWidth = 1;
            this.elementStyle26.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle26.BorderTopWidth = 1;
            this.elementStyle26.CornerDiameter = 4;
            this.elementStyle26.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle26.Description = "BlueLight";
            this.elementStyle26.Name = "elementStyle26";
            this.elementStyle26.PaddingBottom = 1;
            this.elementStyle26.PaddingLeft = 1;
            this.elementStyle26.PaddingRight = 1;
            this.elementStyle26.PaddingTop = 1;
            this.elementStyle26.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // nodeMappings
            // 
            this.nodeMappings.FullRowBackground = true;
            this.nodeMappings.Name = "nodeMappings";
            this.nodeMappings.Style = this.elementStyle27;
            this.nodeMappings.StyleSelected = this.elementStyle25;
            this.nodeMappings.Text = "Cross Reference Mappings";
            // 
            // elementStyle27
            // 
            this.elementStyle27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle27.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle27.BackColorGradientAngle = 90;
            this.elementStyle27.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle27.BorderBottomWidth = 1;
            this.elementStyle27.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle27.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle27.BorderLeftWidth = 1;
            this.elementStyle27.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle27.BorderRightWidth = 1;
            this.elementStyle27.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle27.BorderTopWidth = 1;
            this.elementStyle27.CornerDiameter = 4;
            this.elementStyle27.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle27.Description = "BlueLight";
            this.elementStyle27.Name = "elementStyle27";
            this.elementStyle27.PaddingBottom = 1;
            this.elementStyle27.PaddingLeft = 1;
            this.elementStyle27.PaddingRight = 1;
            this.elementStyle27.PaddingTop = 1;
            this.elementStyle27.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // node_Summary
            // 
            this.node_Summary.Expanded = true;
            this.node_Summary.FullRowBackground = true;
            this.node_Summary.Name = "node_Summary";
            this.node_Summary.Style = this.elementStyle27;
            this.node_Summary.StyleSelected = this.elementStyle25;
            this.node_Summary.Text = "Artifact Details";
            // 
            // elementStyle10
            // 
            this.elementStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle10.BackColorGradientAngle = 90;
            this.elementStyle10.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle10.BorderBottomWidth = 1;
            this.elementStyle10.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle10.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle10.BorderLeftWidth = 1;
            this.elementStyle10.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle10.BorderRightWidth = 1;
            this.elementStyle10.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle10.BorderTopWidth = 1;
            this.elementStyle10.CornerDiameter = 4;
            this.elementStyle10.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle10.Description = "Blue";
            this.elementStyle10.Name = "elementStyle10";
            this.elementStyle10.PaddingBottom = 1;
            this.elementStyle10.PaddingLeft = 1;
            this.elementStyle10.PaddingRight = 1;
            this.elementStyle10.PaddingTop = 1;
            this.elementStyle10.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle11
            // 
            this.elementStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle11.BackColorGradientAngle = 90;
            this.elementStyle11.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle11.BorderBottomWidth = 1;
            this.elementStyle11.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle11.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle11.BorderLeftWidth = 1;
            this.elementStyle11.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle11.BorderRightWidth = 1;
            this.elementStyle11.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle11.BorderTopWidth = 1;
            this.elementStyle11.CornerDiameter = 4;
            this.elementStyle11.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle11.Description = "Blue";
            this.elementStyle11.Name = "elementStyle11";
            this.elementStyle11.PaddingBottom = 1;
            this.elementStyle11.PaddingLeft = 1;
            this.elementStyle11.PaddingRight = 1;
            this.elementStyle11.PaddingTop = 1;
            this.elementStyle11.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle12
            // 
            this.elementStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle12.BackColorGradientAngle = 90;
            this.elementStyle12.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle12.BorderBottomWidth = 1;
            this.elementStyle12.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle12.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle12.BorderLeftWidth = 1;
            this.elementStyle12.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle12.BorderRightWidth = 1;
            this.elementStyle12.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle12.BorderTopWidth = 1;
            this.elementStyle12.CornerDiameter = 4;
            this.elementStyle12.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle12.Description = "Blue";
            this.elementStyle12.Name = "elementStyle12";
            this.elementStyle12.PaddingBottom = 1;
            this.elementStyle12.PaddingLeft = 1;
            this.elementStyle12.PaddingRight = 1;
            this.elementStyle12.PaddingTop = 1;
            this.elementStyle12.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle13
            // 
            this.elementStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle13.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle13.BackColorGradientAngle = 90;
            this.elementStyle13.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle13.BorderBottomWidth = 1;
            this.elementStyle13.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle13.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle13.BorderLeftWidth = 1;
            this.elementStyle13.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle13.BorderRightWidth = 1;
            this.elementStyle13.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle13.BorderTopWidth = 1;
            this.elementStyle13.CornerDiameter = 4;
            this.elementStyle13.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle13.Description = "BlueLight";
            this.elementStyle13.Name = "elementStyle13";
            this.elementStyle13.PaddingBottom = 1;
            this.elementStyle13.PaddingLeft = 1;
            this.elementStyle13.PaddingRight = 1;
            this.elementStyle13.PaddingTop = 1;
            this.elementStyle13.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // elementStyle14
            // 
            this.elementStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(108)))), ((int)(((byte)(152)))));
            this.elementStyle14.BackColor2 = System.Drawing.Color.Navy;
            this.elementStyle14.BackColorGradientAngle = 90;
            this.elementStyle14.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle14.BorderBottomWidth = 1;
            this.elementStyle14.BorderColor = System.Drawing.Color.Navy;
            this.elementStyle14.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle14.BorderLeftWidth = 1;
            this.elementStyle14.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle14.BorderRightWidth = 1;
            this.elementStyle14.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle14.BorderTopWidth = 1;
            this.elementStyle14.CornerDiameter = 4;
            this.elementStyle14.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle14.Description = "BlueNight";
            this.elementStyle14.Name = "elementStyle14";
            this.elementStyle14.PaddingBottom = 1;
            this.elementStyle14.PaddingLeft = 1;
            this.elementStyle14.PaddingRight = 1;
            this.elementStyle14.PaddingTop = 1;
            this.elementStyle14.TextColor = System.Drawing.Color.White;
            // 
            // elementStyle15
            // 
            this.elementStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle15.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle15.BackColorGradientAngle = 90;
            this.elementStyle15.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle15.BorderBottomWidth = 1;
            this.elementStyle15.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle15.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle15.BorderLeftWidth = 1;
            this.elementStyle15.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle15.BorderRightWidth = 1;
            this.elementStyle15.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle15.BorderTopWidth = 1;
            this.elementStyle15.CornerDiameter = 4;
            this.elementStyle15.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle15.Description = "BlueLight";
            this.elementStyle15.Name = "elementStyle15";
            this.elementStyle15.PaddingBottom = 1;
            this.elementStyle15.PaddingLeft = 1;
            this.elementStyle15.PaddingRight = 1;
            this.elementStyle15.PaddingTop = 1;
            this.elementStyle15.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // elementStyle16
            // 
            this.elementStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(236)))), ((int)(((byte)(243)))));
            this.elementStyle16.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(187)))), ((int)(((byte)(210)))));
            this.elementStyle16.BackColorGradientAngle = 90;
            this.elementStyle16.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle16.BorderBottomWidth = 1;
            this.elementStyle16.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle16.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle16.BorderLeftWidth = 1;
            this.elementStyle16.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle16.BorderRightWidth = 1;
            this.elementStyle16.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle16.BorderTopWidth = 1;
            this.elementStyle16.CornerDiameter = 4;
            this.elementStyle16.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle16.Description = "BlueMist";
            this.elementStyle16.Name = "elementStyle16";
            this.elementStyle16.PaddingBottom = 1;
            this.elementStyle16.PaddingLeft = 1;
            this.elementStyle16.PaddingRight = 1;
            this.elementStyle16.PaddingTop = 1;
            this.elementStyle16.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle17
            // 
            this.elementStyle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(236)))), ((int)(((byte)(243)))));
            this.elementStyle17.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(187)))), ((int)(((byte)(210)))));
            this.elementStyle17.BackColorGradientAngle = 90;
            this.elementStyle17.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle17.BorderBottomWidth = 1;
            this.elementStyle17.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle17.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle17.BorderLeftWidth = 1;
            this.elementStyle17.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle17.BorderRightWidth = 1;
            this.elementStyle17.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle17.BorderTopWidth = 1;
            this.elementStyle17.CornerDiameter = 4;
            this.elementStyle17.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle17.Description = "BlueMist";
            this.elementStyle17.Name = "elementStyle17";
            this.elementStyle17.PaddingBottom = 1;
            this.elementStyle17.PaddingLeft = 1;
            this.elementStyle17.PaddingRight = 1;
            this.elementStyle17.PaddingTop = 1;
            this.elementStyle17.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle18
            // 
            this.elementStyle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(236)))), ((int)(((byte)(243)))));
            this.elementStyle18.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(187)))), ((int)(((byte)(210)))));
            this.elementStyle18.BackColorGradientAngle = 90;
            this.elementStyle18.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle18.BorderBottomWidth = 1;
            this.elementStyle18.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle18.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle18.BorderLeftWidth = 1;
            this.elementStyle18.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle18.BorderRightWidth = 1;
            this.elementStyle18.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle18.BorderTopWidth = 1;
            this.elementStyle18.CornerDiameter = 4;
            this.elementStyle18.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle18.Description = "BlueMist";
            this.elementStyle18.Name = "elementStyle18";
            this.elementStyle18.PaddingBottom = 1;
            this.elementStyle18.PaddingLeft = 1;
            this.elementStyle18.PaddingRight = 1;
            this.elementStyle18.PaddingTop = 1;
            this.elementStyle18.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle19
            // 
            this.elementStyle19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(236)))), ((int)(((byte)(243)))));
            this.elementStyle19.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(187)))), ((int)(((byte)(210)))));
            this.elementStyle19.BackColorGradientAngle = 90;
            this.elementStyle19.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle19.BorderBottomWidth = 1;
            this.elementStyle19.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle19.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle19.BorderLeftWidth = 1;
            this.elementStyle19.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle19.BorderRightWidth = 1;
            this.elementStyle19.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle19.BorderTopWidth = 1;
            this.elementStyle19.CornerDiameter = 4;
            this.elementStyle19.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle19.Description = "BlueMist";
            this.elementStyle19.Name = "elementStyle19";
            this.elementStyle19.PaddingBottom = 1;
            this.elementStyle19.PaddingLeft = 1;
            this.elementStyle19.PaddingRight = 1;
            this.elementStyle19.PaddingTop = 1;
            this.elementStyle19.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle20
            // 
            this.elementStyle20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle20.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle20.BackColorGradientAngle = 90;
            this.elementStyle20.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle20.BorderBottomWidth = 1;
            this.elementStyle20.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle20.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle20.BorderLeftWidth = 1;
            this.elementStyle20.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle20.BorderRightWidth = 1;
            this.elementStyle20.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle20.BorderTopWidth = 1;
            this.elementStyle20.CornerDiameter = 4;
            this.elementStyle20.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle20.Description = "BlueLight";
            this.elementStyle20.Name = "elementStyle20";
            this.elementStyle20.PaddingBottom = 1;
            this.elementStyle20.PaddingLeft = 1;
            this.elementStyle20.PaddingRight = 1;
            this.elementStyle20.PaddingTop = 1;
            this.elementStyle20.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // elementStyle23
            // 
            this.elementStyle23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle23.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle23.BackColorGradientAngle = 90;
            this.elementStyle23.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle23.BorderBottomWidth = 1;
            this.elementStyle23.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle23.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle23.BorderLeftWidth = 1;
            this.elementStyle23.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle23.BorderRightWidth = 1;
            this.elementStyle23.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle23.BorderTopWidth = 1;
            this.elementStyle23.CornerDiameter = 4;
            this.elementStyle23.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle23.Description = "BlueLight";
            this.elementStyle23.Name = "elementStyle23";
            this.elementStyle23.PaddingBottom = 1;
            this.elementStyle23.PaddingLeft = 1;
            this.elementStyle23.PaddingRight = 1;
            this.elementStyle23.PaddingTop = 1;
            this.elementStyle23.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // elementStyle24
            // 
            this.elementStyle24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle24.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle24.BackColorGradientAngle = 90;
            this.elementStyle24.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle24.BorderBottomWidth = 1;
            this.elementStyle24.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle24.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle24.BorderLeftWidth = 1;
            this.elementStyle24.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle24.BorderRightWidth = 1;
            this.elementStyle24.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle24.BorderTopWidth = 1;
            this.elementStyle24.CornerDiameter = 4;
            this.elementStyle24.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle24.Description = "BlueLight";
            this.elementStyle24.Name = "elementStyle24";
            this.elementStyle24.PaddingBottom = 1;
            this.elementStyle24.PaddingLeft = 1;
            this.elementStyle24.PaddingRight = 1;
            this.elementStyle24.PaddingTop = 1;
            this.elementStyle24.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // elementStyle29
            // 
            this.elementStyle29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle29.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle29.BackColorGradientAngle = 90;
            this.elementStyle29.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle29.BorderBottomWidth = 1;
            this.elementStyle29.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle29.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle29.BorderLeftWidth = 1;
            this.elementStyle29.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle29.BorderRightWidth = 1;
            this.elementStyle29.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle29.BorderTopWidth = 1;
            this.elementStyle29.CornerDiameter = 4;
            this.elementStyle29.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle29.Description = "BlueLight";
            this.elementStyle29.Name = "elementStyle29";
            this.elementStyle29.PaddingBottom = 1;
            this.elementStyle29.PaddingLeft = 1;
            this.elementStyle29.PaddingRight = 1;
            this.elementStyle29.PaddingTop = 1;
            this.elementStyle29.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // elementStyle30
            // 
            this.elementStyle30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle30.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle30.BackColorGradientAngle = 90;
            this.elementStyle30.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle30.BorderBottomWidth = 1;
            this.elementStyle30.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle30.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle30.BorderLeftWidth = 1;
            this.elementStyle30.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle30.BorderRightWidth = 1;
            this.elementStyle30.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle30.BorderTopWidth = 1;
            this.elementStyle30.CornerDiameter = 4;
            this.elementStyle30.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle30.Description = "BlueLight";
            this.elementStyle30.Name = "elementStyle30";
            this.elementStyle30.PaddingBottom = 1;
            this.elementStyle30.PaddingLeft = 1;
            this.elementStyle30.PaddingRight = 1;
            this.elementStyle30.PaddingTop = 1;
            this.elementStyle30.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // elementStyle31
            // 
            this.elementStyle31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle31.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle31.BackColorGradientAngle = 90;
            this.elementStyle31.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle31.BorderBottomWidth = 1;
            this.elementStyle31.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle31.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle31.BorderLeftWidth = 1;
            this.elementStyle31.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle31.BorderRightWidth = 1;
            this.elementStyle31.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle31.BorderTopWidth = 1;
            this.elementStyle31.CornerDiameter = 4;
            this.elementStyle31.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle31.Description = "BlueLight";
            this.elementStyle31.Name = "elementStyle31";
            this.elementStyle31.PaddingBottom = 1;
            this.elementStyle31.PaddingLeft = 1;
            this.elementStyle31.PaddingRight = 1;
            this.elementStyle31.PaddingTop = 1;
            this.elementStyle31.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // elementStyle9
            // 
            this.elementStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle9.BackColorGradientAngle = 90;
            this.elementStyle9.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle9.BorderBottomWidth = 1;
            this.elementStyle9.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle9.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle9.BorderLeftWidth = 1;
            this.elementStyle9.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle9.BorderRightWidth = 1;
            this.elementStyle9.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle9.BorderTopWidth = 1;
            this.elementStyle9.CornerDiameter = 4;
            this.elementStyle9.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle9.Description = "BlueLight";
            this.elementStyle9.Name = "elementStyle9";
            this.elementStyle9.PaddingBottom = 1;
            this.elementStyle9.PaddingLeft = 1;
            this.elementStyle9.PaddingRight = 1;
            this.elementStyle9.PaddingTop = 1;
            this.elementStyle9.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // elementStyle32
            // 
            this.elementStyle32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle32.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle32.BackColorGradientAngle = 90;
            this.elementStyle32.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle32.BorderBottomWidth = 1;
            this.elementStyle32.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle32.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle32.BorderLeftWidth = 1;
            this.elementStyle32.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle32.BorderRightWidth = 1;
            this.elementStyle32.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle32.BorderTopWidth = 1;
            this.elementStyle32.CornerDiameter = 4;
            this.elementStyle32.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle32.Description = "BlueLight";
            this.elementStyle32.Name = "elementStyle32";
            this.elementStyle32.PaddingBottom = 1;
            this.elementStyle32.PaddingLeft = 1;
            this.elementStyle32.PaddingRight = 1;
            this.elementStyle32.PaddingTop = 1;
            this.elementStyle32.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // elementStyle33
            // 
            this.elementStyle33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.elementStyle33.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            this.elementStyle33.BackColorGradientAngle = 90;
            this.elementStyle33.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle33.BorderBottomWidth = 1;
            this.elementStyle33.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle33.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle33.BorderLeftWidth = 1;
            this.elementStyle33.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle33.BorderRightWidth = 1;
            this.elementStyle33.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle33.BorderTopWidth = 1;
            this.elementStyle33.CornerDiameter = 4;
            this.elementStyle33.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle33.Description = "BlueLight";
            this.elementStyle33.Name = "elementStyle33";
            this.elementStyle33.PaddingBottom = 1;
            this.elementStyle33.PaddingLeft = 1;
            this.elementStyle33.PaddingRight = 1;
            this.elementStyle33.PaddingTop = 1;
            this.elementStyle33.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // elementStyle8
            // 
            this.elementStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(253)))), ((int)(((byte)(215)))));
            this.elementStyle8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(111)))));
            this.elementStyle8.BackColorGradientAngle = 90;
            this.elementStyle8.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle8.BorderBottomWidth = 1;
            this.elementStyle8.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle8.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle8.BorderLeftWidth = 1;
            this.elementStyle8.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle8.BorderRightWidth = 1;
            this.elementStyle8.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle8.BorderTopWidth = 1;
            this.elementStyle8.CornerDiameter = 4;
            this.elementStyle8.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle8.Description = "Lemon";
            this.elementStyle8.Name = "elementStyle8";
            this.elementStyle8.PaddingBottom = 1;
            this.elementStyle8.PaddingLeft = 1;
            this.elementStyle8.PaddingRight = 1;
            this.elementStyle8.PaddingTop = 1;
            this.elementStyle8.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle5
            // 
            this.elementStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.elementStyle5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(188)))), ((int)(((byte)(202)))));
            this.elementStyle5.BackColorGradientAngle = 90;
            this.elementStyle5.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderBottomWidth = 1;
            this.elementStyle5.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle5.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderLeftWidth = 1;
            this.elementStyle5.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderRightWidth = 1;
            this.elementStyle5.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderTopWidth = 1;
            this.elementStyle5.CornerDiameter = 4;
            this.elementStyle5.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle5.Description = "Teal";
            this.elementStyle5.Name = "elementStyle5";
            this.elementStyle5.PaddingBottom = 1;
            this.elementStyle5.PaddingLeft = 1;
            this.elementStyle5.PaddingRight = 1;
            this.elementStyle5.PaddingTop = 1;
            this.elementStyle5.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle34
            // 
            this.elementStyle34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(253)))), ((int)(((byte)(215)))));
            this.elementStyle34.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(111)))));
            this.elementStyle34.BackColorGradientAngle = 90;
            this.elementStyle34.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle34.BorderBottomWidth = 1;
            this.elementStyle34.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle34.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle34.BorderLeftWidth = 1;
            this.elementStyle34.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle34.BorderRightWidth = 1;
            this.elementStyle34.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle34.BorderTopWidth = 1;
            this.elementStyle34.CornerDiameter = 4;
            this.elementStyle34.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle34.Description = "Lemon";
            this.elementStyle34.Name = "elementStyle34";
            this.elementStyle34.PaddingBottom = 1;
            this.elementStyle34.PaddingLeft = 1;
            this.elementStyle34.PaddingRight = 1;
            this.elementStyle34.PaddingTop = 1;
            this.elementStyle34.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle1
            // 
            this.elementStyle1.BackColor = System.Drawing.Color.White;
            this.elementStyle1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.elementStyle1.BackColorGradientAngle = 90;
            this.elementStyle1.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle1.BorderBottomWidth = 1;
            this.elementStyle1.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle1.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle1.BorderLeftWidth = 1;
            this.elementStyle1.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle1.BorderRightWidth = 1;
            this.elementStyle1.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle1.BorderTopWidth = 1;
            this.elementStyle1.CornerDiameter = 4;
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Description = "Gray";
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.PaddingBottom = 1;
            this.elementStyle1.PaddingLeft = 1;
            this.elementStyle1.PaddingRight = 1;
            this.elementStyle1.PaddingTop = 1;
            this.elementStyle1.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(153)))), ((int)(((byte)(183)))));
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderBottomWidth = 1;
            this.elementStyle2.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle2.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderLeftWidth = 1;
            this.elementStyle2.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderRightWidth = 1;
            this.elementStyle2.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderTopWidth = 1;
            this.elementStyle2.CornerDiameter = 4;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Description = "SilverMist";
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 1;
            this.elementStyle2.PaddingLeft = 1;
            this.elementStyle2.PaddingRight = 1;
            this.elementStyle2.PaddingTop = 1;
            this.elementStyle2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(86)))), ((int)(((byte)(113)))));
            // 
            // textBoxX_AdvTree
            // 
            this.textBoxX_AdvTree.Border.Class = "TextBoxBorder";
            this.textBoxX_AdvTree.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_AdvTree.ButtonCustom.Visible = true;
            this.textBoxX_AdvTree.Location = new System.Drawing.Point(145, 3);
            this.textBoxX_AdvTree.Name = "textBoxX_AdvTree";
            this.textBoxX_AdvTree.Size = new System.Drawing.Size(177, 22);
            this.textBoxX_AdvTree.TabIndex = 110;
            this.textBoxX_AdvTree.ButtonCustomClick += new System.EventHandler(this.textBoxX_AdvTree_ButtonCustomClick);
            this.textBoxX_AdvTree.TextChanged += new System.EventHandler(this.textBoxX_AdvTree_TextChanged);
            // 
            // checkBoxX1AdvTree
            // 
            this.checkBoxX1AdvTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX1AdvTree.Location = new System.Drawing.Point(489, 4);
            this.checkBoxX1AdvTree.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxX1AdvTree.Name = "checkBoxX1AdvTree";
            this.checkBoxX1AdvTree.Size = new System.Drawing.Size(27, 22);
            this.checkBoxX1AdvTree.TabIndex = 106;
            this.checkBoxX1AdvTree.Visible = false;
            this.checkBoxX1AdvTree.CheckedChanged += new System.EventHandler(this.checkBoxX1AdvTree_CheckedChanged);
            // 
            // maskedTextBoxAdvTree
            // 
            this.maskedTextBoxAdvTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.maskedTextBoxAdvTree.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.maskedTextBoxAdvTree.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.maskedTextBoxAdvTree.Location = new System.Drawing.Point(0, 0);
            this.maskedTextBoxAdvTree.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.maskedTextBoxAdvTree.Name = "maskedTextBoxAdvTree";
            this.maskedTextBoxAdvTree.Size = new System.Drawing.Size(0, 0);
            this.maskedTextBoxAdvTree.TabIndex = 109;
            this.maskedTextBoxAdvTree.Text = "";
            this.maskedTextBoxAdvTree.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.maskedTextBoxAdvTree.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.maskedTextBoxAdvTree.TextChanged += new System.EventHandler(this.maskedTextBoxAdvTree_TextChanged);
            // 
            // categoriesDropDownPicker1
            // 
            this.categoriesDropDownPicker1.Location = new System.Drawing.Point(660, 4);
            this.categoriesDropDownPicker1.Name = "categoriesDropDownPicker1";
            this.categoriesDropDownPicker1.Size = new System.Drawing.Size(150, 22);
            this.categoriesDropDownPicker1.TabIndex = 111;
            this.categoriesDropDownPicker1.Visible = false;
            this.categoriesDropDownPicker1.TextSelectionChanged += new System.EventHandler(this.categoriesDropDownPicker1_TextSelectionChanged);
            // 
            // integerInputAdvTree
            // 
            this.integerInputAdvTree.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputAdvTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputAdvTree.Location = new System.Drawing.Point(609, 4);
            this.integerInputAdvTree.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.integerInputAdvTree.Name = "integerInputAdvTree";
            this.integerInputAdvTree.ShowUpDown = true;
            this.integerInputAdvTree.Size = new System.Drawing.Size(47, 22);
            this.integerInputAdvTree.TabIndex = 104;
            this.integerInputAdvTree.Visible = false;
            this.integerInputAdvTree.ValueChanged += new System.EventHandler(this.integerInputAdvTree_ValueChanged);
            // 
            // dateTimeInputAdvTree
            // 
            this.dateTimeInputAdvTree.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputAdvTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputAdvTree.ButtonDropDown.Visible = true;
            this.dateTimeInputAdvTree.IsPopupCalendarOpen = false;
            this.dateTimeInputAdvTree.Location = new System.Drawing.Point(348, 4);
            this.dateTimeInputAdvTree.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dateTimeInputAdvTree.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dateTimeInputAdvTree.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateTimeInputAdvTree.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputAdvTree.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dateTimeInputAdvTree.MonthCalendar.ClearButtonVisible = true;
            this.dateTimeInputAdvTree.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeInputAdvTree.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputAdvTree.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeInputAdvTree.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeInputAdvTree.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeInputAdvTree.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInputAdvTree.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputAdvTree.MonthCalendar.DisplayMonth = new System.DateTime(2009, 10, 1, 0, 0, 0, 0);
            this.dateTimeInputAdvTree.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeInputAdvTree.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dateTimeInputAdvTree.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeInputAdvTree.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputAdvTree.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeInputAdvTree.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputAdvTree.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputAdvTree.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeInputAdvTree.Name = "dateTimeInputAdvTree";
            this.dateTimeInputAdvTree.ShowUpDown = true;
            this.dateTimeInputAdvTree.Size = new System.Drawing.Size(115, 22);
            this.dateTimeInputAdvTree.TabIndex = 103;
            this.dateTimeInputAdvTree.Visible = false;
            this.dateTimeInputAdvTree.TextChanged += new System.EventHandler(this.dateTimeInputAdvTree_TextChanged);
            // 
            // comboBoxExAdvTree
            // 
            this.comboBoxExAdvTree.DisplayMember = "Text";
            this.comboBoxExAdvTree.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExAdvTree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExAdvTree.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxExAdvTree.FormattingEnabled = true;
            this.comboBoxExAdvTree.ItemHeight = 16;
            this.comboBoxExAdvTree.Location = new System.Drawing.Point(545, 2);
            this.comboBoxExAdvTree.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxExAdvTree.Name = "comboBoxExAdvTree";
            this.comboBoxExAdvTree.Size = new System.Drawing.Size(48, 22);
            this.comboBoxExAdvTree.TabIndex = 102;
            this.comboBoxExAdvTree.Visible = false;
            this.comboBoxExAdvTree.TextChanged += new System.EventHandler(this.comboBoxExAdvTree_TextChanged);
            this.comboBoxExAdvTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxExAdvTree_KeyDown);
            this.comboBoxExAdvTree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxExAdvTree_KeyPress);
            this.comboBoxExAdvTree.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.comboBoxExAdvTree_PreviewKeyDown);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.SystemColors.Info;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelX1.Location = new System.Drawing.Point(0, 0);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(812, 38);
            this.labelX1.TabIndex = 0;
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.UseMnemonic = false;
            this.labelX1.WordWrap = true;
            // 
            // PopupMenuLinks
            // 
            this.PopupMenuLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PopupMenuLinks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopupMenuLinks_ManageLinks,
            this.toolStripSeparator5,
            this.PopupMenuLinks_Refresh,
            this.PopupMenuLinks_LinkProperties});
            this.PopupMenuLinks.Name = "PopupMenuLinks";
            this.PopupMenuLinks.Size = new System.Drawing.Size(243, 76);
            // 
            // PopupMenuLinks_ManageLinks
            // 
            this.PopupMenuLinks_ManageLinks.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuLinks_ManageLinks.Image")));
            this.PopupMenuLinks_ManageLinks.Name = "PopupMenuLinks_ManageLinks";
            this.PopupMenuLinks_ManageLinks.Size = new System.Drawing.Size(242, 22);
            this.PopupMenuLinks_ManageLinks.Text = "Manage Links...";
            this.PopupMenuLinks_ManageLinks.Click += new System.EventHandler(this.PopupMenuLinks_ManageLinks_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(239, 6);
            // 
            // PopupMenuLinks_Refresh
            // 
            this.PopupMenuLinks_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuLinks_Refresh.Image")));
            this.PopupMenuLinks_Refresh.Name = "PopupMenuLinks_Refresh";
            this.PopupMenuLinks_Refresh.Size = new System.Drawing.Size(242, 22);
            this.PopupMenuLinks_Refresh.Text = "Refresh";
            this.PopupMenuLinks_Refresh.Click += new System.EventHandler(this.PopupMenuLinks_Refresh_Click);
            // 
            // PopupMenuLinks_LinkProperties
            // 
            this.PopupMenuLinks_LinkProperties.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuLinks_LinkProperties.Image")));
            this.PopupMenuLinks_LinkProperties.Name = "PopupMenuLinks_LinkProperties";
            this.PopupMenuLinks_LinkProperties.Size = new System.Drawing.Size(242, 22);
            this.PopupMenuLinks_LinkProperties.Text = "Open in Property Viewer...";
            this.PopupMenuLinks_LinkProperties.Click += new System.EventHandler(this.PopupMenuLinks_LinkProperties_Click);
            // 
            // PopupMenuCustomProperties
            // 
            this.PopupMenuCustomProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PopupMenuCustomProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopupMenuCustomProperties_Manage,
            this.toolStripSeparator7,
            this.PopupMenuCustomProperties_createSimpleTextProperty,
            this.PopupMenuCustomProperties_PropertyWizard,
            this.toolStripSeparator6,
            this.PopupMenuCustomProperties_Refresh,
            this.PopupMenuCustomProperties_Details});
            this.PopupMenuCustomProperties.Name = "PopupMenuCustomProperties";
            this.PopupMenuCustomProperties.Size = new System.Drawing.Size(266, 126);
            // 
            // PopupMenuCustomProperties_Manage
            // 
            this.PopupMenuCustomProperties_Manage.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuCustomProperties_Manage.Image")));
            this.PopupMenuCustomProperties_Manage.Name = "PopupMenuCustomProperties_Manage";
            this.PopupMenuCustomProperties_Manage.Size = new System.Drawing.Size(265, 22);
            this.PopupMenuCustomProperties_Manage.Text = "Manage Custom Properties...";
            this.PopupMenuCustomProperties_Manage.Click += new System.EventHandler(this.PopupMenuCustomProperties_Manage_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(262, 6);
            // 
            // PopupMenuCustomProperties_createSimpleTextProperty
            // 
            this.PopupMenuCustomProperties_createSimpleTextProperty.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuCustomProperties_createSimpleTextProperty.Image")));
            this.PopupMenuCustomProperties_createSimpleTextProperty.Name = "PopupMenuCustomProperties_createSimpleTextProperty";
            this.PopupMenuCustomProperties_createSimpleTextProperty.Size = new System.Drawing.Size(265, 22);
            this.PopupMenuCustomProperties_createSimpleTextProperty.Text = "Create Simple Text Property...";
            this.PopupMenuCustomProperties_createSimpleTextProperty.Click += new System.EventHandler(this.PopupMenuCustomProperties_createSimpleTextProperty_Click);
            // 
            // PopupMenuCustomProperties_PropertyWizard
            // 
            this.PopupMenuCustomProperties_PropertyWizard.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuCustomProperties_PropertyWizard.Image")));
            this.PopupMenuCustomProperties_PropertyWizard.Name = "PopupMenuCustomProperties_PropertyWizard";
            this.PopupMenuCustomProperties_PropertyWizard.Size = new System.Drawing.Size(265, 22);
            this.PopupMenuCustomProperties_PropertyWizard.Text = "Custom Property Wizard...";
            this.PopupMenuCustomProperties_PropertyWizard.Click += new System.EventHandler(this.PopupMenuCustomProperties_PropertyWizard_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(262, 6);
            // 
            // PopupMenuCustomProperties_Refresh
            // 
            this.PopupMenuCustomProperties_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuCustomProperties_Refresh.Image")));
            this.PopupMenuCustomProperties_Refresh.Name = "PopupMenuCustomProperties_Refresh";
            this.PopupMenuCustomProperties_Refresh.Size = new System.Drawing.Size(265, 22);
            this.PopupMenuCustomProperties_Refresh.Text = "Refresh";
            this.PopupMenuCustomProperties_Refresh.Click += new System.EventHandler(this.PopupMenuCustomProperties_Refresh_Click);
            // 
            // PopupMenuCustomProperties_Details
            // 
            this.PopupMenuCustomProperties_Details.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuCustomProperties_Details.Image")));
            this.PopupMenuCustomProperties_Details.Name = "PopupMenuCustomProperties_Details";
            this.PopupMenuCustomProperties_Details.Size = new System.Drawing.Size(265, 22);
            this.PopupMenuCustomProperties_Details.Text = "Open in Property Viewer...";
            this.PopupMenuCustomProperties_Details.Click += new System.EventHandler(this.PopupMenuCustomProperties_Details_Click);
            // 
            // PopupMenuKeyword
            // 
            this.PopupMenuKeyword.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PopupMenuKeyword.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopupMenuKeyword_Editor,
            this.toolStripSeparator8,
            this.PopupMenuKeyword_Refresh,
            this.PopupMenuKeyword_Preview});
            this.PopupMenuKeyword.Name = "PopupMenuLinks";
            this.PopupMenuKeyword.Size = new System.Drawing.Size(243, 76);
            // 
            // PopupMenuKeyword_Editor
            // 
            this.PopupMenuKeyword_Editor.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuKeyword_Editor.Image")));
            this.PopupMenuKeyword_Editor.Name = "PopupMenuKeyword_Editor";
            this.PopupMenuKeyword_Editor.Size = new System.Drawing.Size(242, 22);
            this.PopupMenuKeyword_Editor.Text = "Keyword Editor";
            this.PopupMenuKeyword_Editor.Click += new System.EventHandler(this.PopupMenuKeyword_Editor_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(239, 6);
            // 
            // PopupMenuKeyword_Refresh
            // 
            this.PopupMenuKeyword_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuKeyword_Refresh.Image")));
            this.PopupMenuKeyword_Refresh.Name = "PopupMenuKeyword_Refresh";
            this.PopupMenuKeyword_Refresh.Size = new System.Drawing.Size(242, 22);
            this.PopupMenuKeyword_Refresh.Text = "Refresh";
            this.PopupMenuKeyword_Refresh.Click += new System.EventHandler(this.PopupMenuKeyword_Refresh_Click);
            // 
            // PopupMenuKeyword_Preview
            // 
            this.PopupMenuKeyword_Preview.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuKeyword_Preview.Image")));
            this.PopupMenuKeyword_Preview.Name = "PopupMenuKeyword_Preview";
            this.PopupMenuKeyword_Preview.Size = new System.Drawing.Size(242, 22);
            this.PopupMenuKeyword_Preview.Text = "Open in Property Viewer...";
            this.PopupMenuKeyword_Preview.Click += new System.EventHandler(this.PopupMenuKeyword_Preview_Click);
            // 
            // PopupMenuReadOnlyProperties
            // 
            this.PopupMenuReadOnlyProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PopupMenuReadOnlyProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopupMenuReadOnlyProperties_Refresh,
            this.PopupMenuReadOnlyProperties_Details});
            this.PopupMenuReadOnlyProperties.Name = "PopupMenuLinks";
            this.PopupMenuReadOnlyProperties.Size = new System.Drawing.Size(243, 48);
            // 
            // PopupMenuReadOnlyProperties_Refresh
            // 
            this.PopupMenuReadOnlyProperties_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuReadOnlyProperties_Refresh.Image")));
            this.PopupMenuReadOnlyProperties_Refresh.Name = "PopupMenuReadOnlyProperties_Refresh";
            this.PopupMenuReadOnlyProperties_Refresh.Size = new System.Drawing.Size(242, 22);
            this.PopupMenuReadOnlyProperties_Refresh.Text = "Refresh";
            this.PopupMenuReadOnlyProperties_Refresh.Click += new System.EventHandler(this.PopupMenuReadOnlyProperties_Refresh_Click);
            // 
            // PopupMenuReadOnlyProperties_Details
            // 
            this.PopupMenuReadOnlyProperties_Details.Image = ((System.Drawing.Image)(resources.GetObject("PopupMenuReadOnlyProperties_Details.Image")));
            this.PopupMenuReadOnlyProperties_Details.Name = "PopupMenuReadOnlyProperties_Details";
            this.PopupMenuReadOnlyProperties_Details.Size = new System.Drawing.Size(242, 22);
            this.PopupMenuReadOnlyProperties_Details.Text = "Open in Property Viewer...";
            this.PopupMenuReadOnlyProperties_Details.Click += new System.EventHandler(this.PopupMenuReadOnlyProperties_Details_Click);
            // 
            // PopupBody
            // 
            this.PopupBody.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PopupBody.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopupBody_BodyEditor,
            this.toolStripSeparator2,
            this.PopupBody_Refresh,
            this.PopupBody_Details});
            this.PopupBody.Name = "PopupMenuLinks";
            this.PopupBody.Size = new System.Drawing.Size(243, 76);
            // 
            // PopupBody_BodyEditor
            // 
            this.PopupBody_BodyEditor.Image = ((System.Drawing.Image)(resources.GetObject("PopupBody_BodyEditor.Image")));
            this.PopupBody_BodyEditor.Name = "PopupBody_BodyEditor";
            this.PopupBody_BodyEditor.Size = new System.Drawing.Size(242, 22);
            this.PopupBody_BodyEditor.Text = "Body Editor";
            this.PopupBody_BodyEditor.Click += new System.EventHandler(this.PopupBody_BodyEditor_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(239, 6);
            // 
            // PopupBody_Refresh
            // 
            this.PopupBody_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("PopupBody_Refresh.Image")));
            this.PopupBody_Refresh.Name = "PopupBody_Refresh";
            this.PopupBody_Refresh.Size = new System.Drawing.Size(242, 22);
            this.PopupBody_Refresh.Text = "Refresh";
            this.PopupBody_Refresh.Click += new System.EventHandler(this.PopupBody_Refresh_Click);
            // 
            // PopupBody_Details
            // 
            this.PopupBody_Details.Image = ((System.Drawing.Image)(resources.GetObject("PopupBody_Details.Image")));
            this.PopupBody_Details.Name = "PopupBody_Details";
            this.PopupBody_Details.Size = new System.Drawing.Size(242, 22);
            this.PopupBody_Details.Text = "Open in Property Viewer...";
            this.PopupBody_Details.Click += new System.EventHandler(this.PopupBody_Details_Click);
            // 
            // PopupMappings
            // 
            this.PopupMappings.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PopupMappings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopupMappings_MappingEditor,
            this.toolStripSeparator9,
            this.PopupMappings_Refresh,
            this.PopupMappings_Details});
            this.PopupMappings.Name = "PopupMenuLinks";
            this.PopupMappings.Size = new System.Drawing.Size(243, 76);
            // 
            // PopupMappings_MappingEditor
            // 
            this.PopupMappings_MappingEditor.Image = ((System.Drawing.Image)(resources.GetObject("PopupMappings_MappingEditor.Image")));
            this.PopupMappings_MappingEditor.Name = "PopupMappings_MappingEditor";
            this.PopupMappings_MappingEditor.Size = new System.Drawing.Size(242, 22);
            this.PopupMappings_MappingEditor.Text = "Mappings Editor";
            this.PopupMappings_MappingEditor.Click += new System.EventHandler(this.PopupMappings_MappingEditor_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(239, 6);
            // 
            // PopupMappings_Refresh
            // 
            this.PopupMappings_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("PopupMappings_Refresh.Image")));
            this.PopupMappings_Refresh.Name = "PopupMappings_Refresh";
            this.PopupMappings_Refresh.Size = new System.Drawing.Size(242, 22);
            this.PopupMappings_Refresh.Text = "Refresh";
            this.PopupMappings_Refresh.Click += new System.EventHandler(this.PopupMappings_Refresh_Click);
            // 
            // PopupMappings_Details
            // 
            this.PopupMappings_Details.Image = ((System.Drawing.Image)(resources.GetObject("PopupMappings_Details.Image")));
            this.PopupMappings_Details.Name = "PopupMappings_Details";
            this.PopupMappings_Details.Size = new System.Drawing.Size(242, 22);
            this.PopupMappings_Details.Text = "Open in Property Viewer...";
            this.PopupMappings_Details.Click += new System.EventHandler(this.PopupMappings_Details_Click);
            // 
            // PropertiesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip_PropertyEditor);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "PropertiesEditor";
            this.Size = new System.Drawing.Size(812, 345);
            this.Load += new System.EventHandler(this.PropertiesEditor_Load);
            this.toolStrip_PropertyEditor.ResumeLayout(false);
            this.toolStrip_PropertyEditor.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputAdvTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputAdvTree)).EndInit();
            this.PopupMenuLinks.ResumeLayout(false);
            this.PopupMenuCustomProperties.ResumeLayout(false);
            this.PopupMenuKeyword.ResumeLayout(false);
            this.PopupMenuReadOnlyProperties.ResumeLayout(false);
            this.PopupBody.ResumeLayout(false);
            this.PopupMappings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

#if OTHER_PROGRAM // another program's code and a repeat of PropertiesEditor.cs's fields: only InitializeComponent is built
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip_PropertyEditor;
        private System.Windows.Forms.ToolStripDropDownButton ToolStripDropDownNew;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDropDownNew_SimpleText;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDropDownNew_LinkedDocument;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDropDownNew_CustomPropertyWizard;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDropDownNew_MappingWizard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_PropertiesEditor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator41;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButtonPropertiesEditor_SortMode;
        private System.Windows.Forms.ToolStripMenuItem toolStripButtonPropertiesEditor_SortMode_Ascending;
        private System.Windows.Forms.ToolStripMenuItem toolStripButtonPropertiesEditor_SortMode_Descending;
        private System.Windows.Forms.ToolStripMenuItem toolStripButtonPropertiesEditor_SortMode_Ordinality;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButtonPropertiesEditor_FilterMode;
        private System.Windows.Forms.ToolStripMenuItem toolStripButtonPropertiesEditor_FilterMode_ShowAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode;
        private System.Windows.Forms.ToolStripButton toolStripButtonPropertiesEditorRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
        private System.Windows.Forms.ToolStripButton toolStripButton_SaveAllChanges;
        private System.Windows.Forms.ToolStripLabel toolStripLabelObjectName;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.AdvTree.AdvTree advTreeProperties;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList icons;
        private DevComponents.AdvTree.Node nodeKeyword;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.Node nodeKeywordDescription;
        private DevComponents.AdvTree.Node nodeReadOnly;
        private DevComponents.AdvTree.Node nodeUserDefined;
        private DevComponents.AdvTree.Node nodeBody;
        private DevComponents.AdvTree.Node nodeLinks;
        private DevComponents.AdvTree.Node nodeMappings;
        private DevComponents.AdvTree.Node node_Summary;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.DotNetBar.ElementStyle elementStyle8;
        private DevComponents.DotNetBar.ElementStyle elementStyle9;
        private DevComponents.DotNetBar.ElementStyle elementStyle10;
        private DevComponents.DotNetBar.ElementStyle elementStyle11;
        private DevComponents.DotNetBar.ElementStyle elementStyle12;
        private DevComponents.DotNetBar.ElementStyle elementStyle13;
        private DevComponents.DotNetBar.ElementStyle elementStyle14;
        private DevComponents.DotNetBar.ElementStyle elementStyle15;
        private DevComponents.DotNetBar.ElementStyle elementStyle16;
        private DevComponents.DotNetBar.ElementStyle elementStyle17;
        private DevComponents.DotNetBar.ElementStyle elementStyle18;
        private DevComponents.DotNetBar.ElementStyle elementStyle19;
        private DevComponents.DotNetBar.ElementStyle elementStyle20;
        private DevComponents.DotNetBar.ElementStyle elementStyle21;
        private DevComponents.DotNetBar.ElementStyle elementStyle22;
        private DevComponents.DotNetBar.ElementStyle elementStyle23;
        private DevComponents.DotNetBar.ElementStyle elementStyle24;
        private DevComponents.DotNetBar.ElementStyle elementStyle25;
        private DevComponents.DotNetBar.ElementStyle elementStyle26;
        private DevComponents.DotNetBar.ElementStyle elementStyle27;
        private DevComponents.DotNetBar.ElementStyle elementStyle28;
        private DevComponents.DotNetBar.ElementStyle elementStyle29;
        private DevComponents.DotNetBar.ElementStyle elementStyle30;
        private DevComponents.DotNetBar.ElementStyle elementStyle31;
        private DevComponents.DotNetBar.ElementStyle elementStyle32;
        private DevComponents.DotNetBar.ElementStyle elementStyle33;
        private DevComponents.DotNetBar.ElementStyle elementStyle34;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_AdvTree;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1AdvTree;
        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv maskedTextBoxAdvTree;
        private DevComponents.Editors.IntegerInput integerInputAdvTree;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputAdvTree;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExAdvTree;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.ContextMenuStrip PopupMenuLinks;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuLinks_ManageLinks;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuLinks_Refresh;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuLinks_LinkProperties;
        private System.Windows.Forms.ContextMenuStrip PopupMenuCustomProperties;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuCustomProperties_Manage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuCustomProperties_createSimpleTextProperty;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuCustomProperties_PropertyWizard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuCustomProperties_Refresh;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuCustomProperties_Details;
        private System.Windows.Forms.ContextMenuStrip PopupMenuKeyword;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuKeyword_Editor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuKeyword_Refresh;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuKeyword_Preview;
        private System.Windows.Forms.ContextMenuStrip PopupMenuReadOnlyProperties;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuReadOnlyProperties_Refresh;
        private System.Windows.Forms.ToolStripMenuItem PopupMenuReadOnlyProperties_Details;
        private System.Windows.Forms.ContextMenuStrip PopupBody;
        private System.Windows.Forms.ToolStripMenuItem PopupBody_BodyEditor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem PopupBody_Refresh;
        private System.Windows.Forms.ToolStripMenuItem PopupBody_Details;
        private System.Windows.Forms.ContextMenuStrip PopupMappings;
        private System.Windows.Forms.ToolStripMenuItem PopupMappings_MappingEditor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem PopupMappings_Refresh;
        private System.Windows.Forms.ToolStripMenuItem PopupMappings_Details;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
#endif
    }
}
