/*
 * A double-buffered table layout panel that, whenever its size changes, resizes its expandable
 * group box ancestors to fit it plus a header.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Gardavik.Plugin.BuildingSimulation.ViewControl
{
	public sealed class TableLayoutPanelExtended : TableLayoutPanel
	{
		private const int GroupBoxHeaderHeight = 33;

		public TableLayoutPanelExtended()
		{
			DoubleBuffered = true;
			SizeChanged += OnTableLayoutPanelExtendedSizeChanged;
		}

		/// <summary>
		/// Walking upward, each group box takes its height from the nearest extended panel below
		/// it; for example, a 200-pixel panel makes its group box 233.
		/// </summary>
		private void OnTableLayoutPanelExtendedSizeChanged(object sender, EventArgs e)
		{
			var panel = (Control)sender;
			var current = panel.Parent;
			var currentHeight = panel.Height;
			while (current != null)
			{
				if (current is TableLayoutPanelExtended)
				{
					currentHeight = current.Height;
				}
				if (current is UltraExpandableGroupBox)
				{
					current.Height = currentHeight + GroupBoxHeaderHeight;
				}
				current = current.Parent;
			}
		}
	}
}
