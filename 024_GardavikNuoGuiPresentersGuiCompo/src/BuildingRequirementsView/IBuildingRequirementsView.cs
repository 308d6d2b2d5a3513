/*
 * Empty view contract that only combines the component and bindable view base interfaces.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingRequirementsView
{
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;

    public interface IBuildingRequirementsView : IViewComponentBase, IViewBindableBase
    {
    }
}
