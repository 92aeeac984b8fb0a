/*
 * Builds and lazily fills a DevComponents AdvTree navigation tree over repository categories,
 * metadata sources, catalogs, object types, metadata objects and security users and groups. The
 * public Get*TreeNode methods build root nodes with sub nodes already attached.
 * mainTree_AfterExpand, run when a node expands, reads the AdvTreeTagItem in the node's Tag,
 * fetches matching records through Repository, TaxonomyManager or Dal, clears the node's children
 * and adds one child per record through the private Create* helpers. Each child is tagged with its
 * record, so expanding that child later takes the branch for its type. Object types and metadata
 * objects carry taxonomy context (parent catalog, source, object id and strong flag) that is
 * written when their node is created and read when it expands.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using SydeVel.API;
using SydeVel.MetaModel;
using SydeVel.Security;

using DevComponents.AdvTree;

#endregion

namespace SydeVel.Studio.User_Controls.TreeHelpers
{
    /// <summary>
    /// Holds only static members; the tree control's handlers call them directly.
    /// </summary>
    class NavigationTreeHandlers
    {
        #region Helpers NavigationTree

        /// <summary>
        /// Private so the class is never instantiated and is used only through its static members.
        /// </summary>
        private NavigationTreeHandlers()
        { 
        }

        /// <summary>
        /// gets the root categories
        /// </summary>
        /// <returns>a tree node</returns>
        public static Node GetRootCategoriesTreeNode(DomainMappingTypes Type, RepositoryQueryResultArgs ResultsMode, bool ReadOnly = false)
        {
            // Returned as a bare node for every Type except MetadataSource.
            DevComponents.AdvTree.Node tn = new DevComponents.AdvTree.Node();
            Repository r = new Repository();
            // Tagged as DomainTypes.DummyNode and given a sub node; in the MetadataSource case it
            // becomes the second child of the returned folder.
            Node catRootNode = new Node();
            NodeBuilder.SetNodeImageAndTag(catRootNode, null, DomainTypes.DummyNode);
            NodeBuilder.AddDummyLoadingSubNode(catRootNode);      

            switch (Type)
            {
                        // Shape built here: BMS (MetadataMappingFolder) -> [BM
                        // (DomainRepositoryMetadataSources) -> ["(All) Metadata Sources", "(All
                        // Uncategorized) Metadata Sources"], catRootNode].
                        case DomainMappingTypes.MetadataSource:
                                Node BM = new Node();
                                NodeBuilder.SetNodeImageAndTag(BM, null, DomainTypes.DomainRepositoryMetadataSources);

                                //Business metadata sources 
                                BM.Nodes.Add(GetRepositoryMetadataRootTreeNode(ResultsMode, false));
                                BM.Nodes.Add(GetRepositoryMetadataRootUncategorizedTreeNode(ResultsMode, false));

                                // BM is added before catRootNode, so the metadata source roots are
                                // listed above the category node.
                                Node BMS = new Node();
                                NodeBuilder.SetNodeImageAndTag(BMS, null, DomainTypes.MetadataMappingFolder);
                                BMS.Nodes.Add(BM);
                                BMS.Nodes.Add(catRootNode);
                                return BMS;
            }

            return tn; 
        }

        /// <summary>
        /// Fetches the categories for Type with parent id 0 and puts them under a root node
        /// labelled for that type. For a Type outside the four cases the root keeps an empty Text
        /// and a null Tag, so mainTree_AfterExpand returns at once when it expands.
        /// </summary>
        public static Node GetRootCategoriesPickerTreeNode(DomainMappingTypes Type, RepositoryQueryResultArgs ResultsMode)
        {
            Repository r = new Repository();
            // CreateSubCategoriesTreeNodes passes a category's own ID here to get its children;
            // this call passes 0.
            Categories categories = r.GetDistinctCategoriesByType(Type, 0, ResultsMode);

            Node tn = new Node();

            switch (Type)
            {
                case DomainMappingTypes.LineageGroup:
                    tn.Text = "Repository Lineage Groups";
                    // The Domain wraps the text shown on the node together with the
                    // LineageRootGroup domain type used to pick its image and expand behaviour.
                    tn.Tag = new AdvTreeTagItem(new Domain("Repository Lineage Groups", "Lineage Groups Domain", "Provides Lineage Filtering", DomainMappingTypes.LineageGroup, "{FD01B2CE-0F4A-4852-96AD-1543EC8C3D38}"), DomainTypes.LineageRootGroup);
                    break;
                case DomainMappingTypes.ObjectType:
                    tn.Text = "Repository Object Types";
                    tn.Tag = new AdvTreeTagItem(new Domain("Repository Object Types", "Repository Object Types", "Object Type Designer", DomainMappingTypes.ObjectType, "{9C5B383C-804F-429C-A8F9-98A837FE7B83}"), DomainTypes.DomainAllObjectTypes);
                    break;
                case DomainMappingTypes.MetadataSource:
                    NodeBuilder.SetNodeImageAndTag(tn, null, DomainTypes.DomainRepositoryMetadataSources);
                    break;
                case DomainMappingTypes.Semantics:
                    NodeBuilder.SetNodeImageAndTag(tn, null, DomainTypes.DummyNode);
                    break;
            }

            // Category children are added first and the loading sub node after them, so the root
            // shows the categories followed by that extra node.
            CreateCategorySubNodes(tn, categories);
            NodeBuilder.AddDummyLoadingSubNode(tn);       

            return tn;
        }

        /// <summary>
        /// Adds one child per Category, tagged DomainTypes.Category, so expanding it runs the
        /// Category branch of mainTree_AfterExpand; an empty collection adds nothing.
        /// </summary>
        private static void CreateCategorySubNodes(Node ExpandingTreeNode, Categories CategoriesCollection)
        {         
                 foreach (Category category in CategoriesCollection)
                 {
                     Node childCategoryNode = new Node();
                     NodeBuilder.SetNodeImageAndTag(childCategoryNode, category, DomainTypes.Category); 
                     ExpandingTreeNode.Nodes.Add(childCategoryNode);
                     // The sub node goes on after the child is attached, giving every category
                     // something to expand before its own children are fetched.
                     NodeBuilder.AddDummyLoadingSubNode(childCategoryNode); 
                 }       
        }

        /// <summary>
        /// Fetches the categories whose parent is ParentId and adds each as a child of
        /// ExpandingNode. The callers in this file use only the nodes added to ExpandingNode and
        /// not the returned container.
        /// </summary>
        public static Node CreateSubCategoriesTreeNodes(DomainMappingTypes Type, long ParentId, RepositoryQueryResultArgs ResultsMode, Node ExpandingNode)
        {
            Repository r = new Repository();
            Categories itemCategories = r.GetDistinctCategoriesByType(Type, ParentId, ResultsMode);

            Node containerNode = new Node();

            // ExpandingNode.Tag must be an AdvTreeTagItem or this cast throws; only when it wraps
            // a Category is the container tagged with that category.
            if (((AdvTreeTagItem)ExpandingNode.Tag).oObject is Category)
            {
                Category cx = ((Category)((AdvTreeTagItem)ExpandingNode.Tag).oObject);
                NodeBuilder.SetNodeImageAndTag(containerNode, ((Category)((AdvTreeTagItem)ExpandingNode.Tag).oObject), DomainTypes.Category, true);
            }

            // Build tree nodes for Domain Collection.
            Node childDomainNode;

            foreach (Category cat in itemCategories)
            {
                childDomainNode = new Node();
                NodeBuilder.SetNodeImageAndTag(childDomainNode, cat, DomainTypes.Category);
                containerNode.Nodes.Add(childDomainNode);
                // Each new node goes into both containerNode and ExpandingNode; ExpandingNode is
                // the one shown in the tree.
                ExpandingNode.Nodes.Add(childDomainNode);
                NodeBuilder.AddDummyLoadingSubNode(childDomainNode);               
            }

            return containerNode;
        }

        /// <summary>
        /// Root for all metadata sources, tagged with a Domain and DomainTypes.CatalogsDomain.
        /// mainTree_AfterExpand tells this root apart from the uncategorized one only by comparing
        /// its Text to "(All) Metadata Sources", so the text must stay exactly as set.
        /// </summary>
        public static Node GetRepositoryMetadataRootTreeNode(RepositoryQueryResultArgs ResultsMode, bool MetadataSemantics = false)
        {
            Node dataSourceRootMetadata = new Node();
            dataSourceRootMetadata.Text = "(All) Metadata Sources";
            object TagConstruct = new Domain("(All) Metadata Sources", "All Repository Metadata Sources Domain", "All Metadata Sources", DomainMappingTypes.MetadataSource, "{2AEFE07A-879D-40FA-848E-D6FA49F48860}"); ;
            NodeBuilder.SetNodeImageAndTag(dataSourceRootMetadata, TagConstruct, DomainTypes.CatalogsDomain);
            NodeBuilder.AddDummyLoadingSubNode(dataSourceRootMetadata);
            return dataSourceRootMetadata;
        }

        /// <summary>
        /// For each source adds a Source-tagged child with a sub node, and also calls
        /// SetNodeCategoryObject on the expanding node once per source. An empty collection adds
        /// nothing.
        /// </summary>
        private static void CreateMetadataSourcesSubNodes(MetadataSources metaDataSources, RepositoryQueryResultArgs ResultsMode, Node ExpandingTreeNode)
        {
            Node childMetadataSourceNode;
            foreach (MetadataSource mdSource in metaDataSources)
            {
                childMetadataSourceNode = new Node();
                NodeBuilder.SetNodeImageAndTag(childMetadataSourceNode, mdSource, DomainTypes.Source);
                NodeBuilder.SetNodeCategoryObject(ExpandingTreeNode, mdSource, DomainTypes.Source);
                ExpandingTreeNode.Nodes.Add(childMetadataSourceNode);
                NodeBuilder.AddDummyLoadingSubNode(childMetadataSourceNode);    
            }
        }

        /// <summary>
        /// Single-source form used by the uncategorized branch; after SetNodeImageAndTag it also
        /// assigns the child's Tag directly as a new AdvTreeTagItem for the source.
        /// </summary>
        private static void CreateMetadataSourceSubNode(Node ExpandingTreeNode, MetadataSource mdSource)
        {
            Node childMetadataSourceNode = new Node();
            NodeBuilder.SetNodeImageAndTag(childMetadataSourceNode, mdSource, DomainTypes.Source);
            NodeBuilder.SetNodeCategoryObject(ExpandingTreeNode, mdSource, DomainTypes.Source);
            childMetadataSourceNode.Tag = new AdvTreeTagItem(mdSource, DomainTypes.Source);
            
            ExpandingTreeNode.Nodes.Add(childMetadataSourceNode);
            NodeBuilder.AddDummyLoadingSubNode(childMetadataSourceNode);
        }

        /// <summary>
        /// Its Domain has the same name and GUID as the all-sources root and the same
        /// CatalogsDomain type, so its Text "(All Uncategorized) Metadata Sources" is what sends
        /// its expansion to the uncategorized branch.
        /// </summary>
        public static Node GetRepositoryMetadataRootUncategorizedTreeNode(RepositoryQueryResultArgs ResultsMode, bool MetadataSemantics = false)
        {
            Node dataSourceRootMetadata = new Node();
            dataSourceRootMetadata.Text = "(All Uncategorized) Metadata Sources";
            object TagConstruct = new Domain("(All) Metadata Sources", "All Uncategorized Metadata Sources", "All Uncategorized Repository Metadata Sources Domain", DomainMappingTypes.MetadataSource, "{2AEFE07A-879D-40FA-848E-D6FA49F48860}"); ;
            NodeBuilder.SetNodeImageAndTag(dataSourceRootMetadata, TagConstruct, DomainTypes.CatalogsDomain);
            NodeBuilder.AddDummyLoadingSubNode(dataSourceRootMetadata);
            return dataSourceRootMetadata;
        }

        /// <summary>
        /// Adds one child per ObjectType after writing taxonomy context onto it, which the
        /// ObjectType branch of mainTree_AfterExpand reads when that child expands. TagObject must
        /// be a Catalog when DomainType is CatalogDomain and a MetadataObject when it is
        /// ArtifactsDomain; for other DomainType values the types are tagged unchanged.
        /// </summary>
        private static void CreateObjectTypeSubNodes(Node ExpandingNode, object TagObject, bool ReadonlyMode, ObjectTypes ObjectTypesCollection, DomainTypes DomainType)
        {
            foreach (ObjectType OoType in ObjectTypesCollection)
            {
                Node childObjectTypeNode = new Node();

                if (DomainType == DomainTypes.CatalogDomain)
                {
                    Catalog catalog = (Catalog)TagObject;

                    // Strong taxonomy sets parent object id 1 and the catalog's GUID; otherwise
                    // the id is 0. On expand, id 0 makes the ObjectType branch send the parent
                    // node's text as an extra key, while id 1 leaves that key empty.
                    if (catalog.IsStronglyDefinedTaxonomy) 
                    {
                        OoType.TaxonomyIsStronglyDefined = true;
                        OoType.TaxonomyParentObjectId = 1;
                        OoType.ParentGUID = catalog.GUID;
                    }
                    else
                    {
                        OoType.TaxonomyParentObjectId = 0;
                        OoType.ParentGUID = "Simple Taxonomy";
                    }

                    // Types listed directly under a catalog are marked as root types with ParentId
                    // 0, whatever the taxonomy kind.
                    OoType.TaxonomyIsRootType = true;
                    OoType.ParentId = 0;
                    OoType.TaxonomyParentCatalog = catalog.Name;
                    OoType.TaxonomyParentDataSource = catalog.MetadataSourceName;
                    OoType.TaxonomyParentObjectName = catalog.Name;
                }

                // mdObject.TaxonomyParentObjectType must be set, or this line throws;
                // CreateArtifactsSubNodes sets it and RefreshTreeObject carries it over.
                if (DomainType == DomainTypes.ArtifactsDomain)
                {
                    MetadataObject mdObject = (MetadataObject)TagObject;

                    // In a strong taxonomy the metadata object's own ID becomes the parent object
                    // id for the types under it; otherwise TaxonomyParentObjectId keeps the value
                    // the fetched ObjectType already had.
                    if (mdObject.TaxonomyParentObjectType.TaxonomyIsStronglyDefined)
                    {
                        mdObject.IsPartOfStrongTaxonomy = true;
                        OoType.TaxonomyIsStronglyDefined = true;
                        OoType.TaxonomyParentObjectId = mdObject.ID;
                    }
                    
                       
                    OoType.TaxonomyParentCatalog = mdObject.MetadataCatalog;
                    OoType.TaxonomyParentDataSource = mdObject.MetadataSource;
                    OoType.TaxonomyParentObjectName = mdObject.Name;
                 
                }

                NodeBuilder.SetNodeImageAndTag(childObjectTypeNode, OoType, DomainTypes.ObjectType);

                // In read-only (picker) mode every type node shows an unchecked checkbox.
                if (ReadonlyMode)
                {
                    childObjectTypeNode.CheckBoxVisible = true;
                    childObjectTypeNode.Checked = false;
                }

                ExpandingNode.Nodes.Add(childObjectTypeNode);

                // An untagged "loading..." child; the ObjectType branch clears it when this node
                // expands, and a Tag-less node makes mainTree_AfterExpand return at once.
                Node dummyNode = new Node();
                dummyNode.Text = "loading...";
                childObjectTypeNode.Nodes.Add(dummyNode);
            }
        }


        /// <summary>
        /// Adds each MetadataObject under the expanding object type node, first stamping it with
        /// that type and its strong-taxonomy flag. CreateObjectTypeSubNodes and RefreshTreeObject
        /// rely on these two values later.
        /// </summary>
        private static void CreateArtifactsSubNodes(AdvTreeNodeEventArgs e, bool ReadonlyMode, ObjectType OOType, MetadataObjects oCollection)
        {
            foreach (MetadataObject oObject in oCollection)
            {
                oObject.TaxonomyParentObjectType = OOType;                
                oObject.IsPartOfStrongTaxonomy = OOType.TaxonomyIsStronglyDefined;

                Node objectNode = new Node();
                NodeBuilder.SetNodeImageAndTag(objectNode, oObject, DomainTypes.ArtifactsDomain);
                e.Node.Nodes.Add(objectNode);

                // Reduces to ChildCount > 0 or (not read-only and the type has children). Example:
                // ChildCount 0 with HasChildren true gives no sub node in read-only mode but a sub
                // node in edit mode.
                if ((ReadonlyMode && oObject.ChildCount > 0) || (!ReadonlyMode && OOType.HasChildren) || (!ReadonlyMode && oObject.ChildCount > 0))
                {
                    NodeBuilder.AddDummyLoadingSubNode(objectNode);
                }

                // Read-only mode shows an unchecked checkbox for each object, as for type nodes.
                if (ReadonlyMode)
                {
                    objectNode.CheckBoxVisible = true;
                    objectNode.Checked = false;
                }
            }
        }

        /// <summary>
        /// Replaces the expanding node's children with one CatalogDomain child per catalog, each
        /// named after the catalog and given a sub node.
        /// </summary>
        private static void GetCatalogsSubNodes(AdvTreeNodeEventArgs e, Catalogs oCollection)
        {
            e.Node.Nodes.Clear();
            Node catalogNode;
            foreach (Catalog oChildCatalog in oCollection)
            {
                catalogNode = new Node();
                catalogNode.Text = oChildCatalog.Name;
                NodeBuilder.SetNodeImageAndTag(catalogNode, oChildCatalog, DomainTypes.CatalogDomain);
                e.Node.Nodes.Add(catalogNode);
                NodeBuilder.AddDummyLoadingSubNode(catalogNode);
            }
        }

        /// <summary>
        /// Expands the TreeNode of the AdvTree pane in the explorer, depending on the type of tree node, specific
        /// queries are launched to fetch the records which are then populated when expanding.
        /// Tree nodes are populated based on the TreeNodeType, for all the Store related Tree nodes detailed linked 
        /// information is fetched when required.
        /// </summary>
        /// <param name="e">AdvTree pane node event arg</param>
        public static void mainTree_AfterExpand(AdvTree mainTree, AdvTreeNodeEventArgs e, RepositoryQueryResultArgs ResultsMode, Boolean ReadonlyMode)
        {
            // Nodes without a Tag, such as the "loading..." children, stop here. A Tag that is not
            // an AdvTreeTagItem throws on the next line, which lies outside the try below.
            if (e.Node.Tag == null) { return; }
            object TOjb = (((AdvTreeTagItem)e.Node.Tag).oObject);
            AdvTreeTagItem loadingNodeTag = (AdvTreeTagItem)e.Node.Tag;

           // A tag that wraps no object also ends the handler before any branch runs.
           if (TOjb == null) { return; }            

            // Used by the security folder branches near the end.
            Dal SecurityDAL = new Dal();

            //
            // Domain node expansion section
            //
            if (TOjb is Domain)
            {
                //Change node image
                NodeBuilder.SetNodeImageAndTag(e.Node, null, loadingNodeTag.DomainType);

                // Domain nodes choose their branch by Domain.Type together with Domain.Name, or by
                // the tag's DomainType for the metadata source roots.
                Repository r = new Repository();

                Domain TDomain = new Domain();
                TDomain = (Domain)TOjb;

                #region Special Case Business Semantics and Taxonomy

                //Catch the special case and push the metadata sources and categories instead
                if (TDomain.Type == DomainMappingTypes.Semantics & TDomain.Name == "Business Semantics and Taxonomies")
                {
                    // get the data sources and categories
                    MetadataSources SrcCollection = r.GetRootMetadataSourcesByDomain("Business Metadata", ResultsMode);

                    //change icon
                    NodeBuilder.SetNodeImageAndTag(e.Node, TDomain, DomainTypes.DummyNode);
                    

                    // Parent id 4 picks the sub categories shown here;
                    // CreateSubCategoriesTreeNodes below runs the same query again and adds the
                    // nodes.
                    Categories DescendentCategories = r.GetDistinctCategoriesByType(DomainMappingTypes.Semantics, 4, ResultsMode);

                    //clear all the child items
                    e.Node.Nodes.Clear();                   

                    // Runs after Nodes.Clear, so the node ends with its sub categories first and
                    // the business metadata sources after them.
                    CreateSubCategoriesTreeNodes(DomainMappingTypes.Semantics, 4, ResultsMode, e.Node);

                    CreateMetadataSourcesSubNodes(SrcCollection, ResultsMode, e.Node);
                }

                #endregion

                #region Special Case Metadata Stores

                // Rebuilds the node as the two metadata source roots followed by one Category
                // child per top-level category except "Business Metadata", whose sources the
                // Business Semantics branch fetches by that name. Example: categories [Business
                // Metadata, Finance] give children (All), (All Uncategorized), Finance.
                if (TDomain.Type == DomainMappingTypes.MetadataSource && TDomain.Name == "Technical Metadata Store")
                {
                    e.Node.Nodes.Clear();

                    Categories DescendentCategories = r.GetDistinctCategoriesByType(DomainMappingTypes.MetadataSource, 0, ResultsMode);

                    e.Node.Nodes.Add(GetRepositoryMetadataRootTreeNode(ResultsMode, false));
                    e.Node.Nodes.Add(GetRepositoryMetadataRootUncategorizedTreeNode(ResultsMode, false));

                    foreach (Category category in DescendentCategories)
                    {
                        if (category.Name.ToString() != "Business Metadata")
                        {
                            Node containerNode = new Node();
                            NodeBuilder.SetNodeImageAndTag(containerNode, category, DomainTypes.Category);

                            e.Node.Nodes.Add(containerNode);
                            NodeBuilder.AddDummyLoadingSubNode(containerNode); 
                        }

                    }
                }
                #endregion

                #region Special Case Metadata Sources
                // Both metadata source roots carry CatalogsDomain, and their Text is checked
                // before the loading suffix is appended.
                if (loadingNodeTag.DomainType == DomainTypes.CatalogsDomain)
                {
                    if (e.Node.Text == "(All) Metadata Sources")
                    {
                        // The original text is saved because the suffix is appended to the node's
                        // own Text and must be removed afterwards.
                        string LoadingText = e.Node.Text;
                        e.Node.Text += " (Loading...)";
                        //flush the node
                        e.Node.Nodes.Clear();
                        // Update repaints the tree so the suffix and the emptied node appear
                        // before the repository call blocks the UI thread.
                        mainTree.Update();
                        MetadataSources AllSources = r.GetMetadataSources(ResultsMode);
                        CreateMetadataSourcesSubNodes(AllSources, ResultsMode, e.Node);
                        e.Node.Text = LoadingText;
                        mainTree.Update();
                    }
                    //cater for uncategorized case
                    else if (e.Node.Text == "(All Uncategorized) Metadata Sources")
                    {
                        //return the collection
                        MetadataSources Source = r.GetMetadataSources(ResultsMode);
                        // Replaced by each source's categories inside the loop.
                        Categories catColl = new Categories();

                        string LoadingText = e.Node.Text;
                        e.Node.Text += " (Loading...)";
                        //flush the node
                        e.Node.Nodes.Clear();
                        mainTree.Update();

                        // One GetItemsCategories call per source, and only sources with no
                        // categories are added. Example: source A with 2 categories and source B
                        // with none gives a single child, B.
                        foreach (MetadataSource SourceItems in Source)
                        {
                            //return the collection
                            catColl = r.GetItemsCategories(DomainMappingTypes.MetadataSource, SourceItems.ID, ResultsMode);

                            if (catColl.Count == 0)
                            {
                                CreateMetadataSourceSubNode(e.Node, SourceItems);
                            }
                        }

                        e.Node.Text = LoadingText;
                        mainTree.Update();
                    }
                }
                #endregion
            }

            // Exceptions from the branches below are caught and discarded, so the handler returns
            // normally; the Domain branches above sit outside this try.
            try
            {
                //
                // Object type node expansion section
                //
                if (TOjb is ObjectType)
                {
                    ObjectType xObjectType = (ObjectType)TOjb;

                    string LoadingText = e.Node.Text;
                    e.Node.Text += " (Loading...)";
                    //flush the node
                    e.Node.Nodes.Clear();
                    mainTree.Update();

                    // These values were written by CreateObjectTypeSubNodes when this node was
                    // created under a catalog or metadata object.
                    string xMetadataSourceName = xObjectType.TaxonomyParentDataSource;
                    string xMetadataCatalogName = xObjectType.TaxonomyParentCatalog;

                    // Convert.ToInt32 throws OverflowException for an ID outside the Int32 range,
                    // which the catch below absorbs.
                    int xIdOfTheObjectType = System.Convert.ToInt32(xObjectType.ID);
                    long xParentObjId = xObjectType.TaxonomyParentObjectId;

                    string getNode = string.Empty;

                    // Simple taxonomy (parent id 0) passes the parent node's trimmed text as an
                    // extra key; for a type under a catalog node that is the catalog node's text.
                    // A node without a parent throws here.
                    if (xParentObjId == 0)
                    {
                        getNode = e.Node.Parent.Text.ToString().Trim();
                    }

                    TaxonomyManager router = new TaxonomyManager();
                    MetadataObjects oCollection = router.GetMetadataObjectTypeLevelObjects(xIdOfTheObjectType, xMetadataSourceName, xMetadataCatalogName, getNode, xParentObjId, ResultsMode);

                    // The type is passed along so each fetched object records it as its parent
                    // type and copies its strong flag.
                    CreateArtifactsSubNodes(e, ReadonlyMode, xObjectType, oCollection);

                    e.Node.Text = LoadingText;
                    mainTree.Update();
                }

                //
                // Metadata object node expansion section
                //
                if (TOjb is MetadataObject)
                {
                    MetadataObject OObject = (MetadataObject)TOjb;
                    // Refetched so the node shows current data, while RefreshTreeObject keeps the
                    // taxonomy context held only in the tree.
                    OObject = RefreshTreeObject(OObject);

                    //Change node image
                    NodeBuilder.SetNodeImageAndTag(e.Node, OObject, DomainTypes.ArtifactsDomain);

                    // Clear sub nodes and refetch current data
                    TaxonomyManager taxoHelper = new TaxonomyManager();
                    // The query runs before Nodes.Clear, so a throw here leaves the existing
                    // children in place.
                    ObjectTypes OCollection = taxoHelper.GetMetadataObjectLevelObjectTypes(OObject, ReadonlyMode, ResultsMode);
                    e.Node.Nodes.Clear();

                    // A null collection leaves the node with no children. TOjb, the object from
                    // the tag before the refresh, is what CreateObjectTypeSubNodes reads and
                    // updates.
                    if(OCollection != null)
                    CreateObjectTypeSubNodes(e.Node, TOjb, ReadonlyMode, OCollection, DomainTypes.ArtifactsDomain);
                }


                //
                // Catalog node expansion section
                //
                if (TOjb is Catalog)
                {
                    Catalog OCatalog = (Catalog)TOjb;
                    Repository r = new Repository();
                    // The catalog is refetched by ID before its source and catalog names are used
                    // for the query.
                    OCatalog = r.GetMetadataCatalog(OCatalog.ID);

                    //Change node image
                    NodeBuilder.SetNodeImageAndTag(e.Node, OCatalog, DomainTypes.CatalogDomain);

                    // Clear sub nodes and refetch current data
                    TaxonomyManager router = new TaxonomyManager();
                    ObjectTypes OCollection = router.GetMetadataCatalogRootObjectTypes(OCatalog.MetadataSourceName, OCatalog.MetadataCatalogName, ResultsMode);
                    e.Node.Nodes.Clear();

                    if (OCollection != null)
                    {
                        CreateObjectTypeSubNodes(e.Node, OCatalog, ReadonlyMode, OCollection, DomainTypes.CatalogDomain);
                        // Security sub nodes are added only in edit mode and only when the type
                        // collection is non-null, after the type nodes.
                        if (ReadonlyMode == false)
                        {
                            CreateCatalogSecuritySubNodes(e, OCatalog);
                        }
                    }
                }

                //
                // MetadataSource node expansion section
                //
                if (TOjb is MetadataSource)
                {
                    MetadataSource mdSource = (MetadataSource)TOjb;
                    Repository r = new Repository();
                    // Refetched by ID; the fresh source's Name selects its catalogs.
                    mdSource = r.GetMetadataSource(mdSource.ID);
                    NodeBuilder.SetNodeImageAndTag(e.Node, mdSource, DomainTypes.Source);

                    Catalogs oCollection = r.GetMetadataCatalogs(mdSource.Name, ResultsMode);
                    // GetCatalogsSubNodes clears this node's children itself before adding
                    // catalogs.
                    GetCatalogsSubNodes(e, oCollection);
                }
                //
                // Category node expansion section
                //
                else if (TOjb is Category)
                {
                    Category category = (Category)TOjb;
                    Repository r = new Repository();
                    // Refetched by ID; its Type and ID then select sub categories and its Name
                    // selects root metadata sources.
                    category = r.GetCategory(category.ID);

                    NodeBuilder.SetNodeImageAndTag(e.Node, category, DomainTypes.Category, true);
                    MetadataSources Collection = r.GetRootMetadataSourcesByDomain(category.Name, ResultsMode);

                    // Clear out the loading sub node
                    e.Node.Nodes.Clear();                

                    Repository Bindy = new Repository();

                    Categories DescendentCategories = Bindy.GetDistinctCategoriesByType(category.Type, category.ID, ResultsMode);

                    // Sub categories are added first and the category's metadata sources after
                    // them.
                    CreateSubCategoriesTreeNodes(category.Type, category.ID, ResultsMode, e.Node);

                    CreateMetadataSourcesSubNodes(Collection, ResultsMode, e.Node);
                }

                // The security folder branches each retag the node, clear it and add one child per
                // record fetched through Dal.
                if (loadingNodeTag.DomainType == DomainTypes.SecureAllUsersFolderDomain)
                {
                    NodeBuilder.SetNodeImageAndTag(e.Node, null, DomainTypes.SecureAllUsersFolderDomain, true);
                    e.Node.Nodes.Clear();
                    Groups OGroups = SecurityDAL.GetGroups(RoleType.ApplicationRole);

                    foreach (Group OGroup in OGroups)
                    {
                        Node UserGroupControl = new Node();
                        NodeBuilder.SetNodeImageAndTag(UserGroupControl, OGroup, DomainTypes.SecurityGroup, false);
                        e.Node.Nodes.Add(UserGroupControl);
                    }
                }

                if (loadingNodeTag.DomainType == DomainTypes.SecureRootUsersFolderDomain)
                {
                    NodeBuilder.SetNodeImageAndTag(e.Node, null, DomainTypes.SecureRootUsersFolderDomain, true);
                    e.Node.Nodes.Clear();
                    // Application role logins, with 0 as the second argument where the catalog
                    // users branch passes a catalog ID.
                    Logins OUsers = SecurityDAL.GetLoginsUsers(RoleType.ApplicationRole, 0);

                    foreach (Login User in OUsers)
                    {
                        Node UserControl = new Node();
                        NodeBuilder.SetNodeImageAndTag(UserControl, User, DomainTypes.SecurityUser, false);
                        e.Node.Nodes.Add(UserControl);
                    }
                }

                if (loadingNodeTag.DomainType == DomainTypes.SecureCatalogsFolderDomain)
                {
                    NodeBuilder.SetNodeImageAndTag(e.Node, null, DomainTypes.SecureCatalogsFolderDomain, true);
                    NodeBuilder.SetNodeImageAndTag(e.Node, null, DomainTypes.SecureCatalogsFolderDomain, true);
                    // Catalog role groups are fetched before Nodes.Clear, so a failed fetch keeps
                    // the old children.
                    Groups OGroup = SecurityDAL.GetGroups(RoleType.CatalogRole);
                    e.Node.Nodes.Clear();

                    foreach (Group OCatalog in OGroup)
                    {
                        Node CatalogNode = new Node();
                        NodeBuilder.SetNodeImageAndTag(CatalogNode, OCatalog, DomainTypes.CatalogSecurityRole, false);
                        e.Node.Nodes.Add(CatalogNode);
                    }
                }

                if (loadingNodeTag.DomainType == DomainTypes.SecureCatalogUsersFolderDomain)
                {
                    NodeBuilder.SetNodeImageAndTag(e.Node, null, DomainTypes.SecureCatalogUsersFolderDomain, true);
                    // Depends on the shape built by CreateCatalogSecuritySubNodes: catalog node ->
                    // security node -> this folder. If the grandparent's object is not a Catalog
                    // the cast throws and the catch ends the handler.
                    Catalog OCatalog = (Catalog)((AdvTreeTagItem)e.Node.Parent.Parent.Tag).oObject;

                    // Logins for the catalog role of this catalog's ID.
                    Logins OUsers = SecurityDAL.GetLoginsUsers(RoleType.CatalogRole, OCatalog.ID);
                    e.Node.Nodes.Clear();

                    foreach (Login User in OUsers)
                    {
                        Node UserGroupControl = new Node();
                        NodeBuilder.SetNodeImageAndTag(UserGroupControl, User, DomainTypes.CatalogSecurityUser, false);
                        e.Node.Nodes.Add(UserGroupControl);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refetches a metadata object by ID and copies from a clone of the old one its parent
        /// object type (only when set) and its strong-taxonomy flag. These two values are set by
        /// this file's tree code, and the ObjectType nodes under the object need them. If
        /// GetMetadataObject returns null the next assignment throws, and the caller's catch
        /// absorbs it.
        /// </summary>
        public static MetadataObject RefreshTreeObject(MetadataObject oObject)
        {
            MetadataObject backupObject = oObject.Clone(); 
            Repository r = new Repository();
            //refetch the oobject
            MetadataObject newObject = r.GetMetadataObject(oObject.ID);
            
            if (backupObject.TaxonomyParentObjectType != null)
            {
                newObject.TaxonomyParentObjectType = backupObject.TaxonomyParentObjectType;
            }
            newObject.IsPartOfStrongTaxonomy = backupObject.IsPartOfStrongTaxonomy;

            return newObject;
        }

        /// <summary>
        /// Adds a security node under a catalog node with two folders, catalog users and catalog
        /// security roles, each with a sub node. The catalog users branch of mainTree_AfterExpand
        /// finds the catalog two levels up, so this node must stay a direct child of the catalog
        /// node.
        /// </summary>
        static void CreateCatalogSecuritySubNodes(AdvTreeNodeEventArgs e, Catalog OCatalog)
        {
            Node SecurityNode = new Node();
            NodeBuilder.SetNodeImageAndTag(SecurityNode, null, DomainTypes.DomainCatalogSecurity);

            //Catalog Administrative Rolesets
            Node CatalogUserGroups = new Node();
            NodeBuilder.SetNodeImageAndTag(CatalogUserGroups, null, DomainTypes.SecureCatalogUsersFolderDomain);
            NodeBuilder.AddDummyLoadingSubNode(CatalogUserGroups);
            SecurityNode.Nodes.Add(CatalogUserGroups);


            //Catalog System Level Administrative Sets
            Node SystemUserGroups = new Node();
            NodeBuilder.SetNodeImageAndTag(SystemUserGroups, null, DomainTypes.SecureCatalogsFolderDomain);
            NodeBuilder.AddDummyLoadingSubNode(SystemUserGroups);
            SecurityNode.Nodes.Add(SystemUserGroups);

            e.Node.Nodes.Add(SecurityNode);
        }

        /// <summary>
        /// Builds the top security folder with a users folder and a groups folder, each given a sub
        /// node. Their contents are fetched later by the SecureRootUsersFolderDomain and
        /// SecureAllUsersFolderDomain branches of mainTree_AfterExpand.
        /// </summary>
        public static Node GetRootUserGroupTreeNode(DomainMappingTypes Type, RepositoryQueryResultArgs ResultsMode)
        {
            Dal SecurityDAL = new Dal();
            Logins SecureRootUsers = SecurityDAL.GetLoginsUsers(RoleType.ApplicationRole, 0);
            Groups SecureAllUsers = SecurityDAL.GetGroups(RoleType.ApplicationRole);

            Node secureFolder = new Node();
            NodeBuilder.SetNodeImageAndTag(secureFolder, null, DomainTypes.DomainSecurity);

            //users and groups to add
            Node secureUsers = new Node();
            NodeBuilder.SetNodeImageAndTag(secureUsers, null, DomainTypes.SecureRootUsersFolderDomain);
            NodeBuilder.AddDummyLoadingSubNode(secureUsers);
            secureFolder.Nodes.Add(secureUsers);

            Node secureGroups = new Node();
            NodeBuilder.SetNodeImageAndTag(secureGroups, null, DomainTypes.SecureAllUsersFolderDomain);
            NodeBuilder.AddDummyLoadingSubNode(secureGroups);
            secureFolder.Nodes.Add(secureGroups);

            return secureFolder;
        }

        /// <summary>
        /// Only the node image changes on collapse; the children stay, and the expand branches that
        /// clear and refetch rebuild them on the next expand.
        /// </summary>
        public static void Tree_AfterCollapse(object sender, AdvTreeNodeEventArgs e)
        {
            NodeBuilder.SetNodeImageOnCollapse(e.Node);
        }
        #endregion
    }

}
