/*
 * Declares the building-control template as an empty serializable subclass of
 * TemplateItem<BuildingControlData>, so all its behaviour is inherited and it only adds type
 * naming.
 */
using System;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel
{
  [Serializable]
  [TypeName( Name = "BuildingControl", ResourceType = typeof(PublicResources))]
  public class BuildingControlTemplate : TemplateItem<BuildingControlData>
  {
    #region Constructor

    public BuildingControlTemplate()
    { }

    #endregion
  }
}
