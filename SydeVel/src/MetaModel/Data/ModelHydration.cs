/*
 * Maps DataSet tables and DataRows read from the repository database onto the SydeVel metadata
 * model, as extension methods on the target types. Each collection overload walks only the first
 * table of the DataSet, creates a fresh item per row, passes it to the matching row overload and
 * adds the result; most of them also create the collection when the receiver is null. Row
 * overloads read columns by name and convert them with SqlOLEDBHelper or Convert, trimming most
 * strings, so a query must supply every column an overload names, or the DataRow indexer throws
 * ArgumentException. Some row mappers query the database again: full object hydration loads each
 * object's properties through Repository, history hydration loads the properties recorded for a
 * history entry, custom properties look up the current value, and long-text properties fetch their
 * real value. Lite and mart variants make no such extra calls.
 */
#region --- using... ---
using System;
using System.Data;

using SydeVel.MetaModel;
using SydeVel.MetaModel.Data;
using SydeVel.DataAccess;
using SydeVel.Security;
using SydeVel.ScanEngine;
using SydeVel.API;
using System.Collections.Generic;
#endregion

#region Vocabularies Hydrators

namespace SydeVel.MetaModel.Data
{
	/// <summary>
	/// Summary description for ModelHydration.
	/// </summary>
	/// 
	public  static class ModelHydration
	{
		/// <summary>
		/// Hydrate a Vocubularies collection from a Sql Server dataset.
		///
		/// </summary>
		/// 
		#region Vocabulary Hydrators
		public static Vocabularies Hydrate(this Vocabularies Vocabularies, DataSet ds)
		{
			// A null receiver gets a fresh collection; a non-null one keeps its items and the rows
			// are appended after them, never cleared.
			if( Vocabularies == null )
			{
				Vocabularies = new Vocabularies();
			}
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				MetadataVocabulary voc = new MetadataVocabulary();
				// voc is non-null, so the row overload fills this same instance and its return
				// value can be ignored here.
				Hydrate(voc, dr);
				Vocabularies.Add(voc);
			}
			return Vocabularies;
		}
		/// <summary>
		/// Hydrate a Vocubulary object from a Sql Server row.
		///
		/// </summary>
		/// 
		public static MetadataVocabulary Hydrate(this MetadataVocabulary o, DataRow r)
		{
			if( o == null )
			{
				o = new MetadataVocabulary();
			}
			// The key comes from Serogate; DomainMappingType is cast straight from its stored
			// integer, so a number outside the enum's members still becomes a value of that enum
			// type rather than an error.
			o.VocabularyId = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
			o.VocabularyTerm = r["VocabularyTerm"].ToString().Trim();
			o.UserDefined = r["UserDefinedCategory"].ToString().Trim();
			o.DomainMappingType = (DomainMappingTypes)SqlOLEDBHelper.DBToInt32(r["DomainMappingType"]);
			// Description is the only string in this mapper left untrimmed, so whitespace stored
			// around it survives.
			o.Description = r["Description"].ToString();
			o.GUID = r["GUID"].ToString().Trim();
			return o;
		}

        #endregion
		/// <summary>
		/// Hydrate a links object from a Sql Server dataset.
		///
		/// </summary>
		/// 
		public static Links Hydrate(this Links links, DataSet ds)
		{
            foreach (DataRow dr in ds.Tables[0].Rows) //go thru the DataSet
			{
				// The receiver must not be null: unlike most collection overloads here, this one
				// does not create it on demand before calling Add.
				Link oLink = new Link();
				Hydrate(oLink, dr);
				links.Add(oLink);
			}
			return links;
		}
		/// <summary>
		/// Hydrate a Links object from a Sql Server row.
		///
		/// </summary>
		/// 
		public static Link Hydrate(this Link o, DataRow r)
		{
			// Rows of a catalog's file scan types carry the extension in FileType, not URL.
			o.LinkUrl = r[r.Table.Columns.Contains("URL") ? "URL" : "FileType"].ToString().Trim();
			// Both name columns are read in either row shape, so every query feeding this mapper
			// must return them next to URL or FileType.
			o.MetadataCatalogName = r["MetadataCatalogName"].ToString().Trim();
			o.MetadataSourceName = r["MetadataSourceName"].ToString().Trim();

			return o;
		}

