/*
 * Plug-ins implement GetArticles to return their gathered articles as a list.
 */
using System.Collections.Generic;
using Code.IPlug.Entity;

namespace Code.IPlug
{
  public  interface IArticles
    {
     List<Article> GetArticles();


    }
    
}
