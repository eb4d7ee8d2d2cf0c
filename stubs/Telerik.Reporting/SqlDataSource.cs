// Stand-in for the Telerik Reporting library (not available here): the SQL data source of a
// report, which runs its command through MySqlConnector.
using System;
using System.Collections.ObjectModel;
using System.Data;
using MySqlConnector;

namespace Telerik.Reporting
{
    /// <summary>How SelectCommand is run.</summary>
    public enum SelectCommandType
    {
        Text,
        StoredProcedure,
        TableDirect
    }

    /// <summary>A parameter of the select command; Value may be an expression ("=...").</summary>
    public class SqlDataSourceParameter
    {
        public SqlDataSourceParameter()
        {
        }

        public SqlDataSourceParameter(string name, DbType dbType, object value)
        {
            Name = name;
            DbType = dbType;
            Value = value;
        }

        public string Name { get; set; }

        public DbType DbType { get; set; } = DbType.String;

        public object Value { get; set; }
    }

    /// <summary>The parameters of a SqlDataSource.</summary>
    public class SqlDataSourceParameterCollection : Collection<SqlDataSourceParameter>
    {
    }

    /// <summary>
    ///     Rows from a MySQL/MariaDB server.
    /// </summary>
    public class SqlDataSource
    {
        public string Name { get; set; } = string.Empty;

        /// <summary>A connection string (or, until it is replaced, the name of one).</summary>
        public string ConnectionString { get; set; }

        public string ProviderName { get; set; } = "MySqlConnector";

        public string SelectCommand { get; set; }

        /// <summary>
        ///     A stored procedure is called by name; a command that holds more than a name is run as text.
        /// </summary>
        public SelectCommandType SelectCommandType { get; set; } = SelectCommandType.StoredProcedure;

        /// <summary>Seconds before the command is given up; 0 waits without limit.</summary>
        public int CommandTimeout { get; set; } = 30;

        public SqlDataSourceParameterCollection Parameters { get; } = new SqlDataSourceParameterCollection();

        /// <summary>Runs the select command; parameter values come through resolveValue (expressions evaluated).</summary>
        internal DataTable Fetch(Func<object, object> resolveValue)
        {
            using (var connection = new MySqlConnection(ConnectionString))
            using (var command = connection.CreateCommand())
            {
                var text = (SelectCommand ?? string.Empty).Trim();
                command.CommandText = text;
                command.CommandType = SelectCommandType == SelectCommandType.StoredProcedure && text.IndexOfAny(new[] { ' ', '\r', '\n', '\t' }) < 0
                    ? CommandType.StoredProcedure
                    : CommandType.Text;
                command.CommandTimeout = CommandTimeout;
                foreach (var p in Parameters)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = p.Name;
                    parameter.DbType = p.DbType;
                    parameter.Value = resolveValue(p.Value) ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                connection.Open();
                var table = new DataTable(Name);
                using (var reader = command.ExecuteReader())
                    table.Load(reader);
                return table;
            }
        }
    }
}
