/*
 * Both public extension methods give the same answer: true only when a variant is given and the
 * mode is not one of the three library-edit modes.
 */
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.Presenters.Library
{
    public static class ComponentInputModeTypeExtensions
    {
        public static bool IncludesBuildingSimulationDependentComponents(this ComponentInputModeType componentInputModeType, Variant variant)
        {
            return IncludesProjectDependentComponents(componentInputModeType, variant);
        }

        public static bool IncludesHeatLossDependentComponents(this ComponentInputModeType componentInputModeType, Variant variant)
        {
            return IncludesProjectDependentComponents(componentInputModeType, variant);
        }

        private static bool IncludesProjectDependentComponents(ComponentInputModeType componentInputModeType, Variant variant)
        {
            // Example: any mode with a null variant gives false, and TemplateLibraryEdit gives
            // false even when a variant is present.
            return variant != null
                   && componentInputModeType != ComponentInputModeType.TemplateLibraryEdit
                   && componentInputModeType != ComponentInputModeType.PopupTemplateLibraryEdit
                   && componentInputModeType != ComponentInputModeType.CentralLibraryEdit;
        }
    }
}
