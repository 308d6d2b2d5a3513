/*
 * Declares the serializable template for architectural data, registered under the display type
 * name "Architectural" from the public resources.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
  [System.Serializable, TypeName(Name = "Architectural", ResourceType = typeof(PublicResources))]
  public class ArchitecturalTemplate : TemplateItem<ArchitecturalData>
  {}
}
