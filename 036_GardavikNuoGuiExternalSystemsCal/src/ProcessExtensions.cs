/*
 * Adds an IsRunning check to Process that tells whether an operating system process with the same
 * Id currently exists.
 */
using System;
using System.Diagnostics;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
	public static class ProcessExtensions
	{
		public static bool IsRunning(this Process process)
		{
			bool isRunning = true;
			try
			{
				// Process.Id throws InvalidOperationException when the process has no id, and
				// GetProcessById throws ArgumentException when no process has that id; both cases
				// report false.
				Process.GetProcessById(process.Id);
			}
			catch (InvalidOperationException)
			{
				isRunning = false;
			}
			catch (ArgumentException)
			{
				isRunning = false;
			}

			return isRunning;
		}
	}
}
