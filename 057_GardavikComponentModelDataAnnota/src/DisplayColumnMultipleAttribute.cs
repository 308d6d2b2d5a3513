using System;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.ComponentModel.DataAnnotations
{
    /// <summary>
    /// Defines a display column for an attributable type
    /// </summary>
    [AttributeUsage( AttributeTargets.Class, Inherited = true, AllowMultiple = true )]
    public sealed class DisplayColumnMultipleAttribute : DisplayColumnAttribute
    {
        /// <summary>
        /// Initializes a new instance of <see cref="DisplayColumnMultipleAttribute" />
        /// </summary>
        /// <param name="displayColumn">Display column</param>
        public DisplayColumnMultipleAttribute( String displayColumn )
            : base( displayColumn ) { }

        /// <summary>
        /// Initializes a new instance of <see cref="DisplayColumnMultipleAttribute" />
        /// </summary>
        /// <param name="displayColumn">Display column</param>
        /// <param name="sortDescending">Indicates whether the values are sorted by descending order</param>
        public DisplayColumnMultipleAttribute( String displayColumn, Boolean sortDescending )
            : base( displayColumn, displayColumn, sortDescending ) { }
    }
}
