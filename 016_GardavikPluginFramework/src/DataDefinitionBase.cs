/*
 * Common base for aspect and result definitions. CreateData always funnels through the overridable
 * CreateDataInternal, and DataSerializer lazily supplies a binary serializer for the defined data.
 */
using System;
using System.Runtime.Serialization.Formatters;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// The base class for all Data Definiitions. Used to create consistent DataContainerBase instances and (optionally) provide visualization
	/// </summary>
	/// <remarks>
	/// Applications hosts must implement an Serializer
	/// </remarks>
	public abstract class DataDefinitionBase : DefinitionBase
    {
        /// <summary>
        /// Cached default serializer, null until DataSerializer is first read.
        /// </summary>
        private BinarySerializer _dataSerializer;

		#region Implementation of IDataDefinition


        /// <inheritdoc cref="IDataDefinition.CreateData"/>
        public Object CreateData()
        {
            // This entry point is not virtual; the creation rule lives in CreateDataInternal.
            // ResultDefinition makes that throw InvalidOperationException, while AspectDefinition
            // routes it to CreateTypedAspectData.
            return CreateDataInternal();
        }

        /// <inheritdoc cref="IDataDefinition.DataSerializer"/>
        public virtual ISerializer DataSerializer
        {
            // Default Implementation
            get
            {
                // Built on first access with a PluginDeserializationBinder and reused afterwards.
                // An override of DataSerializer never touches this field.
                return _dataSerializer ?? (_dataSerializer = new BinarySerializer
                {
                    Binder = new PluginDeserializationBinder()
                });
            }
        }

        /// <inheritdoc cref="IDataDefinition.CreateControl"/>
        public virtual IDataView CreateControl()
        {
            // Default Implementation, might be overridden
            return null;
        }

        /// <inheritdoc cref="IDataDefinition.CouplingSpecification"/>
        public abstract CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Gets the type of the data described by this definition.
        /// </summary>
        public abstract Type DataType { get; }

        /// <inheritdoc cref="IDataDefinition.CreateDataInternal"/>
        protected internal abstract Object CreateDataInternal();
        #endregion
    }
}
