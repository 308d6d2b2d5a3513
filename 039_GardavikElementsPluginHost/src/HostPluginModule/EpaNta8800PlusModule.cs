/*
 * Adds an EPA export button under the File menu and registers an EPG space aspect and a building
 * requirements aspect. It also tells the host when a room or group is ready for this module. The
 * button is enabled and visible only when the license check in the settings initializer succeeds.
 * A click runs an export over the current project variant and reports its outcome to the user.
 * Readiness is decided by walking from a room to its building group and from there to its building
 * complex group.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.Elements.PluginHost.HostPluginModule.Dialog;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using PublicResources = Gardavik.Elements.PluginHost.Properties.PublicResources;
using Resources = Gardavik.Elements.PluginHost.Properties.Resources;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	[TypeName(ResourceType = typeof(PublicResources), Name = "EpaNta8800PlusModuleTypeName")]
	[Guid("914848CA-E41F-45B7-A31D-0DD6FFE748A8")]
	public class EpaNta8800PlusModule : ModuleBase
	{
		/// <summary>
		/// HasEpgLicense runs when the module is constructed, before Init builds the tool. The
		/// button's enabled and visible state is therefore fixed by the license found at that
		/// moment.
		/// </summary>
		private readonly Dialog.Settings _settings = new Dialog.Settings
		{
			IsAdvancedExport = HasEpgLicense()
		};

		private const string FileMenuKey = "File";
		
		private EpgSpaceAspectDefinition _epgSpaceAspectDefinition;
		private BuildingRequirementsAspectDefinition _buildingRequirementsAspectDefinition;

		/// <summary>
		/// The building group definition is fetched after base.Init and handed to the requirements
		/// aspect. It is one of the types listed in RequiredExternalDefinitionTypes.
		/// </summary>
		public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
		{
			base.Init(externalDefinitions);

			InitToolDefinitions();

			_epgSpaceAspectDefinition = new EpgSpaceAspectDefinition();
			AspectDefinitions.Add(_epgSpaceAspectDefinition);
			var buildingGroupDefinition = GetExternalDefinition<Gardavik.Plugin.HostModules.HostBuildingModule.BuildingGroupDefinition>();
			_buildingRequirementsAspectDefinition = new BuildingRequirementsAspectDefinition(buildingGroupDefinition);
			AspectDefinitions.Add(_buildingRequirementsAspectDefinition);
		}

		private void InitToolDefinitions()
		{
			ToolDefinitions.Add(new ToolDefinition
			{
				Caption = Resources.EpaNta8800_ExportToolCaption,
				Image = Resources.Export_EPA.ToBitmap(),
				IsEnabled = _settings.IsAdvancedExport,
				IsVisible = _settings.IsAdvancedExport,
				OwnerKey = FileMenuKey,
				Placements = ToolPlacements.MenuBar,
				ToolType = ToolType.Button,
				ToolClickEventHandler = ExportToolClickEventHandler
			});
		}

		private static bool HasEpgLicense()
		{
			// A missing service, or no native id for the EPG calculation module, means no license.
			// Only when both succeed does the license provider decide.
			if (!ServiceLocator.Container.TryResolve(out PluginModuleInfoContainer moduleInfoContainer) || !ServiceLocator.Container.TryResolve(out LicenseProvider licenseProvider))
			{
				return false;
			}

			if (!moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType.EpgCalculation,
				out var epgDutchCalculationModuleId))
			{
				return false;
			}

			return licenseProvider.CheckExportAllowance(epgDutchCalculationModuleId);
		}

		/// <summary>
		/// Only ElementsException is caught and shown to the user; any other exception leaves the
		/// handler.
		/// </summary>
		private void ExportToolClickEventHandler(object sender, EventArgs args)
		{
			try
			{	
				ExportFile();
			}
			catch (ElementsException exception)
			{
				Logger.NotifyUser(TraceEventType.Error, exception.Message);
			}
		}

		private void ExportFile()
		{
			Logger.NotifyUser(TraceEventType.Information, Resources.EpaNta8800_ExportStarted);
			var epaNTa8800Export = CreateEpaNTa8800Export();
			var state = epaNTa8800Export.Export();
			// Each listed export result gets its own closing message. A state not listed here
			// produces no closing message.
			switch (state)
			{
				case ExportState.Success:
					Logger.NotifyUser(TraceEventType.Information, Resources.EpaNta8800_ExportEndedSuccessfully);
					break;

				case ExportState.Error:
					Logger.NotifyUser(TraceEventType.Information, Resources.EpaNta8800_ExportEndedWithErrors);
					break;

				case ExportState.Canceled:
					Logger.NotifyUser(TraceEventType.Information, Resources.EpaNta8800_ExportCanceled);
					break;
			}
		}

		/// <summary>
		/// The export works on the current variant of the current project version, wrapped in a
		/// CalculationProcess whose other arguments are null. Being virtual, this method can be
		/// overridden to supply a different export.
		/// </summary>
		internal virtual EpaExport CreateEpaNTa8800Export()
		{
			using (var calculationProcess = new CalculationProcess(null, ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant, null, null))
			{
				return new EpaExport(Logger, calculationProcess, this, _settings);
			}
		}

		public override IEnumerable<DefinitionBase> GetExposedDefinitions()
		{
			yield break;
		}

		public override IEnumerable<Type> RequiredExternalDefinitionTypes
		{
			get
			{
				yield return typeof (ProjectGeneralAspectDefinition);
				yield return typeof (BuildingComplexGroupDefinition);
				yield return typeof (Gardavik.Plugin.HostModules.HostBuildingModule.BuildingGroupDefinition);
				yield return typeof (EpgSpaceGroupDefinition);
				yield return typeof (BuildingPartAspectDefinition);
				yield return typeof (ConstructionAspectDefinition);
				yield return typeof (BuildingAspectDefinitionBase);
            }
		}

		public override CalculationDefinitionBase CalculationDefinition => null;
		public override ReportDefinitionBase DefaultReportDefinition => null;
		
		/// <summary>
		/// A room is resolved when its building group exists and reports itself resolved for this
		/// module. A building group is resolved when the complex group containing it does the same,
		/// and a complex group by its Calculated flag. An EPG space group always counts as
		/// resolved, and any other group or object gives false. Example: a room in building group B
		/// returns whatever B.CalculatedResolved(this) returns, or false if no such B exists.
		/// </summary>
		public override bool CalculatedResolved(ICalculated calculated)
		{
			var buildingComplexGroupDefinition = GetExternalDefinition<BuildingComplexGroupDefinition>();
			var buildingGroupDefinition = GetExternalDefinition<Gardavik.Plugin.HostModules.HostBuildingModule.BuildingGroupDefinition>();
			var epgSpaceGroupDefinition = GetExternalDefinition<EpgSpaceGroupDefinition>();

			if (calculated is RoomBase room)
			{
				bool GroupFilter(GroupBase x) => x.GroupDefinitionId == buildingGroupDefinition.TypeId && x.GetDataContainers().Contains(room);
				var buildingGroup = Host.Groups.FirstOrDefault(GroupFilter);
				return buildingGroup != null && buildingGroup.CalculatedResolved(this);
			}

			if (!(calculated is GroupBase group))
			{
				return false;
			}
			
			if (group.GroupDefinitionId == buildingComplexGroupDefinition.TypeId)
			{
				return group.Calculated;
			}

			var buildingGroup2 = group;
			if (buildingGroup2.GroupDefinitionId == buildingGroupDefinition.TypeId)
			{
				bool GroupFilter2(GroupBase x) => x.GroupDefinitionId == buildingComplexGroupDefinition.TypeId && x.GetDataContainers().Contains(buildingGroup2);
				var complexGroup = Host.Groups.FirstOrDefault(GroupFilter2);
				return complexGroup != null && complexGroup.CalculatedResolved(this);
			}

			return group.GroupDefinitionId == epgSpaceGroupDefinition.TypeId;
		}
	}
}
