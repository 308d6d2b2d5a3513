using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.EnumResources;

namespace Gardavik.NuoGui.DomainModel.Library.Attributes
{
    /// <summary>
    /// Bit flags; a new module needs the next power of two and must be added to All.
    /// </summary>
    [TypeConverterAttribute(typeof(LocalizedEnumConverter))]
    [Flags]
    public enum CalculationModuleType
    {
        None = 0,
        Basic = 1,
        HeatLossCalculation = 2,
        CoolingNeedCalculation = 4,
        BuildingSimulation = 8,
        EpgCalculation = 16,
        All = Basic | HeatLossCalculation | CoolingNeedCalculation | BuildingSimulation | EpgCalculation
    }
}
