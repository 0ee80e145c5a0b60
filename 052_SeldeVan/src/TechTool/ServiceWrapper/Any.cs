/*
 * Gives the default value of any type T: null for references, zero for numbers.
 */
using System.Linq.Expressions;

namespace SeldeVan.TechTool.ServiceWrapper
{
    public static class Any
    {
        public static T ItemOfType<T>()
        {
            return default(T);
        }
    }
}
