using System;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// The basic interface that all Gardavik Plugin Framework objects must derive from. A specified
    /// globally unique identifier is used to identify the various objects (always the same for
    /// a specific object).
    /// </summary>
    public interface IFrameworkObject
    {
        /// <summary>
        /// Gets the unified identifier (GUID) of this type, different from the other types
        /// used by Gardavik Plugin Framework components.
        /// </summary>
        Guid TypeId { get; }

        /// <summary>
        /// Determines whether the current definition is valid and indicates a framework related programming error if not.
        /// </summary>
        void Validate();
    }
}
