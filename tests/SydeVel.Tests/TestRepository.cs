using System;
using System.IO;
using Mono.Data.Sqlite;
using SydeVel.ApplicationFramework;

namespace SydeVel.Tests
{
    /// <summary>
    /// A fresh repository from the shipped script, made the current one the way the programs do
    /// (Configuration.SetRepositoryConnectionString writes Config.xml and the running values).
    /// </summary>
    static class TestRepository
    {
        public static string Create()
        {
            string server = Path.Combine(Path.GetTempPath(), "SydeVelTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(server);
            string script = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(TestRepository).Assembly.Location), "Database", "Repository.sql"));
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(server, "Repository.db")))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = script;
                    command.ExecuteNonQuery();
                }
            }
            string connect = "Provider=SQLOLEDB;Data Source=" + server + ";Initial Catalog=Repository;User ID=admin;Password=admin";
            Configuration.SetRepositoryConnectionString(connect);
            return connect;
        }
    }
}
