/*
 * Seven compressor types, 0 to 6, each pairing a compressor kind with a control method. Piston
 * covers 0 and 1, scroll covers 2 to 4, screw is 5 and centrifugal is 6.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum CompressorType : int
    {
        PistonCompressorOnOffControl = 0,
        PistonCompressorStepControl = 1,
        ScrollCompressorOnOffControl = 2,
        ScrollCompressorStepControl = 3,
        ScrollCompressorSpeedControl = 4,
        ScrewCompressorSpeedControl = 5,
        CentrifugalCompressorSpeedControl = 6
    }
}
