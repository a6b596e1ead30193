/*
 * Returns the extension application article list by delegating to the provider from
 * Code.IPlug.Factory.
 */
using System.Collections.Generic;

namespace Code.BLL
{
    /// <summary>
    /// Plug基类
    /// </summary>
    public class Plug
    {

        /// <summary>
        /// 获取扩展应用文章list
        /// </summary>
        public static List<Code.IPlug.Entity.Article> Articles()
        {
            // Fetches the provider from the factory on each call, then returns its GetArticles
            // result unchanged.
            return Code.IPlug.Factory.Articles().GetArticles();
        }
    }
}
