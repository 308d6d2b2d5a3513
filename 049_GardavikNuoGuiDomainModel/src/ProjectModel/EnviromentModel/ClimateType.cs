/*
 * How the climate is specified: the default, a constant value, or time-dependent data.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.Helpers.Persistence;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ClimateType
    {
        Default,
        Constant,
        TimeDependent
    }
}
