// Stand-in for the Infragistics grid-bag layout panel: lays its children in the cells of their constraints (a negative origin,
// the default, is the cell after the previous child), each column and row as wide as its preferred share.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.Layout
{
    public enum FillType { None, Horizontal, Vertical, Both }

    public class GridBagConstraint
    {
        public FillType Fill { get; set; }

        public int OriginX { get; set; } = -1;

        public int OriginY { get; set; } = -1;

        public int SpanX { get; set; } = 1;

        public int SpanY { get; set; } = 1;
    }
}

namespace Infragistics.Win.Misc
{
    using Infragistics.Win.Layout;

    public class UltraGridBagLayoutPanel : Panel, ISupportInitialize
    {
        private readonly Dictionary<Control, Size> _preferredSizes = new Dictionary<Control, Size>();

        private readonly Dictionary<Control, GridBagConstraint> _constraints = new Dictionary<Control, GridBagConstraint>();

        public void SetGridBagConstraint(Control control, GridBagConstraint constraint) => _constraints[control] = constraint;

        /// <summary>
        /// These two flags are stored but never read, because the layout here always scales the
        /// grid to the client area; Infragistics stretches the grid to fill the panel only when
        /// they are set.
        /// </summary>
        public bool ExpandToFitHeight { get; set; }

        public bool ExpandToFitWidth { get; set; }

        public void SetPreferredSize(Control control, Size size) => _preferredSizes[control] = size;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        /// <summary>
        /// Column widths and row heights are shares of the client area in proportion to the
        /// preferred sizes, so every child grows or shrinks with the panel. Infragistics instead
        /// keeps preferred sizes and hands out extra room by the constraints' weights, which this
        /// stub's constraint does not have.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var children = Controls.Cast<Control>().Where(c => c.Visible).Reverse().ToList();
            var cells = new Dictionary<Control, Rectangle>();
            int nextX = 0, lastY = 0;
            foreach (var child in children)
            {
                var constraint = _constraints.TryGetValue(child, out var given) ? given : new GridBagConstraint();
                var cell = new Rectangle(constraint.OriginX >= 0 ? constraint.OriginX : nextX, constraint.OriginY >= 0 ? constraint.OriginY : lastY,
                                         System.Math.Max(1, constraint.SpanX), System.Math.Max(1, constraint.SpanY));
                cells[child] = cell;
                nextX = cell.Right;
                lastY = cell.Y;
            }
            var widths = new int[cells.Values.Select(c => c.Right).DefaultIfEmpty(0).Max()];
            var heights = new int[cells.Values.Select(c => c.Bottom).DefaultIfEmpty(0).Max()];
            // Single cells first; a spanning child then widens the last column (row) it spans by what it lacks.
            foreach (var spanning in new[] { false, true })
            {
                foreach (var child in children)
                {
                    var cell = cells[child];
                    var preferred = _preferredSizes.TryGetValue(child, out var size) ? size : child.Size;
                    if (cell.Width > 1 == spanning) Grow(widths, cell.X, cell.Right, preferred.Width);
                    if (cell.Height > 1 == spanning) Grow(heights, cell.Y, cell.Bottom, preferred.Height);
                }
            }
            int[] xs = Offsets(widths, ClientSize.Width), ys = Offsets(heights, ClientSize.Height);
            foreach (var child in children)
            {
                var cell = cells[child];
                var preferred = _preferredSizes.TryGetValue(child, out var size) ? size : child.Size;
                var fill = _constraints.TryGetValue(child, out var constraint) ? constraint.Fill : FillType.None;
                int width = xs[cell.Right] - xs[cell.X], height = ys[cell.Bottom] - ys[cell.Y];
                child.SetBounds(xs[cell.X], ys[cell.Y], fill == FillType.Both || fill == FillType.Horizontal ? width : preferred.Width,
                                fill == FillType.Both || fill == FillType.Vertical ? height : child.Height);
            }
        }

        private static void Grow(int[] sizes, int from, int to, int wanted)
        {
            int have = 0;
            for (int i = from; i < to; i++) have += sizes[i];
            if (wanted > have) sizes[to - 1] += wanted - have;
        }

        /// <summary>Where each column (row) starts, the sizes scaled to the room there is; the last entry is the end.</summary>
        private static int[] Offsets(int[] sizes, int room)
        {
            int total = sizes.Sum();
            var offsets = new int[sizes.Length + 1];
            for (int i = 0; i < sizes.Length; i++) offsets[i + 1] = offsets[i] + (total > 0 ? sizes[i] * room / total : 0);
            return offsets;
        }
    }
}

namespace Infragistics.Win.Layout
{
    public enum DefaultableFlowLayoutAlignment { Default, Near, Center, Far }
}

namespace Infragistics.Win.Misc
{
    using System;
    using Infragistics.Win.Layout;

    /// <summary>Lays the visible children of its container one after the other, in the order they were added.</summary>
    public class UltraFlowLayoutManager : Component, ISupportInitialize
    {
        private Control _containerControl;

        public UltraFlowLayoutManager()
        {
        }

        public UltraFlowLayoutManager(IContainer container)
        {
            container?.Add(this);
        }

        public Control ContainerControl
        {
            get => _containerControl;
            set
            {
                if (_containerControl != null)
                    _containerControl.Layout -= OnContainerLayout;
                _containerControl = value;
                if (_containerControl != null)
                    _containerControl.Layout += OnContainerLayout;
            }
        }

        /// <summary>
        /// Neither alignment is ever read, so items always start at the top left of the display
        /// area. Infragistics places them by these settings.
        /// </summary>
        public DefaultableFlowLayoutAlignment HorizontalAlignment { get; set; }

        public DefaultableFlowLayoutAlignment VerticalAlignment { get; set; }

        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        public bool WrapItems { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            _containerControl?.PerformLayout();
        }

        private void OnContainerLayout(object sender, LayoutEventArgs e)
        {
            var area = _containerControl.DisplayRectangle;
            int x = area.Left, y = area.Top, line = 0;
            foreach (var child in _containerControl.Controls.Cast<Control>().Where(c => c.Visible && c.Dock == DockStyle.None))
            {
                if (Orientation == Orientation.Vertical)
                {
                    if (WrapItems && y > area.Top && y + child.Height > area.Bottom)
                    {
                        x += line;
                        y = area.Top;
                        line = 0;
                    }
                    child.Location = new Point(x, y);
                    y += child.Height + child.Margin.Vertical;
                    line = Math.Max(line, child.Width + child.Margin.Horizontal);
                }
                else
                {
                    if (WrapItems && x > area.Left && x + child.Width > area.Right)
                    {
                        y += line;
                        x = area.Left;
                        line = 0;
                    }
                    child.Location = new Point(x, y);
                    x += child.Width + child.Margin.Horizontal;
                    line = Math.Max(line, child.Height + child.Margin.Vertical);
                }
            }
        }
    }
}
