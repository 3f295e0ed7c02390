// Stand-in for SQL Server Compact 4.0: parameters that are handed to SQLite commands when run.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>A command parameter; it becomes a SQLite parameter when the command runs.</summary>
    public sealed class SqlCeParameter : DbParameter, ICloneable
    {
        private DbType _dbType = DbType.String;
        private bool _dbTypeSet;
        private string _name = string.Empty;
        private string _sourceColumn = string.Empty;

        public SqlCeParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public SqlCeParameter(string parameterName, object value) : this()
        {
            ParameterName = parameterName;
            Value = value;
        }

        public override DbType DbType
        {
            get { return _dbType; }
            // Setting DbType only stores it and raises the flag. The real SqlCeParameter also
            // derives its SqlDbType from it, and has SqlDbType, Precision and Scale properties
            // that this stub lacks.
            set { _dbType = value; _dbTypeSet = true; }
        }

        /// <summary>True once DbType was set (else SQLite picks the type from the value).</summary>
        internal bool DbTypeSet
        {
            get { return _dbTypeSet; }
        }

        public override void ResetDbType()
        {
            _dbType = DbType.String;
            _dbTypeSet = false;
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

        public object Clone()
        {
            var copy = (SqlCeParameter)MemberwiseClone();
            return copy;
        }
    }

    /// <summary>The parameters of a <see cref="SqlCeCommand"/>.</summary>
    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> _items = new List<SqlCeParameter>();
        private readonly object _syncRoot = new object();

        internal List<SqlCeParameter> Items
        {
            get { return _items; }
        }

        public SqlCeParameter Add(SqlCeParameter parameter)
        {
            _items.Add(parameter);
            return parameter;
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlCeParameter(parameterName, value));
        }

        public override int Add(object value)
        {
            _items.Add(Cast(value));
            return _items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var value in values)
                Add(value);
        }

        public override void Clear()
        {
            _items.Clear();
        }

        public override bool Contains(object value)
        {
            var parameter = value as SqlCeParameter;
            return parameter != null && _items.Contains(parameter);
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
            var parameter = value as SqlCeParameter;
            return parameter == null ? -1 : _items.IndexOf(parameter);
        }

        public override int IndexOf(string parameterName)
        {
            var wanted = Bare(parameterName);
            for (var i = 0; i < _items.Count; i++)
            {
                if (string.Equals(Bare(_items[i].ParameterName), wanted, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public override void Insert(int index, object value)
        {
            _items.Insert(index, Cast(value));
        }

        public override bool IsFixedSize
        {
            get { return false; }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override bool IsSynchronized
        {
            get { return false; }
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
            var index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            _items.RemoveAt(index);
        }

        public override object SyncRoot
        {
            get { return _syncRoot; }
        }

        public new SqlCeParameter this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        public new SqlCeParameter this[string parameterName]
        {
            get { return (SqlCeParameter)GetParameter(parameterName); }
            set { SetParameter(parameterName, value); }
        }

        protected override DbParameter GetParameter(int index)
        {
            return _items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            var index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            return _items[index];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            _items[index] = Cast(value);
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            var index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            _items[index] = Cast(value);
        }

        private static SqlCeParameter Cast(object value)
        {
            var parameter = value as SqlCeParameter;
            if (parameter == null)
                throw new InvalidCastException("Only SqlCeParameter objects can be added.");
            return parameter;
        }

        private static string Bare(string name)
        {
            return string.IsNullOrEmpty(name) ? string.Empty : name.TrimStart('@', ':', '$');
        }
    }
}
