/*
 * Converts a CalculationState to the CalculationChangeState member of the same name, in a try form
 * that reports whether the state counts as a change and a throwing form built on it.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost.Properties;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

    public static class CalculationStateExtensions
    {
        public static bool TryConvertToCalculationChangeState(this CalculationState calculationState, out CalculationChangeState calculationChangeState)
        {
            // Values outside the enum, such as a cast integer, are rejected before the switch, so
            // the default branch is reached only by a defined member that has no case below.
            if (!Enum.IsDefined(typeof(CalculationState), calculationState))
            {
                throw new InvalidEnumArgumentException("calculationState", (int)calculationState, typeof(CalculationState));
            }

            switch (calculationState)
            {
                case CalculationState.None:
                    calculationChangeState = CalculationChangeState.None;
                    break;
                case CalculationState.Started:
                    calculationChangeState = CalculationChangeState.Started;
                    break;
                case CalculationState.StartByMaster:
                    calculationChangeState = CalculationChangeState.StartByMaster;
                    break;
                case CalculationState.NeverStarted:
                    calculationChangeState = CalculationChangeState.NeverStarted;
                    break;
                case CalculationState.Success:
                    calculationChangeState = CalculationChangeState.Success;
                    break;
                case CalculationState.Error:
                    calculationChangeState = CalculationChangeState.Error;
                    break;
                case CalculationState.Canceled:
                    calculationChangeState = CalculationChangeState.Canceled;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("calculationState", calculationState, Resources.Exception_ValueNotImplemented);
            }

            // Every mapped state but None counts as a change: Started gives Started and true, None
            // gives None and false.
            return calculationChangeState != CalculationChangeState.None;
        }

        public static CalculationChangeState ToCalculationChangeState(this CalculationState calculationState)
        {
            CalculationChangeState calculationChangeState;
            // The try form already throws for undefined values, so this branch is taken only when
            // it returns false, which is for None.
            if (!calculationState.TryConvertToCalculationChangeState(out calculationChangeState))
            {
                // The message names the target enum type and the state that could not be
                // converted.
                throw new ElementsException(string.Format(
                    CultureInfo.CurrentCulture,
                    Resources.EnumConvertToEnumExceptionFormat,
                    typeof(CalculationChangeState),
                    calculationState));
            }

            return calculationChangeState;
        }
    }
}
