using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
	#region Main

	/// <summary>
	///   The building design requirements from which all the required certificates can be calculated.
	/// </summary>
	[Serializable]
	public class BuildingDesignRequirements : DomainObject
	{
		#region BuildingDesignRequirements

		/// <summary>
		///   Returns whether to use an EPC requirement.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.EnergyPerformanceCoefficient)]
		public virtual bool HasEnergyPerformanceRequirement
		{
			get { return _hasEnergyPerformanceRequirement.Value; }
			set { _hasEnergyPerformanceRequirement.Value = value; }
		}

		/// <summary>
		/// Starts false, so the energy performance requirement below is ignored until a caller
		/// turns this flag on.
		/// </summary>
		private readonly DomainProperty<bool> _hasEnergyPerformanceRequirement =
			new DomainProperty<bool>("HasEnergyPerformanceRequirement", false);

		/// <summary>
		///   Returns the energy performance requirement set for these requirements.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.EnergyPerformanceCoefficient)]
		public virtual EnergyPerformanceRequirement EnergyPerformanceRequirement
		{
			get { return _energyPerformanceRequirement.Value; }
			set { _energyPerformanceRequirement.Value = value; }
		}

		private readonly DomainProperty<EnergyPerformanceRequirement> _energyPerformanceRequirement =
			new DomainProperty<EnergyPerformanceRequirement>("EnergyPerformanceRequirement", true);

		/// <summary>
		/// Ties the relevance of the requirement object to the flag, so a requirement that is
		/// filled in but switched off counts as not relevant.
		/// </summary>
		protected override bool IsRelevant(string propertyName)
		{
			// The string has to match the name given to the domain property; renaming one without
			// the other silently breaks this check.
			if (propertyName == "EnergyPerformanceRequirement")
			{
				return HasEnergyPerformanceRequirement;
			}

			return base.IsRelevant(propertyName);
		}

		#endregion
	}

	#endregion
}
