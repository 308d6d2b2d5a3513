/*
 * Runs delegates against a Windows Forms control on the thread that owns it. Each method checks
 * InvokeRequired and either marshals the call through BeginInvoke or Invoke, or calls the delegate
 * directly. The action overloads wrap the action in a function returning true so they can reuse
 * the generic overloads. InvokeSafelyAndWait also catches any exception the delegate throws and
 * rethrows it on the caller's thread inside a TargetInvocationException.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Views.Properties;

namespace Gardavik.Elements.Views.Forms
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Asynchronous only when called from another thread; on the owning thread the action runs
        /// inline before this method returns.
        /// </summary>
        public static void BeginInvokeSafely<TControl>(this TControl control, Action<TControl> controlAction) where TControl : Control
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            if (controlAction == null)
            {
                throw new ArgumentNullException("controlAction");
            }

            if (control.InvokeRequired)
            {
                control.BeginInvoke(controlAction, control);
            }
            else
            {
                controlAction(control);
            }
        }

        public static void InvokeSafely<TControl>(this TControl control, Action<TControl> controlAction) where TControl : Control
        {
            InvokeSafely<TControl, bool>(
                control,
                x =>
                    {
                        controlAction(x);
                        return true;
                    });
        }

        /// <summary>
        /// Control.Invoke blocks until the function has run on the control's thread and returns its
        /// result as object, which is cast back to TResult.
        /// </summary>
        public static TResult InvokeSafely<TControl, TResult>(this TControl control, Func<TControl, TResult> controlFunction)
            where TControl : Control
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            if (controlFunction == null)
            {
                throw new ArgumentNullException("controlFunction");
            }

            if (control.InvokeRequired)
            {
                return (TResult)control.Invoke(controlFunction, control);
            }

            return controlFunction(control);
        }

        public static void InvokeSafelyAndWait<TControl>(this TControl control, Action<TControl> controlAction) where TControl : Control
        {
            InvokeSafelyAndWait<TControl, bool>(
                control,
                x =>
                    {
                        controlAction(x);
                        return true;
                    });
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The exception is captured and added to a thrown TargetInvocationException.")]
        public static TResult InvokeSafelyAndWait<TControl, TResult>(this TControl control, Func<TControl, TResult> controlFunction)
            where TControl : Control
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            if (controlFunction == null)
            {
                throw new ArgumentNullException("controlFunction");
            }

            // Written by the wrapper on the control's thread and read here only after WaitOne, so
            // the value stored before the event was set is the one seen.
            Exception exception = null;
            TResult result;

            using (var eventWaitHandle = new System.Threading.AutoResetEvent(false))
            {
                // Catching inside the wrapper keeps the delegate's exception from leaving Invoke.
                // The exception is stored, default(TResult) is returned as a placeholder, and the
                // finally signals the event on every path.
                System.Func<TControl, TResult> controlFunctionHandleException = x =>
                {
                    try
                    {
                        return controlFunction(x);
                    }
                    catch (Exception e)
                    {
                        exception = e;
                        return default(TResult);
                    }
                    finally
                    {
                        eventWaitHandle.Set();
                    }
                };

                if (control.InvokeRequired)
                {
                    result = (TResult)control.Invoke(controlFunctionHandleException, control);
                }
                else
                {
                    result = controlFunctionHandleException(control);
                }

                // Both Invoke and the inline call return only after the wrapper has finished, so
                // the event is already set here and the wait returns at once.
                eventWaitHandle.WaitOne();
            }

            // InvokeRequired is evaluated again to choose the message. The captured exception
            // becomes the InnerException, and the placeholder result is discarded.
            if (exception != null)
            {
                // When an exception is captured it should be passed to the invoker caller: the control thread.
                // Executing method will can not handle it and must be catched externally. 
                // Stack trace of the current thread will contain much more context about the actual error as it does on the control thread.
                // That's why one should wrap it into a new exception.
                string exceptionMessage = control.InvokeRequired
                                              ? Resources.Exception_ErrorOnOtherControlThread
                                              : Resources.Exception_ErrorOnCurrentThread;
                throw new System.Reflection.TargetInvocationException(exceptionMessage, exception);
            }

            return result;
        }
    }
}
