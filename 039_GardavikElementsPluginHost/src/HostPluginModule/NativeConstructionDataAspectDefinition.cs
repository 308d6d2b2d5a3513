/*
 * Defines the construction-data aspect, which creates NativeConstructionData objects coupled at
 * the fixed Construction level. Because the level is fixed, no constructor argument is needed, and
 * NativeModelModule creates it with new. Init on the created object then rejects any container
 * that is not a Construction.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

using Resources = Gardavik.Elements.PluginHost.Properties.Resources;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  /// <lib-guid>338A24E3-8379-44F0-A55B-78220B99FB3A</lib-guid>
  [Visible(false)]
  public class NativeConstructionDataAspectDefinition : AspectDefinition<NativeConstructionData>
  {
    #region Overridden properties

    /// <lib-guid>FCE8AB2D-C002-4101-A22D-2C877DA9D286</lib-guid>
    public override string Caption => Resources.ConstructionData;

    /// <summary>
    /// The returned object holds no construction until Init binds it.
    /// </summary>
    protected override NativeConstructionData CreateTypedAspectData()
    {
      return new NativeConstructionData();
    }

    /// <lib-guid>542513DC-E15C-41c9-844E-C995F6F8DE11</lib-guid>
    public override bool IsTemplate => false;

    /// <lib-guid>CE6D76CD-0FA9-482c-8528-233FA21AAEC4</lib-guid>
    public override Guid TypeId { get; } = new Guid("338A24E3-8379-44F0-A55B-78220B99FB3A");

    /// <summary>
    /// Coupled to the construction itself, as Init accepts only a Construction container.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Construction);

    #endregion
  }
}
