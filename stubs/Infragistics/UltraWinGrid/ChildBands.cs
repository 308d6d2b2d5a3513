// Stand-in for the Infragistics grid's child bands: this grid shows the top band only, so a row has no child rows.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridBand band, RowsCollection rows)
        {
            Band = band;
            Rows = rows;
        }

        public UltraGridBand Band { get; }

        public RowsCollection Rows { get; }
    }

    public partial class ChildBandsCollection : IEnumerable<UltraGridChildBand>
    {
        private readonly List<UltraGridChildBand> _bands = new List<UltraGridChildBand>();

        public bool HasChildRows => _bands.Any(x => x.Rows.Any());

        public int Count => _bands.Count;

        public IEnumerator<UltraGridChildBand> GetEnumerator() => _bands.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
