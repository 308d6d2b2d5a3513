/*
 * Event data that pairs a calculation's change state with the id of its module; both values are
 * fixed at construction.
 */
using System;

namespace Gardavik.Elements.PluginHost
{
    public class CalculationFinishedEventArgs : EventArgs
    {
        public CalculationChangeState CalculationChangeState { get; }
        public Guid ModuleId { get; }

        public CalculationFinishedEventArgs(CalculationChangeState calculationChangeState, Guid moduleId)
        {
            CalculationChangeState = calculationChangeState;
            ModuleId = moduleId;
        }
    }
}
