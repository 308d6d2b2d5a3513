/*
 * Photovoltaic cell technologies a panel can use, numbered upward from zero.
 */
namespace Gardavik.Plugin.HostModules.HostControlModule
{
    public enum PhotovoltaicType
    {
        MonocrystallineSilicon = 0,
        MulticrystallineSilicon,
        AmorphousSiliconWithSingleJunction,
        AmorphousSiliconWithMultipleJunctions,
        CopperIndiumGalliumDiselenide,
        CadmiumTelluride,
    }
}
