// Stand-in for System.Data.SQLite (its native library does not load under Mono here):
// the classes the program uses, handing on to Mono.Data.Sqlite from Debian's mono.
// A password in the connection string is accepted and not applied (no encryption).
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteConnection : DbConnection
    {
        internal readonly SqliteConnection Inner;

        public SQLiteConnection(string connectionString)
        {
            Inner = new SqliteConnection(WithoutPassword(connectionString));
        }

        static string WithoutPassword(string cs)
        {
            return Regex.Replace(cs ?? "", @"(^|;)\s*Password\s*=[^;]*", "$1", RegexOptions.IgnoreCase);
        }

        public void ChangePassword(string newPassword) { }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = WithoutPassword(value); } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        public override DataTable GetSchema(string collectionName) { return Inner.GetSchema(collectionName); }
        public new SQLiteTransaction BeginTransaction() { return new SQLiteTransaction(this, Inner.BeginTransaction()); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return new SQLiteTransaction(this, Inner.BeginTransaction(isolationLevel)); }
        protected override DbCommand CreateDbCommand() { return new SQLiteCommand(this); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public class SQLiteTransaction : DbTransaction
    {
        internal readonly SqliteTransaction Inner;
        readonly SQLiteConnection connection;

        internal SQLiteTransaction(SQLiteConnection connection, SqliteTransaction inner) { this.connection = connection; Inner = inner; }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public class SQLiteParameter : DbParameter
    {
        public SQLiteParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }

        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override string SourceColumn { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override int Size { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public class SQLiteParameterCollection
    {
        readonly SqliteCommand command;

        internal SQLiteParameterCollection(SqliteCommand command) { this.command = command; }

        public void Add(SQLiteParameter p) { command.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value)); }
        public void Clear() { command.Parameters.Clear(); }
    }

    public class SQLiteCommand : DbCommand
    {
        internal readonly SqliteCommand Inner = new SqliteCommand();
        SQLiteConnection connection;
        SQLiteTransaction transaction;

        public SQLiteCommand() { Parameters = new SQLiteParameterCollection(Inner); }
        public SQLiteCommand(SQLiteConnection connection) : this() { Connection = connection; }

        public new SQLiteConnection Connection
        {
            get { return connection; }
            set { connection = value; Inner.Connection = value == null ? null : value.Inner; }
        }

        public new SQLiteTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; Inner.Transaction = value == null ? null : value.Inner; }
        }

        public new SQLiteParameterCollection Parameters { get; private set; }

        public override string CommandText { get { return Inner.CommandText; } set { Inner.CommandText = value; } }
        public override int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return Inner.CommandType; } set { Inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return Inner.UpdatedRowSource; } set { Inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SQLiteConnection)value; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SQLiteTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return Inner.Parameters; } }
        public override void Cancel() { Inner.Cancel(); }
        public override int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Inner.ExecuteScalar(); }
        public override void Prepare() { Inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return Inner.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Inner.ExecuteReader(behavior); }
    }

    public class SQLiteDataAdapter : DbDataAdapter
    {
        public SQLiteDataAdapter(SQLiteCommand command) { SelectCommand = command; }
    }
}
