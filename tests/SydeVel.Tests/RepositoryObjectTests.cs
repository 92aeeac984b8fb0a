using System.Collections.Generic;
using System.Linq;
using SydeVel.API;
using SydeVel.MetaModel;
using SydeVel.ScanEngine;
using Xunit;
using Mode = SydeVel.API.RepositoryQueryResultArgs.DeletedMode;

namespace SydeVel.Tests
{
    /// <summary>The navigator's and designer's repository jobs, through the Repository API as the Studio calls it.</summary>
    public class RepositoryObjectTests
    {
        readonly Repository repo;

        public RepositoryObjectTests()
        {
            TestRepository.Create();
            repo = new Repository();
        }

        static RepositoryQueryResultArgs Args(Mode mode)
        {
            return new RepositoryQueryResultArgs(mode);
        }

        // A source and a user-defined catalog in it, as CreateObject and Navigator_NewUserDefinedCatalog make them.
        Catalog MakeCatalog(string source, string catalog)
        {
            repo.UpdateDataSource(new MetadataSource { Name = source, Description = source + " systems" });
            repo.UpdateCatalog(new Catalog { MetadataSourceName = source, Name = catalog, Description = "Books", IsStronglyDefinedTaxonomy = true, Provider = "User Defined Catalog" });
            return repo.GetMetadataCatalog(source, catalog);
        }

        // An artifact as CreateObject saves it: ParentId 1 right under a strong catalog, else the parent's key.
        MetadataObject Artifact(Catalog catalog, long typeId, string name, MetadataObject parent)
        {
            MetadataObject o = new MetadataObject
            {
                MetadataSource = catalog.MetadataSourceName, MetadataCatalog = catalog.Name, ObjectTypeID = typeId, Name = name,
                Parent = parent == null ? catalog.Name : parent.Name, ParentId = parent == null ? 1 : parent.ID
            };
            o.ID = repo.UpdateObject(o);
            return o;
        }

        [Fact]
        public void CategorySourceAndCatalogAreCreatedAndReadBack()
        {
            long root = repo.UpdateCategory(new Category { Name = "Finance", Type = DomainMappingTypes.MetadataSource });
            long sub = repo.UpdateCategory(new Category { Name = "Ledgers", Type = DomainMappingTypes.MetadataSource, ParentCategoryID = root });
            Catalog catalog = MakeCatalog("ERP", "GL");

            Category read = repo.GetDistinctCategoriesByType(DomainMappingTypes.MetadataSource, 0, Args(Mode.ExcludeDeleted)).Cast<Category>().Single();
            Assert.Equal(new object[] { root, "Finance" }, new object[] { read.ID, read.Name });
            Category child = repo.GetDistinctCategoriesByType(DomainMappingTypes.MetadataSource, root, Args(Mode.ExcludeDeleted)).Cast<Category>().Single();
            Assert.Equal(new object[] { sub, "Ledgers", root }, new object[] { child.ID, child.Name, child.ParentCategoryID });
            Assert.Equal("Ledgers", repo.GetCategory(sub).Name);

            MetadataSource source = repo.GetMetadataSources(Args(Mode.ExcludeDeleted)).Cast<MetadataSource>().Single(s => s.Name == "ERP");
            Assert.Equal(new[] { "ERP", "ERP systems" }, new[] { source.Name, source.Description });
            Assert.Equal(source.ID, repo.GetMetadataSource("ERP").ID);
            Assert.Equal(catalog.ID, repo.GetMetadataCatalogs("ERP", Args(Mode.ExcludeDeleted)).Cast<Catalog>().Single().ID);
            Assert.Equal(new object[] { "ERP", "Books", "User Defined Catalog", true, source.GUID },
                new object[] { catalog.MetadataSourceName, catalog.Description, catalog.Provider, catalog.IsStronglyDefinedTaxonomy, catalog.ParentGUID });
        }

