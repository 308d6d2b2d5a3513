/*
 * Sends log4net logging events to an ErrorsUserControl as numbered messages. SetUserControl finds
 * an appender by name in the default repository and attaches the control to it. Until a control is
 * attached, Append drops every event. When a control is attached, each event gets a message type
 * from its level and the next sequence number, and is passed to the control on its UI thread.
 */
using System;

using log4net.Appender;
using log4net.Core;
using Gardavik.NuoGui.Views.Library.EventArguments;

namespace Gardavik.NuoGui.Views.Library.Output
{
    public class ErrorsUserControlAppender : AppenderSkeleton
    {

        /// <summary>
        /// Sequence number for each forwarded message, formatted "0000": the first is "0001". It
        /// only advances after a message is handed off, so dropped events use up no numbers. Past
        /// 9999 the text grows wider, for example "10000".
        /// </summary>
        private int id = 1;
        
        public ErrorsUserControl UserControl { get; set; }

        public static Boolean SetUserControl(ErrorsUserControl userControl, String appenderName)
        {
            if (appenderName == null)
                return false;

            var appList = log4net.LogManager.GetRepository().GetAppenders();
            // The first appender with a matching name decides the result. If it is of another
            // type, the loop stops and returns false without looking at any later appender with
            // the same name.
            foreach (var app in appList)
                if (app.Name == appenderName)
                {
                    if (!(app is ErrorsUserControlAppender))
                        break;
                    var currApp = (ErrorsUserControlAppender) app;
                    currApp.UserControl = userControl;
                    return true;
                }
            return false;
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            if (UserControl == null)
                return;
            var messageType = MessageType.Message;
            // Levels are matched by equality, so Debug, Info or any other level becomes a plain
            // Message.
            if (loggingEvent.Level == Level.Warn)
                messageType = MessageType.Warning;
            else if (loggingEvent.Level == Level.Error || loggingEvent.Level == Level.Fatal)
                messageType = MessageType.Error;
            var meArgs = new MessageEventArgs(messageType, id.ToString("0000"), loggingEvent.MessageObject.ToString(), this);
            // BeginInvoke queues the message for the control without blocking the logging thread.
            if (UserControl.InvokeRequired)
                UserControl.BeginInvoke(new ErrorsUserControl.AddMessageDelegate(UserControl.AddMessage), meArgs);
            else
                UserControl.AddMessage(meArgs);
            id++;
        }
    }
}
