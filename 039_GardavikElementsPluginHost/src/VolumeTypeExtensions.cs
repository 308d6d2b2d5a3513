/*
 * Checks the value first, then maps each framework member by name in a switch. Values that are not
 * members at all, such as a cast number, raise InvalidEnumArgumentException.
 */
using System;
using System.ComponentModel;
using Gardavik.Elements.PluginHost.Properties;
using VolumeType = Gardavik.NuoGui.DomainModel.ProjectModel.VolumeType;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Maps the framework volume type onto the domain model's volume type of the same name.
    /// </summary>
    public static class VolumeTypeExtensions
    {
        public static VolumeType ToVolumeTypeHost(this Gardavik.Plugin.Framework.VolumeType volumeType)
        {
            // This check separates undefined numbers from defined members that have no case yet;
            // those reach the default branch.
            if (!Enum.IsDefined(typeof(Gardavik.Plugin.Framework.VolumeType), volumeType))
            {
                throw new InvalidEnumArgumentException(nameof(volumeType), (int) volumeType,
                    typeof(Gardavik.Plugin.Framework.VolumeType));
            }

            // Matching by member name keeps the result independent of the numeric values of either
            // enum.
            switch (volumeType)
            {
                case Gardavik.Plugin.Framework.VolumeType.CentreToCentreDimensions: return VolumeType.CentreToCentreDimensions;
                case Gardavik.Plugin.Framework.VolumeType.InternalDimensionsIncludingPlenum: return VolumeType.InternalDimensionsIncludingPlenum;
                case Gardavik.Plugin.Framework.VolumeType.InternalDimensionsBelowPlenum: return VolumeType.InternalDimensionsBelowPlenum;
                case Gardavik.Plugin.Framework.VolumeType.ExternalDimensions: return VolumeType.ExternalDimensions;
                case Gardavik.Plugin.Framework.VolumeType.VentilationDimensions: return VolumeType.VentilationDimensions;
                // Only a defined framework member without a case can get here.
                default: throw new ArgumentOutOfRangeException(nameof(volumeType), volumeType,
                    Resources.Exception_ValueNotImplemented);
            }
        }
    }
}
