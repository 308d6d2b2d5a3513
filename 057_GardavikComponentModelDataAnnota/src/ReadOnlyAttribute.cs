using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    /// <summary>
    /// Specifies whether the attributable member is read-only
    /// </summary>
    [AttributeUsage( AttributeTargets.Property )]
    public sealed class ReadOnlyAttribute : Attribute
    {
        /// <summary>
        /// Boolean function for runtime calulation, the function must have the data member as parameter and must accept nulls
        /// </summary>
        public string ReadOnlyMethodName { get; set; }

        /// <summary>
        /// Defaults to false. ReadOnlyMethodName, if set, names the method for the runtime
        /// decision.
        /// </summary>
        public bool ReadOnly { get; set; }
    }
}
