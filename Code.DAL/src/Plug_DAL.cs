using System.Collections.Generic;
using Code.IPlug;
using Code.IPlug.Entity;

namespace Code.DAL
{
    /// <summary>
    /// 数据访问层
    /// </summary>
    public class Plug_DAL
    {
        /// <summary>
        /// 数据插件DLL访问接口函数
        /// </summary>
        public static List<Code.IPlug.Entity.Article> Articles()
        {
            // The provider comes from Factory on every call, so no article source is cached
            // here.
            IArticles iar = Factory.Articles();
            // The list returned is whatever the plugin supplies, passed back unchanged.
            return iar.GetArticles();
        }
    }
}
