/*
 * Class attribute that chooses how a process is rendered. An unset RenderingType is Parallel, not
 * Sequential, the enum's zero value. Interactive is an alias for Sequential.
 */
using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    public enum RenderingType
    {
        /// <summary>Default value</summary>
        Sequential,

        /// <summary>Rendering type Parallel</summary>
        Parallel,

        PlaceholderReport,

        Interactive = Sequential
    }

    [AttributeUsage( AttributeTargets.Class )]
    public sealed class ProcessAttribute : Attribute
    {
        public RenderingType RenderingType { get; set; } = RenderingType.Parallel;
    }
}
