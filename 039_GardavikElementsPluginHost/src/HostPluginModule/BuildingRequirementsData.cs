using System;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	/// <summary>
	/// Defines the data of building.
	/// </summary>
	[ Serializable ]
	public class BuildingRequirementsData : INativeAccess
	{
		/// <summary>
		/// Cache to prevent the costly wrapping.
		/// </summary>
		[ NonSerialized ]
		private Building _building = null;

		/// <summary>
		/// Cashed version for the active variant to improve performance.
		/// </summary>
		[ NonSerialized ]
		private Variant _variant = null;

		/// <summary>
		/// Buffer to prevent repeated retrieval of building's actual requirements data.
		/// </summary>
		[ NonSerialized ]
		private Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsData _requirements = null;

		/// <summary>
		/// Sets the native data for the plugin aspect.
		/// </summary>
		/// <param name="dataContainer"></param>
		/// <param name="dataContainerContext"></param>
		/// <param name="variant"></param>
		public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
		{
			// The fallback to the current variant is taken on every call, while the building is
			// resolved only once.
			_variant =
				variant
				?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

			if( _building == null )
			{
				Group buildingGroup = dataContainer as Group;
				// Fails both for a container that is not a Group and for a group with no
				// resolvable building, such as a missing consistency guard.
				if( null == buildingGroup || !TryGetBuilding( buildingGroup, out _building ) )
				{
					// The building is fetched only on the first successful Init, so a failed Init
					// leaves the object unbound and the next Init tries again.
					throw new ArgumentException( Resources.DataContainerIsNotBuildingGroup, nameof( dataContainer ) );
				}
			}

			// Fetched on every Init, so the requirements follow the variant of this call.
			_requirements = GetRequirements();
		}

		internal virtual bool TryGetBuilding( Group group, out Building building )
		{
			// Cleared first so the out value is null on every failing branch of the chain below.
			building = null;
			return
				ServiceLocator.Container.TryResolve( out IProjectConsistencyGuard consistencyGuard )
				&& consistencyGuard.TryGetBuildingGroupAccess( out IBuildingGroupAccess buildingGroupAccess )
				&& buildingGroupAccess.TryGetBuilding( group, out building );
		}

		/// <summary>
		/// Returns the actual requirements of the building.
		/// </summary>
		private Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsData GetRequirements()
		{
			return _building.GetActualBuildingRequirements( _variant );
		}

		/// <summary>
		/// Gets the type of the building shape.
		/// </summary>
		/// <value>The type of the building shape.</value>
		public virtual BuildingShapeType BuildingShapeType => _requirements.Conditions.BuildingShapeType;

		/// <summary>
		/// Gets the type of the building, determining the way it will be used.
		/// </summary>
		public virtual BuildingKind BuildingKind => _requirements.Conditions.BuildingKind;

		/// <summary>
		/// Gets the type of residential building (single storey, flat or ground floor storey).
		/// </summary>
		public virtual ResidentialTypeSingleStorey GetResidentialTypeSingleStorey => _requirements.Conditions.ResidentialTypeSingleStorey;

		/// <summary>
		/// Gets the type of building (office, school or residential) without a hood.
		/// </summary>
		public virtual BuildingWithoutHoodType GetBuildingWithoutHoodType => _requirements.Conditions.BuildingWithoutHoodType;

		/// <summary>
		/// Gets the type of the multi storey building (above or underground).
		/// </summary>
		public virtual MultiStoreyBuildingType GetMultiStoreyBuildingType => _requirements.Conditions.MultiStoreyBuildingType;

		/// <summary>
		/// Gets the type of the building with a hood, because it has an underground storey.
		/// </summary>
		public virtual BuildingWithHoodType GetBuildingWithHoodType => _requirements.Conditions.BuildingWithHoodType;
	}
}
