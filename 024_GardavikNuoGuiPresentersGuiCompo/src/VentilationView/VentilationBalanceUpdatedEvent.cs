/*
 * The room and calculation module type of an update request. Both ventilation balance presenters
 * subscribe to this event and keep only their own module type.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.NuoGui.Presenters.GuiComponents.VentilationView
{
    public class VentilationBalanceUpdatedEvent : CompositeEvent<(Room, CalculationModuleType)>
    {
    }
}
