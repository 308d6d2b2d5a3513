/*
 * Turns a window input type and its values into a display label; any type other than percentage or
 * measurements yields an empty string.
 */
using System;

namespace Gardavik.NuoGui.Wizards.Library
{
    public static class WindowInputTypeConverter
    {
        public static string GetStringFromInput(WindowInputType wit, int percentage, object nr1, object nr2, int permeter)
        {
            switch (wit)
            {
                case WindowInputType.Percentage:
                    return String.Format("{0}% ", percentage);
                case WindowInputType.Measurements:
                    // For example, 2, 3 and 10 give "2x3m² per 10 meter".
                    return String.Format("{0}x{1}m² per {2} meter", nr1, nr2, permeter);
                default:
                    return "";
            }
        }
    }
}
