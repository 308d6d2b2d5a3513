/*
 * Ventilation levels of a panel, numbered from zero for not ventilated.
 */
namespace Gardavik.Plugin.HostModules.HostControlModule
{
    public enum PhotovoltaicVentilationType
    {
        NotVentilated = 0,
        ModeratelyVentilated,
        StronglyVentilated
    }
}
