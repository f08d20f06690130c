// Stand-in for the SqlSugar ORM (the package is not served here), with the members the program's
// settings store uses (DBUtil, UserMgr): a client on a SQLite file, entity-to-table mapping from
// [SugarTable]/[SugarColumn], CodeFirst.InitTables (creates a missing table), Queryable<T>().ToList()
// and Saveable(entity).ExecuteCommand() (insert, or update the row with the same primary key).
// The work is done on SQLite through Mono's Mono.Data.Sqlite; values always go as SQL parameters.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;

namespace SqlSugar
{
    public enum DbType
    {
        Sqlite = 2
    }

    public class ConnectionConfig
    {
        // "DataSource=<file>" or "Data Source=<file>"
        public string ConnectionString { get; set; }

        public DbType DbType { get; set; }

        // The settings store asks for true; each command runs on its own connection, closed after it.
        public bool IsAutoCloseConnection { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SugarTable : Attribute
    {
        public SugarTable(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SugarColumn : Attribute
    {
        public bool IsPrimaryKey { get; set; }
    }

    public interface ISugarQueryable<T>
    {
        List<T> ToList();
    }

    public interface ISaveable<T>
    {
        int ExecuteCommand();
    }

    public interface ICodeFirst
    {
        void InitTables<T>();
    }

    public class SqlSugarClient
    {
        private readonly ConnectionConfig _config;

        public SqlSugarClient(ConnectionConfig config)
        {
            if (config.DbType != DbType.Sqlite)
            {
                throw new NotSupportedException("Only SQLite is supported: " + config.DbType);
            }

            _config = config;
            CodeFirst = new CodeFirstProvider(this);
        }

        public ICodeFirst CodeFirst { get; }

        public ISugarQueryable<T> Queryable<T>() where T : class, new()
        {
            return new Query<T>(this);
        }

        public ISaveable<T> Saveable<T>(T saveObject) where T : class, new()
        {
            return new Save<T>(this, saveObject);
        }

        private TResult Run<TResult>(Func<SqliteConnection, TResult> work)
        {
            using (var connection = Open())
            {
                return work(connection);
            }
        }

        private SqliteConnection Open()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = _config.ConnectionString };
            if (builder.ContainsKey("DataSource") && !builder.ContainsKey("Data Source"))
            {
                builder["Data Source"] = builder["DataSource"];
                builder.Remove("DataSource");
            }

            var connection = new SqliteConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, IEnumerable<KeyValuePair<string, object>> parameters = null)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            foreach (var parameter in parameters ?? Enumerable.Empty<KeyValuePair<string, object>>())
            {
                command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
            }

            return command;
        }

        private class EntityInfo
        {
            public string Table;
            public List<ColumnInfo> Columns;

            public static EntityInfo Of(Type type)
            {
                var columns = new List<ColumnInfo>();
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    var column = property.GetCustomAttribute<SugarColumn>();
                    if (!property.CanRead || !property.CanWrite)
                    {
                        continue;
                    }

                    columns.Add(new ColumnInfo
                    {
                        Property = property,
                        Name = Quote(property.Name),
                        IsPrimaryKey = column != null && column.IsPrimaryKey,
                        Parameter = "@p" + columns.Count
                    });
                }

                return new EntityInfo { Table = Quote(type.GetCustomAttribute<SugarTable>()?.TableName ?? type.Name), Columns = columns };
            }

            private static string Quote(string name)
            {
                return "\"" + name.Replace("\"", "\"\"") + "\"";
            }
        }

        private class ColumnInfo
        {
            public PropertyInfo Property;
            public string Name;
            public bool IsPrimaryKey;
            public string Parameter;

            public string SqlType
            {
                get
                {
                    var type = Nullable.GetUnderlyingType(Property.PropertyType) ?? Property.PropertyType;
                    if (type == typeof(bool) || type.IsEnum || type == typeof(byte) || type == typeof(short) || type == typeof(int) || type == typeof(long))
                    {
                        return "INTEGER";
                    }

                    if (type == typeof(float) || type == typeof(double) || type == typeof(decimal))
                    {
                        return "REAL";
                    }

                    if (type == typeof(DateTime))
                    {
                        return "DATETIME";
                    }

                    return type == typeof(byte[]) ? "BLOB" : "TEXT";
                }
            }

