/*
 * Supplies a fixed table of sun positions as a list of ShadingCalcClr SunPosition values, each
 * pairing an azimuth with a heightAngle. A single static method builds the whole table from
 * literals on every call, so there is no shared state and no call order to respect. The 80 entries
 * are written in six groups separated by blank lines. Within each group the azimuth rises steadily
 * while the heightAngle climbs to a peak and falls again. A few entries hold zero in both fields.
 * Callers get the entries in written order, so moving or removing one shifts the index of every
 * entry after it.
 */
using System.Collections.Generic;
using ShadingCalcClr;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation
{
    /// <summary>
    /// Declares no fields or instance members, so nothing needs an instance of it; the table is
    /// reached only through the static method. Being internal, it is visible only inside this
    /// assembly, next to the other shading export helpers in the same namespace.
    /// </summary>
    internal class SunPositionExport
    {
        /// <summary>
        /// Returns a new List on every call, built by a collection initializer with a new
        /// SunPosition for each entry. A caller can add, remove or change entries in its copy
        /// without affecting what later calls return. The cost is that the 80 entries are allocated
        /// again each time, so a caller that needs the table often can keep the first result. The
        /// method takes no input and cannot return an empty or null list.
        /// </summary>
        public static List<SunPosition> SunPositions()
        {
            // The groups hold 16, 16, 16, 15, 15 and 2 entries, which gives 0-based index ranges
            // of 0–15, 16–31, 32–47, 48–62, 63–77 and 78–79. The entries with both values at zero
            // are at indexes 48, 63, 64, 65, 78 and 79. In the first group the heightAngle goes
            // from 0.35 at azimuth 59.15 up to 56.47 at azimuth 188.6, then down to 3.05 at
            // azimuth 296.96. The fifth group peaks lower, at 41.12 for azimuth 186.63.
            return new List<SunPosition>
            {
                new SunPosition
                {
                    // Each entry sets only azimuth and heightAngle, so any other member of
                    // SunPosition keeps its default value. The values are double literals copied
                    // as written, with no rounding or conversion at run time. For example, index 0
                    // always comes back with azimuth 59.15 and heightAngle 0.35.
                    azimuth = 59.15,
                    heightAngle = 0.35
                },
                new SunPosition
                {
                    azimuth = 70.68,
                    heightAngle = 8.71
                },
                new SunPosition
                {
                    azimuth = 82.02,
                    heightAngle = 17.67
                },
                new SunPosition
                {
                    azimuth = 93.72,
                    heightAngle = 26.88
                },
                new SunPosition
                {
                    azimuth = 106.56,
                    heightAngle = 35.95
                },
                new SunPosition
                {
                    azimuth = 121.59,
                    heightAngle = 44.38
                },
                new SunPosition
                {
                    azimuth = 140.12,
                    heightAngle = 51.37
                },
                new SunPosition
                {
                    azimuth = 162.99,
                    heightAngle = 55.79
                },
                new SunPosition
                {
                    azimuth = 188.6,
                    heightAngle = 56.47
                },
                new SunPosition
                {
                    azimuth = 212.73,
                    heightAngle = 53.19
                },
                new SunPosition
                {
                    azimuth = 232.69,
                    heightAngle = 46.92
                },
                new SunPosition
                {
                    azimuth = 248.73,
                    heightAngle = 38.87
                },
                new SunPosition
                {
                    azimuth = 262.17,
                    heightAngle = 29.94
                },
                new SunPosition
                {
                    azimuth = 274.16,
                    heightAngle = 20.73
                },
                new SunPosition
                {
                    azimuth = 285.54,
                    heightAngle = 11.64
                },
                new SunPosition
                {
                    azimuth = 296.96,
                    heightAngle = 3.05
                },

                new SunPosition
                {
                    azimuth = 56.63,
                    heightAngle = 4.09
                },
                new SunPosition
                {
                    azimuth = 67.86,
                    heightAngle = 12.25
                },
                new SunPosition
                {
                    azimuth = 78.91,
                    heightAngle = 21.08
                },
                new SunPosition
                {
                    azimuth = 90.34,
                    heightAngle = 30.26
                },
                new SunPosition
                {
                    azimuth = 102.93,
                    heightAngle = 39.42
                },
                new SunPosition
                {
                    azimuth = 117.86,
                    heightAngle = 48.07
                },
                new SunPosition
                {
                    azimuth = 136.82,
                    heightAngle = 55.42
                },
                new SunPosition
                {
                    azimuth = 161.27,
                    heightAngle = 60.19
                },
                new SunPosition
                {
                    azimuth = 189.49,
                    heightAngle = 60.94
                },
                new SunPosition
                {
                    azimuth = 215.66,
                    heightAngle = 57.37
                },
                new SunPosition
                {
                    azimuth = 236.36,
                    heightAngle = 50.71
                },
                new SunPosition
                {
                    azimuth = 252.42,
                    heightAngle = 42.39
                },
                new SunPosition
                {
                    azimuth = 265.64,
                    heightAngle = 33.34
                },
                new SunPosition
                {
                    azimuth = 277.35,
                    heightAngle = 24.12
                },
                new SunPosition
                {
                    azimuth = 288.46,
                    heightAngle = 15.14
                },
                new SunPosition
                {
                    azimuth = 299.58,
                    heightAngle = 6.71
                },

                new SunPosition
                {
                    azimuth = 57.53,
                    heightAngle = 2.76
                },
                new SunPosition
                {
                    azimuth = 68.87,
                    heightAngle = 10.99
                },
                new SunPosition
                {
                    azimuth = 80.03,
                    heightAngle = 19.88
                },
                new SunPosition
                {
                    azimuth = 91.57,
                    heightAngle = 29.07
                },
                new SunPosition
                {
                    azimuth = 104.26,
                    heightAngle = 38.2
                },
                new SunPosition
                {
                    azimuth = 119.24,
                    heightAngle = 46.77
                },
                new SunPosition
                {
                    azimuth = 138.06,
                    heightAngle = 53.99
                },
                new SunPosition
                {
                    azimuth = 161.93,
                    heightAngle = 58.63
                },
                new SunPosition
                {
                    azimuth = 189.15,
                    heightAngle = 59.35
                },
                new SunPosition
                {
                    azimuth = 214.55,
                    heightAngle = 55.89
                },
                new SunPosition
                {
                    azimuth = 234.99,
                    heightAngle = 49.38
                },
                new SunPosition
                {
                    azimuth = 251.07,
                    heightAngle = 41.15
                },
                new SunPosition
                {
                    azimuth = 264.37,
                    heightAngle = 32.14
                },
                new SunPosition
                {
                    azimuth = 276.2,
                    heightAngle = 22.92
                },
                new SunPosition
                {
                    azimuth = 287.41,
                    heightAngle = 13.9
                },
                new SunPosition
                {
                    azimuth = 298.64,
                    heightAngle = 5.41
                },

                new SunPosition
                {
                    azimuth = 0,
                    heightAngle = 0
                },
                new SunPosition
                {
                    azimuth = 73.45,
                    heightAngle = 5.14
                },
                new SunPosition
                {
                    azimuth = 85,
                    heightAngle = 14.2
                },
                new SunPosition
                {
                    azimuth = 96.9,
                    heightAngle = 23.42
                },
                new SunPosition
                {
                    azimuth = 109.88,
                    heightAngle = 32.39
                },
                new SunPosition
                {
                    azimuth = 124.87,
                    heightAngle = 40.58
                },
                new SunPosition
                {
                    azimuth = 142.88,
                    heightAngle = 47.24
                },
                new SunPosition
                {
                    azimuth = 164.36,
                    heightAngle = 51.36
                },
                new SunPosition
                {
                    azimuth = 187.89,
                    heightAngle = 51.99
                },
                new SunPosition
                {
                    azimuth = 210.33,
                    heightAngle = 48.95
                },
                new SunPosition
                {
                    azimuth = 229.51,
                    heightAngle = 43.02
                },
                new SunPosition
                {
                    azimuth = 245.4,
                    heightAngle = 35.24
                },
                new SunPosition
                {
                    azimuth = 258.93,
                    heightAngle = 26.46
                },
                new SunPosition
                {
                    azimuth = 271.1,
                    heightAngle = 17.27
                },
                new SunPosition
                {
                    azimuth = 282.7,
                    heightAngle = 8.12
                },

                new SunPosition
                {
                    azimuth = 0,
                    heightAngle = 0
                },
                new SunPosition
                {
                    azimuth = 0,
                    heightAngle = 0
                },
                new SunPosition
                {
                    azimuth = 0,
                    heightAngle = 0
                },
                new SunPosition
                {
                    azimuth = 91.91,
                    heightAngle = 5.68
                },
                new SunPosition
                {
                    azimuth = 103.98,
                    heightAngle = 14.81
                },
                new SunPosition
                {
                    azimuth = 116.95,
                    heightAngle = 23.45
                },
                new SunPosition
                {
                    azimuth = 131.47,
                    heightAngle = 31.08
                },
                new SunPosition
                {
                    azimuth = 148.09,
                    heightAngle = 37.04
                },
                new SunPosition
                {
                    azimuth = 166.8,
                    heightAngle = 40.59
                },
                new SunPosition
                {
                    azimuth = 186.63,
                    heightAngle = 41.12
                },
                new SunPosition
                {
                    azimuth = 205.88,
                    heightAngle = 38.53
                },
                new SunPosition
                {
                    azimuth = 223.24,
                    heightAngle = 33.29
                },
                new SunPosition
                {
                    azimuth = 238.41,
                    heightAngle = 26.13
                },
                new SunPosition
                {
                    azimuth = 251.83,
                    heightAngle = 17.77
                },
                new SunPosition
                {
                    azimuth = 264.12,
                    heightAngle = 8.75
                },

                new SunPosition
                {
                    azimuth = 0,
                    heightAngle = 0
                },
                new SunPosition
                {
                    azimuth = 0,
                    heightAngle = 0
                }
            };
        }
    }
}
