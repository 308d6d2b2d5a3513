/*
 * A result type with no members beyond ResultBase, created empty through the public parameterless
 * constructor or for a given definition id, which goes straight to the base.
 */
using System;
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    [Serializable]
    public class BuildingPartResult : ResultBase
    {
        public BuildingPartResult()
        {
        }

        public BuildingPartResult(System.Guid definitionId)
            : base(definitionId)
        {
        }
    }

}
