/*
 * Template item holding OrganisationData, registered under the type name Organization rather than
 * the class name, with PublicResources as its resource type. It adds no members, so all its
 * behaviour comes from TemplateItem.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.Helpers;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel {

  [Serializable]
	[TypeName(Name = "Organization", ResourceType = typeof(PublicResources))]
	public class OrganizationTemplate : TemplateItem<OrganisationData> {
  }
}
