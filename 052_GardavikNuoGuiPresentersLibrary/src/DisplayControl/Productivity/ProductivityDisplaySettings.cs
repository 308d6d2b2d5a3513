/*
 * Holds the user's choices for the productivity chart and compares, hashes and copies them. Level
 * and graphics setting are stored as two properties but can also be read and written as one
 * ExtendedProductivityLevel through ExtendedLevel, which converts using the two static helpers.
 * Which data series are shown lives in the DataTypes list, changed through SetProductivitySetting
 * and read through GetProductivitySetting. The UI-selected room and building and the room colour
 * map are marked NonSerialized, so they are not written with the serialized settings.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.DomainModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity
{
    #region enum ProductivityLevelType

    /// <summary>
    /// Flattens level and graphics setting into one choice; members have no explicit values and
    /// number 0 to 2 by order.
    /// </summary>
    public enum ExtendedProductivityLevel
    {
        RoomStandard,
        RoomCompare,
        Building,
    }

    #endregion

    #region enum ProductivityDataType

    public enum ResultsProductivityDataType
    {
        None = 0,

        [Display(Name = "ShortSickLeave", ResourceType = typeof(ResultsProductivityResources))]
        ShortSickLeave = 1,

        [Display(Name = "ProductivityVentilation", ResourceType = typeof(ResultsProductivityResources))]
        ProductivityVentilation = 2,

        [Display(Name = "ProductivityTemperature", ResourceType = typeof(ResultsProductivityResources))]
        ProductivityTemperature = 3,

        [Display(Name = "ProductivityAir", ResourceType = typeof(ResultsProductivityResources))]
        ProductivityAir = 4,

        [Display(Name = "ProductivityTotal", ResourceType = typeof(ResultsProductivityResources))]
        ProductivityTotal = 5
    }

    #endregion

    #region enum ProductivityLevelType

    public enum ResultsProductivityLevelType
    {
        [Display(Name = "Room", ResourceType = typeof(ResultsProductivityResources))]
        Room = 0,

        [Display(Name = "Building", ResourceType = typeof(ResultsProductivityResources))]
        Building = 1
    }

    #endregion

    [Serializable]
    [TypeName(Name = "DailyGraphDisplaySettingsCaption", ResourceType = typeof(ResultsDailyGraphResources))]
    public class ProductivityDisplaySettings : DisplaySettingsBase, IEquatable<ProductivityDisplaySettings>, ICloneable
    {
        #region Properties

        [Visible(false)]
        public DateRange Period { get; set; }
        [Display(Name = "PeriodCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public ResultsPeriodType PeriodType { get; set; }

        /// <summary>
        /// A null list is read as empty by GetProductivitySetting and Equals, and its order matters
        /// to Equals.
        /// </summary>
        [Visible(false)]
        public List<ResultsProductivityDataType?> DataTypes { get; set; }
        [Visible(false)]
        public ResultsProductivityLevelType LevelType { get; set; }
        [Visible(false)]
        public GraphicsSettingType GraphicsSetting { get; set; }

        /// <summary>
        /// Gets or sets the user interface selected room.
        /// </summary>
        /// <value>
        /// The user interface selected room.
        /// </value>
        [Visible(false)]
        [field: NonSerialized]
        public object UiRoom { get; set; }

        /// <summary>
        /// Gets or sets the user interface selected building.
        /// </summary>
        /// <value>
        /// The user interface selected building.
        /// </value>
        [Visible(false)]
        [field: NonSerialized]
        public Building UiBuilding { get; set; }

        [Display(Name = "CalendarDateCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public DateTime? CalendarDate { get; set; }

        /// <summary>
        /// The one data type drawn for every enabled room in compare mode.
        /// </summary>
        [Visible(false)]
        public ResultsProductivityDataType RoomResultSelected { get; set; }

        /// <summary>
        /// The rooms enabled in compare mode with their line colours; not part of equality.
        /// </summary>
        [Visible(false)]
        [field: NonSerialized]
        public Dictionary<Room, Color> RoomColorDictionary { get; private set; } = new Dictionary<Room, Color>();

        /// <summary>
        /// LevelType and GraphicsSetting as one value; Building has no compare variant.
        /// </summary>
        [Visible(false)]
        public ExtendedProductivityLevel ExtendedLevel
        {
            get => ConstructExtendedLevel(LevelType, GraphicsSetting);
            // Tuple deconstruction writes both properties in one statement; setting Building
            // always writes GraphicsSetting Standard.
            set => (LevelType, GraphicsSetting) = DeconstructExtendedLevel(value);
        }

        #endregion

        /// <summary>
        /// For Building the graphics setting is ignored, so LevelType Building with GraphicsSetting
        /// Compare reads as Building, and writing that back through ExtendedLevel resets
        /// GraphicsSetting to Standard. A level outside the enum throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static ExtendedProductivityLevel ConstructExtendedLevel(ResultsProductivityLevelType level, GraphicsSettingType graphicsSetting)
        {
            switch (level)
            {
                case ResultsProductivityLevelType.Room:
                    return graphicsSetting == GraphicsSettingType.Compare ? ExtendedProductivityLevel.RoomCompare : ExtendedProductivityLevel.RoomStandard;
                case ResultsProductivityLevelType.Building:
                    return ExtendedProductivityLevel.Building;
                default:
                    throw new ArgumentOutOfRangeException(nameof(level), level, null);
            }
        }

        /// <summary>
        /// The inverse of ConstructExtendedLevel for every defined member; a value cast from an
        /// undefined number throws ArgumentOutOfRangeException.
        /// </summary>
        public static (ResultsProductivityLevelType level, GraphicsSettingType graphicsSetting) DeconstructExtendedLevel(ExtendedProductivityLevel extendedLevel)
        {
            switch (extendedLevel)
            {
                case ExtendedProductivityLevel.RoomStandard:
                    return (ResultsProductivityLevelType.Room, GraphicsSettingType.Standard);
                case ExtendedProductivityLevel.RoomCompare:
                    return (ResultsProductivityLevelType.Room, GraphicsSettingType.Compare);
                case ExtendedProductivityLevel.Building:
                    return (ResultsProductivityLevelType.Building, GraphicsSettingType.Standard);
                default:
                    throw new ArgumentOutOfRangeException(nameof(extendedLevel), extendedLevel, null);
            }
        }

        /// <summary>
        /// A data type is shown when DataTypes holds it.
        /// </summary>
        public bool GetProductivitySetting(ResultsProductivityDataType dataType)
        {
            return DataTypes != null && DataTypes.Contains(dataType);
        }

        /// <summary>
        /// Creates the list if null, then removes every copy of dataType so it is never held twice,
        /// and appends it again when enabled. Example: enabling ShortSickLeave on [ShortSickLeave,
        /// ProductivityAir] gives [ProductivityAir, ShortSickLeave], which Equals treats as
        /// different, because SequenceEqual compares in order.
        /// </summary>
        public void SetProductivitySetting(ResultsProductivityDataType dataType, bool enable)
        {
            DataTypes = DataTypes ?? new List<ResultsProductivityDataType?>();
            DataTypes.RemoveAll(x => x == dataType);
            if (enable)
            {
                DataTypes.Add(dataType);
            }
        }

        /// <summary>
        /// The selected room and building are left out, as they are chosen at run time.
        /// </summary>
        public bool Equals(ProductivityDisplaySettings other)
        {
            // Null DataTypes on either side compares as an empty list. CalendarDate,
            // RoomResultSelected and RoomColorDictionary are not compared either.
            return other != null && Equals(Period, other.Period) && PeriodType == other.PeriodType && LevelType == other.LevelType &&
                   GraphicsSetting == other.GraphicsSetting && (DataTypes ?? new List<ResultsProductivityDataType?>()).SequenceEqual(other.DataTypes ?? new List<ResultsProductivityDataType?>());
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ProductivityDisplaySettings);
        }

        public override int GetHashCode()
        {
            // Uses only fields that Equals also compares, so equal settings hash alike.
            // Multiplication binds tighter than XOR: with PeriodType Week (1) and LevelType
            // Building (1), 397 ^ 1 = 396, times 397 gives 157212, which is then XORed with the
            // GraphicsSetting value.
            return ((int)PeriodType * 397 ^ (int)LevelType) * 397 ^ (int)GraphicsSetting;
        }

        public object Clone()
        {
            // MemberwiseClone shares every reference field; DataTypes and RoomColorDictionary are
            // then replaced with fresh copies, so toggling types or room colours on the clone
            // leaves the source unchanged. The Room keys, UiRoom and UiBuilding stay shared.
            var clone = (ProductivityDisplaySettings)MemberwiseClone();
            clone.DataTypes = DataTypes == null ? null : new List<ResultsProductivityDataType?>(DataTypes);
            clone.RoomColorDictionary = new Dictionary<Room, Color>(RoomColorDictionary);
            return clone;
        }
    }
}
