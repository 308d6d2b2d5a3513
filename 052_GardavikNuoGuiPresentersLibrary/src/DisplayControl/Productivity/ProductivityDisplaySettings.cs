using Gardavik.NuoGui.DomainModel.ProjectModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.DomainModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity
{
    #region enum ProductivityLevelType

    /// <summary>
    /// Like the daily graph extension, it joins level and standard or compare; Building has no
    /// compare variant.
    /// </summary>
    public enum ExtendedProductivityLevel
    {
        RoomStandard,
        RoomCompare,
        Building,
    }

    #endregion

    #region enum ProductivityDataType

    /// <summary>
    /// None is 0 and carries no caption, so it means that no series is selected.
    /// </summary>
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

    /// <summary>
    /// Room is 0 and Building is 1; the same names have other numbers in the load curve enum.
    /// </summary>
    public enum ResultsProductivityLevelType
    {
        [Display(Name = "Room", ResourceType = typeof(ResultsProductivityResources))]
        Room = 0,

        [Display(Name = "Building", ResourceType = typeof(ResultsProductivityResources))]
        Building = 1
    }

    #endregion

    /// <summary>
    /// Settings of the productivity chart.
    /// </summary>
    public class ProductivityDisplaySettings : DisplaySettingsBase, IEquatable<ProductivityDisplaySettings>, ICloneable
    {
        #region Properties

        /// <summary>
        /// PeriodType gives the length of the shown interval, Period the actual dates.
        /// </summary>
        public DateRange Period { get; set; }
        public ResultsPeriodType PeriodType { get; set; }

        /// <summary>
        /// The entries are nullable, so a null entry may appear beside None.
        /// </summary>
        public List<ResultsProductivityDataType?> DataTypes { get; set; }
        public ResultsProductivityLevelType LevelType { get; set; }
        public GraphicsSettingType GraphicsSetting { get; set; }

        /// <summary>
        /// Gets or sets the user interface selected room.
        /// </summary>
        /// <value>
        /// The user interface selected room.
        /// </value>
        public object UiRoom { get; set; }

        /// <summary>
        /// Gets or sets the user interface selected building.
        /// </summary>
        /// <value>
        /// The user interface selected building.
        /// </value>
        public Building UiBuilding { get; set; }

        #endregion

        /// <summary>
        /// The selected room and building are left out, as they are chosen at run time.
        /// </summary>
        public bool Equals(ProductivityDisplaySettings other)
        {
            return other != null && Equals(Period, other.Period) && PeriodType == other.PeriodType && LevelType == other.LevelType &&
                   GraphicsSetting == other.GraphicsSetting && (DataTypes ?? new List<ResultsProductivityDataType?>()).SequenceEqual(other.DataTypes ?? new List<ResultsProductivityDataType?>());
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ProductivityDisplaySettings);
        }

        public override int GetHashCode()
        {
            return ((int)PeriodType * 397 ^ (int)LevelType) * 397 ^ (int)GraphicsSetting;
        }

        public object Clone()
        {
            var clone = (ProductivityDisplaySettings)MemberwiseClone();
            clone.DataTypes = DataTypes == null ? null : new List<ResultsProductivityDataType?>(DataTypes);
            return clone;
        }
    }
}
