/*
 * Residential night setback steps named in half-degree increments, values 0 to 4; the last member
 * covers three degrees and beyond.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The night setback of a residential building.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum NightSetbackResidentialBuilding
    {
        OneDegreeCelsius,
        OneAndAHalfDegreeCelsius,
        TwoDegeeCelsius,
        TwoAndAHalfDegreeCelsius,
        ThreeDegeeCelsiusAndBeyond,
    }
}
