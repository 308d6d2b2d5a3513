/*
 * Class-level layout attribute that adds a UseTagNumber flag to the shared LayoutAttribute
 * settings.
 */
using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    [AttributeUsage( AttributeTargets.Class )]
    public sealed class GroupLayoutAttribute : LayoutAttribute
    {
        public bool UseTagNumber { get; set; }
    }
}
