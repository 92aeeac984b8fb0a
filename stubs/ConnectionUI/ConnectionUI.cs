// Stand-in for Microsoft.Data.ConnectionUI, the data connection dialog library (not served).
// Holds the data sources, providers and connection-property types the suite names; the dialog is
// in DataConnectionDialog.cs.
using System.Collections.Generic;
using System.Data.Common;

namespace Microsoft.Data.ConnectionUI
{
	public class DataProvider
	{
		public DataProvider(string name, string displayName)
		{
			Name = name;
			DisplayName = displayName;
		}

		public string Name { get; private set; }
		public string DisplayName { get; private set; }

		public static DataProvider SqlDataProvider { get; } = new DataProvider("System.Data.SqlClient", ".NET Framework Data Provider for SQL Server");
		public static DataProvider OleDBDataProvider { get; } = new DataProvider("System.Data.OleDb", ".NET Framework Data Provider for OLE DB");
	}

	public class DataSource
	{
		public DataSource(string name, string displayName)
		{
			Name = name;
			DisplayName = displayName;
			Providers = new List<DataProvider>();
		}

		public string Name { get; private set; }
		public string DisplayName { get; private set; }
		public ICollection<DataProvider> Providers { get; private set; }

		public static DataSource SqlDataSource { get; } = new DataSource("MicrosoftSqlServer", "Microsoft SQL Server") { Providers = { DataProvider.SqlDataProvider, DataProvider.OleDBDataProvider } };
	}

	/// <summary>The properties of one connection, kept as its connection string.</summary>
	public class AdoDotNetConnectionProperties
	{
		public AdoDotNetConnectionProperties() { ConnectionStringBuilder = new DbConnectionStringBuilder(); }
		public DbConnectionStringBuilder ConnectionStringBuilder { get; private set; }
		public override string ToString() { return ConnectionStringBuilder.ConnectionString; }
	}

	public class OdbcConnectionProperties : AdoDotNetConnectionProperties { }
	public class OleDBConnectionProperties : AdoDotNetConnectionProperties { }
	public class OleDBSpecializedConnectionProperties : OleDBConnectionProperties { }
	public class OleDBAccessConnectionProperties : OleDBSpecializedConnectionProperties { }
	public class OleDBOracleConnectionProperties : OleDBSpecializedConnectionProperties { }
	public class OleDBSqlConnectionProperties : OleDBSpecializedConnectionProperties { }
	public class OracleConnectionProperties : AdoDotNetConnectionProperties { }
	public class SqlConnectionProperties : AdoDotNetConnectionProperties { }
	public class SqlFileConnectionProperties : SqlConnectionProperties { }
}
