/*
 * Maps the plugin framework's area type enum onto the host domain model's area type. Each member
 * maps to the member with the same name, and bad input throws instead of passing through.
 */
using System;
using System.ComponentModel;
using Gardavik.Elements.PluginHost.Properties;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

namespace Gardavik.Elements.PluginHost
{
    public static class AreaTypeExtensions
    {
        public static AreaType ToAreaTypeHost(this Gardavik.Plugin.Framework.AreaType areaType)
        {
            // A number outside the declared members, such as a plain integer cast to the enum, is
            // rejected here with InvalidEnumArgumentException carrying the raw value.
            if (!Enum.IsDefined(typeof(Gardavik.Plugin.Framework.AreaType), areaType))
            {
                throw new InvalidEnumArgumentException(nameof(areaType), (int) areaType,
                    typeof(Gardavik.Plugin.Framework.AreaType));
            }

            switch (areaType)
            {
                case Gardavik.Plugin.Framework.AreaType.CentreToCentreDimensions: return AreaType.CentreToCentreDimensions;
                case Gardavik.Plugin.Framework.AreaType.InternalDimensionsIncludingPlenum: return AreaType.InternalDimensionsIncludingPlenum;
                case Gardavik.Plugin.Framework.AreaType.InternalDimensionsBelowPlenum: return AreaType.InternalDimensionsBelowPlenum;
                case Gardavik.Plugin.Framework.AreaType.ExternalDimensions: return AreaType.ExternalDimensions;
                case Gardavik.Plugin.Framework.AreaType.VentilationDimensions: return AreaType.VentilationDimensions;
                case Gardavik.Plugin.Framework.AreaType.InternalHeatGainDimensions: return AreaType.InternalHeatGainDimensions;
                case Gardavik.Plugin.Framework.AreaType.FacadeDimensions: return AreaType.FacadeDimensions;
                // Only a defined framework member without a case reaches this line, so a member
                // added to the framework enum throws here until it gets a case.
                default: throw new ArgumentOutOfRangeException(nameof(areaType), areaType,
                    Resources.Exception_ValueNotImplemented);
            }
        }
    }
}
