using System;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Abstract base class for Gardavik settings, which are stored per project to GARDAVIK_elements file.
    /// </summary>
    /// <typeparam name="TSettings">Type of settings.</typeparam>
    public abstract class SettingsDefinition<TSettings> : SettingsDefinitionBase
        where TSettings : IEquatable<TSettings>, ICloneable
    {
        /// <summary>
        /// Creates an options instance from a custom implementation.
        /// </summary>
        /// <returns>A custom settings object.</returns>
        protected internal abstract TSettings? CreateTypedData();

        /// <summary>
        /// Creates a settings instance from a custom implementation.
        /// </summary>
        /// <returns>A custom settings object.</returns>
        public TSettings? CreateData()
        {
            // Public entry point to the protected factory; the result may be null.
            return CreateTypedData();
        }

        /// <summary>
        /// Creates a settings instance which can be wrapped as a <see cref="ISettings{TSettings}"/>.
        /// </summary>
        /// <returns>
        /// A custom settings object casted as an <see cref="Object"/>, or <c>null</c> if
        /// it is not restorable from or convertible to XML.
        /// </returns>
        protected internal override object? CreateDataInternal()
        {
            // Same data as CreateData, returned untyped for callers that do not know TSettings.
            return CreateTypedData();
        }

        /// <inheritdoc />
        public override Type DataType => typeof(TSettings);
    }
}
