using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.Library.SaveReminder
{
    /// <summary>
    /// Published with true while the save reminder must wait, and with false when it may remind again.
    /// </summary>
    public class PostponedTimerRequestEvent : CompositeEvent<bool>
    {
    }
}
