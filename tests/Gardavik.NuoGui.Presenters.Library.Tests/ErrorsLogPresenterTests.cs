/*
 * Feeds log events into a UserLoggingAppender and checks what the errors log presenter puts into a
 * view that stores counts, items and the alerted entry. The tests cover which levels are listed
 * and counted, how filtering and clearing work, and that debug entries need diagnostic mode.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using log4net.Core;
using Xunit;

namespace Gardavik.NuoGui.Presenters.Library.Tests
{
    public class ErrorsLogPresenterTests
    {
        /// <summary>
        /// Keeps the last items and counts the presenter sent. HideWarnings acts like the user
        /// clearing the warnings box and raises FilterChanged.
        /// </summary>
        private class ErrorsLogView : IErrorsLogView
        {
            public event EventHandler Disposed;
            public event EventHandler FilterChanged;
            public event EventHandler RequestClearAll;
            public bool ShowErrors { get; set; }
            public bool ShowWarnings { get; set; }
            public bool ShowMessages { get; set; }
            public int Errors, Warnings;
            public BindingList<ErrorLogItemBase> Items;
            public ErrorLogItemBase Alerted;
            public void SetErrorCount(int errorCount) => Errors = errorCount;
            public void SetWarningCount(int warningCount) => Warnings = warningCount;
            public void SetInfoCount(int infoCount) { }
            public void SetItems(BindingList<ErrorLogItemBase> items) => Items = items;
            public void Alert(ErrorLogItemBase alertItem) => Alerted = alertItem;
            public void HideWarnings()
            {
                ShowWarnings = false;
                FilterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private static void Log(UserLoggingAppender appender, Level level, string message) =>
            appender.DoAppend(new LoggingEvent(typeof(ErrorsLogPresenterTests), null, "test", level, message, null));

        [Fact]
        public void Logged_problems_show_in_the_errors_list_until_the_project_closes()
        {
            var view = new ErrorsLogView();
            var appender = new UserLoggingAppender();
            var presenter = new ErrorsLogPresenter(view, appender);
            // InitView connects the presenter, the view and the appender before anything is
            // logged.
            presenter.InitView();

            Log(appender, Level.Debug, "trace");
            Log(appender, Level.Error, "Disk full");
            Log(appender, Level.Warn, "Slow disk");
            Log(appender, Level.Alert, "Licence server gone");

            // The debug entry is left out outside diagnostic mode; the other entries keep their
            // logging order.
            Assert.Equal(new[] { "Disk full", "Slow disk", "Licence server gone" }, view.Items.Select(x => x.Description));
            // Alert counts as an error along with Error, and it is also the entry passed to Alert.
            Assert.Equal(2, view.Errors);
            Assert.Equal(1, view.Warnings);
            Assert.Equal("Licence server gone", view.Alerted.Description);

            view.HideWarnings();
            // The filter is applied to the bound list itself, dropping the one warning.
            Assert.Equal(2, view.Items.Count);

            // Every entry logged here is removed with the project, and the counts go back to zero.
            presenter.RemoveItemsByProjectAreas();
            Assert.Empty(view.Items);
            Assert.Equal(0, view.Errors);
        }

        [Fact]
        public void Debug_entries_show_in_diagnostic_mode_only()
        {
            var view = new ErrorsLogView();
            var appender = new UserLoggingAppender();
            new ErrorsLogPresenter(view, appender).InitView();
            try
            {
                // FeatureSwitch is static, so it is reset in finally; this keeps other tests out
                // of diagnostic mode even if logging throws.
                FeatureSwitch.IsDiagnosticModeEnabled = true;
                Log(appender, Level.Debug, "trace");
            }
            finally
            {
                FeatureSwitch.IsDiagnosticModeEnabled = false;
            }

            // The entry stays listed after the switch is turned off, so the mode that counts is
            // the one at the time of logging.
            Assert.Equal("trace", view.Items.Single().Description);
        }
    }
}
