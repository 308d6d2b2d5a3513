using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.ComponentModel.DataAnnotations
{
    /// <summary>
    /// Defines common layout characteristics for an attributable type
    /// </summary>
    [SuppressMessage( "Microsoft.Performance", "CA1813:AvoidUnsealedAttributes",
                      Justification = "Other layout attribute are derived from this attribute" )]
    [AttributeUsage( AttributeTargets.Class )]
    public class LayoutAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets whether the caption for the member can be hidden at runtime.
        /// </summary>
        public Boolean SuppressCaption { get; set; }

        /// <summary>
        /// Gets or sets whether the members in the layout cannot be reordered at runtime.
        /// </summary>
        public Boolean SuppressPositionChange { get; set; }

        /// <summary>
        /// Gets or sets whether the visibilty of the members in the layout can be adjusted at runtime.
        /// </summary>
        public Boolean SuppressVisibilityChange { get; set; }

        /// <summary>
        /// Both default to false, except InitialVisibility, which starts as true.
        /// </summary>
        public Boolean InsertPageBreak { get; set; }

        public Boolean InitialVisibility { get; set; } = true;
    }
}
