/*
 * Registers a fixed set of Oracle object types in a SydeVel repository under one shared category,
 * keeps the returned type ids, and uses them to build source-to-target lineage mappings from
 * Oracle schema objects to other metadata objects. Initialize stores the repository and fills the
 * type-id properties, and both mapping methods read these. Initialize therefore has to run first,
 * or the mapping methods dereference a null repository and pass type ids of zero. Each mapping
 * method reads the connection object's source database and server names, resolves the Oracle
 * object through a chain of parent ids, and hands the pair to the scanner's MetadataMapper.
 */
using System;
using System.Windows.Forms;
using API = SydeVel.API;
using MetaModel = SydeVel.MetaModel;
using Scan = SydeVel.ScanEngine;
using System.Data;
using Oracle.ManagedDataAccess.Client;
using System.Data.OleDb;

namespace OracleSchemaAdapter
{
    class OracleRelationalEnumerator
    {
        /// <summary>
        /// Set only by Initialize; every other method here dereferences it.
        /// </summary>
        SydeVel.API.Repository repository;

        /// <summary>
        /// Passed with every type registration in Initialize, so all the Oracle types registered
        /// there share this single category.
        /// </summary>
        SydeVel.MetaModel.Category SQLDatabaseCategory = new SydeVel.MetaModel.Category("Oracle Database Types", SydeVel.MetaModel.DomainMappingTypes.ObjectType, "Oracle Object Types", "Object Types created by the Oracle Adapter");

        /// <summary>
        /// Each id holds what repository.UpdateObjectType returned for the matching type in
        /// Initialize and stays 0 until that runs.
        /// </summary>
        public long OracleInstanceTypeId { get; set; }
        public long OracleDatabaseTypeId { get; set; }
        public long OracleStoredProcTypeId { get; set; }
        public long OracleStoredProcParamTypeId { get; set; }
        public long OracleViewTypeId { get; set; }
        public long OracleMaterializedViewTypeId { get; set; }
        public long OracleViewColumnTypeId { get; set; }
        public long OracleTableTypeId { get; set; }
        public long OracleTableColumnTypeId { get; set; }
        public long OracleTriggerTypeId { get; set; }
        public long OracleForeignKeyTypeId { get; set; }
        public long OracleIndexTypeId { get; set; }
        public long OracleCheckConstraintTypeId { get; set; }
        public long OracleSynonymTypeId { get; set; }
        public long OracleRuleTypeId { get; set; }
        public long OracleExtendedProcTypeId { get; set; }
        public long OracleUserDefinedFunctionTypeId { get; set; }
        public long OracleSequenceTypeID { get; set; }
        public long OraclePackageTypeID { get; set; }
        public long OracleConstraintTypeID { get; set; }

        public class ObjectTypes
        {
            public const string Table = "Table";
            public const string Procedure = "Procedure";
            public const string Function = "Function";
        }

        /// <summary>
        /// Initialize-
        /// Create several object types that are necessary to describe Oracle database objects.
        /// </summary>
        public bool Initialize(SydeVel.API.Repository repository)
        {
            // Kept so that the mapping methods later resolve objects in the same repository the
            // types were registered in.
            this.repository = repository;

            // Each call pairs a new ObjectType with the shared category and keeps the returned id;
            // only this listener type uses a second constructor argument that differs from its
            // first.
            OracleInstanceTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Listener", "Oracle Instance"), SQLDatabaseCategory);
            OracleDatabaseTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Database Schema", "Oracle Database Schema"), SQLDatabaseCategory);
            OracleStoredProcTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Stored Procedure", "Oracle Stored Procedure"), SQLDatabaseCategory);
            OracleStoredProcParamTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Stored Procedure Parameter", "Oracle Stored Procedure Parameter"), SQLDatabaseCategory);
            OracleViewTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle View", "Oracle View"), SQLDatabaseCategory);
            OracleMaterializedViewTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Materialized View", "Oracle Materialized View"), SQLDatabaseCategory);
            OracleViewColumnTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle View Column", "Oracle View Column"), SQLDatabaseCategory);
            OracleTableTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Table", "Oracle Table"), SQLDatabaseCategory);
            OracleTableColumnTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Table Column", "Oracle Table Column"), SQLDatabaseCategory);
            OracleTriggerTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Trigger", "Oracle Trigger"), SQLDatabaseCategory);
            OracleForeignKeyTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Foreign Key", "Oracle Foreign Key"), SQLDatabaseCategory);
            OracleIndexTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Index", "Oracle Index"), SQLDatabaseCategory);
            OracleCheckConstraintTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Check Constraint", "Oracle Check Constraint"), SQLDatabaseCategory);
            OracleSynonymTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Synonym", "Oracle Synonym"), SQLDatabaseCategory);
            OracleRuleTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Rule", "Oracle Rule"), SQLDatabaseCategory);
            OracleUserDefinedFunctionTypeId = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Function", "Oracle Function"), SQLDatabaseCategory);
            OracleSequenceTypeID = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Sequence", "Oracle Sequence"), SQLDatabaseCategory);
            OraclePackageTypeID = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Package", "Oracle Package"), SQLDatabaseCategory);
            OracleConstraintTypeID = repository.UpdateObjectType(new MetaModel.ObjectType("Oracle Constraint", "Oracle Constraint"), SQLDatabaseCategory);
            // Returns true unconditionally; none of the registration results above is checked.
            return true;
        }

