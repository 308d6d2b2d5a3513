/*
 * Registers EpgSpaceData as room-level aspect data with a fixed type id. It is not a template, and
 * each instance is created empty. The data binds to its EPG space later, when Init is called.
 */
using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  public class EpgSpaceAspectDefinition: AspectDefinition<EpgSpaceData>
  {
    public override Type DataType
    {
      get { return typeof(EpgSpaceData); }
    }

    protected override EpgSpaceData CreateTypedAspectData()
    {
      return new EpgSpaceData();
    }

    public override bool IsTemplate
    {
      get { return false; }
    }

    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

    public override Guid TypeId { get; } = new Guid("64DA4013-5D10-4D96-AF03-E769926CD5F2");
  }
}
