/*
 * Declares a severity enum and two P/Invoke bindings to the same exported native function "Do",
 * one in each of two differently named libraries.
 */
using System.Runtime.InteropServices;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    public enum ErrorType
    {
        Error = 0,
        Warning = 1,
        Info = 2
    }

    internal static class NativeMethods
    {
        /// <summary>
        /// Strings are marshalled as ANSI without best-fit mapping, so characters the code page
        /// cannot represent throw instead of being replaced.
        /// </summary>
        [DllImport("encgine.dll", EntryPoint = "Do", CharSet = CharSet.Ansi,
            SetLastError = false, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int Do32(string s, int i);

        [DllImport("encgine64.dll", EntryPoint = "Do", CharSet = CharSet.Ansi,
            SetLastError = false, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int Do64(string s, int i);
    }
}
