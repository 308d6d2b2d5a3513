/*
 * Event data for status updates that carries a progress value and a caption, both fixed once
 * constructed.
 */
namespace Gardavik.NuoGui.Wizards.Library
{
    using System;

    public class StatusEventArgs : EventArgs
    {
        public StatusEventArgs(double progressIndicator, string caption)
        {
            this.Progress = progressIndicator;
            this.Caption = caption;
        }

        /// <summary>
        /// Progress only: Caption becomes string.Empty rather than null.
        /// </summary>
        public StatusEventArgs(double progressIndicator)
            : this(progressIndicator, string.Empty)
        { }

        /// <summary>
        /// Caption only: Progress becomes 0. For example, new StatusEventArgs("Loading") gives
        /// Progress 0.
        /// </summary>
        public StatusEventArgs(string caption) 
            : this(0, caption)
        { }

        /// <summary>
        /// Gets the progress.
        /// </summary>
        public double Progress { get; private set; }

        /// <summary>
        /// Gets the text to display.
        /// </summary>
        public string Caption { get; private set; }
    }
}
