// Stand-in for the Infragistics grid-bag layout panel: lays its children side by side, each as wide as its preferred share.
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

        public int OriginX { get; set; }

        public int OriginY { get; set; }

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

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var children = Controls.Cast<Control>().Where(c => c.Visible).Reverse().ToList();
            int total = children.Sum(c => _preferredSizes.TryGetValue(c, out var size) ? size.Width : c.Width);
            int x = 0;
            foreach (var child in children)
            {
                int preferred = _preferredSizes.TryGetValue(child, out var size) ? size.Width : child.Width;
                int width = total > 0 ? preferred * ClientSize.Width / total : 0;
                bool fill = _constraints.TryGetValue(child, out var constraint) && constraint.Fill != FillType.None;
                child.SetBounds(x, 0, fill ? width : preferred, fill ? ClientSize.Height : child.Height);
                x += width;
            }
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
