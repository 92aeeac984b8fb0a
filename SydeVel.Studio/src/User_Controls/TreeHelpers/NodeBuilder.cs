/*
 * Sets up nodes of a DevComponents AdvTree that shows repository metadata and security items. From
 * a domain-type value and a backing object it fills in each node's text, icon and tag. The tag is
 * an AdvTreeTagItem pairing the object with its domain type, and the other methods read it back:
 * SetNodeImageOnCollapse uses it to restore a collapsed node's icon, and SetNodeCategoryObject
 * uses a parent node's tag to link a child metadata source or object type to its category. Items
 * flagged Deleted get their icon passed through GDI.ConvertToGrayscale, and AddDummyLoadingSubNode
 * gives a node an untagged "loading..." child.
 */
using System;
using System.Linq;
using DevComponents.AdvTree;
using SydeVel.Utilities;
using SydeVel.MetaModel;

namespace SydeVel.Studio.User_Controls.TreeHelpers
{
    /// <summary>
    /// Holds no instance state: apart from the two static images loaded at initialisation, every
    /// method works only on the nodes and objects passed in.
    /// </summary>
    public static class NodeBuilder
    {
        /// <summary>
        /// Dispatches on domainType, not on NodeObject's runtime type, so the caller must pass an
        /// object of the matching class. Object-backed cases cast NodeObject directly, which throws
        /// InvalidCastException on a mismatch, or NullReferenceException on null once a member is
        /// read. Container cases ignore NodeObject and build a new Domain from fixed text.
        /// OpenFolderView only matters where a folder icon is shown: System with true shows
        /// Folder_Open, and a deleted Category shows the same choice in grey.
        /// </summary>
        public static void SetNodeImageAndTag(Node ExpandingNode, Object NodeObject, SydeVel.MetaModel.DomainTypes domainType, bool OpenFolderView = false)
        {
            switch (domainType)
            {
                case MetaModel.DomainTypes.System:

                    // The System case wraps NodeObject as given, even null, and leaves the node's
                    // text unchanged.
                    ExpandingNode.Tag = new AdvTreeTagItem(NodeObject, MetaModel.DomainTypes.System);
                    if (OpenFolderView == true) { ExpandingNode.Image = ControlResources.Folder_Open; }
                    else { ExpandingNode.Image = ControlResources.Folder_Closed; }
                    break;
                case MetaModel.DomainTypes.CatalogsDomain:

                    // The "(All)" source roots keep their text and the Domain their caller gives; the
                    // expansion's image refresh passes no object and leaves the tag as it is.
                    if (NodeObject != null) { ExpandingNode.Tag = new AdvTreeTagItem(NodeObject, MetaModel.DomainTypes.CatalogsDomain); }
                    if (OpenFolderView == true) { ExpandingNode.Image = ControlResources.Folder_Open; }
                    else { ExpandingNode.Image = ControlResources.Folder_Closed; }
                    break;
                case MetaModel.DomainTypes.Category:

                    MetaModel.Category cd = (MetaModel.Category)NodeObject;
                    // The caption follows Name on each call, so calling again after a rename
                    // refreshes it.
                    ExpandingNode.Text = cd.Name;

                    if (cd.Deleted == true)
                    {
                        ExpandingNode.ImageIndex = 0;
                        if (OpenFolderView == true)
                        {
                            // Deleted categories keep the same open-or-closed folder choice but
                            // show it through GDI.ConvertToGrayscale, and they also get ImageIndex
                            // 0.
                            ExpandingNode.Image = GDI.ConvertToGrayscale(ControlResources.Folder_Open);
                        }
                        else
                        {
                            ExpandingNode.Image = GDI.ConvertToGrayscale(ControlResources.Folder_Closed);
                        }
                    }
                    else
                    {
                        if (OpenFolderView == true)
                        {
                            ExpandingNode.Image = ControlResources.Folder_Open;
                        }
                        else
                        {
                            ExpandingNode.Image = ControlResources.Folder_Closed;
                        }
                    }

                    // The tag wraps the same Category that supplied the caption, so
                    // SetNodeCategoryObject, called with this node as the parent, reads this
                    // object back as ParentObject.
                    ExpandingNode.Tag = new AdvTreeTagItem(cd, MetaModel.DomainTypes.Category);

                    break;
                case MetaModel.DomainTypes.TechnicalMetadataContainer:

                    // Container nodes build a new Domain from fixed arguments on each call, so
                    // tags from separate calls hold separate Domain objects.
                    // SetNodeImageOnCollapse later tells these containers apart by the tag's
                    // DomainType, not by the Domain's contents.
                    ExpandingNode.Text = "Technical Metadata Store";
                    ExpandingNode.Tag = new AdvTreeTagItem( new MetaModel.Domain(
                    "Technical Metadata Store",
                    "Repository Metadata Sources Built in Domain",
                    "Built in category container for metadata sources and categories for all repository metadata",
                    MetaModel.DomainMappingTypes.MetadataSource,
                    "{FBC447F5-9CF2-4C1A-9082-34F4F9B437C2}"), DomainTypes.TechnicalMetadataContainer);
                    ExpandingNode.Image = ControlResources.TechnicalMetadata;

                    break;
                case MetaModel.DomainTypes.MetadataSource:

                  
                    MetaModel.MetadataSource ms = (MetaModel.MetadataSource)NodeObject;
                    ExpandingNode.Text = ms.Name;
                    // Source names are compared exactly and case-sensitively: "Business Rules"
                    // gets the BusinessRule icon, while "business rules" or "Business Rule" falls
                    // through to the generic MetadataSourceIcon.
                    if (ms.Name == "Business Terms") { ExpandingNode.Image = ControlResources.BusinessTerm; }
                    else if (ms.Name == "Business Rules") { ExpandingNode.Image = ControlResources.BusinessRule; }
                    else if (ms.Name == "Business Subject Areas") { ExpandingNode.Image = ControlResources.SubjectAreaTaxonomy; }
                    else { ExpandingNode.Image = ControlResources.MetadataSourceIcon; }
                    // The deleted check runs after the name checks and replaces their result, so a
                    // deleted "Business Terms" source shows the grey generic MetadataSourceIcon
                    // rather than a grey BusinessTerm icon.
                    if (ms.Deleted == true)
                    {
                        ExpandingNode.ImageIndex = 0;
                        ExpandingNode.Image = GDI.ConvertToGrayscale(ControlResources.MetadataSourceIcon);
                    }
                    ExpandingNode.Tag = new AdvTreeTagItem(ms, MetaModel.DomainTypes.MetadataSource);

                    break;
                case MetaModel.DomainTypes.MetadataCatalog:

                    MetaModel.Catalog cat = (MetaModel.Catalog)NodeObject;
                 
                    // Each of the four Rescan/Deleted combinations sets one image: Rescan selects
                    // DatabaseGear over Database, and Deleted greys it. Only Rescan together with
                    // Deleted also sets ImageIndex 0. For example, Rescan false with Deleted true
                    // gives a grey Database icon and leaves ImageIndex alone.
                    if (cat.Rescan == true && cat.Deleted == false) { ExpandingNode.Image = ControlResources.DatabaseGear; }
                    if (cat.Rescan == true && cat.Deleted == true) { ExpandingNode.ImageIndex = 0;
                    ExpandingNode.Image = GDI.ConvertToGrayscale(ControlResources.DatabaseGear);
                    }

                    if (cat.Rescan == false && cat.Deleted  == false) { ExpandingNode.Image = ControlResources.Database; }
                    if (cat.Rescan == false && cat.Deleted == true) { ExpandingNode.Image = GDI.ConvertToGrayscale(ControlResources.Database); }

                    ExpandingNode.Text = cat.Name;
                    ExpandingNode.Tag = new AdvTreeTagItem(cat, DomainTypes.MetadataCatalog);

                    break;
                case MetaModel.DomainTypes.ObjectType:
                    MetaModel.ObjectType otype = (MetaModel.ObjectType)NodeObject;
                    ExpandingNode.Text = otype.Name;
                   
                    ExpandingNode.Tag = new AdvTreeTagItem(otype, MetaModel.DomainTypes.ObjectType);

                    // Only a root type with children (HasChildren true, HasParent false) gets the
                    // hierarchy icon, grey when deleted. Any other type gets TYPEMaster in grey
                    // when deleted, or the ObjectType icon when not. For example, a type that has
                    // both a parent and children and is not deleted shows ObjectType.
                    if (otype.HasChildren == true && otype.HasParent == false && otype.Deleted == false) { ExpandingNode.Image = ControlResources.ObjectTypeHierarchy; }
                    else if (otype.HasChildren == true && otype.HasParent == false && otype.Deleted == true) { ExpandingNode.Image = GDI.ConvertToGrayscale(ControlResources.ObjectTypeHierarchy); }
                    else if (otype.Deleted == true) { ExpandingNode.Image = GDI.ConvertToGrayscale(ControlResources.TYPEMaster); }
                    else if (otype.Deleted == false) { ExpandingNode.Image = ControlResources.ObjectType; }
                    break;

                case MetaModel.DomainTypes.MetadataObject:

                    MetaModel.MetadataObject mobject = (MetaModel.MetadataObject)NodeObject;

                    // The base image comes from the static mMetadataObjectImage, greyed when
                    // deleted; the name checks below may then overwrite it.
                    if (mobject.Deleted == true)
                    {
                        ExpandingNode.Image = GDI.ConvertToGrayscale(mMetadataObjectImage);
                    }
                    else
                    {
                        ExpandingNode.Image = mMetadataObjectImage;
                    }

                    // These overrides run after the deleted check and use colour images, so a
                    // deleted object whose ObjectTypeName is "Business Term" still ends with the
                    // colour BusinessTerm icon. The subject-area test is reached only when the
                    // type name is neither "Business Term" nor "Business Rule". It compares
                    // MetadataSource, not the type name.
                    if (mobject.ObjectTypeName == "Business Term")
                    {
                        ExpandingNode.Image = ControlResources.BusinessTerm;
                    }
                    else if (mobject.ObjectTypeName == "Business Rule")
                    {
                        ExpandingNode.Image = ControlResources.BusinessRule;
                    }
                    else if(mobject.MetadataSource == "Business Subject Areas")
                    {
                        ExpandingNode.Image = mSubjectAreaTaxonomyImage;
                    }

                    ExpandingNode.Text = mobject.Name;
                    ExpandingNode.Tag = new AdvTreeTagItem(mobject, MetaModel.DomainTypes.MetadataObject);

                    break;
                case DomainTypes.RepositoryContainer:

                    // The repository root uses a fixed caption and a Domain with mapping type
                    // Repository. Its icon is put back on collapse by the RepositoryContainer
                    // branch of SetNodeImageOnCollapse.
                    ExpandingNode.Text = "Repository";
                    ExpandingNode.Tag = new AdvTreeTagItem(new MetaModel.Domain(
                    "Repository",
                    "Repository Root Domain",
                    "SydeVel Repository Instance",
                    MetaModel.DomainMappingTypes.Repository,
                    "{46B8EAED-6DC0-4609-8D95-4DEB2A8D1E91}"), DomainTypes.RepositoryContainer);
                    ExpandingNode.Image = ControlResources.BrareRo;

                    break;
                case DomainTypes.ObjectTypesContainer:

                    ExpandingNode.Text = "Repository Object Types";
                    ExpandingNode.Tag = new AdvTreeTagItem(new MetaModel.Domain(
                    "Repository Object Types",
                    "Repository Object Types Domain",
                    "Object Types",
                    MetaModel.DomainMappingTypes.ObjectType,
                    "{8C955F01-1502-4D93-8A21-4DAE38CB405E}"), DomainTypes.ObjectTypesContainer);

                    ExpandingNode.Image = ControlResources.Hierarchy2icon;

                    break;
                case DomainTypes.BusinessMetadataContainer:

                    ExpandingNode.Text = "Business Semantics and Taxonomies";
                    ExpandingNode.Tag = new AdvTreeTagItem(new MetaModel.Domain(
                    "Business Semantics and Taxonomies",
                    "Repository Metadata Semantics Built in Domain",
                    "Built in category container for Business Metadata",
                    MetaModel.DomainMappingTypes.Semantics,
                    "{FB6ACD8E-0E8A-4DDB-87CC-E1DE1D7454B7}"), DomainTypes.BusinessMetadataContainer);

                    ExpandingNode.Image = ControlResources.BusinessSemanticsAndTaxonomies;

                    break;
                case DomainTypes.SecurityUser:

                    // SecurityUser and the SecurityLogin case below build the same node from a
                    // Login, captioned with LoginName, and differ only in the DomainType stored in
                    // the tag. GlobalSecurityGroup and SecurityGroup likewise differ only in that
                    // tag value.
                    SydeVel.Security.Login lu = (SydeVel.Security.Login)NodeObject;

                    ExpandingNode.Image = ControlResources.SecurityUser;
                    ExpandingNode.Text = lu.LoginName;
                    ExpandingNode.Tag = new AdvTreeTagItem(lu, DomainTypes.SecurityUser);
                    break;
                case DomainTypes.GlobalSecurityGroup:

                    SydeVel.Security.Group ggroup = (SydeVel.Security.Group)NodeObject;
                    ExpandingNode.Image = ControlResources.SecurityGroup;
                    ExpandingNode.Text = ggroup.GroupName;
                    ExpandingNode.Tag = new AdvTreeTagItem(ggroup, DomainTypes.GlobalSecurityGroup);
                    break;
                case DomainTypes.SecurityGroups:

                    // The Groups/Roles, Logins, Roles and Users containers are folder-style: each
                    // builds its fixed Domain and then picks the open or closed folder from
                    // OpenFolderView. The Domain name in the tag can differ from the caption, as
                    // with caption "Groups/Roles" and Domain name "Groups Roles".
                    ExpandingNode.Text = "Groups/Roles";
                    ExpandingNode.Tag = new AdvTreeTagItem(new MetaModel.Domain(
                    "Groups Roles",
                    "Security Groups/Roles",
                    "Security Groups are assigned permissions to act as roles. Logins and Users are mapped to Groups.",
                    MetaModel.DomainMappingTypes.SecurityGroups,
                    "{3B8CFDC8-5DF5-4ACC-81BD-FFAB0F0031C9}"), DomainTypes.SecurityGroups);

                    if (OpenFolderView == true) { ExpandingNode.Image = ControlResources.Folder_Open; }
                    else { ExpandingNode.Image = ControlResources.Folder_Closed; }
                    break;
                case DomainTypes.SecurityLogins:

                    ExpandingNode.Text = "Logins";
                    ExpandingNode.Tag = new AdvTreeTagItem(new MetaModel.Domain(
                    "Logins",
                    "Security Logins",
                    "Logins are Mapped from Windows Users or SydeVel Navtive Users",
                    MetaModel.DomainMappingTypes.SecurityLogins,
                    "{8CC837BE-F607-4C4D-B93C-7D6EFDD57543}"), DomainTypes.SecurityLogins);

                    if (OpenFolderView == true) { ExpandingNode.Image = ControlResources.Folder_Open; }
                    else { ExpandingNode.Image = ControlResources.Folder_Closed; }
                    break;
                case DomainTypes.SecurityGroup:

                    SydeVel.Security.Group group = (SydeVel.Security.Group)NodeObject;
                    ExpandingNode.Image = ControlResources.SecurityGroup;
                    ExpandingNode.Text = group.GroupName;
                    ExpandingNode.Tag = new AdvTreeTagItem(group, DomainTypes.SecurityGroup);
                    break;
                case DomainTypes.CatalogSecurityRoles:

                    ExpandingNode.Text = "Roles";
                    // CatalogSecurityRoles reuses the SecurityGroups mapping type, so only the
                    // DomainType in the tag separates it from the Groups/Roles container.
                    ExpandingNode.Tag = new AdvTreeTagItem(new MetaModel.Domain(
                    "Catalog Roles",
                    "Security Roles",
                    "Provides Security Group Roles",
                    MetaModel.DomainMappingTypes.SecurityGroups,
                    "{07288A72-7FFD-4DD3-AA9D-C002A1653964}"), DomainTypes.CatalogSecurityRoles);

                    if (OpenFolderView == true) { ExpandingNode.Image = ControlResources.Folder_Open; }
                    else { ExpandingNode.Image = ControlResources.Folder_Closed; }
                    break;
                case DomainTypes.SecurityLogin:

                    SydeVel.Security.Login login = (SydeVel.Security.Login)NodeObject;
                    ExpandingNode.Image = ControlResources.SecurityUser;
                    ExpandingNode.Text = login.LoginName;
                    ExpandingNode.Tag = new AdvTreeTagItem(login, DomainTypes.SecurityLogin);
                    break;
                case DomainTypes.CatalogSecurityUsers:

                    ExpandingNode.Text = "Users";
                    // CatalogSecurityUsers reuses the SecurityLogins mapping type, so only the
                    // tag's DomainType separates it from the Logins container.
                    ExpandingNode.Tag = new AdvTreeTagItem(new MetaModel.Domain(
                    "User",
                    "Catalog Users",
                    "Catalog Security Users",
                    MetaModel.DomainMappingTypes.SecurityLogins,
                    "{3CFCBD3C-3D6F-4232-B16A-C2A7BE486D2E}"), DomainTypes.CatalogSecurityUsers);

                    if (OpenFolderView == true) { ExpandingNode.Image = ControlResources.Folder_Open; }
                    else { ExpandingNode.Image = ControlResources.Folder_Closed; }
                    break;
                case DomainTypes.GlobalSecurityContainer:

                    // Both security containers show the caption "Security" and the SecurityMain
                    // icon. Only the Domain contents and the tag's DomainType separate the
                    // application-wide container from the catalog one.
                    ExpandingNode.Text = "Security";
                    ExpandingNode.Tag = new AdvTreeTagItem(new MetaModel.Domain(
                    "Application Security",
                    "Security Domain",
                    "Provides Security Management Logins and Roles for the Application",
                    MetaModel.DomainMappingTypes.Security,
                    "{FD02B2CE-0F4A-4852-95AD-1543EC9FAD38}"), DomainTypes.GlobalSecurityContainer);

                    ExpandingNode.Image = ControlResources.SecurityMain;

                    break;
                case DomainTypes.SecurityContainer:

                    ExpandingNode.Text = "Security";
                    ExpandingNode.Tag = new AdvTreeTagItem(new MetaModel.Domain(
                    "Catalog Security",
                    "Security Domain",
                    "Provides Security Management Logins and Roles for the Catalog",
                    MetaModel.DomainMappingTypes.Security,
                    "{FD02B2CE-0F4A-4852-95BD-1343EC9FAE49}"), DomainTypes.SecurityContainer);

                    ExpandingNode.Image = ControlResources.SecurityMain;

                    break;
                case DomainTypes.MetadataVocabulary:

                    MetaModel.MetadataVocabulary item = (MetaModel.MetadataVocabulary)NodeObject;

                    // Vocabulary nodes take their caption from VocabularyTerm and always get the
                    // same icon; no deleted state is checked.
                    ExpandingNode.Image = ControlResources.obj;
                    ExpandingNode.Text = item.VocabularyTerm;
                    ExpandingNode.Tag = new AdvTreeTagItem(item, MetaModel.DomainTypes.MetadataVocabulary);

                    break;
                // These domain types fall through to a bare break, so the node's text, image and
                // tag stay exactly as they were.
                case DomainTypes.HistoryObject:
                case DomainTypes.OrganizationUnit:
                case DomainTypes.MetadataObjectRelationship:
                case DomainTypes.Preferences:
                case DomainTypes.None:
                case DomainTypes.ObjectClass:
                case DomainTypes.Config:
                case DomainTypes.Global:
                case DomainTypes.Plugins:
                case DomainTypes.Security:
                case DomainTypes.Property:
                case DomainTypes.History:

                    break;
                // Any domain type not listed above gets only a folder image chosen by
                // OpenFolderView. Its text and tag are left as they were, possibly null.
                default:

                    if (OpenFolderView == true) { ExpandingNode.Image = ControlResources.Folder_Open; }
                    else { ExpandingNode.Image = ControlResources.Folder_Closed; }

                    break;
            }
        }
        /// <summary>
        /// Links a child object to the category of the node being expanded. The tag is read before
        /// the switch, so even unhandled domain types throw: InvalidCastException if the Tag is not
        /// an AdvTreeTagItem, NullReferenceException if it is null. oobject must match DomainType,
        /// because each case casts it directly. Only metadata sources and object types are changed.
        /// </summary>
        public static void SetNodeCategoryObject(Node ExpandingTreeNode, Object oobject, SydeVel.MetaModel.DomainTypes DomainType)
        {

           Object ParentObject = ((AdvTreeTagItem)ExpandingTreeNode.Tag).oObject;

            switch (DomainType)
            {
                case DomainTypes.MetadataSource:

                    if (ParentObject is MetaModel.Category)
                    {

                        MetaModel.MetadataSource ms = (MetaModel.MetadataSource)oobject;

                        // Under a Category node, the source's CurrentCategory is set to the
                        // parent's Category object.
                        ms.CurrentCategory = (MetaModel.Category)ParentObject;
                    }
                    else if( ParentObject is MetaModel.Domain )
                    {
                        MetaModel.MetadataSource ms = (MetaModel.MetadataSource)oobject;

                       // Under a container node there is no Category to assign. Instead, the
                       // Domain's Type, Name, Description, Comments and ID are copied into the
                       // source's existing CurrentCategory, which must already be non-null; that
                       // category is changed in place, not replaced.
                       ms.CurrentCategory.Type = ((MetaModel.Domain)ParentObject).Type;
                        ms.CurrentCategory.Name =  ((MetaModel.Domain)ParentObject).Name;
                        ms.CurrentCategory.Description =  ((MetaModel.Domain)ParentObject).Description ;
                        ms.CurrentCategory.Comments = ((MetaModel.Domain)ParentObject).Comments;
                        ms.CurrentCategory.ID = ((MetaModel.Domain)ParentObject).ID;

                    }

                    break;

                case DomainTypes.ObjectType:

                    // Object types are linked only under a Category node; under a Domain node
                    // their CurrentCategory is left as it was. The assignment re-reads the tag
                    // instead of using ParentObject, but gets the same object.
                    if (ParentObject is MetaModel.Category)
                    {

                        MetaModel.ObjectType ms = (MetaModel.ObjectType)oobject;

                        ms.CurrentCategory = (MetaModel.Category)((AdvTreeTagItem)ExpandingTreeNode.Tag).oObject;
                    }

                    break;

                default:

                    break;
            }
        }
        /// <summary>
        /// Restores a collapsing node's icon from its tag. Nodes with no tag return at once,
        /// including the "loading..." placeholder from AddDummyLoadingSubNode, which never gets
        /// one. A non-null tag must be an AdvTreeTagItem. Objects that match none of the checks
        /// keep their current image, such as a metadata source or catalog.
        /// </summary>
        public static void SetNodeImageOnCollapse(Node CollapsingTreeNode)
        {
            if (CollapsingTreeNode.Tag == null) { return; }

           Object obj  = ((AdvTreeTagItem)CollapsingTreeNode.Tag).oObject;
            AdvTreeTagItem tag = (AdvTreeTagItem)CollapsingTreeNode.Tag;
           
            // The three checks are separate ifs, not else-ifs, so an object that passes more than
            // one ends with the image from the last match.
            if (obj is MetaModel.ILDomainMap)
            {
                CollapsingTreeNode.Image = ControlResources.Folder_Closed;
            }

            if (obj is MetaModel.Category)
            {
                // Deleted categories return to a grey closed folder, matching how
                // SetNodeImageAndTag draws them.
                if (((MetaModel.Category)obj).Deleted == true) { CollapsingTreeNode.Image = GDI.ConvertToGrayscale(ControlResources.Folder_Closed); }
                else { CollapsingTreeNode.Image = ControlResources.Folder_Closed; }
            }

            if (obj is MetaModel.Domain)
            {
                // Every container wraps a Domain, so the tag's DomainType picks the icon. Other
                // Domain-tagged nodes, such as SecurityGroups or SecurityLogins, fall to the
                // closed folder in the else branch.
                if (tag.DomainType == DomainTypes.RepositoryContainer)
                {
                    CollapsingTreeNode.Image = ControlResources.BrareRo;
                }
                else if (tag.DomainType == DomainTypes.TechnicalMetadataContainer)
                {
                    CollapsingTreeNode.Image = ControlResources.TechnicalMetadata;
                }
                else if (tag.DomainType == DomainTypes.BusinessMetadataContainer)
                {
                    CollapsingTreeNode.Image = ControlResources.BusinessSemanticsAndTaxonomies;
                }
                else if (tag.DomainType == DomainTypes.ObjectTypesContainer)
                {
                    CollapsingTreeNode.Image = ControlResources.Hierarchy2icon;
                }
                else if (tag.DomainType == DomainTypes.GlobalSecurityContainer)
                {
                    CollapsingTreeNode.Image = ControlResources.SecurityMain;
                }
                else if (tag.DomainType == DomainTypes.SecurityContainer)
                {
                    CollapsingTreeNode.Image = ControlResources.SecurityMain;
                }
                else
                {
                    CollapsingTreeNode.Image = ControlResources.Folder_Closed;
                }
            }
        }
        /// <summary>
        /// Each call appends one more child captioned "loading..." with no tag, so two calls leave
        /// two placeholders. This method never removes the placeholder.
        /// </summary>
        public static void AddDummyLoadingSubNode(Node node)
        {
            Node dummyLoadingNode = new Node();
            dummyLoadingNode.Text = "loading...";
            node.Nodes.Add(dummyLoadingNode);
        }

        /// <summary>
        /// Static initialisers load these images once, before the MetadataObject case first reads
        /// them. Each metadata-object node then gets this shared image or a greyscale conversion of
        /// it.
        /// </summary>
        static System.Drawing.Image mMetadataObjectImage = ControlResources.MetadataObject;
        static System.Drawing.Image mSubjectAreaTaxonomyImage = ControlResources.SubjectAreaTaxonomy;
    }

}
