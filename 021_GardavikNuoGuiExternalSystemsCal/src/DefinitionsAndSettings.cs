/*
 * Defines two report parts for buildings in the heat loss calculation. The first is a value list
 * of a building's required-power results: twenty-four columns bound to BuildingRequiredPowerData
 * and coupled the same way as their result definition. The second is a settings definition that
 * hands out a single cached BuildingRepeatClusterSettings. Those settings pick which building
 * groups a repeat cluster runs over, filtering the host's groups down to calculated buildings that
 * contain at least one calculated room.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
    using Gardavik.Plugin.Framework;

    /// <summary>
    /// Visibility is decided per building by BuildingRequiredPowerValueListIsVisible, which the
    /// Visible attribute names by string, so the method and the attribute must be renamed together.
    /// </summary>
    [TableLayout(TableWidth = 16d, TableHeaderWidth = 12d, TableWidthUnit = TypographyWidthUnit.Millimeter, TableHeaderWidthUnit = TypographyWidthUnit.Millimeter, SuppressContainerColumns = true, ShowAsValueList = true), Visible(false, "BuildingRequiredPowerValueListIsVisible")]
    public class BuildingRequiredPowerValueListDefinition : TableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("FA24EF11-5203-4C5E-AE52-6E7C5052F43C");

        public BuildingRequiredPowerValueListDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> buildingsFunc) : base(buildingsFunc, false)
        {
            // The module is handed a factory rather than an instance, so it can supply a result
            // definition it already holds or build a new one for this table.
            var resultDefinition = module.GetOrCreateResultDefinition(() => new BuildingRequiredPowerResultsDefinition(module));
            // Taking the coupling from the result definition keeps this table coupled at the same
            // level as the data its columns read.
            CouplingSpecification = AddBuildingRequiredPowerResultsColumns(resultDefinition);
        }

        public override string Caption => Properties.Resources.DesignPowerCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Each column's third argument is its position, and the positions run 0 to 23 in the order
        /// the columns are added. Using nameof keeps every property name checked by the compiler
        /// against BuildingRequiredPowerData.
        /// </summary>
        private CouplingSpecification AddBuildingRequiredPowerResultsColumns(BuildingRequiredPowerResultsDefinition definition)
        {
            var dataType = definition.DataType;

            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToOutside)), 0));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToUnheatedSpaces)), 1));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToGround)), 2));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.InfiltrationLoss)), 3));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatGain)), 4));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossBasic)), 5));
            // The Empty... properties are bound exactly like the value properties, each taking its
            // own position in the sequence.
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.EmptyAfterHeatLossBasic)), 6));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToAdjacentBuilding)), 7));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.VentilationLoss)), 8));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.ReheatFactor)), 9));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossAdditional)), 10));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.EmptyAfterHeatLossAdditional)), 11));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.DesignPower)), 12));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.EmptyAfterDesignPower)), 13));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.AdditionalFloorHeating)), 14));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.AdditionalWallHeating)), 15));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.AdditionalCeilingHeating)), 16));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.AdditionalVentilationAirPreHeating)), 17));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.TransportHeatLoss)), 18));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.SystemHeatLoss)), 19));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.EmptyAfterSystemHeatLoss)), 20));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatGainVentilation)), 21));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.EmptyAfterHeatGainVentilation)), 22));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossTotal)), 23));

            return definition.CouplingSpecification;
        }

        /// <summary>
        /// Reads the building conditions results of the last group on the context path for the
        /// current calculation process.
        /// </summary>
        private static bool BuildingRequiredPowerValueListIsVisible(DataContainerContext dataContainerContext)
        {
            var buildingConditionsData = dataContainerContext.GetLastDataContainer<GroupBase>().GetResultData<BuildingConditionsData>(dataContainerContext.CalculationProcess);
            // A null IsUnheated counts as heated. For example, IsUnheated null with SystemUse
            // Collective gives true, while IsUnheated true hides the list whatever the system use
            // is.
            return !buildingConditionsData.IsUnheated.GetValueOrDefault() && buildingConditionsData.SystemUse == SystemIntegrationType.Collective;
        }
    }
    

    public class BuildingRepeatClusterSettingsDefinition : SettingsDefinition<BuildingRepeatClusterSettings>
    {
        private readonly DefinitionBase          _buildingRepeatClusterDefinition;
        /// <summary>
        /// Holds the first settings object created, so the same instance is reused later.
        /// </summary>
        private          BuildingRepeatClusterSettings _settings;

        public override Guid TypeId { get; } = new Guid("2F7BBB5E-5233-40CA-8F8C-A94C45343A57");

        public BuildingRepeatClusterSettingsDefinition(DefinitionBase buildingRepeatClusterDefinition)
        {
            _buildingRepeatClusterDefinition = buildingRepeatClusterDefinition;
        }

        public override string Caption => _buildingRepeatClusterDefinition.Caption;

        /// <summary>
        /// A new view is built on each call, labelled with the caption of the wrapped definition.
        /// </summary>
        public override IDataView CreateControl()
        {
            return new Gardavik.Elements.Views.Plugin.RepeatClusterSettingsView(Caption);
        }

        /// <summary>
        /// Lazily creates the settings on the first call and returns that same instance on every
        /// call after it, so changes made through one caller are seen by the others.
        /// </summary>
        protected override BuildingRepeatClusterSettings CreateTypedData()
        {
            if (_settings != null)
            {
                return _settings;
            }

            _settings = new BuildingRepeatClusterSettings();
            return _settings;
        }
    }

    /// <summary>
    /// The type name comes from the public resources, so it shows the same caption as the settings
    /// list below.
    /// </summary>
    [Serializable]
    [TypeName(Name = nameof(Properties.PublicResources.BuildingRepeatClusterCaption), ResourceType = typeof(NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
    public class BuildingRepeatClusterSettings : RepeatClusterSettingsBase, IEquatable<BuildingRepeatClusterSettings>
    {
        public BuildingRepeatClusterSettings()
        {
            
        }

        /// <summary>
        /// Deserialization constructor required by the serialization pattern; all state is restored
        /// by the base class.
        /// </summary>
        protected BuildingRepeatClusterSettings(SerializationInfo info, StreamingContext context) : base(info,
            context)
        {
        }

        /// <summary>
        /// The getter only forwards to the base; the override exists so that the Display attribute
        /// can give the list its building caption.
        /// </summary>
        [Display(Name = nameof(Properties.PublicResources.BuildingRepeatClusterCaption), ResourceType = typeof(NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
        public override BindingList<DataContainerSelect> DataContainerSelectList
        {
            get => base.DataContainerSelectList;
        }

        /// <summary>
        /// Adds no fields of its own, so equality is entirely the base class comparison.
        /// </summary>
        public bool Equals(BuildingRepeatClusterSettings other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Returns a fresh, empty instance of this same type, so copies made through the base stay
        /// building-specific.
        /// </summary>
        [Visible(false)]
        protected override RepeatClusterSettingsBase CreateRepeatClusterSettings()
        {
            return new BuildingRepeatClusterSettings();
        }

        /// <summary>
        /// Tells the base that the selectable containers are groups rather than rooms or projects.
        /// </summary>
        protected override ContainerLevel ContainerLevel => ContainerLevel.Group;

        /// <summary>
        /// Builds the selectable list from the host's groups in three steps. It keeps groups
        /// created from the building group definition, then groups that are themselves resolved as
        /// calculated, then groups with at least one calculated room. Any stops at the first such
        /// room. Cast requires every container in a group to be a RoomBase, otherwise it throws.
        /// </summary>
        protected override IEnumerable<IDataContainer> GetDataContainers(ModuleBase pluginModule)
        {
            var buildingGroupDefinition = pluginModule
                .GetExternalDefinition<Gardavik.Plugin.HostModules.HostBuildingModule.BuildingGroupDefinition>();
            // The cast through object lets each group be converted to ModuleGroup to reach its
            // wrapped container; a group of another runtime type throws InvalidCastException.
            return pluginModule.Host.Groups
                .Where(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId)
                .Where(x => x.CalculatedResolved(pluginModule))
                .Where(x => x.GetDataContainers().Cast<RoomBase>().Any(r=>r.CalculatedResolved(pluginModule)))
                .Select(x => ((ModuleGroup)(object)x).WrappedDataContainer);
        }
    }
}
