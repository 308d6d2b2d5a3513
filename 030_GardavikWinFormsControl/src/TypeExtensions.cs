using System;
using System.Collections.Generic;

namespace Gardavik.WinForms.Control
{
    /// <summary>
    /// Class with extenstion methods on <see cref="Type"/> to make common operations more readable.
    /// </summary>
    public static class TypeExtensions
    {
        public static bool IsGenericIList(this Type type)
        {
            // Only constructed generic types count, so a non-generic class that implements
            // IList<T> returns false, and null returns false instead of throwing.
            if (type != null && type.IsGenericType && type.GetInterface(typeof(IList<>).FullName) != null)
                return true;

            return false;
        }
    }
}
