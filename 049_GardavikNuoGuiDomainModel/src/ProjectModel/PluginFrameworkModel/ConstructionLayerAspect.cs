using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
	/// <summary>
	/// Represents the wrapper information about plugin aspect
	/// </summary>
	[Serializable]
	public class ConstructionLayerAspect : AppliedAspectBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructionLayerAspect"/> class.
		/// Default constructor for serialization
		/// </summary>
		protected ConstructionLayerAspect()
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructionLayerAspect"/> class.
		/// </summary>
		/// <param name="custom">The custom.</param>
		public ConstructionLayerAspect(ModuleAspect custom) : base(custom)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructionLayerAspect"/> class.
		/// </summary>
		public ConstructionLayerAspect(AspectTemplate template) : base(template)
		{
		}
	}
}
