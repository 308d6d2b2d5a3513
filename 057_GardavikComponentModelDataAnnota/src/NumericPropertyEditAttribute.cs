/*
 * Numeric property edit settings: an optional fixed minimum and maximum, or the names of methods
 * that supply them. A null value means the bound is unset.
 */
using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    [AttributeUsage( AttributeTargets.Property )]
    public sealed class NumericPropertyEditAttribute : PropertyEditAttribute
    {
        public double? MinValue { get; set; }

        public string MinValueMethodName { get; set; }

        public double? MaxValue { get; set; }

        public string MaxValueMethodName { get; set; }
    }
}
