/*
 * Converts one volume type into the other by copying its numeric value unchanged, with no unit
 * conversion.
 */
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public static class VolumeExtensions
    {
        public static VolumeInCubicMeter ToVolumeInCubicMeter(this VolumeInMeter3 volume)
        {
            return new VolumeInCubicMeter(volume.Value);
        }
    }
}
