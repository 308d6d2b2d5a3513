/*
 * Shows the items of one cluster layer as a row or a column by handing them to the helper with a
 * dock style that follows the layer's ordering. Init must be called after construction to build
 * the content, and the activation dictionary given to the constructor is passed on to every nested
 * control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
	public class ClusterLayerControl : UserControl
	{
		private readonly ClusterControlBase _clusterControl;
		private readonly IDictionary<IModuleChildControl, ActivationPayload> _activations;
		private IContainer components;

		public ClusterLayerControl(ClusterControlBase clusterControl, IDictionary<IModuleChildControl, ActivationPayload> activations)
		{
			_clusterControl = clusterControl;
			_activations = activations;
			InitializeComponent();
		}

		public void Init(ClusterLayer clusterLayer)
		{
			if (clusterLayer == null) {
				throw new ArgumentNullException("clusterLayer");
			}
			var clusterItems = clusterLayer.Items
				.ToArray();
			var splitterDockStyle = GetDockStyle(clusterLayer.Ordering);
			// A layer with no items yields null, leaving this control empty instead of failing.
			var control = ClusterControlHelper.CreateControl(_clusterControl, clusterItems, splitterDockStyle, null, _activations);
			if (control != null) {
				Controls.Add(control);
			}
		}

		/// <summary>
		/// Row docks each head at the top so items stack vertically; Column docks it at the left so
		/// they sit side by side; any other value throws.
		/// </summary>
		private static DockStyle GetDockStyle(ClusterLayerOrdering ordering)
		{
			DockStyle splitterDockStyle;
			switch (ordering) {
				case ClusterLayerOrdering.Row:
					splitterDockStyle = DockStyle.Top;
					break;
				case ClusterLayerOrdering.Column:
					splitterDockStyle = DockStyle.Left;
					break;
				default:
					throw new ArgumentOutOfRangeException("ordering", ordering, null);
			}
			return splitterDockStyle;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			AutoScaleMode = AutoScaleMode.Font;
		}
	}
}
