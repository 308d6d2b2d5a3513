/*
 * Three facade distribution options, 0 to 2. AccordingToGeometry is 2 here but 0 in
 * RoomFacadeDistributionType, so a cast between the two changes the member.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum FacadeDistributionType : int
    {
        SingleFacade = 0,
        OppositeFacades = 1,
        AccordingToGeometry = 2,
    }
}
