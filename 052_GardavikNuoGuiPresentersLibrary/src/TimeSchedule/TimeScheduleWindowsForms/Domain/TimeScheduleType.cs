/*
 * Three distinct values, 0 to 2; Sensitivity, Plant and Hourly alias Percentage, State and
 * Operation and compare equal to them.
 */
namespace Gardavik.NuoGui.Presenters.Library.TimeSchedule.TimeScheduleWindowsForms.Domain
{
    public enum TimeScheduleType
    {
        Operation = 0,
        Percentage = 1,
        State = 2,
        Sensitivity = Percentage,
        Plant = State,
        Hourly = Operation
    }
}
