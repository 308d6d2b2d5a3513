/*
 * Reads values from custom attributes on a member, inherited ones included, by passing each
 * attribute to a selector. A missing member, selector or attribute gives a fallback value instead
 * of an exception.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Gardavik.WinForms.Control
{
    public static class MemberInfoExtensions
    {
        public static TValue GetAttributeValue<TAttribute, TValue>(this MemberInfo memberInfo,
            Func<TAttribute, TValue> valueSelector) where TAttribute : Attribute
        {
            if (memberInfo != null && valueSelector != null)
            {
                // When several attributes match, only the first one returned is used.
                TAttribute att = memberInfo.GetCustomAttributes(typeof(TAttribute), true).FirstOrDefault() as TAttribute;
                if (att != null)
                {
                    return valueSelector(att);
                }
            }
            // The fallback is default(TValue), for example null for strings or 0 for int.
            return default(TValue);
        }

        public static TValue[] GetAttributeValues<TAttribute, TValue>(this MemberInfo memberInfo,
            Func<TAttribute, TValue> valueSelector) where TAttribute : Attribute
        {
            if (memberInfo != null && valueSelector != null)
            {
                // The `as` cast yields null if the returned array is not typed as TAttribute[],
                // and that leads to the null result.
                TAttribute[] atts = memberInfo.GetCustomAttributes(typeof(TAttribute), true) as TAttribute[];
                if (atts != null)
                {
                    TValue[] values = atts.Select(valueSelector).ToArray();
                    if (values.Length > 0)
                    {
                        return values;
                    }
                }
            }
            // Returns null, not an empty array, when no attribute is found.
            return null;
        }
    }
}
