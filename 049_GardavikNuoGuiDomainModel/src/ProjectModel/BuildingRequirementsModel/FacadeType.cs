/*
 * Four facade types, 0 to 3: a standard facade, an internal gallery, and two double-skin variants
 * that differ by an interrupted or continuous gap.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum FacadeType : int
    {
        StandardFacade = 0,
        InternalGallery = 1,
        DoubleSkinFacadeWithInterruptedGap = 2,
        DoubleSkinFacadeWithContinuousGap = 3,
    }
}
