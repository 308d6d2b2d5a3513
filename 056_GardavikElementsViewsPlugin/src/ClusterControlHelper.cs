/*
 * Builds the Windows Forms control tree for cluster items, recursing through the layer and
 * splitter controls. A single item becomes a content control or a layer control. An array of two
 * or more becomes a splitter whose head is the first item and whose tail is built by calling back
 * into this helper with the rest, so n items end up as a chain of n-1 nested splitters. The same
 * activation dictionary is passed down to every control created, and each returned control is
 * docked to fill its parent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
	internal class ClusterControlHelper
	{
		/// <summary>
		/// Dispatches on the runtime type; a null item fails both casts and so also ends in the
		/// InvalidOperationException.
		/// </summary>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The calling object becomes the owner of the new control and is responsible for disposing it.")]
		public static Control CreateControl(ClusterControlBase clusterControl, ClusterItemBase clusterItem, IDictionary<IModuleChildControl, ActivationPayload> activations)
		{
			Control control;

			var clusterContent = clusterItem as ClusterContent;
			var clusterLayer = clusterItem as ClusterLayer;
			if (clusterContent != null) {
				control = CreateContentControl(clusterControl, clusterContent, activations);
			} else if (clusterLayer != null) {
				control = CreateLayerControl(clusterControl, clusterLayer, activations);
			} else {
				throw new InvalidOperationException("Unknown cluster item type");
			}
			control.Dock = DockStyle.Fill;
			return control;
		}

		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The calling object becomes the owner of the new control and is responsible for disposing it.")]
		private static Control CreateContentControl(ClusterControlBase clusterControl, ClusterContent clusterContent, IDictionary<IModuleChildControl, ActivationPayload> activations)
		{
			var control = new ClusterContentControl(clusterControl);
			control.Init(clusterContent, activations);
			return control;
		}

		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The calling object becomes the owner of the new control and is responsible for disposing it.")]
		private static Control CreateLayerControl(ClusterControlBase clusterControl, ClusterLayer clusterLayer, IDictionary<IModuleChildControl, ActivationPayload> activations)
		{
			var control = new ClusterLayerControl(clusterControl, activations);
			control.Init(clusterLayer);
			return control;
		}

		/// <summary>
		/// Returns null for an empty array, so callers must check before adding the result; a
		/// single item ignores the dock style and the imposed fraction, which only matter for
		/// splitters.
		/// </summary>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The calling object becomes the owner of the new control and is responsible for disposing it.")]
		public static Control CreateControl(ClusterControlBase clusterControl, ClusterItemBase[] clusterItems, DockStyle splitterDockStyle, double? imposedHeadWeightFraction, IDictionary<IModuleChildControl, ActivationPayload> activations)
		{
			Control control;
			if (clusterItems.Length > 1) {
				control = CreateSplitterControl(clusterControl, clusterItems, splitterDockStyle, imposedHeadWeightFraction, activations);
			} else if (clusterItems.Length == 1) {
				var clusterItem = clusterItems.First();
				control = CreateControl(clusterControl, clusterItem, activations);
			} else {
				control = null;
			}
			return control;
		}


		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The calling object becomes the owner of the new control and is responsible for disposing it.")]
		private static Control CreateSplitterControl(ClusterControlBase clusterControl, ClusterItemBase[] clusterItems, DockStyle splitterDockStyle, double? imposedHeadWeightFraction, IDictionary<IModuleChildControl, ActivationPayload> activations)
		{
			var control = new ClusterSplitterControl(clusterControl, activations);
			// The first item is the head and all others form the tail, e.g. items A, B, C give
			// head A and tail B, C, which the splitter turns into a nested splitter of B and C.
			control.Init(clusterItems.First(), clusterItems.Skip(1), splitterDockStyle, imposedHeadWeightFraction);
			control.Dock = DockStyle.Fill;
			return control;
		}
	}
}
