/*
 * Wraps a calculation process so that engine code can poll for cancellation through a single call.
 */
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
	public class CancelationToken
	{
		private readonly CalculationProcessBase _calculationProcess;

		public CancelationToken(CalculationProcessBase calculationProcess)
		{
			_calculationProcess = calculationProcess;
		}

		public bool IsCancelationPending()
		{
			// Reports true only when both a cancellation request is pending and the process also
			// reports itself canceled.
			return _calculationProcess.CancellationPending && _calculationProcess.IsCanceled();
		}
	}
}
