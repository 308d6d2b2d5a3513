using System;
using System.Linq;

namespace Gardavik.Elements.Common
{
    /// <summary>
    /// Converts a delegate to another delegate type of the same signature, handler by handler.
    /// </summary>
    public class DelegateConverter<TSource, TTarget> where TSource : class where TTarget : class
    {
        public TTarget Convert(TSource source)
        {
            var sourceDelegate = source as Delegate;
            if (sourceDelegate == null)
            {
                return null;
            }
            var converted = sourceDelegate.GetInvocationList()
                .Select(d => Delegate.CreateDelegate(typeof(TTarget), d.Target, d.Method))
                .ToArray();
            return Delegate.Combine(converted) as TTarget;
        }
    }
}
