/*
 * Empty abstract base that marks calculation definitions for building simulation.
 */
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostCalculations
{
    public abstract class BuildingSimulationCalculationDefinitionBase : CalculationDefinitionBase
    {
    }
}
