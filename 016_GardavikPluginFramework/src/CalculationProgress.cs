using System;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Helper class for reporting progress during the calculation.
    /// </summary>
    public class CalculationProgress
    {
        /// <summary>
        /// Creates an object containing settings for reporting progress.
        /// </summary>
        /// <param name="calculationProcess">Object allowing to report the progress.</param>
        /// <param name="progressStartPercentage">Starting percentage of progress.</param>
        /// <param name="progressEndPercentage">Finishing percentage of progress.</param>
        public CalculationProgress(CalculationProcessBase calculationProcess, int progressStartPercentage, int progressEndPercentage)
        {
            // No range check is made: end may be below start, and the process is not checked for
            // null until progress is reported.
            CalculationProcess = calculationProcess;
            ProgressStartPercentage = progressStartPercentage;
            ProgressEndPercentage = progressEndPercentage;
        }

        /// <summary>
        /// Gets an object allowing to report the progress.
        /// </summary>
        internal CalculationProcessBase CalculationProcess { get; }

        /// <summary>
        /// Gets the starting percentage of progress.
        /// </summary>
        internal int ProgressStartPercentage { get; }

        /// <summary>
        /// Gets the finishing percentage of progress.
        /// </summary>
        internal int ProgressEndPercentage { get; }

        /// <summary>
        /// Gets or sets whether to ignore the progress increment once upon the next invocation of <see cref="ReportProgress"/>.
        /// </summary>
        public virtual bool OnceNoProgressIncrement { get; set; }

        /// <summary>
        /// Accumulated fraction of this span reported so far; it starts at 0 and is never clamped,
        /// so values above 1 push the percentage past the end.
        /// </summary>
        private double _progressFraction;

        /// <summary>
        /// Informs about progress in relation to the whole calculation for internal purpose.
        /// </summary>
        /// <param name="progressIncrement">The actual progress fraction.</param>
        /// <param name="progressState">Descriptive text of the progress's actual state.</param>
        public virtual void ReportProgress(double progressIncrement, string progressState)
        {
            // A pending skip consumes the increment once, so the same percentage is reported again
            // with a new state text.
            if (OnceNoProgressIncrement)
            {
                OnceNoProgressIncrement = false;
            }
            else
            {
                _progressFraction += progressIncrement;
            }

            int progressPercentages = GetProgressPercentage(_progressFraction);
            CalculationProcess.ReportProgress(progressPercentages, progressState);
        }

        private int GetProgressPercentage(double progressFraction)
        {
            // Casting to int truncates toward zero: start 20, end 60, fraction 0.33 gives 20 +
            // (int)13.2 = 33.
            return ProgressStartPercentage + (int)((ProgressEndPercentage - ProgressStartPercentage) * progressFraction);
        }

        /// <summary>
        /// Creates a CalculationProgress object following the current one.
        /// </summary>
        /// <param name="nextProgressIncrement">The actual progress fraction.</param>
        /// <returns>An object containing settings for reporting progress.</returns>
        public virtual CalculationProgress CreateCalculationProgress(double nextProgressIncrement)
        {
            // The child span begins where this one currently stands and does not advance this
            // instance's fraction; call ReportProgress afterwards to move past it.
            int progressStart = GetProgressPercentage(_progressFraction);
            // Example: start 0, end 100, fraction 0.5, next 0.25 gives a child span from 50 to 75.
            int progressEnd = GetProgressPercentage(_progressFraction + nextProgressIncrement);

            return new CalculationProgress(CalculationProcess, progressStart, progressEnd);
        }
    }
}
