/*
 * Event data that carries one OperatingDay, set once in the constructor.
 */
using System;

namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    public class MouseDayArgs : EventArgs
    {
        public readonly OperatingDay Day;

        public MouseDayArgs(OperatingDay day)
        {
            Day = day;
        }
    }
}
