/*
 * Runs an action on the thread that owns a synchronizing object. If InvokeRequired is true, the
 * action is marshalled through Invoke, which waits for it to finish; otherwise it is called
 * directly.
 */
using System;
using System.ComponentModel;

namespace Gardavik.NuoGui.Views.Library
{
    public static class SynchronizeInvokeExtensions
    {
        public static void InvokeEx<T>(this T @this, Action<T> action) where T : ISynchronizeInvoke
        {
            if (@this.InvokeRequired)
            {
                @this.Invoke(action, new object[] { @this });
            }
            else
            {
                action.Invoke(@this);
            }
        }
    }
}
