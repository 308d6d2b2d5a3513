using System;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Exception thrown in case of errors during the heat loss calculation.
	/// </summary>
	public class HeatLossCalculationException : CalculationEngineException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="HeatLossCalculationException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerException">The inner exception.</param>
		/// <param name="throwingObject">The throwing object.</param>
		public HeatLossCalculationException ( string message, Exception innerException, object throwingObject )
			: base ( message, innerException, throwingObject )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HeatLossCalculationException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="throwingObject">The throwing object.</param>
		public HeatLossCalculationException ( string message, object throwingObject )
			: base ( message, throwingObject )
		{
		}
	}
}
