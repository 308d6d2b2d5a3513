/*
 * Event data that hands one Infragistics grid band to handlers; the band is fixed in the
 * constructor.
 */
using System;
using Infragistics.Win.UltraWinGrid;

namespace Gardavik.NuoGui.Views.Library.TemperatureGrid
{
    public class UltraGridEventArgs : EventArgs
    {
        public readonly UltraGridBand ultraGridBand;

        public UltraGridEventArgs(UltraGridBand ultraGridBand)
        {
            this.ultraGridBand = ultraGridBand;
        }
    }
}
