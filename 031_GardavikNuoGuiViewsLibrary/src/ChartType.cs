namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// Chart Types.
    /// </summary>
    public enum ChartType
    {
        /// <summary>
        /// For BuildingSimulationDailyGraphs Chart Type;
        /// </summary>
        BuildingSimulationDailyGraphs,

        /// <summary>
        /// For BuildingsimulationATG Chart Type;
        /// </summary>
        BuildingSimulationATG,

        /// <summary>
        /// For BuildingSimulationLoadDurationCurv Chart Type;
        /// </summary>
        BuildingSimulationLoadDurationCurve,

        /// <summary>
        /// For BuildingSimulationenergyDemandProfile Chart Type;
        /// </summary>
        BuildingSimulationEnergyDemandProfile,

        /// <summary>
        /// For BuildingSimulationFrequencytemperatures Chart Type;
        /// </summary>
        BuildingSimulationFrequencyTemperatures,

        /// <summary>
        /// For BuildingSimulationProductivity Chart Type;
        /// </summary>
        BuildingSimulationProductivity,

        /// <summary>
        /// For InputConstr Chart Type;
        /// </summary>
        InputConstructionType,

        /// <summary>
        /// For InputUsageSur Chart Type;
        /// </summary>
        InputUsageSurface,

        /// <summary>
        /// For InputOpaqueTransparent Chart Type;
        /// </summary>
        InputOpaqueTransparent,

        /// <summary>
        /// For MinAvgMaxEmissionHeatLoss Chart Type;
        /// </summary>
        MinAvgMaxEmissionHeatLoss,

        /// <summary>
        /// For MinaAvgMaxEmissionCoolingLoa Chart Type;
        /// </summary>
        MinAvgMaxEmissionCoolingLoad,

        /// <summary>
        /// For MinAvgMaxToBuildingSimulatio Chart Type;
        /// </summary>
        MinAvgMaxToBuildingSimulation,

        /// <summary>
        /// For MinAvgMaxPeakOutputBuildingSimulat Chart Type;
        /// </summary>
        MinAvgMaxPeakOutputBuildingSimulation,

        /// <summary>
        /// For FinancialInvestment Chart Type;
        /// </summary>
        FinancialInvestment,

        /// <summary>
        /// For FinancialMaintenance Chart Type;
        /// </summary>
        FinancialMaintenance,

        /// <summary>
        /// For FinancialLifeSpanCosts Chart Type;
        /// </summary>
        FinancialLifeSpanCosts,

        /// <summary>
        /// For FinancialCostDevelopment Chart Type;
        /// </summary>
        FinancialCostDevelopment
    }
}
