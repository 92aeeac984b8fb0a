/*
 * A user control that edits the properties of one MetaModel.MetadataObject in a DevComponents
 * AdvTree, with toolbar buttons, sort and filter menus and a context menu for each kind of
 * property. The constructor builds the designed controls and takes one style from the tree. A
 * caller then sets MetadataObject and the other public state and calls InitializeProperties. That
 * method configures the read-only, selected and default cell styles, makes the default style the
 * tree's cell default, rebuilds the tree through UpdateADVTree and clears the dirty flag. The
 * styles, sort mode, filter flag and dirty flag are instance fields that the whole class shares.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;




namespace SydeVel.Studio.User_Controls
{
    public partial class PropertiesEditor : UserControl
    {
        /// <summary>
        /// Integer identifiers for the seven property categories, numbered 0 to 6 in this order:
        /// keyword, read-only, custom properties, body, see-also links, mappings and built-in
        /// properties. Each constant has its own value, so any two can be told apart when compared.
        /// </summary>
        const int KEYWORD_NODE = 0;
        const int READONLY_NODE = 1;
        const int CUSTOM_PROPERTIES_NODE = 2;
        const int BODY_NODE = 3;
        const int SEE_ALSO_LINKS_NODE = 4;
        const int MAPPINGS_NODE = 5;
        const int BUILT_IN_PROPERTIES_NODE = 6;

        /// <summary>
        /// Starts as a fresh, empty MetadataObject, so reading MetadataObject before a caller
        /// assigns one returns an object rather than null. The setter accepts null without a check.
        /// </summary>
        private MetaModel.MetadataObject _MetadataObject = new MetaModel.MetadataObject();
        /// <summary>
        /// Hidden keeps the Windows Forms designer from writing this property into generated
        /// initialization code, so the edited object is set only at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MetaModel.MetadataObject MetadataObject
        {
            get { return _MetadataObject; }
            set { _MetadataObject = value; }
        }

        /// <summary>
        /// Exposed only through the read-only IsDirty property. InitializeProperties clears it
        /// through SetDirty(false).
        /// </summary>
        private bool _IsDirty;
        /// <summary>
        /// Starts as an empty instance and can be replaced through the RepositoryQueryResultArgs
        /// property. The getter and setter do no checks.
        /// </summary>
        private API.RepositoryQueryResultArgs _NavigatorRepositoryQueryResultArgs = new API.RepositoryQueryResultArgs();
        /// <summary>
        /// Each editor instance creates its own Repository when it is constructed.
        /// </summary>
        private API.Repository REPOS = new API.Repository();
        /// <summary>
        /// Defaults to the first value of PropertySortMode, which is zero, until a caller sets
        /// PropertySortMode.
        /// </summary>
        private MetaModel.PropertySortMode _PropertySortMode;
        /// <summary>
        /// Public field that nothing in this class assigns, so it stays null until outside code
        /// sets it.
        /// </summary>
        public Form5 StudioInstance;
        /// <summary>
        /// Unselected read-only cells get grey (ControlDark) text. InitializeProperties sets it up,
        /// and the tree does not use it before then.
        /// </summary>
        private DevComponents.DotNetBar.ElementStyle _ReadOnlyStyle = new DevComponents.DotNetBar.ElementStyle();
        /// <summary>
        /// Uses the same grey text as _ReadOnlyStyle, plus the GradientActiveCaption background, so
        /// a selected read-only cell still looks read-only.
        /// </summary>
        private DevComponents.DotNetBar.ElementStyle _ReadOnlyStyleSelected = new DevComponents.DotNetBar.ElementStyle();
        private DevComponents.DotNetBar.ElementStyle _StyleSelected = new DevComponents.DotNetBar.ElementStyle();
        /// <summary>
        /// The new instance made here is replaced in the constructor by a style taken from the
        /// tree, so this initial object is never used.
        /// </summary>
        private DevComponents.DotNetBar.ElementStyle CurrentCellSelectedStyle = new DevComponents.DotNetBar.ElementStyle();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip_PropertyEditor;
        private System.Windows.Forms.ToolStripButton toolStripButton_PropertiesEditor;
        private System.Windows.Forms.ToolStripButton toolStripButtonPropertiesEditorRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
        private System.Windows.Forms.ToolStripButton toolStripButton_SaveAllChanges;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator41;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.AdvTree.AdvTree advTreeProperties;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.AdvTree.Node nodeKeyword;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.AdvTree.Node nodeKeywordDescription;
        private DevComponents.DotNetBar.ElementStyle elementStyle27;
        private DevComponents.DotNetBar.ElementStyle elementStyle25;
        private DevComponents.AdvTree.Node nodeReadOnly;
        private DevComponents.DotNetBar.ElementStyle elementStyle21;
        private DevComponents.AdvTree.Node nodeUserDefined;
        private DevComponents.DotNetBar.ElementStyle elementStyle22;
        private DevComponents.AdvTree.Node nodeBody;
        private DevComponents.DotNetBar.ElementStyle elementStyle28;
        private DevComponents.AdvTree.Node nodeLinks;
        private DevComponents.DotNetBar.ElementStyle elementStyle26;
        private DevComponents.AdvTree.Node nodeMappings;
        private DevComponents.AdvTree.Node node_Summary;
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
        private DevComponents.DotNetBar.ElementStyle elementStyle23;
        private DevComponents.DotNetBar.ElementStyle elementStyle24;
        private DevComponents.DotNetBar.ElementStyle elementStyle29;
        private DevComponents.DotNetBar.ElementStyle elementStyle30;
        private DevComponents.DotNetBar.ElementStyle elementStyle31;
        private DevComponents.DotNetBar.ElementStyle elementStyle9;
        private DevComponents.DotNetBar.ElementStyle elementStyle32;
        private DevComponents.DotNetBar.ElementStyle elementStyle33;
        private DevComponents.DotNetBar.ElementStyle elementStyle8;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.ElementStyle elementStyle34;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExAdvTree;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1AdvTree;
        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv maskedTextBoxAdvTree;
        private DevComponents.Editors.IntegerInput integerInputAdvTree;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputAdvTree;
        private System.Windows.Forms.ImageList icons;
        private CategoriesDropDownPicker categoriesDropDownPicker1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButtonPropertiesEditor_SortMode;
        private System.Windows.Forms.ToolStripMenuItem toolStripButtonPropertiesEditor_SortMode_Ascending;
        private System.Windows.Forms.ToolStripMenuItem toolStripButtonPropertiesEditor_SortMode_Descending;
        private System.Windows.Forms.ToolStripMenuItem toolStripButtonPropertiesEditor_SortMode_Ordinality;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButtonPropertiesEditor_FilterMode;
        private System.Windows.Forms.ToolStripMenuItem toolStripButtonPropertiesEditor_FilterMode_ShowAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode;
        private System.Windows.Forms.ToolStripLabel toolStripLabelObjectName;
        private System.Windows.Forms.ToolStripDropDownButton ToolStripDropDownNew;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDropDownNew_SimpleText;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDropDownNew_LinkedDocument;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDropDownNew_CustomPropertyWizard;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDropDownNew_MappingWizard;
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
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_AdvTree;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;

        /// <summary>
        /// Public event of type ObjectChangedDelegate. Nothing in this class raises it, and it is
        /// null while no handler is attached.
        /// </summary>
        public event ObjectChangedDelegate ObjectChanged;
        #region boolean flags

        /// <summary>
        /// Read-only to callers. Outside code can observe whether edits are pending but cannot
        /// reset the flag directly.
        /// </summary>
        public bool IsDirty
        {
            get { return _IsDirty; }
        }

        public MetaModel.PropertySortMode PropertySortMode
        {
            get { return _PropertySortMode; }
            set { _PropertySortMode = value; }
        }


        /// <summary>
        /// Gets and sets the same field that is created empty in its declaration. A null assigned
        /// here is stored as is.
        /// </summary>
        public API.RepositoryQueryResultArgs RepositoryQueryResultArgs
        {
            get { return _NavigatorRepositoryQueryResultArgs; }
            set { _NavigatorRepositoryQueryResultArgs = value; }
        }

        /// <summary>
        /// Defaults to false, which is "show all" mode until the CustomPropertiesMode setter
        /// changes it.
        /// </summary>
        private bool _CustomPropertiesMode;

        /// <summary>
        /// Private flag that defaults to false. No code in this class reads or writes it.
        /// </summary>
        private bool _CustomCellInEditMode;

        /// <summary>
        /// Flag that when true indicates we are in custom properties mode.  When not in CutomProerpties Mode  (i.e. SHOW ALL mode)
        /// we show ALL properties from ALL custom property sets and their keys pre-populated with empty values.
        /// </summary>
        public bool CustomPropertiesMode
        {
            get { return _CustomPropertiesMode; }
            set { _CustomPropertiesMode = value; }
        }
        #endregion

         #region Form Initialization
        public PropertiesEditor()
        {
            InitializeComponent();

            // Replaces the placeholder style from the field initializer with an entry of the
            // tree's style collection, looked up by position. This runs after InitializeComponent
            // because advTreeProperties has no initializer of its own. Adding, removing or
            // reordering styles in the designed tree changes which style is picked, or puts the
            // index outside the collection.
            CurrentCellSelectedStyle = advTreeProperties.Styles[22];
        }

        /// <summary>
        /// Load handler with an empty body, so showing the control does not fill the tree.
        /// InitializeProperties does that work.
        /// </summary>
        private void PropertiesEditor_Load(Object sender, EventArgs e)
        {

        }

  

        /// <summary>
        /// Kept as a field rather than a local so that the object assigned to CellStyleDefault
        /// stays the same instance if InitializeProperties runs again.
        /// </summary>
        DevComponents.DotNetBar.ElementStyle _elementStyleDefault = new DevComponents.DotNetBar.ElementStyle();

        /// <summary>
        /// Call this after MetadataObject and the other state have been assigned. Every run sets
        /// the same values on the same style objects, so calling it again only refreshes the tree
        /// and resets the dirty flag. It returns true whenever it finishes; an exception from the
        /// rebuild propagates to the caller instead.
        /// </summary>
        public bool InitializeProperties()
        {
            // EllipsisCharacter makes a value that is too wide for its column end in an ellipsis
            // instead of being clipped mid-character.
            _ReadOnlyStyle.Name = "ReadOnlyStyle";
            _ReadOnlyStyle.TextColor = SystemColors.ControlDark;
            _ReadOnlyStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;

            _ReadOnlyStyleSelected.Name = "ReadOnlyStyleSelected";
            _ReadOnlyStyleSelected.TextColor = SystemColors.ControlDark;
            _ReadOnlyStyleSelected.BackColor = SystemColors.GradientActiveCaption;
            _ReadOnlyStyleSelected.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;

            // The default style uses ordinary ControlText colour and centres text vertically in
            // the cell.
            _elementStyleDefault.Name = "ElementStyleDefault";
            _elementStyleDefault.TextColor = SystemColors.ControlText;
            _elementStyleDefault.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            _elementStyleDefault.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;


            // A selected editable cell gets dark text and a solid border in the system highlight
            // colour rather than a filled background.
            _StyleSelected.Name = "StyleSelected";
            _StyleSelected.TextColor = SystemColors.ControlDarkDark;
            _StyleSelected.Border = DevComponents.DotNetBar.eStyleBorderType.Solid;
            _StyleSelected.BorderColor = SystemColors.Highlight;
            _StyleSelected.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;


            // The default cell style is set before the tree is rebuilt, so cells with no style of
            // their own use it from the start.
            advTreeProperties.CellStyleDefault = _elementStyleDefault;

            UpdateADVTree();
            // The flag is cleared after the rebuild, so IsDirty reads false straight after
            // initialization whatever the rebuild did.
            SetDirty(false);


            return true;
        }



        #endregion




    }
}
