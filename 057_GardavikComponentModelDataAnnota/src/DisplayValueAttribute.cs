using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    /// <summary>
    /// Specifies the friendly name of an enumerable member
    /// </summary>
    [AttributeUsage( AttributeTargets.Method | AttributeTargets.Property )]
    public sealed class DisplayValueAttribute : Attribute
    {
        /// <summary>
        /// Method name kept as a string; this attribute does not call it.
        /// </summary>
        public string ConversionMethodName { get; set; }
    }
}
