/*
 * Rebuilds a three-column MySQL table "user" in the constructor, which xUnit runs for each test.
 * The tests compare the exact insert and update code text from GetSQLServerTSQL with text built
 * from those columns. Pars gives the expected lines for one parameter, and ParsArray gives the
 * array declaration. An empty table name must raise ApplicationException with the code's own
 * messages.
 */
using System;
using System.Configuration;
using System.Data.Common;
using Code.BLL;
using MySqlConnector;
using Xunit;

namespace Code.Tests
{
    public class SQLServerTests
    {
        public SQLServerTests()
        {
            // Registration must come before any DbProviderFactories.GetFactory lookup by this
            // name.
            DbProviderFactories.RegisterFactory("MySqlConnector", MySqlConnectorFactory.Instance);
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
            {
                conn.Open();
                // Dropping and recreating fixes the columns each test expects: varchar(50) gives
                // AnsiString with size 50, while int and datetime give size 0.
                new MySqlCommand("DROP TABLE IF EXISTS user; CREATE TABLE user(id int, name varchar(50), birthday datetime)", conn).ExecuteNonQuery();
            }
        }

        private static string Pars(int i, string name, string type, int size)
        {
            return "\r\n\tpars[" + i + "]=new SqlParameter();\r\n\tpars[" + i + "].ParameterName=\"@" + name + "\";\r\n\tpars[" + i
                + "].DbType= DbType." + type + ";\r\n\tpars[" + i + "].Size = " + size + ";\r\n\tpars[" + i + "].Value = user."
                + name.Substring(0, 1).ToUpper() + name.Substring(1) + ";";
        }

        /// <summary>
        /// The array length 3 matches the table's three columns.
        /// </summary>
        private const string ParsArray = "\r\n\r\n\tSqlParameter[] pars = new SqlParameter[3];";

        [Fact]
        public void GetInsert_BuildsFromTheTablesColumns()
        {
            // The class name "User" comes from the uppercased table name, and only the insert text
            // adds a "User user= new User();" line.
            Assert.Equal("\tstring tsql=\"insert into User(id,name,birthday) values(@id,@name,@birthday)\";" + ParsArray
                + "\r\n\tUser user= new User();" + Pars(0, "id", "Int32", 0) + Pars(1, "name", "AnsiString", 50)
                + Pars(2, "birthday", "DateTime", 0), GetSQLServerTSQL.GetInsert("codedb", "user"));
        }

        [Fact]
        public void GetUpdate_BuildsFromTheTablesColumns()
        {
            // The expected update text has no WHERE clause and no user object line, but the same
            // parameters in column order.
            Assert.Equal("\tstring tsql=\"update User set id=@id,name=@name,birthday=@birthday\";" + ParsArray
                + Pars(0, "id", "Int32", 0) + Pars(1, "name", "AnsiString", 50) + Pars(2, "birthday", "DateTime", 0),
                GetSQLServerTSQL.GetUpdate("codedb", "user"));
        }

        [Fact]
        public void EmptyTableName_GivesTheCodesOwnMessage()
        {
            // An empty table name must surface as the code's fixed message instead of the
            // underlying exception.
            Assert.Equal("对不起，创建带参数的插入语句时发生错误！", Assert.Throws<ApplicationException>(() => GetSQLServerTSQL.GetInsert("codedb", "")).Message);
            Assert.Equal("对不起，创建带参数的更新语句时发生错误！", Assert.Throws<ApplicationException>(() => GetSQLServerTSQL.GetUpdate("codedb", "")).Message);
        }
    }
}
