/*
 * Reads scanner records for the current machine from the Scanners table and maps them onto Scanner
 * objects through ModelHydration. It also keeps the rows that tie a profile name to file types in
 * OrganicFileTypesProfile. Read queries are built as SQL text and run through DbManager. Writes
 * use parameterized OleDb commands against the repository connection string. Updating a profile
 * first deletes its rows, then inserts one row per file type.
 */
namespace SydeVel.MetadataRepository
{
    using System;
    using System.Web;
    using System.Xml.Serialization;
    using System.Data;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using SydeVel.ScanEngine;
    using SydeVel.MetaModel.Data;
    using SydeVel.ApplicationFramework;
    using SydeVel.DataAccess;

    public class AdaptersRepository : RepositoryBase, IRepository<Scanner>
    {
        /// <summary>
        /// Returns the first matching row for this machine hydrated into a new Scanner, or null
        /// when the query gives no DataSet or no rows.
        /// </summary>
        public Scanner GetScanner(string CatalogProviderType)
        {
            Scanner scanner = new Scanner();
            // Single quotes in the type are doubled so the value stays inside the string literal,
            // and a null type becomes an empty string.
            string query = "select * from Scanners where ScannerType = '" + (CatalogProviderType ?? string.Empty).Replace("'", "''") + "' AND MachineName='" + Environment.MachineName.ToString() + "'";
            DataSet sourceData = DbManager.ExecuteDataSet(CommandType.Text, query);
            if (sourceData != null)
            {
                if (sourceData.Tables[0].Rows.Count > 0)
                {
                    return ModelHydration.Hydrate(scanner, sourceData.Tables[0].Rows[0]);

                }
                {
                    return null;
                }

            }
            else
                return null;
        }

        public Scanners GetScanners()
        {
            Scanners collection = new Scanners();
            // Only rows marked WizardTab '1' for this machine are returned, sorted by ScannerType.
            string query = "select * from Scanners where MachineName = '" + Environment.MachineName.ToString() + "' AND WizardTab = '1' ORDER BY ScannerType";
            DataSet sourceData = DbManager.ExecuteDataSet(CommandType.Text, query);
            return ModelHydration.Hydrate(collection, sourceData);
        }


        public Scanners GetAdapters()
        {
            Scanners collection = new Scanners();
            // Same filter as GetScanners, narrowed to rows whose ProgId is the generic .NET
            // adapter proxy.
            string query = "select * from Scanners where MachineName = '" + Environment.MachineName.ToString() + "' AND WizardTab = '1' AND ProgId='ILGenericNetAdapterProxy.ILScanner' ORDER BY ScannerType";
            DataSet sourceData = DbManager.ExecuteDataSet(CommandType.Text, query);
            return ModelHydration.Hydrate(collection, sourceData);
        }

        public void UpdateScanProfile(string FileType, string ProfileName)
        {
            // Deleting the profile's rows first makes this a replace rather than an append.
            RemoveScanProfile(ProfileName);
            OleDbCommand cmd = new OleDbCommand();
            // OleDb binds ? placeholders by position, so the parameters must be added in column
            // order.
            cmd.CommandText = "INSERT INTO OrganicFileTypesProfile(" +
                            "FileType, ProfileName, Serogate) " +
                            "VALUES (?, ?, ?)";
            cmd.Parameters.Add(new OleDbParameter("FileType", System.Data.OleDb.OleDbType.VarWChar, 10, "FileType"));
            cmd.Parameters.Add(new OleDbParameter("ProfileName", System.Data.OleDb.OleDbType.VarWChar, 35, "ProfileName"));
            cmd.Parameters.Add(new OleDbParameter("Serogate", System.Data.OleDb.OleDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((byte)(18)), ((byte)(0)), "Serogate", System.Data.DataRowVersion.Current, null));

            // Each comma-separated entry becomes its own row, so "a,b" inserts two rows with the
            // same ProfileName.
            string[] items = FileType.Split(',');
            foreach (string i in items)
            {
                cmd.Parameters["FileType"].Value = i;
                cmd.Parameters["ProfileName"].Value = ProfileName;
                // A new key is read for each row, so every inserted row gets its own Serogate
                // value.
                cmd.Parameters["Serogate"].Value = GetNextKey.ToString().Trim();
                SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);
            }

        }
        public void RemoveScanProfile(string profilename)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "DELETE FROM OrganicFileTypesProfile " +
                            "WHERE (ProfileName = ?)";
            cmd.Parameters.Add(new OleDbParameter("ProfileName", System.Data.OleDb.OleDbType.VarWChar, 35, "ProfileName"));
            cmd.Parameters["ProfileName"].Value = profilename;
            SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);
        }
    }
}
