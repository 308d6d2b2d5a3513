/*
 * Computes KPI values and 1-to-10 marks for one KPI definition over a set of data containers.
 * Thresholds, weight and enabled state are read from and written to a KpiResultData instance. Its
 * PropertyChanged events are forwarded as this object's own notifications, including those for the
 * derived very-poor threshold and Mark. Each per-container value goes through Definition.GetValue.
 * The aggregated value comes from Definition.GetAggregatedValue and is mapped linearly to a mark.
 * Disposing detaches from the data object, and the value and mark methods then throw
 * ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
	public class KpiResult : KpiResultBase, INotifyPropertyChanged, IDisposable
	{
		public KpiResult(IKpiDefinition definition)
		{
			Definition = definition;
		}

		protected KpiResult() { }


		/// <summary>
		/// Assigning a new data object moves the event subscription from the old instance to the
		/// new one. It raises change notifications for every property that reads from the data
		/// object, because all of their values may differ.
		/// </summary>
		internal KpiResultData ResultData
		{
			get { return _kpiResultData; }
			set
			{
				if (_kpiResultData != null)
				{
					_kpiResultData.PropertyChanged -= KpiResultDataOnPropertyChanged;
				}

				_kpiResultData = value;

				OnPropertyChanged(PropertyNames.ValueForKpiMarkAcceptable);
				OnPropertyChanged(PropertyNames.ValueForKpiMarkVeryPoor);
				OnPropertyChanged(PropertyNames.ValueForKpiMarkExcellent);
				OnPropertyChanged(PropertyNames.Weight);
				OnPropertyChanged("Mark");

				if (_kpiResultData != null)
				{
					// The subscription is made only for a non-null value; assigning null leaves
					// this result detached.
					_kpiResultData.PropertyChanged += KpiResultDataOnPropertyChanged;
				}
			}
		}


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the disposing path unsubscribes; the finalizer path only sets the flag. Repeated
		/// calls do nothing after the first.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					UnsubscribeFromExternalInstanceEvents();
				}

				_disposed = true;
			}
		}


		protected void ValidateNonDisposedState()
		{
			if (_disposed) throw new ObjectDisposedException(ToString());
		}

		private void UnsubscribeFromExternalInstanceEvents()
		{
			if (_kpiResultData != null)
			{
				_kpiResultData.PropertyChanged -= KpiResultDataOnPropertyChanged;
			}
		}


		/// <summary>
		/// ValueForKpiMarkVeryPoor is derived from both the acceptable and the excellent threshold.
		/// A change to either therefore also notifies VeryPoor and Mark. Weight and Enabled do not
		/// affect the mark.
		/// </summary>
		private void KpiResultDataOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			switch (propertyChangedEventArgs.PropertyName)
			{
				case KpiResultData.PropertyNames.ValueForKpiMarkAcceptable:
					OnPropertyChanged(PropertyNames.ValueForKpiMarkAcceptable);
					OnPropertyChanged(PropertyNames.ValueForKpiMarkVeryPoor);
					OnPropertyChanged("Mark");
					break;
				case KpiResultData.PropertyNames.ValueForKpiMarkExcellent:
					OnPropertyChanged(PropertyNames.ValueForKpiMarkExcellent);
					OnPropertyChanged(PropertyNames.ValueForKpiMarkVeryPoor);
					OnPropertyChanged("Mark");
					break;
				case KpiResultData.PropertyNames.Weight:
					OnPropertyChanged(PropertyNames.Weight);
					break;
				case KpiResultData.PropertyNames.Enabled:
					OnPropertyChanged(PropertyNames.Enabled);
					break;
			}
		}
		#region Nested type: PropertyNames

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible",
			Justification = "GAT: this nested class is only used to group constant with names of the containing type properties. it is not intended for instantiation or other members")]
		public static class PropertyNames
		{
			public const string ValueForKpiMarkVeryPoor = "ValueForKpiMarkVeryPoor";
			public const string ValueForKpiMarkAcceptable = "ValueForKpiMarkAcceptable";
			public const string ValueForKpiMarkExcellent = "ValueForKpiMarkExcellent";
			public const string Weight = "Weight";
			public const string Enabled = "Enabled";
		}

		#endregion


		public virtual IKpiDefinition Definition { get; }

		public virtual string Caption
		{
			get { return Definition.Caption; }
		}

		public virtual Image Image
		{
			get { return Definition.Image; }
		}

		internal ICollection<IDataContainer> DataContainers
		{
			get { return _dataContainers; }
			set
			{
				// Mark is notified because the aggregated value depends on which containers are
				// present.
				_dataContainers = value;
				OnPropertyChanged("Mark");
			}
		}


		public virtual IDictionary<IDataContainer, double?> GetDataContainerKpiValues(Variant variant)
		{
			return GetDataContainerMappedValues(variant, kpiValue => kpiValue);
		}

		public virtual IDictionary<IDataContainer, double?> GetDataContainerKpiMarks(Variant variant)
		{
			// The method group binds to the CalculateMark(double?) overload, so each container's
			// own KPI value is marked, not the aggregate.
			return GetDataContainerMappedValues(variant, CalculateMark);
		}

		/// <summary>
		/// Returns null when no containers are set. Containers with no data map to a null entry
		/// rather than being dropped. ToDictionary throws if the same container appears twice.
		/// </summary>
		private IDictionary<IDataContainer, double?> GetDataContainerMappedValues(Variant variant, Func<double?, double?> kpiValueMapper)
		{
			ValidateNonDisposedState();

			var containers = DataContainers;

			if (containers == null) return null;

			return containers.Select(
						container =>
							{
								double? kpiValue = GetKpiValue(container, variant);
								double? mappedValue = kpiValueMapper(kpiValue);

								return new
										{
											Container = container,
											MappedValue = mappedValue
										};
							}).ToDictionary(x => x.Container, x => x.MappedValue);
		}

		private double? GetKpiValue(IDataContainer container, Variant variant)
		{
			var dataContainerFacade = new DataContainerFacade(container, null);
			// Definition must derive from DataDefinitionBase, otherwise this cast throws
			// InvalidCastException.
			var dataDefinitionBase = (DataDefinitionBase)Definition;

			// A null variant reads the container's data without a variant.
			object kpiData = (variant != null) ? dataContainerFacade.GetData(dataDefinitionBase, variant) : dataContainerFacade.GetData(dataDefinitionBase);

			if (kpiData == null)
			{
				return null;
			}

			return Definition.GetValue(kpiData);
		}

		public virtual double? GetAggregatedValue()
		{
			return GetAggregatedValue(null);
		}

		internal virtual double? GetAggregatedValue(Variant variant)
		{
			ValidateNonDisposedState();

			IList<double> kpiValues;

			if (!TryGetKpiValues(variant, out kpiValues))
			{
				return null;
			}

			return Definition.GetAggregatedValue(kpiValues);
		}

		/// <summary>
		/// Containers that yield no value are skipped. The method returns false only when
		/// DataContainers is null; an empty list still returns true.
		/// </summary>
		private bool TryGetKpiValues(Variant variant, out IList<double> kpiValues)
		{
			var containers = DataContainers;

			kpiValues = containers?.Select(cont => GetKpiValue(cont, variant))
					.Where(res => res.HasValue)
					.Select(res => res.Value)
					.ToList<double>();

			return kpiValues != null;
		}

		/// <summary>
		/// This threshold is placed so that it maps to mark 1. For example, with acceptable 50 and
		/// excellent 90 the delta is 40, and 40 × 9/4 = 90, so VeryPoor = 90 − 90 = 0.
		/// </summary>
		public virtual double ValueForKpiMarkVeryPoor
		{
			get
			{
				double delta = ValueForKpiMarkExcellent - ValueForKpiMarkAcceptable;
				double deltaToValueVeryPoor = delta * 9.0 / 4.0;

				return (ValueForKpiMarkExcellent - deltaToValueVeryPoor);
			}
		}

		/// <summary>
		/// Like the other data-backed properties, this requires ResultData to be assigned first.
		/// </summary>
		public virtual double ValueForKpiMarkAcceptable
		{
			get { return _kpiResultData.ValueForKpiMarkAcceptable; }
			set { _kpiResultData.ValueForKpiMarkAcceptable = value; }
		}

		public virtual double ValueForKpiMarkExcellent
		{
			get { return _kpiResultData.ValueForKpiMarkExcellent; }
			set { _kpiResultData.ValueForKpiMarkExcellent = value; }
		}

		/// <summary>
		/// The mark uses the aggregate over all containers without a variant.
		/// </summary>
		public override double? Mark
		{
			get { return CalculateMark((Variant)null); }
		}

		public double? GetMark(Variant variant)
		{
			return CalculateMark(variant);
		}

		private double? CalculateMark(Variant variant)
		{
			return CalculateMark(GetAggregatedValue(variant));
		}

		/// <summary>
		/// Acceptable maps to 6 and excellent maps to 10. For example, with acceptable 50,
		/// excellent 90 and value 70: f = 4/40 = 0.1, so the mark is 6 + 0.1 × 20 = 8. The result
		/// is clamped to the range 1 to 10, and a null value stays null.
		/// </summary>
		private double? CalculateMark(double? value)
		{
			ValidateNonDisposedState();

			double? mark = null;

			if (value.HasValue)
			{
				// Equal thresholds would divide by zero in f, so this case throws instead.
				if (Math.Abs(ValueForKpiMarkExcellent - ValueForKpiMarkAcceptable) < double.Epsilon)
				{
					throw new GardavikException(string.Format(CultureInfo.CurrentCulture, Resources.KpiResult_CannotCalculateKpiMarkFormat, Caption));
				}

				const double maxVal = 10.0;
				const double minVal = 1.0;

				double f = 4.0 / (ValueForKpiMarkExcellent - ValueForKpiMarkAcceptable);
				double c = 6.0;

				mark = c + (f * (value - ValueForKpiMarkAcceptable));


				if (mark < minVal)
				{
					mark = minVal;
				}
				else if (mark > maxVal)
				{
					mark = maxVal;
				}
			}

			return mark;
		}

		public virtual double Weight
		{
			get { return _kpiResultData.Weight; }
			set { _kpiResultData.Weight = value; }
		}

		public virtual bool Enabled
		{
			get { return _kpiResultData.Enabled; }
			set { _kpiResultData.Enabled = value; }
		}


		#region INotifyPropertyChanged Members

		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The handler is copied to a local before the null check, so an unsubscribe between the
		/// check and the call cannot null it out.
		/// </summary>
		protected internal virtual void OnPropertyChanged(string propertyName)
		{
			var eventHandler = PropertyChanged;
			eventHandler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		internal bool IsDisposed
		{
			get { return _disposed; }
		}


		private KpiResultData _kpiResultData;
		private bool _disposed;
		private ICollection<IDataContainer> _dataContainers;
	}
}
