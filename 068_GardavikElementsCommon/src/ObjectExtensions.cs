using System;

namespace Gardavik.Elements.Common
{
    public static class ObjectExtensions
    {
        public static TResult SafeGet<TSource, TResult>(this TSource source, Func<TSource, TResult> getter) where TSource : class
        {
            return source == null ? default(TResult) : getter(source);
        }

        /// <summary>
        /// The object as T, or the default value when it is not a T; a binding source gives its data source.
        /// </summary>
        public static T GetAs<T>(this object source)
        {
            var value = source is System.Windows.Forms.BindingSource bindingSource ? bindingSource.DataSource : source;
            return value is T result ? result : default(T);
        }
    }
}