        [Fact]
        public void ObjectTypeWithCustomPropertiesIsCreatedAndReadBack()
        {
            long table = repo.UpdateObjectType(new ObjectType { Name = "Table", MetadataDescription = "A table" });
            long column = repo.UpdateObjectType(new ObjectType { Name = "Column", HasParent = true, ParentId = table });
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Owner", ParentObjectType = table, MetadataDescription = "Who owns it", InputMask = "", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.TextProperty });
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Tier", ParentObjectType = table, InputMask = "", ValidValues = new[] { "Gold", "Silver" }, CustomPropertyType = CustomPropertyTypes.ValidValueListDropDown });

            ObjectType type = repo.GetObjectType("Table");
            Assert.Equal(new object[] { table, "A table", false }, new object[] { type.ID, type.MetadataDescription, type.HasParent });
            Assert.Contains("Table", repo.GetObjectTypes(Args(Mode.ExcludeDeleted)));
            ObjectType child = repo.GetObjectTypesByParentID(table.ToString(), Args(Mode.ExcludeDeleted)).Cast<ObjectType>().Single();
            Assert.Equal(new object[] { column, "Column", true, table }, new object[] { child.ID, child.Name, child.HasParent, child.ParentId });

            List<CustomProperty> custom = repo.GetCustomProperties(0, table, Args(Mode.ExcludeDeleted)).Cast<CustomProperty>().OrderBy(p => p.Name).ToList();
            Assert.Equal(new[] { "Owner", "Tier" }, custom.Select(p => p.Name));
            Assert.Equal("Who owns it", custom[0].MetadataDescription);
            Assert.Equal(new[] { "Gold", "Silver" }, custom[1].ValidValues);
            Assert.Equal(CustomPropertyTypes.ValidValueListDropDown, repo.GetCustomPropertyType("Tier", table));
        }

        [Fact]
        public void ArtifactWithPropertiesIsCreatedAndReadBack()
        {
            MakeCatalog("ERP", "GL");
            long table = repo.UpdateObjectType("Table");
            MetadataObject o = new MetadataObject { MetadataSource = "ERP", MetadataCatalog = "GL", ObjectTypeID = table, Name = "Accounts", Parent = "GL", ParentId = 1, Description = "Chart of accounts", Body = "<p>It's long</p>" + new string('x', 1200) };
            o.PropertyCollection.Add(new Property("Owner", "Ann's team", PropertyTypes.UserDefined));
            long id = repo.UpdateObject(o);
            repo.UpdateMetadataProperty(new Property("Tier", "Gold", id, PropertyTypes.UserDefined), true);

            MetadataObject read = repo.GetMetadataObject(id);
            Assert.Equal(new object[] { "Accounts", "Chart of accounts", "ERP", "GL", "GL", table, "Table", false },
                new object[] { read.Name, read.Description, read.MetadataSource, read.MetadataCatalog, read.Parent, read.ObjectTypeID, read.ObjectTypeName, read.Deleted });
            Assert.Equal(o.Body, read.Body);
            Assert.Equal(id, repo.GetMetadataObject(read.GUID).ID);
            Assert.Equal(new[] { "Ann's team", "Gold" }, new[] { read.PropertyCollection.PropertyValueByName("Owner"), read.PropertyCollection.PropertyValueByName("Tier") });
            Assert.Equal(3, repo.GetProperties(id, Args(Mode.ExcludeDeleted)).Count);
            Assert.Equal("Gold", repo.GetProperty(id, "Tier").Value);
            Assert.Equal(id, repo.GetMetadataObjectsByType(table, "ERP", "GL", "GL", Args(Mode.ExcludeDeleted)).Cast<MetadataObject>().Single().ID);
        }

        [Fact]
        public void AnAdapterStoresTheBodyAsScanned()
        {
            MakeCatalog("ERP", "GL");
            long table = repo.UpdateObjectType("Table");
            // As an adapter writes through its mapper: the first scan inserts, a rescan updates.
            MetadataMapper mapper = new MetadataMapper(new ScannerArguments { DataSource = "ERP", Catalog = "GL" }, true, m => { }, (m, n, s) => { });
            mapper.CurrentWorkingObject = new MetadataObject { MetadataSource = "ERP", MetadataCatalog = "GL", ObjectTypeID = table, Name = "Accounts", Parent = "GL", ParentId = 1, Body = "It's new" };
            long id = mapper.InsertObject();
            Assert.Equal("It's new", repo.GetMetadataObject(id).Body);

            mapper.CurrentWorkingObject = repo.GetMetadataObject(id);
            mapper.CurrentWorkingObject.Body = "It's changed";
            mapper.UpdateObject();
            Assert.Equal("It's changed", repo.GetMetadataObject(id).Body);
        }

