/*
 * Lists the kinds of operating day, shown with localized names through LocalizedEnumConverter.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.GeneralModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum OperatingDayType
    {
        None = -1,
        Monday = 0,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
        Sunday,
        Holiday,
        /// <summary>
        /// Holiday counts up to 7 from Monday = 0, so DayOff continues at 8.
        /// </summary>
        DayOff = 8
    }
}
