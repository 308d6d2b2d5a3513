/*
 * Counts undo/redo commands as changes and checks them on a timer synchronized to the user
 * interface. Nothing happens before InitView runs, and Dispose undoes what InitView set up. Each
 * tick asks at most once, and only after at least one command since the previous question.
 */
using System;
using System.Timers;
using Gardavik.Elements.Config;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;

namespace Gardavik.NuoGui.Presenters.Library.SaveReminder
{
    /// <summary>
    /// Every SaveReminderTime minutes, while the reminder is on and the project has changed since the last
    /// reminder, asks the user whether to save; a yes raises SaveProjectRequest.
    /// </summary>
    public class SaveReminderDialogViewPresenter : Presenter<ISaveReminderDialogView>
    {
        private readonly UndoRedoArea _undoRedoArea;
        private readonly UserSettings _userSettings;
        private Timer _timer;
        private bool _hasChanges;

        public event EventHandler SaveProjectRequest;

        public SaveReminderDialogViewPresenter(ISaveReminderDialogView view, UndoRedoArea undoRedoArea, UserSettings userSettings) : base(view)
        {
            _undoRedoArea = undoRedoArea;
            _userSettings = userSettings;
        }

        public bool TimerActionIsPostponed { get; set; }

        public override void InitView()
        {
            ValidateNonDisposedState();

            _undoRedoArea.CommandDone += UndoRedoAreaOnCommandDone;
            // The interval is read once here, in minutes with a floor of one. A SaveReminderTime
            // of 0 gives 60000 ms and 15 gives 900000 ms.
            _timer = new Timer(TimeSpan.FromMinutes(Math.Max(1, _userSettings.SaveReminderTime)).TotalMilliseconds)
            {
                // Elapsed is raised through the view's parent, so RemindUser runs on its thread
                // and can show the dialog.
                SynchronizingObject = View.Parent
            };
            _timer.Elapsed += (sender, e) => RemindUser();
            _timer.Start();
        }

        private void UndoRedoAreaOnCommandDone(object sender, CommandDoneEventArgs e)
        {
            _hasChanges = true;
        }

        internal void RemindUser()
        {
            // SaveReminder is read on every tick, so switching it off silences reminders without
            // stopping the timer.
            if (TimerActionIsPostponed || !_userSettings.SaveReminder || !_hasChanges)
                return;

            // The flag is cleared before asking, so a No answer also waits for a new change before
            // the next question.
            _hasChanges = false;
            if (View.AskUser())
            {
                SaveProjectRequest?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The null check skips cleanup when InitView never ran and makes a second dispose do
            // nothing.
            if (disposing && _timer != null)
            {
                _timer.Dispose();
                _timer = null;
                _undoRedoArea.CommandDone -= UndoRedoAreaOnCommandDone;
            }

            base.Dispose(disposing);
        }
    }
}
