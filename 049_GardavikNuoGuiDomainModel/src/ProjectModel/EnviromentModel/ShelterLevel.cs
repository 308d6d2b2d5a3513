/*
 * How sheltered the building is: unsheltered, normal or sheltered, with conversions going through
 * LocalizedEnumConverter.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.Helpers.Persistence;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ShelterLevel
    {
        Unsheltered,
        Normal,
        Sheltered
    }
}
