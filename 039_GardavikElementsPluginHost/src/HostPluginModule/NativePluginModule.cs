/*
 * Registers the building part module. Init creates its aspect and table definitions, and
 * GetExposedDefinitions yields the two aspect definitions. The module declares no external
 * dependencies and supplies no calculation or default report. A separate aspect definition creates
 * BuildingControlData for the building control aspect.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostControlModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	[GuidAttribute("2BCA67C6-1D12-47A7-A887-82DAA3271267")]
	[TypeNameAttribute(ResourceType = typeof(PublicResources), Name = "BuildingPartModuleTypeName")]
	public class NativeBuildingPartModule : ModuleBase
	{
		private BuildingPartAspectDefinition _buildingPartAspectDefinition;
		private BuildingPartEditableAspectDefinition _buildingPartEditableAspectDefinition;

		/// <summary>
		/// Must run before GetExposedDefinitions, which otherwise yields two nulls.
		/// </summary>
		public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
		{
			_buildingPartAspectDefinition = new BuildingPartAspectDefinition();

			AspectDefinitions.Add(_buildingPartAspectDefinition);

			// Unlike the plain aspect, this one goes through the GetOrCreate helper rather than a
			// direct Add.
			_buildingPartEditableAspectDefinition = this.GetOrCreateAspectDefinition<BuildingPartEditableAspectDefinition>();

			// The table definition receives this module, and the returned definition is not kept
			// in a field.
			this.GetOrCreateTableDefinition<BuildingPartEditableTableDefinition>(() => new BuildingPartEditableTableDefinition(this));
		}

		public override IEnumerable<DefinitionBase> GetExposedDefinitions()
		{
			yield return _buildingPartAspectDefinition;
			yield return _buildingPartEditableAspectDefinition;
		}

		/// <summary>
		/// An empty array, so the module requires no external definitions.
		/// </summary>
		public override IEnumerable<System.Type> RequiredExternalDefinitionTypes => new System.Type[0];

		public override CalculationDefinitionBase CalculationDefinition => null;

		public override ReportDefinitionBase DefaultReportDefinition => null;
	}

	/// <summary>
	/// Defines the building control aspect for all BuildingParts.
	/// </summary>
	public class BuildingControlAspectDefinition : BuildingControlAspectDefinitionBase
	{
		public override System.Type DataType => typeof(BuildingControlData);

		/// <summary>
		/// Each call returns a new BuildingControlData, the same type that DataType reports.
		/// </summary>
		protected override BuildingControlDataBase CreateTypedAspectData()
		{
			return new BuildingControlData();
		}
	}
}
