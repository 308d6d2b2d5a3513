/*
 * Carries the outcome of a finished calculation to CalculationHasExited handlers: whether it was
 * killed, whether it succeeded, and its module results. All three values are fixed at
 * construction.
 */
using System;
using Gardavik.NuoGui.DomainModel.ResultsModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    public class CalculationHasEndedEventArgs : EventArgs
    {
        public CalculationHasEndedEventArgs(bool isKilled, bool hasSucceeded, ModuleResults results)
        {
            IsKilled = isKilled;
            HasSucceeded = hasSucceeded;
            Results = results;
        }

        public bool IsKilled { get; private set; }

        public bool HasSucceeded { get; private set; }

        public ModuleResults Results { get; private set; }
    }
}
