/*
 * Hands out provider-specific ADO.NET objects typed as the System.Data interfaces, chosen by a
 * DataProvider value. These are connections, commands, data adapters, parameters and transactions.
 * The switching methods build a SqlClient, OleDb or Odbc object. Oracle gets no object, and those
 * methods return null for it and for values not listed. The private constructor leaves only the
 * static methods to call.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

namespace SydeVel.DataAccess
{
  public sealed class DBManagerFactory{		  private DBManagerFactory(){}		  
    public static IDbConnection GetConnection(DataProvider providerType)
    {
      // Stays null for Oracle, and any unlisted provider returns null at once through the default
      // branch.
      IDbConnection dbConnection = null;

      switch(providerType)
      {
        case DataProvider.SqlServer:
          dbConnection = new SqlConnection();
          break;
        case DataProvider.OleDb:
          dbConnection = new OleDbConnection();
          break;
        case DataProvider.Odbc:
    			dbConnection = new OdbcConnection();
          break;
        case DataProvider.Oracle:
          break;
        default:
      	  return null;
      }

      return dbConnection;
    }
    public static IDbCommand GetCommand(DataProvider providerType)
    {
      switch(providerType)
      {
        case DataProvider.SqlServer:
          return new SqlCommand();
        case DataProvider.OleDb:
          return new OleDbCommand();
        case DataProvider.Odbc:
    		return new OdbcCommand();
        case DataProvider.Oracle:
          break;
      }

      // Reached for Oracle and for any provider without a case.
      return null;
    }
    public static IDbDataAdapter GetDataAdapter(DataProvider providerType)
    {
      switch(providerType)
      {
        case DataProvider.SqlServer:
          return new SqlDataAdapter();
        case DataProvider.OleDb:
          return new OleDbDataAdapter();
        case DataProvider.Odbc:
    		return new OdbcDataAdapter();
        case DataProvider.Oracle:
          break;
      }

      return null;
    }

    /// <summary>
    /// Builds a fresh connection through GetConnection and begins the transaction on that new
    /// connection, so no existing connection is reused.
    /// </summary>
    public static IDbTransaction GetTransaction(DataProvider providerType)
    {
      IDbConnection connection = GetConnection(providerType);
      IDbTransaction transaction = connection.BeginTransaction();
      return transaction;
     }

    public static IDataParameter GetParameter(DataProvider providerType)
    {
      IDataParameter parameter = null;

      switch(providerType)
      {
        case DataProvider.SqlServer:
          parameter = new SqlParameter();
          break;
        case DataProvider.OleDb:
          parameter = new OleDbParameter();
          break;
        case DataProvider.Odbc:
   			  parameter = new OdbcParameter();
          break;
        case DataProvider.Oracle:
          break;
      }

      // Null for Oracle or any unlisted provider, since there is no default branch that assigns
      // it.
      return parameter;
    }

    public static IDbDataParameter[] GetParameters(DataProvider providerType, int paramsCount)
    {

      // paramsCount sets the array size. With SqlServer, 3 gives three new SqlParameter objects
      // and 0 gives an empty array. A negative count throws OverflowException here.
      IDbDataParameter[] parameters = new IDbDataParameter[paramsCount];
       int i;
      switch(providerType)
      {
        case DataProvider.SqlServer:
        for(i=0;i < paramsCount; i++)
        {
          parameters[i] = new SqlParameter();
        }
          break;
        case DataProvider.OleDb:
          for(i=0;i < paramsCount; i++)
          {
            parameters[i] = new OleDbParameter();
          }
          break;
        case DataProvider.Odbc:
        for(i=0;i < paramsCount; i++)
        {
  				parameters[i] = new OdbcParameter();
        }
          break;
        default:
          // Oracle and every other provider not listed get null instead of the allocated array.
          parameters = null;
          break;
      }

      return parameters;
    }
  }
}
