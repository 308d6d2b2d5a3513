/*
 * Checks a numeric editor's value against bounds, sets its text black when the value passes and
 * red when it fails, and returns the result. The shorter overloads all funnel into the
 * five-argument version, which reads the value, rounds everything to two decimals, compares, and
 * then hands the outcome to the colouring overload.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Gardavik.NuoGui.Wizards.Library
{
    public class Validation
    {
        public static bool ValidateInput(UltraNumericEditor numericEditor, bool ok)
        {
            numericEditor.ForeColor = ok ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            return ok;
        }

        public static bool ValidateInput(UltraNumericEditor numericEditor, double min)
        {
            // Passing -1 as max tells the full overload to skip the upper check.
            return ValidateInput(numericEditor, min, -1);
        }

        public static bool ValidateInput(UltraNumericEditor numericEditor, double min, double max)
        {
            return ValidateInput(numericEditor, min, max, false, false);
        }

        public static bool ValidateInput(UltraNumericEditor numericEditor, double min, bool minEqualOk, bool maxEqualOk)
        {
            return ValidateInput(numericEditor, min, -1, minEqualOk, maxEqualOk);
        }

        public static bool ValidateInput(UltraNumericEditor numericEditor, double min, double max, bool minEqualOk, bool maxEqualOk)
        {
            var ok = true;
            //hack for string values
            var dvalue = numericEditor.Value.GetType() != typeof(double) ? double.Parse(numericEditor.Value.ToString()) : (double)numericEditor.Value;
            //round to prevent equal statement errors
            min = Math.Round(min, 2);
            max = Math.Round(max, 2);
            // For example, 4.999 becomes 5.0, so against a max of 5 it passes only when maxEqualOk
            // is true.
            dvalue = Math.Round(dvalue, 2);

            ok &= minEqualOk ? (dvalue >= min) : (dvalue > min);
            if (max != -1)
            {
                ok &= maxEqualOk ? dvalue <= max : dvalue < max;
            }

            return ValidateInput(numericEditor, ok);
        }
    }
}
