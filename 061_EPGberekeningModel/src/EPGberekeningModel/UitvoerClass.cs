/*
 * Builds one space-separated line of text: a year value followed by month values. The three
 * overloads differ in where the month values come from and whether the year value is given or
 * computed. Numbers follow the current culture's ToString format.
 */
using System;

namespace EPGberekeningModel
{
    public static class UitvoerClass
    {
        /// <summary>
        /// Writes the same month value once for each enum step from januari through december.
        /// </summary>
        public static string Maandwaarden(double jaarwaarde, Double maandwaarde)
        {
            string uitvoer = "";
            uitvoer += jaarwaarde.ToString();
            for (Rekenzone.RekenzoneMaand maand = Rekenzone.RekenzoneMaand.januari; maand
                <= Rekenzone.RekenzoneMaand.december; maand++)
            {
                uitvoer += " " + maandwaarde.ToString();
            }
            return uitvoer;
        }
        public static string Maandwaarden(double jaarwaarde, Double[] maandwaarden)
        {
            string uitvoer = "";
            uitvoer += jaarwaarde.ToString();
            for (Rekenzone.RekenzoneMaand maand = Rekenzone.RekenzoneMaand.januari; maand
                <= Rekenzone.RekenzoneMaand.december; maand++)
            {
                // Months cast outside 0 to 11 are skipped, so the array is read only at indices 0
                // through 11.
                if (((int)maand >= 0) && ((int)maand < 12))
                {
                    uitvoer += " " + maandwaarden[(int)maand].ToString();
                }
            }
            return uitvoer;
        }
        public static string Maandwaarden(Double[] maandwaarden)
        {
            string temp = "";
            string uitvoer = "";
            double jaarwaarde = 0;
            for (Rekenzone.RekenzoneMaand maand = Rekenzone.RekenzoneMaand.januari; maand
                <= Rekenzone.RekenzoneMaand.december; maand++)
            {
                if (((int)maand >= 0) && ((int)maand < 12))
                {
                    jaarwaarde += maandwaarden[(int)maand];
                    temp += " " + maandwaarden[(int)maand].ToString();
                }
            }
            // The sum is always divided by 12; twelve months of 2 give 24 / 12 = 2.
            jaarwaarde /= 12;
            uitvoer = jaarwaarde.ToString() + temp;
            return uitvoer;
        }
    }
}
