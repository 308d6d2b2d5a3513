/*
 * Appends a sequence's items to a StringBuilder with a separator between them, returning the same
 * builder for chaining.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Gardavik.Text
{
    public static class StringBuilderExtension
    {
        public static StringBuilder AppendItems<T>(this StringBuilder builder, IEnumerable<T> items, string itemSeparator = ",")
        {
            if (builder == null) throw new ArgumentNullException(nameof(builder));
            if (items == null) throw new ArgumentNullException(nameof(items));

            var first = true;
            foreach (var item in items)
            {
                // The separator precedes every item but the first: items 1, 2, 3 give "1,2,3", and
                // no items append nothing.
                if (!first)
                    builder.Append(itemSeparator);
                builder.Append(item);
                first = false;
            }

            return builder;
        }
    }
}
