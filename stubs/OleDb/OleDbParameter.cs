// Stand-in for the Windows OLE DB providers (SQLOLEDB) and the SQL Server behind them, over SQLite
// (Mono.Data.Sqlite). Parameters only hold their settings; OleDbCommand turns them into
// SqliteParameters when it runs.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>The OLE DB types the code names (same numbers as the real enum).</summary>
    public enum OleDbType
    {
        Decimal = 14,
        VarWChar = 202,
    }

    public sealed class OleDbParameter : DbParameter, IDbDataParameter
    {
        private string _name = string.Empty;
        private string _sourceColumn = string.Empty;
        private OleDbType _oleDbType = OleDbType.VarWChar;
        private DbType? _dbType;

        public OleDbParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn) : this()
        {
            ParameterName = name;
            OleDbType = dataType;
            Size = size;
            SourceColumn = srcColumn;
        }

        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value) : this()
        {
            ParameterName = parameterName;
            OleDbType = dbType;
            Size = size;
            Direction = direction;
            IsNullable = isNullable;
            Precision = precision;
            Scale = scale;
            SourceColumn = srcColumn;
            SourceVersion = srcVersion;
            Value = value;
        }

        public OleDbType OleDbType
        {
            get { return _oleDbType; }
            set
            {
                _oleDbType = value;
                OleDbTypeSet = true;
                _dbType = null;
            }
        }

        /// <summary>True once OleDbType was given: the command then converts the value to it.</summary>
        internal bool OleDbTypeSet { get; private set; }

        public override DbType DbType
        {
            get
            {
                if (_dbType.HasValue)
                {
                    return _dbType.Value;
                }
                if (OleDbTypeSet)
                {
                    return _oleDbType == OleDbType.Decimal ? DbType.Decimal : DbType.String;
                }
                return InferDbType(Value);
            }
            set { _dbType = value; }
        }

        public override void ResetDbType()
        {
            _dbType = null;
            _oleDbType = OleDbType.VarWChar;
            OleDbTypeSet = false;
        }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return _name; }
            set { _name = value ?? string.Empty; }
        }

        public override int Size { get; set; }

        public override string SourceColumn
        {
            get { return _sourceColumn; }
            set { _sourceColumn = value ?? string.Empty; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value { get; set; }

        public new byte Precision { get; set; }

        public new byte Scale { get; set; }

        byte IDbDataParameter.Precision
        {
            get { return Precision; }
            set { Precision = value; }
        }

        byte IDbDataParameter.Scale
        {
            get { return Scale; }
            set { Scale = value; }
        }

        /// <summary>The name, as OLE DB gives it (SqlOLEDBHelper.CommandToString prints it).</summary>
        public override string ToString()
        {
            return ParameterName;
        }

        private static DbType InferDbType(object value)
        {
            if (value == null || value is DBNull)
            {
                return DbType.String;
            }
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean: return DbType.Boolean;
                case TypeCode.Byte: return DbType.Byte;
                case TypeCode.Int16: return DbType.Int16;
                case TypeCode.Int32: return DbType.Int32;
                case TypeCode.Int64: return DbType.Int64;
                case TypeCode.Single: return DbType.Single;
                case TypeCode.Double: return DbType.Double;
                case TypeCode.Decimal: return DbType.Decimal;
                case TypeCode.DateTime: return DbType.DateTime;
                case TypeCode.String: return DbType.String;
                case TypeCode.Char: return DbType.StringFixedLength;
            }
            if (value is byte[]) return DbType.Binary;
            if (value is Guid) return DbType.Guid;
            return DbType.Object;
        }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _items = new List<OleDbParameter>();
        private readonly object _syncRoot = new object();

        internal OleDbParameterCollection()
        {
        }

        public new OleDbParameter this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        /// <summary>Looked up by ParameterName, ignoring case; a missing name throws IndexOutOfRangeException.</summary>
        public new OleDbParameter this[string parameterName]
        {
            get { return _items[RequireIndex(parameterName)]; }
            set { _items[RequireIndex(parameterName)] = value; }
        }

        public OleDbParameter Add(OleDbParameter value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            _items.Add(value);
            return value;
        }

        public override int Add(object value)
        {
            Add(Cast(value));
            return _items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear()
        {
            _items.Clear();
        }

        public override bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)_items).CopyTo(array, index);
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return _items.IndexOf(value as OleDbParameter);
        }

        public override int IndexOf(string parameterName)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                if (string.Equals(_items[i].ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        public override void Insert(int index, object value)
        {
            _items.Insert(index, Cast(value));
        }

        public override void Remove(object value)
        {
            _items.Remove(Cast(value));
        }

        public override void RemoveAt(int index)
        {
            _items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            _items.RemoveAt(RequireIndex(parameterName));
        }

        public override object SyncRoot
        {
            get { return _syncRoot; }
        }

        protected override DbParameter GetParameter(int index)
        {
            return _items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return _items[RequireIndex(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            _items[index] = Cast(value);
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            _items[RequireIndex(parameterName)] = Cast(value);
        }

        private int RequireIndex(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
            {
                throw new IndexOutOfRangeException("An OleDbParameter with ParameterName '" + parameterName + "' is not contained by this OleDbParameterCollection.");
            }
            return index;
        }

        private static OleDbParameter Cast(object value)
        {
            OleDbParameter p = value as OleDbParameter;
            if (p == null)
            {
                throw new InvalidCastException("The OleDbParameterCollection only accepts non-null OleDbParameter type objects, not " + (value == null ? "null" : value.GetType().Name) + " objects.");
            }
            return p;
        }
    }
}
