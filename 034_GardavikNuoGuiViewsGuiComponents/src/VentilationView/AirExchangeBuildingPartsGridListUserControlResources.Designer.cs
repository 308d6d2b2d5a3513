namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView {
    internal class AirExchangeBuildingPartsGridListUserControlResources {
        private static global::System.Resources.ResourceManager resourceMan;
        internal static global::System.Resources.ResourceManager ResourceManager => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.VentilationView.AirExchangeBuildingPartsGridListUserControlResources", typeof(AirExchangeBuildingPartsGridListUserControlResources).Assembly));
        internal static string BuildingPart => ResourceManager.GetString("BuildingPart");
        internal static string Area => ResourceManager.GetString("Area");
        internal static string OtherSide => ResourceManager.GetString("OtherSide");
        internal static string NetSupplyFlowRateDay => ResourceManager.GetString("NetSupplyFlowRateDay");
        internal static string NetSupplyFlowRateNight => ResourceManager.GetString("NetSupplyFlowRateNight");
        internal static string Conditional => ResourceManager.GetString("Conditional");
        internal static string ExchangeFlowRate => ResourceManager.GetString("ExchangeFlowRate");
        internal static string NetSupplyFlowRate => ResourceManager.GetString("NetSupplyFlowRate");
    }
}
