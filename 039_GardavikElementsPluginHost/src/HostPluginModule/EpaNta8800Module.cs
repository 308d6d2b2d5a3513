/*
 * A plugin module that registers one toolbar export button and two aspect definitions: EPG space
 * on rooms and building requirements on building groups. A click creates an EpaExport for the
 * current project variant and reports its outcome. Any ElementsException is shown to the user
 * instead of propagating. CalculatedResolved decides which objects take part. A room follows its
 * building group, a building follows its complex, a complex uses its Calculated flag, EPG space
 * groups always count, and everything else is excluded. One Settings instance lives with the
 * module and is passed to every export.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using Gardavik.Elements.PluginHost.HostPluginModule.Dialog;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using ToolBase = Gardavik.Plugin.Framework.ToolDefinition;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  [TypeName(Name = "EpaNta8800ModuleTypeName", ResourceType = typeof(PublicResources))]
  [Guid("7D7528D5-DF96-46AF-B51B-D88FA4F539A7")]
  public class EpaNta8800Module : ModuleBase
  {
    private const string WizardsMenuKey = "Wizards";
    private EpgSpaceAspectDefinition _epgSpaceAspectDefinition;
    private BuildingRequirementsAspectDefinition _buildingRequirementsAspectDefinition;

    /// <summary>
    /// Shared across exports, so a change the export dialog makes to it carries over to the next
    /// export. Starts with advanced export off.
    /// </summary>
    private readonly Settings _settings = new Settings { IsAdvancedExport = false };

    public override void Init(System.Collections.ObjectModel.ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
    {
      // Runs before the lookups below, which read from the external definitions passed in here.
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
      ToolDefinitions.Add(new ToolBase
      {
        Caption = Resources.EpaNta8800_ExportToolCaption,
        Image = Resources.Export_EPA.ToBitmap(),
        IsEnabled = true,
        IsVisible = true,
        OwnerKey = WizardsMenuKey,
        Placements = ToolPlacements.ToolBar,
        ToolType = ToolType.Button,
        ToolClickEventHandler = ExportToolClickEventHandler,
      });
    }

    private void ExportToolClickEventHandler(object sender, EventArgs args)
    {
      try
      {
        // Only ElementsException is caught. Other exceptions leave the click handler.
        ExportFile();
      }
      catch (Common.ElementsException exception)
      {
        Logger.NotifyUser(TraceEventType.Error, exception.Message);
      }
    }

    private void ExportFile()
    {
      Logger.NotifyUser(TraceEventType.Information, Resources.EpaNta8800_ExportStarted);

      EpaExport epaNTA8800Export = CreateEpaNTa8800Export();
      
      switch (epaNTA8800Export.Export())
      {
        // Each outcome gets its own message, though all are logged at Information level, including
        // Error.
        case ExportState.Success: Logger.NotifyUser(TraceEventType.Information, Resources.EpaNta8800_ExportEndedSuccessfully); break;
        case ExportState.Error: Logger.NotifyUser(TraceEventType.Information, Resources.EpaNta8800_ExportEndedWithErrors); break;
        case ExportState.Canceled: Logger.NotifyUser(TraceEventType.Information, Resources.EpaNta8800_ExportCanceled); break;
        default: break;
      }
    }

    internal virtual EpaExport CreateEpaNTa8800Export()
    {
      // The export always targets the current variant of the current project version resolved from
      // the service locator.
      var currentProjectVariant = Common.ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

      // Only the variant is given. The other three constructor arguments are null.
      using (var calculationProcess = new CalculationProcess(null, currentProjectVariant, null, null))
      {
        var export = new EpaExport(Logger, calculationProcess, this, _settings);

        return export;
      }
    }

    #region Meta model support

    /// <summary>
    /// Yields nothing, so the module exposes no definitions to others.
    /// </summary>
    public override IEnumerable<DefinitionBase> GetExposedDefinitions()
    {
      yield break;
    }

    /// <summary>
    /// Seven definition types that Init, CalculatedResolved and the export resolve through
    /// GetExternalDefinition.
    /// </summary>
    public override IEnumerable<Type> RequiredExternalDefinitionTypes
    {
      get
      {
        yield return typeof(ProjectGeneralAspectDefinition);
        yield return typeof(BuildingComplexGroupDefinition);
        yield return typeof(Gardavik.Plugin.HostModules.HostBuildingModule.BuildingGroupDefinition);
        yield return typeof(Gardavik.Plugin.HostModules.HostBuildingModule.EpgSpaceGroupDefinition);
        yield return typeof(BuildingPartAspectDefinition);
        yield return typeof(ConstructionAspectDefinition);
        yield return typeof(Gardavik.Plugin.HostModules.HostBuildingModule.BuildingAspectDefinitionBase);
      }
    }

    public override CalculationDefinitionBase CalculationDefinition
    {
      get { return null; }
    }

    public override ReportDefinitionBase DefaultReportDefinition
    {
      get { return null; }
    }

    /// <summary>
    /// A room counts when a building group containing it counts, judged by that group's own
    /// CalculatedResolved with this module. A room in no building group returns false. Only the
    /// first matching group is consulted.
    /// </summary>
    public override bool CalculatedResolved(ICalculated calculated)
    {
      var buildingGroupDefinition = GetExternalDefinition<Gardavik.Plugin.HostModules.HostBuildingModule.BuildingGroupDefinition>();
      var buildingComplexGroupDefinition = GetExternalDefinition<BuildingComplexGroupDefinition >();
      var epgSpaceGroupDefinition = GetExternalDefinition<Gardavik.Plugin.HostModules.HostBuildingModule.EpgSpaceGroupDefinition>();

      RoomBase room = calculated as RoomBase;
      if (room != null)
      {
        var roomGroup =
          Host.Groups.FirstOrDefault(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId &&
                                          x.GetDataContainers().Contains(room));

        if (roomGroup != null)
        {
          return roomGroup.CalculatedResolved(this);
        }

        return false;
      }

      GroupBase group = calculated as GroupBase;
      if (group != null)
      {
        // A complex is resolved exactly when its Calculated flag is set.
        if (group.GroupDefinitionId == buildingComplexGroupDefinition.TypeId)
        {
          return group.Calculated;
        }

        GroupBase building = group;
        if (building.GroupDefinitionId == buildingGroupDefinition.TypeId)
        {
          // A building counts only if a complex contains it and that complex is resolved. For
          // example, a building in a complex whose Calculated is false returns false.
          var complex = Host.Groups.FirstOrDefault(x => x.GroupDefinitionId == buildingComplexGroupDefinition.TypeId &&
                                                        x.GetDataContainers().Contains(building));
          return complex != null && complex.CalculatedResolved(this);
        }

        // EPG space groups are always included, whatever their parent.
        if (group.GroupDefinitionId == epgSpaceGroupDefinition.TypeId)
        {
          return true;
        }
      }

      // Any other group type, and any object that is neither room nor group, is excluded.
      return false;
    }

    #endregion
  }
}
