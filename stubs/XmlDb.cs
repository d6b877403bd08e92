// Stand-in for the Access / SQL Server database, which can't be had here: an ADO.NET provider
// (factory, connection, command) that runs the program's two statement shapes on a DataSet kept
// in the XML file named by the connection string's Data Source:
//   select top n * from T [where ...] [order by c [desc]]
//   insert into T(c1,c2) values('text',n)
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Stubs
{
    public sealed class XmlDbFactory : DbProviderFactory
    {
        public static readonly XmlDbFactory Instance = new XmlDbFactory();

        public override DbConnection CreateConnection()
        {
            return new XmlDbConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new XmlDbCommand();
        }
    }

    public class XmlDbConnection : DbConnection
    {
        private ConnectionState state = ConnectionState.Closed;

        internal DataSet DataSet { get; private set; }

        public override string ConnectionString { get; set; }

        public override string Database { get { return string.Empty; } }

        // A relative path is taken from the program's folder.
        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = ConnectionString;
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (string)builder["Data Source"]);
            }
        }

        public override string ServerVersion { get { return string.Empty; } }

        public override ConnectionState State { get { return state; } }

        public override void Open()
        {
            DataSet = new DataSet();
            DataSet.ReadXml(DataSource, XmlReadMode.ReadSchema);
            state = ConnectionState.Open;
        }

        public override void Close()
        {
            state = ConnectionState.Closed;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new XmlDbCommand { Connection = this };
        }
    }

    public class XmlDbCommand : DbCommand
    {
        private static readonly Regex SelectSql = new Regex(@"^select top (\d+) \* from (\w+)(?: where (.+?))?(?: order by (\w+(?: desc| asc)?))?$", RegexOptions.IgnoreCase);
        private static readonly Regex InsertSql = new Regex(@"^insert into (\w+)\s*\(([^)]*)\)\s*values\s*\((.*)\)$", RegexOptions.IgnoreCase);
        private static readonly Regex SqlValue = new Regex(@"'((?:[^']|'')*)'|[^,\s]+");

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection { get; set; }

        protected override DbParameterCollection DbParameterCollection { get { throw new NotSupportedException(); } }

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This throws, where ADO.NET providers return the first column of the first row.
        /// </summary>
        public override object ExecuteScalar()
        {
            throw new NotSupportedException();
        }

        // Appends one row and saves the whole DataSet back to its file.
        public override int ExecuteNonQuery()
        {
            Match match = InsertSql.Match(CommandText.Trim());
            // Any other statement, update and delete included, throws here, where ADO.NET
            // providers run it.
            if (!match.Success) throw new NotSupportedException(CommandText);

            XmlDbConnection connection = (XmlDbConnection)Connection;
            DataTable table = connection.DataSet.Tables[match.Groups[1].Value];
            string[] columns = match.Groups[2].Value.Split(',');
            MatchCollection values = SqlValue.Matches(match.Groups[3].Value);
            DataRow row = table.NewRow();
            for (int i = 0; i < columns.Length; i++)
            {
                Group text = values[i].Groups[1];
                row[columns[i].Trim()] = text.Success ? text.Value.Replace("''", "'") : values[i].Value;
            }
            table.Rows.Add(row);
            connection.DataSet.WriteXml(connection.DataSource, XmlWriteMode.WriteSchema);
            // Always 1, whereas providers return the count of rows the statement affected.
            return 1;
        }

        // Filters by the WHERE clause, sorts by the ORDER BY and keeps the TOP n rows.
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // The behavior argument is not used, so CommandBehavior.CloseConnection leaves the
            // connection open when the reader closes, unlike ADO.NET providers.
            Match match = SelectSql.Match(CommandText.Trim());
            if (!match.Success) throw new NotSupportedException(CommandText);

            DataTable table = ((XmlDbConnection)Connection).DataSet.Tables[match.Groups[2].Value];
            DataTable result = table.Clone();
            foreach (DataRow row in table.Select(match.Groups[3].Value, match.Groups[4].Value).Take(int.Parse(match.Groups[1].Value)))
            {
                result.ImportRow(row);
            }
            return result.CreateDataReader();
        }
    }
}
