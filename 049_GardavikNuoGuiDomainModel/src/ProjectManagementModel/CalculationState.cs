/*
 * States a calculation can be in; the default value, 0, is None, not NeverStarted.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    public enum CalculationState
    {
        None,
        NeverStarted,
        StartByMaster,
        Started,
        Success,
        Error,
        Canceled
    }
}
