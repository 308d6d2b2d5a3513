using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	/// <summary>
	/// Aspect definition providing the building requirements data.
	/// </summary>
	public class BuildingRequirementsAspectDefinition : AspectDefinition<BuildingRequirementsData>
	{
		/// <summary>
		/// Identifies the type of this aspect.
		/// The value of this property is a fixed GUID that identifies this aspect type technically.
		/// </summary>
		public override Guid TypeId { get; } = new Guid( "C3BADA21-1E2A-4A04-B7F7-1AE7E02687B8" );

		/// <summary>
		/// The coupling is built once from the given group definition, so each instance is tied to
		/// that one building group definition.
		/// </summary>
		public BuildingRequirementsAspectDefinition( BuildingGroupDefinition buildingGroupDefinition )
		{
			CouplingSpecification =
				CouplingSpecificationFactory
					.CreateCouplingSpecification( buildingGroupDefinition );
		}

		/// <summary>
		/// Set only in the constructor; it is read-only from then on.
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; }

		/// <summary>
		/// Gets the type of the data of this aspect.
		/// the type of the data of this aspect is an attribute of this aspect and has to return
		/// the same type as data has.
		/// </summary>
		public override Type DataType
		{
			get
			{
				// Has to match the generic argument of the base class, or the framework would
				// build data of the wrong type.
				return typeof( BuildingRequirementsData );
			}
		}

		/// <summary>
		/// Initializes data when no data was loaded or the data doesn't match the aspect's actual state.
		/// </summary>
		/// <returns>
		/// The typed aspect data.
		/// </returns>
		protected override BuildingRequirementsData CreateTypedAspectData()
		{
			return new BuildingRequirementsData();
		}

		/// <summary>
		/// Indicates whether the "aspect" data shall be serialized or not.
		/// An aspect is used as a template aspect when the IsTemplate property of the aspect is "true".
		/// Template aspects are not serialized!
		/// </summary>
		public override bool IsTemplate
		{
			get
			{
				// False, so the data of this aspect is always serialized with the project.
				return false;
			}
		}
	}
}
