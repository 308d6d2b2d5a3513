/*
 * Lists the states a calculation or its data can report: never started, running, finished, failed
 * or canceled. It also lists data-load, population and registration events.
 */
namespace Gardavik.Elements.PluginHost
{
    public enum CalculationChangeState
    {
        None,
        NeverStarted,
        StartByMaster,
        Started,
        Success,
        Error,
        Canceled,
        Invalid,
        Running,
        Blocked,
        Active,
        Calculating,
        Restricted,
        Completed,
        Faulted,
        Disposed,
        CalculationStarted,
        InProgressCalculationInterrupted,
        OverflowWarningOccurred,
        BenchmarkDataLoaded,
        VirtualPopulationChanged,
        IncompleteCalculationDataLoaded,
        CompleteCalculationDataLoaded,
        Newly,
        Initialized,
        Paused,
        InProcess,
        Complete,
        ChangedAndNeverStarted,
        PluginRegistered,
        Busy,
        /// <summary>
        /// Cancelled and Failure share the values of Canceled and Error, so they compare equal to
        /// them. ToString may print either name, and a switch cannot list both.
        /// </summary>
        Cancelled = Canceled,
        Failure = Error
    }
}
