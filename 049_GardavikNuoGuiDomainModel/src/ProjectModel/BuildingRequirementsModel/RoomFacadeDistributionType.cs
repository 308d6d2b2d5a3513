/*
 * Four room facade options, 0 to 3. AccordingToGeometry is first and is the default, and Other is
 * last at 3.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum RoomFacadeDistributionType : int
    {
        AccordingToGeometry = 0,
        SingleFacade = 1,
        OppositeFacades = 2,
        Other = 3,
    }
}
