/*
 * Tracks whether the application has hit an unhandled exception. The constructor subscribes one
 * handler to both the Windows Forms thread-exception event and the app domain's
 * unhandled-exception event, and either event sets a flag that IsHandlingError reports.
 */
using System;
using Gardavik.Elements.Common;

namespace Gardavik.Elements.Views
{
    public class ApplicationOperationInfo : OperationInfoBase
    {
        private bool _inErrorMode;

        #region Constructors

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, ControlAppDomain = true)]
        public ApplicationOperationInfo()
        {
            System.Windows.Forms.Application.ThreadException += ExceptionEventHandler;
            AppDomain.CurrentDomain.UnhandledException += ExceptionEventHandler;
        }

        /// <summary>
        /// One (object, EventArgs) method serves both event types because a method group may be
        /// bound to a delegate whose parameters are more specific. Nothing ever clears the flag
        /// once it is set.
        /// </summary>
        private void ExceptionEventHandler(object sender, EventArgs e)
        {
            _inErrorMode = true;
        }
        #endregion

        #region Properties

        public override bool IsHandlingError
        {
            get { return _inErrorMode; }
        }
        #endregion
    }
}
