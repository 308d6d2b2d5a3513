/*
 * Choices for the basis of the design outside temperature, numbered explicitly from 1.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.Helpers.Persistence;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DesignOutsideTemperatureType
    {
        /// <summary>
        /// Numbering starts at 1, so a field left at 0 matches no member.
        /// </summary>
        Nen5067 = 1,
        Nen5060RefTo1 = 2,
        Nen5060RefTo2 = 3,
        Nen5060RefTo5 = 4
    }
}
