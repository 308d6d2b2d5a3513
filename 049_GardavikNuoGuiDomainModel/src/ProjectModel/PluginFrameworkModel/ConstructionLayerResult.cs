using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
	/// <summary>
	/// Construction layer result.
	/// </summary>
	[Serializable]
	public class ConstructionLayerResult : ResultBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructionLayerResult"/> class.
		/// Default constructor for serialization
		/// </summary>
		public ConstructionLayerResult()
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructionLayerResult"/> class.
		/// </summary>
		/// <param name="definitionId">The definition id.</param>
		public ConstructionLayerResult(Guid definitionId)
			:base(definitionId)
		{ }

		#endregion
	}
}
