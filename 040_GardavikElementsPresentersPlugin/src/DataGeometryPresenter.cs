/*
 * Colours the geometry cells of one 3D column visualisation item by value. Each non-null value is
 * scaled into the 0..1 range between a minimum and a maximum, taken from the definition's colour
 * limits or else from the data itself. The base class then turns the scaled values into cell
 * colours through the view. SetData stores the item and colours at once, while SetColorScheme
 * recolours only when the scheme really changes and an item is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
	public class DataGeometryPresenter : GeometryPresenter
	{
		private Column3DVisualizationItem _item;
		internal const double MinimumFraction = 0;
		internal const double MaximumFraction = 1;

		public DataGeometryPresenter(IGeometryView view, IEnumerable<Room> rooms)
			: base(view, rooms)
		{
		}

		public virtual void SetData(Column3DVisualizationItem item)
		{
			if (item is null)
			{
				throw new ArgumentNullException(nameof(item));
			}

			_item = item;
			SetColors();
		}

		private void SetColors()
		{
			var cellColors = GetCellColorsForScaledData();
			View.SetCellColors(cellColors);
		}

		private Dictionary<GeometryPart, System.Drawing.Color> GetCellColorsForScaledData()
		{
			IDictionary<NuoGui.DomainModel.Components.PluginFramework.IDataContainer, double?> dataContainerValues =
				GetScaledValues(_item);
			return GetCellColors(dataContainerValues);
		}

		private static IDictionary<NuoGui.DomainModel.Components.PluginFramework.IDataContainer, double?>
			GetScaledValues(Column3DVisualizationItem item)
		{
			var dataContainerValues = item.PropertyValues.DataContainerValues;
			var allValues = dataContainerValues
				.Where(x => x.Value.HasValue)
				.Select(x => x.Value.Value).ToArray();
			MemberDefinition memberDefinition = item.Definition;
			var minimum = GetMinimum(memberDefinition, allValues);
			var maximum = GetMaximum(memberDefinition, allValues);

			IDictionary<NuoGui.DomainModel.Components.PluginFramework.IDataContainer, double?> scaledValues;
			// With no non-null values, no container gets a colour and the view receives an empty
			// map; otherwise null entries stay null and are passed on as such.
			if (allValues.Any())
			{
				// We know that minimum and maximum are not null.
				var minimumValue = minimum.Value;
				var maximumValue = maximum.Value;
				scaledValues = dataContainerValues
					.Select(x => new KeyValuePair<NuoGui.DomainModel.Components.PluginFramework.IDataContainer, double?>(x.Key,
						x.Value.HasValue ? GetScaledValue(x.Value.Value, minimumValue, maximumValue) : x.Value))
					.ToDictionary(x => x.Key, x => x.Value);
			}
			else
			{
				scaledValues = new Dictionary<NuoGui.DomainModel.Components.PluginFramework.IDataContainer, double?>();
			}

			return scaledValues;
		}

		/// <summary>
		/// A configured limit takes precedence over the smallest value; the result is null only
		/// when both are missing.
		/// </summary>
		private static double? GetMinimum(MemberDefinition memberDefinition, double[] values)
		{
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
		
		/// <summary>
		/// Out-of-range values are clamped. For example, minimum 10, maximum 30 and value 25 give 0
		/// + (25 − 10) × 1 / 20 = 0.75, value 5 gives 0 and value 40 gives 1.
		/// </summary>
		private static double GetScaledValue(double value, double minimum, double maximum)
		{
			double scaledValue;
			if (value < minimum)
			{
				scaledValue = MinimumFraction;
			}
			else if (value > maximum)
			{
				scaledValue = MaximumFraction;
			}
			else if (maximum > minimum)
			{
				// MinimumFraction -> minimum
				// MaximumFraction -> maximum
				// value           -> scaledValue
				scaledValue = MinimumFraction + (value - minimum) * MaximumFraction / (maximum - minimum);
			}
			else
			{
				// minimum == maximum, so we accept to have only one color in the middle.
				scaledValue = 0.5;
			}

			return scaledValue;
		}

		public virtual void SetColorScheme(ColorScheme colorScheme)
		{
			// Comparing first avoids recolouring when the scheme is unchanged; with no item yet,
			// the new scheme is only kept for the next SetData.
			if (colorScheme != ColorScheme)
			{
				ColorScheme = colorScheme;

				if (_item != null)
				{
					SetColors();
				}
			}
		}
	}
}
