using System;

using System.Data;
using System.Web;
using SydeVel.MetaModel;
using SydeVel.ScanEngine;
using SydeVel.DataAccess;
using ILogger = SydeVel.Logging.Logger;

namespace SydeVel.API
{
	/// <summary>
	/// MetaModel ORM
	/// </summary>
	public class MetaModelORM
	{
		// Data Access
		private DataAccessLayer DAL = new DataAccessLayer();

		//Error Logging
		private ILogger ErrorLogger = new ILogger(typeof (MetaModelORM).ToString());

		public MetaModelORM() 
		{
		}

		#region PopulateOrganicUrls

		//---------> Object Urls <---------//

		/// <summary>
		/// Method to build an object's organic index urls from a dataset. 
		/// </summary>
		/// <param name="ds">Incoming dataset to parse</param>
		/// <param name="links">Link collection to assign</param>
		public void PopulateOrganicUrls(DataSet ds, ref Links links) 
		{
			Link link;
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				link = new Link();
				PopulateOrganicUrl(dr, ref link);
				links.Add(link);
			}
		}

		/// <summary>
		/// Method to build an object's organic url from a datarow object.
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <param name="o">Link to populate</param>
		public void PopulateOrganicUrl(DataRow r, ref Link o) 
		{
			o.LinkUrl = r["URL"].ToString().Trim();
			o.MetadataCatalogName = r["MetadataCatalogName"].ToString().Trim();
			o.MetadataSourceName = r["MetadataSourceName"].ToString().Trim();
			
		}
		#endregion PopulateOrganicUrls

		#region PopulateMetadataObjects

		//---------> Metadata Objects <---------//