        /// <summary>
        /// Registers a type by name alone, without the shared category that Initialize uses.
        /// </summary>
        private void AddRelationalObjectType(string type)
        {
            repository.UpdateObjectType(type);
        }

        /// <summary>
        /// MapOracleSourceRelationalColumn-
        /// Typically used to create 'lineage mappings' from column to another object
        /// </summary>
        public void MapOracleSourceRelationalColumn(long connectionID, long ObjectID, string ObjectName, long OracleRelationalObjectTypeId, string Parent, Scan.ScannerArguments ScanArgs, Scan.MetadataMapper MetadataMapper)
        {
            // The connection's metadata object supplies the RelationalSourceDatabase and
            // RelationalSourceServer entries read from its PropertyCollection below.
            MetaModel.MetadataObject objectProperties = repository.GetMetadataObject(connectionID);
            // The database is the root of the chain, with parent id 0. Its own name comes from
            // RelationalSourceDatabase, and the server name fills the slot that the later calls
            // fill with the parent's name.
            long OracleDatabaseId = repository.GetMetadataObject(OracleDatabaseTypeId, ScanArgs.DataSource, ScanArgs.Catalog, objectProperties.PropertyCollection["RelationalSourceDatabase"], objectProperties.PropertyCollection["RelationalSourceServer"], 0);
            // The table named by Parent is resolved under the database, with the database name in
            // the parent-name slot and OracleDatabaseId as the parent id.
            long tableId = repository.GetMetadataObject(OracleTableTypeId, ScanArgs.DataSource, ScanArgs.Catalog, Parent, objectProperties.PropertyCollection["RelationalSourceDatabase"], OracleDatabaseId);
            // The column is resolved one level lower, under tableId, with the caller's type id;
            // for schema HR, table EMP and column ID the chain is HR (parent 0), then EMP under
            // HR, then ID under EMP.
            long ObjectId = repository.GetMetadataObject(OracleRelationalObjectTypeId, ScanArgs.DataSource, ScanArgs.Catalog, ObjectName, Parent, tableId);
            // The resolved Oracle id is the mapping's source and the caller's ObjectID its target;
            // the local ObjectId and the parameter ObjectID differ only in case. The label is
            // "Source " plus the repository's name for the type id, for example "Source Oracle
            // Table Column" when that column type id is passed.
            MetadataMapper.CreateMapping(ObjectId, ObjectID, Scan.MetadataMapper.MappingTypes.SourceToTarget, "Source " + repository.GetObjectTypeNameFromObjectTypeID(OracleRelationalObjectTypeId));
        }

        /// <summary>
        /// Does the same as MapOracleSourceRelationalColumn, but for an object resolved directly
        /// under the database rather than under a table, so it takes no Parent name.
        /// </summary>
        public void MapOracleSourceRelationalObject(long connectionID, long ObjectID, string ObjectName, long OracleRelationalObjectTypeId, Scan.ScannerArguments ScanArgs, Scan.MetadataMapper MetadataMapper)
        {
            MetaModel.MetadataObject objectProperties = repository.GetMetadataObject(connectionID);
            long OracleDatabaseId = repository.GetMetadataObject(OracleDatabaseTypeId, ScanArgs.DataSource, ScanArgs.Catalog, objectProperties.PropertyCollection["RelationalSourceDatabase"], objectProperties.PropertyCollection["RelationalSourceServer"], 0);
            // The object's parent-name slot holds the database name and its parent id is
            // OracleDatabaseId, which skips the table level used for columns.
            long ObjectId = repository.GetMetadataObject(OracleRelationalObjectTypeId, ScanArgs.DataSource, ScanArgs.Catalog, ObjectName, objectProperties.PropertyCollection["RelationalSourceDatabase"], OracleDatabaseId);
            // The mapping direction and the label follow the same rule as in the column method.
            MetadataMapper.CreateMapping(ObjectId, ObjectID, Scan.MetadataMapper.MappingTypes.SourceToTarget, "Source " + repository.GetObjectTypeNameFromObjectTypeID(OracleRelationalObjectTypeId));
        }
    }
}
