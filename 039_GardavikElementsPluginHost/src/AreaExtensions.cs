/*
 * Converts a plugin Area to the host's square-metre quantity by explicitly casting its Value.
 */
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public static class AreaExtensions
    {
        public static AreaInSquareMeter ToAreaInSquareMeter(this Area area)
        {
            return (AreaInSquareMeter) area.Value;
        }
    }
}
