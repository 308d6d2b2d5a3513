using System;
using System.ComponentModel;
using Gardavik.Elements.PluginHost.Properties;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Maps the framework area type onto the domain model's area type of the same name.
    /// </summary>
    public static class AreaTypeExtensions
    {
        public static AreaType ToAreaTypeHost(this Gardavik.Plugin.Framework.AreaType areaType)
        {
            // Rejects numeric values that name no member before the switch, so the default branch
            // is only reached by a defined member with no case here.
            if (!Enum.IsDefined(typeof(Gardavik.Plugin.Framework.AreaType), areaType))
            {
                throw new InvalidEnumArgumentException(nameof(areaType), (int) areaType,
                    typeof(Gardavik.Plugin.Framework.AreaType));
            }

            switch (areaType)
            {
                case Gardavik.Plugin.Framework.AreaType.GlassFacade: return AreaType.GlassFacade;
                case Gardavik.Plugin.Framework.AreaType.HeatedVolume: return AreaType.HeatedVolume;
                case Gardavik.Plugin.Framework.AreaType.Infiltration: return AreaType.Infiltration;
                case Gardavik.Plugin.Framework.AreaType.Roof: return AreaType.Roof;
                case Gardavik.Plugin.Framework.AreaType.Terrain: return AreaType.Terrain;
                case Gardavik.Plugin.Framework.AreaType.TaylorMade: return AreaType.TaylorMade;
                case Gardavik.Plugin.Framework.AreaType.Void: return AreaType.Void;
                default: throw new ArgumentOutOfRangeException(nameof(areaType), areaType,
                    Resources.Exception_ValueNotImplemented);
            }
        }
    }
}
