using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    /// <summary>
    /// The reference (for example a footnote number) shown with the member.
    /// </summary>
    [AttributeUsage( AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property )]
    public sealed class ReferenceAttribute : Attribute
    {
        public string Reference { get; set; }

        public string GetReference() => Reference;
    }
}
