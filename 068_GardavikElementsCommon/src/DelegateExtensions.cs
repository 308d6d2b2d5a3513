using System;
using System.Linq;

namespace Gardavik.Elements.Common
{
    public static class DelegateExtensions
    {
        public static bool HasInvocations(this Delegate value)
        {
            return value != null && value.GetInvocationList().Length > 0;
        }

        /// <summary>
        /// True when every handler in the invocation list is static or targets a serializable object.
        /// </summary>
        public static bool IsSerializable(this Delegate value)
        {
            return value != null && value.GetInvocationList().All(d => d.Target == null || d.Target.GetType().IsSerializable);
        }
    }
}
