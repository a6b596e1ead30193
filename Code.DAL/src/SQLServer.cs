/*
 * Generates C# source text for a parameterized SQL Server insert or update on one table, driven by
 * the column list that DbHelperSQL.GetFiledsbase returns. Each method joins the column names into
 * the SQL text, then emits a SqlParameter array sized to the column count with name, DbType, Size
 * and Value lines per column. Values are read from a variable named after the lowercased table,
 * using each column name with its first letter uppercased as the property. Both return null when
 * no column list comes back and turn any exception into an ApplicationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using Code.Apply;
using Code.Entity;

namespace Code.DAL
{
    public static class SQLServer
    {

        /// <summary>
        /// 创建带参数的insert语句
        /// </summary>
        /// <param name="database">数据库名</param>
        /// <param name="table">表名</param>
        /// <returns>类代码</returns>
        public static string GetInsert(string database, string table)
        {
            try
            {
                List<Field> list = Code.Apply.DbHelperSQL.GetFiledsbase(database, table);
                // Uppercases the first letter, e.g. "user" becomes "User"; an empty name makes
                // Substring throw, which the catch below turns into an ApplicationException.
                table = table.Substring(0, 1).ToUpper() + table.Substring(1, table.Length - 1);
                if (list == null)
                {
                    return null;
                }
                // Both lists end with a comma that Trim removes when appended, so columns id and
                // name give "id,name" and "@id,@name".
                StringBuilder fileds = new StringBuilder();
                StringBuilder paras = new StringBuilder();
                foreach (Field d in list)
                {
                    fileds.Append(d.Name + ",");
                    paras.Append("@" + d.Name + ",");
                }

                StringBuilder SQLend = new StringBuilder();
                SQLend.Append("\tstring tsql=\"insert into ");
                SQLend.Append(table);
                SQLend.Append("(");
                SQLend.Append(fileds.ToString().Trim(','));
                SQLend.Append(") values(");
                SQLend.Append(paras.ToString().Trim(','));
                SQLend.Append(")\";");
                // The doubled CRLF leaves a blank line after the SQL string, and the tab indents
                // every generated line.
                SQLend.Append("\r\n\r\n\tSqlParameter[] pars = new SqlParameter[");
                SQLend.Append(list.Count);
                SQLend.Append("];");
                // Declares the object whose properties supply the parameter values, e.g. "User
                // user= new User();".
                SQLend.Append("\r\n\t" + table + " " + table.ToLower() + "= new " + table + "();");
                for (int i = 0; i < list.Count; i++)
                {
                    SQLend.Append("\r\n\tpars[");
                    SQLend.Append(i);
                    SQLend.Append("]=new SqlParameter();");
                    SQLend.Append("\r\n\tpars[");
                    SQLend.Append(i);
                    SQLend.Append("].ParameterName=\"");
                    SQLend.Append("@" + list[i].Name);
                    SQLend.Append("\";");
                    SQLend.Append("\r\n\tpars[");
                    SQLend.Append(i);
                    SQLend.Append("].DbType= DbType.");
                    // The column type is inserted verbatim as a DbType member name, so it has to
                    // match a DbType enum name for the generated code to compile.
                    SQLend.Append(list[i].Type + ";");
                    SQLend.Append("\r\n\tpars[");
                    SQLend.Append(i);
                    SQLend.Append("].Size = " + list[i].Length + ";");
                    SQLend.Append("\r\n\tpars[");
                    SQLend.Append(i);
                    // A column "name" yields "user.Name"; a one-character name works because
                    // Substring(1, 0) returns an empty string.
                    SQLend.Append("].Value = " + table.ToLower() + "." + list[i].Name.Substring(0, 1).ToUpper()
                        + list[i].Name.Substring(1, list[i].Name.Length - 1) + ";");
                }

                return SQLend.ToString();
            }
            catch
            {
                // The catch discards the original exception, so callers see only this message.
                throw new ApplicationException("对不起，创建带参数的插入语句时发生错误！");
            }
        }

        /// <summary>
        /// 创建带参数的更新语句
        /// </summary>
        /// <param name="database">数据库名</param>
        /// <param name="table">表名</param>
        /// <returns>类代码</returns>
        public static string GetUpdate(string database, string table)
        {
            try
            {
                // The name is capitalized before the column lookup, unlike GetInsert, so
                // GetFiledsbase receives the capitalized table name.
                table = table.Substring(0, 1).ToUpper() + table.Substring(1, table.Length - 1);
                List<Field> list = Code.Apply.DbHelperSQL.GetFiledsbase(database, table);
                if (list == null)
                {
                    return null;
                }
                StringBuilder str = new StringBuilder();
                foreach (Field d in list)
                {
                    // Builds "col=@col" pairs for every returned column, e.g. "id=@id,name=@name"
                    // after trimming.
                    str.Append(d.Name + "=@" + d.Name + ",");
                }
                StringBuilder SQLend = new StringBuilder();
                SQLend.Append("\tstring tsql=\"update ");
                SQLend.Append(table);
                SQLend.Append(" set " + str.ToString().Trim(','));
                SQLend.Append("\";");
                SQLend.Append("\r\n\r\n\tSqlParameter[] pars = new SqlParameter[");
                SQLend.Append(list.Count);
                SQLend.Append("];");
                for (int i = 0; i < list.Count; i++)
                {
                    SQLend.Append("\r\n\tpars[");
                    SQLend.Append(i);
                    SQLend.Append("]=new SqlParameter();");
                    SQLend.Append("\r\n\tpars[");
                    SQLend.Append(i);
                    SQLend.Append("].ParameterName=\"");
                    SQLend.Append("@" + list[i].Name);
                    SQLend.Append("\";");
                    SQLend.Append("\r\n\tpars[");
                    SQLend.Append(i);
                    SQLend.Append("].DbType= DbType.");
                    SQLend.Append(list[i].Type + ";");
                    SQLend.Append("\r\n\tpars[");
                    SQLend.Append(i);
                    SQLend.Append("].Size = " + list[i].Length + ";");
                    SQLend.Append("\r\n\tpars[");
                    SQLend.Append(i);
                    // References the lowercased table variable, but this snippet emits no
                    // declaration for it, unlike the insert snippet.
                    SQLend.Append("].Value = " + table.ToLower() + "." + list[i].Name.Substring(0, 1).ToUpper() + list[i].Name.Substring(1, list[i].Name.Length - 1) + ";");
                }

                return SQLend.ToString();
            }
            catch
            {
                throw new ApplicationException("对不起，创建带参数的更新语句时发生错误！");
            }
        }
    }
}
