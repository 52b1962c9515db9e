// Stand-in for WebMatrix.Data, which is not served here: the members the pages call.
// The connection string and its provider come from web.config (<connectionStrings> and
// <system.data><DbProviderFactories>); parameters are @0, @1, ...; rows are dynamic and are read
// by column name; every result is read whole before the call returns, so one connection serves
// nested queries.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Dynamic;
using System.Linq;

namespace WebMatrix.Data
{
    public class Database : IDisposable
    {
        private readonly DbConnection _connection;

        private Database(DbConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// This stub looks only in &lt;connectionStrings&gt;. WebMatrix.Data's Database.Open also
        /// accepts the name of a database file in App_Data before it throws.
        /// </summary>
        public static Database Open(string name)
        {
            var setting = ConfigurationManager.ConnectionStrings[name];
            if (setting == null)
            {
                throw new InvalidOperationException("Connection string \"" + name + "\" was not found.");
            }
            var connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            return new Database(connection);
        }

        private DbCommand Command(string commandText, object[] args)
        {
            if (_connection.State != System.Data.ConnectionState.Open)
            {
                _connection.Open();
            }
            var command = _connection.CreateCommand();
            command.CommandText = commandText;
            for (int i = 0; i < args.Length; i++)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = "@" + i;
                parameter.Value = args[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        public IEnumerable<dynamic> Query(string commandText, params object[] args)
        {
            var rows = new List<dynamic>();
            using (var command = Command(commandText, args))
            using (var reader = command.ExecuteReader())
            {
                var columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    rows.Add(new DynamicRecord(columns, values));
                }
            }
            return rows;
        }

        public dynamic QuerySingle(string commandText, params object[] args)
        {
            return Query(commandText, args).FirstOrDefault();
        }

        public dynamic QueryValue(string commandText, params object[] args)
        {
            using (var command = Command(commandText, args))
            {
                var value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        public int Execute(string commandText, params object[] args)
        {
            using (var command = Command(commandText, args))
            {
                return command.ExecuteNonQuery();
            }
        }

        public dynamic GetLastInsertId()
        {
            return QueryValue("select @@IDENTITY");
        }

        public void Close()
        {
            _connection.Close();
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }

    public class DynamicRecord : DynamicObject
    {
        private readonly string[] _columns;
        private readonly object[] _values;

        internal DynamicRecord(string[] columns, object[] values)
        {
            _columns = columns;
            _values = values;
        }

        /// <summary>
        /// Rows here are read by column name only. WebMatrix.Data's DynamicRecord also takes an
        /// integer index and exposes its Columns.
        /// </summary>
        public object this[string name]
        {
            get
            {
                int index = Array.FindIndex(_columns, c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                {
                    throw new InvalidOperationException("Invalid column name \"" + name + "\".");
                }
                return _values[index] == DBNull.Value ? null : _values[index];
            }
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return _columns;
        }
    }
}
