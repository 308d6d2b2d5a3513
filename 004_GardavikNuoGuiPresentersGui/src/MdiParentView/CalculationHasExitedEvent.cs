/*
 * An event class that adds no members to CompositeEvent over CalculationModuleType.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.NuoGui.Presenters.Gui.MdiParentView
{
    public class CalculationHasExitedEvent : CompositeEvent<CalculationModuleType>
    {
    }
}
