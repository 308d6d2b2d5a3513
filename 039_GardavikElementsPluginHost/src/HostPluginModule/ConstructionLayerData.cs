namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using Common;
    using ComponentModel.DataAnnotations;
    using NuoGui.DomainModel.Components.PluginFramework;
    using NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
    using NuoGui.DomainModel.ProjectManagementModel;
    using NuoGui.DomainModel.QuantityTypeModel;
    using Plugin.Framework;
    using Properties;

    /// <summary>
    /// Contains information about a construction layer.
    /// </summary>
    [Serializable]
    public class ConstructionLayerData : INativeAccess
    {
        /// <summary>
        /// Shared by every DisplayFormat below so that all missing values are shown the same way.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// Not serialized; after deserialization every property below throws until Init binds a
        /// layer again.
        /// </summary>
        [NonSerialized]
        private ConstructionLayer _constructionLayer;

        /// <summary>
        /// Initializes the specified data container with data specified by the specified variant.<para />
        /// Input is the object that is to be initialized, as well as the variant specifying the initialization
        /// data.
        /// </summary>
        /// <param name="dataContainer">Data container to be initialized.</param>
        /// <param name="dataContainerContext">Context with additional information about the initialization.</param>
        /// <param name="variant">Variant specifying the initialization data.</param>
        public void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // Init binds only once; a later call with a different layer is ignored.
            if (_constructionLayer != null) return;

            if (dataContainer is ConstructionLayer constructionLayer)
            {
                _constructionLayer = constructionLayer;
            }
            else
            {
                // Any container that is not a construction layer is rejected.
                throw new ArgumentException(Resources.DataContainerIsNotConstructionLayer, nameof(dataContainer));
            }
        }

        /// <summary>
        /// Gets a boolean indicating whether the layer is considered an airgap.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.IsAirGapCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = nameof(ConvertIsAirGapToText))]
        [ColorScheme(ColorScheme = ColorScheme.RedGreen)]
        public bool IsAirGap => _constructionLayer.IsAirGap;

        /// <summary>
        /// Converts a bool stating whether the layer is an aigap to the corresponding text.
        /// </summary>
        /// <returns>The text representing whether the layer is an airgap.</returns>
        [Visible(false)]
        public string ConvertIsAirGapToText() => IsAirGap ? Resources.AirGapLayer : Resources.MaterialLayer;

        /// <summary>
        /// Gets the thickness of the layer.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.ThicknessCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "mm")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedGreen)]
        public LengthInMilliMeter Thickness => _constructionLayer.Thickness;

        /// <summary>
        /// Gets the heat resistance of the layer.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.HeatResistanceCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "(m².K)/W")]
        [DisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedGreen)]
        public HeatResistance? HeatResistance => _constructionLayer.HeatResistanceMaterial;

        /// <summary>
        /// Gets the heat conductivity of the layer.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.HeatConductivityCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/(m.K)")]
        [DisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.GreenRed)]
        public HeatConductivity? HeatConductivity => _constructionLayer.HeatConductivityMaterial;

        /// <summary>
        /// Gets the specific mass of the layer.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.SpecificMassCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kg/m³")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedGreen)]
        public SpecificMass? SpecificMass => _constructionLayer.SpecificMass;

        /// <summary>
        /// Gets the specific heat of the layer.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.SpecificHeatCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "J/(kg.K)")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedGreen)]
        public SpecificHeat? SpecificHeat => _constructionLayer.SpecificHeat;

        /// <summary>
        /// Gets a value indicating whether the layer has a Phase Change Material.
        /// </summary>
        [Visible(false, false)]
        public bool HasPhaseChangeMaterial => Material.Data.MaterialType == ConstructionMaterialType.PhaseChangeMaterial;

        /// <summary>
        /// Gets the enthalpy of fusion for a Phase Change Material.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EnthalpyOfFusionCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "J/kg")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedGreen)]
        public double? EnthalpyOfFusion => HasPhaseChangeMaterial ? (double?)Material.Data.EnthalpyOfFusion : null;

        /// <summary>
        /// Gets the minimum temperature for the melting range of the Phase Change Material.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.MinimumTemperatureMeltingRangeCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedGreen)]
        public double? MinimumTemperatureMeltingRange => HasPhaseChangeMaterial ? (double?)Material.Data.MinimumTemperatureMeltingRange : null;

        /// <summary>
        /// Gets the maximum temperature for the melting range of the Phase Change Material.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.MaximumTemperatureMeltingRangeCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedGreen)]
        public double? MaximumTemperatureMeltingRange => HasPhaseChangeMaterial ? (double?)Material.Data.MaximumTemperatureMeltingRange : null;

        /// <summary>
        /// Throws a diagnostic error rather than returning null, so HasPhaseChangeMaterial and the
        /// melting properties fail when a layer has no material, even where the layer is an air
        /// gap.
        /// </summary>
        private Material Material => _constructionLayer.Material ?? throw new Elements.Diagnostics.DiagnosticException(Elements.Diagnostics.ErrorKey.No_material_associated_with_construction_layer, _constructionLayer);
    }
}
