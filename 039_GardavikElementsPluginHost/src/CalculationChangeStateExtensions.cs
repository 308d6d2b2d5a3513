using System;
using System.ComponentModel;
using System.Globalization;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Contains extension functions for the <see cref="CalculationChangeState"/> enumeration.
    /// </summary>
    public static class CalculationChangeStateExtensions
    {
        /// <summary>
        /// Convert a given <see cref="CalculationChangeState"/> to a <see cref="CalculationState"/>.
        /// See: <see cref="ToCalculationState"/>.
        /// </summary>
        /// <param name="calculationChangeState">The value to convert to a <see cref="CalculationState"/>.</param>
        /// <param name="calculationState">The converted calculation state.</param>
        /// <returns><b>True</b> if the converted state differs from the default state; otherwise, <b>false</b>.</returns>
        public static bool TryConvertToCalculationState(this CalculationChangeState calculationChangeState, out CalculationState calculationState)
        {
            // An undefined numeric value is rejected here, before the switch; the default case is
            // reached only when a new enum member has no mapping.
            if (!Enum.IsDefined(typeof(CalculationChangeState), calculationChangeState))
            {
                throw new InvalidEnumArgumentException(nameof(calculationChangeState), (int)calculationChangeState, typeof(CalculationChangeState));
            }

            switch (calculationChangeState)
            {
                case CalculationChangeState.None:
                    calculationState = CalculationState.None;
                    break;

                case CalculationChangeState.NeverStarted:
                    calculationState = CalculationState.NeverStarted;
                    break;

                case CalculationChangeState.StartByMaster:
                    calculationState = CalculationState.StartByMaster;
                    break;
                case CalculationChangeState.Started:
                    calculationState = CalculationState.Started;
                    break;

                case CalculationChangeState.Success:
                    calculationState = CalculationState.Success;
                    break;

                case CalculationChangeState.Error:
                    calculationState = CalculationState.Error;
                    break;

                case CalculationChangeState.Canceled:
                    calculationState = CalculationState.Canceled;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(calculationChangeState), calculationChangeState, Properties.Resources.Exception_ValueNotImplemented);
            }

            // A value that maps to the default CalculationState still sets the out value, but this
            // returns false.
            return calculationState != default(CalculationState);
        }

        /// <summary>
        /// Converts a <see cref="CalculationChangeState"/> to the equivalent <see cref="CalculationState"/>.
        /// See: <see cref="TryConvertToCalculationState"/>
        /// </summary>
        /// <param name="calculationChangeState">The NuoCore calculation change state.</param>
        /// <returns>The NuoGui calculation state.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when the specified change state is undefined.</exception>
        public static CalculationState ToCalculationState(this CalculationChangeState calculationChangeState)
        {
            // A change state that maps to the default calculation state raises an exception here
            // instead of being returned.
            if (!TryConvertToCalculationState(calculationChangeState, out CalculationState calculationState))
            {
                throw new ElementsException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.EnumConvertToEnumExceptionFormat, typeof(CalculationState), calculationChangeState));
            }

            return calculationState;
        }
    }
}
