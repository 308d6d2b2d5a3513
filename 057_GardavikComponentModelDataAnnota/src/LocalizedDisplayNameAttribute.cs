/*
 * Display-name attribute for methods and properties that can resolve its name through a resource
 * type. A private DisplayAttribute does the resource work and stores ResourceType. When
 * ResourceType is set, each read of DisplayName copies the raw name into that helper and returns
 * the localized string. Without a resource type it returns the plain base name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.ComponentModel.DataAnnotations
{
    [AttributeUsage( AttributeTargets.Method | AttributeTargets.Property )]
    public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// Helper used only inside this attribute; its Name is overwritten on each localized read.
        /// </summary>
        private readonly DisplayAttribute _displayAttribute = new DisplayAttribute();

        public LocalizedDisplayNameAttribute()
            : base() { }

        public LocalizedDisplayNameAttribute( string displayName )
            : base( displayName ) { }

        // Assign the ResourceType property to a resource file
        public Type ResourceType
        {
            get
            {
                return _displayAttribute.ResourceType;
            }

            set
            {
                _displayAttribute.ResourceType = value;
            }
        }

        // Override the DisplayName property
        // Lookup and return the localized value
        public override string DisplayName
        {
            get
            {
                return ResourceType == null ? base.DisplayName : GetName();
            }
        }

        private string GetName()
        {
            // The name is copied on every read, so the lookup uses the current DisplayNameValue.
            // DisplayAttribute.GetName then reads the public static property of that name on
            // ResourceType, and it throws if there is none.
            _displayAttribute.Name = DisplayNameValue;
            return _displayAttribute.GetName();
        }
    }
}
