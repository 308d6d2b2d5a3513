/*
 * Records one state transition of a calculation: the process, its new state, an optional exception
 * and a timestamp. The properties are assigned only in the four-argument constructor. The shorter
 * overloads chain into it, passing null for a missing error and DateTime.Now, the local time, for
 * a missing time.
 */
using System;

namespace Gardavik.Elements.PluginHost
{
    public class CalculationChange
    {
        public CalculationChange(CalculationProcess calculation, CalculationChangeState calculationChangeState, Exception error, DateTime time)
        {
            Calculation = calculation;
            ChangeState = calculationChangeState;
            Error = error;
            Time = time;
        }

        public CalculationChange(CalculationProcess calculation, CalculationChangeState calculationChangeState,
            Exception error)
           : this(calculation, calculationChangeState, error, DateTime.Now)
        { }

        public CalculationChange(CalculationProcess calculation, CalculationChangeState calculationChangeState,
            DateTime time)
            : this(calculation, calculationChangeState, null, time)
        { }

        /// <summary>
        /// Chains through the error overload with a null error, so Time becomes the local time at
        /// which this object is constructed.
        /// </summary>
        public CalculationChange(CalculationProcess calculation, CalculationChangeState calculationChangeState)
            : this(calculation, calculationChangeState, null)
        { }

        public CalculationProcess Calculation { get; private set; }

        public CalculationChangeState ChangeState { get; private set; }

        public Exception Error { get; private set; }

        public DateTime Time { get; private set; }
    }
}
