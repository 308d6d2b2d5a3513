using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.Library.TimeSchedule
{
    /// <summary>
    /// Hands a schedule's hour values (days by hours) to the time schedule view and back; the view raises its
    /// change event only once the presenter has finished initialising it.
    /// </summary>
    public class TimeSchedulePresenter : Presenter<ITimeScheduleView>
    {
        public TimeSchedulePresenter(ITimeScheduleView view)
            : base(view)
        {
        }

        public int[,] TimeScheduleData
        {
            get => View.TimeScheduleData;
            set => View.TimeScheduleData = value;
        }

        public override void InitView()
        {
            View.EndInitView();
        }
    }
}
