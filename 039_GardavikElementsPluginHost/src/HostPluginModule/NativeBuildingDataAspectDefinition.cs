/*
 * Defines the building-data aspect: the plug-in framework gets fresh NativeBuildingData objects
 * from it, and it couples them to the building group definition that NativeModelModule hands in.
 * That coupling suits NativeBuildingData.Init, which only accepts a Group it can resolve to a
 * building. TypeId uses the same value as the class's lib-guid tag.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Resources = Gardavik.Elements.PluginHost.Properties.Resources;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  /// <lib-guid>52BE16AC-D0F1-40C2-8E37-F79D10E78DA9</lib-guid>
  [Visible(false)]
  public class NativeBuildingDataAspectDefinition : AspectDefinition<NativeBuildingData>
  {
    #region Constructor

    /// <summary>
    /// The module passes in the BuildingGroupDefinition it found among its external definitions.
    /// </summary>
    public NativeBuildingDataAspectDefinition(BuildingGroupDefinition buildingGroupDefinition)
    {
      // The coupling is computed once here, which is why the getter-only property has no
      // initializer.
      CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(buildingGroupDefinition);
    }

    #endregion Constructor

    #region Overridden properties


    /// <lib-guid>E588B65B-E7B2-42a2-ABB4-B86505504F7E</lib-guid>
    public override string Caption => Resources.BuildingData;

    /// <summary>
    /// The new object has no building yet; Init must run before its properties are read, since they
    /// dereference the unset building field.
    /// </summary>
    protected override NativeBuildingData CreateTypedAspectData()
    {
      return new NativeBuildingData();
    }

    /// <summary>
    /// Gets the type id of this aspect definition.
    /// </summary>
    /// <value>The type id.</value>
    public override Guid TypeId { get; } = new Guid("52BE16AC-D0F1-40C2-8E37-F79D10E78DA9");

    public override CouplingSpecification CouplingSpecification { get; }

    /// <lib-guid>BADD79D2-5AE3-4bcf-9706-369EFB74317E</lib-guid>
    public override bool IsTemplate => false;

    #endregion // Overridden properties
  }
}
