/*
 * Shows a tree of KPI results as one central control with its direct children arranged in a ring
 * around it. A child-to-parent dictionary records the tree: theme controls hang under the root
 * control, and result controls hang under a theme. ShowKpiControls rebuilds the orbiting list from
 * that dictionary, centres and sizes the central control, hides every KPI control outside the
 * centre and its children, then sizes the children by relative weight and places them around the
 * centre. Nothing is shown or placed in orbit until OnLoad sets the loaded flag. Clicking a theme
 * makes it the centre, and clicking the centre again returns to the root. Resizes, removals and
 * weight changes repeat the sizing and placement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;

namespace Gardavik.Elements.Views.Plugin
{
    public class KpiResultTreeControl : UserControl, IKpiResultTreeView
    {
        /// <summary>
        /// Rotates the whole ring so the first orbiting control starts at -30 degrees. Because the
        /// y offset is negated later, that places it right of and below the centre rather than
        /// level with it.
        /// </summary>
        private const int OrbitingControlOffsetDegreesAngle = -30;

        /// <summary>
        /// Maps each child control to its parent. The root is never a key, so it can only be the
        /// centre and never an orbiting control.
        /// </summary>
        private readonly Dictionary<KpiControlBase, KpiControlBase> _kpiControlsWithParent = new Dictionary<KpiControlBase, KpiControlBase>();
        private KpiControlBase _centralKpiControl;
        /// <summary>
        /// Holds the direct children of the current centre. It is rebuilt by ShowKpiControls and is
        /// null until that first runs.
        /// </summary>
        private List<KpiControlBase> _orbitingKpiControls;
        /// <summary>
        /// Set in OnLoad. Until then, visibility is not changed and orbit sizing and placement are
        /// skipped.
        /// </summary>
        private bool _isLoaded;
        private bool _disposed;
        private IContainer components;
        private KpiRootResultControl kpiRootResultControl1;

        public KpiResultTreeControl()
        {
            InitializeComponent();
        }

        public event EventHandler<KpiThemeResultViewEventArgs> KpiThemeResultViewSelected;

        public event EventHandler<KpiResultViewEventArgs> KpiResultViewSelected;

        public IKpiRootResultView KpiRootView
        {
            get { return kpiRootResultControl1; }
        }

        public IKpiThemeResultView GetNewThemeResultView()
        {
            var kpiThemeResultControl = new KpiThemeResultControl();
            kpiThemeResultControl.Click += ThemeResultControlOnClick;
            kpiThemeResultControl.WeightChanged += KpiControlOnWeightChanged;
            // The dictionary entry is added before Controls.Add on purpose. If the new control is
            // visible, OnControlAdded re-runs ShowKpiControls, which must already find it as a
            // child of the root to place it in orbit.
            kpiThemeResultControl.Visible = _centralKpiControl == kpiRootResultControl1;
            _kpiControlsWithParent.Add(kpiThemeResultControl, kpiRootResultControl1);
            Controls.Add(kpiThemeResultControl);
            // Draws the connection from root to theme, with width 7 against width 5 for
            // theme-to-result links.
            var controlLink = new ControlLinkControl();
            Controls.Add(controlLink);
            controlLink.Width = 7;
            controlLink.ControlA = kpiRootResultControl1;
            controlLink.ControlB = kpiThemeResultControl;
            return kpiThemeResultControl;
        }

        public IKpiResultView GetNewKpiResultView(IKpiThemeResultView parentView)
        {
            var kpiResultControl = new KpiResultControl();
            kpiResultControl.Click += KpiResultControlOnClick;
            kpiResultControl.WeightChanged += KpiControlOnWeightChanged;
            // Single throws if parentView is not exactly one theme control already in Controls.
            var parentControl = Controls.OfType<KpiThemeResultControl>().Single(x => x == parentView);
            kpiResultControl.Visible = _centralKpiControl == parentControl;
            _kpiControlsWithParent.Add(kpiResultControl, parentControl);
            Controls.Add(kpiResultControl);
            var controlLink = new ControlLinkControl();
            Controls.Add(controlLink);
            controlLink.Width = 5;
            controlLink.ControlA = parentControl;
            controlLink.ControlB = kpiResultControl;
            return kpiResultControl;
        }

        public void Remove(IView childView)
        {
            // Any view that is not a KpiControlBase throws InvalidCastException here.
            var childControl = (KpiControlBase)childView;

            // Remove childControl and its child controls.
            var controlsToRemove = _kpiControlsWithParent.Where(pair => pair.Value == childControl).Select(pair => pair.Key).ToList();
            controlsToRemove.Add(childControl);
            foreach (var control in controlsToRemove)
            {
                // Each control leaves the dictionary before disposal, so no later orbit rebuild
                // can pick it up.
                _kpiControlsWithParent.Remove(control);
                Controls.Remove(control);
                control.Dispose();
            }

            // Show state of KPI results.
            if (_centralKpiControl == childControl)
            {
                // Removing the current centre falls back to the root and rebuilds the whole view.
                _centralKpiControl = kpiRootResultControl1;
                ShowKpiControls();
            }
            else if (_orbitingKpiControls.Contains(childControl))
            {
                _orbitingKpiControls.Remove(childControl);
                // Removing an orbiting control leaves one fewer slot, so the remaining radii and
                // angles are recomputed.
                SetRadiusOfOrbitingKpiControls();
                PositionOrbitingKpiControls();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The centre must be set before the loaded flag and ShowKpiControls, which positions
            // and filters against it.
            _centralKpiControl = kpiRootResultControl1;
            _isLoaded = true;
            ShowKpiControls();
            base.OnLoad(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // Layout is suspended so that moving the centre and every orbiting control happens as
            // one layout pass.
            SuspendLayout();
            base.OnResize(e);
            PositionCentralKpiControl();
            SetRadiusOfOrbitingKpiControls();
            PositionOrbitingKpiControls();
            ResumeLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Only visible KPI controls trigger a rebuild. A child added under a control that is
            // not the centre stays hidden and causes no relayout.
            if (e.Control is KpiControlBase && e.Control.Visible) ShowKpiControls();
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls dispose the components only once.
            if (!_disposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        public void SetKpiRootResultAsCentralKpi()
        {
            _centralKpiControl = kpiRootResultControl1;
            ShowKpiControls();
        }

        public void SetKpiThemeResultAsCentralKpi(IKpiThemeResultView kpiThemeResultView)
        {
            _centralKpiControl = (KpiThemeResultControl)kpiThemeResultView;
            ShowKpiControls();
        }

        private void ThemeResultControlOnClick(object sender, EventArgs e)
        {
            // Clicking the current centre returns to the root, and clicking any other theme makes
            // it the centre. The event reports which of these happened.
            var isCentralKpiControl = sender == _centralKpiControl;
            if (isCentralKpiControl) _centralKpiControl = kpiRootResultControl1;
            else _centralKpiControl = (KpiControlBase)sender;
            ShowKpiControls();
            OnKpiThemeResultViewSelected((KpiThemeResultControl)sender, isCentralKpiControl);
        }

        private void KpiResultControlOnClick(object sender, EventArgs e)
        {
            OnKpiResultViewSelected((KpiResultControl)sender);
        }

        private void KpiControlOnWeightChanged(object sender, EventArgs e)
        {
            // Only the weights of orbiting controls feed the radius calculation, so a weight
            // change on any other control is ignored.
            if (_orbitingKpiControls.Contains((KpiControlBase)sender))
            {
                SetRadiusOfOrbitingKpiControls();
                PositionOrbitingKpiControls();
            }
        }

        private void ShowKpiControls()
        {
            // Show KPI controls directly connected to the central KPI control.
            _orbitingKpiControls = _kpiControlsWithParent.Where(pair => pair.Value == _centralKpiControl).Select(pair => pair.Key).ToList();
            PositionCentralKpiControl();
            ShowCentralAndOrbitingControls();
            if (_orbitingKpiControls.Any())
            {
                SetRadiusOfOrbitingKpiControls();
                PositionOrbitingKpiControls();
            }
        }

        private void ShowCentralAndOrbitingControls()
        {
            if (_isLoaded)
            {
                var kpiControls = Controls.OfType<KpiControlBase>().ToArray();
                foreach (var kpiControl in kpiControls)
                {
                    // Every KPI control that is neither the centre nor one of its direct children
                    // is hidden, including grandchildren.
                    kpiControl.Visible = (kpiControl == _centralKpiControl) || _orbitingKpiControls.Contains(kpiControl);
                }
            }
        }

        private void PositionCentralKpiControl()
        {
            if (_centralKpiControl != null)
            {
                // The central radius is 10% of the smaller client dimension. For example, a
                // 455x257 client gives (int)25.7 = 25.
                _centralKpiControl.Radius = (int)(0.1 * Math.Min(ClientSize.Height, ClientSize.Width));
                _centralKpiControl.SetCenterLocation(new Point(ClientSize.Width / 2, ClientSize.Height / 2));
            }
        }

        private void SetRadiusOfOrbitingKpiControls()
        {
            if ((_orbitingKpiControls != null) && (_orbitingKpiControls.Any()) && _isLoaded)
            {
                var orbitingControls = _orbitingKpiControls.Cast<IOrbitingKpiControl>().ToArray();

                // Min and Max over nullable values skip nulls, and they return null when every
                // weight is null.
                var minKpiWeight = orbitingControls.Min(x => x.Weight);
                var maxKpiWeight = orbitingControls.Max(x => x.Weight);
                foreach (var orbitingKpiControl in _orbitingKpiControls)
                {
                    IOrbitingKpiControl orbitingKpiControlConvertedMember = orbitingKpiControl as IOrbitingKpiControl;
                    var hasWeightRange = orbitingKpiControlConvertedMember != null &&
                        orbitingKpiControlConvertedMember.Weight.HasValue &&
                        minKpiWeight.HasValue && maxKpiWeight.HasValue &&
                        minKpiWeight != maxKpiWeight;
                    // Weights map linearly to the range 0..1. For example, weights 2, 4 and 6 give
                    // 0, 0.5 and 1. A missing weight, or all weights equal, gives the middle value
                    // 0.5.
                    var relativeWeight = hasWeightRange ?
                        ((orbitingKpiControlConvertedMember.Weight.Value - minKpiWeight.Value) * 1.0 / (maxKpiWeight.Value - minKpiWeight.Value)) :
                        0.5;

                    var minRadius = _centralKpiControl.MinimumSize.Width / 2;
                    // The radius runs from half the centre's minimum width up to the centre's
                    // radius. For example, with a centre radius of 40, a minRadius of 25 and a
                    // relative weight of 0.5, Convert.ToInt32(7.5) rounds to even, giving 8, so
                    // the radius is 33.
                    orbitingKpiControl.Radius = Convert.ToInt32((_centralKpiControl.Radius - minRadius) * relativeWeight) + minRadius;
                }
            }
        }

        private void PositionOrbitingKpiControls()
        {
            if ((_orbitingKpiControls != null) && (_orbitingKpiControls.Any()) && _isLoaded)
            {
                // Position controls in a circle around the central KPI control.
                foreach (var orbitingKpiControl in _orbitingKpiControls)
                {
                    var point = DeterminePointInOrbitForControl(orbitingKpiControl);
                    orbitingKpiControl.SetCenterLocation(point);
                }
            }
        }

        private Point DeterminePointInOrbitForControl(KpiControlBase orbitingKpiControl)
        {
            var index = _orbitingKpiControls.IndexOf(orbitingKpiControl);
            // Controls are spaced evenly around the full circle, starting at the offset. For
            // example, three controls sit at -30, 90 and 210 degrees.
            var angle = (index * 2 * Math.PI / (_orbitingKpiControls.Count)) + (OrbitingControlOffsetDegreesAngle * Math.PI / 180);
            // The distance from the centre follows an ellipse of half the client width and height,
            // reduced by the control's radius so it stays inside the client area. For example, in
            // a 455x257 client with radius 20 at 90 degrees, xOffset is 0 and yOffset is 108.
            var xOffset = Convert.ToInt32(Math.Cos(angle) * ((ClientSize.Width / 2) - (orbitingKpiControl.Radius)));
            var yOffset = Convert.ToInt32(Math.Sin(angle) * ((ClientSize.Height / 2) - (orbitingKpiControl.Radius)));
            // Screen y grows downward, so yOffset is negated to put positive angles above the
            // centre.
            return _centralKpiControl.GetCenterLocation() + new Size(xOffset, -yOffset);
        }

        protected virtual void OnKpiThemeResultViewSelected(KpiThemeResultControl kpiThemeResultControl, bool isCentralKpiControl)
        {
            var handler = KpiThemeResultViewSelected;
            if (handler != null) handler(this, new KpiThemeResultViewEventArgs(kpiThemeResultControl, isCentralKpiControl));
        }

        protected virtual void OnKpiResultViewSelected(KpiResultControl kpiResultControl)
        {
            var handler = KpiResultViewSelected;
            if (handler != null) handler(this, new KpiResultViewEventArgs(kpiResultControl));
        }

        private void InitializeComponent()
        {
            this.kpiRootResultControl1 = new KpiRootResultControl();
            this.SuspendLayout();
            // 
            // kpiRootResultControl1
            // 
            this.kpiRootResultControl1.BackColor = Color.DarkGray;
            this.kpiRootResultControl1.BackgroundImageLayout = ImageLayout.None;
            this.kpiRootResultControl1.ForeColor = Color.FromArgb(0, 0, 0);
            this.kpiRootResultControl1.Location = new Point(47, 30);
            this.kpiRootResultControl1.Mark = null;
            this.kpiRootResultControl1.MinimumSize = new Size(50, 50);
            this.kpiRootResultControl1.Name = "kpiRootResultControl1";
            this.kpiRootResultControl1.Radius = 57;
            this.kpiRootResultControl1.Size = new Size(114, 106);
            this.kpiRootResultControl1.TabIndex = 0;
            // 
            // KpiResultTreeControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.kpiRootResultControl1);
            this.MinimumSize = new Size(100, 100);
            this.Name = "KpiResultTreeControl";
            this.Size = new Size(455, 257);
            this.ResumeLayout(false);
        }
    }
}
