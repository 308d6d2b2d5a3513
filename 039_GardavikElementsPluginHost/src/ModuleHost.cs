/*
 * Presents a ModuleHostContentProvider to plug-ins through the HostBase surface. The project and
 * the room, building-part, group, construction and construction-layer collections are read from
 * the provider, and group creation is forwarded to it. Formatted reports are stored through a
 * producer from the report producer factory. Init subscribes to the provider's property changes so
 * that a change of its ModuleProject is raised again as a change of Project, and Dispose removes
 * that subscription.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;
using Properties = Gardavik.Elements.PluginHost.Properties;

#pragma warning disable 618
namespace Gardavik.Elements.PluginHost
{
	public class ModuleHost : HostBase, IDisposable
	{
		private readonly IReportProducerFactory _reportProducerFactory;
		private bool _disposed;

		public ModuleHost(ModuleHostContentProvider hostContentProvider, IReportProducerFactory reportProducerFactory)
		{
			HostContentProvider = hostContentProvider;
			_reportProducerFactory = reportProducerFactory;
		}

		/// <summary>
		/// Leaves both the provider and the factory null; the property getters then return null and
		/// Init subscribes to nothing.
		/// </summary>
		internal ModuleHost()
		{
		}

		/// <summary>
		/// Throws ObjectDisposedException once the host has been disposed.
		/// </summary>
		public virtual void Init()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(ToString());
			}

			SubscribeToExternalEvents();
		}

		#region IDisposable Support

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					UnsubscribeFromExternalEvents();
				}

				_disposed = true;
			}
		}

		#endregion

		private void SubscribeToExternalEvents()
		{
			if (HostContentProvider != null)
			{
				HostContentProvider.PropertyChanged += HostContentProviderOnPropertyChanged;
			}
		}

		private void UnsubscribeFromExternalEvents()
		{
			if (HostContentProvider != null)
			{
				HostContentProvider.PropertyChanged -= HostContentProviderOnPropertyChanged;
			}
		}

		private void HostContentProviderOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only ModuleProject is relayed; other property changes of the provider are dropped.
			if (e.PropertyName == nameof(HostContentProvider.ModuleProject))
			{
				OnPropertyChanged(nameof(Project));
			}
		}

		public override void StoreFormattedReport(FormattedReportDefinitionBase formattedReportDefinition, CalculationProgress calculationProgress, CalculationProcessBase calculationProcess)
		{
			// A new producer is requested from the factory on every call.
			_reportProducerFactory.CreateFormattedReportProducer().StoreReport(formattedReportDefinition, calculationProgress, calculationProcess);
		}

		public override GroupBase CreateGroup(GroupDefinitionBase groupDefinition, string name, string description, string tag, System.Collections.Generic.IEnumerable<DataContainerBase> dataContainers)
		{
			// Unlike the properties, this uses no null-conditional access, so it needs a provider.
			return HostContentProvider.CreateGroup(groupDefinition, name, description, tag, dataContainers);
		}

		public override ProjectBase Project => HostContentProvider?.ModuleProject;

		/// <summary>
		/// A null provider short-circuits the whole chain to null; with a provider present, its
		/// RoomsProvider must not be null.
		/// </summary>
		public override ReadOnlyObservableCollection<RoomBase> Rooms => HostContentProvider?.RoomsProvider.ExposedDataContainers;

		public override ReadOnlyObservableCollection<BuildingPartBase> BuildingParts => HostContentProvider?.BuildingPartsProvider.ExposedDataContainers;

		public override ReadOnlyObservableCollection<GroupBase> Groups => HostContentProvider?.GroupsProvider.ExposedDataContainers;

		public override ReadOnlyObservableCollection<ConstructionBase> Constructions => HostContentProvider?.ConstructionsProvider.ExposedDataContainers;

		public override ReadOnlyObservableCollection<ConstructionLayerBase> ConstructionLayers => HostContentProvider?.ConstructionLayersProvider.ExposedDataContainers;

		/// <summary>
		/// Raised only through OnPropertyChanged, currently when the provider's ModuleProject
		/// changes.
		/// </summary>
		public override event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		internal ModuleHostContentProvider HostContentProvider { get; }
#pragma warning restore 618
	}
}
#pragma warning restore 618
