/*
 * Calls the libraries as a code-generator site does: Code.Example <database> <table>.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Code.BLL;
using Code.IPlug;
using Code.IPlug.Entity;
using MySqlConnector;

namespace Code.Example
{
    /// <summary>
    /// 示例数据插件，App.config的PlugClass指向它
    /// </summary>
    public class DemoArticles : IArticles
    {
        /// <summary>
        /// Returns a new fixed two-article list on each call, so the example needs no real article
        /// source.
        /// </summary>
        public List<Article> GetArticles()
        {
            return new List<Article>
            {
                new Article { Title = "代码生成入门", Url = "http://localhost/articles/1" },
                new Article { Title = "带参数的SQL语句", Url = "http://localhost/articles/2" }
            };
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            // Registers the provider under "MySqlConnector", so DbHelperSQL's GetFactory lookup
            // finds it; the configured ProviderName must be exactly this string.
            DbProviderFactories.RegisterFactory("MySqlConnector", MySqlConnectorFactory.Instance);
            // Expects database then table; with fewer than two arguments this throws
            // IndexOutOfRangeException.
            string database = args[0], table = args[1];
            // Uppercases only the first letter, so "user" gives "User"; an empty table name throws
            // here.
            string classname = table.Substring(0, 1).ToUpper() + table.Substring(1);
            Console.WriteLine(BLL_CodeBuild.Entity(database, classname, Code.Apply.DbHelperSQL.GetFiledsbase(database, table)));
            Console.WriteLine(GetSQLServerTSQL.GetInsert(database, table));
            Console.WriteLine();
            Console.WriteLine(GetSQLServerTSQL.GetUpdate(database, table));
            Console.WriteLine();
            foreach (Article article in Plug.Articles())
            {
                // Prints each article as title, two spaces, then URL.
                Console.WriteLine(article.Title + "  " + article.Url);
            }
        }
    }
}
