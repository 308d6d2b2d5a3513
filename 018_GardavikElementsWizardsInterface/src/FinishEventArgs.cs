/*
 * Event data passed with a wizard's Finish event: a cancel flag and an optional key, both fixed at
 * construction.
 */
using System;

namespace Gardavik.Elements.Wizards.Interface
{
    public class FinishEventArgs : EventArgs
    {
        public bool Cancel { get; private set; }

        public string Key { get; private set; }

        /// <summary>
        /// Key stays null with this constructor.
        /// </summary>
        public FinishEventArgs(bool cancel)
        {
            Cancel = cancel;
        }

        public FinishEventArgs(bool cancel, string key) : this(cancel)
        {
            Key = key;
        }
    }
}
