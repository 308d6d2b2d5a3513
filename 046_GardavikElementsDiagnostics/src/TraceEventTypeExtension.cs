/*
 * Converts System.Diagnostics.TraceEventType values into ProblemLevel and AttentionLevel with
 * explicit switch statements. Undefined or combined values are rejected before the switch, so the
 * default branch throws only for a defined member that no case lists. Both conversions have a
 * fixed result for each listed member, and the two scales group the values differently.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Gardavik.Elements.Diagnostics.Properties;

namespace Gardavik.Elements.Diagnostics
{
    /// <summary>
    /// Provides extension methods for <see cref="TraceEventType"/>.
    /// </summary>
    public static class TraceEventTypeExtension
    {
        public static ProblemLevel ToErrorProblemLevel(this TraceEventType traceEventType)
        {
            // TraceEventType values are single bits, so a combination such as (TraceEventType)3 is
            // not defined and throws InvalidEnumArgumentException.
            if (!Enum.IsDefined(typeof(TraceEventType), traceEventType))
            {
                throw new InvalidEnumArgumentException("traceEventType", (int)traceEventType, typeof(TraceEventType));
            }

            ProblemLevel errorProblemLevel;

            // Switch order is very important!
            switch (traceEventType)
            {
                // Critical and Error both become Error. Warning becomes Warning, and every
                // activity or informational type becomes Info.
                case TraceEventType.Critical:
                case TraceEventType.Error:
                    errorProblemLevel = ProblemLevel.Error;
                    break;
                case TraceEventType.Warning:
                    errorProblemLevel = ProblemLevel.Warning;
                    break;
                case TraceEventType.Information:
                case TraceEventType.Verbose:
                case TraceEventType.Start:
                case TraceEventType.Stop:
                case TraceEventType.Suspend:
                case TraceEventType.Resume:
                case TraceEventType.Transfer:
                    errorProblemLevel = ProblemLevel.Info;
                    break;
                default:

                    // ReSharper disable once HeuristicUnreachableCode
                    // ReSharper disable once RedundantCast
                    throw new ArgumentOutOfRangeException("traceEventType", (object)traceEventType, Resources.Exception_ValueNotHandled);
            }
            return errorProblemLevel;
        }

        public static AttentionLevel ToErrorAttentionLevel(this TraceEventType traceEventType)
        {
            if (!Enum.IsDefined(typeof(TraceEventType), traceEventType))
            {
                throw new InvalidEnumArgumentException("traceEventType", (int)traceEventType, typeof(TraceEventType));
            }

            AttentionLevel errorProblemLevel;
            // Switch order is very important!
            switch (traceEventType)
            {
                // Only Critical reaches Alert. Information maps to Log here, while log4net's Info
                // level maps to Notify in LevelExtension.
                case TraceEventType.Critical:
                    errorProblemLevel = AttentionLevel.Alert;
                    break;
                case TraceEventType.Error:
                case TraceEventType.Warning:
                // Start and Stop are raised to Notify, while Suspend, Resume and Transfer stay at
                // Log.
                case TraceEventType.Start:
                case TraceEventType.Stop:
                    errorProblemLevel = AttentionLevel.Notify;
                    break;
                case TraceEventType.Information:
                case TraceEventType.Suspend:
                case TraceEventType.Resume:
                case TraceEventType.Transfer:
                    errorProblemLevel = AttentionLevel.Log;
                    break;
                case TraceEventType.Verbose:
                    errorProblemLevel = AttentionLevel.Diagnose;
                    break;
                default:

                    // ReSharper disable once HeuristicUnreachableCode
                    // ReSharper disable once RedundantCast
                    throw new ArgumentOutOfRangeException("traceEventType", (object)traceEventType, Resources.Exception_ValueNotHandled);
            }
            return errorProblemLevel;
        }
    }
}
