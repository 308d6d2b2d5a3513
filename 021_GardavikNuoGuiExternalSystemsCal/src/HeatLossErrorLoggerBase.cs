/*
 * Holds the engine error id and the ErrorKey that every heat-loss logger carries. Subclasses set
 * both through the internal constructor and implement Log to report the key with whatever room,
 * building part or construction context they need.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Config;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public abstract class HeatLossErrorLoggerBase : ErrorLoggerBase
    {
        internal HeatLossErrorLoggerBase(int engineErrorId, ErrorKey errorKey)
        {
            EngineErrorId = engineErrorId;
            ErrorKey = errorKey;
        }

        public override int EngineErrorId { get; }

        protected ErrorKey ErrorKey { get; }

        /// <summary>
        /// Resolved again on each read. It is true only when an ErrorDisplayInfoProvider is
        /// registered and its entry for ErrorKey has ProblemLevel.Error. Without a registered
        /// provider it is false.
        /// </summary>
        internal bool DisplayAsError
        {
            get
            {
                if (ServiceLocator.Container.TryResolve(out ErrorDisplayInfoProvider errorInfoProvider))
                {
                    return errorInfoProvider.Find(ErrorKey).ProblemLevel == ProblemLevel.Error;
                }

                return false;
            }
        }

        internal abstract void Log(RoomBase room, BuildingPartBase buildingPart, ConstructionBase construction, object additionalData);
    }
}