		/// <summary>
		/// Hydrate a Objects collection from a Sql Server dataset.
		///
		/// </summary>
		/// 
		#region Hydrators for MDT_OBJECTS
		public static MetadataObjects Hydrate(this MetadataObjects oObjects, DataSet ds)
		{
			if( oObjects == null )
			{
				oObjects = new MetadataObjects();
			}
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				// Full hydration costs one repository query per row because the row mapper loads
				// properties; HydrateLite gives the same row columns without that cost.
				MetadataObject oObject = new MetadataObject();
				Hydrate(oObject, dr);
				oObjects.Add(oObject);
			}
			return oObjects;
		}
		
		/// <summary>
		/// Hydrate an Object from a  SQlServer table.
		///
		/// </summary>
		/// 
		public static MetadataObject Hydrate(this MetadataObject o, DataRow r)
		{
			if( o == null )
			{
				o = new MetadataObject();
			}
			// Serogate is the object's own key and is read again below to fetch its properties.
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
			// CheckedOut is stored as an integer; Convert.ToBoolean turns 0 into false and any
			// other value into true, e.g. 1 or -1 both give true.
			o.CheckedOut = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["CheckedOut"]));
            // A new Repository is built for every row; the Serogate value is widened to long for
            // the call and the query arguments ask for deleted properties as well.
            Repository oRepos = new Repository();
            var sysProps = oRepos.GetProperties((long)SqlOLEDBHelper.DBToInt32(r["Serogate"]), new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.IncludeDeleted));            
            o.PropertyCollection = sysProps;
			o.LastUpdated = SqlOLEDBHelper.DBToString(r["LastUpdated"]);
			o.ChangedBy = SqlOLEDBHelper.DBToString(r["ChangedBy"]);
            // The object body travels as an ordinary property named Metadata-Body. It is copied
            // into Body first and then removed, so callers see it only on Body and the collection
            // keeps the remaining properties; reading it after the Remove would lose the body.
            if (o.PropertyCollection.Count > 0)
            {
                o.Body = o.PropertyCollection.PropertyValueByName("Metadata-Body");
            }
            o.PropertyCollection.Remove("Metadata-Body");
			o.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));
			// ChildCount is optional: only some queries return the column, and without it
			// ChildCount keeps the value the object already had.
			if( r.Table.Columns.Contains("ChildCount") )
			{
				o.ChildCount = SqlOLEDBHelper.DBToInt32(r["ChildCount"]);
			}
			
			return o;
		}
		#endregion

		
		/// <summary>
		/// Hydrate a lite Objects collection from a Sql Server dataset.
		///
		/// </summary>
		/// 
		#region Lite Hydrators for MDT_OBJECTS
		public static MetadataObjects HydrateLite(this MetadataObjects oObjects, DataSet ds)
		{
			if( oObjects == null )
			{
				oObjects = new MetadataObjects();
			}
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				// Each row goes through the lite row mapper, which makes no database call, so a
				// large result costs no extra queries.
				MetadataObject oObject = new MetadataObject();
				HydrateLite(oObject, dr);
				oObjects.Add(oObject);
			}
			return oObjects;
		}
		
		/// <summary>
		/// Hydrate a lite Object from a  SQlServer table.
		///
		/// </summary>
		/// 
		public static MetadataObject HydrateLite(this MetadataObject o, DataRow r)
		{
			if( o == null )
			{
				o = new MetadataObject();
			}
			// Reads the same columns as the full mapper except CheckedOut, and leaves CheckedOut,
			// PropertyCollection and Body as the object already had them.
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
			o.LastUpdated = SqlOLEDBHelper.DBToString(r["LastUpdated"]);
			o.ChangedBy = SqlOLEDBHelper.DBToString(r["ChangedBy"]);
			o.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));
			if( r.Table.Columns.Contains("ChildCount") )
			{
				o.ChildCount = SqlOLEDBHelper.DBToInt32(r["ChildCount"]);
			}
			return o;
		}
		#endregion

		

		/// <summary>
		/// Gets the object type ids from a dataset.
		///
		/// </summary>
		/// 
		public static int[] GetObjectTypeIDs(this ObjectType o, DataSet ds)
		{
			// The array is sized from the row count, so an empty table gives an empty array;
			// values keep row order and duplicates, e.g. rows with 3, 7, 3 give {3, 7, 3}.
			int[] oRetVal = new int[ds.Tables[0].Rows.Count];
			int i = 0;
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				// Convert.ToInt32 throws InvalidCastException on DBNull, so every row needs a
				// non-null objecttype.
				oRetVal[i] = Convert.ToInt32(dr["objecttype"]);
				i++;
			}
			return oRetVal;
		}

		/// <summary>
		/// Hydrate a Objects collection from a Sql Server history dataset.
		///
		/// </summary>
		/// 
		public static MetadataObjects HydrateFromHistory(this MetadataObjects oObjects, DataSet ds)
		{
			if( oObjects == null )
			{
				oObjects = new MetadataObjects();
			}
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				MetadataObject oObject = new MetadataObject();
				// One object is produced per row with no merging, so rows sharing an OrganicKey
				// yield separate objects that differ in their Change_Info.
				HydrateFromHistory(oObject, dr);
				oObjects.Add(oObject);
			}
			return oObjects;
		}
		

		public static MetadataObject HydrateFromHistory(this MetadataObject o, DataRow r)
		{
			if( o == null )
			{
				o = new MetadataObject();
			}
			// In history rows the object key is OrganicKey and the audit columns are
			// ObjectLastUpdated and ObjectChangedBy, where the live row shape uses Serogate,
			// LastUpdated and ChangedBy; ParentGUID and CheckedOut are not read.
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
			// Properties are fetched by the ID set above together with this row's IndexKey, so ID
			// must be assigned before this line; Body is then split off exactly as in Hydrate.
			o.PropertyCollection = new Repository().GetPropertiesFromHistory(o.ID, SqlOLEDBHelper.DBToLong(r["IndexKey"]));
			if (o.PropertyCollection.Count > 0)
			{
				o.Body = o.PropertyCollection.PropertyValueByName("Metadata-Body");
			}
			o.PropertyCollection.Remove("Metadata-Body");
			// The Deleted column is read twice: converted to a boolean here and kept as raw text
			// in Change_Info.DeletedItem below.
			o.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));
			
			#region populate change info
			o.Change_Info.DeletedItem = SqlOLEDBHelper.DBToString(r["Deleted"]);
			o.Change_Info.ChangedItem = SqlOLEDBHelper.DBToString(r["Changed"]);
			o.Change_Info.NewItem = SqlOLEDBHelper.DBToString(r["New"]);
			o.Change_Info.ActionedBy = SqlOLEDBHelper.DBToString(r["ApprovedBy"]);
			o.Change_Info.ChangeComments = SqlOLEDBHelper.DBToString(r["ChangeComments"]);
			o.Change_Info.CheckSum = SqlOLEDBHelper.DBToString(r["szChecksum"]);
			// RowGUID fills the change record's GUID, separate from the GUID column read into the
			// object itself.
			o.Change_Info.GUID = SqlOLEDBHelper.DBToString(r["RowGUID"]);
			// CMStatus is read as long and narrowed to int before the enum cast; an unlisted
			// number still becomes an enum value without an error.
			o.Change_Info.Status = (ChangeInfo.ChangeStatus)(int)SqlOLEDBHelper.DBToLong(r["CMStatus"]);
			o.Change_Info.TimeStamp = SqlOLEDBHelper.DBToString(r["TimeStamp"]);
			o.Change_Info.IndexKey = SqlOLEDBHelper.DBToLong(r["IndexKey"]);
			#endregion

			
			// Same optional ChildCount handling as the live mappers.
			if( r.Table.Columns.Contains("ChildCount") )
			{
				o.ChildCount = SqlOLEDBHelper.DBToInt32(r["ChildCount"]);
			}
			
			return o;
		}

		/// <summary>
		/// Hydrate a lite SnapshotObjects collection from a Sql Server dataset.
		///
		/// </summary>
		/// 
		public static SnapshotObjects HydrateLite(this SnapshotObjects oObjects, DataSet ds)
		{
			if( oObjects == null )
			{
				oObjects = new SnapshotObjects();
			}
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				SnapshotObject oObject = new SnapshotObject();
				// The lite collection routes rows through HydrateFromMart, while Hydrate below
				// uses the row Hydrate; both row mappers read the identical column list, so the
				// two collection overloads fill the same fields.
				oObjects.Add(HydrateFromMart(oObject, dr));
			}
			return oObjects;
		}
		
		/// <summary>
		/// Hydrate a SnapshotObjects collection from a Sql Server dataset.
		///
		/// </summary>
		/// 
		public static SnapshotObjects Hydrate(this SnapshotObjects oObjects, DataSet ds)
		{
			if( oObjects == null )
			{
				oObjects = new SnapshotObjects();
			}
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				SnapshotObject oObject = new SnapshotObject();
				oObjects.Add(Hydrate(oObject, dr));

			}
			return oObjects;
		}
		

		/// <summary>
		/// Hydrate a lite SnapshotObject from a  SQlServer table.
		///
		/// </summary>
		/// 
		public static SnapshotObject HydrateFromMart(this SnapshotObject o, DataRow r)
		{
			if (o == null)
			{
				o = new SnapshotObject();
			}
			// Snapshot rows add Snapshot, Changed and New to the live object columns; CheckedOut
			// and Deleted go through DBToInt32 and Convert.ToBoolean, so those two must be
			// numeric, while Changed and New use DBToBool.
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
			// SnapshotDate is read as a DateTime, whereas LastUpdated stays text.
			o.SnapshotDate = SqlOLEDBHelper.DBToDateTime(r["Snapshot"]);
			o.Changed = SqlOLEDBHelper.DBToBool(r["Changed"]);
			o.New = SqlOLEDBHelper.DBToBool(r["New"]);

			return o;
		}
		public static SnapshotObject Hydrate(this SnapshotObject o, DataRow r)
		{
			if (o == null)
			{
				o = new SnapshotObject();
			}
			// Field for field the same as HydrateFromMart; a column added to one and not the other
			// makes the Hydrate and HydrateLite collection results differ.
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

			return o;
		}




		/// <summary>
		/// Hydrate a DataDictionaryCollection from a Sql Server dataset.
		///
		/// </summary>
		/// 
		public static DataDictionaryCollection Hydrate(this DataDictionaryCollection oObjects, DataSet ds)
		{
			if( oObjects == null )
			{
				oObjects = new DataDictionaryCollection();
			}
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				DataDictionaryEntry oObject = new DataDictionaryEntry();
				Hydrate(oObject, dr);
				oObjects.Add(oObject);
			}
			return oObjects;
		}
		
		/// <summary>
		/// Hydrate an DataDictionaryEntry from a  SQlServer table.
		///
		/// </summary>
		/// 
		public static DataDictionaryEntry Hydrate(this DataDictionaryEntry o, DataRow r)
		{
			if( o == null )
			{
				o = new DataDictionaryEntry();
			}
			// Description comes from ShortDescription, and each string goes through DBToString
			// before Trim rather than calling ToString on the raw value as most mappers do.
			o.Serogate = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
			o.Name = SqlOLEDBHelper.DBToString(r["ObjectName"]).Trim();
			o.Description = SqlOLEDBHelper.DBToString(r["ShortDescription"]).Trim();
			o.Comments = SqlOLEDBHelper.DBToString(r["Comments"]).Trim();
			return o;
		}
		

		/// <summary>
		/// Hydrate a Catalogs collection from a Sql Server dataset.
		///
		/// </summary>
		/// 
		#region Catalog Hydrators
		public static Catalogs Hydrate(this Catalogs oObjects, DataSet ds)
		{
            if (oObjects == null)
            {
                oObjects = new Catalogs();
            }
            foreach(DataRow dr in ds.Tables[0].Rows)
            {
                Catalog oObject = new Catalog();
                // The DataRow indexer returns DBNull.Value, not null, for a missing value, and
                // DBNull prints as an empty string, so the length test is what drops rows without
                // a catalog name; such rows are skipped, not added blank.
                if (dr["MetadataCatalog"] != null && dr["MetadataCatalog"].ToString().Length > 0)
                {
                    oObjects.Add(Hydrate(oObject, dr));
                }
            }
			return oObjects;
		}		

		public static Catalog Hydrate(this Catalog catalog, DataRow dr)
		{
			if (catalog == null)
			{
				catalog = new Catalog();
			}
			// This guard only rejects a C# null; a DBNull MetadataCatalog passes it and the fields
			// are read anyway, which is why the collection overload filters rows before calling
			// here.
			if (dr["MetadataCatalog"] != null)
			{				
				catalog.Name = dr["MetadataCatalog"].ToString().Trim();
				catalog.Comments = dr["Comments"].ToString().Trim();
				catalog.MetadataSourceName = dr["MetadataSource"].ToString().Trim();
				catalog.Description = dr["Description"].ToString().Trim();
				catalog.Provider = dr["Provider"].ToString().Trim();
				catalog.Recursive = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(dr["Recursive"]));
                // The stored key is passed through Encryption.DecryptProperty, so Key holds the
                // decrypted text rather than the column value.
                catalog.Key = Encryption.DecryptProperty(dr["szKey"].ToString().Trim(), "66");
                catalog.Rescan = SqlOLEDBHelper.DBToBool(dr["Rescan"]);
                // Serogate is turned into trimmed text before DBToLong, giving catalogs a long ID
                // where the object mappers use Int32.
                catalog.ID = SqlOLEDBHelper.DBToLong(dr["Serogate"].ToString().Trim());
				catalog.GUID = dr["GUID"].ToString().Trim();
				catalog.ParentGUID = dr["ParentMetadataSourceGUID"].ToString().Trim();
                catalog.ExtendedVersionInfo = dr["VersionInfo"].ToString().Trim();
				// ObjectType uses Convert.ToInt32 directly, so a DBNull here throws
				// InvalidCastException.
				catalog.ObjectTypeID = Convert.ToInt32(dr["ObjectType"]);
				catalog.AutoApproveChanges = SqlOLEDBHelper.DBToBool(dr["AutoApprove"]);
				catalog.Category = dr["Category"].ToString().Trim();
				catalog.ChangedBy = dr["ChangedBy"].ToString().Trim();				
                // A stored ChangeRetention of -1 or less falls back to 30 and anything else is
                // kept, e.g. -1 gives 30, 0 gives 0 and 90 gives 90.
                catalog.ChangeRetention = SqlOLEDBHelper.DBToInt32(dr["ChangeRetention"]) > -1 ? SqlOLEDBHelper.DBToInt32(dr["ChangeRetention"]) : 30;
				catalog.CheckForDeletionsOnRescan = SqlOLEDBHelper.DBToBool(dr["CheckForDeletions"]);				
				catalog.DataSteward = dr["CatalogSteward"].ToString().Trim();
				catalog.Email = dr["Email"].ToString().Trim();
				// AllowRepeatingTypesinTaxonomy is taken from the InferTaxonomy column, and
				// UseThesuarus below from UseThesaurus.
				catalog.AllowRepeatingTypesinTaxonomy = SqlOLEDBHelper.DBToBool(dr["InferTaxonomy"]);
				catalog.LastUpdated = dr["LastUpdated"].ToString().Trim();				
				catalog.Phone = dr["Telephone"].ToString().Trim();
				catalog.Provider = dr["Provider"].ToString().Trim();
				catalog.PurgeChangeHistoryOnRescan = SqlOLEDBHelper.DBToBool(dr["PurgeChanges"]);
				catalog.RequiresApproval = SqlOLEDBHelper.DBToBool(dr["RequireApproval"]);
				catalog.IsStronglyDefinedTaxonomy = SqlOLEDBHelper.DBToBool(dr["IsStronglyDefinedTaxonomy"]);
				catalog.UseThesuarus = SqlOLEDBHelper.DBToBool(dr["UseThesaurus"]);
				catalog.ExtendedVersionInfo = dr["VersionInfo"].ToString().Trim();
				catalog.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(dr["Deleted"]));                
				// Both publication modes are cast from integers to PublicationMode without a range
				// check.
				catalog.DefaultPublicationMode = (PublicationMode)SqlOLEDBHelper.DBToInt32(dr["DefaultPublicationMode"]);
                catalog.PublicationMode = (PublicationMode)SqlOLEDBHelper.DBToInt32(dr["PublicationMode"]);
			}
			
			return catalog;			
		}
		#endregion

		/// <summary>
		/// Hydrate a MetadataSources collection from a Sql Server dataset.
		///
		/// </summary>
		/// 
		#region MetadataSource Hydrators
		public static MetadataSources Hydrate(this MetadataSources oObjects, DataSet ds)
		{
			// A new collection is built and returned on each call; rows whose MetadataSource is
			// empty or DBNull are skipped as for catalogs.
			MetadataSources mds = new MetadataSources();
			foreach(DataRow dr in ds.Tables[0].Rows)
			{
				if (dr["MetadataSource"] != null && dr["MetadataSource"].ToString().Length > 0)
				{
					MetadataSource msrc = new MetadataSource();					
					mds.Add(Hydrate(msrc, dr));
				}
			}
			return mds;
		}
		public static MetadataSource Hydrate(this MetadataSource obj, DataRow dr)
		{
			if (obj == null)
			{
				obj = new MetadataSource();
			}
			if (dr["MetadataSource"] != null)
			{
				// ID is parsed as for catalogs: Serogate as trimmed text converted to long.
				obj.ID = SqlOLEDBHelper.DBToLong(dr["Serogate"].ToString().Trim());
				obj.Name = dr["MetadataSource"].ToString().Trim();
				obj.Comments = dr["Comments"].ToString().Trim();
				obj.Description = dr["Description"].ToString().Trim();
				obj.ExtendedInfo = dr["ExtendedInfo"].ToString().Trim();
				obj.VersionInfo = dr["VersionInfo"].ToString().Trim();
				obj.LastUpdated = dr["LastUpdated"].ToString().Trim();
				obj.ChangedBy = dr["ChangedBy"].ToString().Trim();
				obj.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(dr["Deleted"]));
				obj.GUID = dr["GUID"].ToString().Trim();
			}
			return obj;
		}
		#endregion
		
		/// <summary>
		/// Hydrate a DomainMaps collection from a Sql Server dataset.
		///
		/// </summary>
		/// 
		#region DomainMap Hydrators
		public static ILDomainMaps Hydrate(this ILDomainMaps obj, DataSet ds)
		{
			if (obj == null)
			{
				obj = new ILDomainMaps();
			}
			// A new map starts only at a row with a non-empty DomainName. A row whose DomainName
			// is empty or DBNull re-hydrates the previous instance, overwriting its fields from
			// that row, and the same reference is added again; before the first named row, the
			// instance created here is the one used.
			ILDomainMap domain = new ILDomainMap();
			foreach(DataRow dr in ds.Tables[0].Rows)
			{
				if (dr["DomainName"] !=null && dr["DomainName"].ToString().Length > 0)
				{
					domain = new ILDomainMap();
				}
				obj.Add(Hydrate(domain, dr));
			}
			return obj;
		}
		public static ILDomainMap Hydrate(this ILDomainMap obj, DataRow dr)
		{
			if (obj == null)
			{
				obj = new ILDomainMap();
			}
			obj.Name = dr["DomainName"].ToString().Trim();
			// ItemType is read as long and cast to the enum; ID comes from DomainId and ItemID
			// from ItemId, two distinct columns.
			obj.Type = (DomainMappingTypes)SqlOLEDBHelper.DBToLong(dr["ItemType"]);
			obj.ID = SqlOLEDBHelper.DBToInt32(dr["DomainId"]);
			obj.ChangedBy = SqlOLEDBHelper.DBToString(dr["ChangedBy"]);
			obj.LastUpdated = SqlOLEDBHelper.DBToString(dr["LastUpdated"]);
			obj.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(dr["Deleted"]));
			obj.ItemID = SqlOLEDBHelper.DBToInt32(dr["ItemId"]);
			obj.ParentID = SqlOLEDBHelper.DBToInt32(dr["ParentID"]);
			return obj;
		}
		
		#endregion

		/// <summary>
		/// Hydrate a ObjectType collection from a Sql Server dataset.
		///
		/// </summary>
		/// 
		
		#region ObjectType Hydrators
		#region Hydrators for MDT_OBJECTTYPES
		public static ObjectTypes Hydrate(this ObjectTypes obj, DataSet ds)
		{
			if( obj == null )
			{
				obj = new ObjectTypes();
			}

			// Same grouping rule as domain maps: only a row with a non-empty ObjectType starts a
			// new ObjectType, and other rows overwrite and re-add the previous instance.
			ObjectType otp = new ObjectType();
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				if (dr["ObjectType"] !=null && dr["ObjectType"].ToString().Length > 0)
				{
					otp = new ObjectType();
				}
				obj.Add(Hydrate(otp, dr));
			}
			return obj;
		}		
		
		/// <summary>
		/// Hydrate a ObjectType from a  SQlServer table.
		///
		/// </summary>
		/// 
		public static ObjectType Hydrate(this ObjectType obj, DataRow dr)
		{
			if (obj == null)
			{
				obj = new ObjectType();
			}


			// OrganicKey is filled from Serogate while ID comes from ObjectTypeid, so each type
			// carries both a row key and a separate type number.
			obj.OrganicKey = SqlOLEDBHelper.DBToInt32(dr["Serogate"]);
			obj.Name = dr["ObjectType"].ToString().Trim();
			// HasParent and HasChildren use Convert.ToInt32 then ToBoolean, so DBNull throws; 0
			// gives false and any other number true.
			obj.HasParent = Convert.ToBoolean(Convert.ToInt32(dr["HasParent"]));
			obj.HasChildren = Convert.ToBoolean(Convert.ToInt32(dr["HasChildren"]));
			obj.ID = SqlOLEDBHelper.DBToInt32(dr["ObjectTypeid"]);
			obj.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(dr["Deleted"]));
			obj.MetadataDescription = dr["MetadataDescription"].ToString();
			obj.LastUpdated = SqlOLEDBHelper.DBToString(dr["LastUpdated"]);
			obj.ChangedBy = SqlOLEDBHelper.DBToString(dr["ChangedBy"]);
			obj.GUID = SqlOLEDBHelper.DBToString(dr["GUID"]);
			obj.IconID = SqlOLEDBHelper.DBToString(dr["Icon"]);
			return obj;
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Hydrates a Property from a Sql Server row.
		///
		/// </summary>
		/// 
		#region Property Hydrators
		/// <summary>
		/// Hydrates a property from a data row.
		/// </summary>
		/// <param name="prop">Populate this property with data.</param>
		/// <param name="r">A data row to pick the property values out of.</param>
		/// <returns>A populated property.</returns>
		public static Property Hydrate(this Property prop, DataRow r)
		{
			if( prop == null )
			{
				prop = new Property();
			}
			// ID is assigned first because the long-text lookup below needs it.
			prop.ID = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
			prop.Name = r["PropertyName"].ToString().Trim();
            prop.Value = r["PropertyValue"].ToString().Trim();
            // When the stored value is exactly this literal, it is replaced by the text
            // FetchLongPropertyValue returns for this property's ID, costing one extra query per
            // such row.
            if (prop.Value == "Long Text Data")
            {
                prop.Value = new Repository().DAL.FetchLongPropertyValue(prop.ID);
            }
			prop.ChangedBy = SqlOLEDBHelper.DBToString(r["ChangedBy"]);
			prop.LastChanged = SqlOLEDBHelper.DBToString(r["LastUpdated"]);
			prop.ParentObject = SqlOLEDBHelper.DBToInt32(r["ParentObject"]);
			// PropertyType is read as long and cast to the enum without a range check.
			prop.PropertyType = (PropertyTypes)SqlOLEDBHelper.DBToLong(r["PropertyType"]);
			prop.GUID = SqlOLEDBHelper.DBToString(r["GUID"]);
			prop.ParentGUID = SqlOLEDBHelper.DBToString(r["ParentGUID"]);
			prop.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));
			// Two checksums are kept: Checksum and ValueChecksum come from separate columns.
			prop.Checksum = SqlOLEDBHelper.DBToString(r["Checksum"]);
            prop.ValueChecksum = SqlOLEDBHelper.DBToString(r["ValueChecksum"]);
			return prop;
		}
		#endregion
		#region Multi-Property Hydrators
		public static Properties Hydrate(this Properties props, DataSet ds)
		{
			if( props == null )
			{
				props = new Properties();
			}

			Property prop = new Property();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				// Each row gets a fresh Property; the instance made before the loop is replaced on
				// the first pass and never added.
				prop = new Property();
				props.Add(Hydrate(prop, r));
			}
			return props;
		}

		//CustomProperties
		public static CustomProperties Hydrate(this CustomProperties Customprops, DataSet ds, long ParentObjectId)
		{
			if (Customprops == null)
			{
				Customprops = new CustomProperties();
			}

			CustomProperty cp = new CustomProperty();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				cp = new CustomProperty();
				// ParentObjectId is passed unchanged for every row, so all definitions in the set
				// are resolved against the same object.
				Customprops.Add(Hydrate(cp, r, ParentObjectId));
			}
			return Customprops;
		}
		
		public static CustomProperty Hydrate(this CustomProperty oProp, DataRow r, long ParentObjectId)
		{
			if( oProp == null )
			{
				oProp = new CustomProperty();
			}
			oProp.ID = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
			oProp.Name = r["PropertyName"].ToString().Trim();
			oProp.MetadataDescription = r["MetadataPropertyDescription"].ToString().Trim();
			oProp.ParentObjectType = SqlOLEDBHelper.DBToInt32(r["ParentObjectType"]);
			oProp.ParentGUID = r["ParentGUID"].ToString();
			// ValueRequired is set here from PropertyRequired and set again below from the
			// ValueRequired column, so that later column decides the final value.
			oProp.ValueRequired = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["PropertyRequired"]));
			oProp.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));

			// Only a positive ParentObjectId triggers a repository lookup of the current value by
			// this definition's name; when the lookup gives null an empty Property is attached, so
			// property is never null when this method returns.
			if( ParentObjectId > 0 )
			{
				oProp.property = new Repository().GetProperty(ParentObjectId, oProp.Name);
			}

			if( oProp.property == null )
			{
				oProp.property = new Property();
			}
			oProp.InputMask = r["InputMask"].ToString().Trim();
			oProp.Ordinal = SqlOLEDBHelper.DBToInt32(r["Ordinal"]);
			// Split always returns at least one element, so an empty or DBNull ValidValues column
			// yields one empty entry, while "Red;Green" yields two.
			oProp.ValidValues = r["ValidValues"].ToString().Split(';');
			oProp.CustomPropertyType = (CustomPropertyTypes)SqlOLEDBHelper.DBToInt32(r["CustomPropertyType"]);
			oProp.DomainMappingType = (DomainMappingTypes)SqlOLEDBHelper.DBToInt32(r["DomainMappingType"]);
			oProp.ValueRequired = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["ValueRequired"]));
			// DBNull and empty text both print as an empty string, so a missing Disabled or
			// ReadOnly value becomes false instead of reaching the converter.
			oProp.Disabled = ! string.IsNullOrEmpty(r["Disabled"].ToString()) ? Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Disabled"])) : false;
			oProp.ReadOnly = ! string.IsNullOrEmpty(r["ReadOnly"].ToString()) ? Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["ReadOnly"])) : false;
			oProp.DefaultValue = r["DefaultValue"].ToString().Trim();

            // A stored type of 0 or less is inferred from the valid values: one entry, including
            // the single empty one from a blank column, gives TextProperty, and two or more give
            // ValidValueListDropDown; a positive stored type is kept.
            if ((int)oProp.CustomPropertyType <= 0)
            {
                if (oProp.ValidValues.Length == 1)
                {
                    oProp.CustomPropertyType = CustomPropertyTypes.TextProperty;
                }
                else if (oProp.ValidValues.Length > 1)
                {
                    oProp.CustomPropertyType = CustomPropertyTypes.ValidValueListDropDown;
                }
            }


            return oProp;
		}




		public static Property HydrateFromHistory(this Property prop, DataRow r)
		{
			if( prop == null )
			{
				prop = new Property();
			}
			// History rows key the property by PropertyKey and its parent by OrganicKey, and take
			// audit fields from the Object-prefixed columns; no long-text lookup is made, so
			// PropertyValue is used as stored.
			prop.ID = SqlOLEDBHelper.DBToInt32(r["PropertyKey"]);
			prop.Name = r["PropertyName"].ToString().Trim();
			prop.Value = r["PropertyValue"].ToString().Trim();
			prop.ChangedBy = SqlOLEDBHelper.DBToString(r["ObjectChangedBy"]);
			prop.LastChanged = SqlOLEDBHelper.DBToString(r["ObjectLastUpdated"]);
			prop.ParentObject = SqlOLEDBHelper.DBToInt32(r["OrganicKey"]);
			prop.PropertyType = (PropertyTypes)SqlOLEDBHelper.DBToLong(r["PropertyType"]);
			prop.GUID = SqlOLEDBHelper.DBToString(r["GUID"]);
			prop.Deleted = Convert.ToBoolean(SqlOLEDBHelper.DBToInt32(r["Deleted"]));

			// As for objects, Deleted is read both as a boolean and as raw text for the change
			// record.
			prop.Change_Info.DeletedItem = SqlOLEDBHelper.DBToString(r["Deleted"]);
			prop.Change_Info.ChangedItem = SqlOLEDBHelper.DBToString(r["Changed"]);
			prop.Change_Info.NewItem = SqlOLEDBHelper.DBToString(r["New"]);
			prop.Change_Info.ActionedBy = SqlOLEDBHelper.DBToString(r["ApprovedBy"]);
			prop.Change_Info.ChangeComments = SqlOLEDBHelper.DBToString(r["ChangeComments"]);
			prop.Change_Info.CheckSum = SqlOLEDBHelper.DBToString(r["szChecksum"]);
			prop.Change_Info.GUID = SqlOLEDBHelper.DBToString(r["RowGUID"]);
			// Here CMStatus is cast from long directly and IndexKey is narrowed to Int32, whereas
			// the object history mapper keeps IndexKey as long.
			prop.Change_Info.Status = (ChangeInfo.ChangeStatus)SqlOLEDBHelper.DBToLong(r["CMStatus"]);
			prop.Change_Info.TimeStamp = SqlOLEDBHelper.DBToString(r["TimeStamp"]);
			prop.Change_Info.IndexKey = SqlOLEDBHelper.DBToInt32(r["IndexKey"]);
			return prop;
		}
		#endregion
		#region Multi-Property History Hydrators

		public static Properties HydrateFromHistory(this Properties Props, DataSet ds)
		{
			if( Props == null )
			{
				Props = new Properties();
			}
			Property prop = new Property();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				// Each history row becomes its own Property, added in row order.
				prop = new Property();
				Props.Add(HydrateFromHistory(prop, r));
			}
			return Props;
		}
		#endregion


		/// <summary>
		/// Hydrates a Scanners collection from an Sql Server Dataset.
		/// </summary>
		public static SydeVel.ScanEngine.Scanners Hydrate(this SydeVel.ScanEngine.Scanners oScanners, DataSet ds)
		{
			if( oScanners == null )
			{
				oScanners = new SydeVel.ScanEngine.Scanners();
			}
			SydeVel.ScanEngine.Scanner nextProp = new SydeVel.ScanEngine.Scanner();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				// Each row gets its own Scanner, so the instance made before the loop is never
				// added.
				nextProp = new SydeVel.ScanEngine.Scanner();
				oScanners.Add(Hydrate(nextProp, r));
			}
			return oScanners;
		}

		/// <summary>
		/// Hydrates a Scanner from an Sql Server data row.
		/// </summary>
		/// 
		#region scanner hydrators
		public static SydeVel.ScanEngine.Scanner Hydrate(this SydeVel.ScanEngine.Scanner oScanner, DataRow r)
		{
			if( oScanner == null )
			{
				oScanner = new SydeVel.ScanEngine.Scanner();
			}

			// Assembly, AssemblyPath and Key are cleared first; Assembly and AssemblyPath are
			// refilled from the row at the end, so only Key is left empty by this mapper.
			oScanner.Assembly = "";
			oScanner.AssemblyPath = "";
			oScanner.Key = "";
			oScanner.CheckSum= SqlOLEDBHelper.DBToString(r["Checksum"]);
			oScanner.Class = SqlOLEDBHelper.DBToString(r["ScannerClass"]);
			oScanner.Description = SqlOLEDBHelper.DBToString(r["ScannerDescription"]);
			oScanner.EngineBuild = SqlOLEDBHelper.DBToString(r["EngineBuildVersion"]);
			// ID is kept as a string, and Name and ScannerType are both filled from the
			// ScannerType column.
			oScanner.ID = SqlOLEDBHelper.DBToString(r["Serogate"]);
			oScanner.MachineName = SqlOLEDBHelper.DBToString(r["MachineName"]);
			oScanner.Name = SqlOLEDBHelper.DBToString(r["ScannerType"]);
			oScanner.ProgId = SqlOLEDBHelper.DBToString(r["ProgId"]);
			oScanner.ScannerIcon = SqlOLEDBHelper.DBToString(r["ScannerIcon"]);
			oScanner.ScannerType = SqlOLEDBHelper.DBToString(r["ScannerType"]);
			oScanner.Version = SqlOLEDBHelper.DBToString(r["ScannerVersion"]);
			// WizardTab is converted to an integer and back to text, so a stored 2 becomes "2".
			oScanner.WizardTab = SqlOLEDBHelper.DBToInt32(r["WizardTab"]).ToString();
			oScanner.Assembly = SqlOLEDBHelper.DBToString(r["Assembly"]);
			oScanner.AssemblyPath = SqlOLEDBHelper.DBToString(r["AssemblyPath"]);
			return oScanner;
		}
		#endregion

		/// <summary>
		/// Hydrate version info from a data row.
		/// </summary>
		#region version info hydrators
		public static VersionInfo Hydrate(this VersionInfo oVersionInfo, DataRow r)
		{
			if( oVersionInfo == null )
			{
				oVersionInfo = new VersionInfo();
			}
			// Only the repository build and version columns are read; any other VersionInfo
			// members keep what they had.
			oVersionInfo.RepositoryBuild = SqlOLEDBHelper.DBToString(r["ReposBuild"]);
			oVersionInfo.RepositoryVersion = SqlOLEDBHelper.DBToString(r["ReposVersion"]);
			return oVersionInfo;
		}

		#endregion
		#region lineage category hydrators
		public static LineageCategories Hydrate(this LineageCategories lcats, DataSet ds)
		{
			if( lcats == null )
			{
				lcats = new LineageCategories();
			}
			LineageCategory lc = new LineageCategory();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				lc = new LineageCategory();
				// Each row gets a fresh LineageCategory, which the row mapper requires because it
				// does not create one.
				lcats.Add(Hydrate(lc, r));
			}
			return lcats;

		}

		public static LineageCategory Hydrate(this LineageCategory o, DataRow r)
		{
			// There is no null check, so the receiver must be an instance, as the collection
			// overload always supplies.
			o.ID = SqlOLEDBHelper.DBToInt32(r["Serogate"]);
			o.GUID = r["GUID"].ToString().Trim();
			o.LineageCategoryName = r["LineageCategory"].ToString().Trim();
			o.LineageCategoryMetadataDescription = r["LineageCategoryMetadataDescription"].ToString().Trim();
			o.LastUpdated = r["LastUpdated"].ToString().Trim();
			// The lowercase name still finds a Deleted column, since DataColumnCollection lookups
			// ignore case when no two columns differ only by case; the text is trimmed before
			// DBToBool.
			o.Deleted = SqlOLEDBHelper.DBToBool(r["deleted"].ToString().Trim());
			o.Checksum = r["Checksum"].ToString().Trim();
			o.ChangedBy = r["ChangedBy"].ToString().Trim();
			return o;
		}

		#endregion

		#region Category Hydrators
		public static Categories Hydrate(this Categories cats, DataSet ds)
		{
			if( cats == null )
			{
				cats = new Categories();
			}
			Category cat = new Category();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				cat = new Category();
				// Each row gets a fresh Category, added in row order.
				cats.Add(Hydrate(cat, r));
			}
			return cats;
		}

		public static Category Hydrate(this Category oCategory, DataRow r)
		{
			if( oCategory == null )
			{
				oCategory = new Category();
			}
			// CategoryId is the key here, not Serogate; Type uses the same DomainMappingTypes enum
			// as vocabularies and domain maps, read as long.
			oCategory.ID = SqlOLEDBHelper.DBToInt32(r["CategoryId"]);
			oCategory.Name = SqlOLEDBHelper.DBToString(r["CategoryName"]);
			oCategory.Description = SqlOLEDBHelper.DBToString(r["Description"]);
			oCategory.Comments = SqlOLEDBHelper.DBToString(r["Comments"]);
			oCategory.ParentCategoryID = SqlOLEDBHelper.DBToInt32(r["ParentCategoryId"]);
			oCategory.Type = (DomainMappingTypes)SqlOLEDBHelper.DBToLong(r["CategoryType"]);
			oCategory.LastUpdated = SqlOLEDBHelper.DBToString(r["LastUpdated"]);
			oCategory.ChangedBy = SqlOLEDBHelper.DBToString(r["ChangedBy"]);
			// Deleted uses DBToBool directly instead of the integer-then-ToBoolean conversion used
			// by most mappers here.
			oCategory.Deleted = SqlOLEDBHelper.DBToBool(r["Deleted"]);
			oCategory.Guid = SqlOLEDBHelper.DBToString(r["GUID"]);
			oCategory.ParentGUID = SqlOLEDBHelper.DBToString(r["ParentGUID"]);
			return oCategory;
		}
		#endregion
	}
}
#endregion
