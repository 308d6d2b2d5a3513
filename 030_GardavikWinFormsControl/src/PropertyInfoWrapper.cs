/*
 * Wraps a PropertyInfo so that name, type, writability, visibility and attribute lookups go
 * through overridable members. The protected parameterless constructor leaves the wrapped info
 * null, so a subclass built that way must override the members it uses.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.WinForms.Control
{
    [DebuggerDisplay("{" + nameof(_info) + "." + nameof(PropertyInfo.Name) + "}")]
    public class PropertyInfoWrapper
    {
        protected PropertyInfoWrapper()
        {
        }

        public PropertyInfoWrapper(PropertyInfo info)
        {
            _info = info;
        }

        public virtual string Name => _info.Name;

        public virtual Type PropertyType => _info.PropertyType;

        public virtual Type DeclaringType => _info.DeclaringType;

        /// <summary>
        /// GetSetMethod() with no arguments returns only a public setter, so a property with a
        /// private setter counts as not writable.
        /// </summary>
        public virtual bool CanWrite => _info.GetSetMethod() != null;

        public DisplayAttribute DisplayAttribute => GetCustomAttribute<DisplayAttribute>();
        /// <summary>
        /// True unless a VisibleAttribute is present and set to false; a property with no attribute
        /// is visible.
        /// </summary>
        public virtual bool Visible => GetCustomAttribute<VisibleAttribute>()?.Visible != false;

        private readonly PropertyInfo _info;

        public override string ToString()
        {
            return _info.ToString();
        }

        public virtual Attribute GetCustomAttribute(Type type)
        {
            return Attribute.GetCustomAttribute(_info, type);
        }

        /// <summary>
        /// Goes through the virtual overload so subclass overrides apply. It returns null when the
        /// attribute is absent.
        /// </summary>
        public TAttribute GetCustomAttribute<TAttribute>() where TAttribute : Attribute
        {
            return GetCustomAttribute(typeof(TAttribute)) as TAttribute;
        }

        public virtual bool IsDefined(Type attributeType)
        {
            return Attribute.IsDefined(_info, attributeType);
        }
    }
}
