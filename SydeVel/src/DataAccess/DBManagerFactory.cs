/*
 * Maps a DataProvider value to new, unconfigured ADO.NET objects for SQL Server, OLE DB, ODBC or
 * Oracle. The objects are returned through the provider-neutral System.Data interfaces, so callers
 * can write one code path for every backend. The class has no state and a private constructor, so
 * it is used only through its static methods. Each call creates a fresh object, and callers must
 * combine objects made for the same provider. For a provider value outside the switch, most
 * methods return null rather than throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using Oracle.ManagedDataAccess.Client;

namespace SydeVel.DataAccess
{
#pragma warning disable 1591
    public sealed class DBManagerFactory
	{
	    private DBManagerFactory(){}

		/// <summary>
		/// The connection comes back unopened and has no connection string; the caller sets
		/// ConnectionString and calls Open.
		/// </summary>
		public static IDbConnection GetConnection(DataProvider providerType)
		{
			IDbConnection connection = null;

			switch ( providerType )
			{
				case DataProvider.SqlServer:
					connection = new SqlConnection();
					break;
				case DataProvider.OleDb:
					connection = new OleDbConnection();
					break;
				case DataProvider.Odbc:
					connection = new OdbcConnection();
					break;
				case DataProvider.Oracle:
					connection = new OracleConnection();
					break;
				default:
				{
					return null;
				}
			}
			return connection;
		}
		public static IDbCommand GetCommand(DataProvider providerType)
		{
			switch ( providerType )
			{
				case DataProvider.SqlServer:
					return new SqlCommand();
				case DataProvider.OleDb:
					return new OleDbCommand();
				case DataProvider.Odbc:
					return new OdbcCommand();
				case DataProvider.Oracle:
					OracleCommand cmd = new OracleCommand();
                    // Sets how much LONG and LONG RAW column data the Oracle provider fetches up
                    // front with each row, using 32767 instead of the provider's default.
                    cmd.InitialLONGFetchSize = 32767;
                    return cmd;
				default:
				{
					return null;
				}
			}
		}
		/// <summary>
		/// The adapter's select, insert, update and delete commands are left unset for the caller
		/// to assign.
		/// </summary>
		public static IDbDataAdapter GetDataAdapter(DataProvider providerType)
		{
			switch ( providerType )
			{
				case DataProvider.SqlServer:
					return new SqlDataAdapter();
				case DataProvider.OleDb:
					return new OleDbDataAdapter();
				case DataProvider.Odbc:
					return new OdbcDataAdapter();
				case DataProvider.Oracle:
					return new OracleDataAdapter();
				default:
				{
					return null;
				}
			}
		}
		/*
		 * Provides an instance of an IDbTransaction
		 * Returns: IDbTransaction object.
		 * */
		public static IDbTransaction GetTransaction(DataProvider providerType)
		{
			// The transaction is begun on a connection created here, and afterwards that
			// connection is reachable only through the transaction's Connection property.
			IDbConnection conn = GetConnection(providerType);
			IDbTransaction lTran;
			lTran= conn.BeginTransaction();
			return lTran;
		}
		/*
		 * Get Single Parameter for a db provider
		 * */
		public static IDataParameter GetParameter(DataProvider providerType)
		{
			IDataParameter param = null;

			// There is no default branch here, so an unknown provider leaves param null.
			switch ( providerType )
			{
				case DataProvider.SqlServer:
					param = new SqlParameter();
					break;
				case DataProvider.OleDb:
					param = new OleDbParameter();
					break;
				case DataProvider.Odbc:
					param = new OdbcParameter();
					break;
				case DataProvider.Oracle:
					param = new OracleParameter();
					break;
			}
			return param;
		}
		/*
		 * Get Multiple parameters for a db provider
		 * */
		public static IDbDataParameter[] GetParameters(DataProvider providerType, int paramsCount)
		{
			// The array is sized before the provider is checked. For example, paramsCount 3 with
			// SqlServer yields three distinct SqlParameter objects, and zero yields an empty
			// array.
			IDbDataParameter[] parameters = new IDbDataParameter[paramsCount];
			int i=0;
			switch ( providerType )
			{
				case DataProvider.SqlServer:
					for (i=0;i<paramsCount;i++)
					{
						parameters[i] = new SqlParameter();
					}
					break;
				case DataProvider.OleDb:
					for (i=0;i<paramsCount;i++)
					{
						parameters[i] = new OleDbParameter();
					}
					break;
				case DataProvider.Odbc:
					for (i=0;i<paramsCount;i++)
					{
						parameters[i] = new OdbcParameter();
					}
					break;
				case DataProvider.Oracle:
					for (i=0;i<paramsCount;i++)
					{
						parameters[i] = new OracleParameter();
					}
					break;
				default:
				{
					// An unknown provider discards the allocated array and returns null, not an
					// array of null entries.
					parameters = null;
					break;
				}
			}
			return parameters;
		}
	}
#pragma warning restore 1591
}
