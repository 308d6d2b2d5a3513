using System.Collections.Generic;
using System.Linq;

namespace Gardavik.Elements.Common
{
    public static class EnumerableExtensions
    {
        /// <summary>Whether the sequence holds at least one of the given items.</summary>
        public static bool ContainsAny<T>(this IEnumerable<T> source, IEnumerable<T> items)
        {
            return items.Any(source.Contains);
        }
    }
}
