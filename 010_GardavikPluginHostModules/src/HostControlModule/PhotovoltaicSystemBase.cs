/*
 * A photovoltaic system: a panel description and the number of such panels.
 */
namespace Gardavik.Plugin.HostModules.HostControlModule
{
    public abstract class PhotovoltaicSystemBase
    {
        public abstract int NumberOfPanels { get; }

        public abstract PhotovoltaicPanelBase Panel { get; }
    }
}
