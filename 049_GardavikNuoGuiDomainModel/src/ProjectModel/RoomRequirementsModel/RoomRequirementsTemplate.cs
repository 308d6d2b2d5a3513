/*
 * Declares a serializable template item carrying RoomRequirementsData, whose display type name is
 * the RoomRequirements resource in PublicResources; it adds no members of its own.
 */
#region Namespaces

using System;

using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Properties;

#endregion

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    #region Using Directives

    using ComponentModel.DataAnnotations;

    #endregion

    #region Classes
    [Serializable]
    [TypeName(Name = "RoomRequirements", ResourceType = typeof(PublicResources))]
    public class RoomRequirementsTemplate : TemplateItem<RoomRequirementsData>
    {
    }

    #endregion Classes

}
