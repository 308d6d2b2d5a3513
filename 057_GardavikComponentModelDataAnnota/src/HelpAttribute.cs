/*
 * Attribute for classes, methods and properties that carries one help keyword string, which is
 * null until set.
 */
using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    [AttributeUsage( AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property )]
    public sealed class HelpAttribute : Attribute
    {
        public string Keyword { get; set; }
    }
}
