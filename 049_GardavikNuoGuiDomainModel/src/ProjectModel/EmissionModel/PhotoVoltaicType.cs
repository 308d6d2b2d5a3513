/*
 * Six photovoltaic cell technologies, 0 to 5: mono- and multicrystalline silicon, amorphous
 * silicon with single or multiple junctions, then copper indium gallium diselenide and cadmium
 * telluride.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum PhotoVoltaicType : int
    {
        MonoCrystallineSilicon = 0,
        MultiCrystallineSilicon = 1,
        AmorphousSiliconWithSingleJunction = 2,
        AmorphousSiliconWithMultipleJunctions = 3,
        CopperIndiumGalliumDiselenide = 4,
        CadmiumTelluride = 5,
    }
}
