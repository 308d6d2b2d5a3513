/*
 * Abstract host hook for running a calculation for a given definition and process, and for asking
 * afterwards whether that calculation succeeded.
 */
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostAccess
{
    public abstract class CalculationHostBase
    {
        public abstract bool CalculationHasSucceeded(CalculationDefinitionBase calculationDefinition, CalculationProcessBase calculationProcess);

        public abstract bool TryExecuteCalculation(CalculationDefinitionBase calculationDefinition, CalculationProcessBase calculationProcess);
    }
}
