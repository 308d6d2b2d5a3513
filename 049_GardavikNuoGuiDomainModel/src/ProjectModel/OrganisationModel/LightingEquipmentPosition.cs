using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The mounting position of lighting equipment.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum LightingEquipmentPosition
    {
        /// <summary>
        /// BuiltIn is 0 and is the default value of an uninitialised field of this type.
        /// </summary>
        BuiltIn,
        BuiltOn,
        Hanging,
    }
}
