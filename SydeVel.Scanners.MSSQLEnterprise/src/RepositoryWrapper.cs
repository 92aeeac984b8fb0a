using System.Data.SqlClient;
using SydeVel.API;
using SydeVel.MetaModel;

namespace SydeVel.Scanners.MSSQLEnterprise
{
    /// <summary>
    /// Makes sure the SQL Server being scanned is known to the repository: the server as a
    /// metadata source, its database as a catalog of that source (each made when missing).
    /// </summary>
    class RepositoryWrapper
    {
        private Repository repository = new Repository();

        public MetadataSource GetServer(SqlConnectionStringBuilder connection)
        {
            MetadataSource server = repository.GetMetadataSource(connection.DataSource);
            if (server == null)
            {
                repository.UpdateDataSource(new MetadataSource(connection.DataSource, "SQL Server " + connection.DataSource));
                server = repository.GetMetadataSource(connection.DataSource);
            }
            return server;
        }

        public Catalog GetDatabase(SqlConnectionStringBuilder connection)
        {
            Catalog database = repository.GetMetadataCatalog(connection.DataSource, connection.InitialCatalog);
            if (database == null)
            {
                repository.UpdateCatalogLite(new Catalog(connection.DataSource, connection.InitialCatalog, "SQL Server database " + connection.InitialCatalog, true));
                database = repository.GetMetadataCatalog(connection.DataSource, connection.InitialCatalog);
            }
            return database;
        }
    }
}
