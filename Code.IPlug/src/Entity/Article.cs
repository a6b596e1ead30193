/*
 * Holds one gathered article as plain properties with backing fields. Only Url and Title check
 * their input and reject an empty string with ApplicationException, while every other setter
 * stores its value unchanged.
 */
using System;


namespace Code.IPlug.Entity
{
    /// <summary>
    /// No constructor sets anything, so Url and Title stay null and the counts stay zero until
    /// assigned; the empty-string checks run only when a setter is called.
    /// </summary>
    public class Article
    {


        private string category;
        /// <summary>
        /// 类型
        /// </summary>
        public string Category
        {
            get { return category; }
            set
            {
                category = value;
            }
        }


        private string url;
        /// <summary>
        /// 文章链接*
        /// </summary>
        public string Url
        {
            get { return url; }
            set
            {
                // An empty string throws ApplicationException; a null value fails the first test
                // and then throws NullReferenceException from Length instead.
                if (value == "" || value.Length <= 0) { throw new ApplicationException("文章的连接地址不能为空!"); }
                url = value;
            }
        }


        private string title;
        /// <summary>
        /// 文章标题*
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                // Same rule as Url: empty throws ApplicationException, null throws
                // NullReferenceException.
                if (value == "" || value.Length <= 0) { throw new ApplicationException("文章的标题不能为空!"); }

                title = value;
            }
        }


        private int views;
        /// <summary>
        /// 阅读次数
        /// </summary>
        public int Views
        {
            get { return views; }
            set
            {
                // Any int is stored, including negative values.
                views = value;
            }
        }


        private int replys;
        /// <summary>
        /// 评论/回复
        /// </summary>
        public int Replys
        {
            get { return replys; }
            set
            {
                replys = value;
            }
        }


        private string datatime;
        /// <summary>
        /// 发表时间
        /// </summary>
        public string Datatime
        {
            get { return datatime; }
            set
            {
                // Kept as text, so no date format is checked or parsed here.
                datatime = value;
            }
        }


        private string author;
        /// <summary>
        /// 作者
        /// </summary>
        public string Author
        {
            get { return author; }
            set
            {
                author = value;
            }
        }


        private string site;
        /// <summary>
        /// 站点
        /// </summary>
        public string Site
        {
            get { return site; }
            set
            {
                site = value;
            }
        }


    }
}