        [Fact]
        public void RenameChangesTheNameEverywhereItIsUsed()
        {
            Catalog catalog = MakeCatalog("ERP", "GL");
            long table = repo.UpdateObjectType("Table");
            MetadataObject parent = Artifact(catalog, table, "Accounts", null);
            MetadataObject child = Artifact(catalog, table, "Number", parent);
            long category = repo.UpdateCategory(new Category { Name = "Finance", Type = DomainMappingTypes.MetadataSource });

            Assert.True(repo.RenameObject(parent, "Ledger"));
            Assert.True(repo.RenameMetadataCatalog(catalog, "GeneralLedger"));
            Assert.True(repo.RenameMetadataSource(repo.GetMetadataSource("ERP"), "SAP"));
            Assert.True(repo.RenameObjectType(repo.GetObjectType("Table"), "Tables"));
            Assert.True(repo.RenameCategory(repo.GetCategory(category), "Money"));

            MetadataObject p = repo.GetMetadataObject(parent.ID), c = repo.GetMetadataObject(child.ID);
            Assert.Equal(new[] { "Ledger", "SAP", "GeneralLedger", "GeneralLedger", "Tables" }, new[] { p.Name, p.MetadataSource, p.MetadataCatalog, p.Parent, p.ObjectTypeName });
            Assert.Equal("Ledger", c.Parent);
            Assert.Equal(catalog.ID, repo.GetMetadataCatalog("SAP", "GeneralLedger").ID);
            Assert.Null(repo.GetMetadataSource("ERP"));
            Assert.Equal("Money", repo.GetCategory(category).Name);
        }

        [Fact]
        public void DeleteCascadesAndUndeleteRestores()
        {
            Catalog catalog = MakeCatalog("ERP", "GL");
            long table = repo.UpdateObjectType("Table");
            MetadataObject parent = Artifact(catalog, table, "Accounts", null);
            MetadataObject child = Artifact(catalog, table, "Number", parent);
            MetadataObject grandchild = Artifact(catalog, table, "Digit", child);

            repo.Delete_MetadataObjectCascadeDescendants(child.ID);
            Assert.Equal(new[] { false, true, true }, new[] { parent, child, grandchild }.Select(o => repo.GetMetadataObject(o.ID).Deleted));
            repo.UnDelete_MetadataObject(child.ID);
            Assert.Equal(new[] { false, false, true }, new[] { parent, child, grandchild }.Select(o => repo.GetMetadataObject(o.ID).Deleted));

            repo.Delete_MetadataSourceCascadeChildren("ERP", "");
            Assert.True(repo.GetMetadataSource("ERP").Deleted);
            Assert.True(repo.GetMetadataCatalog(catalog.ID).Deleted);
            Assert.True(repo.GetMetadataObject(parent.ID).Deleted);
            repo.UnDelete_MetadataSourceCascadeChildren("ERP", null);
            Assert.False(repo.GetMetadataSource("ERP").Deleted);
            Assert.False(repo.GetMetadataCatalog(catalog.ID).Deleted);
            Assert.False(repo.GetMetadataObject(grandchild.ID).Deleted);

            long category = repo.UpdateCategory(new Category { Name = "Finance", Type = DomainMappingTypes.MetadataSource });
            repo.Delete_Category(category);
            Assert.True(repo.GetCategory(category).Deleted);
            repo.UnDelete_Category(category);
            Assert.False(repo.GetCategory(category).Deleted);
            repo.Delete_ObjectType(table);
            Assert.True(repo.GetObjectType(table).Deleted);
            repo.UnDelete_ObjectType(table);
            Assert.False(repo.GetObjectType(table).Deleted);
        }

