/*
 * Empty abstract domain object base for building design requirements; its protected constructor
 * allows creation only through subclasses.
 */
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using System;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [Serializable]
    public abstract class BuildingDesignRequirement : DomainObject
    {
        protected BuildingDesignRequirement() { }
    }
}
