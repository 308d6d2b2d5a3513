/*
 * Save reminder view whose Parent is an ISynchronizeInvoke, so callers can marshal work onto its
 * thread.
 */
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.Library.SaveReminder
{
    public interface ISaveReminderDialogView : IView
    {
        bool AskUser();

        System.ComponentModel.ISynchronizeInvoke Parent { get; }
    }
}
