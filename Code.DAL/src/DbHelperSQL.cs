/*
 * Reads a table's columns from INFORMATION_SCHEMA.COLUMNS through the provider named by the
 * ProviderName of the "ConnectionString" entry. Each row becomes a Field whose Type is a DbType
 * member name taken from the types table. That provider must be registered with
 * DbProviderFactories before the call, as the example and tests do first. AddParameter binds the
 * table and database names as parameters instead of joining them into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using Code.Entity;

namespace Code.Apply
{
    /// <summary>
    /// 数据库访问，连接串为调用程序配置文件的connectionStrings中的ConnectionString
    /// </summary>
    public static class DbHelperSQL
    {
        /// <summary>
        /// SQL Server类型名对应的DbType成员名，没有的为Object
        /// </summary>
        private static readonly Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "int", "Int32" }, { "bigint", "Int64" }, { "smallint", "Int16" }, { "tinyint", "Byte" }, { "bit", "Boolean" },
            { "decimal", "Decimal" }, { "numeric", "Decimal" }, { "money", "Decimal" }, { "float", "Double" }, { "real", "Single" },
            { "datetime", "DateTime" }, { "datetime2", "DateTime" }, { "smalldatetime", "DateTime" }, { "date", "DateTime" },
            { "char", "AnsiString" }, { "varchar", "AnsiString" }, { "text", "AnsiString" },
            { "nchar", "String" }, { "nvarchar", "String" }, { "ntext", "String" }, { "uniqueidentifier", "Guid" },
            { "binary", "Binary" }, { "varbinary", "Binary" }, { "image", "Binary" }
        };

        /// <summary>
        /// 获取表的字段
        /// </summary>
        /// <param name="database">数据库名</param>
        /// <param name="table">表名</param>
        /// <returns>字段list，表没有字段时为null</returns>
        public static List<Field> GetFiledsbase(string database, string table)
        {
            // A missing "ConnectionString" entry leaves setting null, so the next line throws
            // NullReferenceException.
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["ConnectionString"];
            using (DbConnection conn = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection())
            {
                conn.ConnectionString = setting.ConnectionString;
                conn.Open();
                // Switching to the requested database makes INFORMATION_SCHEMA and the query run
                // in that catalog.
                conn.ChangeDatabase(database);
                DbCommand cmd = conn.CreateCommand();
                // The TABLE_SCHEMA test matches MySQL, which reports the database name as the
                // schema, and TABLE_CATALOG matches SQL Server. ORDER BY ORDINAL_POSITION keeps
                // columns in declaration order, which the generated parameter indexes depend on.
                cmd.CommandText = "SELECT COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS"
                    + " WHERE TABLE_NAME = @table AND (TABLE_CATALOG = @database OR TABLE_SCHEMA = @database) ORDER BY ORDINAL_POSITION";
                AddParameter(cmd, "@table", table);
                AddParameter(cmd, "@database", database);
                List<Field> list = new List<Field>();
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Field field = new Field();
                        field.Name = reader.GetString(0);
                        string type;
                        // The lookup ignores case, so "VARCHAR" and "varchar" both give
                        // AnsiString; a name missing from the table gives "Object".
                        field.Type = types.TryGetValue(reader.GetString(1), out type) ? type : "Object";
                        // CHARACTER_MAXIMUM_LENGTH is NULL for non-character columns and becomes
                        // 0; Convert.ToInt32 accepts whatever numeric type the provider returns.
                        // For example, varchar(50) gives 50 and int gives 0.
                        field.Length = reader.IsDBNull(2) ? 0 : Convert.ToInt32(reader.GetValue(2));
                        list.Add(field);
                    }
                }
                // When no rows match, callers get null, not an empty list.
                return list.Count == 0 ? null : list;
            }
        }

        /// <summary>
        /// Creates the parameter through the command, so it has the provider's own type; the name
        /// keeps its "@" prefix as given.
        /// </summary>
        private static void AddParameter(DbCommand cmd, string name, string value)
        {
            DbParameter par = cmd.CreateParameter();
            par.ParameterName = name;
            par.Value = value;
            cmd.Parameters.Add(par);
        }
    }
}
