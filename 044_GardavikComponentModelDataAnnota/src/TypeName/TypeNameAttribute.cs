/*
 * Attribute for fields that holds one name string, set once through the constructor.
 */
using System;

namespace Gardavik.ComponentModel.DataAnnotations.TypeName
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TypeNameAttribute : Attribute
    {
        public TypeNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
