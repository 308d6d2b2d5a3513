/*
 * A log4net appender that forwards each logged message's text to an OutputUserControl.
 * SetUserControl looks up the configured appender by name and attaches the control. Append drops
 * events until a control is attached, and moves the call to the control's UI thread when needed.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;

namespace Gardavik.NuoGui.Views.Library.Output
{
    public class OutputUserControlAppender : AppenderSkeleton
    {
        public OutputUserControl UserControl
        {
            get; set;
        }

        /// <summary>
        /// Returns false for a null name, for no name match, or for a match of another appender
        /// type; the first name match ends the search either way.
        /// </summary>
        public static bool SetUserControl(OutputUserControl userControl, string appenderName)
        {
            if (appenderName == null) return false;
            foreach (var appender in LogManager.GetRepository().GetAppenders())
            {
                if (appender.Name == appenderName)
                {
                    var outputAppender = appender as OutputUserControlAppender;
                    if (outputAppender == null) break;
                    outputAppender.UserControl = userControl;
                    return true;
                }
                
            }
            return false;
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            if (UserControl == null) return;

            var s = loggingEvent.MessageObject.ToString();
            
            // Log events can arrive on any thread; BeginInvoke queues SetLog on the UI thread
            // without blocking the logging thread.
            if (UserControl.InvokeRequired)
            {
                UserControl.BeginInvoke(new OutputUserControl.SetLogDelegate(UserControl.SetLog), s);
            }
           else
            {
                UserControl.SetLog(s);
            }
        }

    }
}
