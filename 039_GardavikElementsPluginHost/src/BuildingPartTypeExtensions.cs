/*
 * Maps the host domain model's building part type to the plugin framework's building part type.
 * Each member goes to the framework member with the same name. Numbers outside the declared
 * members are rejected first, and defined members without a case throw at the default.
 */
using System;
using System.ComponentModel;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost
{
    public static class BuildingPartTypeExtensions
    {
        public static Gardavik.Plugin.Framework.BuildingPartType ToBuildingPartType(
            this Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType buildingPartTypeHost)
        {
            // An undefined value, such as an integer cast to the enum, fails here with
            // InvalidEnumArgumentException carrying the raw number and the enum type.
            if (!Enum.IsDefined(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType),
                buildingPartTypeHost))
            {
                throw new InvalidEnumArgumentException(nameof(buildingPartTypeHost), (int) buildingPartTypeHost,
                    typeof(Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType));
            }

            // Seven members are mapped: Floor, FlatRoof, SlopingRoof, Wall, Panel, Window and
            // Door. Each returns the framework member with the same name, so the two enums must
            // keep matching meanings.
            switch (buildingPartTypeHost)
            {
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Floor:
                    return Gardavik.Plugin.Framework.BuildingPartType.Floor;
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.FlatRoof:
                    return Gardavik.Plugin.Framework.BuildingPartType.FlatRoof;
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.SlopingRoof:
                    return Gardavik.Plugin.Framework.BuildingPartType.SlopingRoof;
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Wall:
                    return Gardavik.Plugin.Framework.BuildingPartType.Wall;
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Panel:
                    return Gardavik.Plugin.Framework.BuildingPartType.Panel;
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Window:
                    return Gardavik.Plugin.Framework.BuildingPartType.Window;
                case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Door:
                    return Gardavik.Plugin.Framework.BuildingPartType.Door;

                // Only a defined host member without a case lands here. A member added to the host
                // enum throws ArgumentOutOfRangeException with the resource message until it is
                // mapped above.
                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingPartTypeHost), buildingPartTypeHost,
                        Resources.Exception_ValueNotImplemented);
            }
        }
    }
}
