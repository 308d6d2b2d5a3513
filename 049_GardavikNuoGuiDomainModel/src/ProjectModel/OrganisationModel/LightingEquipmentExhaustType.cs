using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The exhaust route through lighting equipment.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum LightingEquipmentExhaustType
    {
        /// <summary>
        /// ViaPlenum is 0, so it is the default; the duct choices differ only by insulation.
        /// </summary>
        ViaPlenum,
        ViaInsulatedDuct,
        ViaUnInsulatedDuct,
    }
}
