using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// Enum for Weekdays.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum OperatingDay
    {
        /// <summary>
        /// For None.
        /// </summary>
        None = -1,

        /// <summary> 
        /// For Monday.
        /// </summary>
        Monday = 0,

        /// <summary> 
        /// For Tuesday.
        /// </summary>
        Tuesday = 1,

        /// <summary>
        /// For Wednesday.
        /// </summary>
        Wednesday = 2,

        /// <summary>
        /// For Thursday.
        /// </summary>
        Thursday = 3,

        /// <summary> 
        /// For Friday.
        /// </summary>
        Friday = 4,

        /// <summary>
        /// For Saturday.
        /// </summary>
        Saturday = 5,

        /// <summary>
        /// For Sunday.
        /// </summary>
        Sunday = 6,

        /// <summary> 
        /// For Holiday.
        /// </summary>
        Holiday = 7,

        /// <summary>
        /// For Dayoff.
        /// </summary>
        DayOff = 8
    }
}
