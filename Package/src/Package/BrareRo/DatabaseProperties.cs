using System;

namespace Package.BrareRo
{
	/// <summary>
	/// The options for a new database that the Advanced dialog edits (FormDatabaseProperties). An
	/// empty text, recovery model "DEFAULT" and compatibility level 0 leave the choice to the
	/// server.
	/// </summary>
	internal class DatabaseProperties
	{
		private string m_DatabaseSize = string.Empty;
		private string m_DatabaseLocation = string.Empty;
		private string m_LogLocation = string.Empty;
		private string m_FilestreamLocation = string.Empty;
		private string m_Collate = string.Empty;
		private string m_RecoveryMode = "DEFAULT";
		private int m_CompatibilityLevel = 0;

		public DatabaseProperties()
		{
		}

		public DatabaseProperties(DatabaseProperties databaseProperties)
		{
			m_DatabaseSize = databaseProperties.DatabaseSize;
			m_DatabaseLocation = databaseProperties.DatabaseLocation;
			m_LogLocation = databaseProperties.LogLocation;
			m_FilestreamLocation = databaseProperties.FilestreamLocation;
			m_Collate = databaseProperties.Collate;
			m_RecoveryMode = databaseProperties.RecoveryMode;
			m_CompatibilityLevel = databaseProperties.CompatibilityLevel;
		}

		/// <summary>The initial size of the data file in MB, as typed.</summary>
		public string DatabaseSize
		{
			get {return m_DatabaseSize;}
			set {m_DatabaseSize = value;}
		}

		/// <summary>The folder of the data file.</summary>
		public string DatabaseLocation
		{
			get {return m_DatabaseLocation;}
			set {m_DatabaseLocation = value;}
		}

		/// <summary>The folder of the log file.</summary>
		public string LogLocation
		{
			get {return m_LogLocation;}
			set {m_LogLocation = value;}
		}

		public string FilestreamLocation
		{
			get {return m_FilestreamLocation;}
			set {m_FilestreamLocation = value;}
		}

		/// <summary>The collation name.</summary>
		public string Collate
		{
			get {return m_Collate;}
			set {m_Collate = value;}
		}

		/// <summary>BULK_LOGGED, FULL, SIMPLE or DEFAULT.</summary>
		public string RecoveryMode
		{
			get {return m_RecoveryMode;}
			set {m_RecoveryMode = value;}
		}

		/// <summary>70, 80, 90, 100 or 110 (SQL Server 7 to 2012).</summary>
		public int CompatibilityLevel
		{
			get {return m_CompatibilityLevel;}
			set {m_CompatibilityLevel = value;}
		}
	}
}
