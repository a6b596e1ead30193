/*
 * Loads the assembly named by PlugDll from the application's base directory and creates the type
 * named by PlugClass as an IArticles.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace Code.IPlug
{
    /// <summary>
    /// 数据插件工厂，插件DLL与类名为调用程序配置文件appSettings中的PlugDll与PlugClass
    /// </summary>
    public class Factory
    {
        /// <summary>
        /// 每次调用都新建配置中的数据插件
        /// </summary>
        public static IArticles Articles()
        {
            string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PlugDll"]);
            // CreateInstance returns null when no type has that full name, so this can return
            // null.
            return (IArticles)Assembly.LoadFrom(dll).CreateInstance(ConfigurationManager.AppSettings["PlugClass"]);
        }
    }
}
