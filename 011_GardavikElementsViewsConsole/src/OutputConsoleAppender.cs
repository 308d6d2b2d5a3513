/*
 * Forwards log4net events to a console view as message text with problem and attention levels
 * derived from the event level. The static SetConsoleView attaches a view to a configured appender
 * found by name in the default repository, and Append relies on that view being set first.
 */
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using System;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Presenters.Console;

namespace Gardavik.Elements.Views.Console
{
    public class OutputConsoleAppender : AppenderSkeleton
    {
        private IConsoleView _view;

        public static bool SetConsoleView(IConsoleView view, string appenderName)
        {
            bool result = false;
            // A null name matches nothing, so the result stays false.
            if (appenderName != null)
            {
                var appenders = log4net.LogManager.GetRepository().GetAppenders();
                OutputConsoleAppender appender;
                foreach (var item in appenders)
                {
                    appender = item as OutputConsoleAppender;
                    // Only the first appender matching both name and type receives the view.
                    if ((item.Name == appenderName) && (appender != null))
                    {
                        appender._view = view;
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            var msg = loggingEvent.MessageObject.ToString();
            _view.ShowMessage(msg, loggingEvent.Level.ToProblemLevel(), loggingEvent.Level.ToAttentionLevel());
        }
    }
}
