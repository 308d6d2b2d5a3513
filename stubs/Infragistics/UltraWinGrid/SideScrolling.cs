// Stand-in for the Infragistics grid's sideways scrolling: the scroll bar's value shows the visible columns in the order
// they stand, from the one it reaches, and at its end the last ones in full.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        // Mono's grid shows its columns from this position in the order they stand.
        private static readonly FieldInfo FirstShownPosition = typeof(DataGridView).GetField("first_col_index", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Mono's grid finds the column that a scroll reaches by adding up the widths of all columns, hidden ones too, in the
        /// order of their index, and shows the columns from that index's position: where hidden columns or columns moved by the
        /// code stand between, the scroll bar's end left the last ones out of sight (the rooms list's aspect columns).
        /// </summary>
        private void ShowScrolledColumns()
        {
            var shown = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            if (FirstShownPosition == null || shown.Count == 0)
            {
                return;
            }
            int first = 0, left = 0;
            while (first < shown.Count - 1 && HorizontalScrollingOffset >= left + shown[first].Width)
            {
                left += shown[first++].Width;
            }
            var room = ClientSize.Width - (RowHeadersVisible ? RowHeadersWidth : 0) - Controls.OfType<VScrollBar>().Where(b => b.Visible).Sum(b => b.Width);
            int fits = shown.Count - 1, rest = shown[fits].Width;
            while (fits > 0 && rest + shown[fits - 1].Width <= room)
            {
                rest += shown[--fits].Width;
            }
            // Mono's bar ends short of the columns' width where hidden columns stand between.
            var bar = Controls.OfType<HScrollBar>().First();
            first = HorizontalScrollingOffset > 0 && bar.Value + bar.LargeChange > bar.Maximum ? fits : Math.Min(first, fits);
            var position = first == 0 ? 0 : shown[first].DisplayIndex;
            if (!Equals(FirstShownPosition.GetValue(this), position))
            {
                FirstShownPosition.SetValue(this, position);
                Invalidate();
            }
        }

        private void HookSideScrolling()
        {
            var bar = Controls.OfType<HScrollBar>().FirstOrDefault();
            if (bar != null)
            {
                bar.Scroll += (sender, e) => ShowScrolledColumns();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ShowScrolledColumns();
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                ShowScrolledColumns();
            }
            base.OnScroll(e);
        }
    }
}
