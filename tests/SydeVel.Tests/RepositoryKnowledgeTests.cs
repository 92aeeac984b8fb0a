using System;
using System.Data;
using System.Linq;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.DataAccess;
using SydeVel.MetaModel;
using Xunit;

namespace SydeVel.Tests
{
    /// <summary>Search, taxonomy, lineage, data dictionary, change history and snapshots.</summary>
    public class RepositoryKnowledgeTests
    {
        static readonly RepositoryQueryResultArgs Live = new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted);

        Repository repos;
        long table, column;

        /// <summary>A fresh repository with source Sales, catalogs Orders and Archive, and types Table and Column (child of Table).</summary>
        void Seed()
        {
            TestRepository.Create();
            repos = new Repository();
            repos.UpdateDataSource(new MetadataSource { Name = "Sales" });
            repos.UpdateCatalog(new Catalog { MetadataSourceName = "Sales", MetadataCatalogName = "Orders" });
            repos.UpdateCatalog(new Catalog { MetadataSourceName = "Sales", MetadataCatalogName = "Archive" });
            table = repos.UpdateObjectType(new ObjectType("Table", "A table"));
            column = repos.UpdateObjectType(new ObjectType("Column", "A column") { HasParent = true, ParentId = table });
        }

        /// <summary>An artifact made as the Studio makes it in a (default) strongly defined taxonomy: ParentId 1 under the catalog.</summary>
        MetadataObject Artifact(string name, long type, MetadataObject parent = null, string description = "No Description", string catalog = "Orders")
        {
            MetadataObject o = new MetadataObject { MetadataSource = "Sales", MetadataCatalog = catalog, Parent = parent == null ? catalog : parent.Name, ParentId = parent == null ? 1 : parent.ID, Name = name, ObjectTypeID = type, Description = description };
            o.ID = repos.UpdateObject(o);
            return o;
        }

