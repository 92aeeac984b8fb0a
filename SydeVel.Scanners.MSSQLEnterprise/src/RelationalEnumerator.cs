using SydeVel.API;
using SydeVel.MetaModel;

namespace SydeVel.Scanners.MSSQLEnterprise
{
    /// <summary>
    /// The SQL Server object types of one repository: Initialize creates each (or finds it, by name)
    /// under the category "SQL Server Database Types" and keeps its id for SQLDBEnumerator.
    /// </summary>
    class RelationalEnumerator
    {
        Category SQLDatabaseCategory = new Category("SQL Server Database Types", DomainMappingTypes.ObjectType, "SQL Server Object Types", "Object Types created by the SQL Server Adapter");

        public long SQLServerInstanceTypeId { get; set; }
        public long SQLServerLinkedServerTypeID { get; set; }
        public long SQLServerDatabaseTypeId { get; set; }
        public long SQLServerStoredProcTypeId { get; set; }
        public long SQLServerStoredProcParamTypeId { get; set; }
        public long SQLServerViewTypeId { get; set; }
        public long SQLServerViewColumnTypeId { get; set; }
        public long SQLServerTableTypeId { get; set; }
        public long SQLServerTableColumnTypeId { get; set; }
        public long SQLServerTriggerTypeId { get; set; }
        public long SQLServerForeignKeyTypeId { get; set; }
        public long SQLServerIndexTypeId { get; set; }
        public long SQLServerCheckConstraintTypeId { get; set; }
        public long SQLServerSynonymTypeId { get; set; }
        public long SQLServerRuleTypeId { get; set; }
        public long SQLServerExtendedProcTypeId { get; set; }
        public long SQLServerUserDefinedFunctionTypeId { get; set; }

        public bool Initialize(Repository repository)
        {
            SQLServerInstanceTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Instance", "SQL Server Instance"), SQLDatabaseCategory);
            SQLServerLinkedServerTypeID = repository.UpdateObjectType(new ObjectType("SQL Server Linked Server", "SQL Server Linked Server"), SQLDatabaseCategory);
            SQLServerDatabaseTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Database", "SQL Server Database"), SQLDatabaseCategory);
            SQLServerStoredProcTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Stored Procedure", "SQL Server Stored Procedure"), SQLDatabaseCategory);
            SQLServerStoredProcParamTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Stored Procedure Parameter", "SQL Server Stored Procedure Parameter"), SQLDatabaseCategory);
            SQLServerViewTypeId = repository.UpdateObjectType(new ObjectType("SQL Server View", "SQL Server View"), SQLDatabaseCategory);
            SQLServerViewColumnTypeId = repository.UpdateObjectType(new ObjectType("SQL Server View Column", "SQL Server View Column"), SQLDatabaseCategory);
            SQLServerTableTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Table", "SQL Server Table"), SQLDatabaseCategory);
            SQLServerTableColumnTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Table Column", "SQL Server Table Column"), SQLDatabaseCategory);
            SQLServerTriggerTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Trigger", "SQL Server Trigger"), SQLDatabaseCategory);
            SQLServerForeignKeyTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Foreign Key", "SQL Server Foreign Key"), SQLDatabaseCategory);
            SQLServerIndexTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Index", "SQL Server Index"), SQLDatabaseCategory);
            SQLServerCheckConstraintTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Check Constraint", "SQL Server Check Constraint"), SQLDatabaseCategory);
            SQLServerSynonymTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Synonym", "SQL Server Synonym"), SQLDatabaseCategory);
            SQLServerRuleTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Rule", "SQL Server Rule"), SQLDatabaseCategory);
            SQLServerExtendedProcTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Extended Stored Procedure", "SQL Server Extended Stored Procedure"), SQLDatabaseCategory);
            SQLServerUserDefinedFunctionTypeId = repository.UpdateObjectType(new ObjectType("SQL Server Function", "SQL Server Function"), SQLDatabaseCategory);
            return true;
        }
    }
}
