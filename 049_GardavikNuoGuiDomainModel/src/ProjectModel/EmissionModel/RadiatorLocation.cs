using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Enumeration for the location of a radiator.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum RadiatorLocation
    {
        /// <summary>In front of envelope part with low Rc</summary>
        InFrontOfEnvelopePartWithLowRc,
        /// <summary>In front of envelope part with high Rc</summary>
        InFrontOfEnvelopePartWithHighRc,
        /// <summary>In front of window with radiation shield</summary>
        InFrontOfWindowWithRadiationShield,
        /// <summary>In front of window without radiation shield</summary>
        InFrontOfWindowWithoutRadiationShield,
        /// <summary>In front of internal part</summary>
        InFrontOfInternalPart
    }
}