        [Fact]
        public void PurgeDeletedRemovesOnlyWhatIsFlaggedDeleted()
        {
            Catalog kept = MakeCatalog("ERP", "GL");
            Catalog gone = MakeCatalog("CRM", "Leads");
            long table = repo.UpdateObjectType("Table");
            MetadataObject live = Artifact(kept, table, "Accounts", null);
            MetadataObject dead = Artifact(gone, table, "Lead", null);
            repo.UpdateMetadataProperty(new Property("Owner", "Ann", live.ID, PropertyTypes.UserDefined), true);
            repo.UpdateMetadataProperty(new Property("Owner", "Bob", dead.ID, PropertyTypes.UserDefined), true);
            repo.UpdateMetadataProperty(new Property("Source", live.ID.ToString(), dead.ID, PropertyTypes.SourceMapping), true);
            repo.UpdateMetadataProperty(new Property("Target", dead.ID.ToString(), live.ID, PropertyTypes.TargetMapping), true);
            long category = repo.UpdateCategory(new Category { Name = "Old", Type = DomainMappingTypes.MetadataSource });
            repo.Delete_Category(category);
            repo.Delete_MetadataSourceCascadeChildren("CRM", "");

            Assert.True(repo.PurgeDeleted("admin"));

            Assert.Null(repo.GetMetadataObject(dead.ID));
            Assert.Empty(repo.GetProperties(dead.ID, Args(Mode.IncludeDeleted)));
            Assert.Null(repo.GetMetadataSource("CRM"));
            Assert.Null(repo.GetMetadataCatalog("CRM", "Leads"));
            Assert.Empty(repo.GetDistinctCategoriesByType(DomainMappingTypes.MetadataSource, 0, Args(Mode.IncludeDeleted)));
            Assert.Equal(new[] { "Owner" }, repo.GetProperties(live.ID, Args(Mode.IncludeDeleted)).Cast<Property>().Select(p => p.Name));
            Assert.NotNull(repo.GetMetadataCatalog("ERP", "GL"));
        }

        [Fact]
        public void RepositoryVersionIsReadFromSerogates()
        {
            VersionInfo version = repo.GetRepositoryVersionInfo();

            Assert.Equal(new[] { "5.0.1.3", "3" }, new[] { version.RepositoryVersion, version.RepositoryBuild });
        }

        [Fact]
        public void KeysComeFromSerogatesAndRecycledKeysAreUsedFirst()
        {
            long first = repo.GetNextKey;
            Assert.Equal(first + 1, repo.GetNextKey);
            Assert.Equal(new[] { first + 2, first + 3, first + 4 }, repo.GetNextKeys(3, true));
            Assert.Equal(first + 5, repo.GetNextKey);

            Assert.True(repo.SaveKeysToRecycle(new List<long> { 7, 8 }));
            Assert.Equal(new long[] { 7, 8 }, repo.GetNextKeys(2, true).OrderBy(k => k));
            Assert.Equal(new[] { first + 6 }, repo.GetNextKeys(1, true));

            Assert.True(repo.SaveKeysToRecycle(new List<long> { 9 }));
            Assert.Equal(new[] { first + 7, first + 8 }, repo.GetNextKeys(2, true));
            Assert.Equal(new long[] { 9 }, repo.GetNextKeys(1, true));
        }

        [Fact]
        public void SavingADuplicateNameUpdatesTheExistingRowAndRestoresIt()
        {
            Catalog catalog = MakeCatalog("ERP", "GL");
            long table = repo.UpdateObjectType("Table");
            long category = repo.UpdateCategory(new Category { Name = "Finance", Type = DomainMappingTypes.MetadataSource });
            MetadataObject accounts = Artifact(catalog, table, "Accounts", null);
            repo.Delete_MetadataSourceCascadeChildren("ERP", "");
            repo.Delete_Category(category);
            repo.Delete_ObjectType(table);

            Assert.Equal(category, repo.UpdateCategory(new Category { Name = "Finance", Type = DomainMappingTypes.MetadataSource }));
            Assert.Equal(repo.GetMetadataSource("ERP").ID, repo.UpdateDataSource(new MetadataSource { Name = "ERP", Description = "again" }));
            Assert.Equal(catalog.ID, repo.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "GL", Description = "again" }));
            Assert.Equal(table, repo.UpdateObjectType(new ObjectType { Name = "Table", MetadataDescription = "again" }));
            Assert.Equal(accounts.ID, Artifact(catalog, table, "Accounts", null).ID);

