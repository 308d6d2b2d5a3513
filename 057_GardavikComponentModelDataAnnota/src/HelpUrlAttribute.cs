using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    /// <summary>
    /// The online-help address that the help keyword of <see cref="HelpAttribute"/> is looked up in.
    /// </summary>
    [AttributeUsage( AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property )]
    public sealed class HelpUrlAttribute : Attribute
    {
        public string Namespace { get; set; }

        public string GetNamespace() => Namespace;
    }
}
