/*
 * Class-level layout attribute that adds two page-break flags for repeated containers to the
 * shared LayoutAttribute settings.
 */
using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    [AttributeUsage( AttributeTargets.Class )]
    public sealed class RepeatClusterLayoutAttribute : LayoutAttribute
    {
        public bool InsertContainerPageBreak { get; set; }

        public bool SuppressFirstContainerPageBreak { get; set; }
    }
}
