using System;
using System.Collections.Generic;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// A construction made up of layers, provided by a <see cref="BuildingPartBase" />.
	/// </summary>
	public abstract class ConstructionBase : DataContainerBase
	{
		/// <summary>
		/// Gets the type of the construction.
		/// </summary>
		public abstract ConstructionType ConstructionType { get; }

		/// <summary>
		/// Tries to get the construction layers.
		/// </summary>
		/// <param name="layers">The construction layers.</param>
		/// <returns><see langword="true" /> if construction layers are available; otherwise, <see langword="false" />.</returns>
		public abstract Boolean TryGetLayers(out IEnumerable<ConstructionLayerBase> layers);
	}
}
