/*
 * Pairs a calculation process with a single progress report. The percentage and state text are
 * wrapped once in a ProgressChange at construction and exposed read-only.
 */
namespace Gardavik.Elements.PluginHost
{
    public class CalculationProgressChange
    {
        private readonly ProgressChange _progressChange;

        public CalculationProgressChange(CalculationProcess calculation, int percentProgress, string stateProgress)
        {
            Calculation = calculation;
            _progressChange = new ProgressChange(percentProgress, stateProgress);
        }

        public CalculationProcess Calculation { get; private set; }

        public ProgressChange ProgressChange
        {
            get { return _progressChange; }
        }
    }
}
