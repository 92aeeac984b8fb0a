// Stand-in for Microsoft.Data.ConnectionUI, the data connection dialog library (not served).
// Holds the data sources, providers and connection-property types the suite names.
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
	}

	public class DataSource
	{
		public DataSource(string name, string displayName)
		{
			Name = name;
			DisplayName = displayName;
		}

		public string Name { get; private set; }
		public string DisplayName { get; private set; }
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
