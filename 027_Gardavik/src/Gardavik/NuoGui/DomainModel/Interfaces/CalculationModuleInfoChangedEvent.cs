/*
 * Event type whose published payload is a CalculationModuleInfoPayload.
 */
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
	public class CalculationModuleInfoChangedEvent : CompositeEvent<CalculationModuleInfoPayload>
	{
	}
}
