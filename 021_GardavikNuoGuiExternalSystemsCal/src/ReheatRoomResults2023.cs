/*
 * Holds one room's reheat results from the 2023 heat-load calculation: the selected calculation
 * variants plus the computed area, specific flow, percentages and heat flows, all nullable apart
 * from IsUnheatedSpace. Each value is exposed through a property whose attributes supply a caption
 * resource, group, unit, number format, the "---" text used for null and, by name as a string, a
 * private predicate that reports whether a value is present. Persistence is handled by hand
 * through ISerializable. GetObjectData writes every field under its own key plus a version number.
 * The protected constructor reads that number and chooses between the version-1 key set and the
 * current set, which extends the version-1 set with the keys added in version 2.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using System.Runtime.Serialization;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.Plugin.Framework;

    /// <summary>
    /// Результаты по отопительной нагрузке для помещения.
    /// </summary>
    [Serializable]
    public class ReheatRoomResults2023 : ISerializable
    {
        /// <summary>
        /// Written as the _version entry by GetObjectData and matched as a case label in the
        /// deserialization switch; data saved as version 1 lacks the keys that LoadLatestVersion
        /// reads beyond the version-1 set.
        /// </summary>
        private const int LatestVersion = 2;
#pragma warning disable S1144 // Unused private types or members should be removed
        /// <summary>
        /// Holds the number read from the stream only while the deserialization constructor runs;
        /// both constructors finish by leaving it equal to LatestVersion.
        /// </summary>
        private readonly int _version;
#pragma warning restore S1144 // Unused private types or members should be removed

        /// <summary>
        /// Text shown in place of any null value, passed to every DisplayFormat and
        /// MemberDisplayFormat attribute in this class so all empty results look the same.
        /// </summary>
        private const string NullDisplayText = "---";

        #region private переменные
        /// <summary>
        ///  Помещение - ненагреваемое пространство?
        /// </summary>
        private bool _isUnheatedSpace;

        /// <summary>
        ///  Режим работы системы отопления.
        /// </summary>
        private ReheatOperationMode? _operationMode;

        /// <summary>
        ///  Режим регулирования отопления.
        /// </summary>
        private ControlMode? _controlMode;

        /// <summary>
        ///  Вариант ночного понижения температуры для жилого помещения.
        /// </summary>
        private NightSetbackTypeResidential? _nightSetbackTypeResidential;

        /// <summary>
        ///  Вариант расчёта повторного набора температуры: 5 часов или 760 ВТ/кв.м.
        /// </summary>
        private ReheatTimeTypeResidential? _reheatTimeTypeResidential;

        /// <summary>
        ///  Тепловая инерция помещения.
        /// </summary>
        private ThermalMassTypeReheat? _thermalMassTypeReheat;

        /// <summary>
        ///  Тип охлаждения.
        /// </summary>
        private ReheatCoolingType? _coolingType;

        /// <summary>
        ///  Вариант расчёта повторного набора температуры: "3 часа или 500 ВТ/кв.м. но для свободных жилых"
        /// </summary>
        private ReheatTimeTypeNonResidentialFree? _reheatTimeTypeNonResidentialFree;
    
        /// <summary>
        ///  Вариант расчёта повторного набора температуры: "4 K (15 K) для свободных непроизваодственных"
        /// </summary>
        private NightSetbackTypeNonResidentialFree? _nightSetbackTypeNonResidentialFree;

        /// <summary>
        ///  Вариант расчёта повторного набора температуры: "5 часов или 760 ВТ/кв.м. но для непроизводственных согласно 3.52 и 3.53 Правил 2-го тома"
        /// </summary>
        private ReheatTimeTypeResidential? _reheatTimeTypeNonResidentialLimited;
     
        /// <summary>
        ///  Вариант расчёта повторного набора температуры: "4 K (15 K) для непроизводственных согласно 3.52 и 3.53 Правил 2-го тома"
        /// </summary>
        private NightSetbackTypeNonResidentialLimited? _nightSetbackTypeNonResidentialLimited;

        /// <summary>
        ///  Тип кратности воздухообмена.
        /// </summary>
        private AirChangeType? _airChangeType;

        /// <summary>
        ///  Площадь помещения.
        /// </summary>
        private double? _areaReheat;

        /// <summary>
        ///  Специфический удельный тепловой поток.
        /// </summary>
        private double? _specificReheat;

        /// <summary>
        ///  Номер помещения для термостата.
        /// </summary>
        private string _roomWithThermostatName;

        /// <summary>
        ///  Коэффициент T5 в течение ночного понижения температуры.
        /// </summary>
        private double? _percentageReheat;

        /// <summary>
        ///  Потоки тепла для термист-я в течение ночного понижения температуры.
        /// </summary>
        private double? _reheatPercentage;

        /// <summary>
        ///  Снижение потока тепла при ночном понижении температуры.
        /// </summary>
        private double? _reheatReductionNightSetback;

        /// <summary>
        ///  Потоки тепла для повторного набора температуры.
        /// </summary>
        private double? _reheatTotal;
        #endregion private переменные

        #region Конструкторы
        /// <summary>
        ///  Создает экземпляр класса <see cref="ReheatRoomResults2023"/>.
        /// </summary>
        public ReheatRoomResults2023()
        {
            // A new instance counts as the current layout; every result field starts as null and
            // IsUnheatedSpace as false until the caller sets them.
            this._version = LatestVersion;
        }

        #region ISerializable interface
        /// <summary>
        ///  Initializes a new instance of the <see cref="ReheatRoomResults2023" /> class.
        /// </summary>
        /// <param name="info">Данные о сериализации.</param>
        /// <param name="context">Контекст сериализации.</param>
        protected ReheatRoomResults2023(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo.GetInt32 throws when no _version entry exists, so a stream written
            // without a version cannot be loaded by this constructor.
            this._version = info.GetInt32("_version");
            // A version other than 1 or 2 matches no case and raises no exception, so every field
            // keeps its default (null, or false for IsUnheatedSpace).
            switch (this._version)
            {
                    // Version-1 data carries only the keys read by
                    // ConvertFromVersionOneToLatestVersion, so thermostat room name, thermal mass,
                    // cooling type, the non-residential variants and air change type stay null.
                    case 1:
                        // Версия 1 => Текущая версия:
                        ConvertFromVersionOneToLatestVersion(info);
                        break;

                    // Current layout: LoadLatestVersion reads the version-1 keys first and then
                    // the keys added in version 2.
                    case LatestVersion:
                        // Текущая версия:
                        this.LoadLatestVersion(info);
                        break;
                    }

            if (this._version == LatestVersion)
            {
                // Текущая версия:
                this.LoadLatestVersion(info);
            }

            // Whatever number was read, the instance now reports the current version;
            // GetObjectData writes the constant in any case, so re-saving an object loaded from
            // version 1 stores it in the version-2 layout with nulls for the fields it never had.
            this._version = LatestVersion;
        }

        /// <summary>
        /// Reads exactly the keys that version 1 wrote. It is also the first step of
        /// LoadLatestVersion, so changing a key here changes both loading paths at once.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            _isUnheatedSpace = info.GetBackingFieldValue<bool>("_isUnheatedSpace");
            _operationMode = info.GetBackingFieldValue<ReheatOperationMode?>("_operationMode");
         
            _controlMode = info.GetBackingFieldValue<ControlMode?>("_controlMode");
            _nightSetbackTypeResidential = info.GetBackingFieldValue<NightSetbackTypeResidential?>("_nightSetbackTypeResidential");
            _reheatTimeTypeResidential = info.GetBackingFieldValue<ReheatTimeTypeResidential?>("_reheatTimeTypeResidential");
         
            _areaReheat = info.GetBackingFieldValue<double?>("_areaReheat");
            _specificReheat = info.GetBackingFieldValue<double?>("_specificReheat");

            _percentageReheat = info.GetBackingFieldValue<double?>("_percentageReheat");
            _reheatPercentage = info.GetBackingFieldValue<double?>("_reheatPercentage");
            _reheatReductionNightSetback = info.GetBackingFieldValue<double?>("_reheatReductionNightSetback");
            _reheatTotal = info.GetBackingFieldValue<double?>("_reheatTotal");
        }

        /// <summary>
        /// Builds on the version-1 reader and then reads the keys introduced in version 2; each key
        /// read here has to match a key written by GetObjectData or current data cannot be read
        /// back.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            ConvertFromVersionOneToLatestVersion(info);
            _roomWithThermostatName = info.GetBackingFieldValue<string>("_roomWithThermostatName");
            _thermalMassTypeReheat = info.GetBackingFieldValue<ThermalMassTypeReheat?>("_thermalMassTypeReheat");
            _coolingType = info.GetBackingFieldValue<ReheatCoolingType?>("_coolingType");
            _reheatTimeTypeNonResidentialFree = info.GetBackingFieldValue<ReheatTimeTypeNonResidentialFree?>("_reheatTimeTypeNonResidentialFree");
            _nightSetbackTypeNonResidentialFree = info.GetBackingFieldValue<NightSetbackTypeNonResidentialFree?>("_nightSetbackTypeNonResidentialFree");
            // This field is read and written as ReheatTimeTypeResidential?, the same enum used for
            // the residential reheat time, so the stored entry has that type rather than a
            // non-residential one.
            _reheatTimeTypeNonResidentialLimited = info.GetBackingFieldValue<ReheatTimeTypeResidential?>("_reheatTimeTypeNonResidentialLimited");
            _nightSetbackTypeNonResidentialLimited = info.GetBackingFieldValue<NightSetbackTypeNonResidentialLimited?>("_nightSetbackTypeNonResidentialLimited");
            _airChangeType = info.GetBackingFieldValue<AirChangeType?>("_airChangeType");
        }

        /// <summary>
        ///  Сериализует помещение в сериализованное представление,
        /// указанное <see cref="SerializationInfo"/> и <see cref="StreamingContext"/>.
        /// </summary>
        /// <param name="info">Данные о сериализации.</param>
        /// <param name="context">Контекст сериализации.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The constant, not the _version field, is written, so every saved object declares the
            // latest layout.
            info.AddValue("_version", LatestVersion);
            // These key names are what the deserialization constructor reads back; renaming one
            // here without also renaming it in the readers leaves data saved under the old name
            // unread.
            info.AddBackingFieldValue("_isUnheatedSpace", this._isUnheatedSpace);
            info.AddBackingFieldValue("_operationMode", _operationMode);
            info.AddBackingFieldValue("_controlMode", _controlMode);
            info.AddBackingFieldValue("_nightSetbackTypeResidential", _nightSetbackTypeResidential);
            info.AddBackingFieldValue("_reheatTimeTypeResidential", _reheatTimeTypeResidential);
            info.AddBackingFieldValue("_thermalMassTypeReheat", _thermalMassTypeReheat);
            info.AddBackingFieldValue("_coolingType", _coolingType);
            info.AddBackingFieldValue("_reheatTimeTypeNonResidentialFree", _reheatTimeTypeNonResidentialFree);
            info.AddBackingFieldValue("_nightSetbackTypeNonResidentialFree", _nightSetbackTypeNonResidentialFree);
            info.AddBackingFieldValue("_reheatTimeTypeNonResidentialLimited", _reheatTimeTypeNonResidentialLimited);
            info.AddBackingFieldValue("_nightSetbackTypeNonResidentialLimited", _nightSetbackTypeNonResidentialLimited);
            info.AddBackingFieldValue("_airChangeType", _airChangeType);
            info.AddBackingFieldValue("_areaReheat", this._areaReheat);
            info.AddBackingFieldValue("_specificReheat", this._specificReheat);
            info.AddBackingFieldValue("_roomWithThermostatName", this._roomWithThermostatName);
            info.AddBackingFieldValue("_percentageReheat", this._percentageReheat);
            info.AddBackingFieldValue("_reheatPercentage", _reheatPercentage);
            info.AddBackingFieldValue("_reheatReductionNightSetback", _reheatReductionNightSetback);
            info.AddBackingFieldValue("_reheatTotal", _reheatTotal);
        }
        #endregion ISerializable interface
        #endregion Конструкторы

        #region Свойства
        /// <summary>
        ///  Признак ненагреваемого помещения.
        /// </summary>
        [Visible(false, false)]
        public bool IsUnheatedSpace
        {
            get => this._isUnheatedSpace;
            set => this._isUnheatedSpace = value;
        }

        /// <summary>
        /// Режим работы системы отопления.
        /// </summary>
        [Display(Name = "OperationModeCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "OperationModeIsVisible")]
        public ReheatOperationMode? OperationMode
        {
            // Plain storage with no validation; a null mode is shown as "---" and hides the
            // property through OperationModeIsVisible.
            get => this._operationMode;
            set => this._operationMode = value;
        }

        /// <summary>
        /// Named by the string in the Visible attribute on OperationMode and true only when a mode
        /// is set. It is internal, while the other predicates in this class are private.
        /// </summary>
        internal bool OperationModeIsVisible()
            => OperationMode.HasValue;

        /// <summary>
        /// Режим регулирования отопления.
        /// </summary>
        [Display(Name = "ControlModeCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "ControlModeIsVisible")]
        public ControlMode? ControlMode
        {
            get => this._controlMode;
            set => this._controlMode = value;
        }
        /// <summary>
        /// Named by the Visible attribute on ControlMode; like each predicate here it only tests
        /// HasValue, so renaming the method without changing that string breaks the link.
        /// </summary>
        private bool ControlModeIsVisible()  
            => ControlMode.HasValue;

        /// <summary>
        /// Вариант расчёта повторного набора температуры 
        /// для жилого помещения: Снижение температуры, K.
        /// </summary>
        [Display(Name = "NightSetbackTypeCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "K")]
        [Visible(false, "NightSetbackTypeResidentialIsVisible")]
        public NightSetbackTypeResidential? NightSetbackTypeResidential
        {
            // Residential and non-residential variants are separate fields with separate
            // predicates, so this class does not stop several of them being set at the same time.
            get => this._nightSetbackTypeResidential;
            set => this._nightSetbackTypeResidential = value;
        }
        private bool NightSetbackTypeResidentialIsVisible() 
            => NightSetbackTypeResidential.HasValue;

        /// <summary>
        /// Вариант расчёта повторного набора температуры 
        /// для жилого помещения: Возврат к номинальной температуре, h.
        /// </summary>
        [Display(Name = "ReheatTimeTypeCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [Visible(false, "ReheatTimeTypeResidentialIsVisible")]
        public ReheatTimeTypeResidential? ReheatTimeTypeResidential
        {
            // Shares the ReheatTimeTypeCaption resource with ReheatTimeTypeNonResidentialFree and
            // ReheatTimeTypeNonResidentialLimited; the three differ only in GroupName,
            // HeatLoss2023 here.
            get => this._reheatTimeTypeResidential;
            set => this._reheatTimeTypeResidential = value;
        }
        private bool ReheatTimeTypeResidentialIsVisible() 
            => ReheatTimeTypeResidential.HasValue;

        /// <summary>
        /// Тепловая инерция помещения.
        /// </summary>
        [Display(Name = "ThermalMassTypeReheatCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "ThermalMassTypeReheatIsVisible")]
        public ThermalMassTypeReheat? ThermalMassTypeReheat
        {
            // Unlike OperationMode and ControlMode, ThermalMassTypeReheat has no GroupName in its
            // Display attribute.
            get => this._thermalMassTypeReheat;
            set => this._thermalMassTypeReheat = value;
        }
        private bool ThermalMassTypeReheatIsVisible() 
            => this.ThermalMassTypeReheat.HasValue;

        /// <summary>
        /// Тип охлаждения.
        /// </summary>
        [Display(Name = "CoolingTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "CoolingTypeIsVisible")]
        public ReheatCoolingType? CoolingType
        {
            // CoolingType also has no GroupName; it is read only from version-2 data, so objects
            // loaded from version 1 keep it null.
            get => this._coolingType;
            set => this._coolingType = value;
        }
        private bool CoolingTypeIsVisible() 
            => CoolingType.HasValue;

        /// <summary>
        /// Вариант расчёта повторного набора температуры для 
        /// производственного помещения: "3 часа или 500 ВТ/кв.м.
        /// но для непроизводственных", h.
        /// </summary>
        [Display(Name = "ReheatTimeTypeCaption", GroupName = "HeatLoss2017NonResidentialFree", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [Visible(false, "ReheatTimeTypeNonResidentialFreeIsVisible")]
        public ReheatTimeTypeNonResidentialFree? ReheatTimeTypeNonResidentialFree
        {
            // Grouped as HeatLoss2017NonResidentialFree, which is what separates it from the other
            // two properties with the ReheatTimeTypeCaption caption.
            get => this._reheatTimeTypeNonResidentialFree;
            set => this._reheatTimeTypeNonResidentialFree = value;
        }
        private bool ReheatTimeTypeNonResidentialFreeIsVisible() 
            =>  ReheatTimeTypeNonResidentialFree.HasValue;

        /// <summary>
        /// Вариант расчёта повторного набора температуры для производственного помещения: "4 K (15 K) для непроизводственных".
        /// </summary>
        [Display(Name = "NightSetbackTypeNonResidentialFreeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [Visible(false, "NightSetbackTypeNonResidentialFreeIsVisible")]
        public NightSetbackTypeNonResidentialFree? NightSetbackTypeNonResidentialFree
        {
            // Read only from version-2 data like the other non-residential variants; a null value
            // shows as "---".
            get => this._nightSetbackTypeNonResidentialFree;
            set => this._nightSetbackTypeNonResidentialFree = value;
        }
        private bool NightSetbackTypeNonResidentialFreeIsVisible() 
            => NightSetbackTypeNonResidentialFree.HasValue;

        /// <summary>
        /// Вариант расчёта повторного набора температуры для 
        /// производственного помещения: "5 часов или 760 ВТ/кв.м.
        /// но для непроизводственных согласно 3.52 и 3.53 Правил
        /// 2-го тома", h.
        /// </summary>
        [Display(Name = "ReheatTimeTypeCaption", GroupName = "HeatLoss2017NonResidentialLimited", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [Visible(false, "ReheatTimeTypeNonResidentialLimitedIsVisible")]
        public ReheatTimeTypeResidential? ReheatTimeTypeNonResidentialLimited
        {
            // Exposed with the ReheatTimeTypeResidential? type, matching its backing field and its
            // serialized entry; its group is HeatLoss2017NonResidentialLimited.
            get => this._reheatTimeTypeNonResidentialLimited;
            set => this._reheatTimeTypeNonResidentialLimited = value;
        }
        private bool ReheatTimeTypeNonResidentialLimitedIsVisible() 
            => ReheatTimeTypeNonResidentialLimited.HasValue;

        /// <summary>
        /// Вариант расчёта повторного набора температуры для производственного помещения: "4 K (15 K) для непроизводственных согласно 3.52 и 3.53 Правил 2-го тома", K.
        /// </summary>
        [Display(Name = "NightSetbackTypeCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "K")]
        [Visible(false, "NightSetbackTypeNonResidentialLimitedIsVisible")]
        public NightSetbackTypeNonResidentialLimited? NightSetbackTypeNonResidentialLimited
        {
            // Shares NightSetbackTypeCaption with NightSetbackTypeResidential; the two differ only
            // in GroupName, HeatLoss2017 here and HeatLoss2023 there.
            get => this._nightSetbackTypeNonResidentialLimited;
            set => this._nightSetbackTypeNonResidentialLimited = value;
        }
        private bool NightSetbackTypeNonResidentialLimitedIsVisible() 
            => NightSetbackTypeNonResidentialLimited.HasValue;

        /// <summary>
        /// Кратность воздухообмена.
        /// </summary>
        [Display(Name = "AirChangeTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "1/h(m³/(m³.h)")]
        [Visible(false, "AirChangeTypeIsVisible")]
        public AirChangeType? AirChangeType
        {
            // The unit attribute carries the air-change unit string exactly as written, and the
            // property is hidden while no type is set.
            get => this._airChangeType;
            set => this._airChangeType = value;
        }

        private bool AirChangeTypeIsVisible()        
            => AirChangeType.HasValue;

        /// <summary>
        /// Свойство площади повторного отопления.
        /// </summary>
        [Display(Name = "AreaReheatCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "AreaReheatIsVisible")]
        public double? AreaReheat
        {
            // The format string 0.00 shows two decimals, so an area of 12.3 m² appears as 12.30,
            // and null appears as "---".
            get => this._areaReheat;
            set => this._areaReheat = value;
        }

        private bool AreaReheatIsVisible() 
            => AreaReheat.HasValue;

        /// <summary>
        /// Свойство удельного потока тепла.
        /// </summary>
        [Display(Name = "SpecificReheatCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "SpecificReheatIsVisible")]
        public double? SpecificReheat
        {
            // The format string 0.0 keeps one decimal, so 45.67 W/m² appears as 45.7.
            get => this._specificReheat;
            set => this._specificReheat = value;
        }

        private bool SpecificReheatIsVisible() 
            => SpecificReheat.HasValue;

        /// <summary>
        /// Номер помещения для термостата.
        /// </summary>
        [Display(Name = "RoomWithThermostatNameCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "RoomWithThermostatNumberIsVisible")]
        public string RoomWithThermostatName
        {
            // Stored and serialized as given; only the version-2 layout contains it.
            get => this._roomWithThermostatName;
            set => this._roomWithThermostatName = value;
        }
        /// <summary>
        /// Uses IsNullOrEmpty instead of HasValue, so an empty string hides the property just like
        /// null; the Visible attribute names this method, whose name differs from the property
        /// name.
        /// </summary>
        private bool RoomWithThermostatNumberIsVisible() 
            => !string.IsNullOrEmpty(RoomWithThermostatName);

        /// <summary>
        /// Свойство коэффициента T5.
        /// </summary>
        [Display(Name = "PercentageReheatCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "%")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "PercentageReheatIsVisible")]
        public double? PercentageReheat
        {
            // The format string 0 rounds to a whole number, so 12.6 % appears as 13.
            get => this._percentageReheat;
            set => this._percentageReheat = value;
        }

        private bool PercentageReheatIsVisible()        
            => PercentageReheat.HasValue;

        /// <summary>
        /// Свойство потока тепла для термистора.
        /// </summary>
        [Display(Name = "ReheatPercentageCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "ReheatPercentageIsVisible")]
        public double? ReheatPercentage
        {
            // Shown in whole watts with the format string 0, e.g. 840.4 W as 840; it is the only
            // result value grouped under HeatLoss2023.
            get => this._reheatPercentage;
            set => this._reheatPercentage = value;
        }

        private bool ReheatPercentageIsVisible() 
            => ReheatPercentage.HasValue;

        /// <summary>
        /// Свойство снижения потока в часы минимальной нагрузки.
        /// </summary>
        [Display(Name = "ReheatReductionNightSetbackCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "ReheatReductionNightSetbackIsVisible")]
        public double? ReheatReductionNightSetback
        {
            // Stored exactly as set; nothing in this class derives it from the other heat-flow
            // values.
            get => this._reheatReductionNightSetback;
            set => this._reheatReductionNightSetback = value;
        }

        private bool ReheatReductionNightSetbackIsVisible() 
            => ReheatReductionNightSetback.HasValue;

        /// <summary>
        /// Свойство тепловых потоков для повторного темп-ого набора.
        /// </summary>
        [Display(Name = "ReheatTotalCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "ReheatTotalIsVisible")]
        public double? ReheatTotal
        {
            // Like every result value here, ReheatTotal is copied in and out unchanged; the class
            // performs no calculation between its fields.
            get => this._reheatTotal;
            set => this._reheatTotal = value;
        }
    
        /// <summary>
        /// Свойство видимости
        /// </summary>
        private bool ReheatTotalIsVisible() 
            => ReheatTotal.HasValue;
        #endregion Свойства
    }
}
