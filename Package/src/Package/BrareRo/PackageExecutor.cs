using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace Package.BrareRo
{
	/// <summary>
	/// Runs the package: makes the database (CREATE DATABASE on the server's master database, with
	/// the Advanced options) or takes an existing one (upgrade), then runs the repository script
	/// (Database\Repository.sql beside the program) against it in one transaction, statement by
	/// statement, reporting each through Status. FormSelectDatabase writes the settings back.
	/// </summary>
	internal class PackageExecutor : IProgressExecutor
	{
		private string m_ServerName = string.Empty;
		private string m_UserName = string.Empty;
		private string m_Password = string.Empty;
		private bool m_IntegratedSecurity = true;
		private bool m_MakeDatabase = true;
		private string m_DatabaseName = string.Empty;
		private bool m_Quiet = false;
		private DatabaseProperties m_DatabaseProperties = new DatabaseProperties();
		private volatile bool m_Cancel = false;

		public event ProgressStatusEventHandler Status;

		public string ServerName
		{
			get {return m_ServerName;}
			set {m_ServerName = value;}
		}

		public string UserName
		{
			get {return m_UserName;}
			set {m_UserName = value;}
		}

		public string Password
		{
			get {return m_Password;}
			set {m_Password = value;}
		}

		public bool IntegratedSecurity
		{
			get {return m_IntegratedSecurity;}
			set {m_IntegratedSecurity = value;}
		}

		/// <summary>True: make a new database; false: upgrade an existing one.</summary>
		public bool MakeDatabase
		{
			get {return m_MakeDatabase;}
			set {m_MakeDatabase = value;}
		}

		public string DatabaseName
		{
			get {return m_DatabaseName;}
			set {m_DatabaseName = value;}
		}

		/// <summary>A quiet run ends without the closing message.</summary>
		public bool Quiet
		{
			get {return m_Quiet;}
			set {m_Quiet = value;}
		}

		public DatabaseProperties DatabaseProperties
		{
			get {return m_DatabaseProperties;}
			set {m_DatabaseProperties = value;}
		}

		/// <summary>The repository script the package runs.</summary>
		public string ScriptFile
		{
			get {return Path.Combine(Path.GetDirectoryName(typeof(PackageExecutor).Assembly.Location), "Database", "Repository.sql");}
		}

		public void CancelExecution()
		{
			m_Cancel = true;
		}

		public void Execute()
		{
			m_Cancel = false;
			// The script is written so that it splits on ';' (none in its literals or comments).
			List<string> statements = new List<string>();
			foreach (string statement in File.ReadAllText(ScriptFile).Split(';'))
			{
				if (statement.Trim().Length > 0)
					statements.Add(statement);
			}

			if (m_MakeDatabase)
			{
				OnStatus(string.Format("Creating database '{0}' on server '{1}'", m_DatabaseName, m_ServerName), 1);
				using (OleDbConnection connection = new OleDbConnection(GetConnectionString("master")))
				{
					connection.Open();
					foreach (string sql in GetCreateDatabaseSql())
					{
						using (OleDbCommand command = new OleDbCommand(sql, connection))
							command.ExecuteNonQuery();
					}
				}
			}

			using (OleDbConnection connection = new OleDbConnection(GetConnectionString(m_DatabaseName)))
			{
				connection.Open();
				using (OleDbTransaction transaction = connection.BeginTransaction())
				{
					for (int i = 0; i < statements.Count; i++)
					{
						if (m_Cancel)
							throw new ProgressCancelException("Execution cancelled");
						using (OleDbCommand command = new OleDbCommand(statements[i], connection))
						{
							command.Transaction = transaction;
							command.ExecuteNonQuery();
						}
						OnStatus(string.Format("Running the repository script on '{0}': statement {1} of {2}", m_DatabaseName, i + 1, statements.Count), (i + 1) * 100 / statements.Count);
					}
					transaction.Commit();
				}
			}
		}

		private void OnStatus(string message, int percentage)
		{
			ProgressStatusEventHandler status = Status;
			if (status != null)
				status(this, new ProgressStatusEventArgs(message, percentage));
		}

		private string GetConnectionString(string databaseName)
		{
			DbConnectionStringBuilder qConnect = new DbConnectionStringBuilder();
			qConnect["Provider"] = "SQLOLEDB";
			qConnect["Data Source"] = m_ServerName;
			qConnect["Initial Catalog"] = databaseName;
			if (m_IntegratedSecurity)
				qConnect["Integrated Security"] = "SSPI";
			else
			{
				qConnect["User ID"] = m_UserName;
				qConnect["Password"] = m_Password;
			}
			return qConnect.ConnectionString;
		}

		/// <summary>
		/// CREATE DATABASE with the Advanced options, then the options SQL Server sets only by ALTER
		/// DATABASE. Names and file names cannot be parameters here: they are quoted.
		/// </summary>
		private List<string> GetCreateDatabaseSql()
		{
			List<string> sql = new List<string>();
			string name = "[" + m_DatabaseName.Replace("]", "]]") + "]";
			StringBuilder create = new StringBuilder("CREATE DATABASE " + name);
			if (m_DatabaseProperties.DatabaseLocation != string.Empty)
			{
				create.AppendFormat(" ON PRIMARY (NAME = {0}, FILENAME = {1}", Literal(m_DatabaseName), Literal(Path.Combine(m_DatabaseProperties.DatabaseLocation, m_DatabaseName + ".mdf")));
				if (m_DatabaseProperties.DatabaseSize != string.Empty)
					create.AppendFormat(", SIZE = {0}MB", int.Parse(m_DatabaseProperties.DatabaseSize));
				create.Append(")");
			}
			if (m_DatabaseProperties.LogLocation != string.Empty)
				create.AppendFormat(" LOG ON (NAME = {0}, FILENAME = {1})", Literal(m_DatabaseName + "_log"), Literal(Path.Combine(m_DatabaseProperties.LogLocation, m_DatabaseName + "_log.ldf")));
			if (m_DatabaseProperties.Collate != string.Empty)
				create.Append(" COLLATE " + m_DatabaseProperties.Collate);
			sql.Add(create.ToString());

			if (m_DatabaseProperties.RecoveryMode != string.Empty && m_DatabaseProperties.RecoveryMode != "DEFAULT")
				sql.Add("ALTER DATABASE " + name + " SET RECOVERY " + m_DatabaseProperties.RecoveryMode);
			if (m_DatabaseProperties.CompatibilityLevel != 0)
				sql.Add("ALTER DATABASE " + name + " SET COMPATIBILITY_LEVEL = " + m_DatabaseProperties.CompatibilityLevel);
			return sql;
		}

		private static string Literal(string text)
		{
			return "N'" + text.Replace("'", "''") + "'";
		}
	}
}
