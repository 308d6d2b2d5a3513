/*
 * Joins ids into one semicolon-separated text and splits it back; Guid arrays are the ready-made
 * case. Example: two Guids give "a;b", which ParseTag turns back into both values. toText must
 * never produce the separator. An empty string splits into one empty part, which Guid.Parse
 * rejects with a FormatException.
 */
using System;
using System.Linq;

namespace Gardavik.Elements.PluginHost
{
    public static class UniqueObjectExtensions
    {
        private const char Separator = ';';

        public static string CreateIdText<T>(Func<T, string> toText, params T[] ids)
        {
            return string.Join(Separator.ToString(), ids.Select(toText));
        }

        public static T[] ParseIdText<T>(Func<string, T> parse, string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }

            return text.Split(Separator).Select(parse).ToArray();
        }

        public static string CreateTag(this Guid[] objectIds)
        {
            return CreateIdText(x => x.ToString(), objectIds);
        }

        public static Guid[] ParseTag(this string tag)
        {
            return ParseIdText(Guid.Parse, tag);
        }
    }
}
