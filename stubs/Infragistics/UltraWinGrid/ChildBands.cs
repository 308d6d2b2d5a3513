// Stand-in for the Infragistics grid's child bands: this grid shows the top band only, so a row has no child rows; a list
// property's band is reached by its key, and its list by the row's cell of that key.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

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

    public partial class BandsCollection
    {
        private readonly Dictionary<string, UltraGridBand> _childBands = new Dictionary<string, UltraGridBand>();

        /// <summary>
        /// The band of the list property of this name of the top band's items; null where they have none. Its rows are not
        /// shown: the list lies in a hidden column of its key, so that a row's cell of that key holds it, as in Infragistics.
        /// </summary>
        private UltraGridBand ChildBand(string key)
        {
            UltraGrid grid = _band.Grid;
            PropertyDescriptor property = grid.DataSource == null || grid.BindingContext == null ? null
                : ((CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember]).GetItemProperties().Find(key, false);
            if (property == null || property.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
            {
                return null;
            }
            if (!_band.Columns.Exists(key))
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = key, DataPropertyName = key, Visible = false });
            }
            if (!_childBands.TryGetValue(key, out UltraGridBand band))
            {
                _childBands[key] = band = new UltraGridBand(grid, key);
            }
            return band;
        }
    }

    public partial class UltraGridBand
    {
        private readonly string _childKey;
        private bool _childHidden;

        /// <summary>A child band: the rows of the list property of this key of its parent rows.</summary>
        internal UltraGridBand(UltraGrid grid, string key) : this(grid)
        {
            _childKey = key;
        }
    }
}
