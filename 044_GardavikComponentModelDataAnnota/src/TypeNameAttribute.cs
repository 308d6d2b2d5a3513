/*
 * Class-level attribute holding a type's display name in an inner DisplayAttribute, whose Name and
 * ResourceType it forwards.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.ComponentModel.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TypeNameAttribute : Attribute
    {
        private readonly DisplayAttribute _displayAttribute = new DisplayAttribute(); 
        public DisplayAttribute DisplayAttribute => _displayAttribute;

        public string Name {
            get => _displayAttribute.Name;
            set => _displayAttribute.Name = value;
        }

        public Type ResourceType {
            get => _displayAttribute.ResourceType;
            set => _displayAttribute.ResourceType = value;
        }

        /// <summary>
        /// Returns Name as is when ResourceType is null; otherwise reads the localized string from
        /// the ResourceType property named by Name.
        /// </summary>
        public string GetName() => _displayAttribute.GetName();
    }
}
