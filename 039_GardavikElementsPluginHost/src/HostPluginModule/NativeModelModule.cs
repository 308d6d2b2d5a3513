/*
 * Plug-in module that publishes seven native-data aspect definitions to the framework. Init calls
 * the base first, then creates each definition, adds it to AspectDefinitions and keeps it in a
 * field. GetExposedDefinitions later yields those same fields in the same order, so it must be
 * called after Init. The building and EPG-space aspects are built from external definitions, and
 * RequiredExternalDefinitionTypes names those two types. The module supplies no calculation and no
 * default report.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

using PublicResources = Gardavik.Elements.PluginHost.Properties.PublicResources;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  [Guid("6F37CFC4-FD18-44AF-9839-B61D60452F91")]
  [TypeName(ResourceType = typeof(PublicResources), Name = "NativeModelModuleTypeName")]
  public class NativeModelModule : ModuleBase
  {
    #region Constructor

    #endregion

    #region Properties, indexers

    /// <summary>
    /// The fields keep the instances added in Init so that GetExposedDefinitions returns the same
    /// objects rather than new ones.
    /// </summary>
    private NativeProjectDataAspectDefinition _nativeProjectDataAspectDefinition;
    private NativeBuildingDataAspectDefinition _nativeBuildingDataAspectDefinition;
    private NativeEpgSpaceDataAspectDefinition _nativeEpgSpaceDataAspectDefinition;
    private NativeRoomDataAspectDefinition _nativeRoomDataAspectDefinition;
    private NativeBuildingPartDataAspectDefinition _nativeBuildingPartDataAspectDefinition;
    private NativeConstructionDataAspectDefinition _nativeConstructionDataAspectDefinition;
    private NativeConstructionLayerDataAspectDefinition _nativeConstructionLayerDataAspectDefinition;

    #endregion

    #region Public/protected methods

    /// <summary>
    /// Initializes the plugin with the values from the external definitions.
    /// </summary>
    /// <param name="externalDefinitions">The external definitions.</param>
    public override void Init(System.Collections.ObjectModel.ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
    {
      // Base initialization runs before any aspect definition is created or added.
      base.Init(externalDefinitions);

      _nativeProjectDataAspectDefinition = new NativeProjectDataAspectDefinition();
      AspectDefinitions.Add(_nativeProjectDataAspectDefinition);

      // The building aspect couples to this external definition, whose type is listed in
      // RequiredExternalDefinitionTypes.
      var buildingGroupDefintion = this.GetExternalDefinition<BuildingGroupDefinition>();
      _nativeBuildingDataAspectDefinition = new NativeBuildingDataAspectDefinition(buildingGroupDefintion);
      AspectDefinitions.Add(_nativeBuildingDataAspectDefinition);

      // Same pattern as the building aspect, for the EPG-space group definition.
      var epgSpaceGroupDefinition = this.GetExternalDefinition<EpgSpaceGroupDefinition>();
      _nativeEpgSpaceDataAspectDefinition = new NativeEpgSpaceDataAspectDefinition(epgSpaceGroupDefinition);
      AspectDefinitions.Add(_nativeEpgSpaceDataAspectDefinition);

      // The remaining aspects take no external input; each sets its coupling itself.
      _nativeRoomDataAspectDefinition = new NativeRoomDataAspectDefinition();
      AspectDefinitions.Add(_nativeRoomDataAspectDefinition);

      _nativeBuildingPartDataAspectDefinition = new NativeBuildingPartDataAspectDefinition();
      AspectDefinitions.Add(_nativeBuildingPartDataAspectDefinition);

      _nativeConstructionDataAspectDefinition = new NativeConstructionDataAspectDefinition();
      AspectDefinitions.Add(_nativeConstructionDataAspectDefinition);

      _nativeConstructionLayerDataAspectDefinition = new NativeConstructionLayerDataAspectDefinition();
      AspectDefinitions.Add(_nativeConstructionLayerDataAspectDefinition);
    }

    /// <summary>
    /// Yields the fields in the order they were added; if Init has not run, all seven values are
    /// null.
    /// </summary>
    public override IEnumerable<DefinitionBase> GetExposedDefinitions()
    {
      yield return _nativeProjectDataAspectDefinition;
      yield return _nativeBuildingDataAspectDefinition;
      yield return _nativeEpgSpaceDataAspectDefinition;
      yield return _nativeRoomDataAspectDefinition;
      yield return _nativeBuildingPartDataAspectDefinition;
      yield return _nativeConstructionDataAspectDefinition;
      yield return _nativeConstructionLayerDataAspectDefinition;
    }

    /// <summary>
    /// Only the two group definition types that Init looks up are required; the other aspects need
    /// none.
    /// </summary>
    public override IEnumerable<Type> RequiredExternalDefinitionTypes
    {
      get
      {
        yield return typeof(BuildingGroupDefinition);
        yield return typeof(EpgSpaceGroupDefinition);
      }
    }

    /// <summary>
    /// Null means this module contributes no calculation definition.
    /// </summary>
    public override CalculationDefinitionBase CalculationDefinition => null;

    /// <summary>
    /// Null means this module contributes no default report.
    /// </summary>
    public override ReportDefinitionBase DefaultReportDefinition => null;

    #endregion

    #region Overridden methods

    #endregion

    #region Methods used by database

    #endregion

    #region Static API

    #endregion
  }
}
