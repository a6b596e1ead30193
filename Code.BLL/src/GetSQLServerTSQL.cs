namespace Code.BLL
{
    
    public static class GetSQLServerTSQL
    {
        /// <summary>
        /// 生产数据库表插入代码
        /// </summary>
        /// <param name="database">数据库名</param>
        /// <param name="table">表名</param>
        public static string GetInsert(string database, string table)
        {
            // Only a database name and table name go in; columns are read by the SQL Server layer.
            return Code.DAL.SQLServer.GetInsert(database, table);
        }
        /// <summary>
        /// 生产数据库表修改代码
        /// </summary>
        /// <param name="database">数据库名</param>
        /// <param name="table">表名</param>
        public static string GetUpdate(string database, string table)
        {
            // Mirrors GetInsert, producing update text for the same database and table pair.
            return Code.DAL.SQLServer.GetUpdate(database, table);
        }
    }
}