		/// <summary>
		/// Method to build a metadataobjects collection object representative of those
		/// stored in a Metadata catalog.
		/// </summary>
		/// <param name="ds">Incoming dataset to parse</param>
		/// <param name="oObjects">Metadata objects collection to assign</param>
		public void PopulateMetadataObjects(DataSet ds, ref MetadataObjects oObjects, RepositoryQueryResultArgs QueryResultArgs, Repository repos) 
		{
			// A null collection is replaced with a new one. Because it is passed by ref, the
			// caller receives the new instance, and an existing collection is appended to rather
			// than cleared.
			if (oObjects == null) oObjects = new MetadataObjects();
			MetadataObject o;
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				o = new MetadataObject();
				PopulateMetadataObject(dr, ref o, QueryResultArgs, repos);
				oObjects.Add(o);
			}
		}

		/// <summary>
		/// Method to build a metadataobject from a datarow object.
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <param name="o">Metadata object to populate</param>
		public void PopulateMetadataObject(DataRow r, ref MetadataObject o, RepositoryQueryResultArgs QueryResultArgs, Repository repos) 
		{
            if (o == null) o = new MetadataObject();
			// ID and ParentId go through DBToInt32, while GUID and text fields use
			// ToString().Trim().
			o.ID = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
			o.Name = r["ObjectName"].ToString().Trim();
			o.MetadataCatalog = r["MetadataCatalog"].ToString().Trim();
			o.MetadataSource = r["MetadataSource"].ToString().Trim();
			o.Description = r["Description"].ToString().Trim();
			o.Comments = r["Comments"].ToString().Trim();
			o.ObjectTypeID = SqlOLEDBHelper.DBToInt32(r["ObjectType"]);
			o.ObjectTypeName = SqlOLEDBHelper.DBToString(r["ObjectTypeName"]);
			o.Parent = SqlOLEDBHelper.DBToString(r["Parent"]);
			o.ParentId = SqlOLEDBHelper.DBToInt32(r["ParentId"]);
            o.GUID = r["GUID"].ToString().Trim();
			o.ParentGUID = r["ParentGUID"].ToString().Trim();
			// Convert.ToBoolean on an integer gives true for any nonzero value, so 1, -1 and 2 all
			// read as checked out.
			o.CheckedOut = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["CheckedOut"]));
			// Each row triggers its own property query, so loading N objects costs N extra queries
			// on top of the dataset.
			o.PropertyCollection = repos.GetProperties((long)SqlOLEDBHelper.DBToInt32(r["Serogate"]), QueryResultArgs);
			o.LastUpdated = SydeVel.DataAccess.SqlOLEDBHelper.DBToString(r["LastUpdated"]);
			o.ChangedBy = SydeVel.DataAccess.SqlOLEDBHelper.DBToString(r["ChangedBy"]);

			//First, guard against metadata tables with NO properties, and fetch the 
			//lazy load BODY property which contains the content of the BODY tag of
			//the source URL
			if (o.PropertyCollection.Count > 0) 
				o.Body = o.PropertyCollection.PropertyValueByName("Metadata-Body");

			//Now, remove it from the engine propertycollection (ADO-style lazy loading)
			//done this way to avoid unnecessary queries upon startup to retrieve 
			//this potentially early fetch data (can be several MB depending on the page)
			o.PropertyCollection.Remove("Metadata-Body");

			o.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));

			// ChildCount is only present for Fetch_MetadataObjectPage_Contextual and the XML methods which use it.
			// In all other cases it will throw an exception.
			if (r.Table.Columns.Contains("ChildCount"))
				o.ChildCount = SqlOLEDBHelper.DBToInt32(r["ChildCount"]);
		}

		/// <summary>
		/// Method to build a metadataobjects collection object representative of those
		/// stored in a Metadata catalog.
		/// </summary>
		/// <param name="ds">Incoming dataset to parse</param>
		/// <param name="oObjects">Metadata objects collection to assign</param>
		public void PopulateMetadataObjectsLite(DataSet ds, ref MetadataObjects oObjects) 
		{
			// Same as the full load but with no property query per row, so Body, CheckedOut and
			// PropertyCollection stay at their defaults.
			if (oObjects == null) oObjects = new MetadataObjects();
			MetadataObject o;
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				o = new MetadataObject();
				PopulateMetadataObjectLite(dr, ref o);
				oObjects.Add(o);
			}
		}

		/// <summary>
		/// Method to build a metadataobject from a datarow object.
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <param name="o">Metadata object to populate</param>
		public void PopulateMetadataObjectLite(DataRow r, ref MetadataObject o) 
		{
			if (o == null) o = new MetadataObject();
			o.ID = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
			o.Name = r["ObjectName"].ToString().Trim();
			o.MetadataCatalog = r["MetadataCatalog"].ToString().Trim();
			o.MetadataSource = r["MetadataSource"].ToString().Trim();
			o.Description = r["Description"].ToString().Trim();
			o.Comments = r["Comments"].ToString().Trim();
			o.ObjectTypeID = SqlOLEDBHelper.DBToInt32(r["ObjectType"]);
			o.ObjectTypeName = SqlOLEDBHelper.DBToString(r["ObjectTypeName"]);
			o.Parent = SqlOLEDBHelper.DBToString(r["Parent"]);
			o.ParentId = SqlOLEDBHelper.DBToInt32(r["ParentId"]);
			o.GUID = r["GUID"].ToString().Trim();
			o.ParentGUID = r["ParentGUID"].ToString().Trim();
			o.LastUpdated = SydeVel.DataAccess.SqlOLEDBHelper.DBToString(r["LastUpdated"]);
			o.ChangedBy = SydeVel.DataAccess.SqlOLEDBHelper.DBToString(r["ChangedBy"]);
			o.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));

			// ChildCount is only present for Fetch_MetadataObjectPage_Contextual and the XML methods which use it.
			// In all other cases it will throw an exception.
			if (r.Table.Columns.Contains("ChildCount"))
				o.ChildCount = SqlOLEDBHelper.DBToInt32(r["ChildCount"]);
		}

		/// <summary>
		/// Method to return an integer array of objecttypes contained within a dataset
		/// </summary>
		/// <param name="ds">Incoming dataset to parse</param>
		/// <returns>integer array of objecttypes</returns>
		public int[] PopulateObjectTypeIDs(DataSet ds) 
		{

			// The array is sized to the row count, so an empty table returns an empty array.
			// Convert.ToInt32 throws if any objecttype value is DBNull.
			int[] i = new int[ds.Tables[0].Rows.Count];
			int j = 0;
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				i[j] = Convert.ToInt32(dr["objecttype"]);
				j++;
			}

			return i;
		}

		#endregion PopulateMetadataObjects

		#region PopulateMetadataObjectsFromHistory

		//---------> Metadata Objects <---------//

		/// <summary>
		/// Method to build a metadataobjects collection object representative of those
		/// stored in a Metadata Mart's Object Change History table.
		/// </summary>
		/// <param name="ds">Incoming dataset to parse</param>
		/// <param name="oObjects">Metadata objects collection to assign</param>
		public void PopulateMetadataObjectsFromHistory(DataSet ds, ref MetadataObjects oObjects, RepositoryQueryResultArgs QueryResultArgs) 
		{
            if (oObjects == null) oObjects = new MetadataObjects();
			MetadataObject o;
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				o = new MetadataObject();
                PopulateMetadataObjectFromHistory(dr, ref o, QueryResultArgs);
				oObjects.Add(o);
			}
		}

		/// <summary>
		/// Method to build a metadataobject from a datarow object from the Metadata
		/// Mart's Object Change History table.
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <param name="o">Metadata object to populate</param>
        public void PopulateMetadataObjectFromHistory(DataRow r, ref MetadataObject o, RepositoryQueryResultArgs QueryResultArgs)
        {
            if (o == null) o = new MetadataObject();
            // History rows carry the object key in OrganicKey rather than Serogate.
            o.ID = SqlOLEDBHelper.DBToInt32(r["OrganicKey"]);
			o.Name = r["ObjectName"].ToString().Trim();
			o.MetadataCatalog = r["MetadataCatalog"].ToString().Trim();
			o.MetadataSource = r["MetadataSource"].ToString().Trim();
			o.Description = r["Description"].ToString().Trim();
			o.Comments = r["Comments"].ToString().Trim();
			o.ObjectTypeID = SqlOLEDBHelper.DBToInt32(r["ObjectType"]);
			o.ObjectTypeName = SqlOLEDBHelper.DBToString(r["ObjectTypeName"]);
			o.Parent = SqlOLEDBHelper.DBToString(r["Parent"]);
			o.ParentId = SqlOLEDBHelper.DBToInt32(r["ParentId"]);
			o.GUID = r["GUID"].ToString().Trim();
        	o.LastUpdated = SqlOLEDBHelper.DBToString(r["ObjectLastUpdated"]);
			o.ChangedBy = SqlOLEDBHelper.DBToString(r["ObjectChangedBy"]);

			//First, move this *HUGE* property value to the object before
			//removing it form the property collection.
			o.PropertyCollection = new Repository().GetPropertiesFromHistory(o.ID, SqlOLEDBHelper.DBToLong(r["IndexKey"]));
			if (o.PropertyCollection.Count > 0)
				o.Body = o.PropertyCollection.PropertyValueByName("Metadata-Body");
			//Now, remove it from the engine propertycollection (ADO-style lazy loading)
			//This is to avoid lag when rendering the tree view into the UI
			o.PropertyCollection.Remove("Metadata-Body");
			o.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));

			// The same Deleted column also feeds the boolean Deleted flag above. Here it is kept
			// as text in the change information.
			o.Change_Info.DeletedItem = 
				SqlOLEDBHelper.DBToString(r["Deleted"]);
			o.Change_Info.ChangedItem = 
				SqlOLEDBHelper.DBToString(r["Changed"]);
			o.Change_Info.NewItem = 
				SqlOLEDBHelper.DBToString(r["New"]);
			o.Change_Info.ActionedBy = 
				SqlOLEDBHelper.DBToString(r["ApprovedBy"]);
			o.Change_Info.ChangeComments = 
				SqlOLEDBHelper.DBToString(r["ChangeComments"]);
			o.Change_Info.CheckSum = 
				SqlOLEDBHelper.DBToString(r["szChecksum"]);
			o.Change_Info.GUID = 
				SqlOLEDBHelper.DBToString(r["RowGUID"]);
			// The numeric CMStatus is cast straight to ChangeStatus, so a number with no matching
			// member still passes the cast unchanged.
			o.Change_Info.Status =
				(SydeVel.MetaModel.ChangeInfo.ChangeStatus)
				SqlOLEDBHelper.DBToLong(r["CMStatus"]);
			o.Change_Info.TimeStamp = 
				SqlOLEDBHelper.DBToString(r["TimeStamp"]);
			o.Change_Info.IndexKey = 
				SqlOLEDBHelper.DBToLong(r["IndexKey"]);

			// ChildCount is only present for Fetch_MetadataObjectPage_Contextual and the XML methods which use it.
			// In all other cases it will throw an exception.
			if (r.Table.Columns.Contains("ChildCount"))
				o.ChildCount = SqlOLEDBHelper.DBToInt32(r["ChildCount"]);
		}

		#endregion PopulateMetadataObjectsFromHistory

		#region PopulateMartSnapshotObjects

		//---------> Mart Snapshot Objects <---------//

		/// <summary>
		/// Method to build a metadataobjects collection object representative of those
		/// stored in a Metadata Mart's snapshot.
		/// </summary>
		/// <param name="ds">Incoming dataset to parse</param>
		/// <param name="oObjects">Metadata objects collection to assign</param>
		public void PopulateMartSnapshotObjectsLite(DataSet ds, ref SnapshotObjects oObjects) 
		{
			if (oObjects == null) oObjects = new SnapshotObjects();
			SnapshotObject o;
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				o = new SnapshotObject();
				PopulateMartSnapshotObjectLite(dr, ref o);
				oObjects.Add(o);
			}
		}

		/// <summary>
		/// Method to build a metadataobjects collection object representative of those
		/// stored in a Metadata Mart's snapshot.
		/// </summary>
		/// <param name="ds">Incoming dataset to parse</param>
		/// <param name="oObjects">Metadata objects collection to assign</param>
		public void PopulateMartSnapshotObjects(DataSet ds, ref SnapshotObjects oObjects) 
		{
			if (oObjects == null) oObjects = new SnapshotObjects();
			SnapshotObject o;
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				o = new SnapshotObject();
				PopulateMartSnapshotObject(dr, ref o);
				oObjects.Add(o);
			}
		}

		/// <summary>
		/// Method to build a metadataobject from a datarow object.
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <param name="o">Metadata object to populate</param>
		public void PopulateMartSnapshotObjectLite(DataRow r, ref SnapshotObject o) 
		{
			if (o == null) o = new SnapshotObject();
			o.ID = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
			o.Name = r["ObjectName"].ToString().Trim();
			o.MetadataCatalog = r["MetadataCatalog"].ToString().Trim();
			o.MetadataSource = r["MetadataSource"].ToString().Trim();
			o.Description = r["Description"].ToString().Trim();
			o.Comments = r["Comments"].ToString().Trim();
			o.ObjectTypeID = SqlOLEDBHelper.DBToInt32(r["ObjectType"]);
			o.ObjectTypeName = SqlOLEDBHelper.DBToString(r["ObjectTypeName"]);
			o.Parent = SqlOLEDBHelper.DBToString(r["Parent"]);
			o.ParentId = SqlOLEDBHelper.DBToInt32(r["ParentId"]);
			o.GUID = r["GUID"].ToString().Trim();
			o.CheckedOut = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["CheckedOut"]));
			o.LastUpdated = SqlOLEDBHelper.DBToString(r["LastUpdated"]);
			o.ChangedBy = SqlOLEDBHelper.DBToString(r["ChangedBy"]);
			o.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));
			o.SnapshotDate = SqlOLEDBHelper.DBToDateTime(r["Snapshot"]);
			o.Changed = SqlOLEDBHelper.DBToBool(r["Changed"]);
			o.New = SqlOLEDBHelper.DBToBool(r["New"]);
		}

		/// <summary>
		/// Method to build a metadataobject from a datarow object.
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <param name="o">Metadata object to populate</param>
		public void PopulateMartSnapshotObject(DataRow r, ref SnapshotObject o) 
		{
			if (o == null) o = new SnapshotObject();
			o.ID = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
			o.Name = r["ObjectName"].ToString().Trim();
			o.MetadataCatalog = r["MetadataCatalog"].ToString().Trim();
			o.MetadataSource = r["MetadataSource"].ToString().Trim();
			o.Description = r["Description"].ToString().Trim();
			o.Comments = r["Comments"].ToString().Trim();
			o.ObjectTypeID = SqlOLEDBHelper.DBToInt32(r["ObjectType"]);
			o.ObjectTypeName = SqlOLEDBHelper.DBToString(r["ObjectTypeName"]);
			o.Parent = SqlOLEDBHelper.DBToString(r["Parent"]);
			o.ParentId = SqlOLEDBHelper.DBToInt32(r["ParentId"]);
			o.GUID = r["GUID"].ToString().Trim();
			o.CheckedOut = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["CheckedOut"]));
			o.LastUpdated = SqlOLEDBHelper.DBToString(r["LastUpdated"]);
			o.ChangedBy = SqlOLEDBHelper.DBToString(r["ChangedBy"]);
			o.Deleted = 
				Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));
			o.SnapshotDate = SqlOLEDBHelper.DBToDateTime(r["Snapshot"]);
			o.Changed = SqlOLEDBHelper.DBToBool(r["Changed"]);
			o.New = SqlOLEDBHelper.DBToBool(r["New"]);
		}
		
		#endregion PopulateMartSnapshotObjects

		#region PopulateOrganicDDObjects

		/// <summary>
		/// Method to build a metadataobjects collection object representative of those
		/// stored in a Metadata catalog.
		/// </summary>
		/// <param name="ds">Incoming dataset to parse</param>
		/// <param name="oObjects">Metadata objects collection to assign</param>
		public void PopulateOrganicDDObjects(DataSet ds, ref DataDictionaryCollection oObjects) 
		{
			if (oObjects == null) oObjects = new DataDictionaryCollection();
			DataDictionaryEntry o;
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				o = new DataDictionaryEntry();
				PopulateOrganicDDObject(dr, ref o);
				oObjects.Add(o);
			}
		}

		/// <summary>
		/// Method to build a metadataobject from a datarow object.
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <param name="o">Metadata object to populate</param>
		public void PopulateOrganicDDObject(DataRow r, ref DataDictionaryEntry o) 
		{
			if (o == null) o = new DataDictionaryEntry();
			o.Serogate = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
			o.Name = SqlOLEDBHelper.DBToString(r["ObjectName"]).Trim();
			o.Description = SqlOLEDBHelper.DBToString(r["ShortDescription"]).Trim();
			o.Comments = SqlOLEDBHelper.DBToString(r["Comments"]).Trim();
		}
		#endregion PopulateOrganicDDObjects

		#region Metadata Source

		//---------> Sources <---------//

		/// <summary>
		/// Method to build a Catalogs collection. This method provides extra filtering
		/// for the .NET Studio &lt;-&gt; Repository protocol. 
		/// </summary>
		/// <param name="ds">Incoming dataset</param>
		/// <returns>Catalogs collection</returns>
		public Catalogs PopulateCatalogs(DataSet ds) 
		{
			Catalogs objs = new Catalogs();
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				// The null test only guards a missing value. DBNull turns into an empty string, so
				// the length test is what skips empty or DBNull catalogs.
				if (dr["MetadataCatalog"] != null)
					if (dr["MetadataCatalog"].ToString().Length > 0) 
						objs.Add(PopulateCatalog(dr));
			}
			return objs;
		}

		/// <summary>
		///  Method to build a Metadata Catalogs collection.
		/// </summary>
		/// <param name="ds">Incoming DataSet</param>
		/// <param name="objs">Metadata Catalogs collection to extend</param>
		public void PopulateCatalogs(DataSet ds, ref Catalogs objs) 
		{
			// The rows are appended to the caller's collection, which must already exist, because
			// this overload never creates one.
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				if (dr["MetadataCatalog"] != null)
					if (dr["MetadataCatalog"].ToString().Length > 0) 
						objs.Add(PopulateCatalog(dr));
			}
		}

		/// <summary>
		/// Method to build a Catalog, a 'collection' of MetadataSource objects
		/// </summary>
		/// <param name="dr">Incoming DataRow</param>
		/// <returns>Metadata Catalog instance</returns>
		public Catalog PopulateCatalog(DataRow dr) 
		{
            Catalog o = new Catalog();

			// When the column value is null, an empty Catalog with default fields is returned
			// instead of throwing.
			if (dr["MetadataCatalog"] != null) 
			{
				o.Name = dr["MetadataCatalog"].ToString().Trim();
				o.Comments = dr["Comments"].ToString().Trim();
				o.MetadataSourceName = dr["MetadataSource"].ToString().Trim();
				o.Description = dr["Description"].ToString().Trim();
				o.Provider = dr["Provider"].ToString().Trim();
				o.Recursive = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(dr["Recursive"]));
				// The stored key is decrypted here, so Catalog.Key always holds the decrypted
				// form, never the stored text.
				o.Key = Security.Encryption.DecryptProperty(dr["szKey"].ToString().Trim(), "66");
				o.Rescan = SqlOLEDBHelper.DBToBool(dr["Rescan"]);
				o.ID = SqlOLEDBHelper.DBToLong(dr["Serogate"].ToString().Trim());
				o.GUID = dr["GUID"].ToString().Trim();
				o.ParentGUID = dr["ParentMetadataSourceGUID"].ToString().Trim();
				o.xVersionInfo = dr["VersionInfo"].ToString().Trim();
				// Convert.ToInt32 throws on a DBNull ObjectType, so every catalog row must carry a
				// type.
				o.ObjectTypeID = Convert.ToInt32(dr["ObjectType"]);
                o.AutoApproveChanges = SqlOLEDBHelper.DBToBool(dr["AutoApprove"]);
				o.Category = dr["Category"].ToString().Trim();
				o.ChangedBy = dr["ChangedBy"].ToString().Trim();
				// A negative ChangeRetention in the row falls back to 30, while zero and positive
				// values are kept. For example, -1 gives 30, 0 gives 0 and 45 gives 45.
				o.ChangeRetention = SqlOLEDBHelper.DBToInt32(dr["ChangeRetention"]) > -1 ? SqlOLEDBHelper.DBToInt32(dr["ChangeRetention"]) : 30;
				o.CheckForDeletionsOnRescan = SqlOLEDBHelper.DBToBool(dr["CheckForDeletions"]);
				o.DataSteward = dr["CatalogSteward"].ToString().Trim();
				o.Email = dr["Email"].ToString().Trim();
				o.AllowRepeatingTypesinTaxonomy = SqlOLEDBHelper.DBToBool(dr["InferTaxonomy"]);
				o.LastUpdated = dr["LastUpdated"].ToString().Trim();
				o.Phone = dr["Telephone"].ToString().Trim();
				o.Provider = dr["Provider"].ToString().Trim();
				o.PurgeChangeHistoryOnRescan = SqlOLEDBHelper.DBToBool(dr["PurgeChanges"]);
				o.RequiresApproval = SqlOLEDBHelper.DBToBool(dr["RequireApproval"]);
				o.IsStronglyDefinedTaxonomy = SqlOLEDBHelper.DBToBool(dr["IsStronglyDefinedTaxonomy"]);
				o.UseThesuarus = SqlOLEDBHelper.DBToBool(dr["UseThesaurus"]);
				o.xVersionInfo = dr["VersionInfo"].ToString().Trim();
				o.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(dr["Deleted"]));
				// Both publication modes are cast from integers, so an unmapped number still
				// passes the cast unchanged.
				o.DefaultPublicationMode = (MetaModel.PublicationMode) SqlOLEDBHelper.DBToInt32(dr["DefaultPublicationMode"]);
				o.PublicationMode = (MetaModel.PublicationMode) SqlOLEDBHelper.DBToInt32(dr["PublicationMode"]);
			}

			return o;
		}

		//---------> Metadata Sources <---------//

		/// <summary>
		/// Method to build a MetadataSources collection.
		/// </summary>
		/// <param name="ds">Incoming dataset</param>
		/// <returns>Metadata Source collection</returns>
		public MetadataSources PopulateDataSources(DataSet ds) 
		{
			MetadataSources objs = new MetadataSources();
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				// As with catalogs, rows whose source name is empty or DBNull are skipped.
				if (dr["MetadataSource"] != null)
					if (dr["MetadataSource"].ToString().Length > 0) 
						objs.Add(PopulateDataSource(dr));
			}
			return objs;
		}

		/// <summary>
		/// Method to build a Metadata Source
		/// </summary>
		/// <param name="dr">Incoming datarow</param>
		/// <returns>MetadataSource instance</returns>
		public MetadataSource PopulateDataSource(DataRow dr) 
		{
			MetadataSource o = new MetadataSource();
			// When the source name is null, a default MetadataSource is returned.
			if (dr["MetadataSource"] != null) 
			{
				o.ID = SqlOLEDBHelper.DBToLong(dr["Serogate"].ToString().Trim());
				o.Name = dr["MetadataSource"].ToString().Trim();
				o.Comments = dr["Comments"].ToString().Trim();
				o.Description = dr["Description"].ToString().Trim();
				o.ExtendedInfo = dr["ExtendedInfo"].ToString().Trim();
				o.VersionInfo = dr["VersionInfo"].ToString().Trim();
				o.LastUpdated = dr["LastUpdated"].ToString().Trim();
				o.ChangedBy = dr["ChangedBy"].ToString().Trim();
				o.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(dr["Deleted"]));
				o.GUID = dr["GUID"].ToString().Trim();
			}
			return o;
		}

		#endregion Metadata Source

		#region Domain Maps

		//---------> Domain Maps <---------//

		/// <summary>
		/// Method to build a ILDomainMaps collection.
		/// </summary>
		/// <param name="ds">Incoming dataset</param>
		/// <returns>ILDomainMaps collection</returns>
		public ILDomainMaps PopulateDomainMappings(DataSet ds) 
		{
			ILDomainMaps mappings = new ILDomainMaps();
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				// Rows whose domain name is empty or DBNull are skipped.
				if (dr["DomainName"] != null)
					if (dr["DomainName"].ToString().Length > 0) 
						mappings.Add(PopulateILDomainMap(dr));
			}
			return mappings;
		}

		/// <summary>
		/// Method to build a ILDomainMap instance
		/// </summary>
		/// <param name="dr">Incoming datarow</param>
		/// <returns>ILDomainMap instance</returns>
		public ILDomainMap PopulateILDomainMap(DataRow dr) 
		{
			return new ILDomainMap
			{
				Name = dr["DomainName"].ToString().Trim(),
				Type = (DomainMappingTypes)SqlOLEDBHelper.DBToLong(dr["ItemType"]),
				ID = SqlOLEDBHelper.DBToInt32(dr["DomainId"]),
				ChangedBy = SqlOLEDBHelper.DBToString(dr["ChangedBy"]),
				LastUpdated = SqlOLEDBHelper.DBToString(dr["LastUpdated"]),
				Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(dr["Deleted"])),
				ItemID = SqlOLEDBHelper.DBToInt32(dr["ItemId"]),
				ParentID = SqlOLEDBHelper.DBToInt32(dr["ParentID"])
			};
		}

		#endregion Domain Maps

		#region Catalog Object Types

		//---------> Catalog Object Types <---------//

		/// <summary>
		/// Method to build a ObjectTypes collection.
		/// </summary>
		/// <param name="ds">Incoming dataset</param>
		/// <returns>ObjectTypes collection</returns>
		public ObjectTypes PopulateObjectTypes(DataSet ds) 
		{
			ObjectTypes o = new ObjectTypes();
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				// Rows without an object type name are skipped.
				if (dr["ObjectType"] != null)
					if (dr["ObjectType"].ToString().Length > 0) 
						o.Add(PopulateObjectType(dr));
			}
			return o;
		}

		/// <summary>
		/// Method to build an ObjectType instance
		/// </summary>
		/// <param name="dr">Incoming datarow</param>
		/// <returns>ObjectType instance</returns>
		public ObjectType PopulateObjectType(DataRow dr) 
		{
			return new ObjectType
			{
				OrganicKey = SqlOLEDBHelper.DBToInt32(dr["Serogate"]),
				Name = dr["ObjectType"].ToString().Trim(),
				HasParent = Convert.ToBoolean(Convert.ToInt32(dr["HasParent"])),
				HasChildren = Convert.ToBoolean(Convert.ToInt32(dr["HasChildren"])),
				ID = SqlOLEDBHelper.DBToInt32(dr["ObjectTypeid"]),
				Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(dr["Deleted"])),
				MetadataDescription = dr["MetadataDescription"].ToString(),
				LastUpdated = SqlOLEDBHelper.DBToString(dr["LastUpdated"]),
				ChangedBy = SqlOLEDBHelper.DBToString(dr["ChangedBy"]),
				GUID = SqlOLEDBHelper.DBToString(dr["GUID"])
			};
		}

		#endregion Catalog Object Types
		
		#region PopulateProperties

		//---------> Properties <---------//

		/// <summary>
		/// Method to build a property object from a datarow object.
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <param name="prop">Metadata property to populate</param>
        public void PopulateProperty(DataRow r, ref Property prop)
        {
            if (prop == null) prop = new Property();
            prop.ID = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
            prop.Name = r["PropertyName"].ToString().Trim();
            prop.Value = r["PropertyValue"].ToString().Trim();
            // Enum.Parse throws if the PropertyType text matches no PropertyTypes name or number,
            // so a bad row stops the whole collection.
            prop.PropertyType = (PropertyTypes) Enum.Parse(typeof(PropertyTypes),r["PropertyType"].ToString());
            // The literal "Long Text Data" marks a value stored elsewhere, and the real value is
            // then fetched by property id. The ID assignment above must stay before this check, or
            // the fetch would use the default id.
            if (prop.Value == "Long Text Data")
            {
                prop.Value = DAL.FetchLongPropertyValue(prop.ID);
            }
            prop.ChangedBy = SqlOLEDBHelper.DBToString(r["ChangedBy"]);
            prop.LastChanged = SqlOLEDBHelper.DBToString(r["LastUpdated"]);
            prop.ParentObject = SqlOLEDBHelper.DBToInt32(r["ParentObject"]);
            prop.PropertyType = (PropertyTypes) SqlOLEDBHelper.DBToLong(r["PropertyType"]);
            prop.GUID = SqlOLEDBHelper.DBToString(r["GUID"]);
            prop.ParentGUID = SqlOLEDBHelper.DBToString(r["ParentGUID"]);
            prop.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));
            prop.Checksum = SqlOLEDBHelper.DBToString(r["Checksum"]);
            prop.ValueChecksum = SqlOLEDBHelper.DBToString(r["ValueChecksum"]);
		}

        public CustomProperty PopulateCustomProperty(DataRow r, long ParentObjectId, Repository repos)
        {
            CustomProperty prop = new CustomProperty();

            prop.ID = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
            prop.Name = r["PropertyName"].ToString().Trim();
            prop.MetadataDescription = r["MetadataPropertyDescription"].ToString().Trim();
            prop.ParentObjectType = SqlOLEDBHelper.DBToInt32(r["ParentObjectType"]);
            prop.ValueRequired = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["PropertyRequired"]));
            prop.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));
            // The current value is looked up only for a positive parent object id. With zero or a
            // negative id, the definition is returned without a value attached.
            if (ParentObjectId > 0) prop.property = repos.GetProperty(ParentObjectId, prop.Name);
            prop.InputMask = r["InputMask"].ToString().Trim();
            prop.Ordinal = SqlOLEDBHelper.DBToInt32(r["Ordinal"]);
            // Valid values are stored as one semicolon-separated column. Entries are not trimmed,
            // so "A; B" gives "A" and " B".
            prop.ValidValues = r["ValidValues"].ToString().Split(new char[] { ';' });
            prop.CustomPropertyType = (CustomPropertyTypes)SqlOLEDBHelper.DBToInt32(r["CustomPropertyType"]);
			prop.DomainMappingType = (DomainMappingTypes)SqlOLEDBHelper.DBToInt32(r["DomainMappingType"]);
            
            // A positive CustomPropertyType from the row is kept as it is. Only when it is zero or
            // negative is the type inferred from the ValidValues list.
            if ((int)prop.CustomPropertyType > 0) { }
            else if (prop.ValidValues.Length == 1) prop.CustomPropertyType = CustomPropertyTypes.TextProperty;
            else if (prop.ValidValues.Length > 1) prop.CustomPropertyType = CustomPropertyTypes.ValidValueListDropDown;

            return prop;
        }
		
		/// <summary>
		///  Method to build a property from a property history datarow object.
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <param name="prop">Property to populate</param>
		public void PopulatePropertyFromHistory(DataRow r, ref Property prop) 
		{
			if (prop == null) prop = new Property();
			// History rows use PropertyKey and OrganicKey for the property and parent ids, and the
			// Object-prefixed columns for audit fields.
			prop.ID = SqlOLEDBHelper.DBToInt32(r["PropertyKey"]);
			prop.Name = r["PropertyName"].ToString().Trim();
			prop.Value = r["PropertyValue"].ToString().Trim();
			prop.ChangedBy = SqlOLEDBHelper.DBToString(r["ObjectChangedBy"]);
			prop.LastChanged = SqlOLEDBHelper.DBToString(r["ObjectLastUpdated"]);
			prop.ParentObject = SqlOLEDBHelper.DBToInt32(r["OrganicKey"]);
			prop.PropertyType = (PropertyTypes) SqlOLEDBHelper.DBToLong(r["PropertyType"]);
			prop.GUID = SqlOLEDBHelper.DBToString(r["GUID"]);
			prop.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));
			prop.Change_Info.DeletedItem = 
				SqlOLEDBHelper.DBToString(r["Deleted"]);
			prop.Change_Info.ChangedItem = 
				SqlOLEDBHelper.DBToString(r["Changed"]);
			prop.Change_Info.NewItem = 
				SqlOLEDBHelper.DBToString(r["New"]);
			prop.Change_Info.ActionedBy = 
				SqlOLEDBHelper.DBToString(r["ApprovedBy"]);
			prop.Change_Info.ChangeComments = 
				SqlOLEDBHelper.DBToString(r["ChangeComments"]);
			prop.Change_Info.CheckSum = 
				SqlOLEDBHelper.DBToString(r["szChecksum"]);
			prop.Change_Info.GUID = 
				SqlOLEDBHelper.DBToString(r["RowGUID"]);
			prop.Change_Info.Status =
				(SydeVel.MetaModel.ChangeInfo.ChangeStatus)
				SqlOLEDBHelper.DBToLong(r["CMStatus"]);
			prop.Change_Info.TimeStamp = 
				SqlOLEDBHelper.DBToString(r["TimeStamp"]);
			prop.Change_Info.IndexKey = 
				SqlOLEDBHelper.DBToInt32(r["IndexKey"]);
		}

		/// <summary>
		/// Method to build a properties collection object representative of those
		/// stored in the Mart's Metadata Change History table.
		/// </summary>
		/// <param name="ds">Incoming dataset to parse</param>
		/// <param name="props">Properties collection to assign</param>
		public void PopulatePropertiesFromHistory(DataSet ds, ref Properties props) 
		{
			// The props argument is not null-checked, so the caller must pass an existing
			// collection, which is appended to.
			Property p = new Property();
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				p = new Property();
				PopulatePropertyFromHistory(dr, ref p);
				props.Add(p);
			}
		}

		/// <summary>
		/// Method to build a properties collection object representative of those
		/// stored in the Mart's snapshot.
		/// </summary>
		/// <param name="ds">Incoming dataset to parse</param>
		/// <param name="props">Properties collection to assign</param>
		public void PopulateProperties(DataSet ds, ref Properties props) 
		{
			// As with history, props must already exist and is appended to, one Property per row.
			Property p = new Property();
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				p = new Property();
				PopulateProperty(dr, ref p);
				props.Add(p);
			}
		}

		#endregion PopulateProperties

		#region FileScan Types

		//---------> FileScan Engine Url Metadata  <---------//

		/// <summary>
		/// Method to build a links collection of the file scan types
		/// stored in a Metadata catalog.
		/// </summary>
		/// <param name="ds">Incoming dataset to parse</param>
		/// <param name="links">Link collection to assign</param>
		public void PopulateFileScanTypes(DataSet ds, ref Links links) 
		{
			Link link;
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				link = new Link();
				PopulateFileScanType(dr, ref link);
				links.Add(link);
			}
		}

		/// <summary>
		/// Method to build a Link from a datarow
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <param name="o">Link to build</param>
		public void PopulateFileScanType(DataRow r, ref Link o) 
		{
			// For file scan types the FileType column is stored in LinkUrl. Consumers read the
			// file type from that field.
			o.LinkUrl = r["FileType"].ToString().Trim();
			o.MetadataCatalogName = r["MetadataCatalogName"].ToString().Trim();
			o.MetadataSourceName = r["MetadataSourceName"].ToString().Trim();
		}
		#endregion FileScan Types

		#region Scanners
		/// <summary>
		/// Method to populate a collection of ScanEngine scanners
		/// </summary>
		/// <param name="ds">Incoming dataset</param>
		/// <param name="cScanners">Scanner collection to populate</param>
		public void PopulateScanners(DataSet ds, ref Scanners cScanners) 
		{
			// cScanners is not null-checked, so the caller must supply an existing collection.
			Scanner o = new Scanner();
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				o = new Scanner();
				PopulateScanner(dr, ref o);
				cScanners.Add(o);
			}
		}
	
		/// <summary>
		/// Method to populate a ScanEngine Scanner Type instance
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <param name="oScanner">Scanner to populate</param>
		public void PopulateScanner(DataRow r, ref Scanner oScanner) 
		{
			if (oScanner == null) oScanner = new Scanner();
			// These fields start out as empty strings and are set again from the row at the end of
			// this method.
			oScanner.Assembly = "";
			oScanner.AssemblyPath = "";
			oScanner.Key = "";
			oScanner.CheckSum = SqlOLEDBHelper.DBToString(r["Checksum"]);
			oScanner.Class = SqlOLEDBHelper.DBToString(r["ScannerClass"]);
			oScanner.Description = SqlOLEDBHelper.DBToString(r["ScannerDescription"]);
			oScanner.EngineBuild = SqlOLEDBHelper.DBToString(r["EngineBuildVersion"]);
			oScanner.ID = SqlOLEDBHelper.DBToString(r["Serogate"]);
			oScanner.MachineName = SqlOLEDBHelper.DBToString(r["MachineName"]);
			// ScannerType fills both Name and ScannerType.
			oScanner.Name = SqlOLEDBHelper.DBToString(r["ScannerType"]);
			oScanner.ProgId = SqlOLEDBHelper.DBToString(r["ProgId"]);
			oScanner.ScannerIcon = SqlOLEDBHelper.DBToString(r["ScannerIcon"]);
			oScanner.ScannerType = SqlOLEDBHelper.DBToString(r["ScannerType"]);
			oScanner.Version = SqlOLEDBHelper.DBToString(r["ScannerVersion"]);
			// WizardTab is read as an integer and stored as its text, so a DBNull value or other
			// non-number may come out as the helper's default rendered as text.
			oScanner.WizardTab = SqlOLEDBHelper.DBToInt32(r["WizardTab"]).ToString();
			oScanner.Assembly = SqlOLEDBHelper.DBToString(r["Assembly"]);
			oScanner.AssemblyPath = SqlOLEDBHelper.DBToString(r["AssemblyPath"]);
		}
		#endregion Scanners

		#region Repository Version

		/// <summary>
		/// Method to populate a Versioninfo object with the Repository version
		/// </summary>
		/// <param name="r">Incoming datarow</param>
		/// <returns>VersionInfo instance</returns>
		public VersionInfo PopulateRepositoryVersionInfo(DataRow r) 
		{
			// Only the first row passed in is read, and both fields are kept as strings.
			return new VersionInfo
			{
				RepositoryBuild = SqlOLEDBHelper.DBToString(r["ReposBuild"]),
				RepositoryVersion = SqlOLEDBHelper.DBToString(r["ReposVersion"])
			};
		}

		#endregion Repository Version

		//---------> LineageCategories <---------//

		#region LineageCategory
		/// <summary>
		/// Method to populate LineageCategory objects from a dataset
		/// </summary>
		/// <param name="ds">Incoming dataset</param>
		/// <param name="props">LineageCategories collection to populate</param>
		public void PopulateLineageCategories(DataSet ds, ref LineageCategories props) 
		{
			// props must already exist; each row adds a new LineageCategory.
			LineageCategory p = new LineageCategory();
			foreach (DataRow dr in ds.Tables[0].Rows) 
			{
				p = new LineageCategory();
				PopulateLineageCategory(dr, ref p);
				props.Add(p);
			}
		}

		/// <summary>
		/// Method to populate a LineageCategory object from a datarow. 
		/// Note:  This routine adds all of the field mappings for the LineageCategory
		/// </summary>
		/// <param name="r">An incoming datarow</param>
		/// <param name="o">LineageCategory to populate</param>
		public void PopulateLineageCategory(DataRow r, ref LineageCategory o) 
		{
			// The LineageCategory passed in must not be null, because unlike the other Populate
			// methods this one does not create it.
			o.ID = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
			o.GUID = r["GUID"].ToString().Trim();
			o.LineageCategoryName = r["LineageCategory"].ToString().Trim();
			o.LineageCategoryMetadataDescription = r["LineageCategoryMetadataDescription"].ToString().Trim();
			o.LastUpdated = r["LastUpdated"].ToString().Trim();
			// The deleted flag is passed to DBToBool as trimmed text, not as the raw column value.
			o.Deleted = SqlOLEDBHelper.DBToBool(r["deleted"].ToString().Trim());
			o.Checksum = r["Checksum"].ToString().Trim();
			o.ChangedBy = r["ChangedBy"].ToString().Trim();
		}

		#endregion LineageCategory
	}
}
