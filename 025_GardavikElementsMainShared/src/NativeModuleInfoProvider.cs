/*
 * Supplies the built-in calculation modules lazily, in a fixed order: heat loss, cooling need,
 * then building simulation. Each module type is paired with its calculation kind and a code
 * string. GetModules is virtual, so a subclass can replace or extend this list.
 */
using System.Collections.Generic;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation;

namespace Gardavik.Elements.Main.Shared
{
    public class NativeModuleInfoProvider : INativeModuleInfoProvider
    {
        public virtual IEnumerable<NativeModuleInfo> GetModules()
        {
            yield return NativeModuleInfo.Create(typeof(HeatLossCalculationModule), CalculationModuleType.HeatLossCalculation, "EL_WV");
            yield return NativeModuleInfo.Create(typeof(CoolingNeedCalculationModule), CalculationModuleType.CoolingNeed, "EL_KL");
            yield return NativeModuleInfo.Create(typeof(BuildingSimulationModule), CalculationModuleType.BuildingSimulation, "EL_GS");
        }
    }
}
