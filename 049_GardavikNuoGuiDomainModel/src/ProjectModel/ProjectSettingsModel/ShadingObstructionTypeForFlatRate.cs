using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
    /// <summary>
    /// The shading obstruction used for a flat rate calculation.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ShadingObstructionTypeForFlatRate
    {
        /// <summary>
        /// AccordingToGeometry is 0 and the default; only the last member relies on user-entered
        /// reduction factors.
        /// </summary>
        AccordingToGeometry,
        MinimalObstruction,
        FullObstruction,
        ConservativeObstruction,
        UserDefinedShadingReductionFactors,
    }
}
