using System;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// An abstract base class for all AspectDefinition's
	/// </summary>
	public abstract class AspectDefinitionBase : DataDefinitionBase
	{
		/// <summary>
		/// Determines whether this <see cref="AspectDefinitionBase" /> is a template.
		/// </summary>
		/// <value>
		/// <see langword="true" /> if this <see cref="AspectDefinitionBase" /> is a template; otherwise, <see langword="false" />.
		/// </value>
		/// <remarks>
		/// Templates are used to provide data by default when available for all contained objects.
		/// </remarks>
		public abstract Boolean IsTemplate { get; }
	}
}
