/*
 * Binds an aspect definition to one concrete data type TData, from which it derives DataType,
 * Caption and both creation paths, all of which end in the single abstract factory
 * CreateTypedAspectData.
 */
using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// A generic AspectDefinition that implements AspectDefinitionBase
	/// </summary>
	/// <typeparam name="TData">Derived IAspectData type for this AspectDefinition</typeparam>
	public abstract class AspectDefinition<TData> : AspectDefinitionBase
	{
		/// <summary>
		/// Override this method to create an <typeparamref name="TData" />.
		/// </summary>
		/// <returns>A new instance of <typeparamref name="TData" />.</returns>
		/// <remarks>The Application Host will call this method e.g. to determine the type of a <see cref="BuildingPartBase" /> container.
		/// Do of course not share a single instance of <typeparamref name="TData" /> between calls to the Application Host.
		/// </remarks>
		protected abstract TData CreateTypedAspectData();

		/// <inheritdoc cref="DataDefinitionBase.DataType"/>
		public override Type DataType
		{
			get { return typeof (TData); }
		}

		/// <inheritdoc cref="DefinitionBase.Caption"/>
		public override String Caption
		{
			get
			{
				// Only a TypeNameAttribute declared directly on TData is read, because inherit is
				// false, and the first one found is used.
				var typeNameAttribute = (TypeNameAttribute) DataType.GetCustomAttributes(typeof (TypeNameAttribute), false).FirstOrDefault();
                // Without the attribute the caption is the bare type name; for a data class named
                // WallData the caption is "WallData".
                return typeNameAttribute != null ? typeNameAttribute.GetName() : DataType.Name;
			}
		}

        /// <inheritdoc cref="IAspectDefinition.CreateData"/>
        public new TData CreateData()
        {
            // This hides the base CreateData with a typed result. A call through a
            // DataDefinitionBase reference reaches the same factory through CreateDataInternal
            // instead.
            return CreateTypedAspectData();
        }

        /// <inheritdoc cref="DataDefinitionBase.CreateDataInternal"/>
		protected internal override object CreateDataInternal()
		{
			return CreateTypedAspectData();
		}

	}
}
