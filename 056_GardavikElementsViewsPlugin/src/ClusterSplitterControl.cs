/*
 * Splits its area between one head item and the remaining tail items, with a splitter between
 * them; the tail becomes another splitter when it holds two or more items. _headWeightFraction is
 * the head's share of the height or width: Init sets it, resize and collapse apply it, and a
 * finished drag reads it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
	public class ClusterSplitterControl : UserControl
	{
		private readonly ClusterControlBase _clusterControl;
		private readonly IDictionary<IModuleChildControl, ActivationPayload> _activations;
		private double _headWeightFraction;
		private IContainer components;
		private Infragistics.Win.Misc.UltraPanel ultraPanelTail;
		private Infragistics.Win.Misc.UltraSplitter ultraSplitter;
		private Infragistics.Win.Misc.UltraPanel ultraPanelHead;

		public ClusterSplitterControl(ClusterControlBase clusterControl, IDictionary<IModuleChildControl, ActivationPayload> activations)
		{
			_clusterControl = clusterControl;
			_activations = activations;

			InitializeComponent();
		}

		public void Init(ClusterItemBase clusterItemHead, IEnumerable<ClusterItemBase> clusterItemTail, DockStyle splitterDockStyle, double? imposedHeadWeightFraction)
		{
			if (clusterItemHead == null) {
				throw new ArgumentNullException("clusterItemHead");
			}
			if (clusterItemTail == null) {
				throw new ArgumentNullException("clusterItemTail");
			}
			var clusterItemsTail = clusterItemTail.ToArray();
			if (!clusterItemsTail.Any()) {
				throw new InvalidOperationException("The tail collection of cluster items is empty");
			}

			// Only the head and the splitter change orientation; the tail panel stays on Fill and
			// takes whatever space is left.
			ultraSplitter.Dock = splitterDockStyle;
			ultraPanelHead.Dock = splitterDockStyle;

			AddHead(clusterItemHead);
			// An imposed fraction is used as given and rescaled into the tail's own space.
			if (imposedHeadWeightFraction != null) {
				_headWeightFraction = imposedHeadWeightFraction.Value;
				AddTail(clusterItemsTail, splitterDockStyle, GetImposedHeadWeightFractionOfTail(_headWeightFraction, clusterItemsTail));
			} else if (TryGetHeadWeightFraction(clusterItemHead, clusterItemsTail, out _headWeightFraction)) {
				AddTail(clusterItemsTail, splitterDockStyle, null);
			} else {
				// With no usable weights every item gets an equal share: for three items the head
				// gets 1/3, and the tail gives its own head 1/2 of the rest, again 1/3 overall.
				_headWeightFraction = GetEquidistantHeadWeightFraction(clusterItemsTail);
				var imposedHeadWeightFractionOfTail = GetImposedHeadWeightFractionOfTail(_headWeightFraction, clusterItemsTail);
				AddTail(clusterItemsTail, splitterDockStyle, imposedHeadWeightFractionOfTail);
			}
		}

		/// <summary>
		/// Succeeds only when the head and every tail item have a weight, using absolute values, so
		/// weights 2, 1, 1 give the head 2/4 = 0.5. A zero total gives NaN and returns false. The
		/// tail then computes its own split from its weights.
		/// </summary>
		private static bool TryGetHeadWeightFraction(ClusterItemBase clusterItemHead, ClusterItemBase[] clusterItemTail, out double headWeightFraction)
		{
			if (clusterItemHead.RelativeWeight.HasValue) {
				if (clusterItemTail.All(x => x.RelativeWeight.HasValue)) {
					var relativeWeightHead = Math.Abs(clusterItemHead.RelativeWeight.Value);
					var relativeWeightTotal = relativeWeightHead + clusterItemTail.Sum(x => Math.Abs(x.RelativeWeight.Value));
					headWeightFraction = relativeWeightTotal > 0 ? relativeWeightHead / relativeWeightTotal : double.NaN;
					return !double.IsNaN(headWeightFraction);
				}
			}
			headWeightFraction = double.NaN;
			return false;
		}

		private static double GetEquidistantHeadWeightFraction(ClusterItemBase[] clusterItemTail)
		{
			return (double)1 / (1 + clusterItemTail.Length);
		}

		/// <summary>
		/// Turns a share of the whole into a share of the tail's space, fraction * (1 + n) / n for
		/// n tail items, e.g. 1/3 with n = 2 gives 1/2.
		/// </summary>
		private static double GetImposedHeadWeightFractionOfTail(double imposedHeadWeightFraction, ClusterItemBase[] clusterItemTail)
		{
			return imposedHeadWeightFraction * (1 + clusterItemTail.Length) / clusterItemTail.Length;
		}

		private void AddHead(ClusterItemBase clusterItem)
		{
			var control = ClusterControlHelper.CreateControl(_clusterControl, clusterItem, _activations);
			ultraPanelHead.ClientArea.Controls.Add(control);
		}

		private void AddTail(ClusterItemBase[] clusterItems, DockStyle splitterDockStyle, double? imposedWeightFraction)
		{
			var control = ClusterControlHelper.CreateControl(_clusterControl, clusterItems, splitterDockStyle, imposedWeightFraction, _activations);
			ultraPanelTail.ClientArea.Controls.Add(control);
		}

		private void ClusterSplitterControlOnResize(object sender, EventArgs e)
		{
			SetHeadSize();
		}

		/// <summary>
		/// Sizes the head panel from the stored fraction, truncated to whole pixels, e.g. 0.5 of
		/// 480 gives 240; nothing changes while collapsed.
		/// </summary>
		private void SetHeadSize()
		{
			if (!ultraSplitter.Collapsed) {
				switch (ultraSplitter.Dock) {
					case DockStyle.Top:
						ultraPanelHead.Height = (int)(_headWeightFraction * Height);
						break;
					case DockStyle.Left:
						ultraPanelHead.Width = (int)(_headWeightFraction * Width);
						break;
				}
			}
		}

		/// <summary>
		/// Stores the dragged proportion, so later resizes keep it instead of the share set by
		/// Init.
		/// </summary>
		private void UltraSplitterOnSplitterDragCompleted(object sender, Infragistics.Win.Misc.SplitterDragCompletedEventArgs e)
		{
			switch (ultraSplitter.Dock) {
				case DockStyle.Top:
					_headWeightFraction = ((double)ultraPanelHead.Height) / Height;
					break;
				case DockStyle.Left:
					_headWeightFraction = ((double)ultraPanelHead.Width) / Width;
					break;
			}
		}

		private void UltraSplitterOnCollapsedChanged(object sender, EventArgs e)
		{
			SetHeadSize();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Panels are added tail first and head last, so Windows Forms docks the head at the edge,
		/// the splitter beside it, and the tail fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			ultraPanelTail = new Infragistics.Win.Misc.UltraPanel();
			ultraSplitter = new Infragistics.Win.Misc.UltraSplitter();
			ultraPanelHead = new Infragistics.Win.Misc.UltraPanel();
			ultraPanelTail.SuspendLayout();
			ultraPanelHead.SuspendLayout();
			SuspendLayout();
			//
			// ultraPanelTail
			//
			ultraPanelTail.Dock = DockStyle.Fill;
			ultraPanelTail.Location = new Point(0, 166);
			ultraPanelTail.Name = "ultraPanelTail";
			ultraPanelTail.Size = new Size(640, 314);
			ultraPanelTail.TabIndex = 0;
			//
			// ultraSplitter
			//
			ultraSplitter.BackColor = SystemColors.Control;
			ultraSplitter.Dock = DockStyle.Top;
			ultraSplitter.Location = new Point(0, 160);
			ultraSplitter.Name = "ultraSplitter";
			ultraSplitter.RestoreExtent = 0;
			ultraSplitter.Size = new Size(640, 6);
			ultraSplitter.TabIndex = 1;
			ultraSplitter.CollapsedChanged += UltraSplitterOnCollapsedChanged;
			ultraSplitter.SplitterDragCompleted += UltraSplitterOnSplitterDragCompleted;
			//
			// ultraPanelHead
			//
			ultraPanelHead.Dock = DockStyle.Top;
			ultraPanelHead.Location = new Point(0, 0);
			ultraPanelHead.Name = "ultraPanelHead";
			ultraPanelHead.Size = new Size(640, 160);
			ultraPanelHead.TabIndex = 0;
			//
			// ClusterSplitterControl
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(ultraPanelTail);
			Controls.Add(ultraSplitter);
			Controls.Add(ultraPanelHead);
			Name = "ClusterSplitterControl";
			Size = new Size(640, 480);
			Resize += ClusterSplitterControlOnResize;
			ultraPanelTail.ResumeLayout(false);
			ultraPanelHead.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