        static string[] Names(System.Collections.IEnumerable objects)
        {
            return objects.Cast<MetadataObject>().Select(o => o.Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void KeywordSearchMatchesNamesAndDescriptionsAndImpactAnalysisAlsoPropertyValues()
        {
            Seed();
            MetadataObject customer = Artifact("Customer", table, description: "Buyers of goods");
            customer.PropertyCollection.Add(new Property("Owner", "Finance", PropertyTypes.UserDefined));
            repos.UpdateObject(customer);
            Artifact("Invoice", table);
            SearchEngine search = new SearchEngine();

            MetadataObjects found = search.KeywordSearch("buyers", table, SearchMode.Keyword);
            Assert.Equal(new[] { "Customer" }, Names(found));
            Assert.Equal(customer.ID, found[0].ID);
            Assert.Equal("Orders", found[0].MetadataCatalog);
            Assert.Equal("Table", found[0].ObjectTypeName);
            Assert.Empty(search.KeywordSearch("Finance", table, SearchMode.Keyword));
            Assert.Equal(new[] { "Customer" }, Names(search.KeywordSearch("Finance", table, SearchMode.ImpactAnalysis)));
        }

        [Fact]
        public void CatalogSearchKeepsToTheNamedCatalog()
        {
            Seed();
            MetadataObject current = Artifact("Customer", table);
            current.PropertyCollection.Add(new Property("Owner", "Finance", PropertyTypes.UserDefined));
            repos.UpdateObject(current);
            Artifact("Customer", table, catalog: "Archive");
            SearchEngine search = new SearchEngine();

            MetadataObjects found = search.CatalogSearch("Cust", table, "Sales", "Orders", SearchMode.Keyword);
            Assert.Equal(current.ID, Assert.Single(found.Cast<MetadataObject>()).ID);
            Assert.Equal("Orders", found[0].MetadataCatalog);
            Assert.Equal(current.ID, Assert.Single(search.CatalogSearch("Finance", table, "Sales", "Orders", SearchMode.ImpactAnalysis).Cast<MetadataObject>()).ID);
            Assert.Empty(search.CatalogSearch("Finance", table, "Sales", "Archive", SearchMode.ImpactAnalysis));
        }

        [Fact]
        public void RepositoryKeywordSearchLooksEverywhereButSkipsDeletedObjects()
        {
            Seed();
            MetadataObject customer = Artifact("Customer", table);
            customer.PropertyCollection.Add(new Property("Owner", "Finance dept", PropertyTypes.UserDefined));
            repos.UpdateObject(customer);
            MetadataObject ledger = Artifact("Ledger", table, description: "Finance ledger");
            repos.Delete_MetadataObject(ledger.ID);

            MetadataObjects found = repos.GetObjectsByKeywordSearch("Finance");
            Assert.Equal(new[] { "Customer" }, Names(found));
            Assert.False(found[0].Deleted);
            Assert.Null(repos.GetObjectsByKeywordSearch("Nothing like it"));
        }

        [Fact]
        public void SqlSearchRunsAWhereClauseOverTheCurrentObjects()
        {
            Seed();
            MetadataObject invoice = Artifact("Invoice", table);
            Artifact("Customer", table);

            MetadataObjects found = new SearchEngine().SQLSearch("WHERE ObjectName = 'Invoice'", ObjectsQueryMode.CurrentView);
            Assert.Equal(invoice.ID, Assert.Single(found.Cast<MetadataObject>()).ID);
            Assert.Equal(invoice.GUID, found[0].GUID);
        }

        [Fact]
        public void CategoriesNestAndDomainMapsFileObjectTypesUnderThem()
        {
            Seed();
            long finance = repos.UpdateCategory(new Category { Name = "Finance", Type = DomainMappingTypes.ObjectType });
            repos.UpdateCategory(new Category { Name = "Ledgers", Type = DomainMappingTypes.ObjectType, ParentCategoryID = finance });

            Assert.Equal(new[] { "Finance" }, repos.GetDistinctCategoriesByType(DomainMappingTypes.ObjectType, 0, Live).Cast<Category>().Select(c => c.Name));
            Assert.Equal(new[] { "Ledgers" }, repos.GetDistinctCategoriesByType(DomainMappingTypes.ObjectType, finance, Live).Cast<Category>().Select(c => c.Name));

            long map = repos.UpdateDomainMap(new ILDomainMap(finance, "Finance", table, DomainMappingTypes.ObjectType, repos.GetCategory(finance).Guid));
            ILDomainMap mapped = Assert.Single(repos.GetDomainMappingsByTypeAndCategory(DomainMappingTypes.ObjectType, "Finance", Live).Cast<ILDomainMap>());
            Assert.Equal(new[] { map, table, finance }, new[] { mapped.ID, mapped.ItemID, mapped.ParentID });
            Assert.Equal(new[] { "Table" }, repos.GetRootObjectTypesByDomain("Finance", Live).Cast<ObjectType>().Select(t => t.Name));
            Category itemCategory = Assert.Single(repos.GetItemsCategories(DomainMappingTypes.ObjectType, table, Live).Cast<Category>());
            Assert.Equal("Finance", itemCategory.Name);

            repos.Delete_DomainMapping(Convert.ToInt32(itemCategory.Tag));
            Assert.Empty(repos.GetItemsCategories(DomainMappingTypes.ObjectType, table, Live));
        }

        [Fact]
        public void TaxonomyLeadsFromACatalogToItsTypesObjectsAndChildTypes()
        {
            Seed();
            MetadataObject customer = Artifact("Customer", table);
            Artifact("Name", column, customer);
            Artifact("Total", column, Artifact("Invoice", table));
            TaxonomyManager taxonomy = new TaxonomyManager();

            Assert.Equal(new[] { "Table" }, taxonomy.GetMetadataCatalogRootObjectTypes("Sales", "Orders", Live).Cast<ObjectType>().Select(t => t.Name));
            // The navigator's two ways down to the root objects: by ParentId 1 (strong taxonomy) and by the catalog's name.
            MetadataObjects roots = taxonomy.GetMetadataObjectTypeLevelObjects(table, "Sales", "Orders", "", 1, Live);
            Assert.Equal(new[] { "Customer 1", "Invoice 1" }, roots.Cast<MetadataObject>().Select(o => o.Name + " " + o.ChildCount));
            Assert.Equal(new[] { "Customer", "Invoice" }, Names(taxonomy.GetMetadataObjectTypeLevelObjects(table, "Sales", "Orders", "Orders", 0, Live)));
            Assert.Equal(new[] { "Column" }, taxonomy.GetMetadataObjectLevelObjectTypes(roots[0], true, Live).Cast<ObjectType>().Select(t => t.Name));
            Assert.Equal(new[] { "Name" }, Names(taxonomy.GetMetadataObjectTypeLevelObjects(column, "Sales", "Orders", "", customer.ID, Live)));
            // With no parent at all, every object of the type in the catalog.
            Assert.Equal(new[] { "Name", "Total" }, Names(taxonomy.GetMetadataObjectTypeLevelObjects(column, "Sales", "Orders", "", 0, Live)));
        }

        [Fact]
        public void LineageFollowsTargetAndSourceMappingsBothWays()
        {
            Seed();
            MetadataObject feed = Artifact("Feed", table);
            MetadataObject stage = Artifact("Stage", table);
            MetadataObject mart = Artifact("Mart", table);
            // As the lineage designer saves them: a target mapping on Feed to Stage, a source mapping on Mart from Stage.
            repos.UpdateMetadataProperty(new Property { Name = "Target Mapping", PropertyType = PropertyTypes.TargetMapping, ParentObject = feed.ID, ParentGUID = feed.GUID, Value = stage.ID.ToString() }, true, true);
            repos.UpdateMetadataProperty(new Property { Name = "Source Mapping", PropertyType = PropertyTypes.SourceMapping, ParentObject = mart.ID, ParentGUID = mart.GUID, Value = stage.ID.ToString() }, true, true);
            LineageEngine lineage = new LineageEngine();

            lineage.LineageDirection = LineageEngine.LineageDirectionMode.Target;
            Assert.Equal(new[] { "Stage 2,1", "Mart 3,2" }, lineage.GetLineages(feed.ID).Select(o => o.Name + " " + o.LineageUrl));
            // A second mapping of Feed, to Raw, which feeds Archive: Archive is one level below Raw.
            MetadataObject raw = Artifact("Raw", table);
            repos.UpdateMetadataProperty(new Property { Name = "Target Mapping", PropertyType = PropertyTypes.TargetMapping, ParentObject = feed.ID, ParentGUID = feed.GUID, Value = raw.ID.ToString() }, true, true);
            repos.UpdateMetadataProperty(new Property { Name = "Target Mapping", PropertyType = PropertyTypes.TargetMapping, ParentObject = raw.ID, ParentGUID = raw.GUID, Value = Artifact("Archive", table).ID.ToString() }, true, true);
            Assert.Equal(new[] { "Stage 2,1", "Mart 3,2", "Raw 3,1", "Archive 4,2" }, lineage.GetLineages(feed.ID).Select(o => o.Name + " " + o.LineageUrl));
            lineage.LineageDirection = LineageEngine.LineageDirectionMode.Source;
            Assert.Equal(new[] { "Stage 2,1", "Feed 3,2" }, lineage.GetLineages(mart.ID).Select(o => o.Name + " " + o.LineageUrl));
            // Both ways from the middle: Feed maps to it, it feeds Mart.
            lineage.LineageDirection = LineageEngine.LineageDirectionMode.All;
            System.Collections.Generic.List<string> both = lineage.GetLineages(stage.ID).Select(o => o.Name).ToList();
            Assert.Contains("Feed", both);
            Assert.Contains("Mart", both);
        }

        [Fact]
        public void DictionaryObjectIsAddedOnceAndFoundByNameOrPart()
        {
            Seed();
            repos.UpdateDictionaryObject("CUST_ID", "Customer key", "Primary key");
            repos.UpdateDictionaryObject("CUST_ID", "Other text", "Other comments");

            DataDictionaryEntry entry = repos.GetDataDictionaryObject("CUST_ID");
            Assert.Equal(new[] { "CUST_ID", "Customer key", "Primary key" }, new[] { entry.Name, entry.Description, entry.Comments });
            Assert.Single(repos.GetDataDictionary());
            Assert.Single(repos.GetDataDictionaryObjectLike("UST"));
            Assert.Null(repos.GetDataDictionaryObject("ORDER_NO"));
        }

        [Fact]
        public void DictionaryGridChangesAreSavedAndARowCanBeRemoved()
        {
            Seed();
            repos.UpdateDictionaryObject("CUST_ID", "Customer key", "");
            repos.UpdateDictionaryObject("OLD_CODE", "Unused", "");
            DataSet grid = repos.GetDataDictionaryDataSetDD();
            DataTable rows = grid.Tables[0];
            rows.Rows.Add(null, "ORDER_NO", "Order number", "Shown on invoices");
            rows.Select("ObjectName = 'CUST_ID'")[0]["ShortDescription"] = "Customer number";
            rows.Select("ObjectName = 'OLD_CODE'")[0].Delete();

            repos.UpdateDataDictionary(grid);
            Assert.Equal(new[] { "CUST_ID Customer number", "ORDER_NO Order number" },
                repos.GetDataDictionary().Cast<DataDictionaryEntry>().Select(e => e.Name + " " + e.Description));

            repos.RemoveFromDataDictionary(repos.GetDataDictionaryDataSetLike("ORDER").Tables[0].Rows[0]);
            Assert.Null(repos.GetDataDictionaryObject("ORDER_NO"));
        }

        [Fact]
        public void SubmittedChangeIsKeptAsHistoryOfTheObjectAndItsProperties()
        {
            Seed();
            MetadataObject customer = Artifact("Customer", table, description: "Buyers");
            // As the properties editor saves: update the object, then submit the change set.
            customer.PropertyCollection.Add(new Property("Owner", "Finance", PropertyTypes.UserDefined));
            customer.Change_Info.ChangeComments = "Updated Properties";
            customer.Change_Info.ChangedItem = "1";
            Assert.True(repos.UpdateObject(customer) > 0);
            long change = repos.SubmitChangeObject(customer, ChangeInfo.ChangeStatus.StatusPending);

            MetadataObject history = Assert.Single(repos.GetOrganicHistoryObjects(customer.ID, Live).Cast<MetadataObject>());
            Assert.Equal(new object[] { customer.ID, "Customer", "Updated Properties", "1", ChangeInfo.ChangeStatus.StatusPending, change },
                new object[] { history.ID, history.Name, history.Change_Info.ChangeComments, history.Change_Info.ChangedItem, history.Change_Info.Status, history.Change_Info.IndexKey });
            Assert.Equal("Buyers", repos.GetOrganicHistoryObject(customer.ID, history.Change_Info.TimeStamp, Live).Description);
            Property owner = Assert.Single(repos.GetPropertiesFromHistory(customer.ID, change).Cast<Property>());
            Assert.Equal("Owner=Finance", owner.Name + "=" + owner.Value);
            Assert.Equal(2, new SearchEngine().SQLSearch("WHERE OrganicKey = " + customer.ID, ObjectsQueryMode.ChangeHistory).Count);
        }

        [Fact]
        public void HistoryKeepsTheBodyAsItWasSubmitted()
        {
            Seed();
            MetadataObject customer = Artifact("Customer", table);
            customer.Body = "Buyers and payers";
            repos.UpdateObject(customer);
            repos.SubmitChangeObject(customer, ChangeInfo.ChangeStatus.StatusPending);
            MetadataObject now = repos.GetMetadataObject(customer.ID);
            now.Body = "Buyers only";
            repos.UpdateObject(now);

            Assert.Equal("Buyers and payers", Assert.Single(repos.GetOrganicHistoryObjects(customer.ID, Live).Cast<MetadataObject>()).Body);
        }

        [Fact]
        public void SnapshotsAreListedByTimeSearchedAndReadByKey()
        {
            Seed();
            MetadataObject customer = Artifact("Customer", table);
            Artifact("Invoice", table);
            // Nothing in the code fills the mart: the server's snapshot job did. This stands for it.
            SqlOLEDBHelper.ExecuteNonQ("INSERT INTO MetadataObjectsMart (Serogate, MetadataSource, MetadataCatalog, ObjectName, Description, Comments, Parent, ParentId, ObjectType, ObjectTypeName, GUID, ParentGUID, LastUpdated, ChangedBy, Snapshot)"
                + " SELECT Serogate, MetadataSource, MetadataCatalog, ObjectName, Description, Comments, Parent, ParentId, ObjectType, ObjectTypeName, GUID, ParentGUID, LastUpdated, ChangedBy, t.Taken"
                + " FROM MetadataOrganicObjects, (SELECT '2013-05-01 10:00:00' AS Taken UNION SELECT '2013-06-01 10:00:00') t", ConfigurationRunningValues.RepositoryConnectionString);

            Assert.Equal(new[] { new DateTime(2013, 6, 1, 10, 0, 0), new DateTime(2013, 5, 1, 10, 0, 0) }, repos.GetSnapShotTimes().Cast<DateTime>());
            MetadataObject kept = repos.GetMartSnapshotObject(customer.ID.ToString());
            Assert.Equal("Customer", Assert.IsType<SnapshotObject>(kept).Name);
            SearchEngine search = new SearchEngine();
            SnapshotObjects found = search.MetaMartSQLSearch("2013-05-01 10:00:00", "", "Cust", "", "", "", "", "", "");
            Assert.Equal(new[] { "Customer" }, Names(found));
            Assert.Equal(new DateTime(2013, 5, 1, 10, 0, 0), found[0].SnapshotDate);
            Assert.Equal(2, search.MetaMartSQLSearch("WHERE ObjectName = 'Invoice'").Count);
            Assert.Equal(2, search.SQLSearch("WHERE ObjectName = 'Invoice'", ObjectsQueryMode.HistoricalView).Count);
        }
    }
}
