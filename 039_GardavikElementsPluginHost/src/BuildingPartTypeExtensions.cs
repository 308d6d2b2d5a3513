using System;
using System.ComponentModel;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Maps the domain model building-part type onto the framework type.
    /// </summary>
    public static class BuildingPartTypeExtensions
    {
        public static Gardavik.Plugin.Framework.BuildingPartType ToBuildingPartType(
            this Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType buildingPartTypeHost)
        {
            // Undefined numeric values fail with InvalidEnumArgumentException; a defined member
            // without a case below fails with ArgumentOutOfRangeException instead.
            if (!Enum.IsDefined(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType),
                buildingPartTypeHost))
            {
                throw new InvalidEnumArgumentException(nameof(buildingPartTypeHost), (int) buildingPartTypeHost,
                    typeof(Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType));
            }

            switch (buildingPartTypeHost)
            {
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Area:
                    return Gardavik.Plugin.Framework.BuildingPartType.Area;
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Building:
                    return Gardavik.Plugin.Framework.BuildingPartType.Building;
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.BuildingComponent:
                    return Gardavik.Plugin.Framework.BuildingPartType.BuildingComponent;
                // The domain name System maps to BuildingSystem; this is the one case where the
                // names differ.
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.System:
                    return Gardavik.Plugin.Framework.BuildingPartType.BuildingSystem;
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Cluster:
                    return Gardavik.Plugin.Framework.BuildingPartType.Cluster;
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Site:
                    return Gardavik.Plugin.Framework.BuildingPartType.Site;
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.ProjectRoot:
                    return Gardavik.Plugin.Framework.BuildingPartType.ProjectRoot;

                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingPartTypeHost), buildingPartTypeHost,
                        Resources.Exception_ValueNotImplemented);
            }
        }
    }
}
