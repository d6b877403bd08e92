/*
 * Runs SQL text through one lazily created, shared connection. Both execnonsql and getdataset go
 * through CreateCommand, which builds the connection on first use and reopens it whenever it is
 * not open, so closeConnection can be called between queries.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace KeyWord
{
    public static class SqlHelper
    {
        // The one shared connection, from the "KeyWord" connection string and its provider.
        private static DbConnection connection;

        private static DbCommand CreateCommand(string sql)
        {
            if (connection == null)
            {
                // The "KeyWord" connection string must exist and its ProviderName be registered
                // with DbProviderFactories, or this throws.
                ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["KeyWord"];
                connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
                connection.ConnectionString = settings.ConnectionString;
            }
            if (connection.State != ConnectionState.Open) connection.Open();

            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            return command;
        }

        public static int execnonsql(string sql)
        {
            using (DbCommand command = CreateCommand(sql))
            {
                return command.ExecuteNonQuery();
            }
        }

        public static DataSet getdataset(string sql)
        {
            DataSet dataSet = new DataSet();
            using (DbCommand command = CreateCommand(sql))
            using (DbDataReader reader = command.ExecuteReader())
            {
                // Load reads every row into one new table, Tables[0], before the reader is
                // disposed.
                dataSet.Tables.Add().Load(reader);
            }
            return dataSet;
        }

        public static void closeConnection()
        {
            if (connection != null) connection.Close();
        }
    }
}
