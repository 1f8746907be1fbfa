// Stand-in for System.Data.OleDb with the Jet provider (Microsoft.Jet.OLEDB.4.0), which can't be
// had here: Mono's own System.Data.OleDb throws NotImplementedException on every call. These
// classes, compiled into the program, keep the names and the members the program calls and run its
// SQL on an SQLite file through Mono.Data.Sqlite. Data Source names the file (|DataDirectory| is
// AppDomain data "DataDirectory", else the program's folder; backslashes are folder separators);
// Provider and the password are not used. '?' markers bind the parameters in order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        VarWChar = 202,
        LongVarWChar = 203
    }

    public class OleDbException : DbException
    {
        public OleDbException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class OleDbConnection : DbConnection
    {
        private readonly SqliteConnection _sqlite = new SqliteConnection();
        private string _connectionString = "";

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Sqlite
        {
            get { return _sqlite; }
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value ?? ""; }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string DataSource
        {
            get
            {
                foreach (string part in _connectionString.Split(';'))
                {
                    int equals = part.IndexOf('=');
                    if (equals > 0 && part.Substring(0, equals).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    {
                        string folder = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                        return part.Substring(equals + 1).Trim().Replace("|DataDirectory|", folder).Replace('\\', '/');
                    }
                }
                return "";
            }
        }

        public override string ServerVersion
        {
            get { return _sqlite.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return _sqlite.State; }
        }

        public override void Open()
        {
            string file = DataSource;
            if (!File.Exists(file))
            {
                throw new OleDbException("Could not find file '" + file + "'.", null);
            }
            _sqlite.ConnectionString = "Data Source=" + file;
            _sqlite.Open();
        }

        public override void Close()
        {
            _sqlite.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The transaction is SQLite's own, and commands never check or use DbTransaction, so a
        /// command runs inside it whether or not it was given one; OleDb itself throws
        /// InvalidOperationException when a command on a connection with a pending local
        /// transaction has no Transaction set.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return _sqlite.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand("", this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _sqlite.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class OleDbParameter : DbParameter
    {
        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        /// <summary>
        /// The type is dropped here and the class keeps no OleDbType at all, unlike OleDb, where
        /// this constructor sets the parameter's OleDbType.
        /// </summary>
        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
        {
            ParameterName = name;
            Size = size;
            SourceColumn = srcColumn;
        }

        /// <summary>
        /// Precision and scale are ignored in this stub; OleDb stores them on the parameter.
        /// </summary>
        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, byte precision, byte scale,
            string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value)
            : this(parameterName, dbType, size, sourceColumn)
        {
            Direction = direction;
            SourceVersion = sourceVersion;
            SourceColumnNullMapping = sourceColumnNullMapping;
            Value = value;
        }

        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision,
            byte scale, string srcColumn, DataRowVersion srcVersion, object value)
            : this(parameterName, dbType, size, direction, precision, scale, srcColumn, srcVersion, false, value)
        {
            IsNullable = isNullable;
        }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }

    public class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _items = new List<OleDbParameter>();

        public OleDbParameter Add(string name, OleDbType dataType)
        {
            OleDbParameter parameter = new OleDbParameter(name, dataType);
            _items.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, value);
            _items.Add(parameter);
            return parameter;
        }

        public override int Add(object value)
        {
            _items.Add((OleDbParameter)value);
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
            return _items.Contains(value as OleDbParameter);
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

        protected override DbParameter GetParameter(int index)
        {
            return _items[index];
        }

        /// <summary>
        /// A name held by no parameter makes IndexOf return -1 and so gives
        /// ArgumentOutOfRangeException from the list, where OleDb throws IndexOutOfRangeException.
        /// </summary>
        protected override DbParameter GetParameter(string parameterName)
        {
            return _items[IndexOf(parameterName)];
        }

        public override int IndexOf(object value)
        {
            return _items.IndexOf(value as OleDbParameter);
        }

        public override int IndexOf(string parameterName)
        {
            return _items.FindIndex(p => p.ParameterName == parameterName);
        }

        public override void Insert(int index, object value)
        {
            _items.Insert(index, (OleDbParameter)value);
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
            _items.Remove((OleDbParameter)value);
        }

        public override void RemoveAt(int index)
        {
            _items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            _items.RemoveAt(IndexOf(parameterName));
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            _items[index] = (OleDbParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            _items[IndexOf(parameterName)] = (OleDbParameter)value;
        }

        public override object SyncRoot
        {
            get { return _items; }
        }
    }

    public class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }
        protected override DbTransaction DbTransaction { get; set; }

        public new OleDbConnection Connection { get; set; }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        public new OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _parameters; }
        }

        public override void Cancel()
        {
        }

        /// <summary>
        /// Prepare does nothing in this stub, even on a closed connection, where OleDb throws
        /// InvalidOperationException.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        /// <summary>
        /// The command for SQLite: each '?' outside a quoted string becomes a named parameter bound
        /// to the parameter in the same place; parameters past the markers are left out.
        /// </summary>
        private SqliteCommand ToSqlite()
        {
            StringBuilder sql = new StringBuilder();
            // A command with no Connection fails here with NullReferenceException, where OleDb
            // throws InvalidOperationException for an unset Connection.
            SqliteCommand command = Connection.Sqlite.CreateCommand();
            char quote = '\0';
            foreach (char c in CommandText)
            {
                if (quote == '\0' && c == '?')
                {
                    string name = "@p" + command.Parameters.Count;
                    // With fewer parameters than markers the indexer throws
                    // ArgumentOutOfRangeException, which Run does not turn into OleDbException;
                    // Jet reports "No value given for one or more required parameters" as an
                    // OleDbException instead.
                    command.Parameters.Add(new SqliteParameter(name, _parameters[command.Parameters.Count].Value));
                    sql.Append(name);
                    continue;
                }
                if (quote == '\0' && (c == '\'' || c == '"'))
                {
                    quote = c;
                }
                else if (c == quote)
                {
                    quote = '\0';
                }
                sql.Append(c);
            }
            command.CommandText = sql.ToString();
            return command;
        }

        private T Run<T>(Func<SqliteCommand, T> execute)
        {
            try
            {
                return execute(ToSqlite());
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        public override int ExecuteNonQuery()
        {
            return Run(command => command.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            return Run(command => command.ExecuteScalar());
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Run(command => command.ExecuteReader(behavior));
        }
    }

    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString));
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new OleDbCommand InsertCommand
        {
            get { return (OleDbCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            get { return (OleDbCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new OleDbCommand DeleteCommand
        {
            get { return (OleDbCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }
    }
}
