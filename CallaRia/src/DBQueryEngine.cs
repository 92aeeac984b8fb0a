/*
 * Reads the repository version and build from the Serogates table and turns the first row into a
 * VersionInfo. FetchRepositoryVersion runs the query, and GetRepositoryVersionInfo hydrates its
 * result.
 */
using System.Data;
using System.Data.SqlClient;
using SydeVel.DataAccess;
using SydeVel.MetaModel;
using SydeVel.MetaModel.Data;


namespace CallaRia
{
    public class DBQueryEngine
    {

        public VersionInfo GetRepositoryVersionInfo(string ConnectionString)
        {
            DataSet ds = FetchRepositoryVersion(ConnectionString);
            VersionInfo _versionInfo = new VersionInfo();

            // A null dataset means the query returned no rows, so the result is null; when there
            // are several rows, only the first is used.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
                return (ModelHydration.Hydrate(_versionInfo, ds.Tables[0].Rows[0]));
            else
                return null;
        }

        public DataSet FetchRepositoryVersion(string ConnectionString)
        {
            string SQLText = "select ReposVersion,ReposBuild from Serogates";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConnectionString, CommandType.Text, SQLText);

            if (ds.Tables[0].Rows.Count > 0)
                return ds;
            else
                return null;
        }
    }
}