            public KeyValuePair<string, object> Value(object entity)
            {
                return new KeyValuePair<string, object>(Parameter, Property.GetValue(entity));
            }

            public void Set(object entity, object value)
            {
                var type = Nullable.GetUnderlyingType(Property.PropertyType) ?? Property.PropertyType;
                if (value == null || value is DBNull)
                {
                    value = null;
                }
                else if (type.IsEnum)
                {
                    value = Enum.ToObject(type, value);
                }
                else if (!type.IsInstanceOfType(value))
                {
                    value = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                }

                Property.SetValue(entity, value);
            }
        }

        private class CodeFirstProvider : ICodeFirst
        {
            private readonly SqlSugarClient _client;

            public CodeFirstProvider(SqlSugarClient client)
            {
                _client = client;
            }

            public void InitTables<T>()
            {
                var info = EntityInfo.Of(typeof(T));
                var definitions = info.Columns.Select(c => c.Name + " " + c.SqlType).ToList();
                var keys = info.Columns.Where(c => c.IsPrimaryKey).Select(c => c.Name).ToList();
                if (keys.Count > 0)
                {
                    definitions.Add("PRIMARY KEY (" + string.Join(", ", keys) + ")");
                }

                _client.Run(connection =>
                {
                    using (var command = Command(connection, "CREATE TABLE IF NOT EXISTS " + info.Table + " (" + string.Join(", ", definitions) + ")"))
                    {
                        return command.ExecuteNonQuery();
                    }
                });
            }
        }

        private class Query<T> : ISugarQueryable<T> where T : class, new()
        {
            private readonly SqlSugarClient _client;

            public Query(SqlSugarClient client)
            {
                _client = client;
            }

            public List<T> ToList()
            {
                var info = EntityInfo.Of(typeof(T));
                var sql = "SELECT " + string.Join(", ", info.Columns.Select(c => c.Name)) + " FROM " + info.Table;
                return _client.Run(connection =>
                {
                    var list = new List<T>();
                    using (var command = Command(connection, sql))
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var item = new T();
                            for (var i = 0; i < info.Columns.Count; i++)
                            {
                                info.Columns[i].Set(item, reader.GetValue(i));
                            }

                            list.Add(item);
                        }
                    }

                    return list;
                });
            }
        }

        private class Save<T> : ISaveable<T> where T : class, new()
        {
            private readonly SqlSugarClient _client;
            private readonly T _entity;

            public Save(SqlSugarClient client, T entity)
            {
                _client = client;
                _entity = entity;
            }

            public int ExecuteCommand()
            {
                var info = EntityInfo.Of(typeof(T));
                var keys = info.Columns.Where(c => c.IsPrimaryKey).ToList();
                if (keys.Count == 0)
                {
                    throw new InvalidOperationException(typeof(T).Name + " has no primary key ([SugarColumn(IsPrimaryKey = true)])");
                }

                var values = info.Columns.Select(c => c.Value(_entity)).ToList();
                var where = " WHERE " + string.Join(" AND ", keys.Select(c => c.Name + " = " + c.Parameter));
                var others = info.Columns.Where(c => !c.IsPrimaryKey).ToList();
                return _client.Run(connection =>
                {
                    bool exists;
                    using (var command = Command(connection, "SELECT COUNT(*) FROM " + info.Table + where, values))
                    {
                        exists = Convert.ToInt64(command.ExecuteScalar()) > 0;
                    }

                    string sql;
                    if (!exists)
                    {
                        sql = "INSERT INTO " + info.Table + " (" + string.Join(", ", info.Columns.Select(c => c.Name)) + ") VALUES (" + string.Join(", ", info.Columns.Select(c => c.Parameter)) + ")";
                    }
                    else if (others.Count > 0)
                    {
                        sql = "UPDATE " + info.Table + " SET " + string.Join(", ", others.Select(c => c.Name + " = " + c.Parameter)) + where;
                    }
                    else
                    {
                        return 0;
                    }

                    using (var command = Command(connection, sql, values))
                    {
                        return command.ExecuteNonQuery();
                    }
                });
            }
        }
    }
}
