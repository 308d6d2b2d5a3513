/*
 * Exception raised by the EPG calculation code; its constructors pass the message, an optional
 * inner exception and the throwing object straight to CalculationEngineException.
 */
using System;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    public class EpgCalculationException : CalculationEngineException
    {
        public EpgCalculationException(string message, Exception innerException, object throwingObject)
            :
            base(message, innerException, throwingObject)
        {
        }

        public EpgCalculationException(string message, object throwingObject)
            : base(message, throwingObject)
        {
        }

        public EpgCalculationException(string message)
            : base(message)
        {
        }
    }
}
