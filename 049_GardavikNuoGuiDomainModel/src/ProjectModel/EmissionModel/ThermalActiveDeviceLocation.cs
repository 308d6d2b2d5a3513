using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Enumeration for the location of a thermally active device.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ThermalActiveDeviceLocation
    {
        /// <summary>In Envelope part with low Rc</summary>
        InEnvelopePartWithLowRc,
        /// <summary>In Envelope part with high Rc</summary>
        InEnvelopePartWithHighRc,
        /// <summary>In Internal part</summary>
        InInternalPart
    }
}
