/*
 * Defines TwoArticles, a fixed two-article IArticles. The tests check that both
 * Code.BLL.Plug.Articles and Code.DAL.Plug_DAL.Articles return exactly its data, so they pass only
 * when the configured plug-in supplies these values. Another test checks that Article rejects an
 * empty Url and an empty Title, each with a fixed message.
 */
using System;
using System.Collections.Generic;
using Code.IPlug;
using Code.IPlug.Entity;
using Xunit;

namespace Code.Tests
{
    /// <summary>
    /// 测试用数据插件，App.config的PlugClass指向它
    /// </summary>
    public class TwoArticles : IArticles
    {
        public List<Article> GetArticles()
        {
            return new List<Article>
            {
                new Article { Title = "第一篇", Url = "http://localhost/1", Views = 3, Author = "甲" },
                new Article { Title = "第二篇", Url = "http://localhost/2", Replys = 1, Site = "本站" }
            };
        }
    }

    public class PlugTests
    {
        /// <summary>
        /// Checks only the properties TwoArticles sets; Views of the second article and Site of the
        /// first are not checked.
        /// </summary>
        private static void AssertTwoArticles(List<Article> list)
        {
            Assert.Equal(2, list.Count);
            // Comparing arrays lets one failure show all three strings together.
            Assert.Equal(new[] { "第一篇", "http://localhost/1", "甲" }, new[] { list[0].Title, list[0].Url, list[0].Author });
            Assert.Equal(3, list[0].Views);
            Assert.Equal(new[] { "第二篇", "http://localhost/2", "本站" }, new[] { list[1].Title, list[1].Url, list[1].Site });
            Assert.Equal(1, list[1].Replys);
        }

        [Fact]
        public void BLLPlugArticles_ReturnsTheConfiguredPlugInsArticles()
        {
            // The BLL entry point must return the plug-in's list unchanged, in the same order.
            AssertTwoArticles(Code.BLL.Plug.Articles());
        }

        [Fact]
        public void PlugDALArticles_ReturnsTheConfiguredPlugInsArticles()
        {
            // The DAL entry point must return the same data as the BLL one.
            AssertTwoArticles(Code.DAL.Plug_DAL.Articles());
        }

        [Fact]
        public void Article_RefusesEmptyUrlAndTitle()
        {
            // Assigning an empty string in the initializer must throw ApplicationException with
            // exactly this message text.
            Assert.Equal("文章的连接地址不能为空!", Assert.Throws<ApplicationException>(() => new Article { Url = "" }).Message);
            Assert.Equal("文章的标题不能为空!", Assert.Throws<ApplicationException>(() => new Article { Title = "" }).Message);
        }
    }
}
