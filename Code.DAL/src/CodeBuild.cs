/*
 * Builds the C# source text of an entity class from a list of Field columns. Each field becomes a
 * private backing field plus a public get/set property, written in list order with CRLF line
 * breaks. The field's Type, a DbType member name, is looked up in the types table to get a C# type
 * name.
 */
using System.Collections.Generic;
using System.Text;
using Code.Entity;

namespace Code.Apply
{
    /// <summary>
    /// 代码生成
    /// </summary>
    public static class CodeBuild
    {
        /// <summary>
        /// DbType成员名对应的C#类型，没有的为string
        /// </summary>
        private static readonly Dictionary<string, string> types = new Dictionary<string, string>
        {
            { "Int32", "int" }, { "Int64", "long" }, { "Int16", "short" }, { "Byte", "byte" },
            { "Boolean", "bool" }, { "Decimal", "decimal" }, { "Double", "double" }, { "Single", "float" },
            { "DateTime", "DateTime" }, { "Guid", "Guid" }, { "Binary", "byte[]" }
        };

        /// <summary>
        /// 创建实体类
        /// </summary>
        /// <param name="space">命名空间</param>
        /// <param name="classname">类名</param>
        /// <param name="list">字段list 最低需要name字段</param>
        /// <returns>类代码</returns>
        public static string Entity(string space, string classname, List<Field> list)
        {
            StringBuilder code = new StringBuilder();
            code.Append("using System;\r\n\r\nnamespace " + space + "\r\n{\r\n    public class " + classname + "\r\n    {");
            foreach (Field d in list)
            {
                string type;
                // A null Type, or a name missing from the table such as "AnsiString" or "Object",
                // becomes string; "Int32" becomes int.
                if (d.Type == null || !types.TryGetValue(d.Type, out type)) { type = "string"; }
                // Name needs at least one character, since Substring(0, 1) throws on an empty
                // string; "price" gives field "price" and property "Price".
                string field = d.Name.Substring(0, 1).ToLower() + d.Name.Substring(1);
                string property = d.Name.Substring(0, 1).ToUpper() + d.Name.Substring(1);
                code.Append("\r\n        private " + type + " " + field + ";");
                code.Append("\r\n        /// <summary>\r\n        /// " + d.Name + "\r\n        /// </summary>");
                code.Append("\r\n        public " + type + " " + property + "\r\n        {");
                code.Append("\r\n            get { return " + field + "; }\r\n            set { " + field + " = value; }\r\n        }\r\n");
            }
            // Closes the class and namespace; an empty list still yields a valid class with no
            // members.
            code.Append("    }\r\n}\r\n");
            return code.ToString();
        }
    }
}
