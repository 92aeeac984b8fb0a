using System;
using System.Data;

namespace SydeVel.DataAccess
{
	/// <summary>
	/// The connection and command helper the repository classes hold: one connection per
	/// instance, commands built through DBManagerFactory for the chosen provider.
	/// </summary>
	public interface IDBManager : IDisposable
	{
		DataProvider ProviderType { get; set; }
		string ConnectionString { get; set; }
		void Open();
		void Close();
		void CreateParameters(int paramsCount);
		void AddParameters(int index, string paramName, object objValue);
		DataSet ExecuteDataSet(CommandType commandType, string commandText);
		object ExecuteScalar(CommandType commandType, string commandText);
		int ExecuteNonQuery(CommandType commandType, string commandText);
	}

	public sealed class DBManager : IDBManager
	{
		private IDbConnection idbConnection;
		private IDbDataParameter[] idbParameters;

		public DBManager(DataProvider providerType)
		{
			ProviderType = providerType;
		}

		public DBManager(DataProvider providerType, string connectionString) : this(providerType)
		{
			ConnectionString = connectionString;
		}

		public DataProvider ProviderType { get; set; }

		public string ConnectionString { get; set; }

		/// <summary>
		/// Opens a new connection for the current provider and connection string; a connection
		/// already open is closed first, so Open can follow Dispose.
		/// </summary>
		public void Open()
		{
			Close();
			idbConnection = DBManagerFactory.GetConnection(ProviderType);
			idbConnection.ConnectionString = ConnectionString;
			idbConnection.Open();
		}

		public void Close()
		{
			if (idbConnection != null)
			{
				idbConnection.Dispose();
				idbConnection = null;
			}
		}

		public void Dispose()
		{
			Close();
			idbParameters = null;
		}

		/// <summary>
		/// Prepares the parameters of the next command; they are used once, then dropped.
		/// </summary>
		public void CreateParameters(int paramsCount)
		{
			idbParameters = DBManagerFactory.GetParameters(ProviderType, paramsCount);
		}

		public void AddParameters(int index, string paramName, object objValue)
		{
			if (index < idbParameters.Length)
			{
				idbParameters[index].ParameterName = paramName;
				idbParameters[index].Value = objValue ?? DBNull.Value;
			}
		}

		private IDbCommand PrepareCommand(CommandType commandType, string commandText)
		{
			if (idbConnection == null)
			{
				Open();
			}
			IDbCommand command = DBManagerFactory.GetCommand(ProviderType);
			command.Connection = idbConnection;
			command.CommandText = commandText;
			command.CommandType = commandType;
			if (idbParameters != null)
			{
				foreach (IDbDataParameter parameter in idbParameters)
				{
					command.Parameters.Add(parameter);
				}
				idbParameters = null;
			}
			return command;
		}

		public DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
			using (IDbCommand command = PrepareCommand(commandType, commandText))
			{
				IDbDataAdapter adapter = DBManagerFactory.GetDataAdapter(ProviderType);
				adapter.SelectCommand = command;
				DataSet dataSet = new DataSet();
				adapter.Fill(dataSet);
				return dataSet;
			}
		}

		public object ExecuteScalar(CommandType commandType, string commandText)
		{
			using (IDbCommand command = PrepareCommand(commandType, commandText))
			{
				return command.ExecuteScalar();
			}
		}

		public int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			using (IDbCommand command = PrepareCommand(commandType, commandText))
			{
				return command.ExecuteNonQuery();
			}
		}
	}
}
