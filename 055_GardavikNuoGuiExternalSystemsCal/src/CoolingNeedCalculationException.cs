/*
 * Exception for cooling-need failures, such as a missing working directory, engine or export file;
 * RunEngine reports it as a fatal mapping error.
 */
using JetBrains.Annotations;
using System;
using System.Runtime.Serialization;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    [Serializable()]
    public class CoolingNeedCalculationException : CalculationEngineException
    {
        #region Constructors

        public CoolingNeedCalculationException([NotNull] string message, [NotNull] Exception innerException) : base(message, innerException)
        {
        }

        public CoolingNeedCalculationException([NotNull] string message) : base(message)
        {
        }

        /// <summary>
        /// Serialization constructor required for the [Serializable] type to be rebuilt from
        /// SerializationInfo.
        /// </summary>
        protected CoolingNeedCalculationException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        #endregion
    }
}
