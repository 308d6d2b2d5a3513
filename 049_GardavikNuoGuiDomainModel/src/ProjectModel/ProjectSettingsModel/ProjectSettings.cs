using System;
using System.Linq;

using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

using PublicResources = Gardavik.NuoGui.DomainModel.Properties.PublicResources;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
	/// <summary>
	/// The settings for a project.
	/// </summary>
	[Serializable]
	public class ProjectSettings : DomainObject
	{
		#region Persistent state

		/// <summary>
		/// These sub-settings fields are created without a default value, so the Value they hold is
		/// whatever was assigned or loaded.
		/// </summary>
		private readonly DomainProperty<BuildingSimulationSettings> _buildingSimulationSettings = new DomainProperty<BuildingSimulationSettings>("BuildingSimulationSettings", true);

		private readonly DomainProperty<CoolingNeedCalculationSettings> _coolingNeedCalculationSettings = new DomainProperty<CoolingNeedCalculationSettings>("CoolingNeedCalculationSettings", true);

		private readonly DomainProperty<EpgCalculationSettings> _epgCalculationSettings = new DomainProperty<EpgCalculationSettings>("EpgCalculationSettings", true);

		private readonly DomainProperty<HeatLossCalculationSettings> _heatLossCalculationSettings = new DomainProperty<HeatLossCalculationSettings>("HeatLossCalculationSettings", true);

		private readonly DomainProperty<FinancialCalculationSettings> _financialCalculationSettings = new DomainProperty<FinancialCalculationSettings>("FinancialCalculationSettings", true);

		private readonly DomainProperty<Boolean> _projectUsesHeatLossCalculation = new DomainProperty<Boolean>(nameof(ProjectUsesHeatLossCalculation), false);

		private readonly DomainProperty<Boolean> _projectUsesCoolingNeedCalculation = new DomainProperty<Boolean>(nameof(ProjectUsesCoolingNeedCalculation), false);

		private readonly DomainProperty<Boolean> _projectUsesBuildingSimulation = new DomainProperty<Boolean>(nameof(ProjectUsesBuildingSimulation), false);

		private readonly DomainProperty<Boolean> _projectUsesEpgCalculation = new DomainProperty<Boolean>(nameof(ProjectUsesEpgCalculation), false);

		private readonly DomainProperty<Boolean> _projectUsesFinancialModule = new DomainProperty<Boolean>(nameof(ProjectUsesFinancialModule), false);

		private readonly DomainProperty<Boolean> _useShading = new DomainProperty<Boolean>(nameof(UseShading), false, true);

		private readonly DomainProperty<Boolean> _useShadingBySurroundingShadingStructures = new DomainProperty<Boolean>(nameof(UseShadingBySurroundingShadingStructures), false, true);

		private readonly DomainProperty<Boolean> _useShadingByBuildingPartShadingStructures = new DomainProperty<Boolean>(nameof(UseShadingByBuildingPartShadingStructures), false, true);
		
		private readonly DomainProperty<Boolean> _useShadingBySunkenWindows = new DomainProperty<Boolean>(nameof(UseShadingBySunkenWindows), false, true);

		/// <summary>
		/// This key is a string literal, not nameof; keep it in step with the property name by
		/// hand.
		/// </summary>
		private readonly DomainProperty<Boolean> _useDetailedHeatRadiationCalculation = new DomainProperty<Boolean>("UseDetailedHeatRadiationCalculation", false, true);

		/// <summary>
		/// The plugin module collections have no default given here. Add and Remove below call into
		/// Value directly, so it must be set before they are used.
		/// </summary>
		private readonly DomainProperty<IAssociationCollection<UsedPluginModuleInfo>> _usedPluginModules = new DomainProperty<IAssociationCollection<UsedPluginModuleInfo>>("UsedPluginModules", true);

		private readonly DomainProperty<IAssociationCollection<HighlightedPluginModuleInfo>> _highlightedPluginModules = new DomainProperty<IAssociationCollection<HighlightedPluginModuleInfo>>("HighlightedPluginModules", true);

		/// <summary>
		/// The default comes from the user settings at the time this field is initialised, that is,
		/// when the object is constructed.
		/// </summary>
		private readonly DomainProperty<Boolean> _saveResultsInProject = new DomainProperty<Boolean>(nameof(SaveResultsInProject), false, DefaultSaveResultsInProject);

		/// <summary>
		/// The stored key is "_enableFlexibleReports", with the underscore and unlike the property
		/// name. Changing it would stop existing projects from loading the stored value.
		/// </summary>
		private readonly DomainProperty<Boolean> _enableFlexibleReports = new DomainProperty<Boolean>("_enableFlexibleReports", false, DefaultEnableFlexibleReports);

		#endregion

		#region Static

		/// <summary>
		/// The default value for SaveResultsInProject according to the user settings.
		/// </summary>
		private static Boolean DefaultSaveResultsInProject
		{
			get
			{
				// This falls back to true when no UserSettings instance is registered in the
				// container.
				var result = true;
				if (ServiceLocator.Container.TryResolve(out UserSettings userSettings))
					result = userSettings.SaveResultsInProject;
				return result;
			}
		}

		/// <summary>
		/// The default value for enableFlexibleReports based on the user settings.
		/// </summary>
		private static Boolean DefaultEnableFlexibleReports
		{
			get
			{
				// This uses the same fallback as above: true when UserSettings cannot be resolved.
				var result = true;
				if (ServiceLocator.Container.TryResolve(out UserSettings userSettings))
					result = userSettings.EnableFlexibleReports;
				return result;
			}
		}

		#endregion

		#region Persistent properties

		/// <summary>
		/// Gets the building simulation settings.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.BuildingSimulationModule)]
		public virtual BuildingSimulationSettings BuildingSimulationSettings
		{
			get { return _buildingSimulationSettings.Value; }
			set { _buildingSimulationSettings.Value = value; }
		}

		/// <summary>
		/// Gets the Cooling need calculation settings.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculationModule)]
		public virtual CoolingNeedCalculationSettings CoolingNeedCalculationSettings
		{
			get { return _coolingNeedCalculationSettings.Value; }
			set { _coolingNeedCalculationSettings.Value = value; }
		}

		/// <summary>
		/// Gets the Energy performance calculation settings.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.EnergyPerformanceModule)]
		public virtual EpgCalculationSettings EpgCalculationSettings
		{
			get { return _epgCalculationSettings.Value; }
			set { _epgCalculationSettings.Value = value; }
		}

		/// <summary>
		/// Gets the heat loss calculation settings.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.HeatLossCalculationModule)]
		public virtual HeatLossCalculationSettings HeatLossCalculationSettings
		{
			get { return _heatLossCalculationSettings.Value; }
			set { _heatLossCalculationSettings.Value = value; }
		}

		public virtual FinancialCalculationSettings FinancialCalculationSettings
		{
			get { return _financialCalculationSettings.Value; }
			set { _financialCalculationSettings.Value = value; }
		}

		public virtual Boolean ProjectUsesHeatLossCalculation
		{
			get { return _projectUsesHeatLossCalculation.Value; }
			set { _projectUsesHeatLossCalculation.Value = value; }
		}

		public virtual Boolean ProjectUsesCoolingNeedCalculation
		{
			get { return _projectUsesCoolingNeedCalculation.Value; }
			set { _projectUsesCoolingNeedCalculation.Value = value; }
		}

		public virtual Boolean ProjectUsesBuildingSimulation
		{
			get { return _projectUsesBuildingSimulation.Value; }
			set { _projectUsesBuildingSimulation.Value = value; }
		}

		public virtual Boolean ProjectUsesEpgCalculation
		{
			get { return _projectUsesEpgCalculation.Value; }
			set { _projectUsesEpgCalculation.Value = value; }
		}

		public virtual Boolean ProjectUsesFinancialModule
		{
			get { return _projectUsesFinancialModule.Value; }
			set { _projectUsesFinancialModule.Value = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether or not shading is computed. This is always true for the Cooling need calculation module.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculationModule
			| CalculationModuleType.BuildingSimulationModule)]
		public virtual Boolean UseShading
		{
			// The three UseShadingBy... getters below depend on this flag.
			get { return _useShading.Value; }
			set { _useShading.Value = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether or not shading by shaded surfaces (Surrounding shading structures) is computed.
		/// Only takes into account if UseShading is true. The property does not have to be stored if it has been set to false (in case UseShading is false) because it will always return false.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculationModule
			| CalculationModuleType.BuildingSimulationModule)]
		public virtual Boolean UseShadingBySurroundingShadingStructures
		{
			// The stored value is kept as it is, but it reads false while UseShading is false.
			// Turning UseShading back on restores the earlier choice.
			get { return UseShading && _useShadingBySurroundingShadingStructures.Value; }
			set { _useShadingBySurroundingShadingStructures.Value = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether or not shading by building parts (Building shading structures) is computed.
		/// Only takes into account if UseShading is true. The property does not have to be stored if it has been set to false (in case UseShading is false) because it will always return false.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculationModule
			| CalculationModuleType.BuildingSimulationModule)]
		public virtual Boolean UseShadingByBuildingPartShadingStructures
		{
			// This is masked by UseShading in the same way; the setter writes through regardless.
			get { return UseShading && _useShadingByBuildingPartShadingStructures.Value; }
			set { _useShadingByBuildingPartShadingStructures.Value = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether or not shading sunken windows.
		/// Only takes into account if UseShading is true. The property does not have to be stored if it has been set to false (in case UseShading is false) because it will always return false.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculationModule
			| CalculationModuleType.BuildingSimulationModule)]
		public virtual Boolean UseShadingBySunkenWindows
		{
			// This is masked by UseShading as well.
			get { return UseShading && _useShadingBySunkenWindows.Value; }
			set { _useShadingBySunkenWindows.Value = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether or not to use detailed heat radiation calculation.
		/// </summary>
		public virtual Boolean UseDetailedHeatRadiationCalculation
		{
			get { return _useDetailedHeatRadiationCalculation.Value; }
			set { _useDetailedHeatRadiationCalculation.Value = value; }
		}

		/// <summary>
		/// Gets or sets the used plugin modules (as recorded at the time of a completed calculation).
		/// </summary>
		public virtual IAssociationCollection<UsedPluginModuleInfo> UsedPluginModules
		{
			get { return _usedPluginModules.Value; }
			set { _usedPluginModules.Value = value; }
		}

		/// <summary>
		/// Gets or sets the high lighted plugin modules (as recorded at the time of a completed calculation).
		/// </summary>
		public virtual IAssociationCollection<HighlightedPluginModuleInfo> HighlightedPluginModules
		{
			get { return _highlightedPluginModules.Value; }
			set { _highlightedPluginModules.Value = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether Results should be stored in the project.
		/// </summary>
		public virtual Boolean SaveResultsInProject
		{
			get { return _saveResultsInProject.Value; }
			set { _saveResultsInProject.Value = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether flexible reports are enabled for this project.
		/// </summary>
		public virtual Boolean EnableFlexibleReports
		{
			get { return _enableFlexibleReports.Value; }
			set { _enableFlexibleReports.Value = value; }
		}

		#endregion

		/// <summary>
		/// The used modules as flags, read from and written to the ProjectUses... switches.
		/// </summary>
		public virtual CalculationModuleType UsedModules
		{
			get
			{
				var result = CalculationModuleType.None;
				if (ProjectUsesHeatLossCalculation) result |= CalculationModuleType.HeatLoss;
				if (ProjectUsesCoolingNeedCalculation) result |= CalculationModuleType.CoolingNeed;
				if (ProjectUsesBuildingSimulation) result |= CalculationModuleType.BuildingSimulation;
				if (ProjectUsesEpgCalculation) result |= CalculationModuleType.EnergyPerformance;
				if (ProjectUsesFinancialModule) result |= CalculationModuleType.Financial;
				return result;
			}
			set
			{
				ProjectUsesHeatLossCalculation = (value & CalculationModuleType.HeatLoss) == CalculationModuleType.HeatLoss;
				ProjectUsesCoolingNeedCalculation = (value & CalculationModuleType.CoolingNeed) == CalculationModuleType.CoolingNeed;
				ProjectUsesBuildingSimulation = (value & CalculationModuleType.BuildingSimulation) == CalculationModuleType.BuildingSimulation;
				ProjectUsesEpgCalculation = (value & CalculationModuleType.EnergyPerformance) == CalculationModuleType.EnergyPerformance;
				ProjectUsesFinancialModule = (value & CalculationModuleType.Financial) == CalculationModuleType.Financial;
			}
		}

		/// <summary>
		/// The highlighted modules as flags, read from and written to the module settings.
		/// </summary>
		public virtual CalculationModuleType HighLightedModules
		{
			get
			{
				var result = CalculationModuleType.None;
				if (HeatLossCalculationSettings.ProjectHighLightsModule) result |= CalculationModuleType.HeatLoss;
				if (CoolingNeedCalculationSettings.ProjectHighLightsModule) result |= CalculationModuleType.CoolingNeed;
				if (BuildingSimulationSettings.ProjectHighLightsModule) result |= CalculationModuleType.BuildingSimulation;
				if (EpgCalculationSettings.ProjectHighLightsModule) result |= CalculationModuleType.EnergyPerformance;
				if (FinancialCalculationSettings.ProjectHighLightsModule) result |= CalculationModuleType.Financial;
				return result;
			}
			set
			{
				HeatLossCalculationSettings.ProjectHighLightsModule = (value & CalculationModuleType.HeatLoss) == CalculationModuleType.HeatLoss;
				CoolingNeedCalculationSettings.ProjectHighLightsModule = (value & CalculationModuleType.CoolingNeed) == CalculationModuleType.CoolingNeed;
				BuildingSimulationSettings.ProjectHighLightsModule = (value & CalculationModuleType.BuildingSimulation) == CalculationModuleType.BuildingSimulation;
				EpgCalculationSettings.ProjectHighLightsModule = (value & CalculationModuleType.EnergyPerformance) == CalculationModuleType.EnergyPerformance;
				FinancialCalculationSettings.ProjectHighLightsModule = (value & CalculationModuleType.Financial) == CalculationModuleType.Financial;
			}
		}

		/// <summary>
		/// Returns a value indicating whether the specified property is relevant. This depends on the state of the object.
		/// </summary>
		/// <param name="propertyName">The property name.</param>
		/// <returns>A value indicating whether the specified property is relevant. Defaults to true.</returns>
		protected override Boolean IsRelevant(String propertyName)
		{
			// The three sub-shading options are only relevant while the main UseShading flag is
			// on. This matches their masked getters.
			switch (propertyName)
			{
				case nameof(UseShadingByBuildingPartShadingStructures):
				case nameof(UseShadingBySunkenWindows):
				case nameof(UseShadingBySurroundingShadingStructures):
					return UseShading;
			}

			// Any other property falls back to the base relevance rule.
			return base.IsRelevant(propertyName);
		}

		/// <summary>
		/// Adds the used plugin module.
		/// </summary>
		/// <param name="moduleId">Id of the module.</param>
		/// <param name="displayName">The display name.</param>
		public virtual void AddUsedPluginModule(Guid moduleId, String displayName)
		{
			// An add is skipped when the id is already present, so each module id appears at most
			// once. A repeated call with a new display name does not update the stored name.
			if (UsedPluginModules.All(m => m.ModuleId != moduleId))
				UsedPluginModules.Add(new UsedPluginModuleInfo
				{
					ModuleId = moduleId, DisplayName = displayName
				});
		}

		/// <summary>
		/// Removes the used plugin module.
		/// </summary>
		/// <param name="moduleId">Id of the module.</param>
		public virtual void RemoveUsedPluginModule(Guid moduleId)
		{
			// ReSharper disable LoopCanBeConvertedToQuery
			foreach (PluginModuleInfoBase moduleInfo in UsedPluginModules.Where(m => m.ModuleId == moduleId).ToArray())
				// ReSharper restore LoopCanBeConvertedToQuery
				UsedPluginModules.Remove(moduleInfo);
		}

		/// <summary>
		/// Adds the high lighted plugin module.
		/// </summary>
		/// <param name="moduleId">Id of the module.</param>
		/// <param name="displayName">The display name.</param>
		public virtual void AddHighlightedPluginModule(Guid moduleId, String displayName)
		{
			// This checks for duplicates in the same way as AddUsedPluginModule: an existing id
			// keeps its original display name.
			if (HighlightedPluginModules.All(m => m.ModuleId != moduleId))
				HighlightedPluginModules.Add(new HighlightedPluginModuleInfo
				{
					ModuleId = moduleId, DisplayName = displayName
				});
		}

		/// <summary>
		/// Removes the high lighted plugin module.
		/// </summary>
		/// <param name="moduleId">Id of the module.</param>
		public virtual void RemoveHighlightedPluginModule(Guid moduleId)
		{
			// ReSharper disable LoopCanBeConvertedToQuery
			foreach (PluginModuleInfoBase moduleInfo in HighlightedPluginModules.Where(m => m.ModuleId == moduleId).ToArray())
				// ReSharper restore LoopCanBeConvertedToQuery
				HighlightedPluginModules.Remove(moduleInfo);
		}
	}
}
