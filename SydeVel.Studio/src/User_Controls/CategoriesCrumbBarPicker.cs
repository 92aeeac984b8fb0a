/*
 * Fills a crumb bar with a category tree for one domain mapping type and selects the item that
 * matches an assigned category. InitializeData adds the root node fetched through
 * Interface.DataAccess and the root's direct children. Unless LazyLoad is set, it then asks for
 * each child's subcategories at once; otherwise the SelectedItemChanging handler fetches a
 * childless item's subcategories when that item is picked. Setting SelectedCategory searches the
 * loaded items by category ID, so only loaded categories can be matched. CategoryMappingType and
 * LazyLoad must be set before InitializeData, which reads both.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydeVel.API;
using SydeVel.MetaModel;
using SydeVel.Interface;

namespace SydeVel.Studio.User_Controls
{
    public partial class CategoriesCrumbBarPicker : UserControl
    {
        #region Starter

        /// <summary>
        /// Holds the category last assigned through SelectedCategory; RecurseCrumbs compares item
        /// tags against its ID.
        /// </summary>
        private SydeVel.MetaModel.Category _OOCategory;
        private bool _LazyLoad;
        SydeVel.MetaModel.DomainMappingTypes _CategoryMappingType;

        
        public DomainMappingTypes CategoryMappingType
        {
            get { return _CategoryMappingType; }
            set { _CategoryMappingType = value; }
        }

        public bool LazyLoad
        {
            get { return _LazyLoad; }
            set { _LazyLoad = value; }
        }

        #endregion

        #region Designtime

        public bool DesignMode
        {
            get
            {
                // Checks the host process name and hides the inherited DesignMode property, so the
                // checks below go by this test.
                return ( Process.GetCurrentProcess().ProcessName.ToString() == "devenv" );
            }
        }

        #endregion

        #region Public

        public Category SelectedCategory
        {
            get
            {
                return _OOCategory;
            }
            set
            {
                _OOCategory = value;

                if (!DesignMode)
                {
                    // The designer's placeholder item has a null Tag and is passed over.
                    foreach (CrumbBarItem oItemX in crumbBar1.Items)
                    {
                        if (oItemX.Tag != null)
                        {
                            // This compares the short type name of the tag, without its namespace.
                            if (oItemX.Tag.GetType().Name == "Domain")
                            {
                                // A top-level item tagged with a Domain becomes RootItem, the
                                // fallback selection below, and its subtree is still searched.
                                RootItem = oItemX;
                                RecurseCrumbs(oItemX);
                            }

                            if (oItemX.Tag.GetType().Name == "Category")
                            {
                                RecurseCrumbs(oItemX);
                            }
                        }
                    }

                    // Falls back to the root when nothing is selected; image 37 is the same one a
                    // matched item gets.
                    if (crumbBar1.SelectedItem == null)
                    {
                        crumbBar1.SelectedItem = RootItem;
                        RootItem.ImageIndex = 37;
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search for the item whose Category ID equals _OOCategory.ID. A match stops
        /// descent only on its own branch and sibling branches are still searched, so with
        /// duplicate IDs the last match visited becomes the selection.
        /// </summary>
        private void RecurseCrumbs(CrumbBarItem oItem)
        {

            // The Domain test keeps the root's tag out of the Category cast; any other non-null
            // tag is treated as a Category.
            if ((oItem.Tag != null) && (oItem.Tag.GetType().Name != "Domain") && ( ( (Category)oItem.Tag).ID == _OOCategory.ID))
            {
                crumbBar1.SelectedItem = oItem;
                oItem.ImageIndex = 37;
                return;
            }


            foreach (CrumbBarItem oItemX in oItem.SubItems)            
            {
                RecurseCrumbs(oItemX);
            }
        }

        public void InitializeData()
        {
            // This empty node is replaced by the repository result on the next line.
            TreeNode oTreeNodeX = new TreeNode();
            
            oTreeNodeX = Interface.DataAccess.GetRootCategoriesPickerTreeNode(_CategoryMappingType, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
            
            CrumbBarItem oItemRootX = new CrumbBarItem();

            oItemRootX.ImageIndex = oTreeNodeX.ImageIndex;
            oItemRootX.Text = oTreeNodeX.Text;
            // The node must be a bTreeNode; its oObject becomes the tag that selection and loading
            // later read.
            oItemRootX.Tag = ((bTreeNode)oTreeNodeX).oObject;

            crumbBar1.Items.Add(oItemRootX);

            CrumbBarItem oItemChildX = new CrumbBarItem();

            foreach (TreeNode oNodeX in oTreeNodeX.Nodes)
            {
                oItemChildX = new CrumbBarItem();
                oItemChildX.ImageIndex = oNodeX.ImageIndex;
                oItemChildX.Text = oNodeX.Text;
                oItemChildX.Tag = ((bTreeNode)oNodeX).oObject;
                oItemRootX.SubItems.Add(oItemChildX);

                // With LazyLoad off, each child's subcategories are fetched now; with it on, they
                // wait for crumbBar1_SelectedItemChanging.
                if (!_LazyLoad)
                {
                    RecurseSubCategories(oItemChildX);
                }
            }

        }

        private void crumbBar1_SelectedItemChanging(object sender, CrumbBarSelectionEventArgs e)
        {
            CrumbBarItem oItemX = e.NewSelectedItem;

            if ( oItemX == null )
            {
               return;
            }

            // Items that already have children are not queried again. A category whose query
            // returns no subcategories stays childless, so it is queried again each time it is
            // picked.
            if ( oItemX.SubItems.Count > 0 )
            {
               return;
            }

            if (!DesignMode)
            {
               try
               {
                   // The tag is cast to Category. If the cast or the data call throws, the empty
                   // catch swallows it and the item gets no children.
                   TreeNode oTreeNodeX = Interface.DataAccess.GetSubCategoriesTreeNode(_CategoryMappingType, ((Category)oItemX.Tag).ID, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));

                   foreach (TreeNode oNodeX in oTreeNodeX.Nodes)
                   {
                       CrumbBarItem oItemChildX = new CrumbBarItem();
                       oItemChildX.ImageIndex = oNodeX.ImageIndex;
                       oItemChildX.Text = oNodeX.Text;
                       oItemChildX.Tag = ((bTreeNode)oNodeX).oObject;
                       oItemX.SubItems.Add(oItemChildX);
                   }
               }
               catch (Exception)
               {
               }
            }
        }

        private void RecurseSubCategories(CrumbBarItem oItem)
        {
            // Fetches the subcategories of oItem's Category by ID and adds one item per returned
            // node.
            TreeNode oTreeNodeX = Interface.DataAccess.GetSubCategoriesTreeNode(_CategoryMappingType, ((Category)oItem.Tag).ID, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));

            foreach (TreeNode oNodeX in oTreeNodeX.Nodes)
            {
                CrumbBarItem oItemChildX = new CrumbBarItem();
                oItemChildX.ImageIndex = oNodeX.ImageIndex;
                oItemChildX.Text = oNodeX.Text;
                oItemChildX.Tag = ((bTreeNode)oNodeX).oObject;
                oItem.SubItems.Add(oItemChildX);

                foreach (CrumbBarItem oItemSubX in oItemChildX.SubItems)
                {
                    RecurseSubCategories(oItemSubX);
                }
            }
        }

        #endregion

        #region Constructor

        public CategoriesCrumbBarPicker()
        {
            // Builds only the crumb bar and its placeholder item; repository data appears after
            // InitializeData is called.
            InitializeComponent();
        }

        #endregion
    }
}
