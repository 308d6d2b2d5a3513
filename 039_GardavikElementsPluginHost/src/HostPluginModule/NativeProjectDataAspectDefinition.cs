/*
 * Defines the project-level aspect, which creates NativeProjectData objects for the plug-in
 * framework. Its coupling is fixed at the Project level, so it needs no constructor argument and
 * NativeModelModule creates it with new.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

using Resources = Gardavik.Elements.PluginHost.Properties.Resources;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  /// <lib-guid>CC98BF9A-A809-42f9-A97E-C14B7C1B7A0C</lib-guid>
  [Visible(false)]
  public class NativeProjectDataAspectDefinition : AspectDefinition<NativeProjectData>
  {
    #region Overridden properties

    /// <lib-guid>17619ABA-E567-41ab-8CBF-BAA30D358C9F</lib-guid>
    public override string Caption => Resources.ProjectData;

    /// <summary>
    /// Each call creates a new object; any setup happens later through the framework.
    /// </summary>
    protected override NativeProjectData CreateTypedAspectData()
    {
      return new NativeProjectData();
    }

    /// <lib-guid>D6063039-28E5-4819-9E86-C61081CD701C</lib-guid>
    public override bool IsTemplate => false;

    /// <lib-guid>61D86D37-8A2E-4AD5-B6E2-8874A59DF76B</lib-guid>
    public override Guid TypeId { get; } = new Guid("61D86D37-8A2E-4AD5-B6E2-8874A59DF76B");

    /// <summary>
    /// A fixed level means that, unlike the building aspect, no external definition is needed.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

    #endregion
  }
}
