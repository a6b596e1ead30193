/*
 * One column of a table: its name, the System.Data.DbType member name of its type, and its length.
 */
namespace Code.Entity
{
    /// <summary>
    /// 字段
    /// </summary>
    public class Field
    {
        private string name;
        /// <summary>
        /// 字段名*
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string type;
        /// <summary>
        /// 类型(DbType成员名)
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        private int length;
        /// <summary>
        /// 长度
        /// </summary>
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
    }
}
