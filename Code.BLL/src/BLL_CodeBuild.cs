using System.Collections.Generic;
using Code.Entity;
namespace Code.BLL
{
    public class BLL_CodeBuild
    {
        /// <summary>
        /// 创建实体类
        /// </summary>
        /// <param name="space">命名空间</param>
        /// <param name="classname">类名</param>
        /// <param name="list">字段list 最低需要name字段</param>
        public static string Entity(string space, string classname, List<Field> list)
        {
            // Passes arguments straight through; every field in the list needs at least a name,
            // other field data being optional.
            return Code.Apply.CodeBuild.Entity(space, classname, list);
        }

    }
}
