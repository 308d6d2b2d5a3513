/*
 * Template item that carries BuildingRequirementsData and adds no members. Its type name is the
 * BuildingRequirements entry of the public resources.
 */
using System;
using Gardavik.NuoGui.DomainModel.Aspects;

using Properties = Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [System.Serializable]
    [TypeName(Name = "BuildingRequirements", ResourceType = typeof(Properties.PublicResources))]
    public class BuildingRequirementsTemplate : TemplateItem<BuildingRequirementsData>
    {
    }
}
