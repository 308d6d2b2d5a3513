/*
 * Pair of a progress percentage and a state text, both fixed by the constructor and read-only from
 * outside.
 */
namespace Gardavik.Elements.PluginHost
{
    public class ProgressChange
    {
        public ProgressChange(int percentProgress, string stateProgress)
        {
            PercentProgress = percentProgress;
            StateProgress = stateProgress;
        }

        public int PercentProgress { get; private set; }

        public string StateProgress { get; private set; }
    }
}
