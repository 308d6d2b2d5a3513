using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
	/// <summary>
	/// Construction result.
	/// </summary>
	[Serializable]
	public class ConstructionResult : ResultBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructionResult"/> class.
		/// Default constructor for serialization
		/// </summary>
		public ConstructionResult()
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructionResult"/> class.
		/// </summary>
		/// <param name="definitionId">The definition id.</param>
		public ConstructionResult(Guid definitionId)
			:base(definitionId)
		{ }

		#endregion
	}
}
