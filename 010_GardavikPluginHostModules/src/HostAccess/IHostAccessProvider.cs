/*
 * Holds a settable CalculationHostBase, the object used to run calculations.
 */
namespace Gardavik.Plugin.HostModules.HostAccess
{
    public interface IHostAccessProvider
    {
        CalculationHostBase CalculationHost { get; set; }
    }
}
