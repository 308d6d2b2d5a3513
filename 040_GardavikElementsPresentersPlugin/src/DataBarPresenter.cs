/*
 * Drives a data bar legend for one 3D column visualisation item. SetData works out the value range
 * from the definition's configured colour limits, or else from the item's non-null values. It
 * hands that range, with the unit, format and null text, to the view, then applies the colour
 * scheme stored on the matching table property. When the view asks for a change, the scheme steps
 * through a fixed cycle of four and is written back to that table property. ColorSchemeChanged
 * then tells listeners. InitView must run before view requests are handled.
 */
using System;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
	public class DataBarPresenter : Presenter<IDataBarView>
	{
		private bool _disposed;
		/// <summary>
		/// Kept from the last SetData so a later scheme change can find and update its table
		/// property; while it is null, a change is shown but not stored.
		/// </summary>
		private Column3DVisualizationItem _item;

		public DataBarPresenter(IDataBarView view)
			: base(view)
		{
		}

		public override void InitView()
		{
			View.ColorSchemeChangeRequested += ViewOnColorSchemeChangeRequested;
		}

		protected override void Dispose(bool disposing)
		{
			// The flag makes repeated calls detach the view handler only once, while the base
			// class is still called every time.
			if (!_disposed)
			{
				if (disposing && View != null)
				{
					View.ColorSchemeChangeRequested -= ViewOnColorSchemeChangeRequested;
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		public virtual void SetData(Column3DVisualizationItem item)
		{
			if (item is null)
			{
				throw new ArgumentNullException(nameof(item));
			}

			_item = item;

			// Null values are dropped so they take no part in the automatic range.
			var allValues = item.PropertyValues.DataContainerValues
				.Where(x => x.Value.HasValue).Select(x => x.Value.Value)
				.ToArray();
			var memberDefinition = item.Definition;

			var minimum = GetMinimum(memberDefinition, allValues);
			var maximum = GetMaximum(memberDefinition, allValues);

			View.SetData(minimum, maximum, memberDefinition.UnitOfMeasurement,
						 memberDefinition.DataFormatString, memberDefinition.NullDisplayText);
			// ColorSchemeChanged is raised on every SetData, even when the scheme is unchanged.
			SetColorScheme(item.TableConfiguration, memberDefinition);
		}

		private static double? GetMinimum(MemberDefinition memberDefinition, double[] values)
		{
			// A configured limit wins; otherwise the smallest value is used, and with no values
			// and no limit the result is null. For example, values {3, 8} and no limit give 3.
			var val = memberDefinition.MinimumColorValue;
			if (!val.HasValue && values.Any())
			{
				val = values.Min();
			}

			return val;
		}

		private static double? GetMaximum(MemberDefinition memberDefinition, double[] values)
		{
			var val = memberDefinition.MaximumColorValue;
			if (!val.HasValue && values.Any())
			{
				val = values.Max();
			}

			return val;
		}

		private void SetColorScheme(TableConfiguration tableConfiguration, MemberDefinition memberDefinition)
		{
			var property = GetProperty(tableConfiguration, memberDefinition);
			var colorScheme = GetColorScheme(property);

			View.ColorScheme = colorScheme;
			OnColorSchemeChanged(new ColorSchemeEventArgs(colorScheme));
		}

		private static TableProperty GetProperty(TableConfiguration tableConfiguration,
												 MemberDefinition memberDefinition)
		{
			if (tableConfiguration is null)
			{
				return null;
			}

			return tableConfiguration.Properties.First(
				p => memberDefinition.Matches(p.DataDefinitionId, p.PropertyName));
		}

		private static ColorScheme GetColorScheme(TableProperty property)
		{
			if (property is null)
			{
				// With no stored property the default scheme is RedGreen.
				return ColorScheme.RedGreen;
			}

			return property.ColorScheme;
		}

		private void ViewOnColorSchemeChangeRequested(object sender, EventArgs eventArgs)
		{
			var colorScheme = GetNextColorScheme(View.ColorScheme);
			View.ColorScheme = colorScheme;

			if (_item != null)
			{
				var property = GetProperty(_item.TableConfiguration, _item.Definition);
				if (property != null)
				{
					property.ColorScheme = colorScheme;
				}
			}

			OnColorSchemeChanged(new ColorSchemeEventArgs(colorScheme));
		}

		private void OnColorSchemeChanged(ColorSchemeEventArgs e)
		{
			ColorSchemeChanged?.Invoke(this, e);
		}

		public virtual event EventHandler<ColorSchemeEventArgs> ColorSchemeChanged;

		private static ColorScheme GetNextColorScheme(ColorScheme colorScheme)
		{
			switch (colorScheme)
			{
				case ColorScheme.RedGreen:
					return ColorScheme.GreenRed;
				case ColorScheme.GreenRed:
					return ColorScheme.RedBlue;
				case ColorScheme.RedBlue:
					return ColorScheme.BlueRed;
				case ColorScheme.BlueRed:
					return ColorScheme.RedGreen;
				default:
					throw new ArgumentOutOfRangeException(nameof(colorScheme), colorScheme, null);
			}
		}
	}
}
