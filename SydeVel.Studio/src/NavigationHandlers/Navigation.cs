/*
 * Dispatches navigator and designer commands from the studio's tree views. The caller passes a
 * NavigationAction, the domain type of the selected tree item and the selected item itself. Each
 * branch first checks the feature permission that action needs. It then opens a dialog for the
 * item, or calls the shared Repository instance to delete or undelete it. After every action,
 * including actions with no matching branch, the selected node of the attached AdvTree is
 * collapsed, expanded and clicked so the tree reflects what changed. A tree with a selected node
 * must therefore be attached before ExecuteNavigationAction is called.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using SydeVel.MetaModel;
using SydeVel.API;
using SydeVel.Studio.Dialogs;
using DevComponents.AdvTree;
using DevComponents.TreeGX;

using SydeVel.Security;
using DevComponents.DotNetBar;
using SydeVel.MetadataRepository;
using SydeVel.Studio.Security;
using SydeVel.Studio.Scanning;
using SydeVel.Studio.User_Controls.UITypeEditors;
using SydeVel.Studio.MetaModelDesignerDialogs;
using SydeVel.Studio.Wizards;

#endregion

namespace SydeVel.Studio.NavigationHandlers
{
    /// <summary>
    /// Holds one Repository and one target AdvTree per instance, so every action run through the
    /// same instance shares that repository object and refreshes that tree.
    /// </summary>
    public class Navigation
    {
        #region Members...

        /// <summary>
        /// Names every command the dispatcher understands. Members prefixed Navigator_ come from
        /// the repository navigator, ObjectTypeDesigner_ from the object type designer, and the
        /// rest from other screens. ObjectTypeDesigner_HierarchyBuilder, MappingDesigner_Initialize
        /// and PreviewWindow_Initialize have no case in ExecuteNavigationAction, so passing them
        /// only runs the closing tree refresh.
        /// </summary>
        public enum NavigationAction : int
        {
            Navigator_Refresh,
            Navigator_NewObject,
            Navigator_DeleteObject,
            Navigator_RenameObject,
            Navigator_NewUserDefinedCatalog,
            Navigator_ViewObjectTypeDetails,
            Navigator_Undelete,
            Navigator_LaunchAdapter,
            Navigator_MappingWizard,
            ObjectTypeDesigner_EditObjectTypeDetails,
            ObjectTypeDesigner_NewObjectType,
            ObjectTypeDesigner_NewSubObjectType,
            ObjectTypeDesigner_NewCategory,
            ObjectTypeDesigner_Rename,
            ObjectTypeDesigner_Delete,
            ObjectTypeDesigner_Undelete,
            ObjectTypeDesigner_HierarchyBuilder,
            MappingDesigner_Initialize,
            PreviewWindow_Initialize,
            Security_NewLogin
        }

        /// <summary>
        /// Identifies which screen a request belongs to; it is stored in NavigationPopupContext
        /// rather than passed to ExecuteNavigationAction.
        /// </summary>
        public enum NavigationContext : int
        {
            RepositoryNavigator,
            ObjectDesigner,
            LineageMappings
        }

        /// <summary>
        /// Two display modes for previewing an item; nothing in this class switches on them.
        /// </summary>
        public enum PreviewMode : int
        {
            PropertiesEditor,
            HTMLPreview
        }

        /// <summary>
        /// Repository used for every delete and undelete call and handed to the Rename dialog; it
        /// is created only by the tree-taking constructor, so it stays null after the parameterless
        /// one.
        /// </summary>
        private SydeVel.API.Repository REPOS;
        private System.Windows.Forms.Form _CallingForm;
        /// <summary>
        /// Tree whose SelectedNode is refreshed after each action and which owns the modal dialogs
        /// shown with ShowDialog(owner).
        /// </summary>
        private AdvTree _NavigationSelectedControl;

        /// <summary>
        /// Public field holding a NavigationContext. ExecuteNavigationAction never reads it, so
        /// dispatch depends only on the arguments passed in.
        /// </summary>
        public Navigation.NavigationContext NavigationPopupContext;

        #endregion

        #region Start...

        /// <summary>
        /// Leaves both the repository and the tree null. NavigationSelectedControl must be assigned
        /// before ExecuteNavigationAction runs, because the closing refresh reads its SelectedNode.
        /// </summary>
        public Navigation()
        {

        }

        /// <summary>
        /// Binds the handler to a tree and creates the Repository used by all later actions on this
        /// instance.
        /// </summary>
        public Navigation(DevComponents.AdvTree.AdvTree TreeControl)
        {
            _NavigationSelectedControl = TreeControl;
            REPOS = new SydeVel.API.Repository();
        }

        #endregion

        #region Get/Set...

        /// <summary>
        /// Lets a caller retarget the handler to another tree without creating a new Repository;
        /// later refreshes and dialog ownership follow the new tree.
        /// </summary>
        public AdvTree NavigationSelectedControl
        {
            get
            {
                return _NavigationSelectedControl;
            }

            set
            {
                _NavigationSelectedControl = value;
            }
        }

        #endregion

        #region Navigation Actions...

        /// <summary>
        /// Runs one command against CurrentSelectedObject. Which branch runs is picked by the
        /// action, and then by DomainType within the branch. The selected object is cast directly
        /// to the class each branch expects, so a mismatched object throws InvalidCastException
        /// rather than being skipped. Dialogs are modal, so any repository change they make happens
        /// before the refresh at the end. A failed permission check or an unhandled DomainType
        /// leaves the repository untouched, but the refresh still runs.
        /// </summary>
        public void ExecuteNavigationAction(Navigation.NavigationAction action, SydeVel.MetaModel.DomainTypes DomainType, object CurrentSelectedObject)
        {
            // Set Cursor...
            Cursor.Current = Cursors.WaitCursor;

            // Dialogs...
            ObjectTypeEditor ObjectType_Editor = new ObjectTypeEditor(); ;
            // The create and rename dialogs are built before the switch for every action, so each
            // branch that needs them only fills in their properties and shows them.
            CreateObject ObjectType_Creator = new CreateObject();
            // The renamer receives this instance's repository; with the parameterless constructor
            // that is null.
            Rename ObjectType_Renamer = new Rename(this.REPOS);

            // Each secured branch calls CheckSecurityRolesAndPermissions with the feature it needs
            // and does nothing further when the check returns false.
            // Navigator_ViewObjectTypeDetails and Navigator_Refresh are not gated.
            switch (action)
            {
                // OBJECT TYPE DESIGNER...
                case Navigation.NavigationAction.ObjectTypeDesigner_EditObjectTypeDetails:

                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.ObjectModeler, true))
                    {
                        // Get Object Type for object...
                        ObjectType_Editor = new ObjectTypeEditor();
                        // The editor's ObjectType ends up as the selected object itself, not a
                        // copy, so edits made in the dialog act on the instance the tree holds.
                        ObjectType_Editor.ObjectType = new SydeVel.MetaModel.ObjectType();
                        ObjectType_Editor.ObjectType = (SydeVel.MetaModel.ObjectType)CurrentSelectedObject;

                        ObjectType_Editor.Text = "Object Type - " + ((SydeVel.MetaModel.ObjectType)CurrentSelectedObject).Name;
                        ObjectType_Editor.ShowDialog(_NavigationSelectedControl);
                    }

                    break;

                case Navigation.NavigationAction.ObjectTypeDesigner_NewObjectType:

                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.ObjectModeler, true))
                    {
                        ObjectType_Creator.ObjectToCreate = new SydeVel.MetaModel.ObjectType();

                        // A null selection creates the object type with no CurrentCategory; a
                        // non-null selection must be a Category or the cast throws.
                        if (CurrentSelectedObject != null)
                        {
                            ((SydeVel.MetaModel.ObjectType)ObjectType_Creator.ObjectToCreate).CurrentCategory = (SydeVel.MetaModel.Category)CurrentSelectedObject;
                        }

                        ObjectType_Creator.DomainType = SydeVel.MetaModel.DomainTypes.ObjectType;

                        // Launch Dialog...
                        ObjectType_Creator.ShowDialog(_NavigationSelectedControl);
                    }

                    break;

                case Navigation.NavigationAction.ObjectTypeDesigner_NewSubObjectType:

                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.ObjectModeler, true))
                    {
                        // Links the new type to the selected object type by copying its ID into
                        // ParentId and setting HasParent. This branch reads the selection's ID
                        // without a null check, so a selected ObjectType is required.
                        ObjectType_Creator.ObjectToCreate = new SydeVel.MetaModel.ObjectType();
                        ((SydeVel.MetaModel.ObjectType)ObjectType_Creator.ObjectToCreate).ParentId = ((SydeVel.MetaModel.ObjectType)CurrentSelectedObject).ID;
                        ((SydeVel.MetaModel.ObjectType)ObjectType_Creator.ObjectToCreate).HasParent = true;
                        ObjectType_Creator.DomainType = SydeVel.MetaModel.DomainTypes.ObjectType;

                        // Launch Dialog...
                        ObjectType_Creator.ShowDialog(_NavigationSelectedControl);
                    }

                    break;

                case Navigation.NavigationAction.ObjectTypeDesigner_NewCategory:

                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.ObjectModeler, true))
                    {
                        // Only Category_ObjectModel and Category are handled here. Both create a
                        // Category whose Type is DomainMappingTypes.ObjectType; any other
                        // DomainType opens no dialog.
                        switch (DomainType)
                        {
                            case SydeVel.MetaModel.DomainTypes.Category_ObjectModel:

                                ObjectType_Creator.ObjectToCreate = new SydeVel.MetaModel.Category();
                                ObjectType_Creator.DomainType = SydeVel.MetaModel.DomainTypes.Category_ObjectModel;
                                ((SydeVel.MetaModel.Category)ObjectType_Creator.ObjectToCreate).Type = SydeVel.MetaModel.DomainMappingTypes.ObjectType;

                                // Launch Dialog...
                                ObjectType_Creator.ShowDialog(_NavigationSelectedControl);

                                break;

                            case SydeVel.MetaModel.DomainTypes.Category:

                                ObjectType_Creator.ObjectToCreate = new SydeVel.MetaModel.Category();
                                
                                // Nesting under an existing category copies both the parent's
                                // numeric ID and its Guid. With nothing selected the new category
                                // gets neither, so it starts without a parent.
                                if (CurrentSelectedObject != null)
                                {
                                    ((SydeVel.MetaModel.Category)ObjectType_Creator.ObjectToCreate).ParentCategoryID = ((SydeVel.MetaModel.Category)CurrentSelectedObject).ID;
                                    ((SydeVel.MetaModel.Category)ObjectType_Creator.ObjectToCreate).ParentGUID = ((SydeVel.MetaModel.Category)CurrentSelectedObject).Guid;
                                }

                                ObjectType_Creator.DomainType = SydeVel.MetaModel.DomainTypes.Category;
                                ((SydeVel.MetaModel.Category)ObjectType_Creator.ObjectToCreate).Type = SydeVel.MetaModel.DomainMappingTypes.ObjectType;

                                // Launch Dialog...
                                ObjectType_Creator.ShowDialog(_NavigationSelectedControl);

                                break;
                        }
                    }

                    break;

                case Navigation.NavigationAction.ObjectTypeDesigner_Rename:

                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.ObjectModeler, true))
                    {
                        // Set Read Only on Internal Objects...
                        PropertyGridHelpers.SetPropertyGridReadOnly(CurrentSelectedObject, ObjectType_Renamer.advPropertyGrid1);

                        // All three cases load the selected object into the renamer's property
                        // grid and show it. They differ only in the cast, which fails fast if
                        // DomainType does not match the object. The read-only setup done above
                        // applies to the grid before SelectedObject is assigned.
                        switch (DomainType)
                        {
                            case SydeVel.MetaModel.DomainTypes.Category_ObjectModel:

                                ObjectType_Renamer.advPropertyGrid1.SelectedObject = (SydeVel.MetaModel.Category)CurrentSelectedObject;
                                ObjectType_Renamer.ShowDialog();

                                break;


                            case SydeVel.MetaModel.DomainTypes.Category:

                                ObjectType_Renamer.advPropertyGrid1.SelectedObject = (SydeVel.MetaModel.Category)CurrentSelectedObject;
                                ObjectType_Renamer.ShowDialog();

                                break;

                            case SydeVel.MetaModel.DomainTypes.ObjectType:

                                ObjectType_Renamer.advPropertyGrid1.SelectedObject = (SydeVel.MetaModel.ObjectType)CurrentSelectedObject;
                                ObjectType_Renamer.ShowDialog();

                                break;
                        }
                    }

                    break;

                case Navigation.NavigationAction.ObjectTypeDesigner_Delete:

                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.ObjectModeler, true))
                    {
                        // The category delete calls ignore any return value. Object type deletion
                        // checks the boolean from Delete_ObjectType and shows a message when it is
                        // false; nothing is retried.
                        switch (DomainType)
                        {
                            case SydeVel.MetaModel.DomainTypes.Category_ObjectModel:

                                 REPOS.Delete_Category(((SydeVel.MetaModel.Category)CurrentSelectedObject).ID);
                                break;

                            case SydeVel.MetaModel.DomainTypes.Category:

                                 REPOS.Delete_Category(((SydeVel.MetaModel.Category)CurrentSelectedObject).ID);
                                 break;

                            case SydeVel.MetaModel.DomainTypes.ObjectType:

                                SydeVel.MetaModel.ObjectType ot = (SydeVel.MetaModel.ObjectType)CurrentSelectedObject;

                                Boolean RetVal = false;

                                RetVal = REPOS.Delete_ObjectType(ot.ID);
                                if (!RetVal) { MessageBox.Show("Unable to Delete Object Type!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                                break;
                        }
                    }

                    break;

                case Navigation.NavigationAction.ObjectTypeDesigner_Undelete:

                    // Reverses the designer deletes above by ID. Categories of either domain type
                    // go through UnDelete_Category, and object types through UnDelete_ObjectType.
                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.ObjectModeler, true))
                    {
                        switch (DomainType)
                        {
                            case SydeVel.MetaModel.DomainTypes.Category_ObjectModel:

                                REPOS.UnDelete_Category(((SydeVel.MetaModel.Category)CurrentSelectedObject).ID);
                                break;

                            case SydeVel.MetaModel.DomainTypes.Category:

                                REPOS.UnDelete_Category(((SydeVel.MetaModel.Category)CurrentSelectedObject).ID);
                                break;

                            case SydeVel.MetaModel.DomainTypes.ObjectType:

                                REPOS.UnDelete_ObjectType(((SydeVel.MetaModel.ObjectType)CurrentSelectedObject).ID);
                                break;
                        }
                    }

                    break;


                // NAVIGATOR...

                case Navigation.NavigationAction.Navigator_MappingWizard:

                    // Opens the mapping wizard for any MetadataObject selection, passing only its
                    // ID; the wizard has no owner argument.
                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.ObjectModeler, true))
                    {
                        MappingWizard _MappingWizard = new MappingWizard();
                        _MappingWizard.CurrentObjectId = ((SydeVel.MetaModel.MetadataObject)CurrentSelectedObject).ID;
                        _MappingWizard.ShowDialog();
                    }

                    break;

                case Navigation.NavigationAction.Navigator_LaunchAdapter:

                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.LaunchAdapter, true))
                    {
                        // Uses a plain cast, so a null selection passes through as null and the
                        // branch does nothing, while a non-Catalog object throws.
                        SydeVel.MetaModel.Catalog oSelectedCatalog = (SydeVel.MetaModel.Catalog)CurrentSelectedObject;

                        if (oSelectedCatalog != null)
                        {
                            // Show Dialog for Adapters...
                            AdaptersScanningRepository scr = new AdaptersScanningRepository();

                            // Only opens the launch dialog when CatalogHasAdapters reports an
                            // adapter for this catalog ID. Otherwise it shows an informational
                            // message instead.
                            if (scr.CatalogHasAdapters(oSelectedCatalog.ID))
                            {
                                CatalogsAdaptersLaunchDialog _CatalogsAdaptersLaunchDialog = new CatalogsAdaptersLaunchDialog(oSelectedCatalog);
                                _CatalogsAdaptersLaunchDialog.ShowDialog();
                            }
                            else
                            {
                                MessageBox.Show("This Catalog is not configured for Scanning or no adapter is currently configured for this Catalog."
                                    , "Catalog Scanning Settings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }

                    break;

                case Navigation.NavigationAction.Navigator_NewUserDefinedCatalog:

                    // Needs the CreateCatalogs permission rather than ObjectModeler, and expects
                    // the selection to be a MetadataSource.
                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.CreateCatalogs, true))
                    {
                        CreateCatalog Catalog_Creator = new CreateCatalog();
                        Catalog_Creator.Catalog = new SydeVel.MetaModel.Catalog();
                        // Pre-fills the catalog under the selected source's name, marks it as a
                        // strongly defined taxonomy and sets the fixed provider text before the
                        // user sees the dialog.
                        Catalog_Creator.Catalog.MetadataSourceName = ((SydeVel.MetaModel.MetadataSource)CurrentSelectedObject).Name;
                        Catalog_Creator.Catalog.IsStronglyDefinedTaxonomy = true;
                        Catalog_Creator.Catalog.Provider = "User Defined Catalog";

                        // Launch Dialog...
                        Catalog_Creator.ShowDialog(_NavigationSelectedControl);
                    }

                    break;

                // Shows the same editor as ObjectTypeDesigner_EditObjectTypeDetails, with no
                // permission check, because CurrentMode is forced to ReadOnly.
                case Navigation.NavigationAction.Navigator_ViewObjectTypeDetails:

                    // Get Object Type for object...
                    ObjectType_Editor = new ObjectTypeEditor();
                    ObjectType_Editor.ObjectType = new SydeVel.MetaModel.ObjectType();
                    ObjectType_Editor.ObjectType = (SydeVel.MetaModel.ObjectType)CurrentSelectedObject;

                    ObjectType_Editor.Text = "Object Type - " + ((SydeVel.MetaModel.ObjectType)CurrentSelectedObject).Name;
                    ObjectType_Editor.CurrentMode = SydeVel.MetaModel.UserMode.ReadOnly;
                    ObjectType_Editor.ShowDialog(_NavigationSelectedControl);

                    break;

                case Navigation.NavigationAction.Navigator_NewObject:

                    // Creates a child of whatever is selected, with CreateMetadataArtifacts
                    // permission. DomainType decides what kind of object is created and which
                    // fields are copied from the selection.
                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.CreateMetadataArtifacts, true))
                    {
                        switch (DomainType)
                        {
                            // Unlike the designer's NewCategory, an object-model category made
                            // from the navigator is typed ICExtendedTaxonomy.
                            case SydeVel.MetaModel.DomainTypes.Category_ObjectModel:

                                ObjectType_Creator.ObjectToCreate = new SydeVel.MetaModel.Category();
                                ObjectType_Creator.DomainType = SydeVel.MetaModel.DomainTypes.Category_ObjectModel;
                                ((SydeVel.MetaModel.Category)ObjectType_Creator.ObjectToCreate).Type = SydeVel.MetaModel.DomainMappingTypes.ICExtendedTaxonomy;

                                // Launch Dialog...
                                ObjectType_Creator.ShowDialog(_NavigationSelectedControl);

                                break;

                            // The new category's Type is inherited from the selected parent. With
                            // no selection it keeps whatever default Category gives it, and the
                            // parent fields stay unset.
                            case SydeVel.MetaModel.DomainTypes.Category:

                                ObjectType_Creator.ObjectToCreate = new SydeVel.MetaModel.Category();

                                if (CurrentSelectedObject != null)
                                {
                                    ((SydeVel.MetaModel.Category)ObjectType_Creator.ObjectToCreate).ParentCategoryID = ((SydeVel.MetaModel.Category)CurrentSelectedObject).ID;
                                    ((SydeVel.MetaModel.Category)ObjectType_Creator.ObjectToCreate).ParentGUID = ((SydeVel.MetaModel.Category)CurrentSelectedObject).Guid;
                                }

                                ObjectType_Creator.DomainType = SydeVel.MetaModel.DomainTypes.Category;
                                if (CurrentSelectedObject != null)
                                    ((SydeVel.MetaModel.Category)ObjectType_Creator.ObjectToCreate).Type = ((SydeVel.MetaModel.Category)CurrentSelectedObject).Type; 

                                // Launch Dialog...
                                ObjectType_Creator.ShowDialog(_NavigationSelectedControl);

                                break;

                            // Creates a MetadataSource, attaching the selected Category as its
                            // CurrentCategory when there is one.
                            case SydeVel.MetaModel.DomainTypes.MetadataSource:
                                ObjectType_Creator.ObjectToCreate = new SydeVel.MetaModel.MetadataSource();
                                if (CurrentSelectedObject != null)
                                {
                                    ((SydeVel.MetaModel.MetadataSource)ObjectType_Creator.ObjectToCreate).CurrentCategory = (SydeVel.MetaModel.Category)CurrentSelectedObject;
                                }
                                ObjectType_Creator.DomainType = SydeVel.MetaModel.DomainTypes.MetadataSource;

                                // Launch Dialog...
                                ObjectType_Creator.ShowDialog(_NavigationSelectedControl);

                                break;

                            // Selecting a catalog creates a top-level MetadataObject. Its catalog
                            // and Parent both take the catalog's MetadataCatalogName, and its
                            // source takes MetadataSourceName. The dialog is switched to
                            // DomainTypes.MetadataObject, not MetadataCatalog.
                            case SydeVel.MetaModel.DomainTypes.MetadataCatalog:

                                ObjectType_Creator.ObjectToCreate = new SydeVel.MetaModel.MetadataObject();
                                ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).MetadataCatalog = ((SydeVel.MetaModel.Catalog)CurrentSelectedObject).MetadataCatalogName;
                                ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).MetadataSource = ((SydeVel.MetaModel.Catalog)CurrentSelectedObject).MetadataSourceName;
                                ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).Parent = ((SydeVel.MetaModel.Catalog)CurrentSelectedObject).MetadataCatalogName;
                                // For a strongly defined catalog the new object's ParentId is
                                // fixed at 1; otherwise ParentId is not set here.
                                if (((SydeVel.MetaModel.Catalog)CurrentSelectedObject).IsStronglyDefinedTaxonomy)
                                {
                                    ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).ParentId = 1;
                                }

                                ObjectType_Creator.DomainType = SydeVel.MetaModel.DomainTypes.MetadataObject;

                                // Launch Dialog...
                                ObjectType_Creator.ShowDialog(_NavigationSelectedControl);

                                break;

                            // Selecting an object type creates an instance of it. Catalog, source
                            // and parent name come from the type's Taxonomy* properties, and the
                            // type's own ID and Name are stamped on the new object.
                            case SydeVel.MetaModel.DomainTypes.ObjectType:

                                ObjectType_Creator.ObjectToCreate = new SydeVel.MetaModel.MetadataObject();
                                ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).MetadataCatalog = ((SydeVel.MetaModel.ObjectType)CurrentSelectedObject).TaxonomyParentCatalog;
                                ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).MetadataSource = ((SydeVel.MetaModel.ObjectType)CurrentSelectedObject).TaxonomyParentDataSource;
                                ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).Parent = ((SydeVel.MetaModel.ObjectType)CurrentSelectedObject).TaxonomyParentObjectName;
                                // ParentId is taken from TaxonomyParentObjectId only when the
                                // type's taxonomy is strongly defined.
                                if (((SydeVel.MetaModel.ObjectType)CurrentSelectedObject).TaxonomyIsStronglyDefined)
                                {
                                    ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).ParentId = ((SydeVel.MetaModel.ObjectType)CurrentSelectedObject).TaxonomyParentObjectId; 
                                }

                                ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).ObjectTypeID = ((SydeVel.MetaModel.ObjectType)CurrentSelectedObject).ID;
                                ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).ObjectTypeName = ((SydeVel.MetaModel.ObjectType)CurrentSelectedObject).Name;

                                ObjectType_Creator.DomainType = SydeVel.MetaModel.DomainTypes.MetadataObject;

                                // Launch Dialog...
                                ObjectType_Creator.ShowDialog(_NavigationSelectedControl);

                                break;

                            // Selecting an existing object creates its child in the same catalog
                            // and source, with Parent set to the selected object's Name.
                            case SydeVel.MetaModel.DomainTypes.MetadataObject:

                                ObjectType_Creator.ObjectToCreate = new SydeVel.MetaModel.MetadataObject();
                                ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).MetadataCatalog = ((SydeVel.MetaModel.MetadataObject)CurrentSelectedObject).MetadataCatalog;
                                ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).MetadataSource = ((SydeVel.MetaModel.MetadataObject)CurrentSelectedObject).MetadataSource;
                                ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).Parent = ((SydeVel.MetaModel.MetadataObject)CurrentSelectedObject).Name;
                                // Reads TaxonomyParentObjectType from the selected object, which
                                // must be non-null here. When that type is strongly defined,
                                // ParentId becomes the selected object's ID. For example,
                                // selecting object 42 of such a type gives the child ParentId 42.
                                if (((SydeVel.MetaModel.MetadataObject)CurrentSelectedObject).TaxonomyParentObjectType.TaxonomyIsStronglyDefined)
                                {
                                    ((SydeVel.MetaModel.MetadataObject)ObjectType_Creator.ObjectToCreate).ParentId = ((SydeVel.MetaModel.MetadataObject)CurrentSelectedObject).ID;
                                }
                                ObjectType_Creator.DomainType = SydeVel.MetaModel.DomainTypes.MetadataObject;

                                // Launch Dialog...
                                ObjectType_Creator.ShowDialog(_NavigationSelectedControl);

                                break;
                        }
                    }

                    break;

                case Navigation.NavigationAction.Navigator_DeleteObject:

                    // Deletes with the DeleteMetadataArtifacts permission. Sources, catalogs and
                    // objects use the repository's cascade calls, so their children or descendants
                    // are removed with them, while categories are deleted by ID alone.
                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.DeleteMetadataArtifacts, true))
                    {
                        switch (DomainType)
                        {
                            case SydeVel.MetaModel.DomainTypes.Category_ObjectModel:

                                REPOS.Delete_Category(((SydeVel.MetaModel.Category)CurrentSelectedObject).ID);

                                break;

                            case SydeVel.MetaModel.DomainTypes.Category:

                                REPOS.Delete_Category(((SydeVel.MetaModel.Category)CurrentSelectedObject).ID);

                                break;

                            case SydeVel.MetaModel.DomainTypes.MetadataSource:

                                // The source is identified by Name, and an empty string is passed
                                // as the second argument.
                                REPOS.Delete_MetadataSourceCascadeChildren(((SydeVel.MetaModel.MetadataSource)CurrentSelectedObject).Name, "");

                                break;

                            case SydeVel.MetaModel.DomainTypes.MetadataCatalog:

                                // A catalog is addressed by its source name plus catalog name, not
                                // by ID.
                                REPOS.Delete_MetadataCatalogCascadeChildren(((SydeVel.MetaModel.Catalog)CurrentSelectedObject).MetadataSourceName, ((SydeVel.MetaModel.Catalog)CurrentSelectedObject).MetadataCatalogName);

                                break;

                            case SydeVel.MetaModel.DomainTypes.MetadataObject:

                                // Objects are removed by ID together with their descendants.
                                REPOS.Delete_MetadataObjectCascadeDescendants(((SydeVel.MetaModel.MetadataObject)CurrentSelectedObject).ID);

                                break;
                        }
                    }

                    break;

                case Navigation.NavigationAction.Navigator_RenameObject:

                    // Set Read Only on Internal Objects...
                    PropertyGridHelpers.SetPropertyGridReadOnly(CurrentSelectedObject, ObjectType_Renamer.advPropertyGrid1);

                    // Renaming uses the CreateMetadataArtifacts permission. Each case only differs
                    // in the cast applied before loading the selection into the property grid.
                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.CreateMetadataArtifacts, true))
                    {
                        switch (DomainType)
                        {
                            case SydeVel.MetaModel.DomainTypes.Category_ObjectModel:

                                ObjectType_Renamer.advPropertyGrid1.SelectedObject = (SydeVel.MetaModel.Category)CurrentSelectedObject;
                                ObjectType_Renamer.ShowDialog();

                                break;

                            case SydeVel.MetaModel.DomainTypes.Category:

                                ObjectType_Renamer.advPropertyGrid1.SelectedObject = (SydeVel.MetaModel.Category)CurrentSelectedObject;
                                ObjectType_Renamer.ShowDialog();

                                break;

                            case SydeVel.MetaModel.DomainTypes.MetadataSource:

                                ObjectType_Renamer.advPropertyGrid1.SelectedObject = (SydeVel.MetaModel.MetadataSource)CurrentSelectedObject;
                                ObjectType_Renamer.ShowDialog();

                                break;

                            case SydeVel.MetaModel.DomainTypes.MetadataCatalog:

                                ObjectType_Renamer.advPropertyGrid1.SelectedObject = (SydeVel.MetaModel.Catalog)CurrentSelectedObject;
                                ObjectType_Renamer.ShowDialog();

                                break;

                            case SydeVel.MetaModel.DomainTypes.MetadataObject:

                                ObjectType_Renamer.advPropertyGrid1.SelectedObject = (SydeVel.MetaModel.MetadataObject)CurrentSelectedObject;
                                ObjectType_Renamer.ShowDialog();

                                break;

                            case SydeVel.MetaModel.DomainTypes.ObjectType:

                                ObjectType_Renamer.advPropertyGrid1.SelectedObject = (SydeVel.MetaModel.ObjectType)CurrentSelectedObject;
                                ObjectType_Renamer.ShowDialog();

                                break;
                        }
                    }

                    break;

                case Navigation.NavigationAction.Navigator_Undelete:

                    // Undelete mirrors Navigator_DeleteObject case by case and is gated on
                    // CreateMetadataArtifacts. Sources and catalogs use cascade variants, while a
                    // MetadataObject is restored by ID through UnDelete_MetadataObject.
                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.CreateMetadataArtifacts, true))
                    {
                        switch (DomainType)
                        {
                            case SydeVel.MetaModel.DomainTypes.Category_ObjectModel:

                                REPOS.UnDelete_Category(((SydeVel.MetaModel.Category)CurrentSelectedObject).ID);
                                break;

                            case SydeVel.MetaModel.DomainTypes.Category:

                                REPOS.UnDelete_Category(((SydeVel.MetaModel.Category)CurrentSelectedObject).ID);
                                break;

                            case SydeVel.MetaModel.DomainTypes.MetadataSource:

                                // The source is restored by Name, with null passed as the second
                                // argument.
                                REPOS.UnDelete_MetadataSourceCascadeChildren(((SydeVel.MetaModel.MetadataSource)CurrentSelectedObject).Name, null);

                                break;

                            case SydeVel.MetaModel.DomainTypes.MetadataCatalog:

                                REPOS.UnDelete_MetadataCatalogCascadeChildren(((SydeVel.MetaModel.Catalog)CurrentSelectedObject).MetadataSourceName, ((SydeVel.MetaModel.Catalog)CurrentSelectedObject).MetadataCatalogName);

                                break;

                            case SydeVel.MetaModel.DomainTypes.MetadataObject:

                                REPOS.UnDelete_MetadataObject(((SydeVel.MetaModel.MetadataObject)CurrentSelectedObject).ID);

                                break;
                        }
                    }

                    break;

                // SECURITY

                case Navigation.NavigationAction.Security_NewLogin:

                    // Opens the user management form when the SecurityManagement permission check
                    // passes.
                    if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.SecurityManagement, true))
                    {
                        UserManagement FrmUserManagement = new UserManagement();
                        FrmUserManagement.ShowDialog();
                    }

                    break;

                // GENERAL ACTIONS

                case Navigation.NavigationAction.Navigator_Refresh:
                    // Refresh performs no action of its own; it only reaches the node refresh
                    // below.
                    break;
            }

            // Reset Cursor...
            Cursor.Current = Cursors.Default;

            // Refresh node to get any changes...
            if (_NavigationSelectedControl.SelectedNode.Nodes.Count == 0)
            {
                // Make sure this node is expandable...
                DevComponents.AdvTree.Node nd = new DevComponents.AdvTree.Node();
                // When the selected node has no children, a single "loading..." child is added so
                // the node has something to expand below.
                nd.Text = "loading...";
                _NavigationSelectedControl.SelectedNode.Nodes.Add(nd);
            }
            
            // The collapse, expand and click sequence always runs on SelectedNode. That node must
            // not be null, whichever action ran and whether or not its permission check passed.
            _NavigationSelectedControl.SelectedNode.Collapse();
            _NavigationSelectedControl.SelectedNode.Expand();
            // Raising the click after expanding fires the node's click handling again, so anything
            // that reacts to selecting this node runs after the action's changes.
            _NavigationSelectedControl.SelectedNode.RaiseClick();
        }

        #endregion
    }
}
