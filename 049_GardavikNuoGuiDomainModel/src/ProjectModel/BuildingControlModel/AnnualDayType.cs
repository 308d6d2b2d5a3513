/*
 * Classifies a day of the year as normal, a holiday or an official holiday.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum AnnualDayType
    {     
        Normal,
        Holiday,
        OfficialHoliday
    }
}