            Assert.Equal(new[] { "again", "again", "again" }, new[] { repo.GetMetadataSource("ERP").Description, repo.GetMetadataCatalog(catalog.ID).Description, repo.GetObjectType(table).MetadataDescription });
            Assert.Equal(new[] { false, false, false, false }, new[] { repo.GetCategory(category).Deleted, repo.GetMetadataSource("ERP").Deleted, repo.GetMetadataCatalog(catalog.ID).Deleted, repo.GetObjectType(table).Deleted });
            Assert.Single(repo.GetMetadataSources(Args(Mode.IncludeDeleted)).Cast<MetadataSource>(), s => s.Name == "ERP");
            Assert.Single(repo.GetMetadataCatalogs(Args(Mode.IncludeDeleted)));
            Assert.Single(repo.GetMetadataObjectsByType(table, "ERP", "GL", "GL", Args(Mode.IncludeDeleted)));
        }

        [Fact]
        public void EachDeletedModeFiltersTheListings()
        {
            Catalog gl = MakeCatalog("ERP", "GL");
            MakeCatalog("ERP", "AP");
            long table = repo.UpdateObjectType("Table");
            MetadataObject live = Artifact(gl, table, "Accounts", null);
            MetadataObject dead = Artifact(gl, table, "Vendors", null);
            repo.Delete_MetadataCatalogCascadeChildren("ERP", "AP");
            repo.Delete_MetadataObject(dead.ID);

            Assert.Equal(new[] { "GL" }, repo.GetMetadataCatalogs("ERP", Args(Mode.ExcludeDeleted)).Cast<Catalog>().Select(c => c.Name));
            Assert.Equal(new[] { "AP", "GL" }, repo.GetMetadataCatalogs("ERP", Args(Mode.IncludeDeleted)).Cast<Catalog>().Select(c => c.Name));
            Assert.Equal(new[] { "AP" }, repo.GetMetadataCatalogs("ERP", Args(Mode.GetDeletedOnly)).Cast<Catalog>().Select(c => c.Name));

            Assert.Equal(new[] { live.ID }, repo.GetMetadataObjectsByType(table, "ERP", "GL", "GL", Args(Mode.ExcludeDeleted)).Cast<MetadataObject>().Select(o => o.ID));
            Assert.Equal(new[] { live.ID, dead.ID }, repo.GetMetadataObjectsByType(table, "ERP", "GL", "GL", Args(Mode.IncludeDeleted)).Cast<MetadataObject>().Select(o => o.ID));
            Assert.Equal(new[] { dead.ID }, repo.GetMetadataObjectsByType(table, "ERP", "GL", "GL", Args(Mode.GetDeletedOnly)).Cast<MetadataObject>().Select(o => o.ID));
        }

        [Fact]
        public void AMissingObjectReadsAsNull()
        {
            MakeCatalog("ERP", "GL");

            Assert.Null(repo.GetMetadataObject(999999));
            Assert.Null(repo.GetMetadataObject("no-such-guid"));
            Assert.Null(repo.GetMetadataObjectLite(3, "ERP", "GL", "Nothing", "GL", 1));
            Assert.Equal(0, repo.GetMetadataObject(3, "ERP", "GL", "Nothing", "GL", 1));
            Assert.Null(repo.GetProperty(999999, "Owner"));
            Assert.Empty(repo.GetProperties(999999, Args(Mode.IncludeDeleted)));
            Assert.Null(repo.GetMetadataSource("Nothing"));
            Assert.Null(repo.GetMetadataCatalog("ERP", "Nothing"));
            Assert.Null(repo.GetObjectType("Nothing"));
        }
    }
}
