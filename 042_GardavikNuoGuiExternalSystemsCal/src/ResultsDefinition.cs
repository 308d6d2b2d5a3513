/*
 * Defines per-room building-simulation result records for an hour, a day and a month, plus the
 * plugin definitions that register those records and two kinds of result groups with a module.
 * RoomPeriodDataBase holds fifteen double values, each with its caption, unit and display format,
 * and writes and reads them through ISerializable under a version number. The hour, day and month
 * classes add only the constructors that serialization needs, and the month class relabels its
 * energy values from Wh to kWh. Each results definition looks up its matching group definition
 * from the module when it is built and derives its coupling specification from it. The year and
 * generation group definitions find or create groups by passing each request to a freshly built
 * converter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    #region base | interface

    /// <summary>
    /// Shared storage for one room's results over one period. All values are plain doubles that
    /// default to zero, so an unset value shows as 0 and never as the null placeholder. Subclasses
    /// only fix the period and, for months, the units, so any value added here must also be added
    /// to both LoadLatestVersion and GetObjectData or it is lost when saved.
    /// </summary>
    [Serializable]
    public abstract class RoomPeriodDataBase : ISerializable
    {
        /// <summary>
        /// Placeholder text passed to every property's display format attribute. Keeping it as a
        /// constant lets one change reach all fifteen columns.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// Backing fields are read and written directly by the serialization code below, keyed by
        /// their own names via nameof. Renaming a field therefore changes the key it is stored
        /// under, and data saved earlier will no longer be found under the new name.
        /// </summary>
        private double _solarRadiationHorizontal;
        private double _outsideAirTemperature;
        private double _indoorAirTemperature;
        private double _minimumIndoorAirTemperature;
        private double _maximumIndoorAirTemperature;

        /// <summary>
        /// Temperatures above and below use the "0.0" format, so 21.46 displays as 21.5. The energy
        /// values below use "0", so 1234.6 Wh displays as 1235.
        /// </summary>
        private double _comfortTemperature;
        private double _supplyAirTemperature;
        private double _supplyAirHeatSupply;
        private double _localDevice1HeatSupply;
        private double _localDevice2HeatSupply;
        private double _supplyAirColdSupply;
        private double _localDevice1ColdSupply;
        private double _localDevice2ColdSupply;
        private double _solarGain;
        private double _internalHeatGain;

        /// <summary>
        /// Virtual so that RoomMonthData can replace the Wh/m² unit with kWh/m². The temperature
        /// properties are not virtual and therefore keep °C in every subclass.
        /// </summary>
        [Display(Name = "SolarRadiationHorizontalCaption", ShortName = "SolarRadiationHorizontalShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh/m²")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.CharacterWidth)]
        [Visible(false, true)]
        public virtual double SolarRadiationHorizontal
        {
            get => _solarRadiationHorizontal;
            set => _solarRadiationHorizontal = value;
        }

        [Display(Name = "OutsideAirTemperatureCaption", ShortName = "OutsideAirTemperatureShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double OutsideAirTemperature
        {
            get => _outsideAirTemperature;
            set => _outsideAirTemperature = value;
        }

        [Display(Name = "IndoorAirTemperatureCaption", ShortName = "IndoorAirTemperatureShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double IndoorAirTemperature
        {
            get => _indoorAirTemperature;
            set => _indoorAirTemperature = value;
        }

        [Display(Name = "MinimumIndoorAirTemperatureCaption", ShortName = "MinimumIndoorAirTemperatureShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double MinimumIndoorAirTemperature
        {
            get => _minimumIndoorAirTemperature;
            set => _minimumIndoorAirTemperature = value;
        }

        [Display(Name = "MaximumIndoorAirTemperatureCaption", ShortName = "MaximumIndoorAirTemperatureShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double MaximumIndoorAirTemperature
        {
            get => _maximumIndoorAirTemperature;
            set => _maximumIndoorAirTemperature = value;
        }

        [Display(Name = "ComfortTemperatureCaption", ShortName = "ComfortTemperatureShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double ComfortTemperature
        {
            get => _comfortTemperature;
            set => _comfortTemperature = value;
        }

        [Display(Name = "SupplyAirTemperatureCaption", ShortName = "SupplyAirTemperatureShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.0, ColumnWidthUnit = TypographyWidthUnit.CharacterWidth)]
        [Visible(false, true)]
        public double SupplyAirTemperature
        {
            get => _supplyAirTemperature;
            set => _supplyAirTemperature = value;
        }

        /// <summary>
        /// Of the energy values, only this property and SupplyAirColdSupply carry the Reference
        /// attribute. All heat and cold supply properties are virtual, so the month record can
        /// relabel them.
        /// </summary>
        [Display(Name = "SupplyAirHeatSupplyCaption", ShortName = "SupplyAirHeatSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Reference(Reference = "1")]
        [Visible(false, true)]
        public virtual double SupplyAirHeatSupply
        {
            get => _supplyAirHeatSupply;
            set => _supplyAirHeatSupply = value;
        }

        [Display(Name = "LocalDevice1HeatSupplyCaption", ShortName = "LocalDevice1HeatSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public virtual double LocalDevice1HeatSupply
        {
            get => _localDevice1HeatSupply;
            set => _localDevice1HeatSupply = value;
        }

        [Display(Name = "LocalDevice2HeatSupplyCaption", ShortName = "LocalDevice2HeatSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public virtual double LocalDevice2HeatSupply
        {
            get => _localDevice2HeatSupply;
            set => _localDevice2HeatSupply = value;
        }

        [Display(Name = "SupplyAirColdSupplyCaption", ShortName = "SupplyAirColdSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Reference(Reference = "1")]
        [Visible(false, true)]
        public virtual double SupplyAirColdSupply
        {
            get => _supplyAirColdSupply;
            set => _supplyAirColdSupply = value;
        }

        [Display(Name = "LocalDevice1ColdSupplyCaption", ShortName = "LocalDevice1ColdSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public virtual double LocalDevice1ColdSupply
        {
            get => _localDevice1ColdSupply;
            set => _localDevice1ColdSupply = value;
        }

        [Display(Name = "LocalDevice2ColdSupplyCaption", ShortName = "LocalDevice2ColdSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public virtual double LocalDevice2ColdSupply
        {
            get => _localDevice2ColdSupply;
            set => _localDevice2ColdSupply = value;
        }

        [Display(Name = "SolarGainCaption", ShortName = "SolarGainShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public virtual double SolarGain
        {
            get => _solarGain;
            set => _solarGain = value;
        }

        [Display(Name = "InternalHeatGainCaption", ShortName = "InternalHeatGainShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public virtual double InternalHeatGain
        {
            get => _internalHeatGain;
            set => _internalHeatGain = value;
        }

        /// <summary>
        /// Protected because the class is abstract. Records are created through the hour, day and
        /// month subclasses, and the parameterless path leaves _version at 0.
        /// </summary>
        protected RoomPeriodDataBase()
        {
        }

        #region Serialization

        /// <summary>
        /// Written into every saved record by GetObjectData. Raising it requires a new case in the
        /// constructor's switch, or records of the new version would load with all values left at
        /// zero.
        /// </summary>
        private const int LatestVersion = 1;
        /// <summary>
        /// Assigned only in the deserialization constructor. Objects created the normal way keep
        /// the default 0, which GetObjectData ignores because it writes the constant instead.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// Runs when the formatter rebuilds a subclass through its protected (SerializationInfo,
        /// StreamingContext) constructor. The version must be read first, because it decides which
        /// loader interprets the remaining entries.
        /// </summary>
        protected RoomPeriodDataBase(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo.GetInt32 throws a SerializationException when no entry named
            // "_version" exists, so data written without a version cannot be loaded.
            _version = info.GetInt32(nameof(_version));
            // Only version 1 is handled. A stored version of 2 or 0 matches no case, so every
            // value keeps its default of zero without raising an error.
            switch (_version)
            {
                case LatestVersion: LoadLatestVersion(info); break;
            }

            // Once loading ends, the stored version is replaced by the current one. A readonly
            // field may be assigned more than once inside a constructor, so this second assignment
            // is legal.
            this._version = LatestVersion;
        }

        /// <summary>
        /// Reads the fifteen values under the same nameof keys that GetObjectData writes. The two
        /// methods must list the same fields, though the order of the calls does not matter because
        /// entries are looked up by name.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            _solarRadiationHorizontal = info.GetBackingFieldValue<double>(nameof(_solarRadiationHorizontal));
            _outsideAirTemperature = info.GetBackingFieldValue<double>(nameof(_outsideAirTemperature));
            _indoorAirTemperature = info.GetBackingFieldValue<double>(nameof(_indoorAirTemperature));
            _minimumIndoorAirTemperature = info.GetBackingFieldValue<double>(nameof(_minimumIndoorAirTemperature));
            _maximumIndoorAirTemperature = info.GetBackingFieldValue<double>(nameof(_maximumIndoorAirTemperature));
            _comfortTemperature = info.GetBackingFieldValue<double>(nameof(_comfortTemperature));
            _supplyAirTemperature = info.GetBackingFieldValue<double>(nameof(_supplyAirTemperature));
            _supplyAirHeatSupply = info.GetBackingFieldValue<double>(nameof(_supplyAirHeatSupply));
            _localDevice1HeatSupply = info.GetBackingFieldValue<double>(nameof(_localDevice1HeatSupply));
            _localDevice2HeatSupply = info.GetBackingFieldValue<double>(nameof(_localDevice2HeatSupply));
            _supplyAirColdSupply = info.GetBackingFieldValue<double>(nameof(_supplyAirColdSupply));
            _localDevice1ColdSupply = info.GetBackingFieldValue<double>(nameof(_localDevice1ColdSupply));
            _localDevice2ColdSupply = info.GetBackingFieldValue<double>(nameof(_localDevice2ColdSupply));
            _solarGain = info.GetBackingFieldValue<double>(nameof(_solarGain));
            _internalHeatGain = info.GetBackingFieldValue<double>(nameof(_internalHeatGain));
        }

        /// <summary>
        /// Virtual so a subclass with extra state can add its own entries. An override would need
        /// to call this base method, or the version and all fifteen values would be missing from
        /// the saved data.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the constant rather than _version, so a record loaded from data of an unknown
            // version is still saved as version 1, with its values at zero.
            info.AddValue(nameof(_version), LatestVersion);
            info.AddBackingFieldValue(nameof(_solarRadiationHorizontal), _solarRadiationHorizontal);
            info.AddBackingFieldValue(nameof(_outsideAirTemperature), _outsideAirTemperature);
            info.AddBackingFieldValue(nameof(_indoorAirTemperature), _indoorAirTemperature);
            info.AddBackingFieldValue(nameof(_minimumIndoorAirTemperature), _minimumIndoorAirTemperature);
            info.AddBackingFieldValue(nameof(_maximumIndoorAirTemperature), _maximumIndoorAirTemperature);
            info.AddBackingFieldValue(nameof(_comfortTemperature), _comfortTemperature);
            info.AddBackingFieldValue(nameof(_supplyAirTemperature), _supplyAirTemperature);
            info.AddBackingFieldValue(nameof(_supplyAirHeatSupply), _supplyAirHeatSupply);
            info.AddBackingFieldValue(nameof(_localDevice1HeatSupply), _localDevice1HeatSupply);
            info.AddBackingFieldValue(nameof(_localDevice2HeatSupply), _localDevice2HeatSupply);
            info.AddBackingFieldValue(nameof(_supplyAirColdSupply), _supplyAirColdSupply);
            info.AddBackingFieldValue(nameof(_localDevice1ColdSupply), _localDevice1ColdSupply);
            info.AddBackingFieldValue(nameof(_localDevice2ColdSupply), _localDevice2ColdSupply);
            info.AddBackingFieldValue(nameof(_solarGain), _solarGain);
            info.AddBackingFieldValue(nameof(_internalHeatGain), _internalHeatGain);
        }

        #endregion
    }

    /// <summary>
    /// Hour record with base units: Wh for energy and Wh/m² for radiation. It adds nothing beyond
    /// the constructors.
    /// </summary>
    [Serializable]
    public class RoomHourData : RoomPeriodDataBase
    {
        public RoomHourData()
        {
        }

        /// <summary>
        /// Required so the formatter can rebuild the object. Without it, deserializing a
        /// RoomHourData would fail, because ISerializable types are rebuilt through this
        /// constructor signature.
        /// </summary>
        protected RoomHourData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Day record with the same units as the hour record. It differs from RoomHourData only in its
    /// type, which RoomDayResultsDefinition uses as its result type.
    /// </summary>
    [Serializable]
    public class RoomDayData : RoomPeriodDataBase
    {
        public RoomDayData()
        {
        }

        /// <summary>
        /// Deserialization constructor, with the same role as RoomHourData's: it passes straight to
        /// the base loader.
        /// </summary>
        protected RoomDayData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    #endregion

    #region [AHU ] day

    /// <summary>
    /// Registers day results for the air handling unit. Like the room definitions below, it
    /// receives its coupling specification from a group definition resolved through the module.
    /// </summary>
    [Visible(false)]
    public class AhuDayResultsDefinition : TemporaryResultDefinition<AhuDayData>
    {
        /// <summary>
        /// Fixed identifier. Each instance is initialized with the same Guid literal, so every
        /// AhuDayResultsDefinition reports the same TypeId.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("1FDAB797-42E6-489F-9F68-44FBE7479D69");

        /// <summary>
        /// GetOrCreateGroupDefinition either returns the module's existing AhuDayGroupDefinition or
        /// creates one. Building several of these definitions against the same module therefore
        /// goes through that single lookup.
        /// </summary>
        public AhuDayResultsDefinition(ModuleBase module)
        {
            var groupDefinition = module.GetOrCreateGroupDefinition<AhuDayGroupDefinition>();
            // The coupling specification is computed once here and kept in a get-only property,
            // unlike the group definitions below, which call the factory on every read.
            this.CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
        }


        /// <summary>
        /// Shares the same caption resource as RoomDayResultsDefinition, so the two are told apart
        /// by TypeId and result type rather than by caption.
        /// </summary>
        public override string Caption => Resources.DayResultsCaption;
        public override CouplingSpecification CouplingSpecification { get; }
    }

    #endregion

    #region [Zone] hour, day and month

    /// <summary>
    /// Hour results for rooms, typed to RoomHourData. Each of the three room definitions pairs one
    /// record type with the group definition of the same period.
    /// </summary>
    [Visible(false)]
    public class RoomHourResultsDefinition : TemporaryResultDefinition<RoomHourData>
    {
        /// <summary>
        /// Fixed identifier, identical for every instance of this class.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("8DCBB1BA-0E78-44FE-8A54-3AA472084CB3");

        /// <summary>
        /// Resolves RoomHourGroupDefinition from the module and builds the coupling specification
        /// from it, in the same pattern as the other results definitions.
        /// </summary>
        public RoomHourResultsDefinition(ModuleBase module)
        {
            var groupDefinition = module.GetOrCreateGroupDefinition<RoomHourGroupDefinition>();
            this.CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
        }


        public override string Caption => Resources.HourResultsCaption;
        public override CouplingSpecification CouplingSpecification { get; }
    }

    /// <summary>
    /// Day results for rooms, typed to RoomDayData and coupled through RoomDayGroupDefinition. Its
    /// caption is the same day caption used for the air handling unit.
    /// </summary>
    [Visible(false)]
    public class RoomDayResultsDefinition : TemporaryResultDefinition<RoomDayData>
    {
        public override Guid TypeId { get; } = new Guid("EFE99B11-8796-4ADF-B974-3ADD2B9FFB1B");

        public RoomDayResultsDefinition(ModuleBase module)
        {
            var groupDefinition = module.GetOrCreateGroupDefinition<RoomDayGroupDefinition>();
            this.CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
        }


        public override string Caption => Resources.DayResultsCaption;
        public override CouplingSpecification CouplingSpecification { get; }
    }

    /// <summary>
    /// Month results for rooms, typed to RoomMonthData and coupled through
    /// RoomMonthGroupDefinition.
    /// </summary>
    [Visible(false)]
    public class RoomMonthResultsDefinition : TemporaryResultDefinition<RoomMonthData>
    {
        public override Guid TypeId { get; } = new Guid("79E5540E-8127-41F2-9AFB-2C7B927E5452");

        public RoomMonthResultsDefinition(ModuleBase module)
        {
            var groupDefinition = module.GetOrCreateGroupDefinition<RoomMonthGroupDefinition>();
            this.CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
        }


        public override string Caption => Resources.MonthResultsCaption;
        public override CouplingSpecification CouplingSpecification { get; }
    }

    /// <summary>
    /// Month record. It keeps the base storage and serialization unchanged and overrides each
    /// virtual value only to attach a kWh-based unit.
    /// </summary>
    [Serializable]
    public class RoomMonthData : RoomPeriodDataBase
    {
        public RoomMonthData()
        {
        }

        protected RoomMonthData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Each override simply forwards to the base property, so the number itself is not
        /// converted. A stored 12.5 is labeled 12.5 kWh rather than being shown as 12500 Wh; the
        /// value written into a month record is taken to be in kWh already.
        /// </summary>
        [UnitOfMeasurement(UnitOfMeasurement = "kWh/m²")]
        public override double SolarRadiationHorizontal { get => base.SolarRadiationHorizontal; set => base.SolarRadiationHorizontal = value; }

        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        public override double SupplyAirHeatSupply { get => base.SupplyAirHeatSupply; set => base.SupplyAirHeatSupply = value; }

        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        public override double LocalDevice1HeatSupply { get => base.LocalDevice1HeatSupply; set => base.LocalDevice1HeatSupply = value; }

        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        public override double LocalDevice2HeatSupply { get => base.LocalDevice2HeatSupply; set => base.LocalDevice2HeatSupply = value; }

        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        public override double SupplyAirColdSupply { get => base.SupplyAirColdSupply; set => base.SupplyAirColdSupply = value; }

        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        public override double LocalDevice1ColdSupply { get => base.LocalDevice1ColdSupply; set => base.LocalDevice1ColdSupply = value; }

        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        public override double LocalDevice2ColdSupply { get => base.LocalDevice2ColdSupply; set => base.LocalDevice2ColdSupply = value; }

        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        public override double SolarGain { get => base.SolarGain; set => base.SolarGain = value; }

        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        public override double InternalHeatGain { get => base.InternalHeatGain; set => base.InternalHeatGain = value; }
    }



    #endregion

    #region Year

    /// <summary>
    /// Group definition for results split by year. Groups are identified by a plain year number
    /// rather than by a domain object.
    /// </summary>
    [Visible(false, false)]
    public class YearGroupDefinition : GroupDefinitionBase
    {
        /// <summary>
        /// Fixed identifier, identical for every instance.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("40862364-230A-4706-A7D0-420562940660");

        public override string Caption => Resources.YearGroupsCaption;

        /// <summary>
        /// Coupling level None. Because the property is expression-bodied, the factory is called
        /// again on every read rather than once, as it is in the results definitions.
        /// </summary>
        public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);
        public override bool CalculatedIsRelevant => false;

        /// <summary>
        /// Finds the module's group for the given year number or creates it. The lookup itself
        /// happens in UniqueDataToGroupConverter.
        /// </summary>
        public GroupBase GetOrCreateGroup(ModuleBase module, int yearNumber)
        {
            return this.CreateConverter()
                .GetOrCreateGroup(module, yearNumber);
        }

        /// <summary>
        /// Called anew on every request, so no converter state is carried between calls. Internal
        /// and virtual, so code in the same assembly can substitute another converter.
        /// </summary>
        internal virtual UniqueDataToGroupConverter CreateConverter()
        {
            return new UniqueDataToGroupConverter(this);
        }
    }

    #endregion

    #region Generation

    /// <summary>
    /// Group definition for results split by generation. Groups are tied to a Generation object,
    /// which can be found either by its unique number or directly.
    /// </summary>
    [Visible(false, true)]
    public class GenerationGroupDefinition : GroupDefinitionBase
    {
        /// <summary>
        /// Fixed identifier, identical for every instance.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("C3EC7ADE-6D3F-48EA-8ADE-32C60E4FB3CE");

        public override string Caption => Resources.GenerationGroupCaption;
        public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);
        public override bool CalculatedIsRelevant => false;

        /// <summary>
        /// Takes a unique generation number together with the UniqueNumbers that resolve it. The
        /// converter uses GetGeneration to turn the number into the Generation the group is tied
        /// to.
        /// </summary>
        public GroupBase GetOrCreateGenerationGroup(ModuleBase module, int uniqueGenerationNumber, UniqueNumbers uniqueNumbers)
        {
            return this.CreateConverter()
                .GetOrCreateGroup(module, uniqueGenerationNumber, uniqueNumbers);
        }

        /// <summary>
        /// Overload for when the Generation object is already at hand, so no number lookup through
        /// GetGeneration is needed.
        /// </summary>
        public GroupBase GetOrCreateGenerationGroup(ModuleBase module, Generation generation)
        {
            return this.CreateConverter()
                .GetOrCreateGroup(module, generation);
        }

        /// <summary>
        /// Builds a converter bound to this definition and to the static GetGeneration lookup. A
        /// new one is created on each call, as in YearGroupDefinition.
        /// </summary>
        internal virtual UniqueObjectToGroupConverter<Generation> CreateConverter()
        {
            return new UniqueObjectToGroupConverter<Generation>(this, GetGeneration);
        }

        /// <summary>
        /// Lookup handed to the converter. It resolves a unique number through the given
        /// IUniqueNumbers.
        /// </summary>
        private static Generation GetGeneration(int uniqueNumber, IUniqueNumbers uniqueNumbers)
        {
            return uniqueNumbers.GetGeneration(uniqueNumber);
        }

        /// <summary>
        /// Reverse direction: given a group and a set of candidate generations, it returns the
        /// generation that belongs to the group.
        /// </summary>
        public Generation GetGeneration(GroupBase group, IEnumerable<Generation> generationSystems)
        {
            // GetUniqueObject returns a tuple, and only its first item, the Generation, is passed
            // on; the second item is discarded here.
            return this.CreateConverter()
                .GetUniqueObject(group, generationSystems).Item1;
        }
    }

    #endregion
}
