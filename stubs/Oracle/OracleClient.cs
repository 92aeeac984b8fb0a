// Stand-in for Oracle.ManagedDataAccess (ODP.NET): the net4x package is not served and no Oracle
// server runs here. The objects can be made and configured; opening a connection or running a
// command fails with a clear error.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
	internal static class OracleUnavailable
	{
		public static Exception Error()
		{
			return new InvalidOperationException("No Oracle client or server is available on this machine.");
		}
	}

	public sealed class OracleConnection : DbConnection
	{
		public override string ConnectionString { get; set; }
		public override string Database { get { return string.Empty; } }
		public override string DataSource { get { return string.Empty; } }
		public override string ServerVersion { get { return string.Empty; } }
		public override ConnectionState State { get { return ConnectionState.Closed; } }
		public override void ChangeDatabase(string databaseName) { throw OracleUnavailable.Error(); }
		public override void Close() { }
		public override void Open() { throw OracleUnavailable.Error(); }
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw OracleUnavailable.Error(); }
		protected override DbCommand CreateDbCommand() { return new OracleCommand { Connection = this }; }
	}

	public sealed class OracleCommand : DbCommand
	{
		private readonly OracleParameterCollection parameters = new OracleParameterCollection();

		public int InitialLONGFetchSize { get; set; }
		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		protected override DbConnection DbConnection { get; set; }
		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
		protected override DbTransaction DbTransaction { get; set; }
		public override void Cancel() { }
		public override int ExecuteNonQuery() { throw OracleUnavailable.Error(); }
		public override object ExecuteScalar() { throw OracleUnavailable.Error(); }
		public override void Prepare() { }
		protected override DbParameter CreateDbParameter() { return new OracleParameter(); }
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { throw OracleUnavailable.Error(); }
	}

	public sealed class OracleDataAdapter : DbDataAdapter
	{
	}

	public sealed class OracleParameter : DbParameter
	{
		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; }
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; }
		public override object Value { get; set; }
		public override void ResetDbType() { DbType = DbType.String; }
	}

	public sealed class OracleParameterCollection : DbParameterCollection
	{
		private readonly System.Collections.Generic.List<DbParameter> items = new System.Collections.Generic.List<DbParameter>();

		public override int Count { get { return items.Count; } }
		public override object SyncRoot { get { return items; } }
		public override int Add(object value) { items.Add((DbParameter)value); return items.Count - 1; }
		public override void AddRange(Array values) { foreach (object v in values) Add(v); }
		public override void Clear() { items.Clear(); }
		public override bool Contains(object value) { return items.Contains((DbParameter)value); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((System.Collections.ICollection)items).CopyTo(array, index); }
		public override System.Collections.IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override int IndexOf(object value) { return items.IndexOf((DbParameter)value); }
		public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }
		public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
		public override void Remove(object value) { items.Remove((DbParameter)value); }
		public override void RemoveAt(int index) { items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
		protected override DbParameter GetParameter(int index) { return items[index]; }
		protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
		protected override void SetParameter(int index, DbParameter value) { items[index] = value; }
		protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = value; }
	}
}
